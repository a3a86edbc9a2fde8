/*
 * Writes a list of entries to an XML file and reads it back with XmlSerializer, one whole list per
 * file.
 */
using MVVM.Model;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace MVVM.Classes
{
    class XMLDataWorker
    {
        public void SetDocument(List<Entry> data, string fileName)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(List<Entry>));
            // FileMode.Create replaces any existing file, so each save holds the full list.
            using (System.IO.FileStream stream = System.IO.File.Open(fileName, System.IO.FileMode.Create))
            {
                serializer.Serialize(stream, data);
            }
        }

        public List<Entry> GetDocument(string fileName)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(List<Entry>));

            if (System.IO.File.Exists(fileName))
            {
                using (System.IO.FileStream stream = System.IO.File.OpenRead(fileName))
                {
                    return serializer.Deserialize(stream) as List<Entry>;
                }
            }
            // A missing file yields null rather than an empty list.
            return null;
        }

    }
}
