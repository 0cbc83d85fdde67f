/*
 * Controller for the country dictionary: it opens the list form FrmXPanstwa or the edit form
 * FrmXPanstwaDM, giving each the same permissions object and itself. Those forms call back into
 * its internal methods to load data and to add, update, delete, check or fetch XPanstwa records by
 * symbol.
 */
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;

namespace Infra.GarmeTor
{
    [DbVersion(1, 11)]
    [InfraExecutable("Infra", "Obsługa słownika państw")]
    public class CntrlXPanstwa
    {
        Uprawnienia upr;
        /// <summary>
        /// Holds only the list form opened by the most recent PokazSlownik call, since each call
        /// replaces it.
        /// </summary>
        FrmXPanstwa frmMain;

        public CntrlXPanstwa(Uprawnienia upr)
        {       
            this.upr = upr;
        }

        public static CntrlXPanstwa DajUchwyt(Uprawnienia upr)
        {
            return new CntrlXPanstwa(upr);
        }

        [InfraExecutable("Infra", "Saper - Słownik państw")]
        public void PokazSlownik()
        {
            // Opens the dictionary modally with no parent window.
            PokazSlownik(true, null);
        }

        public void PokazSlownik(bool modal, IWin32Window oknoRodzica)
        {
            frmMain = new FrmXPanstwa(upr, this);
            if (modal) frmMain.ShowDialog(oknoRodzica);
            else frmMain.Show(oknoRodzica);
        }

        internal DSXPanstwa GetData(DSXPanstwa ds) 
        {
            // Both tables are emptied first so repeated loads into the same dataset do not pile up
            // rows. Currencies are filled before countries.
            ds.XPanstwa.Clear();
            ds.XWykazWalut.Clear();

            CurrencyList.DajWszystko(ds);
            XPanstwa.DajWszystko(ds);
            
            return ds;
        }      

        // metoda modyfikujaca panstwo
        internal void IntModyfikuj(XPanstwa ent)
        {
            ent.Update();
        }

        // metoda dodajaca panstwo
        internal void IntDodaj(XPanstwa ent)
        {
            ent.Dopisz();
        }

        //sprawdza czy istnieje
        internal bool CzyIstnieje(string symbol)
        {
            return XPanstwa.CzyIstnieje(symbol);
        }

        //zwraca obiekt panstwa
        internal XPanstwa DajObiekt(string symbol)
        {
            return XPanstwa.DajObiekt(symbol);
        }

        //metoda usuwajaca Panstwa
        internal void Usun(XPanstwa ent)
        {
            ent.Usun();
        }

        public XPanstwa Dodaj(IWin32Window oknoRodzica)
        {
            FrmXPanstwaDM frm = new FrmXPanstwaDM(upr, this);
            return frm.Dodaj(oknoRodzica);
        }

        public XPanstwa Modyfikuj(XPanstwa ent, IWin32Window oknoRodzica)
        {
            FrmXPanstwaDM frm = new FrmXPanstwaDM(upr, this);
            return frm.Modyfikuj(ent, oknoRodzica);
        }

        public XPanstwa Szukaj(IWin32Window oknoRodzica)
        {
            // Search opens its own list form and does not touch frmMain.
            FrmXPanstwa frm = new FrmXPanstwa(upr, this);
            return frm.Szukaj(oknoRodzica);
        }
    }
}
