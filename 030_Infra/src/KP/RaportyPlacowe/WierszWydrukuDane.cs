/*
 * Holds one grid row of the payroll print. The grid reads Wartosci by position for its generated
 * value columns, and SumaDlaKolumny and WierszZbiorczy choose the row's style.
 */
using System;

namespace Infra.KP.RaportyPlacowe
{
    public class WierszWydrukuDane
    {
        public Nullable<int> Lp { get; set; }
        public int NrEwid { get; set; }
        public string Kryterium { get; set; }
        public string NazwaKryterium { get; set; }
        public string PoziomPracSkl { get; set; }
        public string NazwiskoImie { get; set; }
        public string NazwaWartosci { get; set; }
        public Object[] Wartosci { get; set; }
        public bool WierszZbiorczy { get; set; }
        public bool SumaDlaKolumny { get; set; }
    }
}
