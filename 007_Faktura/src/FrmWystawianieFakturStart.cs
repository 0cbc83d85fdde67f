/*
 * A modal Windows Forms dialog for entering an invoice header and viewing its item lines before
 * the invoice is saved, printed or followed by a cash receipt. The constructor hands the form's
 * dataset to the controller, loads the lookup data through it and reads global parameters into
 * flags. The Shown handler uses those flags, the modyfikacja flag set by Dodaj or Modyfikuj, and
 * the controller's mode to fill the controls and set up the grid totals. The OK and Print handlers
 * check the header and the item count, then delegate the save to the controller.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using static Infra.Bezpieczenstwo.Logowanie;
using Infra.GarmeTor;
using Infra.Narzedzia;
using Infra;
using Wydruki;
using C1.Win.C1FlexGrid;
using Infra.NFK.Znaczniki;

namespace Faktura
{
    public partial class FrmWystawianieFakturStart : Form
    {

        #region zmienne

        /// <summary>
        /// Permission set from the caller; it is passed on to the print controller when the invoice
        /// is printed after a save.
        /// </summary>
        readonly Uprawnienia upr;
        /// <summary>
        /// Controller shared with the caller; it holds the dataset, the saved header and the mode
        /// flags that this form reads and writes.
        /// </summary>
        readonly CntrlWystawianieFaktur cntrl;
        /// <summary>
        /// Set by Dodaj (false) or Modyfikuj (true) before ShowDialog, so it is already fixed when
        /// the Shown handler chooses between loading an existing header and filling in defaults.
        /// </summary>
        bool modyfikacja;

        int nrFaktury;

        FAFaktNag faFaktNag = null;
        FAFaktNagDodInfo faFaktNagDodInfo = null;

        /// <summary>
        /// Year read from nbxRok just before the header helper data is loaded for a new document.
        /// </summary>
        private int vRok;

        private bool blokadaZmianySposobuZaplaty;
        private bool czytajZaliczka;
        private bool czytajSprzedawca;
        private bool tylkoPrzegladanie;
        private bool blokadaZdarzen;
        /// <summary>
        /// Read from the PARAGONBEZFAKTURY parameter and copied to the controller; it stays false
        /// when the parameter object is null.
        /// </summary>
        private bool paragonBezFaktury;

        private int okresO;
        /// <summary>
        /// Divisor used to convert the currency grand total to the PLN row. With the value 1 set
        /// here, a net total of 100 at a rate of 4.25 gives 425.
        /// </summary>
        private int jednPrzelicz = 1;

        /// <summary>
        /// The dictionary and contractor codes come from the PARAGONKONTRAHENT parameter. They stay
        /// empty unless that parameter splits into exactly two parts.
        /// </summary>
        private string paragonSySlow = "";
        private string paragonSyKth = "";

        private bool blokadaZdarzeniaDaneChanged;

        #endregion zmienne

        /// <summary>
        /// Document type hidden from the designer. Setting it raises the change notification only
        /// when the text differs, using the static String.Equals, so null and an empty string count
        /// as different values.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(
             System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public string DaneWprowadzoneTypDokumentu
        {
            get { return this.typDokumentu; }
            set
            {
                // String.Equals accepts null on either side, so clearing the value with null does
                // not throw.
                if (!String.Equals(this.typDokumentu, value))
                {
                    this.typDokumentu = value;
                    this.OnDaneChanged();
                }
            }
        }
        private string typDokumentu = "";

        /// <summary>
        /// Selected product groups. A null value is stored as an empty array, so the getter never
        /// returns null.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(
             System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public string[] DaneWprowadzoneGrupyTowarow
        {
            get { return this.grupyTowarow; }
            set
            {
                if (value == null)
                    value = new string[0];
                // This compares array references, not contents. A new array with the same elements
                // still raises the notification, and so does setting null when the stored array is
                // already empty, because each null becomes a fresh empty array.
                if (this.grupyTowarow != value)
                {
                    this.grupyTowarow = value;
                    this.OnDaneChanged();
                }
            }
        }
        private string[] grupyTowarow = new string[0];

        /// <summary>
        /// Selected procedures, with the same null-to-empty-array and reference-comparison rules as
        /// the product groups.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DesignerSerializationVisibility(
             System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public string[] DaneWprowadzoneProcedury
        {
            get { return this.procedury; }
            set
            {
                if (value == null)
                    value = new string[0];
                if (this.procedury != value)
                {
                    this.procedury = value;
                    this.OnDaneChanged();
                }
            }
        }
        private string[] procedury = new string[0];

        [System.ComponentModel.Description(
          "Zdarzenie wywoływane jeżeli zmieniły się dane wprowadzone na kontrolce")]
        public event EventHandler DaneChanged;


        /// <summary>
        /// The read-only flag is passed both to the register loader and to the Shown handler, which
        /// disables the action buttons in that mode.
        /// </summary>
        internal FrmWystawianieFakturStart(bool pTylkoPrzegladanie, Uprawnienia pUpr, CntrlWystawianieFaktur pCntrl)
        {
            InitializeComponent();
            this.upr = pUpr;
            this.cntrl = pCntrl;

            // The form's dataset must be handed to the controller before the loads below, because
            // the bank accounts are read into it and the default account is then chosen from it.
            cntrl.ds = ds;

            tylkoPrzegladanie = pTylkoPrzegladanie;

            // The company period is captured once, at construction.
            okresO = CntrlXOkresy.okresFirmy.okresO;

            ifeExtender.ExtendForm();

            cntrl.GetDataRejFakt(dsRejFakt, pTylkoPrzegladanie);
            cntrl.GetDataXNagObEwXSlKth(dsxSlKth);
            cntrl.GetDataXWykazWalut(dsXWykazWalut);
            cntrl.GetDataSposobyZaplaty(dsSposobyZaplaty);
            cntrl.GetKontaBankowe(ds);
            cntrl.GetHandlowcow(dsxSlowPom);
            // Runs after GetKontaBankowe because it scans ds.XKontaBankowe, which that call fills.
            UstawDomyslneKontoBankowe();

            GetDataRodzajeFaktury();
            // Clears the document type selection after the invoice kinds are bound, so a new form
            // starts with no type chosen.
            cmbTypDokumentu.SelectedValue = "";

            GetDataGrupyTowarow();
            GetDataProcedury();

            // A flag is true only when the parameter value is exactly "T"; any other text leaves
            // it false.
            czytajZaliczka = (FAParGlob.DajObiekt("CZYTAJZALICZKA").wartoscParam == "T");
            czytajSprzedawca = (FAParGlob.DajObiekt("CZYTAJSPRZEDAWCA").wartoscParam == "T");

            FAParGlob _par = FAParGlob.DajObiekt("PARAGONBEZFAKTURY");
            if (_par != null)
            {
                paragonBezFaktury = (_par.wartoscParam == "T");
            }
            cntrl.paragonBezFaktury = paragonBezFaktury;

            _par = FAParGlob.DajObiekt("PARAGONKONTRAHENT");
            if (_par != null)
            {
                // A value of the form "X|Y" gives the dictionary X and the contractor Y. One part
                // or three parts leave both fields empty.
                string[] _parametry = _par.wartoscParam.Split('|');
                if (_parametry.Length == 2)
                {
                    paragonSySlow = _parametry[0];
                    paragonSyKth = _parametry[1];
                }
            }
        }


        #region zdarzenia

        /// <summary>
        /// Runs once the dialog is visible, after Dodaj or Modyfikuj has set modyfikacja, so all
        /// mode-dependent filling happens here rather than in the constructor.
        /// </summary>
        private void FrmWystawianieFakturStart_Shown(object sender, EventArgs e)
        {
            if (tylkoPrzegladanie)
            {
                infraForm4Buttons1.Enabled = false;
                btnDrukuj.Enabled = false;
                btnOk.Enabled = false;
            }

            // Both contractor combos are filtered by the dictionary currently selected in their
            // paired combos. This relies on those combos already having a selected value.
            cbxSyKth._FiltrSySlow = cbSySlow.SelectedValue.ToString();
            cbxSyKthO._FiltrSySlow = cbSySlowOdb.SelectedValue.ToString();
            // Clears the register selection. Only the REJESTRSTART parameter below can choose a
            // register, and only for a new document.
            cbbRejestr.SelectedIndex = -1;

            // The panel is made taller (366 instead of 333) when at least one of the optional
            // advance or salesperson rows is shown.
            if (czytajSprzedawca || czytajZaliczka)
            {
                panel2.Height = 366;

                if (czytajZaliczka)
                {
                    lblZaliczka.Visible = true;
                    nedZaliczka.Visible = true;
                    lblDataZaliczki.Visible = true;
                    dtpDataZaliczki.Visible = true;
                    // The label keeps its designer text when the parameter text is empty or
                    // whitespace.
                    String tekst = FAParGlob.DajObiekt("TEKSTZALICZKA").wartoscParam;
                    if (!String.IsNullOrWhiteSpace(tekst))
                    {
                        lblZaliczka.Text = tekst;
                    }
                }

                if (czytajSprzedawca)
                {
                    lblHandlowiec.Visible = true;
                    cbxHandlowiec.Visible = true;
                    // Any exception while reading the salesperson caption is swallowed, and the
                    // label keeps its default text.
                    try
                    {
                        lblHandlowiec.Text = FAParGlob.DajObiekt("NAZWASPRZEDAWCA").wartoscParam;
                    }
                    catch { }
                    XSlowPomPozycje.DajWszystkoDlaModulu("FAKT", dsxSlowPom);
                    XSlowPomPozycje.DajWszystkoDlaModulu("FAKT", dsxSlowPom);
                    // Limits the salesperson combo to entries whose dictionary code equals the
                    // SLOWSPRZEDAWCA parameter value.
                    bdsXSlowPom.Filter = "KodSlownika='" + FAParGlob.DajObiekt("SLOWSPRZEDAWCA").wartoscParam + "'";
                }
            }
            else
            {
                panel2.Height = 333;
            }

            if (modyfikacja)
            {
                // In this mode, registers that do not belong to this mode are removed, printing is
                // hidden and the OK button only saves.
                if(cntrl.czynsz)
                {
                    cntrl.UsunRejestryNieCzynsz(dsRejFakt);
                    btnDrukuj.Visible = false;
                    btnOk.Text = "Zapisz dokument";
                }

                // Takes the header already loaded by the controller and copies it, together with
                // its markers, into the controls.
                faFaktNag = cntrl.faFaktNag;
                WpiszDaneZFaFaktNag();
                WpiszDaneZFaktZnaczniki();
            }
            else
            {
                if(cntrl.czynsz)
                {
                    cntrl.UsunRejestryNieCzynsz(dsRejFakt);
                    btnDrukuj.Visible = false;
                    btnOk.Text = "Zapisz dokument";
                }
                else
                {
                    // Outside this mode, the registers reserved for it are removed from the list
                    // instead.
                    cntrl.UsunRejestryDlaCzynszy(dsRejFakt);
                }

                // A payer is preselected only when both its dictionary and its contractor code
                // were supplied; the contractor filter is set before the contractor is picked.
                if (!string.IsNullOrEmpty(cntrl.vStartPlatnikSyKth) && !string.IsNullOrEmpty(cntrl.vStartPlatnikSySlow))
                {

                    cbSySlow.SelectedValue = cntrl.vStartPlatnikSySlow;

                    cbxSyKth._FiltrSySlow = cntrl.vStartPlatnikSySlow;
                    cbxSyKth.WybierzKth(cntrl.vStartPlatnikSySlow, cntrl.vStartPlatnikSyKth);

                }

                // New documents default to the current month, year and dates, and to the issue
                // place from the MIEJSCEFAK parameter.
                nbxMiesiac.Wartosc = DateTime.Today.Month;
                nbxRok.Wartosc = DateTime.Today.Year;

                datDataSprzedazy.Value = DateTime.Today;
                datDataWystawienia.Value = DateTime.Today;
                tbxMiejsceWystawienia.Text = FAParGlob.DajObiekt("MIEJSCEFAK").wartoscParam;

                if (FAParGlob.CzyIstnieje("REJESTRSTART"))
                {
                    string _rejStart = FAParGlob.DajObiekt("REJESTRSTART").wartoscParam;
                    // The start register is applied only if it is non-blank and exists in the
                    // loaded registers. Otherwise the selection stays cleared.
                    if (!String.IsNullOrWhiteSpace(_rejStart) &&
                        dsRejFakt.FARejFakt.FindByRejestrFaktur(_rejStart) != null)
                    {
                        cbbRejestr.SelectedValue = _rejStart;
                    }
                }

                if (FAParGlob.CzyIstnieje("SPOSZAPSTART"))
                {
                    string _sposZap = FAParGlob.DajObiekt("SPOSZAPSTART").wartoscParam;
                    // Same rule for the default payment method: it must be non-blank and present
                    // in the loaded payment methods.
                    if (!String.IsNullOrWhiteSpace(_sposZap) &&
                        dsSposobyZaplaty.XSposobyZaplaty.FindBySymbolZaplaty(_sposZap) != null)
                    {
                        cbSposobZaplaty.SelectedValue = _sposZap;
                    }
                }
            }


            // Header helper data is loaded only for a new document that has a register selected,
            // using the period from the month and year boxes.
            if (cbbRejestr.SelectedIndex > -1 && !modyfikacja)
            {
                vRok = int.Parse(nbxRok.Wartosc.ToString());
                cntrl.DajFaNagHelp(cbbRejestr.SelectedValue.ToString(), vRok, nbxMiesiac.WartToInt(), ds);
            }

            // When the parameter is "T", the discount column replaces the fifth name column. Any
            // error in this lookup is ignored, and the grid keeps its columns.
            try
            {
                if (FAParGlob.DajObiekt("CZYUPUSTZAMIASTNAZWY").wartoscParam == "T")
                {
                    grid.Cols["NazwaPozycji5"].Visible = false;
                    grid.Cols["UpustProcent"].Visible = true;
                }
            }
            catch
            { }


            // Both subtotal levels are drawn white on black, and the first level is also bold, so
            // the total rows stand out from the item lines.
            CellStyle _csTS = grid.Styles[CellStyleEnum.Subtotal0];
            _csTS.BackColor = Color.Black;
            _csTS.ForeColor = Color.White;
            _csTS.Font = new Font(grid.Font, FontStyle.Bold);

            CellStyle _csS = grid.Styles[CellStyleEnum.Subtotal1];
            _csS.BackColor = Color.Black;
            _csS.ForeColor = Color.White;

            grid.AllowDragging = AllowDraggingEnum.None;
            grid.AllowEditing = false;
            // Shrinks the fixed first column to a third of its width with integer division, so 60
            // becomes 20.
            grid.Cols[0].WidthDisplay /= 3;
            grid.Tree.Column = grid.Cols["NazwaPozycji1"].Index;
            grid.Tree.Style = TreeStyleFlags.None;

            // Must be set before UpdateTotals, so the total rows appear below the items.
            grid.SubtotalPosition = SubtotalPositionEnum.BelowData;

            UpdateTotals();
        }

        /// <summary>
        /// Rebuilds the total rows from scratch. Level 0 sums net, VAT and gross over all rows
        /// (group column -1) in the document currency. For a currency other than PLN, a level-1
        /// total is added and its values are then overwritten with the level-0 values converted at
        /// the entered rate.
        /// </summary>
        private void UpdateTotals()
        {
            // Clearing first stops totals from previous calls from piling up or being summed into
            // the new totals.
            grid.Subtotal(AggregateEnum.Clear);
            grid.Subtotal(AggregateEnum.Sum, 0, -1, grid.Cols["NettoWartosc"].Index, "Razem" + cbWaluta.Text);
            grid.Subtotal(AggregateEnum.Sum, 0, -1, grid.Cols["VatWartosc"].Index, "Razem" + cbWaluta.Text);
            grid.Subtotal(AggregateEnum.Sum, 0, -1, grid.Cols["BruttoWartosc"].Index, "Razem" + cbWaluta.Text);
            if (!String.IsNullOrEmpty(cbWaluta.Text) && cbWaluta.Text != "PLN")
            {
                XWykazWalut.DajObiekt(cbWaluta.SelectedValue.ToString());
                grid.Subtotal(AggregateEnum.Sum, 1, -1, grid.Cols["NettoWartosc"].Index, "Razem PLN");
                grid.Subtotal(AggregateEnum.Sum, 1, -1, grid.Cols["VatWartosc"].Index, "Razem PLN");
                grid.Subtotal(AggregateEnum.Sum, 1, -1, grid.Cols["BruttoWartosc"].Index, "Razem PLN");
                Row fRow = null;
                Row sRow = null;
                // The loop keeps the last level-0 node row and the last level-1 node row; these
                // are the two total rows added above.
                for (Int32 i = grid.Rows.Fixed; i < grid.Rows.Count; i++)
                {
                    Row aktualny = grid.Rows[i];
                    if (aktualny.IsNode)
                    {
                        Node aNode = aktualny.Node;
                        if (aNode.Level == 0)
                        {
                            fRow = aktualny;
                        }
                        else if (aNode.Level == 1)
                        {
                            sRow = aktualny;
                        }
                    }
                }
                if (fRow != null && sRow != null)
                {
                    // Example: a net total of 200.00 at a rate of 4.50 with jednPrzelicz 1 gives
                    // 900.00 in the PLN row. The cell text must parse as a decimal.
                    decimal kurs = (decimal)tbxKurs.Value;
                    sRow[grid.Cols["NettoWartosc"].Index] = ((decimal.Parse(fRow[grid.Cols["NettoWartosc"].Index].ToString()) * kurs) / jednPrzelicz).ToString();
                    sRow[grid.Cols["VatWartosc"].Index] = ((decimal.Parse(fRow[grid.Cols["VatWartosc"].Index].ToString()) * kurs) / jednPrzelicz).ToString();
                    sRow[grid.Cols["BruttoWartosc"].Index] = ((decimal.Parse(fRow[grid.Cols["BruttoWartosc"].Index].ToString()) * kurs) / jednPrzelicz).ToString();
                }
                grid.AutoSizeCols();
            }
        }

        /// <summary>
        /// Opens the dialog modally for a new document. Each call appends the suffix to the
        /// existing title again.
        /// </summary>
        internal void Dodaj(IWin32Window oknoRodzica)
        {
            this.Text = this.Text + " - Dopisywanie";
            modyfikacja = false;
            ShowDialog(oknoRodzica);
        }

        /// <summary>
        /// Opens the dialog modally for an existing document and locks the settlement checkbox
        /// before it is shown.
        /// </summary>
        internal void Modyfikuj(IWin32Window oknoRodzica)
        {
            this.Text = this.Text + " - Modyfikacja";
            modyfikacja = true;
            cbxRozliczeniowa.Enabled = false;
            ShowDialog(oknoRodzica);
        }

        /// <summary>
        /// Selects the first bank account marked as main and stops the loop there. With no such
        /// account, or no accounts, the combo is left unchanged.
        /// </summary>
        private void UstawDomyslneKontoBankowe()
        {
            bool _jest = false;
            for (int i = 0; i < ds.XKontaBankowe.Rows.Count && !_jest; i++)
            {
                DSFaktNagPoz.XKontaBankoweRow kb =
                    ((DSFaktNagPoz.XKontaBankoweRow)(ds.XKontaBankowe.Rows[i]));
                if (kb.CzyGlowne)
                {
                    _jest = true;
                    // Both Text and SelectedValue are set to the account number, so the combo
                    // shows it even if binding does not match a list item.
                    cbxKontoBankowe.Text = kb.NrKonta;
                    cbxKontoBankowe.SelectedValue = kb.NrKonta;
                }
            }
        }

        #endregion zdarzenia

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The invoice is marked as not coming from a receipt before validation, so the flag is
            // reset even when the save is abandoned.
            cntrl.fakturaZParagonu = false;

            if (!SprawdzNaglowek())
            {
                return;
            }

            // An invoice with no item rows is refused with a message and the dialog stays open.
            if (ds.FAFaktPoz.Rows.Count <= 0)
            {
                System.Windows.Forms.MessageBox.Show(
                    "Faktura nie zawiera żadnych pozycji." + Environment.NewLine + "Zapisanie niemożliwe",
                    "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // A cash receipt is issued and the form closes only after a successful save.
            if (!cntrl.ZapiszFakture(true, this))
            {
                return;
            }
            cntrl.WystawKP(this);

            Close();
        }

        /// <summary>
        /// Follows the same checks as OK, but prints the saved invoice between the save and the
        /// cash receipt.
        /// </summary>
        private void btnDrukuj_Click(object sender, EventArgs e)
        {
            cntrl.fakturaZParagonu = false;

            if (!SprawdzNaglowek())
            {
                return;
            }

            if (ds.FAFaktPoz.Rows.Count <= 0)
            {
                System.Windows.Forms.MessageBox.Show(
                    "Faktura nie zawiera żadnych pozycji." + Environment.NewLine + "Zapisanie niemożliwe",
                    "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Printing happens only after a successful save, because the printout uses the header
            // the controller holds. The cash receipt is also issued only after a successful save.
            if (cntrl.ZapiszFakture(true, this))
            {
                CntrlWydruki cw = new CntrlWydruki(upr);
                // The print controller gets the header the controller holds after the save.
                cw.faFaktNag = this.cntrl.faFaktNag;
                cw.DrukujFakture(this);
                cntrl.WystawKP(this);
            }

            // Here the form closes whether or not the save succeeded, unlike OK, which keeps the
            // dialog open after a failed save.
            Close();
        }

        #region kontrolki

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private Infra.Formy.InfraFormExtender ifeExtender;
        private System.Windows.Forms.Button btnAnuluj;
        private System.Windows.Forms.Button btnOk;
        private Infra.Formy.InfraDateEdit datDataSprzedazy;
        private System.Windows.Forms.Label label3;
        private Infra.Formy.InfraCombo cbbRejestr;
        private DSRejFakt dsRejFakt;
        private System.Windows.Forms.BindingSource bdsRejFakt;
        private Infra.Formy.NumBox nbxMiesiac;
        private Infra.Formy.NumBox nbxRok;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.BindingSource bdsFaktNagHelp;
        private Infra.Formy.InfraC1Combo cbxNrFaktury;
        private Infra.Formy.InfraDateEdit datDataWystawienia;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.BindingSource bdsXNagObEw;
        private DSXSlKth dsxSlKth;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbxMiejsceWystawienia;
        private System.Windows.Forms.ComboBox cbSySlow;
        private System.Windows.Forms.Label label7;
        private Infra.Formy.InfraTextBox tbxNaKth;
        private Infra.Formy.InfraTextBox tbxNaKthO;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cbSySlowOdb;
        private System.Windows.Forms.BindingSource bdsXNagObEwO;
        private System.Windows.Forms.Label label9;
        private Infra.Formy.InfraC1Combo cbWaluta;
        private System.Windows.Forms.BindingSource bdsWykazWalut;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private Infra.Formy.InfraNumericEdit tbxKurs;
        private System.Windows.Forms.TextBox tbxTabelaKursow;
        private System.Windows.Forms.Label label12;
        private Infra.GarmeTor.DSXWykazWalut dsXWykazWalut;
        private Infra.Formy.InfraC1Combo cbSposobZaplaty;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox tbxSposobZaplaty;
        private Infra.GarmeTor.DSXSposobyZaplaty dsSposobyZaplaty;
        private System.Windows.Forms.BindingSource bdsSposobyZaplaty;
        private System.Windows.Forms.Label label14;
        private Infra.Formy.NumBox nubTerminDni;
        private Infra.Formy.InfraDateEdit datTerminzaplaty;
        private System.Windows.Forms.CheckBox cbxRozliczeniowa;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox tbxZamZlecOfe;
        private System.Windows.Forms.TextBox tbxSrodekTransportu;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox tbxUwagi;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Button btnHelpUwagi;
        private System.Windows.Forms.Panel panel2;
        private Infra.Formy.InfraFlexGrid grid;
        private Infra.Formy.InfraForm4Buttons infraForm4Buttons1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnDrukuj;
        private System.Windows.Forms.BindingSource bdsPozycje;
        private DSFaktNagPoz ds;
        private Infra.Formy.InfraKthCombo cbxSyKth;
        private Infra.Formy.InfraKthCombo cbxSyKthO;
        private System.Windows.Forms.RadioButton rbnMiesRoksprzedazy;
        private System.Windows.Forms.RadioButton rbnDataSprzedazy;
        private System.Windows.Forms.Label label1VIP;
        private System.Windows.Forms.ComboBox cbxKontoBankowe;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.BindingSource bdsKontaBankowe;
        private System.Windows.Forms.Label lblZaliczka;
        private Infra.Formy.InfraDateEdit dtpDataZaliczki;
        private System.Windows.Forms.Label lblDataZaliczki;
        private Infra.Formy.InfraNumericEdit nedZaliczka;
        private System.Windows.Forms.Label lblHandlowiec;
        private Infra.Formy.InfraC1Combo cbxHandlowiec;
        private System.Windows.Forms.BindingSource bdsXSlowPom;
        private Infra.GarmeTor.DSXSlowPom dsxSlowPom;
        private System.Windows.Forms.Button btnDopiszKTH;
        private System.Windows.Forms.Button btnDopiszOdb;
        private Infra.Formy.InfraC1Combo cmbTypDokumentu;
        private System.Windows.Forms.BindingSource bdsTypDokumentu;
        private System.Windows.Forms.Label label2;
        private Infra.Formy.InfraCheckBoxComboBoxEx chkcmbProcedury;
        private System.Windows.Forms.BindingSource bdsProcedury;
        private Infra.NFK.Znaczniki.DSZnaczniki dsProcedury;
        private System.Windows.Forms.Label label18;
        private Infra.Formy.InfraCheckBoxComboBoxEx chkcmbGrupyTowarow;
        private System.Windows.Forms.BindingSource bdsGrupyTowarow;
        private Infra.NFK.Znaczniki.DSZnaczniki dsGrupyTowarow;
        private System.Windows.Forms.Label label19;

        #endregion kontrolki
    }
}
