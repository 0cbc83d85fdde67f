using System;
using System.IO;
using System.Net;
using System.Xml;

namespace Infra.Xml
{
    /// <summary>
    /// Rozwiązuje nazwy plików schematów (xsd, także ich include/import) na zasoby osadzone w bibliotece:
    /// plik "nazwa.xsd" to zasób "&lt;przestrzeń nazw typu&gt;.nazwa.xsd" w bibliotece podanego typu.
    /// </summary>
    public class ResourcesXmlResolver : XmlResolver
    {
        private const string Schemat = "zasob";
        private readonly Type typ;

        /// <param name="typ">typ, obok którego (w jego przestrzeni nazw) leżą zasoby schematów</param>
        public ResourcesXmlResolver(Type typ)
        {
            this.typ = typ;
        }

        public override ICredentials Credentials
        {
            set { }
        }

        public override Uri ResolveUri(Uri baseUri, string relativeUri)
        {
            // Liczy się tylko nazwa pliku: schematy leżą płasko, w jednej przestrzeni nazw zasobów.
            string nazwa = relativeUri.Replace('\\', '/');
            nazwa = nazwa.Substring(nazwa.LastIndexOf('/') + 1);
            return new Uri(Schemat + ":///" + nazwa);
        }

        public override object GetEntity(Uri absoluteUri, string role, Type ofObjectToReturn)
        {
            string nazwa = Path.GetFileName(Uri.UnescapeDataString(absoluteUri.AbsolutePath));
            Stream strumien = typ.Assembly.GetManifestResourceStream(typ.Namespace + "." + nazwa);
            if (strumien == null)
                throw new FileNotFoundException("Brak zasobu schematu " + typ.Namespace + "." + nazwa + " w bibliotece " + typ.Assembly.GetName().Name, nazwa);
            return strumien;
        }
    }
}
