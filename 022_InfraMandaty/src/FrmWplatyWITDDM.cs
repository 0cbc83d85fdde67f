/*
 * Shows a modal dialog that records a new payment against a decision or edits an existing one,
 * then saves the payment, its part breakdown and any chosen deposit or reminder change in one
 * database transaction. The caller builds the form with a controller, the decision and the
 * permissions object, then calls Dopisz or Modyfikuj; the Shown handler fills the fields from
 * modyfikowany when editing. Two radio modes exist: a debtor payment with one amount, or an office
 * payment whose three amount fields are summed into the total. The saved payment is left in
 * wartosc for the caller, or null on cancel or failure.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Infra.Mandaty
{
    /// <summary>
    /// Okno do dodawania i modyfikowania wpłat WITD
    /// </summary>
    public class FrmWplatyWITDDM : System.Windows.Forms.Form
    {
        /// <summary>
        /// Controller whose DajWplatySzczegoly computes the detail rows that are saved with each
        /// payment.
        /// </summary>
        private CntrlMDTWplatyWITD cntrl = null;
        private Infra.Bezpieczenstwo.Uprawnienia upr;
        /// <summary>
        /// Decision being paid; its nrDec, Debtor and InterestIndicator drive every lookup and
        /// decide which fields count.
        /// </summary>
        private MDTDecyzjeWITD decyzja = null;
        /// <summary>
        /// Result read by the caller after the dialog closes: the saved payment after a successful
        /// OK, null after cancel or a failed save.
        /// </summary>
        public MDTWplatyWITD wartosc = null;
        /// <summary>
        /// Set by Modyfikuj before the dialog is shown; non-null switches both the Shown handler
        /// and the OK handler to edit mode.
        /// </summary>
        public MDTWplatyWITD modyfikowany = null;
        /// <summary>
        /// Deposit picked through btnKaucja; when set it is updated inside the same transaction,
        /// before the payment itself.
        /// </summary>
        private MDTKaucjeWITD kaucja = null;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnAnuluj;
        private Infra.Formy.InfraFormExtender infraFormExtender1;
        private Infra.Formy.InfraNumericEdit nudKwota;
        private System.Windows.Forms.Label label7;
        private Infra.Formy.InfraDateEdit dtpDataWplaty;
        private System.Windows.Forms.Label label4;
        private Infra.Formy.InfraNumericEdit nudKwotaDecyzji;
        private System.Windows.Forms.Label label1;
        private Infra.Formy.InfraNumericEdit nudOplKomDec;
        private System.Windows.Forms.Label label2;
        private Infra.Formy.InfraNumericEdit nudKwotaUpom;
        private System.Windows.Forms.Label label3;
        private Infra.Formy.InfraNumericEdit nudOplKomOdsetek;
        private System.Windows.Forms.Label label5;
        private Infra.Formy.InfraNumericEdit nudKwotaOdsetek;
        private System.Windows.Forms.Label label6;
        private Infra.Formy.InfraNumericEdit nudProwizja;
        private System.Windows.Forms.Label label8;
        private Infra.Formy.InfraNumericEdit nudOplKomUpom;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.RadioButton rdbDluznik;
        private System.Windows.Forms.RadioButton rdbUrzad;
        private System.Windows.Forms.GroupBox grbUrzad;
        private System.Windows.Forms.Button btnKaucja;
        private System.Windows.Forms.Label lblKaucja;
        private Infra.Formy.InfraDateEdit dtpDataKsiegowa;
        private System.Windows.Forms.Label label9;

        /// <summary>
        /// The fields are stored before InitializeComponent, and the deposit check runs after it,
        /// because that check needs both decyzja and the created btnKaucja.
        /// </summary>
        public FrmWplatyWITDDM(CntrlMDTWplatyWITD cntrl, MDTDecyzjeWITD decyzja, Bezpieczenstwo.Uprawnienia upr)
        {
            this.cntrl = cntrl;
            this.upr = upr;
            this.decyzja = decyzja;
            InitializeComponent();
            PokazUkryjPrzyciskKaucja();
        }

        /// <summary>
        /// The button is shown only when the global parameter "100ProgFK_" is missing or its text
        /// is not "INFRA", and the decision's debtor exists with poczta equal to "ZAGRANICA".
        /// Example: a parameter text of "INFRA" hides the button whatever the debtor.
        /// </summary>
        private void PokazUkryjPrzyciskKaucja()
        {
            bool pokaz = false;
            MDTParGlob par = MDTParGlob.DajObiekt("100ProgFK_");
            if (par == null || par.tekstParam != "INFRA")
            {
                MDTDluznicyWITD dluznik = MDTDluznicyWITD.DajObiekt(decyzja.Debtor);
                if (dluznik != null && dluznik.poczta == "ZAGRANICA")
                {
                    pokaz = true;
                }
            }
            btnKaucja.Visible = pokaz;
        }

        /// <summary>
        /// The suffix is appended to the designer title "Wpłata WITD - "; the result is OK only
        /// when btnOK saved successfully.
        /// </summary>
        public DialogResult Dopisz(IWin32Window parent)
        {
            this.Text += "dopisywanie";
            return this.ShowDialog(parent);
        }

        /// <summary>
        /// The entity is stored before ShowDialog so the Shown handler finds it and loads its
        /// values.
        /// </summary>
        public DialogResult Modyfikuj(MDTWplatyWITD ent, IWin32Window parent)
        {
            this.Text += "modyfikacja";
            modyfikowany = ent;
            return this.ShowDialog(parent);
        }


        private void btnOK_Click(object sender, EventArgs e)
        {
            // Required fields such as both dates are checked by the form extender; on failure
            // nothing is read or saved.
            if (!Formy.InfraFormExtender.Validate(this))
                return;
            //pobranie wartości do nowego wpisu
            decimal kwota = 0;
            decimal oplataKomornicza = 0;
            decimal prowizjaBankowa = 0;

            // An empty amount field leaves the amount at 0; in office mode this field holds the
            // sum kept by nudKwotaDecyzji_ValueChanged.
            if (nudKwota.Text != "")
                kwota = (decimal)nudKwota.Value;

            // Enforcement fees for the decision, the interest and the reminder are summed in both
            // modes, as in the detail split.
            oplataKomornicza = (decimal)nudOplKomDec.Value + (decimal)nudOplKomOdsetek.Value + (decimal)nudOplKomUpom.Value;

            // The bank commission is counted only for decisions whose InterestIndicator is true;
            // otherwise 0 is stored whatever the field shows.
            if (nudProwizja.Text != "")
                prowizjaBankowa = decyzja.InterestIndicator.Value ? (decimal)nudProwizja.Value : 0;

            //wpłata przetwarzana obecnie
            MDTWplatyWITD wplata = new MDTWplatyWITD(
                decyzja.nrDec
                , MDTWplatyWITD.DajNrKol(decyzja)
                , kwota
                , dtpDataWplaty.Value
                , dtpDataKsiegowa.Value
                , oplataKomornicza
                , prowizjaBankowa
                , rdbDluznik.Checked ? "D" : "U"
                , this.upr.Login
                , DateTime.Now
            );

            // The reminder active as of the payment date is looked up before the transaction
            // opens; the question is asked only when one is found, and answering No keeps it
            // active while it is still passed to the controller.
            MDTUpomnieniaWITD aktywneUpomnienie = MDTUpomnieniaWITD.DajAktywneUpomnienieDoDaty(decyzja.nrDec, dtpDataWplaty.Value);
            bool dezaktywowacUpomniene = false;
            if (aktywneUpomnienie != null && Standardy.OknaDialogowe.QuestionSzablon("Znaleziono aktywne upomnienie wystawione przed tą wpłatą. Czy dezaktywować to upomnienie?", "Uwaga!", this) == DialogResult.Yes)
                dezaktywowacUpomniene = true;

            //ztransakcjowane
            this.upr.DajDostepBd().OtworzPolaczenie();
            // Every write below shares this transaction; each failure path closes it with false
            // and then closes the connection.
            this.upr.DajDostepBd().OtworzTransakcje();

            // The deposit is rebound to this decision and payment date first; if that update fails
            // the method returns with the dialog still open and no payment written.
            if (kaucja != null)
            {
                kaucja.decyzja = decyzja.nrDec;
                kaucja.dataPrzeksiegowania = dtpDataWplaty.Value;
                try
                {
                    kaucja.Modyfikuj();
                }
                catch (Exception ex)
                {
                    //wycofanie transakcji i zamknięcie połączenia
                    this.upr.DajDostepBd().ZamknijTransakcje(false);
                    this.upr.DajDostepBd().ZamknijPolaczenie();
                    Standardy.OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                    this.wartosc = null;
                    return;
                }
            }

            // In edit mode the original nrKol replaces the one from DajNrKol, so Modyfikuj targets
            // the existing payment row.
            if (modyfikowany != null)
            {
                //modyfikowanie wartości
                wplata.nrKol = modyfikowany.nrKol;
                try
                {
                    DSMDTWplatyWITD dsParty = null;
                    wplata.Modyfikuj();
                    // Deactivation stamps the reminder with the current time and login, within the
                    // same transaction.
                    if (dezaktywowacUpomniene)
                    {
                        aktywneUpomnienie.aktywne = false;
                        aktywneUpomnienie.dataCzas = DateTime.Now;
                        aktywneUpomnienie.oper = upr.Login;
                        aktywneUpomnienie.Modyfikuj();
                    }

                    //usuwanie wszystkich części poprzedniej wpłaty
                    MDTWplatySzczegolyWITD.Usun(wplata);
                    //naliczanie i zapis poszczególnych części wpłaty
                    if (rdbUrzad.Checked)
                    {
                        // The previous parts were deleted just above, so the rows added below do
                        // not duplicate them. Office mode passes the six amounts from the group;
                        // debtor mode passes -1 for all six instead.
                        dsParty = cntrl
                            .DajWplatySzczegoly(wplata, aktywneUpomnienie, decyzja, (decimal)this.nudKwotaDecyzji.Value, (decimal)this.nudKwotaOdsetek.Value, (decimal)this.nudKwotaUpom.Value,
                                            (decimal)this.nudOplKomDec.Value, (decimal)this.nudOplKomOdsetek.Value, (decimal)this.nudOplKomUpom.Value);
                    }
                    else
                    {
                        dsParty = cntrl
                            .DajWplatySzczegoly(wplata, aktywneUpomnienie, decyzja, -1, -1, -1, -1, -1, -1);
                    }
                    // Each row of the controller's dataset is converted and inserted with the
                    // current login and time; any failed insert rolls back everything, including
                    // the payment and the reminder change.
                    foreach (var wiersz in dsParty.MDTWplatySzczegolyWITD.Rows)
                    {
                        MDTWplatySzczegolyWITD par = MDTWplatySzczegolyWITD.DataRow2MDTWplatySzczegolyWITD((DSMDTWplatyWITD.MDTWplatySzczegolyWITDRow)wiersz);
                        par.oper = upr.Login;
                        par.dataCzas = DateTime.Now;
                        par.Dopisz();
                    }

                    //pozytywne zakończeni transakcji i zamknięcie połączenia
                    this.upr.DajDostepBd().ZamknijTransakcje(true);
                    // The result and OK are set only after the commit succeeded.
                    this.upr.DajDostepBd().ZamknijPolaczenie();
                    wartosc = wplata;
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;

                    //informowanie użytkownika
                    if (decyzja.InterestIndicator.Value)
                    {
                        // Sums for the toast: decision part from rows R and G (Naleznosc),
                        // interest from rows O (Odsetki), reminder from rows U (Naleznosc).
                        // Example: R 100 and G 20 with O interest 5 give 120.00, 5.00 and 0.00,
                        // formatted with two decimals.
                        decimal naleznoscO = dsParty.MDTWplatySzczegolyWITD.Cast<DSMDTWplatyWITD.MDTWplatySzczegolyWITDRow>().Where(r => r.RodzWplaty == "R" || r.RodzWplaty == "G").Sum(r => r.Naleznosc);
                        decimal naleznoscD = dsParty.MDTWplatySzczegolyWITD.Cast<DSMDTWplatyWITD.MDTWplatySzczegolyWITDRow>().Where(r => r.RodzWplaty == "O").Sum(r => r.Odsetki);
                        decimal naleznoscU = dsParty.MDTWplatySzczegolyWITD.Cast<DSMDTWplatyWITD.MDTWplatySzczegolyWITDRow>().Where(r => r.RodzWplaty == "U").Sum(r => r.Naleznosc);
                        Automaty.InfraToastNotifier.Sukces("Naliczono: \r\n" + naleznoscO.ToString("f2") + " decyzja\r\n" + naleznoscD.ToString("f2") + " odsetki\r\n" + naleznoscU.ToString("f2") + " upomnienie", "");
                    }

                    // Closing here keeps the OK result set just above.
                    this.Close();
                }
                catch (Exception ex)
                {
                    //wycofanie transakcji i zamknięcie połączenia
                    this.upr.DajDostepBd().ZamknijTransakcje(false);
                    this.upr.DajDostepBd().ZamknijPolaczenie();
                    // The dialog stays open after the rollback, so the user can correct the values
                    // and press OK again.
                    Standardy.OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                    this.wartosc = null;
                }
            }
            else
            {
                //wykonywanie nowego wpisu
                try
                {
                    // New mode inserts the payment with the nrKol from DajNrKol; no parts are
                    // deleted since none exist yet.
                    DSMDTWplatyWITD dsParty = null;
                    wplata.Dopisz();
                    if (dezaktywowacUpomniene)
                    {
                        aktywneUpomnienie.aktywne = false;
                        aktywneUpomnienie.dataCzas = DateTime.Now;
                        aktywneUpomnienie.oper = upr.Login;
                        aktywneUpomnienie.Modyfikuj();
                    }

                    //naliczanie i zapis poszczególnych części wpłaty
                    if (rdbUrzad.Checked)
                    {
                        dsParty = cntrl
                            .DajWplatySzczegoly(wplata, aktywneUpomnienie, decyzja, (decimal)this.nudKwotaDecyzji.Value, (decimal)this.nudKwotaOdsetek.Value, (decimal)this.nudKwotaUpom.Value,
                                            (decimal)this.nudOplKomDec.Value, (decimal)this.nudOplKomOdsetek.Value, (decimal)this.nudOplKomUpom.Value);
                    }
                    else
                    {
                        dsParty = cntrl
                            .DajWplatySzczegoly(wplata, aktywneUpomnienie, decyzja, -1, -1, -1, -1, -1, -1);
                    }
                    foreach (var wiersz in dsParty.MDTWplatySzczegolyWITD.Rows)
                    {
                        MDTWplatySzczegolyWITD par = MDTWplatySzczegolyWITD.DataRow2MDTWplatySzczegolyWITD((DSMDTWplatyWITD.MDTWplatySzczegolyWITDRow)wiersz);
                        par.oper = upr.Login;
                        par.dataCzas = DateTime.Now;
                        par.Dopisz();
                    }

                    //pozytywne zakończeni transakcji i zamknięcie połączenia
                    this.upr.DajDostepBd().ZamknijTransakcje(true);
                    this.upr.DajDostepBd().ZamknijPolaczenie();
                    this.wartosc = wplata;
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;

                    if (decyzja.InterestIndicator.Value)
                    {
                        decimal naleznoscO = dsParty.MDTWplatySzczegolyWITD.Cast<DSMDTWplatyWITD.MDTWplatySzczegolyWITDRow>().Where(r => r.RodzWplaty == "R" || r.RodzWplaty == "G").Sum(r => r.Naleznosc);
                        decimal naleznoscD = dsParty.MDTWplatySzczegolyWITD.Cast<DSMDTWplatyWITD.MDTWplatySzczegolyWITDRow>().Where(r => r.RodzWplaty == "O").Sum(r => r.Odsetki);
                        decimal naleznoscU = dsParty.MDTWplatySzczegolyWITD.Cast<DSMDTWplatyWITD.MDTWplatySzczegolyWITDRow>().Where(r => r.RodzWplaty == "U").Sum(r => r.Naleznosc);
                        Automaty.InfraToastNotifier.Sukces("Naliczono: \r\n" + naleznoscO.ToString("f2") + " decyzja\r\n" + naleznoscD.ToString("f2") + " odsetki\r\n" + naleznoscU.ToString("f2") + " upomnienie", "");
                    }
                    this.Close();
                }
                catch (Exception ex)
                {
                    //wycofanie transakcji i zamknięcie połączenia
                    this.upr.DajDostepBd().ZamknijTransakcje(false);
                    this.upr.DajDostepBd().ZamknijPolaczenie();
                    // Same rollback as in edit mode, but reported with the add-failed message.
                    Standardy.OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
                    this.wartosc = null;
                }
            }
        }

        /// <summary>
        /// Clearing wartosc ensures the caller sees no payment after cancel.
        /// </summary>
        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            this.wartosc = null;
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// The form extender is attached on Load, before Shown fills any values.
        /// </summary>
        private void FrmMDTDaneDodatkoweDM_Load(object sender, EventArgs e)
        {
            infraFormExtender1.ExtendForm();
        }

        /// <summary>
        /// Runs after the form is visible, so modyfikowany set by Modyfikuj is already present.
        /// </summary>
        private void FrmMDTDaneDodatkoweDM_Shown(object sender, EventArgs e)
        {
            if (modyfikowany != null)
            {
                dtpDataWplaty.Value = modyfikowany.data.Value;
                nudKwota.Value = modyfikowany.kwota.Value;
                // Office mode is chosen when the stored kind is "U" or an enforcement fee was
                // recorded; checking rdbUrzad fires its handler, which enables the group.
                if (modyfikowany.rodzWplaty == "U" || modyfikowany.oplataKomornicza > 0)
                {
                    rdbUrzad.Checked = true;
                    if (decyzja.InterestIndicator.Value)
                    {
                        // Each field is read from the stored parts by code: G plus R for the
                        // decision, O interest, U reminder, and "1", "2", "3" for the three fees.
                        // Setting the amounts fires nudKwotaDecyzji_ValueChanged, which recomputes
                        // the total.
                        nudKwotaDecyzji.Value = MDTWplatySzczegolyWITD.DajWartosc(modyfikowany.nrDec, modyfikowany.nrKol.Value, "G") + MDTWplatySzczegolyWITD.DajWartosc(modyfikowany.nrDec, modyfikowany.nrKol.Value, "R");
                        nudOplKomDec.Value = MDTWplatySzczegolyWITD.DajWartosc(modyfikowany.nrDec, modyfikowany.nrKol.Value, "1");
                        nudKwotaOdsetek.Value = MDTWplatySzczegolyWITD.DajWartosc(modyfikowany.nrDec, modyfikowany.nrKol.Value, "O");
                        nudOplKomOdsetek.Value = MDTWplatySzczegolyWITD.DajWartosc(modyfikowany.nrDec, modyfikowany.nrKol.Value, "2");
                        nudKwotaUpom.Value = MDTWplatySzczegolyWITD.DajWartosc(modyfikowany.nrDec, modyfikowany.nrKol.Value, "U");
                        nudOplKomUpom.Value = MDTWplatySzczegolyWITD.DajWartosc(modyfikowany.nrDec, modyfikowany.nrKol.Value, "3");
                        // Set after the payment date, because changing that date copies it into
                        // the booking date; this puts back the stored booking date.
                        dtpDataKsiegowa.Value = modyfikowany.dataKsiegowa.Value;
                        // When no amounts are stored as parts, the whole payment and its fee go to
                        // the decision fields. Example: payment 150 with fee 10 gives decision 150
                        // and fee 10.
                        if ((decimal)nudKwotaDecyzji.Value == 0m && (decimal)nudKwotaOdsetek.Value == 0m && (decimal)nudKwotaUpom.Value == 0m)
                        {
                            nudKwotaDecyzji.Value = modyfikowany.kwota;
                            nudOplKomDec.Value = modyfikowany.oplataKomornicza;
                        }
                    }
                    else
                    {
                        // Without the interest indicator only the decision amount and fee are
                        // loaded; a zero parts sum falls back to the payment amount.
                        nudKwotaDecyzji.Value = MDTWplatySzczegolyWITD.DajWartosc(modyfikowany.nrDec, modyfikowany.nrKol.Value, "G") + MDTWplatySzczegolyWITD.DajWartosc(modyfikowany.nrDec, modyfikowany.nrKol.Value, "R");
                        if ((decimal)nudKwotaDecyzji.Value == 0m)
                            nudKwotaDecyzji.Value = modyfikowany.kwota;
                        nudOplKomDec.Value = modyfikowany.oplataKomornicza;
                    }
                    // The commission is loaded only for office payments.
                    nudProwizja.Value = modyfikowany.prowizjaBankowa.Value;
                }
                else
                {
                    // Any other stored payment reopens in debtor mode with just the total amount.
                    rdbDluznik.Checked = true;
                }
                nudKwota.Select();
            }
            else
            {
                // New payments start at zero with today's date; setting the date also copies it
                // into the booking date.
                nudOplKomDec.Value = 0;
                nudKwotaDecyzji.Value = 0;
                dtpDataWplaty.Value = DateTime.Today;
                dtpDataWplaty.Select();
            }
        }

        /// <summary>
        /// Debtor mode disables the office group and gives the single amount field back to the
        /// user.
        /// </summary>
        private void rdbDluznik_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbDluznik.Checked)
            {
                this.grbUrzad.Enabled = false;
                nudKwota.Visible = true;
                nudKwota.Enabled = true;
                nudKwota.TabStop = true;
            }
        }

        /// <summary>
        /// Office mode hides the single amount field, since its value comes from the group;
        /// interest fields are disabled for decisions without the interest indicator.
        /// </summary>
        private void rdbUrzad_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbUrzad.Checked)
            {
                nudKwota.Visible = false;
                this.grbUrzad.Enabled = true;
                nudKwota.Enabled = false;
                nudKwota.TabStop = false;
                nudKwotaDecyzji.Enabled = true;
                nudOplKomDec.Enabled = true;
                if (!decyzja.InterestIndicator.Value)
                {
                    nudKwotaOdsetek.Enabled = false;
                    nudOplKomOdsetek.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Wired to the decision, interest and reminder amount fields; in office mode the total is
        /// their sum, e.g. 100 + 15 + 5 = 120. The total field is enabled only around the
        /// assignment and left disabled so the user cannot edit it.
        /// </summary>
        private void nudKwotaDecyzji_ValueChanged(object sender, EventArgs e)
        {
            if (rdbUrzad.Checked)
            {
                this.nudKwota.Enabled = true;
                this.nudKwota.Value = (decimal)nudKwotaDecyzji.Value + (decimal)nudKwotaOdsetek.Value + (decimal)nudKwotaUpom.Value;
                this.nudKwota.Enabled = false;
            }
        }

        /// <summary>
        /// Opens the deposit search for the decision's debtor with the current choice; a null
        /// result keeps the previous deposit. A chosen deposit sets the amount and shows its
        /// document, and is saved only on OK.
        /// </summary>
        private void btnKaucja_Click(object sender, EventArgs e)
        {
            DepositController cntrl = new DepositController(upr);
            var k = cntrl.Search(this, MDTDluznicyWITD.DajObiekt(decyzja.Debtor), kaucja);
            if (k != null)
            {
                kaucja = k;
                nudKwota.Value = k.kwota;
                lblKaucja.Text = k.dokumentWplaty;
            }
        }

        /// <summary>
        /// Keeps the booking date in step with the payment date; any exception from the assignment
        /// is caught and ignored, so the payment date change still stands.
        /// </summary>
        private void dtpDataWplaty_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                dtpDataKsiegowa.Value = dtpDataWplaty.Value;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Disposes the designer components container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls; rdbDluznik starts checked and grbUrzad disabled, so the form opens
        /// in debtor mode. The three amount fields share one ValueChanged handler, and both dates
        /// are required with empty read as null.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWplatyWITDDM));
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblKaucja = new System.Windows.Forms.Label();
            this.btnKaucja = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.infraFormExtender1 = new Infra.Formy.InfraFormExtender(this.components);
            this.nudKwota = new Infra.Formy.InfraNumericEdit();
            this.label7 = new System.Windows.Forms.Label();
            this.dtpDataWplaty = new Infra.Formy.InfraDateEdit();
            this.label4 = new System.Windows.Forms.Label();
            this.nudKwotaDecyzji = new Infra.Formy.InfraNumericEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.nudOplKomDec = new Infra.Formy.InfraNumericEdit();
            this.label2 = new System.Windows.Forms.Label();
            this.nudKwotaUpom = new Infra.Formy.InfraNumericEdit();
            this.label3 = new System.Windows.Forms.Label();
            this.nudOplKomOdsetek = new Infra.Formy.InfraNumericEdit();
            this.label5 = new System.Windows.Forms.Label();
            this.nudKwotaOdsetek = new Infra.Formy.InfraNumericEdit();
            this.label6 = new System.Windows.Forms.Label();
            this.nudProwizja = new Infra.Formy.InfraNumericEdit();
            this.label8 = new System.Windows.Forms.Label();
            this.nudOplKomUpom = new Infra.Formy.InfraNumericEdit();
            this.label10 = new System.Windows.Forms.Label();
            this.rdbDluznik = new System.Windows.Forms.RadioButton();
            this.rdbUrzad = new System.Windows.Forms.RadioButton();
            this.grbUrzad = new System.Windows.Forms.GroupBox();
            this.dtpDataKsiegowa = new Infra.Formy.InfraDateEdit();
            this.label9 = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudKwota)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDataWplaty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudKwotaDecyzji)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOplKomDec)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudKwotaUpom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOplKomOdsetek)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudKwotaOdsetek)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudProwizja)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOplKomUpom)).BeginInit();
            this.grbUrzad.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDataKsiegowa)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblKaucja);
            this.panel2.Controls.Add(this.btnKaucja);
            this.panel2.Controls.Add(this.btnOK);
            this.panel2.Controls.Add(this.btnAnuluj);
            this.panel2.Controls.Add(this.infraFormExtender1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 311);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(392, 34);
            this.panel2.TabIndex = 5;
            // 
            // lblKaucja
            // 
            this.lblKaucja.AutoSize = true;
            this.lblKaucja.Location = new System.Drawing.Point(85, 11);
            this.lblKaucja.Name = "lblKaucja";
            this.lblKaucja.Size = new System.Drawing.Size(0, 13);
            this.lblKaucja.TabIndex = 3;
            // 
            // btnKaucja
            // 
            this.btnKaucja.Location = new System.Drawing.Point(4, 6);
            this.btnKaucja.Name = "btnKaucja";
            this.btnKaucja.Size = new System.Drawing.Size(75, 23);
            this.btnKaucja.TabIndex = 0;
            this.btnKaucja.Text = "Kaucja";
            this.btnKaucja.UseVisualStyleBackColor = true;
            this.btnKaucja.Click += new System.EventHandler(this.btnKaucja_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Image = global::Infra.Mandaty.Properties.Resources.button_OK;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.Location = new System.Drawing.Point(231, 6);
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
            this.btnAnuluj.Location = new System.Drawing.Point(312, 6);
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
            // nudKwota
            // 
            this.nudKwota._NazwaPola = "Kwota";
            this.nudKwota._Wymagane = false;
            this.nudKwota.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.nudKwota.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.nudKwota.FormatType = C1.Win.C1Input.FormatTypeEnum.Currency;
            this.nudKwota.Location = new System.Drawing.Point(123, 70);
            this.nudKwota.Name = "nudKwota";
            this.nudKwota.Size = new System.Drawing.Size(252, 20);
            this.nudKwota.TabIndex = 3;
            this.nudKwota.Tag = null;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(1, 73);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(37, 13);
            this.label7.TabIndex = 2;
            this.label7.Text = "Kwota";
            // 
            // dtpDataWplaty
            // 
            this.dtpDataWplaty._NazwaPola = "Data wpłaty";
            this.dtpDataWplaty._Wymagane = true;
            this.dtpDataWplaty.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpDataWplaty.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage1")));
            this.dtpDataWplaty.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage")));
            this.dtpDataWplaty.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.dtpDataWplaty.EmptyAsNull = true;
            this.dtpDataWplaty.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.dtpDataWplaty.Location = new System.Drawing.Point(123, 46);
            this.dtpDataWplaty.Name = "dtpDataWplaty";
            this.dtpDataWplaty.Size = new System.Drawing.Size(252, 20);
            this.dtpDataWplaty.TabIndex = 2;
            this.dtpDataWplaty.Tag = null;
            this.dtpDataWplaty.ValueChanged += new System.EventHandler(this.dtpDataWplaty_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(1, 49);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Data wpłaty";
            // 
            // nudKwotaDecyzji
            // 
            this.nudKwotaDecyzji._NazwaPola = "Opłata komornicza";
            this.nudKwotaDecyzji._Wymagane = false;
            this.nudKwotaDecyzji.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.nudKwotaDecyzji.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage2")));
            this.nudKwotaDecyzji.FormatType = C1.Win.C1Input.FormatTypeEnum.Currency;
            this.nudKwotaDecyzji.Location = new System.Drawing.Point(155, 49);
            this.nudKwotaDecyzji.Name = "nudKwotaDecyzji";
            this.nudKwotaDecyzji.Size = new System.Drawing.Size(216, 20);
            this.nudKwotaDecyzji.TabIndex = 0;
            this.nudKwotaDecyzji.Tag = null;
            this.nudKwotaDecyzji.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudKwotaDecyzji.ValueChanged += new System.EventHandler(this.nudKwotaDecyzji_ValueChanged);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 52);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Kwota decyzji";
            // 
            // nudOplKomDec
            // 
            this.nudOplKomDec._NazwaPola = "Opłata komornicza";
            this.nudOplKomDec._Wymagane = false;
            this.nudOplKomDec.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.nudOplKomDec.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage3")));
            this.nudOplKomDec.FormatType = C1.Win.C1Input.FormatTypeEnum.Currency;
            this.nudOplKomDec.Location = new System.Drawing.Point(155, 73);
            this.nudOplKomDec.Name = "nudOplKomDec";
            this.nudOplKomDec.Size = new System.Drawing.Size(216, 20);
            this.nudOplKomDec.TabIndex = 1;
            this.nudOplKomDec.Tag = null;
            this.nudOplKomDec.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 76);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(117, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Opł komornicza decyzji";
            // 
            // nudKwotaUpom
            // 
            this.nudKwotaUpom._NazwaPola = "Opłata komornicza";
            this.nudKwotaUpom._Wymagane = false;
            this.nudKwotaUpom.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.nudKwotaUpom.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage4")));
            this.nudKwotaUpom.FormatType = C1.Win.C1Input.FormatTypeEnum.Currency;
            this.nudKwotaUpom.Location = new System.Drawing.Point(155, 145);
            this.nudKwotaUpom.Name = "nudKwotaUpom";
            this.nudKwotaUpom.Size = new System.Drawing.Size(216, 20);
            this.nudKwotaUpom.TabIndex = 4;
            this.nudKwotaUpom.Tag = null;
            this.nudKwotaUpom.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudKwotaUpom.ValueChanged += new System.EventHandler(this.nudKwotaDecyzji_ValueChanged);
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 148);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(94, 13);
            this.label3.TabIndex = 13;
            this.label3.Text = "Kwota upomnienia";
            // 
            // nudOplKomOdsetek
            // 
            this.nudOplKomOdsetek._NazwaPola = "Opłata komornicza";
            this.nudOplKomOdsetek._Wymagane = false;
            this.nudOplKomOdsetek.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.nudOplKomOdsetek.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage5")));
            this.nudOplKomOdsetek.FormatType = C1.Win.C1Input.FormatTypeEnum.Currency;
            this.nudOplKomOdsetek.Location = new System.Drawing.Point(155, 121);
            this.nudOplKomOdsetek.Name = "nudOplKomOdsetek";
            this.nudOplKomOdsetek.Size = new System.Drawing.Size(216, 20);
            this.nudOplKomOdsetek.TabIndex = 3;
            this.nudOplKomOdsetek.Tag = null;
            this.nudOplKomOdsetek.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 124);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(123, 13);
            this.label5.TabIndex = 11;
            this.label5.Text = "Opł komornicza odsetek";
            // 
            // nudKwotaOdsetek
            // 
            this.nudKwotaOdsetek._NazwaPola = "Kwota";
            this.nudKwotaOdsetek._Wymagane = false;
            this.nudKwotaOdsetek.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.nudKwotaOdsetek.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage6")));
            this.nudKwotaOdsetek.FormatType = C1.Win.C1Input.FormatTypeEnum.Currency;
            this.nudKwotaOdsetek.Location = new System.Drawing.Point(155, 97);
            this.nudKwotaOdsetek.Name = "nudKwotaOdsetek";
            this.nudKwotaOdsetek.Size = new System.Drawing.Size(216, 20);
            this.nudKwotaOdsetek.TabIndex = 2;
            this.nudKwotaOdsetek.Tag = null;
            this.nudKwotaOdsetek.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudKwotaOdsetek.ValueChanged += new System.EventHandler(this.nudKwotaDecyzji_ValueChanged);
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 100);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(78, 13);
            this.label6.TabIndex = 9;
            this.label6.Text = "Kwota odsetek";
            // 
            // nudProwizja
            // 
            this.nudProwizja._NazwaPola = "Opłata komornicza";
            this.nudProwizja._Wymagane = false;
            this.nudProwizja.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.nudProwizja.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage7")));
            this.nudProwizja.FormatType = C1.Win.C1Input.FormatTypeEnum.Currency;
            this.nudProwizja.Location = new System.Drawing.Point(155, 193);
            this.nudProwizja.Name = "nudProwizja";
            this.nudProwizja.Size = new System.Drawing.Size(216, 20);
            this.nudProwizja.TabIndex = 6;
            this.nudProwizja.Tag = null;
            this.nudProwizja.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 196);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(46, 13);
            this.label8.TabIndex = 19;
            this.label8.Text = "Prowizja";
            // 
            // nudOplKomUpom
            // 
            this.nudOplKomUpom._NazwaPola = "Kwota";
            this.nudOplKomUpom._Wymagane = false;
            this.nudOplKomUpom.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.nudOplKomUpom.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage8")));
            this.nudOplKomUpom.FormatType = C1.Win.C1Input.FormatTypeEnum.Currency;
            this.nudOplKomUpom.Location = new System.Drawing.Point(155, 169);
            this.nudOplKomUpom.Name = "nudOplKomUpom";
            this.nudOplKomUpom.Size = new System.Drawing.Size(216, 20);
            this.nudOplKomUpom.TabIndex = 5;
            this.nudOplKomUpom.Tag = null;
            this.nudOplKomUpom.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label10
            // 
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 172);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(139, 13);
            this.label10.TabIndex = 15;
            this.label10.Text = "Opł komornicza upomnienia";
            // 
            // rdbDluznik
            // 
            this.rdbDluznik.AutoSize = true;
            this.rdbDluznik.Checked = true;
            this.rdbDluznik.Location = new System.Drawing.Point(123, 3);
            this.rdbDluznik.Name = "rdbDluznik";
            this.rdbDluznik.Size = new System.Drawing.Size(105, 17);
            this.rdbDluznik.TabIndex = 0;
            this.rdbDluznik.TabStop = true;
            this.rdbDluznik.Text = "Wpłata dłużnika";
            this.rdbDluznik.UseVisualStyleBackColor = true;
            this.rdbDluznik.CheckedChanged += new System.EventHandler(this.rdbDluznik_CheckedChanged);
            // 
            // rdbUrzad
            // 
            this.rdbUrzad.AutoSize = true;
            this.rdbUrzad.Location = new System.Drawing.Point(123, 26);
            this.rdbUrzad.Name = "rdbUrzad";
            this.rdbUrzad.Size = new System.Drawing.Size(96, 17);
            this.rdbUrzad.TabIndex = 1;
            this.rdbUrzad.Text = "Wpłata urzędu";
            this.rdbUrzad.UseVisualStyleBackColor = true;
            this.rdbUrzad.CheckedChanged += new System.EventHandler(this.rdbUrzad_CheckedChanged);
            // 
            // grbUrzad
            // 
            this.grbUrzad.Controls.Add(this.dtpDataKsiegowa);
            this.grbUrzad.Controls.Add(this.label9);
            this.grbUrzad.Controls.Add(this.label1);
            this.grbUrzad.Controls.Add(this.nudKwotaDecyzji);
            this.grbUrzad.Controls.Add(this.label2);
            this.grbUrzad.Controls.Add(this.nudProwizja);
            this.grbUrzad.Controls.Add(this.nudOplKomDec);
            this.grbUrzad.Controls.Add(this.label8);
            this.grbUrzad.Controls.Add(this.label6);
            this.grbUrzad.Controls.Add(this.nudKwotaOdsetek);
            this.grbUrzad.Controls.Add(this.label5);
            this.grbUrzad.Controls.Add(this.nudOplKomUpom);
            this.grbUrzad.Controls.Add(this.nudOplKomOdsetek);
            this.grbUrzad.Controls.Add(this.label10);
            this.grbUrzad.Controls.Add(this.label3);
            this.grbUrzad.Controls.Add(this.nudKwotaUpom);
            this.grbUrzad.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.grbUrzad.Enabled = false;
            this.grbUrzad.Location = new System.Drawing.Point(0, 93);
            this.grbUrzad.Name = "grbUrzad";
            this.grbUrzad.Size = new System.Drawing.Size(392, 218);
            this.grbUrzad.TabIndex = 4;
            this.grbUrzad.TabStop = false;
            this.grbUrzad.Text = "Wpłata urzędu";
            // 
            // dtpDataKsiegowa
            // 
            this.dtpDataKsiegowa._NazwaPola = "Data księgowa";
            this.dtpDataKsiegowa._Wymagane = true;
            this.dtpDataKsiegowa.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpDataKsiegowa.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage9")));
            this.dtpDataKsiegowa.ButtonImages.ModalImage = ((System.Drawing.Image)(resources.GetObject("resource.ModalImage1")));
            this.dtpDataKsiegowa.Calendar.UIStrings.Content = new string[] {
        "&Clear:&Wyczyść",
        "&Today:&Dziś"};
            this.dtpDataKsiegowa.EmptyAsNull = true;
            this.dtpDataKsiegowa.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
            this.dtpDataKsiegowa.Location = new System.Drawing.Point(155, 16);
            this.dtpDataKsiegowa.Name = "dtpDataKsiegowa";
            this.dtpDataKsiegowa.Size = new System.Drawing.Size(216, 20);
            this.dtpDataKsiegowa.TabIndex = 23;
            this.dtpDataKsiegowa.Tag = null;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 19);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(78, 13);
            this.label9.TabIndex = 22;
            this.label9.Text = "Data księgowa";
            // 
            // FrmWplatyWITDDM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(392, 345);
            this.Controls.Add(this.grbUrzad);
            this.Controls.Add(this.rdbUrzad);
            this.Controls.Add(this.rdbDluznik);
            this.Controls.Add(this.nudKwota);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.dtpDataWplaty);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmWplatyWITDDM";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Wpłata WITD - ";
            this.Load += new System.EventHandler(this.FrmMDTDaneDodatkoweDM_Load);
            this.Shown += new System.EventHandler(this.FrmMDTDaneDodatkoweDM_Shown);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudKwota)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDataWplaty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudKwotaDecyzji)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOplKomDec)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudKwotaUpom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOplKomOdsetek)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudKwotaOdsetek)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudProwizja)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudOplKomUpom)).EndInit();
            this.grbUrzad.ResumeLayout(false);
            this.grbUrzad.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtpDataKsiegowa)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
