using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Infra.Xml
{
    /// <summary>
    /// Zamienia obiekt klas schematu (xsd) na dokument XML i z powrotem przez XmlSerializer (formularze e-deklaracji, e-TW1, PPK).
    /// </summary>
    public class XmlCreator<T>
    {
        private readonly bool wciecia;

        /// <param name="wciecia">czy dokument ma być zapisany z wcięciami</param>
        public XmlCreator(bool wciecia)
        {
            this.wciecia = wciecia;
        }

        public XmlDocument Create(T obiekt)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            XmlDocument dokument = new XmlDocument();
            using (StringWriter sw = new StringWriter())
            {
                using (XmlWriter w = XmlWriter.Create(sw, new XmlWriterSettings { Indent = wciecia }))
                    serializer.Serialize(w, obiekt);
                dokument.LoadXml(sw.ToString());
            }
            return dokument;
        }

        /// <summary>
        /// Odwrotnie: czyta obiekt klas schematu z dokumentu XML (np. plik zwrotny PPK).
        /// </summary>
        public T Create(XmlDocument dokument)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            using (XmlNodeReader r = new XmlNodeReader(dokument))
                return (T)serializer.Deserialize(r);
        }
    }
}
