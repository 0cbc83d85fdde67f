namespace Infra.KP.Slowniki.KPTPowEKPLp.Widok
{
    partial class FrmKPTPowEKPLp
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnZamknij = new System.Windows.Forms.Button();
            this.btnZapisz = new System.Windows.Forms.Button();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.panel2 = new System.Windows.Forms.Panel();
            this.tcZakladki = new System.Windows.Forms.TabControl();
            this.tabCzasNormowany = new System.Windows.Forms.TabPage();
            this.psk0KodGodzSiN = new Infra.Formy.ProstySlownikKontrolka();
            this.bdsCzasNormowany = new System.Windows.Forms.BindingSource(this.components);
            this.label11 = new System.Windows.Forms.Label();
            this.psk0KodGodz0 = new Infra.Formy.ProstySlownikKontrolka();
            this.label10 = new System.Windows.Forms.Label();
            this.psk0KodGodzNiebez = new Infra.Formy.ProstySlownikKontrolka();
            this.label9 = new System.Windows.Forms.Label();
            this.psk0KodGodzSz4 = new Infra.Formy.ProstySlownikKontrolka();
            this.label8 = new System.Windows.Forms.Label();
            this.psk0KodGodzSz3 = new Infra.Formy.ProstySlownikKontrolka();
            this.label7 = new System.Windows.Forms.Label();
            this.psk0KodGodzSz2 = new Infra.Formy.ProstySlownikKontrolka();
            this.label6 = new System.Windows.Forms.Label();
            this.psk0KodGodzSz1 = new Infra.Formy.ProstySlownikKontrolka();
            this.label5 = new System.Windows.Forms.Label();
            this.psk0KodGodz3Zm = new Infra.Formy.ProstySlownikKontrolka();
            this.label4 = new System.Windows.Forms.Label();
            this.psk0KodGodz2Zm = new Infra.Formy.ProstySlownikKontrolka();
            this.label3 = new System.Windows.Forms.Label();
            this.psk0KodGodzSwBranza = new Infra.Formy.ProstySlownikKontrolka();
            this.label2 = new System.Windows.Forms.Label();
            this.psk0KodGodzWolne = new Infra.Formy.ProstySlownikKontrolka();
            this.label1 = new System.Windows.Forms.Label();
            this.tabCzasNadliczbowyPlatny = new System.Windows.Forms.TabPage();
            this.label35 = new System.Windows.Forms.Label();
            this.pskKodGodz1_100 = new Infra.Formy.ProstySlownikKontrolka();
            this.bdsCzasNadliczbowyPlatny = new System.Windows.Forms.BindingSource(this.components);
            this.label34 = new System.Windows.Forms.Label();
            this.psk1KodGodz1_Noc = new Infra.Formy.ProstySlownikKontrolka();
            this.psk1KodGodzSiN = new Infra.Formy.ProstySlownikKontrolka();
            this.label12 = new System.Windows.Forms.Label();
            this.psk1KodGodz1_50 = new Infra.Formy.ProstySlownikKontrolka();
            this.label13 = new System.Windows.Forms.Label();
            this.psk1KodGodzNiebez = new Infra.Formy.ProstySlownikKontrolka();
            this.label14 = new System.Windows.Forms.Label();
            this.psk1KodGodzSz4 = new Infra.Formy.ProstySlownikKontrolka();
            this.label15 = new System.Windows.Forms.Label();
            this.psk1KodGodzSz3 = new Infra.Formy.ProstySlownikKontrolka();
            this.label16 = new System.Windows.Forms.Label();
            this.psk1KodGodzSz2 = new Infra.Formy.ProstySlownikKontrolka();
            this.label17 = new System.Windows.Forms.Label();
            this.psk1KodGodzSz1 = new Infra.Formy.ProstySlownikKontrolka();
            this.label18 = new System.Windows.Forms.Label();
            this.psk1KodGodz3Zm = new Infra.Formy.ProstySlownikKontrolka();
            this.label19 = new System.Windows.Forms.Label();
            this.psk1KodGodz2Zm = new Infra.Formy.ProstySlownikKontrolka();
            this.label20 = new System.Windows.Forms.Label();
            this.psk1KodGodzSwBranza = new Infra.Formy.ProstySlownikKontrolka();
            this.label21 = new System.Windows.Forms.Label();
            this.psk1KodGodzWolne = new Infra.Formy.ProstySlownikKontrolka();
            this.label22 = new System.Windows.Forms.Label();
            this.tabCzasNadliczbowyNieplatny = new System.Windows.Forms.TabPage();
            this.psk2KodGodzSiN = new Infra.Formy.ProstySlownikKontrolka();
            this.bdsCzasNadliczbowyNieplatny = new System.Windows.Forms.BindingSource(this.components);
            this.label23 = new System.Windows.Forms.Label();
            this.psk2KodGodz2 = new Infra.Formy.ProstySlownikKontrolka();
            this.label24 = new System.Windows.Forms.Label();
            this.psk2KodGodzNiebez = new Infra.Formy.ProstySlownikKontrolka();
            this.label25 = new System.Windows.Forms.Label();
            this.psk2KodGodzSz4 = new Infra.Formy.ProstySlownikKontrolka();
            this.label26 = new System.Windows.Forms.Label();
            this.psk2KodGodzSz3 = new Infra.Formy.ProstySlownikKontrolka();
            this.label27 = new System.Windows.Forms.Label();
            this.psk2KodGodzSz2 = new Infra.Formy.ProstySlownikKontrolka();
            this.label28 = new System.Windows.Forms.Label();
            this.psk2KodGodzSz1 = new Infra.Formy.ProstySlownikKontrolka();
            this.label29 = new System.Windows.Forms.Label();
            this.psk2KodGodz3Zm = new Infra.Formy.ProstySlownikKontrolka();
            this.label30 = new System.Windows.Forms.Label();
            this.psk2KodGodz2Zm = new Infra.Formy.ProstySlownikKontrolka();
            this.label31 = new System.Windows.Forms.Label();
            this.psk2KodGodzSwBranza = new Infra.Formy.ProstySlownikKontrolka();
            this.label32 = new System.Windows.Forms.Label();
            this.psk2KodGodzWolne = new Infra.Formy.ProstySlownikKontrolka();
            this.label33 = new System.Windows.Forms.Label();
            this.tabCzasGotowosci = new System.Windows.Forms.TabPage();
            this.psk3KodGodz3 = new Infra.Formy.ProstySlownikKontrolka();
            this.bdsCzasGotowosci = new System.Windows.Forms.BindingSource(this.components);
            this.label36 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tcZakladki.SuspendLayout();
            this.tabCzasNormowany.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsCzasNormowany)).BeginInit();
            this.tabCzasNadliczbowyPlatny.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsCzasNadliczbowyPlatny)).BeginInit();
            this.tabCzasNadliczbowyNieplatny.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsCzasNadliczbowyNieplatny)).BeginInit();
            this.tabCzasGotowosci.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsCzasGotowosci)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnZamknij);
            this.panel1.Controls.Add(this.btnZapisz);
            this.panel1.Controls.Add(this.infraFormExtender1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 515);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(594, 37);
            this.panel1.TabIndex = 1;
            // 
            // btnZamknij
            // 
            this.btnZamknij.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnZamknij.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnZamknij.Image = Infra.KP.Properties.Resources.zamknij;
            this.btnZamknij.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnZamknij.Location = new System.Drawing.Point(507, 6);
            this.btnZamknij.Name = "btnZamknij";
            this.btnZamknij.Size = new System.Drawing.Size(75, 23);
            this.btnZamknij.TabIndex = 1;
            this.btnZamknij.Text = "Z&amknij";
            this.btnZamknij.UseVisualStyleBackColor = true;
            this.btnZamknij.Click += new System.EventHandler(this.btnZamknij_Click);
            // 
            // btnZapisz
            // 
            this.btnZapisz.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btnZapisz.Image = Infra.KP.Properties.Resources.Zapisz;
            this.btnZapisz.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnZapisz.Location = new System.Drawing.Point(426, 6);
            this.btnZapisz.Name = "btnZapisz";
            this.btnZapisz.Size = new System.Drawing.Size(75, 23);
            this.btnZapisz.TabIndex = 0;
            this.btnZapisz.Text = "&Zapisz";
            this.btnZapisz.UseVisualStyleBackColor = true;
            this.btnZapisz.Click += new System.EventHandler(this.btnZapisz_Click);
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Location = new System.Drawing.Point(12, 6);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 2;
            this.infraFormExtender1.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tcZakladki);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(8);
            this.panel2.Size = new System.Drawing.Size(594, 515);
            this.panel2.TabIndex = 0;
            // 
            // tcZakladki
            // 
            this.tcZakladki.Controls.Add(this.tabCzasNormowany);
            this.tcZakladki.Controls.Add(this.tabCzasNadliczbowyPlatny);
            this.tcZakladki.Controls.Add(this.tabCzasNadliczbowyNieplatny);
            this.tcZakladki.Controls.Add(this.tabCzasGotowosci);
            this.tcZakladki.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcZakladki.Location = new System.Drawing.Point(8, 8);
            this.tcZakladki.Name = "tcZakladki";
            this.tcZakladki.SelectedIndex = 0;
            this.tcZakladki.Size = new System.Drawing.Size(578, 499);
            this.tcZakladki.TabIndex = 0;
            // 
            // tabCzasNormowany
            // 
            this.tabCzasNormowany.Controls.Add(this.psk0KodGodzSiN);
            this.tabCzasNormowany.Controls.Add(this.label11);
            this.tabCzasNormowany.Controls.Add(this.psk0KodGodz0);
            this.tabCzasNormowany.Controls.Add(this.label10);
            this.tabCzasNormowany.Controls.Add(this.psk0KodGodzNiebez);
            this.tabCzasNormowany.Controls.Add(this.label9);
            this.tabCzasNormowany.Controls.Add(this.psk0KodGodzSz4);
            this.tabCzasNormowany.Controls.Add(this.label8);
            this.tabCzasNormowany.Controls.Add(this.psk0KodGodzSz3);
            this.tabCzasNormowany.Controls.Add(this.label7);
            this.tabCzasNormowany.Controls.Add(this.psk0KodGodzSz2);
            this.tabCzasNormowany.Controls.Add(this.label6);
            this.tabCzasNormowany.Controls.Add(this.psk0KodGodzSz1);
            this.tabCzasNormowany.Controls.Add(this.label5);
            this.tabCzasNormowany.Controls.Add(this.psk0KodGodz3Zm);
            this.tabCzasNormowany.Controls.Add(this.label4);
            this.tabCzasNormowany.Controls.Add(this.psk0KodGodz2Zm);
            this.tabCzasNormowany.Controls.Add(this.label3);
            this.tabCzasNormowany.Controls.Add(this.psk0KodGodzSwBranza);
            this.tabCzasNormowany.Controls.Add(this.label2);
            this.tabCzasNormowany.Controls.Add(this.psk0KodGodzWolne);
            this.tabCzasNormowany.Controls.Add(this.label1);
            this.tabCzasNormowany.Location = new System.Drawing.Point(4, 22);
            this.tabCzasNormowany.Name = "tabCzasNormowany";
            this.tabCzasNormowany.Padding = new System.Windows.Forms.Padding(3);
            this.tabCzasNormowany.Size = new System.Drawing.Size(570, 473);
            this.tabCzasNormowany.TabIndex = 0;
            this.tabCzasNormowany.Text = "Czas normowany";
            this.tabCzasNormowany.UseVisualStyleBackColor = true;
            // 
            // psk0KodGodzSiN
            // 
            this.psk0KodGodzSiN._MaskaInfra = false;
            this.psk0KodGodzSiN._NazwaPola = "Kod składnika godzin pracy w niedziele i święta ustawowe";
            this.psk0KodGodzSiN.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.psk0KodGodzSiN.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.psk0KodGodzSiN.CzlonPo = "";
            this.psk0KodGodzSiN.CzlonPrzed = "";
            this.psk0KodGodzSiN.CzyscBladPrzyZmianieWidocznosci = false;
            this.psk0KodGodzSiN.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsCzasNormowany, "KodGodzSIN", true));
            this.psk0KodGodzSiN.EditMask = null;
            this.psk0KodGodzSiN.KlasaDziedzinowa = "Infra.GarmeTor.XSlSkPl";
            this.psk0KodGodzSiN.Location = new System.Drawing.Point(379, 91);
            this.psk0KodGodzSiN.MaxLength = 32767;
            this.psk0KodGodzSiN.Name = "psk0KodGodzSiN";
            this.psk0KodGodzSiN.NullText = null;
            this.psk0KodGodzSiN.PlikDLL = "GarmeTor.dll";
            this.psk0KodGodzSiN.PokazujOpis = false;
            this.psk0KodGodzSiN.Size = new System.Drawing.Size(168, 20);
            this.psk0KodGodzSiN.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.psk0KodGodzSiN.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.psk0KodGodzSiN.TabIndex = 5;
            this.psk0KodGodzSiN.Tag = "Z";
            this.psk0KodGodzSiN.Wartosc = null;
            this.psk0KodGodzSiN.Wymagane = false;
            this.psk0KodGodzSiN.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKodSkl_OnSzukajClick);
            // 
            // bdsCzasNormowany
            // 
            this.bdsCzasNormowany.DataSource = typeof(Infra.KP.Dziedzinowa.KPTPowEKPLp);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(23, 61);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(201, 13);
            this.label11.TabIndex = 2;
            this.label11.Text = "Kod składnika godzin pracy w dni wolne:";
            // 
            // psk0KodGodz0
            // 
            this.psk0KodGodz0._MaskaInfra = false;
            this.psk0KodGodz0._NazwaPola = "Kod składnika godzin pracy w czasie normowanym (domyślny)";
            this.psk0KodGodz0.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.psk0KodGodz0.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.psk0KodGodz0.CzlonPo = "";
            this.psk0KodGodz0.CzlonPrzed = "";
            this.psk0KodGodz0.CzyscBladPrzyZmianieWidocznosci = false;
            this.psk0KodGodz0.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsCzasNormowany, "KodGodz0", true));
            this.psk0KodGodz0.EditMask = null;
            this.psk0KodGodz0.KlasaDziedzinowa = "Infra.GarmeTor.XSlSkPl";
            this.psk0KodGodz0.Location = new System.Drawing.Point(379, 23);
            this.psk0KodGodz0.MaxLength = 32767;
            this.psk0KodGodz0.Name = "psk0KodGodz0";
            this.psk0KodGodz0.NullText = null;
            this.psk0KodGodz0.PlikDLL = "GarmeTor.dll";
            this.psk0KodGodz0.PokazujOpis = false;
            this.psk0KodGodz0.Size = new System.Drawing.Size(168, 20);
            this.psk0KodGodz0.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.psk0KodGodz0.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.psk0KodGodz0.TabIndex = 1;
            this.psk0KodGodz0.Tag = "E0";
            this.psk0KodGodz0.Wartosc = null;
            this.psk0KodGodz0.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKodSkl_OnSzukajClick);
            this.psk0KodGodz0._CustomValidation += new Infra.Formy.ValidateControl(this.pskKodSkl__CustomValidation);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(23, 27);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(303, 13);
            this.label10.TabIndex = 0;
            this.label10.Text = "Kod składnika godzin pracy w czasie normowanym (domyślny):";
            // 
            // psk0KodGodzNiebez
            // 
            this.psk0KodGodzNiebez._MaskaInfra = false;
            this.psk0KodGodzNiebez._NazwaPola = "Kod składnika godzin niebezpiecznych";
            this.psk0KodGodzNiebez.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.psk0KodGodzNiebez.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.psk0KodGodzNiebez.CzlonPo = "";
            this.psk0KodGodzNiebez.CzlonPrzed = "";
            this.psk0KodGodzNiebez.CzyscBladPrzyZmianieWidocznosci = false;
            this.psk0KodGodzNiebez.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsCzasNormowany, "KodGodzNiebezp", true));
            this.psk0KodGodzNiebez.EditMask = null;
            this.psk0KodGodzNiebez.KlasaDziedzinowa = "Infra.GarmeTor.XSlSkPl";
            this.psk0KodGodzNiebez.Location = new System.Drawing.Point(379, 363);
            this.psk0KodGodzNiebez.MaxLength = 32767;
            this.psk0KodGodzNiebez.Name = "psk0KodGodzNiebez";
            this.psk0KodGodzNiebez.NullText = null;
            this.psk0KodGodzNiebez.PlikDLL = "GarmeTor.dll";
            this.psk0KodGodzNiebez.PokazujOpis = false;
            this.psk0KodGodzNiebez.Size = new System.Drawing.Size(168, 20);
            this.psk0KodGodzNiebez.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.psk0KodGodzNiebez.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.psk0KodGodzNiebez.TabIndex = 21;
            this.psk0KodGodzNiebez.Tag = "Z";
            this.psk0KodGodzNiebez.Wartosc = null;
            this.psk0KodGodzNiebez.Wymagane = false;
            this.psk0KodGodzNiebez.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKodSkl_OnSzukajClick);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(23, 367);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(195, 13);
            this.label9.TabIndex = 20;
            this.label9.Text = "Kod składnika godzin niebezpiecznych:";
            // 
            // psk0KodGodzSz4
            // 
            this.psk0KodGodzSz4._MaskaInfra = false;
            this.psk0KodGodzSz4._NazwaPola = "Kod składnika godzin szkodliwych 4 kat.";
            this.psk0KodGodzSz4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.psk0KodGodzSz4.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.psk0KodGodzSz4.CzlonPo = "";
            this.psk0KodGodzSz4.CzlonPrzed = "";
            this.psk0KodGodzSz4.CzyscBladPrzyZmianieWidocznosci = false;
            this.psk0KodGodzSz4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsCzasNormowany, "KodGodzSzk4", true));
            this.psk0KodGodzSz4.EditMask = null;
            this.psk0KodGodzSz4.KlasaDziedzinowa = "Infra.GarmeTor.XSlSkPl";
            this.psk0KodGodzSz4.Location = new System.Drawing.Point(379, 329);
            this.psk0KodGodzSz4.MaxLength = 32767;
            this.psk0KodGodzSz4.Name = "psk0KodGodzSz4";
            this.psk0KodGodzSz4.NullText = null;
            this.psk0KodGodzSz4.PlikDLL = "GarmeTor.dll";
            this.psk0KodGodzSz4.PokazujOpis = false;
            this.psk0KodGodzSz4.Size = new System.Drawing.Size(168, 20);
            this.psk0KodGodzSz4.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.psk0KodGodzSz4.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.psk0KodGodzSz4.TabIndex = 19;
            this.psk0KodGodzSz4.Tag = "Z";
            this.psk0KodGodzSz4.Wartosc = null;
            this.psk0KodGodzSz4.Wymagane = false;
            this.psk0KodGodzSz4.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKodSkl_OnSzukajClick);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(23, 333);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(203, 13);
            this.label8.TabIndex = 18;
            this.label8.Text = "Kod składnika godzin szkodliwych 4 kat.:";
            // 
            // psk0KodGodzSz3
            // 
            this.psk0KodGodzSz3._MaskaInfra = false;
            this.psk0KodGodzSz3._NazwaPola = "Kod składnika godzin szkodliwych 3 kat.";
            this.psk0KodGodzSz3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.psk0KodGodzSz3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.psk0KodGodzSz3.CzlonPo = "";
            this.psk0KodGodzSz3.CzlonPrzed = "";
            this.psk0KodGodzSz3.CzyscBladPrzyZmianieWidocznosci = false;
            this.psk0KodGodzSz3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsCzasNormowany, "KodGodzSzk3", true));
            this.psk0KodGodzSz3.EditMask = null;
            this.psk0KodGodzSz3.KlasaDziedzinowa = "Infra.GarmeTor.XSlSkPl";
            this.psk0KodGodzSz3.Location = new System.Drawing.Point(379, 295);
            this.psk0KodGodzSz3.MaxLength = 32767;
            this.psk0KodGodzSz3.Name = "psk0KodGodzSz3";
            this.psk0KodGodzSz3.NullText = null;
            this.psk0KodGodzSz3.PlikDLL = "GarmeTor.dll";
            this.psk0KodGodzSz3.PokazujOpis = false;
            this.psk0KodGodzSz3.Size = new System.Drawing.Size(168, 20);
            this.psk0KodGodzSz3.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.psk0KodGodzSz3.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.psk0KodGodzSz3.TabIndex = 17;
            this.psk0KodGodzSz3.Tag = "Z";
            this.psk0KodGodzSz3.Wartosc = null;
            this.psk0KodGodzSz3.Wymagane = false;
            this.psk0KodGodzSz3.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKodSkl_OnSzukajClick);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(23, 299);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(203, 13);
            this.label7.TabIndex = 16;
            this.label7.Text = "Kod składnika godzin szkodliwych 3 kat.:";
            // 
            // psk0KodGodzSz2
            // 
            this.psk0KodGodzSz2._MaskaInfra = false;
            this.psk0KodGodzSz2._NazwaPola = "Kod składnika godzin szkodliwych 2 kat.";
            this.psk0KodGodzSz2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.psk0KodGodzSz2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.psk0KodGodzSz2.CzlonPo = "";
            this.psk0KodGodzSz2.CzlonPrzed = "";
            this.psk0KodGodzSz2.CzyscBladPrzyZmianieWidocznosci = false;
            this.psk0KodGodzSz2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsCzasNormowany, "KodGodzSzk2", true));
            this.psk0KodGodzSz2.EditMask = null;
            this.psk0KodGodzSz2.KlasaDziedzinowa = "Infra.GarmeTor.XSlSkPl";
            this.psk0KodGodzSz2.Location = new System.Drawing.Point(379, 261);
            this.psk0KodGodzSz2.MaxLength = 32767;
            this.psk0KodGodzSz2.Name = "psk0KodGodzSz2";
            this.psk0KodGodzSz2.NullText = null;
            this.psk0KodGodzSz2.PlikDLL = "GarmeTor.dll";
            this.psk0KodGodzSz2.PokazujOpis = false;
            this.psk0KodGodzSz2.Size = new System.Drawing.Size(168, 20);
            this.psk0KodGodzSz2.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.psk0KodGodzSz2.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.psk0KodGodzSz2.TabIndex = 15;
            this.psk0KodGodzSz2.Tag = "Z";
            this.psk0KodGodzSz2.Wartosc = null;
            this.psk0KodGodzSz2.Wymagane = false;
            this.psk0KodGodzSz2.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKodSkl_OnSzukajClick);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(23, 265);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(203, 13);
            this.label6.TabIndex = 14;
            this.label6.Text = "Kod składnika godzin szkodliwych 2 kat.:";
            // 
            // psk0KodGodzSz1
            // 
            this.psk0KodGodzSz1._MaskaInfra = false;
            this.psk0KodGodzSz1._NazwaPola = "Kod składnika godzin szkodliwych 1 kat.";
            this.psk0KodGodzSz1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.psk0KodGodzSz1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.psk0KodGodzSz1.CzlonPo = "";
            this.psk0KodGodzSz1.CzlonPrzed = "";
            this.psk0KodGodzSz1.CzyscBladPrzyZmianieWidocznosci = false;
            this.psk0KodGodzSz1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsCzasNormowany, "KodGodzSzk1", true));
            this.psk0KodGodzSz1.EditMask = null;
            this.psk0KodGodzSz1.KlasaDziedzinowa = "Infra.GarmeTor.XSlSkPl";
            this.psk0KodGodzSz1.Location = new System.Drawing.Point(379, 227);
            this.psk0KodGodzSz1.MaxLength = 32767;
            this.psk0KodGodzSz1.Name = "psk0KodGodzSz1";
            this.psk0KodGodzSz1.NullText = null;
            this.psk0KodGodzSz1.PlikDLL = "GarmeTor.dll";
            this.psk0KodGodzSz1.PokazujOpis = false;
            this.psk0KodGodzSz1.Size = new System.Drawing.Size(168, 20);
            this.psk0KodGodzSz1.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.psk0KodGodzSz1.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.psk0KodGodzSz1.TabIndex = 13;
            this.psk0KodGodzSz1.Tag = "Z";
            this.psk0KodGodzSz1.Wartosc = null;
            this.psk0KodGodzSz1.Wymagane = false;
            this.psk0KodGodzSz1.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKodSkl_OnSzukajClick);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(23, 231);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(203, 13);
            this.label5.TabIndex = 12;
            this.label5.Text = "Kod składnika godzin szkodliwych 1 kat.:";
            // 
            // psk0KodGodz3Zm
            // 
            this.psk0KodGodz3Zm._MaskaInfra = false;
            this.psk0KodGodz3Zm._NazwaPola = "Kod składnika godzin pracy na 3 zmianę i w nocy";
            this.psk0KodGodz3Zm.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.psk0KodGodz3Zm.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.psk0KodGodz3Zm.CzlonPo = "";
            this.psk0KodGodz3Zm.CzlonPrzed = "";
            this.psk0KodGodz3Zm.CzyscBladPrzyZmianieWidocznosci = false;
            this.psk0KodGodz3Zm.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsCzasNormowany, "KodGodz3Zm", true));
            this.psk0KodGodz3Zm.EditMask = null;
            this.psk0KodGodz3Zm.KlasaDziedzinowa = "Infra.GarmeTor.XSlSkPl";
            this.psk0KodGodz3Zm.Location = new System.Drawing.Point(379, 193);
            this.psk0KodGodz3Zm.MaxLength = 32767;
            this.psk0KodGodz3Zm.Name = "psk0KodGodz3Zm";
            this.psk0KodGodz3Zm.NullText = null;
            this.psk0KodGodz3Zm.PlikDLL = "GarmeTor.dll";
            this.psk0KodGodz3Zm.PokazujOpis = false;
            this.psk0KodGodz3Zm.Size = new System.Drawing.Size(168, 20);
            this.psk0KodGodz3Zm.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.psk0KodGodz3Zm.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.psk0KodGodz3Zm.TabIndex = 11;
            this.psk0KodGodz3Zm.Tag = "Z";
            this.psk0KodGodz3Zm.Wartosc = null;
            this.psk0KodGodz3Zm.Wymagane = false;
            this.psk0KodGodz3Zm.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKodSkl_OnSzukajClick);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(23, 197);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(244, 13);
            this.label4.TabIndex = 10;
            this.label4.Text = "Kod składnika godzin pracy na 3 zmianę i w nocy:";
            // 
            // psk0KodGodz2Zm
            // 
            this.psk0KodGodz2Zm._MaskaInfra = false;
            this.psk0KodGodz2Zm._NazwaPola = "Kod składnika godzin pracy na 2 zmianę";
            this.psk0KodGodz2Zm.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.psk0KodGodz2Zm.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.psk0KodGodz2Zm.CzlonPo = "";
            this.psk0KodGodz2Zm.CzlonPrzed = "";
            this.psk0KodGodz2Zm.CzyscBladPrzyZmianieWidocznosci = false;
            this.psk0KodGodz2Zm.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsCzasNormowany, "KodGodz2ZM", true));
            this.psk0KodGodz2Zm.EditMask = null;
            this.psk0KodGodz2Zm.KlasaDziedzinowa = "Infra.GarmeTor.XSlSkPl";
            this.psk0KodGodz2Zm.Location = new System.Drawing.Point(379, 159);
            this.psk0KodGodz2Zm.MaxLength = 32767;
            this.psk0KodGodz2Zm.Name = "psk0KodGodz2Zm";
            this.psk0KodGodz2Zm.NullText = null;
            this.psk0KodGodz2Zm.PlikDLL = "GarmeTor.dll";
            this.psk0KodGodz2Zm.PokazujOpis = false;
            this.psk0KodGodz2Zm.Size = new System.Drawing.Size(168, 20);
            this.psk0KodGodz2Zm.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.psk0KodGodz2Zm.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.psk0KodGodz2Zm.TabIndex = 9;
            this.psk0KodGodz2Zm.Tag = "Z";
            this.psk0KodGodz2Zm.Wartosc = null;
            this.psk0KodGodz2Zm.Wymagane = false;
            this.psk0KodGodz2Zm.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKodSkl_OnSzukajClick);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(23, 163);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(202, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Kod składnika godzin pracy na 2 zmianę:";
            // 
            // psk0KodGodzSwBranza
            // 
            this.psk0KodGodzSwBranza._MaskaInfra = false;
            this.psk0KodGodzSwBranza._NazwaPola = "Kod składnika godzin pracy w święta branżowe";
            this.psk0KodGodzSwBranza.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.psk0KodGodzSwBranza.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.psk0KodGodzSwBranza.CzlonPo = "";
            this.psk0KodGodzSwBranza.CzlonPrzed = "";
            this.psk0KodGodzSwBranza.CzyscBladPrzyZmianieWidocznosci = false;
            this.psk0KodGodzSwBranza.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsCzasNormowany, "KodGodzSwBranz", true));
            this.psk0KodGodzSwBranza.EditMask = null;
            this.psk0KodGodzSwBranza.KlasaDziedzinowa = "Infra.GarmeTor.XSlSkPl";
            this.psk0KodGodzSwBranza.Location = new System.Drawing.Point(379, 125);
            this.psk0KodGodzSwBranza.MaxLength = 32767;
            this.psk0KodGodzSwBranza.Name = "psk0KodGodzSwBranza";
            this.psk0KodGodzSwBranza.NullText = null;
            this.psk0KodGodzSwBranza.PlikDLL = "GarmeTor.dll";
            this.psk0KodGodzSwBranza.PokazujOpis = false;
            this.psk0KodGodzSwBranza.Size = new System.Drawing.Size(168, 20);
            this.psk0KodGodzSwBranza.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.psk0KodGodzSwBranza.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.psk0KodGodzSwBranza.TabIndex = 7;
            this.psk0KodGodzSwBranza.Tag = "Z";
            this.psk0KodGodzSwBranza.Wartosc = null;
            this.psk0KodGodzSwBranza.Wymagane = false;
            this.psk0KodGodzSwBranza.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKodSkl_OnSzukajClick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(23, 129);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(235, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Kod składnika godzin pracy w święta branżowe:";
            // 
            // psk0KodGodzWolne
            // 
            this.psk0KodGodzWolne._MaskaInfra = false;
            this.psk0KodGodzWolne._NazwaPola = "Kod składnika godzin pracy w dni wolne";
            this.psk0KodGodzWolne.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.psk0KodGodzWolne.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.psk0KodGodzWolne.CzlonPo = "";
            this.psk0KodGodzWolne.CzlonPrzed = "";
            this.psk0KodGodzWolne.CzyscBladPrzyZmianieWidocznosci = false;
            this.psk0KodGodzWolne.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsCzasNormowany, "KodGodzWolne", true));
            this.psk0KodGodzWolne.EditMask = null;
            this.psk0KodGodzWolne.KlasaDziedzinowa = "Infra.GarmeTor.XSlSkPl";
            this.psk0KodGodzWolne.Location = new System.Drawing.Point(379, 57);
            this.psk0KodGodzWolne.MaxLength = 32767;
            this.psk0KodGodzWolne.Name = "psk0KodGodzWolne";
            this.psk0KodGodzWolne.NullText = null;
            this.psk0KodGodzWolne.PlikDLL = "GarmeTor.dll";
            this.psk0KodGodzWolne.PokazujOpis = false;
            this.psk0KodGodzWolne.Size = new System.Drawing.Size(168, 20);
            this.psk0KodGodzWolne.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.psk0KodGodzWolne.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.psk0KodGodzWolne.TabIndex = 3;
            this.psk0KodGodzWolne.Tag = "Z";
            this.psk0KodGodzWolne.Wartosc = null;
            this.psk0KodGodzWolne.Wymagane = false;
            this.psk0KodGodzWolne.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKodSkl_OnSzukajClick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(23, 95);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(286, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Kod składnika godzin pracy w niedziele i święta ustawowe:";
            // 
            // tabCzasNadliczbowyPlatny
            // 
            this.tabCzasNadliczbowyPlatny.Controls.Add(this.label35);
            this.tabCzasNadliczbowyPlatny.Controls.Add(this.pskKodGodz1_100);
            this.tabCzasNadliczbowyPlatny.Controls.Add(this.label34);
            this.tabCzasNadliczbowyPlatny.Controls.Add(this.psk1KodGodz1_Noc);
            this.tabCzasNadliczbowyPlatny.Controls.Add(this.psk1KodGodzSiN);
            this.tabCzasNadliczbowyPlatny.Controls.Add(this.label12);
            this.tabCzasNadliczbowyPlatny.Controls.Add(this.psk1KodGodz1_50);
            this.tabCzasNadliczbowyPlatny.Controls.Add(this.label13);
            this.tabCzasNadliczbowyPlatny.Controls.Add(this.psk1KodGodzNiebez);
            this.tabCzasNadliczbowyPlatny.Controls.Add(this.label14);
            this.tabCzasNadliczbowyPlatny.Controls.Add(this.psk1KodGodzSz4);
            this.tabCzasNadliczbowyPlatny.Controls.Add(this.label15);
            this.tabCzasNadliczbowyPlatny.Controls.Add(this.psk1KodGodzSz3);
            this.tabCzasNadliczbowyPlatny.Controls.Add(this.label16);
            this.tabCzasNadliczbowyPlatny.Controls.Add(this.psk1KodGodzSz2);
            this.tabCzasNadliczbowyPlatny.Controls.Add(this.label17);
            this.tabCzasNadliczbowyPlatny.Controls.Add(this.psk1KodGodzSz1);
            this.tabCzasNadliczbowyPlatny.Controls.Add(this.label18);
            this.tabCzasNadliczbowyPlatny.Controls.Add(this.psk1KodGodz3Zm);
            this.tabCzasNadliczbowyPlatny.Controls.Add(this.label19);
            this.tabCzasNadliczbowyPlatny.Controls.Add(this.psk1KodGodz2Zm);
            this.tabCzasNadliczbowyPlatny.Controls.Add(this.label20);
            this.tabCzasNadliczbowyPlatny.Controls.Add(this.psk1KodGodzSwBranza);
            this.tabCzasNadliczbowyPlatny.Controls.Add(this.label21);
            this.tabCzasNadliczbowyPlatny.Controls.Add(this.psk1KodGodzWolne);
            this.tabCzasNadliczbowyPlatny.Controls.Add(this.label22);
            this.tabCzasNadliczbowyPlatny.Location = new System.Drawing.Point(4, 22);
            this.tabCzasNadliczbowyPlatny.Name = "tabCzasNadliczbowyPlatny";
            this.tabCzasNadliczbowyPlatny.Padding = new System.Windows.Forms.Padding(3);
            this.tabCzasNadliczbowyPlatny.Size = new System.Drawing.Size(570, 473);
            this.tabCzasNadliczbowyPlatny.TabIndex = 1;
            this.tabCzasNadliczbowyPlatny.Text = "Czas nadliczbowy płatny";
            this.tabCzasNadliczbowyPlatny.UseVisualStyleBackColor = true;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(23, 95);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(308, 13);
            this.label35.TabIndex = 4;
            this.label35.Text = "Kod składnika godzin nadliczbowych płatne 100% w dni wolne:";
            // 
            // pskKodGodz1_100
            // 
            this.pskKodGodz1_100._MaskaInfra = false;
            this.pskKodGodz1_100._NazwaPola = "Kod składnika godzin nadliczbowych płatne 100% w dni wolne";
            this.pskKodGodz1_100.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.pskKodGodz1_100.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.pskKodGodz1_100.CzlonPo = "";
            this.pskKodGodz1_100.CzlonPrzed = "";
            this.pskKodGodz1_100.CzyscBladPrzyZmianieWidocznosci = false;
            this.pskKodGodz1_100.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsCzasNadliczbowyPlatny, "KodGodz1_100", true));
            this.pskKodGodz1_100.EditMask = null;
            this.pskKodGodz1_100.KlasaDziedzinowa = "Infra.GarmeTor.XSlSkPl";
            this.pskKodGodz1_100.Location = new System.Drawing.Point(379, 91);
            this.pskKodGodz1_100.MaxLength = 32767;
            this.pskKodGodz1_100.Name = "pskKodGodz1_100";
            this.pskKodGodz1_100.NullText = null;
            this.pskKodGodz1_100.PlikDLL = "GarmeTor.dll";
            this.pskKodGodz1_100.PokazujOpis = false;
            this.pskKodGodz1_100.Size = new System.Drawing.Size(168, 20);
            this.pskKodGodz1_100.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskKodGodz1_100.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskKodGodz1_100.TabIndex = 5;
            this.pskKodGodz1_100.Tag = "E1";
            this.pskKodGodz1_100.Wartosc = null;
            this.pskKodGodz1_100.Wymagane = false;
            this.pskKodGodz1_100.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKodSkl_OnSzukajClick);
            // 
            // bdsCzasNadliczbowyPlatny
            // 
            this.bdsCzasNadliczbowyPlatny.DataSource = typeof(Infra.KP.Dziedzinowa.KPTPowEKPLp);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(23, 61);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(285, 13);
            this.label34.TabIndex = 2;
            this.label34.Text = "Kod skł. godzin nadl. w dni robocze płatne 100% (w nocy):";
            // 
            // psk1KodGodz1_Noc
            // 
            this.psk1KodGodz1_Noc._MaskaInfra = false;
            this.psk1KodGodz1_Noc._NazwaPola = "Kod skł. godzin nadl. w dni robocze płatne 100% (w nocy)";
            this.psk1KodGodz1_Noc.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.psk1KodGodz1_Noc.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.psk1KodGodz1_Noc.CzlonPo = "";
            this.psk1KodGodz1_Noc.CzlonPrzed = "";
            this.psk1KodGodz1_Noc.CzyscBladPrzyZmianieWidocznosci = false;
            this.psk1KodGodz1_Noc.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsCzasNadliczbowyPlatny, "KodGodz1_Noc", true));
            this.psk1KodGodz1_Noc.EditMask = null;
            this.psk1KodGodz1_Noc.KlasaDziedzinowa = "Infra.GarmeTor.XSlSkPl";
            this.psk1KodGodz1_Noc.Location = new System.Drawing.Point(379, 57);
            this.psk1KodGodz1_Noc.MaxLength = 32767;
            this.psk1KodGodz1_Noc.Name = "psk1KodGodz1_Noc";
            this.psk1KodGodz1_Noc.NullText = null;
            this.psk1KodGodz1_Noc.PlikDLL = "GarmeTor.dll";
            this.psk1KodGodz1_Noc.PokazujOpis = false;
            this.psk1KodGodz1_Noc.Size = new System.Drawing.Size(168, 20);
            this.psk1KodGodz1_Noc.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.psk1KodGodz1_Noc.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.psk1KodGodz1_Noc.TabIndex = 3;
            this.psk1KodGodz1_Noc.Tag = "E1";
            this.psk1KodGodz1_Noc.Wartosc = null;
            this.psk1KodGodz1_Noc.Wymagane = false;
            this.psk1KodGodz1_Noc.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKodSkl_OnSzukajClick);
            // 
            // psk1KodGodzSiN
            // 
            this.psk1KodGodzSiN._MaskaInfra = false;
            this.psk1KodGodzSiN._NazwaPola = "Kod składnika godzin pracy w niedziele i święta ustawowe";
            this.psk1KodGodzSiN.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.psk1KodGodzSiN.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.psk1KodGodzSiN.CzlonPo = "";
            this.psk1KodGodzSiN.CzlonPrzed = "";
            this.psk1KodGodzSiN.CzyscBladPrzyZmianieWidocznosci = false;
            this.psk1KodGodzSiN.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsCzasNadliczbowyPlatny, "KodGodzSIN", true));
            this.psk1KodGodzSiN.EditMask = null;
            this.psk1KodGodzSiN.KlasaDziedzinowa = "Infra.GarmeTor.XSlSkPl";
            this.psk1KodGodzSiN.Location = new System.Drawing.Point(379, 159);
            this.psk1KodGodzSiN.MaxLength = 32767;
            this.psk1KodGodzSiN.Name = "psk1KodGodzSiN";
            this.psk1KodGodzSiN.NullText = null;
            this.psk1KodGodzSiN.PlikDLL = "GarmeTor.dll";
            this.psk1KodGodzSiN.PokazujOpis = false;
            this.psk1KodGodzSiN.Size = new System.Drawing.Size(168, 20);
            this.psk1KodGodzSiN.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.psk1KodGodzSiN.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.psk1KodGodzSiN.TabIndex = 9;
            this.psk1KodGodzSiN.Tag = "Z";
            this.psk1KodGodzSiN.Wartosc = null;
            this.psk1KodGodzSiN.Wymagane = false;
            this.psk1KodGodzSiN.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKodSkl_OnSzukajClick);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(23, 129);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(201, 13);
            this.label12.TabIndex = 6;
            this.label12.Text = "Kod składnika godzin pracy w dni wolne:";
            // 
            // psk1KodGodz1_50
            // 
            this.psk1KodGodz1_50._MaskaInfra = false;
            this.psk1KodGodz1_50._NazwaPola = "Kod skł. gdzin nadl. płatne 50% z przekroczenia normy dobowej";
            this.psk1KodGodz1_50.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.psk1KodGodz1_50.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.psk1KodGodz1_50.CzlonPo = "";
            this.psk1KodGodz1_50.CzlonPrzed = "";
            this.psk1KodGodz1_50.CzyscBladPrzyZmianieWidocznosci = false;
            this.psk1KodGodz1_50.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsCzasNadliczbowyPlatny, "KodGodz1_50", true));
            this.psk1KodGodz1_50.EditMask = null;
            this.psk1KodGodz1_50.KlasaDziedzinowa = "Infra.GarmeTor.XSlSkPl";
            this.psk1KodGodz1_50.Location = new System.Drawing.Point(379, 23);
            this.psk1KodGodz1_50.MaxLength = 32767;
            this.psk1KodGodz1_50.Name = "psk1KodGodz1_50";
            this.psk1KodGodz1_50.NullText = null;
            this.psk1KodGodz1_50.PlikDLL = "GarmeTor.dll";
            this.psk1KodGodz1_50.PokazujOpis = false;
            this.psk1KodGodz1_50.Size = new System.Drawing.Size(168, 20);
            this.psk1KodGodz1_50.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.psk1KodGodz1_50.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.psk1KodGodz1_50.TabIndex = 1;
            this.psk1KodGodz1_50.Tag = "E1";
            this.psk1KodGodz1_50.Wartosc = null;
            this.psk1KodGodz1_50.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKodSkl_OnSzukajClick);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(23, 27);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(312, 13);
            this.label13.TabIndex = 0;
            this.label13.Text = "Kod skł. gdzin nadl. płatne 50% z przekroczenia normy dobowej:";
            // 
            // psk1KodGodzNiebez
            // 
            this.psk1KodGodzNiebez._MaskaInfra = false;
            this.psk1KodGodzNiebez._NazwaPola = "Kod składnika godzin niebezpiecznych";
            this.psk1KodGodzNiebez.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.psk1KodGodzNiebez.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.psk1KodGodzNiebez.CzlonPo = "";
            this.psk1KodGodzNiebez.CzlonPrzed = "";
            this.psk1KodGodzNiebez.CzyscBladPrzyZmianieWidocznosci = false;
            this.psk1KodGodzNiebez.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsCzasNadliczbowyPlatny, "KodGodzNiebezp", true));
            this.psk1KodGodzNiebez.EditMask = null;
            this.psk1KodGodzNiebez.KlasaDziedzinowa = "Infra.GarmeTor.XSlSkPl";
            this.psk1KodGodzNiebez.Location = new System.Drawing.Point(379, 434);
            this.psk1KodGodzNiebez.MaxLength = 32767;
            this.psk1KodGodzNiebez.Name = "psk1KodGodzNiebez";
            this.psk1KodGodzNiebez.NullText = null;
            this.psk1KodGodzNiebez.PlikDLL = "GarmeTor.dll";
            this.psk1KodGodzNiebez.PokazujOpis = false;
            this.psk1KodGodzNiebez.Size = new System.Drawing.Size(168, 20);
            this.psk1KodGodzNiebez.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.psk1KodGodzNiebez.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.psk1KodGodzNiebez.TabIndex = 25;
            this.psk1KodGodzNiebez.Tag = "Z";
            this.psk1KodGodzNiebez.Wartosc = null;
            this.psk1KodGodzNiebez.Wymagane = false;
            this.psk1KodGodzNiebez.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKodSkl_OnSzukajClick);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(23, 435);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(195, 13);
            this.label14.TabIndex = 24;
            this.label14.Text = "Kod składnika godzin niebezpiecznych:";
            // 
            // psk1KodGodzSz4
            // 
            this.psk1KodGodzSz4._MaskaInfra = false;
            this.psk1KodGodzSz4._NazwaPola = "Kod składnika godzin szkodliwych 4 kat.";
            this.psk1KodGodzSz4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.psk1KodGodzSz4.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.psk1KodGodzSz4.CzlonPo = "";
            this.psk1KodGodzSz4.CzlonPrzed = "";
            this.psk1KodGodzSz4.CzyscBladPrzyZmianieWidocznosci = false;
            this.psk1KodGodzSz4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsCzasNadliczbowyPlatny, "KodGodzSzk4", true));
            this.psk1KodGodzSz4.EditMask = null;
            this.psk1KodGodzSz4.KlasaDziedzinowa = "Infra.GarmeTor.XSlSkPl";
            this.psk1KodGodzSz4.Location = new System.Drawing.Point(379, 397);
            this.psk1KodGodzSz4.MaxLength = 32767;
            this.psk1KodGodzSz4.Name = "psk1KodGodzSz4";
            this.psk1KodGodzSz4.NullText = null;
            this.psk1KodGodzSz4.PlikDLL = "GarmeTor.dll";
            this.psk1KodGodzSz4.PokazujOpis = false;
            this.psk1KodGodzSz4.Size = new System.Drawing.Size(168, 20);
            this.psk1KodGodzSz4.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.psk1KodGodzSz4.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.psk1KodGodzSz4.TabIndex = 23;
            this.psk1KodGodzSz4.Tag = "Z";
            this.psk1KodGodzSz4.Wartosc = null;
            this.psk1KodGodzSz4.Wymagane = false;
            this.psk1KodGodzSz4.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKodSkl_OnSzukajClick);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(23, 401);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(203, 13);
            this.label15.TabIndex = 22;
            this.label15.Text = "Kod składnika godzin szkodliwych 4 kat.:";
            // 
            // psk1KodGodzSz3
            // 
            this.psk1KodGodzSz3._MaskaInfra = false;
            this.psk1KodGodzSz3._NazwaPola = "Kod składnika godzin szkodliwych 3 kat.";
            this.psk1KodGodzSz3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.psk1KodGodzSz3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.psk1KodGodzSz3.CzlonPo = "";
            this.psk1KodGodzSz3.CzlonPrzed = "";
            this.psk1KodGodzSz3.CzyscBladPrzyZmianieWidocznosci = false;
            this.psk1KodGodzSz3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsCzasNadliczbowyPlatny, "KodGodzSzk3", true));
            this.psk1KodGodzSz3.EditMask = null;
            this.psk1KodGodzSz3.KlasaDziedzinowa = "Infra.GarmeTor.XSlSkPl";
            this.psk1KodGodzSz3.Location = new System.Drawing.Point(379, 363);
            this.psk1KodGodzSz3.MaxLength = 32767;
            this.psk1KodGodzSz3.Name = "psk1KodGodzSz3";
            this.psk1KodGodzSz3.NullText = null;
            this.psk1KodGodzSz3.PlikDLL = "GarmeTor.dll";
            this.psk1KodGodzSz3.PokazujOpis = false;
            this.psk1KodGodzSz3.Size = new System.Drawing.Size(168, 20);
            this.psk1KodGodzSz3.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.psk1KodGodzSz3.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.psk1KodGodzSz3.TabIndex = 21;
            this.psk1KodGodzSz3.Tag = "Z";
            this.psk1KodGodzSz3.Wartosc = null;
            this.psk1KodGodzSz3.Wymagane = false;
            this.psk1KodGodzSz3.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKodSkl_OnSzukajClick);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(23, 367);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(203, 13);
            this.label16.TabIndex = 20;
            this.label16.Text = "Kod składnika godzin szkodliwych 3 kat.:";
            // 
            // psk1KodGodzSz2
            // 
            this.psk1KodGodzSz2._MaskaInfra = false;
            this.psk1KodGodzSz2._NazwaPola = "Kod składnika godzin szkodliwych 2 kat.";
            this.psk1KodGodzSz2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.psk1KodGodzSz2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.psk1KodGodzSz2.CzlonPo = "";
            this.psk1KodGodzSz2.CzlonPrzed = "";
            this.psk1KodGodzSz2.CzyscBladPrzyZmianieWidocznosci = false;
            this.psk1KodGodzSz2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsCzasNadliczbowyPlatny, "KodGodzSzk2", true));
            this.psk1KodGodzSz2.EditMask = null;
            this.psk1KodGodzSz2.KlasaDziedzinowa = "Infra.GarmeTor.XSlSkPl";
            this.psk1KodGodzSz2.Location = new System.Drawing.Point(379, 329);
            this.psk1KodGodzSz2.MaxLength = 32767;
            this.psk1KodGodzSz2.Name = "psk1KodGodzSz2";
            this.psk1KodGodzSz2.NullText = null;
            this.psk1KodGodzSz2.PlikDLL = "GarmeTor.dll";
            this.psk1KodGodzSz2.PokazujOpis = false;
            this.psk1KodGodzSz2.Size = new System.Drawing.Size(168, 20);
            this.psk1KodGodzSz2.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.psk1KodGodzSz2.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.psk1KodGodzSz2.TabIndex = 19;
            this.psk1KodGodzSz2.Tag = "Z";
            this.psk1KodGodzSz2.Wartosc = null;
            this.psk1KodGodzSz2.Wymagane = false;
            this.psk1KodGodzSz2.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKodSkl_OnSzukajClick);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(23, 333);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(203, 13);
            this.label17.TabIndex = 18;
            this.label17.Text = "Kod składnika godzin szkodliwych 2 kat.:";
            // 
            // psk1KodGodzSz1
            // 
            this.psk1KodGodzSz1._MaskaInfra = false;
            this.psk1KodGodzSz1._NazwaPola = "Kod składnika godzin szkodliwych 1 kat.";
            this.psk1KodGodzSz1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.psk1KodGodzSz1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.psk1KodGodzSz1.CzlonPo = "";
            this.psk1KodGodzSz1.CzlonPrzed = "";
            this.psk1KodGodzSz1.CzyscBladPrzyZmianieWidocznosci = false;
            this.psk1KodGodzSz1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsCzasNadliczbowyPlatny, "KodGodzSzk1", true));
            this.psk1KodGodzSz1.EditMask = null;
            this.psk1KodGodzSz1.KlasaDziedzinowa = "Infra.GarmeTor.XSlSkPl";
            this.psk1KodGodzSz1.Location = new System.Drawing.Point(379, 295);
            this.psk1KodGodzSz1.MaxLength = 32767;
            this.psk1KodGodzSz1.Name = "psk1KodGodzSz1";
            this.psk1KodGodzSz1.NullText = null;
            this.psk1KodGodzSz1.PlikDLL = "GarmeTor.dll";
            this.psk1KodGodzSz1.PokazujOpis = false;
            this.psk1KodGodzSz1.Size = new System.Drawing.Size(168, 20);
            this.psk1KodGodzSz1.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.psk1KodGodzSz1.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.psk1KodGodzSz1.TabIndex = 17;
            this.psk1KodGodzSz1.Tag = "Z";
            this.psk1KodGodzSz1.Wartosc = null;
            this.psk1KodGodzSz1.Wymagane = false;
            this.psk1KodGodzSz1.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKodSkl_OnSzukajClick);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(23, 299);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(203, 13);
            this.label18.TabIndex = 16;
            this.label18.Text = "Kod składnika godzin szkodliwych 1 kat.:";
            // 
            // psk1KodGodz3Zm
            // 
            this.psk1KodGodz3Zm._MaskaInfra = false;
            this.psk1KodGodz3Zm._NazwaPola = "Kod składnika godzin pracy na 3 zmianę i w nocy";
            this.psk1KodGodz3Zm.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.psk1KodGodz3Zm.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.psk1KodGodz3Zm.CzlonPo = "";
            this.psk1KodGodz3Zm.CzlonPrzed = "";
            this.psk1KodGodz3Zm.CzyscBladPrzyZmianieWidocznosci = false;
            this.psk1KodGodz3Zm.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsCzasNadliczbowyPlatny, "KodGodz3Zm", true));
            this.psk1KodGodz3Zm.EditMask = null;
            this.psk1KodGodz3Zm.KlasaDziedzinowa = "Infra.GarmeTor.XSlSkPl";
            this.psk1KodGodz3Zm.Location = new System.Drawing.Point(379, 261);
            this.psk1KodGodz3Zm.MaxLength = 32767;
            this.psk1KodGodz3Zm.Name = "psk1KodGodz3Zm";
            this.psk1KodGodz3Zm.NullText = null;
            this.psk1KodGodz3Zm.PlikDLL = "GarmeTor.dll";
            this.psk1KodGodz3Zm.PokazujOpis = false;
            this.psk1KodGodz3Zm.Size = new System.Drawing.Size(168, 20);
            this.psk1KodGodz3Zm.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.psk1KodGodz3Zm.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.psk1KodGodz3Zm.TabIndex = 15;
            this.psk1KodGodz3Zm.Tag = "Z";
            this.psk1KodGodz3Zm.Wartosc = null;
            this.psk1KodGodz3Zm.Wymagane = false;
            this.psk1KodGodz3Zm.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKodSkl_OnSzukajClick);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(23, 265);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(244, 13);
            this.label19.TabIndex = 14;
            this.label19.Text = "Kod składnika godzin pracy na 3 zmianę i w nocy:";
            // 
            // psk1KodGodz2Zm
            // 
            this.psk1KodGodz2Zm._MaskaInfra = false;
            this.psk1KodGodz2Zm._NazwaPola = "Kod składnika godzin pracy na 2 zmianę";
            this.psk1KodGodz2Zm.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.psk1KodGodz2Zm.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.psk1KodGodz2Zm.CzlonPo = "";
            this.psk1KodGodz2Zm.CzlonPrzed = "";
            this.psk1KodGodz2Zm.CzyscBladPrzyZmianieWidocznosci = false;
            this.psk1KodGodz2Zm.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsCzasNadliczbowyPlatny, "KodGodz2ZM", true));
            this.psk1KodGodz2Zm.EditMask = null;
            this.psk1KodGodz2Zm.KlasaDziedzinowa = "Infra.GarmeTor.XSlSkPl";
            this.psk1KodGodz2Zm.Location = new System.Drawing.Point(379, 227);
            this.psk1KodGodz2Zm.MaxLength = 32767;
            this.psk1KodGodz2Zm.Name = "psk1KodGodz2Zm";
            this.psk1KodGodz2Zm.NullText = null;
            this.psk1KodGodz2Zm.PlikDLL = "GarmeTor.dll";
            this.psk1KodGodz2Zm.PokazujOpis = false;
            this.psk1KodGodz2Zm.Size = new System.Drawing.Size(168, 20);
            this.psk1KodGodz2Zm.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.psk1KodGodz2Zm.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.psk1KodGodz2Zm.TabIndex = 13;
            this.psk1KodGodz2Zm.Tag = "Z";
            this.psk1KodGodz2Zm.Wartosc = null;
            this.psk1KodGodz2Zm.Wymagane = false;
            this.psk1KodGodz2Zm.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKodSkl_OnSzukajClick);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(23, 231);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(202, 13);
            this.label20.TabIndex = 12;
            this.label20.Text = "Kod składnika godzin pracy na 2 zmianę:";
            // 
            // psk1KodGodzSwBranza
            // 
            this.psk1KodGodzSwBranza._MaskaInfra = false;
            this.psk1KodGodzSwBranza._NazwaPola = "Kod składnika godzin pracy w święta branżowe";
            this.psk1KodGodzSwBranza.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.psk1KodGodzSwBranza.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.psk1KodGodzSwBranza.CzlonPo = "";
            this.psk1KodGodzSwBranza.CzlonPrzed = "";
            this.psk1KodGodzSwBranza.CzyscBladPrzyZmianieWidocznosci = false;
            this.psk1KodGodzSwBranza.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsCzasNadliczbowyPlatny, "KodGodzSwBranz", true));
            this.psk1KodGodzSwBranza.EditMask = null;
            this.psk1KodGodzSwBranza.KlasaDziedzinowa = "Infra.GarmeTor.XSlSkPl";
            this.psk1KodGodzSwBranza.Location = new System.Drawing.Point(379, 193);
            this.psk1KodGodzSwBranza.MaxLength = 32767;
            this.psk1KodGodzSwBranza.Name = "psk1KodGodzSwBranza";
            this.psk1KodGodzSwBranza.NullText = null;
            this.psk1KodGodzSwBranza.PlikDLL = "GarmeTor.dll";
            this.psk1KodGodzSwBranza.PokazujOpis = false;
            this.psk1KodGodzSwBranza.Size = new System.Drawing.Size(168, 20);
            this.psk1KodGodzSwBranza.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.psk1KodGodzSwBranza.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.psk1KodGodzSwBranza.TabIndex = 11;
            this.psk1KodGodzSwBranza.Tag = "Z";
            this.psk1KodGodzSwBranza.Wartosc = null;
            this.psk1KodGodzSwBranza.Wymagane = false;
            this.psk1KodGodzSwBranza.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKodSkl_OnSzukajClick);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(23, 197);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(235, 13);
            this.label21.TabIndex = 10;
            this.label21.Text = "Kod składnika godzin pracy w święta branżowe:";
            // 
            // psk1KodGodzWolne
            // 
            this.psk1KodGodzWolne._MaskaInfra = false;
            this.psk1KodGodzWolne._NazwaPola = "Kod składnika godzin pracy w dni wolne";
            this.psk1KodGodzWolne.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.psk1KodGodzWolne.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.psk1KodGodzWolne.CzlonPo = "";
            this.psk1KodGodzWolne.CzlonPrzed = "";
            this.psk1KodGodzWolne.CzyscBladPrzyZmianieWidocznosci = false;
            this.psk1KodGodzWolne.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsCzasNadliczbowyPlatny, "KodGodzWolne", true));
            this.psk1KodGodzWolne.EditMask = null;
            this.psk1KodGodzWolne.KlasaDziedzinowa = "Infra.GarmeTor.XSlSkPl";
            this.psk1KodGodzWolne.Location = new System.Drawing.Point(379, 125);
            this.psk1KodGodzWolne.MaxLength = 32767;
            this.psk1KodGodzWolne.Name = "psk1KodGodzWolne";
            this.psk1KodGodzWolne.NullText = null;
            this.psk1KodGodzWolne.PlikDLL = "GarmeTor.dll";
            this.psk1KodGodzWolne.PokazujOpis = false;
            this.psk1KodGodzWolne.Size = new System.Drawing.Size(168, 20);
            this.psk1KodGodzWolne.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.psk1KodGodzWolne.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.psk1KodGodzWolne.TabIndex = 7;
            this.psk1KodGodzWolne.Tag = "Z";
            this.psk1KodGodzWolne.Wartosc = null;
            this.psk1KodGodzWolne.Wymagane = false;
            this.psk1KodGodzWolne.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKodSkl_OnSzukajClick);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(23, 163);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(286, 13);
            this.label22.TabIndex = 8;
            this.label22.Text = "Kod składnika godzin pracy w niedziele i święta ustawowe:";
            // 
            // tabCzasNadliczbowyNieplatny
            // 
            this.tabCzasNadliczbowyNieplatny.Controls.Add(this.psk2KodGodzSiN);
            this.tabCzasNadliczbowyNieplatny.Controls.Add(this.label23);
            this.tabCzasNadliczbowyNieplatny.Controls.Add(this.psk2KodGodz2);
            this.tabCzasNadliczbowyNieplatny.Controls.Add(this.label24);
            this.tabCzasNadliczbowyNieplatny.Controls.Add(this.psk2KodGodzNiebez);
            this.tabCzasNadliczbowyNieplatny.Controls.Add(this.label25);
            this.tabCzasNadliczbowyNieplatny.Controls.Add(this.psk2KodGodzSz4);
            this.tabCzasNadliczbowyNieplatny.Controls.Add(this.label26);
            this.tabCzasNadliczbowyNieplatny.Controls.Add(this.psk2KodGodzSz3);
            this.tabCzasNadliczbowyNieplatny.Controls.Add(this.label27);
            this.tabCzasNadliczbowyNieplatny.Controls.Add(this.psk2KodGodzSz2);
            this.tabCzasNadliczbowyNieplatny.Controls.Add(this.label28);
            this.tabCzasNadliczbowyNieplatny.Controls.Add(this.psk2KodGodzSz1);
            this.tabCzasNadliczbowyNieplatny.Controls.Add(this.label29);
            this.tabCzasNadliczbowyNieplatny.Controls.Add(this.psk2KodGodz3Zm);
            this.tabCzasNadliczbowyNieplatny.Controls.Add(this.label30);
            this.tabCzasNadliczbowyNieplatny.Controls.Add(this.psk2KodGodz2Zm);
            this.tabCzasNadliczbowyNieplatny.Controls.Add(this.label31);
            this.tabCzasNadliczbowyNieplatny.Controls.Add(this.psk2KodGodzSwBranza);
            this.tabCzasNadliczbowyNieplatny.Controls.Add(this.label32);
            this.tabCzasNadliczbowyNieplatny.Controls.Add(this.psk2KodGodzWolne);
            this.tabCzasNadliczbowyNieplatny.Controls.Add(this.label33);
            this.tabCzasNadliczbowyNieplatny.Location = new System.Drawing.Point(4, 22);
            this.tabCzasNadliczbowyNieplatny.Name = "tabCzasNadliczbowyNieplatny";
            this.tabCzasNadliczbowyNieplatny.Padding = new System.Windows.Forms.Padding(3);
            this.tabCzasNadliczbowyNieplatny.Size = new System.Drawing.Size(570, 473);
            this.tabCzasNadliczbowyNieplatny.TabIndex = 2;
            this.tabCzasNadliczbowyNieplatny.Text = "Czas nadliczbowy niepłatny";
            this.tabCzasNadliczbowyNieplatny.UseVisualStyleBackColor = true;
            // 
            // psk2KodGodzSiN
            // 
            this.psk2KodGodzSiN._MaskaInfra = false;
            this.psk2KodGodzSiN._NazwaPola = "Kod składnika godzin pracy w niedziele i święta ustawowe";
            this.psk2KodGodzSiN.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.psk2KodGodzSiN.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.psk2KodGodzSiN.CzlonPo = "";
            this.psk2KodGodzSiN.CzlonPrzed = "";
            this.psk2KodGodzSiN.CzyscBladPrzyZmianieWidocznosci = false;
            this.psk2KodGodzSiN.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsCzasNadliczbowyNieplatny, "KodGodzSIN", true));
            this.psk2KodGodzSiN.EditMask = null;
            this.psk2KodGodzSiN.KlasaDziedzinowa = "Infra.GarmeTor.XSlSkPl";
            this.psk2KodGodzSiN.Location = new System.Drawing.Point(379, 91);
            this.psk2KodGodzSiN.MaxLength = 32767;
            this.psk2KodGodzSiN.Name = "psk2KodGodzSiN";
            this.psk2KodGodzSiN.NullText = null;
            this.psk2KodGodzSiN.PlikDLL = "GarmeTor.dll";
            this.psk2KodGodzSiN.PokazujOpis = false;
            this.psk2KodGodzSiN.Size = new System.Drawing.Size(168, 20);
            this.psk2KodGodzSiN.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.psk2KodGodzSiN.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.psk2KodGodzSiN.TabIndex = 5;
            this.psk2KodGodzSiN.Tag = "Z";
            this.psk2KodGodzSiN.Wartosc = null;
            this.psk2KodGodzSiN.Wymagane = false;
            this.psk2KodGodzSiN.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKodSkl_OnSzukajClick);
            // 
            // bdsCzasNadliczbowyNieplatny
            // 
            this.bdsCzasNadliczbowyNieplatny.DataSource = typeof(Infra.KP.Dziedzinowa.KPTPowEKPLp);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(23, 61);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(201, 13);
            this.label23.TabIndex = 2;
            this.label23.Text = "Kod składnika godzin pracy w dni wolne:";
            // 
            // psk2KodGodz2
            // 
            this.psk2KodGodz2._MaskaInfra = false;
            this.psk2KodGodz2._NazwaPola = "Kod składnika godzin nadliczbowych za wolne:";
            this.psk2KodGodz2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.psk2KodGodz2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.psk2KodGodz2.CzlonPo = "";
            this.psk2KodGodz2.CzlonPrzed = "";
            this.psk2KodGodz2.CzyscBladPrzyZmianieWidocznosci = false;
            this.psk2KodGodz2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsCzasNadliczbowyNieplatny, "KodGodz2", true));
            this.psk2KodGodz2.EditMask = null;
            this.psk2KodGodz2.KlasaDziedzinowa = "Infra.GarmeTor.XSlSkPl";
            this.psk2KodGodz2.Location = new System.Drawing.Point(379, 23);
            this.psk2KodGodz2.MaxLength = 32767;
            this.psk2KodGodz2.Name = "psk2KodGodz2";
            this.psk2KodGodz2.NullText = null;
            this.psk2KodGodz2.PlikDLL = "GarmeTor.dll";
            this.psk2KodGodz2.PokazujOpis = false;
            this.psk2KodGodz2.Size = new System.Drawing.Size(168, 20);
            this.psk2KodGodz2.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.psk2KodGodz2.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.psk2KodGodz2.TabIndex = 1;
            this.psk2KodGodz2.Tag = "E2";
            this.psk2KodGodz2.Wartosc = null;
            this.psk2KodGodz2.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKodSkl_OnSzukajClick);
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(23, 27);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(231, 13);
            this.label24.TabIndex = 0;
            this.label24.Text = "Kod składnika godzin nadliczbowych za wolne:";
            // 
            // psk2KodGodzNiebez
            // 
            this.psk2KodGodzNiebez._MaskaInfra = false;
            this.psk2KodGodzNiebez._NazwaPola = "Kod składnika godzin niebezpiecznych";
            this.psk2KodGodzNiebez.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.psk2KodGodzNiebez.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.psk2KodGodzNiebez.CzlonPo = "";
            this.psk2KodGodzNiebez.CzlonPrzed = "";
            this.psk2KodGodzNiebez.CzyscBladPrzyZmianieWidocznosci = false;
            this.psk2KodGodzNiebez.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsCzasNadliczbowyNieplatny, "KodGodzNiebezp", true));
            this.psk2KodGodzNiebez.EditMask = null;
            this.psk2KodGodzNiebez.KlasaDziedzinowa = "Infra.GarmeTor.XSlSkPl";
            this.psk2KodGodzNiebez.Location = new System.Drawing.Point(379, 363);
            this.psk2KodGodzNiebez.MaxLength = 32767;
            this.psk2KodGodzNiebez.Name = "psk2KodGodzNiebez";
            this.psk2KodGodzNiebez.NullText = null;
            this.psk2KodGodzNiebez.PlikDLL = "GarmeTor.dll";
            this.psk2KodGodzNiebez.PokazujOpis = false;
            this.psk2KodGodzNiebez.Size = new System.Drawing.Size(168, 20);
            this.psk2KodGodzNiebez.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.psk2KodGodzNiebez.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.psk2KodGodzNiebez.TabIndex = 21;
            this.psk2KodGodzNiebez.Tag = "Z";
            this.psk2KodGodzNiebez.Wartosc = null;
            this.psk2KodGodzNiebez.Wymagane = false;
            this.psk2KodGodzNiebez.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKodSkl_OnSzukajClick);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(23, 367);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(195, 13);
            this.label25.TabIndex = 20;
            this.label25.Text = "Kod składnika godzin niebezpiecznych:";
            // 
            // psk2KodGodzSz4
            // 
            this.psk2KodGodzSz4._MaskaInfra = false;
            this.psk2KodGodzSz4._NazwaPola = "Kod składnika godzin szkodliwych 4 kat.";
            this.psk2KodGodzSz4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.psk2KodGodzSz4.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.psk2KodGodzSz4.CzlonPo = "";
            this.psk2KodGodzSz4.CzlonPrzed = "";
            this.psk2KodGodzSz4.CzyscBladPrzyZmianieWidocznosci = false;
            this.psk2KodGodzSz4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsCzasNadliczbowyNieplatny, "KodGodzSzk4", true));
            this.psk2KodGodzSz4.EditMask = null;
            this.psk2KodGodzSz4.KlasaDziedzinowa = "Infra.GarmeTor.XSlSkPl";
            this.psk2KodGodzSz4.Location = new System.Drawing.Point(379, 329);
            this.psk2KodGodzSz4.MaxLength = 32767;
            this.psk2KodGodzSz4.Name = "psk2KodGodzSz4";
            this.psk2KodGodzSz4.NullText = null;
            this.psk2KodGodzSz4.PlikDLL = "GarmeTor.dll";
            this.psk2KodGodzSz4.PokazujOpis = false;
            this.psk2KodGodzSz4.Size = new System.Drawing.Size(168, 20);
            this.psk2KodGodzSz4.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.psk2KodGodzSz4.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.psk2KodGodzSz4.TabIndex = 19;
            this.psk2KodGodzSz4.Tag = "Z";
            this.psk2KodGodzSz4.Wartosc = null;
            this.psk2KodGodzSz4.Wymagane = false;
            this.psk2KodGodzSz4.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKodSkl_OnSzukajClick);
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(23, 333);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(203, 13);
            this.label26.TabIndex = 18;
            this.label26.Text = "Kod składnika godzin szkodliwych 4 kat.:";
            // 
            // psk2KodGodzSz3
            // 
            this.psk2KodGodzSz3._MaskaInfra = false;
            this.psk2KodGodzSz3._NazwaPola = "Kod składnika godzin szkodliwych 3 kat.";
            this.psk2KodGodzSz3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.psk2KodGodzSz3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.psk2KodGodzSz3.CzlonPo = "";
            this.psk2KodGodzSz3.CzlonPrzed = "";
            this.psk2KodGodzSz3.CzyscBladPrzyZmianieWidocznosci = false;
            this.psk2KodGodzSz3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsCzasNadliczbowyNieplatny, "KodGodzSzk3", true));
            this.psk2KodGodzSz3.EditMask = null;
            this.psk2KodGodzSz3.KlasaDziedzinowa = "Infra.GarmeTor.XSlSkPl";
            this.psk2KodGodzSz3.Location = new System.Drawing.Point(379, 295);
            this.psk2KodGodzSz3.MaxLength = 32767;
            this.psk2KodGodzSz3.Name = "psk2KodGodzSz3";
            this.psk2KodGodzSz3.NullText = null;
            this.psk2KodGodzSz3.PlikDLL = "GarmeTor.dll";
            this.psk2KodGodzSz3.PokazujOpis = false;
            this.psk2KodGodzSz3.Size = new System.Drawing.Size(168, 20);
            this.psk2KodGodzSz3.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.psk2KodGodzSz3.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.psk2KodGodzSz3.TabIndex = 17;
            this.psk2KodGodzSz3.Tag = "Z";
            this.psk2KodGodzSz3.Wartosc = null;
            this.psk2KodGodzSz3.Wymagane = false;
            this.psk2KodGodzSz3.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKodSkl_OnSzukajClick);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(23, 299);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(203, 13);
            this.label27.TabIndex = 16;
            this.label27.Text = "Kod składnika godzin szkodliwych 3 kat.:";
            // 
            // psk2KodGodzSz2
            // 
            this.psk2KodGodzSz2._MaskaInfra = false;
            this.psk2KodGodzSz2._NazwaPola = "Kod składnika godzin szkodliwych 2 kat.";
            this.psk2KodGodzSz2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.psk2KodGodzSz2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.psk2KodGodzSz2.CzlonPo = "";
            this.psk2KodGodzSz2.CzlonPrzed = "";
            this.psk2KodGodzSz2.CzyscBladPrzyZmianieWidocznosci = false;
            this.psk2KodGodzSz2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsCzasNadliczbowyNieplatny, "KodGodzSzk2", true));
            this.psk2KodGodzSz2.EditMask = null;
            this.psk2KodGodzSz2.KlasaDziedzinowa = "Infra.GarmeTor.XSlSkPl";
            this.psk2KodGodzSz2.Location = new System.Drawing.Point(379, 261);
            this.psk2KodGodzSz2.MaxLength = 32767;
            this.psk2KodGodzSz2.Name = "psk2KodGodzSz2";
            this.psk2KodGodzSz2.NullText = null;
            this.psk2KodGodzSz2.PlikDLL = "GarmeTor.dll";
            this.psk2KodGodzSz2.PokazujOpis = false;
            this.psk2KodGodzSz2.Size = new System.Drawing.Size(168, 20);
            this.psk2KodGodzSz2.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.psk2KodGodzSz2.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.psk2KodGodzSz2.TabIndex = 15;
            this.psk2KodGodzSz2.Tag = "Z";
            this.psk2KodGodzSz2.Wartosc = null;
            this.psk2KodGodzSz2.Wymagane = false;
            this.psk2KodGodzSz2.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKodSkl_OnSzukajClick);
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(23, 265);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(203, 13);
            this.label28.TabIndex = 14;
            this.label28.Text = "Kod składnika godzin szkodliwych 2 kat.:";
            // 
            // psk2KodGodzSz1
            // 
            this.psk2KodGodzSz1._MaskaInfra = false;
            this.psk2KodGodzSz1._NazwaPola = "Kod składnika godzin szkodliwych 1 kat.";
            this.psk2KodGodzSz1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.psk2KodGodzSz1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.psk2KodGodzSz1.CzlonPo = "";
            this.psk2KodGodzSz1.CzlonPrzed = "";
            this.psk2KodGodzSz1.CzyscBladPrzyZmianieWidocznosci = false;
            this.psk2KodGodzSz1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsCzasNadliczbowyNieplatny, "KodGodzSzk1", true));
            this.psk2KodGodzSz1.EditMask = null;
            this.psk2KodGodzSz1.KlasaDziedzinowa = "Infra.GarmeTor.XSlSkPl";
            this.psk2KodGodzSz1.Location = new System.Drawing.Point(379, 227);
            this.psk2KodGodzSz1.MaxLength = 32767;
            this.psk2KodGodzSz1.Name = "psk2KodGodzSz1";
            this.psk2KodGodzSz1.NullText = null;
            this.psk2KodGodzSz1.PlikDLL = "GarmeTor.dll";
            this.psk2KodGodzSz1.PokazujOpis = false;
            this.psk2KodGodzSz1.Size = new System.Drawing.Size(168, 20);
            this.psk2KodGodzSz1.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.psk2KodGodzSz1.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.psk2KodGodzSz1.TabIndex = 13;
            this.psk2KodGodzSz1.Tag = "Z";
            this.psk2KodGodzSz1.Wartosc = null;
            this.psk2KodGodzSz1.Wymagane = false;
            this.psk2KodGodzSz1.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKodSkl_OnSzukajClick);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(23, 231);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(203, 13);
            this.label29.TabIndex = 12;
            this.label29.Text = "Kod składnika godzin szkodliwych 1 kat.:";
            // 
            // psk2KodGodz3Zm
            // 
            this.psk2KodGodz3Zm._MaskaInfra = false;
            this.psk2KodGodz3Zm._NazwaPola = "Kod składnika godzin pracy na 3 zmianę i w nocy";
            this.psk2KodGodz3Zm.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.psk2KodGodz3Zm.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.psk2KodGodz3Zm.CzlonPo = "";
            this.psk2KodGodz3Zm.CzlonPrzed = "";
            this.psk2KodGodz3Zm.CzyscBladPrzyZmianieWidocznosci = false;
            this.psk2KodGodz3Zm.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsCzasNadliczbowyNieplatny, "KodGodz3Zm", true));
            this.psk2KodGodz3Zm.EditMask = null;
            this.psk2KodGodz3Zm.KlasaDziedzinowa = "Infra.GarmeTor.XSlSkPl";
            this.psk2KodGodz3Zm.Location = new System.Drawing.Point(379, 193);
            this.psk2KodGodz3Zm.MaxLength = 32767;
            this.psk2KodGodz3Zm.Name = "psk2KodGodz3Zm";
            this.psk2KodGodz3Zm.NullText = null;
            this.psk2KodGodz3Zm.PlikDLL = "GarmeTor.dll";
            this.psk2KodGodz3Zm.PokazujOpis = false;
            this.psk2KodGodz3Zm.Size = new System.Drawing.Size(168, 20);
            this.psk2KodGodz3Zm.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.psk2KodGodz3Zm.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.psk2KodGodz3Zm.TabIndex = 11;
            this.psk2KodGodz3Zm.Tag = "Z";
            this.psk2KodGodz3Zm.Wartosc = null;
            this.psk2KodGodz3Zm.Wymagane = false;
            this.psk2KodGodz3Zm.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKodSkl_OnSzukajClick);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(23, 197);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(244, 13);
            this.label30.TabIndex = 10;
            this.label30.Text = "Kod składnika godzin pracy na 3 zmianę i w nocy:";
            // 
            // psk2KodGodz2Zm
            // 
            this.psk2KodGodz2Zm._MaskaInfra = false;
            this.psk2KodGodz2Zm._NazwaPola = "Kod składnika godzin pracy na 2 zmianę";
            this.psk2KodGodz2Zm.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.psk2KodGodz2Zm.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.psk2KodGodz2Zm.CzlonPo = "";
            this.psk2KodGodz2Zm.CzlonPrzed = "";
            this.psk2KodGodz2Zm.CzyscBladPrzyZmianieWidocznosci = false;
            this.psk2KodGodz2Zm.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsCzasNadliczbowyNieplatny, "KodGodz2ZM", true));
            this.psk2KodGodz2Zm.EditMask = null;
            this.psk2KodGodz2Zm.KlasaDziedzinowa = "Infra.GarmeTor.XSlSkPl";
            this.psk2KodGodz2Zm.Location = new System.Drawing.Point(379, 159);
            this.psk2KodGodz2Zm.MaxLength = 32767;
            this.psk2KodGodz2Zm.Name = "psk2KodGodz2Zm";
            this.psk2KodGodz2Zm.NullText = null;
            this.psk2KodGodz2Zm.PlikDLL = "GarmeTor.dll";
            this.psk2KodGodz2Zm.PokazujOpis = false;
            this.psk2KodGodz2Zm.Size = new System.Drawing.Size(168, 20);
            this.psk2KodGodz2Zm.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.psk2KodGodz2Zm.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.psk2KodGodz2Zm.TabIndex = 9;
            this.psk2KodGodz2Zm.Tag = "Z";
            this.psk2KodGodz2Zm.Wartosc = null;
            this.psk2KodGodz2Zm.Wymagane = false;
            this.psk2KodGodz2Zm.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKodSkl_OnSzukajClick);
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(23, 163);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(202, 13);
            this.label31.TabIndex = 8;
            this.label31.Text = "Kod składnika godzin pracy na 2 zmianę:";
            // 
            // psk2KodGodzSwBranza
            // 
            this.psk2KodGodzSwBranza._MaskaInfra = false;
            this.psk2KodGodzSwBranza._NazwaPola = "Kod składnika godzin pracy w święta branżowe";
            this.psk2KodGodzSwBranza.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.psk2KodGodzSwBranza.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.psk2KodGodzSwBranza.CzlonPo = "";
            this.psk2KodGodzSwBranza.CzlonPrzed = "";
            this.psk2KodGodzSwBranza.CzyscBladPrzyZmianieWidocznosci = false;
            this.psk2KodGodzSwBranza.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsCzasNadliczbowyNieplatny, "KodGodzSwBranz", true));
            this.psk2KodGodzSwBranza.EditMask = null;
            this.psk2KodGodzSwBranza.KlasaDziedzinowa = "Infra.GarmeTor.XSlSkPl";
            this.psk2KodGodzSwBranza.Location = new System.Drawing.Point(379, 125);
            this.psk2KodGodzSwBranza.MaxLength = 32767;
            this.psk2KodGodzSwBranza.Name = "psk2KodGodzSwBranza";
            this.psk2KodGodzSwBranza.NullText = null;
            this.psk2KodGodzSwBranza.PlikDLL = "GarmeTor.dll";
            this.psk2KodGodzSwBranza.PokazujOpis = false;
            this.psk2KodGodzSwBranza.Size = new System.Drawing.Size(168, 20);
            this.psk2KodGodzSwBranza.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.psk2KodGodzSwBranza.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.psk2KodGodzSwBranza.TabIndex = 7;
            this.psk2KodGodzSwBranza.Tag = "Z";
            this.psk2KodGodzSwBranza.Wartosc = null;
            this.psk2KodGodzSwBranza.Wymagane = false;
            this.psk2KodGodzSwBranza.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKodSkl_OnSzukajClick);
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(23, 129);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(235, 13);
            this.label32.TabIndex = 6;
            this.label32.Text = "Kod składnika godzin pracy w święta branżowe:";
            // 
            // psk2KodGodzWolne
            // 
            this.psk2KodGodzWolne._MaskaInfra = false;
            this.psk2KodGodzWolne._NazwaPola = "Kod składnika godzin pracy w dni wolne";
            this.psk2KodGodzWolne.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.psk2KodGodzWolne.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.psk2KodGodzWolne.CzlonPo = "";
            this.psk2KodGodzWolne.CzlonPrzed = "";
            this.psk2KodGodzWolne.CzyscBladPrzyZmianieWidocznosci = false;
            this.psk2KodGodzWolne.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsCzasNadliczbowyNieplatny, "KodGodzWolne", true));
            this.psk2KodGodzWolne.EditMask = null;
            this.psk2KodGodzWolne.KlasaDziedzinowa = "Infra.GarmeTor.XSlSkPl";
            this.psk2KodGodzWolne.Location = new System.Drawing.Point(379, 57);
            this.psk2KodGodzWolne.MaxLength = 32767;
            this.psk2KodGodzWolne.Name = "psk2KodGodzWolne";
            this.psk2KodGodzWolne.NullText = null;
            this.psk2KodGodzWolne.PlikDLL = "GarmeTor.dll";
            this.psk2KodGodzWolne.PokazujOpis = false;
            this.psk2KodGodzWolne.Size = new System.Drawing.Size(168, 20);
            this.psk2KodGodzWolne.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.psk2KodGodzWolne.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.psk2KodGodzWolne.TabIndex = 3;
            this.psk2KodGodzWolne.Tag = "Z";
            this.psk2KodGodzWolne.Wartosc = null;
            this.psk2KodGodzWolne.Wymagane = false;
            this.psk2KodGodzWolne.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKodSkl_OnSzukajClick);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(23, 95);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(286, 13);
            this.label33.TabIndex = 4;
            this.label33.Text = "Kod składnika godzin pracy w niedziele i święta ustawowe:";
            // 
            // tabCzasGotowosci
            // 
            this.tabCzasGotowosci.Controls.Add(this.psk3KodGodz3);
            this.tabCzasGotowosci.Controls.Add(this.label36);
            this.tabCzasGotowosci.Location = new System.Drawing.Point(4, 22);
            this.tabCzasGotowosci.Name = "tabCzasGotowosci";
            this.tabCzasGotowosci.Padding = new System.Windows.Forms.Padding(3);
            this.tabCzasGotowosci.Size = new System.Drawing.Size(570, 473);
            this.tabCzasGotowosci.TabIndex = 3;
            this.tabCzasGotowosci.Text = "Czas gotowości";
            this.tabCzasGotowosci.UseVisualStyleBackColor = true;
            // 
            // psk3KodGodz3
            // 
            this.psk3KodGodz3._MaskaInfra = false;
            this.psk3KodGodz3._NazwaPola = "Kod składnika godzin gotowości (godziny pozabilansowe)";
            this.psk3KodGodz3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.psk3KodGodz3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.psk3KodGodz3.CzlonPo = "";
            this.psk3KodGodz3.CzlonPrzed = "";
            this.psk3KodGodz3.CzyscBladPrzyZmianieWidocznosci = false;
            this.psk3KodGodz3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bdsCzasGotowosci, "KodGodz3", true));
            this.psk3KodGodz3.EditMask = null;
            this.psk3KodGodz3.KlasaDziedzinowa = "Infra.GarmeTor.XSlSkPl";
            this.psk3KodGodz3.Location = new System.Drawing.Point(379, 23);
            this.psk3KodGodz3.MaxLength = 32767;
            this.psk3KodGodz3.Name = "psk3KodGodz3";
            this.psk3KodGodz3.NullText = null;
            this.psk3KodGodz3.PlikDLL = "GarmeTor.dll";
            this.psk3KodGodz3.PokazujOpis = false;
            this.psk3KodGodz3.Size = new System.Drawing.Size(168, 20);
            this.psk3KodGodz3.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.psk3KodGodz3.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.psk3KodGodz3.TabIndex = 1;
            this.psk3KodGodz3.Tag = "E3";
            this.psk3KodGodz3.Wartosc = null;
            this.psk3KodGodz3.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKodSkl_OnSzukajClick);
            // 
            // bdsCzasGotowosci
            // 
            this.bdsCzasGotowosci.DataSource = typeof(Infra.KP.Dziedzinowa.KPTPowEKPLp);
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(23, 27);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(282, 13);
            this.label36.TabIndex = 0;
            this.label36.Text = "Kod składnika godzin gotowości (godziny pozabilansowe):";
            // 
            // FrmKPTPowEKPLp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnZamknij;
            this.ClientSize = new System.Drawing.Size(594, 552);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "FrmKPTPowEKPLp";
            this.Text = "Tablica domyślnych powiązań z listą płac";
            this.Load += new System.EventHandler(this.FrmKPTPowEKPLP_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tcZakladki.ResumeLayout(false);
            this.tabCzasNormowany.ResumeLayout(false);
            this.tabCzasNormowany.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsCzasNormowany)).EndInit();
            this.tabCzasNadliczbowyPlatny.ResumeLayout(false);
            this.tabCzasNadliczbowyPlatny.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsCzasNadliczbowyPlatny)).EndInit();
            this.tabCzasNadliczbowyNieplatny.ResumeLayout(false);
            this.tabCzasNadliczbowyNieplatny.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsCzasNadliczbowyNieplatny)).EndInit();
            this.tabCzasGotowosci.ResumeLayout(false);
            this.tabCzasGotowosci.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsCzasGotowosci)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnZamknij;
        private System.Windows.Forms.Button btnZapisz;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TabControl tcZakladki;
        private System.Windows.Forms.TabPage tabCzasNormowany;
        private System.Windows.Forms.TabPage tabCzasNadliczbowyPlatny;
        private System.Windows.Forms.TabPage tabCzasNadliczbowyNieplatny;
        private System.Windows.Forms.TabPage tabCzasGotowosci;
        private Infra.Formy.ProstySlownikKontrolka psk0KodGodzWolne;
        private System.Windows.Forms.Label label1;
        private Infra.Formy.ProstySlownikKontrolka psk0KodGodzSiN;
        private System.Windows.Forms.Label label11;
        private Infra.Formy.ProstySlownikKontrolka psk0KodGodz0;
        private System.Windows.Forms.Label label10;
        private Infra.Formy.ProstySlownikKontrolka psk0KodGodzNiebez;
        private System.Windows.Forms.Label label9;
        private Infra.Formy.ProstySlownikKontrolka psk0KodGodzSz4;
        private System.Windows.Forms.Label label8;
        private Infra.Formy.ProstySlownikKontrolka psk0KodGodzSz3;
        private System.Windows.Forms.Label label7;
        private Infra.Formy.ProstySlownikKontrolka psk0KodGodzSz2;
        private System.Windows.Forms.Label label6;
        private Infra.Formy.ProstySlownikKontrolka psk0KodGodzSz1;
        private System.Windows.Forms.Label label5;
        private Infra.Formy.ProstySlownikKontrolka psk0KodGodz3Zm;
        private System.Windows.Forms.Label label4;
        private Infra.Formy.ProstySlownikKontrolka psk0KodGodz2Zm;
        private System.Windows.Forms.Label label3;
        private Infra.Formy.ProstySlownikKontrolka psk0KodGodzSwBranza;
        private System.Windows.Forms.Label label2;
        private Infra.Formy.InfraFormExtender infraFormExtender1;
        private Infra.Formy.ProstySlownikKontrolka psk1KodGodzSiN;
        private System.Windows.Forms.Label label12;
        private Infra.Formy.ProstySlownikKontrolka psk1KodGodz1_50;
        private System.Windows.Forms.Label label13;
        private Infra.Formy.ProstySlownikKontrolka psk1KodGodzNiebez;
        private System.Windows.Forms.Label label14;
        private Infra.Formy.ProstySlownikKontrolka psk1KodGodzSz4;
        private System.Windows.Forms.Label label15;
        private Infra.Formy.ProstySlownikKontrolka psk1KodGodzSz3;
        private System.Windows.Forms.Label label16;
        private Infra.Formy.ProstySlownikKontrolka psk1KodGodzSz2;
        private System.Windows.Forms.Label label17;
        private Infra.Formy.ProstySlownikKontrolka psk1KodGodzSz1;
        private System.Windows.Forms.Label label18;
        private Infra.Formy.ProstySlownikKontrolka psk1KodGodz3Zm;
        private System.Windows.Forms.Label label19;
        private Infra.Formy.ProstySlownikKontrolka psk1KodGodz2Zm;
        private System.Windows.Forms.Label label20;
        private Infra.Formy.ProstySlownikKontrolka psk1KodGodzSwBranza;
        private System.Windows.Forms.Label label21;
        private Infra.Formy.ProstySlownikKontrolka psk1KodGodzWolne;
        private System.Windows.Forms.Label label22;
        private Infra.Formy.ProstySlownikKontrolka psk2KodGodzSiN;
        private System.Windows.Forms.Label label23;
        private Infra.Formy.ProstySlownikKontrolka psk2KodGodz2;
        private System.Windows.Forms.Label label24;
        private Infra.Formy.ProstySlownikKontrolka psk2KodGodzNiebez;
        private System.Windows.Forms.Label label25;
        private Infra.Formy.ProstySlownikKontrolka psk2KodGodzSz4;
        private System.Windows.Forms.Label label26;
        private Infra.Formy.ProstySlownikKontrolka psk2KodGodzSz3;
        private System.Windows.Forms.Label label27;
        private Infra.Formy.ProstySlownikKontrolka psk2KodGodzSz2;
        private System.Windows.Forms.Label label28;
        private Infra.Formy.ProstySlownikKontrolka psk2KodGodzSz1;
        private System.Windows.Forms.Label label29;
        private Infra.Formy.ProstySlownikKontrolka psk2KodGodz3Zm;
        private System.Windows.Forms.Label label30;
        private Infra.Formy.ProstySlownikKontrolka psk2KodGodz2Zm;
        private System.Windows.Forms.Label label31;
        private Infra.Formy.ProstySlownikKontrolka psk2KodGodzSwBranza;
        private System.Windows.Forms.Label label32;
        private Infra.Formy.ProstySlownikKontrolka psk2KodGodzWolne;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label35;
        private Infra.Formy.ProstySlownikKontrolka pskKodGodz1_100;
        private System.Windows.Forms.Label label34;
        private Infra.Formy.ProstySlownikKontrolka psk1KodGodz1_Noc;
        private Infra.Formy.ProstySlownikKontrolka psk3KodGodz3;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.BindingSource bdsCzasNormowany;
        private System.Windows.Forms.BindingSource bdsCzasNadliczbowyPlatny;
        private System.Windows.Forms.BindingSource bdsCzasNadliczbowyNieplatny;
        private System.Windows.Forms.BindingSource bdsCzasGotowosci;
    }
}
