/*
 * Input for DajPropozycjeUmowy: a person number plus nullable contract types and a PrzedzialCzasu
 * period.
 */
using Infra.Typy;
using SD = Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP.Wspolne.Model
{
    public class WarunkiPropozycjiUmowy
    {
        public int NrEwid { get; set; }

        public SD.TypUmowyOPraceEnum? TypUmowyOPrace { get; set; }

        public SD.TypUmowyEnum? TypUmowy { get; set; }

        public PrzedzialCzasu PrzedzialCzasu { get; set; }
    }
}
