/*
 * Builds the ZUS absence and benefit report for the DRA declaration and prints it with a preview.
 * The entry method asks for the plant, the period and a sort variant in a loop. Each confirmed
 * pass gets a fresh DSExportZus in the shared ds field and calls the builder. The builder runs in
 * a progress dialog. It merges absences and payroll components into one RetAbsencje row per
 * employee, insurance title code, ZUS code and absence-chain start, then totals benefit amounts
 * per component code into RobSumySkl. The other private methods also work on ds.KPKUPiCUZUS and
 * stored contract rows, and DajDokument picks an employee's identity document.
 */
using Infra;
using Infra.Standardy;
using Infra.GarmeTor.XKP.Dziedzinowa;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Infra.KP.Dziedzinowa;
using Infra.GarmeTor;
using Infra.Bezpieczenstwo;
using System.Windows.Forms;
using Infra.Formy;
using Infra.Wydruki;
using Infra.Standardy.TreeView;

namespace Infra.KP.ExportZUS
{
    using XOkresy = Infra.GarmeTor.XOkresy;

    partial class CntrlExpZus
    {
        /// <summary>
        /// Menu entry for the report. It prefills the dialog with the start of the firm's current
        /// period and that period's first plant. The flag sent to the dialog is true when the firm
        /// has an active "XFZ" feature object in that period.
        /// </summary>
        [InfraExecutable("FENLANIX", "ZUS - Zestawienie absencji i zasiłków do DRA")]
        [InfraPerm("ZUS", "WYDRUK", "ABSENCJE")]
        public void KPEXPZUS_DRUK_RSA_Warunki()
        {
            bool podzialNaZakl = XFirmaCechy.DajObiektAktywny(CntrlXOkresy.okresFirmy.okresO, "XFZ") != null;

            var firma = XOkresy.DajXOkres(CntrlXOkresy.okresFirmy.okresO);
            var zakl = XZaklady.PierwszyZakladWOkresie(firma.okresO, "XSZ");


            var fDlg = new FrmKPEXPZUS_DRUK_Warunki(upr);
            fDlg.podzialNaZakl = podzialNaZakl;
            fDlg.DataOd = firma.dataOd;
            fDlg.Zaklad = zakl;

            fDlg.Text = "Zestawienie absencji i zasiłków do DRA";

            // The dialog reopens after each printout, so the user can run further periods. The
            // loop ends on any result other than OK.
            while (fDlg.OtworzKPEXPZUS_DRUK_Warunki(null) == DialogResult.OK)
            {
                // A new dataset is needed on every pass. The builder never clears RetAbsencje or
                // RobSumySkl and adds amounts to rows it finds there, so a reused dataset would
                // double the totals.
                ds = new DSExportZus();
                KPEXPZUS_DRUK_RSA(fDlg.Zaklad.syZak, fDlg.DataOd, fDlg.DataDo, fDlg.Wariant, null);
            }
            fDlg.Dispose();
        }

        /// <summary>
        /// Fills ds in three steps: absences clipped to the period, then payroll components merged
        /// into the same rows with their amounts, then totals per benefit code. It then warns about
        /// missing ZUS codes and prints. A parWariant of '1' sorts by name and '2' by payroll list;
        /// any other value leaves the rows unsorted.
        /// </summary>
        private void KPEXPZUS_DRUK_RSA(string parSyZak, DateTime parOkresOd, DateTime parOkresDo, char parWariant, IWin32Window oknoRodzica)
        {
            using (var dialog = new RaportPostepuDialog())
            {
                dialog.Text = "Przetwarzanie raportów";
                dialog.StylPaskaPostepu = ProgressBarStyle.Marquee;
                dialog.InformacjaPoczatkowa = "Trwa przetwarzanie, proszę czekać...";
                // Cancelling is turned off, so the whole Logika body runs to its end or fails. A
                // failure comes back as DialogResult.Abort, which is handled after ShowDialog.
                dialog.MoznaAnulowac = false;
                dialog.Logika = (reporter) =>
                {
                    // These two variables are reused by both merge steps; each loop assigns them
                    // fresh before use.
                    DSExportZus.RetAbsencjeRow rekRetAbs = null;
                    XSlSkPl rekPoz = new XSlSkPl();

                    // Clearing the table first means the loop below sees only the absences loaded
                    // for this period.
                    ds.KPAbsenc.Clear();
                    KPAbsenc.DajAbsencje_ZusPdo200_ExportZusDrukRSA21(ds, parOkresOd.Date, parOkresDo.Date);

                    foreach (DSExportZus.KPAbsencRow abs in ds.KPAbsenc)
                    {
                        // The dictionary entry for the absence code supplies kodZusP, which is
                        // part of the RetAbsencje key.
                        rekPoz = XSlSkPl.DajObiekt(abs.KodAbsencji);

                        ds.KPKUPiCUZUS.Clear();
                        // One output row is made per contract title code, so an absence covered by
                        // two contracts with different KodUbZUS gives two rows.
                        KPKUPiCUZUS.DajUmowyZaOkresDo_ExportZusRaporty411(ds, abs.NrEwid, abs.TypUmowy[0], abs.NrUmowy, abs.DCiagAbsencji);
                        foreach (DSExportZus.KPKUPiCUZUSRow rowKPKupicUZus in ds.KPKUPiCUZUS)
                        {
                            // Rows are keyed by employee, title code, ZUS code and the start date
                            // of the absence chain. Consecutive absences in one chain therefore
                            // merge into one row.
                            rekRetAbs = ds.RetAbsencje.FindByNrEwidKodUbZUSKodZusPDCiag(rowKPKupicUZus.NrEwid, rowKPKupicUZus.KodUbZUS, rekPoz.kodZusP, abs.DCiagAbsencji.Date);
                            if (rekRetAbs == null)
                            {
                                rekRetAbs = ds.RetAbsencje.NewRetAbsencjeRow();
                                rekRetAbs.NrEwid = rowKPKupicUZus.NrEwid;
                                rekRetAbs.Nazwisko = Infra.GarmeTor.XKP.XKOP.DajNazwiskoIImie1("XKP", rowKPKupicUZus.NrEwid);
                                rekRetAbs.KodUbZUS = rowKPKupicUZus.KodUbZUS;
                                rekRetAbs.KodZusP = rekPoz.kodZusP;
                                rekRetAbs.DCiag = abs.DCiagAbsencji.Date;
                                rekRetAbs.OdDnia = abs.DataOd;
                                rekRetAbs.DoDnia = abs.DataDo;
                                rekRetAbs.KodAbsencji = abs.KodAbsencji;
                                // The dates are clipped to the chosen period. For example, with a
                                // period from the 1st to the 30th and an absence from the 25th of
                                // the previous month to the 4th, the row gets the 1st to the 4th
                                // and IleDni = 3 + 1 = 4.
                                if (DateTime.Compare(parOkresOd.Date, rekRetAbs.OdDnia) > 0)
                                    rekRetAbs.OdDnia = parOkresOd.Date;
                                if (DateTime.Compare(parOkresDo.Date, rekRetAbs.DoDnia) < 0)
                                    rekRetAbs.DoDnia = parOkresDo.Date;
                                rekRetAbs.IleDni = (rekRetAbs.DoDnia - rekRetAbs.OdDnia).Days + 1;
                                ds.RetAbsencje.AddRetAbsencjeRow(rekRetAbs);
                            }
                            else
                            {
                                // In this branch an absence merges into an existing row. Only the
                                // end can move later; the start stays as first set and is then
                                // only clipped to the period.
                                bool zmienioneDaty = false;

                                if (DateTime.Compare(abs.DataDo, rekRetAbs.DoDnia) > 0)
                                {
                                    zmienioneDaty = true;
                                    rekRetAbs.DoDnia = abs.DataDo;
                                }


                                if (DateTime.Compare(parOkresOd.Date, rekRetAbs.OdDnia) > 0)
                                {
                                    zmienioneDaty = true;
                                    rekRetAbs.OdDnia = parOkresOd.Date;
                                }

                                if (DateTime.Compare(parOkresDo.Date, rekRetAbs.DoDnia) < 0)
                                {
                                    zmienioneDaty = true;
                                    rekRetAbs.DoDnia = parOkresDo.Date;
                                }

                                // IleDni is recomputed on every merge, but AcceptChanges is called
                                // only when one of the dates actually moved.
                                rekRetAbs.IleDni = (rekRetAbs.DoDnia - rekRetAbs.OdDnia).Days + 1;
                                if (zmienioneDaty)
                                    rekRetAbs.AcceptChanges();
                            }
                        }
                    }

                    // Second step: the payroll registers of the period and, for each register, its
                    // components that are tied to absences.
                    KPWyplatyRejestr.DajWyplatyZaOkres_ExportZusDrukRSA3(ds, parOkresOd.Date, parOkresDo.Date);

                    foreach (DSExportZus.KPWyplatyRejestrRow rowZusDrukRSA3 in ds.KPWyplatyRejestr)
                    {
                        // Clearing and accepting before each load leaves the table holding only
                        // the current register's components.
                        ds.KpWyplatySkladniki.Clear();
                        ds.AcceptChanges();
                        KPWyplatySkladniki.DajWierszeDlaAbsencji_ExportZusRaportRSA5(ds, rowZusDrukRSA3.OkresO, rowZusDrukRSA3.RejestrLP[0], rowZusDrukRSA3.RokObrach, rowZusDrukRSA3.McObrach, rowZusDrukRSA3.NrListy);
                        foreach (DSExportZus.KpWyplatySkladnikiRow row5 in ds.KpWyplatySkladniki)
                        {
                            // A missing absence number is only reported. Processing goes on with
                            // the next row.
                            if (row5.IsNrAbsencjiNull())
                            {
                                MessageBox.Show("Lista nr " + row5.NrListy.ToString() + " pracownik nr " + row5.NrEwid.ToString() + " składnik " + row5.KodSkPl + " pusty numer absencji"
                                    , "Popraw dane", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                continue;
                            }
                            var nrAbsencjiPierwszejAbsencji = row5.NrAbsencji;

                            rekPoz = XSlSkPl.DajObiekt(row5.KodSkPl);
                            string kodZus = rekPoz.kodZusP;

                            // A component whose description contains "KOREKTA" in any letter case
                            // is a correction and uses the correction ZUS code. A missing
                            // correction code becomes "?", which the warning after the dialog
                            // lists.
                            if (row5.OpisPzycji.ToUpper().Contains("KOREKTA"))
                            {
                                kodZus = rekPoz.kodZusPKorekta;
                                if (string.IsNullOrEmpty(kodZus)) kodZus = "?";
                            }

                            ds.KPKUPiCUZUS.Clear();
                            ds.AcceptChanges();
                            // This loads the contracts of the component's employee that fall
                            // within the period, not those tied to the absence-chain date as in
                            // the first step.
                            KPKUPiCUZUS.DajUmowyZaOkresDo_ExportZusRaporty521(ds, row5.NrEwid, row5.TypUmowy[0], row5.NrUmowy, parOkresOd.Date, parOkresDo.Date);

                            foreach (DSExportZus.KPKUPiCUZUSRow rowKPKupicUZus in ds.KPKUPiCUZUS)
                            {
                                // Absences marked as cancelled give no row at all.
                                var rekAbs = KPAbsenc.DajObiekt(rowKPKupicUZus.TypUmowy[0], rowKPKupicUZus.NrEwid, row5.NrAbsencji);
                                if (rekAbs.anulowanie.Value) continue;
                                rekRetAbs = null;
                                // Any exception from the lookup leaves rekRetAbs null, so the
                                // component is then handled as a new row.
                                try
                                {
                                    rekRetAbs = ds.RetAbsencje.FindByNrEwidKodUbZUSKodZusPDCiag(rowKPKupicUZus.NrEwid, rowKPKupicUZus.KodUbZUS, kodZus, rekAbs.dCiagAbsencji.Value.Date);
                                }
                                catch { }

                                // A ZUS code that does not parse, such as "?", gives 0. For
                                // example, "250" passes the "> 200" test below and records an
                                // amount, while "150" and "?" do not.
                                int kodZUSZInt = 0;
                                int.TryParse(kodZus, out kodZUSZInt);

                                if (rekRetAbs == null)
                                {
                                    rekRetAbs = ds.RetAbsencje.NewRetAbsencjeRow();
                                    rekRetAbs.NrEwid = rowKPKupicUZus.NrEwid;
                                    rekRetAbs.Nazwisko = Infra.GarmeTor.XKP.XKOP.DajNazwiskoIImie1("XKP", rowKPKupicUZus.NrEwid);
                                    rekRetAbs.KodUbZUS = rowKPKupicUZus.KodUbZUS;
                                    rekRetAbs.KodZusP = kodZus;
                                    rekRetAbs.DCiag = rekAbs.dCiagAbsencji.Value.Date;
                                    // The component's own absence range wins and the absence's
                                    // dates are the fallback. Unlike the first step, these dates
                                    // are not clipped to the period.
                                    rekRetAbs.OdDnia = row5.IsOkresAbsOdNull() ? rekAbs.dataOd.Value.Date : row5.OkresAbsOd.Date;
                                    rekRetAbs.DoDnia = row5.IsOkresAbsDoNull() ? rekAbs.dataDo.Value.Date : row5.OkresAbsDo.Date;
                                    // Only codes above 200 with a non-zero amount carry Kwota and
                                    // KodZasilku. The third step totals only rows with KodZasilku
                                    // set.
                                    if (kodZUSZInt > 200 && Math.Abs(row5.WartoscBilansowa) > 0.0M)
                                    {
                                        rekRetAbs.Kwota = row5.WartoscBilansowa;
                                        rekRetAbs.KodZasilku = row5.KodSkPl;
                                    }
                                    rekRetAbs.KodAbsencji = row5.KodSkPl;
                                    ds.RetAbsencje.AddRetAbsencjeRow(rekRetAbs);
                                }
                                else
                                {

                                    // On a merge the range only widens: an earlier start or a
                                    // later end from the component replaces the row's value.
                                    if (!row5.IsOkresAbsOdNull())
                                    {
                                        if (DateTime.Compare(row5.OkresAbsOd.Date, rekRetAbs.OdDnia) < 0)
                                            rekRetAbs.OdDnia = row5.OkresAbsOd.Date;
                                    }

                                    if (!row5.IsOkresAbsDoNull())
                                    {
                                        if (DateTime.Compare(row5.OkresAbsDo.Date, rekRetAbs.DoDnia) > 0)
                                            rekRetAbs.DoDnia = row5.OkresAbsDo.Date;
                                    }

                                    if (kodZUSZInt > 200 && Math.Abs(row5.WartoscBilansowa) > 0.0M)
                                    {
                                        // Amounts add up. For example, two components of 120.00
                                        // and -20.00 with the same key leave Kwota at 100.00.
                                        rekRetAbs.Kwota += row5.WartoscBilansowa;
                                        rekRetAbs.KodZasilku = row5.KodSkPl;
                                    }

                                    rekRetAbs.AcceptChanges();
                                }

                                // The register fields are overwritten by whichever register
                                // touched the row last. Variant '2' sorts on these values.
                                rekRetAbs.RejestrLP = rowZusDrukRSA3.RejestrLP;
                                rekRetAbs.RokObrach = rowZusDrukRSA3.RokObrach;
                                rekRetAbs.McObrach = rowZusDrukRSA3.McObrach;
                                rekRetAbs.NrListy = rowZusDrukRSA3.NrListy;
                                rekRetAbs.DataWyplaty = rowZusDrukRSA3.DataWyplaty;
                                rekRetAbs.IleDni = (rekRetAbs.DoDnia - rekRetAbs.OdDnia).Days + 1;
                                rekRetAbs.AcceptChanges();
                            }
                        }
                    }

                    // Third step: one RobSumySkl row per benefit component code, holding the sum
                    // of Kwota over all rows that carry that code.
                    foreach (DSExportZus.RetAbsencjeRow rowMapaBilansowa2 in ds.RetAbsencje.Rows)
                    {
                        if (rowMapaBilansowa2.KodZasilku == "") continue;
                        // For example, three rows with the same KodZasilku and amounts of 100, 50
                        // and -10 produce one summary row of 140, named with the component's short
                        // name.
                        DSExportZus.RobSumySklRow robSkl = ds.RobSumySkl.FindByKodZasilku(rowMapaBilansowa2.KodZasilku);
                        if (robSkl == null)
                        {
                            robSkl = ds.RobSumySkl.NewRobSumySklRow();
                            robSkl.KodZasilku = rowMapaBilansowa2.KodZasilku;
                            robSkl.NazwaSkl = XSlSkPl.DajNazweSkr(rowMapaBilansowa2.KodZasilku);
                            ds.RobSumySkl.AddRobSumySklRow(robSkl);
                        }
                        robSkl.Kwota += rowMapaBilansowa2.Kwota;
                        robSkl.AcceptChanges();
                    }

                    return null;
                };
                // An abort means Logika threw. The error captured by the dialog is shown, and
                // nothing is printed.
                if (dialog.ShowDialog(oknoRodzica) == DialogResult.Abort)
                {
                    OknaDialogowe.ErrorSzablon("Wystąpił błąd podczas wykonywania operacji", "Błąd", dialog.Blad);
                    return;
                }

                // These are absence codes whose rows have no ZUS code, or whose correction code
                // was missing and set to "?". Each code is listed once.
                var kodyBezKoduZus = ds.RetAbsencje.Where(abs => string.IsNullOrEmpty(abs.KodZusP) || abs.KodZusP == "?").Select(abs => abs.KodAbsencji).Distinct().ToArray();
                if (kodyBezKoduZus.Length > 0)
                {
                    MessageBox.Show("Uwaga raport RSA może nie być zaimportowany do Programu Płatnika, " +
                        "ponieważ niektóre absencje nie mają wskazanego kodu ZUS lub kodu korekty w słowniku absencji: " +
                        Environment.NewLine + String.Join(Environment.NewLine, kodyBezKoduZus), "Brak danych", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                if (ds.RetAbsencje.Rows.Count > 0)
                {
                    // The binding sources feed the print form. The detail rows come from
                    // RetAbsencje and the per-code totals from RobSumySkl.
                    BindingSource bindingSource1 = new BindingSource(ds, ds.RetAbsencje.TableName);
                    BindingSource bindingSource2 = new BindingSource(ds, ds.RobSumySkl.TableName);

                    // Variant '1' sorts by employee name. Variant '2' groups by accounting year,
                    // month and list number, then by name.
                    if (parWariant == '1')
                    {
                        bindingSource1.Sort = "Nazwisko";
                    }
                    else if (parWariant == '2')
                    {
                        bindingSource1.Sort = "RokObrach, McObrach, NrListy,Nazwisko";
                    }

                    // The header shows months without zero padding; for example, month 3 prints as
                    // "3".
                    bindingSource2.Sort = "KodZasilku";
                    (new FrmKPZUSDRA02(upr)).DrukujZPodgladem(bindingSource1, bindingSource2, parSyZak, "Za okres od " + parOkresOd.Month.ToString() + "/" + parOkresOd.Year.ToString() + " do " + parOkresDo.Month.ToString() + "/" + parOkresDo.Year.ToString(), oknoRodzica);
                }
                else
                    MessageBox.Show("Brak danych spełniających warunki dla wydruku.", " Operacja nie powiodła się", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Returns true only when the nearest stored contract that started before this row's
        /// OkresOd has a different title code, and ds.KPKUPiCUZUS holds a row for the same employee
        /// with that code. No stored contracts, no earlier one, or an earlier one with the same
        /// code all give false.
        /// </summary>
        private bool SprawdzCzyJestInnaWaznaUmowaWDataSet(DSExportZus.KPKUPiCUZUSRow rowKPKupicUZus)
        {
            bool result = false;
            DateTime okrOd = rowKPKupicUZus.OkresOd;
            String kodtytub = rowKPKupicUZus.KodUbZUS;

            //tutaj pobieramy liste umow dla danego przedzialu 
            DataRow[] wsk = Infra.KP.Dziedzinowa.KPKUPiCUZUS.DajWierszeNrEwid(rowKPKupicUZus.TypUmowy[0],
                rowKPKupicUZus.NrEwid,
                rowKPKupicUZus.NrUmowy,
                true).Select("", "OkresOd");

            var umowy = new List<Infra.KP.Dziedzinowa.KPKUPiCUZUS>();

            foreach (var item in wsk)
                umowy.Add(Infra.KP.Dziedzinowa.KPKUPiCUZUS.DataRow2KPKUPiCUZUS(item));

            int ilSpelnUmowWybranaUmowa = umowy.Count();
            if (ilSpelnUmowWybranaUmowa == 0)
                return false;

            // The walk goes from the latest start backwards, because the rows are sorted by
            // OkresOd ascending. For example, with starts on days 1, 5, 10 and 15 and this row
            // starting on day 10, days 15 and 10 are skipped and day 5 decides.
            for (int i = (ilSpelnUmowWybranaUmowa - 1); i >= 0; i--)
            {
                KPKUPiCUZUS rekZWyplat = umowy[i];
                if (!rekZWyplat.okresOd.HasValue)
                    continue;

                if (rekZWyplat.okresOd >= okrOd)
                    continue;

                if (rekZWyplat.okresOd < okrOd)
                {
                    //czy ta umowa ma ten sam kod
                    if (rekZWyplat.kodUbZUS == kodtytub)
                        return false;  //jest umowa z tym samym kodem
                    else
                    {
                        // Only this first earlier contract is checked; the method returns whatever
                        // it finds here.
                        kodtytub = rekZWyplat.kodUbZUS;

                        var rekordy = ds.KPKUPiCUZUS.Where(rek => rek.NrEwid == rowKPKupicUZus.NrEwid && rek.KodUbZUS == kodtytub).ToArray();
                        return rekordy.Length > 0; //jest umowa z innym kodem 

                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Makes sure every person on the loaded payroll lists has their basic ('P') contract in
        /// ds.KPKUPiCUZUS. With dopisujKazdaUmowe false, some superseded rows for other contract
        /// numbers are also removed. ds.KPWyplatyRejestr must already be filled, or the method
        /// throws.
        /// </summary>
        private void DopiszBrakujaceOsobyWystepujaceNaListach(bool dopisujKazdaUmowe = true)
        {
            // This list holds employee numbers treated as already present in the dataset. Removing
            // a number marks that person to have their current contract added at the end of the
            // loop body.
            List<int> birezNrEwidTabZ = new List<int>();

            //pobranie umow ubezpiecznych o wybranym okresie z bierzącego datasetu
            for (int i = ds.KPKUPiCUZUS.Count - 1; i >= 0; i--)
            {
                KPKUPiCUZUS rekZWyplat = Infra.KP.Dziedzinowa.KPKUPiCUZUS.DataRow2KPKUPiCUZUS(ds.KPKUPiCUZUS[i]);
                if (!birezNrEwidTabZ.Contains(rekZWyplat.nrEwid.Value))
                    birezNrEwidTabZ.Add(rekZWyplat.nrEwid.Value);
            }
            ds.KPKUPiCUZUS.AcceptChanges();

            DataTable wskTabela = new DataTable();

            KPWyplatyOsoby kpwo = null;
            DSExportZus.KPWyplatyRejestrRow rekRejestruWyplat;

            if (ds.KPWyplatyRejestr.Count == 0)
            {
                throw new InvalidOperationException("Brak list płac w wybranym miesiącu");
            }

            rekRejestruWyplat = ds.KPWyplatyRejestr[0];
            // The month start is taken from the first register row only and serves as the cut-off
            // for ended contracts below.
            DateTime dataOkresuPoczatkowa = new DateTime(rekRejestruWyplat.RokObrach, rekRejestruWyplat.McObrach, 1);

            foreach (DSExportZus.KPWyplatyRejestrRow rowZusDrukRSA3 in ds.KPWyplatyRejestr)
            {
                foreach (DataRow row2 in Infra.KP.Dziedzinowa.KPWyplatyOsoby.DajWiersze(rowZusDrukRSA3.OkresO, rowZusDrukRSA3.RejestrLP[0], rowZusDrukRSA3.RokObrach, rowZusDrukRSA3.McObrach, rowZusDrukRSA3.NrListy).Rows)
                {
                    kpwo = Infra.KP.Dziedzinowa.KPWyplatyOsoby.DataRow2KPWyplatyOsoby(row2);

                    // This fetches the person's basic contracts. Row 0 is used as the current
                    // contract in all branches below.
                    wskTabela = Infra.KP.Dziedzinowa.KPKUPiCUZUS.DajWierszeNrEwidUbPodstDodat(kpwo.typUmowy.Value, kpwo.nrEwid.Value, kpwo.nrUmowyWyplaty, 'P', true);

                    if (wskTabela.Rows.Count > 0) //istnieje umowa podstawowa dla tej osoby
                    {
                        // In this branch the person is re-added whenever the dataset lacks a row
                        // with the exact key of the current contract. This applies with
                        // dopisujKazdaUmowe or for registers whose RejestrLP starts with 'C'.
                        if (dopisujKazdaUmowe || rowZusDrukRSA3.RejestrLP[0] == 'C')
                        {
                            try
                            {
                                Infra.KP.Dziedzinowa.KPKUPiCUZUS rekZWyplat = Infra.KP.Dziedzinowa.KPKUPiCUZUS.DataRow2KPKUPiCUZUS(wskTabela.Rows[0]);
                                if (ds.KPKUPiCUZUS.FindByTypUmowyNrEwidNrUmowyKodUbZUSOkresOd(rekZWyplat.typUmowy.Value.ToString(), rekZWyplat.nrEwid.Value, rekZWyplat.nrUmowy, rekZWyplat.kodUbZUS, rekZWyplat.okresOd.Value) == null)
                                {
                                    if (birezNrEwidTabZ.Contains(kpwo.nrEwid.Value))
                                        birezNrEwidTabZ.Remove(kpwo.nrEwid.Value);
                                }
                            }
                            catch { }

                        }
                        else
                        {
                            KPKUPiCUZUS rekZWyplat = Infra.KP.Dziedzinowa.KPKUPiCUZUS.DataRow2KPKUPiCUZUS(wskTabela.Rows[0]);
                            // These are rows in the dataset for the same person and contract type
                            // but a different contract number, such as an older contract.
                            DSExportZus.KPKUPiCUZUSRow[] rows = ds.KPKUPiCUZUS.AsEnumerable()
                                .Where(r_ => r_.NrEwid == rekZWyplat.nrEwid.Value && r_.NrUmowy != rekZWyplat.nrUmowy && r_.TypUmowy == rekZWyplat.typUmowy.Value.ToString()).ToArray();
                            if (rows.Count() > 0 && !rows[0].IsOkresDoNull())
                            {
                                try
                                {
                                    // The older row is dropped when it ended before the month
                                    // start and the current contract is open or still runs on that
                                    // day. For example, an old contract ending on the 31st of the
                                    // previous month is removed. If the person then has no rows
                                    // left, they are marked for re-adding.
                                    if (rows[0].OkresDo < dataOkresuPoczatkowa)
                                    {
                                        if (!rekZWyplat.okresDo.HasValue || rekZWyplat.okresDo.Value >= dataOkresuPoczatkowa)
                                        {
                                            ds.KPKUPiCUZUS.RemoveKPKUPiCUZUSRow(rows[0]);
                                            ds.KPKUPiCUZUS.AcceptChanges();
                                            if (ds.KPKUPiCUZUS.AsEnumerable()
                                                .Where(r_ => r_.NrEwid == kpwo.nrEwid.Value).Count() == 0)
                                            {
                                                if (birezNrEwidTabZ.Contains(kpwo.nrEwid.Value))
                                                    birezNrEwidTabZ.Remove(kpwo.nrEwid.Value);
                                            }
                                        }
                                    }
                                }
                                catch { }

                            }
                            else
                            {
                                try
                                {
                                    if (!dopisujKazdaUmowe)
                                    {
                                        // When the current contract's row is present, another row
                                        // of the same person and type with the same OkresOd but a
                                        // different contract number is removed. This leaves one
                                        // row for that start date.
                                        rows = ds.KPKUPiCUZUS.AsEnumerable().Where(r_ => r_.OkresOd == rekZWyplat.okresOd.Value &&
                                                                        r_.NrEwid == rekZWyplat.nrEwid.Value &&
                                                                        r_.NrUmowy == rekZWyplat.nrUmowy &&
                                                                        r_.TypUmowy == rekZWyplat.typUmowy.Value.ToString()).ToArray();
                                        if (rows.Count() > 0)
                                        {
                                            rows = ds.KPKUPiCUZUS.AsEnumerable().Where(r_ => r_.OkresOd == rekZWyplat.okresOd.Value &&
                                                                            r_.NrEwid == rekZWyplat.nrEwid.Value &&
                                                                            r_.NrUmowy != rekZWyplat.nrUmowy &&
                                                                            r_.TypUmowy == rekZWyplat.typUmowy.Value.ToString()).ToArray();
                                            if (rows.Count() > 0)
                                            {
                                                ds.KPKUPiCUZUS.RemoveKPKUPiCUZUSRow(rows[0]);
                                                ds.KPKUPiCUZUS.AcceptChanges();
                                            }
                                        }
                                    }
                                }
                                catch { }

                            }

                        }


                    }

                    //przepisanie do datatset
                    if (!birezNrEwidTabZ.Contains(kpwo.nrEwid.Value)) //jak nie od przepisujemy
                    {
                        // Adding the number first means a person on several lists gets at most one
                        // new contract row.
                        birezNrEwidTabZ.Add(kpwo.nrEwid.Value);

                        //poniżej rekord umowy aktualnej na dziś (wiersz 0 tabeli)
                        wskTabela = Infra.KP.Dziedzinowa.KPKUPiCUZUS.DajWierszeNrEwidUbPodstDodat(kpwo.typUmowy.Value, kpwo.nrEwid.Value, kpwo.nrUmowyWyplaty, 'P', true);
                        if (wskTabela.Rows.Count > 0)
                        {
                            Infra.KP.Dziedzinowa.KPKUPiCUZUS rekZWyplat = Infra.KP.Dziedzinowa.KPKUPiCUZUS.DataRow2KPKUPiCUZUS(wskTabela.Rows[0]);

                            // A new row is built from the stored contract. Nullable fields are
                            // copied only when they have a value.
                            DSExportZus.KPKUPiCUZUSRow rowNew = ds.KPKUPiCUZUS.NewKPKUPiCUZUSRow();
                            rowNew.NrEwid = rekZWyplat.nrEwid.Value;
                            rowNew.TypUmowy = rekZWyplat.typUmowy.Value.ToString();
                            rowNew.NrUmowy = rekZWyplat.nrUmowy;
                            rowNew.KodUbZUS = rekZWyplat.kodUbZUS;
                            rowNew.OkresOd = rekZWyplat.okresOd.Value;


                            if (rekZWyplat.okresDo.HasValue) rowNew.OkresDo = rekZWyplat.okresDo.Value;
                            if (rekZWyplat.statusUb.HasValue) rowNew.StatusUb = rekZWyplat.statusUb.Value.ToString();
                            rowNew.KodNFZ = rekZWyplat.kodNFZ;

                            if (rekZWyplat.ubPodstDodat.HasValue) rowNew.UbPodstDodat = rekZWyplat.ubPodstDodat.Value.ToString();
                            if (rekZWyplat.ubezpieczPrzerwa.HasValue) rowNew.UbezpieczPrzerwa = rekZWyplat.ubezpieczPrzerwa.Value.ToString();
                            rowNew.KodZUSPrzerwy = rekZWyplat.kodZUSPrzerwy;
                            rowNew.KodAbsUbDodat = rekZWyplat.kodAbsUbDodat;
                            rowNew.OpisPrzyczynyUbDod = rekZWyplat.opisPrzyczynyUbDod;
                            rowNew.Oper = rekZWyplat.oper;
                            // DataCzas gets the current time rather than the value stored with the
                            // contract.
                            rowNew.DataCzas = DateTime.Now;

                            ds.KPKUPiCUZUS.AddKPKUPiCUZUSRow(rowNew);
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Returns true when a stored contract of this employee, type and number starts on or after
        /// parDataOd and before parDataDo, and has not ended before parDataOd. The check reads
        /// stored rows, not ds. For example, with a range from the 1st to the 31st, a start on the
        /// 15th counts, while a start on the 31st does not, because parDataDo is excluded.
        /// </summary>
        private bool SprawdzCzyJestInnaWaznaUmowaWDataSetDlaTegoOkresu(DSExportZus.KPKUPiCUZUSRow rowKPKupicUZus, DateTime parDataOd, DateTime parDataDo)
        {
            bool result = false;
            DateTime okrOd = parDataOd;

            DataRow[] wsk = Infra.KP.Dziedzinowa.KPKUPiCUZUS.DajWierszeNrEwid(rowKPKupicUZus.TypUmowy[0],
                rowKPKupicUZus.NrEwid,
                rowKPKupicUZus.NrUmowy,
                true).Select("", "OkresOd");

            var umowy = new List<Infra.KP.Dziedzinowa.KPKUPiCUZUS>();

            foreach (var item in wsk)
                umowy.Add(Infra.KP.Dziedzinowa.KPKUPiCUZUS.DataRow2KPKUPiCUZUS(item));

            int ilSpelnUmowWybranaUmowa = umowy.Count();



            // An empty contract list skips the loop and returns false.
            for (int i = (ilSpelnUmowWybranaUmowa - 1); i >= 0; i--)
            {
                KPKUPiCUZUS rekZWyplat = umowy[i];
                if (!rekZWyplat.okresOd.HasValue)
                    continue;


                if (rekZWyplat.okresDo.HasValue)
                {
                    if (rekZWyplat.okresDo < okrOd)
                        continue;
                }

                //czy od-do nie są w sobie zawarte
                if (rekZWyplat.okresOd < okrOd || rekZWyplat.okresOd >= parDataDo)
                    continue;

                return true;
            }

            return result;
        }

        /// <summary>
        /// Picks an identity document for the employee from the "XKP" records. The latest document
        /// of type "DO" by DataWyd is preferred; failing that, the latest document of any type is
        /// used. With no documents, type and number are empty strings.
        /// </summary>
        private XKOPDokId DajDokument(int nrewid, string syslow)
        {
            XKOPDokId wynik = new XKOPDokId();
            XKOPDokId wzor = null;

            DataTable wskTabela = null;
            wskTabela = XKOPDokId.DajWszystkoNrEwid(nrewid, "XKP");
            if (wskTabela.Rows.Count > 0)
            {
                // Rows are sorted by issue date ascending, so the last element is the latest.
                // Without a "DO" document, that latest document is kept.
                DataRow[] w = wskTabela.Select("", "DataWyd");
                //szukamy najmłodszego dokumetnu (byc moze za datą aktualnego)
                wynik = XKOPDokId.DataRow2XKOPDokId(w[w.Length - 1]);

                //Od końca szukamy dowodu, wzoryw=DO
                //i dopuszczamy tez inny
                for (int i = w.Length - 1; i >= 0; i--)
                {
                    wzor = XKOPDokId.DataRow2XKOPDokId(w[i]);
                    if (wzor.typDokum == "DO")
                    {
                        wynik = wzor;
                        break;
                    }
                }
            }
            else
            {
                wynik.typDokum = "";
                wynik.nrDokum = "";
            }

            return wynik;

        }

        /// <summary>
        /// Gives access to the shared dataset that every method in this class reads and fills.
        /// Setting it replaces the working data for later calls.
        /// </summary>
        public DSExportZus dsExportZUS
        {
            set { ds = value; }
            get { return ds; }
        }
    }
}
