/*
 * Extension helpers that turn a string into a readable stream and deserialize XML or JSON text
 * into a class type. ParseXML reads through ToStream, and ParseJSON uses one lazily created shared
 * serializer.
 */
using System.Web.Script.Serialization;
using System.IO;
using System.Xml.Serialization;
using System.Xml;

namespace CourseletEditor.Utils
{
    public static class ParseHelpers
    {
        private static JavaScriptSerializer json;
        private static JavaScriptSerializer JSON => json ?? (json = new JavaScriptSerializer());

        public static Stream ToStream(this string @this)
        {
            // The writer is flushed but not disposed, because disposing it would close the stream;
            // rewinding to 0 lets readers start at the first byte.
            var stream = new MemoryStream();
            var writer = new StreamWriter(stream);
            writer.Write(@this);
            writer.Flush();
            stream.Position = 0;
            return stream;
        }

        public static T ParseXML<T>(this string @this) where T : class
        {
            // Trimming matters because the reader rejects whitespace before an XML declaration.
            var reader = XmlReader.Create(@this.Trim().ToStream(), new XmlReaderSettings()
            {
                ConformanceLevel = ConformanceLevel.Document
            });
            return new XmlSerializer(typeof(T)).Deserialize(reader) as T;
        }

        public static T ParseJSON<T>(this string @this) where T : class
        {
            return JSON.Deserialize<T>(@this.Trim());
        }

    }
}
