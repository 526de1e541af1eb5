using System.IO;
using System.Xml.Serialization;

namespace PelviVan.Revit.FramingExtensions4D.Classes.CNC.ExportConfig;

/// <summary>
/// Deep copies through an XML round trip.
/// </summary>
public static class ObjectCopier
{
    /// <summary>
    /// The copy, or null when the object cannot be written or read as XML.
    /// </summary>
    public static T CloneXML<T>(T source) where T : class
    {
        try
        {
            var serializer = new XmlSerializer(typeof(T));
            using var stream = new MemoryStream();
            serializer.Serialize(stream, source);
            stream.Position = 0;
            return (T)serializer.Deserialize(stream);
        }
        catch
        {
            return null;
        }
    }
}
