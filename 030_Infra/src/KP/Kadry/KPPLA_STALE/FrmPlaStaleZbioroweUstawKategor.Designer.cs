namespace Infra.KP.Kadry.KPPLA_STALE
{
    partial class FrmPlaStaleZbioroweUstawKategor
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
            C1.Win.C1List.Style style1 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style2 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style3 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style4 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style5 = new C1.Win.C1List.Style();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPlaStaleZbioroweUstawKategor));
            C1.Win.C1List.Style style6 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style7 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style8 = new C1.Win.C1List.Style();
            this.label6 = new System.Windows.Forms.Label();
            this.ds = new DSPlaStale();
            this.cmbKategoria = new Infra.Formy.InfraC1Combo();
            this.bdsKategoria = new System.Windows.Forms.BindingSource(this.components);
            this.cmbGrupaUmow = new System.Windows.Forms.ComboBox();
            this.pskSkladnik = new Infra.Formy.ProstySlownikKontrolka();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblKomentarzUmowy = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblBrakKategorii = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.ideDataWartosci = new Infra.Formy.InfraDateEdit();
            this.label4 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbKategoria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsKategoria)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ideDataWartosci)).BeginInit();
            this.SuspendLayout();
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 116);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(55, 13);
            this.label6.TabIndex = 17;
            this.label6.Text = "Kategoria:";
            // 
            // ds
            // 
            this.ds.DataSetName = "DSPlaStale";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // cmbKategoria
            // 
            this.cmbKategoria._NazwaPola = "Kategoria";
            this.cmbKategoria._PierwszaWartosc = -1;
            this.cmbKategoria._Wymagane = true;
            this.cmbKategoria.AddItemSeparator = ';';
            this.cmbKategoria.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbKategoria.Caption = "";
            this.cmbKategoria.CaptionHeight = 17;
            this.cmbKategoria.CaptionStyle = style1;
            this.cmbKategoria.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cmbKategoria.ColumnCaptionHeight = 17;
            this.cmbKategoria.ColumnFooterHeight = 17;
            this.cmbKategoria.ColumnWidth = 100;
            this.cmbKategoria.ComboStyle = C1.Win.C1List.ComboStyleEnum.DropdownList;
            this.cmbKategoria.ContentHeight = 15;
            this.cmbKategoria.DataSource = this.bdsKategoria;
            this.cmbKategoria.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cmbKategoria.DisplayMember = "ExprPrezentacja";
            this.cmbKategoria.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cmbKategoria.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cmbKategoria.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbKategoria.EditorHeight = 15;
            this.cmbKategoria.EvenRowStyle = style2;
            this.cmbKategoria.ExtendRightColumn = true;
            this.cmbKategoria.FooterStyle = style3;
            this.cmbKategoria.HeadingStyle = style4;
            this.cmbKategoria.HighLightRowStyle = style5;
            this.cmbKategoria.Images.Add(((System.Drawing.Image)(resources.GetObject("cmbKategoria.Images"))));
            this.cmbKategoria.ItemHeight = 15;
            this.cmbKategoria.KolumnaOpisu = null;
            this.cmbKategoria.KontrolkaOpisu = null;
            this.cmbKategoria.Location = new System.Drawing.Point(135, 113);
            this.cmbKategoria.MatchEntryTimeout = ((long)(2000));
            this.cmbKategoria.MaxDropDownItems = ((short)(5));
            this.cmbKategoria.MaxLength = 32767;
            this.cmbKategoria.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cmbKategoria.Name = "cmbKategoria";
            this.cmbKategoria.NullText = null;
            this.cmbKategoria.OddRowStyle = style6;
            this.cmbKategoria.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cmbKategoria.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbKategoria.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cmbKategoria.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cmbKategoria.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cmbKategoria.SelectedStyle = style7;
            this.cmbKategoria.Size = new System.Drawing.Size(321, 21);
            this.cmbKategoria.Style = style8;
            this.cmbKategoria.TabIndex = 18;
            this.cmbKategoria.ValueMember = "Kateg";
            this.cmbKategoria.PropBag = resources.GetString("cmbKategoria.PropBag");
            // 
            // bdsKategoria
            // 
            this.bdsKategoria.DataMember = "KPLimityWybor";
            this.bdsKategoria.DataSource = this.ds;
            // 
            // cmbGrupaUmow
            // 
            this.cmbGrupaUmow.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbGrupaUmow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGrupaUmow.FormattingEnabled = true;
            this.cmbGrupaUmow.Location = new System.Drawing.Point(135, 11);
            this.cmbGrupaUmow.Name = "cmbGrupaUmow";
            this.cmbGrupaUmow.Size = new System.Drawing.Size(321, 21);
            this.cmbGrupaUmow.TabIndex = 13;
            this.cmbGrupaUmow.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.cmbGrupaUmow_Format);
            // 
            // pskSkladnik
            // 
            this.pskSkladnik._MaskaInfra = false;
            this.pskSkladnik._NazwaPola = "Kod składnika";
            this.pskSkladnik.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pskSkladnik.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.pskSkladnik.CzlonPo = "";
            this.pskSkladnik.CzlonPrzed = "";
            this.pskSkladnik.EditMask = null;
            this.pskSkladnik.KlasaDziedzinowa = "Infra.GarmeTor.XSlSkPl";
            this.pskSkladnik.Location = new System.Drawing.Point(135, 57);
            this.pskSkladnik.MaxLength = 8;
            this.pskSkladnik.Name = "pskSkladnik";
            this.pskSkladnik.NullText = null;
            this.pskSkladnik.PlikDLL = "GarmeTor.dll";
            this.pskSkladnik.Size = new System.Drawing.Size(321, 20);
            this.pskSkladnik.StosunekDlugosci = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.pskSkladnik.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskSkladnik.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskSkladnik.TabIndex = 16;
            this.pskSkladnik.Wartosc = null;
            this.pskSkladnik.OnSzukajClick += new Infra.Formy.Szukaj(this.pskSkladnik_OnSzukajClick);
            this.pskSkladnik._CustomValidation += new Infra.Formy.ValidateControl(this.pskSkladnik__CustomValidation);
            this.pskSkladnik.Leave += new System.EventHandler(this.pskSkladnik_Leave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 60);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 13);
            this.label3.TabIndex = 15;
            this.label3.Text = "Kod składnika:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 13);
            this.label2.TabIndex = 12;
            this.label2.Text = "Grupa umów:";
            // 
            // lblKomentarzUmowy
            // 
            this.lblKomentarzUmowy.AutoSize = true;
            this.lblKomentarzUmowy.Location = new System.Drawing.Point(132, 37);
            this.lblKomentarzUmowy.Name = "lblKomentarzUmowy";
            this.lblKomentarzUmowy.Size = new System.Drawing.Size(329, 13);
            this.lblKomentarzUmowy.TabIndex = 14;
            this.lblKomentarzUmowy.Text = "Operacja dotyczy tylko aktualnych, nie rozwiązanych umów o pracę.";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ideDataWartosci);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.lblBrakKategorii);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.lblKomentarzUmowy);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.cmbKategoria);
            this.panel1.Controls.Add(this.pskSkladnik);
            this.panel1.Controls.Add(this.cmbGrupaUmow);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(478, 170);
            this.panel1.TabIndex = 19;
            // 
            // lblBrakKategorii
            // 
            this.lblBrakKategorii.AutoSize = true;
            this.lblBrakKategorii.Location = new System.Drawing.Point(132, 143);
            this.lblBrakKategorii.Name = "lblBrakKategorii";
            this.lblBrakKategorii.Size = new System.Drawing.Size(193, 13);
            this.lblBrakKategorii.TabIndex = 19;
            this.lblBrakKategorii.Text = "Wybrany składnik nie posiada kategorii";
            this.lblBrakKategorii.Visible = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnAnuluj);
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Controls.Add(this.infraFormExtender1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 170);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(478, 36);
            this.panel2.TabIndex = 20;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Image = Infra.KP.Properties.Resources.zamknij;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(391, 6);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 4;
            this.btnAnuluj.Text = "&Zamknij";
            this.btnAnuluj.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAnuluj.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Image = Infra.KP.Properties.Resources.generuj;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.Location = new System.Drawing.Point(310, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "&Wykonaj";
            this.btnOK.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Location = new System.Drawing.Point(-29, 16);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 5;
            this.infraFormExtender1.TabStop = false;
            // 
            // ideDataWartosci
            // 
            this.ideDataWartosci._NazwaPola = "Data ustalenia wartości";
            this.ideDataWartosci._Wymagane = true;
            this.ideDataWartosci.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ideDataWartosci.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.ideDataWartosci.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
            this.ideDataWartosci.Calendar.UIStrings.Content = new string[] {
            "&Clear:&Wyczyść",
            "&Today:&Dziś"};
            this.ideDataWartosci.EmptyAsNull = true;
            this.ideDataWartosci.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.ideDataWartosci.Location = new System.Drawing.Point(135, 85);
            this.ideDataWartosci.Name = "ideDataWartosci";
            this.ideDataWartosci.Size = new System.Drawing.Size(321, 20);
            this.ideDataWartosci.TabIndex = 21;
            this.ideDataWartosci.Tag = null;
            this.ideDataWartosci.ValueChanged += new System.EventHandler(this.ideDataWartosci_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 88);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(120, 13);
            this.label4.TabIndex = 20;
            this.label4.Text = "Data ustalenia wartości:";
            // 
            // FrmPlaStaleZbioroweUstawKategor
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(478, 206);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPlaStaleZbioroweUstawKategor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Zbiorowe przypisanie kategorii";
            this.Load += new System.EventHandler(this.FrmPlaStaleZbioroweUstawKategor_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbKategoria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsKategoria)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ideDataWartosci)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label6;
        private DSPlaStale ds;
        private Infra.Formy.InfraC1Combo cmbKategoria;
        private System.Windows.Forms.BindingSource bdsKategoria;
        private System.Windows.Forms.ComboBox cmbGrupaUmow;
        private Infra.Formy.ProstySlownikKontrolka pskSkladnik;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblKomentarzUmowy;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblBrakKategorii;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnOK;
        private Infra.Formy.InfraFormExtender infraFormExtender1;
        private Infra.Formy.InfraDateEdit ideDataWartosci;
        private System.Windows.Forms.Label label4;
    }
}
