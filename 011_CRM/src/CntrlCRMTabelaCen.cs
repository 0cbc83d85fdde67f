/*
 * Maintains a price table whose rows are keyed by six columns (Kod, DataOd, Waluta, L1, L2, T) and
 * turns it into prices for NCalc expressions. CntrlCRMTabelaCen is the controller the UI calls. It
 * gates the editing form behind a global parameter and a permission, fills a typed DSCRMTabelaCen,
 * seeds new rows from a chosen dictionary, and exposes the CENNIKTABLICA and CENNIKKOLUMNA
 * functions. CRMTabelaCen is the row object plus static data access. All of that access runs
 * through one static DostepBd and one Uprawnienia, which SetBaza and SetUprawnienia must set
 * before any query runs. Inserts and updates stamp Oper with the current login and DataCzas with
 * the server clock.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infra;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;

namespace CRM
{
    /// <summary>
    /// Controller that holds the caller's permissions and passes them to each form it opens. The
    /// expression functions are static and use only CRMTabelaCen's shared static state.
    /// </summary>
    [InfraExecutable(ownerClassName = "Infra", sessionName = "CRM")]
    [DbVersion(mainVersion=3, subVersion=69)]
    class CntrlCRMTabelaCen
    {
        private Uprawnienia upr = null;
        public CntrlCRMTabelaCen(Uprawnienia pUpr)
        {
            upr = pUpr;
        }

        /// <summary>
        /// Factory that returns a new controller on every call; no instance is cached or shared.
        /// </summary>
        static public CntrlCRMTabelaCen DajUchwyt(Uprawnienia pUpr)
        {
            return new CntrlCRMTabelaCen(pUpr);
        }

        /// <summary>
        /// Runs only when the global parameter WYLICZCENEPRODUKTU parses as true. bool.Parse
        /// accepts "True"/"False" in any letter case and throws on any other text, including null.
        /// The runtime permission check repeats the session, permission and type named in the
        /// InfraPerm attribute. On success the form is shown modally, so this call returns only
        /// after the form closes.
        /// </summary>
        [InfraExecutable(ownerClassName = "Infra", sessionName = "CRM: Tabela cen")]
        [InfraPerm(sessionName="CRM", permName="SLOWNIKI", permType="WIDOK")]
        public void PokazSlownik()
        {
            if (!bool.Parse(CRMParGlob.DajObiekt("WYLICZCENEPRODUKTU").wartoscParam))
            {
                MessageBox.Show("Według definicji parametrów - funkcja jest niepotrzeba");
                return;
            }

            if (upr.CzyUprawniony("CRM", "SLOWNIKI", "WIDOK"))
            {
                FrmCRMTabelaCen f = new FrmCRMTabelaCen(upr, this);
                f.ShowDialog();
            }
            else
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
        }

        /// <summary>
        /// Clears the typed table before refilling it, so rows already in it, unsaved edits
        /// included, are dropped rather than merged. The fill covers every code and currency, not
        /// one price list. Returns the same dataset it was given.
        /// </summary>
        public DSCRMTabelaCen GetData(DSCRMTabelaCen ds)
        {
            ds.CRMTabelaCen.Clear();
            CRMTabelaCen.DajWszystko(ds);
            return ds;
        }

        /// <summary>
        /// Inserts the row only when no row with the same six-part key exists; an existing row is
        /// left as it is, not updated. dataOd, l1 and l2 must have values, since .Value on an empty
        /// Nullable throws.
        /// </summary>
        private void Dopisz(CRMTabelaCen x)
        {
            if (!CRMTabelaCen.CzyIstnieje(x.kod, x.dataOd.Value, x.waluta, x.l1.Value, x.l2.Value, x.t))
            {
                x.Dopisz();
            }
        }

        /// <summary>
        /// Lets the user pick a dictionary code, then adds one in-memory row for each dictionary
        /// entry whose code is not yet used as T in ds. New rows get the given price-list code,
        /// currency and brutto flag, today's date as DataOd, and zero for L1, L2 and the price.
        /// Nothing is written to the database here. An empty or whitespace code from the picker
        /// adds nothing.
        /// </summary>
        public void WybierzSlownik(string pKodCennika, string pWaluta, bool pCenaBrutto, IWin32Window oknoRodzica, DSCRMTabelaCen ds)
        {
            FrmWyborSlownika fWyborSlownika = new FrmWyborSlownika(upr, this);
            string kod = fWyborSlownika.PokazSlownik(oknoRodzica);
            DataSet dsTmp = new DataSet();

            if (!string.IsNullOrWhiteSpace(kod))
            {
                // dsTmp starts empty, so the loaded entries land in its first table, which the
                // loop reads by index.
                CRMSlowniki.DajWszystkoDlaSlownika(dsTmp, kod);
                for (int i = 0; i < dsTmp.Tables[0].Rows.Count; i++)
                {
                    CRMSlowniki o = CRMSlowniki.DataRow2CRMSlowniki(dsTmp.Tables[0].Rows[i]);

                    bool istnieje = false;
                    // Linear search that stops at the first match and skips rows with a blank T.
                    // Rows added by earlier iterations sit in the same table, so repeated
                    // dictionary codes give only one row. Example: ds holds T values "A" and "",
                    // and the entries are A, B, B. A is skipped, the first B is added, and the
                    // second B finds that row and is skipped.
                    for (int j = 0; j < ds.CRMTabelaCen.Rows.Count && !istnieje; j++)
                    {
                        if(!string.IsNullOrWhiteSpace(ds.CRMTabelaCen.Rows[j]["T"].ToString()))
                            istnieje = ((DSCRMTabelaCen.CRMTabelaCenRow)ds.CRMTabelaCen.Rows[j]).T == o.kod;
                    }

                    if (!istnieje)
                    {
                        // Arguments follow the typed table's column order: the six key values,
                        // price 0, the brutto flag, an empty Oper, the current time as DataCzas,
                        // and a final empty string.
                        ds.CRMTabelaCen.AddCRMTabelaCenRow(pKodCennika, DateTime.Today, pWaluta, 0, 0, o.kod, 0, pCenaBrutto, "", DateTime.Now, "");
                    }
                }
            }
        }

        /// <summary>
        /// Handler for NCalc's custom-function callback. The name is compared in upper case, so
        /// cennikTablica and CENNIKTABLICA both match, and unknown names leave args untouched. Each
        /// argument is evaluated and turned into a string. The numeric ones are read back with
        /// decimal.Parse under the current culture, so text that culture produced round-trips, and
        /// non-numeric text throws FormatException.
        /// </summary>
        public static void WyliczFunkcjeWWyrazeniu(string name, NCalc.FunctionArgs args)
        {
            if (name.ToUpper() == "CENNIKTABLICA")
            {
                string kod = args.Parameters[0].Evaluate().ToString();
                string waluta = args.Parameters[1].Evaluate().ToString();
                decimal l1 = decimal.Parse(args.Parameters[2].Evaluate().ToString());
                decimal l2 = decimal.Parse(args.Parameters[3].Evaluate().ToString());
                // Example: CENNIKTABLICA('K1', 'PLN', 8, 10) returns the price of the first K1/PLN
                // row, ordered by L1 then L2, among rows with L1 at least 8 and L2 at least 10.
                decimal result = CennikTablica(kod, waluta, l1, l2);
                
                args.HasResult = true;
                args.Result = result;
            }

            if (name.ToUpper() == "CENNIKKOLUMNA")
            {
                string kod = args.Parameters[0].Evaluate().ToString();
                string waluta = args.Parameters[1].Evaluate().ToString();
                // The third argument is matched exactly against the T column.
                string par = args.Parameters[2].Evaluate().ToString();
                decimal result = CennikKolumna(kod, waluta, par);

                args.HasResult = true;
                args.Result = result;
            }
        }

        /// <summary>
        /// Returns the price of the row chosen by DajObiekt2Wymiary. When no row qualifies, a modal
        /// error box shows the code, currency and both numbers, and 0 is returned so the
        /// surrounding expression still evaluates. A found row with a null price throws on .Value.
        /// </summary>
        public static decimal CennikTablica(string pKod, string pWaluta, decimal pLiczba1, decimal pLiczba2)
        {
            CRMTabelaCen cennik = CRMTabelaCen.DajObiekt2Wymiary(pKod, pWaluta, pLiczba1, pLiczba2);
            if (cennik == null)
            {
                MessageBox.Show("Brak danych dla " + pKod + "/" + pWaluta + " L1=" + pLiczba1.ToString() + " L2=" + pLiczba2.ToString(), "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return 0;
            }
            return cennik.cena.Value;
        }

        /// <summary>
        /// Works like CennikTablica but looks the row up by an exact T value. A missing row shows
        /// an error box and yields 0.
        /// </summary>
        public static decimal CennikKolumna(string pKod, string pWaluta, string pPar)
        {
            CRMTabelaCen cennik = CRMTabelaCen.DajObiekt1Wymiar(pKod, pWaluta, pPar);
            if (cennik == null)
            {
                MessageBox.Show("Brak danych dla " + pKod + "/" + pWaluta + " Par=" + pPar, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return 0;
            }
            return cennik.cena.Value;
        }
    }

    /// <summary>
    /// Row object for the CRMTabelaCen table plus static SQL helpers. Queries pass parameters as
    /// flat triples of value, DbType and size. A null is sent as DBNull with size 1, and decimals
    /// are wrapped in Paczka.
    /// </summary>
    [InitDb(klasa = typeof(CRMTabelaCen)), InitUpr(klasa = "CRM")]
    public class CRMTabelaCen : IKlasaDziedzinowa
    {
        /// <summary>
        /// kod, dataOd, waluta, l1, l2 and t form the key that every single-row query matches on;
        /// the remaining fields hold the price and audit columns.
        /// </summary>
        public string kod;
        public System.Nullable<System.DateTime> dataOd;
        public string waluta;
        public System.Nullable<decimal> l1;
        public System.Nullable<decimal> l2;
        public string t;
        public System.Nullable<decimal> cena;
        public System.Nullable<bool> cenaBrutto;
        /// <summary>
        /// Filled when a row is read. Dopisz and Modyfikuj do not write these two fields; they send
        /// upr.Login and the server's GetDate() instead.
        /// </summary>
        public string oper =  null;
        public System.Nullable<System.DateTime> dataCzas = null;
        /// <summary>
        /// Shared by every instance and static method. SetBaza must assign it before any query, or
        /// the calls dereference null.
        /// </summary>
        private static Infra.Bazy.DostepBd baza;
        /// <summary>
        /// Read for Login on each insert or update, so SetUprawnienia must assign it first.
        /// </summary>
        private static Infra.Bezpieczenstwo.Uprawnienia upr;
        public static void SetBaza(Infra.Bazy.DostepBd baza1)
        {
            baza = baza1;
        }

        public static void SetUprawnienia(Infra.Bezpieczenstwo.Uprawnienia upr1)
        {
            upr = upr1;
        }
        
        public CRMTabelaCen(string kod, System.Nullable<System.DateTime> dataOd, string waluta, System.Nullable<decimal> l1, System.Nullable<decimal> l2, string t, System.Nullable<decimal> cena, System.Nullable<bool> cenaBrutto, string oper, System.Nullable<System.DateTime> dataCzas)
        {
            this.kod = kod;
            this.dataOd = dataOd;
            this.waluta = waluta;
            this.l1 = l1;
            this.l2 = l2;
            this.t = t;
            this.cena = cena;
            this.cenaBrutto = cenaBrutto;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }
        
        public CRMTabelaCen()
        {
        }
        
        /// <summary>
        /// Appends every row of the table, across all codes, currencies and dates, into ds under
        /// the name CRMTabelaCen. It then sets the six-column key so the table can be searched and
        /// updated by key.
        /// </summary>
        public static System.Data.DataSet DajWszystko(System.Data.DataSet ds)
        {
            baza.PolDajDS_DA("select kod, dataOd, waluta, l1, l2, t, cena, cenaBrutto, oper, dataCzas from " +
                                    "CRMTabelaCen", "CRMTabelaCen", ds);
            // The query returns lower-case column names, but DataColumnCollection lookup ignores
            // case when the name is unambiguous, so Columns["Kod"] finds kod.
            ds.Tables["CRMTabelaCen"].PrimaryKey = new System.Data.DataColumn[] {
            ds.Tables["CRMTabelaCen"].Columns["Kod"],
            ds.Tables["CRMTabelaCen"].Columns["DataOd"],
            ds.Tables["CRMTabelaCen"].Columns["Waluta"],
            ds.Tables["CRMTabelaCen"].Columns["L1"],
            ds.Tables["CRMTabelaCen"].Columns["L2"],
            ds.Tables["CRMTabelaCen"].Columns["T"]};
            return ds;
        }
        
        /// <summary>
        /// Exact lookup on all six key columns; returns null when nothing matches. Under standard
        /// SQL null comparison, a null key part matches no row.
        /// </summary>
        public static CRMTabelaCen DajObiekt(string kod, System.Nullable<System.DateTime> dataOd, string waluta, System.Nullable<decimal> l1, System.Nullable<decimal> l2, string t)
        {
            Infra.Bazy.DostepBd b = baza;
            string q = "select kod, dataOd, waluta, l1, l2, t, cena, cenaBrutto, oper, dataCzas from CRMTabelaCen where Kod=@0 AND " +
                        "DataOd=@1 AND Waluta=@2 AND L1=@3 AND L2=@4 AND T=@5";
            System.Data.DataTable IBATemporaryTable;
            // Each value is followed by its DbType and a size: the string length for text, 4 for
            // dates and 5 for decimals.
            IBATemporaryTable = b.PolDajDT_DA(q, new object[] { kod == null ? (object)System.DBNull.Value : kod, System.Data.DbType.AnsiString, kod == null ? 1 : kod.Length, dataOd == null ? (object)System.DBNull.Value : dataOd, System.Data.DbType.DateTime, dataOd == null ? 1 : 4, waluta == null ? (object)System.DBNull.Value : waluta, System.Data.DbType.AnsiString, waluta == null ? 1 : waluta.Length, new Infra.Bazy.Paczka(l1 == null ? (object)System.DBNull.Value : l1, 12, 5), System.Data.DbType.Decimal, 5, new Infra.Bazy.Paczka(l2 == null ? (object)System.DBNull.Value : l2, 12, 5), System.Data.DbType.Decimal, 5, t == null ? (object)System.DBNull.Value : t, System.Data.DbType.AnsiString, t == null ? 1 : t.Length});
            CRMTabelaCen o = null;
            if (IBATemporaryTable.Rows.Count > 0)
            {
                o = DataRow2CRMTabelaCen(IBATemporaryTable.Rows[0]);
            }
            return o;
        }
        
        /// <summary>
        /// Matches the key the same way as DajObiekt but only counts rows; true when at least one
        /// exists.
        /// </summary>
        public static bool CzyIstnieje(string kod, System.Nullable<System.DateTime> dataOd, string waluta, System.Nullable<decimal> l1, System.Nullable<decimal> l2, string t)
        {
            Infra.Bazy.DostepBd b = baza;
            string q = "select count(*) from CRMTabelaCen where Kod=@0 AND " +
                        "DataOd=@1 AND Waluta=@2 AND L1=@3 AND L2=@4 AND T=@5";
            return (b.PolDajInt(q, new object[] { kod == null ? (object)System.DBNull.Value : kod, System.Data.DbType.AnsiString, kod == null ? 1 : kod.Length, dataOd == null ? (object)System.DBNull.Value : dataOd, System.Data.DbType.DateTime, dataOd == null ? 1 : 4, waluta == null ? (object)System.DBNull.Value : waluta, System.Data.DbType.AnsiString, waluta == null ? 1 : waluta.Length, new Infra.Bazy.Paczka(l1 == null ? (object)System.DBNull.Value : l1, 12, 5), System.Data.DbType.Decimal, 5, new Infra.Bazy.Paczka(l2 == null ? (object)System.DBNull.Value : l2, 12, 5), System.Data.DbType.Decimal, 5, t == null ? (object)System.DBNull.Value : t, System.Data.DbType.AnsiString, t == null ? 1 : t.Length}) > 0);
        }
        
        /// <summary>
        /// Inserts the current field values, with Oper taken from upr.Login and DataCzas from
        /// GetDate(). The key is not checked for duplicates here; the controller's Dopisz calls
        /// CzyIstnieje first. Returns true whenever PolBezW does not throw.
        /// </summary>
        public bool Dopisz()
        {
            Infra.Bazy.DostepBd b = baza;
            string q = "insert into CRMTabelaCen(Kod, DataOd, Waluta, L1, L2, T, Cena, CenaBrutto, Oper, DataCzas) values " +
                        "(@0, @1, @2, @3, @4, @5, @6, @7, @8, GetDate())";
            b.PolBezW(q, new object[] { kod == null ? (object)System.DBNull.Value : kod, System.Data.DbType.AnsiString, kod == null ? 1 : kod.Length, dataOd == null ? (object)System.DBNull.Value : dataOd, System.Data.DbType.DateTime, dataOd == null ? 1 : 4, waluta == null ? (object)System.DBNull.Value : waluta, System.Data.DbType.AnsiString, waluta == null ? 1 : waluta.Length, new Infra.Bazy.Paczka(l1 == null ? (object)System.DBNull.Value : l1, 12, 5), System.Data.DbType.Decimal, 5, new Infra.Bazy.Paczka(l2 == null ? (object)System.DBNull.Value : l2, 12, 5), System.Data.DbType.Decimal, 5, t == null ? (object)System.DBNull.Value : t, System.Data.DbType.AnsiString, t == null ? 1 : t.Length, new Infra.Bazy.Paczka(cena == null ? (object)System.DBNull.Value : cena, 14, 5), System.Data.DbType.Decimal, 5, cenaBrutto == null ? (object)System.DBNull.Value : cenaBrutto, System.Data.DbType.Boolean, cenaBrutto == null ? 1 : 1, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length});
            return true;
        }
        
        /// <summary>
        /// The SET and WHERE lists both take the key from the same fields, so the key columns are
        /// rewritten with their current values. Only Cena, CenaBrutto, Oper and DataCzas can
        /// change, and a row has to be deleted and inserted again to change its key. Returns true
        /// even when no row matched.
        /// </summary>
        public bool Modyfikuj()
        {
            Infra.Bazy.DostepBd b = baza;
            string q = "update CRMTabelaCen set Kod=@0, DataOd=@1, Waluta=@2, L1=@3, L2=@4, T=@5, Cena=@6, " +
                        "CenaBrutto=@7, Oper=@8, DataCzas=GetDate() where " +
                        "Kod=@9 and DataOd=@10 and Waluta=@11 and L1=@12 and L2=@13 and T=@14";
            b.PolBezW(q, new object[] { kod == null ? (object)System.DBNull.Value : kod, System.Data.DbType.AnsiString, kod == null ? 1 : kod.Length, dataOd == null ? (object)System.DBNull.Value : dataOd, System.Data.DbType.DateTime, dataOd == null ? 1 : 4, waluta == null ? (object)System.DBNull.Value : waluta, System.Data.DbType.AnsiString, waluta == null ? 1 : waluta.Length, new Infra.Bazy.Paczka(l1 == null ? (object)System.DBNull.Value : l1, 12, 5), System.Data.DbType.Decimal, 5, new Infra.Bazy.Paczka(l2 == null ? (object)System.DBNull.Value : l2, 12, 5), System.Data.DbType.Decimal, 5, t == null ? (object)System.DBNull.Value : t, System.Data.DbType.AnsiString, t == null ? 1 : t.Length, new Infra.Bazy.Paczka(cena == null ? (object)System.DBNull.Value : cena, 14, 5), System.Data.DbType.Decimal, 5, cenaBrutto == null ? (object)System.DBNull.Value : cenaBrutto, System.Data.DbType.Boolean, cenaBrutto == null ? 1 : 1, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length, kod == null ? (object)System.DBNull.Value : kod, System.Data.DbType.AnsiString, kod == null ? 1 : kod.Length, dataOd == null ? (object)System.DBNull.Value : dataOd, System.Data.DbType.DateTime, dataOd == null ? 1 : 4, waluta == null ? (object)System.DBNull.Value : waluta, System.Data.DbType.AnsiString, waluta == null ? 1 : waluta.Length, new Infra.Bazy.Paczka(l1 == null ? (object)System.DBNull.Value : l1, 12, 5), System.Data.DbType.Decimal, 5, new Infra.Bazy.Paczka(l2 == null ? (object)System.DBNull.Value : l2, 12, 5), System.Data.DbType.Decimal, 5, t == null ? (object)System.DBNull.Value : t, System.Data.DbType.AnsiString, t == null ? 1 : t.Length});
            return true;
        }
        
        /// <summary>
        /// Deletes this row by key inside a transaction. It first runs Modyfikuj, so the row
        /// carries the current login and server time just before the delete, with both statements
        /// in the same transaction. The result of OtworzTransakcje decides ownership: only when it
        /// is true does this method commit or roll back and close the connection, otherwise both
        /// are left open here.
        /// </summary>
        public bool Usun()
        {
            baza.OtworzPolaczenie();
            bool transAct = baza.OtworzTransakcje();
            oper = upr.Login;
            dataCzas = System.DateTime.Now;
            try
            {
                Modyfikuj();
                Infra.Bazy.DostepBd b = baza;
                string q = "delete from CRMTabelaCen where Kod=@0 and DataOd=@1 and Waluta=@2 and L1=@3 and L2=@4 and T=@5 " +
                        "";
                b.PolBezW(q, new object[] { kod == null ? (object)System.DBNull.Value : kod, System.Data.DbType.AnsiString, kod == null ? 1 : kod.Length, dataOd == null ? (object)System.DBNull.Value : dataOd, System.Data.DbType.DateTime, dataOd == null ? 1 : 4, waluta == null ? (object)System.DBNull.Value : waluta, System.Data.DbType.AnsiString, waluta == null ? 1 : waluta.Length, new Infra.Bazy.Paczka(l1 == null ? (object)System.DBNull.Value : l1, 12, 5), System.Data.DbType.Decimal, 5, new Infra.Bazy.Paczka(l2 == null ? (object)System.DBNull.Value : l2, 12, 5), System.Data.DbType.Decimal, 5, t == null ? (object)System.DBNull.Value : t, System.Data.DbType.AnsiString, t == null ? 1 : t.Length});
                // Commits only after both the update and the delete have succeeded.
                if (transAct)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (System.Exception e)
            {
                // A failure in either statement rolls both back when this method owns the
                // transaction, and the exception is then rethrown.
                if (transAct)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw e;
            }
            return true;
        }
        
        /// <summary>
        /// Builds an object from a row by column name. Each column is read in its own try, so a
        /// missing column or unparsable value leaves that field null while the rest are still
        /// filled. Dates and numbers go through ToString and then Parse in the current culture, and
        /// both steps use the same culture. The outer catch returns null only if creating the
        /// object itself fails.
        /// </summary>
        public static CRMTabelaCen DataRow2CRMTabelaCen(System.Data.DataRow dr)
        {
            try
            {
                CRMTabelaCen o = new CRMTabelaCen();
                try
                {
                    o.kod = (dr.IsNull("Kod") ? null : dr["Kod"].ToString());
                }
                catch { }
                
                try
                {
                    o.dataOd = (dr.IsNull("DataOd") ? (System.Nullable<System.DateTime>)null : (System.Nullable<System.DateTime>)System.DateTime.Parse(dr["DataOd"].ToString()));
                }
                catch { }
                
                try
                {
                    o.waluta = (dr.IsNull("Waluta") ? null : dr["Waluta"].ToString());
                }
                catch { }
                
                try
                {
                    o.l1 = (dr.IsNull("L1") ? (System.Nullable<decimal>)null : (System.Nullable<decimal>)System.Decimal.Parse(dr["L1"].ToString()));
                }
                catch { }
                
                try
                {
                    o.l2 = (dr.IsNull("L2") ? (System.Nullable<decimal>)null : (System.Nullable<decimal>)System.Decimal.Parse(dr["L2"].ToString()));
                }
                catch { }
                
                try
                {
                    o.t = (dr.IsNull("T") ? null : dr["T"].ToString());
                }
                catch { }
                
                try
                {
                    o.cena = (dr.IsNull("Cena") ? (System.Nullable<decimal>)null : (System.Nullable<decimal>)System.Decimal.Parse(dr["Cena"].ToString()));
                }
                catch { }
                
                try
                {
                    // Boolean.Parse accepts the "True"/"False" text that a bool value's ToString
                    // gives; any other text leaves cenaBrutto null.
                    o.cenaBrutto = (dr.IsNull("CenaBrutto") ? (System.Nullable<bool>)null : (System.Nullable<bool>)System.Boolean.Parse(dr["CenaBrutto"].ToString()));
                }
                catch { }
                
                try
                {
                    o.oper = (dr.IsNull("Oper") ? null : dr["Oper"].ToString());
                }
                catch { }
                
                try
                {
                    o.dataCzas = (dr.IsNull("DataCzas") ? (System.Nullable<System.DateTime>)null : (System.Nullable<System.DateTime>)System.DateTime.Parse(dr["DataCzas"].ToString()));
                }
                catch { }
                return o;
            }
            catch
            {
                return null;
            }
        }
        
        /// <summary>
        /// Returns the index of the first row matching x's key, or -1 when x is null or no row
        /// matches. The comparison is textual, so decimal scale counts: 10.00000m and 10m print
        /// differently and do not match.
        /// </summary>
        public static int SzukajPozWDT(CRMTabelaCen x, System.Data.DataTable dt)
        {
            if (x != null)
            {
                int i;
                // The loop stops at the first row where all six key columns equal the object's
                // values; all of x's key fields must be non-null or ToString throws.
                for (i = 0; (i < dt.Rows.Count && (dt.Rows[i]["Kod"].ToString() != x.kod.ToString() || (dt.Rows[i]["DataOd"].ToString() != x.dataOd.ToString() || (dt.Rows[i]["Waluta"].ToString() != x.waluta.ToString() || (dt.Rows[i]["L1"].ToString() != x.l1.ToString() || (dt.Rows[i]["L2"].ToString() != x.l2.ToString() || dt.Rows[i]["T"].ToString() != x.t.ToString())))))); i++);
                if (i != dt.Rows.Count)
                {
                    return i;
                }
                else
                {
                    return -1;
                }
            }
            return -1;
        }
        
        /// <summary>
        /// Linear scan for the first row whose named column, as text, equals wartKolumny; that row
        /// is converted with DataRow2CRMTabelaCen. Returns null when no row matches or when
        /// anything throws, such as an unknown column name.
        /// </summary>
        public static CRMTabelaCen SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, System.Data.DataTable dt)
        {
            try
            {
                int i;
                for (i = 0; (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny); i++);
                if (i == dt.Rows.Count)
                {
                    return null;
                }   
                else
		        {
			        return DataRow2CRMTabelaCen(dt.Rows[i]);
		        }
            }
            catch { return null; }
        }
        
        public Infra.Standardy.IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        { 
            return null;
            
        }
        
        public bool I_SprawdzPoprawnosc(string klucz)
        { 
            return false;
            
        }
        
        public string I_PobierzOpis(string klucz)
        { 

            return "";
            
        }
        
        public string I_DajKlucz()
        {
            
            return "";
            
        }

        /// <summary>
        /// Appends the distinct price-list codes into a KodyCennikow table. Because of distinct,
        /// each Kod value appears once, so the column can serve as the primary key.
        /// </summary>
        public static System.Data.DataSet DajKodyTabelCen(System.Data.DataSet ds)
        {
            baza.PolDajDS_DA("select distinct kod from " +
                                    "CRMTabelaCen", "KodyCennikow", ds);
            ds.Tables["KodyCennikow"].PrimaryKey = new System.Data.DataColumn[] {
            ds.Tables["KodyCennikow"].Columns["Kod"]};
            return ds;
        }

        /// <summary>
        /// Loads every row of one price list and currency, across all dates, into CRMTabelaCen. The
        /// rows carry an extra empty-text column puste and get the same six-column key as in
        /// DajWszystko.
        /// </summary>
        public static System.Data.DataSet DajDaneDoGrida(string kod, string waluta, System.Data.DataSet ds)
        {
            Infra.Bazy.DostepBd b = baza;
            string q = "select *, '' as puste from CRMTabelaCen where Kod=@0 AND Waluta=@1";
            b.PolDajDS_DA(q, "CRMTabelaCen", ds, new object[] { kod == null ? (object)System.DBNull.Value : kod, System.Data.DbType.AnsiString, kod == null ? 1 : kod.Length, waluta == null ? (object)System.DBNull.Value : waluta, System.Data.DbType.AnsiString, waluta == null ? 1 : waluta.Length });
            
            ds.Tables["CRMTabelaCen"].PrimaryKey = new System.Data.DataColumn[] {
            ds.Tables["CRMTabelaCen"].Columns["Kod"],
            ds.Tables["CRMTabelaCen"].Columns["DataOd"],
            ds.Tables["CRMTabelaCen"].Columns["Waluta"],
            ds.Tables["CRMTabelaCen"].Columns["L1"],
            ds.Tables["CRMTabelaCen"].Columns["L2"],
            ds.Tables["CRMTabelaCen"].Columns["T"]};

            return ds;
        }

        /// <summary>
        /// Deletes every row for the code and currency, whatever the date, L1, L2 or T, without
        /// opening a transaction. Both arguments must be non-null because their Length is read.
        /// </summary>
        public static void UsunCennik(string pCennik, string pWaluta)
        {
            string q1 = "delete from CRMTabelaCen where Kod=@0 AND Waluta=@1";
            baza.PolBezW(q1, new object[] { pCennik, System.Data.DbType.AnsiString, pCennik.Length, pWaluta, System.Data.DbType.AnsiString, pWaluta.Length });
        }

        /// <summary>
        /// Takes the first row, ordered by L1 then L2, with L1 ≥ l1 and L2 ≥ l2. Example with rows
        /// (L1, L2) of (10, 5), (10, 20) and (20, 30): l1 = 8, l2 = 10 gives (10, 20); l1 = 12, l2
        /// = 3 gives (20, 30); l1 = 25 gives null. DataOd is not filtered, and the query sets no
        /// order among rows tied on L1 and L2.
        /// </summary>
        public static CRMTabelaCen DajObiekt2Wymiary(string kod, string waluta, decimal l1, decimal l2)
        {
            Infra.Bazy.DostepBd b = baza;
            string q = "select * from CRMTabelaCen where Kod=@0 AND Waluta=@1 AND L1>=@2 AND L2>=@3 order by L1, L2 ";
            System.Data.DataTable IBATemporaryTable;
            IBATemporaryTable = b.PolDajDT_DA(q, new object[] { kod == null ? (object)System.DBNull.Value : kod, System.Data.DbType.AnsiString, kod == null ? 1 : kod.Length, waluta == null ? (object)System.DBNull.Value : waluta, System.Data.DbType.AnsiString, waluta == null ? 1 : waluta.Length, new Infra.Bazy.Paczka(l1, 12, 5), System.Data.DbType.Decimal, 5, new Infra.Bazy.Paczka(l2, 12, 5), System.Data.DbType.Decimal, 5});
            CRMTabelaCen o = null;
            if (IBATemporaryTable.Rows.Count > 0)
            {
                o = DataRow2CRMTabelaCen(IBATemporaryTable.Rows[0]);
            }
            return o;
        }

        /// <summary>
        /// Returns the first row whose T equals t exactly. DataOd is not filtered and there is no
        /// ORDER BY, so when several dates match, the query does not fix which row comes first. All
        /// three arguments must be non-null because their Length is read.
        /// </summary>
        public static CRMTabelaCen DajObiekt1Wymiar(string kod, string waluta, string t)
        {
            System.Data.DataTable IBATemporaryTable = baza.PolDajDT_DA("select * from CRMTabelaCen where Kod=@0 AND Waluta=@1 AND T=@2",
                                        new object[] { kod, System.Data.DbType.AnsiString, kod.Length, waluta, System.Data.DbType.AnsiString, waluta.Length, t, System.Data.DbType.AnsiString, t.Length });

            CRMTabelaCen o = null;
            if (IBATemporaryTable.Rows.Count > 0)
            {
                o = DataRow2CRMTabelaCen(IBATemporaryTable.Rows[0]);
            }
            return o;
        }
    }
}
