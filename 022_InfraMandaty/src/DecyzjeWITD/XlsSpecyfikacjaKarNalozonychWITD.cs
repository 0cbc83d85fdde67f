/*
 * Writes decisions from a date range into a spreadsheet file, one posting row per decision. Export
 * builds a fresh workbook with styled headers and fills the shared dataset by one of two queries.
 * It then loads the firm record and three global parameters into fields. ExportRow reads those
 * fields, so they must be set before the row loop. Row 0 holds the headers and decision n goes to
 * sheet row n + 1, after which the book is saved to the given path.
 */
using System;
using C1.C1Excel;
using Infra.GarmeTor;

namespace Infra.Mandaty.DecyzjeWITD
{
    public class XlsSpecyfikacjaKarNalozonychWITD
    {
        private Infra.Bezpieczenstwo.Uprawnienia upr;
        private CntrlDecyzjeWITD cntrl;
        private C1XLBook excel;
        /// <summary>
        /// Created once in the constructor and reused by every Export call on this instance.
        /// </summary>
        DSXlsSpecyfikacjaKarNalozonychWITD ds;
        private XFirmaCechy firma;
        private MDTParGlob parLiczba;
        private MDTParGlob parWN;
        private MDTParGlob parMA;
        


        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="upr">Uprawnienia</param>
        /// <param name="cntrl">Kontroler decyzji</param>
        public XlsSpecyfikacjaKarNalozonychWITD(Infra.Bezpieczenstwo.Uprawnienia upr, CntrlDecyzjeWITD cntrl)
        {
            this.upr = upr;
            this.cntrl = cntrl;
            ds = new DSXlsSpecyfikacjaKarNalozonychWITD();
        }
        
        /// <summary>
        /// Export decyzji z zadanego okresu do pliku xls
        /// </summary>
        /// <returns>true - zapisano plik</returns>
        public bool Export(DateTime dataOd, DateTime dataDo, string plik, bool wgDatyWpr)
        {
            PrzygotujArkuszExcel();
           
            
            // wgDatyWpr true picks the DataWpr query and false the plain one; both fill the same
            // ds with dataOd and dataDo as bounds.
            if (wgDatyWpr)
            {
                MDTDecyzjeWITD.DajWszystkoXlsSpecyfikacjaKarNalozonychDataWpr(dataOd, dataDo, ds);
            }
            else
            {
                MDTDecyzjeWITD.DajWszystkoXlsSpecyfikacjaKarNalozonych(dataOd, dataDo, ds);

            }

            // The firm record comes from the firm's active period; its nIP fills the kontrahent
            // column of every row.
            firma = GarmeTor.XFirmaCechy.DajObiektAktywny(CntrlXOkresy.okresFirmy.okresO, "XFC");
            parLiczba = MDTParGlob.DajObiekt("10NumWITD");
            parWN = MDTParGlob.DajObiekt("30KontoWN");
            parMA = MDTParGlob.DajObiekt("40KontoMA");

         
            // Using i + 1 keeps row 0 for the headers, so dataset row 0 lands in sheet row 1.
            for (int i = 0; i < ds.MDTDecyzjeWITD.Rows.Count; i++)
            {
                ExportRow(ds.MDTDecyzjeWITD[i], i + 1);
            }

            excel.Save(plik);
            
            // Returns true once Save returns; a failure in any earlier step surfaces as an
            // exception, not as false.
            return true;
        }

        /// <summary>
        /// Przygotowuje ustawienia dla excela
        /// </summary>
        private void PrzygotujArkuszExcel()
        {
            
            // A new book on every call means cells from a previous export never carry over.
            excel = new C1XLBook();

            // st1 draws thin borders on all sides. st2 adds a two-decimal number format for
            // amounts, st3 a short date format, and st4 word wrap for the header cells.
            XLStyle st1 = new XLStyle(excel);
            st1.BorderBottom = XLLineStyleEnum.Thin;
            st1.BorderLeft = XLLineStyleEnum.Thin;
            st1.BorderRight = XLLineStyleEnum.Thin;
            st1.BorderTop = XLLineStyleEnum.Thin;




            XLStyle st2 = new XLStyle(excel);
            st2.BorderBottom = XLLineStyleEnum.Thin;
            st2.BorderLeft = XLLineStyleEnum.Thin;
            st2.BorderRight = XLLineStyleEnum.Thin;
            st2.BorderTop = XLLineStyleEnum.Thin;
            st2.Format = XLStyle.FormatDotNetToXL("N2");


            XLStyle st3 = new XLStyle(excel);

            st3.BorderBottom = XLLineStyleEnum.Thin;
            st3.BorderLeft = XLLineStyleEnum.Thin;
            st3.BorderRight = XLLineStyleEnum.Thin;
            st3.BorderTop = XLLineStyleEnum.Thin;
            st3.Format = XLStyle.FormatDotNetToXL("d");


            XLStyle st4 = new XLStyle(excel);
            st4.WordWrap = true;
            st4.BorderBottom = XLLineStyleEnum.Thin;
            st4.BorderLeft = XLLineStyleEnum.Thin;
            st4.BorderRight = XLLineStyleEnum.Thin;
            st4.BorderTop = XLLineStyleEnum.Thin;

            XLSheet arkusz = excel.Sheets[0];

            // Columns 0, 1, 3, 5, 6 and 7 are bordered text, column 2 holds the amount and column
            // 4 the date.
            arkusz.Columns[0].Style = st1;
            arkusz.Columns[1].Style = st1;
            arkusz.Columns[2].Style = st2;
            arkusz.Columns[3].Style = st1;
            arkusz.Columns[4].Style = st3;
            arkusz.Columns[5].Style = st1;
            arkusz.Columns[6].Style = st1;
            arkusz.Columns[7].Style = st1;

            ////naglowki
            arkusz[0, 0].Value = "konto_wn";
            arkusz[0, 0].Style = st4;

            arkusz[0, 1].Value = "konto_ma";
            arkusz[0, 1].Style = st4;

            arkusz[0, 2].Value = "kwota";
            arkusz[0, 2].Style = st4;

            arkusz[0, 3].Value = "opis";
            arkusz[0, 3].Style = st4;

            arkusz[0, 4].Value = "data_op_gosp";
            arkusz[0, 4].Style = st4;

            arkusz[0, 5].Value = "kontrahent";
            arkusz[0, 5].Style = st4;

            arkusz[0, 6].Value = "rozrachunek";
            arkusz[0, 6].Style = st4;

            arkusz[0, 7].Value = "typ_rozrachunku";
            arkusz[0, 7].Style = st4;

            // Columns 0 and 1 keep the default width.
            arkusz.Columns[2].Width = 1886;
            arkusz.Columns[3].Width = 9575;
            arkusz.Columns[4].Width = 1429;
            arkusz.Columns[5].Width = 1700;
            arkusz.Columns[6].Width = 4243;
            arkusz.Columns[7].Width = 1514;
            

        }

        /// <summary>
        /// eksport pojedyńczego wiersza
        /// </summary>
        /// <param name="row"></param>
        /// <param name="i"></param>
        private void ExportRow(DSXlsSpecyfikacjaKarNalozonychWITD.MDTDecyzjeWITDRow row, int i)
        {

            XLSheet arkusz = excel.Sheets[0];

            arkusz[i, 0].Value = parWN.tekstParam;
            arkusz[i, 1].Value = parMA.tekstParam;
            arkusz[i, 2].Value = row.KwotaDecyzji;
            // The numbering parameter is read again for every row. Only text equal to
            // bool.TrueString ("True") turns on the long number form.
            MDTParGlob parNumerowanie = MDTParGlob.DajObiekt("05NumDec");
            if (parNumerowanie.tekstParam == bool.TrueString)
            {
                // The long form is a fixed prefix, then parLiczba's text, then the decision
                // number, then " - " and the debtor name. The number gets one leading 0 when its
                // '/' sits at index 3, so "123/2020" becomes "0123/2020".
                arkusz[i, 3].Value = "WITD.DI.0152." + parLiczba.tekstParam + (row.NrDec.IndexOf('/') == 3 ? "0" + row.NrDec : row.NrDec) + " - " + row.DluznikNazwa;
            }
            else
            {
                arkusz[i, 3].Value = row.NrDec + " - " + row.DluznikNazwa;
 
            }
            arkusz[i, 4].Value = row.DataWystawienia;
            // Hyphens are removed, so "12-34" is written as "1234".
            arkusz[i, 5].Value = firma.nIP.Replace("-", "");
            if (parNumerowanie.tekstParam == bool.TrueString)
            {
                // The rozrachunek column gets the same number as the description, without the
                // debtor name.
                arkusz[i, 6].Value = "WITD.DI.0152." + parLiczba.tekstParam + (row.NrDec.IndexOf('/') == 3 ? "0" + row.NrDec : row.NrDec); 
            }
            else
            {
                arkusz[i, 6].Value = row.NrDec;
            }
            arkusz[i, 7].Value = "NAL";


        }
    }
}
