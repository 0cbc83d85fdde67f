/*
 * Auto-properties carrying printout parameters, with no validation. NrKal and Kalendarz are
 * separate properties, and nothing here keeps them consistent with each other.
 */
using System;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.Typy;

namespace Infra.KP.Kadry.KPEKP.Model
{
    public class ParametryWydrukuBilansu
    {
        public Int16 NrKal { get; set; }
        public SymbolOpis Kalendarz { get; set; }
        public PrzedzialCzasu OkresRaportu { get; set; }
        public TypUmowyOPraceEnum GrupaUmow { get; set; }
        public StatusUmowyEnum StatusOsob { get; set; }
        public WariantRaportuEnum WariantRaportu { get; set; }
        public SymbolOpis Komorka { get; set; }
        public PoziomSumEnum PoziomSum { get; set; }
    }
}
