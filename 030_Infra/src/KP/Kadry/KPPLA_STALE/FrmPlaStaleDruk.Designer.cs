namespace Infra.KP.Kadry.KPPLA_STALE
{
    partial class FrmPlaStaleDruk
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPlaStaleDruk));
            C1.Win.C1List.Style style1 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style2 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style3 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style4 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style5 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style6 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style7 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style8 = new C1.Win.C1List.Style();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.pskSkladnik = new Infra.Formy.ProstySlownikKontrolka();
            this.cmbGrupaUmow = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.infraFormExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.pskZaklady = new Infra.Formy.ProstySlownikKontrolka();
            this.label4 = new System.Windows.Forms.Label();
            this.dtUstaleniaWartosci = new Infra.Formy.InfraDateEdit();
            this.cmbKategoria = new Infra.Formy.InfraC1Combo();
            this.bdsKategoria = new System.Windows.Forms.BindingSource(this.components);
            this.ds = new DSPlaStale();
            this.label6 = new System.Windows.Forms.Label();
            this.txtWartosc = new Infra.Formy.InfraTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtUstaleniaWartosci)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbKategoria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsKategoria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWartosc)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 196);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(548, 44);
            this.panel1.TabIndex = 0;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Image = global::Infra.KP.Properties.Resources.button_Anuluj;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(441, 11);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 6;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Image = global::Infra.KP.Properties.Resources.button_OK;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.Location = new System.Drawing.Point(360, 11);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // pskSkladnik
            // 
            this.pskSkladnik._MaskaInfra = false;
            this.pskSkladnik._NazwaPola = "Kod składnika do przeglądania";
            this.pskSkladnik.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pskSkladnik.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.pskSkladnik.CzlonPo = "";
            this.pskSkladnik.CzlonPrzed = "";
            this.pskSkladnik.EditMask = null;
            this.pskSkladnik.KlasaDziedzinowa = "Infra.GarmeTor.XSlSkPl";
            this.pskSkladnik.Location = new System.Drawing.Point(119, 55);
            this.pskSkladnik.MaxLength = 8;
            this.pskSkladnik.Name = "pskSkladnik";
            this.pskSkladnik.NullText = null;
            this.pskSkladnik.PlikDLL = "GarmeTor.dll";
            this.pskSkladnik.Size = new System.Drawing.Size(397, 20);
            this.pskSkladnik.StosunekDlugosci = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.pskSkladnik.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskSkladnik.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskSkladnik.TabIndex = 12;
            this.pskSkladnik.Wartosc = null;
            this.pskSkladnik.Wymagane = false;
            this.pskSkladnik.OnSzukajClick += new Infra.Formy.Szukaj(this.pskSkladnik_OnSzukajClick);
            this.pskSkladnik.OnTextChange += new Infra.Formy.TextChange(this.pskSkladnik_OnTextChange);
            this.pskSkladnik._CustomValidation += new Infra.Formy.ValidateControl(this.pskSkladnik__CustomValidation);
            this.pskSkladnik.Leave += new System.EventHandler(this.pskSkladnik_Leave);
            // 
            // cmbGrupaUmow
            // 
            this.cmbGrupaUmow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGrupaUmow.FormattingEnabled = true;
            this.cmbGrupaUmow.Location = new System.Drawing.Point(119, 28);
            this.cmbGrupaUmow.Name = "cmbGrupaUmow";
            this.cmbGrupaUmow.Size = new System.Drawing.Size(125, 21);
            this.cmbGrupaUmow.TabIndex = 11;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 57);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(96, 13);
            this.label3.TabIndex = 9;
            this.label3.Text = "Wybrany składnik:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(43, 31);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 13);
            this.label2.TabIndex = 8;
            this.label2.Text = "Grupa umów:";
            // 
            // infraFormExtender
            // 
            this.infraFormExtender.Location = new System.Drawing.Point(20, 166);
            this.infraFormExtender.Name = "infraFormExtender";
            this.infraFormExtender.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender.SupressKeyEvents = false;
            this.infraFormExtender.TabIndex = 13;
            this.infraFormExtender.TabStop = false;
            // 
            // pskZaklady
            // 
            this.pskZaklady._MaskaInfra = false;
            this.pskZaklady._NazwaPola = "Kod zakłądu";
            this.pskZaklady.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pskZaklady.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.pskZaklady.CzlonPo = "";
            this.pskZaklady.CzlonPrzed = "";
            this.pskZaklady.EditMask = null;
            this.pskZaklady.Enabled = false;
            this.pskZaklady.KlasaDziedzinowa = "Infra.GarmeTor.XZaklady";
            this.pskZaklady.Location = new System.Drawing.Point(119, 3);
            this.pskZaklady.MaxLength = 8;
            this.pskZaklady.Name = "pskZaklady";
            this.pskZaklady.NullText = null;
            this.pskZaklady.PlikDLL = "GarmeTor.dll";
            this.pskZaklady.Size = new System.Drawing.Size(397, 20);
            this.pskZaklady.StosunekDlugosci = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.pskZaklady.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskZaklady.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskZaklady.TabIndex = 14;
            this.pskZaklady.Wartosc = null;
            this.pskZaklady.Wymagane = false;
            this.pskZaklady.OnSzukajClick += new Infra.Formy.Szukaj(this.pskZaklady_OnSzukajClick);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(68, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(45, 13);
            this.label4.TabIndex = 15;
            this.label4.Text = "Zakład:";
            // 
            // dtUstaleniaWartosci
            // 
            this.dtUstaleniaWartosci._NazwaPola = "Data ustalenia wartości";
            this.dtUstaleniaWartosci._Wymagane = true;
            this.dtUstaleniaWartosci.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.dtUstaleniaWartosci.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
            this.dtUstaleniaWartosci.Calendar.UIStrings.Content = new string[] {
            "&Clear:&Wyczyść",
            "&Today:&Dziś"};
            this.dtUstaleniaWartosci.EmptyAsNull = true;
            this.dtUstaleniaWartosci.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.dtUstaleniaWartosci.Location = new System.Drawing.Point(119, 78);
            this.dtUstaleniaWartosci.Name = "dtUstaleniaWartosci";
            this.dtUstaleniaWartosci.Size = new System.Drawing.Size(150, 20);
            this.dtUstaleniaWartosci.TabIndex = 19;
            this.dtUstaleniaWartosci.Tag = null;
            // 
            // cmbKategoria
            // 
            this.cmbKategoria._NazwaPola = "Kategoria";
            this.cmbKategoria._PierwszaWartosc = -1;
            this.cmbKategoria._Wymagane = false;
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
            this.cmbKategoria.FooterStyle = style3;
            this.cmbKategoria.HeadingStyle = style4;
            this.cmbKategoria.HighLightRowStyle = style5;
            this.cmbKategoria.Images.Add(((System.Drawing.Image)(resources.GetObject("cmbKategoria.Images"))));
            this.cmbKategoria.ItemHeight = 15;
            this.cmbKategoria.KolumnaOpisu = null;
            this.cmbKategoria.KontrolkaOpisu = null;
            this.cmbKategoria.Location = new System.Drawing.Point(119, 101);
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
            this.cmbKategoria.Size = new System.Drawing.Size(397, 21);
            this.cmbKategoria.Style = style8;
            this.cmbKategoria.TabIndex = 21;
            this.cmbKategoria.ValueMember = "Kateg";
            this.cmbKategoria.TextChanged += new System.EventHandler(this.cmbKategoria_TextChanged);
            this.cmbKategoria.PropBag = resources.GetString("cmbKategoria.PropBag");
            // 
            // bdsKategoria
            // 
            this.bdsKategoria.DataMember = "KPLimityWybor";
            this.bdsKategoria.DataSource = this.ds;
            // 
            // ds
            // 
            this.ds.DataSetName = "DSPlaStale";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(58, 107);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(55, 13);
            this.label6.TabIndex = 20;
            this.label6.Text = "Kategoria:";
            // 
            // txtWartosc
            // 
            this.txtWartosc._AktualizujWartosc = false;
            this.txtWartosc._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtWartosc._NazwaPola = "Wartość";
            this.txtWartosc._PoleWymagane = false;
            this.txtWartosc._PowiekszajPierwszaLitere = false;
            this.txtWartosc.DataType = typeof(decimal);
            this.txtWartosc.EditMask = null;
            this.txtWartosc.EmptyAsNull = true;
            this.txtWartosc.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtWartosc.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtWartosc.ErrorInfo.ShowErrorMessage = false;
            this.txtWartosc.FormatType = C1.Win.C1Input.FormatTypeEnum.StandardNumber;
            this.txtWartosc.Location = new System.Drawing.Point(119, 125);
            this.txtWartosc.Name = "txtWartosc";
            this.txtWartosc.NullText = null;
            this.txtWartosc.Size = new System.Drawing.Size(148, 20);
            this.txtWartosc.TabIndex = 23;
            this.txtWartosc.Tag = null;
            this.txtWartosc.TextDetached = false;
            this.txtWartosc._CustomValidation += new Infra.Formy.ValidateControl(this.txtWartosc__CustomValidation);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(63, 128);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 13);
            this.label1.TabIndex = 22;
            this.label1.Text = "Wartość:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(17, 81);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(101, 13);
            this.label5.TabIndex = 24;
            this.label5.Text = "Data ustalenia wart:";
            // 
            // FrmPlaStaleDruk
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(548, 240);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtWartosc);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cmbKategoria);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.dtUstaleniaWartosci);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.pskZaklady);
            this.Controls.Add(this.infraFormExtender);
            this.Controls.Add(this.pskSkladnik);
            this.Controls.Add(this.cmbGrupaUmow);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.panel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPlaStaleDruk";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Wykaz składników stałych - wybór  wartości";
            this.Load += new System.EventHandler(this.FrmPlaStaleDruk_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtUstaleniaWartosci)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbKategoria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsKategoria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWartosc)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnAnuluj;
        private Infra.Formy.ProstySlownikKontrolka pskSkladnik;
        private System.Windows.Forms.ComboBox cmbGrupaUmow;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private Infra.Formy.InfraFormExtender infraFormExtender;
        private Infra.Formy.ProstySlownikKontrolka pskZaklady;
        private System.Windows.Forms.Label label4;
        private Infra.Formy.InfraDateEdit dtUstaleniaWartosci;
        private Infra.Formy.InfraC1Combo cmbKategoria;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.BindingSource bdsKategoria;
        private DSPlaStale ds;
        private Infra.Formy.InfraTextBox txtWartosc;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
    }
}
