/*
 * Data holder pairing a contract key (type, person number, contract number) with Zaklad, Komorka
 * and StanowiskoPracy strings.
 */
namespace Infra.KP.Wspolne.Model
{
    public class StanowiskoPracyUmowy
    {
        public char TypUmowy { get; set; }

        public int NrEwid { get; set; }

        public string NrUmowy { get; set; }

        public string Zaklad { get; set; }

        public string Komorka { get; set; }

        public string StanowiskoPracy { get; set; }
    }
}
