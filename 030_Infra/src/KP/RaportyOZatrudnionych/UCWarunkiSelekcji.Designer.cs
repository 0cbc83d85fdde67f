namespace Infra.KP.RaportyOZatrudnionych {
	partial class UCWarunkiSelekcji {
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

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent () {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCWarunkiSelekcji));
			this.tblKontrolki = new System.Windows.Forms.TableLayoutPanel();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.pskKomorkaOrg = new Infra.Formy.ProstySlownikKontrolka();
			this.cmbRodzajZatrudnienia = new Infra.Formy.InfraCombo();
			this.bdsRodzajZatrudnienia = new System.Windows.Forms.BindingSource(this.components);
			this.pskSystemPlacy = new Infra.Formy.ProstySlownikKontrolka();
			this.cmbGrupaUmow = new Infra.Formy.InfraCombo();
			this.bdsGrupaUmow = new System.Windows.Forms.BindingSource(this.components);
			this.cmbTerminUmowy = new Infra.Formy.InfraCombo();
			this.bdsTerminUmowy = new System.Windows.Forms.BindingSource(this.components);
			this.cmbModelSO = new Infra.Formy.InfraCombo();
			this.bdsModelSO = new System.Windows.Forms.BindingSource(this.components);
			this.dsXSOUserMod = new Infra.GarmeTor.DSXSOUserMod();
			this.cmbRodzajEtatu = new Infra.Formy.InfraCombo();
			this.bdsRodzajEtatu = new System.Windows.Forms.BindingSource(this.components);
			this.cmbRodzajStanowiska = new Infra.Formy.InfraCombo();
			this.bdsRodzajStanowiska = new System.Windows.Forms.BindingSource(this.components);
			this.cmbtreeGalazModelu = new Infra.GarmeTor.UcXSOTreeComboBox();
			this.label10 = new System.Windows.Forms.Label();
			this.ideZatrudnienieNaDzien = new Infra.Formy.InfraDateEdit();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.tblKontrolki.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bdsRodzajZatrudnienia)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bdsGrupaUmow)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bdsTerminUmowy)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bdsModelSO)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsXSOUserMod)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bdsRodzajEtatu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bdsRodzajStanowiska)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbtreeGalazModelu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ideZatrudnienieNaDzien)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tblKontrolki
			// 
			this.tblKontrolki.AutoSize = true;
			this.tblKontrolki.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tblKontrolki.ColumnCount = 3;
			this.tblKontrolki.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tblKontrolki.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tblKontrolki.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 24F));
			this.tblKontrolki.Controls.Add(this.label1, 0, 1);
			this.tblKontrolki.Controls.Add(this.label2, 0, 2);
			this.tblKontrolki.Controls.Add(this.label3, 0, 3);
			this.tblKontrolki.Controls.Add(this.label4, 0, 4);
			this.tblKontrolki.Controls.Add(this.label5, 0, 5);
			this.tblKontrolki.Controls.Add(this.label6, 0, 6);
			this.tblKontrolki.Controls.Add(this.label7, 0, 7);
			this.tblKontrolki.Controls.Add(this.label8, 0, 8);
			this.tblKontrolki.Controls.Add(this.label9, 0, 9);
			this.tblKontrolki.Controls.Add(this.pskKomorkaOrg, 1, 9);
			this.tblKontrolki.Controls.Add(this.cmbRodzajZatrudnienia, 1, 1);
			this.tblKontrolki.Controls.Add(this.pskSystemPlacy, 1, 2);
			this.tblKontrolki.Controls.Add(this.cmbGrupaUmow, 1, 3);
			this.tblKontrolki.Controls.Add(this.cmbTerminUmowy, 1, 4);
			this.tblKontrolki.Controls.Add(this.cmbModelSO, 1, 5);
			this.tblKontrolki.Controls.Add(this.cmbRodzajEtatu, 1, 7);
			this.tblKontrolki.Controls.Add(this.cmbRodzajStanowiska, 1, 8);
			this.tblKontrolki.Controls.Add(this.cmbtreeGalazModelu, 1, 6);
			this.tblKontrolki.Controls.Add(this.label10, 0, 0);
			this.tblKontrolki.Controls.Add(this.ideZatrudnienieNaDzien, 1, 0);
			this.tblKontrolki.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tblKontrolki.Location = new System.Drawing.Point(3, 16);
			this.tblKontrolki.Name = "tblKontrolki";
			this.tblKontrolki.RowCount = 10;
			this.tblKontrolki.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblKontrolki.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblKontrolki.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblKontrolki.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblKontrolki.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblKontrolki.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblKontrolki.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblKontrolki.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblKontrolki.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblKontrolki.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tblKontrolki.Size = new System.Drawing.Size(550, 264);
			this.tblKontrolki.TabIndex = 0;
			// 
			// label1
			// 
			this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(3, 32);
			this.label1.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(103, 13);
			this.label1.TabIndex = 2;
			this.label1.Text = "Rodzaj zatrudnienia:";
			// 
			// label2
			// 
			this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(3, 58);
			this.label2.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(74, 13);
			this.label2.TabIndex = 4;
			this.label2.Text = "System płacy:";
			// 
			// label3
			// 
			this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(3, 85);
			this.label3.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(70, 13);
			this.label3.TabIndex = 6;
			this.label3.Text = "Grupa umów:";
			// 
			// label4
			// 
			this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(3, 112);
			this.label4.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(78, 13);
			this.label4.TabIndex = 8;
			this.label4.Text = "Termin umowy:";
			// 
			// label5
			// 
			this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(3, 139);
			this.label5.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(103, 13);
			this.label5.TabIndex = 10;
			this.label5.Text = "Model struktury org.:";
			// 
			// label6
			// 
			this.label6.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(3, 165);
			this.label6.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(94, 13);
			this.label6.TabIndex = 12;
			this.label6.Text = "Gałąź modelu SO:";
			// 
			// label7
			// 
			this.label7.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(3, 191);
			this.label7.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(70, 13);
			this.label7.TabIndex = 14;
			this.label7.Text = "Rodzaj etatu:";
			// 
			// label8
			// 
			this.label8.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(3, 218);
			this.label8.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(99, 13);
			this.label8.TabIndex = 16;
			this.label8.Text = "Rodzaj stanowiska:";
			// 
			// label9
			// 
			this.label9.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(3, 244);
			this.label9.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(120, 13);
			this.label9.TabIndex = 18;
			this.label9.Text = "Komórka organizacyjna:";
			// 
			// pskKomorkaOrg
			// 
			this.pskKomorkaOrg._MaskaInfra = false;
			this.pskKomorkaOrg._NazwaPola = "Komórka organizacyjna";
			this.pskKomorkaOrg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.pskKomorkaOrg.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
			this.pskKomorkaOrg.CzlonPo = "";
			this.pskKomorkaOrg.CzlonPrzed = "XSK";
			this.pskKomorkaOrg.EditMask = null;
			this.pskKomorkaOrg.KlasaDziedzinowa = "Infra.KP.Slowniki.KPSlKOrg";
			this.pskKomorkaOrg.Location = new System.Drawing.Point(154, 241);
			this.pskKomorkaOrg.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.pskKomorkaOrg.MaxLength = 7;
			this.pskKomorkaOrg.Name = "pskKomorkaOrg";
			this.pskKomorkaOrg.NullText = null;
			this.pskKomorkaOrg.PlikDLL = "kpnet.dll";
			this.pskKomorkaOrg.Size = new System.Drawing.Size(372, 20);
			this.pskKomorkaOrg.StosunekDlugosci = new decimal(new int[] {
            2,
            0,
            0,
            0});
			this.pskKomorkaOrg.StronaBledow = Infra.Formy.StronaWyswietlania.Prawo;
			this.pskKomorkaOrg.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawo;
			this.pskKomorkaOrg.TabIndex = 19;
			this.pskKomorkaOrg.Tag = "";
			this.pskKomorkaOrg.Wartosc = null;
			this.pskKomorkaOrg.Wymagane = false;
			this.pskKomorkaOrg.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKomorkaOrg_OnSzukajClick);
			// 
			// cmbRodzajZatrudnienia
			// 
			this.cmbRodzajZatrudnienia._NazwaPola = "Rodzaj zatrudnienia";
			this.cmbRodzajZatrudnienia._PierwszaWartosc = -1;
			this.cmbRodzajZatrudnienia._Wymagane = true;
			this.cmbRodzajZatrudnienia.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.cmbRodzajZatrudnienia.DataSource = this.bdsRodzajZatrudnienia;
			this.cmbRodzajZatrudnienia.DisplayMember = "Opis";
			this.cmbRodzajZatrudnienia.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbRodzajZatrudnienia.FormattingEnabled = true;
			this.cmbRodzajZatrudnienia.Location = new System.Drawing.Point(154, 28);
			this.cmbRodzajZatrudnienia.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.cmbRodzajZatrudnienia.Name = "cmbRodzajZatrudnienia";
			this.cmbRodzajZatrudnienia.NullText = null;
			this.cmbRodzajZatrudnienia.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			this.cmbRodzajZatrudnienia.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbRodzajZatrudnienia.Size = new System.Drawing.Size(372, 21);
			this.cmbRodzajZatrudnienia.TabIndex = 3;
			this.cmbRodzajZatrudnienia.ValueMember = "Kod";
			// 
			// bdsRodzajZatrudnienia
			// 
			this.bdsRodzajZatrudnienia.DataSource = typeof(Infra.Typy.KodOpis);
			// 
			// pskSystemPlacy
			// 
			this.pskSystemPlacy._MaskaInfra = false;
			this.pskSystemPlacy._NazwaPola = "System płacy";
			this.pskSystemPlacy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.pskSystemPlacy.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
			this.pskSystemPlacy.CzlonPo = "";
			this.pskSystemPlacy.CzlonPrzed = "XSW";
			this.pskSystemPlacy.EditMask = null;
			this.pskSystemPlacy.KlasaDziedzinowa = "Infra.KP.Slowniki.KPSlSysPl";
			this.pskSystemPlacy.Location = new System.Drawing.Point(154, 55);
			this.pskSystemPlacy.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.pskSystemPlacy.MaxLength = 32767;
			this.pskSystemPlacy.Name = "pskSystemPlacy";
			this.pskSystemPlacy.NullText = null;
			this.pskSystemPlacy.PlikDLL = "kpnet.dll";
			this.pskSystemPlacy.Size = new System.Drawing.Size(372, 20);
			this.pskSystemPlacy.StosunekDlugosci = new decimal(new int[] {
            2,
            0,
            0,
            0});
			this.pskSystemPlacy.StronaBledow = Infra.Formy.StronaWyswietlania.Prawo;
			this.pskSystemPlacy.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawo;
			this.pskSystemPlacy.TabIndex = 5;
			this.pskSystemPlacy.Tag = "R2_105";
			this.pskSystemPlacy.Wartosc = null;
			this.pskSystemPlacy.Wymagane = false;
			this.pskSystemPlacy.OnSzukajClick += new Infra.Formy.Szukaj(this.pskSystemPlacy_OnSzukajClick);
			// 
			// cmbGrupaUmow
			// 
			this.cmbGrupaUmow._NazwaPola = "Grupa umów";
			this.cmbGrupaUmow._PierwszaWartosc = -1;
			this.cmbGrupaUmow._Wymagane = true;
			this.cmbGrupaUmow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.cmbGrupaUmow.DataSource = this.bdsGrupaUmow;
			this.cmbGrupaUmow.DisplayMember = "Opis";
			this.cmbGrupaUmow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbGrupaUmow.FormattingEnabled = true;
			this.cmbGrupaUmow.Location = new System.Drawing.Point(154, 81);
			this.cmbGrupaUmow.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.cmbGrupaUmow.Name = "cmbGrupaUmow";
			this.cmbGrupaUmow.NullText = null;
			this.cmbGrupaUmow.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			this.cmbGrupaUmow.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbGrupaUmow.Size = new System.Drawing.Size(372, 21);
			this.cmbGrupaUmow.TabIndex = 7;
			this.cmbGrupaUmow.ValueMember = "Kod";
			// 
			// bdsGrupaUmow
			// 
			this.bdsGrupaUmow.DataSource = typeof(Infra.Typy.KodOpis);
			// 
			// cmbTerminUmowy
			// 
			this.cmbTerminUmowy._NazwaPola = "Termin umowy";
			this.cmbTerminUmowy._PierwszaWartosc = -1;
			this.cmbTerminUmowy._Wymagane = true;
			this.cmbTerminUmowy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.cmbTerminUmowy.DataSource = this.bdsTerminUmowy;
			this.cmbTerminUmowy.DisplayMember = "Opis";
			this.cmbTerminUmowy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbTerminUmowy.FormattingEnabled = true;
			this.cmbTerminUmowy.Location = new System.Drawing.Point(154, 108);
			this.cmbTerminUmowy.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.cmbTerminUmowy.Name = "cmbTerminUmowy";
			this.cmbTerminUmowy.NullText = null;
			this.cmbTerminUmowy.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			this.cmbTerminUmowy.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbTerminUmowy.Size = new System.Drawing.Size(372, 21);
			this.cmbTerminUmowy.TabIndex = 9;
			this.cmbTerminUmowy.ValueMember = "Kod";
			// 
			// bdsTerminUmowy
			// 
			this.bdsTerminUmowy.DataSource = typeof(Infra.Typy.KodOpis);
			// 
			// cmbModelSO
			// 
			this.cmbModelSO._NazwaPola = "Model struktury org.";
			this.cmbModelSO._PierwszaWartosc = -1;
			this.cmbModelSO._Wymagane = true;
			this.cmbModelSO.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.cmbModelSO.DataSource = this.bdsModelSO;
			this.cmbModelSO.DisplayMember = "NzDefSO";
			this.cmbModelSO.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbModelSO.FormattingEnabled = true;
			this.cmbModelSO.Location = new System.Drawing.Point(154, 135);
			this.cmbModelSO.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.cmbModelSO.Name = "cmbModelSO";
			this.cmbModelSO.NullText = null;
			this.cmbModelSO.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			this.cmbModelSO.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbModelSO.Size = new System.Drawing.Size(372, 21);
			this.cmbModelSO.TabIndex = 11;
			this.cmbModelSO.ValueMember = "NrDef";
			// 
			// bdsModelSO
			// 
			this.bdsModelSO.DataMember = "XSOUser";
			this.bdsModelSO.DataSource = this.dsXSOUserMod;
			this.bdsModelSO.CurrentChanged += new System.EventHandler(this.bdsModelSO_CurrentChanged);
			// 
			// dsXSOUserMod
			// 
			this.dsXSOUserMod.DataSetName = "DSXSOUserMod";
			this.dsXSOUserMod.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// cmbRodzajEtatu
			// 
			this.cmbRodzajEtatu._NazwaPola = "Rodzaj etatu";
			this.cmbRodzajEtatu._PierwszaWartosc = -1;
			this.cmbRodzajEtatu._Wymagane = true;
			this.cmbRodzajEtatu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.cmbRodzajEtatu.DataSource = this.bdsRodzajEtatu;
			this.cmbRodzajEtatu.DisplayMember = "Opis";
			this.cmbRodzajEtatu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbRodzajEtatu.FormattingEnabled = true;
			this.cmbRodzajEtatu.Location = new System.Drawing.Point(154, 187);
			this.cmbRodzajEtatu.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.cmbRodzajEtatu.Name = "cmbRodzajEtatu";
			this.cmbRodzajEtatu.NullText = null;
			this.cmbRodzajEtatu.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			this.cmbRodzajEtatu.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbRodzajEtatu.Size = new System.Drawing.Size(372, 21);
			this.cmbRodzajEtatu.TabIndex = 15;
			this.cmbRodzajEtatu.ValueMember = "Kod";
			// 
			// bdsRodzajEtatu
			// 
			this.bdsRodzajEtatu.DataSource = typeof(Infra.Typy.KodOpis);
			// 
			// cmbRodzajStanowiska
			// 
			this.cmbRodzajStanowiska._NazwaPola = "Rodzaj stanowiska";
			this.cmbRodzajStanowiska._PierwszaWartosc = -1;
			this.cmbRodzajStanowiska._Wymagane = true;
			this.cmbRodzajStanowiska.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.cmbRodzajStanowiska.DataSource = this.bdsRodzajStanowiska;
			this.cmbRodzajStanowiska.DisplayMember = "Opis";
			this.cmbRodzajStanowiska.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbRodzajStanowiska.FormattingEnabled = true;
			this.cmbRodzajStanowiska.Location = new System.Drawing.Point(154, 214);
			this.cmbRodzajStanowiska.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.cmbRodzajStanowiska.Name = "cmbRodzajStanowiska";
			this.cmbRodzajStanowiska.NullText = null;
			this.cmbRodzajStanowiska.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
			this.cmbRodzajStanowiska.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
			this.cmbRodzajStanowiska.Size = new System.Drawing.Size(372, 21);
			this.cmbRodzajStanowiska.TabIndex = 17;
			this.cmbRodzajStanowiska.ValueMember = "Kod";
			// 
			// bdsRodzajStanowiska
			// 
			this.bdsRodzajStanowiska.DataSource = typeof(Infra.Typy.KodOpis);
			// 
			// cmbtreeGalazModelu
			// 
			this.cmbtreeGalazModelu._NazwaPola = "Gałąź modelu SO";
			this.cmbtreeGalazModelu._Wymagane = false;
			this.cmbtreeGalazModelu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.cmbtreeGalazModelu.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.cmbtreeGalazModelu.DataType = typeof(short);
			this.cmbtreeGalazModelu.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
			this.cmbtreeGalazModelu.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((((C1.Win.C1Input.FormatInfoInheritFlags.NullText | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd) 
            | C1.Win.C1Input.FormatInfoInheritFlags.CaseSensitive)));
			this.cmbtreeGalazModelu.DropDownFormClassName = "Infra.GarmeTor.FrmDropDownXSOTree";
			this.cmbtreeGalazModelu.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.CustomFormat;
			this.cmbtreeGalazModelu.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((((C1.Win.C1Input.FormatInfoInheritFlags.NullText | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd) 
            | C1.Win.C1Input.FormatInfoInheritFlags.CaseSensitive)));
			this.cmbtreeGalazModelu.Enabled = false;
			this.cmbtreeGalazModelu.InitialSelection = C1.Win.C1Input.InitialSelectionEnum.CaretAtStart;
			this.cmbtreeGalazModelu.Location = new System.Drawing.Point(154, 161);
			this.cmbtreeGalazModelu.Name = "cmbtreeGalazModelu";
			this.cmbtreeGalazModelu.Size = new System.Drawing.Size(372, 20);
			this.cmbtreeGalazModelu.TabIndex = 13;
			this.cmbtreeGalazModelu.Tag = null;
			this.cmbtreeGalazModelu.Value = ((short)(0));
			this.cmbtreeGalazModelu.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
			// 
			// label10
			// 
			this.label10.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(3, 6);
			this.label10.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(148, 13);
			this.label10.TabIndex = 0;
			this.label10.Text = "Dane o zatrudnieniu na dzień:";
			// 
			// ideZatrudnienieNaDzien
			// 
			this.ideZatrudnienieNaDzien._NazwaPola = "Dane o zatrudnieniu na dzień";
			this.ideZatrudnienieNaDzien._Wymagane = true;
			this.ideZatrudnienieNaDzien.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			// 
			// 
			// 
			this.ideZatrudnienieNaDzien.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
			this.ideZatrudnienieNaDzien.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
			// 
			// 
			// 
			this.ideZatrudnienieNaDzien.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
			this.ideZatrudnienieNaDzien.EmptyAsNull = true;
			this.ideZatrudnienieNaDzien.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
			this.ideZatrudnienieNaDzien.Location = new System.Drawing.Point(154, 2);
			this.ideZatrudnienieNaDzien.Name = "ideZatrudnienieNaDzien";
			this.ideZatrudnienieNaDzien.Size = new System.Drawing.Size(372, 20);
			this.ideZatrudnienieNaDzien.TabIndex = 1;
			this.ideZatrudnienieNaDzien.Tag = null;
			// 
			// groupBox1
			// 
			this.groupBox1.AutoSize = true;
			this.groupBox1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.groupBox1.Controls.Add(this.tblKontrolki);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBox1.Location = new System.Drawing.Point(0, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(556, 283);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Warunki selekcji danych do raportu";
			// 
			// UCWarunkiSelekcji
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this.groupBox1);
			this.Name = "UCWarunkiSelekcji";
			this.Size = new System.Drawing.Size(556, 283);
			this.Load += new System.EventHandler(this.UCWarunkiSelekcji_Load);
			this.tblKontrolki.ResumeLayout(false);
			this.tblKontrolki.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.bdsRodzajZatrudnienia)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bdsGrupaUmow)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bdsTerminUmowy)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bdsModelSO)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsXSOUserMod)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bdsRodzajEtatu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bdsRodzajStanowiska)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cmbtreeGalazModelu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ideZatrudnienieNaDzien)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel tblKontrolki;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private Infra.Formy.ProstySlownikKontrolka pskSystemPlacy;
		private Infra.Formy.ProstySlownikKontrolka pskKomorkaOrg;
		private System.Windows.Forms.BindingSource bdsRodzajZatrudnienia;
		private System.Windows.Forms.GroupBox groupBox1;
		private Infra.Formy.InfraCombo cmbRodzajZatrudnienia;
		private Infra.Formy.InfraCombo cmbGrupaUmow;
		private Infra.Formy.InfraCombo cmbTerminUmowy;
		private Infra.Formy.InfraCombo cmbModelSO;
		private Infra.Formy.InfraCombo cmbRodzajEtatu;
		private Infra.Formy.InfraCombo cmbRodzajStanowiska;
		private Infra.GarmeTor.UcXSOTreeComboBox cmbtreeGalazModelu;
		private System.Windows.Forms.BindingSource bdsGrupaUmow;
		private System.Windows.Forms.BindingSource bdsTerminUmowy;
		private System.Windows.Forms.BindingSource bdsModelSO;
		private System.Windows.Forms.BindingSource bdsRodzajEtatu;
		private System.Windows.Forms.BindingSource bdsRodzajStanowiska;
		private Infra.GarmeTor.DSXSOUserMod dsXSOUserMod;
		private System.Windows.Forms.Label label10;
		private Infra.Formy.InfraDateEdit ideZatrudnienieNaDzien;
	}
}
