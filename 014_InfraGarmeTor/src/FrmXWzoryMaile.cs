/*
 * Shows a grid of e-mail templates and lets the user add, change, delete or pick one. The
 * controller fills the typed dataset on every load; the binding source feeds it to the grid, and
 * moving the cursor shows the current row's body below. Each add, change or delete reloads the
 * whole set and then moves the cursor back into place. In pick mode, OK or a double-click stores
 * the chosen template on the controller, and Szukaj returns it once the modal dialog closes.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor
{

    public class FrmXWzoryMaile : Form
    {

        /// <summary>
        /// Loads the data and runs Dodaj and Modyfikuj. Its xWzoryMaile field carries the picked
        /// template out of Szukaj.
        /// </summary>
        private CntrlXWzoryMaile cntrl;
        private Uprawnienia upr;
        /// <summary>
        /// Set only by Szukaj. It makes a double-click pick the row instead of editing it.
        /// </summary>
        private bool szukaj;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel3;
        private Formy.InfraFlexGrid dgMain;
        private System.Windows.Forms.BindingSource bds;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtTresc;
        private System.Windows.Forms.Panel panel2;
        private Infra.Formy.InfraForm4Buttons infraForm4Buttons;
        private System.Windows.Forms.CheckBox checkFiltr;
        private Infra.Formy.InfraFormExtender infraFormExtender1;
        private DSXWzoryMaile ds;

        internal FrmXWzoryMaile(Uprawnienia pUpr, CntrlXWzoryMaile pCntrl)
        {
            InitializeComponent();
            cntrl = pCntrl;
            upr = pUpr;
            infraFormExtender1.ExtendForm();
        }
        
        /// <summary>
        /// Shows the form modally with OK visible. It returns whatever cntrl.xWzoryMaile holds when
        /// the dialog closes, and only OK assigns that field here.
        /// </summary>
        internal XWzoryMaile Szukaj(IWin32Window oknoRodzica)
        {
            szukaj = true;
            infraForm4Buttons._PokazOK();
            ShowDialog(oknoRodzica);
            return cntrl.xWzoryMaile;
        }

        private void checkFiltr_CheckedChanged(object sender, EventArgs e)
        {
            dgMain._WidocznyWierszFiltra = checkFiltr.Checked;
        }

        private void FrmWzoryMaile_Shown(object sender, EventArgs e)
        {
            SetData();
        }
        
        /// <summary>
        /// Refills ds through the controller and rebinds both the binding source and the grid. It
        /// runs on Shown and after every add, change and delete.
        /// </summary>
        private void SetData()
        {
            cntrl.GetData(ds);
            bds.DataSource = ds;
            dgMain.DataSource = bds;
        }

        private void infraForm4Buttons_DopiszClick(object sender, EventArgs e)
        {
            // The row index is saved before the reload so the cursor can return to the same
            // position if nothing new has to be selected.
            int pos = dgMain.Row;
            XWzoryMaile o = cntrl.Dodaj(this);
            SetData();
            // A non-null result means a record was saved, so the grid moves to that record by its
            // IdWzoru value.
            if (o != null)
            {
                dgMain._UstawNaWierszu(new string[] { "IdWzoru", o.idWzoru.ToString() });
            }
            else
            {
                // If the old index cannot be set after the reload, the cursor falls back to the
                // last row.
                try
                {
                    dgMain.Row = pos;
                }
                catch
                {
                    dgMain.Row = dgMain.Rows.Count - 1;
                }
            }
        }

        private void infraForm4Buttons_ZmienClick(object sender, EventArgs e)
        {
            // An index of -1 means no record is selected.
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                Infra.Standardy.OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }
            try
            {
                // The object is fetched again using the grid's IdWzoru column. A parse or lookup
                // failure goes to the outer catch, which shows the modification-failed dialog.
                XWzoryMaile o = XWzoryMaile.DajObiekt(int.Parse(dgMain._BiezacyRekord["IdWzoru"].ToString()));
                int pos = dgMain.Row;
                o = cntrl.Modyfikuj(o, this);
                SetData();
                if (o != null)
                {
                    dgMain._UstawNaWierszu(new string[] { "IdWzoru", o.idWzoru.ToString() });
                }
                else
                {
                    try
                    {
                        dgMain.Row = pos;
                    }
                    catch
                    {
                        dgMain.Row = dgMain.Rows.Count - 1;
                    }
                }
            }
            catch
            {
                Infra.Standardy.OknaDialogowe.ModyfikacjaNiePowiodlaSie(this);
            }
        }

        private void infraForm4Buttons_UsunClick(object sender, EventArgs e)
        {
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                Infra.Standardy.OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }
            // Nothing happens unless the user confirms with Yes.
            if (Infra.Standardy.OknaDialogowe.Usunac(this) != DialogResult.Yes)
                return;
            try
            {
                XWzoryMaile o = XWzoryMaile.DajObiekt(int.Parse(dgMain._BiezacyRekord["IdWzoru"].ToString()));
                int pos = dgMain.Row;
                o.Usun();
                SetData();
                // After the delete, the saved index points at the row that followed the removed
                // one. If setting it throws, the cursor goes to the last row.
                try
                {
                    dgMain.Row = pos;
                }
                catch
                {
                    dgMain.Row = dgMain.Rows.Count - 1;
                }
            }
            catch
            {
                Infra.Standardy.OknaDialogowe.UsuniecieNiePowiodloSie(this);
            }
        }

        private void dgMain_DoubleClick(object sender, EventArgs e)
        {
            // In pick mode a double-click acts as OK. Otherwise it edits the row, but only while
            // the Zmień button is visible.
            if (szukaj)
            {
                infraForm4Buttons_OkClick(sender, e);
            }
            else
            {
                if (infraForm4Buttons.btnZmien.Visible)
                    infraForm4Buttons_ZmienClick(sender, e);
            }
        }
        private void infraForm4Buttons_OkClick(object sender, EventArgs e)
        {
            if (dgMain._BiezacyRekordIndeks == -1)
            {
                Infra.Standardy.OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
                return;
            }
            try
            {
                XWzoryMaile o = XWzoryMaile.DajObiekt(int.Parse(dgMain._BiezacyRekord["IdWzoru"].ToString()));
                // The choice is stored on the controller before closing, so Szukaj can read it
                // after ShowDialog returns.
                cntrl.xWzoryMaile = o;
                this.Close();
            }
            catch (Exception e1)
            {
                MessageBox.Show(e1.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void bds_CurrentChanged(object sender, EventArgs e)
        {
            try
            {
                // Any failure here, such as no current row, is ignored and leaves the previous
                // text in the box.
                DSXWzoryMaile.XWzoryMaileRow dr = (DSXWzoryMaile.XWzoryMaileRow)((DataRowView)bds.Current).Row;
                txtTresc.Text = dr.Tresc;
            }
            catch
            { }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmXWzoryMaile));
            this.panel3 = new System.Windows.Forms.Panel();
            this.dgMain = new Infra.Formy.InfraFlexGrid();
            this.bds = new System.Windows.Forms.BindingSource(this.components);
            this.panel4 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.txtTresc = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.infraForm4Buttons = new Infra.Formy.InfraForm4Buttons();
            this.checkFiltr = new System.Windows.Forms.CheckBox();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.ds = new DSXWzoryMaile();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
            this.panel4.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.dgMain);
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(932, 593);
            this.panel3.TabIndex = 6;
            // 
            // dgMain
            // 
            this.dgMain.AutoSearchDelay = 5D;
            this.dgMain.ColumnInfo = resources.GetString("dgMain.ColumnInfo");
            this.dgMain.DataSource = this.bds;
            this.dgMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgMain.Location = new System.Drawing.Point(0, 0);
            this.dgMain.Name = "dgMain";
            this.dgMain.OriginalFilter = "";
            this.dgMain.Rows.Count = 2;
            this.dgMain.Rows.DefaultSize = 17;
            this.dgMain.Rows.Fixed = 2;
            this.dgMain.Size = new System.Drawing.Size(932, 376);
            this.dgMain.StyleInfo = resources.GetString("dgMain.StyleInfo");
            this.dgMain.TabIndex = 1;
            this.dgMain.DoubleClick += new System.EventHandler(this.dgMain_DoubleClick);
            // 
            // bds
            // 
            this.bds.DataMember = "XWzoryMaile";
            this.bds.DataSource = this.ds;
            this.bds.CurrentChanged += new System.EventHandler(this.bds_CurrentChanged);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label3);
            this.panel4.Controls.Add(this.txtTresc);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 376);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(932, 217);
            this.panel4.TabIndex = 0;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(34, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Treść";
            // 
            // txtTresc
            // 
            this.txtTresc.Location = new System.Drawing.Point(64, 19);
            this.txtTresc.Multiline = true;
            this.txtTresc.Name = "txtTresc";
            this.txtTresc.ReadOnly = true;
            this.txtTresc.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtTresc.Size = new System.Drawing.Size(855, 183);
            this.txtTresc.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.infraForm4Buttons);
            this.panel2.Controls.Add(this.checkFiltr);
            this.panel2.Controls.Add(this.infraFormExtender1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 593);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(932, 65);
            this.panel2.TabIndex = 5;
            // 
            // infraForm4Buttons
            // 
            this.infraForm4Buttons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // infraForm4Buttons.BtnDopisz
            // 
            this.infraForm4Buttons.BtnDopisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons.BtnDopisz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons.BtnDopisz.ImageIndex = 1;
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
            this.infraForm4Buttons.BtnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons.BtnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons.BtnOk.ImageIndex = 0;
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
            this.infraForm4Buttons.BtnUsun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons.BtnUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons.BtnUsun.ImageIndex = 3;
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
            this.infraForm4Buttons.BtnZmien.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraForm4Buttons.BtnZmien.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.infraForm4Buttons.BtnZmien.ImageIndex = 2;
            this.infraForm4Buttons.BtnZmien.Location = new System.Drawing.Point(320, 0);
            this.infraForm4Buttons.BtnZmien.Margin = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.infraForm4Buttons.BtnZmien.Name = "btnZmien";
            this.infraForm4Buttons.BtnZmien.Size = new System.Drawing.Size(135, 23);
            this.infraForm4Buttons.BtnZmien.TabIndex = 3;
            this.infraForm4Buttons.BtnZmien.Text = "&Zmień ";
            this.infraForm4Buttons.BtnZmien.UseVisualStyleBackColor = true;
            this.infraForm4Buttons.Location = new System.Drawing.Point(321, 20);
            this.infraForm4Buttons.Margin = new System.Windows.Forms.Padding(0);
            this.infraForm4Buttons.Name = "infraForm4Buttons";
            this.infraForm4Buttons.Size = new System.Drawing.Size(596, 24);
            this.infraForm4Buttons.TabIndex = 8;
            this.infraForm4Buttons.OkClick += new System.EventHandler(this.infraForm4Buttons_OkClick);
            this.infraForm4Buttons.DopiszClick += new System.EventHandler(this.infraForm4Buttons_DopiszClick);
            this.infraForm4Buttons.ZmienClick += new System.EventHandler(this.infraForm4Buttons_ZmienClick);
            this.infraForm4Buttons.UsunClick += new System.EventHandler(this.infraForm4Buttons_UsunClick);
            // 
            // checkFiltr
            // 
            this.checkFiltr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkFiltr.AutoSize = true;
            this.checkFiltr.Location = new System.Drawing.Point(10, 24);
            this.checkFiltr.Name = "checkFiltr";
            this.checkFiltr.Size = new System.Drawing.Size(42, 17);
            this.checkFiltr.TabIndex = 7;
            this.checkFiltr.Text = "Filtr";
            this.checkFiltr.UseVisualStyleBackColor = true;
            this.checkFiltr.CheckedChanged += new System.EventHandler(this.checkFiltr_CheckedChanged);
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.infraFormExtender1.Location = new System.Drawing.Point(3, 41);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 1;
            this.infraFormExtender1.TabStop = false;
            // 
            // ds
            // 
            this.ds.DataSetName = "DSXWzoryMaile";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // FrmXWzoryMaile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(932, 658);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Name = "FrmXWzoryMaile";
            this.Text = "Wzorce eMail-i";
            this.Shown += new System.EventHandler(this.FrmWzoryMaile_Shown);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
