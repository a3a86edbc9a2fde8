using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml.Serialization;
using Model;

namespace Controller {
    /// <summary>
    /// Serializes the whole entry list as a single XML document.
    /// </summary>
    class XMLDataWorker {

        public void SetDocument(List<Entry> data, string fileName) {
            // Instantiating XML serializer and opening file stream
            var ser = new XmlSerializer(typeof(List<Entry>));
            // FileMode.Create truncates any existing file, so every save replaces the previous
            // contents entirely.
            using (FileStream fs = File.Open(fileName, FileMode.Create))
            {
                // Serializing to XML
                ser.Serialize(fs, data);
            }
        }

        /// <summary>
        /// Returns null, not an empty list, when the file does not exist, and callers must handle
        /// that. Malformed XML throws.
        /// </summary>
        public List<Entry> GetDocument(string fileName) {
            // Instantiating XML serializer
            var ser = new XmlSerializer(typeof(List<Entry>));
            // Found an XML in a location
            if (File.Exists(fileName))
            {
                // Opening file stream and deserializing from XML
                using (FileStream fs = File.OpenRead(fileName))
                {
                    return (List<Entry>) ser.Deserialize(fs);
                }
            }

            return null;
        }

    }
}
