/*
 * Holds one entity from the REGON register, returned by WebService.KontrahentBIR and filled by
 * XmlSerializer in the service namespace.
 */
namespace Infra.GarmeTor.MDFWebServices
{
    /// <summary>Dane podmiotu z rejestru REGON (BIR) w odpowiedzi usługi MDF (WebService.KontrahentBIR).</summary>
    [System.Xml.Serialization.XmlType(Namespace = WebService.PrzestrzenUslugi)]
    public class BIRKontrahent
    {
        /// <summary>true - osoba fizyczna, false - prawna.</summary>
        public bool fizyczna { get; set; }
        /// <summary>
        /// These properties carry no XmlElement attributes, so XmlSerializer matches each name
        /// exactly to a response element. A renamed property stays null, and so does any element
        /// the response leaves out.
        /// </summary>
        public string adSiedzGmina_Nazwa { get; set; }
        public string adSiedzGmina_Symbol { get; set; }
        public string adSiedzKodPocztowy { get; set; }
        public string adSiedzKraj_Nazwa { get; set; }
        public string adSiedzKraj_Symbol { get; set; }
        public string adSiedzMiejscowoscPoczty_Nazwa { get; set; }
        public string adSiedzMiejscowoscPoczty_Symbol { get; set; }
        public string adSiedzMiejscowosc_Nazwa { get; set; }
        public string adSiedzMiejscowosc_Symbol { get; set; }
        public string adSiedzNumerLokalu { get; set; }
        public string adSiedzNumerNieruchomosci { get; set; }
        public string adSiedzPowiat_Nazwa { get; set; }
        public string adSiedzPowiat_Symbol { get; set; }
        public string adSiedzUlica_Nazwa { get; set; }
        public string adSiedzUlica_Symbol { get; set; }
        public string adSiedzWojewodztwo_Nazwa { get; set; }
        public string adSiedzWojewodztwo_Symbol { get; set; }
        public string adresEmail { get; set; }
        public string adresStronyinternetowej { get; set; }
        /// <summary>
        /// krs, nip and regon are the three identifiers that KontrahentBIR also takes as its search
        /// arguments.
        /// </summary>
        public string krs { get; set; }
        public string nazwa { get; set; }
        public string nazwaSkrocona { get; set; }
        public string nip { get; set; }
        public string numerFaksu { get; set; }
        public string numerTelefonu { get; set; }
        public string regon { get; set; }
    }
}
