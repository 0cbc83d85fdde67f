/*
 * Exports decision records for a date range into a single-sheet Excel workbook, with a header row
 * and one posting line per record. Export first builds the styled sheet and fills the typed
 * dataset. It then loads the company record and three global parameters into fields and calls
 * ExportRow once per dataset row before saving to the given path. ExportRow reads those fields and
 * the workbook they share, so it works only inside Export, after both have been set.
 */
using System;
using C1.C1Excel;
using PA = Infra.DBAccess.PdImSql;
using Infra.GarmeTor;
using Infra.Bezpieczenstwo;
using Wydruki;

namespace Infra.Mandaty.DecyzjeW
{
    public class XlsSpecyfikacjaKarNalozonychW
    {


		private  Uprawnienia upr;
		private  CntrlDecyzjeW cntrl; 
		private  C1.C1Excel.C1XLBook excel;
		/// <summary>
		/// Typed dataset filled by Export; its MDTDecyzjeW table supplies one sheet row per record.
		/// </summary>
		private DSXlsSpecyfikacjaKarNalozonychW ds;

        /// <summary>
        /// Company record and global parameters loaded by Export and read by ExportRow for every
        /// row; they keep the previous export's values until Export reloads them.
        /// </summary>
        XFirmaCechy firma;
        MDTParGlob parLiczba;
        MDTParGlob parWN;
        MDTParGlob parMA;

		public XlsSpecyfikacjaKarNalozonychW(Uprawnienia upr,CntrlDecyzjeW cntrl) {
			this.upr=upr;
            this.cntrl = cntrl;
            this.ds = new DSXlsSpecyfikacjaKarNalozonychW();
		}

        /// <summary>
        /// The method has no path that returns false: it returns true once the file is saved.
        /// </summary>
        public bool Export(DateTime dataOd, DateTime dataDo, string plik,bool wgDatyWpr)
        {
            // Must come first, because it creates the workbook that ExportRow writes into.
            this.PrzygotujArkuszExcel();
            // wgDatyWpr picks which loader fills ds for the range dataOd to dataDo.
            if (wgDatyWpr)
            {
                DebtDecisionRecord.DajWszystkoXlsSpecyfikacjaKarNalozonychDataWpr(dataOd, dataDo, ds);
            }
            else
            {
                DebtDecisionRecord.DajWszystkoXlsSpecyfikacjaKarNalozonych(dataOd, dataDo, ds);
            }
            firma = XFirmaCechy.DajObiektAktywny(CntrlXOkresy.okresFirmy.okresO, "XFC");
            parLiczba = MDTParGlob.DajObiekt("10NumWITD");
            parWN = MDTParGlob.DajObiekt("30KontoWN");
            parMA = MDTParGlob.DajObiekt("40KontoMA");
            // Sheet row r+1 receives dataset row r, because sheet row 0 holds the headers; with an
            // empty table only the header row is saved.
            for (int r = 0; r < ds.MDTDecyzjeW.Rows.Count; r++)
            {
                ExportRow(ds.MDTDecyzjeW[r], r+1);
            }
            excel.Save(plik);
            return true;
        }

        private void PrzygotujArkuszExcel()
        {
            // A new workbook is created on each call, so a repeated export never adds rows to an
            // earlier file.
            excel = new C1XLBook();
            XLStyle boxTop = new XLStyle(excel);
            boxTop.BorderBottom = XLLineStyleEnum.Thin;
            boxTop.BorderLeft = XLLineStyleEnum.Thin;
            boxTop.BorderRight = XLLineStyleEnum.Thin;
            boxTop.BorderTop = XLLineStyleEnum.Thin;
            XLStyle boxTopN = new XLStyle(excel);
            boxTopN.BorderBottom = XLLineStyleEnum.Thin;
            boxTopN.BorderLeft = XLLineStyleEnum.Thin;
            boxTopN.BorderRight = XLLineStyleEnum.Thin;
            boxTopN.BorderTop = XLLineStyleEnum.Thin;
            // The amount column shows two decimals via the .NET N2 format converted to an Excel
            // format; the date column below uses the short date format d.
            boxTopN.Format = XLStyle.FormatDotNetToXL("N2");
            XLStyle boxTopD = new XLStyle(excel);
            boxTopD.BorderBottom = XLLineStyleEnum.Thin;
            boxTopD.BorderLeft = XLLineStyleEnum.Thin;
            boxTopD.BorderRight = XLLineStyleEnum.Thin;
            boxTopD.BorderTop = XLLineStyleEnum.Thin;
            boxTopD.Format = XLStyle.FormatDotNetToXL("d");
            XLStyle boxTL = new XLStyle(excel);
            boxTL.WordWrap = true;
            boxTL.BorderBottom = XLLineStyleEnum.Thin;
            boxTL.BorderLeft = XLLineStyleEnum.Thin;
            boxTL.BorderRight = XLLineStyleEnum.Thin;
            boxTL.BorderTop = XLLineStyleEnum.Thin;

            // Column styles give every data cell a thin border; header cells override them with
            // boxTL, which also wraps text.
            XLSheet s0 = excel.Sheets[0];
            s0.Columns[0].Style = boxTop;
            s0.Columns[1].Style = boxTop;
            s0.Columns[2].Style = boxTopN;
            s0.Columns[3].Style = boxTop;
            s0.Columns[4].Style = boxTopD;
            s0.Columns[5].Style = boxTop;
            s0.Columns[6].Style = boxTop;
            s0.Columns[7].Style = boxTop;
            s0[0, 0].Value = "konto_wn";
            s0[0, 0].Style = boxTL;
            s0[0, 1].Value = "konto_ma";
            s0[0, 1].Style = boxTL;
            s0[0, 2].Value = "kwota";
            s0[0, 2].Style = boxTL;
            s0[0, 3].Value = "opis";
            s0[0, 3].Style = boxTL;
            s0[0, 4].Value = "data_op_gosp";
            s0[0, 4].Style = boxTL;
            s0[0, 5].Value = "kontrahent";
            s0[0, 5].Style = boxTL;
            s0[0, 6].Value = "rozrachunek";
            s0[0, 6].Style = boxTL;
            s0[0, 7].Value = "typ_rozrachunku";
            s0[0, 7].Style = boxTL;
            s0.Columns[2].Width = 1886;
            s0.Columns[3].Width = 9575;
            s0.Columns[4].Width = 1429;
            s0.Columns[5].Width = 1700;
            s0.Columns[6].Width = 4243;
            s0.Columns[7].Width = 1514;
        }
        private void ExportRow(DSXlsSpecyfikacjaKarNalozonychW.MDTDecyzjeWRow row, int i)
        {
            XLSheet s0 = excel.Sheets[0];
            s0[i, 0].Value = parWN.tekstParam;
            s0[i, 1].Value = parMA.tekstParam;
            s0[i, 2].Value = row.KwotaDecyzji;
            // Read again for each row. A text equal to bool.TrueString ("True", compared
            // case-sensitively) switches columns 3 and 6 to the prefixed number form.
            MDTParGlob parKontrolaDecyzji = MDTParGlob.DajObiekt("05NumDec");
            if (parKontrolaDecyzji.tekstParam == bool.TrueString)
            {
                // When the slash is at index 3, the number gets a leading zero, so NrDec
                // "123/2020" becomes "0123/2020", appended after the fixed prefix and parLiczba's
                // text; column 6 repeats the same value without the debtor name.
                s0[i, 3].Value = "WITD.DI.0152." + parLiczba.tekstParam + ((row.NrDec.IndexOf('/') == 3) ? "0" + row.NrDec : row.NrDec) + " - " + row.DluznikNazwa;

            }
            else
            {
                s0[i, 3].Value = row.NrDec + " - " + row.DluznikNazwa;
            }
            s0[i, 4].Value = row.DataWystawienia;
            // The same company NIP goes on every row, with hyphens removed.
            s0[i, 5].Value = firma.nIP.Replace("-", "");
            if (parKontrolaDecyzji.tekstParam == bool.TrueString)
            {
                s0[i, 6].Value = "WITD.DI.0152." + parLiczba.tekstParam + ((row.NrDec.IndexOf('/') == 3) ? "0" + row.NrDec : row.NrDec);
            }
            else
            {
                s0[i, 6].Value = row.NrDec;
            }
            s0[i, 7].Value = "NAL";
        }
    }
}
