/*
 * Collects the parameters for serial printing of contract documents within one settlement period,
 * then prints them. The constructor stores the controller, contract type and period. Load asks the
 * controller for starting parameters, the allowed document and contract types, and the template
 * rows. The parameters object is the data source of bdsParametry, so the bound controls edit it
 * directly. Changing the document type reloads the templates. The print button validates the form,
 * fetches the documents with or without a preview, asks for a printer, and runs the printing
 * inside a progress window.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infra.Formy;
using Infra.KP.PrzetwarzanieSeryjne.Logika;
using Infra.KP.PrzetwarzanieSeryjne.Model;
using Infra.Standardy;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using SyvaTia;
using Infra.Formy.RaportPostepuBGW;

// Kadry i płace
// Form wyboru daty dla wszystkich pracowników wydruku umowy

namespace Infra.KP.PrzetwarzanieSeryjne.Widok {
    using XOkresy = Infra.GarmeTor.XOkresy;

    /// <summary>
    /// Dialog state lives in the parametry object, which is available only after Load has run; most
    /// handlers assume it is not null.
    /// </summary>
    public class FrmPrzetwarzanieSeryjneUmowy : Form {
        #region Pola

        /// <summary>
        /// Controller that supplies the starting data and the template rows, loads new templates,
        /// and fetches and prints the documents.
        /// </summary>
        private CntrlPrzetwarzanieSeryjneUmowy cntrl;
        private TypUmowyEnum typUmowy = TypUmowyEnum.PracaPodstawowa;
        /// <summary>
        /// Filled by DajDanePoczatkowe in Load and then used as the data source of bdsParametry;
        /// bound controls write their values here.
        /// </summary>
        private ParametryWydrukuUmowy parametry;
        /// <summary>
        /// Settlement period that sets the calendar limits and the range checked by both date
        /// validators.
        /// </summary>
        private XOkresy okres;
        /// <summary>
        /// Computed once in Load. It is true when the controller supplied a non-empty journal
        /// symbol, and it then makes the symbol box read-only in TylkoNowe mode.
        /// </summary>
        private bool symbolDziennikaStaly;

        #endregion

        #region Construction

        /// <summary>
        /// Tworzy okno z udostępnionymi parametrami wydruku umowy na określony okres.
        /// </summary>
        /// <param name="cntrl">Obiekt - kontroler aplikacji.</param>
        public FrmPrzetwarzanieSeryjneUmowy(CntrlPrzetwarzanieSeryjneUmowy cntrl, TypUmowyEnum typUmowy, XOkresy okres) {
            // ExtendForm must run after InitializeComponent, because infraFormExtender1 is created
            // there.
            this.InitializeComponent();
            this.infraFormExtender1.ExtendForm();
            this.cntrl = cntrl;
            this.typUmowy = typUmowy;
            this.okres = okres;
        }

        #endregion

        #region Zdarzenia

        /// <summary>
        /// The combos are filled before bdsParametry.DataSource is assigned, so the bound
        /// SelectedItem values can find a matching item in their lists.
        /// </summary>
        private void FrmPrzetwarzanieSeryjneUmowy_Load(object sender, EventArgs e) {
            // Pobranie danych początkowych
            this.cntrl.DajDanePoczatkowe(this.typUmowy, out this.parametry, out var dopuszczalneTypyDok, out var dopuszczalneTypyUmowy, this.dsWzorce);

            // Ustawienie dopuszczalnych wartości dla typu dok.
            try {
                // Any exception while filling the document types is swallowed. The combo may then
                // stay empty, and loading still continues.
                this.UstawDopuszczalneTypyDokumentu(dopuszczalneTypyDok);
            }
            catch {
                // pomiń
            }

            this.UstawDopuszczalneTypyUmowy(dopuszczalneTypyUmowy);

            // Ustawienie dopuszczalnych dat na kalendarzach
            this.ideOkresOd.Calendar.MinDate = this.ideOkresDo.Calendar.MinDate = this.okres.dataOd;
            this.ideOkresOd.Calendar.MaxDate = this.ideOkresDo.Calendar.MaxDate = this.okres.dataDo;

            // Ustawienie bindingu
            this.symbolDziennikaStaly = !string.IsNullOrEmpty(this.parametry.SymbolDziennika);
            this.bdsParametry.DataSource = this.parametry;

            // Zminiejszenie formy jeżeli jest tylko jedna opcja typu umowy
            if (dopuszczalneTypyUmowy.Length == 1) {
                this.pnlTypUmowy.Visible = false;
                this.MinimumSize = new System.Drawing.Size(this.MinimumSize.Width, this.MinimumSize.Height - this.pnlTypUmowy.Height);
                this.Height -= this.pnlTypUmowy.Height;
            }
        }

        /// <summary>
        /// Maps the OpcjaDruku value onto the radio buttons. Checking a button raises
        /// rbOpcjaDruku_CheckedChanged, which writes the same value back, so this does not loop.
        /// </summary>
        private void UstawRadioButtony() {
            switch (this.parametry.OpcjaDruku) {
                case OpcjaDrukuUmowyEnum.TylkoNowe:
                    this.rbOpcjaDrukuTylkoNowe.Checked = true;
                    break;
                case OpcjaDrukuUmowyEnum.Zaakceptowane:
                    this.rbOpcjaDrukuZaakceptowane.Checked = true;
                    break;
                case OpcjaDrukuUmowyEnum.Niezaakceptowane:
                    this.rbOpcjaDrukuNiezaakceptowane.Checked = true;
                    break;
                default:
                    // nic nie ustawiaj
                    break;
            }
        }

        /// <summary>
        /// Items are the enum values themselves; cmbTypDokumentu_Format turns each into its
        /// description. ResetText clears the displayed text, and the selection then comes from the
        /// binding.
        /// </summary>
        private void UstawDopuszczalneTypyDokumentu(TypZmianyHistoriaPracyEnum[] typyDokumentu) {
            this.cmbTypDokumentu.Items.Clear();

            foreach (var t in typyDokumentu) {
                this.cmbTypDokumentu.Items.Add(t);
            }

            this.cmbTypDokumentu.ResetText();
        }

        /// <summary>
        /// Same approach as for document types; cmbTypUmowy_Format supplies the label shown for
        /// each item.
        /// </summary>
        private void UstawDopuszczalneTypyUmowy(TypUmowyEnum[] typyUmowy) {
            this.cmbTypUmowy.Items.Clear();

            foreach (var t in typyUmowy) {
                this.cmbTypUmowy.Items.Add(t);
            }

            this.cmbTypUmowy.ResetText();
        }

        /// <summary>
        /// Clears validation marks on the template combo that the initial load may have left before
        /// the form is shown.
        /// </summary>
        private void FrmPrzetwarzanieSeryjneUmowy_Shown(object sender, EventArgs e) {
            this.cmbWzorDok._ClearErrors();
        }

        /// <summary>
        /// Binding is suspended while the template rows are reloaded and WzorDokumentu is reset, so
        /// the combo does not push a value taken from the old rows.
        /// </summary>
        private void cmbTypDokumentu_SelectedIndexChanged(object sender, EventArgs e) {
            this.bdsParametry.SuspendBinding();

            try {
                this.cntrl.DajWzorceDokumentow(this.dsWzorce, this.parametry.TypUmowy, this.parametry.TypDokumentu);
            }
            catch (Exception ex) {
                OknaDialogowe.ErrorSzablon(
                    "Wystąpił błąd podczas pobierania wzorców dokumentów. Sprawdź parametry połączenia z bazą danych dokumentów.",
                    "Błąd",
                    this, ex);
                // After a failed fetch the list is emptied, so the check below sets WzorDokumentu
                // to null.
                this.dsWzorce.Wzorce.Clear();
            }

            // The first template row becomes the default; if there are none, no template is
            // selected.
            if (this.dsWzorce.Wzorce.Count > 0) {
                this.parametry.WzorDokumentu = this.dsWzorce.Wzorce[0].symbol;
            } else {
                this.parametry.WzorDokumentu = null;
            }

            this.bdsParametry.ResumeBinding();

            // Zmień zależne od typu dokumentu
            if ((TypZmianyHistoriaPracyEnum)this.cmbTypDokumentu.SelectedItem == TypZmianyHistoriaPracyEnum.Przemieszczenie) {
                // Przemieszczenie
                this.lblOkres.Text = "Wg stanu na dzień:";
                this.ideOkresDo.Enabled = false;
            } else {
                // Reszta
                this.lblOkres.Text = "Dla zdarzeń w okresie:";
                this.ideOkresDo.Enabled = true;
            }
        }

        /// <summary>
        /// Shared by all three radios. It fires for the button being cleared as well as the one
        /// being checked, and the chain reads whichever is checked now; if none is checked,
        /// OpcjaDruku is left unchanged.
        /// </summary>
        private void rbOpcjaDruku_CheckedChanged(object sender, EventArgs e) {
            if (this.rbOpcjaDrukuTylkoNowe.Checked) {
                this.parametry.OpcjaDruku = OpcjaDrukuUmowyEnum.TylkoNowe;
            } else if (this.rbOpcjaDrukuZaakceptowane.Checked) {
                this.parametry.OpcjaDruku = OpcjaDrukuUmowyEnum.Zaakceptowane;
            } else if (this.rbOpcjaDrukuNiezaakceptowane.Checked) {
                this.parametry.OpcjaDruku = OpcjaDrukuUmowyEnum.Niezaakceptowane;
            }
        }

        /// <summary>
        /// Only TylkoNowe creates new documents, so only then is the new-documents group enabled
        /// and the template required. Otherwise the group is disabled and its error marks are
        /// cleared, so errors are not shown on fields that cannot be edited.
        /// </summary>
        private void bdsParametry_CurrentItemChanged(object sender, EventArgs e) {
            // Zmiana opcji drukowania
            this.UstawRadioButtony();

            if (this.parametry.OpcjaDruku == OpcjaDrukuUmowyEnum.TylkoNowe) {
                this.grpNoweDokumenty.Enabled = true;
                this.txtSymbolDziennika.ReadOnly = this.symbolDziennikaStaly;
                // A read-only symbol box is also removed from the tab order.
                this.txtSymbolDziennika.TabStop = !this.txtSymbolDziennika.ReadOnly;
                this.cmbWzorDok._Wymagane = true;
            } else {
                this.grpNoweDokumenty.Enabled = false;
                this.cmbWzorDok._Wymagane = false;
                this.cmbWzorDok._ClearErrors();
                this.txtSymbolDziennika._ClearErrors();
            }

            // For Przemieszczenie the end date follows the start date. For example, OkresOd 15th
            // gives OkresOd = OkresDo = 15th.
            if (this.parametry.TypDokumentu == TypZmianyHistoriaPracyEnum.Przemieszczenie) {
                // Przemieszczenie
                parametry.OkresDo = parametry.OkresOd;
            } else {
                // Ustaw poprawne na labelce
                lblOkres.Text = "Dla zdarzeń w okresie:";
            }
        }

        /// <summary>
        /// Ustawia podpowiadanie nazwy wybranego wzorca dok.
        /// </summary>
        private void bdsWzorce_BindingComplete(object sender, BindingCompleteEventArgs e) {
            // The description box is narrow (133 px), so the full text is also shown as a tooltip.
            this.tipNazwaDok.SetToolTip(this.txtWzorDokOpis, this.txtWzorDokOpis.Text);
        }

        /// <summary>
        /// Format event: turns the enum item into the text shown in the list.
        /// </summary>
        private void cmbTypDokumentu_Format(object sender, ListControlConvertEventArgs e) {
            // Konwersja wartości na jej opis
            TypZmianyHistoriaPracyEnum zawartosc = (TypZmianyHistoriaPracyEnum)e.ListItem;
            e.Value = zawartosc.DajOpis();
        }

        private void cmbTypUmowy_Format(object sender, ListControlConvertEventArgs e) {
            TypUmowyEnum zawartosc = (TypUmowyEnum)e.ListItem;

            if (zawartosc == TypUmowyEnum.PracaCywilnoPrawna) {
                // Oznaczenie >1 wartości w ramach cywilnoprawnej
                e.Value = "Wszystkie cywilnoprawne";
            } else {
                // Normalne
                e.Value = zawartosc.DajOpis();
            }
        }

        /// <summary>
        /// An empty value passes here; the required check comes from _Wymagane. The range is
        /// inclusive: for a period of 1 to 31 January, the 31st passes and 1 February fails.
        /// </summary>
        private void ideOkresOd__CustomValidation(object sender, CustomValidationEventArgs e) {
            if (!this.ideOkresOd.ValueIsDbNull) {
                if (this.ideOkresOd.Value < this.okres.dataOd || this.ideOkresOd.Value > this.okres.dataDo) {
                    e.CriticalError = true;
                    e.ErrorMessage = $"Wybrana data musi mieścić się w bieżącym okresie obrachunkowym (od {this.okres.dataOd} do {this.okres.dataDo})";
                }
            }
        }

        /// <summary>
        /// Two checks run in turn. If both fail, the order message overwrites the range message.
        /// For example, start on the 10th and end on the 5th gives the order error.
        /// </summary>
        private void ideOkresDo__CustomValidation(object sender, CustomValidationEventArgs e) {
            if (!this.ideOkresDo.ValueIsDbNull) {
                if (this.ideOkresDo.Value < this.okres.dataOd || this.ideOkresDo.Value > this.okres.dataDo) {
                    e.CriticalError = true;
                    e.ErrorMessage = $"Wybrana data musi mieścić się w bieżącym okresie obrachunkowym (od {this.okres.dataOd} do {this.okres.dataDo})";
                }
            }

            if (!this.ideOkresOd.ValueIsDbNull && !this.ideOkresDo.ValueIsDbNull) {
                if (this.ideOkresDo.Value < this.ideOkresOd.Value) {
                    e.CriticalError = true;
                    e.ErrorMessage = "Koniec okresu nie może być datą wcześniejszą od początku okresu.";
                }
            }
        }

        /// <summary>
        /// The controller may load a new template and return its symbol. The rows are then
        /// reloaded: the new symbol is selected, otherwise the current one is kept if it is still
        /// listed, otherwise the first row or null is used.
        /// </summary>
        private void cmbWzorDok_BtnSzukajClick(object sender, EventArgs e) {
            try {
                // Dodaj wzorzec i ustaw jeżeli właściwy temu co wybrano
                string dodany = this.cntrl.WczytajWzorzecDokumentu(this.parametry, this);

                this.bdsParametry.SuspendBinding();

                try {
                    this.cntrl.DajWzorceDokumentow(this.dsWzorce, this.parametry.TypUmowy, this.parametry.TypDokumentu);

                    if (!string.IsNullOrEmpty(dodany)) {
                        // Wybrano nowy wzorzec
                        this.parametry.WzorDokumentu = dodany;
                    } else if (this.dsWzorce.Wzorce.Where(row => row.symbol == this.parametry.WzorDokumentu).Count() == 0) {
                        // Wybranego wzorca nie ma na liście
                        if (this.dsWzorce.Wzorce.Count > 0) {
                            this.parametry.WzorDokumentu = this.dsWzorce.Wzorce[0].symbol;
                        } else {
                            this.parametry.WzorDokumentu = null;
                        }
                    }
                }
                finally {
                    // Resumes binding even if the reload throws; the outer catch then reports the
                    // error.
                    this.bdsParametry.ResumeBinding();
                }
            }
            catch (Exception ex) {
                OknaDialogowe.ErrorSzablon("Wystąpił błąd podczas pobierania wzorca dokumentu", "Pobieranie wzorca dokumentu", this, ex);
            }
        }

        /// <summary>
        /// The print flow is: validate, fetch the data, choose a printer, then print in a progress
        /// window.
        /// </summary>
        private void btnDrukuj_Click(object sender, EventArgs e) {
            // Runs the validation of every field, including the custom date checks; any error
            // stops printing.
            if (!InfraFormExtender.Validate(this)) {
                return;
            }

            // Generuję raporty
            DataSet dane = null;

            // With preview on, null data means the preview failed or was cancelled, and nothing is
            // printed. Without preview, an exception from DajDokumentyDoDruku is reported and nothing is printed.
            if (this.chkPokazListeOsob.Checked) {
                // Dopasuj listę do parametrów.
                try {
                    dane = this.cntrl.DajDokumentyDoDrukuPodglad(this.parametry, this);
                }
                catch (Exception ex) {
                    OknaDialogowe.ErrorSzablon("Wystąpił nieoczekiwany błąd aplikacji.", "Błąd", this, ex);
                }

                // Also covers an exception in the preview call, because dane then stays null.
                if (dane == null) {
                    return;
                }
            } else {
                try {
                    dane = this.cntrl.DajDokumentyDoDruku(this.parametry);
                }
                catch (Exception ex) {
                    OknaDialogowe.ErrorSzablon("Wystąpił nieoczekiwany błąd aplikacji.", "Błąd", this, ex);
                    return;
                }
            }

            // Pokaż okno drukarki i ustaw ostatnią wybraną drukarkę.
            if (this.dlgDrukowanie.ShowDialog(this) == DialogResult.OK) {
                // The chosen printer is stored in the parameters before printing starts.
                this.parametry.WybranaDrukarka = this.dlgDrukowanie.PrinterSettings.PrinterName;
                // Kontrolka postępu
                try {
                    this.UseWaitCursor = true;

                    // The progress window runs the Logika delegate and passes it a reporter for
                    // progress. The lambda captures parametry and dane, and returns null as its
                    // result.
                    new FrmDrukowanieDokumentowPostep() {
                        Logika = new PracaZRaportem(reporter => {
                            // Wykonaj
                            cntrl.WydrukujDokumentyPostep(this.parametry, dane, reporter);
                            return null;
                        })
                    }.ShowDialog(this);
                }
                catch (Exception ex) {
                    OknaDialogowe.ErrorSzablon("Wystąpił błąd podczas drukowania dokumentów.", "Błąd", this, ex);
                }
                finally {
                    // The wait cursor is reset also when ShowDialog throws.
                    this.UseWaitCursor = false;
                }
            }
        }

        /// <summary>
        /// Only closes the form; the parameters are not saved here.
        /// </summary>
        private void btnZamknij_Click(object sender, EventArgs e) {
            this.Close();
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Owns the binding sources, extender and tooltip created with it, and is disposed in
        /// Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private InfraFormExtender infraFormExtender1;
        private Panel panel1;
        private Button btnZamknij;
        private Button btnDrukuj;
        private BindingSource bdsParametry;
        private DSWzorce dsWzorce;
        private BindingSource bdsWzorce;
        private PrintDialog dlgDrukowanie;
        private ToolTip tipNazwaDok;
        private Panel pnlGlowny;
        private GroupBox grpNoweDokumenty;
        private InfraTextBox txtSymbolDziennika;
        private TextBox txtWzorDokOpis;
        private InfraCombo cmbWzorDok;
        private Label label5;
        private Label label4;
        private Label label3;
        private InfraDateEdit ideOkresDo;
        private InfraDateEdit ideOkresOd;
        private ComboBox cmbTypDokumentu;
        private GroupBox groupBox1;
        private RadioButton rbOpcjaDrukuNiezaakceptowane;
        private RadioButton rbOpcjaDrukuZaakceptowane;
        private RadioButton rbOpcjaDrukuTylkoNowe;
        private Label lblOkres;
        private Label lblTypDokumentu;
        private Panel pnlTypUmowy;
        private FlowLayoutPanel flowLayoutPanel1;
        private ComboBox cmbTypUmowy;
        private Label label1;
        private CheckBox chkPokazListeOsob;

        /// <summary>
        /// Disposes the components container before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout and bindings. cmbWzorDok.SelectedValue is bound to WzorDokumentu using
        /// the row's symbol, and the date editors are bound to OkresOd and OkresDo with empty
        /// treated as null. The journal symbol is limited to 7 characters. The preview checkbox
        /// starts checked, so the preview path runs by default.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmPrzetwarzanieSeryjneUmowy));
            this.bdsParametry = new BindingSource(this.components);
            this.infraFormExtender1 = new InfraFormExtender(this.components);
            this.bdsWzorce = new BindingSource(this.components);
            this.dsWzorce = new DSWzorce();
            this.panel1 = new Panel();
            this.btnZamknij = new Button();
            this.btnDrukuj = new Button();
            this.dlgDrukowanie = new PrintDialog();
            this.tipNazwaDok = new ToolTip(this.components);
            this.pnlGlowny = new Panel();
            this.grpNoweDokumenty = new GroupBox();
            this.txtSymbolDziennika = new InfraTextBox();
            this.txtWzorDokOpis = new TextBox();
            this.cmbWzorDok = new InfraCombo();
            this.label5 = new Label();
            this.label4 = new Label();
            this.label3 = new Label();
            this.ideOkresDo = new InfraDateEdit();
            this.ideOkresOd = new InfraDateEdit();
            this.cmbTypDokumentu = new ComboBox();
            this.groupBox1 = new GroupBox();
            this.chkPokazListeOsob = new CheckBox();
            this.rbOpcjaDrukuNiezaakceptowane = new RadioButton();
            this.rbOpcjaDrukuZaakceptowane = new RadioButton();
            this.rbOpcjaDrukuTylkoNowe = new RadioButton();
            this.lblOkres = new Label();
            this.lblTypDokumentu = new Label();
            this.pnlTypUmowy = new Panel();
            this.cmbTypUmowy = new ComboBox();
            this.label1 = new Label();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.bdsParametry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsWzorce)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsWzorce)).BeginInit();
            this.panel1.SuspendLayout();
            this.pnlGlowny.SuspendLayout();
            this.grpNoweDokumenty.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSymbolDziennika)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ideOkresDo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ideOkresOd)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.pnlTypUmowy.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // bdsParametry
            // 
            this.bdsParametry.DataSource = typeof(ParametryWydrukuUmowy);
            this.bdsParametry.CurrentItemChanged += new EventHandler(this.bdsParametry_CurrentItemChanged);
            // 
            // infraFormExtender1
            // 
            this.infraFormExtender1.Location = new System.Drawing.Point(12, 5);
            this.infraFormExtender1.Name = "infraFormExtender1";
            this.infraFormExtender1.Size = new System.Drawing.Size(446, 16);
            this.infraFormExtender1.SupressKeyEvents = false;
            this.infraFormExtender1.TabIndex = 0;
            this.infraFormExtender1.TabStop = false;
            // 
            // bdsWzorce
            // 
            this.bdsWzorce.DataMember = "Wzorce";
            this.bdsWzorce.DataSource = this.dsWzorce;
            this.bdsWzorce.BindingComplete += new BindingCompleteEventHandler(this.bdsWzorce_BindingComplete);
            // 
            // dsWzorce
            // 
            this.dsWzorce.DataSetName = "DSWzorce";
            this.dsWzorce.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnZamknij);
            this.panel1.Controls.Add(this.btnDrukuj);
            this.panel1.Controls.Add(this.infraFormExtender1);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 353);
            this.panel1.Margin = new Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(500, 43);
            this.panel1.TabIndex = 1;
            // 
            // btnZamknij
            // 
            this.btnZamknij.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnZamknij.Image = Properties.Resources.zamknij;
            this.btnZamknij.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnZamknij.Location = new System.Drawing.Point(413, 8);
            this.btnZamknij.Name = "btnZamknij";
            this.btnZamknij.Size = new System.Drawing.Size(75, 23);
            this.btnZamknij.TabIndex = 2;
            this.btnZamknij.Text = "&Zamknij";
            this.btnZamknij.UseVisualStyleBackColor = true;
            this.btnZamknij.Click += new EventHandler(this.btnZamknij_Click);
            // 
            // btnDrukuj
            // 
            this.btnDrukuj.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnDrukuj.Image = Properties.Resources.Drukowanie;
            this.btnDrukuj.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDrukuj.Location = new System.Drawing.Point(334, 8);
            this.btnDrukuj.Name = "btnDrukuj";
            this.btnDrukuj.Size = new System.Drawing.Size(75, 23);
            this.btnDrukuj.TabIndex = 1;
            this.btnDrukuj.Text = "&Drukuj";
            this.btnDrukuj.UseVisualStyleBackColor = true;
            this.btnDrukuj.Click += new EventHandler(this.btnDrukuj_Click);
            // 
            // dlgDrukowanie
            // 
            this.dlgDrukowanie.AllowPrintToFile = false;
            this.dlgDrukowanie.UseEXDialog = true;
            // 
            // tipNazwaDok
            // 
            this.tipNazwaDok.AutomaticDelay = 1000;
            this.tipNazwaDok.AutoPopDelay = 10000;
            this.tipNazwaDok.InitialDelay = 10;
            this.tipNazwaDok.ReshowDelay = 200;
            this.tipNazwaDok.UseAnimation = false;
            this.tipNazwaDok.UseFading = false;
            // 
            // pnlGlowny
            // 
            this.pnlGlowny.Controls.Add(this.grpNoweDokumenty);
            this.pnlGlowny.Controls.Add(this.ideOkresDo);
            this.pnlGlowny.Controls.Add(this.ideOkresOd);
            this.pnlGlowny.Controls.Add(this.cmbTypDokumentu);
            this.pnlGlowny.Controls.Add(this.groupBox1);
            this.pnlGlowny.Controls.Add(this.lblOkres);
            this.pnlGlowny.Controls.Add(this.lblTypDokumentu);
            this.pnlGlowny.Location = new System.Drawing.Point(0, 37);
            this.pnlGlowny.Margin = new Padding(0);
            this.pnlGlowny.Name = "pnlGlowny";
            this.pnlGlowny.Size = new System.Drawing.Size(501, 316);
            this.pnlGlowny.TabIndex = 1;
            // 
            // grpNoweDokumenty
            // 
            this.grpNoweDokumenty.Controls.Add(this.txtSymbolDziennika);
            this.grpNoweDokumenty.Controls.Add(this.txtWzorDokOpis);
            this.grpNoweDokumenty.Controls.Add(this.cmbWzorDok);
            this.grpNoweDokumenty.Controls.Add(this.label5);
            this.grpNoweDokumenty.Controls.Add(this.label4);
            this.grpNoweDokumenty.Controls.Add(this.label3);
            this.grpNoweDokumenty.Location = new System.Drawing.Point(17, 183);
            this.grpNoweDokumenty.Name = "grpNoweDokumenty";
            this.grpNoweDokumenty.Size = new System.Drawing.Size(462, 121);
            this.grpNoweDokumenty.TabIndex = 6;
            this.grpNoweDokumenty.TabStop = false;
            this.grpNoweDokumenty.Text = "Nowe dokumenty";
            // 
            // txtSymbolDziennika
            // 
            this.txtSymbolDziennika._ErrorText = "Proszę wypełnić poprawną wartością.";
            this.txtSymbolDziennika._NazwaPola = "Symbol dziennika pism";
            this.txtSymbolDziennika._PoleWymagane = true;
            this.txtSymbolDziennika._PowiekszajPierwszaLitere = false;
            this.txtSymbolDziennika.DataBindings.Add(new Binding("Text", this.bdsParametry, "SymbolDziennika", true));
            this.txtSymbolDziennika.EditMask = null;
            this.txtSymbolDziennika.ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            this.txtSymbolDziennika.ErrorInfo.ErrorMessageCaption = "Błąd maski";
            this.txtSymbolDziennika.ErrorInfo.ShowErrorMessage = false;
            this.txtSymbolDziennika.Location = new System.Drawing.Point(133, 83);
            this.txtSymbolDziennika.MaxLength = 7;
            this.txtSymbolDziennika.Name = "txtSymbolDziennika";
            this.txtSymbolDziennika.NullText = null;
            this.txtSymbolDziennika.Size = new System.Drawing.Size(155, 20);
            this.txtSymbolDziennika.TabIndex = 5;
            this.txtSymbolDziennika.Tag = null;
            this.txtSymbolDziennika.Value = "";
            // 
            // txtWzorDokOpis
            // 
            this.txtWzorDokOpis.DataBindings.Add(new Binding("Text", this.bdsWzorce, "opis", true));
            this.txtWzorDokOpis.Location = new System.Drawing.Point(310, 23);
            this.txtWzorDokOpis.Name = "txtWzorDokOpis";
            this.txtWzorDokOpis.ReadOnly = true;
            this.txtWzorDokOpis.Size = new System.Drawing.Size(133, 20);
            this.txtWzorDokOpis.TabIndex = 2;
            this.txtWzorDokOpis.TabStop = false;
            // 
            // cmbWzorDok
            // 
            this.cmbWzorDok._NazwaPola = "Wzór dokumentu";
            this.cmbWzorDok._PierwszaWartosc = -1;
            this.cmbWzorDok._Wymagane = false;
            this.cmbWzorDok.BtnSzukajVisible = true;
            this.cmbWzorDok.DataBindings.Add(new Binding("SelectedValue", this.bdsParametry, "WzorDokumentu", true));
            this.cmbWzorDok.DataSource = this.bdsWzorce;
            this.cmbWzorDok.DisplayMember = "symbol";
            this.cmbWzorDok.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbWzorDok.FormattingEnabled = true;
            this.cmbWzorDok.Location = new System.Drawing.Point(133, 23);
            this.cmbWzorDok.Name = "cmbWzorDok";
            this.cmbWzorDok.NullText = null;
            this.cmbWzorDok.ReadOnlyBackColor = System.Drawing.SystemColors.Control;
            this.cmbWzorDok.ReadOnlyForeColor = System.Drawing.SystemColors.WindowText;
            this.cmbWzorDok.Size = new System.Drawing.Size(155, 21);
            this.cmbWzorDok.TabIndex = 1;
            this.cmbWzorDok.ValueMember = "symbol";
            this.cmbWzorDok.BtnSzukajClick += new EventHandler(this.cmbWzorDok_BtnSzukajClick);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(14, 86);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(116, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Symbol dziennika pism:";
            // 
            // label4
            // 
            this.label4.ForeColor = System.Drawing.SystemColors.Highlight;
            this.label4.Location = new System.Drawing.Point(14, 48);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(426, 32);
            this.label4.TabIndex = 3;
            this.label4.Text = "Uwaga: wybrany wzór dokumentu będzie zastapiony wzorem właściwym dla rodzaju umowy i  systemu wynagradzania z dnia zdarzenia.";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 26);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(91, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "Wzór dokumentu:";
            // 
            // ideOkresDo
            // 
            this.ideOkresDo._NazwaPola = "Koniec okresu";
            this.ideOkresDo._Wymagane = true;
            this.ideOkresDo.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.ideOkresDo.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
            this.ideOkresDo.Calendar.UIStrings.Content = new string[] { "&Clear:&Wyczyść", "&Today:&Dziś" };
            this.ideOkresDo.DataBindings.Add(new Binding("Value", this.bdsParametry, "OkresDo", true));
            this.ideOkresDo.EmptyAsNull = true;
            this.ideOkresDo.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.ideOkresDo.Location = new System.Drawing.Point(327, 32);
            this.ideOkresDo.Name = "ideOkresDo";
            this.ideOkresDo.Size = new System.Drawing.Size(152, 20);
            this.ideOkresDo.TabIndex = 4;
            this.ideOkresDo.Tag = null;
            this.ideOkresDo._CustomValidation += new ValidateControl(this.ideOkresDo__CustomValidation);
            // 
            // ideOkresOd
            // 
            this.ideOkresOd._NazwaPola = "Początek okresu";
            this.ideOkresOd._Wymagane = true;
            this.ideOkresOd.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
            this.ideOkresOd.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage1")));
            this.ideOkresOd.Calendar.UIStrings.Content = new string[] { "&Clear:&Wyczyść", "&Today:&Dziś" };
            this.ideOkresOd.DataBindings.Add(new Binding("Value", this.bdsParametry, "OkresOd", true));
            this.ideOkresOd.EmptyAsNull = true;
            this.ideOkresOd.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.ideOkresOd.Location = new System.Drawing.Point(150, 32);
            this.ideOkresOd.Name = "ideOkresOd";
            this.ideOkresOd.Size = new System.Drawing.Size(155, 20);
            this.ideOkresOd.TabIndex = 3;
            this.ideOkresOd.Tag = null;
            this.ideOkresOd._CustomValidation += new ValidateControl(this.ideOkresOd__CustomValidation);
            // 
            // cmbTypDokumentu
            // 
            this.cmbTypDokumentu.DataBindings.Add(new Binding("SelectedItem", this.bdsParametry, "TypDokumentu", true));
            this.cmbTypDokumentu.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbTypDokumentu.FormattingEnabled = true;
            this.cmbTypDokumentu.Location = new System.Drawing.Point(150, 6);
            this.cmbTypDokumentu.Name = "cmbTypDokumentu";
            this.cmbTypDokumentu.Size = new System.Drawing.Size(155, 21);
            this.cmbTypDokumentu.TabIndex = 1;
            this.cmbTypDokumentu.SelectedIndexChanged += new EventHandler(this.cmbTypDokumentu_SelectedIndexChanged);
            this.cmbTypDokumentu.Format += new ListControlConvertEventHandler(this.cmbTypDokumentu_Format);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkPokazListeOsob);
            this.groupBox1.Controls.Add(this.rbOpcjaDrukuNiezaakceptowane);
            this.groupBox1.Controls.Add(this.rbOpcjaDrukuZaakceptowane);
            this.groupBox1.Controls.Add(this.rbOpcjaDrukuTylkoNowe);
            this.groupBox1.Location = new System.Drawing.Point(17, 62);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(462, 115);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Drukowanie";
            // 
            // chkPokazListeOsob
            // 
            this.chkPokazListeOsob.AutoSize = true;
            this.chkPokazListeOsob.Checked = true;
            this.chkPokazListeOsob.CheckState = CheckState.Checked;
            this.chkPokazListeOsob.Location = new System.Drawing.Point(6, 90);
            this.chkPokazListeOsob.Name = "chkPokazListeOsob";
            this.chkPokazListeOsob.Size = new System.Drawing.Size(185, 17);
            this.chkPokazListeOsob.TabIndex = 3;
            this.chkPokazListeOsob.Text = "&Pokaż listę osób przed wydrukiem";
            this.chkPokazListeOsob.UseVisualStyleBackColor = true;
            // 
            // rbOpcjaDrukuNiezaakceptowane
            // 
            this.rbOpcjaDrukuNiezaakceptowane.AutoSize = true;
            this.rbOpcjaDrukuNiezaakceptowane.Location = new System.Drawing.Point(6, 65);
            this.rbOpcjaDrukuNiezaakceptowane.Name = "rbOpcjaDrukuNiezaakceptowane";
            this.rbOpcjaDrukuNiezaakceptowane.Size = new System.Drawing.Size(344, 17);
            this.rbOpcjaDrukuNiezaakceptowane.TabIndex = 2;
            this.rbOpcjaDrukuNiezaakceptowane.TabStop = true;
            this.rbOpcjaDrukuNiezaakceptowane.Text = "Drukuj wszystkie dokumenty niezakceptowane z wybranego okresu";
            this.rbOpcjaDrukuNiezaakceptowane.UseVisualStyleBackColor = true;
            this.rbOpcjaDrukuNiezaakceptowane.CheckedChanged += new EventHandler(this.rbOpcjaDruku_CheckedChanged);
            // 
            // rbOpcjaDrukuZaakceptowane
            // 
            this.rbOpcjaDrukuZaakceptowane.AutoSize = true;
            this.rbOpcjaDrukuZaakceptowane.Location = new System.Drawing.Point(6, 42);
            this.rbOpcjaDrukuZaakceptowane.Name = "rbOpcjaDrukuZaakceptowane";
            this.rbOpcjaDrukuZaakceptowane.Size = new System.Drawing.Size(336, 17);
            this.rbOpcjaDrukuZaakceptowane.TabIndex = 1;
            this.rbOpcjaDrukuZaakceptowane.TabStop = true;
            this.rbOpcjaDrukuZaakceptowane.Text = "Drukuj wszystkie dokumenty zaakceptowane z wybranego okresu";
            this.rbOpcjaDrukuZaakceptowane.UseVisualStyleBackColor = true;
            this.rbOpcjaDrukuZaakceptowane.CheckedChanged += new EventHandler(this.rbOpcjaDruku_CheckedChanged);
            // 
            // rbOpcjaDrukuTylkoNowe
            // 
            this.rbOpcjaDrukuTylkoNowe.AutoSize = true;
            this.rbOpcjaDrukuTylkoNowe.Location = new System.Drawing.Point(6, 19);
            this.rbOpcjaDrukuTylkoNowe.Name = "rbOpcjaDrukuTylkoNowe";
            this.rbOpcjaDrukuTylkoNowe.Size = new System.Drawing.Size(261, 17);
            this.rbOpcjaDrukuTylkoNowe.TabIndex = 0;
            this.rbOpcjaDrukuTylkoNowe.TabStop = true;
            this.rbOpcjaDrukuTylkoNowe.Text = "Twórz tylko nowe dokumenty z wybranego okresu";
            this.rbOpcjaDrukuTylkoNowe.UseVisualStyleBackColor = true;
            this.rbOpcjaDrukuTylkoNowe.CheckedChanged += new EventHandler(this.rbOpcjaDruku_CheckedChanged);
            // 
            // lblOkres
            // 
            this.lblOkres.AutoSize = true;
            this.lblOkres.Location = new System.Drawing.Point(14, 35);
            this.lblOkres.Name = "lblOkres";
            this.lblOkres.Size = new System.Drawing.Size(114, 13);
            this.lblOkres.TabIndex = 2;
            this.lblOkres.Text = "Dla zdarzeń w okresie:";
            // 
            // lblTypDokumentu
            // 
            this.lblTypDokumentu.AutoSize = true;
            this.lblTypDokumentu.Location = new System.Drawing.Point(14, 9);
            this.lblTypDokumentu.Name = "lblTypDokumentu";
            this.lblTypDokumentu.Size = new System.Drawing.Size(84, 13);
            this.lblTypDokumentu.TabIndex = 0;
            this.lblTypDokumentu.Text = "Typ dokumentu:";
            // 
            // pnlTypUmowy
            // 
            this.pnlTypUmowy.Controls.Add(this.cmbTypUmowy);
            this.pnlTypUmowy.Controls.Add(this.label1);
            this.pnlTypUmowy.Location = new System.Drawing.Point(0, 0);
            this.pnlTypUmowy.Margin = new Padding(0);
            this.pnlTypUmowy.Name = "pnlTypUmowy";
            this.pnlTypUmowy.Size = new System.Drawing.Size(500, 37);
            this.pnlTypUmowy.TabIndex = 0;
            // 
            // cmbTypUmowy
            // 
            this.cmbTypUmowy.DataBindings.Add(new Binding("SelectedItem", this.bdsParametry, "TypUmowy", true));
            this.cmbTypUmowy.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbTypUmowy.FormattingEnabled = true;
            this.cmbTypUmowy.Location = new System.Drawing.Point(150, 14);
            this.cmbTypUmowy.Name = "cmbTypUmowy";
            this.cmbTypUmowy.Size = new System.Drawing.Size(155, 21);
            this.cmbTypUmowy.TabIndex = 1;
            this.cmbTypUmowy.Format += new ListControlConvertEventHandler(this.cmbTypUmowy_Format);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(64, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Typ umowy:";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.pnlTypUmowy);
            this.flowLayoutPanel1.Controls.Add(this.pnlGlowny);
            this.flowLayoutPanel1.Dock = DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Margin = new Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(500, 353);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // FrmPrzetwarzanieSeryjneUmowy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 396);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmPrzetwarzanieSeryjneUmowy";
            this.Text = "Parametry wydruku seryjnego nowych dokumentów";
            this.Load += new EventHandler(this.FrmPrzetwarzanieSeryjneUmowy_Load);
            this.Shown += new EventHandler(this.FrmPrzetwarzanieSeryjneUmowy_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.bdsParametry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsWzorce)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsWzorce)).EndInit();
            this.panel1.ResumeLayout(false);
            this.pnlGlowny.ResumeLayout(false);
            this.pnlGlowny.PerformLayout();
            this.grpNoweDokumenty.ResumeLayout(false);
            this.grpNoweDokumenty.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSymbolDziennika)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ideOkresDo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ideOkresOd)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pnlTypUmowy.ResumeLayout(false);
            this.pnlTypUmowy.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
