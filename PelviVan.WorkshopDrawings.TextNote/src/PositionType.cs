namespace PelviVan.WorkshopDrawings.TextNote.TextNotePossition
{
    /// <summary>
    /// A simplified position of a text note beside its dimension.
    /// </summary>
    public enum PositionType
    {
    }
}
