namespace Infra.Mandaty
{
        public partial class FrmMDTDluznicyDM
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
                        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmMDTDluznicyDM));
                        C1.Win.C1List.Style style1 = new C1.Win.C1List.Style();
                        C1.Win.C1List.Style style2 = new C1.Win.C1List.Style();
                        C1.Win.C1List.Style style3 = new C1.Win.C1List.Style();
                        C1.Win.C1List.Style style4 = new C1.Win.C1List.Style();
                        C1.Win.C1List.Style style5 = new C1.Win.C1List.Style();
                        C1.Win.C1List.Style style6 = new C1.Win.C1List.Style();
                        C1.Win.C1List.Style style7 = new C1.Win.C1List.Style();
                        C1.Win.C1List.Style style8 = new C1.Win.C1List.Style();
                        this.panel1 = new System.Windows.Forms.Panel();
                        this.nudSymbol = new Infra.Formy.InfraNumericEdit();
                        this.label1 = new System.Windows.Forms.Label();
                        this.groupBox1 = new System.Windows.Forms.GroupBox();
                        this.txtNz1 = new Infra.Formy.InfraTextBox();
                        this.txtNz2 = new Infra.Formy.InfraTextBox();
                        this.txtNz3 = new Infra.Formy.InfraTextBox();
                        this.txtNzSkr = new Infra.Formy.InfraTextBox();
                        this.label5 = new System.Windows.Forms.Label();
                        this.label4 = new System.Windows.Forms.Label();
                        this.label3 = new System.Windows.Forms.Label();
                        this.label2 = new System.Windows.Forms.Label();
                        this.groupBox2 = new System.Windows.Forms.GroupBox();
                        this.txtNrLokalu = new Infra.Formy.InfraTextBox();
                        this.label15 = new System.Windows.Forms.Label();
                        this.txtNrDomu = new Infra.Formy.InfraTextBox();
                        this.label14 = new System.Windows.Forms.Label();
                        this.chkZagranica = new System.Windows.Forms.CheckBox();
                        this.txtPoczta = new Infra.Formy.InfraTextBox();
                        this.txtKod = new Infra.Formy.InfraTextBox();
                        this.cmbMiasto = new Infra.GarmeTor.MiastaComboBox();
                        this.txtUlica = new Infra.Formy.InfraTextBox();
                        this.label9 = new System.Windows.Forms.Label();
                        this.label8 = new System.Windows.Forms.Label();
                        this.label7 = new System.Windows.Forms.Label();
                        this.label6 = new System.Windows.Forms.Label();
                        this.groupBox3 = new System.Windows.Forms.GroupBox();
                        this.cmbRodzPlat = new Infra.Formy.InfraCombo();
                        this.cmbUS = new Infra.Formy.InfraC1Combo();
                        this.bdsUS = new System.Windows.Forms.BindingSource(this.components);
                        this.ds = new Infra.Mandaty.DSMDTDluznicyDM();
                        this.label13 = new System.Windows.Forms.Label();
                        this.label12 = new System.Windows.Forms.Label();
                        this.txtREGON = new Infra.Formy.InfraTextBox();
                        this.txtNIP = new Infra.Formy.InfraTextBox();
                        this.label10 = new System.Windows.Forms.Label();
                        this.label11 = new System.Windows.Forms.Label();
                        this.panel2 = new System.Windows.Forms.Panel();
                        this.btnOK = new System.Windows.Forms.Button();
                        this.btnAnuluj = new System.Windows.Forms.Button();
                        this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
                        this.panel1.SuspendLayout();
                        ((System.ComponentModel.ISupportInitialize)(this.nudSymbol)).BeginInit();
                        this.groupBox1.SuspendLayout();
                        ((System.ComponentModel.ISupportInitialize)(this.txtNz1)).BeginInit();
                        ((System.ComponentModel.ISupportInitialize)(this.txtNz2)).BeginInit();
                        ((System.ComponentModel.ISupportInitialize)(this.txtNz3)).BeginInit();
                        ((System.ComponentModel.ISupportInitialize)(this.txtNzSkr)).BeginInit();
                        this.groupBox2.SuspendLayout();
                        ((System.ComponentModel.ISupportInitialize)(this.txtNrLokalu)).BeginInit();
                        ((System.ComponentModel.ISupportInitialize)(this.txtNrDomu)).BeginInit();
                        ((System.ComponentModel.ISupportInitialize)(this.txtPoczta)).BeginInit();
                        ((System.ComponentModel.ISupportInitialize)(this.txtKod)).BeginInit();
                        ((System.ComponentModel.ISupportInitialize)(this.txtUlica)).BeginInit();
                        this.groupBox3.SuspendLayout();
                        ((System.ComponentModel.ISupportInitialize)(this.cmbUS)).BeginInit();
                        ((System.ComponentModel.ISupportInitialize)(this.bdsUS)).BeginInit();
                        ((System.ComponentModel.ISupportInitialize)(this.ds)).BeginInit();
                        ((System.ComponentModel.ISupportInitialize)(this.txtREGON)).BeginInit();
                        ((System.ComponentModel.ISupportInitialize)(this.txtNIP)).BeginInit();
                        this.panel2.SuspendLayout();
                        this.SuspendLayout();
                        // 
                        // panel1
                        // 
                        this.panel1.Controls.Add(this.nudSymbol);
                        this.panel1.Controls.Add(this.label1);
                        this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
                        this.panel1.Location = new System.Drawing.Point(0, 0);
                        this.panel1.Name = "panel1";
                        this.panel1.Size = new System.Drawing.Size(557, 32);
                        this.panel1.TabIndex = 0;
                        // 
                        // nudSymbol
                        // 
                        this.nudSymbol._CyfrPoPrzecinku = 0;
                        this.nudSymbol._NazwaPola = "Symbol";
                        this.nudSymbol._PozwalajNaWartoscZerowa = false;
                        this.nudSymbol.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
                        this.nudSymbol.Location = new System.Drawing.Point(129, 6);
                        this.nudSymbol.Name = "nudSymbol";
                        this.nudSymbol.Size = new System.Drawing.Size(201, 20);
                        this.nudSymbol.TabIndex = 1;
                        this.nudSymbol.Tag = null;
                        this.nudSymbol.VisibleButtons = C1.Win.C1Input.DropDownControlButtonFlags.None;
                        // 
                        // label1
                        // 
                        this.label1.AutoSize = true;
                        this.label1.Location = new System.Drawing.Point(12, 9);
                        this.label1.Name = "label1";
                        this.label1.Size = new System.Drawing.Size(41, 13);
                        this.label1.TabIndex = 0;
                        this.label1.Text = "Symbol";
                        // 
                        // groupBox1
                        // 
                        this.groupBox1.Controls.Add(this.txtNz1);
                        this.groupBox1.Controls.Add(this.txtNz2);
                        this.groupBox1.Controls.Add(this.txtNz3);
                        this.groupBox1.Controls.Add(this.txtNzSkr);
                        this.groupBox1.Controls.Add(this.label5);
                        this.groupBox1.Controls.Add(this.label4);
                        this.groupBox1.Controls.Add(this.label3);
                        this.groupBox1.Controls.Add(this.label2);
                        this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
                        this.groupBox1.Location = new System.Drawing.Point(0, 32);
                        this.groupBox1.Name = "groupBox1";
                        this.groupBox1.Size = new System.Drawing.Size(557, 123);
                        this.groupBox1.TabIndex = 1;
                        this.groupBox1.TabStop = false;
                        this.groupBox1.Text = "Nazwa kontrahenta";
                        // 
                        // txtNz1
                        // 
                        this.txtNz1._ErrorText = "Proszę wypełnić poprawną wartością.";
                        this.txtNz1._NazwaPola = "Nazwa pełna czł. 1";
                        this.txtNz1._PoleWymagane = true;
                        this.txtNz1._PowiekszajPierwszaLitere = false;
                        this.txtNz1.EditMask = null;
                        this.txtNz1.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
                        this.txtNz1.ErrorInfo.ErrorMessageCaption = "Błąd maski";
                        this.txtNz1.ErrorInfo.ShowErrorMessage = false;
                        this.txtNz1.Location = new System.Drawing.Point(129, 43);
                        this.txtNz1.MaxLength = 50;
                        this.txtNz1.Name = "txtNz1";
                        this.txtNz1.NullText = null;
                        this.txtNz1.Size = new System.Drawing.Size(403, 20);
                        this.txtNz1.TabIndex = 3;
                        this.txtNz1.Tag = null;
                        this.txtNz1.Value = "";
                        // 
                        // txtNz2
                        // 
                        this.txtNz2._ErrorText = "Proszę wypełnić poprawną wartością.";
                        this.txtNz2._NazwaPola = "";
                        this.txtNz2._PoleWymagane = false;
                        this.txtNz2._PowiekszajPierwszaLitere = false;
                        this.txtNz2.EditMask = null;
                        this.txtNz2.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
                        this.txtNz2.ErrorInfo.ErrorMessageCaption = "Błąd maski";
                        this.txtNz2.ErrorInfo.ShowErrorMessage = false;
                        this.txtNz2.Location = new System.Drawing.Point(129, 68);
                        this.txtNz2.MaxLength = 50;
                        this.txtNz2.Name = "txtNz2";
                        this.txtNz2.NullText = null;
                        this.txtNz2.Size = new System.Drawing.Size(403, 20);
                        this.txtNz2.TabIndex = 5;
                        this.txtNz2.Tag = null;
                        this.txtNz2.Value = "";
                        // 
                        // txtNz3
                        // 
                        this.txtNz3._ErrorText = "Proszę wypełnić poprawną wartością.";
                        this.txtNz3._NazwaPola = "";
                        this.txtNz3._PoleWymagane = false;
                        this.txtNz3._PowiekszajPierwszaLitere = false;
                        this.txtNz3.EditMask = null;
                        this.txtNz3.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
                        this.txtNz3.ErrorInfo.ErrorMessageCaption = "Błąd maski";
                        this.txtNz3.ErrorInfo.ShowErrorMessage = false;
                        this.txtNz3.Location = new System.Drawing.Point(129, 93);
                        this.txtNz3.MaxLength = 50;
                        this.txtNz3.Name = "txtNz3";
                        this.txtNz3.NullText = null;
                        this.txtNz3.Size = new System.Drawing.Size(403, 20);
                        this.txtNz3.TabIndex = 7;
                        this.txtNz3.Tag = null;
                        this.txtNz3.Value = "";
                        // 
                        // txtNzSkr
                        // 
                        this.txtNzSkr._ErrorText = "Proszę wypełnić poprawną wartością.";
                        this.txtNzSkr._NazwaPola = "Nazwa skrócona";
                        this.txtNzSkr._PoleWymagane = true;
                        this.txtNzSkr._PowiekszajPierwszaLitere = false;
                        this.txtNzSkr.EditMask = null;
                        this.txtNzSkr.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
                        this.txtNzSkr.ErrorInfo.ErrorMessageCaption = "Błąd maski";
                        this.txtNzSkr.ErrorInfo.ShowErrorMessage = false;
                        this.txtNzSkr.Location = new System.Drawing.Point(129, 18);
                        this.txtNzSkr.MaxLength = 50;
                        this.txtNzSkr.Name = "txtNzSkr";
                        this.txtNzSkr.NullText = null;
                        this.txtNzSkr.Size = new System.Drawing.Size(403, 20);
                        this.txtNzSkr.TabIndex = 1;
                        this.txtNzSkr.Tag = null;
                        this.txtNzSkr.Value = "";
                        // 
                        // label5
                        // 
                        this.label5.AutoSize = true;
                        this.label5.Location = new System.Drawing.Point(12, 96);
                        this.label5.Name = "label5";
                        this.label5.Size = new System.Drawing.Size(98, 13);
                        this.label5.TabIndex = 6;
                        this.label5.Text = "Nazwa pełna czł.3";
                        // 
                        // label4
                        // 
                        this.label4.AutoSize = true;
                        this.label4.Location = new System.Drawing.Point(12, 46);
                        this.label4.Name = "label4";
                        this.label4.Size = new System.Drawing.Size(98, 13);
                        this.label4.TabIndex = 2;
                        this.label4.Text = "Nazwa pełna czł.1";
                        // 
                        // label3
                        // 
                        this.label3.AutoSize = true;
                        this.label3.Location = new System.Drawing.Point(12, 71);
                        this.label3.Name = "label3";
                        this.label3.Size = new System.Drawing.Size(98, 13);
                        this.label3.TabIndex = 4;
                        this.label3.Text = "Nazwa pełna czł.2";
                        // 
                        // label2
                        // 
                        this.label2.AutoSize = true;
                        this.label2.Location = new System.Drawing.Point(12, 21);
                        this.label2.Name = "label2";
                        this.label2.Size = new System.Drawing.Size(87, 13);
                        this.label2.TabIndex = 0;
                        this.label2.Text = "Nazwa skrócona";
                        // 
                        // groupBox2
                        // 
                        this.groupBox2.Controls.Add(this.txtNrLokalu);
                        this.groupBox2.Controls.Add(this.label15);
                        this.groupBox2.Controls.Add(this.txtNrDomu);
                        this.groupBox2.Controls.Add(this.label14);
                        this.groupBox2.Controls.Add(this.chkZagranica);
                        this.groupBox2.Controls.Add(this.txtPoczta);
                        this.groupBox2.Controls.Add(this.txtKod);
                        this.groupBox2.Controls.Add(this.cmbMiasto);
                        this.groupBox2.Controls.Add(this.txtUlica);
                        this.groupBox2.Controls.Add(this.label9);
                        this.groupBox2.Controls.Add(this.label8);
                        this.groupBox2.Controls.Add(this.label7);
                        this.groupBox2.Controls.Add(this.label6);
                        this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
                        this.groupBox2.Location = new System.Drawing.Point(0, 155);
                        this.groupBox2.Name = "groupBox2";
                        this.groupBox2.Size = new System.Drawing.Size(557, 200);
                        this.groupBox2.TabIndex = 2;
                        this.groupBox2.TabStop = false;
                        this.groupBox2.Text = "Dane adresowe";
                        // 
                        // txtNrLokalu
                        // 
                        this.txtNrLokalu._ErrorText = "Proszę wypełnić poprawną wartością.";
                        this.txtNrLokalu._NazwaPola = "Ulica";
                        this.txtNrLokalu._PoleWymagane = false;
                        this.txtNrLokalu._PowiekszajPierwszaLitere = false;
                        this.txtNrLokalu.EditMask = null;
                        this.txtNrLokalu.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
                        this.txtNrLokalu.ErrorInfo.ErrorMessageCaption = "Błąd maski";
                        this.txtNrLokalu.ErrorInfo.ShowErrorMessage = false;
                        this.txtNrLokalu.Location = new System.Drawing.Point(425, 77);
                        this.txtNrLokalu.MaxLength = 10;
                        this.txtNrLokalu.Name = "txtNrLokalu";
                        this.txtNrLokalu.NullText = null;
                        this.txtNrLokalu.Size = new System.Drawing.Size(107, 20);
                        this.txtNrLokalu.TabIndex = 6;
                        this.txtNrLokalu.Tag = null;
                        this.txtNrLokalu.Value = "";
                        // 
                        // label15
                        // 
                        this.label15.AutoSize = true;
                        this.label15.Location = new System.Drawing.Point(308, 80);
                        this.label15.Name = "label15";
                        this.label15.Size = new System.Drawing.Size(49, 13);
                        this.label15.TabIndex = 5;
                        this.label15.Text = "Nr lokalu";
                        // 
                        // txtNrDomu
                        // 
                        this.txtNrDomu._ErrorText = "Proszę wypełnić poprawną wartością.";
                        this.txtNrDomu._NazwaPola = "Ulica";
                        this.txtNrDomu._PoleWymagane = false;
                        this.txtNrDomu._PowiekszajPierwszaLitere = false;
                        this.txtNrDomu.EditMask = null;
                        this.txtNrDomu.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
                        this.txtNrDomu.ErrorInfo.ErrorMessageCaption = "Błąd maski";
                        this.txtNrDomu.ErrorInfo.ShowErrorMessage = false;
                        this.txtNrDomu.Location = new System.Drawing.Point(129, 77);
                        this.txtNrDomu.MaxLength = 10;
                        this.txtNrDomu.Name = "txtNrDomu";
                        this.txtNrDomu.NullText = null;
                        this.txtNrDomu.Size = new System.Drawing.Size(107, 20);
                        this.txtNrDomu.TabIndex = 4;
                        this.txtNrDomu.Tag = null;
                        this.txtNrDomu.Value = "";
                        // 
                        // label14
                        // 
                        this.label14.AutoSize = true;
                        this.label14.Location = new System.Drawing.Point(12, 80);
                        this.label14.Name = "label14";
                        this.label14.Size = new System.Drawing.Size(47, 13);
                        this.label14.TabIndex = 3;
                        this.label14.Text = "Nr domu";
                        // 
                        // chkZagranica
                        // 
                        this.chkZagranica.AutoSize = true;
                        this.chkZagranica.Location = new System.Drawing.Point(129, 19);
                        this.chkZagranica.Name = "chkZagranica";
                        this.chkZagranica.Size = new System.Drawing.Size(74, 17);
                        this.chkZagranica.TabIndex = 0;
                        this.chkZagranica.Text = "Zagranica";
                        this.chkZagranica.UseVisualStyleBackColor = true;
                        this.chkZagranica.CheckedChanged += new System.EventHandler(this.chkZagranica_CheckedChanged);
                        // 
                        // txtPoczta
                        // 
                        this.txtPoczta._ErrorText = "Proszę wypełnić poprawną wartością.";
                        this.txtPoczta._NazwaPola = "Poczta";
                        this.txtPoczta._PoleWymagane = true;
                        this.txtPoczta._PowiekszajPierwszaLitere = false;
                        this.txtPoczta.EditMask = null;
                        this.txtPoczta.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
                        this.txtPoczta.ErrorInfo.ErrorMessageCaption = "Błąd maski";
                        this.txtPoczta.ErrorInfo.ShowErrorMessage = false;
                        this.txtPoczta.Location = new System.Drawing.Point(129, 166);
                        this.txtPoczta.MaxLength = 30;
                        this.txtPoczta.Name = "txtPoczta";
                        this.txtPoczta.NullText = null;
                        this.txtPoczta.Size = new System.Drawing.Size(403, 20);
                        this.txtPoczta.TabIndex = 12;
                        this.txtPoczta.Tag = null;
                        this.txtPoczta.Value = "";
                        // 
                        // txtKod
                        // 
                        this.txtKod._ErrorText = "Proszę wypełnić poprawną wartością.";
                        this.txtKod._NazwaPola = "Kod pocztowy";
                        this.txtKod._PoleWymagane = true;
                        this.txtKod._PowiekszajPierwszaLitere = false;
                        this.txtKod.EditMask = null;
                        this.txtKod.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
                        this.txtKod.ErrorInfo.ErrorMessageCaption = "Błąd maski";
                        this.txtKod.ErrorInfo.ShowErrorMessage = false;
                        this.txtKod.Location = new System.Drawing.Point(129, 136);
                        this.txtKod.MaxLength = 8;
                        this.txtKod.Name = "txtKod";
                        this.txtKod.NullText = null;
                        this.txtKod.Size = new System.Drawing.Size(201, 20);
                        this.txtKod.TabIndex = 10;
                        this.txtKod.Tag = null;
                        this.txtKod.Value = "";
                        // 
                        // cmbMiasto
                        // 
                        this.cmbMiasto._Kraj = "";
                        this.cmbMiasto._Nazwa = "Miejscowość";
                        this.cmbMiasto._Wymagane = true;
                        this.cmbMiasto.Location = new System.Drawing.Point(129, 106);
                        this.cmbMiasto.Margin = new System.Windows.Forms.Padding(0);
                        this.cmbMiasto.Name = "cmbMiasto";
                        this.cmbMiasto.Size = new System.Drawing.Size(403, 22);
                        this.cmbMiasto.TabIndex = 8;
                        this.cmbMiasto.Uprawnienia = null;
                        // 
                        // txtUlica
                        // 
                        this.txtUlica._ErrorText = "Proszę wypełnić poprawną wartością.";
                        this.txtUlica._NazwaPola = "Ulica";
                        this.txtUlica._PoleWymagane = false;
                        this.txtUlica._PowiekszajPierwszaLitere = false;
                        this.txtUlica.EditMask = null;
                        this.txtUlica.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
                        this.txtUlica.ErrorInfo.ErrorMessageCaption = "Błąd maski";
                        this.txtUlica.ErrorInfo.ShowErrorMessage = false;
                        this.txtUlica.Location = new System.Drawing.Point(129, 48);
                        this.txtUlica.MaxLength = 30;
                        this.txtUlica.Name = "txtUlica";
                        this.txtUlica.NullText = null;
                        this.txtUlica.Size = new System.Drawing.Size(403, 20);
                        this.txtUlica.TabIndex = 2;
                        this.txtUlica.Tag = null;
                        this.txtUlica.Value = "";
                        // 
                        // label9
                        // 
                        this.label9.AutoSize = true;
                        this.label9.Location = new System.Drawing.Point(12, 51);
                        this.label9.Name = "label9";
                        this.label9.Size = new System.Drawing.Size(31, 13);
                        this.label9.TabIndex = 1;
                        this.label9.Text = "Ulica";
                        // 
                        // label8
                        // 
                        this.label8.AutoSize = true;
                        this.label8.Location = new System.Drawing.Point(12, 109);
                        this.label8.Name = "label8";
                        this.label8.Size = new System.Drawing.Size(68, 13);
                        this.label8.TabIndex = 7;
                        this.label8.Text = "Miejscowość";
                        // 
                        // label7
                        // 
                        this.label7.AutoSize = true;
                        this.label7.Location = new System.Drawing.Point(12, 139);
                        this.label7.Name = "label7";
                        this.label7.Size = new System.Drawing.Size(74, 13);
                        this.label7.TabIndex = 9;
                        this.label7.Text = "Kod pocztowy";
                        // 
                        // label6
                        // 
                        this.label6.AutoSize = true;
                        this.label6.Location = new System.Drawing.Point(12, 169);
                        this.label6.Name = "label6";
                        this.label6.Size = new System.Drawing.Size(40, 13);
                        this.label6.TabIndex = 11;
                        this.label6.Text = "Poczta";
                        // 
                        // groupBox3
                        // 
                        this.groupBox3.Controls.Add(this.cmbRodzPlat);
                        this.groupBox3.Controls.Add(this.cmbUS);
                        this.groupBox3.Controls.Add(this.label13);
                        this.groupBox3.Controls.Add(this.label12);
                        this.groupBox3.Controls.Add(this.txtREGON);
                        this.groupBox3.Controls.Add(this.txtNIP);
                        this.groupBox3.Controls.Add(this.label10);
                        this.groupBox3.Controls.Add(this.label11);
                        this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
                        this.groupBox3.Location = new System.Drawing.Point(0, 355);
                        this.groupBox3.Name = "groupBox3";
                        this.groupBox3.Size = new System.Drawing.Size(557, 145);
                        this.groupBox3.TabIndex = 3;
                        this.groupBox3.TabStop = false;
                        this.groupBox3.Text = "Dane podatkowe";
                        // 
                        // cmbRodzPlat
                        // 
                        this.cmbRodzPlat._NazwaPola = "Rodzaj płatnika";
                        this.cmbRodzPlat._PierwszaWartosc = -1;
                        this.cmbRodzPlat._Wymagane = true;
                        this.cmbRodzPlat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                        this.cmbRodzPlat.FormattingEnabled = true;
                        this.cmbRodzPlat.Items.AddRange(new object[] {
            "Osoba fizyczna",
            "Podmiot niebędący osobą fiz."});
                        this.cmbRodzPlat.Location = new System.Drawing.Point(129, 115);
                        this.cmbRodzPlat.Name = "cmbRodzPlat";
                        this.cmbRodzPlat.NullText = null;
                        this.cmbRodzPlat.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
                        this.cmbRodzPlat.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
                        this.cmbRodzPlat.Size = new System.Drawing.Size(201, 21);
                        this.cmbRodzPlat.TabIndex = 7;
                        // 
                        // cmbUS
                        // 
                        this.cmbUS._NazwaPola = "Urząd skarbowy";
                        this.cmbUS._PierwszaWartosc = -1;
                        this.cmbUS._Wymagane = false;
                        this.cmbUS.AddItemSeparator = ';';
                        this.cmbUS.AutoCompletion = true;
                        this.cmbUS.AutoDropDown = true;
                        this.cmbUS.BtnSzukajVisible = true;
                        this.cmbUS.Caption = "";
                        this.cmbUS.CaptionHeight = 17;
                        this.cmbUS.CaptionStyle = style1;
                        this.cmbUS.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
                        this.cmbUS.ColumnCaptionHeight = 17;
                        this.cmbUS.ColumnFooterHeight = 17;
                        this.cmbUS.ColumnWidth = 100;
                        this.cmbUS.ContentHeight = 15;
                        this.cmbUS.DataSource = this.bdsUS;
                        this.cmbUS.DeadAreaBackColor = System.Drawing.Color.Empty;
                        this.cmbUS.DisplayMember = "NazwaSkr";
                        this.cmbUS.DropDownWidth = 400;
                        this.cmbUS.EditorBackColor = System.Drawing.SystemColors.Window;
                        this.cmbUS.EditorFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
                        this.cmbUS.EditorForeColor = System.Drawing.SystemColors.WindowText;
                        this.cmbUS.EditorHeight = 15;
                        this.cmbUS.EvenRowStyle = style2;
                        this.cmbUS.ExtendRightColumn = true;
                        this.cmbUS.FooterStyle = style3;
                        this.cmbUS.HeadingStyle = style4;
                        this.cmbUS.HighLightRowStyle = style5;
                        this.cmbUS.Images.Add(((System.Drawing.Image)(resources.GetObject("cmbUS.Images"))));
                        this.cmbUS.ItemHeight = 15;
                        this.cmbUS.KolumnaOpisu = null;
                        this.cmbUS.KontrolkaOpisu = null;
                        this.cmbUS.LimitToList = true;
                        this.cmbUS.Location = new System.Drawing.Point(129, 85);
                        this.cmbUS.MatchEntryTimeout = ((long)(2000));
                        this.cmbUS.MaxDropDownItems = ((short)(10));
                        this.cmbUS.MaxLength = 32767;
                        this.cmbUS.MouseCursor = System.Windows.Forms.Cursors.Default;
                        this.cmbUS.Name = "cmbUS";
                        this.cmbUS.NullText = null;
                        this.cmbUS.OddRowStyle = style6;
                        this.cmbUS.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
                        this.cmbUS.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
                        this.cmbUS.RowDivider.Color = System.Drawing.Color.DarkGray;
                        this.cmbUS.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
                        this.cmbUS.RowSubDividerColor = System.Drawing.Color.DarkGray;
                        this.cmbUS.SelectedStyle = style7;
                        this.cmbUS.Size = new System.Drawing.Size(403, 21);
                        this.cmbUS.Style = style8;
                        this.cmbUS.TabIndex = 5;
                        this.cmbUS.ValueMember = "NrUS";
                        this.cmbUS.BtnSzukajClick += new System.EventHandler(this.cmbUS_BtnSzukajClick);
                        this.cmbUS.PropBag = resources.GetString("cmbUS.PropBag");
                        // 
                        // bdsUS
                        // 
                        this.bdsUS.DataMember = "XSlUS";
                        this.bdsUS.DataSource = this.ds;
                        // 
                        // ds
                        // 
                        this.ds.DataSetName = "DSMDTDluznicyDM";
                        this.ds.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
                        // 
                        // label13
                        // 
                        this.label13.AutoSize = true;
                        this.label13.Location = new System.Drawing.Point(12, 118);
                        this.label13.Name = "label13";
                        this.label13.Size = new System.Drawing.Size(82, 13);
                        this.label13.TabIndex = 6;
                        this.label13.Text = "Rodzaj płatnika";
                        // 
                        // label12
                        // 
                        this.label12.AutoSize = true;
                        this.label12.Location = new System.Drawing.Point(12, 88);
                        this.label12.Name = "label12";
                        this.label12.Size = new System.Drawing.Size(83, 13);
                        this.label12.TabIndex = 4;
                        this.label12.Text = "Urząd skarbowy";
                        // 
                        // txtREGON
                        // 
                        this.txtREGON._ErrorText = "Proszę wypełnić poprawną wartością.";
                        this.txtREGON._NazwaPola = "REGON";
                        this.txtREGON._PoleWymagane = false;
                        this.txtREGON._PowiekszajPierwszaLitere = false;
                        this.txtREGON.EditMask = null;
                        this.txtREGON.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
                        this.txtREGON.ErrorInfo.ErrorMessageCaption = "Błąd maski";
                        this.txtREGON.ErrorInfo.ShowErrorMessage = false;
                        this.txtREGON.Location = new System.Drawing.Point(129, 55);
                        this.txtREGON.MaxLength = 9;
                        this.txtREGON.Name = "txtREGON";
                        this.txtREGON.NullText = null;
                        this.txtREGON.Size = new System.Drawing.Size(201, 20);
                        this.txtREGON.TabIndex = 3;
                        this.txtREGON.Tag = null;
                        this.txtREGON.Value = "";
                        // 
                        // txtNIP
                        // 
                        this.txtNIP._ErrorText = "Proszę wypełnić poprawną wartością.";
                        this.txtNIP._NazwaPola = "NIP";
                        this.txtNIP._PoleWymagane = false;
                        this.txtNIP._PowiekszajPierwszaLitere = false;
                        this.txtNIP.EditMask = null;
                        this.txtNIP.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
                        this.txtNIP.ErrorInfo.ErrorMessageCaption = "Błąd maski";
                        this.txtNIP.ErrorInfo.ShowErrorMessage = false;
                        this.txtNIP.Location = new System.Drawing.Point(129, 25);
                        this.txtNIP.MaxLength = 13;
                        this.txtNIP.Name = "txtNIP";
                        this.txtNIP.NullText = null;
                        this.txtNIP.Size = new System.Drawing.Size(201, 20);
                        this.txtNIP.TabIndex = 1;
                        this.txtNIP.Tag = null;
                        this.txtNIP.Value = "";
                        // 
                        // label10
                        // 
                        this.label10.AutoSize = true;
                        this.label10.Location = new System.Drawing.Point(12, 28);
                        this.label10.Name = "label10";
                        this.label10.Size = new System.Drawing.Size(25, 13);
                        this.label10.TabIndex = 0;
                        this.label10.Text = "NIP";
                        // 
                        // label11
                        // 
                        this.label11.AutoSize = true;
                        this.label11.Location = new System.Drawing.Point(12, 58);
                        this.label11.Name = "label11";
                        this.label11.Size = new System.Drawing.Size(46, 13);
                        this.label11.TabIndex = 2;
                        this.label11.Text = "REGON";
                        // 
                        // panel2
                        // 
                        this.panel2.Controls.Add(this.btnOK);
                        this.panel2.Controls.Add(this.btnAnuluj);
                        this.panel2.Controls.Add(this.infraFormExtender1);
                        this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
                        this.panel2.Location = new System.Drawing.Point(0, 500);
                        this.panel2.Name = "panel2";
                        this.panel2.Size = new System.Drawing.Size(557, 34);
                        this.panel2.TabIndex = 4;
                        // 
                        // btnOK
                        // 
                        this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
                        this.btnOK.Image = global::Infra.Mandaty.Properties.Resources.button_OK;
                        this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
                        this.btnOK.Location = new System.Drawing.Point(398, 6);
                        this.btnOK.Name = "btnOK";
                        this.btnOK.Size = new System.Drawing.Size(75, 23);
                        this.btnOK.TabIndex = 1;
                        this.btnOK.Text = "&OK";
                        this.btnOK.UseVisualStyleBackColor = true;
                        this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
                        // 
                        // btnAnuluj
                        // 
                        this.btnAnuluj.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
                        this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                        this.btnAnuluj.Image = global::Infra.Mandaty.Properties.Resources.button_Anuluj;
                        this.btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
                        this.btnAnuluj.Location = new System.Drawing.Point(479, 6);
                        this.btnAnuluj.Name = "btnAnuluj";
                        this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
                        this.btnAnuluj.TabIndex = 2;
                        this.btnAnuluj.Text = "&Anuluj";
                        this.btnAnuluj.UseVisualStyleBackColor = true;
                        this.btnAnuluj.Click += new System.EventHandler(this.btnAnuluj_Click);
                        // 
                        // infraFormExtender1
                        // 
                        this.infraFormExtender1.Location = new System.Drawing.Point(3, 13);
                        this.infraFormExtender1.Name = "infraFormExtender1";
                        this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
                        this.infraFormExtender1.SupressKeyEvents = false;
                        this.infraFormExtender1.TabIndex = 0;
                        this.infraFormExtender1.TabStop = false;
                        // 
                        // FrmMDTDluznicyDM
                        // 
                        this.AcceptButton = this.btnOK;
                        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                        this.CancelButton = this.btnAnuluj;
                        this.ClientSize = new System.Drawing.Size(557, 534);
                        this.Controls.Add(this.groupBox3);
                        this.Controls.Add(this.panel2);
                        this.Controls.Add(this.groupBox2);
                        this.Controls.Add(this.groupBox1);
                        this.Controls.Add(this.panel1);
                        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
                        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
                        this.MaximizeBox = false;
                        this.MinimizeBox = false;
                        this.Name = "FrmMDTDluznicyDM";
                        this.ShowInTaskbar = false;
                        this.Text = "Słownik dłużników - ";
                        this.Load += new System.EventHandler(this.FrmMDTDluznicyDM_Load);
                        this.Shown += new System.EventHandler(this.FrmMDTDluznicyDM_Shown);
                        this.panel1.ResumeLayout(false);
                        this.panel1.PerformLayout();
                        ((System.ComponentModel.ISupportInitialize)(this.nudSymbol)).EndInit();
                        this.groupBox1.ResumeLayout(false);
                        this.groupBox1.PerformLayout();
                        ((System.ComponentModel.ISupportInitialize)(this.txtNz1)).EndInit();
                        ((System.ComponentModel.ISupportInitialize)(this.txtNz2)).EndInit();
                        ((System.ComponentModel.ISupportInitialize)(this.txtNz3)).EndInit();
                        ((System.ComponentModel.ISupportInitialize)(this.txtNzSkr)).EndInit();
                        this.groupBox2.ResumeLayout(false);
                        this.groupBox2.PerformLayout();
                        ((System.ComponentModel.ISupportInitialize)(this.txtNrLokalu)).EndInit();
                        ((System.ComponentModel.ISupportInitialize)(this.txtNrDomu)).EndInit();
                        ((System.ComponentModel.ISupportInitialize)(this.txtPoczta)).EndInit();
                        ((System.ComponentModel.ISupportInitialize)(this.txtKod)).EndInit();
                        ((System.ComponentModel.ISupportInitialize)(this.txtUlica)).EndInit();
                        this.groupBox3.ResumeLayout(false);
                        this.groupBox3.PerformLayout();
                        ((System.ComponentModel.ISupportInitialize)(this.cmbUS)).EndInit();
                        ((System.ComponentModel.ISupportInitialize)(this.bdsUS)).EndInit();
                        ((System.ComponentModel.ISupportInitialize)(this.ds)).EndInit();
                        ((System.ComponentModel.ISupportInitialize)(this.txtREGON)).EndInit();
                        ((System.ComponentModel.ISupportInitialize)(this.txtNIP)).EndInit();
                        this.panel2.ResumeLayout(false);
                        this.ResumeLayout(false);

                }
                #endregion

                private System.Windows.Forms.Panel panel1;
                private Infra.Formy.InfraNumericEdit nudSymbol;
                private System.Windows.Forms.Label label1;
                private System.Windows.Forms.GroupBox groupBox1;
                private System.Windows.Forms.Label label5;
                private System.Windows.Forms.Label label4;
                private System.Windows.Forms.Label label3;
                private System.Windows.Forms.Label label2;
                private Infra.Formy.InfraTextBox txtNz1;
                private Infra.Formy.InfraTextBox txtNz2;
                private Infra.Formy.InfraTextBox txtNz3;
                private Infra.Formy.InfraTextBox txtNzSkr;
                private System.Windows.Forms.GroupBox groupBox2;
                private Infra.Formy.InfraTextBox txtPoczta;
                private Infra.Formy.InfraTextBox txtKod;
                private Infra.GarmeTor.MiastaComboBox cmbMiasto;
                private Infra.Formy.InfraTextBox txtUlica;
                private System.Windows.Forms.Label label9;
                private System.Windows.Forms.Label label8;
                private System.Windows.Forms.Label label7;
                private System.Windows.Forms.Label label6;
                private System.Windows.Forms.GroupBox groupBox3;
                private System.Windows.Forms.Label label12;
                private Infra.Formy.InfraTextBox txtREGON;
                private Infra.Formy.InfraTextBox txtNIP;
                private System.Windows.Forms.Label label10;
                private System.Windows.Forms.Label label11;
                private Infra.Formy.InfraC1Combo cmbUS;
                private System.Windows.Forms.Label label13;
                private System.Windows.Forms.BindingSource bdsUS;
                private Infra.Mandaty.DSMDTDluznicyDM ds;
                private Infra.Formy.InfraCombo cmbRodzPlat;
                private System.Windows.Forms.Panel panel2;
                private System.Windows.Forms.Button btnOK;
                private System.Windows.Forms.Button btnAnuluj;
                private Infra.Formy.InfraFormExtender infraFormExtender1;
                private System.Windows.Forms.CheckBox chkZagranica;
                private Infra.Formy.InfraTextBox txtNrLokalu;
                private System.Windows.Forms.Label label15;
                private Infra.Formy.InfraTextBox txtNrDomu;
                private System.Windows.Forms.Label label14;
        }
}
