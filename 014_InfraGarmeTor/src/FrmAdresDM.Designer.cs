using Infra.Formy;

namespace Infra.GarmeTor
{
	partial class FrmAdresDM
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
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.cmbGrupa = new System.Windows.Forms.ComboBox();
            this.bds = new System.Windows.Forms.BindingSource(this.components);
            this.ds = new Infra.GarmeTor.DSXSlKth();
            this.lblGrupa = new System.Windows.Forms.Label();
            this.txtAdrNaKth5 = new Infra.Formy.InfraTextBox();
            this.txtAdrNaKth6 = new Infra.Formy.InfraTextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.pskAdrKraj = new Infra.Formy.ProstySlownikKontrolka();
            this.mcbAdrIdPocztaMiejscowosc = new Infra.GarmeTor.MiastaComboBox();
            this.txtAdrKodPoczt = new Infra.Formy.InfraTextBox();
            this.txtAdrNrLokalu = new Infra.Formy.InfraTextBox();
            this.txtAdrNrDomu = new Infra.Formy.InfraTextBox();
            this.txtAdrUlica = new Infra.Formy.InfraTextBox();
            this.mcbAdrIdMiejscowosci = new Infra.GarmeTor.MiastaComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.txtAdrNaKth1 = new Infra.Formy.InfraTextBox();
            this.txtAdrNaKth3 = new Infra.Formy.InfraTextBox();
            this.txtAdrNaKth4 = new Infra.Formy.InfraTextBox();
            this.txtAdrNaKth2 = new Infra.Formy.InfraTextBox();
            this.txtAdrNaSkrKth = new Infra.Formy.InfraTextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.btnOK = new System.Windows.Forms.Button();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.groupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdrNaKth5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdrNaKth6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdrKodPoczt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdrNrLokalu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdrNrDomu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdrUlica)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdrNaKth1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdrNaKth3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdrNaKth4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdrNaKth2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdrNaSkrKth)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.cmbGrupa);
            this.groupBox5.Controls.Add(this.lblGrupa);
            this.groupBox5.Controls.Add(this.txtAdrNaKth5);
            this.groupBox5.Controls.Add(this.txtAdrNaKth6);
            this.groupBox5.Controls.Add(this.label16);
            this.groupBox5.Controls.Add(this.label17);
            this.groupBox5.Controls.Add(this.label18);
            this.groupBox5.Controls.Add(this.label19);
            this.groupBox5.Controls.Add(this.label20);
            this.groupBox5.Controls.Add(this.label21);
            this.groupBox5.Controls.Add(this.label22);
            this.groupBox5.Controls.Add(this.pskAdrKraj);
            this.groupBox5.Controls.Add(this.mcbAdrIdPocztaMiejscowosc);
            this.groupBox5.Controls.Add(this.txtAdrKodPoczt);
            this.groupBox5.Controls.Add(this.txtAdrNrLokalu);
            this.groupBox5.Controls.Add(this.txtAdrNrDomu);
            this.groupBox5.Controls.Add(this.txtAdrUlica);
            this.groupBox5.Controls.Add(this.mcbAdrIdMiejscowosci);
            this.groupBox5.Controls.Add(this.label14);
            this.groupBox5.Controls.Add(this.txtAdrNaKth1);
            this.groupBox5.Controls.Add(this.txtAdrNaKth3);
            this.groupBox5.Controls.Add(this.txtAdrNaKth4);
            this.groupBox5.Controls.Add(this.txtAdrNaKth2);
            this.groupBox5.Controls.Add(this.txtAdrNaSkrKth);
            this.groupBox5.Controls.Add(this.label15);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox5.Location = new System.Drawing.Point(0, 0);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(625, 300);
            this.groupBox5.TabIndex = 1;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Adres do korespondencji";
            // 
            // cmbGrupa
            // 
            this.cmbGrupa.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cmbGrupa.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmbGrupa.DataSource = this.bds;
            this.cmbGrupa.DisplayMember = "Grupa";
            this.cmbGrupa.FormattingEnabled = true;
            this.cmbGrupa.Location = new System.Drawing.Point(124, 177);
            this.cmbGrupa.Name = "cmbGrupa";
            this.cmbGrupa.Size = new System.Drawing.Size(481, 21);
            this.cmbGrupa.TabIndex = 9;
            this.cmbGrupa.ValueMember = "Grupa";
            // 
            // bds
            // 
            this.bds.DataMember = "Grupy";
            this.bds.DataSource = this.ds;
            // 
            // ds
            // 
            this.ds.DataSetName = "DSXSlKth";
            this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // lblGrupa
            // 
            this.lblGrupa.AutoSize = true;
            this.lblGrupa.Location = new System.Drawing.Point(12, 184);
            this.lblGrupa.Name = "lblGrupa";
            this.lblGrupa.Size = new System.Drawing.Size(40, 13);
            this.lblGrupa.TabIndex = 10;
            this.lblGrupa.Text = "Rodzaj";
            // 
            // txtAdrNaKth5
            // 
            this.txtAdrNaKth5._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtAdrNaKth5._NazwaPola = "";
            this.txtAdrNaKth5._PoleWymagane = false;
            this.txtAdrNaKth5._PowiekszajPierwszaLitere = false;
            this.txtAdrNaKth5.EditMask = null;
            this.txtAdrNaKth5.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtAdrNaKth5.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtAdrNaKth5.ErrorInfo.ShowErrorMessage = false;
            this.txtAdrNaKth5.Location = new System.Drawing.Point(124, 131);
            this.txtAdrNaKth5.MaxLength = 35;
            this.txtAdrNaKth5.Name = "txtAdrNaKth5";
            this.txtAdrNaKth5.NullText = null;
            this.txtAdrNaKth5.Size = new System.Drawing.Size(481, 20);
            this.txtAdrNaKth5.TabIndex = 7;
            this.txtAdrNaKth5.Tag = null;
            this.txtAdrNaKth5.Value = "";
            // 
            // txtAdrNaKth6
            // 
            this.txtAdrNaKth6._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtAdrNaKth6._NazwaPola = "";
            this.txtAdrNaKth6._PoleWymagane = false;
            this.txtAdrNaKth6._PowiekszajPierwszaLitere = false;
            this.txtAdrNaKth6.EditMask = null;
            this.txtAdrNaKth6.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtAdrNaKth6.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtAdrNaKth6.ErrorInfo.ShowErrorMessage = false;
            this.txtAdrNaKth6.Location = new System.Drawing.Point(124, 154);
            this.txtAdrNaKth6.MaxLength = 35;
            this.txtAdrNaKth6.Name = "txtAdrNaKth6";
            this.txtAdrNaKth6.NullText = null;
            this.txtAdrNaKth6.Size = new System.Drawing.Size(481, 20);
            this.txtAdrNaKth6.TabIndex = 8;
            this.txtAdrNaKth6.Tag = null;
            this.txtAdrNaKth6.Value = "";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(12, 228);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(68, 13);
            this.label16.TabIndex = 13;
            this.label16.Text = "Miejscowość";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(12, 252);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(31, 13);
            this.label17.TabIndex = 15;
            this.label17.Text = "Ulica";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(12, 277);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(74, 13);
            this.label18.TabIndex = 21;
            this.label18.Text = "Kod pocztowy";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(12, 205);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(25, 13);
            this.label19.TabIndex = 11;
            this.label19.Text = "Kraj";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(455, 252);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(49, 13);
            this.label20.TabIndex = 19;
            this.label20.Text = "Nr lokalu";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(276, 277);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(40, 13);
            this.label21.TabIndex = 23;
            this.label21.Text = "Poczta";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(276, 252);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(47, 13);
            this.label22.TabIndex = 17;
            this.label22.Text = "Nr domu";
            // 
            // pskAdrKraj
            // 
            this.pskAdrKraj._MaskaInfra = false;
            this.pskAdrKraj._NazwaPola = "Adres do korespondencji: kraj";
            this.pskAdrKraj.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.pskAdrKraj.CzlonPo = "";
            this.pskAdrKraj.CzlonPrzed = "";
            this.pskAdrKraj.EditMask = "CC";
            this.pskAdrKraj.EditorBackColor = System.Drawing.SystemColors.Window;
            this.pskAdrKraj.KlasaDziedzinowa = "Infra.GarmeTor.XPanstwa";
            this.pskAdrKraj.Location = new System.Drawing.Point(124, 201);
            this.pskAdrKraj.MaxLength = 32767;
            this.pskAdrKraj.Name = "pskAdrKraj";
            this.pskAdrKraj.NullText = null;
            this.pskAdrKraj.PlikDLL = "GarmeTor.dll";
            this.pskAdrKraj.Size = new System.Drawing.Size(481, 20);
            this.pskAdrKraj.StosunekDlugosci = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.pskAdrKraj.StronaBledow = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskAdrKraj.StronaOpisu = Infra.Formy.StronaWyswietlania.Prawa;
            this.pskAdrKraj.TabIndex = 12;
            this.pskAdrKraj.Wartosc = null;
            this.pskAdrKraj.OnSzukajClick += new Infra.Formy.Szukaj(this.pskAdrKraj_OnSzukajClick);
            // 
            // mcbAdrIdPocztaMiejscowosc
            // 
            this.mcbAdrIdPocztaMiejscowosc._Kraj = "";
            this.mcbAdrIdPocztaMiejscowosc._Nazwa = "Adres do korespondencji: poczta";
            this.mcbAdrIdPocztaMiejscowosc._Wymagane = true;
            this.mcbAdrIdPocztaMiejscowosc.Location = new System.Drawing.Point(367, 273);
            this.mcbAdrIdPocztaMiejscowosc.Name = "mcbAdrIdPocztaMiejscowosc";
            this.mcbAdrIdPocztaMiejscowosc.Size = new System.Drawing.Size(238, 22);
            this.mcbAdrIdPocztaMiejscowosc.TabIndex = 24;
            this.mcbAdrIdPocztaMiejscowosc.Uprawnienia = null;
            // 
            // txtAdrKodPoczt
            // 
            this.txtAdrKodPoczt._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtAdrKodPoczt._NazwaPola = "Adres do korespondencji: kod pocztowy";
            this.txtAdrKodPoczt._PoleWymagane = true;
            this.txtAdrKodPoczt._PowiekszajPierwszaLitere = false;
            this.txtAdrKodPoczt.EditMask = null;
            this.txtAdrKodPoczt.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtAdrKodPoczt.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtAdrKodPoczt.ErrorInfo.ShowErrorMessage = false;
            this.txtAdrKodPoczt.Location = new System.Drawing.Point(124, 273);
            this.txtAdrKodPoczt.MaxLength = 15;
            this.txtAdrKodPoczt.Name = "txtAdrKodPoczt";
            this.txtAdrKodPoczt.NullText = null;
            this.txtAdrKodPoczt.Size = new System.Drawing.Size(132, 20);
            this.txtAdrKodPoczt.TabIndex = 22;
            this.txtAdrKodPoczt.Tag = null;
            this.txtAdrKodPoczt.Value = "";
            // 
            // txtAdrNrLokalu
            // 
            this.txtAdrNrLokalu._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtAdrNrLokalu._NazwaPola = "Adres do korespondencji: nr lokalu";
            this.txtAdrNrLokalu._PoleWymagane = false;
            this.txtAdrNrLokalu._PowiekszajPierwszaLitere = false;
            this.txtAdrNrLokalu.EditMask = null;
            this.txtAdrNrLokalu.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtAdrNrLokalu.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtAdrNrLokalu.ErrorInfo.ShowErrorMessage = false;
            this.txtAdrNrLokalu.Location = new System.Drawing.Point(540, 249);
            this.txtAdrNrLokalu.MaxLength = 10;
            this.txtAdrNrLokalu.Name = "txtAdrNrLokalu";
            this.txtAdrNrLokalu.NullText = null;
            this.txtAdrNrLokalu.Size = new System.Drawing.Size(65, 20);
            this.txtAdrNrLokalu.TabIndex = 20;
            this.txtAdrNrLokalu.Tag = null;
            this.txtAdrNrLokalu.Value = "";
            // 
            // txtAdrNrDomu
            // 
            this.txtAdrNrDomu._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtAdrNrDomu._NazwaPola = "Adres do korespondencji: nr domu";
            this.txtAdrNrDomu._PoleWymagane = true;
            this.txtAdrNrDomu._PowiekszajPierwszaLitere = false;
            this.txtAdrNrDomu.EditMask = null;
            this.txtAdrNrDomu.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtAdrNrDomu.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtAdrNrDomu.ErrorInfo.ShowErrorMessage = false;
            this.txtAdrNrDomu.Location = new System.Drawing.Point(367, 249);
            this.txtAdrNrDomu.MaxLength = 10;
            this.txtAdrNrDomu.Name = "txtAdrNrDomu";
            this.txtAdrNrDomu.NullText = null;
            this.txtAdrNrDomu.Size = new System.Drawing.Size(65, 20);
            this.txtAdrNrDomu.TabIndex = 18;
            this.txtAdrNrDomu.Tag = null;
            this.txtAdrNrDomu.Value = "";
            // 
            // txtAdrUlica
            // 
            this.txtAdrUlica._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtAdrUlica._NazwaPola = "Adres do korespondencji: ulica";
            this.txtAdrUlica._PoleWymagane = true;
            this.txtAdrUlica._PowiekszajPierwszaLitere = false;
            this.txtAdrUlica.EditMask = null;
            this.txtAdrUlica.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtAdrUlica.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtAdrUlica.ErrorInfo.ShowErrorMessage = false;
            this.txtAdrUlica.Location = new System.Drawing.Point(124, 249);
            this.txtAdrUlica.MaxLength = 50;
            this.txtAdrUlica.Name = "txtAdrUlica";
            this.txtAdrUlica.NullText = null;
            this.txtAdrUlica.Size = new System.Drawing.Size(132, 20);
            this.txtAdrUlica.TabIndex = 16;
            this.txtAdrUlica.Tag = null;
            this.txtAdrUlica.Value = "";
            // 
            // mcbAdrIdMiejscowosci
            // 
            this.mcbAdrIdMiejscowosci._Kraj = "";
            this.mcbAdrIdMiejscowosci._Nazwa = "Adres do korespondencji: miejscowość";
            this.mcbAdrIdMiejscowosci._Wymagane = true;
            this.mcbAdrIdMiejscowosci.Location = new System.Drawing.Point(124, 224);
            this.mcbAdrIdMiejscowosci.Name = "mcbAdrIdMiejscowosci";
            this.mcbAdrIdMiejscowosci.Size = new System.Drawing.Size(481, 22);
            this.mcbAdrIdMiejscowosci.TabIndex = 14;
            this.mcbAdrIdMiejscowosci.Uprawnienia = null;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(12, 42);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(71, 13);
            this.label14.TabIndex = 2;
            this.label14.Text = "Nazwa pełna";
            // 
            // txtAdrNaKth1
            // 
            this.txtAdrNaKth1._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtAdrNaKth1._NazwaPola = "Adres do korespondencji: nazwa pełna";
            this.txtAdrNaKth1._PoleWymagane = true;
            this.txtAdrNaKth1._PowiekszajPierwszaLitere = true;
            this.txtAdrNaKth1.EditMask = null;
            this.txtAdrNaKth1.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtAdrNaKth1.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtAdrNaKth1.ErrorInfo.ShowErrorMessage = false;
            this.txtAdrNaKth1.Location = new System.Drawing.Point(124, 39);
            this.txtAdrNaKth1.MaxLength = 35;
            this.txtAdrNaKth1.Name = "txtAdrNaKth1";
            this.txtAdrNaKth1.NullText = null;
            this.txtAdrNaKth1.Size = new System.Drawing.Size(481, 20);
            this.txtAdrNaKth1.TabIndex = 3;
            this.txtAdrNaKth1.Tag = null;
            this.txtAdrNaKth1.Value = "";
            this.txtAdrNaKth1._CustomValidation += new Infra.Formy.ValidateControl(this.txtAdrNaKth1__CustomValidation);
            // 
            // txtAdrNaKth3
            // 
            this.txtAdrNaKth3._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtAdrNaKth3._NazwaPola = "";
            this.txtAdrNaKth3._PoleWymagane = false;
            this.txtAdrNaKth3._PowiekszajPierwszaLitere = false;
            this.txtAdrNaKth3.EditMask = null;
            this.txtAdrNaKth3.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtAdrNaKth3.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtAdrNaKth3.ErrorInfo.ShowErrorMessage = false;
            this.txtAdrNaKth3.Location = new System.Drawing.Point(124, 85);
            this.txtAdrNaKth3.MaxLength = 35;
            this.txtAdrNaKth3.Name = "txtAdrNaKth3";
            this.txtAdrNaKth3.NullText = null;
            this.txtAdrNaKth3.Size = new System.Drawing.Size(481, 20);
            this.txtAdrNaKth3.TabIndex = 5;
            this.txtAdrNaKth3.Tag = null;
            this.txtAdrNaKth3.Value = "";
            // 
            // txtAdrNaKth4
            // 
            this.txtAdrNaKth4._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtAdrNaKth4._NazwaPola = "";
            this.txtAdrNaKth4._PoleWymagane = false;
            this.txtAdrNaKth4._PowiekszajPierwszaLitere = false;
            this.txtAdrNaKth4.EditMask = null;
            this.txtAdrNaKth4.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtAdrNaKth4.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtAdrNaKth4.ErrorInfo.ShowErrorMessage = false;
            this.txtAdrNaKth4.Location = new System.Drawing.Point(124, 108);
            this.txtAdrNaKth4.MaxLength = 35;
            this.txtAdrNaKth4.Name = "txtAdrNaKth4";
            this.txtAdrNaKth4.NullText = null;
            this.txtAdrNaKth4.Size = new System.Drawing.Size(481, 20);
            this.txtAdrNaKth4.TabIndex = 6;
            this.txtAdrNaKth4.Tag = null;
            this.txtAdrNaKth4.Value = "";
            // 
            // txtAdrNaKth2
            // 
            this.txtAdrNaKth2._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtAdrNaKth2._NazwaPola = "";
            this.txtAdrNaKth2._PoleWymagane = false;
            this.txtAdrNaKth2._PowiekszajPierwszaLitere = false;
            this.txtAdrNaKth2.EditMask = null;
            this.txtAdrNaKth2.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtAdrNaKth2.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtAdrNaKth2.ErrorInfo.ShowErrorMessage = false;
            this.txtAdrNaKth2.Location = new System.Drawing.Point(124, 62);
            this.txtAdrNaKth2.MaxLength = 35;
            this.txtAdrNaKth2.Name = "txtAdrNaKth2";
            this.txtAdrNaKth2.NullText = null;
            this.txtAdrNaKth2.Size = new System.Drawing.Size(481, 20);
            this.txtAdrNaKth2.TabIndex = 4;
            this.txtAdrNaKth2.Tag = null;
            this.txtAdrNaKth2.Value = "";
            // 
            // txtAdrNaSkrKth
            // 
            this.txtAdrNaSkrKth._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtAdrNaSkrKth._NazwaPola = "Adres do korespondencji: nazwa skrócona";
            this.txtAdrNaSkrKth._PoleWymagane = true;
            this.txtAdrNaSkrKth._PowiekszajPierwszaLitere = true;
            this.txtAdrNaSkrKth.EditMask = null;
            this.txtAdrNaSkrKth.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtAdrNaSkrKth.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtAdrNaSkrKth.ErrorInfo.ShowErrorMessage = false;
            this.txtAdrNaSkrKth.Location = new System.Drawing.Point(124, 16);
            this.txtAdrNaSkrKth.MaxLength = 35;
            this.txtAdrNaSkrKth.Name = "txtAdrNaSkrKth";
            this.txtAdrNaSkrKth.NullText = null;
            this.txtAdrNaSkrKth.Size = new System.Drawing.Size(481, 20);
            this.txtAdrNaSkrKth.TabIndex = 1;
            this.txtAdrNaSkrKth.Tag = null;
            this.txtAdrNaSkrKth.Value = "";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(12, 19);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(87, 13);
            this.label15.TabIndex = 0;
            this.label15.Text = "Nazwa skrócona";
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.infraFormExtender1.Location = new System.Drawing.Point(30, 310);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 2;
            this.infraFormExtender1.TabStop = false;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Image = global::Infra.GarmeTor.Properties.Resources.button_OK;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.Location = new System.Drawing.Point(466, 302);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "&OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Image = global::Infra.GarmeTor.Properties.Resources.button_Anuluj;
            this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAnuluj.Location = new System.Drawing.Point(547, 302);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 0;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // FrmAdresDM
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(625, 326);
            this.ControlBox = false;
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.btnAnuluj);
            this.Controls.Add(this.infraFormExtender1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmAdresDM";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Adres do korespondencji - ";
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdrNaKth5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdrNaKth6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdrKodPoczt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdrNrLokalu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdrNrDomu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdrUlica)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdrNaKth1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdrNaKth3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdrNaKth4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdrNaKth2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtAdrNaSkrKth)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.GroupBox groupBox5;
		private Infra.Formy.InfraTextBox txtAdrNaKth5;
		private Infra.Formy.InfraTextBox txtAdrNaKth6;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label22;
		private Infra.Formy.ProstySlownikKontrolka pskAdrKraj;
		private Infra.GarmeTor.MiastaComboBox mcbAdrIdPocztaMiejscowosc;
		private Infra.Formy.InfraTextBox txtAdrKodPoczt;
		private Infra.Formy.InfraTextBox txtAdrNrLokalu;
		private Infra.Formy.InfraTextBox txtAdrNrDomu;
		private Infra.Formy.InfraTextBox txtAdrUlica;
		private Infra.GarmeTor.MiastaComboBox mcbAdrIdMiejscowosci;
		private System.Windows.Forms.Label label14;
		private Infra.Formy.InfraTextBox txtAdrNaKth1;
		private Infra.Formy.InfraTextBox txtAdrNaKth3;
		private Infra.Formy.InfraTextBox txtAdrNaKth4;
		private Infra.Formy.InfraTextBox txtAdrNaKth2;
		private Infra.Formy.InfraTextBox txtAdrNaSkrKth;
		private System.Windows.Forms.Label label15;
		private InfraFormExtender infraFormExtender1;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnAnuluj;
		private System.Windows.Forms.ComboBox cmbGrupa;
		private System.Windows.Forms.Label lblGrupa;
		private DSXSlKth ds;
		private System.Windows.Forms.BindingSource bds;
	}
}
