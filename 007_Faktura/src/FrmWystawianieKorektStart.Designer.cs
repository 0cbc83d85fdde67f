namespace Faktura
{
    partial class FrmWystawianieKorektStart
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWystawianieKorektStart));
            C1.Win.C1List.Style style6 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style7 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style8 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style9 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style10 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style11 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style12 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style13 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style14 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style15 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style16 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style17 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style18 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style19 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style20 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style21 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style22 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style23 = new C1.Win.C1List.Style();
            C1.Win.C1List.Style style24 = new C1.Win.C1List.Style();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblPopKorekty = new System.Windows.Forms.Label();
            this.tbxWystawil = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbxPrzyczyna = new Infra.Formy.InfraTextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.tbxSyKth = new System.Windows.Forms.TextBox();
            this.tbxSySlow = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cbxNrKorekty = new Infra.Formy.InfraC1Combo();
            this.bdsKorNagHelp = new System.Windows.Forms.BindingSource(this.components);
            this.ds = new Faktura.DSFaktNagPoz();
            this.cbbRejKorekt = new Infra.Formy.InfraCombo();
            this.bdsRejKorekt = new System.Windows.Forms.BindingSource(this.components);
            this.dsRejFakt = new Faktura.DSRejFakt();
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tbxKurs = new System.Windows.Forms.TextBox();
            this.tbxWaluta = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbbRejestr = new Infra.Formy.InfraCombo();
            this.bdsRejFakt = new System.Windows.Forms.BindingSource(this.components);
            this.nbxMiesiac = new Infra.Formy.NumBox();
            this.nbxRok = new Infra.Formy.NumBox();
            this.label4 = new System.Windows.Forms.Label();
            this.datTerminZaplaty = new Infra.Formy.InfraDateEdit();
            this.cbxNrFaktury = new Infra.Formy.InfraC1Combo();
            this.bdsFaktNagHelp = new System.Windows.Forms.BindingSource(this.components);
            this.nubTerminDni = new Infra.Formy.NumBox();
            this.datDataKorekty = new Infra.Formy.InfraDateEdit();
            this.label14 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tbxSposobZaplaty = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.cbSposobZaplaty = new Infra.Formy.InfraC1Combo();
            this.bdsSposobyZaplaty = new System.Windows.Forms.BindingSource(this.components);
            this.dsSposobyZaplaty = new Infra.GarmeTor.DSXSposobyZaplaty();
            this.label7 = new System.Windows.Forms.Label();
            this.tbxNaKth = new Infra.Formy.InfraTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnUsun = new System.Windows.Forms.Button();
            this.btnDrukuj = new System.Windows.Forms.Button();
            this.ifeExtender = new Infra.Formy.InfraFormExtender(this.components);
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnUtworz = new System.Windows.Forms.Button();
            this.btnPozycja = new System.Windows.Forms.Button();
            this.grid = new Infra.Formy.InfraFlexGrid();
            this.bdsKorPoz = new System.Windows.Forms.BindingSource(this.components);
            this.panel4 = new System.Windows.Forms.Panel();
            this.tbxJestBrutto = new System.Windows.Forms.TextBox();
            this.tbxJestVAT = new System.Windows.Forms.TextBox();
            this.tbxJestVATProc = new System.Windows.Forms.TextBox();
            this.tbxJestNetto = new System.Windows.Forms.TextBox();
            this.tbxJestCena = new System.Windows.Forms.TextBox();
            this.tbxJestIlosc = new System.Windows.Forms.TextBox();
            this.tbxJestJM = new System.Windows.Forms.TextBox();
            this.tbxJestNazwa = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.tbxByloBrutto = new System.Windows.Forms.TextBox();
            this.tbxByloVAT = new System.Windows.Forms.TextBox();
            this.tbxByloVatProcent = new System.Windows.Forms.TextBox();
            this.tbxByloNetto = new System.Windows.Forms.TextBox();
            this.tbxByloCena = new System.Windows.Forms.TextBox();
            this.tbxByloIlosc = new System.Windows.Forms.TextBox();
            this.tbxByloJM = new System.Windows.Forms.TextBox();
            this.tbxByloNazwa = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.btnHelpUwagi = new System.Windows.Forms.Button();
            this.tbxUwagi = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPrzyczyna)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxNrKorekty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsKorNagHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsRejKorekt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsRejFakt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsRejFakt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.datTerminZaplaty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxNrFaktury)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsFaktNagHelp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.datDataKorekty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSposobZaplaty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsSposobyZaplaty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsSposobyZaplaty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxNaKth)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsKorPoz)).BeginInit();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(230)))));
            this.panel2.Controls.Add(this.tbxUwagi);
            this.panel2.Controls.Add(this.label26);
            this.panel2.Controls.Add(this.btnHelpUwagi);
            this.panel2.Controls.Add(this.lblPopKorekty);
            this.panel2.Controls.Add(this.tbxWystawil);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.tbxPrzyczyna);
            this.panel2.Controls.Add(this.label12);
            this.panel2.Controls.Add(this.label9);
            this.panel2.Controls.Add(this.tbxSyKth);
            this.panel2.Controls.Add(this.tbxSySlow);
            this.panel2.Controls.Add(this.label8);
            this.panel2.Controls.Add(this.cbxNrKorekty);
            this.panel2.Controls.Add(this.cbbRejKorekt);
            this.panel2.Controls.Add(this.label6);
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.tbxKurs);
            this.panel2.Controls.Add(this.tbxWaluta);
            this.panel2.Controls.Add(this.label18);
            this.panel2.Controls.Add(this.label17);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.cbbRejestr);
            this.panel2.Controls.Add(this.nbxMiesiac);
            this.panel2.Controls.Add(this.nbxRok);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.datTerminZaplaty);
            this.panel2.Controls.Add(this.cbxNrFaktury);
            this.panel2.Controls.Add(this.nubTerminDni);
            this.panel2.Controls.Add(this.datDataKorekty);
            this.panel2.Controls.Add(this.label14);
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.tbxSposobZaplaty);
            this.panel2.Controls.Add(this.label13);
            this.panel2.Controls.Add(this.cbSposobZaplaty);
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.tbxNaKth);
            this.panel2.Controls.Add(this.label11);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1184, 230);
            this.panel2.TabIndex = 2;
            // 
            // lblPopKorekty
            // 
            this.lblPopKorekty.AutoSize = true;
            this.lblPopKorekty.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.lblPopKorekty.Location = new System.Drawing.Point(699, 31);
            this.lblPopKorekty.Name = "lblPopKorekty";
            this.lblPopKorekty.Size = new System.Drawing.Size(0, 13);
            this.lblPopKorekty.TabIndex = 123;
            // 
            // tbxWystawil
            // 
            this.tbxWystawil.Location = new System.Drawing.Point(819, 167);
            this.tbxWystawil.MaxLength = 30;
            this.tbxWystawil.Name = "tbxWystawil";
            this.tbxWystawil.Size = new System.Drawing.Size(295, 20);
            this.tbxWystawil.TabIndex = 12;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(713, 170);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 13);
            this.label1.TabIndex = 122;
            this.label1.Text = "Korektę wystawił";
            // 
            // tbxPrzyczyna
            // 
            this.tbxPrzyczyna._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.tbxPrzyczyna._NazwaPola = "";
            this.tbxPrzyczyna._PoleWymagane = true;
            this.tbxPrzyczyna._PowiekszajPierwszaLitere = false;
            this.tbxPrzyczyna.EditMask = null;
            // 
            // 
            // 
            this.tbxPrzyczyna.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.tbxPrzyczyna.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.tbxPrzyczyna.ErrorInfo.ShowErrorMessage = false;
            this.tbxPrzyczyna.Location = new System.Drawing.Point(129, 167);
            this.tbxPrzyczyna.MaxLength = 128;
            this.tbxPrzyczyna.Name = "tbxPrzyczyna";
            this.tbxPrzyczyna.NullText = null;
            this.tbxPrzyczyna.Size = new System.Drawing.Size(563, 20);
            this.tbxPrzyczyna.TabIndex = 11;
            this.tbxPrzyczyna.Tag = null;
            this.tbxPrzyczyna.Text = "\r\n";
            this.tbxPrzyczyna.Value = "";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.DarkGreen;
            this.label12.Location = new System.Drawing.Point(439, 31);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(253, 13);
            this.label12.TabIndex = 120;
            this.label12.Text = "Nowa korekta - 0. Poprawa - nr poprawianej korekty";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label9.Location = new System.Drawing.Point(11, 84);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(70, 13);
            this.label9.TabIndex = 119;
            this.label9.Text = "Do faktury:";
            // 
            // tbxSyKth
            // 
            this.tbxSyKth.Location = new System.Drawing.Point(341, 126);
            this.tbxSyKth.Name = "tbxSyKth";
            this.tbxSyKth.ReadOnly = true;
            this.tbxSyKth.Size = new System.Drawing.Size(117, 20);
            this.tbxSyKth.TabIndex = 118;
            // 
            // tbxSySlow
            // 
            this.tbxSySlow.Location = new System.Drawing.Point(129, 126);
            this.tbxSySlow.Name = "tbxSySlow";
            this.tbxSySlow.ReadOnly = true;
            this.tbxSySlow.Size = new System.Drawing.Size(193, 20);
            this.tbxSySlow.TabIndex = 117;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(286, 31);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(56, 13);
            this.label8.TabIndex = 116;
            this.label8.Text = "Nr korekty";
            // 
            // cbxNrKorekty
            // 
            this.cbxNrKorekty._NazwaPola = "";
            this.cbxNrKorekty._PierwszaWartosc = -1;
            this.cbxNrKorekty._Wymagane = false;
            this.cbxNrKorekty.AddItemSeparator = ';';
            this.cbxNrKorekty.Caption = "";
            this.cbxNrKorekty.CaptionHeight = 17;
            this.cbxNrKorekty.CaptionStyle = style1;
            this.cbxNrKorekty.CellTipsDelay = 600;
            this.cbxNrKorekty.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cbxNrKorekty.ColumnCaptionHeight = 17;
            this.cbxNrKorekty.ColumnFooterHeight = 17;
            this.cbxNrKorekty.ColumnWidth = 100;
            this.cbxNrKorekty.ContentHeight = 15;
            this.cbxNrKorekty.DataSource = this.bdsKorNagHelp;
            this.cbxNrKorekty.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cbxNrKorekty.DisplayMember = "NrKorekty";
            this.cbxNrKorekty.DropdownPosition = C1.Win.C1List.DropdownPositionEnum.Best;
            this.cbxNrKorekty.DropDownWidth = 700;
            this.cbxNrKorekty.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cbxNrKorekty.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbxNrKorekty.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cbxNrKorekty.EditorHeight = 15;
            this.cbxNrKorekty.EvenRowStyle = style2;
            this.cbxNrKorekty.FooterStyle = style3;
            this.cbxNrKorekty.HeadingStyle = style4;
            this.cbxNrKorekty.HighLightRowStyle = style5;
            this.cbxNrKorekty.Images.Add(((System.Drawing.Image)(resources.GetObject("cbxNrKorekty.Images"))));
            this.cbxNrKorekty.ItemHeight = 15;
            this.cbxNrKorekty.KolumnaOpisu = null;
            this.cbxNrKorekty.KontrolkaOpisu = null;
            this.cbxNrKorekty.Location = new System.Drawing.Point(348, 28);
            this.cbxNrKorekty.MatchEntryTimeout = ((long)(2000));
            this.cbxNrKorekty.MaxDropDownItems = ((short)(25));
            this.cbxNrKorekty.MaxLength = 6;
            this.cbxNrKorekty.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cbxNrKorekty.Name = "cbxNrKorekty";
            this.cbxNrKorekty.NullText = null;
            this.cbxNrKorekty.OddRowStyle = style6;
            this.cbxNrKorekty.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cbxNrKorekty.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cbxNrKorekty.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cbxNrKorekty.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cbxNrKorekty.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cbxNrKorekty.SelectedStyle = style7;
            this.cbxNrKorekty.Size = new System.Drawing.Size(85, 21);
            this.cbxNrKorekty.Style = style8;
            this.cbxNrKorekty.TabIndex = 2;
            this.cbxNrKorekty.Text = "0";
            this.cbxNrKorekty.ValueMember = "NrKorekty";
            this.cbxNrKorekty.PropBag = resources.GetString("cbxNrKorekty.PropBag");
            this.cbxNrKorekty.Enter += new System.EventHandler(this.cbxNrKorekty_Enter);
            this.cbxNrKorekty.Leave += new System.EventHandler(this.infraC1Combo1_Leave);
            // 
            // bdsKorNagHelp
            // 
            this.bdsKorNagHelp.DataMember = "FAKorNagHelp";
            this.bdsKorNagHelp.DataSource = this.ds;
            // 
            // ds
            // 
            this.ds.DataSetName = "DSFaktNagPoz";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // cbbRejKorekt
            // 
            this.cbbRejKorekt._NazwaPola = "Rejestr korekt";
            this.cbbRejKorekt._PierwszaWartosc = -1;
            this.cbbRejKorekt._Wymagane = true;
            this.cbbRejKorekt.BtnSzukajVisible = true;
            this.cbbRejKorekt.DataSource = this.bdsRejKorekt;
            this.cbbRejKorekt.DisplayMember = "RejestrFaktur";
            this.cbbRejKorekt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbRejKorekt.FormattingEnabled = true;
            this.cbbRejKorekt.Location = new System.Drawing.Point(129, 28);
            this.cbbRejKorekt.Name = "cbbRejKorekt";
            this.cbbRejKorekt.NullText = null;
            this.cbbRejKorekt.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cbbRejKorekt.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cbbRejKorekt.Size = new System.Drawing.Size(110, 21);
            this.cbbRejKorekt.TabIndex = 1;
            this.cbbRejKorekt.ValueMember = "RejestrFaktur";
            this.cbbRejKorekt.BtnSzukajClick += new System.EventHandler(this.cbbRejKorekt_BtnSzukajClick);
            this.cbbRejKorekt.SelectedIndexChanged += new System.EventHandler(this.cbbRejKorekt_SelectedIndexChanged);
            // 
            // bdsRejKorekt
            // 
            this.bdsRejKorekt.DataMember = "FARejFakt";
            this.bdsRejKorekt.DataSource = this.dsRejFakt;
            this.bdsRejKorekt.Filter = "RejKorekt=1";
            // 
            // dsRejFakt
            // 
            this.dsRejFakt.DataSetName = "DSRejFakt";
            this.dsRejFakt.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 31);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(78, 13);
            this.label6.TabIndex = 113;
            this.label6.Text = "Rejestr korekty";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label3.Location = new System.Drawing.Point(12, 7);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 13);
            this.label3.TabIndex = 112;
            this.label3.Text = "Korekta:";
            // 
            // tbxKurs
            // 
            this.tbxKurs.Location = new System.Drawing.Point(1051, 100);
            this.tbxKurs.Name = "tbxKurs";
            this.tbxKurs.ReadOnly = true;
            this.tbxKurs.Size = new System.Drawing.Size(63, 20);
            this.tbxKurs.TabIndex = 111;
            this.tbxKurs.TabStop = false;
            // 
            // tbxWaluta
            // 
            this.tbxWaluta.Location = new System.Drawing.Point(916, 100);
            this.tbxWaluta.Name = "tbxWaluta";
            this.tbxWaluta.ReadOnly = true;
            this.tbxWaluta.Size = new System.Drawing.Size(59, 20);
            this.tbxWaluta.TabIndex = 110;
            this.tbxWaluta.TabStop = false;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(12, 105);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(97, 13);
            this.label18.TabIndex = 109;
            this.label18.Text = "Korekta do faktury:";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(11, 170);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(93, 13);
            this.label17.TabIndex = 108;
            this.label17.Text = "Przyczyna korekty";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(474, 103);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(113, 13);
            this.label2.TabIndex = 70;
            this.label2.Text = "Miesiąc/rok sprzedazy";
            // 
            // cbbRejestr
            // 
            this.cbbRejestr._NazwaPola = "Rejestr faktur";
            this.cbbRejestr._PierwszaWartosc = -1;
            this.cbbRejestr._Wymagane = true;
            this.cbbRejestr.BtnSzukajVisible = true;
            this.cbbRejestr.DataSource = this.bdsRejFakt;
            this.cbbRejestr.DisplayMember = "RejestrFaktur";
            this.cbbRejestr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbbRejestr.FormattingEnabled = true;
            this.cbbRejestr.Location = new System.Drawing.Point(129, 100);
            this.cbbRejestr.Name = "cbbRejestr";
            this.cbbRejestr.NullText = null;
            this.cbbRejestr.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cbbRejestr.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cbbRejestr.Size = new System.Drawing.Size(110, 21);
            this.cbbRejestr.TabIndex = 7;
            this.cbbRejestr.ValueMember = "RejestrFaktur";
            this.cbbRejestr.BtnSzukajClick += new System.EventHandler(this.cbbRejestr_BtnSzukajClick);
            this.cbbRejestr.SelectedIndexChanged += new System.EventHandler(this.cbbRejestr_SelectedIndexChanged);
            this.cbbRejestr.Enter += new System.EventHandler(this.cbbRejestr_Enter);
            // 
            // bdsRejFakt
            // 
            this.bdsRejFakt.DataMember = "FARejFakt";
            this.bdsRejFakt.DataSource = this.dsRejFakt;
            this.bdsRejFakt.Filter = "RejKorekt=0";
            // 
            // nbxMiesiac
            // 
            this.nbxMiesiac.Location = new System.Drawing.Point(596, 100);
            this.nbxMiesiac.Max = new decimal(new int[] {
            12,
            0,
            0,
            0});
            this.nbxMiesiac.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbxMiesiac.Name = "nbxMiesiac";
            this.nbxMiesiac.Picture = "###";
            this.nbxMiesiac.Size = new System.Drawing.Size(25, 20);
            this.nbxMiesiac.TabIndex = 8;
            this.nbxMiesiac.Text = "0";
            this.nbxMiesiac.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nbxMiesiac.Wartosc = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbxMiesiac.WykrzyknikZLewej = true;
            // 
            // nbxRok
            // 
            this.nbxRok.Location = new System.Drawing.Point(628, 100);
            this.nbxRok.Max = new decimal(new int[] {
            2200,
            0,
            0,
            0});
            this.nbxRok.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbxRok.Name = "nbxRok";
            this.nbxRok.Picture = "####";
            this.nbxRok.Size = new System.Drawing.Size(40, 20);
            this.nbxRok.TabIndex = 9;
            this.nbxRok.Text = "0";
            this.nbxRok.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nbxRok.Wartosc = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nbxRok.WykrzyknikZLewej = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(689, 105);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 13);
            this.label4.TabIndex = 75;
            this.label4.Text = "Nr faktury";
            // 
            // datTerminZaplaty
            // 
            this.datTerminZaplaty._NazwaPola = "";
            this.datTerminZaplaty._Wymagane = false;
            this.datTerminZaplaty.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.datTerminZaplaty.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
            // 
            // 
            // 
            this.datTerminZaplaty.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.datTerminZaplaty.CustomFormat = "dd-MM-yyyy";
            // 
            // 
            // 
            this.datTerminZaplaty.DisplayFormat.CustomFormat = "dd-MM-yyyy";
            this.datTerminZaplaty.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.datTerminZaplaty.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)((((C1.Win.C1Input.FormatInfoInheritFlags.Type | C1.Win.C1Input.FormatInfoInheritFlags.Trimming)
                        | C1.Win.C1Input.FormatInfoInheritFlags.NullText)
                        | C1.Win.C1Input.FormatInfoInheritFlags.CustomFormat)));
            this.datTerminZaplaty.DisplayFormat.NullText = "        ";
            this.datTerminZaplaty.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.datTerminZaplaty.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)((((C1.Win.C1Input.FormatInfoInheritFlags.Type | C1.Win.C1Input.FormatInfoInheritFlags.Trimming)
                        | C1.Win.C1Input.FormatInfoInheritFlags.CustomFormat)
                        | C1.Win.C1Input.FormatInfoInheritFlags.CustomEditMask)));
            this.datTerminZaplaty.EmptyAsNull = true;
            this.datTerminZaplaty.FormatType = C1.Win.C1Input.FormatTypeEnum.LongDate;
            this.datTerminZaplaty.Location = new System.Drawing.Point(872, 55);
            this.datTerminZaplaty.Name = "datTerminZaplaty";
            this.datTerminZaplaty.Size = new System.Drawing.Size(103, 20);
            this.datTerminZaplaty.TabIndex = 6;
            this.datTerminZaplaty.Tag = null;
            this.datTerminZaplaty.Value = new System.DateTime(((long)(0)));
            this.datTerminZaplaty.Leave += new System.EventHandler(this.datTerminZaplaty_Leave);
            // 
            // cbxNrFaktury
            // 
            this.cbxNrFaktury._NazwaPola = "";
            this.cbxNrFaktury._PierwszaWartosc = -1;
            this.cbxNrFaktury._Wymagane = false;
            this.cbxNrFaktury.AddItemSeparator = ';';
            this.cbxNrFaktury.Caption = "";
            this.cbxNrFaktury.CaptionHeight = 17;
            this.cbxNrFaktury.CaptionStyle = style9;
            this.cbxNrFaktury.CellTipsDelay = 600;
            this.cbxNrFaktury.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cbxNrFaktury.ColumnCaptionHeight = 17;
            this.cbxNrFaktury.ColumnFooterHeight = 17;
            this.cbxNrFaktury.ColumnWidth = 100;
            this.cbxNrFaktury.ContentHeight = 15;
            this.cbxNrFaktury.DataSource = this.bdsFaktNagHelp;
            this.cbxNrFaktury.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cbxNrFaktury.DisplayMember = "NrFaktury";
            this.cbxNrFaktury.DropdownPosition = C1.Win.C1List.DropdownPositionEnum.Best;
            this.cbxNrFaktury.DropDownWidth = 700;
            this.cbxNrFaktury.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cbxNrFaktury.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbxNrFaktury.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cbxNrFaktury.EditorHeight = 15;
            this.cbxNrFaktury.EvenRowStyle = style10;
            this.cbxNrFaktury.FooterStyle = style11;
            this.cbxNrFaktury.HeadingStyle = style12;
            this.cbxNrFaktury.HighLightRowStyle = style13;
            this.cbxNrFaktury.Images.Add(((System.Drawing.Image)(resources.GetObject("cbxNrFaktury.Images"))));
            this.cbxNrFaktury.ItemHeight = 15;
            this.cbxNrFaktury.KolumnaOpisu = null;
            this.cbxNrFaktury.KontrolkaOpisu = null;
            this.cbxNrFaktury.Location = new System.Drawing.Point(748, 99);
            this.cbxNrFaktury.MatchEntryTimeout = ((long)(2000));
            this.cbxNrFaktury.MaxDropDownItems = ((short)(25));
            this.cbxNrFaktury.MaxLength = 6;
            this.cbxNrFaktury.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cbxNrFaktury.Name = "cbxNrFaktury";
            this.cbxNrFaktury.NullText = null;
            this.cbxNrFaktury.OddRowStyle = style14;
            this.cbxNrFaktury.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cbxNrFaktury.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cbxNrFaktury.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cbxNrFaktury.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cbxNrFaktury.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cbxNrFaktury.SelectedStyle = style15;
            this.cbxNrFaktury.Size = new System.Drawing.Size(100, 21);
            this.cbxNrFaktury.Style = style16;
            this.cbxNrFaktury.TabIndex = 10;
            this.cbxNrFaktury.Text = "0";
            this.cbxNrFaktury.ValueMember = "NrFaktury";
            this.cbxNrFaktury.PropBag = resources.GetString("cbxNrFaktury.PropBag");
            this.cbxNrFaktury.Enter += new System.EventHandler(this.cbxNrFaktury_Enter);
            this.cbxNrFaktury.Leave += new System.EventHandler(this.cbxNrFaktury_Leave);
            // 
            // bdsFaktNagHelp
            // 
            this.bdsFaktNagHelp.DataMember = "FAFaktNagHelp";
            this.bdsFaktNagHelp.DataSource = this.ds;
            // 
            // nubTerminDni
            // 
            this.nubTerminDni.Location = new System.Drawing.Point(819, 55);
            this.nubTerminDni.Max = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.nubTerminDni.Min = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nubTerminDni.Name = "nubTerminDni";
            this.nubTerminDni.Picture = "###";
            this.nubTerminDni.Size = new System.Drawing.Size(29, 20);
            this.nubTerminDni.TabIndex = 5;
            this.nubTerminDni.Text = "0";
            this.nubTerminDni.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nubTerminDni.Wartosc = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nubTerminDni.WykrzyknikZLewej = true;
            this.nubTerminDni.Leave += new System.EventHandler(this.nubTerminDni_Leave);
            // 
            // datDataKorekty
            // 
            this.datDataKorekty._NazwaPola = "";
            this.datDataKorekty._Wymagane = false;
            // 
            // 
            // 
            this.datDataKorekty.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.datDataKorekty.CustomFormat = "dd-MM-yyyy";
            // 
            // 
            // 
            this.datDataKorekty.DisplayFormat.CustomFormat = "dd-MM-yyyy";
            this.datDataKorekty.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.datDataKorekty.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)((((C1.Win.C1Input.FormatInfoInheritFlags.Type | C1.Win.C1Input.FormatInfoInheritFlags.Trimming)
                        | C1.Win.C1Input.FormatInfoInheritFlags.NullText)
                        | C1.Win.C1Input.FormatInfoInheritFlags.CustomFormat)));
            this.datDataKorekty.DisplayFormat.NullText = "        ";
            this.datDataKorekty.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
            this.datDataKorekty.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)((((C1.Win.C1Input.FormatInfoInheritFlags.Type | C1.Win.C1Input.FormatInfoInheritFlags.Trimming)
                        | C1.Win.C1Input.FormatInfoInheritFlags.CustomFormat)
                        | C1.Win.C1Input.FormatInfoInheritFlags.CustomEditMask)));
            this.datDataKorekty.EmptyAsNull = true;
            this.datDataKorekty.FormatType = C1.Win.C1Input.FormatTypeEnum.LongDate;
            this.datDataKorekty.Location = new System.Drawing.Point(129, 55);
            this.datDataKorekty.Name = "datDataKorekty";
            this.datDataKorekty.Size = new System.Drawing.Size(110, 20);
            this.datDataKorekty.TabIndex = 3;
            this.datDataKorekty.Tag = null;
            this.datDataKorekty.Value = new System.DateTime(((long)(0)));
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(713, 58);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(100, 13);
            this.label14.TabIndex = 99;
            this.label14.Text = "Termin zapłaty:  dni";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(11, 58);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(68, 13);
            this.label5.TabIndex = 78;
            this.label5.Text = "Data korekty";
            // 
            // tbxSposobZaplaty
            // 
            this.tbxSposobZaplaty.Location = new System.Drawing.Point(477, 55);
            this.tbxSposobZaplaty.Name = "tbxSposobZaplaty";
            this.tbxSposobZaplaty.ReadOnly = true;
            this.tbxSposobZaplaty.Size = new System.Drawing.Size(215, 20);
            this.tbxSposobZaplaty.TabIndex = 19;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(261, 58);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(81, 13);
            this.label13.TabIndex = 97;
            this.label13.Text = "Sposób zapłaty";
            // 
            // cbSposobZaplaty
            // 
            this.cbSposobZaplaty._NazwaPola = "Sposób zapłaty";
            this.cbSposobZaplaty._PierwszaWartosc = -1;
            this.cbSposobZaplaty._Wymagane = true;
            this.cbSposobZaplaty.AddItemSeparator = ';';
            this.cbSposobZaplaty.AutoCompletion = true;
            this.cbSposobZaplaty.AutoDropDown = true;
            this.cbSposobZaplaty.BtnSzukajVisible = true;
            this.cbSposobZaplaty.Caption = "";
            this.cbSposobZaplaty.CaptionHeight = 17;
            this.cbSposobZaplaty.CaptionStyle = style17;
            this.cbSposobZaplaty.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.cbSposobZaplaty.ColumnCaptionHeight = 17;
            this.cbSposobZaplaty.ColumnFooterHeight = 17;
            this.cbSposobZaplaty.ColumnWidth = 100;
            this.cbSposobZaplaty.ContentHeight = 15;
            this.cbSposobZaplaty.DataSource = this.bdsSposobyZaplaty;
            this.cbSposobZaplaty.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.cbSposobZaplaty.DisplayMember = "SymbolZaplaty";
            this.cbSposobZaplaty.DropdownPosition = C1.Win.C1List.DropdownPositionEnum.Best;
            this.cbSposobZaplaty.DropDownWidth = 400;
            this.cbSposobZaplaty.EditorBackColor = System.Drawing.SystemColors.Window;
            this.cbSposobZaplaty.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cbSposobZaplaty.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.cbSposobZaplaty.EditorHeight = 15;
            this.cbSposobZaplaty.EvenRowStyle = style18;
            this.cbSposobZaplaty.FooterStyle = style19;
            this.cbSposobZaplaty.HeadingStyle = style20;
            this.cbSposobZaplaty.HighLightRowStyle = style21;
            this.cbSposobZaplaty.Images.Add(((System.Drawing.Image)(resources.GetObject("cbSposobZaplaty.Images"))));
            this.cbSposobZaplaty.ItemHeight = 15;
            this.cbSposobZaplaty.KolumnaOpisu = "Nazwa";
            this.cbSposobZaplaty.KontrolkaOpisu = this.tbxSposobZaplaty;
            this.cbSposobZaplaty.Location = new System.Drawing.Point(348, 54);
            this.cbSposobZaplaty.MatchEntryTimeout = ((long)(2000));
            this.cbSposobZaplaty.MaxDropDownItems = ((short)(20));
            this.cbSposobZaplaty.MaxLength = 5;
            this.cbSposobZaplaty.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.cbSposobZaplaty.Name = "cbSposobZaplaty";
            this.cbSposobZaplaty.NullText = null;
            this.cbSposobZaplaty.OddRowStyle = style22;
            this.cbSposobZaplaty.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cbSposobZaplaty.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cbSposobZaplaty.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.cbSposobZaplaty.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.cbSposobZaplaty.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.cbSposobZaplaty.SelectedStyle = style23;
            this.cbSposobZaplaty.Size = new System.Drawing.Size(110, 21);
            this.cbSposobZaplaty.Style = style24;
            this.cbSposobZaplaty.TabIndex = 4;
            this.cbSposobZaplaty.ValueMember = "SymbolZaplaty";
            this.cbSposobZaplaty.PropBag = resources.GetString("cbSposobZaplaty.PropBag");
            this.cbSposobZaplaty.BtnSzukajClick += new System.EventHandler(this.cbSposobZaplaty_BtnSzukajClick);
            this.cbSposobZaplaty.SelectedValueChanged += new System.EventHandler(this.cbSposobZaplaty_SelectedValueChanged);
            // 
            // bdsSposobyZaplaty
            // 
            this.bdsSposobyZaplaty.DataMember = "XSposobyZaplaty";
            this.bdsSposobyZaplaty.DataSource = this.dsSposobyZaplaty;
            // 
            // dsSposobyZaplaty
            // 
            this.dsSposobyZaplaty.DataSetName = "DSXSposobyZaplaty";
            this.dsSposobyZaplaty.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 129);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(52, 13);
            this.label7.TabIndex = 82;
            this.label7.Text = "Nabywca";
            // 
            // tbxNaKth
            // 
            this.tbxNaKth._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.tbxNaKth._NazwaPola = "Dane kontrahenta: Nazwa skrócona";
            this.tbxNaKth._PoleWymagane = false;
            this.tbxNaKth._PowiekszajPierwszaLitere = false;
            this.tbxNaKth.EditMask = null;
            // 
            // 
            // 
            this.tbxNaKth.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.tbxNaKth.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.tbxNaKth.ErrorInfo.ShowErrorMessage = false;
            this.tbxNaKth.Location = new System.Drawing.Point(477, 126);
            this.tbxNaKth.MaxLength = 35;
            this.tbxNaKth.Name = "tbxNaKth";
            this.tbxNaKth.NullText = null;
            this.tbxNaKth.ReadOnly = true;
            this.tbxNaKth.Size = new System.Drawing.Size(637, 20);
            this.tbxNaKth.TabIndex = 14;
            this.tbxNaKth.TabStop = false;
            this.tbxNaKth.Tag = null;
            this.tbxNaKth.Value = "";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(1017, 103);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(28, 13);
            this.label11.TabIndex = 92;
            this.label11.Text = "Kurs";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(869, 103);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(41, 13);
            this.label10.TabIndex = 91;
            this.label10.Text = "Waluta";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(245)))), ((int)(((byte)(255)))));
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.btnUsun);
            this.panel1.Controls.Add(this.btnDrukuj);
            this.panel1.Controls.Add(this.ifeExtender);
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Controls.Add(this.btnOk);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 716);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1184, 48);
            this.panel1.TabIndex = 69;
            // 
            // btnUsun
            // 
            this.btnUsun.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUsun.Image = global::Faktura.Properties.Resources.Usuwanie;
            this.btnUsun.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnUsun.Location = new System.Drawing.Point(585, 9);
            this.btnUsun.Name = "btnUsun";
            this.btnUsun.Size = new System.Drawing.Size(135, 23);
            this.btnUsun.TabIndex = 18;
            this.btnUsun.Text = "Usuń korektę";
            this.btnUsun.UseVisualStyleBackColor = true;
            this.btnUsun.Visible = false;
            this.btnUsun.Click += new System.EventHandler(this.btnUsun_Click);
            // 
            // btnDrukuj
            // 
            this.btnDrukuj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDrukuj.Image = global::Faktura.Properties.Resources.Drukowanie;
            this.btnDrukuj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDrukuj.Location = new System.Drawing.Point(732, 9);
            this.btnDrukuj.Name = "btnDrukuj";
            this.btnDrukuj.Size = new System.Drawing.Size(169, 23);
            this.btnDrukuj.TabIndex = 15;
            this.btnDrukuj.Text = "Zapisz i &drukuj korektę";
            this.btnDrukuj.UseVisualStyleBackColor = true;
            this.btnDrukuj.Visible = false;
            this.btnDrukuj.Click += new System.EventHandler(this.btnDrukuj_Click);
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
            this.btnAnuluj.Image = global::Faktura.Properties.Resources.zamknij;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(1061, 9);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(107, 23);
            this.btnAnuluj.TabIndex = 17;
            this.btnAnuluj.Text = "&Powrót";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Image = global::Faktura.Properties.Resources.button_OK;
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOk.Location = new System.Drawing.Point(919, 9);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(124, 23);
            this.btnOk.TabIndex = 16;
            this.btnOk.Text = "&Zapisz korektę";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Visible = false;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(230)))), ((int)(((byte)(240)))));
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.Controls.Add(this.btnUtworz);
            this.panel3.Controls.Add(this.btnPozycja);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 670);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1184, 46);
            this.panel3.TabIndex = 71;
            // 
            // btnUtworz
            // 
            this.btnUtworz.Image = global::Faktura.Properties.Resources.Dopisywanie;
            this.btnUtworz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnUtworz.Location = new System.Drawing.Point(510, 11);
            this.btnUtworz.Name = "btnUtworz";
            this.btnUtworz.Size = new System.Drawing.Size(180, 23);
            this.btnUtworz.TabIndex = 13;
            this.btnUtworz.Text = "Utwórz korektę";
            this.btnUtworz.UseVisualStyleBackColor = true;
            this.btnUtworz.Click += new System.EventHandler(this.btnUtworz_Click);
            // 
            // btnPozycja
            // 
            this.btnPozycja.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPozycja.Image = global::Faktura.Properties.Resources.button_Edycja;
            this.btnPozycja.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPozycja.Location = new System.Drawing.Point(981, 11);
            this.btnPozycja.Name = "btnPozycja";
            this.btnPozycja.Size = new System.Drawing.Size(153, 23);
            this.btnPozycja.TabIndex = 14;
            this.btnPozycja.Text = "Edycja pozycji";
            this.btnPozycja.UseVisualStyleBackColor = true;
            this.btnPozycja.Visible = false;
            this.btnPozycja.Click += new System.EventHandler(this.btnPozycja_Click);
            // 
            // grid
            // 
            this.grid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.grid.AllowFreezing = C1.Win.C1FlexGrid.AllowFreezingEnum.None;
            this.grid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
            this.grid.AutoSearchDelay = 5D;
            this.grid.ColumnInfo = resources.GetString("grid.ColumnInfo");
            this.grid.DataSource = this.bdsKorPoz;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.grid.FiltrIgnorujKolumne = null;
            this.grid.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.grid.Location = new System.Drawing.Point(0, 230);
            this.grid.Name = "grid";
            this.grid.OriginalFilter = "";
            this.grid.Rows.Count = 2;
            this.grid.Rows.DefaultSize = 17;
            this.grid.Rows.Fixed = 2;
            this.grid.Size = new System.Drawing.Size(1184, 288);
            this.grid.StyleInfo = resources.GetString("grid.StyleInfo");
            this.grid.TabIndex = 72;
            this.grid.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.grid_OwnerDrawCell);
            // 
            // bdsKorPoz
            // 
            this.bdsKorPoz.DataMember = "FAKorPoz";
            this.bdsKorPoz.DataSource = this.ds;
            this.bdsKorPoz.CurrentChanged += new System.EventHandler(this.bdsKorPoz_CurrentChanged);
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.tbxJestBrutto);
            this.panel4.Controls.Add(this.tbxJestVAT);
            this.panel4.Controls.Add(this.tbxJestVATProc);
            this.panel4.Controls.Add(this.tbxJestNetto);
            this.panel4.Controls.Add(this.tbxJestCena);
            this.panel4.Controls.Add(this.tbxJestIlosc);
            this.panel4.Controls.Add(this.tbxJestJM);
            this.panel4.Controls.Add(this.tbxJestNazwa);
            this.panel4.Controls.Add(this.label25);
            this.panel4.Controls.Add(this.label24);
            this.panel4.Controls.Add(this.label23);
            this.panel4.Controls.Add(this.label22);
            this.panel4.Controls.Add(this.label21);
            this.panel4.Controls.Add(this.label20);
            this.panel4.Controls.Add(this.label19);
            this.panel4.Controls.Add(this.label16);
            this.panel4.Controls.Add(this.tbxByloBrutto);
            this.panel4.Controls.Add(this.tbxByloVAT);
            this.panel4.Controls.Add(this.tbxByloVatProcent);
            this.panel4.Controls.Add(this.tbxByloNetto);
            this.panel4.Controls.Add(this.tbxByloCena);
            this.panel4.Controls.Add(this.tbxByloIlosc);
            this.panel4.Controls.Add(this.tbxByloJM);
            this.panel4.Controls.Add(this.tbxByloNazwa);
            this.panel4.Controls.Add(this.label15);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 518);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(1184, 152);
            this.panel4.TabIndex = 73;
            // 
            // tbxJestBrutto
            // 
            this.tbxJestBrutto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxJestBrutto.ForeColor = System.Drawing.Color.Green;
            this.tbxJestBrutto.Location = new System.Drawing.Point(1041, 122);
            this.tbxJestBrutto.Name = "tbxJestBrutto";
            this.tbxJestBrutto.ReadOnly = true;
            this.tbxJestBrutto.Size = new System.Drawing.Size(118, 20);
            this.tbxJestBrutto.TabIndex = 49;
            this.tbxJestBrutto.TabStop = false;
            // 
            // tbxJestVAT
            // 
            this.tbxJestVAT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxJestVAT.ForeColor = System.Drawing.Color.Green;
            this.tbxJestVAT.Location = new System.Drawing.Point(902, 122);
            this.tbxJestVAT.Name = "tbxJestVAT";
            this.tbxJestVAT.ReadOnly = true;
            this.tbxJestVAT.Size = new System.Drawing.Size(118, 20);
            this.tbxJestVAT.TabIndex = 48;
            this.tbxJestVAT.TabStop = false;
            // 
            // tbxJestVATProc
            // 
            this.tbxJestVATProc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxJestVATProc.ForeColor = System.Drawing.Color.Green;
            this.tbxJestVATProc.Location = new System.Drawing.Point(806, 122);
            this.tbxJestVATProc.Name = "tbxJestVATProc";
            this.tbxJestVATProc.ReadOnly = true;
            this.tbxJestVATProc.Size = new System.Drawing.Size(68, 20);
            this.tbxJestVATProc.TabIndex = 47;
            this.tbxJestVATProc.TabStop = false;
            // 
            // tbxJestNetto
            // 
            this.tbxJestNetto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxJestNetto.ForeColor = System.Drawing.Color.Green;
            this.tbxJestNetto.Location = new System.Drawing.Point(633, 122);
            this.tbxJestNetto.Name = "tbxJestNetto";
            this.tbxJestNetto.ReadOnly = true;
            this.tbxJestNetto.Size = new System.Drawing.Size(117, 20);
            this.tbxJestNetto.TabIndex = 46;
            this.tbxJestNetto.TabStop = false;
            // 
            // tbxJestCena
            // 
            this.tbxJestCena.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxJestCena.ForeColor = System.Drawing.Color.Green;
            this.tbxJestCena.Location = new System.Drawing.Point(501, 122);
            this.tbxJestCena.Name = "tbxJestCena";
            this.tbxJestCena.ReadOnly = true;
            this.tbxJestCena.Size = new System.Drawing.Size(100, 20);
            this.tbxJestCena.TabIndex = 45;
            this.tbxJestCena.TabStop = false;
            // 
            // tbxJestIlosc
            // 
            this.tbxJestIlosc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxJestIlosc.ForeColor = System.Drawing.Color.Green;
            this.tbxJestIlosc.Location = new System.Drawing.Point(280, 122);
            this.tbxJestIlosc.Name = "tbxJestIlosc";
            this.tbxJestIlosc.ReadOnly = true;
            this.tbxJestIlosc.Size = new System.Drawing.Size(100, 20);
            this.tbxJestIlosc.TabIndex = 44;
            this.tbxJestIlosc.TabStop = false;
            // 
            // tbxJestJM
            // 
            this.tbxJestJM.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxJestJM.ForeColor = System.Drawing.Color.Green;
            this.tbxJestJM.Location = new System.Drawing.Point(399, 122);
            this.tbxJestJM.Name = "tbxJestJM";
            this.tbxJestJM.ReadOnly = true;
            this.tbxJestJM.Size = new System.Drawing.Size(79, 20);
            this.tbxJestJM.TabIndex = 43;
            this.tbxJestJM.TabStop = false;
            // 
            // tbxJestNazwa
            // 
            this.tbxJestNazwa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxJestNazwa.ForeColor = System.Drawing.Color.Green;
            this.tbxJestNazwa.Location = new System.Drawing.Point(112, 96);
            this.tbxJestNazwa.Name = "tbxJestNazwa";
            this.tbxJestNazwa.ReadOnly = true;
            this.tbxJestNazwa.Size = new System.Drawing.Size(1047, 20);
            this.tbxJestNazwa.TabIndex = 42;
            this.tbxJestNazwa.TabStop = false;
            // 
            // label25
            // 
            this.label25.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label25.ForeColor = System.Drawing.Color.Green;
            this.label25.Location = new System.Drawing.Point(23, 97);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(76, 15);
            this.label25.TabIndex = 41;
            this.label25.Text = "Winno być:";
            // 
            // label24
            // 
            this.label24.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(1080, 71);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(35, 13);
            this.label24.TabIndex = 40;
            this.label24.Text = "Brutto";
            // 
            // label23
            // 
            this.label23.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(941, 71);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(28, 13);
            this.label23.TabIndex = 39;
            this.label23.Text = "VAT";
            // 
            // label22
            // 
            this.label22.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(821, 71);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(39, 13);
            this.label22.TabIndex = 38;
            this.label22.Text = "% VAT";
            // 
            // label21
            // 
            this.label21.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(665, 71);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(33, 13);
            this.label21.TabIndex = 37;
            this.label21.Text = "Netto";
            // 
            // label20
            // 
            this.label20.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(532, 69);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(32, 13);
            this.label20.TabIndex = 36;
            this.label20.Text = "Cena";
            // 
            // label19
            // 
            this.label19.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(409, 69);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(60, 13);
            this.label19.TabIndex = 35;
            this.label19.Text = "Jedn. miary";
            // 
            // label16
            // 
            this.label16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(302, 69);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(29, 13);
            this.label16.TabIndex = 34;
            this.label16.Text = "Ilość";
            // 
            // tbxByloBrutto
            // 
            this.tbxByloBrutto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxByloBrutto.ForeColor = System.Drawing.Color.Navy;
            this.tbxByloBrutto.Location = new System.Drawing.Point(1041, 35);
            this.tbxByloBrutto.Name = "tbxByloBrutto";
            this.tbxByloBrutto.ReadOnly = true;
            this.tbxByloBrutto.Size = new System.Drawing.Size(118, 20);
            this.tbxByloBrutto.TabIndex = 33;
            this.tbxByloBrutto.TabStop = false;
            // 
            // tbxByloVAT
            // 
            this.tbxByloVAT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxByloVAT.ForeColor = System.Drawing.Color.Navy;
            this.tbxByloVAT.Location = new System.Drawing.Point(902, 35);
            this.tbxByloVAT.Name = "tbxByloVAT";
            this.tbxByloVAT.ReadOnly = true;
            this.tbxByloVAT.Size = new System.Drawing.Size(118, 20);
            this.tbxByloVAT.TabIndex = 32;
            this.tbxByloVAT.TabStop = false;
            // 
            // tbxByloVatProcent
            // 
            this.tbxByloVatProcent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxByloVatProcent.ForeColor = System.Drawing.Color.Navy;
            this.tbxByloVatProcent.Location = new System.Drawing.Point(806, 35);
            this.tbxByloVatProcent.Name = "tbxByloVatProcent";
            this.tbxByloVatProcent.ReadOnly = true;
            this.tbxByloVatProcent.Size = new System.Drawing.Size(68, 20);
            this.tbxByloVatProcent.TabIndex = 31;
            this.tbxByloVatProcent.TabStop = false;
            // 
            // tbxByloNetto
            // 
            this.tbxByloNetto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxByloNetto.ForeColor = System.Drawing.Color.Navy;
            this.tbxByloNetto.Location = new System.Drawing.Point(633, 35);
            this.tbxByloNetto.Name = "tbxByloNetto";
            this.tbxByloNetto.ReadOnly = true;
            this.tbxByloNetto.Size = new System.Drawing.Size(117, 20);
            this.tbxByloNetto.TabIndex = 30;
            this.tbxByloNetto.TabStop = false;
            // 
            // tbxByloCena
            // 
            this.tbxByloCena.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxByloCena.ForeColor = System.Drawing.Color.Navy;
            this.tbxByloCena.Location = new System.Drawing.Point(501, 35);
            this.tbxByloCena.Name = "tbxByloCena";
            this.tbxByloCena.ReadOnly = true;
            this.tbxByloCena.Size = new System.Drawing.Size(100, 20);
            this.tbxByloCena.TabIndex = 29;
            this.tbxByloCena.TabStop = false;
            // 
            // tbxByloIlosc
            // 
            this.tbxByloIlosc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxByloIlosc.ForeColor = System.Drawing.Color.Navy;
            this.tbxByloIlosc.Location = new System.Drawing.Point(280, 35);
            this.tbxByloIlosc.Name = "tbxByloIlosc";
            this.tbxByloIlosc.ReadOnly = true;
            this.tbxByloIlosc.Size = new System.Drawing.Size(100, 20);
            this.tbxByloIlosc.TabIndex = 28;
            this.tbxByloIlosc.TabStop = false;
            // 
            // tbxByloJM
            // 
            this.tbxByloJM.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxByloJM.ForeColor = System.Drawing.Color.Navy;
            this.tbxByloJM.Location = new System.Drawing.Point(399, 35);
            this.tbxByloJM.Name = "tbxByloJM";
            this.tbxByloJM.ReadOnly = true;
            this.tbxByloJM.Size = new System.Drawing.Size(79, 20);
            this.tbxByloJM.TabIndex = 27;
            this.tbxByloJM.TabStop = false;
            // 
            // tbxByloNazwa
            // 
            this.tbxByloNazwa.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tbxByloNazwa.ForeColor = System.Drawing.Color.Navy;
            this.tbxByloNazwa.Location = new System.Drawing.Point(112, 9);
            this.tbxByloNazwa.Name = "tbxByloNazwa";
            this.tbxByloNazwa.ReadOnly = true;
            this.tbxByloNazwa.Size = new System.Drawing.Size(1047, 20);
            this.tbxByloNazwa.TabIndex = 26;
            this.tbxByloNazwa.TabStop = false;
            // 
            // label15
            // 
            this.label15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label15.Location = new System.Drawing.Point(23, 13);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(38, 15);
            this.label15.TabIndex = 25;
            this.label15.Text = "Było:";
            // 
            // btnHelpUwagi
            // 
            this.btnHelpUwagi.Location = new System.Drawing.Point(464, 193);
            this.btnHelpUwagi.Name = "btnHelpUwagi";
            this.btnHelpUwagi.Size = new System.Drawing.Size(30, 25);
            this.btnHelpUwagi.TabIndex = 14;
            this.btnHelpUwagi.Text = "...";
            this.btnHelpUwagi.UseVisualStyleBackColor = true;
            this.btnHelpUwagi.Click += new System.EventHandler(this.btnHelpUwagi_Click);
            // 
            // tbxUwagi
            // 
            this.tbxUwagi.Location = new System.Drawing.Point(129, 196);
            this.tbxUwagi.MaxLength = 30;
            this.tbxUwagi.Name = "tbxUwagi";
            this.tbxUwagi.Size = new System.Drawing.Size(329, 20);
            this.tbxUwagi.TabIndex = 13;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(11, 199);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(107, 13);
            this.label26.TabIndex = 127;
            this.label26.Text = "Uwagi (umowa/zlec):";
            // 
            // FrmWystawianieKorektStart
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1184, 764);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Name = "FrmWystawianieKorektStart";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Wystawianie korekt";
            this.Shown += new System.EventHandler(this.FrmWystawianieKorektStart_Shown);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbxPrzyczyna)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxNrKorekty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsKorNagHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsRejKorekt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsRejFakt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsRejFakt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.datTerminZaplaty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbxNrFaktury)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsFaktNagHelp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.datDataKorekty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbSposobZaplaty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsSposobyZaplaty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsSposobyZaplaty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxNaKth)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsKorPoz)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label2;
        private Infra.Formy.InfraCombo cbbRejestr;
        private Infra.Formy.NumBox nbxMiesiac;
        private Infra.Formy.NumBox nbxRok;
        private System.Windows.Forms.Label label4;
        private Infra.Formy.InfraDateEdit datTerminZaplaty;
        private Infra.Formy.InfraC1Combo cbxNrFaktury;
        private Infra.Formy.NumBox nubTerminDni;
        private Infra.Formy.InfraDateEdit datDataKorekty;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbxSposobZaplaty;
        private System.Windows.Forms.Label label13;
        private Infra.Formy.InfraC1Combo cbSposobZaplaty;
        private System.Windows.Forms.Label label7;
        private Infra.Formy.InfraTextBox tbxNaKth;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label18;
        private Infra.Formy.InfraC1Combo cbxNrKorekty;
        private Infra.Formy.InfraCombo cbbRejKorekt;
        private System.Windows.Forms.TextBox tbxWaluta;
        private System.Windows.Forms.TextBox tbxKurs;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnAnuluj;
        private Infra.Formy.InfraFormExtender ifeExtender;
        private System.Windows.Forms.Button btnDrukuj;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox tbxSySlow;
        private System.Windows.Forms.TextBox tbxSyKth;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label12;
        private Infra.Formy.InfraTextBox tbxPrzyczyna;
        private DSFaktNagPoz ds;
        private System.Windows.Forms.BindingSource bdsRejFakt;
        private System.Windows.Forms.BindingSource bdsRejKorekt;
        private DSRejFakt dsRejFakt;
        private System.Windows.Forms.BindingSource bdsFaktNagHelp;
        private System.Windows.Forms.BindingSource bdsKorNagHelp;
        private System.Windows.Forms.BindingSource bdsSposobyZaplaty;
        private Infra.GarmeTor.DSXSposobyZaplaty dsSposobyZaplaty;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnPozycja;
        private Infra.Formy.InfraFlexGrid grid;
        private System.Windows.Forms.Button btnUtworz;
        private System.Windows.Forms.BindingSource bdsKorPoz;
        private System.Windows.Forms.TextBox tbxWystawil;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.TextBox tbxJestBrutto;
        private System.Windows.Forms.TextBox tbxJestVAT;
        private System.Windows.Forms.TextBox tbxJestVATProc;
        private System.Windows.Forms.TextBox tbxJestNetto;
        private System.Windows.Forms.TextBox tbxJestCena;
        private System.Windows.Forms.TextBox tbxJestIlosc;
        private System.Windows.Forms.TextBox tbxJestJM;
        private System.Windows.Forms.TextBox tbxJestNazwa;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox tbxByloBrutto;
        private System.Windows.Forms.TextBox tbxByloVAT;
        private System.Windows.Forms.TextBox tbxByloVatProcent;
        private System.Windows.Forms.TextBox tbxByloNetto;
        private System.Windows.Forms.TextBox tbxByloCena;
        private System.Windows.Forms.TextBox tbxByloIlosc;
        private System.Windows.Forms.TextBox tbxByloJM;
        private System.Windows.Forms.TextBox tbxByloNazwa;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button btnUsun;
        private System.Windows.Forms.Label lblPopKorekty;
        private System.Windows.Forms.TextBox tbxUwagi;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Button btnHelpUwagi;
    }
}
