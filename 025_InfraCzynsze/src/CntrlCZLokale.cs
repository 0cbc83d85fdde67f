/*
 * Runs the premises (lokale) dictionary: it checks the viewing permission and opens the browse
 * form, passes adding and editing to the edit form, fills a dataset with cities, streets,
 * buildings and premises, starts two printouts and renumbers a premise. Every form it opens
 * receives this controller, so those forms can read and set the public fields czLokale, kodMiasta,
 * kodUlicy and kodBudynku. ZmianaNrLokalu needs czLokale to be set to the current premise first.
 * On success it replaces czLokale with the renumbered record, and on failure it sets czLokale to
 * null.
 */
using System;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Czynsze;
using Infra.Formy;
using Infra.Standardy;
using Infra.GarmeTor;

namespace Infra.Czynsze
{
    [InfraExecutable("CZM", "Czynsze"),
     DbVersion(2, 80)]
    public class CntrlCZLokale
    {
        /// <summary>
        /// The current premise record. ZmianaNrLokalu reads its building, house and premise numbers
        /// as the old key, then overwrites this field with the new record or with null.
        /// </summary>
        public CZLokale czLokale;
        /// <summary>
        /// Location filter, set by the second PokazSlownik overload before the form is built.
        /// kodBudynku starts as an empty string, not null.
        /// </summary>
        public int kodMiasta;
        public int kodUlicy;
        public string kodBudynku = "";

        private FrmCZLokale frmMain;
        private Uprawnienia upr;

        public CntrlCZLokale(Uprawnienia pUpr)
        {
            this.upr = pUpr;
        }

        //--------------------------------------------------------------------------
        public static CntrlCZLokale DajUchwyt(Uprawnienia pUpr)
        {
            return new CntrlCZLokale(pUpr);
        }

        #region //========  PRZEGLĄDANIE SŁOWNIKA
        //----------------------------------------------------------------------
        [InfraExecutable("CZM", "Czynsze: Lokale")]
        [InfraPerm("CZYNSZE", "SLOWNIKI", "WIDOK")]
        public void PokazSlownik()
        {
            // Without the SLOWNIKI/WIDOK right under CZYNSZE, no form is built and the user only
            // gets the standard no-permission message.
            if (upr.CzyUprawniony("CZYNSZE", "SLOWNIKI", "WIDOK"))
            {
                frmMain = new FrmCZLokale(upr, this);
                // Shown modally with no owner window, so the call blocks until the form closes.
                frmMain.ShowDialog(null);
            }
            else
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
            }
        }
        //----------------------------------------------------------------------
        public void PokazSlownik(int pKodMiasta, int pKodUlicy, string pKodBudynku, System.Windows.Forms.IWin32Window oknoRodzica)
        {
            if (upr.CzyUprawniony("CZYNSZE", "SLOWNIKI", "WIDOK"))
            {
                // The filter is stored before the form is constructed, so the values are already
                // in place when the form gets this controller.
                this.kodMiasta = pKodMiasta;
                this.kodUlicy = pKodUlicy;
                this.kodBudynku = pKodBudynku;
                frmMain = new FrmCZLokale(upr, this);
                frmMain.ShowDialog(oknoRodzica);
            }
            else
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
            }
        }

        #endregion


        #region //========  AKTUALIZACJA
        //----------------------------------------------------------------------
        public CZLokale Dodaj(System.Windows.Forms.IWin32Window oknoRodzica)
        {
            FrmCZLokaleDM frm = new FrmCZLokaleDM(upr, this);
            // Returns whatever the edit form's Dodaj returns; that form runs its own dialog.
            return frm.Dodaj(oknoRodzica);
        }

        //----------------------------------------------------------------------
        public CZLokale Modyfikuj(CZLokale ent, System.Windows.Forms.IWin32Window oknoRodzica)
        {
            FrmCZLokaleDM frm = new FrmCZLokaleDM(upr, this);
            return frm.Modyfikuj(ent, oknoRodzica);
        }

        //----------------------------------------------------------------------
        public DSCZLokale DajDane(DSCZLokale ds)
        {
            // The dataset is cleared and then filled from four sources, with cities limited to the
            // country code "PL". The same instance that was passed in is returned.
            ds.Clear();
            XSlMiast.GetAllByCountry(ds, "PL");
            CZSlUlic.DajWszystko(ds);
            BuildingRecord.DajWszystko(ds);
            CZLokale.GetAll(ds);
            return ds;
        }

        #endregion

        //==========================================================================
        //==========================================================================
        //==========================================================================

        #region //========  WYDRUKI

        //----------------------------------------------------------------------
        [InfraExecutable("CZM", "Czynsze: Lokale: Lista lokali w ewidencji")]
        public void Wydruk01()
        {
            // The using block disposes the print form once PokazWydruk returns; null means the
            // printout has no owner window.
            using (FrmCZLokaleWydruk01 frm = new FrmCZLokaleWydruk01(upr, this))
            {
                frm.PokazWydruk(null);
            }
        }

        //----------------------------------------------------------------------
        [InfraExecutable("CZM", "Czynsze: Lokale: Lista lokali - pustostanów w ewidencji")]
        public void Wydruk02()
        {
            using (FrmCZLokaleWydruk02 frm = new FrmCZLokaleWydruk02(upr, this))
            {
                frm.PokazWydruk(null);
            }
        }

        #endregion

        //==========================================================================
        //==========================================================================
        //==========================================================================

        #region //========  NARZEDZIA

        //----------------------------------------------------------------------
        public void ZmianaNrLokalu(string newNrLokalu)
        {
            // The old key comes from czLokale, so czLokale must be set beforehand; if it is null,
            // this line throws before any connection is opened. The record is loaded again instead
            // of reusing czLokale, and only its premise number is changed.
            CZLokale newLokalRec = CZLokale.GetObject(czLokale.kodBudynku, czLokale.nrDomu, czLokale.nrLokalu);

            newLokalRec.nrLokalu = newNrLokalu;

            // The insert, the updates to dependent data and the delete all run between opening a
            // transaction and committing it. Any exception rolls the transaction back.
            DostepBd dostepBd = upr.DajDostepBd();
            dostepBd.OtworzPolaczenie();
            dostepBd.OtworzTransakcje();
            try
            {
                // The record under the new number is written first. Then each dependent type is
                // moved from the old number to the new one, then the old rows are removed in
                // reverse order, and the old premise itself is deleted last.
                newLokalRec.Dopisz();

                //LOKALE O NOWYM NUMERZE
                CZLokaleZmiany.ZmienNrLokalu(czLokale.kodBudynku, czLokale.nrDomu, czLokale.nrLokalu, newNrLokalu);
                CZDoplaty.ZmienNrLokalu(czLokale.kodBudynku, czLokale.nrDomu, czLokale.nrLokalu, newNrLokalu);
                CZLokatorzy.ZmienNrLokalu(czLokale.kodBudynku, czLokale.nrDomu, czLokale.nrLokalu, newNrLokalu);
                CZLokatorzyZmiany.ZmienNrLokalu(czLokale.kodBudynku, czLokale.nrDomu, czLokale.nrLokalu, newNrLokalu);
                CZIlosciMc.ZmienNrLokalu(czLokale.kodBudynku, czLokale.nrDomu, czLokale.nrLokalu, newNrLokalu);
                CZNaliczeniaMc.ZmienNrLokalu(czLokale.kodBudynku, czLokale.nrDomu, czLokale.nrLokalu, newNrLokalu);
                CZWymiary.ZmienNrLokalu(czLokale.kodBudynku, czLokale.nrDomu, czLokale.nrLokalu, newNrLokalu);

                //STARE LOKALE
                CZWymiary.UsunNrLokalu(czLokale.kodBudynku, czLokale.nrDomu, czLokale.nrLokalu);
                CZNaliczeniaMc.UsunNrLokalu(czLokale.kodBudynku, czLokale.nrDomu, czLokale.nrLokalu);
                CZIlosciMc.UsunNrLokalu(czLokale.kodBudynku, czLokale.nrDomu, czLokale.nrLokalu);
                CZLokatorzyZmiany.UsunNrLokalu(czLokale.kodBudynku, czLokale.nrDomu, czLokale.nrLokalu);
                CZLokatorzy.UsunNrLokalu(czLokale.kodBudynku, czLokale.nrDomu, czLokale.nrLokalu);
                CZDoplaty.UsunNrLokalu(czLokale.kodBudynku, czLokale.nrDomu, czLokale.nrLokalu);
                CZLokaleZmiany.UsunNrLokalu(czLokale.kodBudynku, czLokale.nrDomu, czLokale.nrLokalu);

                czLokale.Usun();

                dostepBd.ZamknijTransakcje(true);
                dostepBd.ZamknijPolaczenie();
            }
            catch (Exception ex)
            {
                // On failure the transaction is rolled back, the error text is shown and czLokale
                // is cleared. Until czLokale is set again, another call to this method throws at
                // the first line.
                dostepBd.ZamknijTransakcje(false);
                dostepBd.ZamknijPolaczenie();
                System.Windows.Forms.MessageBox.Show("Aktualizacja nie powiodła się." + Environment.NewLine + ex.Message, "Błąd", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                this.czLokale = null;
                return;
            }

            // Reached only after a commit, so the controller now holds the record with the new
            // number.
            this.czLokale = newLokalRec;
        }

        #endregion


    }
}
