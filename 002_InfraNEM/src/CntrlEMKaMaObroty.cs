using Infra.Bezpieczenstwo;

namespace Infra.NEM
{
    /// <summary>
    /// Kontroler obrotów miesięcznych kartotek magazynowych (EMKaMaObroty): zakładka "Obroty
    /// i stany" kartoteki, dane metryczki kartoteki i pytanie, czy kartoteka ma zapisy obrotów.
    /// </summary>
    public class CntrlEMKaMaObroty
    {
        private Uprawnienia upr;

        public CntrlEMKaMaObroty(Uprawnienia upr)
        {
            this.upr = upr;
        }

        public static CntrlEMKaMaObroty DajUchwyt(Uprawnienia upr)
        {
            return new CntrlEMKaMaObroty(upr);
        }

        /// <summary>Czy kartoteka ma choć jeden miesiąc w obrotach (bez względu na kwoty).</summary>
        internal bool CzyIstniejeKama(int okresO, string syMag, string syMat, int wyrCen)
        {
            return EMKaMaObroty.CzyIstniejeKaMa(okresO, syMag, syMat, wyrCen);
        }

        /// <summary>Obroty i stany wszystkich kartotek okresu, miesiąc po miesiącu.</summary>
        internal DSEMKaMaObroty DajWszystko(DSEMKaMaObroty ds, int okresO)
        {
            ds.EMKaMaObroty.Clear();
            EMKaMaObroty.DajWszystkoOkresOMod(ds, okresO);
            return ds;
        }

        /// <summary>
        /// Miesiące jednej kartoteki do metryczki: tabela EMKaMaObroty zbioru metryczki (czyszczona
        /// przed wczytaniem, gdy już jest).
        /// </summary>
        internal DSEMKaMaMetryczka DajDaneMetryczka(DSEMKaMaMetryczka ds, int okresO, string syMag, string syMat, int wyrCen)
        {
            if (ds.Tables.Contains("EMKaMaObroty"))
                ds.Tables["EMKaMaObroty"].Clear();
            EMKaMaObroty.DajDaneKaMaMetryczka(ds, okresO, syMag, syMat, wyrCen);
            return ds;
        }
    }
}
