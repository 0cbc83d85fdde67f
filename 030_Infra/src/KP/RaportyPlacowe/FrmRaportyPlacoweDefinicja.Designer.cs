namespace Infra.KP.RaportyPlacowe {
    partial class FrmRaportyPlacoweDefinicja {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRaportyPlacoweDefinicja));
			this.panel1 = new System.Windows.Forms.Panel();
			this.chkPrywatny = new System.Windows.Forms.CheckBox();
			this.txtTytul = new Infra.Formy.InfraTextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
			this.btnAnuluj = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.panel3 = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.dgKolumny = new Infra.Formy.InfraFlexGrid();
			this.bds = new System.Windows.Forms.BindingSource(this.components);
			this.ds = new Infra.KP.RaportyPlacowe.DSRaportyPlacoweDefinicja();
			this.panel4 = new System.Windows.Forms.Panel();
			this.btnUsunKolumne = new System.Windows.Forms.Button();
			this.btnZmienKolumne = new System.Windows.Forms.Button();
			this.btnDopiszKolumne = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtTytul)).BeginInit();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgKolumny)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
			this.panel4.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.chkPrywatny);
			this.panel1.Controls.Add(this.txtTytul);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(764, 63);
			this.panel1.TabIndex = 0;
			// 
			// chkPrywatny
			// 
			this.chkPrywatny.AutoSize = true;
			this.chkPrywatny.Location = new System.Drawing.Point(62, 39);
			this.chkPrywatny.Name = "chkPrywatny";
			this.chkPrywatny.Size = new System.Drawing.Size(146, 17);
			this.chkPrywatny.TabIndex = 5;
			this.chkPrywatny.Text = "&raport prywatny operatora";
			this.chkPrywatny.UseVisualStyleBackColor = true;
			// 
			// txtTytul
			// 
			this.txtTytul._ErrorText = "Proszę wypełnić poprawną wartością.";
			this.txtTytul._NazwaPola = "Tytuł";
			this.txtTytul._PoleWymagane = true;
			this.txtTytul._PowiekszajPierwszaLitere = false;
			this.txtTytul.EditMask = null;
			this.txtTytul.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
			this.txtTytul.ErrorInfo.ErrorMessageCaption = "Błąd maski";
			this.txtTytul.ErrorInfo.ShowErrorMessage = false;
			this.txtTytul.Location = new System.Drawing.Point(62, 13);
			this.txtTytul.MaxLength = 80;
			this.txtTytul.Name = "txtTytul";
			this.txtTytul.NullText = null;
			this.txtTytul.Size = new System.Drawing.Size(677, 20);
			this.txtTytul.TabIndex = 4;
			this.txtTytul.Tag = null;
			this.txtTytul.Value = "";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(13, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(34, 13);
			this.label1.TabIndex = 3;
			this.label1.Text = "Tytył:";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.infraFormExtender1);
			this.panel2.Controls.Add(this.btnAnuluj);
			this.panel2.Controls.Add(this.btnOK);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Location = new System.Drawing.Point(0, 411);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(764, 37);
			this.panel2.TabIndex = 2;
			// 
			// infraFormExtender1
			// 
			this.infraFormExtender1.Location = new System.Drawing.Point(16, 13);
			this.infraFormExtender1.Name = "infraFormExtender1";
			this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
			this.infraFormExtender1.SupressKeyEvents = false;
			this.infraFormExtender1.TabIndex = 2;
			this.infraFormExtender1.TabStop = false;
			// 
			// btnAnuluj
			// 
			this.btnAnuluj.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnAnuluj.Image = global::Infra.KP.Properties.Resources.button_Anuluj;
			this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnAnuluj.Location = new System.Drawing.Point(672, 6);
			this.btnAnuluj.Name = "btnAnuluj";
			this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
			this.btnAnuluj.TabIndex = 1;
			this.btnAnuluj.Text = "&Anuluj";
			this.btnAnuluj.UseVisualStyleBackColor = true;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnOK.Image = global::Infra.KP.Properties.Resources.button_OK;
			this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnOK.Location = new System.Drawing.Point(591, 6);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "&OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.groupBox1);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(0, 63);
			this.panel3.Name = "panel3";
			this.panel3.Padding = new System.Windows.Forms.Padding(8);
			this.panel3.Size = new System.Drawing.Size(764, 348);
			this.panel3.TabIndex = 1;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.dgKolumny);
			this.groupBox1.Controls.Add(this.panel4);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.Location = new System.Drawing.Point(8, 8);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(748, 332);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Kolumny";
			// 
			// dgKolumny
			// 
			this.dgKolumny.AutoSearchDelay = 5;
			this.dgKolumny.ColumnInfo = resources.GetString("dgKolumny.ColumnInfo");
			this.dgKolumny.DataSource = this.bds;
			this.dgKolumny.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dgKolumny.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
			this.dgKolumny.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.dgKolumny.Location = new System.Drawing.Point(3, 16);
			this.dgKolumny.Name = "dgKolumny";
			this.dgKolumny.OriginalFilter = "";
			this.dgKolumny.Rows.Count = 2;
			this.dgKolumny.Rows.DefaultSize = 17;
			this.dgKolumny.Rows.Fixed = 2;
			this.dgKolumny.Size = new System.Drawing.Size(742, 278);
			this.dgKolumny.StyleInfo = resources.GetString("dgKolumny.StyleInfo");
			this.dgKolumny.TabIndex = 0;
			this.dgKolumny.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.dgKolumny_OwnerDrawCell);
			// 
			// bds
			// 
			this.bds.DataMember = "KPRaportyKolumny";
			this.bds.DataSource = this.ds;
			this.bds.Filter = "";
			this.bds.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.bds_ListChanged);
			// 
			// ds
			// 
			this.ds.DataSetName = "DSRaportyPlacoweDefinicja";
			this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.btnUsunKolumne);
			this.panel4.Controls.Add(this.btnZmienKolumne);
			this.panel4.Controls.Add(this.btnDopiszKolumne);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel4.Location = new System.Drawing.Point(3, 294);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(742, 35);
			this.panel4.TabIndex = 1;
			// 
			// btnUsunKolumne
			// 
			this.btnUsunKolumne.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnUsunKolumne.Image = global::Infra.KP.Properties.Resources.Usuwanie;
			this.btnUsunKolumne.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnUsunKolumne.Location = new System.Drawing.Point(661, 6);
			this.btnUsunKolumne.Name = "btnUsunKolumne";
			this.btnUsunKolumne.Size = new System.Drawing.Size(75, 23);
			this.btnUsunKolumne.TabIndex = 2;
			this.btnUsunKolumne.Text = "&Usuń";
			this.btnUsunKolumne.UseVisualStyleBackColor = true;
			this.btnUsunKolumne.Click += new System.EventHandler(this.btnUsunKolumne_Click);
			// 
			// btnZmienKolumne
			// 
			this.btnZmienKolumne.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnZmienKolumne.Image = global::Infra.KP.Properties.Resources.Modyfikacja;
			this.btnZmienKolumne.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnZmienKolumne.Location = new System.Drawing.Point(580, 6);
			this.btnZmienKolumne.Name = "btnZmienKolumne";
			this.btnZmienKolumne.Size = new System.Drawing.Size(75, 23);
			this.btnZmienKolumne.TabIndex = 1;
			this.btnZmienKolumne.Text = "&Zmień";
			this.btnZmienKolumne.UseVisualStyleBackColor = true;
			this.btnZmienKolumne.Click += new System.EventHandler(this.btnZmienKolumne_Click);
			// 
			// btnDopiszKolumne
			// 
			this.btnDopiszKolumne.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			this.btnDopiszKolumne.Image = global::Infra.KP.Properties.Resources.Dopisywanie;
			this.btnDopiszKolumne.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnDopiszKolumne.Location = new System.Drawing.Point(499, 6);
			this.btnDopiszKolumne.Name = "btnDopiszKolumne";
			this.btnDopiszKolumne.Size = new System.Drawing.Size(75, 23);
			this.btnDopiszKolumne.TabIndex = 0;
			this.btnDopiszKolumne.Text = "&Dopisz";
			this.btnDopiszKolumne.UseVisualStyleBackColor = true;
			this.btnDopiszKolumne.Click += new System.EventHandler(this.btnDopiszKolumne_Click);
			// 
			// FrmRaportyPlacoweDefinicja
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnAnuluj;
			this.ClientSize = new System.Drawing.Size(764, 448);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panel2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmRaportyPlacoweDefinicja";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Raport płacowy - definicja";
			this.Load += new System.EventHandler(this.FrmRaportyPlacoweDefinicja_Load);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtTytul)).EndInit();
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgKolumny)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
			this.panel4.ResumeLayout(false);
			this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.CheckBox chkPrywatny;
        private Infra.Formy.InfraTextBox txtTytul;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.GroupBox groupBox1;
        private Infra.Formy.InfraFlexGrid dgKolumny;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Button btnUsunKolumne;
        private System.Windows.Forms.Button btnZmienKolumne;
        private System.Windows.Forms.Button btnDopiszKolumne;
        private Infra.Formy.InfraFormExtender infraFormExtender1;
        private System.Windows.Forms.BindingSource bds;
        private DSRaportyPlacoweDefinicja ds;
    }
}
