/*
 * Accumulates one person's PIT totals across repeated AktualizujWartosci calls. Every amount is
 * added to its running sum, while nrPolaPrzych is overwritten and keeps only the latest call's
 * value. The PIT-0, ZUS-benefit and other deduction totals grow only when a RobPIT02 row is
 * passed; calls without a row leave them unchanged.
 */
namespace Infra.KP.ExportPIT
{
    class PIT_Wartosci_Osoby
    {
        private int nrPolaPrzych;
        public decimal przychod;
        public decimal dochod;
        public decimal koszty;
        public decimal podatek;
        public decimal zus;
        public decimal nfz;

        public decimal zusPit0;
        public decimal zusPit0DoOdlicz;
        public decimal nfzPit0;
        public decimal nfzPit0DoOdlicz;
        public decimal inneOdliczenia;
        public decimal zasilkiZus;
        public decimal podatekZasZus;

        public decimal przychodPit0;
        public decimal kosztyPit0;
        public decimal podatekPit0;

        public string pierwszyKodPrzych;

        internal void AktualizujWartosci(int pNrPolaPrz, decimal pPrzychod, decimal pKoszty, decimal pDochod, decimal pPodatek, decimal pZus, decimal pNFZ, DSExportPit.RobPIT02Row robPIT02 = null)
        {
            // Example: calls with field numbers 3 then 5 and revenues 100 then 50 leave
            // nrPolaPrzych at 5 and przychod at 150.
            nrPolaPrzych = pNrPolaPrz;
            przychod += pPrzychod;
            koszty += pKoszty;
            dochod += pDochod;
            podatek += pPodatek;
            zus += pZus;
            nfz += pNFZ;

            if (robPIT02 != null)
            {
                zusPit0 += robPIT02.ZUSPit0;
                zusPit0DoOdlicz += robPIT02.ZUSPit0DoOdlicz;
                nfzPit0 += robPIT02.NFZPit0;
                nfzPit0DoOdlicz += robPIT02.NFZPit0DoOdlicz;
                inneOdliczenia += robPIT02.InneOdliczenia;
                zasilkiZus += robPIT02.ZasilkiZUS;
                podatekZasZus += robPIT02.PodatekZasZUS;
                przychodPit0 += robPIT02.PrzychodPit0;
                kosztyPit0 += robPIT02.KosztyPit0;
                podatekPit0 += robPIT02.PodatekPit0;
            }
        }


    }
}
