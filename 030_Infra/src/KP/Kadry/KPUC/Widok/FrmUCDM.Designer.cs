namespace Infra.KP.Kadry.KPUC.Widok
{
    partial class FrmUCDM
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmUCDM));
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtNrUmowyWlasny = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.nudWyplata = new Infra.Formy.InfraNumericEdit();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.nudCoIleWyplata = new Infra.Formy.InfraNumericEdit();
            this.nudIloscRat = new Infra.Formy.InfraNumericEdit();
            this.rodz_um = new Infra.Formy.ProstySlownikKontrolka();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnPrzedmUmSzukaj = new System.Windows.Forms.Button();
            this.btnPrzedmUmDodaj = new System.Windows.Forms.Button();
            this.txt_przedmUC = new Infra.Formy.RequiredTextBox();
            this.txt_rok_nr = new System.Windows.Forms.TextBox();
            this.data_do = new Infra.Formy.InfraDateEdit();
            this.data_od = new Infra.Formy.InfraDateEdit();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dtpDataZawarciaUmowy = new Infra.Formy.InfraDateEdit();
            this.label13 = new System.Windows.Forms.Label();
            this.txtTypUmowy = new System.Windows.Forms.TextBox();
            this.txtStatus = new System.Windows.Forms.TextBox();
            this.chkEtat = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_NrEwid = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_NazIm = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.klaw_Anuluj = new System.Windows.Forms.Button();
            this.klaw_OK = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudWyplata)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCoIleWyplata)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudIloscRat)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.data_do)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.data_od)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDataZawarciaUmowy)).BeginInit();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.txtNrUmowyWlasny);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.groupBox3);
            this.panel1.Controls.Add(this.rodz_um);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.txt_rok_nr);
            this.panel1.Controls.Add(this.data_do);
            this.panel1.Controls.Add(this.data_od);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.txt_NrEwid);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.txt_NazIm);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(638, 411);
            this.panel1.TabIndex = 0;
            // 
            // txtNrUmowyWlasny
            // 
            this.txtNrUmowyWlasny.Location = new System.Drawing.Point(375, 97);
            this.txtNrUmowyWlasny.MaxLength = 15;
            this.txtNrUmowyWlasny.Name = "txtNrUmowyWlasny";
            this.txtNrUmowyWlasny.Size = new System.Drawing.Size(231, 20);
            this.txtNrUmowyWlasny.TabIndex = 12;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(261, 100);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(91, 13);
            this.label12.TabIndex = 11;
            this.label12.Text = "Nr umowy własny";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.nudWyplata);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.nudCoIleWyplata);
            this.groupBox3.Controls.Add(this.nudIloscRat);
            this.groupBox3.Location = new System.Drawing.Point(15, 304);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(606, 105);
            this.groupBox3.TabIndex = 15;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Informacje o wypłacie";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(240, 50);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(186, 13);
            this.label11.TabIndex = 4;
            this.label11.Text = "Przy umowie bezterminowej wpisz 999";
            // 
            // nudWyplata
            // 
            this.nudWyplata._CyfrPoPrzecinku = 0;
            this.nudWyplata._CyfrPrzedPrzecinkiem = 2;
            this.nudWyplata._KontrolujDlugosc = true;
            this.nudWyplata._NazwaPola = "Wypłata do dnia";
            this.nudWyplata.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.nudWyplata.DataType = typeof(int);
            this.nudWyplata.Location = new System.Drawing.Point(113, 20);
            this.nudWyplata.MaxLength = 2;
            this.nudWyplata.Name = "nudWyplata";
            this.nudWyplata.Size = new System.Drawing.Size(114, 20);
            this.nudWyplata.TabIndex = 1;
            this.nudWyplata.Tag = null;
            this.nudWyplata._CustomValidation += new Infra.Formy.ValidateControl(this.nudWyplata__CustomValidation);
            this.nudWyplata.TextChanged += new System.EventHandler(this.nudWyplata_TextChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 23);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(86, 13);
            this.label10.TabIndex = 0;
            this.label10.Text = "Wypłata do dnia";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 50);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(44, 13);
            this.label9.TabIndex = 2;
            this.label9.Text = "Ilość rat";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 78);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(99, 13);
            this.label6.TabIndex = 5;
            this.label6.Text = "Co ile m-cy wypłata";
            // 
            // nudCoIleWyplata
            // 
            this.nudCoIleWyplata._CyfrPoPrzecinku = 0;
            this.nudCoIleWyplata._CyfrPrzedPrzecinkiem = 2;
            this.nudCoIleWyplata._KontrolujDlugosc = true;
            this.nudCoIleWyplata._NazwaPola = "Co ile m-cy wypłata";
            this.nudCoIleWyplata.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
            this.nudCoIleWyplata.DataType = typeof(int);
            this.nudCoIleWyplata.Location = new System.Drawing.Point(113, 75);
            this.nudCoIleWyplata.Name = "nudCoIleWyplata";
            this.nudCoIleWyplata.Size = new System.Drawing.Size(114, 20);
            this.nudCoIleWyplata.TabIndex = 6;
            this.nudCoIleWyplata.Tag = null;
            this.nudCoIleWyplata._CustomValidation += new Infra.Formy.ValidateControl(this.nudCoIleWyplata__CustomValidation);
            // 
            // nudIloscRat
            // 
            this.nudIloscRat._CyfrPoPrzecinku = 0;
            this.nudIloscRat._CyfrPrzedPrzecinkiem = 3;
            this.nudIloscRat._KontrolujDlugosc = true;
            this.nudIloscRat._NazwaPola = "Ilość rat";
            this.nudIloscRat.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage2")));
            this.nudIloscRat.DataType = typeof(int);
            this.nudIloscRat.Location = new System.Drawing.Point(113, 47);
            this.nudIloscRat.Name = "nudIloscRat";
            this.nudIloscRat.Size = new System.Drawing.Size(114, 20);
            this.nudIloscRat.TabIndex = 3;
            this.nudIloscRat.Tag = null;
            this.nudIloscRat._CustomValidation += new Infra.Formy.ValidateControl(this.nudIloscRat__CustomValidation);
            // 
            // rodz_um
            // 
            this.rodz_um._MaskaInfra = false;
            this.rodz_um._NazwaPola = "Rodzaj umowy";
            this.rodz_um.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.rodz_um.CzlonPo = "";
            this.rodz_um.CzlonPrzed = "";
            this.rodz_um.EditMask = null;
            this.rodz_um.KlasaDziedzinowa = "Infra.KP.Slowniki.KPSlUmowy";
            this.rodz_um.Location = new System.Drawing.Point(106, 40);
            this.rodz_um.MaxLength = 32767;
            this.rodz_um.Name = "rodz_um";
            this.rodz_um.NullText = null;
            this.rodz_um.PlikDLL = "kpnet.dll";
            this.rodz_um.Size = new System.Drawing.Size(500, 20);
            this.rodz_um.StosunekDlugosci = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.rodz_um.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.rodz_um.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.rodz_um.TabIndex = 4;
            this.rodz_um.Wartosc = null;
            this.rodz_um.OnSzukajClick += new Infra.Formy.Szukaj(this.prostySlownikKontrolka1_OnSzukajClick);
            this.rodz_um.OnTextChange += new Infra.Formy.TextChange(this.rodz_um_OnTextChange);
            this.rodz_um._CustomValidation += new Infra.Formy.ValidateControl(this.rodz_um__CustomValidation);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnPrzedmUmSzukaj);
            this.groupBox2.Controls.Add(this.btnPrzedmUmDodaj);
            this.groupBox2.Controls.Add(this.txt_przedmUC);
            this.groupBox2.Location = new System.Drawing.Point(15, 239);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(606, 65);
            this.groupBox2.TabIndex = 14;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Przedmiot umowy";
            // 
            // btnPrzedmUmSzukaj
            // 
            this.btnPrzedmUmSzukaj.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnPrzedmUmSzukaj.Location = new System.Drawing.Point(580, 17);
            this.btnPrzedmUmSzukaj.Name = "btnPrzedmUmSzukaj";
            this.btnPrzedmUmSzukaj.Size = new System.Drawing.Size(26, 20);
            this.btnPrzedmUmSzukaj.TabIndex = 1;
            this.btnPrzedmUmSzukaj.TabStop = false;
            this.btnPrzedmUmSzukaj.Text = "F5";
            this.btnPrzedmUmSzukaj.UseVisualStyleBackColor = true;
            this.btnPrzedmUmSzukaj.Click += new System.EventHandler(this.Przedm_Um_SzukajClick);
            // 
            // btnPrzedmUmDodaj
            // 
            this.btnPrzedmUmDodaj.Image = ((System.Drawing.Image)(resources.GetObject("btnPrzedmUmDodaj.Image")));
            this.btnPrzedmUmDodaj.Location = new System.Drawing.Point(580, 36);
            this.btnPrzedmUmDodaj.Name = "btnPrzedmUmDodaj";
            this.btnPrzedmUmDodaj.Size = new System.Drawing.Size(26, 20);
            this.btnPrzedmUmDodaj.TabIndex = 2;
            this.btnPrzedmUmDodaj.UseVisualStyleBackColor = true;
            this.btnPrzedmUmDodaj.Click += new System.EventHandler(this.Przedm_Um_DodajClick);
            // 
            // txt_przedmUC
            // 
            this.txt_przedmUC._NazwaPola = "Przedmiot umowy";
            this.txt_przedmUC.Location = new System.Drawing.Point(6, 17);
            this.txt_przedmUC.Multiline = true;
            this.txt_przedmUC.Name = "txt_przedmUC";
            this.txt_przedmUC.Size = new System.Drawing.Size(551, 39);
            this.txt_przedmUC.TabIndex = 0;
            this.txt_przedmUC.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_przedmUC_KeyDown);
            // 
            // txt_rok_nr
            // 
            this.txt_rok_nr.Enabled = false;
            this.txt_rok_nr.Location = new System.Drawing.Point(106, 97);
            this.txt_rok_nr.Name = "txt_rok_nr";
            this.txt_rok_nr.Size = new System.Drawing.Size(136, 20);
            this.txt_rok_nr.TabIndex = 10;
            // 
            // data_do
            // 
            this.data_do._NazwaPola = "Okres umowy do";
            this.data_do._Wymagane = false;
            this.data_do.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage3")));
            this.data_do.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
            this.data_do.Calendar.UIStrings.Content = new string[] {
            "&Clear:&Wyczyść",
            "&Today:&Dziś"};
            this.data_do.EmptyAsNull = true;
            this.data_do.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.data_do.Location = new System.Drawing.Point(286, 68);
            this.data_do.Name = "data_do";
            this.data_do.Size = new System.Drawing.Size(129, 20);
            this.data_do.TabIndex = 8;
            this.data_do.Tag = null;
            this.data_do._CustomValidation += new Infra.Formy.ValidateControl(this.data_do__CustomValidation);
            this.data_do.ValueChanged += new System.EventHandler(this.data_do_ValueChanged);
            // 
            // data_od
            // 
            this.data_od._NazwaPola = "Okres umowy od";
            this.data_od._Wymagane = true;
            this.data_od.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage4")));
            this.data_od.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage1")));
            this.data_od.Calendar.UIStrings.Content = new string[] {
            "&Clear:&Wyczyść",
            "&Today:&Dziś"};
            this.data_od.EmptyAsNull = true;
            this.data_od.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.data_od.Location = new System.Drawing.Point(106, 68);
            this.data_od.Name = "data_od";
            this.data_od.Size = new System.Drawing.Size(136, 20);
            this.data_od.TabIndex = 6;
            this.data_od.Tag = null;
            this.data_od._CustomValidation += new Infra.Formy.ValidateControl(this.data_od__CustomValidation);
            this.data_od.ValueChanged += new System.EventHandler(this.data_od_ValueChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dtpDataZawarciaUmowy);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.txtTypUmowy);
            this.groupBox1.Controls.Add(this.txtStatus);
            this.groupBox1.Controls.Add(this.chkEtat);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Location = new System.Drawing.Point(15, 124);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(606, 113);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Dodatkowe informacje";
            // 
            // dtpDataZawarciaUmowy
            // 
            this.dtpDataZawarciaUmowy._NazwaPola = "Okres umowy od";
            this.dtpDataZawarciaUmowy._Wymagane = false;
            this.dtpDataZawarciaUmowy.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage5")));
            this.dtpDataZawarciaUmowy.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage2")));
            this.dtpDataZawarciaUmowy.Calendar.UIStrings.Content = new string[] {
            "&Clear:&Wyczyść",
            "&Today:&Dziś"};
            this.dtpDataZawarciaUmowy.EmptyAsNull = true;
            this.dtpDataZawarciaUmowy.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.dtpDataZawarciaUmowy.Location = new System.Drawing.Point(287, 20);
            this.dtpDataZawarciaUmowy.Name = "dtpDataZawarciaUmowy";
            this.dtpDataZawarciaUmowy.Size = new System.Drawing.Size(113, 20);
            this.dtpDataZawarciaUmowy.TabIndex = 8;
            this.dtpDataZawarciaUmowy.Tag = null;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(9, 23);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(251, 13);
            this.label13.TabIndex = 7;
            this.label13.Text = "Data zawarcia umowy (jeśli inna niż data umowy od)";
            // 
            // txtTypUmowy
            // 
            this.txtTypUmowy.Location = new System.Drawing.Point(76, 48);
            this.txtTypUmowy.Name = "txtTypUmowy";
            this.txtTypUmowy.ReadOnly = true;
            this.txtTypUmowy.Size = new System.Drawing.Size(151, 20);
            this.txtTypUmowy.TabIndex = 1;
            this.txtTypUmowy.TabStop = false;
            // 
            // txtStatus
            // 
            this.txtStatus.Location = new System.Drawing.Point(287, 79);
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.ReadOnly = true;
            this.txtStatus.Size = new System.Drawing.Size(304, 20);
            this.txtStatus.TabIndex = 4;
            this.txtStatus.TabStop = false;
            this.txtStatus.TextChanged += new System.EventHandler(this.txtStatus_TextChanged);
            // 
            // chkEtat
            // 
            this.chkEtat.AutoSize = true;
            this.chkEtat.Enabled = false;
            this.chkEtat.Location = new System.Drawing.Point(287, 50);
            this.chkEtat.Name = "chkEtat";
            this.chkEtat.Size = new System.Drawing.Size(66, 17);
            this.chkEtat.TabIndex = 2;
            this.chkEtat.TabStop = false;
            this.chkEtat.Text = "Jest etat";
            this.chkEtat.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 83);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(255, 13);
            this.label8.TabIndex = 3;
            this.label8.Text = "Status zatrudnionego wynikający z zawartych umów:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 51);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(64, 13);
            this.label7.TabIndex = 0;
            this.label7.Text = "Typ umowy:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 100);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(80, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "Rok/nr umowy:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(264, 71);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(19, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "do";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 71);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(86, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Okres umowy od";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(79, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Rodzaj umowy:";
            // 
            // txt_NrEwid
            // 
            this.txt_NrEwid.Enabled = false;
            this.txt_NrEwid.Location = new System.Drawing.Point(506, 11);
            this.txt_NrEwid.Name = "txt_NrEwid";
            this.txt_NrEwid.Size = new System.Drawing.Size(100, 20);
            this.txt_NrEwid.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(418, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(82, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Nr ewidencyjny:";
            // 
            // txt_NazIm
            // 
            this.txt_NazIm.Enabled = false;
            this.txt_NazIm.Location = new System.Drawing.Point(12, 12);
            this.txt_NazIm.Name = "txt_NazIm";
            this.txt_NazIm.Size = new System.Drawing.Size(390, 20);
            this.txt_NazIm.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.infraFormExtender1);
            this.panel2.Controls.Add(this.klaw_Anuluj);
            this.panel2.Controls.Add(this.klaw_OK);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 411);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(638, 39);
            this.panel2.TabIndex = 1;
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Location = new System.Drawing.Point(15, 15);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 0;
            this.infraFormExtender1.TabStop = false;
            // 
            // klaw_Anuluj
            // 
            this.klaw_Anuluj.Image = global::Infra.KP.Properties.Resources.button_Anuluj;
            this.klaw_Anuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.klaw_Anuluj.Location = new System.Drawing.Point(553, 8);
            this.klaw_Anuluj.Name = "klaw_Anuluj";
            this.klaw_Anuluj.Size = new System.Drawing.Size(75, 23);
            this.klaw_Anuluj.TabIndex = 2;
            this.klaw_Anuluj.Text = "&Anuluj";
            this.klaw_Anuluj.UseVisualStyleBackColor = true;
            this.klaw_Anuluj.Click += new System.EventHandler(this.klaw_Anuluj_Click);
            // 
            // klaw_OK
            // 
            this.klaw_OK.Image = global::Infra.KP.Properties.Resources.button_OK;
            this.klaw_OK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.klaw_OK.Location = new System.Drawing.Point(472, 8);
            this.klaw_OK.Name = "klaw_OK";
            this.klaw_OK.Size = new System.Drawing.Size(75, 23);
            this.klaw_OK.TabIndex = 1;
            this.klaw_OK.Text = "&OK";
            this.klaw_OK.UseVisualStyleBackColor = true;
            this.klaw_OK.Click += new System.EventHandler(this.klaw_OK_Click);
            // 
            // FrmUCDM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(638, 450);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panel2);
            this.Name = "FrmUCDM";
            this.Text = "Umowa cywilnoprawna - ";
            this.Load += new System.EventHandler(this.FrmUCDM_Load);
            this.Shown += new System.EventHandler(this.FrmUCDM_Shown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudWyplata)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudCoIleWyplata)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudIloscRat)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.data_do)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.data_od)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDataZawarciaUmowy)).EndInit();
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox txt_NazIm;
        private System.Windows.Forms.TextBox txt_NrEwid;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label8;
        private Infra.Formy.InfraDateEdit data_od;
        private Infra.Formy.InfraDateEdit data_do;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txt_rok_nr;
        private Infra.Formy.RequiredTextBox txt_przedmUC;
        private System.Windows.Forms.TextBox txtStatus;
        private System.Windows.Forms.CheckBox chkEtat;
        private System.Windows.Forms.Button klaw_OK;
        private System.Windows.Forms.Button klaw_Anuluj;
        private Infra.Formy.InfraFormExtender infraFormExtender1;
        private System.Windows.Forms.Button btnPrzedmUmSzukaj;
        private System.Windows.Forms.Button btnPrzedmUmDodaj;
        private Infra.Formy.ProstySlownikKontrolka rodz_um;
        private System.Windows.Forms.TextBox txtTypUmowy;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label6;
        private Infra.Formy.InfraNumericEdit nudCoIleWyplata;
        private Infra.Formy.InfraNumericEdit nudIloscRat;
        private Infra.Formy.InfraNumericEdit nudWyplata;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtNrUmowyWlasny;
        private System.Windows.Forms.Label label12;
        private Infra.Formy.InfraDateEdit dtpDataZawarciaUmowy;
        private System.Windows.Forms.Label label13;
    }
}
