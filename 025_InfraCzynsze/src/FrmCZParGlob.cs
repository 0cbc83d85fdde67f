/*
 * Edits the global rent parameters in a grid. The constructor has the controller fill the typed
 * dataset, and the grid is bound to its CZParGlob table through a BindingSource, so edits stay in
 * memory until the form closes. On closing, if any row was deleted, added or modified, the user is
 * asked whether to save. Yes writes the deletions, then the additions, then the modifications
 * through CZParGlob objects. No, or having no changes, discards the edits without saving.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Formy;

namespace Infra.Czynsze
{
    public class FrmCZParGlob : Form
    {
        private CntrlCZParGlob cntrl;
        private Infra.Bezpieczenstwo.Uprawnienia upr;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button button1;
        private Infra.Formy.InfraFlexGrid dgMain;
        private System.Windows.Forms.BindingSource bds;
        private DSCZParGlob dsczParGlob;

        public FrmCZParGlob(Infra.Bezpieczenstwo.Uprawnienia pUpr, CntrlCZParGlob pCntrl)
        {
            InitializeComponent();
            upr = pUpr;
            cntrl = pCntrl;
            // This must follow InitializeComponent, because dsczParGlob is created there.
            cntrl.GetData(this.dsczParGlob);
        }

        private void FrmCZParGlob_FormClosing(object sender, FormClosingEventArgs e)
        {
            // EndEdit commits the row still being edited in the grid, so that its change shows up
            // in the row-state checks below.
            bds.EndEdit();
            DataTable dt = dsczParGlob.Tables["CZParGlob"];

            if (dt.Select("", "", DataViewRowState.Deleted).Length > 0 || dt.Select("", "", DataViewRowState.Added).Length > 0 || dt.Select("", "", DataViewRowState.ModifiedCurrent).Length > 0)
                if (MessageBox.Show("Zapamietać wprowadzone zmiany?", "Zdecyduj", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    foreach (DataRow r in dt.Select("", "", DataViewRowState.Deleted))
                    {
                        // A deleted row has no current values, so only SyParam is taken from it,
                        // read from the Original version; the other fields get blank defaults.
                        CZParGlob wiersz = new CZParGlob();
                        wiersz.dataCzas = System.DateTime.Today;
                        wiersz.oper = "";
                        wiersz.lpPrezentacji = 0;
                        wiersz.naParam = "";
                        wiersz.wartoscParam = "";
                        wiersz.syParam = r["SyParam", DataRowVersion.Original].ToString();
                        wiersz.Usun();
                    }
                    foreach (DataRow r in dt.Select("", "", DataViewRowState.Added))
                    {
                        CZParGlob wiersz = CZParGlob.DataRow2CZParGlob(r);
                        wiersz.Dopisz();
                    }
                    // ModifiedCurrent selects the edited rows; each one is converted from the
                    // grid's current values and written with Update.
                    foreach (DataRow r in dt.Select("", "", DataViewRowState.ModifiedCurrent))
                    {
                        CZParGlob wiersz = CZParGlob.DataRow2CZParGlob(r);
                        wiersz.Update();
                    }
                }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, so the O.K. button goes through the same save prompt as
            // closing the window.
            this.Close();
        }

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCZParGlob));
            this.panel1 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.dgMain = new Infra.Formy.InfraFlexGrid();
            this.bds = new System.Windows.Forms.BindingSource(this.components);
            this.dsczParGlob = new DSCZParGlob();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsczParGlob)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.button1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 524);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1044, 51);
            this.panel1.TabIndex = 3;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Location = new System.Drawing.Point(955, 14);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "O.K.";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // dgMain
            // 
            this.dgMain.AllowAddNew = true;
            this.dgMain.AllowDelete = true;
            this.dgMain.AllowEditing = true;
            this.dgMain.AutoGenerateColumns = true;
            this.dgMain.AutoResize = true;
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
            this.dgMain.Size = new System.Drawing.Size(1044, 575);
            this.dgMain.StyleInfo = resources.GetString("dgMain.StyleInfo");
            this.dgMain.TabIndex = 2;
            // 
            // bds
            // 
            this.bds.DataMember = "CZParGlob";
            this.bds.DataSource = this.dsczParGlob;
            // 
            // dsczParGlob
            // 
            this.dsczParGlob.DataSetName = "DSCZParGlob";
            this.dsczParGlob.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // FrmCZParGlob
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1044, 575);
            this.Controls.Add(this.dgMain);
            this.Controls.Add(this.panel1);
            this.Name = "FrmCZParGlob";
            this.Text = "CZYNSZE Parametry globalne";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmCZParGlob_FormClosing);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsczParGlob)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
