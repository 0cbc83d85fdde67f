/*
 * Opens the dialogs for the CZGrupySkladnikow dictionary and supplies them with data. PokazSlownik
 * checks the CZYNSZE/SLOWNIKI/WIDOK permission before showing the list form. Each form receives
 * this controller, so values stored in its public fields are visible to the form. DajDane fills
 * the typed dataset with all groups. DajSkladniki and DajPrzydzieloneSkladniki list components by
 * group type, where F, K and Z pick the grupaOplatDoFaktury, grupaOplatDoKosztow and
 * grupaOplatDoZawiad column of a component.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;

namespace Infra.Czynsze
{

    [InfraExecutable("CZM", "Czynsze")]
    [DbVersion(2, 80)]
    public class CntrlCZGrupySkladnikow
    {

        #region POLA_KLASY
        private Uprawnienia upr;
        /// <summary>
        /// DajPrzydzieloneSkladniki reads this field, so before that call it must hold a group
        /// whose typGrupy is not null.
        /// </summary>
        public CZGrupySkladnikow czGrupySkladnikow;

        #region KOMUNIKACJA_PRZEZ_OKNA
        /// <summary>
        /// The second PokazSlownik overload sets these before its form opens, so the form, which
        /// holds this controller, can read the requested key. Both start empty.
        /// </summary>
        public string typGrupy = "";
        public string grupaSkladnikow = "";
        #endregion KOMUNIKACJA_PRZEZ_OKNA

        #endregion POLA_KLASY

        #region KONSTRUKTORY
        public CntrlCZGrupySkladnikow(Uprawnienia pUpr)
        {
           upr = pUpr; 
        }
        #endregion KONSTRUKTORY

        #region INICJALIZACJE
        public static CntrlCZGrupySkladnikow DajUchwyt(Uprawnienia pUpr)
        {
            return new CntrlCZGrupySkladnikow(pUpr);
        }
        #endregion INICJALIZACJE

        #region OBSŁUGA_OKIEN
        [InfraExecutable("CZM", "Czynsze: Grupy skladników")]
        [InfraPerm("CZYNSZE", "SLOWNIKI", "WIDOK")]
        public void PokazSlownik()
        {
            // Without the permission, only the no-permission dialog is shown.
            if (upr.CzyUprawniony("CZYNSZE", "SLOWNIKI", "WIDOK"))
            {
                FrmCZGrupySkladnikow frmCZGrupySkladnikow = new FrmCZGrupySkladnikow(upr,this);
                frmCZGrupySkladnikow.ShowDialog();
            }
            else OknaDialogowe.BrakUprawnieniaDoFunkcji();
        }

        public void PokazSlownik(string pTypGrupy, string pGrupaSkladnikow, IWin32Window oknoRodzica)
        {
            if (upr.CzyUprawniony("CZYNSZE", "SLOWNIKI", "WIDOK"))
            {
                // Performs the same permission check as the overload above; this dialog is modal
                // to oknoRodzica.
                typGrupy = pTypGrupy; grupaSkladnikow = pGrupaSkladnikow;
                FrmCZGrupySkladnikow frmCZGrupySkladnikow = new FrmCZGrupySkladnikow(upr,this);
                frmCZGrupySkladnikow.ShowDialog(oknoRodzica);
            }
            else OknaDialogowe.BrakUprawnieniaDoFunkcji();
        }

        public CZGrupySkladnikow Dodaj(IWin32Window oknoRodzica)
        {
            // Each call builds a fresh edit form and returns whatever that form's Dodaj returns.
            FrmCZGrupySkladnikowDM frmCZGrupySkladnikowDM = new FrmCZGrupySkladnikowDM(upr,this);
            return frmCZGrupySkladnikowDM.Dodaj(oknoRodzica);
        }

        public CZGrupySkladnikow Modyfikuj(CZGrupySkladnikow ent, IWin32Window oknoRodzica)
        {
            FrmCZGrupySkladnikowDM frmCZGrupySkladnikowDM = new FrmCZGrupySkladnikowDM(upr,this);
            return frmCZGrupySkladnikowDM.Modyfikuj(ent,oknoRodzica);
        }

        public void Skladniki(IWin32Window oknoRodzica)
        {
            FrmCZGrupySkladnikowSkladniki frmCZGrupySkladnikowSkladniki = new FrmCZGrupySkladnikowSkladniki(upr,this);
            frmCZGrupySkladnikowSkladniki.ShowDialog(oknoRodzica);
        }

        #endregion OBSŁUGA_OKIEN

        #region METODY
        /// <summary>
        /// Clears ds first so rows from an earlier load are not kept, then loads all groups into
        /// it.
        /// </summary>
        public DSCZGrupySkladnikow DajDane(DSCZGrupySkladnikow ds) { ds.Clear(); CZGrupySkladnikow.DajWszystko(ds); return ds; }

        public ArrayList DajSkladniki(DSCZGrupySkladnikow.CZGrupySkladnikowRow pGrupa)
        {

            ArrayList r = new ArrayList();
            DataSet ds = new DataSet();
            // The type letter picks which CZSkladniki query selects the components of this group.
            // Any other letter returns null rather than an empty list.
            if (pGrupa.TypGrupy == "F")
                ds=CZSkladniki.DajWszystkoGrupaFakt(pGrupa.GrupaSkladnikow, ds);
                else if (pGrupa.TypGrupy == "K")
                    ds = CZSkladniki.DajWszystkoGrupaKoszt(pGrupa.GrupaSkladnikow, ds);
            else if (pGrupa.TypGrupy == "Z")
                ds = CZSkladniki.DajWszystkoGrupaZawiad(pGrupa.GrupaSkladnikow, ds);
            else
                return null;

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                CZSkladniki skld = CZSkladniki.DataRow2CZSkladniki(dr);
                // Each entry is the code, a space and the name: code "A" and name "X" give "A X".
                r.Add(skld.kodSkladnika + " " + skld.nazwaSkladnika);
            }

            return r;
        }


#endregion


        /// <summary>
        /// Fills clb with the components of czGrupySkladnikow's group, checked, followed by
        /// unchecked components that have no group in the matching column. Components that belong
        /// to another group are left out. All components are loaded once and walked twice so that
        /// the checked items come first.
        /// </summary>
        public CheckedListBox DajPrzydzieloneSkladniki(CheckedListBox clb)
        {
            clb.Items.Clear();
            DataSet ds = new DataSet();

            CZSkladniki.DajWszystko(ds);

            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                CZSkladniki skladnik = CZSkladniki.DataRow2CZSkladniki(dr);
                // typGrupy.Value throws if typGrupy is null, and a letter other than F, K or Z
                // adds nothing.
                if(czGrupySkladnikow.typGrupy.Value=='F')
                {
                    if(skladnik.grupaOplatDoFaktury==czGrupySkladnikow.grupaSkladnikow)
                    {
                        // PadRight(3) widens short codes so the dash lines up: code "7" becomes
                        // "7" plus two spaces, and the item reads "7   - " followed by the name.
                        clb.Items.Add(skladnik.kodSkladnika.PadRight(3)+" - "+ skladnik.nazwaSkladnika, true);
                    }
                }

                else if(czGrupySkladnikow.typGrupy.Value=='K')
                {
                    if(skladnik.grupaOplatDoKosztow==czGrupySkladnikow.grupaSkladnikow)
                    {
                        clb.Items.Add(skladnik.kodSkladnika.PadRight(3)+" - "+ skladnik.nazwaSkladnika, true);
                    }
                }

                else if(czGrupySkladnikow.typGrupy.Value=='Z')
                {
                    
                    if(skladnik.grupaOplatDoZawiad==czGrupySkladnikow.grupaSkladnikow)
                    {
                        clb.Items.Add(skladnik.kodSkladnika.PadRight(3)+" - "+ skladnik.nazwaSkladnika, true);
                    }
                }
            }


            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                CZSkladniki skladnik = CZSkladniki.DataRow2CZSkladniki(dr);
                if(czGrupySkladnikow.typGrupy.Value=='F')
                {
                    // A blank or whitespace-only group value counts as unassigned.
                    if(String.IsNullOrWhiteSpace(skladnik.grupaOplatDoFaktury))
                    {
                        clb.Items.Add(skladnik.kodSkladnika.PadRight(3)+" - "+ skladnik.nazwaSkladnika, false);
                    }
                }

                else if(czGrupySkladnikow.typGrupy.Value=='K')
                {
                    if(String.IsNullOrWhiteSpace(skladnik.grupaOplatDoKosztow))
                    {
                        clb.Items.Add(skladnik.kodSkladnika.PadRight(3)+" - "+ skladnik.nazwaSkladnika, false);
                    }
                }

                else if(czGrupySkladnikow.typGrupy.Value=='Z')
                {
                    if(String.IsNullOrWhiteSpace(skladnik.grupaOplatDoZawiad))
                    {
                        clb.Items.Add(skladnik.kodSkladnika.PadRight(3)+" - "+ skladnik.nazwaSkladnika, false);
                    }
                }
            }

            return clb;
        }
   

    }
}
