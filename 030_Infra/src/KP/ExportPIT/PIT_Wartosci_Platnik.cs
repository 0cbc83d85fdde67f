/*
 * Accumulates payer totals for an income field and month. podatek and fron are summed over calls,
 * while the field number, month, person count and czyRR take the latest call's values.
 */
namespace Infra.KP.ExportPIT
{
    class PIT_Wartosci_Platnik
    {
        public int nrPolaPrzych;
        public int mc;
        public int ileOsob;
        public decimal podatek;
        public decimal fron;
        public bool czyRR;

        /// <summary>
        /// This overload resets czyRR to false on every call.
        /// </summary>
        internal void AktualizujWartosci(int pNrPolaPrz, int pMc, int pIleOsob, decimal pPodatek, decimal pFRON)
        {
            AktualizujWartosci(pNrPolaPrz, pMc, pIleOsob, pPodatek, pFRON, false);
        }

        internal void AktualizujWartosci(int pNrPolaPrz, int pMc, int pIleOsob, decimal pPodatek, decimal pFRON, bool rr)
        {
            czyRR = rr;
            nrPolaPrzych = pNrPolaPrz;
            mc = pMc;
            ileOsob = pIleOsob;
            podatek += pPodatek;
            fron += pFRON;
        }

    }
}
