using System;
using System.Data;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor;

namespace Infra.NFK.Przelewy
{
    /// <summary>
    /// Dyspozycje przelewów do bankowości elektronicznej (HBDyspozycjePrzelewu) zlecane przez inne
    /// systemy: lista płac dopisuje przelewy wynagrodzeń i usuwa te, których nie wysłano.
    /// </summary>
    public class CntrlPrzelewy
    {
        private readonly Uprawnienia upr;

        public CntrlPrzelewy(Uprawnienia upr)
        {
            this.upr = upr;
        }

        /// <summary>
        /// Dopisuje dyspozycję przelewu w okresie firmy pod kolejnym numerem systemu i zwraca ten numer.
        /// </summary>
        public int DopiszHBDyspozycjePrzelewu(string system, string sySlow, string syKth, string kontoNasze, string bankNasz,
            string kontoKth, string kthBank, decimal kwota, DateTime terminZaplaty, string tytulem, string kodProgWys,
            string klasyfikBudzet, string nrDokumentu)
        {
            int okresO = CntrlXOkresy.okresFirmy.okresO;
            int nrPrzelewu = upr.DajDostepBd().PolDajInt(
                "SELECT COALESCE(MAX(NrPrzelewu), 0) + 1 FROM HBDyspozycjePrzelewu WHERE OkresO=@0 AND System=@1",
                okresO, DbType.Int16, 2, system, DbType.AnsiString, system.Length);
            HBDyspozycjePrzelewu dysp = new HBDyspozycjePrzelewu(okresO, system, kontoNasze, bankNasz, nrPrzelewu, DateTime.Today,
                sySlow, syKth, kontoKth, kthBank, kwota, kwota, tytulem, terminZaplaty, false, kodProgWys, null, false, false, false,
                klasyfikBudzet, false, nrDokumentu, null, null, upr.Login, DateTime.Now, null, null, upr.Login, DateTime.Now);
            dysp.Dopisz();
            return nrPrzelewu;
        }

        public HBDyspozycjePrzelewu DajObiektPrzelewu(int okresO, string system, int nrPrzelewu)
        {
            return HBDyspozycjePrzelewu.DajObiekt(okresO, system, nrPrzelewu);
        }

        /// <summary>Przelew zrealizowany: wysłany do banku (ma numer wysyłki) albo oznaczony jako wykonany.</summary>
        public bool CzyPrzelewZrealizowany(HBDyspozycjePrzelewu dysp)
        {
            return (dysp.status ?? false) || (dysp.nrWysylki ?? 0) > 0;
        }

        public void UsunHBDyspozycjePrzelewu(HBDyspozycjePrzelewu dysp)
        {
            dysp.Usun();
        }
    }
}
