/*
 * Controller for the gmina dictionary: it keeps the permissions object given at construction and
 * passes it, with itself, to each form it opens. The forms call back into its internal methods to
 * load data sets and to add, change, find or delete XSlGmin records. Those methods hand the data
 * access to static methods of XSlGmin, XSlPow and XSlWoj, or to the entity's own instance methods.
 */
#region using


using Infra.Bazy;
using Infra.Bezpieczenstwo;

using System.Windows.Forms;

using Infra.Formy;
using System.Security.Cryptography;

#endregion

namespace Infra.GarmeTor
{
    /// <summary>
    /// Kotroler dostêpu do funkcji modu³u
    /// </summary>
    [InfraExecutable("Infra", "Obsługa słownika gmin")]
    [DbVersion(1, 11)]
    public class CntrlXSlGmin
    {
        #region pola

        /// <summary>
        /// Holds the most recently shown list form; each PokazSlownik call replaces it with a new
        /// one.
        /// </summary>
        private FrmXSlGmin frmMain;
        private Uprawnienia upr;

        #endregion

        #region konstruktory

        public CntrlXSlGmin(Uprawnienia upr)
        {
            this.upr = upr;
        }

        public static CntrlXSlGmin DajUchwyt(Uprawnienia upr)
        {
            return new CntrlXSlGmin(upr);
        }
        #endregion

        #region metody

        // pokazuje funkcjê modu³u
        [InfraExecutable("Infra", "Saper - Słownik gmin")]
        public void PokazSlownik()
        {
            // The parameterless entry point shows the list as a modal dialog with no owner window.
            PokazSlownik(true, null);
        }

        // pokazuje funkcje modu³u jako dailog lub nie
        public void PokazSlownik(bool modal, IWin32Window oknoRodzica)
        {
            frmMain = new FrmXSlGmin(upr, this);
            if (modal)
            {
                // ShowDialog blocks until the form closes, while Show on the else branch returns
                // at once and leaves the form open beside the caller.
                frmMain.ShowDialog(oknoRodzica);
            }
            else
            {
                frmMain.Show(oknoRodzica);
            }
        }
        #endregion

        #region dostep do BD

        internal DSXSlGmin GetData(DSXSlGmin ds)
        {
            ds.XSlGmin.Clear();
            XSlGmin.DajWszystkoPowiat(ds);
            return ds;
        }

        internal DSPowiaty GetDataModyfikacja(DSPowiaty ds)
        {
            // Clearing the three tables first makes the fills below start from empty tables
            // instead of adding to rows left by an earlier call with the same data set.
            ds.XSlPow.Clear();
            ds.XSlWoj.Clear();
            ds.PowiatyGrid.Clear();
            XSlWoj.DajWszystko(ds);
            XSlPow.GetAll(ds);
            XSlPow.DajWszystkoNazwaSymbolSyWoj(ds);
            return ds;
        }

        internal DSPowiaty GetDataModyfikacja(DSPowiaty ds, string syWoj)
        {
            ds.XSlPow.Clear();
            ds.XSlWoj.Clear();
            XSlPow.DajWszystkoNazwaSymbolDlaWoj(ds,syWoj);
            XSlWoj.DajWszystkoNazwaSymbol(ds);
            return ds;
        }

        internal void IntModyfikuj(XSlGmin ent)
        {
            ent.Modyfikuj();
        }

        internal void IntDodaj(XSlGmin ent)
        {
            // A zero number is treated as not yet assigned, so the next number from
            // DajNumerKolejny is taken before inserting; a non-zero number is inserted as given.
            if (ent.lpGmina == 0)
            {
                ent.lpGmina = ent.DajNumerKolejny();
            }
            ent.Dopisz();
        }

        internal bool CzyIstnieje(int lpGmina)
        {
            return XSlGmin.CzyIstnieje(lpGmina);
        }

        internal XSlGmin DajObiekt(int lpGmina)
        {
            return XSlGmin.DajObiekt(lpGmina);

        }

        internal void Usun(XSlGmin ent)
        {
            ent.Usun();
        }
        #endregion

        #region dostêp do p. dodawania/modyfikacji/szukania

        public XSlGmin Dodaj(IWin32Window oknoRodzica)
        {
            // Dodaj, Modyfikuj and Szukaj each open a fresh form bound to this controller and
            // return the XSlGmin that form yields.
            FrmXSlGminDM chf = new FrmXSlGminDM(upr, this);
            return chf.Dodaj(oknoRodzica);
        }

        public XSlGmin Modyfikuj(XSlGmin ent, IWin32Window oknoRodzica)
        {
            FrmXSlGminDM chf = new FrmXSlGminDM(upr, this);
            return chf.Modyfikuj(ent, oknoRodzica);
        }

        public XSlGmin Szukaj(IWin32Window oknoRodzica)
        {
            FrmXSlGmin chf = new FrmXSlGmin(upr, this);
            return chf.Szukaj(oknoRodzica);
        }

        #endregion

        #region dostęp do powiatu

        internal XSlPow DajPowiat(int lpPow)
        {
            return XSlPow.GetByNumber(lpPow);
        }

        #endregion
    }
}
