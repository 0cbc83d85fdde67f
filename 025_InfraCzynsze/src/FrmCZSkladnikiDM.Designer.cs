namespace Infra.Czynsze
{
    partial class FrmCZSkladnikiDM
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
            this.btnOK = new System.Windows.Forms.Button();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.cbxTypSkladnika = new System.Windows.Forms.ComboBox();
            this.label27 = new System.Windows.Forms.Label();
            this.cbxDrukNaFakt = new System.Windows.Forms.CheckBox();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tbxKodSkladnika = new Infra.Formy.InfraTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbxNazwa = new Infra.Formy.InfraTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.dsCZCennikiNazwy = new Infra.Czynsze.DSCZCennikiNazwy();
            this.bdsCZCennikiNazwy = new System.Windows.Forms.BindingSource(this.components);
            this.cbxCZCennikiNazwy = new System.Windows.Forms.ComboBox();
            this.cbxRodzajRozrachunku = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbxRodzajNaleznosci = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.cbxGrupaFaktury = new System.Windows.Forms.ComboBox();
            this.bdsGrupaFakt = new System.Windows.Forms.BindingSource(this.components);
            this.dsczGrupySkladnikow = new Infra.Czynsze.DSCZGrupySkladnikow();
            this.cbxGrupaZawiadom = new System.Windows.Forms.ComboBox();
            this.bdsGrupaZawiad = new System.Windows.Forms.BindingSource(this.components);
            this.label8 = new System.Windows.Forms.Label();
            this.cbxGrupaKosztow = new System.Windows.Forms.ComboBox();
            this.bdsGrupaKoszt = new System.Windows.Forms.BindingSource(this.components);
            this.label18 = new System.Windows.Forms.Label();
            this.clbTypyLokali = new System.Windows.Forms.CheckedListBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dsczSkladniki = new Infra.Czynsze.DSCZSkladniki();
            this.clbKodyBudynkow = new System.Windows.Forms.CheckedListBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.clbStrefy = new System.Windows.Forms.CheckedListBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tbxSWW = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbxPKWiU = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cbxPozVAT = new System.Windows.Forms.ComboBox();
            this.bdsXTabVAT = new System.Windows.Forms.BindingSource(this.components);
            this.dsxTabVat = new Infra.GarmeTor.DSXTabVat();
            this.label13 = new System.Windows.Forms.Label();
            this.rbnVATNetto = new System.Windows.Forms.RadioButton();
            this.rbnVATBrutto = new System.Windows.Forms.RadioButton();
            this.tbxJm = new Infra.Formy.InfraTextBox();
            this.cbxAlgorytm = new System.Windows.Forms.ComboBox();
            this.bdsAlgorytmy = new System.Windows.Forms.BindingSource(this.components);
            this.label14 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbxKodSkladnika)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxNazwa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsCZCennikiNazwy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsCZCennikiNazwy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsGrupaFakt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsczGrupySkladnikow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsGrupaZawiad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsGrupaKoszt)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dsczSkladniki)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bdsXTabVAT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsxTabVat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxJm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsAlgorytmy)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(510, 15);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 31;
            this.btnOK.Text = "&O.K.";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.infraFormExtender1.Location = new System.Drawing.Point(3, 15);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 50;
            this.infraFormExtender1.TabStop = false;
            // 
            // cbxTypSkladnika
            // 
            this.cbxTypSkladnika.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTypSkladnika.FormattingEnabled = true;
            this.cbxTypSkladnika.Location = new System.Drawing.Point(417, 9);
            this.cbxTypSkladnika.Name = "cbxTypSkladnika";
            this.cbxTypSkladnika.Size = new System.Drawing.Size(224, 21);
            this.cbxTypSkladnika.TabIndex = 2;
            this.cbxTypSkladnika.SelectedIndexChanged += new System.EventHandler(this.cbxTypSkladnika_SelectedIndexChanged);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(320, 65);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(40, 13);
            this.label27.TabIndex = 142;
            this.label27.Text = "Cennik";
            // 
            // cbxDrukNaFakt
            // 
            this.cbxDrukNaFakt.AutoSize = true;
            this.cbxDrukNaFakt.Location = new System.Drawing.Point(140, 157);
            this.cbxDrukNaFakt.Name = "cbxDrukNaFakt";
            this.cbxDrukNaFakt.Size = new System.Drawing.Size(131, 17);
            this.cbxDrukNaFakt.TabIndex = 9;
            this.cbxDrukNaFakt.Text = "Drukować na fakturze";
            this.cbxDrukNaFakt.UseVisualStyleBackColor = true;
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(591, 15);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 32;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.panel1.Controls.Add(this.btnOK);
            this.panel1.Controls.Add(this.infraFormExtender1);
            this.panel1.Controls.Add(this.btnAnuluj);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 598);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(677, 50);
            this.panel1.TabIndex = 30;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(17, 65);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(83, 13);
            this.label7.TabIndex = 137;
            this.label7.Text = "Jednostka miary";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(17, 12);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(76, 13);
            this.label4.TabIndex = 147;
            this.label4.Text = "Kod składnika";
            // 
            // tbxKodSkladnika
            // 
            this.tbxKodSkladnika._ErrorText = "Proszę wpisać kod";
            this.tbxKodSkladnika._NazwaPola = "Kod składnika";
            this.tbxKodSkladnika._PoleWymagane = true;
            this.tbxKodSkladnika._PowiekszajPierwszaLitere = false;
            this.tbxKodSkladnika.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.tbxKodSkladnika.EditMask = null;
            this.tbxKodSkladnika.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.tbxKodSkladnika.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.tbxKodSkladnika.ErrorInfo.ShowErrorMessage = false;
            this.tbxKodSkladnika.Location = new System.Drawing.Point(140, 9);
            this.tbxKodSkladnika.MaxLength = 8;
            this.tbxKodSkladnika.Name = "tbxKodSkladnika";
            this.tbxKodSkladnika.NullText = null;
            this.tbxKodSkladnika.Size = new System.Drawing.Size(152, 20);
            this.tbxKodSkladnika.TabIndex = 1;
            this.tbxKodSkladnika.Tag = null;
            this.tbxKodSkladnika.Value = "";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(17, 39);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(90, 13);
            this.label6.TabIndex = 149;
            this.label6.Text = "Nazwa składnika";
            // 
            // tbxNazwa
            // 
            this.tbxNazwa._ErrorText = "Proszę wpisać kod";
            this.tbxNazwa._NazwaPola = "Nazwa składnika";
            this.tbxNazwa._PoleWymagane = true;
            this.tbxNazwa._PowiekszajPierwszaLitere = false;
            this.tbxNazwa.EditMask = null;
            this.tbxNazwa.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.tbxNazwa.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.tbxNazwa.ErrorInfo.ShowErrorMessage = false;
            this.tbxNazwa.Location = new System.Drawing.Point(140, 36);
            this.tbxNazwa.MaxLength = 40;
            this.tbxNazwa.Name = "tbxNazwa";
            this.tbxNazwa.NullText = null;
            this.tbxNazwa.Size = new System.Drawing.Size(501, 20);
            this.tbxNazwa.TabIndex = 3;
            this.tbxNazwa.Tag = null;
            this.tbxNazwa.Value = "";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(320, 12);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(75, 13);
            this.label9.TabIndex = 151;
            this.label9.Text = "Typ składnika";
            // 
            // dsCZCennikiNazwy
            // 
            this.dsCZCennikiNazwy.DataSetName = "DSCZCennikiNazwy";
            this.dsCZCennikiNazwy.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // bdsCZCennikiNazwy
            // 
            this.bdsCZCennikiNazwy.DataMember = "CZCennikiNazwy";
            this.bdsCZCennikiNazwy.DataSource = this.dsCZCennikiNazwy;
            // 
            // cbxCZCennikiNazwy
            // 
            this.cbxCZCennikiNazwy.DataSource = this.bdsCZCennikiNazwy;
            this.cbxCZCennikiNazwy.DisplayMember = "NazwaCennika";
            this.cbxCZCennikiNazwy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxCZCennikiNazwy.FormattingEnabled = true;
            this.cbxCZCennikiNazwy.Location = new System.Drawing.Point(417, 62);
            this.cbxCZCennikiNazwy.Name = "cbxCZCennikiNazwy";
            this.cbxCZCennikiNazwy.Size = new System.Drawing.Size(224, 21);
            this.cbxCZCennikiNazwy.TabIndex = 5;
            this.cbxCZCennikiNazwy.ValueMember = "NrCennika";
            // 
            // cbxRodzajRozrachunku
            // 
            this.cbxRodzajRozrachunku.DataSource = this.bdsCZCennikiNazwy;
            this.cbxRodzajRozrachunku.DisplayMember = "NazwaCennika";
            this.cbxRodzajRozrachunku.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxRodzajRozrachunku.FormattingEnabled = true;
            this.cbxRodzajRozrachunku.Location = new System.Drawing.Point(140, 127);
            this.cbxRodzajRozrachunku.Name = "cbxRodzajRozrachunku";
            this.cbxRodzajRozrachunku.Size = new System.Drawing.Size(152, 21);
            this.cbxRodzajRozrachunku.TabIndex = 7;
            this.cbxRodzajRozrachunku.ValueMember = "NrCennika";
            this.cbxRodzajRozrachunku.SelectedValueChanged += new System.EventHandler(this.cbxRodzajRozrachunku_SelectedValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 130);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(102, 13);
            this.label3.TabIndex = 154;
            this.label3.Text = "Rodzaj rozrachunku";
            // 
            // cbxRodzajNaleznosci
            // 
            this.cbxRodzajNaleznosci.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxRodzajNaleznosci.FormattingEnabled = true;
            this.cbxRodzajNaleznosci.Location = new System.Drawing.Point(417, 127);
            this.cbxRodzajNaleznosci.Name = "cbxRodzajNaleznosci";
            this.cbxRodzajNaleznosci.Size = new System.Drawing.Size(224, 21);
            this.cbxRodzajNaleznosci.TabIndex = 8;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(320, 130);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(93, 13);
            this.label10.TabIndex = 156;
            this.label10.Text = "Rodzaj należności";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(17, 186);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(117, 13);
            this.label12.TabIndex = 158;
            this.label12.Text = "Grupa opłat do  faktury";
            // 
            // cbxGrupaFaktury
            // 
            this.cbxGrupaFaktury.DataSource = this.bdsGrupaFakt;
            this.cbxGrupaFaktury.DisplayMember = "NzGrupy";
            this.cbxGrupaFaktury.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxGrupaFaktury.FormattingEnabled = true;
            this.cbxGrupaFaktury.Location = new System.Drawing.Point(140, 183);
            this.cbxGrupaFaktury.Name = "cbxGrupaFaktury";
            this.cbxGrupaFaktury.Size = new System.Drawing.Size(341, 21);
            this.cbxGrupaFaktury.TabIndex = 11;
            this.cbxGrupaFaktury.ValueMember = "GrupaSkladnikow";
            // 
            // bdsGrupaFakt
            // 
            this.bdsGrupaFakt.DataMember = "CZGrupySkladnikow";
            this.bdsGrupaFakt.DataSource = this.dsczGrupySkladnikow;
            this.bdsGrupaFakt.Filter = "TypGrupy='F'";
            // 
            // dsczGrupySkladnikow
            // 
            this.dsczGrupySkladnikow.DataSetName = "DSCZGrupySkladnikow";
            this.dsczGrupySkladnikow.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // cbxGrupaZawiadom
            // 
            this.cbxGrupaZawiadom.DataSource = this.bdsGrupaZawiad;
            this.cbxGrupaZawiadom.DisplayMember = "NzGrupy";
            this.cbxGrupaZawiadom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxGrupaZawiadom.FormattingEnabled = true;
            this.cbxGrupaZawiadom.Location = new System.Drawing.Point(140, 213);
            this.cbxGrupaZawiadom.Name = "cbxGrupaZawiadom";
            this.cbxGrupaZawiadom.Size = new System.Drawing.Size(341, 21);
            this.cbxGrupaZawiadom.TabIndex = 12;
            this.cbxGrupaZawiadom.ValueMember = "GrupaSkladnikow";
            // 
            // bdsGrupaZawiad
            // 
            this.bdsGrupaZawiad.DataMember = "CZGrupySkladnikow";
            this.bdsGrupaZawiad.DataSource = this.dsczGrupySkladnikow;
            this.bdsGrupaZawiad.Filter = "TypGrupy='Z'";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(17, 216);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(115, 13);
            this.label8.TabIndex = 160;
            this.label8.Text = "Grupa do zawiadomień";
            // 
            // cbxGrupaKosztow
            // 
            this.cbxGrupaKosztow.DataSource = this.bdsGrupaKoszt;
            this.cbxGrupaKosztow.DisplayMember = "NzGrupy";
            this.cbxGrupaKosztow.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxGrupaKosztow.FormattingEnabled = true;
            this.cbxGrupaKosztow.Location = new System.Drawing.Point(140, 243);
            this.cbxGrupaKosztow.Name = "cbxGrupaKosztow";
            this.cbxGrupaKosztow.Size = new System.Drawing.Size(341, 21);
            this.cbxGrupaKosztow.TabIndex = 13;
            this.cbxGrupaKosztow.ValueMember = "GrupaSkladnikow";
            // 
            // bdsGrupaKoszt
            // 
            this.bdsGrupaKoszt.DataMember = "CZGrupySkladnikow";
            this.bdsGrupaKoszt.DataSource = this.dsczGrupySkladnikow;
            this.bdsGrupaKoszt.Filter = "TypGrupy='K'";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(17, 246);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(93, 13);
            this.label18.TabIndex = 162;
            this.label18.Text = "Grupa do kosztów";
            // 
            // clbTypyLokali
            // 
            this.clbTypyLokali.CheckOnClick = true;
            this.clbTypyLokali.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clbTypyLokali.FormattingEnabled = true;
            this.clbTypyLokali.Location = new System.Drawing.Point(3, 16);
            this.clbTypyLokali.Name = "clbTypyLokali";
            this.clbTypyLokali.Size = new System.Drawing.Size(171, 198);
            this.clbTypyLokali.TabIndex = 21;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.clbTypyLokali);
            this.groupBox1.Location = new System.Drawing.Point(20, 359);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(177, 217);
            this.groupBox1.TabIndex = 20;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Typy lokali:";
            // 
            // dsczSkladniki
            // 
            this.dsczSkladniki.DataSetName = "DSCZSkladniki";
            this.dsczSkladniki.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // clbKodyBudynkow
            // 
            this.clbKodyBudynkow.CheckOnClick = true;
            this.clbKodyBudynkow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clbKodyBudynkow.FormattingEnabled = true;
            this.clbKodyBudynkow.Location = new System.Drawing.Point(3, 16);
            this.clbKodyBudynkow.Name = "clbKodyBudynkow";
            this.clbKodyBudynkow.Size = new System.Drawing.Size(171, 198);
            this.clbKodyBudynkow.TabIndex = 23;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.clbKodyBudynkow);
            this.groupBox2.Location = new System.Drawing.Point(214, 359);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(177, 217);
            this.groupBox2.TabIndex = 22;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Kody budynków:";
            // 
            // clbStrefy
            // 
            this.clbStrefy.CheckOnClick = true;
            this.clbStrefy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clbStrefy.FormattingEnabled = true;
            this.clbStrefy.HorizontalScrollbar = true;
            this.clbStrefy.Location = new System.Drawing.Point(3, 16);
            this.clbStrefy.Name = "clbStrefy";
            this.clbStrefy.Size = new System.Drawing.Size(200, 198);
            this.clbStrefy.TabIndex = 25;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.clbStrefy);
            this.groupBox3.Location = new System.Drawing.Point(409, 359);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(206, 217);
            this.groupBox3.TabIndex = 24;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Strefy:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 343);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(135, 13);
            this.label1.TabIndex = 163;
            this.label1.Text = "Warunki globalne i bazowe";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 276);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(36, 13);
            this.label2.TabIndex = 164;
            this.label2.Text = "SWW";
            // 
            // tbxSWW
            // 
            this.tbxSWW.Location = new System.Drawing.Point(140, 273);
            this.tbxSWW.MaxLength = 10;
            this.tbxSWW.Name = "tbxSWW";
            this.tbxSWW.Size = new System.Drawing.Size(152, 20);
            this.tbxSWW.TabIndex = 15;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(320, 276);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(42, 13);
            this.label5.TabIndex = 166;
            this.label5.Text = "PKWiU";
            // 
            // tbxPKWiU
            // 
            this.tbxPKWiU.Location = new System.Drawing.Point(412, 273);
            this.tbxPKWiU.MaxLength = 10;
            this.tbxPKWiU.Name = "tbxPKWiU";
            this.tbxPKWiU.Size = new System.Drawing.Size(229, 20);
            this.tbxPKWiU.TabIndex = 16;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(17, 305);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(68, 13);
            this.label11.TabIndex = 168;
            this.label11.Text = "Pozycja VAT";
            // 
            // cbxPozVAT
            // 
            this.cbxPozVAT.DataSource = this.bdsXTabVAT;
            this.cbxPozVAT.DisplayMember = "NzPozVat";
            this.cbxPozVAT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxPozVAT.FormattingEnabled = true;
            this.cbxPozVAT.Location = new System.Drawing.Point(140, 302);
            this.cbxPozVAT.Name = "cbxPozVAT";
            this.cbxPozVAT.Size = new System.Drawing.Size(152, 21);
            this.cbxPozVAT.TabIndex = 17;
            this.cbxPozVAT.ValueMember = "PozVat";
            // 
            // bdsXTabVAT
            // 
            this.bdsXTabVAT.DataMember = "XTabVat";
            this.bdsXTabVAT.DataSource = this.dsxTabVat;
            // 
            // dsxTabVat
            // 
            this.dsxTabVat.DataSetName = "DSXTabVat";
            this.dsxTabVat.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(321, 305);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(73, 13);
            this.label13.TabIndex = 170;
            this.label13.Text = "Vat liczony od";
            // 
            // rbnVATNetto
            // 
            this.rbnVATNetto.AutoSize = true;
            this.rbnVATNetto.Checked = true;
            this.rbnVATNetto.Location = new System.Drawing.Point(412, 303);
            this.rbnVATNetto.Name = "rbnVATNetto";
            this.rbnVATNetto.Size = new System.Drawing.Size(49, 17);
            this.rbnVATNetto.TabIndex = 18;
            this.rbnVATNetto.TabStop = true;
            this.rbnVATNetto.Text = "netto";
            this.rbnVATNetto.UseVisualStyleBackColor = true;
            // 
            // rbnVATBrutto
            // 
            this.rbnVATBrutto.AutoSize = true;
            this.rbnVATBrutto.Location = new System.Drawing.Point(477, 303);
            this.rbnVATBrutto.Name = "rbnVATBrutto";
            this.rbnVATBrutto.Size = new System.Drawing.Size(52, 17);
            this.rbnVATBrutto.TabIndex = 19;
            this.rbnVATBrutto.Text = "brutto";
            this.rbnVATBrutto.UseVisualStyleBackColor = true;
            // 
            // tbxJm
            // 
            this.tbxJm._ErrorText = "";
            this.tbxJm._NazwaPola = "";
            this.tbxJm._PoleWymagane = false;
            this.tbxJm._PowiekszajPierwszaLitere = false;
            this.tbxJm.EditMask = null;
            this.tbxJm.Location = new System.Drawing.Point(140, 62);
            this.tbxJm.MaxLength = 5;
            this.tbxJm.Name = "tbxJm";
            this.tbxJm.NullText = null;
            this.tbxJm.Size = new System.Drawing.Size(152, 20);
            this.tbxJm.TabIndex = 4;
            this.tbxJm.Tag = null;
            this.tbxJm.Value = "";
            // 
            // cbxAlgorytm
            // 
            this.cbxAlgorytm.DataSource = this.bdsAlgorytmy;
            this.cbxAlgorytm.DisplayMember = "Nazwa";
            this.cbxAlgorytm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxAlgorytm.FormattingEnabled = true;
            this.cbxAlgorytm.Location = new System.Drawing.Point(140, 94);
            this.cbxAlgorytm.Name = "cbxAlgorytm";
            this.cbxAlgorytm.Size = new System.Drawing.Size(501, 21);
            this.cbxAlgorytm.TabIndex = 6;
            this.cbxAlgorytm.ValueMember = "NrAlgorytmu";
            // 
            // bdsAlgorytmy
            // 
            this.bdsAlgorytmy.DataMember = "CZAlgorytmy";
            this.bdsAlgorytmy.DataSource = this.dsCZCennikiNazwy;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(17, 97);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(47, 13);
            this.label14.TabIndex = 172;
            this.label14.Text = "Algorytm";
            // 
            // FrmCZSkladnikiDM
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(677, 648);
            this.Controls.Add(this.cbxAlgorytm);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.tbxJm);
            this.Controls.Add(this.rbnVATBrutto);
            this.Controls.Add(this.rbnVATNetto);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.cbxPozVAT);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.tbxPKWiU);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tbxSWW);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.cbxGrupaKosztow);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.cbxGrupaZawiadom);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.cbxGrupaFaktury);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.cbxRodzajNaleznosci);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.cbxRodzajRozrachunku);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbxCZCennikiNazwy);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.tbxNazwa);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.tbxKodSkladnika);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cbxTypSkladnika);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.cbxDrukNaFakt);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label7);
            this.MaximizeBox = false;
            this.Name = "FrmCZSkladnikiDM";
            this.ShowIcon = false;
            this.Text = "Składniki opłat";
            this.Shown += new System.EventHandler(this.FrmCZSkladnikiDM_Shown);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tbxKodSkladnika)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxNazwa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsCZCennikiNazwy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsCZCennikiNazwy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsGrupaFakt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsczGrupySkladnikow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsGrupaZawiad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsGrupaKoszt)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dsczSkladniki)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bdsXTabVAT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsxTabVat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbxJm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsAlgorytmy)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button btnOK;
        private Infra.Formy.InfraFormExtender infraFormExtender1;
        private System.Windows.Forms.ComboBox cbxTypSkladnika;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.CheckBox cbxDrukNaFakt;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
        private Infra.Formy.InfraTextBox tbxKodSkladnika;
        private System.Windows.Forms.Label label6;
        private Infra.Formy.InfraTextBox tbxNazwa;
        private System.Windows.Forms.Label label9;
        private DSCZCennikiNazwy dsCZCennikiNazwy;
        private System.Windows.Forms.BindingSource bdsCZCennikiNazwy;
        private System.Windows.Forms.ComboBox cbxCZCennikiNazwy;
        private System.Windows.Forms.ComboBox cbxRodzajRozrachunku;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbxRodzajNaleznosci;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cbxGrupaFaktury;
        private System.Windows.Forms.BindingSource bdsGrupaFakt;
        private DSCZGrupySkladnikow dsczGrupySkladnikow;
        private System.Windows.Forms.ComboBox cbxGrupaZawiadom;
        private System.Windows.Forms.BindingSource bdsGrupaZawiad;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cbxGrupaKosztow;
        private System.Windows.Forms.BindingSource bdsGrupaKoszt;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.CheckedListBox clbTypyLokali;
        private System.Windows.Forms.GroupBox groupBox1;
        private DSCZSkladniki dsczSkladniki;
        private System.Windows.Forms.CheckedListBox clbKodyBudynkow;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckedListBox clbStrefy;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbxSWW;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbxPKWiU;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cbxPozVAT;
        private System.Windows.Forms.BindingSource bdsXTabVAT;
        private Infra.GarmeTor.DSXTabVat dsxTabVat;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.RadioButton rbnVATNetto;
        private System.Windows.Forms.RadioButton rbnVATBrutto;
        private Infra.Formy.InfraTextBox tbxJm;
        private System.Windows.Forms.ComboBox cbxAlgorytm;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.BindingSource bdsAlgorytmy;
    }
}
