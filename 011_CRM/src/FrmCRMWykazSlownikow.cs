/*
 * Two dialogs for the CRMWykazSlownikow records. The list form loads rows through cntrl.GetData
 * into ds, which reaches dgMain through bds. Its add, change and delete handlers call the
 * controller, reload the data and then put the grid back on a sensible row. Szukaj shows the list
 * as a modal picker that returns the chosen entity. FrmCRMWykazSlownikowDM is the edit dialog
 * opened through its Dodaj or Modyfikuj method; its OK handler validates the fields, builds a
 * fresh entity and passes it to IntDodaj or IntModyfikuj.
 */
using System;
using System.Linq;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace CRM
{
    public partial class FrmCRMWykazSlownikow : Form
    {
        CntrlCRMWykazSlownikow cntrl;
        Uprawnienia upr;
        CRMWykazSlownikow crmWykazSlownikow;
        /// <summary>
        /// Each of the delete, add and change buttons is hidden when its permission check fails.
        /// dgMain_DoubleClick tests btnZmien.Visible, so editing by double-click follows the same
        /// permission.
        /// </summary>
        internal FrmCRMWykazSlownikow(Uprawnienia pUpr, CntrlCRMWykazSlownikow pCntrl)
        {
            InitializeComponent();
            cntrl = pCntrl;
            upr = pUpr;
            infraFormExtender1.ExtendForm();
            infraForm4Buttons.btnUsun.Visible = upr.CzyUprawniony("CRM", "SLOWNIKI", "WIDOK", "USUN");
            infraForm4Buttons.btnDopisz.Visible = upr.CzyUprawniony("CRM", "SLOWNIKI", "WIDOK", "NOWY");
            infraForm4Buttons.btnZmien.Visible = upr.CzyUprawniony("CRM", "SLOWNIKI", "WIDOK", "ZMIANA");
        }

        /// <summary>
        /// Called after every add, change and delete as well as on Load. Rebinding can move the
        /// grid's current row, which is why the callers save dgMain.Row first and restore it
        /// afterwards.
        /// </summary>
        void SetData()
        {
            ds = cntrl.GetData(ds);
            this.bds.DataSource = ds;
            this.dgMain.DataSource = bds;
        }

        /// <summary>
        /// Returns the field set only by the OK handler, so closing the dialog any other way
        /// returns null.
        /// </summary>
        internal CRMWykazSlownikow Szukaj(IWin32Window oknoRodzica)
        {
            this.infraForm4Buttons._PokazOK();
            this.ShowInTaskbar = false;
            this.ShowDialog(oknoRodzica);
            return this.crmWykazSlownikow;
        }

        private void infraForm4Buttons_DopiszClick(object sender, EventArgs e)
        {
            // The position is saved before the add so it can be restored when nothing new comes
            // back.
            int wiersz = this.dgMain.Row;
            CRMWykazSlownikow o = cntrl.Dodaj(this);
            SetData();
            // A returned entity is located by KodSlownika. Otherwise the old row index is tried,
            // and if assigning it throws, the last row is used.
            if (o != null)
                this.dgMain._UstawNaWierszu("KodSlownika", o.kodSlownika);
            else
            {
                try
                {
                    dgMain.Row = wiersz;
                }
                catch
                {
                    dgMain.Row = dgMain.Rows.Count - 1;
                }
            }
        }

        private void FrmCRMWykazSlownikow_Load(object sender, EventArgs e)
        {
            SetData();
        }

        private void infraForm4Buttons_OkClick(object sender, EventArgs e)
        {
            // An index of -1 means the grid has no current record, so the user is warned and the
            // dialog stays open.
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }
            // A failed lookup leaves the result null, but the form still closes.
            try
            {
                this.crmWykazSlownikow = cntrl.DajObiekt(dgMain._BiezacyRekord["KodSlownika"].ToString());
            }
            catch
            {
                this.crmWykazSlownikow = null;
            }
            this.Close();
        }

        private void infraForm4Buttons_UsunClick(object sender, EventArgs e)
        {
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }
            // Any answer other than Yes abandons the delete.
            if (OknaDialogowe.Usunac(this) != System.Windows.Forms.DialogResult.Yes)
                return;
            // A failure in the lookup, the delete or the reload all end in the same failure
            // message.
            try
            {
                CRMWykazSlownikow crmWykazSlownikow = cntrl.DajObiekt(dgMain._BiezacyRekord["KodSlownika"].ToString());
                int wiersz = this.dgMain.Row;
                cntrl.Usun(crmWykazSlownikow);
                SetData();
                try
                {
                    dgMain.Row = wiersz;
                }
                catch
                {
                    dgMain.Row = dgMain.Rows.Count - 1;
                }
            }
            catch
            {
                OknaDialogowe.UsuniecieNiePowiodloSie(this);
            }
        }

        private void infraForm4Buttons_ZmienClick(object sender, EventArgs e)
        {
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }
            try
            {
                CRMWykazSlownikow crmWykazSlownikow = cntrl.DajObiekt(dgMain._BiezacyRekord["KodSlownika"].ToString());
                int wiersz = this.dgMain.Row;
                // The controller's result decides the selection: when it is not null the edited
                // row is found by its code; when it is null the saved index is restored, falling
                // back to the last row.
                crmWykazSlownikow = cntrl.Modyfikuj(crmWykazSlownikow, this);
                SetData();
                if (crmWykazSlownikow != null)
                    dgMain._UstawNaWierszu("KodSlownika", crmWykazSlownikow.kodSlownika);
                else
                    try
                    {
                        dgMain.Row = wiersz;
                    }
                    catch
                    {
                        dgMain.Row = dgMain.Rows.Count - 1;
                    }
            }
            catch
            {
                OknaDialogowe.UsuniecieNiePowiodloSie(this);
            }
        }

        /// <summary>
        /// For the current row, the status label shows the last update time in dd-MM-yyyy HH:mm
        /// form followed by the user description for Oper. Any failure, such as having no current
        /// row, clears the label instead.
        /// </summary>
        private void bds_CurrentChanged(object sender, EventArgs e)
        {
            try
            {
                DSCRMWykazSlownikow.CRMWykazSlownikowRow rekord = (DSCRMWykazSlownikow.CRMWykazSlownikowRow)((DataRowView)bds.Current).Row;
                status.Items[0].Text = "Ostatnia aktualizacja: " + rekord.DataCzas.ToString("dd-MM-yyyy HH:mm") + " " + upr.DajOpisUzytkownika(rekord.Oper);
            }
            catch
            {
                status.Items[0].Text = "";
            }
        }

        private void btnPokazPozycje_Click(object sender, EventArgs e)
        {
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }
            try
            {
                // A separate controller is built from this controller's upr to open the entries of
                // the selected dictionary, and any exception is shown as a message.
                var cntrlSlownik = new CntrlCRMSlowniki(cntrl.upr);
                cntrlSlownik.PokazSlownik(dgMain._BiezacyRekord["KodSlownika"].ToString(), this);
                
            }
            catch (Exception ex)
            {
                OknaDialogowe.AsteriskSzablon(ex.Message, "Błąd");
            }
        }

        private void dgMain_DoubleClick(object sender, EventArgs e)
        {
            if (infraForm4Buttons.btnZmien.Visible)
                infraForm4Buttons_ZmienClick(sender, e);
        }
    }

    public partial class FrmCRMWykazSlownikowDM : Form
    {
        Uprawnienia upr;
        CntrlCRMWykazSlownikow cntrl;
        /// <summary>
        /// This is the result returned to the caller. In add mode it stays null unless IntDodaj
        /// succeeds. In modify mode it is preset to pEnt and never replaced, so Modyfikuj returns
        /// the passed entity even after Anuluj.
        /// </summary>
        CRMWykazSlownikow crmWykazSlownikow;
        bool modyfikacja = false;

        public FrmCRMWykazSlownikowDM(Uprawnienia pUpr, CntrlCRMWykazSlownikow pCntrl)
        {
            InitializeComponent();
            this.upr = pUpr;
            this.cntrl = pCntrl;
            ifeExtender.ExtendForm();
        }


        /// <summary>
        /// The title gains a mode suffix, and focus goes to the code field, which is required,
        /// uppercase and at most 3 characters.
        /// </summary>
        internal CRMWykazSlownikow Dodaj(IWin32Window oknoRodzica)
        {
            this.Text += " - Dopisywanie";
            txtKod.Select();
            this.ShowDialog(oknoRodzica);
            return this.crmWykazSlownikow;
        }
        /// <summary>
        /// The code is the key, so it is shown but disabled. autoDopiszNowe must hold a value,
        /// because .Value on an empty nullable throws.
        /// </summary>
        internal CRMWykazSlownikow Modyfikuj(CRMWykazSlownikow pEnt, IWin32Window oknoRodzica)
        {
            this.crmWykazSlownikow = pEnt;
            this.Text += " - Modyfikacja";
            this.modyfikacja = true;
            this.txtKod.Text = pEnt.kodSlownika;
            this.txtKod.Enabled = false;
            this.txtNazwa.Text = pEnt.nazwa;
            this.txtNazwa.Select();
            this.cbxAutoDopisz.Checked = pEnt.autoDopiszNowe.Value;
            this.ShowDialog(oknoRodzica);
            return this.crmWykazSlownikow;
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The extender's Validate enforces the required Kod and Nazwa fields before anything
            // is saved.
            if (!Infra.Formy.InfraFormExtender.Validate(this))
                return;
              // The duplicate-code check runs only when adding, because in modify mode the code
              // cannot be changed.
              if (!modyfikacja)
              {
                  if (CRMWykazSlownikow.CzyIstnieje(txtKod.Text))
                  {
                      OknaDialogowe.AsteriskSzablon("Taka pozycja już jest w słowniku", "Błąd");
                      return;
                  }
              }
            CRMWykazSlownikow crmWykazSlownikow = new CRMWykazSlownikow();
            if (this.modyfikacja)
            {
                // The key comes from the original entity, not from the disabled text box. Only
                // this branch stamps dataCzas and oper.
                try
                {
                    crmWykazSlownikow.kodSlownika = this.crmWykazSlownikow.kodSlownika;
                    crmWykazSlownikow.nazwa = txtNazwa.Text;
                    crmWykazSlownikow.autoDopiszNowe = cbxAutoDopisz.Checked;
                    crmWykazSlownikow.dataCzas = DateTime.Now;
                    crmWykazSlownikow.oper = upr.Login;

                    cntrl.IntModyfikuj(crmWykazSlownikow);
                }
                catch (Exception ex)
                {
                    OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                    // Returning keeps the dialog open, so the user can correct the input or
                    // cancel.
                    return;
                }
            }
            else
            {
                try
                {
                    crmWykazSlownikow.kodSlownika = txtKod.Text;
                    crmWykazSlownikow.nazwa = txtNazwa.Text;
                    crmWykazSlownikow.autoDopiszNowe = cbxAutoDopisz.Checked; 
                    cntrl.IntDodaj(crmWykazSlownikow);
                }
                catch (Exception ex)
                {
                    OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                    return;
                }
                // The result is set only after a successful add, so an add that fails returns null
                // to the caller.
                this.crmWykazSlownikow = crmWykazSlownikow;
            }
            this.Close();
        }
    }
}
