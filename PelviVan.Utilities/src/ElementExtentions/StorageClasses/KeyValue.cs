namespace PelviVan.ElementExtentions.StorageClasses
{
    /// <summary>
    /// An entry stored on an element.
    /// </summary>
    public class KeyValue
    {
    }
}
