namespace Infra.Czynsze
{
    partial class FrmCZBudynkiDM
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
            if ( disposing && ( components != null ) )
            {
                components.Dispose( );
            }
            base.Dispose( disposing );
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmCZBudynkiDM));
            C1.Win.C1List.Style style6 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style7 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style8 = new C1.Win.C1List.Style();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.txtMiasto = new System.Windows.Forms.TextBox();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.txtUlica = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tbxKodBudynku = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbxStrefa = new Infra.Formy.InfraC1Combo();
            this.bdsBudynki = new System.Windows.Forms.BindingSource(this.components);
            this.dsczBudynki = new Infra.Czynsze.DSCZBudynki();
            this.tbxNazwa = new Infra.Formy.InfraTextBox();
            this.tbxKOB = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cbxKomercyjny = new System.Windows.Forms.CheckBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cbxCieplaWoda = new System.Windows.Forms.CheckBox();
            this.cbxZimnaWoda = new System.Windows.Forms.CheckBox();
            this.cbxKanalizacja = new System.Windows.Forms.CheckBox();
            this.cbxGaz = new System.Windows.Forms.CheckBox();
            this.cbxCO = new System.Windows.Forms.CheckBox();
            this.tbxPKWiU = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbxN12 = new System.Windows.Forms.TextBox();
            this.tbxN11 = new System.Windows.Forms.TextBox();
            this.tbxN10 = new System.Windows.Forms.TextBox();
            this.tbxN9 = new System.Windows.Forms.TextBox();
            this.tbxN8 = new System.Windows.Forms.TextBox();
            this.tbxN2 = new System.Windows.Forms.TextBox();
            this.tbxN6 = new System.Windows.Forms.TextBox();
            this.tbxN7 = new System.Windows.Forms.TextBox();
            this.tbxN5 = new System.Windows.Forms.TextBox();
            this.tbxN4 = new System.Windows.Forms.TextBox();
            this.tbxN3 = new System.Windows.Forms.TextBox();
            this.tbxN1 = new System.Windows.Forms.TextBox();
            this.tbxNrDomuDo = new System.Windows.Forms.TextBox();
            this.tbxNrDomuOd = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbxLiczbaWejsc = new Infra.Formy.InfraNumericEdit();
            this.tbxLiczbaWind = new Infra.Formy.InfraNumericEdit();
            this.label23 = new System.Windows.Forms.Label();
            this.tbxLiczbaKondygnacji = new Infra.Formy.InfraNumericEdit();
            this.label24 = new System.Windows.Forms.Label();
            this.tbxPowKomorek = new Infra.Formy.InfraNumericEdit();
            this.label22 = new System.Windows.Forms.Label();
            this.tbxPowTerenowZielonych = new Infra.Formy.InfraNumericEdit();
            this.label21 = new System.Windows.Forms.Label();
            this.tbxPowReklam = new Infra.Formy.InfraNumericEdit();
            this.label20 = new System.Windows.Forms.Label();
            this.tbxPowGrzewcza = new Infra.Formy.InfraNumericEdit();
            this.label19 = new System.Windows.Forms.Label();
            this.tbxPowWspolne = new Infra.Formy.InfraNumericEdit();
            this.label18 = new System.Windows.Forms.Label();
            this.tbxPowStrychow = new Infra.Formy.InfraNumericEdit();
            this.label17 = new System.Windows.Forms.Label();
            this.tbxPowGarazy = new Infra.Formy.InfraNumericEdit();
            this.label16 = new System.Windows.Forms.Label();
            this.tbxPowPiwnic = new Infra.Formy.InfraNumericEdit();
            this.label15 = new System.Windows.Forms.Label();
            this.tbxPowMieszkalna = new Infra.Formy.InfraNumericEdit();
            this.label14 = new System.Windows.Forms.Label();
            this.tbxPowUzyt = new Infra.Formy.InfraNumericEdit();
            this.label13 = new System.Windows.Forms.Label();
            this.cbxZabytek = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.tbxNrKsiegiWieczystej = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.dedDataWprowDoEwidST = new Infra.Formy.InfraDateEdit();
            this.label10 = new System.Windows.Forms.Label();
            this.tbxNrDzialki = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tbxNrEwidST = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tbxSumaPowKomorek = new System.Windows.Forms.TextBox();
            this.tbxSumaPowReklam = new System.Windows.Forms.TextBox();
            this.tbxSumaPowGrzewcza = new System.Windows.Forms.TextBox();
            this.tbxSumaPowGarazy = new System.Windows.Forms.TextBox();
            this.tbxSumaPowPiwnic = new System.Windows.Forms.TextBox();
            this.tbxSumaPowMiesz = new System.Windows.Forms.TextBox();
            this.tbxSumaPowUzyt = new System.Windows.Forms.TextBox();
            this.dsfkDziennikiTlum1 = new Infra.NFK.Dzienniki.TlumaczWydruku.DSFKDziennikiTlum();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxStrefa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsBudynki)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsczBudynki)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxNazwa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxLiczbaWejsc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxLiczbaWind)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxLiczbaKondygnacji)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPowKomorek)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPowTerenowZielonych)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPowReklam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPowGrzewcza)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPowWspolne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPowStrychow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPowGarazy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPowPiwnic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPowMieszkalna)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPowUzyt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dedDataWprowDoEwidST)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dsfkDziennikiTlum1)).BeginInit();
            this.SuspendLayout();
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(33, 114);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(73, 13);
            this.label3.TabIndex = 17;
            this.label3.Text = "Numery wejść";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(33, 88);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(71, 13);
            this.label2.TabIndex = 16;
            this.label2.Text = "Nr wejścia od";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(33, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 13);
            this.label1.TabIndex = 14;
            this.label1.Text = "Liczba wejść";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(756, 15);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 102;
            this.btnOK.Text = "&O.K.";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // txtMiasto
            // 
            this.txtMiasto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtMiasto.Location = new System.Drawing.Point(15, 12);
            this.txtMiasto.Name = "txtMiasto";
            this.txtMiasto.ReadOnly = true;
            this.txtMiasto.Size = new System.Drawing.Size(198, 22);
            this.txtMiasto.TabIndex = 10;
            this.txtMiasto.TabStop = false;
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.infraFormExtender1.Location = new System.Drawing.Point(3, 15);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 2;
            this.infraFormExtender1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.infraFormExtender1);
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 542);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(923, 50);
            this.panel1.TabIndex = 100;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(837, 15);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 120;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // txtUlica
            // 
            this.txtUlica.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtUlica.Location = new System.Drawing.Point(221, 12);
            this.txtUlica.Name = "txtUlica";
            this.txtUlica.ReadOnly = true;
            this.txtUlica.Size = new System.Drawing.Size(273, 22);
            this.txtUlica.TabIndex = 18;
            this.txtUlica.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(247)))), ((int)(((byte)(234)))));
            this.panel2.Controls.Add(this.tbxKodBudynku);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.txtUlica);
            this.panel2.Controls.Add(this.txtMiasto);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(923, 45);
            this.panel2.TabIndex = 19;
            // 
            // tbxKodBudynku
            // 
            this.tbxKodBudynku.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbxKodBudynku.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbxKodBudynku.Location = new System.Drawing.Point(626, 12);
            this.tbxKodBudynku.MaxLength = 7;
            this.tbxKodBudynku.Name = "tbxKodBudynku";
            this.tbxKodBudynku.Size = new System.Drawing.Size(152, 22);
            this.tbxKodBudynku.TabIndex = 20;
            this.tbxKodBudynku.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label4.Location = new System.Drawing.Point(519, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(101, 16);
            this.label4.TabIndex = 19;
            this.label4.Text = "Kod budynku:";
            // 
            // cbxStrefa
            // 
            this.cbxStrefa._NazwaPola = "Strefa: Symbol";
            this.cbxStrefa._PierwszaWartosc = -1;
            this.cbxStrefa._PozwalajNaPustyWybor = true;
            this.cbxStrefa._Wymagane = false;
            this.cbxStrefa.AddItemSeparator = ';';
            this.cbxStrefa.AutoCompletion = true;
            this.cbxStrefa.AutoDropDown = true;
            this.cbxStrefa.BtnSzukajVisible = true;
            this.cbxStrefa.Caption = "";
            this.cbxStrefa.CaptionHeight = 17;
            this.cbxStrefa.CaptionStyle = style1;
            this.cbxStrefa.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cbxStrefa.ColumnCaptionHeight = 17;
            this.cbxStrefa.ColumnFooterHeight = 17;
            this.cbxStrefa.ContentHeight = 15;
            this.cbxStrefa.DataSource = this.bdsBudynki;
            this.cbxStrefa.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cbxStrefa.DisplayMember = "Kod";
            this.cbxStrefa.DropdownPosition = C1.Win.C1List.DropdownPositionEnum.Expand;
            this.cbxStrefa.DropDownWidth = 250;
            this.cbxStrefa.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cbxStrefa.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbxStrefa.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cbxStrefa.EditorHeight = 15;
            this.cbxStrefa.EvenRowStyle = style2;
            this.cbxStrefa.ExtendRightColumn = true;
            this.cbxStrefa.FooterStyle = style3;
            this.cbxStrefa.HeadingStyle = style4;
            this.cbxStrefa.HighLightRowStyle = style5;
            this.cbxStrefa.Images.Add(((System.Drawing.Image)(resources.GetObject("cbxStrefa.Images"))));
            this.cbxStrefa.ItemHeight = 15;
            this.cbxStrefa.KolumnaOpisu = "Nazwa";
            this.cbxStrefa.KontrolkaOpisu = this.tbxNazwa;
            this.cbxStrefa.LimitToList = true;
            this.cbxStrefa.Location = new System.Drawing.Point(122, 286);
            this.cbxStrefa.MatchEntryTimeout = ((long)(2000));
            this.cbxStrefa.MaxDropDownItems = ((short)(20));
            this.cbxStrefa.MaxLength = 15;
            this.cbxStrefa.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cbxStrefa.Name = "cbxStrefa";
            this.cbxStrefa.NullText = null;
            this.cbxStrefa.OddRowStyle = style6;
            this.cbxStrefa.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cbxStrefa.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cbxStrefa.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cbxStrefa.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cbxStrefa.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cbxStrefa.SelectedStyle = style7;
            this.cbxStrefa.Size = new System.Drawing.Size(116, 21);
            this.cbxStrefa.Style = style8;
            this.cbxStrefa.SuperBack = true;
            this.cbxStrefa.TabIndex = 44;
            this.cbxStrefa.ValueMember = "Kod";
            this.cbxStrefa.PropBag = resources.GetString("cbxStrefa.PropBag");
            this.cbxStrefa.BtnSzukajClick += new System.EventHandler(this.cbxStrefa_BtnSzukajClick);
            // 
            // bdsBudynki
            // 
            this.bdsBudynki.DataMember = "CZSlowniki";
            this.bdsBudynki.DataSource = this.dsczBudynki;
            // 
            // dsczBudynki
            // 
            this.dsczBudynki.DataSetName = "DSCZBudynki";
            this.dsczBudynki.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // tbxNazwa
            // 
            this.tbxNazwa._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.tbxNazwa._NazwaPola = "Właściciel Nazwa skrócona";
            this.tbxNazwa._PoleWymagane = false;
            this.tbxNazwa._PowiekszajPierwszaLitere = false;
            this.tbxNazwa.EditMask = null;
            this.tbxNazwa.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.tbxNazwa.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.tbxNazwa.ErrorInfo.ShowErrorMessage = false;
            this.tbxNazwa.Location = new System.Drawing.Point(241, 287);
            this.tbxNazwa.MaxLength = 35;
            this.tbxNazwa.Name = "tbxNazwa";
            this.tbxNazwa.NullText = null;
            this.tbxNazwa.ReadOnly = true;
            this.tbxNazwa.Size = new System.Drawing.Size(252, 20);
            this.tbxNazwa.TabIndex = 105;
            this.tbxNazwa.Tag = null;
            this.tbxNazwa.Value = "";
            // 
            // tbxKOB
            // 
            this.tbxKOB.Location = new System.Drawing.Point(122, 362);
            this.tbxKOB.Name = "tbxKOB";
            this.tbxKOB.Size = new System.Drawing.Size(183, 20);
            this.tbxKOB.TabIndex = 50;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(33, 365);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(29, 13);
            this.label8.TabIndex = 47;
            this.label8.Text = "KOB";
            // 
            // cbxKomercyjny
            // 
            this.cbxKomercyjny.AutoSize = true;
            this.cbxKomercyjny.Location = new System.Drawing.Point(122, 314);
            this.cbxKomercyjny.Name = "cbxKomercyjny";
            this.cbxKomercyjny.Size = new System.Drawing.Size(80, 17);
            this.cbxKomercyjny.TabIndex = 46;
            this.cbxKomercyjny.Text = "Komercyjny";
            this.cbxKomercyjny.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(33, 290);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(35, 13);
            this.label7.TabIndex = 44;
            this.label7.Text = "Strefa";
            // 
            // cbxCieplaWoda
            // 
            this.cbxCieplaWoda.AutoSize = true;
            this.cbxCieplaWoda.Location = new System.Drawing.Point(122, 264);
            this.cbxCieplaWoda.Name = "cbxCieplaWoda";
            this.cbxCieplaWoda.Size = new System.Drawing.Size(86, 17);
            this.cbxCieplaWoda.TabIndex = 43;
            this.cbxCieplaWoda.Text = "Ciepła woda";
            this.cbxCieplaWoda.UseVisualStyleBackColor = true;
            // 
            // cbxZimnaWoda
            // 
            this.cbxZimnaWoda.AutoSize = true;
            this.cbxZimnaWoda.Location = new System.Drawing.Point(122, 239);
            this.cbxZimnaWoda.Name = "cbxZimnaWoda";
            this.cbxZimnaWoda.Size = new System.Drawing.Size(84, 17);
            this.cbxZimnaWoda.TabIndex = 42;
            this.cbxZimnaWoda.Text = "Zimna woda";
            this.cbxZimnaWoda.UseVisualStyleBackColor = true;
            // 
            // cbxKanalizacja
            // 
            this.cbxKanalizacja.AutoSize = true;
            this.cbxKanalizacja.Location = new System.Drawing.Point(122, 214);
            this.cbxKanalizacja.Name = "cbxKanalizacja";
            this.cbxKanalizacja.Size = new System.Drawing.Size(80, 17);
            this.cbxKanalizacja.TabIndex = 41;
            this.cbxKanalizacja.Text = "Kanalizacja";
            this.cbxKanalizacja.UseVisualStyleBackColor = true;
            // 
            // cbxGaz
            // 
            this.cbxGaz.AutoSize = true;
            this.cbxGaz.Location = new System.Drawing.Point(122, 189);
            this.cbxGaz.Name = "cbxGaz";
            this.cbxGaz.Size = new System.Drawing.Size(45, 17);
            this.cbxGaz.TabIndex = 40;
            this.cbxGaz.Text = "Gaz";
            this.cbxGaz.UseVisualStyleBackColor = true;
            // 
            // cbxCO
            // 
            this.cbxCO.AutoSize = true;
            this.cbxCO.Location = new System.Drawing.Point(122, 164);
            this.cbxCO.Name = "cbxCO";
            this.cbxCO.Size = new System.Drawing.Size(47, 17);
            this.cbxCO.TabIndex = 39;
            this.cbxCO.Text = "C.O.";
            this.cbxCO.UseVisualStyleBackColor = true;
            // 
            // tbxPKWiU
            // 
            this.tbxPKWiU.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbxPKWiU.Location = new System.Drawing.Point(122, 337);
            this.tbxPKWiU.MaxLength = 26;
            this.tbxPKWiU.Name = "tbxPKWiU";
            this.tbxPKWiU.Size = new System.Drawing.Size(183, 20);
            this.tbxPKWiU.TabIndex = 48;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(33, 340);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(42, 13);
            this.label6.TabIndex = 37;
            this.label6.Text = "PKWiU";
            // 
            // tbxN12
            // 
            this.tbxN12.Location = new System.Drawing.Point(437, 137);
            this.tbxN12.MaxLength = 4;
            this.tbxN12.Name = "tbxN12";
            this.tbxN12.Size = new System.Drawing.Size(57, 20);
            this.tbxN12.TabIndex = 36;
            // 
            // tbxN11
            // 
            this.tbxN11.Location = new System.Drawing.Point(374, 137);
            this.tbxN11.MaxLength = 4;
            this.tbxN11.Name = "tbxN11";
            this.tbxN11.Size = new System.Drawing.Size(57, 20);
            this.tbxN11.TabIndex = 35;
            // 
            // tbxN10
            // 
            this.tbxN10.Location = new System.Drawing.Point(311, 137);
            this.tbxN10.MaxLength = 4;
            this.tbxN10.Name = "tbxN10";
            this.tbxN10.Size = new System.Drawing.Size(57, 20);
            this.tbxN10.TabIndex = 34;
            // 
            // tbxN9
            // 
            this.tbxN9.Location = new System.Drawing.Point(248, 137);
            this.tbxN9.MaxLength = 4;
            this.tbxN9.Name = "tbxN9";
            this.tbxN9.Size = new System.Drawing.Size(57, 20);
            this.tbxN9.TabIndex = 33;
            // 
            // tbxN8
            // 
            this.tbxN8.Location = new System.Drawing.Point(185, 137);
            this.tbxN8.MaxLength = 4;
            this.tbxN8.Name = "tbxN8";
            this.tbxN8.Size = new System.Drawing.Size(57, 20);
            this.tbxN8.TabIndex = 32;
            // 
            // tbxN2
            // 
            this.tbxN2.Location = new System.Drawing.Point(185, 111);
            this.tbxN2.MaxLength = 4;
            this.tbxN2.Name = "tbxN2";
            this.tbxN2.Size = new System.Drawing.Size(57, 20);
            this.tbxN2.TabIndex = 26;
            // 
            // tbxN6
            // 
            this.tbxN6.Location = new System.Drawing.Point(437, 111);
            this.tbxN6.MaxLength = 4;
            this.tbxN6.Name = "tbxN6";
            this.tbxN6.Size = new System.Drawing.Size(57, 20);
            this.tbxN6.TabIndex = 30;
            // 
            // tbxN7
            // 
            this.tbxN7.Location = new System.Drawing.Point(122, 137);
            this.tbxN7.MaxLength = 4;
            this.tbxN7.Name = "tbxN7";
            this.tbxN7.Size = new System.Drawing.Size(57, 20);
            this.tbxN7.TabIndex = 31;
            // 
            // tbxN5
            // 
            this.tbxN5.Location = new System.Drawing.Point(374, 111);
            this.tbxN5.MaxLength = 4;
            this.tbxN5.Name = "tbxN5";
            this.tbxN5.Size = new System.Drawing.Size(57, 20);
            this.tbxN5.TabIndex = 29;
            // 
            // tbxN4
            // 
            this.tbxN4.Location = new System.Drawing.Point(311, 111);
            this.tbxN4.MaxLength = 4;
            this.tbxN4.Name = "tbxN4";
            this.tbxN4.Size = new System.Drawing.Size(57, 20);
            this.tbxN4.TabIndex = 28;
            // 
            // tbxN3
            // 
            this.tbxN3.Location = new System.Drawing.Point(248, 111);
            this.tbxN3.MaxLength = 4;
            this.tbxN3.Name = "tbxN3";
            this.tbxN3.Size = new System.Drawing.Size(57, 20);
            this.tbxN3.TabIndex = 27;
            // 
            // tbxN1
            // 
            this.tbxN1.Location = new System.Drawing.Point(122, 111);
            this.tbxN1.MaxLength = 4;
            this.tbxN1.Name = "tbxN1";
            this.tbxN1.Size = new System.Drawing.Size(57, 20);
            this.tbxN1.TabIndex = 25;
            // 
            // tbxNrDomuDo
            // 
            this.tbxNrDomuDo.Location = new System.Drawing.Point(242, 85);
            this.tbxNrDomuDo.MaxLength = 4;
            this.tbxNrDomuDo.Name = "tbxNrDomuDo";
            this.tbxNrDomuDo.Size = new System.Drawing.Size(57, 20);
            this.tbxNrDomuDo.TabIndex = 23;
            // 
            // tbxNrDomuOd
            // 
            this.tbxNrDomuOd.Location = new System.Drawing.Point(122, 85);
            this.tbxNrDomuOd.MaxLength = 4;
            this.tbxNrDomuOd.Name = "tbxNrDomuOd";
            this.tbxNrDomuOd.Size = new System.Drawing.Size(57, 20);
            this.tbxNrDomuOd.TabIndex = 21;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(207, 88);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(19, 13);
            this.label5.TabIndex = 24;
            this.label5.Text = "do";
            // 
            // tbxLiczbaWejsc
            // 
            this.tbxLiczbaWejsc._CyfrPoPrzecinku = 0;
            this.tbxLiczbaWejsc._CyfrPrzedPrzecinkiem = 3;
            this.tbxLiczbaWejsc._KontrolujDlugosc = true;
            this.tbxLiczbaWejsc.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.tbxLiczbaWejsc.DataType = typeof(short);
            this.tbxLiczbaWejsc.Location = new System.Drawing.Point(122, 57);
            this.tbxLiczbaWejsc.Name = "tbxLiczbaWejsc";
            this.tbxLiczbaWejsc.Size = new System.Drawing.Size(57, 20);
            this.tbxLiczbaWejsc.TabIndex = 20;
            this.tbxLiczbaWejsc.Tag = null;
            this.tbxLiczbaWejsc.Value = ((short)(0));
            this.tbxLiczbaWejsc.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // tbxLiczbaWind
            // 
            this.tbxLiczbaWind._CyfrPoPrzecinku = 0;
            this.tbxLiczbaWind._CyfrPrzedPrzecinkiem = 3;
            this.tbxLiczbaWind._KontrolujDlugosc = true;
            this.tbxLiczbaWind._Wymagane = false;
            this.tbxLiczbaWind.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
            this.tbxLiczbaWind.DataType = typeof(short);
            this.tbxLiczbaWind.Location = new System.Drawing.Point(640, 412);
            this.tbxLiczbaWind.Name = "tbxLiczbaWind";
            this.tbxLiczbaWind.Size = new System.Drawing.Size(109, 20);
            this.tbxLiczbaWind.TabIndex = 92;
            this.tbxLiczbaWind.Tag = null;
            this.tbxLiczbaWind.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbxLiczbaWind.Value = ((short)(0));
            this.tbxLiczbaWind.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(534, 390);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(98, 13);
            this.label23.TabIndex = 44;
            this.label23.Text = "Liczba kondygnacji";
            // 
            // tbxLiczbaKondygnacji
            // 
            this.tbxLiczbaKondygnacji._CyfrPoPrzecinku = 0;
            this.tbxLiczbaKondygnacji._CyfrPrzedPrzecinkiem = 3;
            this.tbxLiczbaKondygnacji._KontrolujDlugosc = true;
            this.tbxLiczbaKondygnacji._Wymagane = false;
            this.tbxLiczbaKondygnacji.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage2")));
            this.tbxLiczbaKondygnacji.DataType = typeof(short);
            this.tbxLiczbaKondygnacji.Location = new System.Drawing.Point(640, 387);
            this.tbxLiczbaKondygnacji.Name = "tbxLiczbaKondygnacji";
            this.tbxLiczbaKondygnacji.Size = new System.Drawing.Size(109, 20);
            this.tbxLiczbaKondygnacji.TabIndex = 90;
            this.tbxLiczbaKondygnacji.Tag = null;
            this.tbxLiczbaKondygnacji.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbxLiczbaKondygnacji.Value = ((short)(0));
            this.tbxLiczbaKondygnacji.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(535, 415);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(63, 13);
            this.label24.TabIndex = 42;
            this.label24.Text = "Liczba wind";
            // 
            // tbxPowKomorek
            // 
            this.tbxPowKomorek._CyfrPrzedPrzecinkiem = 7;
            this.tbxPowKomorek._KontrolujDlugosc = true;
            this.tbxPowKomorek._Wymagane = false;
            this.tbxPowKomorek.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage3")));
            this.tbxPowKomorek.Location = new System.Drawing.Point(640, 362);
            this.tbxPowKomorek.Name = "tbxPowKomorek";
            this.tbxPowKomorek.Size = new System.Drawing.Size(109, 20);
            this.tbxPowKomorek.TabIndex = 88;
            this.tbxPowKomorek.Tag = null;
            this.tbxPowKomorek.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbxPowKomorek.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tbxPowKomorek.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(535, 365);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(75, 13);
            this.label22.TabIndex = 38;
            this.label22.Text = "Pow. komórek";
            // 
            // tbxPowTerenowZielonych
            // 
            this.tbxPowTerenowZielonych._CyfrPrzedPrzecinkiem = 7;
            this.tbxPowTerenowZielonych._KontrolujDlugosc = true;
            this.tbxPowTerenowZielonych._Wymagane = false;
            this.tbxPowTerenowZielonych.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage4")));
            this.tbxPowTerenowZielonych.Location = new System.Drawing.Point(640, 337);
            this.tbxPowTerenowZielonych.Name = "tbxPowTerenowZielonych";
            this.tbxPowTerenowZielonych.Size = new System.Drawing.Size(109, 20);
            this.tbxPowTerenowZielonych.TabIndex = 86;
            this.tbxPowTerenowZielonych.Tag = null;
            this.tbxPowTerenowZielonych.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbxPowTerenowZielonych.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tbxPowTerenowZielonych.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(535, 340);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(94, 13);
            this.label21.TabIndex = 36;
            this.label21.Text = "Pow. teren. zielon.";
            // 
            // tbxPowReklam
            // 
            this.tbxPowReklam._CyfrPrzedPrzecinkiem = 7;
            this.tbxPowReklam._KontrolujDlugosc = true;
            this.tbxPowReklam._Wymagane = false;
            this.tbxPowReklam.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage5")));
            this.tbxPowReklam.Location = new System.Drawing.Point(640, 312);
            this.tbxPowReklam.Name = "tbxPowReklam";
            this.tbxPowReklam.Size = new System.Drawing.Size(109, 20);
            this.tbxPowReklam.TabIndex = 84;
            this.tbxPowReklam.Tag = null;
            this.tbxPowReklam.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbxPowReklam.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tbxPowReklam.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(534, 315);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(65, 13);
            this.label20.TabIndex = 34;
            this.label20.Text = "Pow. reklam";
            // 
            // tbxPowGrzewcza
            // 
            this.tbxPowGrzewcza._CyfrPrzedPrzecinkiem = 7;
            this.tbxPowGrzewcza._KontrolujDlugosc = true;
            this.tbxPowGrzewcza._Wymagane = false;
            this.tbxPowGrzewcza.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage6")));
            this.tbxPowGrzewcza.Location = new System.Drawing.Point(640, 287);
            this.tbxPowGrzewcza.Name = "tbxPowGrzewcza";
            this.tbxPowGrzewcza.Size = new System.Drawing.Size(109, 20);
            this.tbxPowGrzewcza.TabIndex = 82;
            this.tbxPowGrzewcza.Tag = null;
            this.tbxPowGrzewcza.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbxPowGrzewcza.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tbxPowGrzewcza.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(535, 290);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(79, 13);
            this.label19.TabIndex = 32;
            this.label19.Text = "Pow. grzewcza";
            // 
            // tbxPowWspolne
            // 
            this.tbxPowWspolne._CyfrPrzedPrzecinkiem = 7;
            this.tbxPowWspolne._KontrolujDlugosc = true;
            this.tbxPowWspolne._Wymagane = false;
            this.tbxPowWspolne.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage7")));
            this.tbxPowWspolne.Location = new System.Drawing.Point(640, 262);
            this.tbxPowWspolne.Name = "tbxPowWspolne";
            this.tbxPowWspolne.Size = new System.Drawing.Size(109, 20);
            this.tbxPowWspolne.TabIndex = 80;
            this.tbxPowWspolne.Tag = null;
            this.tbxPowWspolne.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbxPowWspolne.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tbxPowWspolne.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(535, 265);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(73, 13);
            this.label18.TabIndex = 30;
            this.label18.Text = "Pow. wspólne";
            // 
            // tbxPowStrychow
            // 
            this.tbxPowStrychow._CyfrPrzedPrzecinkiem = 7;
            this.tbxPowStrychow._KontrolujDlugosc = true;
            this.tbxPowStrychow._Wymagane = false;
            this.tbxPowStrychow.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage8")));
            this.tbxPowStrychow.Location = new System.Drawing.Point(640, 237);
            this.tbxPowStrychow.Name = "tbxPowStrychow";
            this.tbxPowStrychow.Size = new System.Drawing.Size(109, 20);
            this.tbxPowStrychow.TabIndex = 78;
            this.tbxPowStrychow.Tag = null;
            this.tbxPowStrychow.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbxPowStrychow.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tbxPowStrychow.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(535, 240);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(76, 13);
            this.label17.TabIndex = 28;
            this.label17.Text = "Pow. strychów";
            // 
            // tbxPowGarazy
            // 
            this.tbxPowGarazy._CyfrPrzedPrzecinkiem = 7;
            this.tbxPowGarazy._KontrolujDlugosc = true;
            this.tbxPowGarazy._Wymagane = false;
            this.tbxPowGarazy.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage9")));
            this.tbxPowGarazy.Location = new System.Drawing.Point(640, 212);
            this.tbxPowGarazy.Name = "tbxPowGarazy";
            this.tbxPowGarazy.Size = new System.Drawing.Size(109, 20);
            this.tbxPowGarazy.TabIndex = 76;
            this.tbxPowGarazy.Tag = null;
            this.tbxPowGarazy.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbxPowGarazy.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tbxPowGarazy.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(535, 215);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(65, 13);
            this.label16.TabIndex = 26;
            this.label16.Text = "Pow. garaży";
            // 
            // tbxPowPiwnic
            // 
            this.tbxPowPiwnic._CyfrPrzedPrzecinkiem = 7;
            this.tbxPowPiwnic._KontrolujDlugosc = true;
            this.tbxPowPiwnic._Wymagane = false;
            this.tbxPowPiwnic.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage10")));
            this.tbxPowPiwnic.Location = new System.Drawing.Point(640, 187);
            this.tbxPowPiwnic.Name = "tbxPowPiwnic";
            this.tbxPowPiwnic.Size = new System.Drawing.Size(109, 20);
            this.tbxPowPiwnic.TabIndex = 74;
            this.tbxPowPiwnic.Tag = null;
            this.tbxPowPiwnic.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbxPowPiwnic.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tbxPowPiwnic.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(534, 190);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(64, 13);
            this.label15.TabIndex = 24;
            this.label15.Text = "Pow. piwnic";
            // 
            // tbxPowMieszkalna
            // 
            this.tbxPowMieszkalna._CyfrPrzedPrzecinkiem = 7;
            this.tbxPowMieszkalna._KontrolujDlugosc = true;
            this.tbxPowMieszkalna._Wymagane = false;
            this.tbxPowMieszkalna.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage11")));
            this.tbxPowMieszkalna.Location = new System.Drawing.Point(640, 162);
            this.tbxPowMieszkalna.Name = "tbxPowMieszkalna";
            this.tbxPowMieszkalna.Size = new System.Drawing.Size(109, 20);
            this.tbxPowMieszkalna.TabIndex = 72;
            this.tbxPowMieszkalna.Tag = null;
            this.tbxPowMieszkalna.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbxPowMieszkalna.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tbxPowMieszkalna.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(535, 165);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(86, 13);
            this.label14.TabIndex = 22;
            this.label14.Text = "Pow. mieszkalna";
            // 
            // tbxPowUzyt
            // 
            this.tbxPowUzyt._CyfrPrzedPrzecinkiem = 7;
            this.tbxPowUzyt._KontrolujDlugosc = true;
            this.tbxPowUzyt._Wymagane = false;
            this.tbxPowUzyt.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage12")));
            this.tbxPowUzyt.Location = new System.Drawing.Point(640, 137);
            this.tbxPowUzyt.Name = "tbxPowUzyt";
            this.tbxPowUzyt.Size = new System.Drawing.Size(109, 20);
            this.tbxPowUzyt.TabIndex = 70;
            this.tbxPowUzyt.Tag = null;
            this.tbxPowUzyt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.tbxPowUzyt.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tbxPowUzyt.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(535, 140);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(79, 13);
            this.label13.TabIndex = 9;
            this.label13.Text = "Pow. użytkowa";
            // 
            // cbxZabytek
            // 
            this.cbxZabytek.AutoSize = true;
            this.cbxZabytek.Location = new System.Drawing.Point(122, 507);
            this.cbxZabytek.Name = "cbxZabytek";
            this.cbxZabytek.Size = new System.Drawing.Size(65, 17);
            this.cbxZabytek.TabIndex = 62;
            this.cbxZabytek.Text = "Zabytek";
            this.cbxZabytek.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(33, 484);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(83, 13);
            this.label12.TabIndex = 7;
            this.label12.Text = "Nr ks.wieczystej";
            // 
            // tbxNrKsiegiWieczystej
            // 
            this.tbxNrKsiegiWieczystej.Location = new System.Drawing.Point(122, 481);
            this.tbxNrKsiegiWieczystej.MaxLength = 25;
            this.tbxNrKsiegiWieczystej.Name = "tbxNrKsiegiWieczystej";
            this.tbxNrKsiegiWieczystej.Size = new System.Drawing.Size(183, 20);
            this.tbxNrKsiegiWieczystej.TabIndex = 60;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(33, 443);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(94, 29);
            this.label11.TabIndex = 5;
            this.label11.Text = "Data wprowadz.\r\ndo ewidencji.ST";
            // 
            // dedDataWprowDoEwidST
            // 
            this.dedDataWprowDoEwidST._NazwaPola = "";
            this.dedDataWprowDoEwidST._Wymagane = false;
            this.dedDataWprowDoEwidST.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage13")));
            this.dedDataWprowDoEwidST.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
            this.dedDataWprowDoEwidST.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.dedDataWprowDoEwidST.CustomFormat = "dd-MM-yyyy";
            this.dedDataWprowDoEwidST.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.dedDataWprowDoEwidST.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((((C1.Win.C1Input.FormatInfoInheritFlags.CustomFormat | C1.Win.C1Input.FormatInfoInheritFlags.NullText) 
            | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
            this.dedDataWprowDoEwidST.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.dedDataWprowDoEwidST.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((((C1.Win.C1Input.FormatInfoInheritFlags.CustomFormat | C1.Win.C1Input.FormatInfoInheritFlags.NullText) 
            | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
            this.dedDataWprowDoEwidST.EmptyAsNull = true;
            this.dedDataWprowDoEwidST.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.dedDataWprowDoEwidST.Location = new System.Drawing.Point(122, 452);
            this.dedDataWprowDoEwidST.Name = "dedDataWprowDoEwidST";
            this.dedDataWprowDoEwidST.Size = new System.Drawing.Size(183, 20);
            this.dedDataWprowDoEwidST.TabIndex = 58;
            this.dedDataWprowDoEwidST.Tag = null;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(33, 415);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(52, 13);
            this.label10.TabIndex = 3;
            this.label10.Text = "Nr działki";
            // 
            // tbxNrDzialki
            // 
            this.tbxNrDzialki.Location = new System.Drawing.Point(122, 412);
            this.tbxNrDzialki.MaxLength = 25;
            this.tbxNrDzialki.Name = "tbxNrDzialki";
            this.tbxNrDzialki.Size = new System.Drawing.Size(183, 20);
            this.tbxNrDzialki.TabIndex = 56;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(33, 390);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(63, 13);
            this.label9.TabIndex = 1;
            this.label9.Text = "Nr ewid. ST";
            // 
            // tbxNrEwidST
            // 
            this.tbxNrEwidST.Location = new System.Drawing.Point(122, 387);
            this.tbxNrEwidST.MaxLength = 25;
            this.tbxNrEwidST.Name = "tbxNrEwidST";
            this.tbxNrEwidST.Size = new System.Drawing.Size(183, 20);
            this.tbxNrEwidST.TabIndex = 52;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tbxSumaPowKomorek);
            this.groupBox1.Controls.Add(this.tbxSumaPowReklam);
            this.groupBox1.Controls.Add(this.tbxSumaPowGrzewcza);
            this.groupBox1.Controls.Add(this.tbxSumaPowGarazy);
            this.groupBox1.Controls.Add(this.tbxSumaPowPiwnic);
            this.groupBox1.Controls.Add(this.tbxSumaPowMiesz);
            this.groupBox1.Controls.Add(this.tbxSumaPowUzyt);
            this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox1.Location = new System.Drawing.Point(773, 106);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(130, 339);
            this.groupBox1.TabIndex = 106;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Suma z lokali";
            // 
            // tbxSumaPowKomorek
            // 
            this.tbxSumaPowKomorek.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbxSumaPowKomorek.Location = new System.Drawing.Point(18, 256);
            this.tbxSumaPowKomorek.Name = "tbxSumaPowKomorek";
            this.tbxSumaPowKomorek.ReadOnly = true;
            this.tbxSumaPowKomorek.Size = new System.Drawing.Size(100, 20);
            this.tbxSumaPowKomorek.TabIndex = 6;
            this.tbxSumaPowKomorek.TabStop = false;
            this.tbxSumaPowKomorek.Text = "0,00";
            this.tbxSumaPowKomorek.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbxSumaPowReklam
            // 
            this.tbxSumaPowReklam.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbxSumaPowReklam.Location = new System.Drawing.Point(18, 206);
            this.tbxSumaPowReklam.Name = "tbxSumaPowReklam";
            this.tbxSumaPowReklam.ReadOnly = true;
            this.tbxSumaPowReklam.Size = new System.Drawing.Size(100, 20);
            this.tbxSumaPowReklam.TabIndex = 5;
            this.tbxSumaPowReklam.TabStop = false;
            this.tbxSumaPowReklam.Text = "0,00";
            this.tbxSumaPowReklam.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbxSumaPowGrzewcza
            // 
            this.tbxSumaPowGrzewcza.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbxSumaPowGrzewcza.Location = new System.Drawing.Point(18, 181);
            this.tbxSumaPowGrzewcza.Name = "tbxSumaPowGrzewcza";
            this.tbxSumaPowGrzewcza.ReadOnly = true;
            this.tbxSumaPowGrzewcza.Size = new System.Drawing.Size(100, 20);
            this.tbxSumaPowGrzewcza.TabIndex = 4;
            this.tbxSumaPowGrzewcza.TabStop = false;
            this.tbxSumaPowGrzewcza.Text = "0,00";
            this.tbxSumaPowGrzewcza.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbxSumaPowGarazy
            // 
            this.tbxSumaPowGarazy.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbxSumaPowGarazy.Location = new System.Drawing.Point(18, 106);
            this.tbxSumaPowGarazy.Name = "tbxSumaPowGarazy";
            this.tbxSumaPowGarazy.ReadOnly = true;
            this.tbxSumaPowGarazy.Size = new System.Drawing.Size(100, 20);
            this.tbxSumaPowGarazy.TabIndex = 3;
            this.tbxSumaPowGarazy.TabStop = false;
            this.tbxSumaPowGarazy.Text = "0,00";
            this.tbxSumaPowGarazy.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbxSumaPowPiwnic
            // 
            this.tbxSumaPowPiwnic.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbxSumaPowPiwnic.Location = new System.Drawing.Point(18, 81);
            this.tbxSumaPowPiwnic.Name = "tbxSumaPowPiwnic";
            this.tbxSumaPowPiwnic.ReadOnly = true;
            this.tbxSumaPowPiwnic.Size = new System.Drawing.Size(100, 20);
            this.tbxSumaPowPiwnic.TabIndex = 2;
            this.tbxSumaPowPiwnic.TabStop = false;
            this.tbxSumaPowPiwnic.Text = "0,00";
            this.tbxSumaPowPiwnic.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbxSumaPowMiesz
            // 
            this.tbxSumaPowMiesz.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbxSumaPowMiesz.Location = new System.Drawing.Point(18, 56);
            this.tbxSumaPowMiesz.Name = "tbxSumaPowMiesz";
            this.tbxSumaPowMiesz.ReadOnly = true;
            this.tbxSumaPowMiesz.Size = new System.Drawing.Size(100, 20);
            this.tbxSumaPowMiesz.TabIndex = 1;
            this.tbxSumaPowMiesz.TabStop = false;
            this.tbxSumaPowMiesz.Text = "0,00";
            this.tbxSumaPowMiesz.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tbxSumaPowUzyt
            // 
            this.tbxSumaPowUzyt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tbxSumaPowUzyt.Location = new System.Drawing.Point(18, 29);
            this.tbxSumaPowUzyt.Name = "tbxSumaPowUzyt";
            this.tbxSumaPowUzyt.ReadOnly = true;
            this.tbxSumaPowUzyt.Size = new System.Drawing.Size(100, 20);
            this.tbxSumaPowUzyt.TabIndex = 0;
            this.tbxSumaPowUzyt.TabStop = false;
            this.tbxSumaPowUzyt.Text = "0,00";
            this.tbxSumaPowUzyt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // dsfkDziennikiTlum1
            // 
            this.dsfkDziennikiTlum1.DataSetName = "DSFKDziennikiTlum";
            this.dsfkDziennikiTlum1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // FrmCZBudynkiDM
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(923, 592);
            this.Controls.Add(this.dedDataWprowDoEwidST);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.tbxLiczbaWind);
            this.Controls.Add(this.cbxStrefa);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.tbxLiczbaKondygnacji);
            this.Controls.Add(this.tbxNazwa);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.tbxKOB);
            this.Controls.Add(this.tbxPowKomorek);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.tbxPowTerenowZielonych);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.cbxKomercyjny);
            this.Controls.Add(this.tbxPowReklam);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.tbxPowGrzewcza);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbxPowWspolne);
            this.Controls.Add(this.cbxCieplaWoda);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbxPowStrychow);
            this.Controls.Add(this.cbxZimnaWoda);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.tbxLiczbaWejsc);
            this.Controls.Add(this.tbxPowGarazy);
            this.Controls.Add(this.cbxKanalizacja);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tbxPowPiwnic);
            this.Controls.Add(this.cbxGaz);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.tbxNrDomuOd);
            this.Controls.Add(this.tbxPowMieszkalna);
            this.Controls.Add(this.cbxCO);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.tbxNrDomuDo);
            this.Controls.Add(this.tbxPowUzyt);
            this.Controls.Add(this.tbxPKWiU);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.tbxN1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cbxZabytek);
            this.Controls.Add(this.tbxN3);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.tbxN12);
            this.Controls.Add(this.tbxNrKsiegiWieczystej);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.tbxN4);
            this.Controls.Add(this.tbxN11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.tbxN5);
            this.Controls.Add(this.tbxNrDzialki);
            this.Controls.Add(this.tbxN10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.tbxN7);
            this.Controls.Add(this.tbxNrEwidST);
            this.Controls.Add(this.tbxN9);
            this.Controls.Add(this.tbxN6);
            this.Controls.Add(this.tbxN8);
            this.Controls.Add(this.tbxN2);
            this.Name = "FrmCZBudynkiDM";
            this.Text = "Budynki";
            this.Shown += new System.EventHandler(this.FrmCZWlascicielDM_Shown);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbxStrefa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsBudynki)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsczBudynki)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxNazwa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxLiczbaWejsc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxLiczbaWind)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxLiczbaKondygnacji)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPowKomorek)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPowTerenowZielonych)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPowReklam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPowGrzewcza)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPowWspolne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPowStrychow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPowGarazy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPowPiwnic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPowMieszkalna)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPowUzyt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dedDataWprowDoEwidST)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dsfkDziennikiTlum1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.TextBox txtMiasto;
        private Infra.Formy.InfraFormExtender infraFormExtender1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.TextBox txtUlica;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox tbxKodBudynku;
        private System.Windows.Forms.Label label4;
        private Infra.Formy.InfraNumericEdit tbxLiczbaWejsc;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbxN12;
        private System.Windows.Forms.TextBox tbxN11;
        private System.Windows.Forms.TextBox tbxN10;
        private System.Windows.Forms.TextBox tbxN9;
        private System.Windows.Forms.TextBox tbxN8;
        private System.Windows.Forms.TextBox tbxN2;
        private System.Windows.Forms.TextBox tbxN6;
        private System.Windows.Forms.TextBox tbxN7;
        private System.Windows.Forms.TextBox tbxN5;
        private System.Windows.Forms.TextBox tbxN4;
        private System.Windows.Forms.TextBox tbxN3;
        private System.Windows.Forms.TextBox tbxN1;
        private System.Windows.Forms.TextBox tbxNrDomuDo;
        private System.Windows.Forms.TextBox tbxNrDomuOd;
        private System.Windows.Forms.CheckBox cbxKomercyjny;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox cbxCieplaWoda;
        private System.Windows.Forms.CheckBox cbxZimnaWoda;
        private System.Windows.Forms.CheckBox cbxKanalizacja;
        private System.Windows.Forms.CheckBox cbxGaz;
        private System.Windows.Forms.CheckBox cbxCO;
        private System.Windows.Forms.TextBox tbxPKWiU;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbxKOB;
        private System.Windows.Forms.Label label8;
        private Infra.Formy.InfraNumericEdit tbxLiczbaWind;
        private System.Windows.Forms.Label label23;
        private Infra.Formy.InfraNumericEdit tbxLiczbaKondygnacji;
        private System.Windows.Forms.Label label24;
        private Infra.Formy.InfraNumericEdit tbxPowKomorek;
        private System.Windows.Forms.Label label22;
        private Infra.Formy.InfraNumericEdit tbxPowTerenowZielonych;
        private System.Windows.Forms.Label label21;
        private Infra.Formy.InfraNumericEdit tbxPowReklam;
        private System.Windows.Forms.Label label20;
        private Infra.Formy.InfraNumericEdit tbxPowGrzewcza;
        private System.Windows.Forms.Label label19;
        private Infra.Formy.InfraNumericEdit tbxPowWspolne;
        private System.Windows.Forms.Label label18;
        private Infra.Formy.InfraNumericEdit tbxPowStrychow;
        private System.Windows.Forms.Label label17;
        private Infra.Formy.InfraNumericEdit tbxPowGarazy;
        private System.Windows.Forms.Label label16;
        private Infra.Formy.InfraNumericEdit tbxPowPiwnic;
        private System.Windows.Forms.Label label15;
        private Infra.Formy.InfraNumericEdit tbxPowMieszkalna;
        private System.Windows.Forms.Label label14;
        private Infra.Formy.InfraNumericEdit tbxPowUzyt;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.CheckBox cbxZabytek;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox tbxNrKsiegiWieczystej;
        private System.Windows.Forms.Label label11;
        private Infra.Formy.InfraDateEdit dedDataWprowDoEwidST;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox tbxNrDzialki;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tbxNrEwidST;
        private Infra.Formy.InfraC1Combo cbxStrefa;
        private Infra.Formy.InfraTextBox tbxNazwa;
        private System.Windows.Forms.BindingSource bdsBudynki;
        private DSCZBudynki dsczBudynki;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox tbxSumaPowKomorek;
        private System.Windows.Forms.TextBox tbxSumaPowReklam;
        private System.Windows.Forms.TextBox tbxSumaPowGrzewcza;
        private System.Windows.Forms.TextBox tbxSumaPowGarazy;
        private System.Windows.Forms.TextBox tbxSumaPowPiwnic;
        private System.Windows.Forms.TextBox tbxSumaPowMiesz;
        private System.Windows.Forms.TextBox tbxSumaPowUzyt;
        private Infra.NFK.Dzienniki.TlumaczWydruku.DSFKDziennikiTlum dsfkDziennikiTlum1;

    }
}
