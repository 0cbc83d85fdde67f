/*
 * Imports fine decisions from Excel workbooks in two ways, and each way has a load step that fills
 * a typed DataSet and a save step that writes that DataSet to the database. LoadFile reads one
 * sheet of debtors and decisions into DSImport, putting good rows in Import and bad rows in
 * NoImport. Import then writes each remaining Import row together with a new debtor, one
 * transaction per row, using one of three record families chosen by typ. LoadFileComplete reads
 * three sheets (decisions with debtors, payments, reminders) into DSImportCalosciowy and logs
 * rejected rows in Bledy; ImportCalosciowy then inserts its tables in a fixed order. Both ways
 * read day counts and decision-number settings from MDTParGlob, and the permissions object upr
 * supplies access checks, the login stamped on created rows and the database connection.
 */
using System;
using System.Linq;
using Infra.Automaty;
using C1.Win.C1FlexGrid;
using C1.Win.C1Report;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using Infra.GarmeTor;
using C1.C1Excel;
using NFK.Wyliczenia;
using System.IO;
using Infra.FrameworkExtensions.StringExtensions;

namespace Infra.Mandaty.Import
{
    /// <summary>
    /// Registered as an executable entry for the MDT module. Each instance holds only the
    /// permissions object, and the Pokaz methods hand the instance itself to the forms they open.
    /// </summary>
    [InfraExecutable("MDT", "Import decyzji z pliku Excel")]
    public class CntrlImport
    {
         /// <summary>
         /// Supplies the MDT/SLOW/IMPORT permission check, the Login written into every created
         /// row, and, through DajDostepBd, the connection and transaction that Import opens and
         /// closes for each row.
         /// </summary>
         private Uprawnienia upr;

         public CntrlImport(Uprawnienia upr)
        {
            this.upr = upr;
        }

         /// <summary>
         /// Factory that only wraps the constructor. Nothing is cached, so each call returns a
         /// separate controller bound to the given permissions.
         /// </summary>
         public static CntrlImport DajUchwyt(Uprawnienia upr)
         {
             return new CntrlImport(upr);
         }
        /// <summary>
        /// Opens the single-sheet import form modally, but only after the MDT/SLOW/IMPORT
        /// permission check passes. Without the permission the standard no-permission dialog is
        /// shown and no form is created. The using block disposes the form once ShowDialog returns.
        /// </summary>
        [InfraExecutable("MDT", "Import decyzji z pliku Excel")]
        [InfraPerm("MDT", "SLOW", "IMPORT")]
        public void PokazSlownik()
        {
            if (!upr.CzyUprawniony("MDT", "SLOW", "IMPORT")){
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }
            using (FrmImport frm = new FrmImport(this, upr)){
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Uses the same permission gate as PokazSlownik, but opens the whole-workbook form, again
        /// passing this controller and upr.
        /// </summary>
        [InfraExecutable("MDT", "Import całościowy decyzji z pliku Excel")]
        [InfraPerm("MDT", "SLOW", "IMPORT")]
        public void PokazSlownikC()
        {
            if (!upr.CzyUprawniony("MDT", "SLOW", "IMPORT")){
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }
            using (FrmImportCalosciowy frm = new FrmImportCalosciowy(this, upr)){
                frm.ShowDialog();
            }
        }

         /// <summary>
         /// Fills ds from the first three sheets of the workbook. The database is read for lookups
         /// (debtor by short name, maximum symbol, town dictionary) and is written only when a
         /// missing town is added automatically. Each rejected row goes to ds.Bledy with the sheet
         /// name and i + 1, which matches the row number shown in Excel. A missing file throws
         /// before any window appears.
         /// </summary>
         public void LoadFileComplete(string file, DSImportCalosciowy ds, bool pierwszyWierszZawieraNaglowki)
        {
            if (new FileInfo(file).Exists == false){
                throw new Exception("Plik nie sitnieje");
            }
            MDTParGlob pGlobWITD = MDTParGlob.DajObiekt("10NumWITD");
            MDTParGlob pGlobTerDec = MDTParGlob.DajObiekt("10TermPlatDec");
            MDTParGlob pGlobTerDecZagr = MDTParGlob.DajObiekt("20TermPlatZagr");
            MDTParGlob pGlobNumDec = MDTParGlob.DajObiekt("05NumDec");
            // pGlobTerPlatGITD and pGlobTerPlatSad hold day counts as text. They are parsed with
            // int.Parse each time a GITD or court deadline is derived, so a non-numeric value
            // fails that row into "Inny błąd".
            MDTParGlob pGlobTerPlatGITD = MDTParGlob.DajObiekt("30TermPlatGITD");
            MDTParGlob pGlobTerPlatSad = MDTParGlob.DajObiekt("40TermPlatSad");

            // The splash window stays open across all three sheets. The finally block below closes
            // it even when a sheet access throws, whereas AcceptChanges and the success toast run
            // only when the method completes normally.
            var frmSplash = new SplashDialog("Import danych", "Rozpoczynam import...");
            frmSplash.Show();
            try
            {
            C1XLBook book = new C1XLBook();
            book.Load(file);
            if (book.Sheets.Count > 0)
            {
                // maxSymbol is read once and then increased in memory for every row whose debtor
                // is not found. New debtors from this file therefore get consecutive symbols in
                // row order: for example, a stored maximum of 500 gives 501, then 502, and so on.
                int maxSymbol = MDTDluznicy.DajMaxSymbol();
                XLSheet sheet = book.Sheets[0];
                // Sheet 0 layout: column 0 decision number, 1 order number, 2 debtor name, 3 town,
                // 4 address, 5 postcode, 6 account, 7 N flag, 8 issue date, 9 amount, 10 remarks,
                // 11 received date, 12 payment deadline, 13–20 GITD data, 21–24 court data, 30 a
                // final T flag. Starting at 1 skips the header row when the caller says there is
                // one.
                for ( int i = pierwszyWierszZawieraNaglowki ? 1 : 0; i < sheet.Rows.Count; i ++)
                {
                    try
                    {
                        frmSplash.ChangeText(string.Format("Importuję pozycję {0} z {1}", i, sheet.Rows.Count));
                        string nazwaDluznika = "";
                        string miasto = "";
                        string adres = "";
                        string nz1 = "";
                        string nz2 = "";
                        string nz3 = "";
                        string dddul = "";
                        string kod = "";
                        string rachunek = "";
                        bool czyFizyczna = false;
                        int przelicz = -1;
                        // A row with no debtor name is skipped. It is reported only when column 0
                        // holds a decision number, so fully blank rows at the end of the sheet
                        // pass silently.
                        nazwaDluznika= sheet[i, 2].Value == null ? null : sheet[i, 2].Value.ToString();
                        if ((nazwaDluznika == null || nazwaDluznika.Trim() == "")) {
                            // brak dłużnika
                            if (sheet[i, 0].Value != null && sheet[i, 0].Value.ToString() != "")
                            {
                                ds.Bledy.AddBledyRow(sheet.Name, i + 1, "Brak nazwy dłużnika");
                            }
                            continue;
                        }
                        // The first 50 characters of the name are both the lookup key and the
                        // nzSkr stored in a new row. A null result from DajObiekt marks the debtor
                        // as new, and that is the only case in which a symbol is consumed.
                        string nzSkr = nazwaDluznika.Substring(0, Math.Min(nazwaDluznika.Length, 50));
                        MDTDluznicy dluznik = MDTDluznicy.DajObiekt(nzSkr);
                        if (dluznik == null){
                            maxSymbol++;
                        }
                        miasto = sheet[i, 3].Value == null ? "" : sheet[i, 3].Value.ToString();
                        adres = sheet[i, 4].Value == null ? "" : sheet[i, 4].Value.ToString();
                        rachunek = sheet[i, 6].Value == null ? "" : sheet[i, 6].Value.ToString();
                        kod = sheet[i, 5].Value == null ? "" : sheet[i, 5].Value.ToString();
                        // Commas are removed from the town cell before it is compared with the
                        // start of the address below, so a town typed as "Abc," still matches an
                        // address beginning "Abc".
                        miasto = miasto.Replace(",", "");
                        // Names longer than 50 characters are split at spaces into up to three
                        // parts. Each part takes whole words while its running length plus the
                        // next word stays at or below 50. For example, words of 20, 25 and 14
                        // characters give nz1 the first two (45) and nz2 the third, because 45 +
                        // 14 > 50. Any words that fit none of the three parts are dropped.
                        if (nazwaDluznika.Length <= 50)
                        {
                            nz1 = nazwaDluznika;
                        }
                        else
                        {
                            string[] txt = nazwaDluznika.Split(' ');
                            int i2;
                            for (i2 = 0; i2 < txt.Length && (nz1.Length + txt[i2].Length) <= 50; i2++)
                            {
                                nz1 += txt[i2];
                            }
                            if (i2 < txt.Length)
                            {
                                for (; i2 < txt.Length && (nz2.Length + txt[i2].Length) <= 50; i2++)
                                {
                                    nz2 += txt[i2];
                                }
                            }
                            if (i2 < txt.Length)
                            {
                                for (; i2 < txt.Length && (nz3.Length + txt[i2].Length) <= 50; i2++)
                                {
                                    nz3 += txt[i2];
                                }
                            }
                        }
                        // The address is split only when it starts with the town and is not
                        // "ZAGRANICA". The comma-separated parts are then read as town, locality
                        // and street: "Abc, Def, Xyz 7" gives adres "Def" (looked up as the town)
                        // and dddul "Xyz 7". Fewer than three parts rejects the row. Any other
                        // address is kept whole, przelicz stays -1 and dddul stays empty.
                        if (!czyFizyczna && adres.ToUpper().StartsWith(miasto.ToUpper()) && adres.ToUpper() != "ZAGRANICA")
                        {
                            var adresTemp = adres.Split(',');
                            if (adresTemp.Length <= 2){
                                ds.Bledy.AddBledyRow(sheet.Name, i + 1, "Adres dłużnika w niepoprawnym formacie");
                                continue;
                            }
                            if (!czyFizyczna)
                            {
                                adres = adresTemp[1].Trim();
                                // If the town is not found in the dictionary it is added
                                // automatically, using the postcode from the sheet. If
                                // adding it fails, an error is recorded but the row continues with
                                // przelicz still at or below zero.
                                przelicz = XSlMiast.SzukajNrMiastaDokladnie(adres);
                                if (adresTemp[1].Trim() != null && przelicz <= 0 && adres != "")
                                {
                                    bool czyIstniejeOkre;
                                    bool czyIstniejeFizyczna;
                                    try
                                    {
                                        przelicz = new CntrlXSlMiast(upr).DopiszMiastoAutomat(adres, kod.RemoveWhiteSpace().Left(6), "PL", upr.Login, out czyIstniejeOkre, out czyIstniejeFizyczna).nrMiasta;
                                    }
                                    catch (Exception)
                                    {
                                        ds.Bledy.AddBledyRow(sheet.Name, i + 1, "Adres dłużnika w niepoprawnym formacie. Problem z miejscowością");
                                    }
                                }
                            }
                            // The third comma-separated part becomes the street field, trimmed and
                            // cut with Left(30). It is set even if the town lookup or the
                            // automatic insert failed above.
                            dddul = adresTemp[2].Trim().Left(30);
                        }
                        else if (adres.ToUpper() == "ZAGRANICA")
                        {
                            miasto = "";
                            adres = "ZAGRANICA";
                        }
                        // New debtors go to MDTDluznicy with the parsed name parts and address.
                        // Known debtors go to MDTDluznicyN: their stored fields are copied from
                        // the database object, and only the column 7 flag, the sheet's postcode
                        // and the login/time come from this row. Both rows are converted back into
                        // dluznik so that symbol is available for the decision below.
                        if (dluznik == null)
                        {
                            // Column 7 equal to "N" gives "1" for both new and existing
                            // debtors, so the two tables use the same code for the same
                            // flag.
                            var newRow = ds.MDTDluznicy.AddMDTDluznicyRow(maxSymbol, rachunek, nzSkr, (sheet[i, 7].Value == null ? null : sheet[i, 7].Value.ToString().Trim()) == "N" ? "1" : "0", "", (short)przelicz, nz1, nz2, nz3, dddul, "", "", kod.RemoveWhiteSpace().Left(6), adres, "", upr.Login, DateTime.Now);
                            // NrUS is always left null. NrMiasta is nulled whenever no town number
                            // was obtained, which includes the initial -1 of przelicz.
                            newRow.SetNrUSNull();
                            if (newRow.NrMiasta <= 0)
                            {
                                newRow.SetNrMiastaNull();
                            }
                            dluznik = MDTDluznicy.DataRow2MDTDluznicy(newRow);
                        }
                        else
                        {
                            var newRow = ds.MDTDluznicyN.AddMDTDluznicyNRow((int)dluznik.symbol, dluznik.nIP, dluznik.nzSkr, (sheet[i, 7].Value == null ? null : sheet[i, 7].Value.ToString().Trim()) == "N" ? "1" : "0", "", (short)(dluznik.nrMiasta.HasValue ? dluznik.nrMiasta.Value : -1), dluznik.NamePart1, dluznik.NamePart2, dluznik.NamePart3, dluznik.ulica, dluznik.nrDomu, dluznik.nrLokalu, kod.RemoveWhiteSpace().Left(6), dluznik.poczta, dluznik.regon, upr.Login, DateTime.Now);
                            newRow.SetNrUSNull();
                            if (newRow.NrMiasta <= 0)
                            {
                                newRow.SetNrMiastaNull();
                            }
                            dluznik = MDTDluznicy.DataRow2MDTDluznicy(newRow);
                        }
                        string nrDec = sheet[i, 0].Value == null ? null : sheet[i, 0].Value.ToString().Trim();
                        if (nrDec == null || nrDec == "")
                        {
                            ds.Bledy.AddBledyRow(sheet.Name, i + 1, "Numer decyzji pusty");
                            continue;
                        }
                        // A trailing dot is cut so that "A/15." and "A/15" give the same key.
                        // Sheets 1 and 2 trim the same way before FindByNrDec, so their rows can
                        // still find this decision.
                        if (nrDec.EndsWith(".")){
                            nrDec = nrDec.Substring(0, nrDec.Length - 1);
                        }
                        // Dots are removed before parsing the order number, so "1.234" becomes
                        // 1234, and an empty cell gives 0. The issue date and amount have no null
                        // check or catch, so an empty or malformed cell fails the row with the
                        // generic error.
                        int porz = sheet[i, 1].Value == null ? 0 : int.Parse(sheet[i, 1].Value.ToString().Replace(".", ""));
                        DateTime dataWyst = DateTime.Parse(sheet[i, 8].Value.ToString());
                        decimal wartosc = decimal.Parse(sheet[i, 9].Value.ToString());
                        string uwagi = sheet[i, 10].Value == null ? "" : sheet[i, 10].Value.ToString();
                        // The optional dates in columns 11, 12, 15, 14, 19 and 20 are each parsed
                        // in their own empty catch. A malformed value therefore leaves that date
                        // null without any entry in Bledy.
                        DateTime? dataOtrz = null;
                        try
                        {
                            dataOtrz = sheet[i, 11].Value == null ? (DateTime?)null : DateTime.Parse(sheet[i, 11].Value.ToString());
                        }
                        catch
                        {
                        }
                        DateTime? terminPlat = null;
                        try
                        {
                            terminPlat = sheet[i, 12].Value == null ? (DateTime?)null : DateTime.Parse(sheet[i, 12].Value.ToString());
                        }
                        catch
                        {
                        }
                        // The GITD flag is true only when column 13, trimmed, is exactly "T". Any
                        // other text, including lower-case "t", counts as false.
                        bool czyZaskReze = (sheet[i, 13].Value == null ? null : sheet[i, 13].Value.ToString()) != null && (sheet[i, 13].Value == null ? null : sheet[i, 13].Value.ToString().Trim()) == "T";
                        DateTime? dataWyplGITD = null;
                        try
                        {
                            dataWyplGITD = sheet[i, 15].Value == null ? (DateTime?)null : DateTime.Parse(sheet[i, 15].Value.ToString());
                        }
                        catch
                        {
                        }
                        DateTime? dataRoztrGITD = null;
                        try
                        {
                            // When column 14 is empty, the GITD settlement date falls back to the
                            // date already read from column 15. This is why column 15 is read
                            // first.
                            dataRoztrGITD = sheet[i, 14].Value == null ? dataWyplGITD : DateTime.Parse(sheet[i, 14].Value.ToString());
                        }
                        catch
                        {
                        }
                        string sposobZak = sheet[i, 16].Value == null ? "" : sheet[i, 16].Value.ToString();
                        string skladRoz = "";
                        decimal? kwotaGITD = null;
                        DateTime? dataOtrzGITD = null;
                        DateTime? dataGITD = null;
                        // GITD data is read only when the flag is set. Otherwise skladRoz stays
                        // empty and every GITD amount and date stays null, even if columns 17–20
                        // hold values.
                        if (czyZaskReze)
                        {
                            if (sheet[i, 17].Value != null)
                            {
                                // The outcome labels in the sheet are mapped to the texts stored
                                // in the decision. A label matching none of the three cases leaves
                                // skladRoz empty, although the amount and dates below are still
                                // read.
                                switch (sheet[i, 17].Value.ToString().Trim())
                                {
                                    case "DEC. ZMIENIAJĄCA":
                                        skladRoz = "Uchylenie dec. w całości - nałożenie kary";
                                        break;
                                    case "UTRZYMANIE W MOCY":
                                        skladRoz = "Utrzymanie dec. w mocy";
                                        break;
                                    case "UCHYBIENIE TERMINU DO WNIESIANIA ODWOŁANIA":
                                        skladRoz = "Uchybienie terminu / niedopuszczalność odwołania";
                                        break;
                                }
                            }
                            // An empty column 18 makes the GITD amount equal to the decision
                            // amount. A malformed value is not caught and fails the whole row.
                            kwotaGITD = sheet[i, 18].Value == null ? wartosc : decimal.Parse(sheet[i, 18].Value.ToString());
                            try
                            {
                                dataOtrzGITD = sheet[i, 19].Value == null ? (DateTime?)null : DateTime.Parse(sheet[i, 19].Value.ToString());
                            }
                            catch
                            {
                            }
                            try
                            {
                                dataGITD = sheet[i, 20].Value == null ? (DateTime?)null : DateTime.Parse(sheet[i, 20].Value.ToString());
                            }
                            catch
                            {
                            }
                            // A missing GITD deadline is derived from the received date. For the
                            // first two outcomes it is that date plus the GITD day count: a
                            // received date of the 4th with tekstParam "14" gives the 18th. For
                            // the missed-deadline outcome it is the received date itself, and the
                            // GITD amount is reset to the decision amount.
                            if (dataOtrzGITD != null && dataGITD == null)
                            {
                                if (sheet[i, 17].Value != null)
                                {
                                    switch (sheet[i, 17].Value.ToString().Trim())
                                    {

                                        case "UTRZYMANIE W MOCY":
                                            dataGITD = dataOtrzGITD.Value.AddDays(int.Parse(pGlobTerPlatGITD.tekstParam));
                                            break;
                                        case "DEC. ZMIENIAJĄCA":
                                            dataGITD = dataOtrzGITD.Value.AddDays(int.Parse(pGlobTerPlatGITD.tekstParam));
                                            break;
                                        case "UCHYBIENIE TERMINU DO WNIESIANIA ODWOŁANIA":
                                            dataGITD = dataOtrzGITD.Value.AddDays(0);
                                            kwotaGITD = wartosc;
                                            break;
                                    }
                                }
                            }
                        }
                        // The court flag follows the same exact "T" rule as the GITD flag. Column
                        // 22 is parsed without a catch, so a malformed court receipt date fails
                        // the row.
                        bool ZaskS = sheet[i, 21].Value == null ? false : sheet[i, 21].Value.ToString().Trim() == "T";
                        DateTime? dataWplSad = null;
                        string sposobZakSad = "";
                        decimal? kwotaSad = null;
                        DateTime? dataSad = null;
                        if (ZaskS)
                        {
                            dataWplSad = sheet[i, 22].Value == null ? (DateTime?)null : DateTime.Parse(sheet[i, 22].Value.ToString());
                            if (sheet[i, 23].Value != null)
                            {
                                switch (sheet[i, 23].Value.ToString().Trim())
                                {
                                    case "UCHYLENIE":
                                        sposobZakSad = "Uchylenie decyzji GITD";
                                        break;
                                    case "ODDALA SKARGĘ":
                                        sposobZakSad = "Prawomocne orzecz. o oddaleniu skargi";
                                        break;
                                    case "ODRZUCENIE SKARGI":
                                    case "ODRZUCA SKARGĘ":
                                        sposobZakSad = "Odrzucenie skargi";
                                        break;

                                }
                            }
                            // For the dismissal and rejection outcomes, the court deadline is
                            // column 24 if filled, otherwise the receipt date plus the court day
                            // count. Only a dismissal also sets the court amount, taking the GITD
                            // amount when present and otherwise the decision amount. Nothing is
                            // derived when the receipt date is missing.
                            if (sposobZakSad == "Prawomocne orzecz. o oddaleniu skargi" || sposobZakSad == "Odrzucenie skargi" || sposobZakSad == "Cofnięcie skargi")
                            {
                                if (dataWplSad != null)
                                {
                                    dataSad = sheet[i, 24].Value == null ? dataWplSad.Value.AddDays(int.Parse(pGlobTerPlatSad.tekstParam)) : DateTime.Parse(sheet[i, 24].Value.ToString());
                                    if (sposobZakSad == "Prawomocne orzecz. o oddaleniu skargi")
                                    {
                                        if (kwotaGITD != null)
                                        {
                                            kwotaSad = kwotaGITD;
                                        }
                                        else
                                        {
                                            kwotaSad = wartosc;
                                        }
                                    }
                                }
                            }
                            else if (sposobZakSad == "Uchylenie decyzji GITD")
                            {
                                if (dataWplSad != null)
                                {
                                    if (kwotaGITD == null)
                                    {
                                        kwotaSad = wartosc;
                                    }
                                    else
                                    {
                                        kwotaSad = kwotaGITD;
                                    }
                                }
                            }
                            else if (sposobZakSad == "Inne")
                            {
                                if (dataWplSad != null)
                                {
                                    dataSad = sheet[i, 24].Value == null ? dataWplSad.Value.AddDays(int.Parse(pGlobTerPlatSad.tekstParam)) : DateTime.Parse(sheet[i, 24].Value.ToString());
                                }
                            }
                        }

                        // The generated AddMDTDecyzjeRow takes non-nullable values, so
                        // DateTime.MinValue and 0 stand in for missing dates and amounts here. The
                        // Set...Null calls that follow turn exactly those columns into DBNull. The
                        // issue date is passed twice, and the T test on column 30 fills the last
                        // flag before the login and timestamp.
                        var newDec = ds.MDTDecyzje.AddMDTDecyzjeRow(
                        dluznik.symbol.Value,
                        nrDec,
                        porz.ToString(),
                        dataWyst,
                        dataWyst,
                         dataOtrz == null ? DateTime.MinValue : dataOtrz.Value,
                         terminPlat == null ? DateTime.MinValue : terminPlat.Value,
                         wartosc,
                         "",
                         uwagi,
                        czyZaskReze,
                         dataWyplGITD == null ? DateTime.MinValue : dataWyplGITD.Value,
                         dataRoztrGITD == null ? DateTime.MinValue : dataRoztrGITD.Value,
                         dataGITD == null ? DateTime.MinValue : dataGITD.Value,
                         dataOtrzGITD == null ? DateTime.MinValue : dataOtrzGITD.Value,
                        skladRoz, sposobZak,
                         kwotaGITD == null ? 0 : kwotaGITD.Value,
                        ZaskS,
                         dataWplSad == null ? DateTime.MinValue : dataWplSad.Value,
                         dataSad == null ? DateTime.MinValue : dataSad.Value,
                         sposobZakSad,
                        kwotaSad == null ? 0 : kwotaSad.Value, false, false, DateTime.MinValue, DateTime.MinValue, "", 0, false, 0, DateTime.MinValue, "", "", (sheet[i, 30].Value == null ? null : sheet[i, 30].Value.ToString()) != null && (sheet[i, 30].Value == null ? null : sheet[i, 30].Value.ToString().Trim()) == "T", upr.Login, DateTime.Now);
                        // Each Set...Null call here must match the placeholder passed above.
                        // Without it, DateTime.MinValue or 0 would be stored as a real value.
                        if (dataOtrz == null)
                        {
                            newDec.SetDataOtrzymaniaNull();
                        }
                        if (terminPlat == null)
                        {
                            newDec.SetTerminPlatnosciNull();
                        }
                        if (dataWyplGITD == null)
                        {
                            newDec.SetDataWplGITDNull();
                        }
                        if (dataRoztrGITD == null)
                        {
                            newDec.SetDataRozstGITDNull();
                        }
                        if (dataGITD == null)
                        {
                            newDec.SetDataGITDNull();
                        }
                        if (dataOtrzGITD == null)
                        {
                            newDec.SetDataOtrzGITDNull();
                        }
                        if (kwotaGITD == null)
                        {
                            newDec.SetKwotaGITDNull();
                        }
                        if (dataWplSad == null)
                        {
                            newDec.SetDataRozstSadNull();
                        }
                        if (dataSad == null)
                        {
                            newDec.SetDataSadNull();
                        }
                        if (kwotaSad == null)
                        {
                            newDec.SetKwotaSadNull();
                        }
                        // Instalment and enforcement-title fields are never filled by this import,
                        // so they are always nulled.
                        newDec.SetDataRozstRatyNull();
                        newDec.SetDataWplywuRatyNull();
                        newDec.SetKwotaRatyNull();
                        newDec.SetKwotaTytulNull();
                        newDec.SetDataTytulNull();
                    }
                    catch (Exception)
                    {
                        // Any exception inside the row, typically a parse failure or a null cell
                        // dereferenced, records one generic error for the row and moves on. Rows
                        // already added to the debtor tables earlier in the same iteration stay in
                        // ds.
                        ds.Bledy.AddBledyRow(sheet.Name, i + 1, "Inny błąd");
                    }
                }
                // Sheets 1 and 2 are read without checking how many sheets the workbook has. If
                // there are fewer than three, an exception is raised after sheet 0 has been
                // processed. It is not caught here, but the splash window is still closed.
                sheet = book.Sheets[1];
                // Sheet 1 holds payments: column 0 decision number, columns 1–8 amounts (capital,
                // two kinds of interest, four kinds of cost, a fee) and column 9 payment date. An
                // empty decision number is reported only when column 1 has an amount.
                for (int i = pierwszyWierszZawieraNaglowki ? 1 : 0; i < sheet.Rows.Count; i++)
                {
                    try
                    {
                        string nrDec = sheet[i, 0].Value == null ? null : sheet[i, 0].Value.ToString().Trim();
                        if (nrDec == null || nrDec.Trim() == "")
                        {
                            if (sheet[i, 1].Value != null && sheet[i, 1].Value.ToString() != "")
                            {
                                ds.Bledy.AddBledyRow(sheet.Name, i + 1, "Numer decyzji pusty");
                            }
                            continue;
                        }
                        if (nrDec.EndsWith("."))
                        {
                            nrDec = nrDec.Substring(0, nrDec.Length - 1);
                        }
                        // FindByNrDec searches only the decisions loaded from sheet 0 in this run,
                        // not the database. Payments for decisions rejected above, or for
                        // decisions that exist only in the database, are therefore reported.
                        if (ds.MDTDecyzje.FindByNrDec(nrDec) == null)
                        {
                            ds.Bledy.AddBledyRow(sheet.Name, i + 1, "Brak decyzji o tym numerze w pliku importu lub decyzja niepoprawnie zaimportowana");
                            continue;
                        }
                        decimal kwWplKap = sheet[i, 1].Value == null ? 0 : decimal.Parse(sheet[i, 1].Value.ToString());
                        decimal kwWplOdsUst = sheet[i, 2].Value == null ? 0 : decimal.Parse(sheet[i, 2].Value.ToString());
                        decimal kwWplOdsOpl = sheet[i, 3].Value == null ? 0 : decimal.Parse(sheet[i, 3].Value.ToString());
                        decimal kwWplKosztUpo = sheet[i, 4].Value == null ? 0 : decimal.Parse(sheet[i, 4].Value.ToString());
                        decimal kwWplKosztEgz = sheet[i, 5].Value == null ? 0 : decimal.Parse(sheet[i, 5].Value.ToString());
                        decimal kwWplKosztTyt = sheet[i, 6].Value == null ? 0 : decimal.Parse(sheet[i, 6].Value.ToString());
                        decimal kwWplKosztTytPRZ = sheet[i, 7].Value == null ? 0 : decimal.Parse(sheet[i, 7].Value.ToString());
                        decimal kwWplOplMan = sheet[i, 8].Value == null ? 0 : decimal.Parse(sheet[i, 8].Value.ToString());
                        // A missing payment date is replaced by a fixed default date instead of
                        // rejecting the row. Empty amount cells count as 0.
                        DateTime dataWplaty = sheet[i, 9].Value == null ? new DateTime(2018, 3, 31) : DateTime.Parse(sheet[i, 9].Value.ToString());
                        // Rows with zero capital are rejected even when their interest or cost
                        // columns are filled, so no payment or detail row is created for them.
                        if (kwWplKap == 0)
                        {
                            ds.Bledy.AddBledyRow(sheet.Name, i + 1, "Kwota wpłaty równa zero");
                            continue;
                        }
                        // określenie, do której wpłaty przypisać wiersze importu
                        int nrWpl = 1;
                        // The payment number continues after the highest NrKol already loaded for
                        // this decision. For example, earlier rows numbered 1 and 2 give 3, and
                        // the first payment of a decision gets 1.
                        for (int k = 0; k < ds.MDTWplaty.Rows.Count; k++)
                        {
                            if (ds.MDTWplaty[k].NrDec == nrDec && ds.MDTWplaty[k].NrKol >= nrWpl)
                            {
                                nrWpl = ds.MDTWplaty[k].NrKol + 1;
                            }
                        }
                        // The payment row stores three sums. For example, capital 100 with
                        // interest 5 and 2 gives 107 paid, the four cost columns are added into
                        // one cost figure, and the fee is stored apart.
                        ds.MDTWplaty.AddMDTWplatyRow(nrDec, nrWpl, kwWplKap + kwWplOdsUst + kwWplOdsOpl, dataWplaty, kwWplKosztUpo + kwWplKosztEgz + kwWplKosztTyt + kwWplKosztTytPRZ, kwWplOplMan, "D", upr.Login, DateTime.Now);
                        // Each positive component also gets a detail row, coded G for capital, O
                        // for the first interest and U for the second. The O amount is passed in a
                        // different argument position from the other two. wyliczNrWplSzcz is
                        // called before each Add, so the details of one payment are numbered 0, 1,
                        // 2 in that order.
                        if (kwWplKap > 0)
                        {
                            var newRowF = ds.MDTWplatySzczegoly.AddMDTWplatySzczegolyRow(nrDec, nrWpl, wyliczNrWplSzcz(ds, nrDec, nrWpl), 0, "", "G", kwWplKap, dataWplaty, "", 0, 0, dataWplaty, dataWplaty, 0, upr.Login, DateTime.Now);
                            newRowF.SetNrRatyNull();
                            newRowF.SetNrUpomnieniaNull();
                        }
                        if (kwWplOdsUst > 0)
                        {
                            var newRowF = ds.MDTWplatySzczegoly.AddMDTWplatySzczegolyRow(nrDec, nrWpl, wyliczNrWplSzcz(ds, nrDec, nrWpl), 0, "", "O", 0, dataWplaty, "", 0, 0, dataWplaty, dataWplaty, kwWplOdsUst, upr.Login, DateTime.Now);
                            newRowF.SetNrRatyNull();
                            newRowF.SetNrUpomnieniaNull();
                        }
                        if (kwWplOdsOpl > 0)
                        {
                            var newRowF = ds.MDTWplatySzczegoly.AddMDTWplatySzczegolyRow(nrDec, nrWpl, wyliczNrWplSzcz(ds, nrDec, nrWpl), 0, "", "U", kwWplOdsOpl, dataWplaty, "", 0, 0, dataWplaty, dataWplaty, 0, upr.Login, DateTime.Now);
                            newRowF.SetNrRatyNull();
                            newRowF.SetNrUpomnieniaNull();
                        }
                    }
                    catch
                    {
                        ds.Bledy.AddBledyRow(sheet.Name, i + 1, "Inny błąd");
                    }
                }
                // Sheet 2 holds reminders: column 0 decision number, 1 reminder number, 2 amount,
                // 3 reminder date (a fixed default when empty), 4 sent or received date and 5
                // payment date. Unlike sheet 1, every row with an empty decision number is
                // reported, blank rows included.
                sheet = book.Sheets[2];
                for (int i = pierwszyWierszZawieraNaglowki ? 1 : 0; i < sheet.Rows.Count; i++)
                {
                    try
                    {
                        string nrDec = sheet[i, 0].Value == null ? null : sheet[i, 0].Value.ToString().Trim();
                        if (nrDec == null || nrDec.Trim() == "")
                        {
                            ds.Bledy.AddBledyRow(sheet.Name, i + 1, "Numer decyzji pusty");

                            continue;
                        }
                        if (nrDec.EndsWith("."))
                        {
                            nrDec = nrDec.Substring(0, nrDec.Length - 1);
                        }
                        if (ds.MDTDecyzje.FindByNrDec(nrDec) == null)
                        {
                            ds.Bledy.AddBledyRow(sheet.Name, i + 1, "Brak decyzji o tym numerze w pliku importu lub decyzja niepoprawnie zaimportowana");
                            continue;
                        }
                        string nrUpo = sheet[i, 1].Value == null ? null : sheet[i, 1].Value.ToString();
                        decimal wartosc = sheet[i, 2].Value == null ? 0 : decimal.Parse(sheet[i, 2].Value.ToString());
                        DateTime dataUpo = sheet[i, 3].Value == null ? new DateTime(2018, 3, 31) : DateTime.Parse(sheet[i, 3].Value.ToString());
                        DateTime? dataWyslania = sheet[i, 4].Value == null ? default(DateTime?) : DateTime.Parse(sheet[i, 4].Value.ToString());
                        DateTime? dataWplaty = sheet[i, 5].Value == null ? default(DateTime?) : DateTime.Parse(sheet[i, 5].Value.ToString());
                        // An exception while adding the reminder row is swallowed here. Such a row
                        // is neither stored nor listed in Bledy, whereas parse failures above
                        // still reach the outer catch.
                        try
                        {
                            var newRowUpo = ds.MDTUpomnienia.AddMDTUpomnieniaRow(nrUpo, dataUpo, dataWyslania.HasValue ? dataWyslania.Value : DateTime.MinValue, dataWplaty.HasValue ? dataWplaty.Value : DateTime.MinValue, nrDec, wartosc, true, upr.Login, DateTime.Now);
                            if (!dataWyslania.HasValue)
                            {
                                newRowUpo.SetDataOtrzNull();
                            }
                            if (!dataWplaty.HasValue)
                            {
                                newRowUpo.SetDataPlatNull();
                            }
                        }
                        catch
                        {
                        }

                    }
                    catch
                    {
                        ds.Bledy.AddBledyRow(sheet.Name, i + 1, "Inny błąd");
                    }
                }
            }
            }
            finally
            {
                frmSplash.Close();
            }
            // Marks every loaded row as Unchanged. ImportCalosciowy reads the tables by position
            // and does not look at row state, so it still sees all of them.
            ds.AcceptChanges();
            InfraToastNotifier.Sukces("Zakończono wczytywanie pliku", "");
        }

         /// <summary>
         /// Returns the next detail number within one payment of one decision. It scans all detail
         /// rows and takes one more than the highest matching NrWplatyKol, so it returns 0 when
         /// none exist yet and 2 after details 0 and 1.
         /// </summary>
         int wyliczNrWplSzcz(DSImportCalosciowy ds, string nrDec, int nrWpl)
        {
            int nrWplSzcz = 0;
            for (int i = 0; i < ds.MDTWplatySzczegoly.Rows.Count; i++)
            {
                if (ds.MDTWplatySzczegoly[i].NrDec == nrDec && ds.MDTWplatySzczegoly[i].NrWplaty == nrWpl && ds.MDTWplatySzczegoly[i].NrWplatyKol >= nrWplSzcz)
                {
                    nrWplSzcz = ds.MDTWplatySzczegoly[i].NrWplatyKol + 1;
                }
            }
            return nrWplSzcz;
        }
        /// <summary>
        /// Writes the tables loaded by LoadFileComplete in a fixed order: debtors first, so a
        /// decision's debtor symbol is inserted before the decision, then decisions, reminders,
        /// payments and payment details. Each row has its own try, so one failure sets bledy and
        /// the loop carries on. No transaction is opened here, so rows written before a failure
        /// remain. owner is not used.
        /// </summary>
        public void ImportCalosciowy(DSImportCalosciowy ds, System.Windows.Forms.IWin32Window owner, bool naprawa=false)
        {
            bool bledy = false;
            // Repair mode touches only debtors that already exist. For each MDTDluznicyN row whose
            // symbol is found, it copies kod and rodzPlat onto the stored record and saves it,
            // then returns without writing anything else.
            if (naprawa) {
                for (int i = 0; i < ds.MDTDluznicyN.Count; i++)
                {
                    MDTDluznicy d = MDTDluznicy.DataRow2MDTDluznicy(ds.MDTDluznicyN[i]);
                    try
                    {
                        if (MDTDluznicy.CzyIstnieje(d.symbol.Value))
                        {
                            MDTDluznicy e = MDTDluznicy.DajObiekt(d.symbol.Value);
                            e.kod = d.kod;
                            e.rodzPlat = d.rodzPlat;
                            e.Modyfikuj();
                        }
                    }
                    catch (Exception)
                    {
                        bledy = true;
                    }
                }
                InfraToastNotifier.Informacja("Zakończono poprawianie dłużników " + (bledy ? "z błędami" : "bez błędów"), "");
                return;
            }
            for (int i = 0; i < ds.MDTDluznicy.Count; i++)
            {
                MDTDluznicy d = MDTDluznicy.DataRow2MDTDluznicy(ds.MDTDluznicy[i]);
                try
                {
                    // In every table, rows for which CzyIstnieje reports true are skipped and not
                    // updated. The key passed differs per table: symbol, decision number, reminder
                    // number, decision with payment number, and those two with the detail number.
                    if (!MDTDluznicy.CzyIstnieje(d.symbol.Value))
                    {
                        d.Dopisz();
                    }
                }
                catch (Exception)
                {
                    bledy = true;
                }
            }
            for (int i = 0; i < ds.MDTDecyzje.Count; i++)
            {
                MDTDecyzje d = MDTDecyzje.DataRow2MDTDecyzje(ds.MDTDecyzje[i]);
                try
                {
                    if (!MDTDecyzje.CzyIstnieje(d.nrDec))
                    {
                        d.Dopisz();
                    }
                }
                catch (Exception)
                {
                    bledy = true;
                }
            }
            for (int i = 0; i < ds.MDTUpomnienia.Count; i++)
            {
                MDTUpomnienia d = MDTUpomnienia.DataRow2MDTUpomnienia(ds.MDTUpomnienia[i]);
                try
                {
                    if (!MDTUpomnienia.CzyIstnieje(d.nrUpomnienia))
                    {
                        d.Dopisz();
                    }
                }
                catch (Exception)
                {
                    bledy = true;
                }
            }
            for (int i = 0; i < ds.MDTWplaty.Count; i++)
            {
                MDTWplaty d = MDTWplaty.DataRow2MDTWplaty(ds.MDTWplaty[i]);
                try
                {
                    if (!MDTWplaty.CzyIstnieje(d.nrDec, d.nrKol))
                    {
                        d.Dopisz();
                    }
                }
                catch (Exception)
                {
                    bledy = true;
                }
            }
            for (int i = 0; i < ds.MDTWplatySzczegoly.Count; i++)
            {
                MDTWplatySzczegoly d = MDTWplatySzczegoly.DataRow2MDTWplatySzczegoly(ds.MDTWplatySzczegoly[i]);
                try
                {
                    if (!MDTWplatySzczegoly.CzyIstnieje(d.nrDec, d.nrWplaty, d.nrWplatyKol))
                    {
                        d.Dopisz();
                    }
                }
                catch (Exception)
                {
                    bledy = true;
                }
            }
            // A single warning covers all failures without naming them. The success toast appears
            // only when every attempted insert succeeded.
            if (bledy)
            {
                InfraToastNotifier.Ostrzezenie("Nie wszystkie pozycje udało się zapisać", "");
                return;
            }
            InfraToastNotifier.Sukces("Decyzje zapisane", "");
        }

        	/// <summary>
        	/// Fills ds.Import from the first sheet, or fills ds.NoImport with the error message
        	/// for rows that fail. The database is only read here, for debtor lookups. Unlike
        	/// LoadFileComplete, there is no finally, so an exception outside the row loop, such as
        	/// a missing or unreadable file, leaves the splash handling to the caller's failure
        	/// path.
        	/// </summary>
        	public void LoadFile(string file, DSImport ds, bool pierwszyWierszZawieraNaglowki, int zagranica) // 0 - W + Z, 1 - W, 2 - Z
            {
			            if (new FileInfo(file).Exists == false){
                throw new Exception("Plik nie sitnieje");
            }
            MDTParGlob pGlobWITD = MDTParGlob.DajObiekt("10NumWITD");
            MDTParGlob pGlobTerDec = MDTParGlob.DajObiekt("10TermPlatDec");
            MDTParGlob pGlobTerDecZagr = MDTParGlob.DajObiekt("20TermPlatZagr");
            MDTParGlob pGlobNumDec = MDTParGlob.DajObiekt("05NumDec");
				
            var frmSplash = new SplashDialog("Import danych", "Rozpoczynam import...");
            frmSplash.Show();
            // index records the last step reached inside a row. When the row fails, it goes into
            // the NoImport message and locates which column or parsing step threw.
            int index = 0;
            C1XLBook book = new C1XLBook();
            book.Load(file);
            if (book.Sheets.Count > 0)
            {
                XLSheet sheet = book.Sheets[0];
                for (int i = pierwszyWierszZawieraNaglowki ? 1 : 0; i < sheet.Rows.Count; i++)
                {
                    frmSplash.ChangeText(string.Format("Importuję pozycję {0} z {1}", i, sheet.Rows.Count));
                    string dluznik = "";
                    string nzskr = "";
                    string nip = "";
                    string miasto = "";
                    string kodpoczt = "";
                    string rachunek = "";
                    string nrDec = "";
                    string dataDec = "";
                    string dataOtrzymania = "";
                    string kwota = "";
                    string nrRachunku = "";
                    string zarzadca = "";
                    try
                    {
                        index = 1;
                        // Mode 2 treats every row as foreign from the start. Modes 0 and 1 can
                        // still switch a row to foreign below when its address is not parsed.
                        bool ominMiasto = zagranica == 2;
                        // Columns 0–7 (name, short name, NIP, address, postcode, decision number,
                        // date, amount) are required. ToString on an empty cell throws, and the
                        // row then goes to NoImport. Column 8, the received date, is optional and
                        // is read in its own catch.
                        dluznik = sheet[i, 0].Value.ToString();
                        index = 2;
                        nzskr = sheet[i, 1].Value.ToString();
                        index = 3;
                        nip = sheet[i, 2].Value.ToString();
                        index = 4;
                        miasto = sheet[i, 3].Value.ToString();
                        index = 5;
                        kodpoczt = sheet[i, 4].Value.ToString();
                        index = 6;
                        nrDec = sheet[i, 5].Value.ToString();
                        index = 7;
                        dataDec = sheet[i, 6].Value.ToString();
                        index = 8;
                        kwota = sheet[i, 7].Value.ToString();
                        try
                        {
                            index = 9;
                            dataOtrzymania = sheet[i, 8].Value.ToString();
                        }
                        catch { }
                        if (nip == null)
                            nip = "";
                        if (nzskr == null)
                            nzskr = "";
                        string nz1 = "";
                        string nz2 = "";
                        string nz3 = "";
                        string nazwa = "";
                        string miasto2 = "";
                        string miasto3 = "";
                        string nrMieszk = "";
                        string ulica = "";
                        index = 10;
                        var d = dluznik.Substring(0, Math.Min(dluznik.Length, 50));
                        index = 11;
                        // Name splitting and address parsing happen only for debtors not found by
                        // their first 50 characters. For a known debtor the name parts, town,
                        // street and numbers stay empty, and the postcode from column 4 is kept.
                        if (MDTDluznicy.DajObiekt(d) == null)
                        {
                            if (dluznik.Length <= 50)
                            {
                                nz1 = dluznik;
                            }
                            else
                            {
                                index = 12;
                                var fields = dluznik.Split(' ');
                                int i2 = 0;
                                index = 13;
                                // Splits the name into up to three 50-character parts with the
                                // same rule as LoadFileComplete. Here the word is appended in the
                                // loop's increment clause, so the body only records the step.
                                for (; i2 < fields.Length && (nz1.Length + fields[i2].Length) <= 50; nz1 += fields[i2], i2++)
                                {
                                    index = 14;

                                }
                                if (i2 < fields.Length)
                                {
                                    index = 15;
                                    for (; i2 < fields.Length && (nz2.Length + fields[i2].Length) <= 50; nz2 += fields[i2], i2++)
                                    {
                                        index = 16;
                                    }
                                }
                                if (i2 < fields.Length)
                                {
                                    index = 17;
                                    for (; i2 < fields.Length && (nz3.Length + fields[i2].Length) <= 50; nz3 += fields[i2], i2++)
                                    { }
                                }
                            }
                            index = 18;
                            if (miasto.Length > 0 && zagranica != 2)
                            {
                                index = 19;
                                // && binds tighter than ||. Mode 1 therefore always parses the
                                // address, while mode 0 parses it only when the text contains a
                                // lower-case letter (ToUpper changes it). Any other non-empty
                                // address in mode 0 is treated as foreign.
                                if (miasto.ToUpper() != miasto && zagranica == 0 || zagranica == 1)
                                {
                                    index = 20;
                                    // The expected format is "postcode town, street
                                    // number[/unit]"; without a leading digit it is "town, street
                                    // number[/unit]". Whatever follows the slash is stored in
                                    // nrRachunku, and it later goes into the row's flat field.
                                    if (char.IsDigit(miasto[0]))
                                    {
                                        index = 21;
                                        // Example: "12-345 Abc, ul. Xyz 7/2" gives postcode
                                        // "12-345" (before the first space), town "Abc" (up to the
                                        // comma), number "7" with "2" after the slash, and street
                                        // "Xyz" (between the comma and the last space, with "ul."
                                        // removed). A missing comma or space makes a Substring
                                        // call throw, and the row goes to NoImport.
                                        int pos = miasto.IndexOf(' ');
                                        index = 22;
                                        kodpoczt = miasto.Substring(0, pos);
                                        index = 23;
                                        miasto2 = miasto.Substring(pos + 1, miasto.IndexOf(',') - (pos + 1));
                                        index = 24;
                                        miasto.Substring(miasto.IndexOf(',') + 1);
                                        index = 25;
                                        string nr = miasto.Substring(miasto.LastIndexOf(' ') + 1);
                                        index = 26;
                                        if (nr.IndexOf('/') >= 0)
                                        {
                                            index = 27;
                                            nrMieszk = nr.Substring(0, nr.IndexOf('/'));
                                            index = 38;
                                            nrRachunku = nr.Substring(nr.IndexOf('/') + 1);
                                        }
                                        else
                                        {
                                            nrMieszk = nr;
                                        }
                                        index = 29;
                                        if (ulica == "")
                                        {
                                            ulica = miasto.Substring(miasto.IndexOf(',') + 1, miasto.LastIndexOf(' ') - (miasto.IndexOf(',') + 1)).Replace("ul.", "").Trim();
                                        }

                                    }
                                    else
                                    {
                                        index = 30;
                                        // Without a postcode the town runs up to the first comma.
                                        // "Abc, ul. Xyz 7" gives town "Abc", number "7" and street
                                        // "Xyz". The postcode keeps the value read from column 4.
                                        miasto2 = miasto.Substring(0, miasto.IndexOf(','));
                                        index = 31;
                                        miasto.Substring(miasto.IndexOf(',') + 1).Trim();
                                        index = 32;
                                        string nr = miasto.Substring(miasto.LastIndexOf(' ') + 1);
                                        index = 33;
                                        if (nr.IndexOf('/') >= 0)
                                        {
                                            index = 34;
                                            nrMieszk = nr.Substring(0, nr.IndexOf('/'));
                                            index = 35;
                                            nrRachunku = nr.Substring(nr.IndexOf('/') + 1);
                                        }
                                        else
                                        {
                                            nrMieszk = nr;
                                        }
                                        index = 36;
                                        ulica = miasto.Substring(miasto.IndexOf(',') + 1, miasto.LastIndexOf(' ') - (miasto.IndexOf(',') + 1)).Replace("ul.", "").Trim();
                                    }
                                }
                                else
                                    ominMiasto = true;
                            }
                        }
                        var decyzja = new MDTDecyzje();
                        index = 37;
                        // When the 05NumDec parameter is the text "True", everything up to and
                        // including the first occurrence of the 10NumWITD text is cut from the
                        // number. With prefix "ABC/", "X ABC/15" becomes "15", and a number
                        // without the prefix is kept as it is.
                        if (pGlobNumDec.tekstParam == bool.TrueString)
                        {
                            index = 38;
                            decyzja.nrDec = nrDec.IndexOf(pGlobWITD.tekstParam) < 0 ? nrDec : nrDec.Substring(nrDec.IndexOf(pGlobWITD.tekstParam) + pGlobWITD.tekstParam.Length);
                        }
                        else
                            decyzja.nrDec = nrDec;
                        try
                        {
                            index = 39;
                            // Dates are tried as text first. If that fails, the cell is read as an
                            // OLE Automation serial day count, which is how Excel can store dates.
                            // The string is then rewritten from the parsed date so that Import can
                            // later parse it with DateTime.Parse.
                            decyzja.dataWystawienia = DateTime.Parse(dataDec);
                        }
                        catch
                        {
                            index = 40;
                            decyzja.dataWystawienia = DateTime.FromOADate(double.Parse(dataDec));
                            index = 41;
                            dataDec = decyzja.dataWystawienia.ToString();
                        }
                        decyzja.dataWprowadzenia = DateTime.Today;
                        if (dataOtrzymania != null && dataOtrzymania != "")
                        {
                            try
                            {
                                index = 42;
                                decyzja.dataOtrzymania = DateTime.Parse(dataOtrzymania);
                            }
                            catch
                            {
                                index = 43;
                                decyzja.dataOtrzymania = DateTime.FromOADate(double.Parse(dataOtrzymania));
                                index = 44;
                                dataOtrzymania = decyzja.dataOtrzymania.ToString();
                            }
                            // The payment deadline is the received date plus the domestic or
                            // foreign day count. For example, a received date of the 2nd with
                            // tekstParam "14" gives the 16th. Without a received date no deadline
                            // is set.
                            if (!ominMiasto)
                            {
                                index = 45;
                                decyzja.terminPlatnosci = decyzja.dataOtrzymania.Value.AddDays(int.Parse(pGlobTerDec.tekstParam));
                            }
                            else
                            {
                                index = 46;
                                decyzja.terminPlatnosci = decyzja.dataOtrzymania.Value.AddDays(int.Parse(pGlobTerDecZagr.tekstParam));
                            }
                        }
                        index = 47;
                        // The amount must parse as decimal here. Import parses the same string
                        // again from the Import row.
                        decyzja.kwotaDecyzji =decimal.Parse(kwota);
                        index = 48;
                        decyzja.nrKonta = rachunek;
                        index = 49;
                        // Foreign rows store the literal "ZAGRANICA" as the town, which Import
                        // uses to skip the town dictionary and choose the foreign deadline.
                        // Street, house number and flat are cut to 30, 10 and 10 characters to fit
                        // the row. rachunek and zarzadca are never assigned in this method, so
                        // empty strings are stored.
                        ds.Import.AddImportRow(i, nzskr, nz1, nz2, nz3, kodpoczt, ominMiasto ? "ZAGRANICA" : miasto2, ulica.Substring(0,Math.Min(ulica.Length,30)), nrMieszk.Substring(0, Math.Min(nrMieszk.Length, 10)), nrRachunku.Substring(0, Math.Min(nrRachunku.Length, 10)), nip, decyzja.nrDec, dataDec, dataOtrzymania, kwota, rachunek, zarzadca);
                    }
                    catch (Exception ex)
                    {
                        // The raw column values are kept together with the step index and the
                        // exception message, so the user can see which input and which step
                        // failed.
                        ds.NoImport.AddNoImportRow(i, dluznik, nzskr, nip, nrDec, dataDec, dataOtrzymania, kwota, rachunek, string.Format("Linia {0}: {1}", index, ex.Message));
                    }
                }
            }
            frmSplash.Close();
            InfraToastNotifier.Informacja(string.Format("Wczytano: {0}\n Nie wczytano {1}", ds.Import.Count, ds.NoImport.Count), "");
        }


        /// <summary>
        /// Writes each row of ds.Import with a new debtor and a decision. typ chooses the record
        /// family: 0 uses the WITD types, 1 uses MDTDluznicy/MDTDecyzje, and 2 uses
        /// DebtDecisionRecord with either MDTDluznicy or DebtorRecord plus a road-manager lookup.
        /// odsetkowe sets the interest flag on every decision. owner is not used.
        /// </summary>
        public void Import(DSImport ds, System.Windows.Forms.IWin32Window owner, bool odsetkowe, int typ)
        {
            MDTParGlob pGlobWITD = MDTParGlob.DajObiekt("10NumWITD");
            MDTParGlob pGlobTerDec = MDTParGlob.DajObiekt("10TermPlatDec");
            MDTParGlob pGlobTerDecZagr = MDTParGlob.DajObiekt("20TermPlatZagr");
            MDTParGlob pGlobNumDec = MDTParGlob.DajObiekt("05NumDec");

			var frmSplash = new SplashDialog("Import danych", "Rozpoczynam import...");
            frmSplash.Show();
            int index = 0;
            int imported = 0;
            int itemCount = ds.Import.Count;
            // Rows are walked from last to first because successful rows are removed from
            // ds.Import during the loop. Going backwards keeps the indexes of the rows still to be
            // processed valid. The progress text counts upward from 1.
            for (int i2 = itemCount - 1; i2 >= 0; i2--)
            {
                // Every row gets its own connection and transaction. A failure rolls back only
                // that row's town, debtor, road manager and decision, while earlier rows stay
                // committed.
                upr.DajDostepBd().OtworzPolaczenie();
                upr.DajDostepBd().OtworzTransakcje();
                DSImport.ImportRow row = ds.Import[i2];
                frmSplash.ChangeText(string.Format("Zapisuję pozycję {0} z {1}", itemCount - i2, itemCount));
                try
                {
                    // A town missing from the dictionary is added automatically, with the row's
                    // postcode and country "PL", inside the same transaction. For foreign rows
                    // miastoNum stays -1, and the debtor's town number is then stored as null.
                    bool ominMiasto = row.Miasto == "ZAGRANICA";
                    int miastoNum = -1;
                    if (!ominMiasto)
                    {
                        miastoNum = XSlMiast.SzukajNrMiastaDokladnie(row.Miasto);
                        if (row.Miasto != null && miastoNum <= 0 && row.Miasto != "")
                        {
                            bool czyIstniejeOkre;
                            bool czyIstniejeFizyczna;
                            miastoNum = new CntrlXSlMiast(upr).DopiszMiastoAutomat(row.Miasto, row.KodPoczt, "PL", upr.Login, out czyIstniejeOkre, out czyIstniejeFizyczna).nrMiasta;
                        }
                    }
                    int dluznik = 0;
                    MDTDluznicyWITD d;
                    // The debtor symbol is always the table's current maximum plus one, read
                    // inside this row's transaction. No existing debtor is reused, even when one
                    // with the same name exists.
                    switch(typ){
                        case 0:
                            d = new MDTDluznicyWITD(MDTDluznicyWITD.DajMaxSymbol() + 1, row.IsNIPNull() ? "" : row.NIP, row.NzSkr, '0', null, miastoNum > 0 ? miastoNum : (int?)null, row.Nz1, row.Nz2, row.Nz3, row.Ulica, row.NrDomu, row.NrLokalu, row.KodPoczt, ominMiasto ? "ZAGRANICA" : row.Miasto, "", "", "", upr.Login, DateTime.Now);
                            d.Dopisz();
                            dluznik = d.symbol.Value;
                            // With the 80WspDluz_ parameter set to "True", the WITD debtor is also
                            // copied into MDTDluznicy. Under typ 2 the differently named 80WspDluz
                            // parameter decides which debtor table is written.
                            if (MDTParGlob.DajObiekt("80WspDluz_").tekstParam == bool.TrueString)
                            {
                                MDTDluznicy dluznicy = new MDTDluznicy(d);
                                dluznicy.Dopisz();
                            }
                            break;
                        case 1:
                            MDTDluznicy d2 = new MDTDluznicy(MDTDluznicy.DajMaxSymbol() + 1, row.IsNIPNull() ? "" : row.NIP, row.NzSkr, '0', null, miastoNum > 0 ? miastoNum : (int?)null, row.Nz1, row.Nz2, row.Nz3, row.Ulica, row.NrDomu, row.NrLokalu, row.KodPoczt, ominMiasto ? "ZAGRANICA" : row.Miasto, "", upr.Login, DateTime.Now);
                            d2.Dopisz();
                            dluznik = d2.symbol.Value;
                            break;
                        case 2:
                            if (MDTParGlob.DajObiekt("80WspDluz").tekstParam == bool.TrueString)
                            {
                                MDTDluznicy d3 = new MDTDluznicy(MDTDluznicy.DajMaxSymbol() + 1, row.IsNIPNull() ? "" : row.NIP, row.NzSkr, '0', null, miastoNum > 0 ? miastoNum : (int?)null, row.Nz1, row.Nz2, row.Nz3, row.Ulica, row.NrDomu, row.NrLokalu, row.KodPoczt, ominMiasto ? "ZAGRANICA" : row.Miasto, "", upr.Login, DateTime.Now);
                                d3.Dopisz();
                                dluznik = d3.symbol.Value;
                            }
                            else
                            {
                                DebtorRecord d4 = new DebtorRecord(DebtorRecord.DajMaxSymbol() + 1, row.IsNIPNull() ? "" : row.NIP, row.NzSkr, '0', null, miastoNum > 0 ? miastoNum : (int?)null, row.Nz1, row.Nz2, row.Nz3, row.Ulica, row.NrDomu, row.NrLokalu, row.KodPoczt, ominMiasto ? "ZAGRANICA" : row.Miasto, "", upr.Login, DateTime.Now);
                                d4.Dopisz();
                                dluznik = d4.symbol.Value;
                            }
                            break;
                    }
                    switch (typ)
                    {
                        case 0:
                            MDTDecyzjeWITD decyzja1 = new MDTDecyzjeWITD();
                            decyzja1.Debtor = dluznik;

                            if (pGlobNumDec.tekstParam == bool.TrueString)
                            {
                                decyzja1.nrDec = row.NrDec.IndexOf(pGlobWITD.tekstParam) < 0 ? row.NrDec : row.NrDec.Substring(row.NrDec.IndexOf(pGlobWITD.tekstParam) + pGlobWITD.tekstParam.Length);
                            }
                            else
                                decyzja1.nrDec = row.NrDec;

                            // The order number is one more than the highest order number in the
                            // issue year. For example, 41 for that year gives "42". It is computed
                            // per row, so rows saved in sequence get consecutive numbers.
                            decyzja1.OrderNumber = (MDTDecyzjeWITD.DajMaxNumerPorz(DateTime.Parse(row.DataDec).Year) + 1).ToString();
                            decyzja1.dataWystawienia = DateTime.Parse(row.DataDec);
                            decyzja1.dataWprowadzenia = DateTime.Today;

                            if (!row.IsDataOtrzymaniaNull() && row.DataOtrzymania != "")
                            {
                                decyzja1.dataOtrzymania = DateTime.Parse(row.DataOtrzymania);
                                if (!ominMiasto)
                                    decyzja1.terminPlatnosci = decyzja1.dataOtrzymania.Value.AddDays(int.Parse(pGlobTerDec.tekstParam));
                                else
                                    decyzja1.terminPlatnosci = decyzja1.dataOtrzymania.Value.AddDays(int.Parse(pGlobTerDecZagr.tekstParam));
                            }

                            decyzja1.DecisionAmount = decimal.Parse(row.Kwota);
                            decyzja1.nrKonta = row.IsRachunekNull() ? "" : row.Rachunek;

                            decyzja1.InterestIndicator = odsetkowe;

                            decyzja1.Dopisz();
                            break;
                        case 1:
                            MDTDecyzje decyzja2 = new MDTDecyzje();
                            decyzja2.dluznik = dluznik;

                            if (pGlobNumDec.tekstParam == bool.TrueString)
                            {
                                decyzja2.nrDec = row.NrDec.IndexOf(pGlobWITD.tekstParam) < 0 ? row.NrDec : row.NrDec.Substring(row.NrDec.IndexOf(pGlobWITD.tekstParam) + pGlobWITD.tekstParam.Length);
                            }
                            else
                                decyzja2.nrDec = row.NrDec;

                            decyzja2.nrPorz = (MDTDecyzje.DajMaxNumerPorz(DateTime.Parse(row.DataDec).Year) + 1).ToString();
                            decyzja2.dataWystawienia = DateTime.Parse(row.DataDec);
                            decyzja2.dataWprowadzenia = DateTime.Today;

                            if (!row.IsDataOtrzymaniaNull() && row.DataOtrzymania != "")
                            {
                                decyzja2.dataOtrzymania = DateTime.Parse(row.DataOtrzymania);
                                if (!ominMiasto)
                                    decyzja2.terminPlatnosci = decyzja2.dataOtrzymania.Value.AddDays(int.Parse(pGlobTerDec.tekstParam));
                                else
                                    decyzja2.terminPlatnosci = decyzja2.dataOtrzymania.Value.AddDays(int.Parse(pGlobTerDecZagr.tekstParam));
                            }

                            decyzja2.kwotaDecyzji = decimal.Parse(row.Kwota);
                            decyzja2.nrKonta = row.IsRachunekNull() ? "" : row.Rachunek;

                            decyzja2.wskOdsetki = odsetkowe;

                            decyzja2.Dopisz();
                            break;
                        case 2:
                            DebtDecisionRecord decyzja3 = new DebtDecisionRecord();
                            decyzja3.DebtorId = dluznik;

                            if (pGlobNumDec.tekstParam == bool.TrueString)
                            {
                                decyzja3.nrDec = row.NrDec.IndexOf(pGlobWITD.tekstParam) < 0 ? row.NrDec : row.NrDec.Substring(row.NrDec.IndexOf(pGlobWITD.tekstParam) + pGlobWITD.tekstParam.Length);
                            }
                            else
                                decyzja3.nrDec = row.NrDec;

                            decyzja3.OrderNumber = (DebtDecisionRecord.DajMaxNumerPorz(DateTime.Parse(row.DataDec).Year) + 1).ToString();
                            decyzja3.dataWystawienia = DateTime.Parse(row.DataDec);
                            decyzja3.dataWprowadzenia = DateTime.Today;

                            if (!row.IsDataOtrzymaniaNull() && row.DataOtrzymania != "")
                            {
                                decyzja3.dataOtrzymania = DateTime.Parse(row.DataOtrzymania);
                                if (!ominMiasto)
                                    decyzja3.terminPlatnosci = decyzja3.dataOtrzymania.Value.AddDays(int.Parse(pGlobTerDec.tekstParam));
                                else
                                    decyzja3.terminPlatnosci = decyzja3.dataOtrzymania.Value.AddDays(int.Parse(pGlobTerDecZagr.tekstParam));
                            }

                            // The road manager is looked up by the row's Zarzadca text and created
                            // with the next free symbol when CzyIstnieje reports it missing. Its
                            // iDPodm becomes the decision's zarzDrogi.
                            int z_drogi = -1;
                            if (!MDTZarzDrog.CzyIstnieje(row.Zarzadca))
                            {

                                MDTZarzDrog zarzadca = new MDTZarzDrog(MDTZarzDrog.DajMaxSymbol() + 1, row.Zarzadca, upr.Login, DateTime.Now);
                                zarzadca.Dopisz();

                                z_drogi = (int)zarzadca.iDPodm;
                            }
                            else
                            {
                                z_drogi = (int)MDTZarzDrog.DajObiekt(row.Zarzadca).iDPodm;
                            }

                            decyzja3.zarzDrogi = z_drogi ;
                            decyzja3.DecisionAmount = decimal.Parse(row.Kwota);
                            decyzja3.nrKonta = row.IsRachunekNull() ? "" : row.Rachunek;

                            decyzja3.InterestFlag = odsetkowe;

                            decyzja3.Dopisz();
                            break;
                    }
                    // The row is removed from ds.Import before the commit. If the commit throws,
                    // the catch below copies the row to ImportError, even though it has already
                    // left Import.
                    ds.Import.RemoveImportRow(row);
                    upr.DajDostepBd().ZamknijTransakcje(true);
                    imported++;
                    upr.DajDostepBd().ZamknijPolaczenie();
                }
                catch (Exception)
                {
                    // index counts failed rows for the final message. The failed row is copied
                    // into ImportError and stays in Import, so it can be corrected and saved
                    // again.
                    index++;
                    upr.DajDostepBd().ZamknijTransakcje(false);
                    upr.DajDostepBd().ZamknijPolaczenie();
                    ds.ImportError.ImportRow(row);
                }
            }
            frmSplash.Close();
            // Accepts the removals and the ImportError copies, so the dataset shown afterwards
            // holds only unsaved rows in Import and their copies in ImportError.
            ds.AcceptChanges();
            InfraToastNotifier.Informacja(string.Format("Zapisano {0} decyzji\nBłędy zapisu {1} decyzji", imported, index), "");
        }
    }
}
