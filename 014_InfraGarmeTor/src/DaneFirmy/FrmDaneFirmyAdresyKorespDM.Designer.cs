namespace Infra.GarmeTor.DaneFirmy
{
    partial class FrmDaneFirmyAdresyKorespDM
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta formularzy systemu Windows

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtKodPoczt = new Infra.Formy.InfraTextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.mcbIdPocztaMiejsc = new Infra.GarmeTor.MiastaComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtNrLokalu = new Infra.Formy.InfraTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtNrDomu = new Infra.Formy.InfraTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtUlica = new Infra.Formy.InfraTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.mcbIdMiejscowosc = new Infra.GarmeTor.MiastaComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.pskKraj = new Infra.Formy.ProstySlownikKontrolka();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtNaFirmy3 = new Infra.Formy.InfraTextBox();
            this.txtNaFirmy4 = new Infra.Formy.InfraTextBox();
            this.txtNaFirmy2 = new Infra.Formy.InfraTextBox();
            this.txtNaFirmy1 = new Infra.Formy.InfraTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtNaSkrFirmy = new Infra.Formy.InfraTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.ideDataObowOd = new Infra.Formy.InfraDateEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.chkAktywny = new System.Windows.Forms.CheckBox();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtKodPoczt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNrLokalu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNrDomu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUlica)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNaFirmy3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNaFirmy4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNaFirmy2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNaFirmy1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNaSkrFirmy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ideDataObowOd)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(668, 257);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 6;
            this.btnOk.Text = "&OK";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(749, 257);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 7;
            this.btnAnuluj.Text = "&Anuluj";
            this.btnAnuluj.UseVisualStyleBackColor = true;
            this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtKodPoczt);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.mcbIdPocztaMiejsc);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.txtNrLokalu);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.txtNrDomu);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.txtUlica);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.mcbIdMiejscowosc);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.pskKraj);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(0, 161);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(826, 90);
            this.groupBox2.TabIndex = 5;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Adres";
            // 
            // txtKodPoczt
            // 
            this.txtKodPoczt._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtKodPoczt._NazwaPola = "Kod pocztowy";
            this.txtKodPoczt._PoleWymagane = true;
            this.txtKodPoczt._PowiekszajPierwszaLitere = false;
            this.txtKodPoczt.EditMask = null;
            this.txtKodPoczt.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtKodPoczt.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtKodPoczt.ErrorInfo.ShowErrorMessage = false;
            this.txtKodPoczt.Location = new System.Drawing.Point(539, 62);
            this.txtKodPoczt.MaxLength = 15;
            this.txtKodPoczt.Name = "txtKodPoczt";
            this.txtKodPoczt.NullText = null;
            this.txtKodPoczt.Size = new System.Drawing.Size(266, 20);
            this.txtKodPoczt.TabIndex = 7;
            this.txtKodPoczt.Tag = null;
            this.txtKodPoczt.TextDetached = true;
            this.txtKodPoczt.Value = "";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(452, 65);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(74, 13);
            this.label13.TabIndex = 8;
            this.label13.Text = "Kod pocztowy";
            // 
            // mcbIdPocztaMiejsc
            // 
            this.mcbIdPocztaMiejsc._Kraj = "";
            this.mcbIdPocztaMiejsc._Nazwa = "Miejsc. poczty";
            this.mcbIdPocztaMiejsc._Wymagane = true;
            this.mcbIdPocztaMiejsc.Location = new System.Drawing.Point(101, 61);
            this.mcbIdPocztaMiejsc.Name = "mcbIdPocztaMiejsc";
            this.mcbIdPocztaMiejsc.SelectedValue = -1;
            this.mcbIdPocztaMiejsc.Size = new System.Drawing.Size(295, 22);
            this.mcbIdPocztaMiejsc.TabIndex = 6;
            this.mcbIdPocztaMiejsc.Uprawnienia = null;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 65);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(74, 13);
            this.label12.TabIndex = 23;
            this.label12.Text = "Miejsc. poczty";
            // 
            // txtNrLokalu
            // 
            this.txtNrLokalu._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNrLokalu._NazwaPola = "Nr lokalu";
            this.txtNrLokalu._PoleWymagane = false;
            this.txtNrLokalu._PowiekszajPierwszaLitere = false;
            this.txtNrLokalu.EditMask = null;
            this.txtNrLokalu.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNrLokalu.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNrLokalu.ErrorInfo.ShowErrorMessage = false;
            this.txtNrLokalu.Location = new System.Drawing.Point(657, 37);
            this.txtNrLokalu.MaxLength = 10;
            this.txtNrLokalu.Name = "txtNrLokalu";
            this.txtNrLokalu.NullText = null;
            this.txtNrLokalu.Size = new System.Drawing.Size(148, 20);
            this.txtNrLokalu.TabIndex = 5;
            this.txtNrLokalu.Tag = null;
            this.txtNrLokalu.TextDetached = true;
            this.txtNrLokalu.Value = "";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(559, 40);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(49, 13);
            this.label11.TabIndex = 21;
            this.label11.Text = "Nr lokalu";
            // 
            // txtNrDomu
            // 
            this.txtNrDomu._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNrDomu._NazwaPola = "Nr domu";
            this.txtNrDomu._PoleWymagane = true;
            this.txtNrDomu._PowiekszajPierwszaLitere = false;
            this.txtNrDomu.EditMask = null;
            this.txtNrDomu.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNrDomu.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNrDomu.ErrorInfo.ShowErrorMessage = false;
            this.txtNrDomu.Location = new System.Drawing.Point(395, 37);
            this.txtNrDomu.MaxLength = 10;
            this.txtNrDomu.Name = "txtNrDomu";
            this.txtNrDomu.NullText = null;
            this.txtNrDomu.Size = new System.Drawing.Size(144, 20);
            this.txtNrDomu.TabIndex = 4;
            this.txtNrDomu.Tag = null;
            this.txtNrDomu.TextDetached = true;
            this.txtNrDomu.Value = "";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(304, 40);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(47, 13);
            this.label10.TabIndex = 19;
            this.label10.Text = "Nr domu";
            // 
            // txtUlica
            // 
            this.txtUlica._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtUlica._NazwaPola = "Ulica/plac";
            this.txtUlica._PoleWymagane = true;
            this.txtUlica._PowiekszajPierwszaLitere = true;
            this.txtUlica.EditMask = null;
            this.txtUlica.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtUlica.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtUlica.ErrorInfo.ShowErrorMessage = false;
            this.txtUlica.Location = new System.Drawing.Point(101, 37);
            this.txtUlica.MaxLength = 50;
            this.txtUlica.Name = "txtUlica";
            this.txtUlica.NullText = null;
            this.txtUlica.Size = new System.Drawing.Size(184, 20);
            this.txtUlica.TabIndex = 3;
            this.txtUlica.Tag = null;
            this.txtUlica.TextDetached = true;
            this.txtUlica.Value = "";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 40);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(56, 13);
            this.label9.TabIndex = 18;
            this.label9.Text = "Ulica/plac";
            // 
            // mcbIdMiejscowosc
            // 
            this.mcbIdMiejscowosc._Kraj = "";
            this.mcbIdMiejscowosc._Nazwa = "Miejscowość";
            this.mcbIdMiejscowosc._Wymagane = true;
            this.mcbIdMiejscowosc.Location = new System.Drawing.Point(539, 12);
            this.mcbIdMiejscowosc.Name = "mcbIdMiejscowosc";
            this.mcbIdMiejscowosc.SelectedValue = -1;
            this.mcbIdMiejscowosc.Size = new System.Drawing.Size(266, 22);
            this.mcbIdMiejscowosc.TabIndex = 2;
            this.mcbIdMiejscowosc.Uprawnienia = null;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(452, 16);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(68, 13);
            this.label8.TabIndex = 16;
            this.label8.Text = "Miejscowość";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 16);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(25, 13);
            this.label7.TabIndex = 15;
            this.label7.Text = "Kraj";
            // 
            // pskKraj
            // 
            this.pskKraj._MaskaInfra = false;
            this.pskKraj._NazwaPola = "Kraj";
            this.pskKraj.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.pskKraj.CzlonPo = "";
            this.pskKraj.CzlonPrzed = "";
            this.pskKraj.EditMask = null;
            this.pskKraj.KlasaDziedzinowa = "Infra.GarmeTor.XPanstwa";
            this.pskKraj.Location = new System.Drawing.Point(101, 12);
            this.pskKraj.MaxLength = 2;
            this.pskKraj.Name = "pskKraj";
            this.pskKraj.NullText = null;
            this.pskKraj.PlikDLL = "GarmeTor.dll";
            this.pskKraj.Size = new System.Drawing.Size(295, 20);
            this.pskKraj.StronaBledow = Infra.Formy.StronaWyswietlania.Lewa;
            this.pskKraj.StronaOpisu = Infra.Formy.StronaWyswietlania.Lewa;
            this.pskKraj.TabIndex = 1;
            this.pskKraj.Wartosc = null;
            this.pskKraj.OnSzukajClick += new Infra.Formy.Szukaj(this.pskKraj_OnSzukajClick);
            this.pskKraj.OnTextChange += new Infra.Formy.TextChange(this.pskKraj_OnTextChange);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtNaFirmy3);
            this.groupBox1.Controls.Add(this.txtNaFirmy4);
            this.groupBox1.Controls.Add(this.txtNaFirmy2);
            this.groupBox1.Controls.Add(this.txtNaFirmy1);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.txtNaSkrFirmy);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.ideDataObowOd);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.chkAktywny);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(826, 161);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Dane podstawowe";
            // 
            // txtNaFirmy3
            // 
            this.txtNaFirmy3._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNaFirmy3._NazwaPola = "";
            this.txtNaFirmy3._PoleWymagane = false;
            this.txtNaFirmy3._PowiekszajPierwszaLitere = false;
            this.txtNaFirmy3.EditMask = null;
            this.txtNaFirmy3.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNaFirmy3.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNaFirmy3.ErrorInfo.ShowErrorMessage = false;
            this.txtNaFirmy3.Location = new System.Drawing.Point(140, 111);
            this.txtNaFirmy3.MaxLength = 35;
            this.txtNaFirmy3.Name = "txtNaFirmy3";
            this.txtNaFirmy3.NullText = null;
            this.txtNaFirmy3.Size = new System.Drawing.Size(665, 20);
            this.txtNaFirmy3.TabIndex = 8;
            this.txtNaFirmy3.Tag = null;
            this.txtNaFirmy3.TextDetached = true;
            this.txtNaFirmy3.Value = "";
            // 
            // txtNaFirmy4
            // 
            this.txtNaFirmy4._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNaFirmy4._NazwaPola = "";
            this.txtNaFirmy4._PoleWymagane = false;
            this.txtNaFirmy4._PowiekszajPierwszaLitere = false;
            this.txtNaFirmy4.EditMask = null;
            this.txtNaFirmy4.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNaFirmy4.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNaFirmy4.ErrorInfo.ShowErrorMessage = false;
            this.txtNaFirmy4.Location = new System.Drawing.Point(140, 136);
            this.txtNaFirmy4.MaxLength = 35;
            this.txtNaFirmy4.Name = "txtNaFirmy4";
            this.txtNaFirmy4.NullText = null;
            this.txtNaFirmy4.Size = new System.Drawing.Size(665, 20);
            this.txtNaFirmy4.TabIndex = 9;
            this.txtNaFirmy4.Tag = null;
            this.txtNaFirmy4.TextDetached = true;
            this.txtNaFirmy4.Value = "";
            // 
            // txtNaFirmy2
            // 
            this.txtNaFirmy2._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNaFirmy2._NazwaPola = "";
            this.txtNaFirmy2._PoleWymagane = false;
            this.txtNaFirmy2._PowiekszajPierwszaLitere = false;
            this.txtNaFirmy2.EditMask = null;
            this.txtNaFirmy2.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNaFirmy2.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNaFirmy2.ErrorInfo.ShowErrorMessage = false;
            this.txtNaFirmy2.Location = new System.Drawing.Point(140, 86);
            this.txtNaFirmy2.MaxLength = 35;
            this.txtNaFirmy2.Name = "txtNaFirmy2";
            this.txtNaFirmy2.NullText = null;
            this.txtNaFirmy2.Size = new System.Drawing.Size(665, 20);
            this.txtNaFirmy2.TabIndex = 7;
            this.txtNaFirmy2.Tag = null;
            this.txtNaFirmy2.TextDetached = true;
            this.txtNaFirmy2.Value = "";
            // 
            // txtNaFirmy1
            // 
            this.txtNaFirmy1._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNaFirmy1._NazwaPola = "Nazwa pełna podmiotu";
            this.txtNaFirmy1._PoleWymagane = true;
            this.txtNaFirmy1._PowiekszajPierwszaLitere = true;
            this.txtNaFirmy1.EditMask = null;
            this.txtNaFirmy1.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNaFirmy1.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNaFirmy1.ErrorInfo.ShowErrorMessage = false;
            this.txtNaFirmy1.Location = new System.Drawing.Point(140, 61);
            this.txtNaFirmy1.MaxLength = 35;
            this.txtNaFirmy1.Name = "txtNaFirmy1";
            this.txtNaFirmy1.NullText = null;
            this.txtNaFirmy1.Size = new System.Drawing.Size(665, 20);
            this.txtNaFirmy1.TabIndex = 6;
            this.txtNaFirmy1.Tag = null;
            this.txtNaFirmy1.TextDetached = true;
            this.txtNaFirmy1.Value = "";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 64);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(117, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "Nazwa pełna podmiotu";
            // 
            // txtNaSkrFirmy
            // 
            this.txtNaSkrFirmy._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtNaSkrFirmy._NazwaPola = "Nazwa skr. podm.";
            this.txtNaSkrFirmy._PoleWymagane = true;
            this.txtNaSkrFirmy._PowiekszajPierwszaLitere = true;
            this.txtNaSkrFirmy.EditMask = null;
            this.txtNaSkrFirmy.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtNaSkrFirmy.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtNaSkrFirmy.ErrorInfo.ShowErrorMessage = false;
            this.txtNaSkrFirmy.Location = new System.Drawing.Point(395, 36);
            this.txtNaSkrFirmy.MaxLength = 35;
            this.txtNaSkrFirmy.Name = "txtNaSkrFirmy";
            this.txtNaSkrFirmy.NullText = null;
            this.txtNaSkrFirmy.Size = new System.Drawing.Size(410, 20);
            this.txtNaSkrFirmy.TabIndex = 5;
            this.txtNaSkrFirmy.Tag = null;
            this.txtNaSkrFirmy.TextDetached = true;
            this.txtNaSkrFirmy.Value = "";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(304, 39);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(92, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Nazwa skr. podm.";
            // 
            // ideDataObowOd
            // 
            this.ideDataObowOd._NazwaPola = "";
            this.ideDataObowOd._Wymagane = true;
            this.ideDataObowOd.Calendar.ShowClearButton = false;
            this.ideDataObowOd.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.ideDataObowOd.EmptyAsNull = true;
            this.ideDataObowOd.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.ideDataObowOd.Location = new System.Drawing.Point(140, 36);
            this.ideDataObowOd.Name = "ideDataObowOd";
            this.ideDataObowOd.Size = new System.Drawing.Size(145, 20);
            this.ideDataObowOd.TabIndex = 4;
            this.ideDataObowOd.Tag = null;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 39);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(127, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Dane obowiązują od dnia";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Aktywny";
            // 
            // chkAktywny
            // 
            this.chkAktywny.AutoSize = true;
            this.chkAktywny.Location = new System.Drawing.Point(140, 15);
            this.chkAktywny.Name = "chkAktywny";
            this.chkAktywny.Size = new System.Drawing.Size(15, 14);
            this.chkAktywny.TabIndex = 1;
            this.chkAktywny.UseVisualStyleBackColor = true;
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Location = new System.Drawing.Point(98, 264);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 8;
            this.infraFormExtender1.TabStop = false;
            // 
            // FrmDaneFirmyAdresyKorespDM
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(826, 282);
            this.ControlBox = false;
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnAnuluj);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.infraFormExtender1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmDaneFirmyAdresyKorespDM";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Adres korespondencyjny firmy - ";
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtKodPoczt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNrLokalu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNrDomu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUlica)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNaFirmy3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNaFirmy4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNaFirmy2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNaFirmy1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNaSkrFirmy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ideDataObowOd)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label13;
        private MiastaComboBox mcbIdPocztaMiejsc;
        private System.Windows.Forms.Label label12;
        private Infra.Formy.InfraTextBox txtNrLokalu;
        private System.Windows.Forms.Label label11;
        private Infra.Formy.InfraTextBox txtNrDomu;
        private System.Windows.Forms.Label label10;
        private Infra.Formy.InfraTextBox txtUlica;
        private System.Windows.Forms.Label label9;
        private MiastaComboBox mcbIdMiejscowosc;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private Infra.Formy.ProstySlownikKontrolka pskKraj;
        private System.Windows.Forms.GroupBox groupBox1;
        private Infra.Formy.InfraTextBox txtNaFirmy3;
        private Infra.Formy.InfraTextBox txtNaFirmy4;
        private Infra.Formy.InfraTextBox txtNaFirmy2;
        private Infra.Formy.InfraTextBox txtNaFirmy1;
        private System.Windows.Forms.Label label6;
        private Infra.Formy.InfraTextBox txtNaSkrFirmy;
        private System.Windows.Forms.Label label5;
        private Infra.Formy.InfraDateEdit ideDataObowOd;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkAktywny;
        private Infra.Formy.InfraTextBox txtKodPoczt;
        private Infra.Formy.InfraFormExtender infraFormExtender1;
    }
}
