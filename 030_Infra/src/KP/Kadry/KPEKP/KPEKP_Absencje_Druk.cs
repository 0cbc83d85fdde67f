/*
 * Lets the user pick a date range and absence codes for one employee number, then builds and
 * previews an absence report. The constructor loads the employee's absence codes into the
 * KodyAbsNrEwid table of the shared dataset `ds`, can pre-check one code, binds the grid and shows
 * itself modally. `btnOK_Click` reloads the print tables through `CtrlKPEKP_ABSENC`, clips each
 * absence to the chosen range and recounts its working time. It then copies only checked codes
 * into per-category tables, fills limit tables from `CntrlAbsencje`, switches subreports on or off
 * and opens the preview. `btnZaznacz_Click` toggles every check box based on how many are already
 * checked.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.KP;
using Infra.KP.Dziedzinowa;
using Infra.KP.Kadry.KPEKP.Logika;
using Infra.KP.Kadry.KPEKP_ABSENC.Model;
using Infra.Obliczenia;
using Infra.Typy;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP.Kadry.KPEKP
{
    public partial class KPEKP_Absencje_Druk : Form
    {
        /// <summary>
        /// Permission context, passed on to `CtrlKPEKP.DajUchwyt` and `CntrlAbsencje` and used to
        /// describe the operator on the report header.
        /// </summary>
        Uprawnienia upr;
        /// <summary>
        /// Passed unchanged to `KP_EKP_Absencje_DrukDajDane` when the report data is loaded.
        /// </summary>
        string sySlow;
        /// <summary>
        /// `rok` starts as the constructor's year, but `btnOK_Click` replaces it with the start
        /// date's year before it queries limits.
        /// </summary>
        int nrEwid; int rok;

        /// <summary>
        /// Public results. They start as 1 January and 31 December of the given year and are
        /// overwritten with the editor values on each OK click, even when the range is then
        /// rejected.
        /// </summary>
        public DateTime parDataOd;
        public DateTime parDataDo;
        /// <summary>
        /// The constructor ends by calling `ShowDialog`, so `new` does not return until the user
        /// closes the form. `new DateTime(prok, 1, 1)` throws if `prok` is outside 1–9999.
        /// </summary>
        public KPEKP_Absencje_Druk(Uprawnienia pupr, string psySlow, int pnrEwid, int prok, string pNazImie, string pkodAbs, IWin32Window oknoRodzica)
        {
            // Must run first: `ds`, the date editors and the grid used below are created here.
            InitializeComponent();

            upr = pupr;
            sySlow = psySlow;
            nrEwid = pnrEwid;
            rok = prok;

            parDataOd = new DateTime(prok, 1, 1);
            parDataDo = new DateTime(prok, 12, 31);
            dtOkresOd.Value = parDataOd;
            dtOkresDo.Value = parDataDo;
            // Empties every table of the dataset before the code list for `pnrEwid` is loaded into
            // it.
            ds.Clear();
            KPAbsenc.DajKodyAbsDlaNrEwid(pnrEwid, ds);

            // With a code given, exactly the rows matching it are checked and all others are
            // unchecked. With null or empty, the check marks stay as the loader set them.
            if (!string.IsNullOrEmpty(pkodAbs))
            {
                foreach(var rw in ds.KodyAbsNrEwid)
                {
                    rw.Zaznacz = (rw.KodAbsencji == pkodAbs);
                }
            }
            // The grid edits the KodyAbsNrEwid rows directly, so ticking a box in the grid changes
            // `Zaznacz` in `ds`, which `btnOK_Click` reads.
            fxGrid.DataSource=ds; 
            fxGrid.DataMember = ds.KodyAbsNrEwid.TableName;
            lblNazImie.Text = pNazImie;
            // Modal with an owner window; the OK button has no DialogResult, so only Cancel or the
            // close box ends this call.
            this.ShowDialog(oknoRodzica);


        }

        /// <summary>
        /// Builds and previews the report but leaves this form open, so the user can change the
        /// range or codes and preview again. Each click reloads the data from scratch.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            parDataOd = dtOkresOd.Value;
            parDataDo = dtOkresDo.Value;

            // Equal dates are accepted, giving a one-day range.
            if (parDataOd > parDataDo)
            {
                MessageBox.Show("Błedny zakres dat", "Popraw dane");
                return;
            }

            // Deferred query: it is re-evaluated each time it is enumerated, here at `ToList` and
            // again in the classification loop, and reads the current check marks each time.
            var lstKodowAbsencji = (from rw in ds.KodyAbsNrEwid where rw.Zaznacz select rw.KodAbsencji);
            // Code lists of components of type "O" and type "W". A code found in both lists is
            // treated as belonging to both categories below.
            var lstKodowPodstawowych = (from s in XSlSkPl.DajSkladnikiOTypieLubSySlow("", "O")
                                        select s.Kod).ToList();

            var lstKodowDodatkowych = (from s in XSlSkPl.DajSkladnikiOTypieLubSySlow("", "W")
                                        select s.Kod).ToList();
            var lstKodowPodstawowychDoRaportu = new List<string>();
            var lstKodowDodatkowychDoRaportu = new List<string>();
            var lstKodowPodstawowychZaznacz = new List<string>();
            var lstKodowDodatkowychZaznacz = new List<string>();

            // `bCzyP` is set together with `bCzyPodstawoweAbsencje`, and `bCzyD` together with
            // `bCzyDodatkoweAbsencje`, so each pair always holds the same value.
            Boolean bCzyPodstawoweAbsencje = false;
            Boolean bCzyDodatkoweAbsencje = false;
            Boolean bCzyP = false;
            Boolean bCzyD = false;

            var lstZaznaczoneKody = lstKodowAbsencji.ToList(); //<= tylko te są wykorzystywane
            // With nothing checked, the click does nothing and shows no message.
            if (lstZaznaczoneKody.Count() == 0)
            {
                return;
            }
            // Limits are queried for the start date's year. For example, 2023-12-01 to 2024-01-31
            // gives `rok` = 2023.
            rok = parDataOd.Year;
            
            // Clearing before the load keeps repeated OK clicks from piling up rows from earlier
            // runs.
            ds.DrukDataCywilnoprawne.Clear();
            ds.DrukDataDodatkowe.Clear();
            ds.DrukDataPodstawowe.Clear();
            ds.XFirmaCechy.Clear();

            var xbl = new CtrlKPEKP_ABSENC(CtrlKPEKP.DajUchwyt(upr));
            xbl.KP_EKP_Absencje_DrukDajDane(sySlow, nrEwid, parDataOd, parDataDo, ds);

            // Index 0 is read without a check, so the loader must leave at least one row in
            // XFirmaCechy.
            ds.XFirmaCechy[0].ParOperator = upr.DajOpisUzytkownika(upr.Login);
            ds.XFirmaCechy[0].ParRok =rok; 
            ds.XFirmaCechy[0].DataOd =parDataOd;
            ds.XFirmaCechy[0].DataDo =parDataDo;
            // Any failure in the city lookup, such as a missing locality id, is swallowed, and
            // `Miasto` keeps whatever the loader put there.
            try
            {
                ds.XFirmaCechy[0].Miasto = XSlMiast.DajDaneMiejscowosci((int)ds.XFirmaCechy[0].IdMiejscowosc).NazwaMiasta;

            }
            catch
            {

            }
            var Absc = new CntrlAbsencje(upr);

            // Sorts each checked code into the "O" and/or "W" groups. The `Contains` checks keep
            // each code once per list.
            foreach (string kod in lstKodowAbsencji)
            {
                if (lstKodowPodstawowych.Contains(kod))
                {
                    bCzyP = true;
                    bCzyPodstawoweAbsencje = true;
                    if (!lstKodowPodstawowychZaznacz.Contains(kod))
                    {
                        lstKodowPodstawowychZaznacz.Add(kod);
                    }
                    if (!lstKodowPodstawowychDoRaportu.Contains(kod))
                    {
                        lstKodowPodstawowychDoRaportu.Add(kod);
                    }
                }
                if (lstKodowDodatkowych.Contains(kod))
                {
                    bCzyD = true;
                    bCzyDodatkoweAbsencje = true;
                    if (!lstKodowDodatkowychZaznacz.Contains(kod))
                    {
                        lstKodowDodatkowychZaznacz.Add(kod);
                    }
                    if (!lstKodowDodatkowychDoRaportu.Contains(kod))
                    {
                        lstKodowDodatkowychDoRaportu.Add(kod);
                    }
                }
            }

            // Every civil-law row that sticks out of the range is clipped to it, and its working
            // days and hours are recounted for the clipped span only. For example, an absence from
            // 2024-12-20 to 2025-01-10 with a range ending 2024-12-31 becomes 20–31 December. The
            // rows in `ds` are changed even for unchecked codes. Only checked codes are then
            // copied into `tCywilnoprawne`.
            global::Infra.KP.Kadry.KPEKP_ABSENC.Model.KPEKP_Absencje_Druk.DrukDataCywilnoprawneDataTable tCywilnoprawne;
            tCywilnoprawne = new global::Infra.KP.Kadry.KPEKP_ABSENC.Model.KPEKP_Absencje_Druk.DrukDataCywilnoprawneDataTable();
            foreach (global::Infra.KP.Kadry.KPEKP_ABSENC.Model.KPEKP_Absencje_Druk.DrukDataCywilnoprawneRow rowCyw in ds.DrukDataCywilnoprawne.Rows)
            {

                if (rowCyw.DataOd < parDataOd || rowCyw.DataDo > parDataDo)
                {
                    // Start and end times are bounded by the same range dates as the days.
                    rowCyw.DataOd = Math2.Max(parDataOd, rowCyw.DataOd);
                    rowCyw.DataDo = Math2.Min(parDataDo, rowCyw.DataDo);
                    rowCyw.GodzRozpocz = Math2.Max(parDataOd, rowCyw.GodzRozpocz);
                    rowCyw.GodzZakoncz = Math2.Min(parDataDo, rowCyw.GodzZakoncz);

                    

                    DniGodzRobocze dniGodz;

                    Absc.KPKalCzasRob(rowCyw.DataOd, rowCyw.DataDo, nrEwid, 
                                        rowCyw.TypUmowy, rowCyw.NrUmowy,
                                        out dniGodz);
                    
                    rowCyw.RetDniRob = dniGodz.DniRobocze;
                    rowCyw.RetGodzRob = dniGodz.GodzinyRobocze.DecimalHM;
                    
                }
                if (lstZaznaczoneKody.Contains(rowCyw.KodAbsencji))
                {
                    tCywilnoprawne.ImportRow(rowCyw);
                }
            }

            #region Dodatkowe
            // Same clip, recount and filter steps as the civil-law rows, applied to
            // DrukDataDodatkowe.
            global::Infra.KP.Kadry.KPEKP_ABSENC.Model.KPEKP_Absencje_Druk.DrukDataDodatkoweDataTable tDodatkowe;
            tDodatkowe = new global::Infra.KP.Kadry.KPEKP_ABSENC.Model.KPEKP_Absencje_Druk.DrukDataDodatkoweDataTable();
            foreach (global::Infra.KP.Kadry.KPEKP_ABSENC.Model.KPEKP_Absencje_Druk.DrukDataDodatkoweRow rowDoda in ds.DrukDataDodatkowe.Rows)
            {

                if (rowDoda.DataOd < parDataOd || rowDoda.DataDo > parDataDo)
                {

                    rowDoda.DataOd = Math2.Max(parDataOd, rowDoda.DataOd);
                    rowDoda.DataDo = Math2.Min(parDataDo, rowDoda.DataDo);
                    rowDoda.GodzRozpocz = Math2.Max(parDataOd, rowDoda.GodzRozpocz);
                    rowDoda.GodzZakoncz = Math2.Min(parDataDo, rowDoda.GodzZakoncz);

                    DniGodzRobocze dniGodz;

                    Absc.KPKalCzasRob(rowDoda.DataOd, rowDoda.DataDo, nrEwid,
                                        rowDoda.TypUmowy, rowDoda.NrUmowy,
                                        out dniGodz);

                    rowDoda.RetDniRob = dniGodz.DniRobocze;
                    rowDoda.RetGodzRob = dniGodz.GodzinyRobocze.DecimalHM;

                }
                if (lstZaznaczoneKody.Contains(rowDoda.KodAbsencji))
                {
                    tDodatkowe.ImportRow(rowDoda);
                }

            }

            #endregion

            #region Podstawowe
            // Same clip, recount and filter steps, applied to DrukDataPodstawowe.
            global::Infra.KP.Kadry.KPEKP_ABSENC.Model.KPEKP_Absencje_Druk.DrukDataPodstawoweDataTable tPodstawowe;
            tPodstawowe = new global::Infra.KP.Kadry.KPEKP_ABSENC.Model.KPEKP_Absencje_Druk.DrukDataPodstawoweDataTable();
            foreach (global::Infra.KP.Kadry.KPEKP_ABSENC.Model.KPEKP_Absencje_Druk.DrukDataPodstawoweRow rowPod in ds.DrukDataPodstawowe.Rows)
            {
                if (rowPod.DataOd < parDataOd || rowPod.DataDo > parDataDo)
                {

                    rowPod.DataOd = Math2.Max(parDataOd, rowPod.DataOd);
                    rowPod.DataDo = Math2.Min(parDataDo, rowPod.DataDo);
                    rowPod.GodzRozpocz = Math2.Max(parDataOd, rowPod.GodzRozpocz);
                    rowPod.GodzZakoncz = Math2.Min(parDataDo, rowPod.GodzZakoncz);
                    DniGodzRobocze dniGodz;

                    Absc.KPKalCzasRob(rowPod.DataOd, rowPod.DataDo, nrEwid,
                                        rowPod.TypUmowy, rowPod.NrUmowy,
                                        out dniGodz);

                    rowPod.RetDniRob = dniGodz.DniRobocze;
                    rowPod.RetGodzRob = dniGodz.GodzinyRobocze.DecimalHM;

                }
                if (lstZaznaczoneKody.Contains(rowPod.KodAbsencji))
                {
                    tPodstawowe.ImportRow(rowPod);
                }
            }

            // A subreport is shown only if its filtered table has rows. The recordset is assigned
            // only in the visible branch.
            if (tPodstawowe.Rows.Count > 0)
            {
                rep.Fields["RepPodstawowe"].Visible = true;
                rep.Fields["RepPodstawowe"].Subreport.DataSource.Recordset = tPodstawowe;
            }
            else
            {
                rep.Fields["RepPodstawowe"].Visible = false;
            }
            if (tDodatkowe.Rows.Count > 0)
            {
                rep.Fields["RepDodatkowe"].Visible = true;
                rep.Fields["RepDodatkowe"].Subreport.DataSource.Recordset = tDodatkowe;
            }
            else
            {
                rep.Fields["RepDodatkowe"].Visible = false;
            }
            if (tCywilnoprawne.Rows.Count > 0)
            {
                rep.Fields["RepCywilnoprawne"].Visible = true;
                rep.Fields["RepCywilnoprawne"].Subreport.DataSource.Recordset = tCywilnoprawne;
            }
            else
            {
                rep.Fields["RepCywilnoprawne"].Visible = false;
            }
            #endregion

            #region Limity
            // One limit table per subreport. Each row holds entitled, opening-balance, used and
            // remaining amounts for one code.
            global::Infra.KP.Kadry.KPEKP_ABSENC.Model.KPEKP_Absencje_Druk.LimityDataTable tPN = new global::Infra.KP.Kadry.KPEKP_ABSENC.Model.KPEKP_Absencje_Druk.LimityDataTable();
            global::Infra.KP.Kadry.KPEKP_ABSENC.Model.KPEKP_Absencje_Druk.LimityDataTable tPO = new global::Infra.KP.Kadry.KPEKP_ABSENC.Model.KPEKP_Absencje_Druk.LimityDataTable();
            global::Infra.KP.Kadry.KPEKP_ABSENC.Model.KPEKP_Absencje_Druk.LimityDataTable tPW = new global::Infra.KP.Kadry.KPEKP_ABSENC.Model.KPEKP_Absencje_Druk.LimityDataTable();
            global::Infra.KP.Kadry.KPEKP_ABSENC.Model.KPEKP_Absencje_Druk.LimityDataTable tDN = new global::Infra.KP.Kadry.KPEKP_ABSENC.Model.KPEKP_Absencje_Druk.LimityDataTable();
            global::Infra.KP.Kadry.KPEKP_ABSENC.Model.KPEKP_Absencje_Druk.LimityDataTable tDO = new global::Infra.KP.Kadry.KPEKP_ABSENC.Model.KPEKP_Absencje_Druk.LimityDataTable();
            global::Infra.KP.Kadry.KPEKP_ABSENC.Model.KPEKP_Absencje_Druk.LimityDataTable tDW = new global::Infra.KP.Kadry.KPEKP_ABSENC.Model.KPEKP_Absencje_Druk.LimityDataTable();
            CntrlAbsencje a = new CntrlAbsencje(upr);
            
            // "W" codes are queried in mode "P" into `tPW` and in mode "D" into `tDW`. "O" codes
            // go into `tPO` and `tDO` the same way. Any exception while reading a code's state
            // skips only that code's row.
            foreach (string s in lstKodowDodatkowychDoRaportu)
            {
                try
                {
                    var bufP = a.KPEKP_ABS_STAN(rok, s, nrEwid, "P");

                    tPW.AddLimityRow(s,
                                    bufP.LimitPrzyslugujacy.Value.PrzysDni,
                                    (decimal)bufP.LimitPrzyslugujacy.Value.PrzysGodz.DecimalHM,
                                    bufP.LimitPrzyslugujacy.Value.PrzysTel,
                                    bufP.LimitPrzyslugujacy.Value.BODni,
                                    (decimal)bufP.LimitPrzyslugujacy.Value.BOGodz.DecimalHM,
                                    (decimal)bufP.LimitWykorzystany.LimitDni,
                                    (decimal)bufP.LimitWykorzystany.LimitGodzin.DecimalHM,
                                    bufP.LimitWykorzystany.LimitDniNZ,
                                    bufP.LimitPozostaly.Value.LimitDni,
                                    bufP.LimitPozostaly.Value.LimitGodzin.DecimalHM,
                                    bufP.LimitPozostaly.Value.LimitDniNZ
                                    );

                }
                catch
                {
                }
            }
            foreach (string s in lstKodowDodatkowychZaznacz)
            {
                try
                {
                    var bufD = a.KPEKP_ABS_STAN(rok, s, nrEwid, "D");

                    tDW.AddLimityRow(s,
                                    bufD.LimitPrzyslugujacy.Value.PrzysDni,
                                    (decimal)bufD.LimitPrzyslugujacy.Value.PrzysGodz.DecimalHM,
                                    bufD.LimitPrzyslugujacy.Value.PrzysTel,
                                    bufD.LimitPrzyslugujacy.Value.BODni,
                                    (decimal)bufD.LimitPrzyslugujacy.Value.BOGodz.DecimalHM,
                                    (decimal)bufD.LimitWykorzystany.LimitDni,
                                    (decimal)bufD.LimitWykorzystany.LimitGodzin.DecimalHM,
                                    bufD.LimitWykorzystany.LimitDniNZ,
                                    bufD.LimitPozostaly.Value.LimitDni,
                                    bufD.LimitPozostaly.Value.LimitGodzin.DecimalHM,
                                    bufD.LimitPozostaly.Value.LimitDniNZ
                                    );

                }
                catch
                {
                }
            }
            foreach (string s in lstKodowPodstawowychDoRaportu)
            {
                try
                {
                    var bufP = a.KPEKP_ABS_STAN(rok, s, nrEwid, "P");

                    tPO.AddLimityRow(s,
                                    bufP.LimitPrzyslugujacy.Value.PrzysDni,
                                    (decimal)bufP.LimitPrzyslugujacy.Value.PrzysGodz.DecimalHM,
                                    bufP.LimitPrzyslugujacy.Value.PrzysTel,
                                    bufP.LimitPrzyslugujacy.Value.BODni,
                                    (decimal)bufP.LimitPrzyslugujacy.Value.BOGodz.DecimalHM,
                                    (decimal)bufP.LimitWykorzystany.LimitDni,
                                    (decimal)bufP.LimitWykorzystany.LimitGodzin.DecimalHM,
                                    bufP.LimitWykorzystany.LimitDniNZ,
                                    bufP.LimitPozostaly.Value.LimitDni,
                                    bufP.LimitPozostaly.Value.LimitGodzin.DecimalHM,
                                    bufP.LimitPozostaly.Value.LimitDniNZ
                                    );
                }
                catch
                {
                }
            }
            foreach (string s in lstKodowPodstawowychZaznacz)
            {
                try
                {
                    var bufD = a.KPEKP_ABS_STAN(rok, s, nrEwid, "D");

                    tDO.AddLimityRow(s,
                                    bufD.LimitPrzyslugujacy.Value.PrzysDni,
                                    (decimal)bufD.LimitPrzyslugujacy.Value.PrzysGodz.DecimalHM,
                                    bufD.LimitPrzyslugujacy.Value.PrzysTel,
                                    bufD.LimitPrzyslugujacy.Value.BODni,
                                    (decimal)bufD.LimitPrzyslugujacy.Value.BOGodz.DecimalHM,
                                    (decimal)bufD.LimitWykorzystany.LimitDni,
                                    (decimal)bufD.LimitWykorzystany.LimitGodzin.DecimalHM,
                                    bufD.LimitWykorzystany.LimitDniNZ,
                                    bufD.LimitPozostaly.Value.LimitDni,
                                    bufD.LimitPozostaly.Value.LimitGodzin.DecimalHM,
                                    bufD.LimitPozostaly.Value.LimitDniNZ
                                    );
                }
                catch
                {
                }
            }

            // Limit subreports need both a matching flag and rows in the related absence table:
            // the P-limits need `tPodstawowe`, the D-limits need `tDodatkowe`. For example, a
            // checked code only in "W" with absences only in DrukDataDodatkowe shows RepLimityDNag
            // and RepLimityDW and hides the other four.
            if ((bCzyPodstawoweAbsencje | bCzyDodatkoweAbsencje) && tPodstawowe.Rows.Count > 0)
            {
                rep.Fields["RepLimityPNag"].Visible = true;
                rep.Fields["RepLimityPNag"].Subreport.DataSource.Recordset = tPN;
            }
            else { rep.Fields["RepLimityPNag"].Visible = false; }
            #region "Podstawowe"
            if (bCzyPodstawoweAbsencje && tPodstawowe.Rows.Count > 0)
            {
                rep.Fields["RepLimityPO"].Visible = true;
                rep.Fields["RepLimityPO"].Subreport.DataSource.Recordset = tPO;
            }
            else { rep.Fields["RepLimityPO"].Visible = false; }
            if ((bCzyDodatkoweAbsencje) && tPodstawowe.Rows.Count > 0)
            {
                rep.Fields["RepLimityPW"].Visible = true;
                rep.Fields["RepLimityPW"].Subreport.DataSource.Recordset = tPW;
            }
            else { rep.Fields["RepLimityPW"].Visible = false; }
            #endregion
            if ((bCzyP | bCzyD) && tDodatkowe.Rows.Count > 0)
            {
                rep.Fields["RepLimityDNag"].Visible = true;
                rep.Fields["RepLimityDNag"].Subreport.DataSource.Recordset = tDN;
            }
            else { rep.Fields["RepLimityDNag"].Visible = false; }
            #region "Dodatkowe"
            if (bCzyP && tDodatkowe.Rows.Count > 0)
            {
                rep.Fields["RepLimityDO"].Visible = true;
                rep.Fields["RepLimityDO"].Subreport.DataSource.Recordset = tDO;
            }
            else { rep.Fields["RepLimityDO"].Visible = false; }
            if ((bCzyD) && tDodatkowe.Rows.Count > 0)
            {
                rep.Fields["RepLimityDW"].Visible = true;
                rep.Fields["RepLimityDW"].Subreport.DataSource.Recordset = tDW;
            }
            else { rep.Fields["RepLimityDW"].Visible = false; }
            #endregion
            #endregion

            // The main report reads the header row(s) filled above; the subreports carry the
            // detail tables.
            rep.DataSource.Recordset = ds.XFirmaCechy;

            // Counts unchecked codes. Any unchecked code makes the caption "Wybrane absencje";
            // none gives "Wszystkie absencje".
            var ilz = ds.KodyAbsNrEwid.Where(rw => !rw.Zaznacz).Count();
            rep.Fields["PoleWszystkieWybrane"].Text = ilz > 0 ? "Wybrane absencje" : "Wszystkie absencje";
            // Shows the rendered report modally over this form; closing the preview returns to the
            // settings.
            repViewer.Document = rep.Document;
            repViewer.ShowDialog(this);
        }

        /// <summary>
        /// No code is needed: the button's DialogResult of Cancel closes the modal form by itself.
        /// </summary>
        private void buttonAnuluj_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Majority toggle. If at least half are checked, all become unchecked; otherwise all
        /// become checked. With 3 of 5 checked, 6 &gt;= 5, so all are cleared. With 2 of 5, 4 &lt;
        /// 5, so all are checked. An empty table changes nothing.
        /// </summary>
        private void btnZaznacz_Click(object sender, EventArgs e)
        {
            var iZaznaczone = ds.KodyAbsNrEwid.Where(rw => rw.Zaznacz).Count();
            var iWszystkie = ds.KodyAbsNrEwid.Count;
            var zaznacz = (2 * iZaznaczone >= iWszystkie);
            foreach(var rw in ds.KodyAbsNrEwid) rw.Zaznacz = !zaznacz;

        }

        /// <summary>
        /// Accepts every value; the order of the two dates is checked only when OK is pressed.
        /// </summary>
        private void dtOkresDo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }
    }
}
