/*
 * A Windows Forms list window for mail account records. It loads rows through the controller into
 * a typed dataset and shows them in a grid through a binding source, and the user can add, change,
 * delete or pick an entry. Add and change call the controller, which returns the affected
 * MailAccount; the grid is then reloaded and the cursor moved back to that record by IdPoczty, or
 * to the earlier row position. The status strip shows when the current row was last updated and by
 * which operator.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Infra.Standardy;
using Infra.Formy;

namespace Infra.GarmeTor
{
    public class FrmXNaszaPoczta : Form
    {
        private CntrlXNaszaPoczta cntrl;
        private Bezpieczenstwo.Uprawnienia upr;
        /// <summary>
        /// Set by the OK and delete handlers from the selected row's IdPoczty; the OK handler
        /// leaves it null when the lookup throws.
        /// </summary>
        private MailAccount xNaszaPoczta;

        public FrmXNaszaPoczta(Bezpieczenstwo.Uprawnienia pUpr, CntrlXNaszaPoczta pCntrl)
        {
            InitializeComponent();
            cntrl = pCntrl;
            upr = pUpr;
            infraFormExtender1.ExtendForm();
        }

        /// <summary>
        /// Refills the dataset through the controller and rebinds the grid, which can move the
        /// cursor, so callers save the row index before calling this.
        /// </summary>
        void SetData()
        {
            ds = cntrl.GetData(ds);
            bds.DataSource = ds;
            dgMain.DataSource = bds;
        }

        private void FrmXNaszaPoczta_Load(object sender, EventArgs e)
        {
            SetData();
        }

        private void infraForm4Buttons_DopiszClick(object sender, EventArgs e)
        {
            // Row position saved before the add so it can be restored after the reload.
            int b = dgMain.Row;
            MailAccount luckyNo = cntrl.Dodaj(this);
            SetData();
            // A non-null result selects the new record by its IdPoczty; otherwise the saved row is
            // restored, and if setting it throws, the last grid row is selected.
            if (luckyNo != null)
                dgMain._UstawNaWierszu("IdPoczty", luckyNo.idPoczty.Value.ToString());
            else
                try
                {
                   dgMain .Row =b;
                }
                catch { dgMain .Row =dgMain .Rows.Count -1; }
        }

        private void infraForm4Buttons_OkClick(object sender, EventArgs e)
        {
            // An index of -1 means no record is current, so no id can be read.
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }
            try
            {
                // A missing or unparsable IdPoczty, or a failed lookup, leaves the field null; the
                // form closes in every case.
                xNaszaPoczta = MailAccount.DajObiekt(int.Parse(dgMain._BiezacyRekord["IdPoczty"].ToString()));
            }
            catch
            {
                xNaszaPoczta = null;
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
            // The delete goes ahead only on a Yes answer.
            if (OknaDialogowe.Usunac(this) != DialogResult.Yes) return;
            try
            {
                xNaszaPoczta = MailAccount.DajObiekt(int.Parse(dgMain._BiezacyRekord["IdPoczty"].ToString()));
                // Any exception in the lookup, the delete or the reload ends in the failure dialog
                // below.
                int b = dgMain.Row;
                xNaszaPoczta.Usun();
                SetData();
                try
                {
                    dgMain .Row =b;
                }
                catch { dgMain .Row =dgMain .Rows.Count -1; }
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
                MailAccount n = MailAccount.DajObiekt(int.Parse(dgMain._BiezacyRekord["IdPoczty"].ToString()));
                // The controller receives this form's field, last set by the OK or delete handler
                // and null before either runs, not the account n loaded just above.
                cntrl.xNaszaPoczta = xNaszaPoczta;
                int b = dgMain.Row;
                n = cntrl.Modyfikuj(n, this);
                SetData();
                if (n != null)
                    dgMain._UstawNaWierszu("IdPoczty", n.idPoczty.Value.ToString());
                else
                    try
                    {
                        dgMain.Row = b;
                    }
                    catch { dgMain.Row = dgMain.Rows.Count - 1; }
            }
            catch
            {
                OknaDialogowe.ModyfikacjaNiePowiodlaSie(this);
            }
        }

        private void bds_CurrentChanged(object sender, EventArgs e)
        {
            try
            {
                // Throws when no row is current or the row's fields cannot be read, and the catch
                // then clears the label.
                DSXNaszaPoczta.XNaszaPocztaRow r = (DSXNaszaPoczta.XNaszaPocztaRow)((DataRowView)bds.Current).Row;
                // Shows the time day first in 24-hour form, followed by the operator description
                // looked up through the permissions object.
                status.Items[0].Text = "Ostatnia aktualizacja: " + r.DataCzas.ToString("dd-MM-yyyy HH:mm") + " " + upr.DajOpisUzytkownika(r.Oper);
            }
            catch
            {
                status.Items[0].Text = "";
            }
        }

        private void checkFiltr_CheckedChanged(object sender, EventArgs e)
        {
            // Shows or hides the grid's filter row to match the checkbox.
            dgMain._WidocznyWierszFiltra = checkFiltr.Checked;
        }

        private IContainer components;
        private StatusStrip status;
        private ToolStripStatusLabel tekst;
        private InfraForm4Buttons infraForm4Buttons;
        private CheckBox checkFiltr;
        private Panel panelDolny;
        private InfraFormExtender infraFormExtender1;
        private InfraFlexGrid dgMain;
        private DSXNaszaPoczta ds;
        private BindingSource bds;

        /// <summary>
        /// Releases the components container, which holds the binding source and form extender.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmXNaszaPoczta));
            this.status = new StatusStrip();
            this.tekst = new ToolStripStatusLabel();
            this.infraForm4Buttons = new InfraForm4Buttons();
            this.checkFiltr = new CheckBox();
            this.panelDolny = new Panel();
            this.infraFormExtender1 = new InfraFormExtender(this.components);
            this.dgMain = new InfraFlexGrid();
            this.ds = new DSXNaszaPoczta();
            this.bds = new BindingSource(this.components);
            this.status.SuspendLayout();
            this.panelDolny.SuspendLayout();
            ((ISupportInitialize)(this.dgMain)).BeginInit();
            ((ISupportInitialize)(this.ds)).BeginInit();
            ((ISupportInitialize)(this.bds)).BeginInit();
            this.SuspendLayout();
            // 
            // status
            // 
            this.status.Items.AddRange(new ToolStripItem[] { this.tekst });
            this.status.Location = new Point(0, 50);
            this.status.Name = "status";
            this.status.Size = new Size(694, 22);
            this.status.TabIndex = 2;
            this.status.Text = "statusStrip1";
            // 
            // tekst
            // 
            this.tekst.Name = "tekst";
            this.tekst.Size = new Size(0, 17);
            // 
            // infraForm4Buttons
            // 
            this.infraForm4Buttons.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.infraForm4Buttons.BtnDopisz.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.infraForm4Buttons.BtnDopisz.ImageAlign = ContentAlignment.MiddleRight;
            this.infraForm4Buttons.BtnDopisz.ImageIndex = 1;
            this.infraForm4Buttons.BtnDopisz.Location = new Point(179, 0);
            this.infraForm4Buttons.BtnDopisz.Margin = new Padding(6, 0, 0, 0);
            this.infraForm4Buttons.BtnDopisz.Name = "btnDopisz";
            this.infraForm4Buttons.BtnDopisz.Size = new Size(135, 23);
            this.infraForm4Buttons.BtnDopisz.TabIndex = 2;
            this.infraForm4Buttons.BtnDopisz.Text = "&Dopisz";
            this.infraForm4Buttons.BtnDopisz.UseVisualStyleBackColor = true;
            this.infraForm4Buttons.BtnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.infraForm4Buttons.BtnOk.ImageAlign = ContentAlignment.MiddleRight;
            this.infraForm4Buttons.BtnOk.ImageIndex = 0;
            this.infraForm4Buttons.BtnOk.Location = new Point(244, 29);
            this.infraForm4Buttons.BtnOk.Margin = new Padding(0);
            this.infraForm4Buttons.BtnOk.Name = "btnOk";
            this.infraForm4Buttons.BtnOk.TabIndex = 1;
            this.infraForm4Buttons.BtnOk.Text = "&OK";
            this.infraForm4Buttons.BtnOk.UseVisualStyleBackColor = true;
            this.infraForm4Buttons.BtnOk.Visible = false;
            this.infraForm4Buttons.BtnOkVisible = false;
            this.infraForm4Buttons.BtnUsun.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.infraForm4Buttons.BtnUsun.ImageAlign = ContentAlignment.MiddleRight;
            this.infraForm4Buttons.BtnUsun.ImageIndex = 3;
            this.infraForm4Buttons.BtnUsun.Location = new Point(461, 0);
            this.infraForm4Buttons.BtnUsun.Margin = new Padding(6, 0, 0, 0);
            this.infraForm4Buttons.BtnUsun.Name = "btnUsun";
            this.infraForm4Buttons.BtnUsun.Size = new Size(135, 23);
            this.infraForm4Buttons.BtnUsun.TabIndex = 4;
            this.infraForm4Buttons.BtnUsun.Text = "&Usuń ";
            this.infraForm4Buttons.BtnUsun.UseVisualStyleBackColor = true;
            this.infraForm4Buttons.BtnZmien.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.infraForm4Buttons.BtnZmien.ImageAlign = ContentAlignment.MiddleRight;
            this.infraForm4Buttons.BtnZmien.ImageIndex = 2;
            this.infraForm4Buttons.BtnZmien.Location = new Point(320, 0);
            this.infraForm4Buttons.BtnZmien.Margin = new Padding(6, 0, 0, 0);
            this.infraForm4Buttons.BtnZmien.Name = "btnZmien";
            this.infraForm4Buttons.BtnZmien.Size = new Size(135, 23);
            this.infraForm4Buttons.BtnZmien.TabIndex = 3;
            this.infraForm4Buttons.BtnZmien.Text = "&Zmień";
            this.infraForm4Buttons.BtnZmien.UseVisualStyleBackColor = true;
            this.infraForm4Buttons.Location = new Point(89, 13);
            this.infraForm4Buttons.Margin = new Padding(0);
            this.infraForm4Buttons.Name = "infraForm4Buttons";
            this.infraForm4Buttons.Size = new Size(596, 24);
            this.infraForm4Buttons.TabIndex = 1;
            this.infraForm4Buttons.OkClick += new EventHandler(this.infraForm4Buttons_OkClick);
            this.infraForm4Buttons.DopiszClick += new EventHandler(this.infraForm4Buttons_DopiszClick);
            this.infraForm4Buttons.ZmienClick += new EventHandler(this.infraForm4Buttons_ZmienClick);
            this.infraForm4Buttons.UsunClick += new EventHandler(this.infraForm4Buttons_UsunClick);
            // 
            // checkFiltr
            // 
            this.checkFiltr.AutoSize = true;
            this.checkFiltr.Location = new Point(16, 18);
            this.checkFiltr.Name = "checkFiltr";
            this.checkFiltr.Size = new Size(42, 17);
            this.checkFiltr.TabIndex = 6;
            this.checkFiltr.Text = "Filtr";
            this.checkFiltr.UseVisualStyleBackColor = true;
            this.checkFiltr.CheckedChanged += new EventHandler(this.checkFiltr_CheckedChanged);
            // 
            // panelDolny
            // 
            this.panelDolny.BackColor = Color.FromArgb(255, 255, 192);
            this.panelDolny.BorderStyle = BorderStyle.Fixed3D;
            this.panelDolny.Controls.Add(this.checkFiltr);
            this.panelDolny.Controls.Add(this.status);
            this.panelDolny.Controls.Add(this.infraForm4Buttons);
            this.panelDolny.Controls.Add(this.infraFormExtender1);
            this.panelDolny.Dock = DockStyle.Bottom;
            this.panelDolny.Location = new Point(0, 341);
            this.panelDolny.Name = "panelDolny";
            this.panelDolny.Size = new Size(698, 76);
            this.panelDolny.TabIndex = 10;
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.infraFormExtender1.Location = new Point(108, 30);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 0;
            this.infraFormExtender1.TabStop = false;
            // 
            // dgMain
            // 
            this.dgMain.AutoSearchDelay = 5D;
            this.dgMain.ColumnInfo = resources.GetString("dgMain.ColumnInfo");
            this.dgMain.DataSource = this.bds;
            this.dgMain.Dock = DockStyle.Fill;
            this.dgMain.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.dgMain.Location = new Point(0, 0);
            this.dgMain.Name = "dgMain";
            this.dgMain.OriginalFilter = "";
            this.dgMain.Rows.Count = 2;
            this.dgMain.Rows.DefaultSize = 17;
            this.dgMain.Rows.Fixed = 2;
            this.dgMain.Size = new Size(698, 341);
            this.dgMain.StyleInfo = resources.GetString("dgMain.StyleInfo");
            this.dgMain.TabIndex = 11;
            // 
            // ds
            // 
            this.ds.DataSetName = "DSXNaszaPoczta";
            this.ds.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // bds
            // 
            this.bds.DataMember = "XNaszaPoczta";
            this.bds.DataSource = this.ds;
            this.bds.CurrentChanged += new EventHandler(this.bds_CurrentChanged);
            // 
            // FrmXNaszaPoczta
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(698, 417);
            this.Controls.Add(this.dgMain);
            this.Controls.Add(this.panelDolny);
            this.Name = "FrmXNaszaPoczta";
            this.Text = "Wykaz naszych kont pocztowych";
            this.Load += new EventHandler(this.FrmXNaszaPoczta_Load);
            this.status.ResumeLayout(false);
            this.status.PerformLayout();
            this.panelDolny.ResumeLayout(false);
            this.panelDolny.PerformLayout();
            ((ISupportInitialize)(this.dgMain)).EndInit();
            ((ISupportInitialize)(this.ds)).EndInit();
            ((ISupportInitialize)(this.bds)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
