using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Garvanex.Infrastructure.Serialization
{
    /// <summary>Objects to and from XML text (the form UI data is kept in on the server).</summary>
    public static class SerializationHelpers
    {
        public static string SerializeXml<T>(T value)
        {
            var serializer = new XmlSerializer(typeof(T));
            using (var writer = new StringWriter())
            {
                using (var xmlWriter = XmlWriter.Create(writer, new XmlWriterSettings { OmitXmlDeclaration = true }))
                {
                    serializer.Serialize(xmlWriter, value);
                }
                return writer.ToString();
            }
        }

        public static T DeserializeXml<T>(string xml)
        {
            var serializer = new XmlSerializer(typeof(T));
            using (var reader = new StringReader(xml))
            {
                return (T)serializer.Deserialize(reader);
            }
        }

        /// <summary>False (and the default value) when the text is empty or is not XML of <typeparamref name="T"/>.</summary>
        public static bool TryDeserializeXml<T>(string xml, out T value)
        {
            value = default(T);
            if (string.IsNullOrWhiteSpace(xml))
            {
                return false;
            }
            try
            {
                value = DeserializeXml<T>(xml);
                return value != null;
            }
            catch (InvalidOperationException)
            {
                return false;
            }
            catch (XmlException)
            {
                return false;
            }
        }
    }
}
