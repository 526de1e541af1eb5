using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace PelviVan.Utilities.SerializationUtils
{
    /// <summary>
    /// Writes and reads objects as XML files through XmlSerializer.
    /// </summary>
    public class Serializer
    {
        public static void SerializeXml(object oSerializationObject, string fullPath)
        {
            XmlSerializer serializer = new XmlSerializer(oSerializationObject.GetType());
            using (StreamWriter writer = new StreamWriter(fullPath))
            {
                serializer.Serialize(writer, oSerializationObject);
            }
        }

        /// <summary>
        /// With catchExceptions a failure gives null; with useCanDeserializeToCheck a file that
        /// cannot be read as the type gives null.
        /// </summary>
        public static object DeserializeXml(Type oSerializationClass, string fullPath, bool catchExceptions, bool useCanDeserializeToCheck)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(oSerializationClass);
                using (XmlReader reader = XmlReader.Create(fullPath))
                {
                    if (useCanDeserializeToCheck && !serializer.CanDeserialize(reader))
                    {
                        return null;
                    }
                    return serializer.Deserialize(reader);
                }
            }
            catch (Exception)
            {
                if (catchExceptions)
                {
                    return null;
                }
                throw;
            }
        }
    }
}
