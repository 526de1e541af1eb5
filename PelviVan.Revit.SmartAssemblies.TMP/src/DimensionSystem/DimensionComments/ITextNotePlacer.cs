/*
 * Contract for building text notes from collected dimension data.
 */
using System.Collections.Generic;
using PelviVan.WorkshopDrawings.TextNote.Persistance;
using PelviVan.Revit.FramingExtensions4D.Forms.SmartAssemblies.Priority;

namespace PelviVan.Revit.SmartAssemblies.TMP.DimensionSystem.DimensionComments
{
    public interface ITextNotePlacer
    {
        /// <summary>
        /// Receives the full dimension list together with the dimensioning type and priority item
        /// type, and returns persistence-side extended info for the created notes.
        /// </summary>
        List<TextNoteExtendedInfo> CreateTextNotes(List<DimensionInfo> all, DimensioningType dimType, DimensionableItemType priorityType);
    }
}
