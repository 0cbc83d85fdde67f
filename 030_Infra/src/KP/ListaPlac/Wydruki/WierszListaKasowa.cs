/*
 * Builds one employee's line on a cash payroll list by summing the payroll-currency amounts of
 * component rows into gross, deductions, additions, transfer and cash.
 */
using System;
using XI = Infra.GarmeTor.Infrastruktura;
using Infra.KP.ListaPlac.Rejestr;

namespace Infra.KP.ListaPlac.Wydruki
{
   public class WierszListaKasowa 
    {
        public int Lp { get; set; }
        /// <summary>
        /// Gross plus additions minus deductions and transfer; cash is not part of it. For example
        /// 5000 + 200 − 1000 − 3000 = 1200.
        /// </summary>
        public decimal DoWyplaty { get { return Brutto + Dodatki - Potracenia - ROR; } }
        public decimal Brutto { get; set; }
        public decimal Potracenia { get; set; }
        public decimal Dodatki { get; set; }
        public decimal ROR { get; set; }
        public decimal Gotowka { get; set; }
        public bool CzyOswiadczenie { get; set; }
        public string NazwiskoImiona { get; set; }

        public void DodajSkladnik(DSWydrukListyPlac.SkladnikiDoPaskaRow skladnik) {
            // Sector is checked before the code, so an X3P or X2G row in sector 2, 3 or 4 counts
            // in that sector, and rows matching nothing are ignored.
            if (skladnik.Sektor == 2) {
                Brutto = Brutto + skladnik.WartoscWalutyLP;
            } else if (skladnik.Sektor == 3) {
                Potracenia = Potracenia + skladnik.WartoscWalutyLP;
            } else if (skladnik.Sektor == 4) {
                Dodatki = Dodatki + skladnik.WartoscWalutyLP;
            } else if (String.Equals(skladnik.KodSkPl, "X3P", StringComparison.CurrentCultureIgnoreCase)) {
                ROR = ROR + skladnik.WartoscWalutyLP;
            } else if (String.Equals(skladnik.KodSkPl, "X2G", StringComparison.CurrentCultureIgnoreCase)) {
                Gotowka = Gotowka + skladnik.WartoscWalutyLP;
            }
        } 
    }
}
