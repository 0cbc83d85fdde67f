namespace Infra.KP.ListaPlac.Rejestr
{
    partial class FrmKPLpWyborOsob
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmKPLpWyborOsob));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnZaznaczOdzancz = new System.Windows.Forms.Button();
            this.filterCheckBox1 = new Infra.Formy.FilterCheckBox();
            this.dgOsoby = new Infra.Formy.InfraFlexGrid();
            this.bds = new System.Windows.Forms.BindingSource(this.components);
            this.ds = new Infra.KP.ListaPlac.Rejestr.DSKPLpWyborOsob();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtKomorkaFiltr = new System.Windows.Forms.TextBox();
            this.lblKomorkaFiltr = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbGrupaUmow = new System.Windows.Forms.ComboBox();
            this.cmbStatusOsob = new System.Windows.Forms.ComboBox();
            this.chkTylkoOsobyZLP = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtNazwaListy = new System.Windows.Forms.TextBox();
            this.txtNrListy = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtRejestrLP = new System.Windows.Forms.TextBox();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgOsoby)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.btnZaznaczOdzancz);
            this.panel1.Controls.Add(this.filterCheckBox1);
            this.panel1.Controls.Add(this.infraFormExtender1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 457);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(895, 35);
            this.panel1.TabIndex = 1;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Image = Infra.KP.Properties.Resources.button_Anuluj;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(808, 6);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 3;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Image = Infra.KP.Properties.Resources.button_OK;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.Location = new System.Drawing.Point(727, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnZaznaczOdzancz
            // 
            this.btnZaznaczOdzancz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZaznaczOdzancz.Location = new System.Drawing.Point(546, 6);
            this.btnZaznaczOdzancz.Name = "btnZaznaczOdzancz";
            this.btnZaznaczOdzancz.Size = new System.Drawing.Size(175, 23);
            this.btnZaznaczOdzancz.TabIndex = 1;
            this.btnZaznaczOdzancz.Text = "&Zaznacz / odznacz wszystko";
            this.btnZaznaczOdzancz.UseVisualStyleBackColor = true;
            this.btnZaznaczOdzancz.Click += new System.EventHandler(this.btnZaznaczOdzancz_Click);
            // 
            // filterCheckBox1
            // 
            this.filterCheckBox1.AutoSize = true;
            this.filterCheckBox1.Grid = this.dgOsoby;
            this.filterCheckBox1.Location = new System.Drawing.Point(12, 10);
            this.filterCheckBox1.Name = "filterCheckBox1";
            this.filterCheckBox1.Size = new System.Drawing.Size(42, 17);
            this.filterCheckBox1.TabIndex = 0;
            this.filterCheckBox1.TabStop = false;
            this.filterCheckBox1.Text = "&Filtr";
            this.filterCheckBox1.UseVisualStyleBackColor = true;
            // 
            // dgOsoby
            // 
            this.dgOsoby._TabTylkoPoEdytowalnych = true;
            this.dgOsoby.AllowEditing = true;
            this.dgOsoby.AutoSearchDelay = 5D;
            this.dgOsoby.ColumnInfo = resources.GetString("dgOsoby.ColumnInfo");
            this.dgOsoby.DataSource = this.bds;
            this.dgOsoby.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgOsoby.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgOsoby.Location = new System.Drawing.Point(0, 3);
            this.dgOsoby.Name = "dgOsoby";
            this.dgOsoby.OriginalFilter = "";
            this.dgOsoby.Rows.Count = 2;
            this.dgOsoby.Rows.DefaultSize = 17;
            this.dgOsoby.Rows.Fixed = 2;
            this.dgOsoby.Size = new System.Drawing.Size(879, 327);
            this.dgOsoby.StyleInfo = resources.GetString("dgOsoby.StyleInfo");
            this.dgOsoby.TabIndex = 1;
            // 
            // bds
            // 
            this.bds.DataMember = "WyborOsob";
            this.bds.DataSource = this.ds;
            this.bds.Filter = "";
            // 
            // ds
            // 
            this.ds.DataSetName = "DSKPLpWyborOsob";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Location = new System.Drawing.Point(60, 11);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 4;
            this.infraFormExtender1.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(8);
            this.panel2.Size = new System.Drawing.Size(895, 457);
            this.panel2.TabIndex = 0;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel4);
            this.panel3.Controls.Add(this.groupBox2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(8, 58);
            this.panel3.Name = "panel3";
            this.panel3.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.panel3.Size = new System.Drawing.Size(879, 391);
            this.panel3.TabIndex = 1;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.dgOsoby);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 61);
            this.panel4.Name = "panel4";
            this.panel4.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.panel4.Size = new System.Drawing.Size(879, 330);
            this.panel4.TabIndex = 2;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtKomorkaFiltr);
            this.groupBox2.Controls.Add(this.lblKomorkaFiltr);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.cmbGrupaUmow);
            this.groupBox2.Controls.Add(this.cmbStatusOsob);
            this.groupBox2.Controls.Add(this.chkTylkoOsobyZLP);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(0, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(879, 58);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Lista osobowa do wyboru";
            // 
            // txtKomorkaFiltr
            // 
            this.txtKomorkaFiltr.Location = new System.Drawing.Point(757, 22);
            this.txtKomorkaFiltr.Name = "txtKomorkaFiltr";
            this.txtKomorkaFiltr.ReadOnly = true;
            this.txtKomorkaFiltr.Size = new System.Drawing.Size(107, 20);
            this.txtKomorkaFiltr.TabIndex = 6;
            this.txtKomorkaFiltr.TabStop = false;
            // 
            // lblKomorkaFiltr
            // 
            this.lblKomorkaFiltr.AutoSize = true;
            this.lblKomorkaFiltr.Location = new System.Drawing.Point(699, 26);
            this.lblKomorkaFiltr.Name = "lblKomorkaFiltr";
            this.lblKomorkaFiltr.Size = new System.Drawing.Size(52, 13);
            this.lblKomorkaFiltr.TabIndex = 5;
            this.lblKomorkaFiltr.Text = "Komórka:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(163, 26);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(66, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Status osób:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(470, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Grupa umów:";
            // 
            // cmbGrupaUmow
            // 
            this.cmbGrupaUmow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGrupaUmow.FormattingEnabled = true;
            this.cmbGrupaUmow.Location = new System.Drawing.Point(546, 23);
            this.cmbGrupaUmow.Name = "cmbGrupaUmow";
            this.cmbGrupaUmow.Size = new System.Drawing.Size(145, 21);
            this.cmbGrupaUmow.TabIndex = 2;
            this.cmbGrupaUmow.SelectedIndexChanged += new System.EventHandler(this.cmbGrupaUmow_SelectedIndexChanged);
            // 
            // cmbStatusOsob
            // 
            this.cmbStatusOsob.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbStatusOsob.FormattingEnabled = true;
            this.cmbStatusOsob.Location = new System.Drawing.Point(235, 23);
            this.cmbStatusOsob.Name = "cmbStatusOsob";
            this.cmbStatusOsob.Size = new System.Drawing.Size(229, 21);
            this.cmbStatusOsob.TabIndex = 1;
            this.cmbStatusOsob.SelectedIndexChanged += new System.EventHandler(this.cmbStatusOsob_SelectedIndexChanged);
            // 
            // chkTylkoOsobyZLP
            // 
            this.chkTylkoOsobyZLP.AutoSize = true;
            this.chkTylkoOsobyZLP.Location = new System.Drawing.Point(6, 25);
            this.chkTylkoOsobyZLP.Name = "chkTylkoOsobyZLP";
            this.chkTylkoOsobyZLP.Size = new System.Drawing.Size(136, 17);
            this.chkTylkoOsobyZLP.TabIndex = 0;
            this.chkTylkoOsobyZLP.Text = "&Tylko osoby z listy płac";
            this.chkTylkoOsobyZLP.UseVisualStyleBackColor = true;
            this.chkTylkoOsobyZLP.CheckedChanged += new System.EventHandler(this.chkTylkoOsobyZLP_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtNazwaListy);
            this.groupBox1.Controls.Add(this.txtNrListy);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtRejestrLP);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(879, 50);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Wybrana lista płac";
            // 
            // txtNazwaListy
            // 
            this.txtNazwaListy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNazwaListy.Location = new System.Drawing.Point(332, 19);
            this.txtNazwaListy.Name = "txtNazwaListy";
            this.txtNazwaListy.ReadOnly = true;
            this.txtNazwaListy.Size = new System.Drawing.Size(532, 20);
            this.txtNazwaListy.TabIndex = 3;
            this.txtNazwaListy.TabStop = false;
            // 
            // txtNrListy
            // 
            this.txtNrListy.Location = new System.Drawing.Point(210, 19);
            this.txtNrListy.Name = "txtNrListy";
            this.txtNrListy.ReadOnly = true;
            this.txtNrListy.Size = new System.Drawing.Size(116, 20);
            this.txtNrListy.TabIndex = 2;
            this.txtNrListy.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(163, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Nr listy:";
            // 
            // txtRejestrLP
            // 
            this.txtRejestrLP.Location = new System.Drawing.Point(6, 19);
            this.txtRejestrLP.Name = "txtRejestrLP";
            this.txtRejestrLP.ReadOnly = true;
            this.txtRejestrLP.Size = new System.Drawing.Size(151, 20);
            this.txtRejestrLP.TabIndex = 0;
            this.txtRejestrLP.TabStop = false;
            // 
            // FrmKPLpWyborOsob
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(895, 492);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmKPLpWyborOsob";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Wybór osób do aktualizacji listy płac";
            this.Load += new System.EventHandler(this.FrmKPLpWyborOsob_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgOsoby)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnZaznaczOdzancz;
        private Infra.Formy.FilterCheckBox filterCheckBox1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox cmbGrupaUmow;
        private System.Windows.Forms.ComboBox cmbStatusOsob;
        private System.Windows.Forms.CheckBox chkTylkoOsobyZLP;
        private System.Windows.Forms.TextBox txtNazwaListy;
        private System.Windows.Forms.TextBox txtNrListy;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtRejestrLP;
        private Infra.Formy.InfraFlexGrid dgOsoby;
        private System.Windows.Forms.Panel panel4;
        private Infra.Formy.InfraFormExtender infraFormExtender1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.BindingSource bds;
        private DSKPLpWyborOsob ds;
        private System.Windows.Forms.TextBox txtKomorkaFiltr;
        private System.Windows.Forms.Label lblKomorkaFiltr;
    }
}
