/*
 * Writes an object of type T to an XML file with XmlSerializer, replacing any file already at that
 * path, and reads one back; each call opens and closes its own stream.
 */
using System.IO;
using System.Xml.Serialization;

namespace Ativação_SAT
{
    class SerializerClassXML
    {
        public void SerializeToXmlFile<T>(T obj, string caminho)
        {
            using (StreamWriter sw = new StreamWriter(caminho))
            {
                new XmlSerializer(typeof(T)).Serialize(sw, obj);
            }
        }

        public T DesserializeXML<T>(T obj, string caminho)
        {
            using (StreamReader sr = new StreamReader(caminho))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(sr);
            }
        }
    }
}
