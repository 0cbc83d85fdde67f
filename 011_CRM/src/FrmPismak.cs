/*
 * Lets the user pick an XNagObEw record in a drop-down and view its related XSlKth rows in an
 * editable grid, then opens a Word printout form over the whole dataset. The grid follows the
 * drop-down because bdsKth is bound to the XNagObEw_XSlKth relation through bdsXNagObEw. Data
 * arrives only when the form is first shown, through the CntrlPismak passed in.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Bazy;
using Infra.Standardy;
using Infra.Formy;

namespace CRM
{
    public class FrmPismak : Form
    {
        private Uprawnienia upr;
        private Button btnAnuluj;
        private Button btnOk;
        private ComboBox cbXNagObEw;
        private CntrlPismak cntrl;
        private IContainer components;
        private Label label17;
        private Panel panel1;
        private Panel panel2;
        private CheckBox checkFiltr;
        private BindingSource bdsXNagObEw;
        private InfraFormExtender ifeExtender;
        private BindingSource bdsUrzad;
        private BindingSource bdsKth;
        private Faktura.DSXSlKth dsxSlKth;
        private InfraFlexGrid dgMain;

        internal FrmPismak(Uprawnienia pUpr, CntrlPismak pCntrl)
        {
            InitializeComponent();
            ifeExtender.ExtendForm();
            upr = pUpr;
            cntrl = pCntrl;
        }

        private void FrmPismak_Shown(object sender, EventArgs e)
        {
            cntrl.GetDataXNagObEwXSlKth(dsxSlKth);             
            // Mono binds a relation over a BindingSource only once the parent has rows: bound again after the load.
            bdsKth.DataMember = "";
            bdsKth.DataMember = "XNagObEw_XSlKth";
            // Setting index 0 throws if the load returned no XNagObEw rows; otherwise it makes the
            // grid show the first record's rows.
            cbXNagObEw.SelectedIndex = 0;  
        }

        private void checkFiltr_CheckedChanged(object sender, EventArgs e)
        {
            dgMain._WidocznyWierszFiltra = checkFiltr.Checked;  
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The earlier window state is saved so the form returns to it after the print form
            // closes, whether it was normal or maximized.
            FormWindowState state1 = WindowState;
            WindowState = FormWindowState.Minimized;

            // The print form receives the whole dataset, including edits made in the grid.
            using (FrmWydrukWord frmWydruku = new FrmWydrukWord(upr, dsxSlKth))
            {
                frmWydruku.ShowDialog();
            }

            WindowState = state1;

        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            Close();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPismak));
            this.label17 = new System.Windows.Forms.Label();
            this.bdsXNagObEw = new System.Windows.Forms.BindingSource(this.components);
            this.dsxSlKth = new Faktura.DSXSlKth();
            this.bdsKth = new System.Windows.Forms.BindingSource(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.checkFiltr = new System.Windows.Forms.CheckBox();
            this.ifeExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.cbXNagObEw = new System.Windows.Forms.ComboBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.dgMain = new Infra.Formy.InfraFlexGrid();
            ((System.ComponentModel.ISupportInitialize)(this.bdsXNagObEw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsxSlKth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsKth)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).BeginInit();
            this.SuspendLayout();
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(26, 11);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(64, 13);
            this.label17.TabIndex = 21;
            this.label17.Text = "Kontrahenci";
            // 
            // bdsXNagObEw
            // 
            this.bdsXNagObEw.DataMember = "XNagObEw";
            this.bdsXNagObEw.DataSource = this.dsxSlKth;
            // 
            // dsxSlKth
            // 
            this.dsxSlKth.DataSetName = "DSXSlKth";
            this.dsxSlKth.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // bdsKth
            // 
            this.bdsKth.DataMember = "XNagObEw_XSlKth";
            this.bdsKth.DataSource = this.bdsXNagObEw;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.checkFiltr);
            this.panel1.Controls.Add(this.ifeExtender);
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 604);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1105, 48);
            this.panel1.TabIndex = 27;
            // 
            // checkFiltr
            // 
            this.checkFiltr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkFiltr.AutoSize = true;
            this.checkFiltr.Location = new System.Drawing.Point(38, 13);
            this.checkFiltr.Name = "checkFiltr";
            this.checkFiltr.Size = new System.Drawing.Size(42, 17);
            this.checkFiltr.TabIndex = 19;
            this.checkFiltr.Text = "Filtr";
            this.checkFiltr.UseVisualStyleBackColor = true;
            this.checkFiltr.CheckedChanged += new System.EventHandler(this.checkFiltr_CheckedChanged);
            // 
            // ifeExtender
            // 
            this.ifeExtender.Location = new System.Drawing.Point(12, 26);
            this.ifeExtender.Name = "ifeExtender";
            this.ifeExtender.Size = new System.Drawing.Size(446, 18);
            this.ifeExtender.SupressKeyEvents = false;
            this.ifeExtender.TabIndex = 15;
            this.ifeExtender.TabStop = false;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(1014, 9);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 18;
            this.btnAnuluj.Text = "&Powrót";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(933, 9);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 17;
            this.btnOk.Text = "&OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // cbXNagObEw
            // 
            this.cbXNagObEw.DataSource = this.bdsXNagObEw;
            this.cbXNagObEw.DisplayMember = "NzSlow";
            this.cbXNagObEw.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbXNagObEw.FormattingEnabled = true;
            this.cbXNagObEw.Location = new System.Drawing.Point(161, 8);
            this.cbXNagObEw.Name = "cbXNagObEw";
            this.cbXNagObEw.Size = new System.Drawing.Size(277, 21);
            this.cbXNagObEw.TabIndex = 1;
            this.cbXNagObEw.ValueMember = "SySlow";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.label17);
            this.panel2.Controls.Add(this.cbXNagObEw);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1105, 41);
            this.panel2.TabIndex = 26;
            // 
            // dgMain
            // 
            this.dgMain.AllowEditing = true;
            this.dgMain.AutoSearchDelay = 5D;
            this.dgMain.ColumnInfo = resources.GetString("dgMain.ColumnInfo");
            this.dgMain.DataSource = this.bdsKth;
            this.dgMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgMain.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.dgMain.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgMain.Location = new System.Drawing.Point(0, 41);
            this.dgMain.Name = "dgMain";
            this.dgMain.OriginalFilter = "";
            this.dgMain.Rows.Count = 2;
            this.dgMain.Rows.DefaultSize = 17;
            this.dgMain.Rows.Fixed = 2;
            this.dgMain.Size = new System.Drawing.Size(1105, 563);
            this.dgMain.StyleInfo = resources.GetString("dgMain.StyleInfo");
            this.dgMain.TabIndex = 28;
            // 
            // FrmPismak
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(1105, 652);
            this.Controls.Add(this.dgMain);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Name = "FrmPismak";
            this.Text = "Pismak";
            this.Shown += new System.EventHandler(this.FrmPismak_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.bdsXNagObEw)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsxSlKth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsKth)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgMain)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
