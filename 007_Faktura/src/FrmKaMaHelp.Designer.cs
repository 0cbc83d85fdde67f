namespace Faktura
{
    partial class FrmKaMaHelp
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmKaMaHelp));
            this.btnDokumenty = new System.Windows.Forms.Button();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnPobierz = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.filterCheckBox1 = new Infra.Formy.FilterCheckBox();
            this.dg = new Infra.Formy.InfraFlexGrid();
            this.bds = new System.Windows.Forms.BindingSource(this.components);
            this.ds = new Faktura.DSMelvoniaFakt();
            this.btnZmienCeny = new System.Windows.Forms.Button();
            this.rbWszystkie = new System.Windows.Forms.RadioButton();
            this.rbNiezerowa = new System.Windows.Forms.RadioButton();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblZakMag = new System.Windows.Forms.Label();
            this.btnOdswierz = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnDokumenty
            // 
            this.btnDokumenty.Location = new System.Drawing.Point(392, 21);
            this.btnDokumenty.Name = "btnDokumenty";
            this.btnDokumenty.Size = new System.Drawing.Size(75, 23);
            this.btnDokumenty.TabIndex = 13;
            this.btnDokumenty.Text = "Dokumenty";
            this.btnDokumenty.UseVisualStyleBackColor = true;
            this.btnDokumenty.Click += new System.EventHandler(this.btnDokumenty_Click);
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(929, 21);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 10;
            this.btnAnuluj.Text = "Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // btnPobierz
            // 
            this.btnPobierz.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btnPobierz.Location = new System.Drawing.Point(848, 21);
            this.btnPobierz.Name = "btnPobierz";
            this.btnPobierz.Size = new System.Drawing.Size(75, 23);
            this.btnPobierz.TabIndex = 9;
            this.btnPobierz.Text = "Pobierz";
            this.btnPobierz.UseVisualStyleBackColor = true;
            this.btnPobierz.Click += new System.EventHandler(this.btnPobierz_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.btnOdswierz);
            this.panel1.Controls.Add(this.filterCheckBox1);
            this.panel1.Controls.Add(this.btnZmienCeny);
            this.panel1.Controls.Add(this.btnDokumenty);
            this.panel1.Controls.Add(this.rbWszystkie);
            this.panel1.Controls.Add(this.rbNiezerowa);
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Controls.Add(this.btnPobierz);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(  0,650);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1075, 72);
            this.panel1.TabIndex = 4;
            // 
            // filterCheckBox1
            // 
            this.filterCheckBox1.AutoSize = true;
            this.filterCheckBox1.Grid = this.dg;
            this.filterCheckBox1.Location = new System.Drawing.Point(10, 27);
            this.filterCheckBox1.Name = "filterCheckBox1";
            this.filterCheckBox1.Size = new System.Drawing.Size(42, 17);
            this.filterCheckBox1.TabIndex = 8;
            this.filterCheckBox1.TabStop = false;
            this.filterCheckBox1.Text = "&Filtr";
            this.filterCheckBox1.UseVisualStyleBackColor = true;
            // 
            // dg
            // 
            this.dg.AutoSearchDelay = 5D;
            this.dg.ColumnInfo = resources.GetString("dg.ColumnInfo");
            this.dg.DataSource = this.bds;
            this.dg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dg.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.dg.FiltrIgnorujKolumne = null;
            this.dg.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dg.Location = new System.Drawing.Point(  0,46);
            this.dg.Name = "dg";
            this.dg.OriginalFilter = "";
            this.dg.Rows.Count = 2;
            this.dg.Rows.DefaultSize = 19;
            this.dg.Rows.Fixed = 2;
            this.dg.Size = new System.Drawing.Size(1075, 604);
            this.dg.StyleInfo = resources.GetString("dg.StyleInfo");
            this.dg.TabIndex = 5;
            this.dg.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.dg_OwnerDrawCell);
            this.dg.DoubleClick += new System.EventHandler(this.dg_DoubleClick);
            // 
            // bds
            // 
            this.bds.DataMember = "KaMa";
            this.bds.DataSource = this.ds;
            // 
            // ds
            // 
            this.ds.DataSetName = "DSMelvoniaFakt";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // btnZmienCeny
            // 
            this.btnZmienCeny.Location = new System.Drawing.Point(473, 21);
            this.btnZmienCeny.Name = "btnZmienCeny";
            this.btnZmienCeny.Size = new System.Drawing.Size(75, 23);
            this.btnZmienCeny.TabIndex = 14;
            this.btnZmienCeny.Text = "Zmień ceny";
            this.btnZmienCeny.UseVisualStyleBackColor = true;
            this.btnZmienCeny.Click += new System.EventHandler(this.btnZmienCeny_Click);
            // 
            // rbWszystkie
            // 
            this.rbWszystkie.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.rbWszystkie.AutoSize = true;
            this.rbWszystkie.Checked = true;
            this.rbWszystkie.Location = new System.Drawing.Point(183, 37);
            this.rbWszystkie.Name = "rbWszystkie";
            this.rbWszystkie.Size = new System.Drawing.Size(112, 17);
            this.rbWszystkie.TabIndex = 12;
            this.rbWszystkie.TabStop = true;
            this.rbWszystkie.Text = "Wszystkie pozycje";
            this.rbWszystkie.UseVisualStyleBackColor = true;
            // 
            // rbNiezerowa
            // 
            this.rbNiezerowa.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.rbNiezerowa.AutoSize = true;
            this.rbNiezerowa.Location = new System.Drawing.Point(183, 17);
            this.rbNiezerowa.Name = "rbNiezerowa";
            this.rbNiezerowa.Size = new System.Drawing.Size(153, 17);
            this.rbNiezerowa.TabIndex = 11;
            this.rbNiezerowa.Text = "Pozycje z niezerową ilością";
            this.rbNiezerowa.UseVisualStyleBackColor = true;
            this.rbNiezerowa.CheckedChanged += new System.EventHandler(this.rbNiezerowa_CheckedChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblZakMag);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(  0,0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1075, 46);
            this.panel2.TabIndex = 6;
            // 
            // lblZakMag
            // 
            this.lblZakMag.AutoSize = true;
            this.lblZakMag.Location = new System.Drawing.Point(13, 13);
            this.lblZakMag.Name = "lblZakMag";
            this.lblZakMag.Size = new System.Drawing.Size(52, 13);
            this.lblZakMag.TabIndex = 0;
            this.lblZakMag.Text = "Zak/Mag";
            // 
            // btnOdswierz
            // 
            this.btnOdswierz.Image = global::Faktura.Properties.Resources.button_Edycja;
            this.btnOdswierz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOdswierz.Location = new System.Drawing.Point(640, 21);
            this.btnOdswierz.Name = "btnOdswierz";
            this.btnOdswierz.Size = new System.Drawing.Size(81, 23);
            this.btnOdswierz.TabIndex = 15;
            this.btnOdswierz.Text = "&Odświerz";
            this.btnOdswierz.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOdswierz.UseVisualStyleBackColor = true;
            this.btnOdswierz.Click += new System.EventHandler(this.btnOdswierz_Click);
            // 
            // FrmKaMaHelp
            // 
            this.AcceptButton = this.btnPobierz;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(1075, 722);
            this.Controls.Add(this.dg);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Name = "FrmKaMaHelp";
            this.Text = "Stany magazynowe";
            this.Shown += new System.EventHandler(this.FrmKaMaHelp_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private Infra.Formy.InfraFlexGrid dg;
        private System.Windows.Forms.Button btnDokumenty;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblZakMag;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnPobierz;
        private System.Windows.Forms.BindingSource bds;
        private Infra.Formy.FilterCheckBox filterCheckBox1;
        private System.Windows.Forms.Button btnZmienCeny;
        private System.Windows.Forms.RadioButton rbWszystkie;
        private System.Windows.Forms.RadioButton rbNiezerowa;
        private DSMelvoniaFakt ds;
        private System.Windows.Forms.Button btnOdswierz;
    }
}
