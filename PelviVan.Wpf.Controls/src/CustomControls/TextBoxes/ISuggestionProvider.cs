/*
 * Returns the items that match a filter string as a non-generic sequence.
 */
using System.Collections;

namespace PelviVan.Wpf.Controls.CustomControls.TextBoxes
{
    public interface ISuggestionProvider
    {
        IEnumerable GetSuggestions(string filter);
    }
}
