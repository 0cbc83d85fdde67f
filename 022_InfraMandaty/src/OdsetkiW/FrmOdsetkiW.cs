/*
 * Shows decisions with overdue interest for a chosen period and as-of date, the selected decision
 * in a detail panel the user cannot edit, a totals row under the grid, and a quarterly interest
 * report. LoadData fills the MDTDecyzjeW table, computes each row's interest and drops rows
 * without any, then refreshes the panel and the totals. Moving the grid's current row reaches
 * UstawDecyzje through bds_CurrentChanged. Three flags coordinate these steps: init holds back
 * loading until the form is shown, loaded keeps the panel from reading rows while the table is
 * rebuilt, and stop suppresses the totals and the as-of-date reload during a load or after closing
 * starts. OdsetkiWOkresie builds its own dataset for the report and hands it to the print form.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Mandaty.Decyzje;
using NFK;
using Infra.Standardy;

namespace Infra.Mandaty.OdsetkiW
{
    public partial class FrmOdsetkiW : Form
    {
        /// <summary>
        /// Used to open and close the database connection, to describe the last modifying user, and
        /// passed to every CntrlOdsetkiW and to the print form.
        /// </summary>
        private Uprawnienia upr;
        /// <summary>
        /// Only passed on to the print form; interest here is computed by fresh CntrlOdsetkiW
        /// instances built from upr.
        /// </summary>
        private CntrlOdsetkiW cntrl;
        /// <summary>
        /// Record currently shown in the panel, or null; the checkbox handlers read its flags to
        /// undo user clicks.
        /// </summary>
        private DebtDecisionRecord decyzja;
        /// <summary>
        /// False while LoadData clears and refills the table, so bds_CurrentChanged empties the
        /// panel instead of looking up rows.
        /// </summary>
        private bool loaded;
        /// <summary>
        /// Set in FrmDecyzje_Shown; until then LoadData returns at once.
        /// </summary>
        private bool init;
        /// <summary>
        /// True during LoadData and after FormClosing; dg_AfterDataRefresh and
        /// dtpNaDzien_ValueChanged return while it is set.
        /// </summary>
        private bool stop;

        public FrmOdsetkiW(CntrlOdsetkiW cntrl, Uprawnienia upr)
        {
            this.upr = upr;
            this.cntrl = cntrl;
            InitializeComponent();
        }

        private void bds_CurrentChanged(object sender, EventArgs e)
        {
            if (!loaded)
            {
                // Before the first load, and when no row is current, the panel is cleared.
                // UstawDecyzje clears the fields before returning on null.
                UstawDecyzje(null, decimal.Zero);
                return;
            }
            if (bds.Current == null)
            {
                UstawDecyzje(null, decimal.Zero);
                return;
            }
            // Current is a DataRowView over the typed row; the full record is read again by its
            // decision number, and the row's KosztUpomnien is passed in for the balance fields.
            DSOdsetkiW.MDTDecyzjeWRow dec = (DSOdsetkiW.MDTDecyzjeWRow)((DataRowView)bds.Current).Row;
            DebtDecisionRecord decyzja = DebtDecisionRecord.GetByNumber(dec.NrDec);
            UstawDecyzje(decyzja, dec.KosztUpomnien);
        }

        /// <summary>
        /// Resets every field in the panel, then for a non-null record fills them from it.
        /// this.decyzja is assigned first, so the checkbox handlers fired by the resets already
        /// compare against the new record.
        /// </summary>
        private void UstawDecyzje(DebtDecisionRecord decyzja, decimal kosztUpom)
        {
            try
            {
                this.decyzja = decyzja;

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
                // The modification label and entry date are reset only here, because the filling
                // path below sets both itself.
                if (decyzja == null)
                {
                    lblModyfikacja.Text = "";
                    dtpDataWpr.ValueIsDbNull = true;
                    return;
                }
                // Any exception while filling the panel, for example from an empty nullable read
                // through .Value, is reported. Fields filled up to that point stay filled.
                lblModyfikacja.Text = "Ostatnia modyfikacja: "
                    + decyzja.dataCzas.Value.ToShortDateString()
                    + " przez " + upr.DajOpisUzytkownika(decyzja.oper);
                txtNrDec.Text = decyzja.nrDec;
                txtNrPorz.Text = decyzja.OrderNumber;
                pskDluznik.Text = decyzja.DebtorId.ToString();
                dtpDataDec.Value = decyzja.dataWystawienia.Value;
                // Entry date and payment due date get an explicit null in the else branch; receipt
                // date relies on the reset above.
                if (decyzja.dataWprowadzenia.HasValue)
                {
                    dtpDataWpr.Value = decyzja.dataWprowadzenia.Value;
                }
                else
                {
                    dtpDataWpr.ValueIsDbNull = true;
                }
                if (decyzja.dataOtrzymania.HasValue)
                {
                    dtpDataOtrz.Value = decyzja.dataOtrzymania.Value;
                }
                if (decyzja.terminPlatnosci.HasValue)
                {
                    dtpTermPlat.Value = decyzja.terminPlatnosci.Value;
                }
                else
                {
                    dtpTermPlat.ValueIsDbNull = true;
                }
                nudKwotaDec.Value = decyzja.DecisionAmount.Value;
                chkWstrzymaj.Checked = decyzja.SuspendFlag.Value;
                txtNrKonta.Text = decyzja.nrKonta;
                // Each proceedings block (appeal, court, installments, title) is filled only when
                // its flag is set; otherwise its fields keep the reset state.
                if (decyzja.wskGITD.Value)
                {
                    chkOdwolanie.Checked = decyzja.wskGITD.Value;
                    if (decyzja.dataWplGITD.HasValue)
                    {
                        dtpOdwolanieDataWpl.Value = decyzja.dataWplGITD.Value;
                    }
                    if (decyzja.dataRozstGITD.HasValue)
                    {
                        dtpOdwolanieDataRozst.Value = decyzja.dataRozstGITD.Value;
                    }
                    cmbOdwolanieRoztrzygniecie.Text = decyzja.wynikGITD;
                    txtOdwolanieNrDecGITD.Text = decyzja.nrDecGITD;
                    if (decyzja.dataOtrzGITD.HasValue)
                    {
                        dtpOdwolanieDataDoreczenia.Value = decyzja.dataOtrzGITD.Value;
                    }
                    if (decyzja.dataGITD.HasValue)
                    {
                        dtpOdwolanieTermPlat.Value = decyzja.dataGITD.Value;
                    }
                    if (decyzja.kwotaGITD.HasValue)
                    {
                        nudOdwolanieKwotaDec.Value = decyzja.kwotaGITD.Value;
                    }
                }
                if (decyzja.CourtFlag.Value)
                {
                    chkSad.Checked = decyzja.CourtFlag.Value;
                    if (decyzja.dataRozstSad.HasValue)
                    {
                        dtpSadDataRozstrzygniecia.Value = decyzja.dataRozstSad.Value;
                    }
                    if (decyzja.dataSad.HasValue)
                    {
                        dtpSadTermPlat.Value = decyzja.dataSad.Value;
                    }
                    if (decyzja.CourtResult != null)
                    {
                        cmbSadRoztrzygniecie.Text = decyzja.CourtResult;
                    }
                    if (decyzja.CourtAmount.HasValue)
                    {
                        nudSadKwotaDec.Value = decyzja.CourtAmount.Value;
                    }
                }
                if (decyzja.wskRaty.Value)
                {
                    chkRaty.Checked = decyzja.wskRaty.Value;
                    if (decyzja.dataWplywuRaty.HasValue)
                    {
                        dtpRatyDataWplywu.Value = decyzja.dataWplywuRaty.Value;
                    }
                    if (decyzja.dataRozstRaty.HasValue)
                    {
                        dtpRatyDataRozstrzygniecia.Value = decyzja.dataRozstRaty.Value;
                    }
                    cmbRatyRoztrzygniecie.Text = decyzja.wynikRaty;
                    if (decyzja.kwotaRaty.HasValue)
                    {
                        nudRatyKwotaDec.Value = decyzja.kwotaRaty.Value;
                    }
                    // The schedule button is enabled only for a decision with the installment flag
                    // set.
                    btnRatyHarmonogram.Enabled = true;
                }
                else
                {
                    btnRatyHarmonogram.Enabled = false;
                }
                if (decyzja.wskTytul.Value)
                {
                    chkTytul.Checked = decyzja.wskTytul.Value;
                    if (decyzja.kwotaTytul.HasValue)
                    {
                        nudTytulKwotaDec.Value = decyzja.kwotaTytul.Value;
                    }
                    txtTytulNrTyt.Text = decyzja.TitleNumber;
                    if (decyzja.dataTytul.HasValue)
                    {
                        dtpTytulData.Value = decyzja.dataTytul.Value;
                    }
                }
                nudZaplacono.Value = decyzja.Zaplacono();
                // Balance: the amount after changes, replaced by the installment amount when
                // installments are set and that amount exists, plus the reminder cost, minus
                // payments. Example: amount 500, reminder cost 20, paid 300 gives 520 to pay and
                // 220 remaining.
                decimal km = decyzja.KwotaDecyzjiPoZmianach();
                if (decyzja.wskRaty.Value && (decyzja.kwotaRaty.HasValue))
                {
                    km = decyzja.kwotaRaty.Value;
                }
                nudDoZaplaty.Value = km + kosztUpom;
                nudPozostalo.Value = km + kosztUpom - decyzja.Zaplacono();
                //upomnienie
                txtNrUp.ReadOnly = false;
                dtpUpDataOtrz.ReadOnly = false;
                dtpUpDataWys.ReadOnly = false;
                dtpUpTermPlat.ReadOnly = false;
                // Looks up the active reminder for this decision number; with none, the reminder
                // fields stay empty.
                MDTUpomnieniaW up = MDTUpomnieniaW.DajAktywneUpomnienie(decyzja.nrDec);
                if (up != null)
                {
                    txtNrUp.Text = up.nrUpomnienia;
                    dtpUpDataWys.Value = up.dataWyst.Value;
                    if (up.dataOtrz.HasValue)
                    {
                        dtpUpDataOtrz.Value = up.dataOtrz.Value;
                    }
                    if (up.dataPlat.HasValue)
                    {
                        dtpUpTermPlat.Value = up.dataPlat.Value;
                    }
                }
                // The reminder fields are unlocked only around the writes above and locked again
                // here; the catch locks them too, so they end read-only on every path.
                txtNrUp.ReadOnly = true;
                dtpUpDataOtrz.ReadOnly = true;
                dtpUpDataWys.ReadOnly = true;
                dtpUpTermPlat.ReadOnly = true;
            }
            catch (Exception ex)
            {
                txtNrUp.ReadOnly = true;
                dtpUpDataOtrz.ReadOnly = true;
                dtpUpDataWys.ReadOnly = true;
                dtpUpTermPlat.ReadOnly = true;
                Standardy.OknaDialogowe.ErrorSzablon("", "Błąd", ex);
            }
        }

        /// <summary>
        /// Binds the totals grid and arranges the tool strips. LoadData here returns at once
        /// because init is still false, so the first real load comes from FrmDecyzje_Shown.
        /// </summary>
        private void FrmDecyzje_Load(object sender, EventArgs e)
        {
            dgTotal.DataSource = bdsSumy;
            Infra.Formy.Narzedzia.PoprawUlozenieToolStrip(toolStripContainer1.TopToolStripPanel);
            LoadData();
            infraFormExtender1.ExtendForm();
        }

        /// <summary>
        /// Puts Checked back to the shown record's flag, or false with no record, so a user click
        /// is undone and the box only mirrors data. The second CheckedChanged raised by this
        /// assignment finds the value already equal and changes nothing.
        /// </summary>
        private void chkWstrzymaj_CheckedChanged(object sender, EventArgs e)
        {
            if (decyzja != null)
                chkWstrzymaj.Checked = decyzja.SuspendFlag.Value;
            else
                chkWstrzymaj.Checked = false;
        }

        /// <summary>
        /// Same pattern as above for the appeal, court, installment and title flags.
        /// </summary>
        private void chkOdwolanie_CheckedChanged(object sender, EventArgs e)
        {
            if (decyzja != null)
                chkOdwolanie.Checked = decyzja.wskGITD.Value;
            else
                chkOdwolanie.Checked = false;
        }

        private void chkSad_CheckedChanged(object sender, EventArgs e)
        {
            if (decyzja != null)
                chkSad.Checked = decyzja.CourtFlag.Value;
            else
                chkSad.Checked = false;
        }

        private void chkRaty_CheckedChanged(object sender, EventArgs e)
        {
            if (decyzja != null)
                chkRaty.Checked = decyzja.wskRaty.Value;
            else
                chkRaty.Checked = false;
        }

        private void chkTytul_CheckedChanged(object sender, EventArgs e)
        {
            if (decyzja != null)
                chkTytul.Checked = decyzja.wskTytul.Value;
            else
                chkTytul.Checked = false;
        }

        /// <summary>
        /// Rebuilds the list for the period dtpOd to dtpDo with interest as of dtpNaDzien, then
        /// refreshes the panel and the totals.
        /// </summary>
        private void LoadData()
        {
            string mt = "";
            try
            {
                if (!init) return;
                // A year below 1900 counts as no usable date, and the load is skipped.
                if (dtpOd.Value.Year < 1900) return;
                if (dtpDo.Value.Year < 1900) return;
                upr.DajDostepBd().OtworzPolaczenie();
                // Set before dtpNaDzien may be changed below, so its handler does not start a
                // nested load, and so grid refreshes during the refill skip the totals.
                stop = true;
                dg.Cols["Wybrana"].Visible = false;
                // The grid position is saved to be restored after the refill.
                int pos = dg.Row;

                // Cleared before the table is emptied, so the current-row change caused by Clear
                // only empties the panel.
                loaded = false;
                ds.MDTDecyzjeW.Clear();
                // With no usable as-of date, the period end is used.
                if (dtpNaDzien.Value.Year < 1900)
                    dtpNaDzien.Value = dtpDo.Value;
                DebtDecisionRecord.DajPrzeterminowaneUpomFrmOdsetki(ds, dtpOd.Value, dtpDo.Value, dtpNaDzien.Value);

                loaded = true;
                // If the old position is no longer valid after the refill, the cursor goes to the
                // last row.
                try
                {
                    dg.Row = pos;
                }
                catch { dg.Row = dg.Rows.Count - 1; }

                CntrlOdsetkiW cntrlOdsetkiW = new CntrlOdsetkiW(upr);
                // Walks backwards because rows are removed inside the loop; removing index i
                // leaves the lower, unvisited indices in place.
                for (int i = ds.MDTDecyzjeW.Count - 1; i >= 0; i--)
                {
                    DSOdsetkiW.MDTDecyzjeWRow row = ds.MDTDecyzjeW[i];
                    DebtDecisionRecord decyzja = DebtDecisionRecord.GetByNumber(row.NrDec);
                    decimal oblicz = decyzja.KwotaDecyzjiPoZmianach();
                    DateTime? termPlat = decyzja.TerminPlatnosciPoZmianach();

                    if (termPlat != null)
                        row.TerminPlatnosci = termPlat.Value;
                    else
                        row.SetTerminPlatnosciNull();

                    // For a decision with installments and an installment amount, that amount
                    // replaces the amount after changes and the row shows no due date.
                    if (decyzja.wskRaty.Value && (decyzja.kwotaRaty.HasValue))
                    {
                        try
                        {
                            oblicz = decyzja.kwotaRaty.Value;
                        }
                        catch { }
                        row.SetTerminPlatnosciNull();
                        row.Odsetki = cntrlOdsetkiW.DajNaliczoneOdsetki(DebtDecisionRecord.GetByNumber(row.NrDec), false, true, dtpNaDzien.Value, null, false, true);
                    }
                    else
                    {
                        row.Odsetki = row.Odsetki = cntrlOdsetkiW.DajNaliczoneOdsetki(DebtDecisionRecord.GetByNumber(row.NrDec), false, true, dtpNaDzien.Value, null, false, true);
                    }

                    row.KwotaDecyzjiAkt = oblicz;
                    // Only rows with positive interest as of dtpNaDzien stay in the list.
                    if (row.Odsetki <= 0)
                    {
                        ds.MDTDecyzjeW.RemoveMDTDecyzjeWRow(ds.MDTDecyzjeW[i]);
                    }

                }
            }
            catch (Exception ex)
            {
                Standardy.OknaDialogowe.ErrorSzablon(mt, "Błąd", ex);
            }
            // Runs after the catch, so stop is reset and the connection closed after an error too;
            // the early returns above happen before the connection is opened.
            stop = false;
            upr.DajDostepBd().ZamknijPolaczenie();
            // Called directly because the events raised during the refill were suppressed by
            // loaded and stop.
            bds_CurrentChanged(null, null);
            dg_AfterDataRefresh(null, null);
        }

        /// <summary>
        /// Builds the interest report for a period the user confirms: overdue decisions up to the
        /// period end, one interest row per decision with a start date, then interest per row, then
        /// the print form.
        /// </summary>
        private void OdsetkiWOkresie()
        {
            // A local dataset that hides the form's ds; only the installment lookup below writes
            // to the form's dataset, through this.ds.
            DSOdsetkiW ds = new DSOdsetkiW();
            ds.MDTDecyzjeW.Clear();

            DateTime d1 = System.DateTime.Today;
            DateTime d2 = System.DateTime.Today;

            // The default period is the previous calendar quarter. Example: in May it is 1 January
            // to 31 March of this year; in February it is 1 October to 31 December of last year.
            switch (System.DateTime.Today.Month)
            {
                case 1:
                case 2:
                case 3:
                    d1 = new DateTime(System.DateTime.Today.Year - 1, 10, 1);
                    d2 = new DateTime(System.DateTime.Today.Year - 1, 12, 31);
                    break;
                case 4:
                case 5:
                case 6:
                    d1 = new DateTime(System.DateTime.Today.Year, 1, 1);
                    d2 = new DateTime(System.DateTime.Today.Year, 3, 31);
                    break;
                case 7:
                case 8:
                case 9:
                    d1 = new DateTime(System.DateTime.Today.Year, 4, 1);
                    d2 = new DateTime(System.DateTime.Today.Year, 6, 30);
                    break;
                case 10:
                case 11:
                case 12:
                    d1 = new DateTime(System.DateTime.Today.Year, 7, 1);
                    d2 = new DateTime(System.DateTime.Today.Year, 9, 30);
                    break;
            }

            using (Decyzje.FrmWyborOkresu frm = new Decyzje.FrmWyborOkresu(d1, d2))
            {
                // Cancelling the period dialog ends the method without any report.
                if (frm.ShowDialog(this) == DialogResult.OK)
                {
                    d1 = frm.DaneWprowadzoneOkresOd;
                    d2 = frm.DaneWprowadzoneOkresDo;
                }
                else
                    return;
            }

            CntrlOdsetkiW cntrlOdsetkiW = new CntrlOdsetkiW(upr);
            DebtDecisionRecord.DajPrzeterminowaneRptOdsetki(ds, d2);
            foreach (DSOdsetkiW.MDTDecyzjeWRow row in ds.MDTDecyzjeW.Rows)
            {
                DebtDecisionRecord decyzja = DebtDecisionRecord.GetByNumber(row.NrDec);
                decimal oblicz = decyzja.DecisionAmount.Value;
                DateTime? termPlat = null;
                // The row's own due date is kept only when no appeal or court date falls on or
                // before d2, installments have no amount, and the decision is not suspended.
                if (!row.IsTerminPlatnosciNull())
                {
                    if (!decyzja.wskGITD.Value || (decyzja.wskGITD.Value && (!decyzja.dataGITD.HasValue
                        || (decyzja.dataGITD.HasValue && decyzja.dataGITD.Value > d2))))
                        if (!decyzja.CourtFlag.Value || (decyzja.CourtFlag.Value && (!decyzja.dataSad.HasValue
                        || (decyzja.dataSad.HasValue && decyzja.dataSad.Value > d2))))
                            if (!decyzja.wskRaty.Value ||
                                (decyzja.wskRaty.Value && !(decyzja.kwotaRaty.HasValue)))
                                if (!decyzja.SuspendFlag.Value)
                                    termPlat = row.TerminPlatnosci;
                }
                // An appeal amount and then a court amount replace the base amount and due date;
                // when both are set, the court values win because they are applied last.
                if (decyzja.wskGITD.Value && (decyzja.kwotaGITD.HasValue))
                {
                    oblicz = decyzja.kwotaGITD.Value;
                    if (!row.IsDataGITDNull())
                        termPlat = row.DataGITD;
                }
                if (decyzja.CourtFlag.Value && (decyzja.CourtAmount.HasValue))
                {
                    oblicz = decyzja.CourtAmount.Value;
                    if (!row.IsDataSadNull())
                        termPlat = row.DataSad;
                }
                if (termPlat != null)
                    row.TerminPlatnosci = termPlat.Value;
                else
                    row.SetTerminPlatnosciNull();

                bool rozlozonoNaRaty = false;
                if (decyzja.wskRaty != null && decyzja.wskRaty.Value && (decyzja.dataRozstRaty.HasValue))
                {
                    DateTime data = decyzja.dataRozstRaty.Value;
                    // A decision date with year 1900 or earlier counts as unset. If the
                    // installment amount is missing, the empty catch keeps the amount chosen
                    // above.
                    if (data.Year > 1900)
                    {
                        try
                        {
                            oblicz = decyzja.kwotaRaty.Value;
                        }
                        catch { }
                        row.SetTerminPlatnosciNull();

                        this.ds.MDTRatyW.Clear();
                        MDTRatyW.DajWszystkoDlaDecyzji(this.ds, decyzja.nrDec);
                        // Payments toward the decision plus the fee payment, with a null fee
                        // counted as 0.
                        decimal zaplacono = row.ZaplaconoDecyzji + (row.IsZaplaconoOplKomDecNull() ? 0 : row.ZaplaconoOplKomDec);
                        decimal doZaplaty = 0;
                        DateTime i = d2;
                        // Payments are used against each installment dated before d2, and any
                        // shortfall builds the amount due. Example: paid 150, three installments
                        // of 100 before d2: 150-100=50, then 50-100 leaves 50 due, then another
                        // 100 due, so 150 in total; i ends at the earliest of those dates.
                        foreach (DSOdsetkiW.MDTRatyWRow raty in this.ds.MDTRatyW.Rows)
                        {
                            if (raty.DataRaty < d2)
                            {
                                zaplacono -= raty.KwotaRaty;
                                if (zaplacono < 0)
                                {
                                    zaplacono = -zaplacono;
                                    doZaplaty += zaplacono;
                                    zaplacono = 0;
                                }
                                if (raty.DataRaty < i)
                                    i = raty.DataRaty;
                            }
                        }
                        // The start is the earliest installment date, clamped to d1; the second
                        // date is that installment date, or the day before d1 when it is earlier;
                        // the last argument tells whether the start was before d1.
                        ds.DecyzjeOdsetki.AddDecyzjeOdsetkiRow(row.NrDec, i >= d1 ? i : d1, d2
                            , i >= d1 ? i : d1.AddDays(-1), 0,
                            doZaplaty,
                            i < d1);
                        rozlozonoNaRaty = true;
                    }
                }

                // Without installments, a row with a due date gets one interest row over the
                // unpaid amount, clamped the same way. Example: due date 20 November, d1 1 January
                // gives start 1 January, second date 31 December, and the flag true.
                if (!rozlozonoNaRaty && !row.IsTerminPlatnosciNull())
                    ds.DecyzjeOdsetki.AddDecyzjeOdsetkiRow(row.NrDec, row.TerminPlatnosci >= d1 ? row.TerminPlatnosci : d1
                        , d2, row.TerminPlatnosci >= d1 ? row.TerminPlatnosci : d1.AddDays(-1), 0,
                        oblicz - (row.ZaplaconoDecyzji + (row.IsZaplaconoOplKomDecNull() ? 0 : row.ZaplaconoOplKomDec)),
                        row.TerminPlatnosci < d1);
                row.KwotaDecyzjiAkt = oblicz;
            }
            
            // Global parameters read by key: the first switches the number prefix, the second
            // selects split interest, the third supplies part of the prefix.
            MDTParGlob lOds = MDTParGlob.DajObiekt("05NumDec");
            MDTParGlob lOds1 = MDTParGlob.DajObiekt("160PropOds");
            MDTParGlob lOds2 = MDTParGlob.DajObiekt("10NumWITD");
            // The payments table is cleared and reloaded for each interest row, so it only holds
            // that decision's payments.
            for (int i = ds.DecyzjeOdsetki.Rows.Count - 1; i >= 0; i--)
            {
                DSOdsetkiW.DecyzjeOdsetkiRow row = ds.DecyzjeOdsetki[i];
                
                ds.MDTWplatyW.Clear();
                MDTWplatyW.DajWszystko(DebtDecisionRecord.GetByNumber(row.Decyzja), ds);
                // Rows whose two dates are equal keep their interest value from creation, which is
                // 0.
                if (row.DataDo != row.NaliczonoDoDnia)
                {
                    if (d1.Year >= 2019)
                    {
                        // From 2019 on, when payments fall in the span and the parameter is active
                        // with text "False", interest is split at each payment date: from the
                        // start to the first payment, between consecutive payments, then from the
                        // last payment to DataDo, and the parts are added.
                        if (ds.MDTWplatyW.Any(wpl => (wpl.Data >= row.NaliczonoDoDnia && wpl.Data <= row.DataDo)) &&
                            lOds1.aktywna && lOds1.tekstParam == false.ToString())
                        {
                            var wplaty = ds.MDTWplatyW.Where(wpl => (wpl.Data >= row.NaliczonoDoDnia && wpl.Data <= row.DataDo)).OrderBy(wpl => wpl.Data);
                            row.Odsetki = cntrlOdsetkiW.DajNaliczoneOdsetki(DebtDecisionRecord.GetByNumber(row.Decyzja), row.NiePrzesuwaj, true, wplaty.ElementAt(0).Data,
                                row.NaliczonoDoDnia, true, false);
                            if (wplaty.Count() > 1)
                            {
                                for (int x = 1; x < wplaty.Count(); x++)
                                {
                                    var wplata = wplaty.ElementAt(x);
                                    row.Odsetki += cntrlOdsetkiW.DajNaliczoneOdsetki(DebtDecisionRecord.GetByNumber(row.Decyzja), true, true, wplata.Data,
                                        wplaty.ElementAt(x - 1).Data, true, false);
                                }
                            }
                            row.Odsetki += cntrlOdsetkiW.DajNaliczoneOdsetki(DebtDecisionRecord.GetByNumber(row.Decyzja), true, true, row.DataDo,
                                wplaty.ElementAt(wplaty.Count() - 1).Data, false, false);
                        }
                        else
                        {
                            row.Odsetki = cntrlOdsetkiW.DajNaliczoneOdsetki(DebtDecisionRecord.GetByNumber(row.Decyzja), row.NiePrzesuwaj, true, row.DataDo,
                                row.NaliczonoDoDnia, false, false);
                        }
                    }
                    else
                    {
                        // For a period starting before 2019, interest comes from NaliczOdsetki
                        // using the sum returned by PaymentDetail.DajSumeOdsetek up to DataDo.
                        decimal lZaplacono = PaymentDetail.DajSumeOdsetek(DebtDecisionRecord.GetByNumber(row.Decyzja), row.DataDo);
                        row.Odsetki = cntrlOdsetkiW.NaliczOdsetki(lZaplacono, row.Kwota, row.NaliczonoDoDnia, row.DataDo, "N", row.NiePrzesuwaj, true);
                    }
                    row.DataDo = d2;
                }
                // When enabled, the decision number gets a fixed prefix plus the third parameter's
                // text; a number with its slash at index 3 gets a leading zero first, so
                // "123/2020" becomes "0123/2020".
                if (lOds.tekstParam == bool.TrueString)
                    row.Decyzja = "WITD.DI.0152." + lOds2.tekstParam +
                        (row.Decyzja.IndexOf('/') == 3 ? ("0" + row.Decyzja) : row.Decyzja);
            }
            // Changes are accepted before the dataset is handed to the print form.
            ds.AcceptChanges();
            using (FrmOdsetkiWWydruk frm = new FrmOdsetkiWWydruk(upr, cntrl))
            {
                frm.PokazWydruk(this, d1, d2, d2, ds);
            }
        }

        /// <summary>
        /// Opens the schedule for the number currently shown in txtNrDec.
        /// </summary>
        private void btnRatyHarmonogram_Click(object sender, EventArgs e)
        {
            using (Infra.Mandaty.Decyzje.FrmRatyView frm = new Decyzje.FrmRatyView(txtNrDec.Text))
            {
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// dtpDo is set while init is still false, so its change does not load; init is set next,
        /// so the change of dtpOd starts the first load covering the last year.
        /// </summary>
        private void FrmDecyzje_Shown(object sender, EventArgs e)
        {
            dtpDo.Value = DateTime.Today;
            init = true;
            dtpOd.Value = DateTime.Today.AddYears(-1);
            if (decyzja != null)
                UstawDecyzje(decyzja, ds.MDTDecyzjeW.FindByNrDec(decyzja.nrDec).KosztUpomnien);
        }

        private void infraWordExcelToolStrip1_RefreshClick(EventArgs args, object sender)
        {
            LoadData();
        }

        private void dtpOd_ValueChanged(object sender, EventArgs e)
        {
            LoadData();
        }

        private void dtpDo_ValueChanged(object sender, EventArgs e)
        {
            LoadData();
        }

        private void dtpDo_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Returns while stop is set, so LoadData's own change of this date does not start a nested
        /// load.
        /// </summary>
        private void dtpNaDzien_ValueChanged(object sender, EventArgs e)
        {
            if (stop) return;
            LoadData();
        }

        /// <summary>
        /// Only for data rows with a non-empty note: the comment window is created with the note
        /// and this form as owner, then disposed when the using block ends.
        /// </summary>
        private void dg_CellButtonClick(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
        {
            if (dg.Row >= dg.Rows.Fixed)
                if (dg[dg.Row, "Uwagi"].ToString() != "")
                    using (Formy.FrmKomentarz frm = new FrmKomentarz(dg[dg.Row, "Uwagi"].ToString(), "Uwagi", this))
                    { }
        }

        private void panel3_Paint(object sender, PaintEventArgs e)
        {

        }

        private void zestawienieOdsetekZaOkresToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OdsetkiWOkresie();
        }

        /// <summary>
        /// Keeps the totals grid scrolled with the main grid so each sum stays under its column.
        /// </summary>
        private void dg_AfterScroll(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            dgTotal.ScrollPosition = dg.ScrollPosition;
        }

        /// <summary>
        /// Rebuilds the single totals row from the grid's current rows, which reflect any filter
        /// applied to the grid.
        /// </summary>
        private void dg_AfterDataRefresh(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            if (stop)
                return;

            ds.Sumy.Clear();

            decimal KwotaDec = 0;
            decimal NaliczoneOdsetki = 0;
            decimal Zaplacono = 0;
            decimal ZaplaconoDecyzji = 0;
            decimal ZaplaconoOplKom = 0;
            decimal ZaplaconoPrBank = 0;
            decimal ZaplaconoUpom = 0;
            decimal ZaplaconoOdsetki = 0;
            decimal ZaplaconoBezRat = 0;
            decimal ZaplaconoWRatach = 0;
            decimal ZaplaconoNadpl = 0;
            decimal KosztUpom = 0;
            decimal SumaRat = 0;
            decimal DoZaplaty = 0;
            // Each column is added in its own try, so a missing, null or non-decimal cell skips
            // only that column for that row.
            for (int r = dg.Rows.Fixed; r < dg.Rows.Count; r++)
            {
                try
                {
                    KwotaDec += (decimal)dg[r, "KwotaDecyzjiAkt"];
                }
                catch { }
                try
                {
                    NaliczoneOdsetki += (decimal)dg[r, "Odsetki"];
                }
                catch { }
                try
                {
                    Zaplacono += (decimal)dg[r, "Zaplacono"];
                }
                catch { }
                try
                {
                    ZaplaconoDecyzji += (decimal)dg[r, "ZaplaconoDecyzji"];
                }
                catch { }
                try
                {
                    ZaplaconoOplKom += (decimal)dg[r, "ZaplaconoOplKom"];
                }
                catch { }
                try
                {
                    ZaplaconoPrBank += (decimal)dg[r, "ZaplaconoPrBank"];
                }
                catch { }
                try
                {
                    ZaplaconoUpom += (decimal)dg[r, "ZaplaconoUpomnienia"];
                }
                catch { }
                try
                {
                    ZaplaconoOdsetki += (decimal)dg[r, "ZaplaconoOdsetki"];
                }
                catch { }
                try
                {
                    ZaplaconoBezRat += (decimal)dg[r, "ZaplaconoBezRat"];
                }
                catch { }
                try
                {
                    ZaplaconoWRatach += (decimal)dg[r, "ZaplaconoWRatach"];
                }
                catch { }
                try
                {
                    ZaplaconoNadpl += (decimal)dg[r, "ZaplaconoNadplaty"];
                }
                catch { }
                try
                {
                    KosztUpom += (decimal)dg[r, "KosztUpomnien"];
                }
                catch { }
                try
                {
                    SumaRat += (decimal)dg[r, "SumaRat"];
                }
                catch { }
                try
                {
                    DoZaplaty += (decimal)dg[r, "DoZaplaty"];
                }
                catch { }
            }
            // One row labelled "Sumy"; the zeros and empty strings fill columns that are not
            // summed.
            ds.Sumy.AddSumyRow("", "", "", "", "Sumy", "", "", "", "", "", 0, KwotaDec
                , "", "", "", "", "", "", "", "", "", 0, "", "", "", "", 0, "", "", "", "", "", 0, "",
                0, "", "", "", "", "", Zaplacono, ZaplaconoDecyzji, ZaplaconoOplKom, ZaplaconoPrBank,
                ZaplaconoUpom, ZaplaconoOdsetki, ZaplaconoBezRat, ZaplaconoWRatach, ZaplaconoNadpl,
                KosztUpom, SumaRat, NaliczoneOdsetki);
        }

        /// <summary>
        /// Stops the totals and as-of-date handlers from running while the form closes.
        /// </summary>
        private void FrmOdsetkiW_FormClosing(object sender, FormClosingEventArgs e)
        {
            stop = true;
        }
    }
}
