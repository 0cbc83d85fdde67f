/*
 * Lists WITD decisions that carry overdue interest for a chosen period and as-of day, shows the
 * selected decision read-only in a detail panel, and prints an interest statement for a period.
 * LoadData fills ds.MDTDecyzjeWITD through MDTDecyzjeWITD, then uses CntrlOdsetkiWITD to work out
 * each row's current amount and interest, and drops rows whose interest is not positive. The grid
 * is bound to that table through bds, and each change of the current row passes the matching
 * decision to UstawDecyzje. Three flags coordinate the events: init holds back loading until the
 * form is shown, loaded tells the selection handler whether the table is stable, and stop mutes
 * the totals and as-of-day reloads while a load or close is under way. Column totals go into the
 * single Sumy row shown in dgTotal. OdsetkiWOkresie builds a separate data set and hands it to the
 * printout form.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Bazy;
using Infra.Standardy;
using Infra.Okresy.KlasyDziedzinowe;
using Infra.Windows.FormyExcelWord;
using Infra.Mandaty.Upomnienia;
using System.Data.SqlClient;
using Infra.Mandaty.Decyzje;
using Infra.Windows.Raporty;

using Infra.Mandaty.Wplaty;
using Infra.Mandaty.DecyzjeWITD;
using Infra.Mandaty.WplatyWITD;

namespace Infra.Mandaty.OdsetkiWITD
{
    public partial class FrmOdsetkiWITD : Form
    {
        /// <summary>
        /// Gives the database access that is opened and closed around each load, and the user
        /// description for the modified-by label; it is also passed to every controller and to the
        /// printout form.
        /// </summary>
        private Uprawnienia upr;
        /// <summary>
        /// In the shown code it is only passed on to the printout form.
        /// </summary>
        private CntrlOdsetkiWITD cntrl;

        /// <summary>
        /// Decision shown in the panel; the CheckedChanged handlers read their flags from it, so it
        /// must be set before the check boxes are touched.
        /// </summary>
        private MDTDecyzjeWITD decyzja;
        /// <summary>
        /// False while the decision table is being cleared and refilled, so bds_CurrentChanged
        /// empties the panel instead of reading a half-loaded row.
        /// </summary>
        private bool loaded = false;
        /// <summary>
        /// Stays false until FrmDecyzje_Shown, so each LoadData call from Load, from designer setup
        /// or from the first date assignment returns without touching the database.
        /// </summary>
        private bool init = false;
        /// <summary>
        /// While true, dg_AfterDataRefresh skips the totals and dtpNaDzien_ValueChanged skips
        /// reloading; LoadData sets it around a reload and FormClosing sets it for good.
        /// </summary>
        private bool stop = false;

        public FrmOdsetkiWITD(CntrlOdsetkiWITD cntrl,Uprawnienia upr)
        {
            this.upr = upr;
            this.cntrl = cntrl;
            // Designer setup assigns dtpOd and dtpDo values, which fire their ValueChanged
            // handlers; LoadData returns at once then because init is still false.
            InitializeComponent();
        }

        private void bds_CurrentChanged(object sender, EventArgs e)
        {
            // Clearing the table in LoadData moves the current row, so the panel is reset here
            // rather than reading a row that is about to go.
            if (!loaded) {
                UstawDecyzje(null, 0);
                return;
            }
            if (bds.Current == null) {
                UstawDecyzje(null,0);
                return;
            }
            DSOdsetkiWITD.MDTDecyzjeWITDRow row = (DSOdsetkiWITD.MDTDecyzjeWITDRow)((DataRowView)bds.Current).Row;
            // The grid row only carries the number; the full decision is fetched by that number,
            // and the row's reminder cost is passed on because the panel's balance adds it.
            MDTDecyzjeWITD decyzja = MDTDecyzjeWITD.FindByDecisionNumber(row.NrDec);
            
            UstawDecyzje(decyzja,row.KosztUpomnien);
        }

        /// <summary>
        /// Every field is cleared first, so whatever the new decision lacks keeps the empty value
        /// and nothing remains from the row shown before. Sections whose flag is off are never
        /// filled. A null decision stops after the clearing.
        /// </summary>
        private void UstawDecyzje(MDTDecyzjeWITD decyzja,decimal kosztUpom)
        {
            try {
                // Assigned before any check box is changed, because each box's CheckedChanged
                // handler forces it back to this decision's flag; setting a box to false below
                // therefore already leaves it at the new decision's value.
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
                lblModyfikacja.Text = "";
                // With no decision the entry date is cleared too, and the reminder fields keep the
                // read-only state they already have.
                if (decyzja == null)
                {
                    dtpDataWpr.ValueIsDbNull = true;
                    return;
                }
                // The "last modified" date is shown only when dataCzas has a value. Any exception in this
                // method leaves the panel as far as it got.
                lblModyfikacja.Text = "Ostatnia modyfikacja: " + (decyzja.dataCzas.HasValue ? decyzja.dataCzas.Value.ToShortDateString() : "")+" przez "+upr.DajOpisUzytkownika(decyzja.oper);

                txtNrDec.Text = decyzja.nrDec;
                txtNrPorz.Text = decyzja.OrderNumber;
                pskDluznik.Text = decyzja.Debtor.ToString();
                dtpDataDec.Value = decyzja.dataWystawienia.Value;
                if (decyzja.dataWprowadzenia.HasValue)
                {
                    dtpDataWpr.Value = decyzja.dataWprowadzenia.Value;
                }
                else
                {
                    dtpDataWpr.ValueIsDbNull = true;
                }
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
                nudKwotaDec.Value = decyzja.DecisionAmount.Value;
                chkWstrzymaj.Checked = decyzja.SuspendIndicator.Value;
                txtNrKonta.Text = decyzja.nrKonta;

                // The appeal fields are filled only when the flag is set; otherwise they stay as
                // cleared above.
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

                // The schedule button is enabled only for decisions with installment relief, and
                // btnRatyHarmonogram_Click opens the schedule for the number now in txtNrDec.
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

                // The balance works as follows. The amount due is the decision amount after
                // changes, replaced by the relief amount when relief has one, plus the reminder
                // cost. For example, a 1000 decision with relief of 600, a cost of 20 and 300 paid
                // shows 620 due and 320 remaining.
                nudZaplacono.Value = decyzja.Zaplacono();
                decimal zaplata = decyzja.KwotaDecyzjiPoZmianach();
                if (decyzja.wskRaty.Value && decyzja.kwotaRaty.HasValue)
                {
                    zaplata = decyzja.kwotaRaty.Value;

                }
                nudDoZaplaty.Value = zaplata + kosztUpom;
                nudPozostalo.Value = zaplata + kosztUpom - decyzja.Zaplacono();

                // Read-only is lifted only while the active reminder's values are written, and it
                // is restored after that. It is also restored in the catch, so the user never gets
                // these fields as editable.
                txtNrUp.ReadOnly = false;
                dtpUpDataOtrz.ReadOnly = false;
                dtpUpDataWys.ReadOnly = false;
                dtpUpTermPlat.ReadOnly = false;

                // Only the active reminder for the decision number is shown; when there is none,
                // the reminder fields stay empty.
                MDTUpomnieniaWITD upomnienie=MDTUpomnieniaWITD.DajAktywneUpomnienie(decyzja.nrDec);
                if (upomnienie != null)
                {
                    txtNrUp.Text = upomnienie.nrUpomnienia;
                    if (upomnienie.dataWyst != null)
                    {
                        dtpUpDataWys.Value = upomnienie.dataWyst.Value;
                    }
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
            } catch (Exception ex)
            {
                txtNrUp.ReadOnly = true;
                dtpUpDataOtrz.ReadOnly = true;
                dtpUpDataWys.ReadOnly = true;
                dtpUpTermPlat.ReadOnly = true;
                // An error leaves the panel filled as far as it got before the dialog appears.
                Infra.Standardy.OknaDialogowe.ErrorSzablon("", "Błąd", ex);
            }
            return;
        }

        /// <summary>
        /// The totals grid is bound here. The LoadData call returns at once because init is false
        /// until Shown, and the first real load starts there.
        /// </summary>
        private void FrmDecyzje_Load(object sender, EventArgs e) {
            dgTotal.DataSource = bdsSumy;
            Formy.Narzedzia.PoprawUlozenieToolStrip(toolStripContainer1.TopToolStripPanel);
            LoadData();

            infraFormExtender1.ExtendForm();
        }
      
        /// <summary>
        /// Each of these handlers turns its check box into a read-only mirror of the current
        /// decision's flag: a user click is reverted at once, and with no decision the box stays
        /// unchecked. Setting the same value again raises no new event, so the handler does not
        /// recurse.
        /// </summary>
        private void chkWstrzymaj_CheckedChanged(object sender, EventArgs e)
        {
            if (decyzja != null) {
                chkWstrzymaj.Checked = decyzja.SuspendIndicator.Value;
            } else {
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
        }

        /// <summary>
        /// Reloads the overdue decisions for the dtpOd–dtpDo window with interest as of dtpNaDzien.
        /// The early returns skip the closing steps at the end, while an exception after the
        /// connection opens is shown and the closing steps still run.
        /// </summary>
        private void LoadData()
        {
            String step = "";

            try
            {
                if (!init)
                {
                    return;
                }
                // A year before 1900 is taken as a date that is not set yet, and no query is made
                // for it.
                if (dtpOd.Value.Year < 1900)
                {
                    return;
                }
                if (dtpDo.Value.Year < 1900)
                {
                    return;
                }
                upr.DajDostepBd().OtworzPolaczenie();
                // It stays set for the whole reload, so assigning dtpNaDzien below does not start
                // a nested LoadData, and grid refreshes do not rebuild totals for partial data.
                stop = true;
                dg.Cols["Wybrana"].Visible = false;
                // The grid row index is saved before the table is cleared, so the user stays at
                // the same position after the reload.
                int i = dg.Row;
                loaded = false;
                ds.MDTDecyzjeWITD.Clear();

                // An as-of day that is not set falls back to the end of the period.
                if (dtpNaDzien.Value.Year < 1900)
                {
                    dtpNaDzien.Value = dtpDo.Value;
                }

                MDTDecyzjeWITD.DajPrzeterminowaneUpomFrmOdsetki(ds, dtpOd.Value, dtpDo.Value, dtpNaDzien.Value);

                loaded = true;
                try
                {
                    // The old index may no longer exist if fewer rows came back; the setter's
                    // exception then moves the cursor to the last row.
                    dg.Row = i;
                }
                catch
                {
                    dg.Row = dg.Rows.Count - 1;
                }

                CntrlOdsetkiWITD cd = new CntrlOdsetkiWITD(upr);
                // The loop walks backwards because rows with no interest are removed during it,
                // and removing one does not shift rows that have not been visited yet.
                for (int w = ds.MDTDecyzjeWITD.Count - 1; w >= 0; w--)
                {
                    DSOdsetkiWITD.MDTDecyzjeWITDRow row = ds.MDTDecyzjeWITD[w];
                    MDTDecyzjeWITD decyzja = MDTDecyzjeWITD.FindByDecisionNumber(row.NrDec);

                    decimal kwota = decyzja.KwotaDecyzjiPoZmianach();

                    DateTime? term_plat = decyzja.TerminPlatnosciPoZmianach(null);
                    if (term_plat.HasValue)
                    {
                        row.TerminPlatnosci = term_plat.Value;
                    }
                    else
                    {
                        row.SetTerminPlatnosciNull();
                    }

                    // With installment relief that has an amount, the relief amount becomes the
                    // current amount and the row's deadline is cleared. Both branches compute
                    // interest with the same arguments as of dtpNaDzien.
                    if (decyzja.wskRaty.Value && decyzja.kwotaRaty.HasValue)
                    {
                        try
                        {
                            kwota = decyzja.kwotaRaty.Value;
                        }
                        catch
                        {

                        }

                        row.SetTerminPlatnosciNull();
                        row.Odsetki = cd.DajNaliczoneOdsetki(MDTDecyzjeWITD.FindByDecisionNumber(row.NrDec), false, true, dtpNaDzien.Value, null, false, true);
                    }
                    else
                    {
                        row.Odsetki = cd.DajNaliczoneOdsetki(MDTDecyzjeWITD.FindByDecisionNumber(row.NrDec), false, true, dtpNaDzien.Value, null, false, true);
                    }

                    row.KwotaDecyzjiAkt = kwota;

                    // Decisions whose interest is zero or negative as of that day are dropped from
                    // the list.
                    if (row.Odsetki <= 0)
                    {
                        ds.MDTDecyzjeWITD.RemoveMDTDecyzjeWITDRow(ds.MDTDecyzjeWITD[w]);
                    }

                }
            } 
            catch (Exception ex) 
            {
                Infra.Standardy.OknaDialogowe.ErrorSzablon(step, "Błąd", ex);

            }

            // The flag is cleared before the panel and totals are refreshed by hand, because stop
            // muted the grid's own refresh events during the load.
            stop = false;
            upr.DajDostepBd().ZamknijPolaczenie();
            bds_CurrentChanged(null, null);
            dg_AfterDataRefresh(null, null);
        }

        /// <summary>
        /// Builds the periodic interest statement in a separate data set, so the grid's data is
        /// left alone, apart from the ds.MDTRatyWITD table, which is used as scratch space. The
        /// user can change the proposed period or cancel, and cancel ends it with nothing printed.
        /// </summary>
        private void OdsetkiWOkresie() {
            // A global parameter with the text of true turns on the diagnostic message boxes
            // below.
            Boolean pDiag = MDTParGlob.CzyIstnieje("10KomDiag") && MDTParGlob.DajObiekt("10KomDiag").tekstParam == bool.TrueString;
            DSOdsetkiWITD tempDs = new DSOdsetkiWITD();
            tempDs.MDTDecyzjeWITD.Clear();

            DateTime dataOd = DateTime.Today, dataDo = DateTime.Today;

            // The proposed period is the previous calendar quarter. Any day in months 4–6 proposes
            // January to March of the same year, and months 1–3 propose October to December of the
            // year before.
            switch (DateTime.Today.Month) {
                case 1:
                case 2:
                case 3:
                    dataOd = new DateTime(DateTime.Today.Year - 1, 10, 1);
                    dataDo = new DateTime(DateTime.Today.Year - 1, 12, 31);
                    break;
                case 4:
                case 5:
                case 6:
                    dataOd = new DateTime(DateTime.Today.Year, 1, 1);
                    dataDo = new DateTime(DateTime.Today.Year, 3, 31);
                    break;
                case 7:
                case 8:
                case 9:
                    dataOd = new DateTime(DateTime.Today.Year, 4, 1);
                    dataDo = new DateTime(DateTime.Today.Year, 6, 30);
                    break;
                case 10:
                case 11:
                case 12:
                    dataOd = new DateTime(DateTime.Today.Year, 7, 1);
                    dataDo = new DateTime(DateTime.Today.Year, 9, 30);
                    break;
            }
            using (Mandaty.Decyzje.FrmWyborOkresu wyb = new Mandaty.Decyzje.FrmWyborOkresu(dataOd, dataDo)) {
                if (wyb.ShowDialog(this) == DialogResult.OK) {
                    dataOd = wyb.DaneWprowadzoneOkresOd;
                    dataDo = wyb.DaneWprowadzoneOkresDo;
                } else {
                    return;
                }
            }
            CntrlOdsetkiWITD cd = new CntrlOdsetkiWITD(upr);
            // Overdue decisions are fetched only by the end of the period; the start only limits
            // the interest rows built below.
            MDTDecyzjeWITD.DajPrzeterminowaneRptOdsetki(tempDs, dataDo);
            foreach (DSOdsetkiWITD.MDTDecyzjeWITDRow row in tempDs.MDTDecyzjeWITD.Rows) {
                MDTDecyzjeWITD dec = MDTDecyzjeWITD.FindByDecisionNumber(row.NrDec);
                decimal pokwota = (decimal)dec.DecisionAmount;

                DateTime? pterminPlat = null;
                // The base deadline is kept only if the row has one and the decision is not
                // suspended. There must also be no appeal deadline or court deadline on or before
                // the period end, and no relief amount.
                if (!row.IsTerminPlatnosciNull()) {
                    if ((!dec.wskGITD.Value) || (dec.wskGITD.Value && (!dec.dataGITD.HasValue || dec.dataGITD.Value > dataDo))) {
                        if ((!dec.CourtIndicator.Value) || (dec.CourtIndicator.Value && (!dec.dataSad.HasValue || dec.dataSad.Value > dataDo))) {
                            if ((!dec.wskRaty.Value) || (dec.wskRaty.Value && !dec.kwotaRaty.HasValue)) {
                                if (!dec.SuspendIndicator.Value) {
                                    pterminPlat = row.TerminPlatnosci;
                                }
                            }
                        }
                    }
                }

                // These overrides run after the filter above, and the court values come second, so
                // when both apply the court amount and date win over the appeal ones.
                if (dec.wskGITD.Value && dec.kwotaGITD.HasValue) {
                    pokwota = dec.kwotaGITD.Value;
                    if (!row.IsDataGITDNull()) {
                        pterminPlat = row.DataGITD;
                    }
                }

                if (dec.CourtIndicator.Value && dec.CourtAmount.HasValue) {
                    pokwota = dec.CourtAmount.Value;
                    if (!row.IsDataSadNull()) {
                        pterminPlat = row.DataSad;
                    }
                }

                if (pterminPlat != null) {
                    row.TerminPlatnosci = pterminPlat.Value;
                } else {
                    row.SetTerminPlatnosciNull();
                }
                // Relief that has a decision date after year 1900 takes its own path and skips the
                // generic interest row through continue.
                if (dec.wskRaty.HasValue && dec.wskRaty.Value && dec.dataRozstRaty.HasValue) {
                    DateTime trozst = (DateTime)dec.dataRozstRaty;
                    if (trozst.Year > 1900) {
                        /* Ulga */
                        try {
                            // If kwotaRaty has no value, the cast throws and the catch keeps the
                            // amount chosen so far.
                            pokwota = (decimal)dec.kwotaRaty;
                        } catch {

                        }
                        row.SetTerminPlatnosciNull();
                        ds.MDTRatyWITD.Clear();
                        MDTRatyWITD.DajWszystkoDlaDecyzji(ds, dec.nrDec);
                        // The sum paid on the decision and its fee is spent on the installments
                        // due before the period end. Any installment it cannot cover adds to the
                        // shortfall. For example, 250 paid against three installments of 200
                        // leaves 50, then a shortfall of 150, then a total shortfall of 350.
                        decimal num = row.ZaplaconoDecyzji + (row.IsZaplaconoOplKomDecNull() ? 0 : row.ZaplaconoOplKomDec);
                        decimal ujemna_nadplata = 0;
                        DateTime pTerminPlat = dataDo;
                        foreach (DSOdsetkiWITD.MDTRatyWITDRow rata in ds.MDTRatyWITD.Rows){
                            if (rata.DataRaty < dataDo) {
                                num -= rata.KwotaRaty;
                                if (num < 0) {
                                    num = -num;
                                    ujemna_nadplata += num;
                                    num = 0;
                                }
                                // The interest start is the earliest such installment date, or the
                                // period end when no installment falls due before it.
                                if (rata.DataRaty < pTerminPlat)
                                    pTerminPlat = rata.DataRaty;
                            }
                        }
                        
                        // The row's start is clamped to the period start. A start before the
                        // period also sets the flag that CntrlOdsetkiWITD receives as
                        // row.NiePrzesuwaj, and the shortfall becomes the amount that interest is
                        // charged on.
                        tempDs.DecyzjeOdsetki.AddDecyzjeOdsetkiRow(row.NrDec, (pTerminPlat >= dataOd ? pTerminPlat : dataOd), dataDo, (pTerminPlat >= dataOd ? pTerminPlat : dataOd.AddDays(-1)), 0, ujemna_nadplata, pTerminPlat < dataOd, row.Dluznik.ToString(), 0);
                        row.KwotaDecyzjiAkt = pokwota;
                        continue;
                    }
                }
                // Without relief, only decisions that kept a deadline get a row. Its amount is the
                // current amount less what was paid on the decision and the fee; for example, 1000
                // less 400 gives 600.
                if (!row.IsTerminPlatnosciNull()) {
                    tempDs.DecyzjeOdsetki.AddDecyzjeOdsetkiRow(row.NrDec, (row.TerminPlatnosci >= dataOd ? row.TerminPlatnosci : dataOd), dataDo, (row.TerminPlatnosci >= dataOd ? row.TerminPlatnosci : dataOd.AddDays(-1)), 0, pokwota - (row.ZaplaconoDecyzji + (row.IsZaplaconoOplKomDecNull() ? 0 : row.ZaplaconoOplKomDec)), row.TerminPlatnosci < dataOd, row.Dluznik.ToString(), 0);
                }
                row.KwotaDecyzjiAkt = pokwota;
            }

            MDTParGlob DajNumDec=MDTParGlob.DajObiekt("05NumDec_");
            MDTParGlob pNumWITD=MDTParGlob.DajObiekt("10NumWITD_");
            MDTParGlob pPropOds = MDTParGlob.DajObiekt("160PropOds_");
            MDTParGlob pProg = MDTParGlob.DajObiekt("100ProgFK_");
            // Each row's payments are loaded into tempDs first, so the payment filters below see
            // only that decision's payments.
            for (int a = tempDs.DecyzjeOdsetki.Rows.Count - 1; a >= 0; a--) {
                DSOdsetkiWITD.DecyzjeOdsetkiRow row = tempDs.DecyzjeOdsetki[a];
                tempDs.MDTWplatyWITD.Clear();
                MDTWplatyWITD.DajWszystko(MDTDecyzjeWITD.FindByDecisionNumber(row.Decyzja), tempDs);
                // A row whose interest is already counted up to the period end keeps its values,
                // and its number is not reformatted.
                if (row.DataDo != row.NaliczonoDoDnia) {
                    // Periods starting from 2019 use CntrlOdsetkiWITD.DajNaliczoneOdsetki; earlier
                    // periods use the interest from payment details as the base for NaliczOdsetki.
                    if (dataOd.Year >= 2019) {
                        if (pDiag)MessageBox.Show("2019, '"+pPropOds.tekstParam+"',"+bool.FalseString);
                        // When payments fall inside the window and the parameter is active and
                        // set to false, interest is split into segments at each payment date. Each
                        // segment runs on the balance left after the earlier payments.
                        if (tempDs.MDTWplatyWITD.Any(wpl => wpl.Data >= row.NaliczonoDoDnia && wpl.Data <= row.DataDo) && pPropOds.aktywna && pPropOds.tekstParam == bool.FalseString) {
                            if (pDiag) MessageBox.Show("są wpłaty");
                            var wplaty = tempDs.MDTWplatyWITD.Where(wpl => wpl.Data >= row.NaliczonoDoDnia && wpl.Data <= row.DataDo).OrderBy(wpl => wpl.Data);
                            row.Odsetki = 0;
                            if (pDiag) MessageBox.Show("pProg.tekstParam");
                            // Under the "INFRA" setting the segments are the accrued-up-to day to
                            // the first payment, and then each payment to the next. Without it
                            // Odsetki stays 0 here, and only the tail segment below is counted.
                            if (pProg.tekstParam == "INFRA") {
                                row.Odsetki = cd.DajNaliczoneOdsetki(MDTDecyzjeWITD.FindByDecisionNumber(row.Decyzja), row.NiePrzesuwaj, true, wplaty.ElementAt(0).Data,row.NaliczonoDoDnia,true, false);
                                if (wplaty.Count() > 1) {
                                    for (int i = 1; i < wplaty.Count(); i++) {
                                        var temp = wplaty.ElementAt(i);
                                        row.Odsetki += cd.DajNaliczoneOdsetki(MDTDecyzjeWITD.FindByDecisionNumber(row.Decyzja), true, true, temp.Data, wplaty.ElementAt(i-1).Data, true, false);
                                    }
                                }
                            } 

                            // The tail segment runs from the last payment in the window to the
                            // row's end date.
                            row.Odsetki += cd.DajNaliczoneOdsetki(MDTDecyzjeWITD.FindByDecisionNumber(row.Decyzja), true, true, row.DataDo, wplaty.ElementAt(wplaty.Count() - 1).Data, false, false);
                            if (pProg.tekstParam == "INFRA") {
                                // The ledger account is built from SyKth padded to seven digits
                                // with zeros. Months are compared as year*100+month, so the query
                                // covers every posting month from the row's start month to its end
                                // month.
                                String paramDecyzja = "%" + row.Decyzja + "%", paramKontoWn = "241-0920-" + row.SyKth.PadLeft(7, '0'), paramPrzyWP = "%przy wpłacie%";
                                String paramZapytanie = "SELECT SUM(DekretKwotaWN) FROM FKDekrety d WHERE (d.Rok*100)+d.Mies BETWEEN @0 AND @1 AND KontoWN like @2 AND (DekretDokNr like @3 OR DekretTresc like @4 OR DekretOpis like @5) and DekretTresc like @6"; String num = upr.DajDostepBd().PolDajDT_DA(paramZapytanie, row.DataOd.Year * 100 + row.DataOd.Month, DbType.Int32, 4, row.DataDo.Year * 100 + row.DataDo.Month, DbType.Int32, 4, paramKontoWn, DbType.String, paramKontoWn.Length, paramDecyzja, DbType.String, paramDecyzja.Length, paramDecyzja, DbType.String, paramDecyzja.Length, paramDecyzja, DbType.String, paramDecyzja.Length, paramPrzyWP, DbType.String, paramPrzyWP.Length).Rows[0][0].ToString();
                                // A NULL sum comes back as an empty string and counts as 0;
                                // otherwise the posted amount moves from interest to the write-off
                                // column.
                                row.Odsetki -= (num == "" ? 0 : Convert.ToDecimal(num));
                                row.Odpis += (num == "" ? 0 : Convert.ToDecimal(num));
                            }
                        } else {
                            // With no payments in the window, or with the parameter not set to
                            // false, interest is counted in a single stretch to the row's end
                            // date.
                            row.Odsetki = cd.DajNaliczoneOdsetki(MDTDecyzjeWITD.FindByDecisionNumber(row.Decyzja), row.NiePrzesuwaj, true, row.DataDo, row.NaliczonoDoDnia, false, false);
                        }
                    } else {
                        decimal poWplaty = MDTWplatySzczegolyWITD.DajSumeOdsetek(MDTDecyzjeWITD.FindByDecisionNumber(row.Decyzja), row.DataDo);
                        row.Odsetki = cd.NaliczOdsetki(poWplaty, row.Kwota, row.NaliczonoDoDnia, row.DataDo, "N", row.NiePrzesuwaj, true);
                    }
                    
                    row.DataDo = dataDo;
                    // When the numbering parameter is on, the number gets the configured prefix. A
                    // number with '/' at index 3 is first given a leading zero, so "123/X" becomes
                    // the prefix followed by "0123/X".
                    if (DajNumDec.tekstParam == bool.TrueString) {
                        row.Decyzja = "WITD.DI.0152." + pNumWITD.tekstParam + (row.Decyzja.IndexOf('/') == 3 ? "0" + row.Decyzja : row.Decyzja);
                    }
                }
            }
            // Changes are accepted before the data set goes to the printout form, which gets the
            // period start and the period end twice.
            tempDs.AcceptChanges();
            using (FrmOdsetkiWITDWydruk frm = new FrmOdsetkiWITDWydruk(upr, cntrl)) {
                frm.PokazWydruk(this, dataOd, dataDo, dataDo, tempDs);
            }
        }

        private void btnRatyHarmonogram_Click(object sender, EventArgs e)
        {
            using (FrmRatyWITDView wite = new FrmRatyWITDView(txtNrDec.Text)) {
                wite.ShowDialog(this);
            }
        }

        /// <summary>
        /// dtpDo is set while init is still false, so only the dtpOd assignment after it starts a
        /// load, and only if that value differs from the designer value. A decision that was shown
        /// earlier is then redrawn with the reminder cost from its reloaded row.
        /// </summary>
        private void FrmDecyzje_Shown(object sender, EventArgs e)
        {
            dtpDo.Value = DateTime.Today;
            init = true;
            dtpOd.Value = DateTime.Today.AddYears(-1);
            
            if (decyzja != null)
            {
                UstawDecyzje(decyzja, ds.MDTDecyzjeWITD.FindByNrDec(decyzja.nrDec).KosztUpomnien);
            }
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
        /// LoadData itself may assign this picker, and stop keeps that assignment from starting a
        /// nested reload.
        /// </summary>
        private void dtpNaDzien_ValueChanged(object sender, EventArgs e)
        {
            if (stop) return;
            LoadData();
        }

        /// <summary>
        /// Only data rows below the fixed header that have non-empty Uwagi text go to FrmKomentarz.
        /// It is created with that text and this form, and disposed when the using block ends.
        /// </summary>
        private void dg_CellButtonClick(object sender, C1.Win.C1FlexGrid.RowColEventArgs e) {
            if (dg.Row >= dg.Rows.Fixed && dg[dg.Row, "Uwagi"].ToString() != "") {
                using (Formy.FrmKomentarz frm = new Formy.FrmKomentarz(dg[dg.Row, "Uwagi"].ToString(), "Uwagi", this)) { 
                }
            }
        }

        private void panel3_Paint(object sender, PaintEventArgs e)
        {

        }

        private void zestawienieOdsetekZaOkresToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OdsetkiWOkresie();
        }

        /// <summary>
        /// Copies the scroll position so the totals row stays lined up with the columns of the main
        /// grid.
        /// </summary>
        private void dg_AfterScroll(object sender, C1.Win.C1FlexGrid.RangeEventArgs e) {
            dgTotal.ScrollPosition = dg.ScrollPosition;
        }

        /// <summary>
        /// Rebuilds the one Sumy row from the grid rows below the header. Each cell is cast in its
        /// own try, so an empty or non-decimal cell leaves out only that cell and not the whole
        /// column.
        /// </summary>
        private void dg_AfterDataRefresh(object sender, ListChangedEventArgs e)
        {
            if (stop) {
                return;
            }
            ds.Sumy.Clear();
            decimal s = 0, s2 = 0, s3 = 0, s4 = 0, s5 = 0, s6 = 0, s7 = 0, s8 = 0, s9 = 0, s10 = 0, s11 = 0, s12 = 0, s13 = 0, s14 = 0, s15 = 0, s16 = 0, s17 = 0, s18 = 0, s19 = 0, s20 = 0, s21 = 0;
            for (int i = dg.Rows.Fixed; i < dg.Rows.Count; i++)
            {
                try
                {
                    s2 += (decimal)dg[i, "KwotaDecyzjiAkt"];
                }
                catch
                {
                }
                try
                {
                    s20 += (decimal)dg[i, "Odsetki"];
                }
                catch
                {
                }
                try
                {
                    s6 += (decimal)dg[i, "Zaplacono"];
                }
                catch
                {
                }
                try
                {
                    s7 += (decimal)dg[i, "ZaplaconoDecyzji"];
                }
                catch
                {
                }
                try
                {
                    s8 += (decimal)dg[i, "ZaplaconoOplKom"];
                }
                catch
                {
                }
                try
                {
                    s9 += (decimal)dg[i, "ZaplaconoPrBank"];
                }
                catch
                {
                }
                try
                {
                    s10 += (decimal)dg[i, "ZaplaconoUpomnienia"];
                }
                catch
                {
                }
                try
                {
                    s11 += (decimal)dg[i, "ZaplaconoOdsetki"];
                }
                catch
                {
                }
                try
                {
                    s12 += (decimal)dg[i, "ZaplaconoBezRat"];
                }
                catch
                {
                }
                try
                {
                    s13 += (decimal)dg[i, "ZaplaconoWRatach"];
                }
                catch
                {
                }
                try
                {
                    s14 += (decimal)dg[i, "ZaplaconoNadplaty"];
                }
                catch
                {
                }
                try
                {
                    s15 += (decimal)dg[i, "KosztUpomnien"];
                }
                catch
                {
                }
                try
                {
                    s16 += (decimal)dg[i, "SumaRat"];
                }
                catch
                {
                }
                try
                {
                    s17 += (decimal)dg[i, "DoZaplaty"];
                }
                catch
                {
                }
            }
            // Values are passed in the column order of the Sumy table, with "Sumy" as the label;
            // changing that table's columns means changing this argument list.
            ds.Sumy.AddSumyRow("", "", "", "", "Sumy", "", "", "", "", "", s, s2, "", "", "", "", "", "", "", "", "", s3, "", "", "", "", s4, "", "", "", "", "", s5, "", s18, "", "", "", "", "", s6, s7, s8, s9, s10, s11, s12, s13, s14, s15, s16, s20);
        }

        private void FrmOdsetkiWITD_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops totals refreshes and as-of-day reloads while the form is being torn down.
            stop = true;
        }

    }
}
