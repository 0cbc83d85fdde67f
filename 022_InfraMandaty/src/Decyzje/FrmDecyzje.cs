/*
 * A Windows Forms list-and-detail window for decisions (MDTDecyzje). The grid dg is filled through
 * the typed dataset ds by one of nine MDTDecyzje query methods, which cmbTryb selects, and each
 * query is filtered by the dtpOd/dtpDo date range and by cmbDluznicy. Moving through bds raises
 * bds_CurrentChanged, which loads the full decision by its NrDec and passes it, with the row's
 * KosztUpomnien, to UstawDecyzje to fill the display-only detail pane and compute the amounts
 * owed. The loaded flag links these steps: LoadData clears it while refilling, so row changes
 * during the refill only clear the current decision, then sets it and refreshes the pane itself.
 * Add and delete are gated by user permissions and end with LoadData.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Syncfusion.Pdf;
using Syncfusion.Pdf.Tables;
using Infra.Automaty;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using Wydruki;
using C1.Win.C1FlexGrid;
using NFK.Modul5;
using Infra.Mandaty.Decyzje;

namespace Infra.Mandaty.Decyzje
{
    public partial class FrmDecyzje : Form
    {
        /// <summary>
        /// Permission object, used to enable or show buttons and to describe the user in the
        /// last-modification label.
        /// </summary>
        Uprawnienia upr;
        /// <summary>
        /// Controller passed on to FrmDecyzjeDM when a decision is added.
        /// </summary>
        CntrlDecyzje cntrl;
        public MDTDecyzje wartosc;
        /// <summary>
        /// Decision currently shown in the detail pane, or null when no row is current.
        /// UstawDecyzje sets it, and the checkbox handlers read it to restore each box to its
        /// stored flag.
        /// </summary>
        MDTDecyzje decyzja;
        /// <summary>
        /// False while LoadData refills ds, so bds_CurrentChanged does not fetch decisions for rows
        /// that are being cleared and replaced. LoadData sets it back to true and then refreshes
        /// the pane itself.
        /// </summary>
        bool loaded;
        bool stop;
        /// <summary>
        /// LoadData returns at once while this is false, so selection changes made before it is set
        /// do not run any query.
        /// </summary>
        bool init;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Typed dataset whose MDTDecyzje table backs the grid through bds. LoadData clears it and
        /// the MDTDecyzje query methods refill it.
        /// </summary>
        private DSDecyzje ds;
        private System.Windows.Forms.Panel panel1;
        private Infra.Formy.InfraForm5Buttons infraForm5Buttons1;
        private System.Windows.Forms.ToolStripContainer toolStripContainer1;
        private Infra.Formy.InfraWordExcelToolStrip infraWordExcelToolStrip1;
        private Infra.Formy.InfraBindingNavigator infraBindingNavigator1;
        private System.Windows.Forms.ToolStripButton bindingNavigatorAddNewItem;
        private System.Windows.Forms.ToolStripLabel bindingNavigatorCountItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorDeleteItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveFirstItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMovePreviousItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator;
        private System.Windows.Forms.ToolStripTextBox bindingNavigatorPositionItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator1;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveNextItem;
        private System.Windows.Forms.ToolStripButton bindingNavigatorMoveLastItem;
        private System.Windows.Forms.ToolStripSeparator bindingNavigatorSeparator2;
        private System.Windows.Forms.ToolStrip toolStrip1;
        /// <summary>
        /// Selects which of the nine list queries LoadData runs; its SelectedIndex is the switch
        /// value there.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox cmbTryb;
        private Infra.Formy.FilterCheckBox filterCheckBox1;
        private Infra.Formy.InfraFlexGrid dg;
        private System.Windows.Forms.BindingSource bds;
        private Infra.Formy.InfraFormExtender infraFormExtender1;
        private Infra.Formy.InfraExpanderPanel infraExpanderPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkWstrzymaj;
        private Infra.Formy.InfraNumericEdit nudKwotaDec;
        private System.Windows.Forms.Label label7;
        private Infra.Formy.InfraDateEdit dtpTermPlat;
        private Infra.Formy.InfraDateEdit dtpDataOtrz;
        private Infra.Formy.InfraDateEdit dtpDataDec;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private Infra.Formy.ProstySlownikKontrolka pskDluznik;
        private System.Windows.Forms.Label label2;
        private Infra.Formy.InfraTextBox txtNrDec;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.GroupBox groupBox2;
        private Infra.Formy.InfraNumericEdit nudOdwolanieKwotaDec;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private Infra.Formy.InfraDateEdit dtpOdwolanieTermPlat;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox chkOdwolanie;
        private System.Windows.Forms.GroupBox groupBox3;
        private Infra.Formy.InfraNumericEdit nudSadKwotaDec;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private Infra.Formy.InfraDateEdit dtpSadTermPlat;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.CheckBox chkSad;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button btnRatyHarmonogram;
        private Infra.Formy.InfraNumericEdit nudRatyKwotaDec;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.CheckBox chkRaty;
        private System.Windows.Forms.GroupBox groupBox5;
        private Infra.Formy.InfraNumericEdit nudTytulKwotaDec;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.CheckBox chkTytul;
        private System.Windows.Forms.TextBox cmbOdwolanieRoztrzygniecie;
        private System.Windows.Forms.TextBox cmbSadRoztrzygniecie;
        private System.Windows.Forms.Label lblModyfikacja;
        private System.Windows.Forms.Label label17;
        private Infra.Formy.InfraTextBox txtNrKonta;
        private Infra.Formy.InfraDateEdit dtpOdwolanieDataWpl;
        private System.Windows.Forms.Label label18;
        private Infra.Formy.InfraDateEdit dtpOdwolanieDataRozst;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txtOdwolanieNrDecGITD;
        private System.Windows.Forms.Label label20;
        private Infra.Formy.InfraDateEdit dtpOdwolanieDataDoreczenia;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtTytulNrTyt;
        private System.Windows.Forms.Label label22;
        private Infra.Formy.InfraDateEdit dtpTytulData;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.GroupBox groupBox6;
        private Infra.Formy.InfraNumericEdit nudDoZaplaty;
        private System.Windows.Forms.Label label25;
        private Infra.Formy.InfraNumericEdit nudZaplacono;
        private System.Windows.Forms.Label label24;
        private Infra.Formy.InfraNumericEdit nudPozostalo;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Button btnWplata;
        private Infra.Formy.InfraTextBox txtNrPorz;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label lblPrzeterminowane;
        /// <summary>
        /// Reference date for the two overdue modes (indexes 2 and 3); it is visible only in those
        /// modes.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtpNaDzien;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.DateTimePicker dtpDo;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.DateTimePicker dtpOd;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnUpomnienie;
        private Infra.Formy.InfraDateEdit dtpSadDataRozstrzygniecia;
        private System.Windows.Forms.Label label3;
        private Infra.Formy.InfraDateEdit dtpRatyDataWplywu;
        private System.Windows.Forms.Label label29;
        private Infra.Formy.InfraDateEdit dtpRatyDataRozstrzygniecia;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox cmbRatyRoztrzygniecie;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem wydrukiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem specyfikacjaKarNałożonychWOkresiepapierowaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem specyfikacjaKarNałożonychWOkresieelektronicznaToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog sfdExcel;
        private Infra.Formy.InfraDateEdit dtpDataWpr;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.ToolStripMenuItem specyfikacjaKarNałożonychWOkresieDataWprowadzeniapapierowaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem specyfikacjaKarNałożonychWOkresieDataWprowadzeniaelektronicznaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ącToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBox7;
        private Infra.Formy.InfraDateEdit dtpUpTermPlat;
        private System.Windows.Forms.Label label33;
        private Infra.Formy.InfraDateEdit dtpUpDataOtrz;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private Infra.Formy.InfraDateEdit dtpUpDataWys;
        private Infra.Formy.InfraTextBox txtNrUp;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        /// <summary>
        /// Its SelectedIndex is passed unchanged to every list query as the debtor filter.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox cmbDluznicy;
        private System.Windows.Forms.CheckBox chkWszystkieDecyzje;
        private Infra.Formy.DPIC1FlexGrid dgTotal;
        /// <summary>
        /// Source for the totals grid dgTotal, which is bound in FrmDecyzje_Load.
        /// </summary>
        private System.Windows.Forms.BindingSource bdsSumy;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Label lblKorespondencja;
        private System.Windows.Forms.Button btnKorespondencja;
        private System.Windows.Forms.LinkLabel linkTytuly;
        private System.Windows.Forms.Button btnKorespondencja2;

        public FrmDecyzje(CntrlDecyzje cntrl, Uprawnienia upr)
        {
            this.upr = upr;
            this.cntrl = cntrl;
            // InitializeComponent has to run before the button lines below, because
            // infraForm5Buttons1 is created there.
            InitializeComponent();
            // Each of the four buttons is enabled only when the user holds the matching action
            // (NOWY, ZMIANA, USUN or DRUK) under MDT/SLOW/DECYZJE.
            infraForm5Buttons1.BtnDopisz.Enabled = upr.CzyUprawniony("MDT", "SLOW", "DECYZJE", "NOWY");
            infraForm5Buttons1.BtnZmien.Enabled = upr.CzyUprawniony("MDT", "SLOW", "DECYZJE", "ZMIANA");
            infraForm5Buttons1.BtnUsun.Enabled = upr.CzyUprawniony("MDT", "SLOW", "DECYZJE", "USUN");
            infraForm5Buttons1.BtnDrukuj.Enabled = upr.CzyUprawniony("MDT", "SLOW", "DECYZJE", "DRUK");
           
        }
        /// <summary>
        /// Opens the form as a picker with OK shown and the payment button hidden. Once the grid
        /// is loaded, it tries to place the cursor on the given decision number.
        /// </summary>
        internal DialogResult Szukaj(MDTDecyzje ent, IWin32Window parent)
        {
            // The grid is loaded in FrmDecyzje_Shown, so the cursor is placed after that handler.
            if (ent != null)
            {
                // The lambda captures ent and selects the grid row whose NrDec column equals
                // ent.nrDec. With a null ent no row is chosen, and the grid keeps its default
                // position.
                Shown += (s, e) => dg._UstawNaWierszu(new string[] { "NrDec", ent.nrDec });
            }
            // In picker mode the payment button is hidden and OK is shown, so the user can return
            // a chosen decision. ShowDialog blocks until the form closes.
            btnWplata.Visible = false;
            infraForm5Buttons1.BtnOkVisible = true;
            return ShowDialog(parent);
        }

        /// <summary>
        /// Opens FrmDecyzjeDM modally in add mode. On OK the list is reloaded and the cursor moves
        /// to the new decision; on any other result nothing changes. The dialog is disposed when
        /// the using block ends.
        /// </summary>
        private void infraForm5Buttons1_DopiszClick(object sender, EventArgs e)
        {
            using (FrmDecyzjeDM c = new FrmDecyzjeDM(cntrl, upr))
            {
                if (c.Dopisz(this) == DialogResult.OK)
                {
                    // The new decision is read before LoadData so that its number is known for
                    // positioning after the grid is rebuilt.
                    MDTDecyzje d = c.wartosc;
                    LoadData();
                    // Looks the row up by the NrDec column. LoadData has already tried to restore
                    // the old row index, and this call then moves to the added decision.
                    dg._UstawNaWierszu(new string[] { "NrDec", d.nrDec });
                }
            }
        }

        private void infraExpanderPanel1_ZawartoscRozwinieta_Paint(object sender, PaintEventArgs e)
        {

        }
        /// <summary>
        /// Keeps the detail pane in step with the grid cursor. It reads the DataRowView behind
        /// bds.Current, fetches the full decision through MDTDecyzje.DajObiekt by its NrDec, and
        /// passes the row's KosztUpomnien as the reminder cost. LoadData calls it directly with
        /// null arguments once the refill is done.
        /// </summary>
        private void bds_CurrentChanged(object sender, EventArgs e)
        {
            // While LoadData is refilling, only the current decision is cleared. No database
            // lookup is made for rows that are about to be removed.
            if (!loaded)
            {
                UstawDecyzje(null, 0);
                return;
            }
            // An empty grid or no selection sets the decision field to null.
            if (bds.Current == null)
            {
                UstawDecyzje(null, 0);
                return;
            }
            DSDecyzje.MDTDecyzjeRow dr = (DSDecyzje.MDTDecyzjeRow)((DataRowView)bds.Current).Row;
            // The grid row holds only the list columns, so the whole decision is fetched again for
            // the detail pane.
            MDTDecyzje dec = MDTDecyzje.DajObiekt(dr.NrDec);
            UstawDecyzje(dec, dr.KosztUpomnien);
        }

        /// <summary>
        /// Fills the detail pane from one decision and adds kosztUpom to the amounts owed. With a
        /// null decision only the field is cleared and the controls keep their last values. Any
        /// exception is reported as a warning, and the pane can be left partly filled.
        /// </summary>
        private void UstawDecyzje(MDTDecyzje decyzja, decimal kosztUpom)
        {
            try
            {
                this.decyzja = decyzja;
                if (decyzja == null)
                {
                    return;
                }
                
                // The correspondence summary and both correspondence buttons are set before the
                // fields are blanked. The null branch above does not touch them.
                lblKorespondencja.Text = MDTKorespondencja.DajPodsumowanie(decyzja.nrDec);
                btnKorespondencja.Enabled = true;
                btnKorespondencja2.Enabled = true;


                // Every detail control is blanked before filling, so fields the decision does not
                // set (for example the appeal section when wskGITD is false) do not keep values
                // from the previously shown decision. dtpDataWpr is not in this list; its own else
                // branch below blanks it.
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

                // dataCzas, dataWystawienia, kwotaDecyzji, wskWstrzymaj and the four wsk flags are
                // read with .Value without a check. If any is null, an exception reaches the
                // catch, a warning is shown and the controls after it stay blank.
                lblModyfikacja.Text = "Ostatnia modyfikacja: " + decyzja.dataCzas.Value.ToShortDateString() + " przez " + upr.DajOpisUzytkownika(decyzja.oper);

                txtNrDec.Text = decyzja.nrDec;
                txtNrPorz.Text = decyzja.nrPorz;
                // The debtor is shown through ToString of decyzja.dluznik.
                pskDluznik.Text = decyzja.dluznik.ToString();
                dtpDataDec.Value = decyzja.dataWystawienia.Value;
                // The entry date is optional, and a missing value is shown as empty.
                if (decyzja.dataWprowadzenia.HasValue)
                {
                    dtpDataWpr.Value = decyzja.dataWprowadzenia.Value;
                }
                else
                {
                    dtpDataWpr.ValueIsDbNull = true;
                }
                // The receipt date needs no else branch, because the reset block already blanked
                // it.
                if (decyzja.dataOtrzymania != null)
                {
                    dtpDataOtrz.Value = decyzja.dataOtrzymania.Value;
                }
                if (decyzja.terminPlatnosci != null)
                {
                    dtpTermPlat.Value = decyzja.terminPlatnosci.Value;
                }
                else
                {
                    dtpTermPlat.ValueIsDbNull = true;

                }
                nudKwotaDec.Value = decyzja.kwotaDecyzji.Value;
                chkWstrzymaj.Checked = decyzja.wskWstrzymaj.Value;
                txtNrKonta.Text = decyzja.nrKonta;

                // The appeal section is filled only when wskGITD is true. Each optional date or
                // amount is copied only when present, while the text fields are copied as they
                // are.
                if (decyzja.wskGITD.Value)
                {
                    chkOdwolanie.Checked = decyzja.wskGITD.Value;
                    if (decyzja.dataWplGITD != null) dtpOdwolanieDataWpl.Value = decyzja.dataWplGITD.Value;
                    if (decyzja.dataRozstGITD != null) dtpOdwolanieDataRozst.Value = decyzja.dataRozstGITD.Value;
                    cmbOdwolanieRoztrzygniecie.Text = decyzja.wynikGITD;
                    txtOdwolanieNrDecGITD.Text = decyzja.nrDecGITD;
                    if (decyzja.dataOtrzGITD != null) dtpOdwolanieDataDoreczenia.Value = decyzja.dataOtrzGITD.Value;
                    if (decyzja.dataGITD != null) dtpOdwolanieTermPlat.Value = decyzja.dataGITD.Value;
                    if (decyzja.kwotaGITD != null) nudOdwolanieKwotaDec.Value = decyzja.kwotaGITD.Value;
                }

                // The court section follows the same pattern, gated by wskSad; here the ruling
                // text is also copied only when it is not null.
                if (decyzja.wskSad.Value)
                {
                    chkSad.Checked = decyzja.wskSad.Value;
                    if (decyzja.dataRozstSad != null) dtpSadDataRozstrzygniecia.Value = decyzja.dataRozstSad.Value;
                    if (decyzja.dataSad != null) dtpSadTermPlat.Value = decyzja.dataSad.Value;
                    if (decyzja.wynikSad != null) cmbSadRoztrzygniecie.Text = decyzja.wynikSad;
                    if (decyzja.kwotaSad != null) nudSadKwotaDec.Value = decyzja.kwotaSad.Value;
                }
                // raty                    
                if (decyzja.wskRaty.Value)
                {
                    // The schedule button is enabled only for decisions with the instalment flag
                    // set. The else branch keeps it disabled, matching the reset above.
                    chkRaty.Checked = decyzja.wskRaty.Value;
                    if (decyzja.dataWplywuRaty != null) dtpRatyDataWplywu.Value = decyzja.dataWplywuRaty.Value;
                    if (decyzja.dataRozstRaty != null) dtpRatyDataRozstrzygniecia.Value = decyzja.dataRozstRaty.Value;
                    cmbRatyRoztrzygniecie.Text = decyzja.wynikRaty;
                    if (decyzja.kwotaRaty != null) nudRatyKwotaDec.Value = decyzja.kwotaRaty.Value;
                    btnRatyHarmonogram.Enabled = true;
                }
                else
                {
                    btnRatyHarmonogram.Enabled = false;
                }

                //tytul wykonawczy
                if (decyzja.wskTytul.Value)
                {
                    chkTytul.Checked = decyzja.wskTytul.Value;
                    if (decyzja.kwotaTytul != null) nudTytulKwotaDec.Value = decyzja.kwotaTytul.Value;
                    txtTytulNrTyt.Text = decyzja.nrTyt;
                    if (decyzja.dataTytul != null) dtpTytulData.Value = decyzja.dataTytul.Value;
                }

                //upomnienie
                txtNrUp.ReadOnly = false;
                dtpUpDataOtrz.ReadOnly = false;
                dtpUpDataWys.ReadOnly = false;
                dtpUpTermPlat.ReadOnly = false;

                // Only the active reminder for this decision number is shown. When there is none,
                // the fields stay blank from the reset above.
                MDTUpomnienia up = MDTUpomnienia.DajAktywneUpomnienie(decyzja.nrDec);
                if (up != null)
                {
                    txtNrUp.Text = up.nrUpomnienia;
                    // dataWyst is read without a null check, unlike the two optional dates below
                    // it.
                    dtpUpDataWys.Value = up.dataWyst.Value;
                    if (up.dataOtrz != null)
                        dtpUpDataOtrz.Value = up.dataOtrz.Value;
                    if (up.dataPlat != null)
                        dtpUpTermPlat.Value = up.dataPlat.Value;
                }
                txtNrUp.ReadOnly =true;
                dtpUpDataOtrz.ReadOnly = true;
                dtpUpDataWys.ReadOnly = true;
                dtpUpTermPlat.ReadOnly = true;

                // The amount paid so far comes from the decision's own Zaplacono. It is called
                // again below to compute the remaining balance.
                nudZaplacono.Value = decyzja.Zaplacono();

                // The amount owed is the latest ruling that carries an amount: the decision
                // amount, replaced by the appeal amount, then the court amount, then the
                // instalment amount, each only when its flag is set and its amount is present.
                // Example: kwotaDecyzji 500, GITD on with 300, court on with 200, instalments off
                // gives a kwota of 200.
                decimal kwota = decyzja.kwotaDecyzji.Value;
                if (decyzja.wskGITD.Value && decyzja.kwotaGITD != null) kwota = decyzja.kwotaGITD.Value;
                if (decyzja.wskSad.Value && decyzja.kwotaSad != null) kwota = decyzja.kwotaSad.Value;
                if (decyzja.wskRaty.Value && decyzja.kwotaRaty != null) kwota = decyzja.kwotaRaty.Value;

                // Reminder costs from the grid row are added on top. Continuing the example with
                // kosztUpom 20 and 50 already paid: 220 to pay and 170 remaining. An overpayment
                // gives a negative remainder.
                nudDoZaplaty.Value = kwota + kosztUpom;
                nudPozostalo.Value = kwota + kosztUpom - decyzja.Zaplacono();


            }
            catch (Exception z)
            {
                // Any failure, including the unchecked .Value reads, stops filling at that point
                // and shows a toast with the exception message. this.decyzja stays set to the new
                // decision.
                InfraToastNotifier.Ostrzezenie("Nie udało się wczytać decyzji", z.Message);
            }
        }

        /// <summary>
        /// Binds the totals grid, fixes the toolbar layout in the top panel and lets
        /// infraFormExtender1 apply its form extensions. Loading the list itself is left to
        /// LoadData.
        /// </summary>
        private void FrmDecyzje_Load(object sender, EventArgs e)
        {
            dgTotal.DataSource = bdsSumy;
            toolStripContainer1.TopToolStripPanel.PoprawUlozenieToolStrip();
            infraFormExtender1.ExtendForm();
        }

        /// <summary>
        /// Changing the mode first moves the grid to its first non-fixed row. LoadData then saves
        /// that index as the row to restore, rather than a position from a different list. Any
        /// exception from the move, for example on an empty grid, is ignored.
        /// </summary>
        private void cmbTryb_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                dg.Row = dg.Rows.Fixed;
            }
            catch
            {
            }
            LoadData();
        }



        /// <summary>
        /// Makes the checkbox display-only: any change is reverted to the wskWstrzymaj flag of the
        /// shown decision, or to unchecked when there is none. Assigning an unchanged value does
        /// not raise CheckedChanged again, so this stops after one pass.
        /// </summary>
        private void chkWstrzymaj_CheckedChanged(object sender, EventArgs e)
        {
            if (decyzja != null)
                chkWstrzymaj.Checked = decyzja.wskWstrzymaj.Value;
            else
                chkWstrzymaj.Checked = false;
        }

        /// <summary>
        /// The same reverting rule for the appeal box, using wskGITD.
        /// </summary>
        private void chkOdwolanie_CheckedChanged(object sender, EventArgs e)
        {
            if (decyzja != null)
                chkOdwolanie.Checked = decyzja.wskGITD.Value;
            else
                chkOdwolanie.Checked = false;
        }

        /// <summary>
        /// The same reverting rule for the court box, using wskSad.
        /// </summary>
        private void chkSad_CheckedChanged(object sender, EventArgs e)
        {
            if (decyzja != null)
                chkSad.Checked = decyzja.wskSad.Value;
            else
                chkSad.Checked = false;

        }

        /// <summary>
        /// The same reverting rule for the instalment box, using wskRaty.
        /// </summary>
        private void chkRaty_CheckedChanged(object sender, EventArgs e)
        {
            if (decyzja != null)
                chkRaty.Checked = decyzja.wskRaty.Value;
            else
                chkRaty.Checked = false;
        }

        /// <summary>
        /// The same reverting rule for the title box, using wskTytul. In addition, linkTytuly is
        /// enabled exactly when the box ends up checked.
        /// </summary>
        private void chkTytul_CheckedChanged(object sender, EventArgs e)
        {
            if (decyzja != null)
                chkTytul.Checked = decyzja.wskTytul.Value;
            else
                chkTytul.Checked = false;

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
        /// Deletes the decision under the cursor after one or two confirmations, then reloads the
        /// list even if the deletion failed.
        /// </summary>
        private void infraForm5Buttons1_UsunClick(object sender, EventArgs e)
        {
            if (bds.Current == null)
            {
                InfraToastNotifier.Ostrzezenie("Nie zaznaczono pozycji", "");
                return;
            }
            DSDecyzje.MDTDecyzjeRow dr = (DSDecyzje.MDTDecyzjeRow)((DataRowView)bds.Current).Row;
            // The object is fetched from the row's NrDec before the user is asked.
            MDTDecyzje itm = MDTDecyzje.DajObiekt(dr.NrDec);
            if (this.Usunac() == DialogResult.Yes)
            {

                // A second confirmation is asked only when the global parameter 200PodwPotw
                // exists, is active and its text is exactly "True". Any other text, or a missing
                // parameter, skips it. Answering anything but Yes to it cancels without deleting.
                MDTParGlob mdtParGlob = MDTParGlob.DajObiekt("200PodwPotw");
                if (mdtParGlob != null && mdtParGlob.aktywna && mdtParGlob.tekstParam == "True")
                {
                    if (this.Usunac("Potwierdź operację", "Tej akcji nie można cofnąć. Czy na pewno usunąć decyzję?") != DialogResult.Yes) return;
                }

                try
                {

                    // Failures from Usun are shown through UsuniecieNiePowiodloSie and are not
                    // rethrown, so LoadData still runs.
                    itm.Usun();
                }
                catch (Exception z)
                {
                    this.UsuniecieNiePowiodloSie(z);
                }
                LoadData();
            }
        }

        /// <summary>
        /// Refills ds for the mode chosen in cmbTryb, keeping the grid row index where it can.
        /// Order matters: loaded is cleared before ds is emptied, so the resulting cursor changes
        /// skip decision lookups. It is set again only after the query, so the final
        /// bds_CurrentChanged call fills the pane from the new current row.
        /// </summary>
        void LoadData()
        {
            // Nothing is queried before init is set, nor while either range date is unset (year
            // below 1900).
            if (init == false) return;
            if (dtpOd.Value.Year < 1900) return;
            if (dtpDo.Value.Year < 1900) return;
            // The mode-specific controls are hidden first, and each case below shows only what it
            // uses.
            lblPrzeterminowane.Visible = false;
            dtpNaDzien.Visible = false;
            dg.Cols["Wybrana"].Visible = false;
            btnUpomnienie.Visible = false;
            // The row index to restore after the refill. The new list can be shorter or ordered
            // differently, so the same index may point at a different decision.
            int row = dg.Row;
            loaded = false;
            ds.MDTDecyzje.Clear();
            switch (cmbTryb.SelectedIndex)
            {
                case 0:
                    btnUpomnienie.Visible = false;
                    dg.Cols["Wybrana"].Visible = false;
                    // A disabled date picker means an open end: DateTime.MinValue for the start
                    // and DateTime.MaxValue for the end. cmbDluznicy.SelectedIndex goes through as
                    // the debtor filter, including -1 when nothing is selected.
                    MDTDecyzje.DajWszystkoFrmMDTDecyzje(ds, dtpOd.Enabled ? dtpOd.Value : DateTime.MinValue, dtpDo.Enabled ? dtpDo.Value : DateTime.MaxValue, cmbDluznicy.SelectedIndex);
                    break;
                case 1:
                    btnUpomnienie.Visible = false;
                    dg.Cols["Wybrana"].Visible = false;
                    MDTDecyzje.DajWszystkoFrmMDTDecyzjeNiedostarczone(ds, dtpOd.Enabled ? dtpOd.Value : DateTime.MinValue, dtpDo.Enabled ? dtpDo.Value : DateTime.MaxValue, cmbDluznicy.SelectedIndex);
                    break;
                case 2:
                    // Overdue mode for reminders. The as-of date is shown and defaults to the end
                    // date when unset, the selection column appears, and the reminder button is
                    // shown only with the UPOMNIENIA NOWY permission.
                    dtpNaDzien.Visible = true;
                    lblPrzeterminowane.Visible = true;

                    if (dtpNaDzien.Value.Year < 1900) dtpNaDzien.Value = dtpDo.Value;
                    dg.Cols["Wybrana"].Visible = true;
                    btnUpomnienie.Visible = upr.CzyUprawniony("MDT", "SLOW", "UPOMNIENIA", "NOWY");
                    MDTDecyzje.DajPrzeterminowaneUpomFrmMDTDecyzje(ds, dtpOd.Enabled ? dtpOd.Value : DateTime.MinValue, dtpDo.Enabled ? dtpDo.Value : DateTime.MaxValue, dtpNaDzien.Value, cmbDluznicy.SelectedIndex);
                    break;
                // Overdue mode for titles: the same as-of date handling and selection column, but
                // no reminder button.
                case 3:
                    dtpNaDzien.Visible = true;
                    lblPrzeterminowane.Visible = true;

                    if (dtpNaDzien.Value.Year < 1900) dtpNaDzien.Value = dtpDo.Value;
                    dg.Cols["Wybrana"].Visible = true;
                    btnUpomnienie.Visible = false;
                    MDTDecyzje.DajPrzeterminowaneTytFrmMDTDecyzje(ds, dtpOd.Enabled ? dtpOd.Value : DateTime.MinValue, dtpDo.Enabled ? dtpDo.Value : DateTime.MaxValue, dtpNaDzien.Value, cmbDluznicy.SelectedIndex);
                    break;
                case 4:
                    btnUpomnienie.Visible = false;
                    dg.Cols["Wybrana"].Visible = false;
                    MDTDecyzje.DajWstrzymaneFrmMDTDecyzje(ds, dtpOd.Enabled ? dtpOd.Value : DateTime.MinValue, dtpDo.Enabled ? dtpDo.Value : DateTime.MaxValue, cmbDluznicy.SelectedIndex);
                    break;
                case 5:
                    btnUpomnienie.Visible = false;
                    dg.Cols["Wybrana"].Visible = false;
                    MDTDecyzje.DajGITDFrmMDTDecyzje(ds, dtpOd.Enabled ? dtpOd.Value : DateTime.MinValue, dtpDo.Enabled ? dtpDo.Value : DateTime.MaxValue, cmbDluznicy.SelectedIndex);
                    break;
                case 6:
                    btnUpomnienie.Visible = false;
                    dg.Cols["Wybrana"].Visible = false;
                    MDTDecyzje.DajSadFrmMDTDecyzje(ds, dtpOd.Enabled ? dtpOd.Value : DateTime.MinValue, dtpDo.Enabled ? dtpDo.Value : DateTime.MaxValue, cmbDluznicy.SelectedIndex);
                    break;
                case 7:
                    dg.Cols["Wybrana"].Visible = false;
                    btnUpomnienie.Visible = false;
                    MDTDecyzje.DajRatyFrmMDTDecyzje(ds, dtpOd.Enabled ? dtpOd.Value : DateTime.MinValue, dtpDo.Enabled ? dtpDo.Value : DateTime.MaxValue, cmbDluznicy.SelectedIndex);
                    break;
                // Title mode shows the selection column without the as-of date.
                case 8:
                    dg.Cols["Wybrana"].Visible = true;
                    btnUpomnienie.Visible = false;
                    MDTDecyzje.DajTytulFrmMDTDecyzje(ds, dtpOd.Enabled ? dtpOd.Value : DateTime.MinValue, dtpDo.Enabled ? dtpDo.Value : DateTime.MaxValue, cmbDluznicy.SelectedIndex);
                    break;
                // An index outside 0 to 8, such as -1 when no mode is chosen, leaves the cleared
                // table empty.
                default: break;
            }
            loaded = true;
            try
            {
                // If the saved index is out of range, the grid moves to the last row. With an
                // empty grid that is index Count - 1, the last fixed row.
                dg.Row = row;
            }
            catch
            {
                dg.Row = dg.Rows.Count - 1;
            }
            // Called directly because loaded was false during the refill; it fills the pane from
            // whatever row is now current.
            bds_CurrentChanged(null, null);
        }
    }
}
