/*
 * Builds the invoice list. The caller sets the public period and filter fields, then PokazSlownik
 * checks the view permission and opens FrmListaFaktur with this object, which calls DajDaneDoGrida
 * to refill a header/position dataset. Filters are built as SQL text fragments, with quotes
 * doubled by DoSql, and both tables are loaded for the dataOD–dataDO range. For rent invoices each
 * header also gets a tenant contract number, and a final pass fills missing payment terms and,
 * under the FK-MDF global parameter, counts days overdue.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Narzedzia;
using Infra.Standardy;
using Infra.GarmeTor;
using Wydruki;

namespace Faktura 
{
    [Infra.Formy.InfraExecutable("FAKT", "FAKTURA")] 
    [Infra.Formy.DbVersion(4, 2)]
    public class CntrlListaFaktur
    {
        //zmienne
        Uprawnienia upr; //kopia uchwytu do uprawnien

        public DateTime dataOD; //okres wyboru faktur
        public DateTime dataDO;
        public bool wyslijEMail;    //czy wysyla do odbiorcow emailem
        public int idServer;        //numer sekwencyjny
        public bool fakturyTylkoOperatora; //wczytuje tylko wlasne faktury
        public bool tylkoPrzegladanie;      //pokazuje na druga zakladke i przyciski zmiany nie ma
        public bool czynsze; //faktury nal. czynszowych
        public string sySlow = "";   //system-nazwa do wydruku slowomat
        public string syKth = "";   //system-adres do wydruku kuartalnego potracen
        public string emailKth = "";   //system-email do kuartalnego potracen
        public string emailTemat = ""; //temat do e-maila z druku slowmat
        public string emailTresc = ""; //tresc e-maila z druku slowmat
        public string dopuszczalneRejestry = ""; //w CommandLine zawiera zalistę dopuszczalnych rejestrów faktur, w formacie r1|r2...|rn

        public CntrlListaFaktur(Uprawnienia pUpr)
        {
            this.upr = pUpr;
        }

        //--------------------------------
        /// <summary>
        /// Metoda tworzaca uchwyt do kontrolki dostepu
        /// </summary>
        public static CntrlListaFaktur DajUchwyt(Uprawnienia pUpr)
        {
            //! Nie wymaga sprawdzenia dostepu
            return new CntrlListaFaktur(pUpr);
        }
        //--------------------------------
        /// <summary>
        /// Metoda pokazujaca slownik
        /// </summary>
        [Infra.Formy.InfraExecutable("FAKT", "FAKT: Lista faktur")]
        [Infra.Formy.InfraPerm("FAKT", "FAKTURY", "WIDOK")]
        public void PokazSlownik()
        {
            //wymaga sprawdzenia dostepu
            if (this.upr.CzyUprawniony("FAKT", "FAKTURY", "WIDOK"))
            {
                // The form receives this controller, so field values set before this call drive
                // how it loads data.
                FrmListaFaktur lForm = new FrmListaFaktur(this.upr, this);
                lForm.ShowDialog();
            }
            else
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
        }

        /// <summary>
        /// Metoda zwracajaca nagływki i pozycje faktur na podstawie frmularza logiki z lickza "Lista faktur"
        /// </summary>
        public DSFaktNagPoz DajDaneDoGrida(DSFaktNagPoz ds)
        {
            // Both tables are emptied so the grid shows only rows loaded by this call, not rows
            // left from an earlier refresh.
            ds.FAFaktPoz.Clear();
            ds.FAFaktNag.Clear();

            //selection filters
            string filterNag = "";
            string filterPoz = "";
            if (this.fakturyTylkoOperatora)
            {
                // The login is embedded as a quoted literal, and DoSql turns a'b into a''b so the
                // quote stays inside the string.
                filterNag = " and fn.Oper='" + DoSql(this.upr.Login) + "' ";
                filterPoz = " and fn.Oper='" + DoSql(this.upr.Login) + "' ";
            }
            if (!string.IsNullOrEmpty(dopuszczalneRejestry))
            {
                // Example: "A|B" gives the fragment " and fn.RejestrFaktur in ('A','B') ", which
                // limits headers to those registries.
                string[] reje = dopuszczalneRejestry.Split('|');
                string rStr = "(";
                for (int i = 0; i < reje.Length; i++)
                {
                    rStr += "'" + DoSql(reje[i]) + "'";
                    if (i < reje.Length - 1) rStr += ",";
                }
                rStr += ") ";
                filterNag += " and fn.RejestrFaktur in " + rStr;
            }


            ds.FAFaktPoz.Clear();
            ds.FAFaktNag.Clear();

            FAFaktNag.DajDoListyFaktur(this.dataOD, this.dataDO, filterNag, this.czynsze, ds);
            FAFaktPoz.DajDoListyFaktur(CntrlXOkresy.okresFirmy.okresO, this.dataOD, this.dataDO, filterPoz, ds);
            if (this.czynsze)
            {
                DostepBd db = this.upr.DajDostepBd();
                foreach (DSFaktNagPoz.FAFaktNagRow wr in ds.FAFaktNag.Rows)
                {
                    FAFaktNagDodInfo wi = FAFaktNagDodInfo.DajObiekt(wr.RejestrFaktur, wr.NrFaktury, wr.RokSprzedazy, wr.MiesiacSprzedazy);
                    if (wi != null && !String.IsNullOrWhiteSpace(wi.czynszKlucz))
                    {
                        try
                        {
                            // The key is expected as four '|' separated parts: building code,
                            // house number, flat number and tenant ordinal. Too few parts, a
                            // non-numeric fourth part or a failing query all land in the catch and
                            // leave an empty value.
                            string[] l = wi.czynszKlucz.Split('|');
                            // The contract number found for the tenant is written into the
                            // WalutaSymbol column of the header row.
                            wr.WalutaSymbol = db.PolDajStr("select NrUmowy from CZLokatorzy where KodBudynku=@0 and NrDomu=@1 and NrLokalu=@2 and LpLokatora=@3",
                                                            l[0], DbType.String, l[0].Length,
                                                            l[1], DbType.String, l[1].Length,
                                                            l[2], DbType.String, l[2].Length,
                                                            Int32.Parse(l[3]), DbType.Int16, 16);
                        }
                        catch
                        {
                            wr.WalutaSymbol = "";
                        }
                    }
                    else
                        wr.WalutaSymbol = "";
                }
            }

            //dodatkowe informacje
            FAParGlob parMdf = FAParGlob.DajObiekt("FK-MDF");
            // Overdue days are computed only when the FK-MDF parameter exists and its value is
            // exactly "MDF".
            bool MDF = parMdf != null && parMdf.wartoscParam == "MDF";
            foreach (DSFaktNagPoz.FAFaktNagRow wr in ds.FAFaktNag.Rows)
            {
                if (wr.IsTerminZaplatyNull())
                {
                    // A header without a due date gets today as its due date and payments equal to
                    // its amount, so the overdue test below never selects it.
                    wr.TerminZaplaty = DateTime.Today;
                    wr.Zaplaty = wr.WalutaKwota;
                }
                if (MDF && wr.WalutaKwota > wr.Zaplaty && wr.TerminZaplaty.Date < DateTime.Today)
                {
                    // Example: a row due three days before today with an unpaid balance gives
                    // IleDniPoTerm = 3, while a row due today is not counted.
                    wr.IleDniPoTerm = Convert.ToInt32((DateTime.Today - wr.TerminZaplaty.Date).TotalDays);
                }
            }
            return ds;
        }

        /// <summary>
        /// Returns "" for null and otherwise doubles each single quote, for use inside SQL
        /// literals.
        /// </summary>
        private static string DoSql(string wartosc)
        {
            return wartosc == null ? "" : wartosc.Replace("'", "''");
        }

        //--------------------------------
        /// <summary>
        /// Metoda zwracająca mozliwe algorytmy wysyłania e-maili
        /// </summary>
        public DSXNaszaPoczta DajXNaszaPoczta(DSXNaszaPoczta dsNaszaPoczta)
        {
            // Clearing first leaves the table holding only the rows that DajWszystko loads.
            dsNaszaPoczta.XNaszaPoczta.Clear();
            XNaszaPoczta.DajWszystko(dsNaszaPoczta);
            return dsNaszaPoczta;
        }
    }
}
