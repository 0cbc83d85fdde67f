/*
 * A Windows Forms screen for browsing WITD decisions: a grid bound through bds lists them, and
 * each selected row is reloaded as a full MDTDecyzjeWITD object by its decision number.
 * UstawDecyzje then fills the detail panel. That covers the base decision, the appeal, court,
 * installment and title stages, the active reminder, and the totals due, paid and remaining. The
 * panel is display-only: the checkbox handlers reset each box to the stored decision value. Adding
 * goes through FrmDecyzjeWITDDM, and deleting asks once, or twice when a global parameter says so.
 * Szukaj reuses the form as a modal selection dialog.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Automaty;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using Syncfusion.Pdf.Parsing;
using Wydruki;
using System.Runtime.Remoting.Metadata;
using ETw.AktNormatywnySelector;

namespace Infra.Mandaty.DecyzjeWITD
{
    public partial class FrmDecyzjeWITD : Form
    {
        /// <summary>
        /// Permission source. It gates the buttons in the constructor and also supplies the display
        /// name of the last operator in UstawDecyzje.
        /// </summary>
        Infra.Bezpieczenstwo.Uprawnienia upr;

        /// <summary>
        /// Controller handed on to FrmDecyzjeWITDDM when a new decision is added.
        /// </summary>
        CntrlDecyzjeWITD cntrl;

        public MDTDecyzjeWITD wartosc;

        /// <summary>
        /// Decision currently shown in the detail panel, or null when nothing is selected. The
        /// checkbox handlers read it to restore their stored state.
        /// </summary>
        private MDTDecyzjeWITD decyzja;

        /// <summary>
        /// While this is false, bds_CurrentChanged treats any current row as no selection and
        /// clears the panel.
        /// </summary>
        private bool loaded;
        private bool init = false;
        private bool stop = false;

        private System.ComponentModel.IContainer components;
        private DSDecyzjeWITD ds;
        private Panel panel1;
        private InfraForm5Buttons infraForm5Buttons1;
        private ToolStripContainer toolStripContainer1;
        private InfraWordExcelToolStrip infraWordExcelToolStrip1;
        private InfraBindingNavigator infraBindingNavigator1;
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
        private FilterCheckBox filterCheckBox1;
        private InfraFlexGrid dg;
        private BindingSource bds;
        private InfraFormExtender infraFormExtender1;
        private InfraExpanderPanel infraExpanderPanel1;
        private TableLayoutPanel tableLayoutPanel1;
        private GroupBox groupBox1;
        private CheckBox chkWstrzymaj;
        private InfraNumericEdit nudKwotaDec;
        private Label label7;
        private InfraDateEdit dtpTermPlat;
        private InfraDateEdit dtpDataOtrz;
        private InfraDateEdit dtpDataDec;
        private Label label6;
        private Label label5;
        private Label label4;
        private ProstySlownikKontrolka pskDluznik;
        private Label label2;
        private InfraTextBox txtNrDec;
        private Label label1;
        private TableLayoutPanel tableLayoutPanel2;
        private GroupBox groupBox2;
        private InfraNumericEdit nudOdwolanieKwotaDec;
        private Label label10;
        private Label label9;
        private InfraDateEdit dtpOdwolanieTermPlat;
        private Label label8;
        private CheckBox chkOdwolanie;
        private GroupBox groupBox3;
        private InfraNumericEdit nudSadKwotaDec;
        private Label label11;
        private Label label12;
        private InfraDateEdit dtpSadTermPlat;
        private Label label13;
        private CheckBox chkSad;
        private GroupBox groupBox4;
        private Button btnRatyHarmonogram;
        private InfraNumericEdit nudRatyKwotaDec;
        private Label label14;
        private CheckBox chkRaty;
        private GroupBox groupBox5;
        private InfraNumericEdit nudTytulKwotaDec;
        private Label label15;
        private CheckBox chkTytul;
        private TextBox cmbOdwolanieRoztrzygniecie;
        private TextBox cmbSadRoztrzygniecie;
        private Label lblModyfikacja;
        private Label label17;
        private InfraTextBox txtNrKonta;
        private InfraDateEdit dtpOdwolanieDataWpl;
        private Label label18;
        private InfraDateEdit dtpOdwolanieDataRozst;
        private Label label19;
        private TextBox txtOdwolanieNrDecGITD;
        private Label label20;
        private InfraDateEdit dtpOdwolanieDataDoreczenia;
        private Label label21;
        private TextBox txtTytulNrTyt;
        private Label label22;
        private InfraDateEdit dtpTytulData;
        private Label label23;
        private GroupBox groupBox6;
        private InfraNumericEdit nudDoZaplaty;
        private Label label25;
        private InfraNumericEdit nudZaplacono;
        private Label label24;
        private InfraNumericEdit nudPozostalo;
        private Label label16;
        private Button btnWplata;
        private InfraTextBox txtNrPorz;
        private Label label26;
        private Label lblPrzeterminowane;
        private DateTimePicker dtpNaDzien;
        private Label label28;
        private DateTimePicker dtpDo;
        private Label label27;
        private DateTimePicker dtpOd;
        private Panel panel3;
        private Button btnUpomnienie;
        private InfraDateEdit dtpSadDataRozstrzygniecia;
        private Label label3;
        private InfraDateEdit dtpRatyDataWplywu;
        private Label label29;
        private InfraDateEdit dtpRatyDataRozstrzygniecia;
        private Label label30;
        private TextBox cmbRatyRoztrzygniecie;
        private Label label31;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem wydrukiToolStripMenuItem;
        private ToolStripMenuItem specyfikacjaKarNałożonychWOkresiepapierowaToolStripMenuItem;
        private ToolStripMenuItem specyfikacjaKarNałożonychWOkresieelektronicznaToolStripMenuItem;
        private SaveFileDialog sfdExcel;
        private InfraDateEdit dtpDataWpr;
        private Label label32;
        private ToolStripMenuItem specyfikacjaKarNałożonychWOkresieDataWprowadzeniapapierowaToolStripMenuItem;
        private ToolStripMenuItem specyfikacjaKarNałożonychWOkresieDataWprowadzeniaelektronicznaToolStripMenuItem;
        private ToolStripMenuItem ącToolStripMenuItem;
        private GroupBox groupBox7;
        private InfraDateEdit dtpUpTermPlat;
        private Label label33;
        private InfraDateEdit dtpUpDataOtrz;
        private Label label34;
        private Label label35;
        private InfraDateEdit dtpUpDataWys;
        private InfraTextBox txtNrUp;
        private Label label36;
        private ToolStripLabel toolStripLabel1;
        private ToolStripLabel toolStripLabel2;
        private ToolStripComboBox cmbDluznicy;
        private CheckBox chkWszystkieDecyzje;
        private DPIC1FlexGrid dgTotal;
        private BindingSource bdsSumy;
        private GroupBox groupBox8;
        private Label lblKorespondencja;
        private Button btnKorespondencja;
        private Button btnKorespondencja2;
        private LinkLabel linkTytuly;

        /// <summary>
        /// Enables the add, change, delete and print buttons one by one. Each button depends on a
        /// separate CzyUprawniony check for the MDT/SLOW/DECYZJEWITD area with its own action code.
        /// </summary>
        public FrmDecyzjeWITD(CntrlDecyzjeWITD cntrl, Uprawnienia upr)
        {
            this.upr = upr;
            this.cntrl = cntrl;
            InitializeComponent();
            // The buttons are touched only after InitializeComponent, because infraForm5Buttons1
            // is not assigned in this constructor before that call.
            infraForm5Buttons1.BtnDopisz.Enabled = upr.CzyUprawniony("MDT", "SLOW", "DECYZJEWITD", "NOWY");
            infraForm5Buttons1.BtnZmien.Enabled = upr.CzyUprawniony("MDT", "SLOW", "DECYZJEWITD", "ZMIANA");
            infraForm5Buttons1.BtnUsun.Enabled = upr.CzyUprawniony("MDT", "SLOW", "DECYZJEWITD", "USUN");
            infraForm5Buttons1.BtnDrukuj.Enabled = upr.CzyUprawniony("MDT", "SLOW", "DECYZJEWITD", "DRUK");
        }

        /// <summary>
        /// The list is loaded only when the form is shown, so the grid is positioned on the given
        /// decision number after that load. The payment button is hidden and OK is shown because
        /// this is the selection mode of the form.
        /// </summary>
        internal DialogResult Szukaj(MDTDecyzjeWITD ent, IWin32Window parent)
        {
            if (ent != null)
            {
                // The handler captures ent and runs once the form is shown. If ent is null, the
                // grid stays on whatever row the load leaves current.
                Shown += delegate { dg._UstawNaWierszu("NrDec", ent.nrDec); };
            }
            btnWplata.Visible = false;
            infraForm5Buttons1.BtnOkVisible = true;
            return ShowDialog(parent);
        }

        private void infraForm5Buttons1_DopiszClick(object sender, EventArgs e)
        {
            // The using block disposes the entry form however Dopisz ends. The new decision is
            // read only when the dialog returns OK.
            using (FrmDecyzjeWITDDM frm = new FrmDecyzjeWITDDM(cntrl, upr))
            {
                if (frm.Dopisz(this) == System.Windows.Forms.DialogResult.OK)
                {
                    MDTDecyzjeWITD decWitd = frm.wartosc;
                    LoadData();
                    // Positioning happens after LoadData, so the grid can already contain the new
                    // decision's number when it is searched for.
                    dg._UstawNaWierszu("NrDec", decWitd.nrDec);
                }
            }
        }

        private void infraExpanderPanel1_ZawartoscRozwinieta_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Runs on every change of the current row. Every path ends in UstawDecyzje, either with a
        /// decision or with null to clear the panel.
        /// </summary>
        private void bds_CurrentChanged(object sender, EventArgs e)
        {
            if (!loaded)
            {
                UstawDecyzje(null,0);
                return;
            }
            // Current is null when the list is empty or filtered to nothing.
            if (bds.Current == null)
            {
                UstawDecyzje(null,0);
                return;
            }
            // The grid row holds only the list columns. The full decision, with all stage fields,
            // is fetched again by NrDec.
            DSDecyzjeWITD.MDTDecyzjeWITDRow row = (DSDecyzjeWITD.MDTDecyzjeWITDRow)((DataRowView)bds.Current).Row;
            MDTDecyzjeWITD decW = MDTDecyzjeWITD.FindByDecisionNumber(row.NrDec);
            // KosztUpomnien comes from the list row, not from the decision object, and is added to
            // the amount due in UstawDecyzje.
            UstawDecyzje(decW,row.KosztUpomnien);
        }

        /// <summary>
        /// Rebuilds the whole detail panel from one decision. First it sets the correspondence
        /// summary, then it clears every field, and only then fills what the decision has. A field
        /// whose value is null therefore stays empty rather than keeping an earlier value.
        /// </summary>
        void UstawDecyzje(MDTDecyzjeWITD decyzja, decimal kosztUpom)
        {
            try
            {
                // The decision is stored before the null check so that the checkbox handlers see
                // null for an empty or unloaded selection. A null decision returns only after
                // the fields are cleared, so no previous decision's values stay on screen.
                this.decyzja = decyzja;
                if (decyzja == null)
                {
                    this.lblKorespondencja.Text = "";
                    btnKorespondencja.Enabled = false;
                    btnKorespondencja2.Enabled = false;
                }
                else
                {
                    this.lblKorespondencja.Text = MDTKorespondencjaWITD.DajPodsumowanie(decyzja.nrDec);
                    btnKorespondencja.Enabled = true;
                    btnKorespondencja2.Enabled = true;
                }
                txtNrDec.Text = "";
                txtNrPorz.Text = "";
                pskDluznik.Text = "";
                dtpDataDec.ValueIsDbNull = true;
                dtpDataOtrz.ValueIsDbNull = true;
                dtpTermPlat.ValueIsDbNull = true;
                nudKwotaDec.ValueIsDbNull = true;
                chkWstrzymaj.Checked = false;
                txtNrKonta.Text = "";
                chkOdwolanie.Checked = false;
                dtpOdwolanieDataWpl.ValueIsDbNull = true;
                dtpOdwolanieDataRozst.ValueIsDbNull = true;
                cmbOdwolanieRoztrzygniecie.Text = "";
                txtOdwolanieNrDecGITD.Text = "";
                dtpOdwolanieDataDoreczenia.ValueIsDbNull = true;
                dtpOdwolanieTermPlat.ValueIsDbNull = true;
                nudOdwolanieKwotaDec.ValueIsDbNull = true;
                chkSad.Checked = false;
                dtpSadDataRozstrzygniecia.ValueIsDbNull = true;
                dtpSadTermPlat.ValueIsDbNull = true;
                cmbSadRoztrzygniecie.Text = "";
                nudSadKwotaDec.ValueIsDbNull = true;
                chkRaty.Checked = false;
                dtpRatyDataWplywu.ValueIsDbNull = true;
                dtpRatyDataRozstrzygniecia.ValueIsDbNull = true;
                cmbRatyRoztrzygniecie.Text = "";
                nudRatyKwotaDec.ValueIsDbNull = true;
                btnRatyHarmonogram.Enabled = false;
                chkTytul.Checked = false;
                nudTytulKwotaDec.ValueIsDbNull = true;
                txtTytulNrTyt.Text = "";
                dtpTytulData.ValueIsDbNull = true;
                nudDoZaplaty.ValueIsDbNull = true;
                nudZaplacono.ValueIsDbNull = true;
                nudPozostalo.ValueIsDbNull = true;
                txtNrUp.Text = "";
                dtpUpDataOtrz.ValueIsDbNull = true;
                dtpUpDataWys.ValueIsDbNull = true;
                dtpUpTermPlat.ValueIsDbNull = true;
                if (decyzja == null)
                {
                    lblModyfikacja.Text = "";
                    dtpDataWpr.ValueIsDbNull = true;
                    return;
                }
                // The modification line combines the short date of dataCzas with the operator
                // description that upr resolves from oper.
                lblModyfikacja.Text = "Ostatnia modyfikacja: " + decyzja.dataCzas.Value.ToShortDateString() + " przez " + upr.DajOpisUzytkownika(decyzja.oper);
                txtNrDec.Text = decyzja.nrDec;
                txtNrPorz.Text = decyzja.OrderNumber;
                pskDluznik.Text = decyzja.Debtor.ToString();
                dtpDataDec.Value = decyzja.dataWystawienia.Value;
                // The entry date has its own else branch. dtpDataWpr is cleared only in the
                // null-decision branch above, so without this else a decision with no entry date
                // would keep the previous one.
                if(decyzja.dataWprowadzenia != null)
                {
                   dtpDataWpr.Value = decyzja.dataWprowadzenia.Value; 
                }
                else {dtpDataWpr.ValueIsDbNull = true;}
                // No else is needed here, because dtpDataOtrz was already cleared in the reset
                // block.
                if (decyzja.dataOtrzymania != null)
                {
                    dtpDataOtrz.Value = decyzja.dataOtrzymania.Value;
                }
                if (decyzja.terminPlatnosci != null)
                {
                    dtpTermPlat.Value = decyzja.terminPlatnosci.Value;
                }
                else { dtpTermPlat.ValueIsDbNull = true; }
                nudKwotaDec.Value = decyzja.DecisionAmount.Value;
                chkWstrzymaj.Checked = decyzja.SuspendIndicator.Value;
                txtNrKonta.Text = decyzja.nrKonta;
                // Each stage section (appeal, court, installments, title) is filled only when its
                // indicator is true. Otherwise its fields keep the empty values set above.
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
                    cmbOdwolanieRoztrzygniecie.Text = decyzja.wynikGITD;
                    txtOdwolanieNrDecGITD.Text = decyzja.nrDecGITD;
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
                if (decyzja.CourtIndicator.Value)
                {
                    chkSad.Checked = decyzja.CourtIndicator.Value;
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
                        cmbSadRoztrzygniecie.Text = decyzja.CourtResult;
                    }
                    if (decyzja.CourtAmount != null)
                    {
                        nudSadKwotaDec.Value = decyzja.CourtAmount.Value;
                    }
                }
                // The schedule button follows the installment indicator: it is enabled only when
                // wskRaty is true and disabled in every other case.
                if (decyzja.wskRaty.Value)
                {
                    chkRaty.Checked = decyzja.wskRaty.Value;
                    if (decyzja.dataWplywuRaty != null)
                    {
                        dtpRatyDataWplywu.Value = decyzja.dataWplywuRaty.Value;
                    }
                    if (decyzja.dataRozstRaty != null)
                    {
                        dtpRatyDataRozstrzygniecia.Value = decyzja.dataRozstRaty.Value;
                    }
                    cmbRatyRoztrzygniecie.Text = decyzja.wynikRaty;
                    if (decyzja.kwotaRaty != null)
                    {
                        nudRatyKwotaDec.Value = decyzja.kwotaRaty.Value;
                    }
                    btnRatyHarmonogram.Enabled = true;
                }
                else
                {
                    btnRatyHarmonogram.Enabled = false;
                }
                if (decyzja.wskTytul.Value)
                {
                    chkTytul.Checked = decyzja.wskTytul.Value;
                    if (decyzja.kwotaTytul != null)
                    {
                        nudTytulKwotaDec.Value = decyzja.kwotaTytul.Value;
                    }
                    txtTytulNrTyt.Text = decyzja.TitleNumber;
                    if (decyzja.dataTytul != null)
                    {
                        dtpTytulData.Value = decyzja.dataTytul.Value;
                    }
                }
                // The four reminder fields are made writable only while they are filled from the
                // active reminder. They are locked again right after, so the user cannot edit
                // them.
                txtNrUp.ReadOnly = false;
                dtpUpDataOtrz.ReadOnly = false;
                dtpUpDataWys.ReadOnly = false;
                dtpUpTermPlat.ReadOnly = false;
                // When the decision has no active reminder, the call yields null and the reminder
                // fields stay empty.
                MDTUpomnieniaWITD upomnienie = MDTUpomnieniaWITD.DajAktywneUpomnienie(decyzja.nrDec);
                if (upomnienie != null)
                {
                    txtNrUp.Text = upomnienie.nrUpomnienia;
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
                txtNrUp.ReadOnly = true;
                dtpUpDataOtrz.ReadOnly = true;
                dtpUpDataWys.ReadOnly = true;
                dtpUpTermPlat.ReadOnly = true;
                // Amount paid comes from Zaplacono(). The same call is repeated below for the
                // remaining amount.
                nudZaplacono.Value = decyzja.Zaplacono();
                // The amount due starts at the decision amount. Later stages override it in a
                // fixed order: appeal, then court, then installments, so the last stage that is
                // set and has an amount wins. Example: decision 500, appeal amount 400, court flag
                // true with amount 300, no installments gives 300.
                decimal doZap = decyzja.DecisionAmount.Value;
                if (decyzja.wskGITD.Value && decyzja.kwotaGITD != null)
                {
                    doZap = decyzja.kwotaGITD.Value;
                }
                // A stage counts only when its flag is true and its amount is not null. A flagged
                // court stage without an amount leaves the earlier value in place.
                if (decyzja.CourtIndicator.Value && decyzja.CourtAmount != null)
                {
                    doZap = decyzja.CourtAmount.Value;
                }
                if (decyzja.wskRaty.Value && decyzja.kwotaRaty != null)
                {
                    doZap = decyzja.kwotaRaty.Value;
                }
                // Reminder costs are added to the chosen amount. Example: due 300, reminder costs
                // 20 and paid 100 give 320 to pay and 220 remaining.
                nudDoZaplaty.Value = doZap + kosztUpom;
                nudPozostalo.Value = doZap + kosztUpom - decyzja.Zaplacono();
            }
            catch { }
        }
        /// <summary>
        /// The totals grid is bound to bdsSumy here at load time, and the toolstrip layout and form
        /// extensions are applied once.
        /// </summary>
        private void FrmDecyzje_Load(object sender, EventArgs e)
        {
            dgTotal.DataSource = bdsSumy;
            Formy.Narzedzia.PoprawUlozenieToolStrip(toolStripContainer1.TopToolStripPanel);
            infraFormExtender1.ExtendForm();
        }

        /// <summary>
        /// Changing the cmbTryb selection moves the grid to its first data row and then calls
        /// LoadData.
        /// </summary>
        private void cmbTryb_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Rows.Fixed is the number of header rows, so this index is the first data row.
                // The try guards the case where the grid has no data rows for that index.
                dg.Row = dg.Rows.Fixed;
            }
            catch { }
            LoadData();
        }

        /// <summary>
        /// Resets the box to the decision's stored flag, or to unchecked when nothing is selected,
        /// so a user click is undone. The reset raises CheckedChanged once more, but that second
        /// call sets the same value and stops there, because the CheckBox raises the event only on
        /// a real change. The handlers for the appeal, court and installment boxes below work the
        /// same way.
        /// </summary>
        private void chkWstrzymaj_CheckedChanged(object sender, EventArgs e)
        {
            if (decyzja != null)
            {
                chkWstrzymaj.Checked = decyzja.SuspendIndicator.Value;
            }
            else
            {
                chkWstrzymaj.Checked = false;
            }
        }

        private void chkOdwolanie_CheckedChanged(object sender, EventArgs e)
        {
            if (decyzja != null)
            {
                chkOdwolanie.Checked = decyzja.wskGITD.Value;
            }
            else
            {
                chkOdwolanie.Checked = false;
            }
        }

        private void chkSad_CheckedChanged(object sender, EventArgs e)
        {
            if (decyzja != null)
            {
                chkSad.Checked = decyzja.CourtIndicator.Value;
            }
            else
            {
                chkSad.Checked = false;
            }
        }

        private void chkRaty_CheckedChanged(object sender, EventArgs e)
        {
            if (decyzja != null)
            {
                chkRaty.Checked = decyzja.wskRaty.Value;
            }
            else
            {
                chkRaty.Checked = false;
            }
        }

        /// <summary>
        /// Besides restoring the title flag, this handler ties linkTytuly to the resulting state.
        /// The link is usable only for a decision with a title stage.
        /// </summary>
        private void chkTytul_CheckedChanged(object sender, EventArgs e)
        {
            if (decyzja != null)
            {
                chkTytul.Checked = decyzja.wskTytul.Value;
            }
            else
            {
                chkTytul.Checked = false;
            }
            if (chkTytul.Checked)
            {
                linkTytuly.Enabled = true;
            }
            else
            {
                linkTytuly.Enabled = false;
            }
        }

        /// <summary>
        /// Deletes the decision behind the current row after confirmation. It calls LoadData
        /// whether the delete succeeded or failed, as long as the user confirmed.
        /// </summary>
        private void infraForm5Buttons1_UsunClick(object sender, EventArgs e)
        {
            // With no current row there is nothing to delete, so the user gets a warning toast and
            // no dialog is opened.
            if (bds.Current == null)
            {
                Automaty.InfraToastNotifier.Ostrzezenie("Nie zaznaczono pozycji", "");
                return;
            }
            DSDecyzjeWITD.MDTDecyzjeWITDRow row = (DSDecyzjeWITD.MDTDecyzjeWITDRow)((DataRowView)bds.Current).Row;
            // The decision is looked up before any confirmation dialog, from the NrDec of the
            // selected list row.
            MDTDecyzjeWITD dec = MDTDecyzjeWITD.FindByDecisionNumber(row.NrDec);
            if (OknaDialogowe.Usunac(this) == System.Windows.Forms.DialogResult.Yes)
            {
                // Reads the global parameter that switches on a second confirmation.
                MDTParGlob parGlob = MDTParGlob.DajObiekt("200PodwPotw_");                
                // The second prompt appears only when the parameter exists, is active, and its
                // text equals bool.TrueString ("True"). Any other text, or a missing or inactive
                // parameter, means one confirmation is enough.
                if (parGlob != null && parGlob.aktywna && parGlob.tekstParam == bool.TrueString)
                {
                    if(OknaDialogowe.Usunac(this, "Potwierdź operację", "Tej akcji nie można cofnąć. Czy na pewno usunąć decyzję?") != System.Windows.Forms.DialogResult.Yes)
                    {
                        return;
                    }
                }
                // A failed delete is reported in a dialog with the exception, instead of leaving
                // the handler, so the LoadData call below still runs.
                try
                {
                    dec.Usun();
                }
                catch (Exception ex)
                {
                    OknaDialogowe.UsuniecieNiePowiodloSie(this, ex);
                }
                LoadData();
            }
        }
    }
}
