namespace Infra.KP.RaportyPlacowe
{
    partial class FrmRaportyPlacoweWarunki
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmRaportyPlacoweWarunki));
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cmbUkladWydruku = new System.Windows.Forms.ComboBox();
            this.bdsUkladWydruku = new System.Windows.Forms.BindingSource(this.components);
            this.label20 = new System.Windows.Forms.Label();
            this.cmbPoziomSumowaniaOkres = new System.Windows.Forms.ComboBox();
            this.bdsPoziomSumowaniaOkres = new System.Windows.Forms.BindingSource(this.components);
            this.label19 = new System.Windows.Forms.Label();
            this.cmbPoziomSumowaniaSkladniki = new System.Windows.Forms.ComboBox();
            this.bdsPoziomSumowaniaSkladniki = new System.Windows.Forms.BindingSource(this.components);
            this.label18 = new System.Windows.Forms.Label();
            this.cmbPoziomSumowaniaOsoby = new System.Windows.Forms.ComboBox();
            this.bdsPosiomSumowaniaOsoby = new System.Windows.Forms.BindingSource(this.components);
            this.label17 = new System.Windows.Forms.Label();
            this.cmbKryteriumUporzadkowaniaOsob = new System.Windows.Forms.ComboBox();
            this.bdsKryteriumUporzadokowaniaOsoby = new System.Windows.Forms.BindingSource(this.components);
            this.label16 = new System.Windows.Forms.Label();
            this.grpWarunkiSelekcjiOsob = new System.Windows.Forms.GroupBox();
            this.pskZaklad = new Infra.Formy.ProstySlownikKontrolka();
            this.label22 = new System.Windows.Forms.Label();
            this.cmbTerminUmowy = new System.Windows.Forms.ComboBox();
            this.bdsTerminUmowy = new System.Windows.Forms.BindingSource(this.components);
            this.cmbRodzajEtatu = new System.Windows.Forms.ComboBox();
            this.bdsRodzajEtatu = new System.Windows.Forms.BindingSource(this.components);
            this.cmbRodzajStanowisk = new System.Windows.Forms.ComboBox();
            this.bdsRodzajStanowisk = new System.Windows.Forms.BindingSource(this.components);
            this.pskRodzajUmowy = new Infra.Formy.ProstySlownikKontrolka();
            this.pskSystemWynagr = new Infra.Formy.ProstySlownikKontrolka();
            this.cmbtreeGalazModelu = new Infra.GarmeTor.UcXSOTreeComboBox();
            this.cmbModelSO = new Infra.Formy.InfraCombo();
            this.bdsModelSO = new System.Windows.Forms.BindingSource(this.components);
            this.dsXSOUserMod = new Infra.GarmeTor.DSXSOUserMod();
            this.pskMiejsceWyplaty = new Infra.Formy.ProstySlownikKontrolka();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cmbWaluta = new System.Windows.Forms.ComboBox();
            this.bdsWaluty = new System.Windows.Forms.BindingSource(this.components);
            this.label21 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pskNumerRaportu = new Infra.Formy.ProstySlownikKontrolka();
            this.label7 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.chkcmbListyPlac = new Infra.Formy.InfraCheckBoxComboBoxEx();
            this.bdsListyPlac = new System.Windows.Forms.BindingSource(this.components);
            this.dsWarunki = new Infra.KP.ListaPlac.Wydruki.DSWarunkiWydrukuListyPlac();
            this.cmbRejestrLP = new System.Windows.Forms.ComboBox();
            this.bdsRejestrLP = new System.Windows.Forms.BindingSource(this.components);
            this.label6 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.ideOkresDo = new Infra.Formy.InfraDateEdit();
            this.cmbGrupaUmow = new System.Windows.Forms.ComboBox();
            this.bdsGrupaUmow = new System.Windows.Forms.BindingSource(this.components);
            this.ideOkresOd = new Infra.Formy.InfraDateEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cmbSumowanieWg = new System.Windows.Forms.ComboBox();
            this.bdsSumowanieWg = new System.Windows.Forms.BindingSource(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.label23 = new System.Windows.Forms.Label();
            this.cmbNiepelnosprawnosc = new System.Windows.Forms.ComboBox();
            this.bdsNiepelnosprawnosc = new System.Windows.Forms.BindingSource(this.components);
            this.panel1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsUkladWydruku)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsPoziomSumowaniaOkres)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsPoziomSumowaniaSkladniki)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsPosiomSumowaniaOsoby)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsKryteriumUporzadokowaniaOsoby)).BeginInit();
            this.grpWarunkiSelekcjiOsob.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsTerminUmowy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsRodzajEtatu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsRodzajStanowisk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbtreeGalazModelu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsModelSO)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsXSOUserMod)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsWaluty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsListyPlac)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsWarunki)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsRejestrLP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ideOkresDo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsGrupaUmow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ideOkresOd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsSumowanieWg)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsNiepelnosprawnosc)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox3);
            this.panel1.Controls.Add(this.grpWarunkiSelekcjiOsob);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(8);
            this.panel1.Size = new System.Drawing.Size(665, 699);
            this.panel1.TabIndex = 0;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.cmbUkladWydruku);
            this.groupBox3.Controls.Add(this.label20);
            this.groupBox3.Controls.Add(this.cmbPoziomSumowaniaOkres);
            this.groupBox3.Controls.Add(this.label19);
            this.groupBox3.Controls.Add(this.cmbPoziomSumowaniaSkladniki);
            this.groupBox3.Controls.Add(this.label18);
            this.groupBox3.Controls.Add(this.cmbPoziomSumowaniaOsoby);
            this.groupBox3.Controls.Add(this.label17);
            this.groupBox3.Controls.Add(this.cmbKryteriumUporzadkowaniaOsob);
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox3.Location = new System.Drawing.Point(8, 530);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(649, 159);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Wariant wydruku";
            // 
            // cmbUkladWydruku
            // 
            this.cmbUkladWydruku.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbUkladWydruku.DataSource = this.bdsUkladWydruku;
            this.cmbUkladWydruku.DisplayMember = "Opis";
            this.cmbUkladWydruku.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbUkladWydruku.FormattingEnabled = true;
            this.cmbUkladWydruku.Location = new System.Drawing.Point(191, 48);
            this.cmbUkladWydruku.Name = "cmbUkladWydruku";
            this.cmbUkladWydruku.Size = new System.Drawing.Size(431, 21);
            this.cmbUkladWydruku.TabIndex = 3;
            this.cmbUkladWydruku.ValueMember = "Kod";
            // 
            // bdsUkladWydruku
            // 
            this.bdsUkladWydruku.DataSource = typeof(Infra.Typy.KodOpis);
            this.bdsUkladWydruku.CurrentChanged += new System.EventHandler(this.bdsUkladWydruku_CurrentChanged);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(19, 51);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(83, 13);
            this.label20.TabIndex = 2;
            this.label20.Text = "Układ wydruku:";
            // 
            // cmbPoziomSumowaniaOkres
            // 
            this.cmbPoziomSumowaniaOkres.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbPoziomSumowaniaOkres.DataSource = this.bdsPoziomSumowaniaOkres;
            this.cmbPoziomSumowaniaOkres.DisplayMember = "Opis";
            this.cmbPoziomSumowaniaOkres.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPoziomSumowaniaOkres.FormattingEnabled = true;
            this.cmbPoziomSumowaniaOkres.Location = new System.Drawing.Point(191, 129);
            this.cmbPoziomSumowaniaOkres.Name = "cmbPoziomSumowaniaOkres";
            this.cmbPoziomSumowaniaOkres.Size = new System.Drawing.Size(431, 21);
            this.cmbPoziomSumowaniaOkres.TabIndex = 9;
            this.cmbPoziomSumowaniaOkres.ValueMember = "Kod";
            // 
            // bdsPoziomSumowaniaOkres
            // 
            this.bdsPoziomSumowaniaOkres.DataSource = typeof(Infra.Typy.KodOpis);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(19, 132);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(135, 13);
            this.label19.TabIndex = 8;
            this.label19.Text = "Poziom sumowania - okres:";
            // 
            // cmbPoziomSumowaniaSkladniki
            // 
            this.cmbPoziomSumowaniaSkladniki.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbPoziomSumowaniaSkladniki.DataSource = this.bdsPoziomSumowaniaSkladniki;
            this.cmbPoziomSumowaniaSkladniki.DisplayMember = "Opis";
            this.cmbPoziomSumowaniaSkladniki.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPoziomSumowaniaSkladniki.FormattingEnabled = true;
            this.cmbPoziomSumowaniaSkladniki.Location = new System.Drawing.Point(191, 102);
            this.cmbPoziomSumowaniaSkladniki.Name = "cmbPoziomSumowaniaSkladniki";
            this.cmbPoziomSumowaniaSkladniki.Size = new System.Drawing.Size(431, 21);
            this.cmbPoziomSumowaniaSkladniki.TabIndex = 7;
            this.cmbPoziomSumowaniaSkladniki.ValueMember = "Kod";
            // 
            // bdsPoziomSumowaniaSkladniki
            // 
            this.bdsPoziomSumowaniaSkladniki.DataSource = typeof(Infra.Typy.KodOpis);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(19, 105);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(152, 13);
            this.label18.TabIndex = 6;
            this.label18.Text = "Poziom sumowania - składniki:";
            // 
            // cmbPoziomSumowaniaOsoby
            // 
            this.cmbPoziomSumowaniaOsoby.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbPoziomSumowaniaOsoby.DataSource = this.bdsPosiomSumowaniaOsoby;
            this.cmbPoziomSumowaniaOsoby.DisplayMember = "Opis";
            this.cmbPoziomSumowaniaOsoby.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPoziomSumowaniaOsoby.FormattingEnabled = true;
            this.cmbPoziomSumowaniaOsoby.Location = new System.Drawing.Point(191, 75);
            this.cmbPoziomSumowaniaOsoby.Name = "cmbPoziomSumowaniaOsoby";
            this.cmbPoziomSumowaniaOsoby.Size = new System.Drawing.Size(431, 21);
            this.cmbPoziomSumowaniaOsoby.TabIndex = 5;
            this.cmbPoziomSumowaniaOsoby.ValueMember = "Kod";
            // 
            // bdsPosiomSumowaniaOsoby
            // 
            this.bdsPosiomSumowaniaOsoby.DataSource = typeof(Infra.Typy.KodOpis);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(19, 78);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(137, 13);
            this.label17.TabIndex = 4;
            this.label17.Text = "Poziom sumowania - osoby:";
            // 
            // cmbKryteriumUporzadkowaniaOsob
            // 
            this.cmbKryteriumUporzadkowaniaOsob.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbKryteriumUporzadkowaniaOsob.DataSource = this.bdsKryteriumUporzadokowaniaOsoby;
            this.cmbKryteriumUporzadkowaniaOsob.DisplayMember = "Opis";
            this.cmbKryteriumUporzadkowaniaOsob.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKryteriumUporzadkowaniaOsob.FormattingEnabled = true;
            this.cmbKryteriumUporzadkowaniaOsob.Location = new System.Drawing.Point(191, 21);
            this.cmbKryteriumUporzadkowaniaOsob.Name = "cmbKryteriumUporzadkowaniaOsob";
            this.cmbKryteriumUporzadkowaniaOsob.Size = new System.Drawing.Size(431, 21);
            this.cmbKryteriumUporzadkowaniaOsob.TabIndex = 1;
            this.cmbKryteriumUporzadkowaniaOsob.ValueMember = "Kod";
            // 
            // bdsKryteriumUporzadokowaniaOsoby
            // 
            this.bdsKryteriumUporzadokowaniaOsoby.DataSource = typeof(Infra.Typy.KodOpis);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(19, 24);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(160, 13);
            this.label16.TabIndex = 0;
            this.label16.Text = "Kryterium uporządkowania osób:";
            // 
            // grpWarunkiSelekcjiOsob
            // 
            this.grpWarunkiSelekcjiOsob.Controls.Add(this.cmbNiepelnosprawnosc);
            this.grpWarunkiSelekcjiOsob.Controls.Add(this.label23);
            this.grpWarunkiSelekcjiOsob.Controls.Add(this.pskZaklad);
            this.grpWarunkiSelekcjiOsob.Controls.Add(this.label22);
            this.grpWarunkiSelekcjiOsob.Controls.Add(this.cmbTerminUmowy);
            this.grpWarunkiSelekcjiOsob.Controls.Add(this.cmbRodzajEtatu);
            this.grpWarunkiSelekcjiOsob.Controls.Add(this.cmbRodzajStanowisk);
            this.grpWarunkiSelekcjiOsob.Controls.Add(this.pskRodzajUmowy);
            this.grpWarunkiSelekcjiOsob.Controls.Add(this.pskSystemWynagr);
            this.grpWarunkiSelekcjiOsob.Controls.Add(this.cmbtreeGalazModelu);
            this.grpWarunkiSelekcjiOsob.Controls.Add(this.cmbModelSO);
            this.grpWarunkiSelekcjiOsob.Controls.Add(this.pskMiejsceWyplaty);
            this.grpWarunkiSelekcjiOsob.Controls.Add(this.label15);
            this.grpWarunkiSelekcjiOsob.Controls.Add(this.label14);
            this.grpWarunkiSelekcjiOsob.Controls.Add(this.label13);
            this.grpWarunkiSelekcjiOsob.Controls.Add(this.label12);
            this.grpWarunkiSelekcjiOsob.Controls.Add(this.label11);
            this.grpWarunkiSelekcjiOsob.Controls.Add(this.label10);
            this.grpWarunkiSelekcjiOsob.Controls.Add(this.label9);
            this.grpWarunkiSelekcjiOsob.Controls.Add(this.label8);
            this.grpWarunkiSelekcjiOsob.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpWarunkiSelekcjiOsob.Location = new System.Drawing.Point(8, 237);
            this.grpWarunkiSelekcjiOsob.Name = "grpWarunkiSelekcjiOsob";
            this.grpWarunkiSelekcjiOsob.Size = new System.Drawing.Size(649, 293);
            this.grpWarunkiSelekcjiOsob.TabIndex = 1;
            this.grpWarunkiSelekcjiOsob.TabStop = false;
            this.grpWarunkiSelekcjiOsob.Text = "Warunki selekcji osób do raportu";
            // 
            // pskZaklad
            // 
            this.pskZaklad._MaskaInfra = false;
            this.pskZaklad._NazwaPola = "Zakład";
            this.pskZaklad.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pskZaklad.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.pskZaklad.CzlonPo = "";
            this.pskZaklad.CzlonPrzed = "";
            this.pskZaklad.EditMask = null;
            this.pskZaklad.EditorBackColor = System.Drawing.SystemColors.Window;
            this.pskZaklad.KlasaDziedzinowa = "Infra.GarmeTor.XZaklady";
            this.pskZaklad.Location = new System.Drawing.Point(167, 19);
            this.pskZaklad.MaxLength = 32767;
            this.pskZaklad.Name = "pskZaklad";
            this.pskZaklad.NullText = null;
            this.pskZaklad.PlikDLL = "GarmeTor.dll";
            this.pskZaklad.Size = new System.Drawing.Size(455, 20);
            this.pskZaklad.StosunekDlugosci = (new decimal(new int[] {
            2,
            0,
            0,
            0}));
            this.pskZaklad.StronaBledow = Infra.Formy.StronaWyswietlania.LewaStrona;
            this.pskZaklad.StronaOpisu = Infra.Formy.StronaWyswietlania.LewaStrona;
            this.pskZaklad.TabIndex = 1;
            this.pskZaklad.Wartosc = null;
            this.pskZaklad.Wymagane = false;
            this.pskZaklad.OnSzukajClick += new Infra.Formy.Szukaj(this.pskZaklad_OnSzukajClick);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(19, 26);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(45, 13);
            this.label22.TabIndex = 0;
            this.label22.Text = "Zakład:";
            // 
            // cmbTerminUmowy
            // 
            this.cmbTerminUmowy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbTerminUmowy.DataSource = this.bdsTerminUmowy;
            this.cmbTerminUmowy.DisplayMember = "Opis";
            this.cmbTerminUmowy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTerminUmowy.FormattingEnabled = true;
            this.cmbTerminUmowy.Location = new System.Drawing.Point(167, 230);
            this.cmbTerminUmowy.Name = "cmbTerminUmowy";
            this.cmbTerminUmowy.Size = new System.Drawing.Size(455, 21);
            this.cmbTerminUmowy.TabIndex = 17;
            this.cmbTerminUmowy.ValueMember = "Kod";
            // 
            // bdsTerminUmowy
            // 
            this.bdsTerminUmowy.DataSource = typeof(Infra.Typy.KodOpis);
            // 
            // cmbRodzajEtatu
            // 
            this.cmbRodzajEtatu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbRodzajEtatu.DataSource = this.bdsRodzajEtatu;
            this.cmbRodzajEtatu.DisplayMember = "Opis";
            this.cmbRodzajEtatu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRodzajEtatu.FormattingEnabled = true;
            this.cmbRodzajEtatu.Location = new System.Drawing.Point(167, 203);
            this.cmbRodzajEtatu.Name = "cmbRodzajEtatu";
            this.cmbRodzajEtatu.Size = new System.Drawing.Size(455, 21);
            this.cmbRodzajEtatu.TabIndex = 15;
            this.cmbRodzajEtatu.ValueMember = "Kod";
            // 
            // bdsRodzajEtatu
            // 
            this.bdsRodzajEtatu.DataSource = typeof(Infra.Typy.KodOpis);
            // 
            // cmbRodzajStanowisk
            // 
            this.cmbRodzajStanowisk.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbRodzajStanowisk.DataSource = this.bdsRodzajStanowisk;
            this.cmbRodzajStanowisk.DisplayMember = "Opis";
            this.cmbRodzajStanowisk.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRodzajStanowisk.FormattingEnabled = true;
            this.cmbRodzajStanowisk.Location = new System.Drawing.Point(167, 176);
            this.cmbRodzajStanowisk.Name = "cmbRodzajStanowisk";
            this.cmbRodzajStanowisk.Size = new System.Drawing.Size(455, 21);
            this.cmbRodzajStanowisk.TabIndex = 13;
            this.cmbRodzajStanowisk.ValueMember = "Kod";
            // 
            // bdsRodzajStanowisk
            // 
            this.bdsRodzajStanowisk.DataSource = typeof(Infra.Typy.KodOpis);
            // 
            // pskRodzajUmowy
            // 
            this.pskRodzajUmowy._MaskaInfra = false;
            this.pskRodzajUmowy._NazwaPola = "Rodzaj umowy";
            this.pskRodzajUmowy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pskRodzajUmowy.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.pskRodzajUmowy.CzlonPo = "";
            this.pskRodzajUmowy.CzlonPrzed = "";
            this.pskRodzajUmowy.EditMask = null;
            this.pskRodzajUmowy.EditorBackColor = System.Drawing.SystemColors.Window;
            this.pskRodzajUmowy.KlasaDziedzinowa = "Infra.KP.Slowniki.KPSlUmowy";
            this.pskRodzajUmowy.Location = new System.Drawing.Point(167, 150);
            this.pskRodzajUmowy.MaxLength = 32767;
            this.pskRodzajUmowy.Name = "pskRodzajUmowy";
            this.pskRodzajUmowy.NullText = null;
            this.pskRodzajUmowy.PlikDLL = "kpnet.dll";
            this.pskRodzajUmowy.Size = new System.Drawing.Size(455, 20);
            this.pskRodzajUmowy.StosunekDlugosci = (new decimal(new int[] {
            2,
            0,
            0,
            0}));
            this.pskRodzajUmowy.StronaBledow = Infra.Formy.StronaWyswietlania.LewaStrona;
            this.pskRodzajUmowy.StronaOpisu = Infra.Formy.StronaWyswietlania.LewaStrona;
            this.pskRodzajUmowy.TabIndex = 11;
            this.pskRodzajUmowy.Wartosc = null;
            this.pskRodzajUmowy.Wymagane = false;
            this.pskRodzajUmowy.OnSzukajClick += new Infra.Formy.Szukaj(this.pskRodzajUmowy_OnSzukajClick);
            // 
            // pskSystemWynagr
            // 
            this.pskSystemWynagr._MaskaInfra = false;
            this.pskSystemWynagr._NazwaPola = "System wynagradzania";
            this.pskSystemWynagr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pskSystemWynagr.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.pskSystemWynagr.CzlonPo = "";
            this.pskSystemWynagr.CzlonPrzed = "XSW";
            this.pskSystemWynagr.EditMask = null;
            this.pskSystemWynagr.EditorBackColor = System.Drawing.SystemColors.Window;
            this.pskSystemWynagr.KlasaDziedzinowa = "Infra.KP.Slowniki.KPSlSysPl";
            this.pskSystemWynagr.Location = new System.Drawing.Point(167, 124);
            this.pskSystemWynagr.MaxLength = 32767;
            this.pskSystemWynagr.Name = "pskSystemWynagr";
            this.pskSystemWynagr.NullText = null;
            this.pskSystemWynagr.PlikDLL = "kpnet.dll";
            this.pskSystemWynagr.Size = new System.Drawing.Size(455, 20);
            this.pskSystemWynagr.StosunekDlugosci = (new decimal(new int[] {
            2,
            0,
            0,
            0}));
            this.pskSystemWynagr.StronaBledow = Infra.Formy.StronaWyswietlania.LewaStrona;
            this.pskSystemWynagr.StronaOpisu = Infra.Formy.StronaWyswietlania.LewaStrona;
            this.pskSystemWynagr.TabIndex = 9;
            this.pskSystemWynagr.Wartosc = null;
            this.pskSystemWynagr.Wymagane = false;
            this.pskSystemWynagr.OnSzukajClick += new Infra.Formy.Szukaj(this.pskSystemWynagr_OnSzukajClick);
            // 
            // cmbtreeGalazModelu
            // 
            this.cmbtreeGalazModelu._NazwaPola = "Gałąź modelu SO";
            this.cmbtreeGalazModelu._Wymagane = false;
            this.cmbtreeGalazModelu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbtreeGalazModelu.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.cmbtreeGalazModelu.DataType = typeof(short);
            this.cmbtreeGalazModelu.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.GeneralNumber;
            this.cmbtreeGalazModelu.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((((C1.Win.C1Input.FormatInfoInheritFlags.CustomFormat | C1.Win.C1Input.FormatInfoInheritFlags.NullText) 
            | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
            this.cmbtreeGalazModelu.DropDownFormClassName = "Infra.GarmeTor.FrmDropDownXSOTree";
            this.cmbtreeGalazModelu.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.GeneralNumber;
            this.cmbtreeGalazModelu.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((((C1.Win.C1Input.FormatInfoInheritFlags.CustomFormat | C1.Win.C1Input.FormatInfoInheritFlags.NullText) 
            | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) 
            | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
            this.cmbtreeGalazModelu.Enabled = false;
            this.cmbtreeGalazModelu.InitialSelection = C1.Win.C1Input.InitialSelectionEnum.CaretAtStart;
            this.cmbtreeGalazModelu.Location = new System.Drawing.Point(167, 98);
            this.cmbtreeGalazModelu.Name = "cmbtreeGalazModelu";
            this.cmbtreeGalazModelu.Size = new System.Drawing.Size(455, 20);
            this.cmbtreeGalazModelu.TabIndex = 7;
            this.cmbtreeGalazModelu.Tag = null;
            this.cmbtreeGalazModelu.Value = ((short)(0));
            this.cmbtreeGalazModelu.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.DropDown;
            // 
            // cmbModelSO
            // 
            this.cmbModelSO._NazwaPola = "Model struktury org.";
            this.cmbModelSO._PierwszaWartosc = -1;
            this.cmbModelSO._Wymagane = true;
            this.cmbModelSO.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbModelSO.DataSource = this.bdsModelSO;
            this.cmbModelSO.DisplayMember = "NzDefSO";
            this.cmbModelSO.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbModelSO.FormattingEnabled = true;
            this.cmbModelSO.Location = new System.Drawing.Point(167, 71);
            this.cmbModelSO.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.cmbModelSO.Name = "cmbModelSO";
            this.cmbModelSO.NullText = null;
            this.cmbModelSO.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cmbModelSO.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbModelSO.Size = new System.Drawing.Size(455, 21);
            this.cmbModelSO.TabIndex = 5;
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
            // pskMiejsceWyplaty
            // 
            this.pskMiejsceWyplaty._MaskaInfra = false;
            this.pskMiejsceWyplaty._NazwaPola = "Miejsce wypłaty";
            this.pskMiejsceWyplaty.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pskMiejsceWyplaty.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.pskMiejsceWyplaty.CzlonPo = "";
            this.pskMiejsceWyplaty.CzlonPrzed = "";
            this.pskMiejsceWyplaty.EditMask = null;
            this.pskMiejsceWyplaty.EditorBackColor = System.Drawing.SystemColors.Window;
            this.pskMiejsceWyplaty.KlasaDziedzinowa = "Infra.KP.Slowniki.KPSlMWyp";
            this.pskMiejsceWyplaty.Location = new System.Drawing.Point(167, 45);
            this.pskMiejsceWyplaty.MaxLength = 32767;
            this.pskMiejsceWyplaty.Name = "pskMiejsceWyplaty";
            this.pskMiejsceWyplaty.NullText = null;
            this.pskMiejsceWyplaty.PlikDLL = "kpnet.dll";
            this.pskMiejsceWyplaty.Size = new System.Drawing.Size(455, 20);
            this.pskMiejsceWyplaty.StosunekDlugosci = (new decimal(new int[] {
            2,
            0,
            0,
            0}));
            this.pskMiejsceWyplaty.StronaBledow = Infra.Formy.StronaWyswietlania.LewaStrona;
            this.pskMiejsceWyplaty.StronaOpisu = Infra.Formy.StronaWyswietlania.LewaStrona;
            this.pskMiejsceWyplaty.TabIndex = 3;
            this.pskMiejsceWyplaty.Wartosc = null;
            this.pskMiejsceWyplaty.Wymagane = false;
            this.pskMiejsceWyplaty.OnSzukajClick += new Infra.Formy.Szukaj(this.pskMiejsceWyplaty_OnSzukajClick);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(19, 233);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(78, 13);
            this.label15.TabIndex = 16;
            this.label15.Text = "Termin umowy:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(19, 206);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(70, 13);
            this.label14.TabIndex = 14;
            this.label14.Text = "Rodzaj etatu:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(19, 179);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(93, 13);
            this.label13.TabIndex = 12;
            this.label13.Text = "Rodzaj stanowisk:";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(19, 153);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(79, 13);
            this.label12.TabIndex = 10;
            this.label12.Text = "Rodzaj umowy:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(19, 127);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(118, 13);
            this.label11.TabIndex = 8;
            this.label11.Text = "System wynagradzania:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(19, 101);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(140, 13);
            this.label10.TabIndex = 6;
            this.label10.Text = "Gałąź modelu struktury org.:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(19, 74);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(103, 13);
            this.label9.TabIndex = 4;
            this.label9.Text = "Model struktury org.:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(19, 49);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(86, 13);
            this.label8.TabIndex = 2;
            this.label8.Text = "Miejsce wypłaty:";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cmbWaluta);
            this.groupBox1.Controls.Add(this.label21);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.pskNumerRaportu);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.chkcmbListyPlac);
            this.groupBox1.Controls.Add(this.cmbRejestrLP);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.ideOkresDo);
            this.groupBox1.Controls.Add(this.cmbGrupaUmow);
            this.groupBox1.Controls.Add(this.ideOkresOd);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.cmbSumowanieWg);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(649, 229);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Warunki podstawowe";
            // 
            // cmbWaluta
            // 
            this.cmbWaluta.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbWaluta.DataSource = this.bdsWaluty;
            this.cmbWaluta.DisplayMember = "Opis";
            this.cmbWaluta.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbWaluta.FormattingEnabled = true;
            this.cmbWaluta.Location = new System.Drawing.Point(145, 189);
            this.cmbWaluta.Name = "cmbWaluta";
            this.cmbWaluta.Size = new System.Drawing.Size(477, 21);
            this.cmbWaluta.TabIndex = 15;
            this.cmbWaluta.ValueMember = "Kod";
            // 
            // bdsWaluty
            // 
            this.bdsWaluty.DataSource = typeof(Infra.Typy.KodOpis);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(384, 133);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(22, 13);
            this.label21.TabIndex = 10;
            this.label21.Text = "do:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Numer raportu:";
            // 
            // pskNumerRaportu
            // 
            this.pskNumerRaportu._MaskaInfra = false;
            this.pskNumerRaportu._NazwaPola = "Numer raportu";
            this.pskNumerRaportu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pskNumerRaportu.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.pskNumerRaportu.CzlonPo = "";
            this.pskNumerRaportu.CzlonPrzed = "";
            this.pskNumerRaportu.EditMask = null;
            this.pskNumerRaportu.EditorBackColor = System.Drawing.SystemColors.Window;
            this.pskNumerRaportu.KlasaDziedzinowa = "Infra.KP.Dziedzinowa.KPRaportyTytuly";
            this.pskNumerRaportu.Location = new System.Drawing.Point(145, 17);
            this.pskNumerRaportu.MaxLength = 32767;
            this.pskNumerRaportu.Name = "pskNumerRaportu";
            this.pskNumerRaportu.NullText = null;
            this.pskNumerRaportu.PlikDLL = "kpnet.dll";
            this.pskNumerRaportu.ReadOnly = true;
            this.pskNumerRaportu.ReadOnlyText = true;
            this.pskNumerRaportu.Size = new System.Drawing.Size(477, 20);
            this.pskNumerRaportu.StosunekDlugosci = (new decimal(new int[] {
            2,
            0,
            0,
            0}));
            this.pskNumerRaportu.StronaBledow = Infra.Formy.StronaWyswietlania.LewaStrona;
            this.pskNumerRaportu.StronaOpisu = Infra.Formy.StronaWyswietlania.LewaStrona;
            this.pskNumerRaportu.TabIndex = 1;
            this.pskNumerRaportu.TabStop = false;
            this.pskNumerRaportu.Wartosc = null;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(19, 192);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(44, 13);
            this.label7.TabIndex = 14;
            this.label7.Text = "Waluta:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(19, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(83, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Rejestr list płac:";
            // 
            // chkcmbListyPlac
            // 
            this.chkcmbListyPlac._CheckedIndices = new int[0];
            this.chkcmbListyPlac._CheckedItems = new object[0];
            this.chkcmbListyPlac._NazwaPola = "Listy płac";
            this.chkcmbListyPlac.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chkcmbListyPlac.DataSource = this.bdsListyPlac;
            this.chkcmbListyPlac.Location = new System.Drawing.Point(145, 160);
            this.chkcmbListyPlac.Name = "chkcmbListyPlac";
            this.chkcmbListyPlac.Size = new System.Drawing.Size(477, 20);
            this.chkcmbListyPlac.TabIndex = 13;
            this.chkcmbListyPlac._FormatLista += new System.Windows.Forms.ListControlConvertEventHandler(this.chkcmbListyPlac__FormatLista);
            this.chkcmbListyPlac._FormatWybor += new System.Windows.Forms.ListControlConvertEventHandler(this.chkcmbListyPlac__FormatWybor);
            // 
            // bdsListyPlac
            // 
            this.bdsListyPlac.DataMember = "KPWyplatyRejestr";
            this.bdsListyPlac.DataSource = this.dsWarunki;
            this.bdsListyPlac.Filter = "";
            // 
            // dsWarunki
            // 
            this.dsWarunki.DataSetName = "DSWarunkiWydrukuListyPlac";
            this.dsWarunki.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // cmbRejestrLP
            // 
            this.cmbRejestrLP.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbRejestrLP.DataSource = this.bdsRejestrLP;
            this.cmbRejestrLP.DisplayMember = "Opis";
            this.cmbRejestrLP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRejestrLP.FormattingEnabled = true;
            this.cmbRejestrLP.Location = new System.Drawing.Point(145, 46);
            this.cmbRejestrLP.Name = "cmbRejestrLP";
            this.cmbRejestrLP.Size = new System.Drawing.Size(477, 21);
            this.cmbRejestrLP.TabIndex = 3;
            this.cmbRejestrLP.ValueMember = "Kod";
            this.cmbRejestrLP.SelectedIndexChanged += new System.EventHandler(this.cmbRejestrLP_SelectedIndexChanged);
            // 
            // bdsRejestrLP
            // 
            this.bdsRejestrLP.DataSource = typeof(Infra.Typy.KodOpis);
            this.bdsRejestrLP.CurrentChanged += new System.EventHandler(this.bdsRejestrLP_CurrentChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(19, 164);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 13);
            this.label6.TabIndex = 12;
            this.label6.Text = "Listy płac:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(19, 76);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Grupa umów:";
            // 
            // ideOkresDo
            // 
            this.ideOkresDo._NazwaPola = "Okres zestawienia do";
            this.ideOkresDo._Wymagane = true;
            this.ideOkresDo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ideOkresDo.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.ideOkresDo.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
            this.ideOkresDo.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.ideOkresDo.EmptyAsNull = true;
            this.ideOkresDo.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.ideOkresDo.Location = new System.Drawing.Point(422, 130);
            this.ideOkresDo.Name = "ideOkresDo";
            this.ideOkresDo.Size = new System.Drawing.Size(200, 20);
            this.ideOkresDo.TabIndex = 11;
            this.ideOkresDo.Tag = null;
            this.ideOkresDo._CustomValidation += new Infra.Formy.ValidateControl(this.ideOkresDo__CustomValidation);
            this.ideOkresDo.ValueChanged += new System.EventHandler(this.ideOkresDo_ValueChanged);
            // 
            // cmbGrupaUmow
            // 
            this.cmbGrupaUmow.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbGrupaUmow.DataSource = this.bdsGrupaUmow;
            this.cmbGrupaUmow.DisplayMember = "Opis";
            this.cmbGrupaUmow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbGrupaUmow.FormattingEnabled = true;
            this.cmbGrupaUmow.Location = new System.Drawing.Point(145, 73);
            this.cmbGrupaUmow.Name = "cmbGrupaUmow";
            this.cmbGrupaUmow.Size = new System.Drawing.Size(477, 21);
            this.cmbGrupaUmow.TabIndex = 5;
            this.cmbGrupaUmow.ValueMember = "Kod";
            // 
            // bdsGrupaUmow
            // 
            this.bdsGrupaUmow.DataSource = typeof(Infra.Typy.KodOpis);
            // 
            // ideOkresOd
            // 
            this.ideOkresOd._NazwaPola = "Okres zestawienia od";
            this.ideOkresOd._Wymagane = true;
            this.ideOkresOd.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
            this.ideOkresOd.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage1")));
            this.ideOkresOd.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.ideOkresOd.EmptyAsNull = true;
            this.ideOkresOd.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.ideOkresOd.Location = new System.Drawing.Point(145, 130);
            this.ideOkresOd.Name = "ideOkresOd";
            this.ideOkresOd.Size = new System.Drawing.Size(218, 20);
            this.ideOkresOd.TabIndex = 9;
            this.ideOkresOd.Tag = null;
            this.ideOkresOd.ValueChanged += new System.EventHandler(this.ideOkresOd_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(19, 103);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(82, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Sumowanie wg:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(19, 133);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(96, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Okres zestawienia:";
            // 
            // cmbSumowanieWg
            // 
            this.cmbSumowanieWg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbSumowanieWg.DataSource = this.bdsSumowanieWg;
            this.cmbSumowanieWg.DisplayMember = "Opis";
            this.cmbSumowanieWg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSumowanieWg.FormattingEnabled = true;
            this.cmbSumowanieWg.Location = new System.Drawing.Point(145, 100);
            this.cmbSumowanieWg.Name = "cmbSumowanieWg";
            this.cmbSumowanieWg.Size = new System.Drawing.Size(477, 21);
            this.cmbSumowanieWg.TabIndex = 7;
            this.cmbSumowanieWg.ValueMember = "Kod";
            this.cmbSumowanieWg.SelectedIndexChanged += new System.EventHandler(this.cmbSumowanieWg_SelectedIndexChanged);
            // 
            // bdsSumowanieWg
            // 
            this.bdsSumowanieWg.DataSource = typeof(Infra.Typy.KodOpis);
            this.bdsSumowanieWg.CurrentChanged += new System.EventHandler(this.bdsSumowanieWg_CurrentChanged);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Controls.Add(this.btnAnuluj);
            this.panel2.Controls.Add(this.infraFormExtender1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 699);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(665, 36);
            this.panel2.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Image = global::Infra.KP.Properties.Resources.button_OK;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.Location = new System.Drawing.Point(495, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Image = global::Infra.KP.Properties.Resources.button_Anuluj;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(578, 6);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 6;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Location = new System.Drawing.Point(3, 13);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 7;
            this.infraFormExtender1.TabStop = false;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(19, 260);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(105, 13);
            this.label23.TabIndex = 18;
            this.label23.Text = "Niepełnosprawność:";
            // 
            // cmbNiepelnosprawnosc
            // 
            this.cmbNiepelnosprawnosc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbNiepelnosprawnosc.DataSource = this.bdsNiepelnosprawnosc;
            this.cmbNiepelnosprawnosc.DisplayMember = "Opis";
            this.cmbNiepelnosprawnosc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbNiepelnosprawnosc.FormattingEnabled = true;
            this.cmbNiepelnosprawnosc.Location = new System.Drawing.Point(167, 257);
            this.cmbNiepelnosprawnosc.Name = "cmbNiepelnosprawnosc";
            this.cmbNiepelnosprawnosc.Size = new System.Drawing.Size(455, 21);
            this.cmbNiepelnosprawnosc.TabIndex = 19;
            this.cmbNiepelnosprawnosc.ValueMember = "Kod";
            // 
            // bdsNiepelnosprawnosc
            // 
            this.bdsNiepelnosprawnosc.DataSource = typeof(Infra.Typy.KodOpis);
            // 
            // FrmRaportyPlacoweWarunki
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(665, 735);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmRaportyPlacoweWarunki";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Warunki wydruku - raporty płacowe";
            this.Load += new System.EventHandler(this.FrmRaportyPlacoweWarunki_Load);
            this.panel1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsUkladWydruku)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsPoziomSumowaniaOkres)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsPoziomSumowaniaSkladniki)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsPosiomSumowaniaOsoby)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsKryteriumUporzadokowaniaOsoby)).EndInit();
            this.grpWarunkiSelekcjiOsob.ResumeLayout(false);
            this.grpWarunkiSelekcjiOsob.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsTerminUmowy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsRodzajEtatu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsRodzajStanowisk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbtreeGalazModelu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsModelSO)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsXSOUserMod)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsWaluty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsListyPlac)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsWarunki)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsRejestrLP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ideOkresDo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsGrupaUmow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ideOkresOd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsSumowanieWg)).EndInit();
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bdsNiepelnosprawnosc)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label1;
        private Infra.Formy.ProstySlownikKontrolka pskNumerRaportu;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnAnuluj;
        private Infra.Formy.InfraFormExtender infraFormExtender1;
        private System.Windows.Forms.ComboBox cmbGrupaUmow;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbRejestrLP;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label7;
        private Infra.Formy.InfraCheckBoxComboBoxEx chkcmbListyPlac;
        private System.Windows.Forms.Label label6;
        private Infra.Formy.InfraDateEdit ideOkresDo;
        private Infra.Formy.InfraDateEdit ideOkresOd;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox cmbSumowanieWg;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ComboBox cmbPoziomSumowaniaOsoby;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox cmbKryteriumUporzadkowaniaOsob;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.GroupBox grpWarunkiSelekcjiOsob;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cmbPoziomSumowaniaSkladniki;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.ComboBox cmbUkladWydruku;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.ComboBox cmbPoziomSumowaniaOkres;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label21;
        private Infra.Formy.ProstySlownikKontrolka pskMiejsceWyplaty;
        private Infra.Formy.InfraCombo cmbModelSO;
        private System.Windows.Forms.BindingSource bdsModelSO;
        private Infra.GarmeTor.DSXSOUserMod dsXSOUserMod;
        private Infra.GarmeTor.UcXSOTreeComboBox cmbtreeGalazModelu;
        private Infra.Formy.ProstySlownikKontrolka pskSystemWynagr;
        private Infra.Formy.ProstySlownikKontrolka pskRodzajUmowy;
        private System.Windows.Forms.ComboBox cmbRodzajEtatu;
        private System.Windows.Forms.ComboBox cmbRodzajStanowisk;
        private System.Windows.Forms.ComboBox cmbTerminUmowy;
        private System.Windows.Forms.BindingSource bdsRejestrLP;
        private System.Windows.Forms.BindingSource bdsGrupaUmow;
        private System.Windows.Forms.BindingSource bdsSumowanieWg;
        private System.Windows.Forms.BindingSource bdsWaluty;
        private System.Windows.Forms.BindingSource bdsRodzajStanowisk;
        private System.Windows.Forms.BindingSource bdsRodzajEtatu;
        private System.Windows.Forms.BindingSource bdsTerminUmowy;
        private System.Windows.Forms.BindingSource bdsKryteriumUporzadokowaniaOsoby;
        private System.Windows.Forms.BindingSource bdsPosiomSumowaniaOsoby;
        private System.Windows.Forms.BindingSource bdsPoziomSumowaniaSkladniki;
        private System.Windows.Forms.BindingSource bdsPoziomSumowaniaOkres;
        private System.Windows.Forms.BindingSource bdsUkladWydruku;
        private System.Windows.Forms.BindingSource bdsListyPlac;
        private Infra.KP.ListaPlac.Wydruki.DSWarunkiWydrukuListyPlac dsWarunki;
        private System.Windows.Forms.ComboBox cmbWaluta;
        private Infra.Formy.ProstySlownikKontrolka pskZaklad;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ComboBox cmbNiepelnosprawnosc;
        private System.Windows.Forms.BindingSource bdsNiepelnosprawnosc;
        private System.Windows.Forms.Label label23;
    }
}
