/*
 * Controller for the voivodeship dictionary: it opens the browse/search form and the add/edit
 * form, passes them the permissions, and routes their data calls to the XSlWoj entity. The static
 * database access is shared by all instances and must be set through SetBaza before IntModyfikuj
 * runs. An edit also passes the old and new GUS codes to XSlPow and XSlGmin inside one
 * transaction.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;//IWin32Window
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Narzedzia;
using Infra.Formy;
using Infra.Zm;
namespace Infra.GarmeTor {
    [InfraExecutable("Infra", "Obsługa słownika województw"), DbVersion(1, 11), InitDb]
    public class CntrlXSlWoj {
        private FrmXSlWoj frmMain;
        private Uprawnienia upr;
        /// <summary>
        /// Static, so SetBaza replaces the connection for every controller instance at once.
        /// </summary>
        static DostepBd baza;
        public CntrlXSlWoj(Uprawnienia upr) {
            this.upr = upr;
        }
        public static void SetBaza(DostepBd baza1) {
            baza = baza1;
        }
        public static CntrlXSlWoj DajUchwyt(Uprawnienia upr) {
            return new CntrlXSlWoj(upr);
        }
        [InfraExecutable("Infra", "Saper - Słownik województw")]
        public void PokazSlownik() {
            PokazSlownik(true, null);
        }
        public void PokazSlownik(bool modal, IWin32Window oknoRodzica) {
            // frmMain is overwritten on each call, so only the most recently opened form is kept.
            frmMain = new FrmXSlWoj(upr, this);
            if (modal) {
                frmMain.ShowDialog(oknoRodzica);
            } else {
                frmMain.Show(oknoRodzica);
            }
        }
        internal DSXSlWoj GetData(DSXSlWoj ds) {
            // Emptying the table first means each reload starts with no rows.
            ds.XSlWoj.Clear();
            XSlWoj.DajWszystko(ds);
            return ds;
        }

        internal void IntModyfikuj(XSlWoj ent, string staryGus) {
            // All three updates share one transaction, so either they all commit or all roll back.
            baza.OtworzPolaczenie();
            baza.OtworzTransakcje();
            try {
                ent.Modyfikuj();
                XSlPow.UpdateGusRegionCode(staryGus, ent.kodGus);
                XSlGmin.ModyfikujGUSWoj(staryGus, ent.kodGus);
                baza.ZamknijTransakcje(true);
                baza.ZamknijPolaczenie();
            } catch {
                baza.ZamknijTransakcje(false);
                baza.ZamknijPolaczenie();
                // After rollback, a new plain Exception is thrown, so callers learn only that the
                // change failed.
                throw new System.Exception();
            }

        }

        internal void IntDodaj(XSlWoj ent) {
            ent.Dopisz();
        }

        internal bool CzyIstnieje(string symbol) {
            return XSlWoj.CzyIstnieje(symbol);
        }

        internal XSlWoj DajObiekt(string syWoj) {
            return XSlWoj.DajObiekt(syWoj);
        }

        internal void Usun(XSlWoj ent) {
            ent.Usun();
        }

        public XSlWoj Dodaj(IWin32Window oknoRodzica) {
            FrmXSlWojDM frm = new FrmXSlWojDM(upr, this);
            return frm.Dodaj(oknoRodzica);
        }

        public XSlWoj Modyfikuj(XSlWoj ent, IWin32Window oknoRodzica) {
            FrmXSlWojDM frm = new FrmXSlWojDM(upr, this);
            return frm.Modyfikuj(ent, oknoRodzica);
        }

        public XSlWoj Szukaj(IWin32Window oknoRodzica) {
            FrmXSlWoj frm = new FrmXSlWoj(upr, this);
            return frm.Szukaj(oknoRodzica);
        }
    }
}
