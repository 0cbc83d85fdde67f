/*
 * Records a payment against a decision, made either by the debtor or by the office, and saves it
 * with its breakdown rows inside one database transaction. Dopisz or Modyfikuj set the window
 * title and, when editing, the payment being changed, then open the form modally, and Shown fills
 * the controls from that payment. The two radio buttons switch between a single amount box and the
 * office group, whose three amount boxes keep the total in step. OK validates the input, builds
 * the payment header, optionally rebooks a chosen deposit, writes the header and detail rows,
 * commits, and leaves the saved payment in wartosc.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using C1.Win.C1List;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Automaty;
using Infra.Formy;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;
using Infra.Wydruki;
using C1.C1Excel;
using System.Linq;

namespace Infra.Mandaty
{
    public partial class FrmWplatyDM : Form
    {
        /// <summary>
        /// Builds the breakdown rows for a payment in btnOK_Click.
        /// </summary>
        private CntrlMDTWplaty cntrl;
        /// <summary>
        /// Supplies the operator login stamped on every record and the database access used to open
        /// and close the connection and transaction.
        /// </summary>
        private Uprawnienia upr;
        private MDTDecyzje decyzja;
        /// <summary>
        /// Result of the dialog: set to the saved payment only after a commit, and null after a
        /// cancel or a failed save.
        /// </summary>
        public MDTWplaty wartosc;
        /// <summary>
        /// Payment being edited; null means a new payment is being added, and both OK and Shown
        /// branch on it.
        /// </summary>
        public MDTWplaty modyfikowany;
        /// <summary>
        /// Deposit picked with the Kaucja button, or found for the decision when editing; null when
        /// there is none.
        /// </summary>
        private MDTKaucje kaucja;
        public FrmWplatyDM(CntrlMDTWplaty cntrl, MDTDecyzje decyzja, Uprawnienia upr)
        {
            this.cntrl = cntrl;
            this.upr = upr;
            this.decyzja = decyzja;

            InitializeComponent();

            // The deposit button is shown only when the debtor's poczta is exactly "ZAGRANICA".
            // This must run after InitializeComponent because it uses btnKaucja.
            MDTDluznicy dluznik = MDTDluznicy.DajObiekt(decyzja.dluznik);
            if (dluznik.poczta != null && dluznik.poczta == "ZAGRANICA")
            {
                btnKaucja.Visible = true;
            }
            else
            {
                btnKaucja.Visible = false;
            }
        }

        public DialogResult Dopisz(IWin32Window parent)
        {
            // Appends the mode to the designer title "Wpłata - ". modyfikowany stays null, so
            // Shown and OK take the adding path.
            this.Text += "dopisywanie";
            return ShowDialog(parent);
        }

        public DialogResult Modyfikuj(MDTWplaty ent, IWin32Window parent)
        {
            this.Text += "modyfikacja";

            // Must be set before ShowDialog, because Shown reads it to prefill the controls.
            modyfikowany = ent;

            // Looks up a deposit by the payment's decision number. When one exists it is kept so
            // that OK can rebook it, and its document is shown next to the button.
            MDTKaucje kaucja = MDTKaucje.DajObiektDecyzja(ent.nrDec);
            if (kaucja != null)
            {
                this.kaucja = kaucja;
                lblKaucja.Text = kaucja.dokumentWplaty;
            }


            return ShowDialog(parent);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Stops before anything is written if the extender rejects the form, for example when
            // a required date is empty.
            if (!InfraFormExtender.Validate(this))
                return;

            decimal kwota = 0;
            decimal oplKomoDec = 0;
            decimal prowizja = 0;

            // An empty amount box is saved as 0 and its value is not read.
            if (nudKwota.Text != "") kwota = (decimal)nudKwota.Value;

            // The stored bailiff fee is the decision fee plus the interest fee plus the reminder
            // fee, as in the detail rows. Example: 10.00 + 3.00 + 5.00 gives 18.00.
            oplKomoDec = (decimal)nudOplKomDec.Value + (decimal)nudOplKomOdsetek.Value + (decimal)nudOplKomUpom.Value;

            // Commission is saved only for decisions with wskOdsetki set and is 0 otherwise,
            // whatever the box holds: 2.50 entered is stored as 0.
            if (nudProwizja.Text != "") prowizja = decyzja.wskOdsetki.Value ? (decimal)nudProwizja.Value : 0;

            // The payment kind is "D" for the debtor option and "U" for the office option. The
            // number from DajNrKol is replaced by the original number when editing.
            MDTWplaty wplata1 = new MDTWplaty(decyzja.nrDec, MDTWplaty.DajNrKol(decyzja),
                 kwota, dtpDataWplaty.Value, dtpDataKsiegowa.Value, oplKomoDec,
                prowizja, rdbDluznik.Checked ? "D" : "U", upr.Login, DateTime.Now);

            // The reminder active on the payment date is read before the transaction opens and is
            // passed to the detail-row builder.
            MDTUpomnienia upomnienie = MDTUpomnienia.DajAktywneUpomnienieDoDaty(decyzja.nrDec, dtpDataWplaty.Value);

            // From here on, every path closes the transaction: it commits on success and rolls
            // back on any caught exception.
            upr.DajDostepBd().OtworzPolaczenie();
            upr.DajDostepBd().OtworzTransakcje();

            // A deposit is rebooked only once: after dataPrzeksiegowania is set, choosing it again
            // neither reassigns it nor changes its date. If the update throws, the open
            // transaction is rolled back and the connection closed here.
            if (kaucja != null && !kaucja.dataPrzeksiegowania.HasValue)
            {
                try
                {
                    kaucja.decyzja = decyzja.nrDec;
                    kaucja.dataPrzeksiegowania = dtpDataWplaty.Value;
                    kaucja.Modyfikuj();
                }
                catch (Exception ex)
                {
                    upr.DajDostepBd().ZamknijTransakcje(false);
                    upr.DajDostepBd().ZamknijPolaczenie();

                    if (modyfikowany != null)
                        OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                    else
                        OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
                    this.wartosc = null;
                    return;
                }
            }

            if (modyfikowany != null)
            {
                // Keeps the edited payment's number, so Modyfikuj and the detail deletion both
                // address the existing record.
                wplata1.nrKol = modyfikowany.nrKol;

                try
                {
                    DSMDTWplaty eds = null;

                    wplata1.Modyfikuj();

                    // The payment's existing detail rows are deleted and then rebuilt, so an edit
                    // does not leave old rows next to new ones.
                    MDTWplatySzczegoly.Usun(wplata1);

                    // Office payments pass the six amounts from the group boxes; debtor payments
                    // pass -1 in each of those slots instead.
                    if (rdbUrzad.Checked)
                    {
                        eds = this.cntrl.DajWplatySzczegoly(wplata1, upomnienie, decyzja,
                            (decimal)nudKwotaDecyzji.Value,
                            (decimal)nudKwotaOdsetek.Value,
                            (decimal)nudKwotaUpom.Value,
                            (decimal)nudOplKomDec.Value,
                            (decimal)nudOplKomOdsetek.Value,
                            (decimal)nudOplKomUpom.Value,
                            null, null, null, false, false, false, false);
                    }
                    else
                    {
                        eds = this.cntrl.DajWplatySzczegoly(wplata1, upomnienie, decyzja,
                            -1,
                            -1,
                            -1,
                            -1,
                            -1,
                            -1,
                            null, null, null, false, false, false, false);
                    }

                    // Each built row becomes a detail record, is stamped with the operator and the
                    // current time, and is inserted while the transaction is still open.
                    foreach (DSMDTWplaty.MDTWplatySzczegolyRow nowyRow in eds.MDTWplatySzczegoly.Rows)
                    {
                        MDTWplatySzczegoly szczegol = MDTWplatySzczegoly.DataRow2MDTWplatySzczegoly(nowyRow);
                        szczegol.oper = upr.Login;
                        szczegol.dataCzas = System.DateTime.Now;
                        szczegol.Dopisz();
                    }



                    // The commit comes only after the header and all detail rows are written, so a
                    // failure in any of them reaches the catch and rolls everything back.
                    upr.DajDostepBd().ZamknijTransakcje(true);
                    upr.DajDostepBd().ZamknijPolaczenie();

                    this.wartosc = wplata1;

                    this.DialogResult = DialogResult.OK;
                    // For decisions with interest, the toast totals the built rows. For example, G
                    // 100.00 and R 20.00 give 120.00 decyzja; O rows add up Odsetki, and U rows
                    // add up Naleznosc.
                    if (decyzja.wskOdsetki.Value)
                    {
                        var wartoscDec = eds.MDTWplatySzczegoly.Cast<DSMDTWplaty.MDTWplatySzczegolyRow>()
                                .Where(r => r.RodzWplaty == "R" || r.RodzWplaty == "G").Sum(r => r.Naleznosc);

                        var wartoscOds = eds.MDTWplatySzczegoly.Cast<DSMDTWplaty.MDTWplatySzczegolyRow>()
                                .Where(r => r.RodzWplaty == "O").Sum(r => r.Odsetki);

                        var wartoscUpo = eds.MDTWplatySzczegoly.Cast<DSMDTWplaty.MDTWplatySzczegolyRow>()
                                .Where(r => r.RodzWplaty == "U").Sum(r => r.Naleznosc);

                        InfraToastNotifier.Sukces("Naliczono: \r\n" + wartoscDec.ToString("f2") + " decyzja\r\n" + wartoscOds.ToString("f2") + " odsetki\r\n" + wartoscUpo.ToString("f2") + " upomnienie", "");
                    }

                    Close();
                }
                catch (Exception ex)
                {
                    // After a rollback the form is not closed, so the user can correct the input
                    // and press OK again.
                    upr.DajDostepBd().ZamknijTransakcje(false);
                    upr.DajDostepBd().ZamknijPolaczenie();

                    OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                    this.wartosc = null;
                }
            }
            else
            {
                try
                {
                    DSMDTWplaty eds = null;

                    // The header is inserted before its detail rows are built and inserted.
                    wplata1.Dopisz();

                    if (rdbUrzad.Checked)
                    {
                        eds = this.cntrl.DajWplatySzczegoly(wplata1, upomnienie, decyzja,
                            (decimal)nudKwotaDecyzji.Value,
                            (decimal)nudKwotaOdsetek.Value,
                            (decimal)nudKwotaUpom.Value,
                            (decimal)nudOplKomDec.Value,
                            (decimal)nudOplKomOdsetek.Value,
                            (decimal)nudOplKomUpom.Value,
                            null, null, null, false, false, false, false);
                    }
                    else
                    {
                        // This uses the same office/debtor split as the edit path.
                        eds = this.cntrl.DajWplatySzczegoly(wplata1, upomnienie, decyzja,
                            -1,
                            -1,
                            -1,
                            -1,
                            -1,
                            -1,
                            null, null, null, false, false, false, false);
                    }

                    foreach (DSMDTWplaty.MDTWplatySzczegolyRow nowyRow in eds.MDTWplatySzczegoly.Rows)
                    {
                        MDTWplatySzczegoly szczegol = MDTWplatySzczegoly.DataRow2MDTWplatySzczegoly(nowyRow);
                        szczegol.oper = upr.Login;
                        szczegol.dataCzas = System.DateTime.Now;
                        szczegol.Dopisz();
                    }

                    upr.DajDostepBd().ZamknijTransakcje(true);
                    upr.DajDostepBd().ZamknijPolaczenie();

                    this.wartosc = wplata1;

                    this.DialogResult = DialogResult.OK;


                    // The summary toast appears only for decisions with wskOdsetki set.
                    if (decyzja.wskOdsetki.Value)
                    {
                        var wartoscDec = eds.MDTWplatySzczegoly.Cast<DSMDTWplaty.MDTWplatySzczegolyRow>()
                                .Where(r => r.RodzWplaty == "R" || r.RodzWplaty == "G").Sum(r => r.Naleznosc);

                        var wartoscOds = eds.MDTWplatySzczegoly.Cast<DSMDTWplaty.MDTWplatySzczegolyRow>()
                                .Where(r => r.RodzWplaty == "O").Sum(r => r.Odsetki);

                        var wartoscUpo = eds.MDTWplatySzczegoly.Cast<DSMDTWplaty.MDTWplatySzczegolyRow>()
                                .Where(r => r.RodzWplaty == "U").Sum(r => r.Naleznosc);

                        InfraToastNotifier.Sukces("Naliczono: \r\n" + wartoscDec.ToString("f2") + " decyzja\r\n" + wartoscOds.ToString("f2") + " odsetki\r\n" + wartoscUpo.ToString("f2") + " upomnienie", "");
                    }

                    Close();

                }
                catch (Exception ex)
                {
                    // On failure the transaction is rolled back, an adding-failed message is shown
                    // and the dialog stays open.
                    upr.DajDostepBd().ZamknijTransakcje(false);
                    upr.DajDostepBd().ZamknijPolaczenie();

                    OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
                    this.wartosc = null;
                }
            }
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            // Clears the result so the caller sees nothing saved.
            wartosc = null;
            this.DialogResult = DialogResult.Cancel;
            Close();
        }

        private void FrmMDTDaneDodatkoweDM_Load(object sender, EventArgs e)
        {
            // Runs the extender's setup on the form when it loads, before Shown fills in any
            // values.
            infraFormExtender1.ExtendForm();
        }

        private void FrmMDTDaneDodatkoweDM_Shown(object sender, EventArgs e)
        {
            if (modyfikowany != null)
            {
                dtpDataWplaty.Value = modyfikowany.data.Value;
                nudKwota.Value = modyfikowany.kwota.Value;
                // Office mode is chosen when rodzWplaty is "U" or the bailiff fee is positive.
                // Checking rdbUrzad first fires rdbUrzad_CheckedChanged, so the amount assignments
                // below recompute nudKwota through nudKwotaDecyzji_ValueChanged and replace the
                // header amount loaded just above.
                if (modyfikowany.rodzWplaty == "U" || (modyfikowany.oplataKomornicza != null && modyfikowany.oplataKomornicza > 0))
                {
                    rdbUrzad.Checked = true;
                    if (decyzja.wskOdsetki.Value)
                    {
                        // Detail codes map to boxes as follows: G plus R goes to the decision
                        // amount, 1 to its fee, O to interest, 2 to its fee, U to the reminder and
                        // 3 to its fee.
                        nudKwotaDecyzji.Value = MDTWplatySzczegoly.DajWartosc(modyfikowany.nrDec, modyfikowany.nrKol.Value, "G")
                            + MDTWplatySzczegoly.DajWartosc(modyfikowany.nrDec, modyfikowany.nrKol.Value, "R");
                        nudOplKomDec.Value = MDTWplatySzczegoly.DajWartosc(modyfikowany.nrDec, modyfikowany.nrKol.Value, "1");
                        nudKwotaOdsetek.Value = MDTWplatySzczegoly.DajWartosc(modyfikowany.nrDec, modyfikowany.nrKol.Value, "O");
                        nudOplKomOdsetek.Value = MDTWplatySzczegoly.DajWartosc(modyfikowany.nrDec, modyfikowany.nrKol.Value, "2");
                        nudKwotaUpom.Value = MDTWplatySzczegoly.DajWartosc(modyfikowany.nrDec, modyfikowany.nrKol.Value, "U");
                        nudOplKomUpom.Value = MDTWplatySzczegoly.DajWartosc(modyfikowany.nrDec, modyfikowany.nrKol.Value, "3");
                        dtpDataKsiegowa.Value = modyfikowany.dataKsiegowa.Value;

                        // When the payment has no detail amounts, the header values are used
                        // instead. For example, a payment of 150.00 with no rows puts 150.00 into
                        // the decision box.
                        if ((decimal)nudKwotaDecyzji.Value == 0 && (decimal)nudKwotaOdsetek.Value == 0 && (decimal)nudKwotaUpom.Value == 0)
                        {
                            nudKwotaDecyzji.Value = modyfikowany.kwota;
                            nudOplKomDec.Value = modyfikowany.oplataKomornicza;
                        }
                    }
                    else
                    {
                        // Without interest, only the decision amount comes from the G and R rows;
                        // its fee always comes from the header.
                        nudKwotaDecyzji.Value = MDTWplatySzczegoly.DajWartosc(modyfikowany.nrDec, modyfikowany.nrKol.Value, "G")
                            + MDTWplatySzczegoly.DajWartosc(modyfikowany.nrDec, modyfikowany.nrKol.Value, "R");

                        if ((decimal)nudKwotaDecyzji.Value == 0)
                        {
                            nudKwotaDecyzji.Value = modyfikowany.kwota;
                        }

                        nudOplKomDec.Value = modyfikowany.oplataKomornicza;

                    }
                    nudProwizja.Value = modyfikowany.prowizjaBankowa.Value;
                }
                else
                {
                    // The designer already checks this option, so assigning true here does not
                    // change the value and raises no event.
                    rdbDluznik.Checked = true;
                }

                nudKwota.Select();
            }
            else
            {
                // For a new payment, setting today's date also sets the booking date through
                // dtpDataWplaty_ValueChanged.
                nudOplKomDec.Value = 0;
                nudKwotaDecyzji.Value = 0;
                dtpDataWplaty.Value = DateTime.Today;

                dtpDataWplaty.Select();
            }
        }

        /// <summary>
        /// Debtor mode: the single amount box is editable and the office group is disabled.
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

        private void rdbUrzad_CheckedChanged(object sender, EventArgs e)
        {
            // Office mode hides the single amount box, whose value then comes only from the
            // group's three amount boxes.
            if (rdbUrzad.Checked)
            {
                nudKwota.Visible = false;
                grbUrzad.Enabled = true;
                nudKwota.Enabled = false;
                nudKwota.TabStop = false;
                nudKwotaDecyzji.Enabled = true;
                nudOplKomDec.Enabled = true;

                // Decisions without interest have their interest amount and interest fee boxes
                // disabled.
                if (!decyzja.wskOdsetki.Value)
                {
                    nudKwotaOdsetek.Enabled = false;
                    nudOplKomOdsetek.Enabled = false;

                }
            }
        }

        /// <summary>
        /// Shared by the decision, interest and reminder amount boxes. The total is written only in
        /// office mode, with the box briefly enabled for the write: 100.00 + 12.50 + 5.00 gives
        /// 117.50.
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

        private void btnKaucja_Click(object sender, EventArgs e)
        {
            CntrlMDTKaucje cntrl = new CntrlMDTKaucje(upr);

            // Opens the deposit search for the decision's debtor, passing the current deposit;
            // null means nothing was picked and the form stays unchanged.
            MDTKaucje kaucja = cntrl.Szukaj(this, MDTDluznicy.DajObiekt(decyzja.dluznik), this.kaucja);

            if (kaucja != null)
            {
                this.kaucja = kaucja;
                // The picked deposit's amount replaces the amount box, and the deposit is
                // remembered for rebooking on OK.
                nudKwota.Value = kaucja.kwota;
                lblKaucja.Text = kaucja.dokumentWplaty;
            }


        }

        private void dtpDataWplaty_TextChanged(object sender, EventArgs e)
        {
        }

        private void dtpDataWplaty_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The booking date follows every change of the payment date, so a booking date
                // entered by hand holds only until the payment date changes again; any exception
                // from the copy is ignored.
                dtpDataKsiegowa.Value = dtpDataWplaty.Value;
            }
            catch { }
        }
    }
}
