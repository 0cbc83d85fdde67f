/*
 * Controller for stock card entries, keyed by period, warehouse symbol, item symbol and a
 * price-variant number. Public entry points check the "EM"/"KART"/"KAMA" permission before opening
 * a form. Each form receives this controller and calls back into its internal methods to load
 * data, validate and save. Data queries are passed to static methods of EMKaMa and EMKaMaObroty.
 * Where a price may be edited, the rule also draws on the warehouse's valuation method and on
 * checks from the transaction and turnover controllers.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using Infra.GarmeTor;
using Infra.Wydruki;

namespace Infra.NEM
{
    [InfraExecutable("Infra", "Kartoteka magazynowa")]
    [DbVersion(1, 47)]
    public class CntrlEMKaMa
    {
        /// <summary>
        /// Permissions supplied at construction; used for every permission check and handed on to
        /// each form and helper controller created here.
        /// </summary>
        private Uprawnienia upr;
        #region stałe i statyczne
       //Do istniejących wyrCen dodajemy tylko metody, które nie tworzą nowych wyrCen
        private static readonly char[] MetodyWycenyZWyrCen = 
            new char[] { '1', '3' };
        #endregion
        //*******************************************************
        #region konstruktory i fabryki
        /// <summary>
        /// Konstruktor kontrolera
        /// </summary>
        public CntrlEMKaMa(Uprawnienia upr)
        {
            this.upr = upr;
        }

        /// <summary>
        /// Returns a fresh controller on every call; no instance is cached or shared.
        /// </summary>
        public static CntrlEMKaMa DajUchwyt(Uprawnienia upr)
        {
            return new CntrlEMKaMa(upr);
        }
        #endregion
        //*******************************************************

        /// <summary>
        /// Pokazuje kartotekę towarową
        /// </summary>
        [InfraExecutable("Infra", "Kartoteka magazynowa")]
        [InfraPerm("EM", "KART", "KAMA")]
        public void PokazSlownik()
        {
            if (this.upr.CzyUprawniony("EM", "KART", "KAMA"))
            {
                // The using block disposes the form once the modal dialog closes.
                using (FrmEMKaMa f = new FrmEMKaMa(upr, this, CntrlXOkresy.okresFirmy))
                {
                    f.ShowDialog();
                }
            }
            else
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
        }

        /// <summary>
        /// Metoda sprawdza czy istnieje danu asortyment
        /// </summary>
        /// <param name="okresO"></param>
        /// <param name="syMat"></param>
        public bool CzyAsortymentWystepuje(int okresO, string syMat)
        {
            return EMKaMa.CzySymbolAsortymentuWystepuje(okresO, syMat);
        }

        /// <summary>
        /// Metoda sprawdza, czy istnieje wpis w KAMA o podanym kluczu
        /// </summary>
        /// <param name="syMag"></param>
        /// <param name="syMat"></param>
        /// <param name="okresO"></param>
        /// <param name="wyrCeny"></param>
        public bool CzyIstnieje(string syMag, string syMat, int okresO, int wyrCeny)
        {
            // The period is passed first here, unlike this method's own parameter order.
            return EMKaMa.CzyIstnieje(okresO, syMag, syMat, wyrCeny);
        }

        /// <summary>
        /// Wyszukuje pozycję kartoteki
        /// </summary>
        /// <param name="oknoRodzica"></param>
        /// <returns></returns>
        public EMKaMa Szukaj(IWin32Window oknoRodzica)
        {
            if (this.upr.CzyUprawniony("EM", "KART", "KAMA"))
            {
                FrmEMKaMaCechyOgolne f = new FrmEMKaMaCechyOgolne(upr, this, CntrlXOkresy.okresFirmy);
                // The search form reports its own result, which is returned as is.
                return f.Szukaj(oknoRodzica);
            }
            else
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                // When permission is refused, the user sees the standard message and the caller
                // gets null, so callers must handle a null result.
                return null;
            }
        }

        /// <summary>
        /// Pokazuje kartotekę towarową z obrotami
        /// </summary>
        public void PokazSlownikObroty()
        {
            if (this.upr.CzyUprawniony("EM", "KART", "KAMA"))
            {
                using (FrmEMKaMa f = new FrmEMKaMa(upr, this, CntrlXOkresy.okresFirmy))
                {
                    f.PokazObroty();
                }
            }
            else
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
        }

        internal DSEMKaMaMod DajWszystko(DSEMKaMaMod ds, int okresO)
        {
            // The table is cleared first so that rows from an earlier load of the same dataset do
            // not pile up; the caller's dataset instance is filled and returned.
            ds.EMKaMa.Clear();
            EMKaMa.DajWszystkoOkresOMod(ds, okresO);
            return ds;
        }

        internal DSEMKaMaMetryczka DajDaneMetryczka(DSEMKaMaMetryczka ds, int okresO, string syMag, string syMat, int wyrCen)
        {
            // Cleared for the same reason as in DajWszystko, before loading the single entry's
            // details.
            ds.EMKaMa.Clear();
            EMKaMa.DajDaneMetryczka(ds, okresO, syMag, syMat, wyrCen);
            return ds;
        }

        internal bool CzyIstniejeWyrCeny(char metodaWyceny)
        {
            // A linear search over the short code array; any code not listed yields false.
            return Array.Exists(MetodyWycenyZWyrCen, n => n == metodaWyceny);
        }

        internal int PodpowiedzWyrCen(string syMag, string syMat, int okresO)
        {
            return EMKaMa.PodpowiedzWyrCen(syMag, syMat, okresO);
        }

        internal bool CzyMoznaZmienicCeneEw(EMKaMa kama)
        {
            bool czyMoznaZmienic = false;
            // Reads okresO.Value and wyrCen.Value below, so the entry must have both set; the
            // warehouse is looked up by the entry's period and warehouse symbol.
            EMMagazyny magazyn = CntrlEMMagazyny.DajUchwyt(upr).DajObiekt(kama.okresO.Value, kama.syMag);
            if (magazyn != null && this.CzyIstniejeWyrCeny(magazyn.metodaWyceny.Value))
            {
                bool czyIstniejeNazwole = CntrlEMTran.DajUchwyt(upr).CzyIstniejePowiazanaKama(kama.okresO.Value, kama.syMag, kama.syMat, kama.wyrCen.Value);
                // All four turnover totals, including corrections, must be exactly zero.
                bool czyNieMaObrotow = (kama.iBORR.Value == 0 && kama.iBORRKor.Value == 0 && kama.wBORR.Value == 0 && kama.wBORRKor.Value == 0);
                bool czyIstniejeJakasPozycja = CntrlEMKaMaObroty.DajUchwyt(upr).CzyIstniejeKama(kama.okresO.Value, kama.syMag, kama.syMat, kama.wyrCen.Value);
                // For example, a warehouse with method '3', no linked transaction, all totals 0
                // and no turnover record gives true; any single turnover or link gives false.
                czyMoznaZmienic = !czyIstniejeNazwole && czyNieMaObrotow && !czyIstniejeJakasPozycja;
            }
            // Stays false when the warehouse is not found or its method is not in the list.
            return czyMoznaZmienic;
        }

        internal bool CzyMoznaUsunac(int okresO, string syMag, string syMat, int wyrCen)
        {
            // Deletion is allowed only when the entry shows no turnover for the given key.
            return !EMKaMaObroty.CzyWykazujeObroty(okresO, syMag, syMat, wyrCen);
        }

        internal EMKaMa Dodaj(IWin32Window oknoRodzica)
        {
            // The add and modify form is given this controller so that it can call DodajInt and
            // ModyfikujInt.
            FrmEMKaMaDM f = new FrmEMKaMaDM(upr, this);
            return f.Dodaj(oknoRodzica);
        }

        internal EMKaMa Modyfikuj(EMKaMa ent, IWin32Window oknoRodzica)
        {
            FrmEMKaMaDM f = new FrmEMKaMaDM(upr, this);
            return f.Modyfikuj(ent, oknoRodzica);
        }

        internal void Metryczka(EMKaMa ent, IWin32Window oknoRodzica)
        {
            FrmEMKaMaMetryczka f = new FrmEMKaMaMetryczka(this, upr, ent, CntrlXOkresy.okresFirmy);
            f.ShowDialog(oknoRodzica);
        }

        internal void DodajInt(EMKaMa ent)
        {
            // Adding through the controller only calls the entity's DopiszDataOtw; nothing else is
            // done here.
            ent.DopiszDataOtw();
        }

        internal void ModyfikujInt(EMKaMa ent) { ent.Modyfikuj(); }
        internal void Usun(EMKaMa ent) { ent.Usun(); }
    }
}
