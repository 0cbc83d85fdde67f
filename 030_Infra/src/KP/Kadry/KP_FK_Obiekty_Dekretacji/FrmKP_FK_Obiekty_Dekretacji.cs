/*
 * Lets the user view and edit, for one accounting period and one payroll register, three lists of
 * posting objects and a table of cost calculation groups, all held in the one dataset ds. The
 * controller cntrl carries the selected period (OkresO) and register (RejestrLP), and GetData
 * reloads every table from those two values; each add, change, delete or copy goes through a
 * detail form or a domain object, then calls GetData and moves the grid cursor back to the
 * affected row. BlokadaAkcji recomputes which edit actions are allowed after each period or
 * register change. Szukaj and SzukajGrupy reuse the same form as a modal picker that returns its
 * choice through value or DaneWprowadzoneGrupaKosztow.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP.Dziedzinowa;
using Infra.Bezpieczenstwo;
using Infra.Automaty;

using Infra.Standardy;

using Infra.KP.Properties;
using Infra.Formy;

namespace Infra.KP.Kadry.KP_FK_Obiekty_Dekretacji
{
    public partial class FrmKP_FK_Obiekty_Dekretacji : Form
    {
        /// <summary>
        /// Uprawnienia do okna.
        /// </summary>
        Infra.Bezpieczenstwo.Uprawnienia upr;
        /// <summary>
        /// Kontroler.
        /// </summary>
        CntrlKP_FK_Obiekty_Dekretacji cntrl;
        //------------------------------------

        /// <summary>
        /// Przechowuje wartość wybraną podczas szukania.
        /// </summary>
        public XSlObiektyDekretacjiKP value;

        /// <summary>
        /// Grupa kosztów wybrana w trybie szukania grup.
        /// </summary>
        public XKPRozdKoGrupyObliczNazwy DaneWprowadzoneGrupaKosztow { get; set; }

        /// <summary>
        /// Order matters here. InitializeComponent creates ds before DajOkresy fills it. upr is
        /// assigned before SelectedIndex is set, because that setter raises
        /// cmbRejestry_SelectedValueChanged, which calls BlokadaAkcji and reads upr.
        /// </summary>
        public FrmKP_FK_Obiekty_Dekretacji(Uprawnienia upr, CntrlKP_FK_Obiekty_Dekretacji cntrl)
        {
            InitializeComponent();
            this.cntrl = cntrl;
            this.upr = upr;

            cntrl.DajOkresy(ds);
            // 'P' selects the first item and any other value selects the second. The resulting
            // handler then sees index 1 with a register that is not 'C', sets it to 'C' and
            // reloads, so a value such as 'X' is turned into 'C' before GetData runs.
            if (cntrl.RejestrLP == 'P') cmbRejestr.SelectedIndex = 0;
            else cmbRejestr.SelectedIndex = 1;
            GetData();
        }
        //------------------------------------
        private void GetData()
        {
            // Loads the main list and then the two exception lists of kind '1' and '2'. These are
            // the same codes that tab 2 and tab 3 pass to FrmKP_FK_Obiekty_DekretacjiKP2DM, and
            // they feed the XSlObiektyDekretacjiKP2_1 and _2 tables.
            cntrl.KPFK_Obiekty_Dekretacji_MCO(ds);
            cntrl.KPFK_Obiekty_Dekretacji_SKL(ds, '1');
            cntrl.KPFK_Obiekty_Dekretacji_SKL(ds, '2');

            // The groups table is emptied first so the refill for the current register starts from
            // no rows.
            ds.XKPRozdkoGrupy.Clear();
            XKPRozdKoGrupyObliczNazwy.DajGrupyIKoszty_KPFK_Obiekty_Dekretacji(cntrl.RejestrLP, ds, ds.XKPRozdkoGrupy.TableName);
        }
        //------------------------------------


        public DialogResult Szukaj(IWin32Window oknoRodzica)
        {
            // The pages are removed by index from the highest down, and this assumes all four tabs
            // are still present, as they are right after construction. RemoveAt(2) then
            // RemoveAt(1) leaves only tabPage1 and tabGrupy. Removing index 1 first would shift
            // tabPage3 down, and the later call would remove tabGrupy in its place.
            infraForm4Buttons1._PokazOK();
            tabControl1.TabPages.RemoveAt(2);
            tabControl1.TabPages.RemoveAt(1);
            tabControl1.TabPages.Remove(tabGrupy);
            this.Text += " - Szukanie";
            return ShowDialog(oknoRodzica);
        }

        /// <summary>
        /// Indices 2, 1 and 0 are removed in that order, so only tabGrupy is left. The choice comes
        /// back through btnGrupyOK_Click and DaneWprowadzoneGrupaKosztow, not through the value
        /// field.
        /// </summary>
        public DialogResult SzukajGrupy(IWin32Window oknoRodzica)
        {
            infraForm4Buttons1._PokazOK();
            tabControl1.TabPages.RemoveAt(2);
            tabControl1.TabPages.RemoveAt(1);
            tabControl1.TabPages.RemoveAt(0);
            this.Text = "Grupy kosztów - Szukanie";
            // This is the only place that shows btnGrupyOK, so group selection is possible only in
            // this mode.
            btnGrupyOK.Visible = true;
            return ShowDialog(oknoRodzica);
        }
        //------------------------------------
        private void BlokadaAkcji()
        {
            // Add, delete and change on the three lists are enabled only when the user holds the
            // KP/FK/SLOWNIKI/EDYCJA right and the form's period equals
            // CntrlXOkresy.okresFirmy.okresO. Any other period is read-only. The group buttons on
            // tabGrupy are not affected by this method.
            infraForm4Buttons1.BtnDopisz.Enabled = upr.CzyUprawniony("KP", "FK", "SLOWNIKI", "EDYCJA") && cntrl.OkresO == CntrlXOkresy.okresFirmy.okresO;
            infraForm4Buttons1.BtnUsun.Enabled = upr.CzyUprawniony("KP", "FK", "SLOWNIKI", "EDYCJA") && cntrl.OkresO == CntrlXOkresy.okresFirmy.okresO;
            infraForm4Buttons1.BtnZmien.Enabled = upr.CzyUprawniony("KP", "FK", "SLOWNIKI", "EDYCJA") && cntrl.OkresO == CntrlXOkresy.okresFirmy.okresO;
            infraForm4Buttons2.BtnDopisz.Enabled = upr.CzyUprawniony("KP", "FK", "SLOWNIKI", "EDYCJA") && cntrl.OkresO == CntrlXOkresy.okresFirmy.okresO;
                infraForm4Buttons2.BtnUsun.Enabled = upr.CzyUprawniony("KP", "FK", "SLOWNIKI", "EDYCJA") && cntrl.OkresO == CntrlXOkresy.okresFirmy.okresO;
                infraForm4Buttons2.BtnZmien.Enabled = upr.CzyUprawniony("KP", "FK", "SLOWNIKI", "EDYCJA") && cntrl.OkresO == CntrlXOkresy.okresFirmy.okresO;
            infraForm4Buttons3.BtnDopisz.Enabled = upr.CzyUprawniony("KP", "FK", "SLOWNIKI", "EDYCJA") && cntrl.OkresO == CntrlXOkresy.okresFirmy.okresO;
            infraForm4Buttons3.BtnUsun.Enabled = upr.CzyUprawniony("KP", "FK", "SLOWNIKI", "EDYCJA") && cntrl.OkresO == CntrlXOkresy.okresFirmy.okresO;
            infraForm4Buttons3.BtnZmien.Enabled = upr.CzyUprawniony("KP", "FK", "SLOWNIKI", "EDYCJA") && cntrl.OkresO == CntrlXOkresy.okresFirmy.okresO;
            // Copying is offered only for that same period and only above 1, because period 1 has
            // no previous period to copy from.
            lblKopiuj.Enabled = cntrl.OkresO == CntrlXOkresy.okresFirmy.okresO && cntrl.OkresO > 1;
        }
        //------------------------------------
        private void FrmKP_FK_Obiekty_Dekretacji_Load(object sender, EventArgs e)
        {
            // Selecting the controller's period raises cmbOkres_SelectedValueChanged when the
            // value changes, which reloads the data and re-checks the buttons. The explicit
            // BlokadaAkcji call covers the case where no change event fires.
            cmbOkres.SelectedValue = cntrl.OkresO;
            BlokadaAkcji();

            // ustawienie parametru - widoczności kolumn kont FK
            var parg = KPParGlob.DajObiekt(0, "GFCzyFKSQL");
            // The FK account columns stay visible only when GFCzyFKSQL holds exactly "True", "TAK"
            // or "T" (the comparison is case-sensitive). A missing parameter hides them. The key
            // column then widens by twice the KontoFKWn width to take the space of both hidden
            // columns: if KontoFKWn is 80 wide, KodKlucza grows by 160.
            if ((parg == null) || (parg.tekstParam != (bool.TrueString) && parg.tekstParam != "TAK" && parg.tekstParam != "T"))
            {
                dgTab1.Cols["KontoFKMa"].Visible = false;
                dgTab1.Cols["KontoFKWn"].Visible = false;
                dgTab1.Cols["KodKlucza"].Width += (dgTab1.Cols["KontoFKWn"].Width * 2);

                dgTab2.Cols["KontoFKMa"].Visible = false;
                dgTab2.Cols["KontoFKWn"].Visible = false;
                dgTab2.Cols["KodSkPl"].Width += (dgTab2.Cols["KontoFKWn"].Width * 2);

                dgTab3.Cols["KontoFKMa"].Visible = false;
                dgTab3.Cols["KontoFKWn"].Visible = false;
                dgTab3.Cols["KodSkPl"].Width += (dgTab3.Cols["KontoFKWn"].Width * 2);
            }

            #region Grupy do kalkulacji
            var parGrKlkl = KPParGlob.DajObiekt(0, "GFRKOblicz");
            // Unlike the check above, this compares case-insensitively and accepts only "true".
            // The Contains check is needed because Szukaj has already removed tabGrupy before Load
            // runs.
            if ((parGrKlkl== null) || (parGrKlkl.tekstParam.ToUpper() != Boolean.TrueString.ToUpper()))
            {
                if (this.tabControl1.TabPages.Contains(this.tabGrupy))
                    this.tabControl1.TabPages.Remove(this.tabGrupy);
            }
            #endregion

            infraFormExtender1.ExtendForm();
        }
        private void lblKopiuj_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Enabled is checked again here. After the controller copies the previous period's
            // entries, GetData shows the result.
            if (lblKopiuj.Enabled)
            {
                cntrl.KopiujZPoprzedniego();
                GetData();
            }
        }
        //------------------------------------
        private void SetLblKopiuj()
        {
            // Reads the period from the current combo row. For period 1 or lower it returns and
            // leaves the label unchanged. Otherwise the label text and its enabled state follow
            // whether the previous period has any entries.
            DSKP_FK_Obiekty_Dekretacji.XOkresyRow row = (DSKP_FK_Obiekty_Dekretacji.XOkresyRow)((DataRowView)bdsOkresy.Current).Row;
            if (row.OkresO <= 1)
                return;

            if (cntrl.CzySaWpisyWPoprzednimOkresie(row.OkresO))
            {
                lblKopiuj.Text = "Kopiuj opisy z poprzedniego okresu";
                lblKopiuj.Enabled = true;
            }
            else
            {
                lblKopiuj.Text = "Brak wpisów w poprzednim okresie";
                lblKopiuj.Enabled = false;
            }
        }
        //------------------------------------
        private void cmbOkres_SelectedValueChanged(object sender, EventArgs e)
        {
            // A failure before the reload clears the period text, for example when bdsOkresy has
            // no current row. The controller then keeps its previous period.
            try
            {
                // The text is built from the chosen period: period 5 gives "Okres bieżący: 5 /
                // Okres ubiegły: 4", and period 1 gives only "Okres bieżący: 1".
                DSKP_FK_Obiekty_Dekretacji.XOkresyRow row = (DSKP_FK_Obiekty_Dekretacji.XOkresyRow)((DataRowView)bdsOkresy.Current).Row;
                txtOkres.Text = "Okres bieżący: " + row.OkresO
                                + (row.OkresO > 1 ? " / Okres ubiegły: " + (row.OkresO - 1) : "");
                // The controller's period must be set before GetData, because every load call
                // reads it from cntrl.
                cntrl.OkresO = row.OkresO;
                try
                {
                    // A load failure is reported here but not rethrown, so BlokadaAkcji still runs
                    // for the new period.
                    GetData();
                }
                catch (Exception ex)
                {
                    OknaDialogowe.ErrorSzablon("Nie można wczytać danych", "Błąd", this, ex);
                }
                BlokadaAkcji();
            }
            catch { txtOkres.Text = ""; }
        }
        //------------------------------------
        private void infraForm4Buttons1_DopiszClick(object sender, EventArgs e)
        {
            // Dopisz returns the new object, or null when the dialog is cancelled. On success the
            // grid is reloaded and the cursor is placed on the row whose KodKlucza matches the new
            // entry.
            FrmKP_FK_Obiekty_DekretacjiKPDM frm = new FrmKP_FK_Obiekty_DekretacjiKPDM(cntrl, upr, "");
            XSlObiektyDekretacjiKP row = (XSlObiektyDekretacjiKP)frm.Dopisz(this);
            if (row != null)
            {
                GetData();
                dgTab1._UstawNaWierszu("KodKlucza", row.kodKlucza);
            }
        }
        //------------------------------------
        private void infraForm4Buttons1_UsunClick(object sender, EventArgs e)
        {
            // If there is no current row, the cast throws and the handler returns silently. Any
            // later failure, including a null result from DajObiekt, ends in the deletion-failed
            // message.
            try
            {
                DSKP_FK_Obiekty_Dekretacji.XSlObiektyDekretacjiKPRow row = null;
                try
                {
                    row = (DSKP_FK_Obiekty_Dekretacji.XSlObiektyDekretacjiKPRow)((DataRowView)bdsTab1.Current).Row;
                }
                catch
                {
                    return;
                }
                if (Infra.Standardy.OknaDialogowe.Usunac(this) == DialogResult.Yes)
                {
                    // The stored object is found by period, the first character of RejestrLP and
                    // NrKolejny, and then deleted.
                    XSlObiektyDekretacjiKP.DajObiekt(row.OkresO, row.RejestrLP[0], row.NrKolejny).Usun();
                    // The grid row index is kept across the reload. If setting it back throws, for
                    // example after the last row was deleted, the cursor moves to the last row
                    // instead.
                    int i = dgTab1.Row;
                    GetData();
                    try
                    {
                        dgTab1.Row = i;
                    }
                    catch
                    {
                        dgTab1.Row = dgTab1.Rows.Count - 1;
                    }
                }
            }
            catch (Exception ex)
            {
                OknaDialogowe.UsuniecieNiePowiodloSie(this, ex);
            }
        }
        //------------------------------------
        private void infraForm4Buttons1_ZmienClick(object sender, EventArgs e)
        {
            DSKP_FK_Obiekty_Dekretacji.XSlObiektyDekretacjiKPRow row = null;
            try
            {
                row = (DSKP_FK_Obiekty_Dekretacji.XSlObiektyDekretacjiKPRow)((DataRowView)bdsTab1.Current).Row;
            }
            catch
            {
                return;
            }
            // The object is read again from storage by its key rather than taken from the dataset
            // row. Modyfikuj returns the changed object, or null when the dialog is cancelled.
            XSlObiektyDekretacjiKP obiekt = XSlObiektyDekretacjiKP.DajObiekt(row.OkresO, row.RejestrLP[0], row.NrKolejny);
            FrmKP_FK_Obiekty_DekretacjiKPDM frm = new FrmKP_FK_Obiekty_DekretacjiKPDM(cntrl, upr, "");
            obiekt = (XSlObiektyDekretacjiKP)frm.Modyfikuj(obiekt, this);
            if (obiekt != null)
            {
                GetData();
                dgTab1._UstawNaWierszu("KodKlucza", obiekt.kodKlucza);
            }
        }
        //------------------------------------
        private void cmbRejestry_SelectedValueChanged(object sender, EventArgs e)
        {
            // Index 0 means register 'P' and any other index means 'C'. The data is reloaded only
            // when the register actually changes, but the buttons are always re-checked.
            if (cmbRejestr.SelectedIndex == 0)
            {
                if (cntrl.RejestrLP != 'P')
                {
                    cntrl.RejestrLP = 'P';
                    GetData();
                }
            }
            else if (cntrl.RejestrLP != 'C')
            {
                cntrl.RejestrLP = 'C';
                GetData();
            }

            BlokadaAkcji();
        }
        //------------------------------------
        private void infraForm4Buttons2_DopiszClick(object sender, EventArgs e)
        {
            // Tab 2 works on list kind "1". After adding, the grid is reloaded and the cursor is
            // placed by KodSkPl.
            FrmKP_FK_Obiekty_DekretacjiKP2DM frm = new FrmKP_FK_Obiekty_DekretacjiKP2DM(cntrl, upr, "1");
            XSlObiektyDekretacjiKP2 obiekt = (XSlObiektyDekretacjiKP2)frm.Dopisz(this);
            if (obiekt != null)
            {
                GetData();
                dgTab2._UstawNaWierszu("KodSkPl", obiekt.kodSkPl);
            }
        }

        /// <summary>
        /// The OK button of this button bar is hidden in the designer, and _PokazOK is called only
        /// on the first bar.
        /// </summary>
        private void infraForm4Buttons2_OkClick(object sender, EventArgs e)
        {


        }
        //------------------------------------
        private void infraForm4Buttons2_UsunClick(object sender, EventArgs e)
        {
            try
            {
                DSKP_FK_Obiekty_Dekretacji.XSlObiektyDekretacjiKP2_1Row row = null;
                try
                {
                    row = (DSKP_FK_Obiekty_Dekretacji.XSlObiektyDekretacjiKP2_1Row)((DataRowView)bdsTab2.Current).Row;
                }
                catch
                {
                    return;
                }
                if (Infra.Standardy.OknaDialogowe.Usunac(this) == DialogResult.Yes)
                {
                    // The key for these lists also includes the first character of RodzajWykazu,
                    // which keeps the two list kinds apart for the same period, register and
                    // number.
                    XSlObiektyDekretacjiKP2.DajObiekt(row.OkresO, row.RejestrLP[0], row.RodzajWykazu[0], row.NrKolejny).Usun();
                    int i = dgTab2.Row;
                    GetData();
                    try
                    {
                        dgTab2.Row = i;
                    }
                    catch
                    {
                        dgTab2.Row = dgTab2.Rows.Count - 1;
                    }
                }
            }
            catch (Exception ex)
            {
                OknaDialogowe.UsuniecieNiePowiodloSie(this, ex);
            }
        }
        //------------------------------------
        private void infraForm4Buttons2_ZmienClick(object sender, EventArgs e)
        {
            DSKP_FK_Obiekty_Dekretacji.XSlObiektyDekretacjiKP2_1Row row = null;
            try
            {
                row = (DSKP_FK_Obiekty_Dekretacji.XSlObiektyDekretacjiKP2_1Row)((DataRowView)bdsTab2.Current).Row;
            }
            catch
            {
                return;
            }
            // The same flow as the tab 1 change, using the four-part key and list kind "1".
            XSlObiektyDekretacjiKP2 obiekt = XSlObiektyDekretacjiKP2.DajObiekt(row.OkresO, row.RejestrLP[0], row.RodzajWykazu[0], row.NrKolejny);
            FrmKP_FK_Obiekty_DekretacjiKP2DM frm = new FrmKP_FK_Obiekty_DekretacjiKP2DM(cntrl, upr, "1");
            obiekt = (XSlObiektyDekretacjiKP2)frm.Modyfikuj(obiekt, this);
            if (obiekt != null)
            {
                GetData();
                dgTab2._UstawNaWierszu("KodSkPl", obiekt.kodSkPl);
            }
        }
        //------------------------------------
        private void infraForm4Buttons3_DopiszClick(object sender, EventArgs e)
        {
            // Tab 3 repeats the tab 2 logic with list kind "2" and the XSlObiektyDekretacjiKP2_2
            // table.
            FrmKP_FK_Obiekty_DekretacjiKP2DM frm = new FrmKP_FK_Obiekty_DekretacjiKP2DM(cntrl, upr, "2");
            XSlObiektyDekretacjiKP2 obiekt = (XSlObiektyDekretacjiKP2)frm.Dopisz(this);
            if (obiekt != null)
            {
                GetData();
                dgTab3._UstawNaWierszu("KodSkPl", obiekt.kodSkPl);
            }
        }
        //------------------------------------
        private void infraForm4Buttons3_OkClick(object sender, EventArgs e)
        {


        }
        //------------------------------------
        private void infraForm4Buttons3_UsunClick(object sender, EventArgs e)
        {
            try
            {
                DSKP_FK_Obiekty_Dekretacji.XSlObiektyDekretacjiKP2_2Row row = null;
                try
                {
                    row = (DSKP_FK_Obiekty_Dekretacji.XSlObiektyDekretacjiKP2_2Row)((DataRowView)bdsTab3.Current).Row;
                }
                catch
                {
                    return;
                }
                if (Infra.Standardy.OknaDialogowe.Usunac(this) == DialogResult.Yes)
                {
                    // Deletion, cursor restore and error handling follow the tab 1 handler
                    // exactly.
                    XSlObiektyDekretacjiKP2.DajObiekt(row.OkresO, row.RejestrLP[0], row.RodzajWykazu[0], row.NrKolejny).Usun();
                    int i = dgTab3.Row;
                    GetData();
                    try
                    {
                        dgTab3.Row = i;
                    }
                    catch
                    {
                        dgTab3.Row = dgTab3.Rows.Count - 1;
                    }
                }
            }
            catch (Exception ex)
            {
                OknaDialogowe.UsuniecieNiePowiodloSie(this, ex);
            }
        }
        //------------------------------------
        private void infraForm4Buttons3_ZmienClick(object sender, EventArgs e)
        {
            DSKP_FK_Obiekty_Dekretacji.XSlObiektyDekretacjiKP2_2Row row = null;
            try
            {
                row = (DSKP_FK_Obiekty_Dekretacji.XSlObiektyDekretacjiKP2_2Row)((DataRowView)bdsTab3.Current).Row;
            }
            catch
            {
                return;
            }
            // Reads the object by its four-part key and edits it with list kind "2".
            XSlObiektyDekretacjiKP2 obiekt = XSlObiektyDekretacjiKP2.DajObiekt(row.OkresO, row.RejestrLP[0], row.RodzajWykazu[0], row.NrKolejny);
            FrmKP_FK_Obiekty_DekretacjiKP2DM frm = new FrmKP_FK_Obiekty_DekretacjiKP2DM(cntrl, upr, "2");
            obiekt = (XSlObiektyDekretacjiKP2)frm.Modyfikuj(obiekt, this);
            if (obiekt != null)
            {
                GetData();
                dgTab3._UstawNaWierszu("KodSkPl", obiekt.kodSkPl);
            }
        }
        //------------------------------------
        private void button1_Click(object sender, EventArgs e)
        {
            // Printing is handed to a separate form, which receives all three list binding sources
            // and the dataset.
            FrmKP_FK_Obiekty_Dekretacji_Wydruk frm = new FrmKP_FK_Obiekty_Dekretacji_Wydruk(cntrl, upr);
            frm.Drukuj(bdsTab1, bdsTab2, bdsTab3, ds);
        }
        //------------------------------------
        private void bgw_DoWork(object sender, DoWorkEventArgs e)
        {
            DrukowanieGrida dgDW = null;
            // An argument of 0, 1 or 2 selects the grid and binding source of the matching list
            // tab. The print title is the same for all three.
            switch ((int)e.Argument)
            {
                case 0:
                    dgDW = new DrukowanieGrida(dgTab1, bdsTab1);
                    break;
                case 1:
                    dgDW = new DrukowanieGrida(dgTab2, bdsTab2);
                    break;
                case 2:
                    dgDW = new DrukowanieGrida(dgTab3, bdsTab3);
                    break;
            }
            dgDW.Tytul = "KP-FK-001";
            dgDW.PokazPodgladWydruku(this);
        }
        //------------------------------------
        private void infraForm4Buttons1_OkClick(object sender, EventArgs e)
        {
            // Used in Szukaj mode. With no current row nothing happens. Otherwise the stored
            // object for the row goes into value, and the dialog closes with OK.
            DSKP_FK_Obiekty_Dekretacji.XSlObiektyDekretacjiKPRow row = null;
            try
            {
                row = (DSKP_FK_Obiekty_Dekretacji.XSlObiektyDekretacjiKPRow)((DataRowView)bdsTab1.Current).Row;
            }
            catch
            {
                return;
            }
            XSlObiektyDekretacjiKP obiekt = XSlObiektyDekretacjiKP.DajObiekt(row.OkresO, row.RejestrLP[0], row.NrKolejny);
            this.value = obiekt;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
        //------------------------------------
        private void btnSchematy_Click(object sender, EventArgs e)
        {
            // This local cntrl is a separate schema controller built from the same permissions; it
            // hides the form's cntrl field inside this method.
            Infra.NFK.SchematyDekretacji.CntrlSchematyDekretacji cntrl = new Infra.NFK.SchematyDekretacji.CntrlSchematyDekretacji(this.upr);
            cntrl.PokazSlownik(true, true, "PP", this);
        }
        #region Rozdzielenie kosztów
        #region metody
        private void btnNewGr_Click(object sender, EventArgs e)
        {
            // The grid is reloaded whatever the dialog result was.
            using (FrmRozdkoGrupaDM frm = new FrmRozdkoGrupaDM(cntrl, upr))
            {
                frm.ShowDialog(this);
                GetData();
            }
        }
        //------------------------------------
        private void dgGrupy_OwnerDrawCell(object sender, C1.Win.C1FlexGrid.OwnerDrawCellEventArgs e)
        {
            // The two fixed header rows are skipped. In the data rows, LpObliczen -1 marks a group
            // header, which gets the Subtotal0 style and a blank order number. Rows with
            // LpObliczen 0 or more are cost rows, which have their group name and number blanked.
            // A group with two costs therefore shows its name once, on the header row, followed by
            // two rows that show only their own values.
            if (e.Row < dgGrupy.Rows.Fixed)
                return;

            string nazwaKolumny = dgGrupy.Cols[e.Col].Name;
            switch (nazwaKolumny)
            {
                case "LpObliczen":
                    {
                        if ((int)dgGrupy[e.Row, "LpObliczen"] == -1)
                        {
                            dgGrupy.Rows[e.Row].Style = dgGrupy.Styles["Subtotal0"];
                            e.Text = "";
                        }
                        break;
                    }
                case "NazwaGrupy":
                case "LpGrupy":
                    {
                        if ((int)dgGrupy[e.Row, "LpObliczen"] >= 0)
                            e.Text = "";
                        break;
                    }
                default:
                    break;
            }
        }
        //---------------------------
        private void dgGrupy_AfterDataRefresh(object sender, ListChangedEventArgs e)
        {
        }
        //------------------------------------
        private void btnAddGr_Click(object sender, EventArgs e)
        {
            // The new cost's calculation order depends on the selected row. A cost row with
            // LpObliczen 3 passes 3. A header row (-1) or a row with 0 asks
            // DajNastKolejnoscObliczania for the next order within that group and register.
            if (bdsGrupy.Current != null)
            {
                DSKP_FK_Obiekty_Dekretacji.XKPRozdkoGrupyRow grupaRow = (DSKP_FK_Obiekty_Dekretacji.XKPRozdkoGrupyRow)((DataRowView)bdsGrupy.Current).Row;

                //kolejność obliczania
                int kolejnoscObliczen = 1;
                if (grupaRow.LpObliczen > 0)
                {
                    kolejnoscObliczen = grupaRow.LpObliczen;
                }
                else
                {
                    kolejnoscObliczen = XKPRozdKoGrupyOblicz.DajNastKolejnoscObliczania(cntrl.RejestrLP, grupaRow.LpGrupy);
                }
                using (FrmRozdkoDopiszDoGrupy frm = new FrmRozdkoDopiszDoGrupy(cntrl, upr, grupaRow.LpGrupy, kolejnoscObliczen))
                {
                    if (System.Windows.Forms.DialogResult.OK == frm.ShowDialog(this))
                    {
                        GetData();
                        // After a successful add, the cursor is placed on the row matching both
                        // the group number and the cost key of the new entry.
                        dgGrupy._UstawNaWierszu("LpGrupy", frm.DaneWprowadzoneObiekt.lpGrupy.ToString(), "RodzajKosztow", frm.DaneWprowadzoneObiekt.kluczKosztow);
                    }
                }
            }
            else
            {
                InfraToastNotifier.Ostrzezenie("Nie zaznaczono pozycji", "");
            }
        }

        private void btnDelGr_Click(object sender, EventArgs e)
        {
            if (bdsGrupy.Current != null)
            {
                DSKP_FK_Obiekty_Dekretacji.XKPRozdkoGrupyRow grupaRow = (DSKP_FK_Obiekty_Dekretacji.XKPRozdkoGrupyRow)((DataRowView)bdsGrupy.Current).Row;
                // An empty RodzajKosztow marks a group header row. A group is refused for deletion
                // while any cost is still assigned to it; otherwise only the selected cost is
                // deleted. After success or failure the grid is reloaded so it matches storage,
                // and a null DajObiekt result skips the deletion without a message.
                if (grupaRow.RodzajKosztow == null || grupaRow.RodzajKosztow == "")
                {
                    if (XKPRozdKoGrupyOblicz.CzySaKosztyWGrupie(cntrl.RejestrLP, grupaRow.LpGrupy))
                    {
                        Infra.Automaty.InfraToastNotifier.Ostrzezenie("Nie można usunąć grupy z przypisanymi kosztami", "");
                        return;
                    }

                    if (OknaDialogowe.Usunac(this, "Usunąć?", "Czy na pewno usunąć grupę " + grupaRow.NazwaGrupy + "?") == System.Windows.Forms.DialogResult.Yes)
                    {
                        XKPRozdKoGrupyObliczNazwy grupa = XKPRozdKoGrupyObliczNazwy.DajObiekt(cntrl.RejestrLP, grupaRow.LpGrupy);
                        if (grupa != null)
                        {
                            try
                            {
                                grupa.Usun();
                                Infra.Automaty.InfraToastNotifier.Sukces("Grupa usunięta", "");
                                GetData();
                            }
                            catch (Exception ex)
                            {
                                OknaDialogowe.ErrorSzablon("Nie można usunąć grupy", "Błąd", this, ex);
                                GetData();
                            }
                        }
                    }

                }
                else
                {
                    if (OknaDialogowe.Usunac(this, "Usunąć?", "Czy na pewno usunąć koszt " + grupaRow.RodzajKosztow + "?") == System.Windows.Forms.DialogResult.Yes)
                    {
                        //usunięcie z bazy
                        XKPRozdKoGrupyOblicz kosztIGrupa = XKPRozdKoGrupyOblicz.DajObiekt(cntrl.RejestrLP, grupaRow.LpGrupy, grupaRow.RodzajKosztow);
                        if (kosztIGrupa != null)
                        {
                            try
                            {
                                kosztIGrupa.Usun();
                                Infra.Automaty.InfraToastNotifier.Sukces("Koszt usunięty", "");
                                GetData();
                            }
                            catch (Exception ex)
                            {
                                OknaDialogowe.ErrorSzablon("Nie można usunąć kosztu", "Błąd", this, ex);
                                GetData();
                            }
                        }

                    }
                }
            }
            else { Infra.Automaty.InfraToastNotifier.Ostrzezenie("Nie zaznaczono pozycji", ""); }
        }
        //------------------------------------
        private void btnGrupyOK_Click(object sender, EventArgs e)
        {
            if (bdsGrupy.Current != null)
            {
                // Header rows and cost rows both carry LpGrupy, so either kind of row returns its
                // whole group for the current register.
                DSKP_FK_Obiekty_Dekretacji.XKPRozdkoGrupyRow grupaRow = (DSKP_FK_Obiekty_Dekretacji.XKPRozdkoGrupyRow)((DataRowView)bdsGrupy.Current).Row;

                this.DaneWprowadzoneGrupaKosztow = XKPRozdKoGrupyObliczNazwy.DajObiekt(cntrl.RejestrLP, grupaRow.LpGrupy);
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            else
            {
                InfraToastNotifier.Ostrzezenie("Nie zaznaczono pozycji", "");
            }
        }
        #endregion
        #endregion
    }
}
