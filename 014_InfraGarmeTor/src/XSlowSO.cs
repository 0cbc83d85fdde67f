/*
 * Maps rows of the XSlowSO table, keyed by SySlow, OkresO and Kod, to objects with public fields
 * and back. Static methods read whole sets, single rows and existence counts. Instance methods
 * insert, update and delete rows. The static database access and permissions must be set through
 * SetBaza and SetUprawnienia before any call, and every write stamps the current login as Oper.
 * The I_ methods parse a key of kod and sySlow and always use the current company period. Static
 * copy methods fill one period with the rows it lacks from another.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra;
using Infra.Formy;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.GarmeTor;
using Infra.GarmeTor.Refleksja;

namespace Infra.GarmeTor
{
    [InitDb]
    [InitUpr]
    public class XSlowSO : IKlasaDziedzinowa, IDajWszystko, INazwaPelna, INazwaSkr
    {

        #region statyczne

        /// <summary>
        /// Static, so every instance and static method shares one connection holder and one login.
        /// </summary>
        private static DostepBd baza;
        private static Uprawnienia upr;

        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }

        #endregion

        #region pola klasy

        public string sySlow;
        public Nullable<int> okresO;
        public string kod;
        public string nazwaSkr;
        public string opis;
        public Nullable<bool> wirtualny;
        public string oper;
        public Nullable<System.DateTime> dataCzas;

        #endregion

        #region konstruktory


        
        public XSlowSO(string sySlow, Nullable<int> okresO, string kod, string nazwaSkr, string opis, Nullable<bool> wirtualny, string oper, Nullable<System.DateTime> dataCzas)
        {
            this.sySlow = sySlow;
            this.okresO = okresO;
            this.kod = kod;
            this.nazwaSkr = nazwaSkr;
            this.opis = opis;
            this.wirtualny = wirtualny;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        public XSlowSO()
        {
        }

        #endregion

        #region metody

        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select sySlow, okresO, kod, nazwaSkr, opis, wirtualny, oper, dataCzas from XSlowSO", "XSlowSO", ds);
            // The three-column key lets callers look up rows with Rows.Find on the filled table.
            ds.Tables["XSlowSO"].PrimaryKey = new DataColumn[] { ds.Tables["XSlowSO"].Columns["SySlow"], ds.Tables["XSlowSO"].Columns["OkresO"], ds.Tables["XSlowSO"].Columns["Kod"] };
            return ds;
        }

        public static XSlowSO DajObiekt(string sySlow, Nullable<int> okresO, string kod)
        {
            // Each parameter is passed as a triple of value, type and size. A null becomes DBNull
            // with size 1, and OkresO always uses size 2 to match Int16. Only the first matching
            // row is mapped; with no match the result is null.
            DataTable dt = baza.PolDajDT_DA("select sySlow, okresO, kod, nazwaSkr, opis, wirtualny, oper, dataCzas from XSlowSO where SySlow=@0 AND OkresO=@1 AND Kod=@2", 	sySlow == null ? (Object)DBNull.Value : (Object)sySlow, DbType.AnsiString, (sySlow == null ? 1 : sySlow.Length),
okresO == null ? (Object)DBNull.Value : (Object)okresO, DbType.Int16, (okresO == null ? 1 : 2),
 	kod == null ? (Object)DBNull.Value : (Object)kod, DbType.AnsiString, (kod == null ? 1 : kod.Length));
            XSlowSO x = null;
            if (dt.Rows.Count > 0)
                x = DataRow2XSlowSO(dt.Rows[0]);
            return x;
        }
        public static bool CzyIstnieje(string sySlow, Nullable<int> okresO, string kod)
        {
            return baza.PolDajInt("select count(*) from XSlowSO where SySlow=@0 AND OkresO=@1 AND Kod=@2", 	sySlow == null ? (Object)DBNull.Value : (Object)sySlow, DbType.AnsiString, (sySlow == null ? 1 : sySlow.Length),
okresO == null ? (Object)DBNull.Value : (Object)okresO, DbType.Int16, (okresO == null ? 1 : 2),
 	kod == null ? (Object)DBNull.Value : (Object)kod, DbType.AnsiString, (kod == null ? 1 : kod.Length)) > 0;
        }
        public bool Dopisz()
        {
            // Oper comes from the login and DataCzas from the server's GetDate(), so the object's
            // own oper and dataCzas fields are not written. The result is true whenever the call
            // returns.
            baza.PolBezW("insert into XSlowSO(SySlow, OkresO, Kod, NazwaSkr, Opis, Wirtualny, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, GetDate())", 	sySlow == null ? (Object)DBNull.Value : (Object)sySlow, DbType.AnsiString, (sySlow == null ? 1 : sySlow.Length),
okresO == null ? (Object)DBNull.Value : (Object)okresO, DbType.Int16, (okresO == null ? 1 : 2),
 	kod == null ? (Object)DBNull.Value : (Object)kod, DbType.AnsiString, (kod == null ? 1 : kod.Length),
 	nazwaSkr == null ? (Object)DBNull.Value : (Object)nazwaSkr, DbType.AnsiString, (nazwaSkr == null ? 1 : nazwaSkr.Length),
 	opis == null ? (Object)DBNull.Value : (Object)opis, DbType.AnsiString, (opis == null ? 1 : opis.Length),
wirtualny == null ? (Object)DBNull.Value : (Object)wirtualny, DbType.Boolean, (wirtualny == null ? 1 : 1),
 	upr.Login, DbType.AnsiString, upr.Login.Length);
            return true;
        }
        public bool Usun()
        {
            baza.OtworzPolaczenie();
            // This method commits or rolls back and closes only when OtworzTransakcje returned
            // true. Otherwise it leaves that to whoever opened the transaction.
            bool transakcja = baza.OtworzTransakcje();
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                // The row is first updated, which stamps Oper with the login and DataCzas with the
                // server time, and is then deleted in the same transaction. Modyfikuj sees the
                // open connection and so joins this transaction instead of opening its own.
                Modyfikuj();
                baza.PolBezW("delete from XSlowSO where SySlow=@0 and OkresO=@1 and Kod=@2 ", 	sySlow == null ? (Object)DBNull.Value : (Object)sySlow, DbType.AnsiString, (sySlow == null ? 1 : sySlow.Length),
okresO == null ? (Object)DBNull.Value : (Object)okresO, DbType.Int16, (okresO == null ? 1 : 2),
 	kod == null ? (Object)DBNull.Value : (Object)kod, DbType.AnsiString, (kod == null ? 1 : kod.Length));
                if (transakcja)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception e)
            {
                if (transakcja)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw e;
            }
            return true;
        }
        /// <summary>
        /// Each column is read in its own try block, so a missing or unparsable column leaves only
        /// that field null. For example, rows from DajWszystkoDlaOkresuISySlow have no Wirtualny
        /// column, so IsNull throws, the error is caught and wirtualny stays null. OkresO and
        /// Wirtualny are parsed from their text form.
        /// </summary>
        public static XSlowSO DataRow2XSlowSO(DataRow dr)
        {
            try
            {
                XSlowSO x = new XSlowSO();
                try { x.sySlow = dr.IsNull("SySlow") ? null : dr["SySlow"].ToString(); } catch { }
                try { x.okresO = dr.IsNull("OkresO") ? null : (Nullable<int>)int.Parse(dr["OkresO"].ToString()); } catch { }
                try { x.kod = dr.IsNull("Kod") ? null : dr["Kod"].ToString(); } catch { }
                try { x.nazwaSkr = dr.IsNull("NazwaSkr") ? null : dr["NazwaSkr"].ToString(); } catch { }
                try { x.opis = dr.IsNull("Opis") ? null : dr["Opis"].ToString(); } catch { }
                try { x.wirtualny = dr.IsNull("Wirtualny") ? null : (Nullable<bool>)bool.Parse(dr["Wirtualny"].ToString()); } catch { }
                try { x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); } catch { }
                try { x.dataCzas = dr.IsNull("DataCzas") ? (Nullable<System.DateTime>)null : (Nullable<System.DateTime>)System.DateTime.Parse(dr["DataCzas"].ToString()); } catch { }
                return x;
            }
            catch { return null; }
        }
        /// <summary>
        /// A linear search that compares the text form of the three key columns. For example,
        /// okresO 5 matches a cell whose text is "5". It returns the row index, or -1 when there is
        /// no match or x is null.
        /// </summary>
        public static int SzukajPozWDT(XSlowSO x, DataTable dt)
        {
            // wyszukuje pozycję w DataBase o takich samych kluczach
            if (x != null)
            {
                int i = 0;
                while ((i < dt.Rows.Count) && (dt.Rows[i]["SySlow"].ToString() != x.sySlow.ToString() || dt.Rows[i]["OkresO"].ToString() != x.okresO.ToString() || dt.Rows[i]["Kod"].ToString() != x.kod.ToString()))
                    i++;
                if (i != dt.Rows.Count)
                    return i;
                else
                    return -1;
            }
            else return -1;
        }

        /// <summary>
        /// Returns the first row whose named column, as text, equals wartKolumny, mapped to an
        /// object. It returns null when nothing matches or on any error, such as an unknown column
        /// name.
        /// </summary>
        public static XSlowSO SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                // zwraca 1-sza napotkana pozycję w x która ma wartość 'wartKolumny' w kolumnie 'nazwaKolumny' w DataBase
                int idx = 0;
                while (idx < dt.Rows.Count && dt.Rows[idx][nazwaKolumny].ToString() != wartKolumny)
                    idx++;
                if (idx == dt.Rows.Count)
                    return null;
                else
                    return DataRow2XSlowSO(dt.Rows[idx]);
            }
            catch
            {
                return null;
            }
        }

        public IKlasaDziedzinowa I_PobierzObiekt(String klucz)
        {
            // The key is kod and sySlow separated by a newline. For example, "01\nREG" becomes
            // DajObiekt("REG", current period, "01"). A key without a newline throws
            // IndexOutOfRangeException.
            String[] tab = klucz.Split('\n');
            return DajObiekt(tab[1], CntrlXOkresy.okresFirmy.okresO, tab[0]);
        }

        public bool I_SprawdzPoprawnosc(String klucz)
        {
            String[] tab = klucz.Split('\n');
            return CzyIstnieje(tab[1], CntrlXOkresy.okresFirmy.okresO, tab[0]);
        }

        public String I_PobierzOpis(String klucz)
        {
            String[] tab = klucz.Split('\n');
            return DajObiekt(tab[1], CntrlXOkresy.okresFirmy.okresO, tab[0]).nazwaSkr;
        }

        public String I_DajKlucz()
        {
            return kod;
        }

        public bool Modyfikuj()
        {
            bool transakcja = false;
            try
            {
                // With no connection open, this method opens its own connection and transaction
                // and owns the commit or rollback. With one already open, for example from Usun,
                // it joins the caller's transaction.
                if (!baza.CzyOtwarta())
                {
                    baza.OtworzPolaczenie();
                    baza.OtworzTransakcje();
                    transakcja = true;
                }
                // The key fields appear both in SET and in WHERE, so the update hits the row whose
                // key equals the object's current fields. Changing kod before the call therefore
                // targets a different row, or none; it does not rename the row.
                baza.PolBezW("update XSlowSO set SySlow=@0, OkresO=@1, Kod=@2, NazwaSkr=@3, Opis=@4, Wirtualny=@5, Oper=@6, DataCzas=GetDate() where SySlow=@7 and OkresO=@8 and Kod=@9", 	sySlow == null ? (Object)DBNull.Value : (Object)sySlow, DbType.AnsiString, (sySlow == null ? 1 : sySlow.Length),
okresO == null ? (Object)DBNull.Value : (Object)okresO, DbType.Int16, (okresO == null ? 1 : 2),
 	kod == null ? (Object)DBNull.Value : (Object)kod, DbType.AnsiString, (kod == null ? 1 : kod.Length),
 	nazwaSkr == null ? (Object)DBNull.Value : (Object)nazwaSkr, DbType.AnsiString, (nazwaSkr == null ? 1 : nazwaSkr.Length),
 	opis == null ? (Object)DBNull.Value : (Object)opis, DbType.AnsiString, (opis == null ? 1 : opis.Length),
wirtualny == null ? (Object)DBNull.Value : (Object)wirtualny, DbType.Boolean, (wirtualny == null ? 1 : 1),
 	upr.Login, DbType.AnsiString, upr.Login.Length,
 	sySlow == null ? (Object)DBNull.Value : (Object)sySlow, DbType.AnsiString, (sySlow == null ? 1 : sySlow.Length),
okresO == null ? (Object)DBNull.Value : (Object)okresO, DbType.Int16, (okresO == null ? 1 : 2),
 	kod == null ? (Object)DBNull.Value : (Object)kod, DbType.AnsiString, (kod == null ? 1 : kod.Length));

                CntrlRefleksja r = new CntrlRefleksja(upr);
                // The parameter "05AktTPK" is looked up through CntrlRefleksja in the NFK assembly
                // for the current period. Only when its value is "True" are the analytic names in
                // XTPKOpis refreshed, and that uses the current period, not the object's okresO.
                IParametr p = r.DajParametr("NFK.dll", "Infra.NFK.FKParGlob", "05AktTPK", CntrlXOkresy.okresFirmy.okresO);
                if (p != null && p.DajWartosc() == true.ToString())
                {
                    XTPKOpis.AktualizujNazweAnalityki(CntrlXOkresy.okresFirmy.okresO, sySlow, kod, DajNazweSkr(), DajNazwePelna());
                }

                if (transakcja)
                {
                    upr.DajDostepBd().ZamknijTransakcje(true);
                    upr.DajDostepBd().ZamknijPolaczenie();
                }
                return true;
            }
            catch (Exception e)
            {
                if (transakcja)
                {
                    upr.DajDostepBd().ZamknijTransakcje(false);
                    upr.DajDostepBd().ZamknijPolaczenie();
                }
                throw e;
            }
        }

        public static DataSet DajOpisyElementowDlaModelu(int okresO, string sySlow, DataSet ds)
        {
            // Fills table "Elementy" with Kod and NazwaSkr, the latter aliased as Nazwa, for one
            // dictionary in one period. A null sySlow throws at .Length.
            baza.PolDajDS_DA("SELECT Kod, NazwaSkr Nazwa FROM XSlowSO WHERE okresO = @0 AND SySlow = @1"
                             , "Elementy", ds, okresO, DbType.Int16, (2), sySlow, DbType.AnsiString, sySlow.Length);
            return ds;
        }
        public static DataSet DajOpisElementuDlaModelu(int okresO, string sySlow, string kod, DataSet ds)
        {
            baza.PolDajDS_DA("SELECT Kod, NazwaSkr Nazwa FROM XSlowSO WHERE okresO = @0 AND Kod = @1 AND SySlow=@2"
                             , "Elementy", ds, okresO, DbType.Int16, (2), kod, DbType.AnsiString, kod.Length
                                              , sySlow, DbType.AnsiString, sySlow.Length);
            return ds;
        }


        public static DataSet DajWszystkoDlaOkresuISySlow(DataSet ds, int okresO, string sySlow)
        {
            // This select leaves out Wirtualny, so objects mapped from these rows have wirtualny
            // null.
            baza.PolDajDS_DA("SELECT sySlow, okresO, kod, nazwaSkr, opis, oper, dataCzas FROM XSlowSO WHERE okresO = @0 AND SySlow=@1"
                             , "XSlowSO", ds, okresO, DbType.Int16, (2), sySlow, DbType.AnsiString, sySlow.Length);
            ds.Tables["XSlowSO"].PrimaryKey = new DataColumn[] { ds.Tables["XSlowSO"].Columns["SySlow"], ds.Tables["XSlowSO"].Columns["OkresO"], ds.Tables["XSlowSO"].Columns["Kod"] };
            return ds;
        }

        /// <summary>
        /// The codes that parse as numbers are compared as numbers, so the next number is mx + 1;
        /// other codes are skipped. An empty set gives 1. A database error is passed on to the
        /// caller.
        /// </summary>
        public static int DajNumerKolejny(int okresO, string sySlow)
        {
            int mx = 0, nr;
            DataTable dt = baza.PolDajDT_DA("Select kod from XSlowSO where okresO=@0 and SySlow=@1", okresO, DbType.Int16, (2), sySlow, DbType.AnsiString, sySlow.Length);
            // Example: codes "3", " 10" and "A1" give 3 and 10, because Trim removes padding,
            // while "A1" is skipped, so the result is 11.
            foreach (DataRow r in dt.Rows)
                if (int.TryParse(r[0].ToString().Trim(), out nr) && nr > mx)
                    mx = nr;
            return mx + 1;
        }
        public static int KopiujTabeleDoNowegoOkresu(Uprawnienia upr, int okres, int popOkres)
        {
            System.Text.StringBuilder sqlKopiuj = new System.Text.StringBuilder();
            // The left join keeps only source rows from popOkres whose SySlow and Kod pair is
            // missing in the target period, so existing target rows are never duplicated.
            // Wirtualny is not copied. The trailing SELECT @@ROWCOUNT returns how many rows were
            // inserted. For example, with A/01 and A/02 in the source and A/01 in the target, only
            // A/02 is inserted and the result is 1.
            sqlKopiuj.Append("INSERT INTO XSlowSO(SySlow, OkresO, Kod, NazwaSkr, Opis, Oper, DataCzas)")
               .Append(" SELECT t1.SySlow, @0, t1.Kod, t1.NazwaSkr, t1.Opis, @1, GETDATE()")
               .Append(" FROM XSlowSO t1 LEFT OUTER JOIN XSlowSO t2 ON t1.OkresO = @2 AND t2.OkresO = @0 AND t1.SySlow = t2.SySlow AND t1.Kod = t2.Kod")
               .Append(" WHERE t1.OkresO = @2 AND t2.OkresO IS NULL")
               .Append(";SELECT @@ROWCOUNT");
            return baza.PolDajInt(sqlKopiuj.ToString(), okres, DbType.Int16, (2), upr.Login, DbType.AnsiString, upr.Login.Length, popOkres, DbType.Int16, (2));
        }

        public static void KopiujWartosciZOkresuO(int okresOZrodlo, int okresOCel)
        {
            // Works the same way as KopiujTabeleDoNowegoOkresu but also copies Wirtualny, passes
            // the periods as Int32 and returns no count. The login comes from the static
            // permissions, not from a parameter.
            String sql =
                "INSERT INTO XSlowSO (SySlow, OkresO, Kod, NazwaSkr, Opis, Wirtualny, Oper, DataCzas)\r\n" +
                "SELECT\tsoZrodlo.SySlow, @0, soZrodlo.Kod, soZrodlo.NazwaSkr, soZrodlo.Opis, soZrodlo.Wirtualny, @1, GETDATE()\r\n" +
                "FROM\tXSlowSO soZrodlo\r\n" +
                "LEFT OUTER JOIN XSlowSO soCel\r\n" +
                "\tON\tsoZrodlo.SySlow = soCel.SySlow\r\n" +
                "\tAND soZrodlo.Kod = soCel.Kod\r\n" +
                "\tAND soCel.OkresO = @0\r\n" +
                "WHERE\tsoZrodlo.OkresO = @2\r\n" +
                "\tAND\tsoCel.Kod IS NULL";
            baza.PolBezW(sql, okresOCel, DbType.Int32, 4, upr.Login, DbType.AnsiString, upr.Login.Length, okresOZrodlo, DbType.Int32, 4);
        }

        #endregion

        public DataSet DajWszystkoOkresO(DataSet ds, string sySlow)
        {
            // Uses the current company period in place of the object's own okresO.
            return DajWszystkoDlaOkresuISySlow(ds, CntrlXOkresy.okresFirmy.okresO, sySlow);
        }

        public string DajNazwePelna()
        {
            // Returns nazwaSkr, so the full and short names are the same value, and Modyfikuj
            // passes it for both.
            return nazwaSkr;
        }

        public string DajNazweSkr()
        {
            return nazwaSkr;
        }
    }

}
