/*
 * Opens dialogs for the auxiliary dictionaries of one module and their items, and acts as the
 * callback object those dialogs use for loading and saving. Each public entry point first sets the
 * shared fields modul and, for items, slownik, then builds a form and passes it this controller.
 * The form then calls GetData or GetDataPozycje and the internal add, modify and delete methods.
 * Those methods read the same fields, so the fields must be set before the form is created, and a
 * later entry point changes what every open form sees.
 */
using System;
using System.Windows.Forms;
using Infra.Narzedzia;
using Infra.Bezpieczenstwo;
using Infra.Db;
using Infra.Formy;
using Infra.Wydruki;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Słowniki pomocnicze w module Infra
    /// </summary>
    [InfraExecutable("Infra", "Słowniki pomocnicze")]
    [DbVersion(2, 66)]
    public class CntrlXSlowPom
    {
        /// <summary>
        /// Holds only the list form from PokazSlownikFakt; the item entry points use a local
        /// variable of the same name instead.
        /// </summary>
        FrmXSlowPom frmMain;

        #region Pola
        public Uprawnienia permissions;

        /// <summary>
        /// Module code that filters every query and is written onto every entity saved through this
        /// controller.
        /// </summary>
        public String modul = "";
        /// <summary>
        /// Dictionary code written onto saved items; it keeps whatever value the last entry point
        /// that set it left.
        /// </summary>
        public String slownik = "";
        #endregion Pola

        #region Konstruktory
        /// <summary>
        /// Konstruktor
        /// </summary>
        public CntrlXSlowPom(String pModul, Uprawnienia pUpr)
        {
            this.permissions = pUpr;
            this.modul = pModul;
        }
        #endregion Konstruktory

        /// <summary>
        /// Starts with an empty module code, so a load or save made before an entry point sets the
        /// module runs with "".
        /// </summary>
        /// <summary>Uchwyt, po który sięga Infra.exe (MethodInvoker) przed wywołaniem funkcji menu.</summary>
        public static CntrlXSlowPom DajUchwyt(Uprawnienia pUpr)
        {
            return Create(pUpr);
        }

        public static CntrlXSlowPom Create(Uprawnienia pUpr)
        {
            return new CntrlXSlowPom("", pUpr);
        }

        #region Interfejs publiczny

        /// <summary>
        /// Pokazywanie słowników pomocniczych dla modułu FAKT
        /// </summary>
        [InfraExecutable("Infra", "FAKT: Wykaz słowników pomocniczych")]
        public void PokazSlownikFakt()
        {
            // Set before the form is built, because the form loads its rows through GetData, which
            // filters by modul.
            modul = "FAKT";
            frmMain = new FrmXSlowPom(permissions, this);
            frmMain.ShowDialog();
        }

        /// <summary>
        /// Pokazywanie zawartości słowników pomocniczych dla modułu FAKT
        /// </summary>
        [InfraExecutable("Infra", "FAKT: Pozycje słowników pomocniczych")]
        public void ShowFaktDictionaryItems()
        {
            // This overload leaves slownik unchanged, so items added here get the code set by an
            // earlier call, or "" on a fresh controller.
            modul = "FAKT";
            FrmXSlowPomPozycje frmMain = new FrmXSlowPomPozycje(permissions, this);
            frmMain.ShowDialog();
        }

        /// <summary>
        /// Pokazywanie pozycji wybranego słownika pomocniczego dla modułu FAKT
        /// </summary>
        public void ShowFaktDictionaryItems(String pSlownik, IWin32Window oknoRodzica)
        {
            modul = "FAKT";
            slownik = pSlownik;
            FrmXSlowPomPozycje frmMain = new FrmXSlowPomPozycje(permissions, this);
            frmMain.ShowDialog(oknoRodzica);
        }


        /// <summary>
        /// Pobieranie słowników pomocniczych dla modułu
        /// </summary>
        public DSXSlowPom GetData(DSXSlowPom ds)
        {
            // Clearing first means a repeated load into the same dataset replaces the rows instead
            // of adding them again.
            ds.Clear();
            XSlowPom.DajWszystkoDlaModulu(modul, ds);
            return ds;

        }

        /// <summary>
        /// Pobieranie pozycji słowników pomocniczych dla modułu
        /// </summary>
        public DSXSlowPom GetDataPozycje(DSXSlowPom ds)
        {
            ds.Clear();
            // Dictionaries are loaded before their items, and both are filtered by modul only, so
            // items of every dictionary in the module are returned, not only those of slownik.
            XSlowPom.DajWszystkoDlaModulu(modul, ds);
            XSlowPomPozycje.DajWszystkoDlaModulu(modul, ds);
            return ds;

        }



        internal void InternalModify(XSlowPom ent)
        {
            // The entity's module is overwritten, so an edit is saved under the controller's
            // current module whatever value the entity held.
            ent.modul = modul;
            ent.Modyfikuj();
        }
        internal void IntDodaj(XSlowPom ent)
        {
            ent.modul = modul;
            ent.Dopisz();
        }
        internal Boolean CzyIstnieje(String pKod)
        {
            return XSlowPom.CzyIstnieje(modul, pKod);
        }
        internal XSlowPom GetObject(String pKod)
        {
            return XSlowPom.DajObiekt(modul, pKod);
        }
        internal void Usun(XSlowPom ent)
        {
            // Unlike the add and modify paths, no module is stamped here; the delete relies on the
            // entity's own fields.
            ent.Usun();
        }
        /// <summary>
        /// Returns whatever the add dialog returns; the save itself goes back through IntDodaj.
        /// </summary>
        public XSlowPom Dodaj(IWin32Window oknoRodzica)
        {
            FrmXSlowPomDM frm = new FrmXSlowPomDM(permissions, this);
            return frm.Dodaj(oknoRodzica);
        }
        public XSlowPom Modify(XSlowPom ent, IWin32Window oknoRodzica)
        {
            FrmXSlowPomDM frm = new FrmXSlowPomDM(permissions, this);
            return frm.Modyfikuj(ent, oknoRodzica);
        }



        public XSlowPomPozycje AddItem(IWin32Window oknoRodzica)
        {
            FrmXSlowPomPozycjeDM frm = new FrmXSlowPomPozycjeDM(permissions, this);
            return frm.Dodaj(oknoRodzica);
        }
        public XSlowPomPozycje ModifyItem(XSlowPomPozycje ent, IWin32Window oknoRodzica)
        {
            FrmXSlowPomPozycjeDM frm = new FrmXSlowPomPozycjeDM(permissions, this);
            return frm.Modyfikuj(ent, oknoRodzica);
        }

        internal void InternalModifyItem(XSlowPomPozycje ent)
        {
            ent.modul = modul;
            // Both codes come from controller state, so modifying an item moves it to the current
            // module and dictionary.
            ent.kodSlownika = slownik;
            ent.Modyfikuj();
        }
        internal void IntDodajPozycje(XSlowPomPozycje ent)
        {
            ent.modul = modul;
            ent.kodSlownika = slownik;
            ent.Dopisz();
        }



        public XSlowPomPozycje Search(String pSlownik, IWin32Window oknoRodzica)
        {
            // Only slownik is set here, so modul stays as set before, "" for a handle from Create.
            slownik = pSlownik;
            FrmXSlowPomPozycje frmMain = new FrmXSlowPomPozycje(permissions, this);
            return frmMain.Szukaj(oknoRodzica);
        }

        // the name the modules (Faktura) call Search by
        public XSlowPomPozycje Szukaj(String pSlownik, IWin32Window oknoRodzica)
        {
            return Search(pSlownik, oknoRodzica);
        }


        #endregion
    }
}
