namespace Infra.GarmeTor.pl.infra.services
{
    /// <summary>Miejscowość z jej gminą, powiatem i województwem w odpowiedzi usługi Services.</summary>
    [System.Xml.Serialization.XmlType(Namespace = Services.PrzestrzenUslugi)]
    public class PodzialAdministracyjny
    {
        public string miejscowosc { get; set; }
        public bool miasto { get; set; }
        public string gmina { get; set; }
        public string powiat { get; set; }
        public string wojewodztwo { get; set; }
    }
}
