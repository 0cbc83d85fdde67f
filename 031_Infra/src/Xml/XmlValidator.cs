using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Schema;

namespace Infra.Xml
{
    /// <summary>
    /// Walidacja dokumentu XML ze schematem (xsd), którego plik i pliki dołączane daje resolver.
    /// </summary>
    public class XmlValidator
    {
        private readonly XmlResolver resolver;
        private readonly string nazwaSchematu;

        /// <param name="resolver">skąd brać plik schematu i jego include/import</param>
        /// <param name="nazwaSchematu">nazwa pliku głównego schematu</param>
        public XmlValidator(XmlResolver resolver, string nazwaSchematu)
        {
            this.resolver = resolver;
            this.nazwaSchematu = nazwaSchematu;
        }

        /// <summary>
        /// Zwraca komunikaty błędów i ostrzeżeń walidacji; pusta tablica, gdy dokument jest zgodny ze schematem.
        /// </summary>
        public string[] Validate(XmlDocument dokument)
        {
            List<string> bledy = new List<string>();
            ValidationEventHandler zbierz = (s, e) => bledy.Add(e.Message);

            XmlSchemaSet schematy = new XmlSchemaSet();
            schematy.XmlResolver = resolver;
            schematy.ValidationEventHandler += zbierz;
            System.Uri adres = resolver.ResolveUri(null, nazwaSchematu);
            using (Stream strumien = (Stream)resolver.GetEntity(adres, null, typeof(Stream)))
            using (XmlReader czytnik = XmlReader.Create(strumien, new XmlReaderSettings { XmlResolver = resolver }, adres.ToString()))
            {
                schematy.Add(null, czytnik);
            }
            schematy.Compile();

            XmlReaderSettings ustawienia = new XmlReaderSettings();
            ustawienia.ValidationType = ValidationType.Schema;
            ustawienia.Schemas = schematy;
            ustawienia.ValidationFlags |= XmlSchemaValidationFlags.ReportValidationWarnings;
            ustawienia.ValidationEventHandler += zbierz;
            using (XmlReader czytnik = XmlReader.Create(new XmlNodeReader(dokument), ustawienia))
            {
                while (czytnik.Read())
                {
                }
            }
            return bledy.ToArray();
        }
    }
}
