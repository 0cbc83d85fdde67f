/*
 * A modal dialog for adding or editing one payment (MDTWplatyW) against a debt decision, either as
 * a single total paid by the debtor or as an office payment split into decision, interest and
 * reminder amounts with their bailiff fees. Dopisz or Modyfikuj opens it, and the Shown handler
 * fills the fields from the edited payment when there is one. On OK, the payment, an optional
 * reminder deactivation, an optional deposit update and the per-kind detail rows from the
 * controller are all written between one OtworzTransakcje and one ZamknijTransakcje on
 * upr.DajDostepBd(). The saved entity is left in wartosc, or null on cancel or failure.
 */
using System;
using System.Data;
using System.Linq;

namespace Infra.Mandaty
{
    public class FrmWplatyWDM : System.Windows.Forms.Form
    {
        /// <summary>
        /// Controller that builds the payment detail rows in DajWplatySzczegoly.
        /// </summary>
        CntrlMDTWplatyW cntrl;
        /// <summary>
        /// Supplies the database access used for the transaction and the operator login stamped on
        /// every record written.
        /// </summary>
        Infra.Bezpieczenstwo.Uprawnienia upr;
        /// <summary>
        /// The decision being paid; its InterestFlag decides whether interest fields, commission
        /// and the summary toast are used.
        /// </summary>
        DebtDecisionRecord decyzja;
        /// <summary>
        /// Result for the caller: the saved payment after a successful OK, null after cancel or any
        /// failed save.
        /// </summary>
        public MDTWplatyW wartosc;
        /// <summary>
        /// Null in add mode; set by Modyfikuj before the dialog is shown, and its presence picks
        /// the update branch in both Shown and OK.
        /// </summary>
        public MDTWplatyW modyfikowany;
        /// <summary>
        /// Deposit picked through btnKaucja, or null; when set, it is updated inside the same
        /// transaction as the payment.
        /// </summary>
        MDTKaucjeW kaucja;

        /// <summary>
        /// Container disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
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
        /// <summary>
        /// Commission is stored only when the decision has InterestFlag set, otherwise 0 is saved.
        /// </summary>
        private Infra.Formy.InfraNumericEdit nudProwizja;
        private System.Windows.Forms.Label label8;
        private Infra.Formy.InfraNumericEdit nudOplKomUpom;
        private System.Windows.Forms.Label label10;
        /// <summary>
        /// Checked state maps to payment kind "D" and rdbUrzad to "U" when the entity is built.
        /// </summary>
        private System.Windows.Forms.RadioButton rdbDluznik;
        private System.Windows.Forms.RadioButton rdbUrzad;
        private System.Windows.Forms.GroupBox grbUrzad;
        private System.Windows.Forms.Button btnKaucja;
        private System.Windows.Forms.Label lblKaucja;
        /// <summary>
        /// Booking date, overwritten with the payment date whenever the payment date changes.
        /// </summary>
        private Infra.Formy.InfraDateEdit dtpDataKsiegowa;
        private System.Windows.Forms.Label label9;

        /// <param name="cntrl">Kontroler</param>
        public FrmWplatyWDM(CntrlMDTWplatyW cntrl, DebtDecisionRecord decyzja, Infra.Bezpieczenstwo.Uprawnienia upr)
        {
            this.cntrl = cntrl;
            this.upr = upr;
            this.decyzja = decyzja;
            // Must run before the visibility check below, because btnKaucja is created here.
            InitializeComponent();
            // The deposit button is offered only when the debtor's PostOffice equals "ZAGRANICA"
            // exactly.
            if (DebtorRecord.GetById(decyzja.DebtorId).PostOffice == "ZAGRANICA")
            {
                btnKaucja.Visible = true;
            }
            else
            {
                btnKaucja.Visible = false;
            }
        }

        /// <param name="parent">Okno matka</param>
        public System.Windows.Forms.DialogResult Dopisz(System.Windows.Forms.IWin32Window parent)
        {
            // Appends to the designer title, giving "Wpłata - Ważenie - dopisywanie".
            this.Text = this.Text + "dopisywanie";
            return this.ShowDialog(parent);
        }

        /// <param name="ent">Modyfikowany obiekt</param>
        /// <param name="parent">Okno matka</param>
        public System.Windows.Forms.DialogResult Modyfikuj(MDTWplatyW ent, System.Windows.Forms.IWin32Window parent)
        {
            this.Text = this.Text + "modyfikacja";
            // Must be set before ShowDialog, since the Shown handler reads it to load the fields.
            modyfikowany = ent;
            return this.ShowDialog(parent);
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // On failed validation the dialog stays open with nothing written.
            if (!Infra.Formy.InfraFormExtender.Validate(this))
            {
                return;
            }

            var kwota = 0M;
            var opKomDec = 0M;
            var prowizja = 0M;

            // An empty total field leaves the amount at 0.
            if (!nudKwota.Text.Equals(""))
            {
                kwota = (decimal)nudKwota.Value;
            }
            // The bailiff fee stored on the payment is the decision fee plus the interest fee plus
            // the reminder fee, as in the detail split, for example 5.00 + 2.00 + 3.00 = 10.00.
            opKomDec = (decimal)nudOplKomDec.Value + (decimal)nudOplKomOdsetek.Value + (decimal)nudOplKomUpom.Value;
            if (!nudProwizja.Text.Equals(""))
            {
                // Without InterestFlag the commission is forced to 0 even if the field holds a
                // value, e.g. 3.50 is saved as 0.
                prowizja = decyzja.InterestFlag.Value ? (decimal)nudProwizja.Value : 0;
            }

            // The collection number from DajNrKol is replaced with the edited payment's number in
            // modify mode.
            MDTWplatyW ent = new MDTWplatyW(decyzja.nrDec, MDTWplatyW.DajNrKol(decyzja),
                                      kwota, dtpDataWplaty.Value, dtpDataKsiegowa.Value, opKomDec, prowizja, rdbDluznik.Checked ? "D" : "U", upr.Login, DateTime.Now);

            //ustalenie czy istnieje aktywne upomnienie i czy je deaktywować
            var deaktywuj = false;
            // The reminder lookup and the user's answer both happen before the connection is
            // opened, so no transaction is open while the question is on screen.
            var obU = MDTUpomnieniaW.DajAktywneUpomnienieDoDaty(decyzja.nrDec, dtpDataWplaty.Value);
            if (obU != null)
            {
                if (Infra.Standardy.OknaDialogowe.QuestionSzablon("Znaleziono aktywne upomnienie wystawione przed tą wpłatą. Czy dezaktywować to upomnienie?",
                    "Uwaga!", this) == System.Windows.Forms.DialogResult.Yes)
                {
                    deaktywuj = true;
                }
            }

            // Every path below ends with ZamknijTransakcje (true on success, false on failure)
            // followed by ZamknijPolaczenie.
            upr.DajDostepBd().OtworzPolaczenie();
            upr.DajDostepBd().OtworzTransakcje();
            // The deposit is written first, after the transaction is opened on the same database
            // access object as the payment writes.
            if (kaucja != null)
            {
                // Links the deposit to this decision and sets its rebooking date to the payment
                // date.
                kaucja.decyzja = decyzja.nrDec;
                kaucja.dataPrzeksiegowania = dtpDataWplaty.Value;
                try
                {
                    kaucja.Modyfikuj();
                }
                catch (Exception wyjatek)
                {
                    upr.DajDostepBd().ZamknijTransakcje(false);
                    upr.DajDostepBd().ZamknijPolaczenie();
                    Infra.Standardy.OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, wyjatek);
                    // Returns without setting DialogResult, so the dialog stays open for another
                    // attempt.
                    wartosc = null;
                    return;
                }
            }

            if (modyfikowany != null)
            {
                // Keeps the edited payment's existing number in place of the one from DajNrKol,
                // the same number the Shown handler used for its detail lookups.
                ent.nrKol = this.modyfikowany.nrKol;
                try
                {
                    DSMDTWplatyW dane = null;
                    //modyfikacja wpłaty
                    ent.Modyfikuj();
                    //modyfikacja upomnienia
                    if (deaktywuj)
                    {
                        // The reminder is deactivated and stamped with the current operator and
                        // time.
                        obU.aktywne = false;
                        obU.dataCzas = DateTime.Now;
                        obU.oper = upr.Login;
                        obU.Modyfikuj();
                    }

                    //modyfikowanie szczegółów wpłaty
                    //usunięcie wszystkich szczegółów danej wpłaty
                    PaymentDetail.Usun(ent);
                    // An office payment passes the six split field values, while a debtor payment
                    // passes -1 for all six.
                    if (rdbUrzad.Checked)
                    {
                        dane = cntrl.DajWplatySzczegoly(ent, obU, decyzja, (decimal)nudKwotaDecyzji.Value, (decimal)nudKwotaOdsetek.Value, (decimal)nudKwotaUpom.Value,
                            (decimal)nudOplKomDec.Value, (decimal)nudOplKomOdsetek.Value, (decimal)nudOplKomUpom.Value);
                    }
                    else
                    {
                        dane = cntrl.DajWplatySzczegoly(ent, obU, decyzja, -1M, -1M, -1M, -1M, -1M, -1M);
                    }

                    //zapis szczegółów wpłaty
                    foreach (DSMDTWplatyW.MDTWplatySzczegolyWRow row in dane.MDTWplatySzczegolyW.Rows)
                    {
                        // Each row from the controller is converted, stamped with operator and
                        // time, and inserted.
                        PaymentDetail szczegoly = PaymentDetail.DataRow2MDTWplatySzczegolyW(row);
                        szczegoly.oper = upr.Login;
                        szczegoly.dataCzas = DateTime.Now;
                        szczegoly.Dopisz();
                    }

                    // Commits only after the payment, the reminder and all detail rows have been
                    // written.
                    upr.DajDostepBd().ZamknijTransakcje(true);
                    upr.DajDostepBd().ZamknijPolaczenie();

                    wartosc = ent;
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;

                    // Sums the rows by kind: R and G give the decision part, O the interest, U the
                    // reminder, each shown to two decimals, e.g. 80.00, 15.00 and 5.00.
                    if (decyzja.InterestFlag.Value)
                    {
                        var decyzjaSum = dane.MDTWplatySzczegolyW.Cast<DSMDTWplatyW.MDTWplatySzczegolyWRow>().Where(r => r.RodzWplaty == "R" || r.RodzWplaty == "G").Sum(r => r.Naleznosc);
                        var odsetkiSum = dane.MDTWplatySzczegolyW.Cast<DSMDTWplatyW.MDTWplatySzczegolyWRow>().Where(r => r.RodzWplaty == "O").Sum(r => r.Odsetki);
                        var upomnienieSum = dane.MDTWplatySzczegolyW.Cast<DSMDTWplatyW.MDTWplatySzczegolyWRow>().Where(r => r.RodzWplaty == "U").Sum(r => r.Naleznosc);
                        Infra.Automaty.InfraToastNotifier.Sukces("Naliczono: \r\n" + decyzjaSum.ToString("f2") + " decyzja\r\n" + odsetkiSum.ToString("f2") +
                            " odsetki\r\n" + upomnienieSum.ToString("f2") + " upomnienie", "");
                    }
                    Close();
                }
                catch (Exception wyjatek)
                {
                    // Rolls back the open transaction, reports the failure and leaves the dialog
                    // open with wartosc null.
                    upr.DajDostepBd().ZamknijTransakcje(false);
                    upr.DajDostepBd().ZamknijPolaczenie();
                    Infra.Standardy.OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, wyjatek);
                    wartosc = null;
                }
            }
            else
            {
                // Same sequence as the modify branch, except that Dopisz replaces Modyfikuj, there
                // is no PaymentDetail.Usun step and the failure message is the add variant.
                try
                {
                    DSMDTWplatyW dane = null;
                    //dopisanie wpłaty
                    ent.Dopisz();
                    //modyfikacja upomnienia
                    if (deaktywuj)
                    {
                        obU.aktywne = false;
                        obU.dataCzas = DateTime.Now;
                        obU.oper = upr.Login;
                        obU.Modyfikuj();
                    }

                    if (rdbUrzad.Checked)
                    {
                        dane = cntrl.DajWplatySzczegoly(ent, obU, decyzja, (decimal)nudKwotaDecyzji.Value, (decimal)nudKwotaOdsetek.Value, (decimal)nudKwotaUpom.Value,
                            (decimal)nudOplKomDec.Value, (decimal)nudOplKomOdsetek.Value, (decimal)nudOplKomUpom.Value);
                    }
                    else
                    {
                        dane = cntrl.DajWplatySzczegoly(ent, obU, decyzja, -1M, -1M, -1M, -1M, -1M, -1M);
                    }
                    //zapis szczegółów wpłaty
                    foreach (DSMDTWplatyW.MDTWplatySzczegolyWRow row in dane.MDTWplatySzczegolyW.Rows)
                    {
                        PaymentDetail szczegoly = PaymentDetail.DataRow2MDTWplatySzczegolyW(row);
                        szczegoly.oper = upr.Login;
                        szczegoly.dataCzas = DateTime.Now;
                        szczegoly.Dopisz();
                    }
                    upr.DajDostepBd().ZamknijTransakcje(true);
                    upr.DajDostepBd().ZamknijPolaczenie();

                    wartosc = ent;
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;

                    if (decyzja.InterestFlag.Value)
                    {
                        var decyzjaSum = dane.MDTWplatySzczegolyW.Cast<DSMDTWplatyW.MDTWplatySzczegolyWRow>().Where(r => r.RodzWplaty == "R" || r.RodzWplaty == "G").Sum(r => r.Naleznosc);
                        var odsetkiSum = dane.MDTWplatySzczegolyW.Cast<DSMDTWplatyW.MDTWplatySzczegolyWRow>().Where(r => r.RodzWplaty == "O").Sum(r => r.Odsetki);
                        var upomnienieSum = dane.MDTWplatySzczegolyW.Cast<DSMDTWplatyW.MDTWplatySzczegolyWRow>().Where(r => r.RodzWplaty == "U").Sum(r => r.Naleznosc);
                        Infra.Automaty.InfraToastNotifier.Sukces("Naliczono: \r\n" + decyzjaSum.ToString("f2") + " decyzja\r\n" + odsetkiSum.ToString("f2") +
                            " odsetki\r\n" + upomnienieSum.ToString("f2") + " upomnienie", "");
                    }
                    Close();
                }
                catch (Exception wyjatek)
                {
                    upr.DajDostepBd().ZamknijTransakcje(false);
                    upr.DajDostepBd().ZamknijPolaczenie();
                    Infra.Standardy.OknaDialogowe.DodawanieNiePowiodloSie(this, wyjatek);
                    wartosc = null;
                }
            }
        }

        private void btnAnuluj_Click(object sender, System.EventArgs e)
        {
            // Clears the result so the caller sees no payment.
            wartosc = null;
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Runs the form extender once the form loads.
        /// </summary>
        private void FrmMDTDaneDodatkoweDM_Load(object sender, EventArgs e)
        {
            this.infraFormExtender1.ExtendForm();
        }

        /// <summary>
        /// Runs after all controls exist, so values set here fire the ValueChanged and
        /// CheckedChanged handlers.
        /// </summary>
        private void FrmMDTDaneDodatkoweDM_Shown(object sender, EventArgs e)
        {
            if (modyfikowany != null)
            {
                dtpDataWplaty.Value = this.modyfikowany.data.Value;
                // Setting the payment date copied it into the booking date; the stored booking
                // date, when there is one, is loaded back over it.
                if (modyfikowany.dataKsiegowa.HasValue)
                    dtpDataKsiegowa.Value = modyfikowany.dataKsiegowa.Value;
                nudKwota.Value = this.modyfikowany.kwota.Value;
                // A payment counts as an office payment if its kind is "U" or it carries a
                // positive bailiff fee.
                if (modyfikowany.rodzWplaty == "U" || modyfikowany.oplataKomornicza > 0)
                {
                    // Checking this runs rdbUrzad_CheckedChanged, and each amount set afterwards
                    // recomputes nudKwota, so the total loaded above is replaced by the sum of the
                    // three split amounts.
                    rdbUrzad.Checked = true;
                    if (decyzja.InterestFlag.Value)
                    {
                        // Detail kinds G and R add up to the decision amount, while 1, 2 and 3 are
                        // the fees for decision, interest and reminder.
                        nudKwotaDecyzji.Value = PaymentDetail.DajWartosc(modyfikowany.nrDec, modyfikowany.nrKol.Value, "G") +
                            PaymentDetail.DajWartosc(modyfikowany.nrDec, modyfikowany.nrKol.Value, "R");
                        nudOplKomDec.Value = PaymentDetail.DajWartosc(modyfikowany.nrDec, modyfikowany.nrKol.Value, "1");
                        nudKwotaOdsetek.Value = PaymentDetail.DajWartosc(modyfikowany.nrDec, modyfikowany.nrKol.Value, "O");
                        nudOplKomOdsetek.Value = PaymentDetail.DajWartosc(modyfikowany.nrDec, modyfikowany.nrKol.Value, "2");
                        nudKwotaUpom.Value = PaymentDetail.DajWartosc(modyfikowany.nrDec, modyfikowany.nrKol.Value, "U");
                        nudOplKomUpom.Value = PaymentDetail.DajWartosc(modyfikowany.nrDec, modyfikowany.nrKol.Value, "3");
                        //dla wpłat wprowadzonych wcześniej, gdy kwota jest ustawiana do wszystkiego decyzja (pobresz_dec_dok)
                        //a szczegóły nie były zapisywane, załaduj przynajmniej kwotę i opłatę komorniczą decyzji
                        if ((decimal)nudKwotaDecyzji.Value == 0 && (decimal)nudKwotaOdsetek.Value == 0 && (decimal)nudKwotaUpom.Value == 0)
                        {
                            nudKwotaDecyzji.Value = modyfikowany.kwota;
                            nudOplKomDec.Value = modyfikowany.oplataKomornicza;
                        }
                    }
                    else
                    {
                        // Without interest, only the decision amount comes from the details, and
                        // the fee is the payment's whole stored fee.
                        nudKwotaDecyzji.Value = PaymentDetail.DajWartosc(modyfikowany.nrDec, modyfikowany.nrKol.Value, "G") +
                            PaymentDetail.DajWartosc(modyfikowany.nrDec, modyfikowany.nrKol.Value, "R");
                        //dla wpłat wprowadzonych wcześniej, gdy kwota jest ustawiana do wszystkiego decyzja (pobresz_dec_dok)
                        //a szczegóły nie były zapisywane, załaduj przynajmniej kwotę i opłatę komorniczą decyzji
                        if ((decimal)nudKwotaDecyzji.Value == 0)
                        {
                            nudKwotaDecyzji.Value = modyfikowany.kwota;
                        }
                        nudOplKomDec.Value = modyfikowany.oplataKomornicza;
                    }
                    // Loaded for every office payment, with or without InterestFlag.
                    nudProwizja.Value = this.modyfikowany.prowizjaBankowa.Value;
                }
                else
                {
                    // Debtor payments keep only the date and total loaded above.
                    rdbDluznik.Checked = true;
                }
                nudKwota.Select();
            }
            else
            {
                // Setting today's date also fills the booking date through
                // dtpDataWplaty_ValueChanged.
                nudOplKomDec.Value = 0;
                nudKwotaDecyzji.Value = 0;
                dtpDataWplaty.Value = DateTime.Today;
                dtpDataWplaty.Select();
            }
        }

        /// <summary>
        /// Both radio buttons raise CheckedChanged on every switch, so each handler acts only for
        /// the button that became checked.
        /// </summary>
        private void rdbDluznik_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbDluznik.Checked)
            {
                nudKwota.Visible = true;
                grbUrzad.Enabled = false;
                nudKwota.Enabled = true;
                nudKwota.TabStop = true;
            }
        }

        /// <summary>
        /// Hides the total and enables the split group, because in office mode the total is derived
        /// from the split amounts.
        /// </summary>
        private void rdbUrzad_CheckedChanged(object sender, EventArgs e)
        {
            if (rdbUrzad.Checked)
            {
                nudKwota.Visible = false;
                grbUrzad.Enabled = true;
                nudKwota.Enabled = false;
                nudKwota.TabStop = false;
                nudKwotaDecyzji.Enabled = true;
                nudOplKomDec.Enabled = true;
                // Without InterestFlag the interest amount and interest fee stay disabled.
                if (!decyzja.InterestFlag.Value)
                {
                    nudKwotaOdsetek.Enabled = false;
                    nudOplKomOdsetek.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Shared by the decision, interest and reminder amount fields, and active only in office
        /// mode. The total is the three amounts without fees, e.g. 100 + 20 + 11.60 = 131.60.
        /// nudKwota is enabled only around the write.
        /// </summary>
        private void nudKwotaDecyzji_ValueChanged(object sender, EventArgs e)
        {
            if (rdbUrzad.Checked)
            {
                nudKwota.Enabled = true;
                nudKwota.Value = (decimal)nudKwotaDecyzji.Value + (decimal)nudKwotaOdsetek.Value + (decimal)nudKwotaUpom.Value;
                nudKwota.Enabled = false;
            }
        }

        /// <summary>
        /// Opens the deposit search for this debtor, starting from the deposit already chosen.
        /// </summary>
        private void btnKaucja_Click(object sender, EventArgs e)
        {
            CntrlMDTKaucjeW cnt = new CntrlMDTKaucjeW(upr);

            var obK = cnt.Szukaj(this, MDTDluznicy.DajObiekt(decyzja.DebtorId), kaucja);

            // Null means nothing was picked, and the previous deposit stays in place; a picked
            // deposit fills the total and shows its payment document.
            if (obK != null)
            {
                kaucja = obK;
                nudKwota.Value = obK.kwota;
                lblKaucja.Text = obK.dokumentWplaty;
            }
        }

        /// <summary>
        /// Any exception from copying the date is swallowed, so the booking date may keep its old
        /// value.
        /// </summary>
        private void dtpDataWplaty_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                dtpDataKsiegowa.Value = dtpDataWplaty.Value;
            }
            catch { }
        }

        /// <summary>
        /// Disposes the designer container on explicit disposal, then the base form.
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
        /// Builds the controls: rdbDluznik starts checked with grbUrzad disabled, the three split
        /// amount fields share nudKwotaDecyzji_ValueChanged, and the payment date is wired to its
        /// booking-date copy.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmWplatyWDM));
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
            this.panel2.Location = new System.Drawing.Point(0, 312);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(391, 34);
            this.panel2.TabIndex = 7;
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
            this.btnKaucja.TabIndex = 1;
            this.btnKaucja.Text = "Kaucja";
            this.btnKaucja.UseVisualStyleBackColor = true;
            this.btnKaucja.Click += new System.EventHandler(this.btnKaucja_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Image = global::Infra.Mandaty.Properties.Resources.button_OK;
            this.btnOK.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOK.Location = new System.Drawing.Point(230, 6);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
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
            this.btnAnuluj.Location = new System.Drawing.Point(311, 6);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.TabIndex = 0;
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
            this.infraFormExtender1.TabIndex = 2;
            this.infraFormExtender1.TabStop = false;
            // 
            // nudKwota
            // 
            this.nudKwota._NazwaPola = "Kwota";
            this.nudKwota._Wymagane = false;
            this.nudKwota.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.nudKwota.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage")));
            this.nudKwota.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(4));
            this.nudKwota.Location = new System.Drawing.Point(123, 70);
            this.nudKwota.Name = "nudKwota";
            this.nudKwota.Size = new System.Drawing.Size(251, 20);
            this.nudKwota.TabIndex = 5;
            this.nudKwota.Tag = null;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(1, 73);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(37, 13);
            this.label7.TabIndex = 4;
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
            this.dtpDataWplaty.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(18));
            this.dtpDataWplaty.Location = new System.Drawing.Point(123, 46);
            this.dtpDataWplaty.Name = "dtpDataWplaty";
            this.dtpDataWplaty.Size = new System.Drawing.Size(251, 20);
            this.dtpDataWplaty.TabIndex = 3;
            this.dtpDataWplaty.Tag = null;
            this.dtpDataWplaty.ValueChanged += new System.EventHandler(this.dtpDataWplaty_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(1, 49);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(65, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Data wpłaty";
            // 
            // nudKwotaDecyzji
            // 
            this.nudKwotaDecyzji._NazwaPola = "Opłata komornicza";
            this.nudKwotaDecyzji._Wymagane = false;
            this.nudKwotaDecyzji.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.nudKwotaDecyzji.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage2")));
            this.nudKwotaDecyzji.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(4));
            this.nudKwotaDecyzji.Location = new System.Drawing.Point(155, 50);
            this.nudKwotaDecyzji.Name = "nudKwotaDecyzji";
            this.nudKwotaDecyzji.Size = new System.Drawing.Size(215, 20);
            this.nudKwotaDecyzji.TabIndex = 1;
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
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 53);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(72, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Kwota decyzji";
            // 
            // nudOplKomDec
            // 
            this.nudOplKomDec._NazwaPola = "Opłata komornicza";
            this.nudOplKomDec._Wymagane = false;
            this.nudOplKomDec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.nudOplKomDec.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage3")));
            this.nudOplKomDec.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(4));
            this.nudOplKomDec.Location = new System.Drawing.Point(155, 74);
            this.nudOplKomDec.Name = "nudOplKomDec";
            this.nudOplKomDec.Size = new System.Drawing.Size(215, 20);
            this.nudOplKomDec.TabIndex = 3;
            this.nudOplKomDec.Tag = null;
            this.nudOplKomDec.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 77);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(117, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Opł komornicza decyzji";
            // 
            // nudKwotaUpom
            // 
            this.nudKwotaUpom._NazwaPola = "Opłata komornicza";
            this.nudKwotaUpom._Wymagane = false;
            this.nudKwotaUpom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.nudKwotaUpom.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage4")));
            this.nudKwotaUpom.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(4));
            this.nudKwotaUpom.Location = new System.Drawing.Point(155, 146);
            this.nudKwotaUpom.Name = "nudKwotaUpom";
            this.nudKwotaUpom.Size = new System.Drawing.Size(215, 20);
            this.nudKwotaUpom.TabIndex = 9;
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
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 149);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(94, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Kwota upomnienia";
            // 
            // nudOplKomOdsetek
            // 
            this.nudOplKomOdsetek._NazwaPola = "Opłata komornicza";
            this.nudOplKomOdsetek._Wymagane = false;
            this.nudOplKomOdsetek.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.nudOplKomOdsetek.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage5")));
            this.nudOplKomOdsetek.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(4));
            this.nudOplKomOdsetek.Location = new System.Drawing.Point(155, 122);
            this.nudOplKomOdsetek.Name = "nudOplKomOdsetek";
            this.nudOplKomOdsetek.Size = new System.Drawing.Size(215, 20);
            this.nudOplKomOdsetek.TabIndex = 7;
            this.nudOplKomOdsetek.Tag = null;
            this.nudOplKomOdsetek.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 125);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(123, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "Opł komornicza odsetek";
            // 
            // nudKwotaOdsetek
            // 
            this.nudKwotaOdsetek._NazwaPola = "Kwota";
            this.nudKwotaOdsetek._Wymagane = false;
            this.nudKwotaOdsetek.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.nudKwotaOdsetek.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage6")));
            this.nudKwotaOdsetek.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(4));
            this.nudKwotaOdsetek.Location = new System.Drawing.Point(155, 98);
            this.nudKwotaOdsetek.Name = "nudKwotaOdsetek";
            this.nudKwotaOdsetek.Size = new System.Drawing.Size(215, 20);
            this.nudKwotaOdsetek.TabIndex = 5;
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
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 101);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(78, 13);
            this.label6.TabIndex = 4;
            this.label6.Text = "Kwota odsetek";
            // 
            // nudProwizja
            // 
            this.nudProwizja._NazwaPola = "Opłata komornicza";
            this.nudProwizja._Wymagane = false;
            this.nudProwizja.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.nudProwizja.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage7")));
            this.nudProwizja.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(4));
            this.nudProwizja.Location = new System.Drawing.Point(155, 194);
            this.nudProwizja.Name = "nudProwizja";
            this.nudProwizja.Size = new System.Drawing.Size(215, 20);
            this.nudProwizja.TabIndex = 13;
            this.nudProwizja.Tag = null;
            this.nudProwizja.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 197);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(46, 13);
            this.label8.TabIndex = 12;
            this.label8.Text = "Prowizja";
            // 
            // nudOplKomUpom
            // 
            this.nudOplKomUpom._NazwaPola = "Kwota";
            this.nudOplKomUpom._Wymagane = false;
            this.nudOplKomUpom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.nudOplKomUpom.ButtonImages.DropImage = ((System.Drawing.Image)(resources.GetObject("resource.DropImage8")));
            this.nudOplKomUpom.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(4));
            this.nudOplKomUpom.Location = new System.Drawing.Point(155, 170);
            this.nudOplKomUpom.Name = "nudOplKomUpom";
            this.nudOplKomUpom.Size = new System.Drawing.Size(215, 20);
            this.nudOplKomUpom.TabIndex = 11;
            this.nudOplKomUpom.Tag = null;
            this.nudOplKomUpom.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // label10
            // 
            this.label10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 173);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(139, 13);
            this.label10.TabIndex = 10;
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
            this.grbUrzad.Size = new System.Drawing.Size(391, 219);
            this.grbUrzad.TabIndex = 6;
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
            this.dtpDataKsiegowa.FormatType = ((C1.Win.C1Input.FormatTypeEnum)(18));
            this.dtpDataKsiegowa.Location = new System.Drawing.Point(154, 16);
            this.dtpDataKsiegowa.Name = "dtpDataKsiegowa";
            this.dtpDataKsiegowa.Size = new System.Drawing.Size(216, 20);
            this.dtpDataKsiegowa.TabIndex = 23;
            this.dtpDataKsiegowa.Tag = null;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(11, 19);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(78, 13);
            this.label9.TabIndex = 22;
            this.label9.Text = "Data księgowa";
            // 
            // FrmWplatyWDM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(391, 346);
            this.Controls.Add(this.grbUrzad);
            this.Controls.Add(this.rdbUrzad);
            this.Controls.Add(this.rdbDluznik);
            this.Controls.Add(this.nudKwota);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.dtpDataWplaty);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.panel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmWplatyWDM";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "Wpłata - Ważenie - ";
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
