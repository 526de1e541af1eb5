/*
 * Two values that place an icon on the left or on the right.
 */
namespace PelviVan.Wpf.Controls.CustomControls.TextBoxes
{
    public enum IconPlacement
    {
        Left,
        Right
    }
}
