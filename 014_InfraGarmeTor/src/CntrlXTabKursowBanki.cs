/*
 * Shows a bank exchange-rate table dictionary after a permission check, either as a browsing
 * window or as a search that returns the chosen record. The forms are built with this controller
 * and call back into its internal methods to add, modify, delete and reload data. The rodzTab
 * field is the only state shared across calls: once a search sets it, every later GetData on the
 * same instance filters by it.
 */
using Infra.Bazy;
using System.Windows.Forms;
using Infra.Formy;
using Infra.Standardy;
using Infra.Bezpieczenstwo;


namespace Infra.GarmeTor
{
    [InfraExecutable("Infra", "Wykaz tabele kursów - banki")]
    public class CntrlXTabKursowBanki
    {
        /// <summary>
        /// Passed to every form this controller creates; the internal methods do not check
        /// permissions themselves.
        /// </summary>
        Uprawnienia upr;

                //wykaz banków lub banków i urzędów celnych (bank+US)
        char rodzTab;

        // Konstruktor ktorego uzywa Initek Przekazuje do niego Uprawnienia
        public CntrlXTabKursowBanki(Uprawnienia upr)
        {
            this.upr = upr;
        }

        // Metoda fabrykująca używana do startu okna z poziomu menu
        public static CntrlXTabKursowBanki DajUchwyt(Uprawnienia upr)
        {
            return new CntrlXTabKursowBanki(upr);
        }

        //wywolanie domyslne standardowe
        [InfraExecutable("Infra", "Wykaz tabele kursów - banki")]
        [InfraPerm("XX", "SLOW", "TABKURSOWBANKI")]
        public void PokazSlownik()
        {
            // The parameterless call opens a modal window with no owner window.
            PokazSlownik(true, null);
        }

        public void PokazSlownik(bool modal, System.Windows.Forms.IWin32Window oknoRodzica)
        {
            // Without the permission a dialog is shown and no form is created.
            if (!upr.CzyUprawniony("XX", "SLOW", "TABKURSOWBANKI"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji(); return;
            }
            FrmXTabKursowBanki f = new FrmXTabKursowBanki(upr, this);
            if (modal)
            {
                f.ShowDialog(oknoRodzica);
            }
            else
            {
                f.Show(oknoRodzica);
            }
        }

        /// <summary>
        /// Returns whatever the search form returns; when permission is refused the result is null,
        /// not an exception.
        /// </summary>
        public XTabKursowBanki Szukaj(System.Windows.Forms.IWin32Window oknoRodzica)
        {
            if (!upr.CzyUprawniony("XX", "SLOW", "TABKURSOWBANKI"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji(); return null;
            }
            FrmXTabKursowBanki f = new FrmXTabKursowBanki(upr, this);
            return f.Szukaj(oknoRodzica);
        }

        public XTabKursowBanki Szukaj(char rodzTab, System.Windows.Forms.IWin32Window oknoRodzica)
        {
            if (!upr.CzyUprawniony("XX", "SLOW", "TABKURSOWBANKI"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji(); return null;
            }
            // Stored on the instance rather than passed to the form, because GetData reads it when
            // the form asks for data; no method resets it.
            this.rodzTab = rodzTab;
            FrmXTabKursowBanki f = new FrmXTabKursowBanki(upr, this);
            return f.Szukaj(oknoRodzica);
        }

        internal XTabKursowBanki Dodaj(System.Windows.Forms.IWin32Window oknoRodzica)
        {
            FrmXTabKursowBankiDM f = new FrmXTabKursowBankiDM(upr, this);
            return f.Dodaj(oknoRodzica);
        }

        internal XTabKursowBanki Modyfikuj(XTabKursowBanki ent, System.Windows.Forms.IWin32Window oknoRodzica)
        {
            FrmXTabKursowBankiDM f = new FrmXTabKursowBankiDM(upr, this);
            return f.Modyfikuj(ent, oknoRodzica);
        }

        internal XTabKursowBanki ModyfikujKod(XTabKursowBanki ent, System.Windows.Forms.IWin32Window oknoRodzica)
        {
            // Unlike the add and edit paths, this form also receives the record itself.
            FrmXTabKursowBankiKodDostepu f = new FrmXTabKursowBankiKodDostepu(ent, this, upr);
            return f.UstawKodDostepu(oknoRodzica);
        }

        internal void DodajInt(XTabKursowBanki ent)
        {
            // The entity writes itself; the controller only forwards the call.
            ent.Dopisz();
        }

        internal void ModyfikujInt(XTabKursowBanki ent)
        {
            ent.Modyfikuj();
        }

        internal void Usun(XTabKursowBanki ent)
        {
            ent.Usun();
        }

        internal DSXTabKursowBanki GetData(DSXTabKursowBanki ds)
        {
            // Clearing first means a refresh replaces the rows instead of appending to them.
            ds.XTabKursowBanki.Clear();
            // The default char value (char)0 means no filter was set, so all rows load; any other
            // value restricts the rows by it.
            if (rodzTab == (char)0)
                XTabKursowBanki.DajWszystkoFrmXTabKursowBanki(ds);
            else
                XTabKursowBanki.DajWszystkoFrmXTabKursowBankiRodzTab(ds, rodzTab);
            return ds;
        }

    }
}
