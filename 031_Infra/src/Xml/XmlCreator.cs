using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Infra.Xml
{
    /// <summary>
    /// Zamienia obiekt klas schematu (xsd) na dokument XML przez XmlSerializer (formularze e-deklaracji, e-TW1, PPK).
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
    }
}
