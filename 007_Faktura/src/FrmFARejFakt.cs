/*
 * Shows invoice registers (FARejFakt) in a grid and lets the user add, change or delete them, or
 * pick one when the form is opened through Szukaj. Every data operation is delegated to the
 * CntrlFARejFakt controller. After each add, change or delete the form reloads through SetData and
 * moves the cursor to the affected row or back to the old row index. Button visibility is fixed in
 * the constructor from the given Uprawnienia, and the status bar shows who last changed the
 * current row and when.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Infra.Bazy;
using Infra.Standardy;
using Infra.Formy;
using Infra.Bezpieczenstwo;

namespace Faktura
{
    public class FrmFARejFakt : Form
    {
        #region Zmienne
        private CntrlFARejFakt cntrl;
        private Uprawnienia upr;
        /// <summary>
        /// Set only by the OK handler and returned by Szukaj, so it is null unless OK succeeded.
        /// </summary>
        private FARejFakt faRejFakt;
        #endregion

        #region Kontrolki
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource bds;
        private DSRejFakt dsRejFakt;
        private Infra.Formy.InfraFlexGrid dgMain;
        private System.Windows.Forms.ToolStripStatusLabel tekst;
        private System.Windows.Forms.StatusStrip status;
        private System.Windows.Forms.Panel panelDolny;
        private System.Windows.Forms.CheckBox checkFiltr;
        private Infra.Formy.InfraForm4Buttons infraForm4Buttons;
        private Infra.Formy.InfraFormExtender infraFormExtender1;
        #endregion

        #region Konstruktor
        internal FrmFARejFakt(Uprawnienia pUpr, CntrlFARejFakt pCntrl)
        {
            // InitializeComponent must run first because it creates infraForm4Buttons and
            // infraFormExtender1, which the next lines use.
            InitializeComponent();
            cntrl = pCntrl;
            upr = pUpr;
            infraFormExtender1.ExtendForm();

            // Each button is visible only if the user holds the matching FAKT/SLOWNIKI/WIDOK
            // right: USUN, NOWY or ZMIANA.
            infraForm4Buttons.btnUsun.Visible = upr.CzyUprawniony("FAKT", "SLOWNIKI", "WIDOK", "USUN");
            infraForm4Buttons.btnDopisz.Visible = upr.CzyUprawniony("FAKT", "SLOWNIKI", "WIDOK", "NOWY");
            infraForm4Buttons.btnZmien.Visible = upr.CzyUprawniony("FAKT", "SLOWNIKI", "WIDOK", "ZMIANA");
        }
        #endregion


        #region Obsluga Grida
        private void FrmFARejFakt_Shown(object sender, EventArgs e)
        {
            SetData();
        }
        /// <summary>
        /// Reloads through the controller, passing the current dataset and keeping what it returns.
        /// It runs when the form is first shown and after every add, change or delete.
        /// </summary>
        private void SetData()
        {
            //Pobieranie DS
            dsRejFakt = cntrl.GetData(dsRejFakt);
        }
        #endregion

        #region Metody publiczne
        internal FARejFakt Szukaj(IWin32Window oknoRodzica)
        {
            // ShowDialog blocks until the form closes, and the result is whatever
            // infraForm4Buttons_OkClick stored in faRejFakt.
            infraForm4Buttons._PokazOK();
            this.ShowInTaskbar = false;
            this.ShowDialog(oknoRodzica);
            return faRejFakt;
        }
        #endregion


        #region Zdarzenia 

        #region buttony dodania modyfikacji usuniecia i anulowania

        private void infraForm4Buttons_DopiszClick(object sender, EventArgs e)
        {
            // The row index is saved before the add so it can be restored if nothing was added. If
            // cntrl.Dodaj returns the new register, the grid jumps to it by its RejestrFaktur key.
            // Otherwise the old index is reapplied, and if that throws, e.g. because the reloaded
            // grid has fewer rows, the last row is selected.
            int tempRow = dgMain.Row;
            FARejFakt dodany = cntrl.Dodaj(this);
            SetData();
            if (dodany != null)
            {
                dgMain._UstawNaWierszu(new String[] { "RejestrFaktur", dodany.rejestrFaktur });
            }
            else
            {
                try
                {
                    dgMain.Row = tempRow;

                }
                catch
                {
                    dgMain.Row = dgMain.Rows.Count - 1;
                }

            }
        }

        private void infraForm4Buttons_OkClick(object sender, EventArgs e)
        {
            // A _BiezacyRekordIndeks of -1 means no row is selected.
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }

            try
            {
                // If fetching the object fails, the user is told and the window stays open.
                faRejFakt = cntrl.DajObiekt(dgMain._BiezacyRekord["RejestrFaktur"].ToString());
            }
            catch
            {
                faRejFakt = null;
                OknaDialogowe.AsteriskSzablon("Nie udało się pobrać zaznaczonej pozycji", "Uwaga!");
                return;
            }
            Close();
        }

        private void infraForm4Buttons_UsunClick(object sender, EventArgs e)
        {

            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }

            if (OknaDialogowe.Usunac(this) != DialogResult.Yes)
                return;

            bool usunieto = false;

            try
            {
                // This local faRejFakt hides the field, so a delete never changes the value Szukaj
                // returns.
                FARejFakt faRejFakt = cntrl.DajObiekt(dgMain._BiezacyRekord["RejestrFaktur"].ToString());
                int tempRow = dgMain.Row;
                cntrl.Usun(faRejFakt);
                usunieto = true;
                SetData();
                try
                {
                    dgMain.Row = tempRow;

                }
                catch
                {
                    dgMain.Row = dgMain.Rows.Count - 1;

                }
            }
            catch
            {
                // A failure in fetch or delete shows the delete-failed message; a failed reload after
                // a successful delete is reported separately.
                if (usunieto)
                    OknaDialogowe.AsteriskSzablon("Pozycja została usunięta, ale nie udało się odświeżyć danych", "Uwaga!");
                else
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
                FARejFakt faRejFakt = cntrl.DajObiekt(dgMain._BiezacyRekord["RejestrFaktur"].ToString());
                int tempRow = dgMain.Row;
                // cntrl.Modyfikuj returns the changed register or null. A non-null result jumps to
                // it by key, and null restores the saved index as in the add handler. Any
                // exception, including one from the reload, shows the modification-failed message.
                faRejFakt = cntrl.Modyfikuj(faRejFakt, this);
                SetData();
                if (faRejFakt != null)
                {
                    dgMain._UstawNaWierszu(new String[] { "RejestrFaktur", faRejFakt.rejestrFaktur });
                }
                else
                {
                    try
                    {
                        dgMain.Row = tempRow;

                    }
                    catch
                    {
                        dgMain.Row = dgMain.Rows.Count - 1;
                    }
                }
            }
            catch
            {
                OknaDialogowe.ModyfikacjaNiePowiodlaSie(this);
            }


        }

        #endregion

        /// <summary>
        /// Double-click acts as OK when the OK button is visible and as Zmień otherwise.
        /// </summary>
        private void dgMain_DoubleClick(object sender, EventArgs e)
        {
            if (infraForm4Buttons.btnOk.Visible)
                infraForm4Buttons_OkClick(sender, e);
            else infraForm4Buttons_ZmienClick(sender, e);
        }
        private void bds_CurrentChanged(object sender, EventArgs e)
        {
            try
            {
                // The cast or the typed column reads throw when nothing is current or a column is
                // null, e.g. DataCzas is DBNull, and the catch then clears the status text. The
                // date shows as day-month-year with 24-hour time, followed by the operator's
                // description from upr.
                DSRejFakt.FARejFaktRow row = (DSRejFakt.FARejFaktRow)((DataRowView)bds.Current).Row;

                status.Items[0].Text = "Ostatnia aktualizacja: " +
                    row.DataCzas.ToString("dd-MM-yyyy HH:mm") + " " + upr.DajOpisUzytkownika(row.Oper);
            }
            catch
            {
                status.Items[0].Text = "";
            }

        }

        #endregion

        #region Kod projektanta

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Binds bds to the FARejFakt table of dsRejFakt and the grid to bds, and starts with the
        /// OK button hidden. It also hooks the Shown, DoubleClick, CurrentChanged and button events
        /// handled above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmFARejFakt));
            this.bds = new System.Windows.Forms.BindingSource(this.components);
            this.dsRejFakt = new DSRejFakt();
            this.checkFiltr = new System.Windows.Forms.CheckBox();
            this.panelDolny = new System.Windows.Forms.Panel();
            this.status = new System.Windows.Forms.StatusStrip();
            this.tekst = new System.Windows.Forms.ToolStripStatusLabel();
            this.dgMain = new Infra.Formy.InfraFlexGrid();
            this.infraForm4Buttons = new Infra.Formy.InfraForm4Buttons();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsRejFakt)).BeginInit();
            this.panelDolny.SuspendLayout();
            this.status.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
            this.SuspendLayout();
            // 
            // bds
            // 
            this.bds.DataMember = "FARejFakt";
            this.bds.DataSource = this.dsRejFakt;
            this.bds.CurrentChanged += new System.EventHandler(this.bds_CurrentChanged);
            // 
            // dsRejFakt
            // 
            this.dsRejFakt.DataSetName = "DSRejFakt";
            this.dsRejFakt.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // checkFiltr
            // 
            this.checkFiltr.AutoSize = true;
            this.checkFiltr.Location = new System.Drawing.Point(16, 18);
            this.checkFiltr.Name = "checkFiltr";
            this.checkFiltr.Size = new System.Drawing.Size(42, 17);
            this.checkFiltr.TabIndex = 6;
            this.checkFiltr.Text = "Filtr";
            this.checkFiltr.UseVisualStyleBackColor = true;
            // 
            // panelDolny
            // 
            this.panelDolny.BackColor = System.Drawing.Color.FromArgb(180, 245, 255);
            this.panelDolny.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelDolny.Controls.Add(this.checkFiltr);
            this.panelDolny.Controls.Add(this.status);
            this.panelDolny.Controls.Add(this.infraForm4Buttons);
            this.panelDolny.Controls.Add(this.infraFormExtender1);
            this.panelDolny.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelDolny.Location = new System.Drawing.Point(0, 572);
            this.panelDolny.Name = "panelDolny";
            this.panelDolny.Size = new System.Drawing.Size(1072, 74);
            this.panelDolny.TabIndex = 10;
            // 
            // status
            // 
            this.status.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tekst});
            this.status.Location = new System.Drawing.Point(0, 48);
            this.status.Name = "status";
            this.status.Size = new System.Drawing.Size(1068, 22);
            this.status.TabIndex = 2;
            this.status.Text = "statusStrip1";
            // 
            // tekst
            // 
            this.tekst.Name = "tekst";
            this.tekst.Size = new System.Drawing.Size(0, 17);
            // 
            // dgMain
            // 
            this.dgMain.AutoSearchDelay = 5D;
            this.dgMain.ColumnInfo = resources.GetString("dgMain.ColumnInfo");
            this.dgMain.DataSource = this.bds;
            this.dgMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgMain.FiltrIgnorujKolumne = null;
            this.dgMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgMain.Location = new System.Drawing.Point(0, 0);
            this.dgMain.Name = "dgMain";
            this.dgMain.OriginalFilter = "";
            this.dgMain.Rows.Count = 2;
            this.dgMain.Rows.DefaultSize = 17;
            this.dgMain.Rows.Fixed = 2;
            this.dgMain.Size = new System.Drawing.Size(1072, 572);
            this.dgMain.StyleInfo = resources.GetString("dgMain.StyleInfo");
            this.dgMain.TabIndex = 12;
            this.dgMain.DoubleClick += new System.EventHandler(this.dgMain_DoubleClick);
            // 
            // infraForm4Buttons
            // 
            this.infraForm4Buttons.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            // 
            // infraForm4Buttons.BtnDopisz
            // 
            this.infraForm4Buttons.BtnDopisz.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.infraForm4Buttons.BtnDopisz.Image = Faktura.Properties.Resources.Dopisywanie;
            this.infraForm4Buttons.BtnDopisz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons.BtnDopisz.Location = new System.Drawing.Point(179, 0);
            this.infraForm4Buttons.BtnDopisz.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm4Buttons.BtnDopisz.Name = "btnDopisz";
            this.infraForm4Buttons.BtnDopisz.Size = new System.Drawing.Size(135, 23);
            this.infraForm4Buttons.BtnDopisz.TabIndex = 2;
            this.infraForm4Buttons.BtnDopisz.Text = "&Dopisz";
            this.infraForm4Buttons.BtnDopisz.UseVisualStyleBackColor = true;
            // 
            // infraForm4Buttons.BtnOk
            // 
            this.infraForm4Buttons.BtnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.infraForm4Buttons.BtnOk.Image = Faktura.Properties.Resources.button_OK;
            this.infraForm4Buttons.BtnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons.BtnOk.Location = new System.Drawing.Point(244, 29);
            this.infraForm4Buttons.BtnOk.Margin = new System.Windows.Forms.Padding(0);
            this.infraForm4Buttons.BtnOk.Name = "btnOk";
            this.infraForm4Buttons.BtnOk.TabIndex = 1;
            this.infraForm4Buttons.BtnOk.Text = "&OK";
            this.infraForm4Buttons.BtnOk.UseVisualStyleBackColor = true;
            this.infraForm4Buttons.BtnOk.Visible = false;
            this.infraForm4Buttons.BtnOkVisible = false;
            // 
            // infraForm4Buttons.BtnUsun
            // 
            this.infraForm4Buttons.BtnUsun.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.infraForm4Buttons.BtnUsun.Image = Faktura.Properties.Resources.Usuwanie;
            this.infraForm4Buttons.BtnUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons.BtnUsun.Location = new System.Drawing.Point(461, 0);
            this.infraForm4Buttons.BtnUsun.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm4Buttons.BtnUsun.Name = "btnUsun";
            this.infraForm4Buttons.BtnUsun.Size = new System.Drawing.Size(135, 23);
            this.infraForm4Buttons.BtnUsun.TabIndex = 4;
            this.infraForm4Buttons.BtnUsun.Text = "&Usuń";
            this.infraForm4Buttons.BtnUsun.UseVisualStyleBackColor = true;
            // 
            // infraForm4Buttons.BtnZmien
            // 
            this.infraForm4Buttons.BtnZmien.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.infraForm4Buttons.BtnZmien.Image = Faktura.Properties.Resources.button_Edycja;
            this.infraForm4Buttons.BtnZmien.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons.BtnZmien.Location = new System.Drawing.Point(320, 0);
            this.infraForm4Buttons.BtnZmien.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm4Buttons.BtnZmien.Name = "btnZmien";
            this.infraForm4Buttons.BtnZmien.Size = new System.Drawing.Size(135, 23);
            this.infraForm4Buttons.BtnZmien.TabIndex = 3;
            this.infraForm4Buttons.BtnZmien.Text = "&Zmień";
            this.infraForm4Buttons.BtnZmien.UseVisualStyleBackColor = true;
            this.infraForm4Buttons.Location = new System.Drawing.Point(463, 15);
            this.infraForm4Buttons.Margin = new System.Windows.Forms.Padding(0);
            this.infraForm4Buttons.Name = "infraForm4Buttons";
            this.infraForm4Buttons.Size = new System.Drawing.Size(596, 24);
            this.infraForm4Buttons.TabIndex = 1;
            this.infraForm4Buttons.OkClick += new System.EventHandler(this.infraForm4Buttons_OkClick);
            this.infraForm4Buttons.DopiszClick += new System.EventHandler(this.infraForm4Buttons_DopiszClick);
            this.infraForm4Buttons.ZmienClick += new System.EventHandler(this.infraForm4Buttons_ZmienClick);
            this.infraForm4Buttons.UsunClick += new System.EventHandler(this.infraForm4Buttons_UsunClick);
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Location = new System.Drawing.Point(205, 38);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 0;
            this.infraFormExtender1.TabStop = false;
            // 
            // FrmFARejFakt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1072, 646);
            this.Controls.Add(this.dgMain);
            this.Controls.Add(this.panelDolny);
            this.MaximizeBox = false;
            this.Name = "FrmFARejFakt";
            this.ShowIcon = false;
            this.Text = "Rejestry faktur sprzedaży";
            this.Shown += new System.EventHandler(this.FrmFARejFakt_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsRejFakt)).EndInit();
            this.panelDolny.ResumeLayout(false);
            this.panelDolny.PerformLayout();
            this.status.ResumeLayout(false);
            this.status.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
