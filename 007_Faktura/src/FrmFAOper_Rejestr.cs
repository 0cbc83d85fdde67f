/*
 * Lets a user edit which invoice registers each operator may use, in the FAOper_Rejestr table of a
 * DSFAParGlob dataset shown in a grid. The constructor fills the dataset through the controller.
 * Edits stay only in the dataset until the form closes. On closing, if any row is deleted, added
 * or modified, the user is asked whether to save. On Yes, deletions go to the database first, then
 * additions, then modifications.
 */
namespace Faktura
{
    using Infra.Bezpieczenstwo;
    using Infra.Formy;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class FrmFAOper_Rejestr : Form
    {
        private Faktura.CntrlFAOper_Rejestr cntrl;
        private IContainer components;
        private InfraFlexGrid dgMain;
        private BindingSource bds;
        private DSFAParGlob dsfaParGlob;
        private Panel panel1;
        private Button btnOK;
        private Uprawnienia upr;

        internal FrmFAOper_Rejestr(Uprawnienia pUpr, Faktura.CntrlFAOper_Rejestr pCntrl)
        {
            this.InitializeComponent();
            this.upr = pUpr;
            this.cntrl = pCntrl;
            // This must follow InitializeComponent, because dsfaParGlob is created there and bound
            // to the grid through bds.
            this.cntrl.GetData(this.dsfaParGlob);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosing, where pending changes are saved or dropped.
            base.Close();
        }

        private void dgMain_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            // Every edited cell is replaced by its upper-case text, so "kasa1" is stored as
            // "KASA1".
            this.dgMain[e.Row, e.Col] = this.dgMain[e.Row, e.Col].ToString().ToUpper();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void FrmFAOper_Rejestr_FormClosing(object sender, FormClosingEventArgs e)
        {
            DataTable table = this.dsfaParGlob.Tables["FAOper_Rejestr"];
            // If nothing was changed, the form closes without asking. The prompt defaults to No.
            if (((table.Select("", "", DataViewRowState.Deleted).Length != 0) || (table.Select("", "", DataViewRowState.Added).Length != 0)) || (table.Select("", "", DataViewRowState.ModifiedCurrent).Length != 0))
            {
                if (MessageBox.Show("Zapamietać wprowadzone zmiany?", "Zdecyduj", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // A deleted row exposes only its Original values, so the key columns are read
                    // from that version.
                    foreach (DataRow row in table.Select("", "", DataViewRowState.Deleted))
                    {
                        FAOper_Rejestr usuwany = new FAOper_Rejestr();
                        usuwany.dataCzas = new DateTime?(DateTime.Today);
                        usuwany.oper = "";
                        usuwany.operLogin = row["OperLogin", DataRowVersion.Original].ToString();
                        usuwany.rejestrFaktur = row["RejestrFaktur", DataRowVersion.Original].ToString();
                        usuwany.Usun();
                    }
                    foreach (DataRow row2 in table.Select("", "", DataViewRowState.Added))
                    {
                        FAOper_Rejestr.DataRow2FAOper_Rejestr(row2).Dopisz();
                    }
                    foreach (DataRow row3 in table.Select("", "", DataViewRowState.ModifiedCurrent))
                    {
                        FAOper_Rejestr rejestr = FAOper_Rejestr.DataRow2FAOper_Rejestr(row3);
                        // The original OperLogin and RejestrFaktur are passed so the stored record
                        // can be found by its old key, even if the user changed those columns.
                        rejestr.Modyfikuj(row3["OperLogin", DataRowVersion.Original].ToString(), row3["RejestrFaktur", DataRowVersion.Original].ToString());
                    }
                }
            }
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmFAOper_Rejestr));
            this.dgMain = new InfraFlexGrid();
            this.bds = new BindingSource(this.components);
            this.dsfaParGlob = new DSFAParGlob();
            this.panel1 = new Panel();
            this.btnOK = new Button();
            this.dgMain.BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.bds).BeginInit();
            this.dsfaParGlob.BeginInit();
            this.panel1.SuspendLayout();
            base.SuspendLayout();
            this.dgMain.AllowAddNew = true;
            this.dgMain.AllowDelete = true;
            this.dgMain.AllowEditing = true;
            this.dgMain.AutoResize = true;
            this.dgMain.AutoSearchDelay = 5.0;
            this.dgMain.ColumnInfo = resources.GetString("dgMain.ColumnInfo");
            this.dgMain.DataSource = this.bds;
            this.dgMain.Dock = DockStyle.Fill;
            this.dgMain.FiltrIgnorujKolumne = null;
            this.dgMain.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0xee);
            this.dgMain.Location = new System.Drawing.Point(0, 0);
            this.dgMain.Name = "dgMain";
            this.dgMain.OriginalFilter = "";
            this.dgMain.Rows.Count = 2;
            this.dgMain.Rows.DefaultSize = 0x11;
            this.dgMain.Rows.Fixed = 2;
            this.dgMain.Size = new Size(0x1b9, 399);
            this.dgMain.StyleInfo = resources.GetString("dgMain.StyleInfo");
            this.dgMain.TabIndex = 4;
            this.dgMain.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.dgMain_AfterEdit);
            this.bds.DataMember = "FAOper_Rejestr";
            this.bds.DataSource = this.dsfaParGlob;
            this.dsfaParGlob.DataSetName = "DSFAParGlob";
            this.dsfaParGlob.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            this.panel1.BackColor = Color.FromArgb(180, 0xf5, 0xff);
            this.panel1.BorderStyle = BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 0x18f);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(0x1b9, 0x33);
            this.panel1.TabIndex = 5;
            this.btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnOK.Location = new System.Drawing.Point(0x160, 0xe);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(0x4b, 0x17);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "O.K.";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(0x1b9, 0x1c2);
            base.Controls.Add(this.dgMain);
            base.Controls.Add(this.panel1);
            base.Name = "FrmFAOper_Rejestr";
            this.Text = "Przydział rejestrów dla operatora";
            base.FormClosing += new FormClosingEventHandler(this.FrmFAOper_Rejestr_FormClosing);
            this.dgMain.EndInit();
            ((System.ComponentModel.ISupportInitialize)this.bds).EndInit();
            this.dsfaParGlob.EndInit();
            this.panel1.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
