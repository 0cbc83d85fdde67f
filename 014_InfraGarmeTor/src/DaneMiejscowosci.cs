/*
 * Holds one locality as settable properties: its number, name, key name, country symbol, and
 * gmina, powiat and voivodeship names as strings.
 */
using Infra.GarmeTor;

namespace Infra.GarmeTor
{
    public class DaneMiejscowosci
    {
        public DaneMiejscowosci()
        {

        }

        public int NrMiasta { get; set; }
        public string NazwaMiasta { get; set; }
        public string NazwaKlucz { get; set; }
        public string SyKraj { get; set; }
        public string Gmina { get; set; }
        public string Powiat { get; set; }
        public string Wojewodztwo { get; set; }
    }
}
