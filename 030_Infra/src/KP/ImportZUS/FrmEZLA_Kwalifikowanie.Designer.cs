namespace Infra.KP.ImportZUS
{
    partial class FrmEZLA_Kwalifikowanie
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtDataUrCzRo = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtWiekCzRo = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.warunkiumowyPanel = new Infra.KP.Komponent.KPZATR.WarunkiUmowyPanel();
            this.lblRodzajUmowy = new System.Windows.Forms.Label();
            this.txtPokrewienstwo = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtPobytSzpitalDo = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txtPobytSzpitalOd = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtKodChoroby = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtOkrZwDo = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtOkrZwOd = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtWiek = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtPESEL = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtImieNazwisko = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.txtDataZakonczOstAbs = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtDataZakonczOstAbsSymbol = new System.Windows.Forms.TextBox();
            this.grbCzlonekRodziny = new System.Windows.Forms.GroupBox();
            this.pskKodAbsencjiOpiekaNadChorymPonadLimit = new Infra.Formy.ProstySlownikKontrolka();
            this.label21 = new System.Windows.Forms.Label();
            this.pskKodAbsencjiOpiekaNadChorym = new Infra.Formy.ProstySlownikKontrolka();
            this.label18 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.grbPracownik = new System.Windows.Forms.GroupBox();
            this.pskKodAbsencjiChorobPoWyczLimiSzpital = new Infra.Formy.ProstySlownikKontrolka();
            this.pskKodAbsencjiChorobPoWyczLimi = new Infra.Formy.ProstySlownikKontrolka();
            this.pskKodAbsencjiWysLimSzpital = new Infra.Formy.ProstySlownikKontrolka();
            this.pskKodAbsencjiDoWysLimituRocz = new Infra.Formy.ProstySlownikKontrolka();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.txtLimitRocznyDniWykorzystany = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtLimitRocznyDni = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.pskTypAbsencji = new Infra.Formy.ProstySlownikKontrolka();
            this.pnlTyp = new System.Windows.Forms.Panel();
            this.groupBox1.SuspendLayout();
            this.grbCzlonekRodziny.SuspendLayout();
            this.panel1.SuspendLayout();
            this.grbPracownik.SuspendLayout();
            this.pnlTyp.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtDataUrCzRo);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.txtWiekCzRo);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.warunkiumowyPanel);
            this.groupBox1.Controls.Add(this.lblRodzajUmowy);
            this.groupBox1.Controls.Add(this.txtPokrewienstwo);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.txtPobytSzpitalDo);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.txtPobytSzpitalOd);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.txtKodChoroby);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txtOkrZwDo);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtOkrZwOd);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtWiek);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txtPESEL);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtImieNazwisko);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(639, 199);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Zwolnienie";
            // 
            // txtDataUrCzRo
            // 
            this.txtDataUrCzRo.BackColor = System.Drawing.Color.LightCyan;
            this.txtDataUrCzRo.Location = new System.Drawing.Point(388, 123);
            this.txtDataUrCzRo.Name = "txtDataUrCzRo";
            this.txtDataUrCzRo.ReadOnly = true;
            this.txtDataUrCzRo.Size = new System.Drawing.Size(118, 20);
            this.txtDataUrCzRo.TabIndex = 22;
            this.txtDataUrCzRo.TabStop = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(254, 126);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(123, 13);
            this.label10.TabIndex = 21;
            this.label10.Text = "Data ur. członka rodziny";
            // 
            // txtWiekCzRo
            // 
            this.txtWiekCzRo.BackColor = System.Drawing.Color.LightCyan;
            this.txtWiekCzRo.Location = new System.Drawing.Point(569, 123);
            this.txtWiekCzRo.Name = "txtWiekCzRo";
            this.txtWiekCzRo.ReadOnly = true;
            this.txtWiekCzRo.Size = new System.Drawing.Size(56, 20);
            this.txtWiekCzRo.TabIndex = 20;
            this.txtWiekCzRo.TabStop = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(531, 126);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(32, 13);
            this.label9.TabIndex = 19;
            this.label9.Text = "Wiek";
            // 
            // warunkiumowyPanel
            // 
            this.warunkiumowyPanel.AllowMessage_NieWskazanoUmowy = true;
            this.warunkiumowyPanel.Location = new System.Drawing.Point(12, 166);
            this.warunkiumowyPanel.Name = "warunkiumowyPanel";
            this.warunkiumowyPanel.Size = new System.Drawing.Size(613, 27);
            this.warunkiumowyPanel.TabIndex = 18;
            this.warunkiumowyPanel.TrybWyborUmowy = false;
            // 
            // lblRodzajUmowy
            // 
            this.lblRodzajUmowy.AutoSize = true;
            this.lblRodzajUmowy.Location = new System.Drawing.Point(12, 150);
            this.lblRodzajUmowy.Name = "lblRodzajUmowy";
            this.lblRodzajUmowy.Size = new System.Drawing.Size(84, 13);
            this.lblRodzajUmowy.TabIndex = 17;
            this.lblRodzajUmowy.Text = "Dotyczy umowy ";
            // 
            // txtPokrewienstwo
            // 
            this.txtPokrewienstwo.Location = new System.Drawing.Point(507, 88);
            this.txtPokrewienstwo.Name = "txtPokrewienstwo";
            this.txtPokrewienstwo.ReadOnly = true;
            this.txtPokrewienstwo.Size = new System.Drawing.Size(118, 20);
            this.txtPokrewienstwo.TabIndex = 16;
            this.txtPokrewienstwo.TabStop = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(421, 91);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(79, 13);
            this.label6.TabIndex = 15;
            this.label6.Text = "Pokrewieństwo";
            // 
            // txtPobytSzpitalDo
            // 
            this.txtPobytSzpitalDo.Location = new System.Drawing.Point(279, 88);
            this.txtPobytSzpitalDo.Name = "txtPobytSzpitalDo";
            this.txtPobytSzpitalDo.ReadOnly = true;
            this.txtPobytSzpitalDo.Size = new System.Drawing.Size(111, 20);
            this.txtPobytSzpitalDo.TabIndex = 14;
            this.txtPobytSzpitalDo.TabStop = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(254, 91);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(19, 13);
            this.label7.TabIndex = 13;
            this.label7.Text = "do";
            // 
            // txtPobytSzpitalOd
            // 
            this.txtPobytSzpitalOd.Location = new System.Drawing.Point(120, 88);
            this.txtPobytSzpitalOd.Name = "txtPobytSzpitalOd";
            this.txtPobytSzpitalOd.ReadOnly = true;
            this.txtPobytSzpitalOd.Size = new System.Drawing.Size(111, 20);
            this.txtPobytSzpitalOd.TabIndex = 12;
            this.txtPobytSzpitalOd.TabStop = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 91);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(98, 13);
            this.label8.TabIndex = 11;
            this.label8.Text = "Pobyt w szpitalu od";
            // 
            // txtKodChoroby
            // 
            this.txtKodChoroby.Location = new System.Drawing.Point(507, 53);
            this.txtKodChoroby.Name = "txtKodChoroby";
            this.txtKodChoroby.ReadOnly = true;
            this.txtKodChoroby.Size = new System.Drawing.Size(118, 20);
            this.txtKodChoroby.TabIndex = 10;
            this.txtKodChoroby.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(421, 56);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(67, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "Kod choroby";
            // 
            // txtOkrZwDo
            // 
            this.txtOkrZwDo.Location = new System.Drawing.Point(279, 53);
            this.txtOkrZwDo.Name = "txtOkrZwDo";
            this.txtOkrZwDo.ReadOnly = true;
            this.txtOkrZwDo.Size = new System.Drawing.Size(111, 20);
            this.txtOkrZwDo.TabIndex = 8;
            this.txtOkrZwDo.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(254, 56);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(19, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "do";
            // 
            // txtOkrZwOd
            // 
            this.txtOkrZwOd.Location = new System.Drawing.Point(120, 53);
            this.txtOkrZwOd.Name = "txtOkrZwOd";
            this.txtOkrZwOd.ReadOnly = true;
            this.txtOkrZwOd.Size = new System.Drawing.Size(111, 20);
            this.txtOkrZwOd.TabIndex = 6;
            this.txtOkrZwOd.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(102, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Okres zwolnienia od";
            // 
            // txtWiek
            // 
            this.txtWiek.Location = new System.Drawing.Point(569, 19);
            this.txtWiek.Name = "txtWiek";
            this.txtWiek.ReadOnly = true;
            this.txtWiek.Size = new System.Drawing.Size(56, 20);
            this.txtWiek.TabIndex = 4;
            this.txtWiek.TabStop = false;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(531, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Wiek";
            // 
            // txtPESEL
            // 
            this.txtPESEL.Location = new System.Drawing.Point(388, 19);
            this.txtPESEL.Name = "txtPESEL";
            this.txtPESEL.ReadOnly = true;
            this.txtPESEL.Size = new System.Drawing.Size(118, 20);
            this.txtPESEL.TabIndex = 2;
            this.txtPESEL.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(341, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "PESEL";
            // 
            // txtImieNazwisko
            // 
            this.txtImieNazwisko.Location = new System.Drawing.Point(12, 19);
            this.txtImieNazwisko.Name = "txtImieNazwisko";
            this.txtImieNazwisko.ReadOnly = true;
            this.txtImieNazwisko.Size = new System.Drawing.Size(309, 20);
            this.txtImieNazwisko.TabIndex = 0;
            this.txtImieNazwisko.TabStop = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 14);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(67, 13);
            this.label11.TabIndex = 18;
            this.label11.Text = "Typ absencji";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(93, 83);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(177, 13);
            this.label12.TabIndex = 24;
            this.label12.Text = "Data zakończenia ostatniej absencji";
            // 
            // txtDataZakonczOstAbs
            // 
            this.txtDataZakonczOstAbs.Location = new System.Drawing.Point(279, 80);
            this.txtDataZakonczOstAbs.Name = "txtDataZakonczOstAbs";
            this.txtDataZakonczOstAbs.ReadOnly = true;
            this.txtDataZakonczOstAbs.Size = new System.Drawing.Size(111, 20);
            this.txtDataZakonczOstAbs.TabIndex = 23;
            this.txtDataZakonczOstAbs.TabStop = false;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(421, 83);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(54, 13);
            this.label13.TabIndex = 23;
            this.label13.Text = "o symbolu";
            // 
            // txtDataZakonczOstAbsSymbol
            // 
            this.txtDataZakonczOstAbsSymbol.Location = new System.Drawing.Point(506, 80);
            this.txtDataZakonczOstAbsSymbol.Name = "txtDataZakonczOstAbsSymbol";
            this.txtDataZakonczOstAbsSymbol.ReadOnly = true;
            this.txtDataZakonczOstAbsSymbol.Size = new System.Drawing.Size(119, 20);
            this.txtDataZakonczOstAbsSymbol.TabIndex = 23;
            this.txtDataZakonczOstAbsSymbol.TabStop = false;
            // 
            // grbCzlonekRodziny
            // 
            this.grbCzlonekRodziny.Controls.Add(this.pskKodAbsencjiOpiekaNadChorymPonadLimit);
            this.grbCzlonekRodziny.Controls.Add(this.label21);
            this.grbCzlonekRodziny.Controls.Add(this.pskKodAbsencjiOpiekaNadChorym);
            this.grbCzlonekRodziny.Controls.Add(this.label18);
            this.grbCzlonekRodziny.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grbCzlonekRodziny.Location = new System.Drawing.Point(0, 471);
            this.grbCzlonekRodziny.Name = "grbCzlonekRodziny";
            this.grbCzlonekRodziny.Size = new System.Drawing.Size(639, 92);
            this.grbCzlonekRodziny.TabIndex = 25;
            this.grbCzlonekRodziny.TabStop = false;
            this.grbCzlonekRodziny.Text = "Kody absencji - choroba członka rodziny";
            // 
            // pskKodAbsencjiOpiekaNadChorymPonadLimit
            // 
            this.pskKodAbsencjiOpiekaNadChorymPonadLimit._MaskaInfra = false;
            this.pskKodAbsencjiOpiekaNadChorymPonadLimit._NazwaPola = "Kod absencji z tytułu opieki nad chorym";
            this.pskKodAbsencjiOpiekaNadChorymPonadLimit.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.pskKodAbsencjiOpiekaNadChorymPonadLimit.CzlonPo = "";
            this.pskKodAbsencjiOpiekaNadChorymPonadLimit.CzlonPrzed = "";
            this.pskKodAbsencjiOpiekaNadChorymPonadLimit.EditMask = null;
            this.pskKodAbsencjiOpiekaNadChorymPonadLimit.EditorBackColor = System.Drawing.SystemColors.Window;
            this.pskKodAbsencjiOpiekaNadChorymPonadLimit.KlasaDziedzinowa = "Infra.GarmeTor.XSlSkPl";
            this.pskKodAbsencjiOpiekaNadChorymPonadLimit.Location = new System.Drawing.Point(279, 53);
            this.pskKodAbsencjiOpiekaNadChorymPonadLimit.MaxLength = 32767;
            this.pskKodAbsencjiOpiekaNadChorymPonadLimit.Name = "pskKodAbsencjiOpiekaNadChorymPonadLimit";
            this.pskKodAbsencjiOpiekaNadChorymPonadLimit.NullText = null;
            this.pskKodAbsencjiOpiekaNadChorymPonadLimit.PlikDLL = "GarmeTor.dll";
            this.pskKodAbsencjiOpiekaNadChorymPonadLimit.Size = new System.Drawing.Size(346, 20);
            this.pskKodAbsencjiOpiekaNadChorymPonadLimit.StosunekDlugosci = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.pskKodAbsencjiOpiekaNadChorymPonadLimit.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskKodAbsencjiOpiekaNadChorymPonadLimit.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskKodAbsencjiOpiekaNadChorymPonadLimit.TabIndex = 29;
            this.pskKodAbsencjiOpiekaNadChorymPonadLimit.Wartosc = null;
            this.pskKodAbsencjiOpiekaNadChorymPonadLimit.Wymagane = false;
            this.pskKodAbsencjiOpiekaNadChorymPonadLimit.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKodAbsencjiDoWysLimituRocz_OnSzukajClick);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(12, 60);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(248, 13);
            this.label21.TabIndex = 28;
            this.label21.Text = "Kod absencji z tytułu opieki nad chorym ponad limit";
            // 
            // pskKodAbsencjiOpiekaNadChorym
            // 
            this.pskKodAbsencjiOpiekaNadChorym._MaskaInfra = false;
            this.pskKodAbsencjiOpiekaNadChorym._NazwaPola = "Kod absencji z tytułu opieki nad chorym";
            this.pskKodAbsencjiOpiekaNadChorym.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.pskKodAbsencjiOpiekaNadChorym.CzlonPo = "";
            this.pskKodAbsencjiOpiekaNadChorym.CzlonPrzed = "";
            this.pskKodAbsencjiOpiekaNadChorym.EditMask = null;
            this.pskKodAbsencjiOpiekaNadChorym.EditorBackColor = System.Drawing.SystemColors.Window;
            this.pskKodAbsencjiOpiekaNadChorym.KlasaDziedzinowa = "Infra.GarmeTor.XSlSkPl";
            this.pskKodAbsencjiOpiekaNadChorym.Location = new System.Drawing.Point(279, 20);
            this.pskKodAbsencjiOpiekaNadChorym.MaxLength = 32767;
            this.pskKodAbsencjiOpiekaNadChorym.Name = "pskKodAbsencjiOpiekaNadChorym";
            this.pskKodAbsencjiOpiekaNadChorym.NullText = null;
            this.pskKodAbsencjiOpiekaNadChorym.PlikDLL = "GarmeTor.dll";
            this.pskKodAbsencjiOpiekaNadChorym.Size = new System.Drawing.Size(346, 20);
            this.pskKodAbsencjiOpiekaNadChorym.StosunekDlugosci = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.pskKodAbsencjiOpiekaNadChorym.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskKodAbsencjiOpiekaNadChorym.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskKodAbsencjiOpiekaNadChorym.TabIndex = 27;
            this.pskKodAbsencjiOpiekaNadChorym.Tag = "pskKodAbsencjiOpiekaNadChorymPonadLimit";
            this.pskKodAbsencjiOpiekaNadChorym.Wartosc = null;
            this.pskKodAbsencjiOpiekaNadChorym.Wymagane = false;
            this.pskKodAbsencjiOpiekaNadChorym.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKodAbsencjiDoWysLimituRocz_OnSzukajClick);
            this.pskKodAbsencjiOpiekaNadChorym.OnTextChange += new Infra.Formy.TextChange(this.pskKodAbsencjiDoWysLimituRocz_OnTextChange);
            this.pskKodAbsencjiOpiekaNadChorym._CustomValidation += new Infra.Formy.ValidateControl(this.pskKodAbsencjiDoWysLimituRocz__CustomValidation);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(12, 27);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(195, 13);
            this.label18.TabIndex = 23;
            this.label18.Text = "Kod absencji z tytułu opieki nad chorym";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 563);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(639, 33);
            this.panel1.TabIndex = 26;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Image = global::Infra.KP.Properties.Resources.button_OK;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.Location = new System.Drawing.Point(480, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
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
            this.btnAnuluj.Location = new System.Drawing.Point(561, 6);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 4;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            // 
            // grbPracownik
            // 
            this.grbPracownik.Controls.Add(this.pskKodAbsencjiChorobPoWyczLimiSzpital);
            this.grbPracownik.Controls.Add(this.pskKodAbsencjiChorobPoWyczLimi);
            this.grbPracownik.Controls.Add(this.pskKodAbsencjiWysLimSzpital);
            this.grbPracownik.Controls.Add(this.pskKodAbsencjiDoWysLimituRocz);
            this.grbPracownik.Controls.Add(this.label17);
            this.grbPracownik.Controls.Add(this.label16);
            this.grbPracownik.Controls.Add(this.label15);
            this.grbPracownik.Controls.Add(this.label14);
            this.grbPracownik.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grbPracownik.Location = new System.Drawing.Point(0, 311);
            this.grbPracownik.Name = "grbPracownik";
            this.grbPracownik.Size = new System.Drawing.Size(639, 160);
            this.grbPracownik.TabIndex = 27;
            this.grbPracownik.TabStop = false;
            this.grbPracownik.Text = "Kody absencji - choroba pracownika";
            // 
            // pskKodAbsencjiChorobPoWyczLimiSzpital
            // 
            this.pskKodAbsencjiChorobPoWyczLimiSzpital._MaskaInfra = false;
            this.pskKodAbsencjiChorobPoWyczLimiSzpital._NazwaPola = "Kod absencji po wyczerpaniu limitu - szpital";
            this.pskKodAbsencjiChorobPoWyczLimiSzpital.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.pskKodAbsencjiChorobPoWyczLimiSzpital.CzlonPo = "";
            this.pskKodAbsencjiChorobPoWyczLimiSzpital.CzlonPrzed = "";
            this.pskKodAbsencjiChorobPoWyczLimiSzpital.EditMask = null;
            this.pskKodAbsencjiChorobPoWyczLimiSzpital.EditorBackColor = System.Drawing.SystemColors.Window;
            this.pskKodAbsencjiChorobPoWyczLimiSzpital.KlasaDziedzinowa = "Infra.GarmeTor.XSlSkPl";
            this.pskKodAbsencjiChorobPoWyczLimiSzpital.Location = new System.Drawing.Point(279, 126);
            this.pskKodAbsencjiChorobPoWyczLimiSzpital.MaxLength = 32767;
            this.pskKodAbsencjiChorobPoWyczLimiSzpital.Name = "pskKodAbsencjiChorobPoWyczLimiSzpital";
            this.pskKodAbsencjiChorobPoWyczLimiSzpital.NullText = null;
            this.pskKodAbsencjiChorobPoWyczLimiSzpital.PlikDLL = "GarmeTor.dll";
            this.pskKodAbsencjiChorobPoWyczLimiSzpital.Size = new System.Drawing.Size(346, 20);
            this.pskKodAbsencjiChorobPoWyczLimiSzpital.StosunekDlugosci = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.pskKodAbsencjiChorobPoWyczLimiSzpital.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskKodAbsencjiChorobPoWyczLimiSzpital.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskKodAbsencjiChorobPoWyczLimiSzpital.TabIndex = 26;
            this.pskKodAbsencjiChorobPoWyczLimiSzpital.Wartosc = null;
            this.pskKodAbsencjiChorobPoWyczLimiSzpital.Wymagane = false;
            this.pskKodAbsencjiChorobPoWyczLimiSzpital.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKodAbsencjiDoWysLimituRocz_OnSzukajClick);
            this.pskKodAbsencjiChorobPoWyczLimiSzpital._CustomValidation += new Infra.Formy.ValidateControl(this.pskKodAbsencjiDoWysLimituRocz__CustomValidation);
            // 
            // pskKodAbsencjiChorobPoWyczLimi
            // 
            this.pskKodAbsencjiChorobPoWyczLimi._MaskaInfra = false;
            this.pskKodAbsencjiChorobPoWyczLimi._NazwaPola = "Kod absencji chorobowej po wyczerpaniu limitu";
            this.pskKodAbsencjiChorobPoWyczLimi.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.pskKodAbsencjiChorobPoWyczLimi.CzlonPo = "";
            this.pskKodAbsencjiChorobPoWyczLimi.CzlonPrzed = "";
            this.pskKodAbsencjiChorobPoWyczLimi.EditMask = null;
            this.pskKodAbsencjiChorobPoWyczLimi.EditorBackColor = System.Drawing.SystemColors.Window;
            this.pskKodAbsencjiChorobPoWyczLimi.KlasaDziedzinowa = "Infra.GarmeTor.XSlSkPl";
            this.pskKodAbsencjiChorobPoWyczLimi.Location = new System.Drawing.Point(279, 91);
            this.pskKodAbsencjiChorobPoWyczLimi.MaxLength = 32767;
            this.pskKodAbsencjiChorobPoWyczLimi.Name = "pskKodAbsencjiChorobPoWyczLimi";
            this.pskKodAbsencjiChorobPoWyczLimi.NullText = null;
            this.pskKodAbsencjiChorobPoWyczLimi.PlikDLL = "GarmeTor.dll";
            this.pskKodAbsencjiChorobPoWyczLimi.Size = new System.Drawing.Size(346, 20);
            this.pskKodAbsencjiChorobPoWyczLimi.StosunekDlugosci = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.pskKodAbsencjiChorobPoWyczLimi.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskKodAbsencjiChorobPoWyczLimi.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskKodAbsencjiChorobPoWyczLimi.TabIndex = 25;
            this.pskKodAbsencjiChorobPoWyczLimi.Wartosc = null;
            this.pskKodAbsencjiChorobPoWyczLimi.Wymagane = false;
            this.pskKodAbsencjiChorobPoWyczLimi.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKodAbsencjiDoWysLimituRocz_OnSzukajClick);
            this.pskKodAbsencjiChorobPoWyczLimi._CustomValidation += new Infra.Formy.ValidateControl(this.pskKodAbsencjiDoWysLimituRocz__CustomValidation);
            // 
            // pskKodAbsencjiWysLimSzpital
            // 
            this.pskKodAbsencjiWysLimSzpital._MaskaInfra = false;
            this.pskKodAbsencjiWysLimSzpital._NazwaPola = "Kod absencji do wysokości limitu - szpital";
            this.pskKodAbsencjiWysLimSzpital.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.pskKodAbsencjiWysLimSzpital.CzlonPo = "";
            this.pskKodAbsencjiWysLimSzpital.CzlonPrzed = "";
            this.pskKodAbsencjiWysLimSzpital.EditMask = null;
            this.pskKodAbsencjiWysLimSzpital.EditorBackColor = System.Drawing.SystemColors.Window;
            this.pskKodAbsencjiWysLimSzpital.KlasaDziedzinowa = "Infra.GarmeTor.XSlSkPl";
            this.pskKodAbsencjiWysLimSzpital.Location = new System.Drawing.Point(279, 56);
            this.pskKodAbsencjiWysLimSzpital.MaxLength = 32767;
            this.pskKodAbsencjiWysLimSzpital.Name = "pskKodAbsencjiWysLimSzpital";
            this.pskKodAbsencjiWysLimSzpital.NullText = null;
            this.pskKodAbsencjiWysLimSzpital.PlikDLL = "GarmeTor.dll";
            this.pskKodAbsencjiWysLimSzpital.Size = new System.Drawing.Size(346, 20);
            this.pskKodAbsencjiWysLimSzpital.StosunekDlugosci = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.pskKodAbsencjiWysLimSzpital.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskKodAbsencjiWysLimSzpital.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskKodAbsencjiWysLimSzpital.TabIndex = 24;
            this.pskKodAbsencjiWysLimSzpital.Tag = "pskKodAbsencjiChorobPoWyczLimiSzpital";
            this.pskKodAbsencjiWysLimSzpital.Wartosc = null;
            this.pskKodAbsencjiWysLimSzpital.Wymagane = false;
            this.pskKodAbsencjiWysLimSzpital.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKodAbsencjiDoWysLimituRocz_OnSzukajClick);
            this.pskKodAbsencjiWysLimSzpital.OnTextChange += new Infra.Formy.TextChange(this.pskKodAbsencjiDoWysLimituRocz_OnTextChange);
            this.pskKodAbsencjiWysLimSzpital._CustomValidation += new Infra.Formy.ValidateControl(this.pskKodAbsencjiDoWysLimituRocz__CustomValidation);
            // 
            // pskKodAbsencjiDoWysLimituRocz
            // 
            this.pskKodAbsencjiDoWysLimituRocz._MaskaInfra = false;
            this.pskKodAbsencjiDoWysLimituRocz._NazwaPola = "Kod absencji do wysokości limitu rocznego";
            this.pskKodAbsencjiDoWysLimituRocz.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.pskKodAbsencjiDoWysLimituRocz.CzlonPo = "";
            this.pskKodAbsencjiDoWysLimituRocz.CzlonPrzed = "";
            this.pskKodAbsencjiDoWysLimituRocz.EditMask = null;
            this.pskKodAbsencjiDoWysLimituRocz.EditorBackColor = System.Drawing.SystemColors.Window;
            this.pskKodAbsencjiDoWysLimituRocz.KlasaDziedzinowa = "Infra.GarmeTor.XSlSkPl";
            this.pskKodAbsencjiDoWysLimituRocz.Location = new System.Drawing.Point(279, 21);
            this.pskKodAbsencjiDoWysLimituRocz.MaxLength = 32767;
            this.pskKodAbsencjiDoWysLimituRocz.Name = "pskKodAbsencjiDoWysLimituRocz";
            this.pskKodAbsencjiDoWysLimituRocz.NullText = null;
            this.pskKodAbsencjiDoWysLimituRocz.PlikDLL = "GarmeTor.dll";
            this.pskKodAbsencjiDoWysLimituRocz.Size = new System.Drawing.Size(346, 20);
            this.pskKodAbsencjiDoWysLimituRocz.StosunekDlugosci = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.pskKodAbsencjiDoWysLimituRocz.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskKodAbsencjiDoWysLimituRocz.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskKodAbsencjiDoWysLimituRocz.TabIndex = 23;
            this.pskKodAbsencjiDoWysLimituRocz.Tag = "pskKodAbsencjiChorobPoWyczLimi";
            this.pskKodAbsencjiDoWysLimituRocz.Wartosc = null;
            this.pskKodAbsencjiDoWysLimituRocz.Wymagane = false;
            this.pskKodAbsencjiDoWysLimituRocz.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKodAbsencjiDoWysLimituRocz_OnSzukajClick);
            this.pskKodAbsencjiDoWysLimituRocz.OnTextChange += new Infra.Formy.TextChange(this.pskKodAbsencjiDoWysLimituRocz_OnTextChange);
            this.pskKodAbsencjiDoWysLimituRocz._CustomValidation += new Infra.Formy.ValidateControl(this.pskKodAbsencjiDoWysLimituRocz__CustomValidation);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(12, 133);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(209, 13);
            this.label17.TabIndex = 22;
            this.label17.Text = "Kod absencji po wyczerpaniu limitu - szpital";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(12, 98);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(229, 13);
            this.label16.TabIndex = 21;
            this.label16.Text = "Kod absencji chorobowej po wyczerpaniu limitu";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(12, 63);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(199, 13);
            this.label15.TabIndex = 20;
            this.label15.Text = "Kod absencji do wysokości limitu - szpital";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(12, 28);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(208, 13);
            this.label14.TabIndex = 19;
            this.label14.Text = "Kod absencji do wysokości limitu rocznego";
            // 
            // txtLimitRocznyDniWykorzystany
            // 
            this.txtLimitRocznyDniWykorzystany.Location = new System.Drawing.Point(506, 44);
            this.txtLimitRocznyDniWykorzystany.Name = "txtLimitRocznyDniWykorzystany";
            this.txtLimitRocznyDniWykorzystany.ReadOnly = true;
            this.txtLimitRocznyDniWykorzystany.Size = new System.Drawing.Size(119, 20);
            this.txtLimitRocznyDniWykorzystany.TabIndex = 29;
            this.txtLimitRocznyDniWykorzystany.TabStop = false;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(421, 47);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(73, 13);
            this.label19.TabIndex = 30;
            this.label19.Text = "Wykorzystany";
            // 
            // txtLimitRocznyDni
            // 
            this.txtLimitRocznyDni.Location = new System.Drawing.Point(279, 44);
            this.txtLimitRocznyDni.Name = "txtLimitRocznyDni";
            this.txtLimitRocznyDni.ReadOnly = true;
            this.txtLimitRocznyDni.Size = new System.Drawing.Size(111, 20);
            this.txtLimitRocznyDni.TabIndex = 31;
            this.txtLimitRocznyDni.TabStop = false;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(185, 47);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(85, 13);
            this.label20.TabIndex = 32;
            this.label20.Text = "Limit roczny - dni";
            // 
            // pskTypAbsencji
            // 
            this.pskTypAbsencji._MaskaInfra = false;
            this.pskTypAbsencji._NazwaPola = "Typ absencji";
            this.pskTypAbsencji.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.pskTypAbsencji.CzlonPo = "";
            this.pskTypAbsencji.CzlonPrzed = "A";
            this.pskTypAbsencji.EditMask = null;
            this.pskTypAbsencji.EditorBackColor = System.Drawing.SystemColors.Window;
            this.pskTypAbsencji.KlasaDziedzinowa = "Infra.GarmeTor.KPSlTypSkPl";
            this.pskTypAbsencji.Location = new System.Drawing.Point(120, 10);
            this.pskTypAbsencji.MaxLength = 32767;
            this.pskTypAbsencji.Name = "pskTypAbsencji";
            this.pskTypAbsencji.NullText = null;
            this.pskTypAbsencji.PlikDLL = "GarmeTor.dll";
            this.pskTypAbsencji.Size = new System.Drawing.Size(505, 20);
            this.pskTypAbsencji.StosunekDlugosci = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.pskTypAbsencji.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskTypAbsencji.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskTypAbsencji.TabIndex = 28;
            this.pskTypAbsencji.Wartosc = null;
            this.pskTypAbsencji.OnSzukajClick += new Infra.Formy.Szukaj(this.pskTypAbsencji_OnSzukajClick);
            this.pskTypAbsencji._CustomValidation += new Infra.Formy.ValidateControl(this.prostySlownikKontrolka6__CustomValidation);
            // 
            // pnlTyp
            // 
            this.pnlTyp.Controls.Add(this.label11);
            this.pnlTyp.Controls.Add(this.txtLimitRocznyDniWykorzystany);
            this.pnlTyp.Controls.Add(this.label12);
            this.pnlTyp.Controls.Add(this.label19);
            this.pnlTyp.Controls.Add(this.txtDataZakonczOstAbs);
            this.pnlTyp.Controls.Add(this.txtLimitRocznyDni);
            this.pnlTyp.Controls.Add(this.label13);
            this.pnlTyp.Controls.Add(this.label20);
            this.pnlTyp.Controls.Add(this.txtDataZakonczOstAbsSymbol);
            this.pnlTyp.Controls.Add(this.pskTypAbsencji);
            this.pnlTyp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTyp.Location = new System.Drawing.Point(0, 199);
            this.pnlTyp.Name = "pnlTyp";
            this.pnlTyp.Size = new System.Drawing.Size(639, 112);
            this.pnlTyp.TabIndex = 33;
            // 
            // FrmEZLA_Kwalifikowanie
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(639, 596);
            this.ControlBox = false;
            this.Controls.Add(this.pnlTyp);
            this.Controls.Add(this.grbPracownik);
            this.Controls.Add(this.grbCzlonekRodziny);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmEZLA_Kwalifikowanie";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Kwalifikacja do rejestracji eZLA";
            this.Load += new System.EventHandler(this.FrmEZLA_Kwalifikowanie_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grbCzlonekRodziny.ResumeLayout(false);
            this.grbCzlonekRodziny.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.grbPracownik.ResumeLayout(false);
            this.grbPracownik.PerformLayout();
            this.pnlTyp.ResumeLayout(false);
            this.pnlTyp.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblRodzajUmowy;
        private System.Windows.Forms.TextBox txtPokrewienstwo;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtPobytSzpitalDo;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtPobytSzpitalOd;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtKodChoroby;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtOkrZwDo;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtOkrZwOd;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtWiek;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtPESEL;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtImieNazwisko;
        private Infra.KP.Komponent.KPZATR.WarunkiUmowyPanel warunkiumowyPanel;
        private System.Windows.Forms.TextBox txtDataUrCzRo;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtWiekCzRo;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtDataZakonczOstAbs;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtDataZakonczOstAbsSymbol;
        private System.Windows.Forms.GroupBox grbCzlonekRodziny;
        private Infra.Formy.ProstySlownikKontrolka pskKodAbsencjiOpiekaNadChorym;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox grbPracownik;
        private Infra.Formy.ProstySlownikKontrolka pskKodAbsencjiChorobPoWyczLimiSzpital;
        private Infra.Formy.ProstySlownikKontrolka pskKodAbsencjiChorobPoWyczLimi;
        private Infra.Formy.ProstySlownikKontrolka pskKodAbsencjiWysLimSzpital;
        private Infra.Formy.ProstySlownikKontrolka pskKodAbsencjiDoWysLimituRocz;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private Infra.Formy.ProstySlownikKontrolka pskTypAbsencji;
        private System.Windows.Forms.TextBox txtLimitRocznyDniWykorzystany;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txtLimitRocznyDni;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnAnuluj;
        private Infra.Formy.ProstySlownikKontrolka pskKodAbsencjiOpiekaNadChorymPonadLimit;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Panel pnlTyp;
    }
}
