/*
 * Windows Forms screen that lists debt decisions in a grid and shows the selected one in a detail
 * panel. Moving the grid cursor raises bds_CurrentChanged, which reloads the decision by its
 * number and hands it, with the row's reminder cost, to UstawDecyzje. UstawDecyzje clears every
 * detail control, then fills the base data, the appeal, court, installment and title sections, the
 * active reminder and the payment totals. The shown decision is kept in a field that the checkbox
 * handlers read to undo user clicks. Adding, deleting and changing the display mode all end in a
 * grid reload, and the constructor enables the action buttons from the user's rights.
 */
using System;
using System.Data;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Infra.Automaty;
using Infra.Bezpieczenstwo;
using Infra.Mandaty.PKiW;
using Infra.Standardy;
using Infra.Wydruki;
using Infra.XOkresy;
using GarmeTor;

namespace Infra.Mandaty.DecyzjeW
{
    /// <summary>
    /// Klasa odpowiadająca za obsługę formatki do obsługi decyzji w wersji papierowej
    /// </summary>
    public partial class FrmDecyzjeW : Form
    {
        #region Zmienne prywatne
        /// <summary>
        /// User rights: the constructor uses them to enable the buttons, UstawDecyzje uses them to
        /// describe the last modifying user, and the add dialog receives them.
        /// </summary>
        private Infra.Bezpieczenstwo.Uprawnienia upr;
        /// <summary>
        /// Controller handed on to the add dialog in infraForm5Buttons1_DopiszClick.
        /// </summary>
        private CntrlDecyzjeW cntrl;
        /// <summary>
        /// Decision currently shown in the detail panel, or null when no row is selected.
        /// UstawDecyzje sets it first, and every checkbox handler reads its flags.
        /// </summary>
        private DebtDecisionRecord decyzja;
        /// <summary>
        /// While false, bds_CurrentChanged only clears the detail panel and does not read the grid
        /// row.
        /// </summary>
        private Boolean loaded = false;
        private Boolean init = false;
        private Boolean stop = false;
        #endregion
        #region Zmienne publiczne
        /// <summary>
        /// Wybrana decyzja
        /// </summary>
        public DebtDecisionRecord wartosc;
        #endregion
        #region Kontrolki
        private System.ComponentModel.IContainer components;
        private DSDecyzjeW ds;
        private Panel panel1;
        private Infra.Formy.InfraForm5Buttons infraForm5Buttons1;
        private ToolStripContainer toolStripContainer1;
        private Infra.Formy.InfraWordExcelToolStrip infraWordExcelToolStrip1;
        private Infra.Formy.InfraBindingNavigator infraBindingNavigator1;
        private ToolStripButton bindingNavigatorAddNewItem;
        private ToolStripLabel bindingNavigatorCountItem;
        private ToolStripButton bindingNavigatorDeleteItem;
        private ToolStripButton bindingNavigatorMoveFirstItem;
        private ToolStripButton bindingNavigatorMovePreviousItem;
        private ToolStripSeparator bindingNavigatorSeparator;
        private ToolStripTextBox bindingNavigatorPositionItem;
        private ToolStripSeparator bindingNavigatorSeparator1;
        private ToolStripButton bindingNavigatorMoveNextItem;
        private ToolStripButton bindingNavigatorMoveLastItem;
        private ToolStripSeparator bindingNavigatorSeparator2;
        private ToolStrip toolStrip1;
        private ToolStripComboBox cmbTryb;
        private Infra.Formy.FilterCheckBox filterCheckBox1;
        private Infra.Formy.InfraFlexGrid dg;
        /// <summary>
        /// Grid binding source whose Current is a DataRowView over an MDTDecyzjeWRow. Its
        /// CurrentChanged event drives the detail panel, and delete reads the selected row from it.
        /// </summary>
        private BindingSource bds;
        private Infra.Formy.InfraFormExtender infraFormExtender1;
        private Infra.Formy.InfraExpanderPanel infraExpanderPanel1;
        private TableLayoutPanel tableLayoutPanel1;
        private GroupBox groupBox1;
        private CheckBox chkWstrzymaj;
        private Infra.Formy.InfraNumericEdit nudKwotaDec;
        private Label label7;
        private Infra.Formy.InfraDateEdit dtpTermPlat;
        private Infra.Formy.InfraDateEdit dtpDataOtrz;
        private Infra.Formy.InfraDateEdit dtpDataDec;
        private Label label6;
        private Label label5;
        private Label label4;
        private Infra.Formy.ProstySlownikKontrolka pskDluznik;
        private Label label2;
        private Infra.Formy.InfraTextBox txtNrDec;
        private Label label1;
        private TableLayoutPanel tableLayoutPanel2;
        private GroupBox groupBox2;
        private Infra.Formy.InfraNumericEdit nudOdwolanieKwotaDec;
        private Label label10;
        private Label label9;
        private Infra.Formy.InfraDateEdit dtpOdwolanieTermPlat;
        private Label label8;
        private CheckBox chkOdwolanie;
        private GroupBox groupBox3;
        private Infra.Formy.InfraNumericEdit nudSadKwotaDec;
        private Label label11;
        private Label label12;
        private Infra.Formy.InfraDateEdit dtpSadTermPlat;
        private Label label13;
        private CheckBox chkSad;
        private GroupBox groupBox4;
        private Button btnRatyHarmonogram;
        private Infra.Formy.InfraNumericEdit nudRatyKwotaDec;
        private Label label14;
        private CheckBox chkRaty;
        private GroupBox groupBox5;
        private Infra.Formy.InfraNumericEdit nudTytulKwotaDec;
        private Label label15;
        private CheckBox chkTytul;
        private TextBox cmbOdwolanieRoztrzygniecie;
        private TextBox cmbSadRoztrzygniecie;
        private Label lblModyfikacja;
        private Label label17;
        private Infra.Formy.InfraTextBox txtNrKonta;
        private Infra.Formy.InfraDateEdit dtpOdwolanieDataWpl;
        private Label label18;
        private Infra.Formy.InfraDateEdit dtpOdwolanieDataRozst;
        private Label label19;
        private TextBox txtOdwolanieNrDecGITD;
        private Label label20;
        private Infra.Formy.InfraDateEdit dtpOdwolanieDataDoreczenia;
        private Label label21;
        private TextBox txtTytulNrTyt;
        private Label label22;
        private Infra.Formy.InfraDateEdit dtpTytulData;
        private Label label23;
        private GroupBox groupBox6;
        private Infra.Formy.InfraNumericEdit nudDoZaplaty;
        private Label label25;
        private Infra.Formy.InfraNumericEdit nudZaplacono;
        private Label label24;
        private Infra.Formy.InfraNumericEdit nudPozostalo;
        private Label label16;
        private Button btnWplata;
        private Infra.Formy.InfraTextBox txtNrPorz;
        private Label label26;
        private Label lblPrzeterminowane;
        private DateTimePicker dtpNaDzien;
        private Label label28;
        private DateTimePicker dtpDo;
        private Label label27;
        private DateTimePicker dtpOd;
        private Panel panel3;
        private Button btnUpomnienie;
        private Infra.Formy.InfraDateEdit dtpSadDataRozstrzygniecia;
        private Label label3;
        private Infra.Formy.InfraDateEdit dtpRatyDataWplywu;
        private Label label29;
        private Infra.Formy.InfraDateEdit dtpRatyDataRozstrzygniecia;
        private Label label30;
        private TextBox cmbRatyRoztrzygniecie;
        private Label label31;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem wydrukiToolStripMenuItem;
        private ToolStripMenuItem specyfikacjaKarNałożonychWOkresiepapierowaToolStripMenuItem;
        private ToolStripMenuItem specyfikacjaKarNałożonychWOkresieelektronicznaToolStripMenuItem;
        private SaveFileDialog sfdExcel;
        private Infra.Formy.InfraDateEdit dtpDataWpr;
        private Label label32;
        private ToolStripMenuItem specyfikacjaKarNałożonychWOkresieDataWprowadzeniapapierowaToolStripMenuItem;
        private ToolStripMenuItem specyfikacjaKarNałożonychWOkresieDataWprowadzeniaelektronicznaToolStripMenuItem;
        private ToolStripMenuItem ącToolStripMenuItem;
        private GroupBox groupBox7;
        private Infra.Formy.InfraDateEdit dtpUpTermPlat;
        private Label label33;
        private Infra.Formy.InfraDateEdit dtpUpDataOtrz;
        private Label label34;
        private Label label35;
        private Infra.Formy.InfraDateEdit dtpUpDataWys;
        private Infra.Formy.InfraTextBox txtNrUp;
        private Label label36;
        private ToolStripLabel toolStripLabel1;
        private ToolStripLabel toolStripLabel2;
        private ToolStripComboBox cmbDluznicy;
        private CheckBox chkWszystkieDecyzje;
        /// <summary>
        /// Binding source for the totals grid; FrmDecyzje_Load attaches it to dgTotal.
        /// </summary>
        private BindingSource bdsSumy;
        private Infra.Formy.DPIC1FlexGrid dgTotal;
        private ToolStripLabel toolStripLabel3;
        private ToolStripComboBox cmbZarzDrog;
        private GroupBox groupBox8;
        private Label lblKorespondencja;
        private Button btnKorespondencja;
        private Button btnKorespondencja2;
        private LinkLabel linkTytuly;
        #endregion
        #region Metody i obsługa zdarzeń
        /// <summary>
        /// Konstruktor klasy
        /// </summary>
        /// <param name="cntrl">Cntrl związany z formatką</param>
        /// <param name="upr">Uprawnienia użytkownika</param>
        public FrmDecyzjeW(CntrlDecyzjeW cntrl, Uprawnienia upr)
        {
            this.upr = upr;
            this.cntrl = cntrl;
            // InitializeComponent has to run before the lines below because it creates
            // infraForm5Buttons1; without it they would reference a null field.
            this.InitializeComponent();
            // The four action buttons share the first three permission arguments, and only the
            // last one (NOWY, ZMIANA, USUN, DRUK) differs. A button stays disabled when
            // CzyUprawniony returns false.
            this.infraForm5Buttons1.BtnDopisz.Enabled = upr.CzyUprawniony("MDT", "SLOW", "DECYZJEW", "NOWY");
            this.infraForm5Buttons1.BtnZmien.Enabled = upr.CzyUprawniony("MDT", "SLOW", "DECYZJEW", "ZMIANA");
            this.infraForm5Buttons1.BtnUsun.Enabled = upr.CzyUprawniony("MDT", "SLOW", "DECYZJEW", "USUN");
            this.infraForm5Buttons1.BtnDrukuj.Enabled = upr.CzyUprawniony("MDT", "SLOW", "DECYZJEW", "DRUK");
        }

        /// <summary>
        /// Wywołanie okna w celu znalezienia obiektu
        /// </summary>
        /// <param name="ent">Szukane właściciel</param>
        /// <param name="parent">Formatka, przy której otwierane jest okno</param>
        /// <returns>DialogResult informujący o wybraniu/lub nie obiektu</returns>
        internal DialogResult Szukaj(DebtDecisionRecord ent, IWin32Window parent)
        {
            // The grid is loaded in the Shown handler, so the cursor is placed on the searched
            // number after that handler.
            if (ent != null)
            {
                // The lambda captures ent and searches the NrDec column for its number. It is
                // attached before ShowDialog, so it runs when the dialog is first displayed.
                this.Shown += (s, e) => this.dg._UstawNaWierszu(new string[] { "NrDec", ent.nrDec });
            }
            // In search mode the payment button is hidden and the OK button is shown so the user
            // can confirm a choice; the modal result is returned to the caller.
            this.btnWplata.Visible = false;
            this.infraForm5Buttons1.BtnOkVisible = true;
            return this.ShowDialog(parent);
        }
        /// <summary>
        /// Zdarzenie wywoływane przy kliknięciu przycisku "Dopisz" na pasku akcji
        /// </summary>
        /// <param name="sender">Źródło zdarzenia</param>
        /// <param name="e">Informacje o zdarzeniu</param>
        private void infraForm5Buttons1_DopiszClick(object sender, EventArgs e)
        {
            // The add dialog gets the same controller and rights as this form. The using block
            // disposes it whether it was confirmed or cancelled.
            using (FrmDecyzjeWDM frm = new FrmDecyzjeWDM(cntrl, upr))
            {
                if (frm.Dopisz(this) == DialogResult.OK)
                {
                    // The new decision is taken from the dialog before the reload, because
                    // LoadData rebuilds the grid and the cursor must then be moved back onto the
                    // new number.
                    DebtDecisionRecord nowy = frm.wartosc;
                    this.LoadData();
                    this.dg._UstawNaWierszu(new string[] { "NrDec", nowy.nrDec });
                }
            }
        }
        /// <summary>
        /// Zdarzenie wywoływane przy zmianie obiektu na gridzie
        /// </summary>
        /// <param name="sender">Źródło zdarzenia</param>
        /// <param name="e">Informacje o zdarzeniu</param>
        private void bds_CurrentChanged(object sender, EventArgs e)
        {
            // Until loading has finished, any cursor move only empties the panel.
            if (!this.loaded)
            {
                this.UstawDecyzje(null, 0);
                return;
            }
            // An empty grid or a cleared position has no Current; the panel is then emptied.
            if (this.bds.Current == null)
            {
                this.UstawDecyzje(null, 0);
                return;
            }
            DSDecyzjeW.MDTDecyzjeWRow row = (DSDecyzjeW.MDTDecyzjeWRow)((DataRowView)bds.Current).Row;
            // The grid row supplies only the number and the reminder cost. The full decision is
            // read again by number, so the panel shows stored values rather than grid columns.
            DebtDecisionRecord decyzja = DebtDecisionRecord.GetByNumber(row.NrDec);
            this.UstawDecyzje(decyzja, row.KosztUpomnien);
        }
        /// <summary>
        /// Metoda służąca do wczytania danych do formatki
        /// </summary>
        /// <param name="decyzja">Wyświetlana decyzja</param>
        /// <param name="kosztUpom">Koszty aktywnego upomnienia</param>
        private void UstawDecyzje(DebtDecisionRecord decyzja, decimal kosztUpom)
        {
            try
            {
                // This assignment must come before the clearing below. Setting the checkboxes to
                // false raises their CheckedChanged handlers, which force each box back to this
                // field's flags. If it were assigned later, those handlers would apply the
                // previous decision's flags.
                this.decyzja = decyzja;
                this.lblKorespondencja.Text = decyzja != null ? MDTKorespondencjaW.DajPodsumowanie(decyzja.nrDec) : "";
                this.btnKorespondencja.Enabled = decyzja != null;
                this.btnKorespondencja2.Enabled = decyzja != null;
                //Wyczyszczenie formatki
                this.txtNrDec.Text = "";
                this.txtNrPorz.Text = "";
                this.pskDluznik.Text = "";
                this.dtpDataDec.ValueIsDbNull = true;
                this.dtpDataOtrz.ValueIsDbNull = true;
                this.dtpTermPlat.ValueIsDbNull = true;
                this.nudKwotaDec.ValueIsDbNull = true;
                chkWstrzymaj.Checked = false;
                this.txtNrKonta.Text = "";
                chkOdwolanie.Checked = false;
                this.dtpOdwolanieDataWpl.ValueIsDbNull = true;
                this.dtpOdwolanieDataRozst.ValueIsDbNull = true;
                this.cmbOdwolanieRoztrzygniecie.Text = "";
                this.txtOdwolanieNrDecGITD.Text = "";
                this.dtpOdwolanieDataDoreczenia.ValueIsDbNull = true;
                this.dtpOdwolanieTermPlat.ValueIsDbNull = true;
                this.nudOdwolanieKwotaDec.ValueIsDbNull = true;
                this.chkSad.Checked = false;
                this.dtpSadDataRozstrzygniecia.ValueIsDbNull = true;
                this.dtpSadTermPlat.ValueIsDbNull = true;
                this.cmbSadRoztrzygniecie.Text = "";
                this.nudSadKwotaDec.ValueIsDbNull = true;
                this.chkRaty.Checked = false;
                this.dtpRatyDataWplywu.ValueIsDbNull = true;
                this.dtpRatyDataRozstrzygniecia.ValueIsDbNull = true;
                this.cmbRatyRoztrzygniecie.Text = "";
                this.nudRatyKwotaDec.ValueIsDbNull = true;
                this.btnRatyHarmonogram.Enabled = false;
                this.chkTytul.Checked = false;
                this.nudTytulKwotaDec.ValueIsDbNull = true;
                this.txtTytulNrTyt.Text = "";
                this.dtpTytulData.ValueIsDbNull = true;
                this.nudDoZaplaty.ValueIsDbNull = true;
                this.nudZaplacono.ValueIsDbNull = true;
                this.nudPozostalo.ValueIsDbNull = true;
                this.txtNrUp.Text = "";
                this.dtpUpDataOtrz.ValueIsDbNull = true;
                this.dtpUpDataWys.ValueIsDbNull = true;
                this.dtpUpTermPlat.ValueIsDbNull = true;
                // With no decision every control stays empty. dtpDataWpr is not in the clearing
                // list above, so it is reset here.
                if (decyzja == null)
                {
                    this.dtpDataWpr.ValueIsDbNull = true;
                    this.lblModyfikacja.Text = "";
                    return;
                }
                //Wczytanie decyzji
                this.lblModyfikacja.Text = "Ostatnia modyfikacja: " + decyzja.dataCzas.Value.ToShortDateString() + " przez " + upr.DajOpisUzytkownika(decyzja.oper);
                this.txtNrDec.Text = decyzja.nrDec;
                this.txtNrPorz.Text = decyzja.OrderNumber;
                this.pskDluznik.Text = decyzja.DebtorId.ToString();
                dtpDataDec.Value = decyzja.dataWystawienia.Value;
                // dtpDataWpr is not cleared above, so the else branch is needed to empty a value
                // left from the previous decision.
                if (decyzja.dataWprowadzenia != null)
                {
                    dtpDataWpr.Value = decyzja.dataWprowadzenia.Value;
                }
                else
                {
                    this.dtpDataWpr.ValueIsDbNull = true;
                }
                // No else branch is needed here, because the control was already cleared above.
                if (decyzja.dataOtrzymania != null)
                {
                    dtpDataOtrz.Value = decyzja.dataOtrzymania.Value;
                }
                if (decyzja.terminPlatnosci != null)
                {
                    dtpTermPlat.Value = decyzja.terminPlatnosci.Value;
                }
                else
                    this.dtpTermPlat.ValueIsDbNull = true;
                nudKwotaDec.Value = decyzja.DecisionAmount.Value;
                chkWstrzymaj.Checked = decyzja.SuspendFlag.Value;
                this.txtNrKonta.Text = decyzja.nrKonta;
                // Each optional section (appeal, court, installments, title) is filled only when
                // its flag is set. Otherwise its controls keep the empty state set above.
                if (decyzja.wskGITD.Value)
                {
                    chkOdwolanie.Checked = decyzja.wskGITD.Value;
                    if (decyzja.dataWplGITD != null)
                    {
                        dtpOdwolanieDataWpl.Value = decyzja.dataWplGITD.Value;
                    }
                    if (decyzja.dataRozstGITD != null)
                    {
                        dtpOdwolanieDataRozst.Value = decyzja.dataRozstGITD.Value;
                    }
                    this.cmbOdwolanieRoztrzygniecie.Text = decyzja.wynikGITD;
                    this.txtOdwolanieNrDecGITD.Text = decyzja.nrDecGITD;
                    if (decyzja.dataOtrzGITD != null)
                    {
                        dtpOdwolanieDataDoreczenia.Value = decyzja.dataOtrzGITD.Value;
                    }
                    if (decyzja.dataGITD != null)
                    {
                        dtpOdwolanieTermPlat.Value = decyzja.dataGITD.Value;
                    }
                    if (decyzja.kwotaGITD != null)
                    {
                        nudOdwolanieKwotaDec.Value = decyzja.kwotaGITD.Value;
                    }
                }
                if (decyzja.CourtFlag.Value)
                {
                    chkSad.Checked = decyzja.CourtFlag.Value;
                    if (decyzja.dataRozstSad != null)
                    {
                        dtpSadDataRozstrzygniecia.Value = decyzja.dataRozstSad.Value;
                    }
                    if (decyzja.dataSad != null)
                    {
                        dtpSadTermPlat.Value = decyzja.dataSad.Value;
                    }
                    if (decyzja.CourtResult != null)
                    {
                        this.cmbSadRoztrzygniecie.Text = decyzja.CourtResult;
                    }
                    if (decyzja.CourtAmount != null)
                    {
                        this.nudSadKwotaDec.Value = decyzja.CourtAmount.Value;
                    }
                }
                // The schedule button is enabled only for a decision that has installments, and
                // disabled in every other case.
                if (decyzja.wskRaty.Value)
                {
                    this.chkRaty.Checked = true;
                    if (decyzja.dataWplywuRaty != null)
                    {
                        dtpRatyDataWplywu.Value = decyzja.dataWplywuRaty.Value;
                    }
                    if (decyzja.dataRozstRaty != null)
                    {
                        dtpRatyDataRozstrzygniecia.Value = decyzja.dataRozstRaty.Value;
                    }
                    this.cmbRatyRoztrzygniecie.Text = decyzja.wynikRaty;
                    if (decyzja.kwotaRaty != null)
                    {
                        nudRatyKwotaDec.Value = decyzja.kwotaRaty.Value;
                    }
                    this.btnRatyHarmonogram.Enabled = true;
                }
                else
                {
                    this.btnRatyHarmonogram.Enabled = false;
                }
                if (decyzja.wskTytul.Value)
                {
                    this.chkTytul.Checked = decyzja.wskTytul.Value;
                    if (decyzja.kwotaTytul != null)
                    {
                        nudTytulKwotaDec.Value = decyzja.kwotaTytul.Value;
                    }
                    this.txtTytulNrTyt.Text = decyzja.TitleNumber;
                    if (decyzja.dataTytul != null)
                    {
                        this.dtpTytulData.Value = decyzja.dataTytul.Value;
                    }
                }
                // The reminder controls are made writable only while they are filled and are set
                // back to read-only afterwards. The user therefore cannot edit them, whether or
                // not a reminder was found.
                this.txtNrUp.ReadOnly = false;
                this.dtpUpDataOtrz.ReadOnly = false;
                this.dtpUpDataWys.ReadOnly = false;
                this.dtpUpTermPlat.ReadOnly = false;
                // Only the active reminder for this decision number is shown. If none exists, the
                // fields stay empty from the clearing above.
                MDTUpomnieniaW upomnienie = MDTUpomnieniaW.DajAktywneUpomnienie(decyzja.nrDec);
                if (upomnienie != null)
                {
                    this.txtNrUp.Text = upomnienie.nrUpomnienia;
                    dtpUpDataWys.Value = upomnienie.dataWyst.Value;
                    if (upomnienie.dataOtrz != null)
                    {
                        dtpUpDataOtrz.Value = upomnienie.dataOtrz.Value;
                    }
                    if (upomnienie.dataPlat != null)
                    {
                        dtpUpTermPlat.Value = upomnienie.dataPlat.Value;
                    }
                }
                this.txtNrUp.ReadOnly = true;
                this.dtpUpDataOtrz.ReadOnly = true;
                this.dtpUpDataWys.ReadOnly = true;
                this.dtpUpTermPlat.ReadOnly = true;
                // The amount paid is computed by the decision itself and is read again for the
                // remaining balance below.
                nudZaplacono.Value = decyzja.Zaplacono();
                // The amount due starts at the decision amount. The appeal, court and installment
                // amounts override it in that order, each only when its flag is set and its amount
                // is present, so the installment amount wins. Example: decision 500, appeal amount
                // 300, court not set, installments 250 gives 250.
                decimal to_pay = decyzja.DecisionAmount.Value;
                if (decyzja.wskGITD.Value && decyzja.kwotaGITD != null)
                {
                    to_pay = decyzja.kwotaGITD.Value;
                }
                if (decyzja.CourtFlag.Value && decyzja.CourtAmount != null)
                {
                    to_pay = decyzja.CourtAmount.Value;
                }
                if (decyzja.wskRaty.Value && decyzja.kwotaRaty != null)
                {
                    to_pay = decyzja.kwotaRaty.Value;
                }
                // The reminder cost from the grid row is added to the amount due. Example: due
                // 250, reminder cost 20, paid 100 gives 270 to pay and 170 remaining; overpayment
                // gives a negative remainder.
                nudDoZaplaty.Value = to_pay + kosztUpom;
                nudPozostalo.Value = to_pay + kosztUpom - decyzja.Zaplacono();
            }
            catch (Exception ex)
            {
                // Any exception while filling shows the load error dialog and leaves the panel as
                // far as it was filled.
                OknaDialogowe.ErrorWLoad(ex, this);
            }
        }
        /// <summary>
        /// Metoda obsługująca zdarzenie wywołujące załadowanie formatki
        /// </summary>
        /// <param name="sender">Źródło zdarzenia</param>
        /// <param name="e">Informacje o zdarzeniu</param>
        private void FrmDecyzje_Load(object sender, EventArgs e)
        {
            // The totals grid is bound here, once the form loads.
            dgTotal.DataSource = bdsSumy;
            // The toolbar panel layout is corrected and the form extender applied on load.
            Infra.Formy.Narzedzia.PoprawUlozenieToolStrip(this.toolStripContainer1.TopToolStripPanel);
            this.infraFormExtender1.ExtendForm();
        }
        /// <summary>
        /// Metoda obsługująca zmianę trybu wyświetlania danych
        /// </summary>
        /// <param name="sender">Źródło zdarzenia</param>
        /// <param name="e">Informacje o zdarzeniu</param>
        private void cmbTryb_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Setting Row to the fixed-row count selects the first data row. Any failure, for
                // example on an empty grid, is ignored so that the reload below still runs.
                dg.Row = dg.Rows.Fixed;
            }
            catch { }
            // Every mode change reloads the grid.
            this.LoadData();
        }
        /// <summary>
        /// Metoda obsługująca zdarzenie zmiany wartości checkboxa do wstrzymania wykonania decyzji
        /// </summary>
        /// <param name="sender">Źródło zdarzenia</param>
        /// <param name="e">Informacje o zdarzeniu</param>
        private void chkWstrzymaj_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox mirrors the stored flag and cannot be toggled by the user. A click is
            // undone here, and the second CheckedChanged this raises sets the same value, so the
            // event stops there.
            if (this.decyzja != null)
            {
                chkWstrzymaj.Checked = this.decyzja.SuspendFlag.Value;
            }
            else
            {
                chkWstrzymaj.Checked = false;
            }
        }
        /// <summary>
        /// Metoda obsługująca zdarzenie zmiany wartości checkbox'a informującego o wniesieniu odwołania
        /// </summary>
        /// <param name="sender">Źródło zdarzenia</param>
        /// <param name="e">Informacje o zdarzeniu</param>
        private void chkOdwolanie_CheckedChanged(object sender, EventArgs e)
        {
            // Same undo rule for the appeal flag: the box always shows the decision's wskGITD
            // value, or false with no decision.
            if (this.decyzja != null)
            {
                chkOdwolanie.Checked = this.decyzja.wskGITD.Value;
            }
            else
            {
                chkOdwolanie.Checked = false;
            }
        }
        /// <summary>
        /// Metoda obsługująca zdarzenie zmiany wartości checkbox'a informującego o wniesieniu sprawy do sadu
        /// </summary>
        /// <param name="sender">Źródło zdarzenia</param>
        /// <param name="e">Informacje o zdarzeniu</param>
        private void chkSad_CheckedChanged(object sender, EventArgs e)
        {
            // Same undo rule for the court flag, which follows CourtFlag.
            if (this.decyzja != null)
            {
                chkSad.Checked = this.decyzja.CourtFlag.Value;
            }
            else
            {
                chkSad.Checked = false;
            }
        }
        /// <summary>
        /// Metoda obsługująca zdarzenie zmiany wartości checkbox'a informującego, o tym czy spłata należności rozłożona została w ratach
        /// </summary>
        /// <param name="sender">Źródło zdarzenia</param>
        /// <param name="e">Informacje o zdarzeniu</param>
        private void chkRaty_CheckedChanged(object sender, EventArgs e)
        {
            // Same undo rule for the installments flag, which follows wskRaty.
            if (this.decyzja != null)
            {
                chkRaty.Checked = this.decyzja.wskRaty.Value;
            }
            else
            {
                chkRaty.Checked = false;
            }
        }
        /// <summary>
        /// Metoda obsługująca zmianę wartości checkbox'a informującego o tym, że wydano tytuł wykonawczy.
        /// </summary>
        /// <param name="sender">Źródło zdarzenia</param>
        /// <param name="e">Informacje o zdarzeniu</param>
        private void chkTytul_CheckedChanged(object sender, EventArgs e)
        {
            // Same undo rule for the title flag, which follows wskTytul. Afterwards the link to
            // titles is enabled only when the box ends up checked.
            if (this.decyzja != null)
            {
                chkTytul.Checked = this.decyzja.wskTytul.Value;
            }
            else
            {
                chkTytul.Checked = false;
            }
            if (chkTytul.Checked)
            {
                this.linkTytuly.Enabled = true;
            }
            else
            {
                this.linkTytuly.Enabled = false;
            }
        }
        /// <summary>
        /// Metoda obsługująca zdarzenie kliknięcia przycisku "Usuń" na pasku akcji
        /// </summary>
        /// <param name="sender">Źródło zdarzenia</param>
        /// <param name="e">Informacje o zdarzeniu</param>
        private void infraForm5Buttons1_UsunClick(object sender, EventArgs e)
        {
            // Without a selected row only a warning toast is shown and nothing is deleted.
            if (this.bds.Current == null)
            {
                InfraToastNotifier.Ostrzezenie("Nie zaznaczono pozycji", "");
                return;
            }
            DSDecyzjeW.MDTDecyzjeWRow row = (DSDecyzjeW.MDTDecyzjeWRow)((DataRowView)bds.Current).Row;
            // The decision to delete is read by the selected row's number before any confirmation
            // is asked.
            DebtDecisionRecord decyzja = DebtDecisionRecord.GetByNumber(row.NrDec);
            if (OknaDialogowe.Usunac(this) == System.Windows.Forms.DialogResult.Yes)
            {
                // Drugie potwierdzenie, włączane parametrem "200PodwPotw".
                MDTParGlob pg = MDTParGlob.DajObiekt("200PodwPotw");
                // The second confirmation runs only when the parameter exists, is active and its
                // text equals "True", the string produced by true.ToString(). The comparison is
                // case-sensitive, so "true" does not enable it. A missing or inactive parameter
                // leaves the single confirmation.
                if (pg != null && pg.aktywna && pg.tekstParam == true.ToString())
                {
                    if (OknaDialogowe.Usunac(this, "Potwierdź operację", "Tej akcji nie można cofnąć. Czy na pewno usunąć decyzję?") != DialogResult.Yes)
                    {
                        return;
                    }
                }
                //Usunięcie aktualnego obiektu
                try
                {
                    // A failed delete only shows an error message; the grid is reloaded afterwards
                    // either way.
                    decyzja.Usun();
                }
                catch (Exception ex)
                {
                    OknaDialogowe.UsuniecieNiePowiodloSie(this, ex);
                }
                this.LoadData();
            }
        }
        private void infraExpanderPanel1_ZawartoscRozwinieta_Paint(object sender, PaintEventArgs e)
        {

        }
        #endregion
    }
}
