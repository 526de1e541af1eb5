/*
 * Declares a placement strategy: for a Revit dimension and a simplified position type,
 * implementations supply a text note's origin, underline start point, text alignment and line
 * direction.
 */
using Autodesk.Revit.DB;

namespace PelviVan.WorkshopDrawings.TextNote.TextNotePossition
{
    public interface ITextNotePossitionStrategy
    {
        XYZ GetTextNotePositionOrigin(Dimension dimension, PositionType simplifiedPosition);

        XYZ TextNodeUnderlineStartPossition(Dimension dimension, PositionType simplifiedPosition);

        TextAlignFlags GetTextNoteTextAlignment(PositionType simplifiedPosition);

        XYZ GetTextNoteLineDirection(PositionType simplifiedPosition);
    }
}
