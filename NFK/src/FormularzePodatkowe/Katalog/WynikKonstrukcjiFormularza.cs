using System.Xml;

namespace Infra.NFK.FormularzePodatkowe.Katalog
{
    /// <summary>Formularz zbudowany do przekazania do e-Podatnika: jego XML, nazwa i rodzaj.</summary>
    public class WynikKonstrukcjiFormularza
    {
        public bool CzyUtworzono { get; set; }
        public RodzajFormularzaEnum RodzajFormularza { get; set; }
        public string Nazwa { get; set; }
        public XmlDocument FormularzXML { get; set; }
    }
}
