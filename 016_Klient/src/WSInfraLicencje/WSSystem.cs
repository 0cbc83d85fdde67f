namespace Klient.WSInfraLicencje
{
    /// <summary>Pozycja słownika systemów wysyłana do usługi WWW licencji.</summary>
    [System.Xml.Serialization.XmlType(Namespace = WSInfraLicencje.Przestrzen)]
    public class WSSystem
    {
        public string Symbol;
        public string Nazwa;
        public string Oper;
    }
}
