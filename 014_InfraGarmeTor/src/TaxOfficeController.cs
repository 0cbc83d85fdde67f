/*
 * Entry point for the tax office dictionary. It opens the list form modally or modelessly, the
 * edit dialog for adding or changing an office, or the list form in search mode, and returns the
 * chosen TaxOffice. The data methods those forms call pass straight through to TaxOffice and
 * XSlUSKontaB statics or to the entity's own methods. The only state is the permissions and the
 * last list form opened.
 */
using System;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
namespace Infra.GarmeTor
{
    [InfraExecutable("Infra", "Obsługa słownika Urzędów Skarbowych")]
    [DbVersion(1, 11)]
    public class TaxOfficeController
    {
        private TaxOfficeForm frmMain;
        private Uprawnienia upr;
        public TaxOfficeController(Uprawnienia upr)
        {
            this.upr = upr;
        }
        /// <summary>
        /// Returns a new controller on each call, so callers share no instance.
        /// </summary>
        public static TaxOfficeController DajUchwyt(Uprawnienia upr)
        {
            return new TaxOfficeController(upr);
        }
        [InfraExecutable("Infra", "Saper - Słownik Urzędów Skarbowych")]
        public void PokazSlownik()
        {
            PokazSlownik(true, null);
        }
        public void PokazSlownik(bool dialog, IWin32Window oknoRodzica)
        {
            frmMain = new TaxOfficeForm(upr, this);
            // A modal form is disposed once it closes, even if ShowDialog throws. A modeless form
            // stays referenced by frmMain and is not disposed here.
            if (dialog)
            {
                try
                {
                    frmMain.ShowDialog(oknoRodzica);
                }
                finally
                {
                    frmMain.Dispose();
                }
            }
            else
                frmMain.Show(oknoRodzica);
        }
        internal TaxOfficeDataSet GetData(TaxOfficeDataSet ds)
        {
            // Both tables are emptied before the refill so repeated calls do not pile up rows. The
            // caller's dataset is filled in place and returned.
            ds.XSlUSKontaB.Clear();
            ds.XSlUS.Clear();

            TaxOffice.DajWszystkoMiasto(ds);
            Infra.GarmeTor.XSlUSKontaB.GetAll(ds);

            return ds;
        }
        internal void ApplyEdit(TaxOffice ent)
        {
            ent.Update();
        }
        internal void IntDodaj(TaxOffice ent)
        {
            ent.Dopisz();
        }
        internal bool CzyIstnieje(String symbol)
        {
            return TaxOffice.CzyIstnieje(symbol);
        }
        internal TaxOffice FindBySymbol(string symbol)
        {
            return TaxOffice.GetByNumber(symbol);
        }
        internal void Usun(TaxOffice ent)
        {
            ent.Usun();
        }
        public TaxOffice Dodaj(IWin32Window oknoRodzica)
        {
            TaxOfficeEditDialog frm = new TaxOfficeEditDialog(upr, this);
            return frm.Dodaj(oknoRodzica);
        }
        public TaxOffice ShowEditDialog(TaxOffice ent, IWin32Window oknoRodzica)
        {
            TaxOfficeEditDialog frm = new TaxOfficeEditDialog(upr, this);
            return frm.Modyfikuj(ent, oknoRodzica);
        }
        public TaxOffice FindByNumber(string nrUsWybrany, IWin32Window oknoRodzica)
        {
            TaxOfficeForm frm = new TaxOfficeForm(upr, this);
            return frm.Szukaj(nrUsWybrany, oknoRodzica);
        }
        public TaxOffice ShowSearchDialog(IWin32Window oknoRodzica)
        {
            // Null means no office number is preselected.
            return FindByNumber(null, oknoRodzica);
        }
    }
}
