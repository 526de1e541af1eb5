namespace PelviVan.WorkshopDrawings.TextNote.Persistance
{
    /// <summary>
    /// A text note with what is kept about it.
    /// </summary>
    public class TextNoteExtendedInfo
    {
    }
}
