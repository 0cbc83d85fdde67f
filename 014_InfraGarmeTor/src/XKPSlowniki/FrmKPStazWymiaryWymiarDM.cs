/*
 * Shows a modal dialog for adding or editing one threshold row of a seniority dimension table, and
 * returns the row in DaneWprowadzoneWymiar. The Load handler picks the mode: a null
 * DaneWprowadzoneWymiar means adding, where the maximum field is hidden and the window shrinks;
 * otherwise both thresholds are locked and the row's values fill the controls. The minimum field's
 * custom validation reads the masked digits as years and months, rejects more than 11 months and,
 * when adding, rejects a threshold already in DataSetWymiary. OK runs form validation, then builds
 * a new row or updates the passed one and closes with DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1Input;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.Formy;

namespace Infra.GarmeTor.XKPSlowniki
{
    public class FrmKPStazWymiaryWymiarDM : Form {
        private Uprawnienia upr;
        private CtrlKPSlStaz cntrl;
        private KPStazNaglowki stazNaglowek;
        private Typy.KodOpis tabelaWymiarow;
        private DateTime? dataZmiany;

        private System.ComponentModel.IContainer components;
        private Panel panel1;
        private Panel panel2;
        private GroupBox groupBox2;
        private GroupBox groupBox1;
        private TextBox txtDataZmiany;
        private TextBox txtNazwaTabeli;
        private TextBox txtNumerTabeli;
        private Label label3;
        private Label label2;
        private ProstySlownikKontrolka pskRodzajStazu;
        private Label label1;
        private Button btnAnuluj;
        private Button btnOK;
        private TableLayoutPanel tblWymiarStazu;
        private Label lblStazMin;
        private Label lblStazMax;
        private Label lblWymiarStazu;
        private InfraNumericEdit txtWymiarStazu;
        private InfraFormExtender infraFormExtender1;
        private InfraTextBox txtStazMin;
        private InfraTextBox txtStazMax;

        public FrmKPStazWymiaryWymiarDM(Uprawnienia upr, CtrlKPSlStaz cntrl, KPStazNaglowki stazNaglowek, Typy.KodOpis tabelaWymiarow, DateTime? dataZmiany) {
            InitializeComponent();

            this.upr = upr;
            this.cntrl = cntrl;
            this.stazNaglowek = stazNaglowek;
            this.tabelaWymiarow = tabelaWymiarow;
            this.dataZmiany = dataZmiany;

            // Runs after InitializeComponent, so the extender works on controls that already
            // exist.
            infraFormExtender1.ExtendForm();
        }
		
        /// <summary>
        /// Read only by the duplicate check in add mode; if it is null, that check is skipped.
        /// </summary>
        public DSKPStazWymiary DataSetWymiary { get; set; }
        /// <summary>
        /// Must be set before the form loads, since null selects add mode; after OK it holds the
        /// new or updated row.
        /// </summary>
        public KPStazTWymiary DaneWprowadzoneWymiar { get; set; }

        private void PrzygotujFormeDopisywanie() {
            // Zmieniamy tytuł okna dialogowego na pokazujący, że to dopisywanie.
            Text += "dopisywanie";

            lblStazMin.Text = "Próg stażu od:";
            txtStazMin._NazwaPola = "Próg stażu od";
            lblStazMax.Visible = false;
            txtStazMax.Visible = false;
			
            // wyłączamy kontrolkę dla stażu maksymalnego, ponieważ nie będzie ona potrzebować edytowania
            txtStazMax.Enabled = false;

            txtWymiarStazu.Value = decimal.Zero;

            // czyścimy błędy kontrolki wymiaru stażu
            txtWymiarStazu._ClearErrors();
			
            // zmieniamy rozmiar okna dialogowego, aby odpowiadał zawartości
            int prop = tblWymiarStazu.PreferredSize.Height;
            int obec = tblWymiarStazu.Height;

            int dh = prop - obec;

            MinimumSize = new System.Drawing.Size(MinimumSize.Width, MinimumSize.Height + dh);
			
            this.Height += dh;
        }

        /// <summary>
        /// Only the dimension value stays editable here, so the threshold bounds of an existing row
        /// cannot change.
        /// </summary>
        private void PrzygotujFormeModyfikacja() {
            // Zmieniamy tytuł okna dialogowego na pokazujący, że to modyfikacja.
            Text += "modyfikacja";
			
            // blokujemy te kontrolki na stałe
            txtStazMin.ReadOnly = true;
            txtStazMin.TabStop  = false;
            txtStazMax.ReadOnly = true;
            txtStazMax.TabStop  = false;
        }

        /// <summary>
        /// Splits the stored stazMin and stazMax values into years and months through
        /// WymiarCzasuLMD and writes them as four digits. For example, 2 years and 5 months becomes
        /// "0205", and the mask turns that into its display text.
        /// </summary>
        private void PrzepiszDaneDoKontrolek() {
            WymiarCzasuLMD stazOd = new WymiarCzasuLMD() { WymiarLM = DaneWprowadzoneWymiar.stazMin };
            WymiarCzasuLMD stazDo = new WymiarCzasuLMD() { WymiarLM = DaneWprowadzoneWymiar.stazMax };

            // wymiar minimalny stażu
            txtStazMin.Text = txtStazMin.MaskInfo.GetDisplayText(
                    string.Format("{0:00}{1:00}", stazOd.Lata, stazOd.Miesiace), false);

            // wymiar maksymalny stażu
            txtStazMax.Text = txtStazMax.MaskInfo.GetDisplayText(
                    string.Format("{0:00}{1:00}", stazDo.Lata, stazDo.Miesiace), false);

            // wymiar stażu
            txtWymiarStazu.Value = DaneWprowadzoneWymiar.wymiar;
        }

        private void FrmKPStazWymiaryWymiarDM_Load(object sender, EventArgs e) {
            // wyświetlanie pól formy obiektu głównego
            pskRodzajStazu.Text = this.stazNaglowek.rodzStazu.ToString();

            txtNumerTabeli.Text = this.tabelaWymiarow.Kod;
            txtNazwaTabeli.Text = this.tabelaWymiarow.Opis;

            if(dataZmiany != null)
                txtDataZmiany.Text = ((DateTime)dataZmiany).ToShortDateString();
            else
                txtDataZmiany.Text = "(nowa data zmiany)";
			
            // Adds the unit symbol from the header to the label.
            lblWymiarStazu.Text = "Wymiar stażu [" + stazNaglowek.syJeWymiaru + "]:";

            // jeżeli przekazaliśmy Próg wymiaru stażu z poprzedniego Frm-a, to jesteśmy w trybie
            // modyfikacji. Inaczej obsługujemy sytuację, jeżeli tego Progu nie przekazaliśmy.
            if(this.DaneWprowadzoneWymiar != null) {
                PrzygotujFormeModyfikacja();
                PrzepiszDaneDoKontrolek();
            }
            else
                PrzygotujFormeDopisywanie();
        }

        /// <summary>
        /// Focus goes to the first field the user can edit: the minimum threshold when adding, or
        /// the dimension value when editing, because the thresholds are read-only then.
        /// </summary>
        private void FrmKPStazWymiaryWymiarDM_Shown(object sender, EventArgs e) {
            // ustawiamy fokus na odpowiednią kontrolkę
            if(this.DaneWprowadzoneWymiar == null) {
                this.txtStazMin.Select();
                this.txtStazMin.Focus();
            }
            else {
                this.txtWymiarStazu.Select();
                this.txtWymiarStazu.Focus();
            }
        }

        private void txtStazMin__CustomValidation(object sender, CustomValidationEventArgs e) {
            InfraTextBox wymiar = (InfraTextBox)sender;
            
            // Content holds only the four digits, because SaveLiterals is off and empty slots are
            // stored as '0'. The first two digits are years and the last two are months; for
            // example, "0314" gives 3 years and 14 months and fails the check below.
            String str = wymiar.MaskInfo.Content;

            int lata = int.Parse(str.Substring(0, 2));
            int mies = int.Parse(str.Substring(2, 2));

            if(mies > 11) {
                e.CriticalError = true;
                e.ErrorMessage = "Liczba miesięcy nie może być większa niż 11"; 
                return;
            }

            // The duplicate check runs only in add mode and only for the minimum field. It
            // compares the entered threshold, converted with zero days, against StazMin of every
            // existing row.
            if(this.DaneWprowadzoneWymiar == null) {
                if(wymiar == txtStazMin) {
                    if(this.DataSetWymiary != null) {
                        if(this.DataSetWymiary.KPStazTWymiary.FirstOrDefault(w => w.StazMin == new WymiarCzasuLMD(lata, mies, 0).WymiarLM) != null) {
                            e.CriticalError = true;
                            e.ErrorMessage = "Podany próg stażu już istnieje";
                        }
                    }
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e) {
            // If any control fails validation, nothing is saved and the dialog stays open.
            if(InfraFormExtender.Validate(this)) {

                int lata = int.Parse(txtStazMin.MaskInfo.Content.Substring(0, 2));
                int mies = int.Parse(txtStazMin.MaskInfo.Content.Substring(2, 2));

                if(this.DaneWprowadzoneWymiar == null) {
                    // A new row gets stazMax 0 and a table number parsed from Kod as an integer,
                    // and a null change date becomes DateTime.MinValue.
                    this.DaneWprowadzoneWymiar = new KPStazTWymiary(
                            stazNaglowek.rodzStazu, int.Parse(tabelaWymiarow.Kod),
                            dataZmiany.GetValueOrDefault(DateTime.MinValue), new WymiarCzasuLMD(lata, mies, 0).WymiarLM, 0,
                            tabelaWymiarow.Opis, (decimal)txtWymiarStazu.Value,
                            upr.Login, DateTime.Now);
                }
                else {
                    // Both thresholds are read again from their locked fields, so the row keeps
                    // the values loaded into them.
                    int lataM = int.Parse(txtStazMax.MaskInfo.Content.Substring(0, 2));
                    int miesM = int.Parse(txtStazMax.MaskInfo.Content.Substring(2, 2));

                    // w przypadku update-u
                    this.DaneWprowadzoneWymiar.stazMin = new WymiarCzasuLMD(lata, mies, 0).WymiarLM;
                    this.DaneWprowadzoneWymiar.stazMax = new WymiarCzasuLMD(lataM, miesM, 0).WymiarLM;
                    this.DaneWprowadzoneWymiar.wymiar  = (decimal)txtWymiarStazu.Value;
                    this.DaneWprowadzoneWymiar.oper    = upr.Login;
                    this.DaneWprowadzoneWymiar.dataCzas = DateTime.Now;
                }

                // Setting DialogResult before Close lets the caller tell OK from Cancel, since the
                // Cancel button's DialogResult is Cancel.
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        protected override void Dispose(bool disposing) {
            if(disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both threshold boxes use the mask "lata: 99; miesiące: 99" and store '0' in empty slots,
        /// which is the four-digit layout that the Substring parsing relies on.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmKPStazWymiaryWymiarDM));
            panel1 = new Panel();
            groupBox2 = new GroupBox();
            tblWymiarStazu = new TableLayoutPanel();
            lblStazMin = new Label();
            lblStazMax = new Label();
            lblWymiarStazu = new Label();
            txtWymiarStazu = new InfraNumericEdit();
            txtStazMin = new InfraTextBox();
            txtStazMax = new InfraTextBox();
            groupBox1 = new GroupBox();
            txtDataZmiany = new TextBox();
            txtNazwaTabeli = new TextBox();
            txtNumerTabeli = new TextBox();
            label3 = new Label();
            label2 = new Label();
            pskRodzajStazu = new ProstySlownikKontrolka();
            label1 = new Label();
            panel2 = new Panel();
            btnAnuluj = new Button();
            btnOK = new Button();
            infraFormExtender1 = new InfraFormExtender(components);
            panel1.SuspendLayout();
            groupBox2.SuspendLayout();
            tblWymiarStazu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)txtWymiarStazu).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtStazMin).BeginInit();
            ((System.ComponentModel.ISupportInitialize)txtStazMax).BeginInit();
            groupBox1.SuspendLayout();
            panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            panel1.Controls.Add(groupBox2);
            panel1.Controls.Add(groupBox1);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Padding = new Padding(8);
            panel1.Size = new System.Drawing.Size(473, 226);
            panel1.TabIndex = 0;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(tblWymiarStazu);
            groupBox2.Dock = DockStyle.Fill;
            groupBox2.Location = new System.Drawing.Point(8, 113);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(457, 105);
            groupBox2.TabIndex = 1;
            groupBox2.TabStop = false;
            groupBox2.Text = "Dane progu wymiaru stażu";
            // 
            // tblWymiarStazu
            // 
            tblWymiarStazu.AutoSize = true;
            tblWymiarStazu.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tblWymiarStazu.ColumnCount = 3;
            tblWymiarStazu.ColumnStyles.Add(new ColumnStyle());
            tblWymiarStazu.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tblWymiarStazu.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 22F));
            tblWymiarStazu.Controls.Add(lblStazMin, 0, 0);
            tblWymiarStazu.Controls.Add(lblStazMax, 0, 1);
            tblWymiarStazu.Controls.Add(lblWymiarStazu, 0, 2);
            tblWymiarStazu.Controls.Add(txtWymiarStazu, 1, 2);
            tblWymiarStazu.Controls.Add(txtStazMin, 1, 0);
            tblWymiarStazu.Controls.Add(txtStazMax, 1, 1);
            tblWymiarStazu.Dock = DockStyle.Fill;
            tblWymiarStazu.Location = new System.Drawing.Point(3, 16);
            tblWymiarStazu.Name = "tblWymiarStazu";
            tblWymiarStazu.RowCount = 3;
            tblWymiarStazu.RowStyles.Add(new RowStyle());
            tblWymiarStazu.RowStyles.Add(new RowStyle());
            tblWymiarStazu.RowStyles.Add(new RowStyle());
            tblWymiarStazu.Size = new System.Drawing.Size(451, 86);
            tblWymiarStazu.TabIndex = 0;
            // 
            // lblStazMin
            // 
            lblStazMin.Anchor = AnchorStyles.Left;
            lblStazMin.AutoSize = true;
            lblStazMin.Location = new System.Drawing.Point(3, 6);
            lblStazMin.Margin = new Padding(3, 6, 6, 6);
            lblStazMin.Name = "lblStazMin";
            lblStazMin.Size = new System.Drawing.Size(79, 13);
            lblStazMin.TabIndex = 0;
            lblStazMin.Text = "Staż minimalny:";
            // 
            // lblStazMax
            // 
            lblStazMax.Anchor = AnchorStyles.Left;
            lblStazMax.AutoSize = true;
            lblStazMax.Location = new System.Drawing.Point(3, 31);
            lblStazMax.Margin = new Padding(3, 6, 6, 6);
            lblStazMax.Name = "lblStazMax";
            lblStazMax.Size = new System.Drawing.Size(91, 13);
            lblStazMax.TabIndex = 1;
            lblStazMax.Text = "Staż maksymalny:";
            // 
            // lblWymiarStazu
            // 
            lblWymiarStazu.AutoSize = true;
            lblWymiarStazu.Location = new System.Drawing.Point(3, 53);
            lblWymiarStazu.Margin = new Padding(3, 3, 6, 6);
            lblWymiarStazu.Name = "lblWymiarStazu";
            lblWymiarStazu.Size = new System.Drawing.Size(73, 13);
            lblWymiarStazu.TabIndex = 2;
            lblWymiarStazu.Text = "Wymiar stażu:";
            // 
            // txtWymiarStazu
            // 
            txtWymiarStazu._NazwaPola = "Wymiar stażu";
            txtWymiarStazu._PozwalajNaWartoscZerowa = false;
            txtWymiarStazu.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtWymiarStazu.ButtonImages.DropImage = (System.Drawing.Image)resources.GetObject("resource.DropImage");
            txtWymiarStazu.CustomFormat = "##0.00";
            txtWymiarStazu.EmptyAsNull = false;
            txtWymiarStazu.FormatType = FormatTypeEnum.CustomFormat;
            txtWymiarStazu.Location = new System.Drawing.Point(100, 50);
            txtWymiarStazu.Name = "txtWymiarStazu";
            txtWymiarStazu.Size = new System.Drawing.Size(329, 20);
            txtWymiarStazu.TabIndex = 5;
            txtWymiarStazu.Tag = null;
            txtWymiarStazu.VisibleButtons = DropDownControlButtonFlags.None;
            // 
            // txtStazMin
            // 
            txtStazMin._ErrorText = "Proszę wypełnić poprawną wartością.";
            txtStazMin._NazwaPola = "Staż minimalny";
            txtStazMin._PoleWymagane = true;
            txtStazMin._PowiekszajPierwszaLitere = false;
            txtStazMin.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtStazMin.EditMask = "\"lata: \"99\"; miesiące: \"99";
            txtStazMin.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            txtStazMin.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            txtStazMin.ErrorInfo.ShowErrorMessage = false;
            txtStazMin.Location = new System.Drawing.Point(100, 2);
            txtStazMin.MaskInfo.PromptChar = '0';
            txtStazMin.MaskInfo.SaveBlanks = true;
            txtStazMin.MaskInfo.SaveLiterals = false;
            txtStazMin.MaskInfo.SkipOptional = false;
            txtStazMin.MaskInfo.StoredEmptyChar = '0';
            txtStazMin.Name = "txtStazMin";
            txtStazMin.NullText = "0000";
            txtStazMin.Size = new System.Drawing.Size(329, 20);
            txtStazMin.TabIndex = 1;
            txtStazMin.Tag = null;
            txtStazMin.Text = "lata: 00; miesiące: 00";
            txtStazMin.Value = "0000";
            txtStazMin._CustomValidation += new ValidateControl(txtStazMin__CustomValidation);
            // 
            // txtStazMax
            // 
            txtStazMax._ErrorText = "Proszę wypełnić poprawną wartością.";
            txtStazMax._NazwaPola = "Staż maksymalny";
            txtStazMax._PoleWymagane = true;
            txtStazMax._PowiekszajPierwszaLitere = false;
            txtStazMax.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            txtStazMax.EditMask = "\"lata: \"99\"; miesiące: \"99";
            txtStazMax.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            txtStazMax.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            txtStazMax.ErrorInfo.ShowErrorMessage = false;
            txtStazMax.Location = new System.Drawing.Point(100, 27);
            txtStazMax.MaskInfo.PromptChar = '0';
            txtStazMax.MaskInfo.SaveBlanks = true;
            txtStazMax.MaskInfo.SaveLiterals = false;
            txtStazMax.MaskInfo.SkipOptional = false;
            txtStazMax.MaskInfo.StoredEmptyChar = '0';
            txtStazMax.Name = "txtStazMax";
            txtStazMax.NullText = "0000";
            txtStazMax.Size = new System.Drawing.Size(329, 20);
            txtStazMax.TabIndex = 3;
            txtStazMax.Tag = null;
            txtStazMax.Text = "lata: 00; miesiące: 00";
            txtStazMax.Value = "0000";
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(txtDataZmiany);
            groupBox1.Controls.Add(txtNazwaTabeli);
            groupBox1.Controls.Add(txtNumerTabeli);
            groupBox1.Controls.Add(label3);
            groupBox1.Controls.Add(label2);
            groupBox1.Controls.Add(pskRodzajStazu);
            groupBox1.Controls.Add(label1);
            groupBox1.Dock = DockStyle.Top;
            groupBox1.Location = new System.Drawing.Point(8, 8);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new System.Drawing.Size(457, 105);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            groupBox1.Text = "Dane tablicy wymiarów stażu";
            // 
            // txtDataZmiany
            // 
            txtDataZmiany.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtDataZmiany.Location = new System.Drawing.Point(129, 72);
            txtDataZmiany.Name = "txtDataZmiany";
            txtDataZmiany.ReadOnly = true;
            txtDataZmiany.Size = new System.Drawing.Size(303, 20);
            txtDataZmiany.TabIndex = 15;
            txtDataZmiany.TabStop = false;
            // 
            // txtNazwaTabeli
            // 
            txtNazwaTabeli.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtNazwaTabeli.Location = new System.Drawing.Point(177, 46);
            txtNazwaTabeli.Name = "txtNazwaTabeli";
            txtNazwaTabeli.ReadOnly = true;
            txtNazwaTabeli.Size = new System.Drawing.Size(255, 20);
            txtNazwaTabeli.TabIndex = 14;
            txtNazwaTabeli.TabStop = false;
            // 
            // txtNumerTabeli
            // 
            txtNumerTabeli.Location = new System.Drawing.Point(129, 46);
            txtNumerTabeli.Name = "txtNumerTabeli";
            txtNumerTabeli.ReadOnly = true;
            txtNumerTabeli.Size = new System.Drawing.Size(42, 20);
            txtNumerTabeli.TabIndex = 10;
            txtNumerTabeli.TabStop = false;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(15, 75);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(68, 13);
            label3.TabIndex = 12;
            label3.Text = "Data zmiany:";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(15, 49);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(108, 13);
            label2.TabIndex = 9;
            label2.Text = "Numer i nazwa tabeli:";
            // 
            // pskRodzajStazu
            // 
            pskRodzajStazu._MaskaInfra = false;
            pskRodzajStazu.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            pskRodzajStazu.CharacterCasing = CharacterCasing.Normal;
            pskRodzajStazu.CzlonPo = "";
            pskRodzajStazu.CzlonPrzed = "";
            pskRodzajStazu.EditMask = null;
            pskRodzajStazu.KlasaDziedzinowa = "Infra.GarmeTor.XKPSlowniki.KPStazNaglowki";
            pskRodzajStazu.Location = new System.Drawing.Point(129, 20);
            pskRodzajStazu.MaxLength = 32767;
            pskRodzajStazu.Name = "pskRodzajStazu";
            pskRodzajStazu.NullText = null;
            pskRodzajStazu.PlikDLL = "GarmeTor.dll";
            pskRodzajStazu.ReadOnly = true;
            pskRodzajStazu.Size = new System.Drawing.Size(303, 20);
            pskRodzajStazu.StosunekDlugosci = 2m;
            pskRodzajStazu.StronaBledow = StronaWyswietlania.Prawa;
            pskRodzajStazu.StronaOpisu = StronaWyswietlania.Prawa;
            pskRodzajStazu.TabIndex = 8;
            pskRodzajStazu.TabStop = false;
            pskRodzajStazu.Wartosc = null;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(15, 23);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(71, 13);
            label1.TabIndex = 7;
            label1.Text = "Rodzaj stażu:";
            // 
            // panel2
            // 
            panel2.Controls.Add(btnAnuluj);
            panel2.Controls.Add(btnOK);
            panel2.Controls.Add(infraFormExtender1);
            panel2.Dock = DockStyle.Bottom;
            panel2.Location = new System.Drawing.Point(0, 226);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(473, 37);
            panel2.TabIndex = 1;
            // 
            // btnAnuluj
            // 
            btnAnuluj.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnAnuluj.DialogResult = DialogResult.Cancel;
            btnAnuluj.Image = (System.Drawing.Image)resources.GetObject("btnAnuluj.Image");
            btnAnuluj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnAnuluj.Location = new System.Drawing.Point(386, 6);
            btnAnuluj.Name = "btnAnuluj";
            btnAnuluj.Size = new System.Drawing.Size(75, 23);
            btnAnuluj.TabIndex = 1;
            btnAnuluj.Text = "&Anuluj";
            btnAnuluj.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            btnOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnOK.Image = (System.Drawing.Image)resources.GetObject("btnOK.Image");
            btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            btnOK.Location = new System.Drawing.Point(305, 6);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(75, 23);
            btnOK.TabIndex = 0;
            btnOK.Text = "&OK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new EventHandler(btnOK_Click);
            // 
            // infraFormExtender1
            // 
            infraFormExtender1.Location = new System.Drawing.Point(23, 12);
            infraFormExtender1.Name = "infraFormExtender1";
            infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            infraFormExtender1.SupressKeyEvents = false;
            infraFormExtender1.TabIndex = 2;
            infraFormExtender1.TabStop = false;
            // 
            // FrmKPStazWymiaryWymiarDM
            // 
            AcceptButton = btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnAnuluj;
            this.ClientSize = new System.Drawing.Size(473, 263);
            ControlBox = false;
            this.Controls.Add(panel1);
            this.Controls.Add(panel2);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            this.Name = "FrmKPStazWymiaryWymiarDM";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            this.Text = "Próg wymiaru stażu - ";
            Load += new EventHandler(FrmKPStazWymiaryWymiarDM_Load);
            Shown += new EventHandler(FrmKPStazWymiaryWymiarDM_Shown);
            panel1.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            tblWymiarStazu.ResumeLayout(false);
            tblWymiarStazu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)txtWymiarStazu).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtStazMin).EndInit();
            ((System.ComponentModel.ISupportInitialize)txtStazMax).EndInit();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
