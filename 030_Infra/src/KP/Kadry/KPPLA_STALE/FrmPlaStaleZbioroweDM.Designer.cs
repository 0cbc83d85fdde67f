namespace Infra.KP.Kadry.KPPLA_STALE
{
    partial class FrmPlaStaleZbioroweDM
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
            C1.Win.C1List.Style style1 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style2 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style3 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style4 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style5 = new C1.Win.C1List.Style();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPlaStaleZbioroweDM));
            C1.Win.C1List.Style style6 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style7 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style8 = new C1.Win.C1List.Style();
            this.panel1 = new System.Windows.Forms.Panel();
            this.cmbPoprzedniaWartosc = new Infra.Formy.InfraCombo();
            this.lblPoprzedniaWartosc = new System.Windows.Forms.Label();
            this.cmbKategoria = new Infra.Formy.InfraC1Combo();
            this.bdsKategoria = new System.Windows.Forms.BindingSource(this.components);
            this.ds = new DSPlaStale();
            this.label6 = new System.Windows.Forms.Label();
            this.chkZawszePobieraj = new System.Windows.Forms.CheckBox();
            this.txtWaluta = new System.Windows.Forms.TextBox();
            this.txtWartosc = new Infra.Formy.InfraTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.ideDataWartosci = new Infra.Formy.InfraDateEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.cmbGrupaUmow = new System.Windows.Forms.ComboBox();
            this.pskSkladnik = new Infra.Formy.ProstySlownikKontrolka();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblKomentarzUmowy = new System.Windows.Forms.Label();
            this.rbAkcjaZmiana = new System.Windows.Forms.RadioButton();
            this.rbAkcjaDopisanie = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbKategoria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsKategoria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWartosc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ideDataWartosci)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.cmbPoprzedniaWartosc);
            this.panel1.Controls.Add(this.lblPoprzedniaWartosc);
            this.panel1.Controls.Add(this.cmbKategoria);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.chkZawszePobieraj);
            this.panel1.Controls.Add(this.txtWaluta);
            this.panel1.Controls.Add(this.txtWartosc);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.ideDataWartosci);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.cmbGrupaUmow);
            this.panel1.Controls.Add(this.pskSkladnik);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.lblKomentarzUmowy);
            this.panel1.Controls.Add(this.rbAkcjaZmiana);
            this.panel1.Controls.Add(this.rbAkcjaDopisanie);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(8);
            this.panel1.Size = new System.Drawing.Size(552, 296);
            this.panel1.TabIndex = 0;
            // 
            // cmbPoprzedniaWartosc
            // 
            this.cmbPoprzedniaWartosc._NazwaPola = "Poprzednia wartość";
            this.cmbPoprzedniaWartosc._PierwszaWartosc = -1;
            this.cmbPoprzedniaWartosc._Wymagane = true;
            this.cmbPoprzedniaWartosc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPoprzedniaWartosc.FormattingEnabled = true;
            this.cmbPoprzedniaWartosc.Location = new System.Drawing.Point(152, 251);
            this.cmbPoprzedniaWartosc.MaxDropDownItems = 100;
            this.cmbPoprzedniaWartosc.Name = "cmbPoprzedniaWartosc";
            this.cmbPoprzedniaWartosc.NullText = null;
            this.cmbPoprzedniaWartosc.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cmbPoprzedniaWartosc.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbPoprzedniaWartosc.Size = new System.Drawing.Size(148, 21);
            this.cmbPoprzedniaWartosc.TabIndex = 17;
            // 
            // lblPoprzedniaWartosc
            // 
            this.lblPoprzedniaWartosc.AutoSize = true;
            this.lblPoprzedniaWartosc.Location = new System.Drawing.Point(29, 254);
            this.lblPoprzedniaWartosc.Name = "lblPoprzedniaWartosc";
            this.lblPoprzedniaWartosc.Size = new System.Drawing.Size(103, 13);
            this.lblPoprzedniaWartosc.TabIndex = 16;
            this.lblPoprzedniaWartosc.Text = "Poprzednia wartość:";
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
            this.cmbKategoria.Location = new System.Drawing.Point(152, 175);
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
            this.cmbKategoria.Size = new System.Drawing.Size(364, 21);
            this.cmbKategoria.Style = style8;
            this.cmbKategoria.TabIndex = 11;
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
            this.label6.Location = new System.Drawing.Point(29, 178);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(55, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "Kategoria:";
            // 
            // chkZawszePobieraj
            // 
            this.chkZawszePobieraj.AutoSize = true;
            this.chkZawszePobieraj.Location = new System.Drawing.Point(152, 202);
            this.chkZawszePobieraj.Name = "chkZawszePobieraj";
            this.chkZawszePobieraj.Size = new System.Drawing.Size(324, 17);
            this.chkZawszePobieraj.TabIndex = 12;
            this.chkZawszePobieraj.Text = "&Zawsze pobieraj do listy płac wartości z aktualnej tabeli stawek";
            this.chkZawszePobieraj.UseVisualStyleBackColor = true;
            this.chkZawszePobieraj.CheckedChanged += new System.EventHandler(this.chkZawszePobieraj_CheckedChanged);
            // 
            // txtWaluta
            // 
            this.txtWaluta.Location = new System.Drawing.Point(328, 225);
            this.txtWaluta.Name = "txtWaluta";
            this.txtWaluta.ReadOnly = true;
            this.txtWaluta.Size = new System.Drawing.Size(56, 20);
            this.txtWaluta.TabIndex = 15;
            this.txtWaluta.TabStop = false;
            // 
            // txtWartosc
            // 
            this.txtWartosc._AktualizujWartosc = false;
            this.txtWartosc._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtWartosc._NazwaPola = "Wartość";
            this.txtWartosc._PoleWymagane = true;
            this.txtWartosc._PowiekszajPierwszaLitere = false;
            this.txtWartosc.DataType = typeof(decimal);
            this.txtWartosc.EditMask = null;
            this.txtWartosc.EmptyAsNull = true;
            this.txtWartosc.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtWartosc.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtWartosc.ErrorInfo.ShowErrorMessage = false;
            this.txtWartosc.FormatType = C1.Win.C1Input.FormatTypeEnum.StandardNumber;
            this.txtWartosc.Location = new System.Drawing.Point(152, 225);
            this.txtWartosc.Name = "txtWartosc";
            this.txtWartosc.NullText = null;
            this.txtWartosc.Size = new System.Drawing.Size(148, 20);
            this.txtWartosc.TabIndex = 14;
            this.txtWartosc.Tag = null;
            this.txtWartosc.TextDetached = false;
            this.txtWartosc._CustomValidation += new Infra.Formy.ValidateControl(this.txtWartosc__CustomValidation);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(29, 228);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(50, 13);
            this.label5.TabIndex = 13;
            this.label5.Text = "Wartość:";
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
            this.ideDataWartosci.Location = new System.Drawing.Point(152, 149);
            this.ideDataWartosci.Name = "ideDataWartosci";
            this.ideDataWartosci.Size = new System.Drawing.Size(364, 20);
            this.ideDataWartosci.TabIndex = 9;
            this.ideDataWartosci.Tag = null;
            this.ideDataWartosci.ValueChanged += new System.EventHandler(this.ideDataWartosci_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(29, 152);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(120, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Data ustalenia wartości:";
            // 
            // cmbGrupaUmow
            // 
            this.cmbGrupaUmow.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbGrupaUmow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGrupaUmow.FormattingEnabled = true;
            this.cmbGrupaUmow.Location = new System.Drawing.Point(152, 72);
            this.cmbGrupaUmow.Name = "cmbGrupaUmow";
            this.cmbGrupaUmow.Size = new System.Drawing.Size(364, 21);
            this.cmbGrupaUmow.TabIndex = 4;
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
            this.pskSkladnik.Location = new System.Drawing.Point(152, 118);
            this.pskSkladnik.MaxLength = 8;
            this.pskSkladnik.Name = "pskSkladnik";
            this.pskSkladnik.NullText = null;
            this.pskSkladnik.PlikDLL = "GarmeTor.dll";
            this.pskSkladnik.Size = new System.Drawing.Size(364, 20);
            this.pskSkladnik.StosunekDlugosci = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.pskSkladnik.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskSkladnik.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskSkladnik.TabIndex = 7;
            this.pskSkladnik.Wartosc = null;
            this.pskSkladnik.OnSzukajClick += new Infra.Formy.Szukaj(this.pskSkladnik_OnSzukajClick);
            this.pskSkladnik._CustomValidation += new Infra.Formy.ValidateControl(this.pskSkladnik__CustomValidation);
            this.pskSkladnik.Leave += new System.EventHandler(this.pskSkladnik_Leave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(29, 121);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(79, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Kod składnika:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(29, 75);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Grupa umów:";
            // 
            // lblKomentarzUmowy
            // 
            this.lblKomentarzUmowy.AutoSize = true;
            this.lblKomentarzUmowy.Location = new System.Drawing.Point(149, 98);
            this.lblKomentarzUmowy.Name = "lblKomentarzUmowy";
            this.lblKomentarzUmowy.Size = new System.Drawing.Size(329, 13);
            this.lblKomentarzUmowy.TabIndex = 5;
            this.lblKomentarzUmowy.Text = "Operacja dotyczy tylko aktualnych, nie rozwiązanych umów o pracę.";
            // 
            // rbAkcjaZmiana
            // 
            this.rbAkcjaZmiana.AutoSize = true;
            this.rbAkcjaZmiana.Location = new System.Drawing.Point(152, 43);
            this.rbAkcjaZmiana.Name = "rbAkcjaZmiana";
            this.rbAkcjaZmiana.Size = new System.Drawing.Size(152, 17);
            this.rbAkcjaZmiana.TabIndex = 2;
            this.rbAkcjaZmiana.Text = "&Zmiana wartości składnika";
            this.rbAkcjaZmiana.UseVisualStyleBackColor = true;
            this.rbAkcjaZmiana.CheckedChanged += new System.EventHandler(this.rbAkcja_CheckedChanged);
            // 
            // rbAkcjaDopisanie
            // 
            this.rbAkcjaDopisanie.AutoSize = true;
            this.rbAkcjaDopisanie.Checked = true;
            this.rbAkcjaDopisanie.Location = new System.Drawing.Point(152, 20);
            this.rbAkcjaDopisanie.Name = "rbAkcjaDopisanie";
            this.rbAkcjaDopisanie.Size = new System.Drawing.Size(202, 17);
            this.rbAkcjaDopisanie.TabIndex = 1;
            this.rbAkcjaDopisanie.TabStop = true;
            this.rbAkcjaDopisanie.Text = "&Dopisanie nowego składnika stałego";
            this.rbAkcjaDopisanie.UseVisualStyleBackColor = true;
            this.rbAkcjaDopisanie.CheckedChanged += new System.EventHandler(this.rbAkcja_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(29, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(106, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Akcja do wykonania:";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnAnuluj);
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Controls.Add(this.infraFormExtender1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 296);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(552, 36);
            this.panel2.TabIndex = 1;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Image = global::Infra.KP.Properties.Resources.zamknij;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(465, 6);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 1;
            this.btnAnuluj.Text = "&Zamknij";
            this.btnAnuluj.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAnuluj.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Image = global::Infra.KP.Properties.Resources.generuj;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.Location = new System.Drawing.Point(384, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "&Wykonaj";
            this.btnOK.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Location = new System.Drawing.Point(45, 10);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 2;
            this.infraFormExtender1.TabStop = false;
            // 
            // FrmPlaStaleZbioroweDM
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(552, 332);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmPlaStaleZbioroweDM";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Zbiorowe dopisanie nowego skadnika lub zmiana wartości stałej";
            this.Load += new System.EventHandler(this.FrmPlaStaleZbioroweDM_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbKategoria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsKategoria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtWartosc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ideDataWartosci)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Label lblKomentarzUmowy;
        private System.Windows.Forms.RadioButton rbAkcjaZmiana;
        private System.Windows.Forms.RadioButton rbAkcjaDopisanie;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cmbGrupaUmow;
        private Infra.Formy.ProstySlownikKontrolka pskSkladnik;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private Infra.Formy.InfraDateEdit ideDataWartosci;
        private System.Windows.Forms.Label label4;
        private Infra.Formy.InfraFormExtender infraFormExtender1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox chkZawszePobieraj;
        private System.Windows.Forms.TextBox txtWaluta;
        private Infra.Formy.InfraTextBox txtWartosc;
        private System.Windows.Forms.Label label5;
        private Infra.Formy.InfraC1Combo cmbKategoria;
        private System.Windows.Forms.BindingSource bdsKategoria;
        private DSPlaStale ds;
        private Infra.Formy.InfraCombo cmbPoprzedniaWartosc;
        private System.Windows.Forms.Label lblPoprzedniaWartosc;
    }
}
