namespace Infra.GarmeTor.XKPSlowniki
{
    partial class FrmKPStazWymiaryDM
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmKPStazWymiaryDM));
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dgWymiary = new Infra.Formy.InfraFlexGrid();
            this.bdsWymiary = new System.Windows.Forms.BindingSource(this.components);
            this.dsWymiary = new Infra.GarmeTor.XKPSlowniki.DSKPStazWymiary();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnUsun = new System.Windows.Forms.Button();
            this.btnZmien = new System.Windows.Forms.Button();
            this.btnDopisz = new System.Windows.Forms.Button();
            this.btnAutomat = new System.Windows.Forms.Button();
            this.btnKopiuj = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.txtNazwaTabeli = new Infra.Formy.InfraTextBox();
            this.txtNumerTabeli = new System.Windows.Forms.TextBox();
            this.ideDataZmiany = new Infra.Formy.InfraDateEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pskRodzajStazu = new Infra.Formy.ProstySlownikKontrolka();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.walForma = new Infra.Formy.WalidacjaFormy(this.components);
            this.panel1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgWymiary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsWymiary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsWymiary)).BeginInit();
            this.panel5.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazwaTabeli)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ideDataZmiany)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(494, 379);
            this.panel1.TabIndex = 0;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.groupBox1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 86);
            this.panel4.Name = "panel4";
            this.panel4.Padding = new System.Windows.Forms.Padding(8);
            this.panel4.Size = new System.Drawing.Size(494, 293);
            this.panel4.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dgWymiary);
            this.groupBox1.Controls.Add(this.panel5);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(478, 277);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Wymiary stażu";
            // 
            // dgWymiary
            // 
            this.dgWymiary.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.dgWymiary.AutoSearchDelay = 5D;
            this.dgWymiary.ColumnInfo = resources.GetString("dgWymiary.ColumnInfo");
            this.dgWymiary.DataSource = this.bdsWymiary;
            this.dgWymiary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgWymiary.ExtendLastCol = false;
            this.dgWymiary.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dgWymiary.Location = new System.Drawing.Point(3, 16);
            this.dgWymiary.Name = "dgWymiary";
            this.dgWymiary.OriginalFilter = "";
            this.dgWymiary.Rows.Count = 2;
            this.dgWymiary.Rows.DefaultSize = 17;
            this.dgWymiary.Rows.Fixed = 2;
            this.dgWymiary.ShowSort = false;
            this.dgWymiary.Size = new System.Drawing.Size(472, 223);
            this.dgWymiary.StyleInfo = resources.GetString("dgWymiary.StyleInfo");
            this.dgWymiary.TabIndex = 0;
            // 
            // bdsWymiary
            // 
            this.bdsWymiary.DataMember = "KPStazTWymiary";
            this.bdsWymiary.DataSource = this.dsWymiary;
            this.bdsWymiary.Filter = "";
            this.bdsWymiary.CurrentChanged += new System.EventHandler(this.bdsWymiary_CurrentChanged);
            // 
            // dsWymiary
            // 
            this.dsWymiary.DataSetName = "DSKPStazWymiary";
            this.dsWymiary.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.btnUsun);
            this.panel5.Controls.Add(this.btnZmien);
            this.panel5.Controls.Add(this.btnDopisz);
            this.panel5.Controls.Add(this.btnAutomat);
            this.panel5.Controls.Add(this.btnKopiuj);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel5.Location = new System.Drawing.Point(3, 239);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(472, 35);
            this.panel5.TabIndex = 1;
            // 
            // btnUsun
            // 
            this.btnUsun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUsun.Image = global::Infra.GarmeTor.Properties.Resources.Usuwanie;
            this.btnUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnUsun.Location = new System.Drawing.Point(380, 6);
            this.btnUsun.Name = "btnUsun";
            this.btnUsun.Size = new System.Drawing.Size(89, 23);
            this.btnUsun.TabIndex = 4;
            this.btnUsun.Text = "&Usuń";
            this.btnUsun.UseVisualStyleBackColor = true;
            this.btnUsun.Click += new System.EventHandler(this.btnUsun_Click);
            // 
            // btnZmien
            // 
            this.btnZmien.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnZmien.Image = global::Infra.GarmeTor.Properties.Resources.Modyfikacja;
            this.btnZmien.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnZmien.Location = new System.Drawing.Point(285, 6);
            this.btnZmien.Name = "btnZmien";
            this.btnZmien.Size = new System.Drawing.Size(89, 23);
            this.btnZmien.TabIndex = 3;
            this.btnZmien.Text = "&Zmień";
            this.btnZmien.UseVisualStyleBackColor = true;
            this.btnZmien.Click += new System.EventHandler(this.btnZmien_Click);
            // 
            // btnDopisz
            // 
            this.btnDopisz.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDopisz.Image = global::Infra.GarmeTor.Properties.Resources.Dopisywanie;
            this.btnDopisz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDopisz.Location = new System.Drawing.Point(190, 6);
            this.btnDopisz.Name = "btnDopisz";
            this.btnDopisz.Size = new System.Drawing.Size(89, 23);
            this.btnDopisz.TabIndex = 2;
            this.btnDopisz.Text = "&Dopisz";
            this.btnDopisz.UseVisualStyleBackColor = true;
            this.btnDopisz.Click += new System.EventHandler(this.btnDopisz_Click);
            // 
            // btnAutomat
            // 
            this.btnAutomat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAutomat.Image = global::Infra.GarmeTor.Properties.Resources.generuj;
            this.btnAutomat.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAutomat.Location = new System.Drawing.Point(95, 6);
            this.btnAutomat.Name = "btnAutomat";
            this.btnAutomat.Size = new System.Drawing.Size(89, 23);
            this.btnAutomat.TabIndex = 1;
            this.btnAutomat.Text = "&Automat";
            this.btnAutomat.UseVisualStyleBackColor = true;
            this.btnAutomat.Click += new System.EventHandler(this.btnAutomat_Click);
            // 
            // btnKopiuj
            // 
            this.btnKopiuj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnKopiuj.Image = global::Infra.GarmeTor.Properties.Resources.otworz;
            this.btnKopiuj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnKopiuj.Location = new System.Drawing.Point(0, 6);
            this.btnKopiuj.Name = "btnKopiuj";
            this.btnKopiuj.Size = new System.Drawing.Size(89, 23);
            this.btnKopiuj.TabIndex = 0;
            this.btnKopiuj.Text = "&Kopiuj";
            this.btnKopiuj.UseVisualStyleBackColor = true;
            this.btnKopiuj.Click += new System.EventHandler(this.btnKopiuj_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.txtNazwaTabeli);
            this.panel3.Controls.Add(this.txtNumerTabeli);
            this.panel3.Controls.Add(this.ideDataZmiany);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.pskRodzajStazu);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(494, 86);
            this.panel3.TabIndex = 0;
            // 
            // txtNazwaTabeli
            // 
            this.txtNazwaTabeli._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNazwaTabeli._NazwaPola = "Nazwa tabeli";
            this.txtNazwaTabeli._PoleWymagane = true;
            this.txtNazwaTabeli._PowiekszajPierwszaLitere = false;
            this.txtNazwaTabeli.EditMask = null;
            this.txtNazwaTabeli.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNazwaTabeli.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNazwaTabeli.ErrorInfo.ShowErrorMessage = false;
            this.txtNazwaTabeli.Location = new System.Drawing.Point(174, 32);
            this.txtNazwaTabeli.Name = "txtNazwaTabeli";
            this.txtNazwaTabeli.NullText = null;
            this.txtNazwaTabeli.Size = new System.Drawing.Size(344, 20);
            this.txtNazwaTabeli.TabIndex = 4;
            this.txtNazwaTabeli.Tag = null;
            this.txtNazwaTabeli.Value = "";
            // 
            // txtNumerTabeli
            // 
            this.txtNumerTabeli.Location = new System.Drawing.Point(126, 32);
            this.txtNumerTabeli.Name = "txtNumerTabeli";
            this.txtNumerTabeli.ReadOnly = true;
            this.txtNumerTabeli.Size = new System.Drawing.Size(42, 20);
            this.txtNumerTabeli.TabIndex = 3;
            this.txtNumerTabeli.TabStop = false;
            // 
            // ideDataZmiany
            // 
            this.ideDataZmiany._NazwaPola = "Data zmiany";
            this.ideDataZmiany._Wymagane = true;
            this.ideDataZmiany.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.ideDataZmiany.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
            this.ideDataZmiany.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.ideDataZmiany.EmptyAsNull = true;
            this.ideDataZmiany.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDateLongTime;
            this.ideDataZmiany.Location = new System.Drawing.Point(126, 58);
            this.ideDataZmiany.Name = "ideDataZmiany";
            this.ideDataZmiany.Size = new System.Drawing.Size(137, 20);
            this.ideDataZmiany.TabIndex = 6;
            this.ideDataZmiany.Tag = null;
            this.ideDataZmiany._CustomValidation += new Infra.Formy.ValidateControl(this.ideDataZmiany__CustomValidation);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 61);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Data zmiany:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(108, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Numer i nazwa tabeli:";
            // 
            // pskRodzajStazu
            // 
            this.pskRodzajStazu._MaskaInfra = false;
            this.pskRodzajStazu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pskRodzajStazu.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.pskRodzajStazu.CzlonPo = "";
            this.pskRodzajStazu.CzlonPrzed = "";
            this.pskRodzajStazu.EditMask = null;
            this.pskRodzajStazu.KlasaDziedzinowa = "Infra.GarmeTor.XKPSlowniki.KPStazNaglowki";
            this.pskRodzajStazu.Location = new System.Drawing.Point(126, 6);
            this.pskRodzajStazu.MaxLength = 32767;
            this.pskRodzajStazu.Name = "pskRodzajStazu";
            this.pskRodzajStazu.NullText = null;
            this.pskRodzajStazu.PlikDLL = "GarmeTor.dll";
            this.pskRodzajStazu.ReadOnly = true;
            this.pskRodzajStazu.Size = new System.Drawing.Size(356, 20);
            this.pskRodzajStazu.StosunekDlugosci = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.pskRodzajStazu.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskRodzajStazu.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskRodzajStazu.TabIndex = 1;
            this.pskRodzajStazu.TabStop = false;
            this.pskRodzajStazu.Wartosc = null;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Rodzaj stażu:";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnAnuluj);
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Controls.Add(this.infraFormExtender1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 379);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(494, 36);
            this.panel2.TabIndex = 1;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Image = global::Infra.GarmeTor.Properties.Resources.button_Anuluj;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(391, 6);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(91, 23);
            this.btnAnuluj.TabIndex = 1;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Image = global::Infra.GarmeTor.Properties.Resources.button_OK;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.Location = new System.Drawing.Point(294, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(91, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Location = new System.Drawing.Point(21, 9);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 2;
            this.infraFormExtender1.TabStop = false;
            // 
            // walForma
            // 
            this.walForma.Forma = null;
            this.walForma._CustomValidation += new Infra.Formy.ValidateControl(this.walForma__CustomValidation);
            // 
            // FrmKPStazWymiaryDM
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(494, 415);
            this.ControlBox = false;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmKPStazWymiaryDM";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Tabela wymiaru stażu - ";
            this.Load += new System.EventHandler(this.FrmKPStazWymiaryDM_Load);
            this.Shown += new System.EventHandler(this.FrmKPStazWymiaryDM_Shown);
            this.panel1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgWymiary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsWymiary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsWymiary)).EndInit();
            this.panel5.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNazwaTabeli)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ideDataZmiany)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infra.Bezpieczenstwo.Uprawnienia upr;
        private CtrlKPSlStaz cntrl;
        private KPStazNaglowki stazNaglowek;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Panel panel3;
        private Infra.Formy.ProstySlownikKontrolka pskRodzajStazu;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.GroupBox groupBox1;
        private Infra.Formy.InfraDateEdit ideDataZmiany;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.BindingSource bdsWymiary;
        private DSKPStazWymiary dsWymiary;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button btnUsun;
        private System.Windows.Forms.Button btnZmien;
        private System.Windows.Forms.Button btnDopisz;
        private System.Windows.Forms.Button btnAutomat;
        private System.Windows.Forms.Button btnKopiuj;
        private Infra.Formy.InfraFlexGrid dgWymiary;
        private Infra.Formy.InfraFormExtender infraFormExtender1;
        private Infra.Formy.InfraTextBox txtNazwaTabeli;
        private System.Windows.Forms.TextBox txtNumerTabeli;
        private Infra.Formy.WalidacjaFormy walForma;
    }
}
