/*
 * Reads and writes rows of the XSlAnal table, each keyed by period (OkresO), dictionary symbol
 * (SySlow) and analytic symbol (SyAnal), and maps them to and from XSlAnal objects. Static methods
 * fill DataSets or return single objects, and instance methods insert, update or delete the row
 * matching the object's own key. Every query goes through the static `baza` field, so SetBaza must
 * be called first; Modyfikuj and Usun also read the static `upr`. Several queries ignore any
 * period argument and use the current company period from CntrlXOkresy. Usun runs Modyfikuj inside
 * its own transaction before deleting.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.GarmeTor;
using Infra.Konwersje;
using Infra.Standardy;
using System.Resources;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor
{
    [Infra.Formy.InitDb]
    [Infra.Formy.InitUpr]
    public class XSlAnal : IKlasaDziedzinowa, INazwaPelna, INazwaSkr, IDajWszystko
    {
        /// <summary>
        /// Static, so a single database access object is shared by all instances and all static
        /// queries.
        /// </summary>
        private static DostepBd baza;
        /// <summary>
        /// Supplies the login written into `oper` by Usun, and the database access used to commit
        /// or roll back in Modyfikuj.
        /// </summary>
        private static Uprawnienia upr;
        /// <summary>
        /// Together with sySlow and syAnal this forms the three-part key used in every WHERE clause
        /// and in the DataTable primary keys.
        /// </summary>
        public Int32 okresO;
        public string sySlow = "";
        public string syAnal = "";
        public string nazwaSkr = "";
        public string nzPelna = "";
        public Int32 poziom;
        public string konto = "";
        /// <summary>
        /// Stored as a one-character fixed-length value; DataRow2XSlAnal leaves it as '\0' when the
        /// column is empty.
        /// </summary>
        public char statusDopisania;
        public string komentarz512 = "";
        public Boolean blokada;
        public string operZaloz = "";
        /// <summary>
        /// A placeholder date that stays on a new object, or on one built by DataRow2XSlAnal when
        /// the column cannot be parsed.
        /// </summary>
        public DateTime dataCzasZaloz = Convert.ToDateTime("1-1-1753");
        public string oper = "";
        public DateTime dataCzas = Convert.ToDateTime("1-1-1753");

        /// <summary>
        /// Must run before any query method, because each one uses `baza` without checking it.
        /// </summary>
        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }
        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }
        /// <summary>
        /// Assigns every column field, so an object built this way can be passed straight to
        /// Dopisz.
        /// </summary>
        public XSlAnal(Int32 okresO, string sySlow, string syAnal, string nazwaSkr, string nzPelna, Int32 poziom, string konto, char statusDopisania, string komentarz512, Boolean blokada, string operZaloz, DateTime dataCzasZaloz, string oper, DateTime dataCzas)
        {
            this.okresO = okresO;
            this.sySlow = sySlow;
            this.syAnal = syAnal;
            this.nazwaSkr = nazwaSkr;
            this.nzPelna = nzPelna;
            this.poziom = poziom;
            this.konto = konto;
            this.statusDopisania = statusDopisania;
            this.komentarz512 = komentarz512;
            this.blokada = blokada;
            this.operZaloz = operZaloz;
            this.dataCzasZaloz = dataCzasZaloz;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }
        public XSlAnal()
        {
        }
        /// <summary>
        /// Loads every row for all periods into the table "XSlAnal" of the given DataSet and
        /// returns that same DataSet.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select okresO, sySlow, syAnal, nazwaSkr, nzPelna, poziom, konto, statusDopisania, komentarz512, blokada, operZaloz, dataCzasZaloz, oper, dataCzas from XSlAnal", "XSlAnal", ds);
            // The three-column key lets callers use Rows.Find on the table. The query returns
            // lower-case names, but the column lookup still succeeds because the DataTable name
            // indexer falls back to a case-insensitive match.
            ds.Tables["XSlAnal"].PrimaryKey = new DataColumn[] { ds.Tables["XSlAnal"].Columns["OkresO"], ds.Tables["XSlAnal"].Columns["SySlow"], ds.Tables["XSlAnal"].Columns["SyAnal"] };
            return ds;
        }
        /// <summary>
        /// Returns null when no row matches. When several rows come back, only the first is used.
        /// </summary>
        public static XSlAnal DajObiekt(Int32 okresO, string sySlow, string syAnal)
        {
            // Each parameter is passed as a triple of value, DbType and size. The strings use
            // their own length as the size, and the period is sent as Int16 even though the field
            // is Int32.
            DataTable dt = baza.PolDajDT_DA("select okresO, sySlow, syAnal, nazwaSkr, nzPelna, poziom, konto, statusDopisania, komentarz512, blokada, operZaloz, dataCzasZaloz, oper, dataCzas from XSlAnal where OkresO=@0 AND SySlow=@1 AND SyAnal=@2", okresO, System.Data.DbType.Int16, 2, sySlow, System.Data.DbType.AnsiString, sySlow.Length, syAnal, System.Data.DbType.AnsiString, syAnal.Length);
            XSlAnal xnag = null;
            if (dt.Rows.Count > 0)
            {
                xnag = DataRow2XSlAnal(dt.Rows[0]);
            }
            return xnag;
        }
        /// <summary>
        /// Counts the matching rows instead of loading them. Any count above zero counts as
        /// existing.
        /// </summary>
        public static Boolean CzyIstnieje(Int32 okresO, string sySlow, string syAnal)
        {
            return (baza.PolDajInt("select count(*) from XSlAnal where OkresO=@0 AND SySlow=@1 AND SyAnal=@2", okresO, System.Data.DbType.Int16, 2, sySlow, System.Data.DbType.AnsiString, sySlow.Length, syAnal, System.Data.DbType.AnsiString, syAnal.Length) > 0);
        }
        /// <summary>
        /// Inserts the object as a new row. No existence check is made here, so callers use
        /// CzyIstnieje first when they need one.
        /// </summary>
        public Boolean Dopisz()
        {
            // A null or empty konto is stored as DBNull with size 1; any other value is stored as
            // a Unicode string of its own length.
            baza.PolBezW("insert into XSlAnal(OkresO, SySlow, SyAnal, NazwaSkr, NzPelna, Poziom, Konto, StatusDopisania, Komentarz512, Blokada, OperZaloz, DataCzasZaloz, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13)", okresO, System.Data.DbType.Int16, 2, sySlow, System.Data.DbType.AnsiString, sySlow.Length, syAnal, System.Data.DbType.AnsiString, syAnal.Length, nazwaSkr, System.Data.DbType.AnsiString, nazwaSkr.Length, nzPelna, System.Data.DbType.AnsiString, nzPelna.Length, poziom, System.Data.DbType.Int16, 2, (konto != null && konto != "" ? (object)konto : DBNull.Value), System.Data.DbType.String, (konto != null && konto != "" ? konto.Length : 1), statusDopisania, System.Data.DbType.StringFixedLength, 1, komentarz512, System.Data.DbType.AnsiString, komentarz512.Length, blokada, System.Data.DbType.Boolean, 1, operZaloz, System.Data.DbType.AnsiString, operZaloz.Length, dataCzasZaloz, System.Data.DbType.DateTime, 4, oper, System.Data.DbType.AnsiString, oper.Length, dataCzas, System.Data.DbType.DateTime, 4);
            return true;
        }
        /// <summary>
        /// Records who deleted the row and when, by writing oper and dataCzas through Modyfikuj,
        /// and then deletes that row in the same transaction.
        /// </summary>
        public Boolean Usun()
        {
            bool ctrnTrans = false;
            // OtworzTransakcje tells us whether this call started the transaction. Only in that
            // case does Usun commit, or roll back, and close, so a caller's surrounding
            // transaction is left open.
            baza.OtworzPolaczenie();
            ctrnTrans = baza.OtworzTransakcje();

            this.oper = upr.Login;
            this.dataCzas = DateTime.Now;
            try
            {
                // The connection is open at this point, so Modyfikuj joins this transaction and
                // does not commit by itself.
                Modyfikuj();
                baza.PolBezW("delete from XSlAnal where OkresO=@0 and SySlow=@1 and SyAnal=@2 ", okresO, System.Data.DbType.Int16, 2, sySlow, System.Data.DbType.AnsiString, sySlow.Length, syAnal, System.Data.DbType.AnsiString, syAnal.Length);
                if (ctrnTrans)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception e)
            {
                // The exception is rethrown after rollback, so callers still see the failure.
                if (ctrnTrans)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw e;
            }
            return true;
        }
        /// <summary>
        /// Builds an object column by column. Each field has its own try so that a missing column
        /// or a value that will not parse leaves just that field at its default. For example, a row
        /// without a Konto column still yields an object with konto "".
        /// </summary>
        public static XSlAnal DataRow2XSlAnal(DataRow dr)
        {
            XSlAnal xo = null;
			
            try
            {
                xo = new XSlAnal();
                
                try
                {
                    xo.okresO = Int32.Parse(dr["OkresO"].ToString());
                }
                catch { }

                try
                {
                    xo.sySlow = dr["SySlow"].ToString();
                }
                catch { }

                try
                {
                    xo.syAnal = dr["SyAnal"].ToString();
                }
                catch { }

                try
                {
                    xo.nazwaSkr = dr["NazwaSkr"].ToString();
                }
                catch { }

                try
                {
                    xo.nzPelna = dr["NzPelna"].ToString();
                }
                catch { }

                try
                {
                    xo.poziom = Int32.Parse(dr["Poziom"].ToString());
                }
                catch { }

                try
                {
                    xo.konto = dr["Konto"].ToString();
                }
                catch { }

                try
                {
                    // Takes the first character. An empty value throws here and statusDopisania
                    // stays '\0'.
                    xo.statusDopisania = dr["StatusDopisania"].ToString()[0];
                }
                catch { }

                try
                {
                    xo.komentarz512 = dr["Komentarz512"].ToString();
                }
                catch { }

                try
                {
                    xo.blokada = Boolean.Parse(dr["Blokada"].ToString());
                }
                catch { }

                try
                {
                    xo.operZaloz = dr["OperZaloz"].ToString();
                }
                catch { }

                try
                {
                    // The value is parsed from its string form. If parsing fails, the 1753
                    // placeholder date stays.
                    xo.dataCzasZaloz = DateTime.Parse(dr["DataCzasZaloz"].ToString());
                }
                catch { }

                try
                {
                    xo.oper = dr["Oper"].ToString();
                }
                catch { }

                try
                {
                    xo.dataCzas = DateTime.Parse(dr["DataCzas"].ToString());
                }
                catch { }

                return xo;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Returns the index of the row whose three key columns match x, compared as strings, or -1
        /// when x is null or no row matches.
        /// </summary>
        public static int SzukajPozWDT(XSlAnal x, DataTable dt)
        {
            int i;
            if (x != null)
            {
                // When a row matches, the loop is left with i set to that row. For example, with 3
                // rows and a match in the second, i is 1. With no match, i ends at 3.
                for (i = 0; i < dt.Rows.Count; i++)
                {
                    if (dt.Rows[i]["OkresO"].ToString() == x.okresO.ToString())
                        if (dt.Rows[i]["SySlow"].ToString() == x.sySlow.ToString())
                            if (dt.Rows[i]["SyAnal"].ToString() == x.syAnal.ToString())
                                break;
                }
                // i equal to Rows.Count means the loop ran to the end without a match.
                if (i != dt.Rows.Count)
                    return i;
                else
                    return -1;
            }
            else
                return -1;
        }
        /// <summary>
        /// Scans the rows in order for the first one whose named column, as a string, equals the
        /// value, and converts it. It returns null when there is no match, and also when the column
        /// does not exist, because the exception is caught.
        /// </summary>
        public static XSlAnal SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)
                    i++;
                if (i == dt.Rows.Count) return null;
                else
                {
                    return XSlAnal.DataRow2XSlAnal(dt.Rows[i]);
                }
            }
            catch { return null; }
        }
        /// <summary>
        /// Updates the row with the same key as the object. The WHERE clause uses the current key
        /// values, so the key columns are set to themselves and cannot change through this method.
        /// </summary>
        public Boolean Modyfikuj()
        {
            Boolean otwTr = false;
            try
            {
                // It opens and later commits its own connection and transaction only when none is
                // open. Otherwise it runs inside the caller's transaction, as it does when called
                // from Usun.
                if (!baza.CzyOtwarta())
                {
                    baza.OtworzPolaczenie();
                    baza.OtworzTransakcje();
                    otwTr = true;
                }
                // Parameters @14 to @16 repeat the key for the WHERE clause. As in Dopisz, an
                // empty konto is written as DBNull.
                baza.PolBezW("update XSlAnal set OkresO=@0, SySlow=@1, SyAnal=@2, NazwaSkr=@3, NzPelna=@4, Poziom=@5, Konto=@6, StatusDopisania=@7, Komentarz512=@8, Blokada=@9, OperZaloz=@10, DataCzasZaloz=@11, Oper=@12, DataCzas=@13 where OkresO=@14 and SySlow=@15 and SyAnal=@16", okresO, System.Data.DbType.Int16, 2, sySlow, System.Data.DbType.AnsiString, sySlow.Length, syAnal, System.Data.DbType.AnsiString, syAnal.Length, nazwaSkr, System.Data.DbType.AnsiString, nazwaSkr.Length, nzPelna, System.Data.DbType.AnsiString, nzPelna.Length, poziom, System.Data.DbType.Int16, 2, (konto != "" ? (object)konto : DBNull.Value), System.Data.DbType.String, (konto != "" ? konto.Length : 1), statusDopisania, System.Data.DbType.StringFixedLength, 1, komentarz512, System.Data.DbType.AnsiString, komentarz512.Length, blokada, System.Data.DbType.Boolean, 1, operZaloz, System.Data.DbType.AnsiString, operZaloz.Length, dataCzasZaloz, System.Data.DbType.DateTime, 4, oper, System.Data.DbType.AnsiString, oper.Length, dataCzas, System.Data.DbType.DateTime, 4, okresO, System.Data.DbType.Int16, 2, sySlow, System.Data.DbType.AnsiString, sySlow.Length, syAnal, System.Data.DbType.AnsiString, syAnal.Length);
                IParametr ipar;
                Refleksja.CntrlRefleksja cntrlRef = new Refleksja.CntrlRefleksja(upr);
                // The global parameter is read for this entry's own period.
                ipar = cntrlRef.DajParametr("NFK.dll", "Infra.NFK.FKParGlob", "05AktTPK",okresO);
                // The value is compared with the text "True". When it matches, the trimmed short
                // and full names are copied to XTPKOpis as part of the same update, before the
                // commit.
                if (ipar != null && ipar.DajWartosc() == bool.TrueString)
                {
                    XTPKOpis.AktualizujNazweAnalityki(okresO, sySlow, syAnal, DajNazweSkr(), DajNazwePelna());
                }
                // Commit and close go through upr.DajDostepBd(), not through `baza`.
                if (otwTr)
                {
                    upr.DajDostepBd().ZamknijTransakcje(true);
                    upr.DajDostepBd().ZamknijPolaczenie();
                }

                return true;
            }
            catch (Exception e)
            {
                if (otwTr)
                {
                    upr.DajDostepBd().ZamknijTransakcje(false);
                    upr.DajDostepBd().ZamknijPolaczenie();
                }
                throw e;
            }
        }
        /// <summary>
        /// Same as the other DajWszystko, but only for the given period, which is sent as Int32.
        /// </summary>
        public static DataSet DajWszystko(int okres, DataSet ds)
        {
            baza.PolDajDS_DA("select okresO, sySlow, syAnal, nazwaSkr, nzPelna, poziom, konto, statusDopisania, komentarz512, blokada, operZaloz, dataCzasZaloz, oper, dataCzas from XSlAnal where OkresO=@0",
                "XSlAnal", ds, okres, System.Data.DbType.Int32, 4);
            ds.Tables["XSlAnal"].PrimaryKey = new DataColumn[] { ds.Tables["XSlAnal"].Columns["OkresO"], ds.Tables["XSlAnal"].Columns["SySlow"], ds.Tables["XSlAnal"].Columns["SyAnal"] };
            return ds;
        }
        /// <summary>
        /// Returns only the symbol and short name, aliased as Symbol and Nazwa, in a table named
        /// "Analityka". No primary key is set on it.
        /// </summary>
        public static DataSet DajWszystkoSymbolNazwaFrmDokumenty(int okres, string sySlow, DataSet ds)
        {
            baza.PolDajDS_DA("select syAnal Symbol, nazwaSkr Nazwa from XSlAnal where OkresO=@0 AND SySlow=@1",
                "Analityka", ds, okres, System.Data.DbType.Int32, 4, sySlow, System.Data.DbType.String, sySlow.Length);
            return ds;
        }
        public static DataSet DajWszystkoPrezentacjaFrmXSlAnalWyk(DataSet ds, string sySlow, string syJezyka)
        {
            baza.PolDajDS_DA(
            "select a.okresO, \r\na.sySlow, \r\n" +
            "a.syAnal, \r\n" +
            "a.nazwaSkr, \r\n" +
            "a.nzPelna, \r\n" +
            "a.poziom, \r\n" +
            "a.konto, \r\na.statusDopisania, \r\na.komentarz512, \r\na.blokada, \r\n" +
            "a.operZaloz, \r\n" +
            "a.dataCzasZaloz, \r\n" +
            "a.oper, \r\n" +
            "a.dataCzas, \r\n" +
            "aj.NazwaSkrJez\r\n" +
            "from XSlAnal a LEFT OUTER JOIN XSlAnalJez aj ON " +
            "a.SyAnal=aj.SyAnal AND a.SySlow=aj.SySlow AND a.OkresO=aj.OkresO AND aj.SyJezyka=@0, " +
            "XNagObEw x \r\nWHERE a.SySlow=@1 \r\nAND a.OkresO=@2 \r\nAND x.SySlow=a.SySlow " +
            "AND (x.Kategoria='I' OR x.Kategoria='R') \r\nORDER BY a.SySlow ASC, \r\na.SyAnal ASC",
                "XSlAnal", ds, syJezyka, System.Data.DbType.String, syJezyka.Length, sySlow, System.Data.DbType.String, sySlow.Length, CntrlXOkresy.okresFirmy.okresO, System.Data.DbType.Int16, 2);
            // The key is set after loading so the table matches the shape of the other DajWszystko
            // results.
            ds.Tables["XSlAnal"].PrimaryKey = new DataColumn[] { ds.Tables["XSlAnal"].Columns["OkresO"], ds.Tables["XSlAnal"].Columns["SySlow"], ds.Tables["XSlAnal"].Columns["SyAnal"] };
            return ds;
        }
        public static DataSet DajWszystkoWydrukFrmXSlAnalWyk(DataSet ds, string sySlow, string syJezyka)
        {
            baza.PolDajDS_DA(
            "select " +
            "a.okresO, " +
            "a.sySlow, " +
            "a.syAnal, " +
            "CASE (select count(*) from XSlAnalJez xnjTlum where xnjTlum.SySlow=a.SySlow AND " +
            "xnjTlum.OkresO=a.OkresO AND xnjTlum.SyAnal=a.SyAnal AND xnjTlum.SyJezyka=@0)\r\n" +
            "	WHEN 0 THEN\r\n" +
            "		a.NazwaSkr\r\n" +
            "	ELSE\r\n		" +
            "		CASE (select xnjTlum.NazwaSkrJez from XSlAnalJez xnjTlum where xnjTlum.SySlow=a.SySlow AND " +
            "xnjTlum.OkresO=a.OkresO AND xnjTlum.SyAnal=a.SyAnal AND xnjTlum.SyJezyka=@1)" +
            "\r\n			WHEN '' THEN " +
            " \r\n				a.NazwaSkr\r\n			ELSE\r\n				(select xnjTlum.NazwaSkrJez" +
            " from XSlAnalJez xnjTlum where xnjTlum.SySlow=a.SySlow AND " +
            "xnjTlum.OkresO=a.OkresO AND xnjTlum.SyAnal=a.SyAnal AND xnjTlum.SyJezyka=@2)" +
            "    \r\n		END" +
            "\r\nEND AS NazwaSkr, " +
            " \r\n" +
            "a.nzPelna, " +
            "a.poziom, " +
            "a.konto, " +
            "a.statusDopisania, " +
            "a.komentarz512, " +
            "a.blokada, " +
            "a.operZaloz, " +
            "a.dataCzasZaloz, " +
            "a.oper, " +
            "a.dataCzas " +
            "from XSlAnal a, XNagObEw x " +
            "WHERE a.SySlow=@3 AND a.OkresO=@4 AND x.SySlow=a.SySlow AND (x.Kategoria='I' OR x.Kategoria='R') " +
            "ORDER BY a.SySlow ASC, a.SyAnal ASC",
                 "XSlAnal", ds, syJezyka, System.Data.DbType.String, syJezyka.Length, syJezyka, System.Data.DbType.String, syJezyka.Length, syJezyka, System.Data.DbType.String, syJezyka.Length, sySlow, System.Data.DbType.String, sySlow.Length, CntrlXOkresy.okresFirmy.okresO, System.Data.DbType.Int16, 2);
            ds.Tables["XSlAnal"].PrimaryKey = new DataColumn[] { ds.Tables["XSlAnal"].Columns["OkresO"], ds.Tables["XSlAnal"].Columns["SySlow"], ds.Tables["XSlAnal"].Columns["SyAnal"] };
            return ds;
        }
        /// <summary>
        /// Like DajWszystkoWydrukFrmXSlAnalWyk, except that it keeps the original NazwaSkr and adds
        /// the chosen name as a separate column, NazwaSkrJez.
        /// </summary>
        public static DataSet DajWszystkoWydrukFrmXSlAnalJez(DataSet ds, string sySlow, string syJezyka)
        {
            baza.PolDajDS_DA(
            "select " +
            "a.okresO, " +
            "a.sySlow, " +
            "a.syAnal, a.NazwaSkr, " +
            "a.nzPelna, " +
            "a.poziom, " +
            "a.konto, " +
            "a.statusDopisania, " +
            "a.komentarz512, " +
            "a.blokada, " +
            "a.operZaloz, " +
            "a.dataCzasZaloz, " +
            "a.oper, " +
            "a.dataCzas,\r\nCASE (select count(*) from XSlAnalJez xnjTlum where xnjTlum.SySlow=a.SySlow AND " +
            "xnjTlum.OkresO=a.OkresO AND xnjTlum.SyAnal=a.SyAnal AND xnjTlum.SyJezyka=@0)\r\n	WHEN 0 THEN\r\n		" +
            "a.NazwaSkr\r\n	ELSE\r\n		CASE (select xnjTlum.NazwaSkrJez from XSlAnalJez xnjTlum where " +
            "xnjTlum.SySlow=a.SySlow AND xnjTlum.OkresO=a.OkresO AND xnjTlum.SyAnal=a.SyAnal AND xnjTlum.SyJezyka=@1)" +
            " \r\n			WHEN '' THEN " + " \r\n				a.NazwaSkr\r\n			ELSE\r\n				" +
            "(select xnjTlum.NazwaSkrJez from XSlAnalJez xnjTlum where xnjTlum.SySlow=a.SySlow AND xnjTlum.OkresO=a.OkresO AND xnjTlum.SyAnal=a.SyAnal AND xnjTlum.SyJezyka=@2)\r\n" +
            "		END\r\nEND AS NazwaSkrJez \r\nfrom XSlAnal a, XNagObEw x " +
            "WHERE a.SySlow=@3 AND a.OkresO=@4 AND x.SySlow=a.SySlow AND (x.Kategoria='I' OR x.Kategoria='R') " +
            "ORDER BY a.SySlow ASC, a.SyAnal ASC",
                 "XSlAnal", ds, syJezyka, System.Data.DbType.String, syJezyka.Length, syJezyka, System.Data.DbType.String, syJezyka.Length, syJezyka, System.Data.DbType.String, syJezyka.Length, sySlow, System.Data.DbType.String, sySlow.Length, CntrlXOkresy.okresFirmy.okresO, System.Data.DbType.Int16, 2);
            ds.Tables["XSlAnal"].PrimaryKey = new DataColumn[] { ds.Tables["XSlAnal"].Columns["OkresO"], ds.Tables["XSlAnal"].Columns["SySlow"], ds.Tables["XSlAnal"].Columns["SyAnal"] };
            return ds;
        }
        /// <summary>
        /// Only one mode exists. Any other value makes DajSymbolDlaSySlow return "".
        /// </summary>
        public enum TrybAuto
        {
            Kolejny
        }
        /// <summary>
        /// Proposes the next analytic symbol for a dictionary in the current company period. It
        /// takes the highest existing SyAnal plus one, raises it to the dictionary's ZakresOd if it
        /// is lower, and passes it to Strings.DopZerami with length dlSymbUzyt.
        /// </summary>
        public static string DajSymbolDlaSySlow(string sySlow, TrybAuto tryb)
        {
            if (tryb == TrybAuto.Kolejny)
            {
                int symb = 0;
                DictionaryHeader xnag = DictionaryHeader.DajXNagObEw(sySlow);
                try
                {
                    // If there are no rows, or the maximum is not numeric, parsing fails and the
                    // count starts from 0. The example below uses a maximum of "7".
                    symb = Int32.Parse(baza.PolDajStr("SELECT MAX (SyAnal) FROM XSlAnal "
                           + "WHERE SySlow=@0 AND OkresO=@1", sySlow, System.Data.DbType.String,
                           sySlow.Length, CntrlXOkresy.okresFirmy.okresO, System.Data.DbType.Int16, 2));
                }
                catch
                {
                    symb = 0;
                }
                // With a maximum of "7", symb is now 8. With no usable maximum, it is 1.
                symb++;
                try
                {
                    // For example, with ZakresOd "100" the value 8 becomes 100. If ZakresOd does
                    // not parse, the value is kept unchanged.
                    if (symb < int.Parse(xnag.ZakresOd))
                    {
                        symb = int.Parse(xnag.ZakresOd);
                    }
                }
                catch { }
                return Strings.DopZerami(symb.ToString(), xnag.dlSymbUzyt);
            }
            else return "";
        }
        /// <summary>
        /// Deletes every entry in the given period whose konto matches, but only in dictionaries
        /// whose header in XNagObEw has category R.
        /// </summary>
        public static void UsunAnalitykiKontaDlaSlownikaR(int okresO, String konto)
        {
            String sql = "DELETE X\r\n" +
                "FROM	XSlAnal X\r\n" +
                "INNER JOIN	XNagObEw\r\n" +
                "	ON XNagObEw.SySlow = X.SySlow\r\n" +
                "WHERE	\r\n" +
                "		OkresO = @0\r\n "+
                "	AND XNagObEw.Kategoria = 'R'\r\n" +
                "	AND X.Konto = @1";
            baza.PolBezW(sql, okresO, DbType.Int32, 4, konto, DbType.AnsiString, konto.Length);
        }

        /// <summary>
        /// The name is trimmed, so trailing padding from the column does not reach callers or the
        /// XTPKOpis update.
        /// </summary>
        public string DajNazwePelna()
        {
            return this.nzPelna.Trim();
        }
        public string DajNazweSkr()
        {
            return this.nazwaSkr.Trim();
        }

        public DataSet DajWszystkoOkresO(DataSet ds, string sySlow)
        {
            baza.PolDajDS_DA("select okresO, sySlow, syAnal, nazwaSkr, nzPelna, poziom, konto, statusDopisania, komentarz512, blokada, operZaloz, dataCzasZaloz, oper, dataCzas from XSlAnal where OkresO=@0 and SySlow=@1",
                "XSlAnal", ds, CntrlXOkresy.okresFirmy.okresO, System.Data.DbType.Int16, 2, sySlow, System.Data.DbType.String, sySlow.Length);
            ds.Tables["XSlAnal"].PrimaryKey = new DataColumn[] { ds.Tables["XSlAnal"].Columns["OkresO"], ds.Tables["XSlAnal"].Columns["SySlow"], ds.Tables["XSlAnal"].Columns["SyAnal"] };

            return ds;
        }

        /// <summary>
        /// The key holds parts separated by '\n': symbol, dictionary, and an optional period. For
        /// example, "101\nKLI" looks up period = current company period, sySlow "KLI", syAnal
        /// "101", while "101\nKLI\n5" uses period 5.
        /// </summary>
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            string[] skladowe = klucz.Split('\n');
            if (skladowe.Length == 2)
            {
                return XSlAnal.DajObiekt(CntrlXOkresy.okresFirmy.okresO, skladowe[1], skladowe[0]);
            }
            else
            {
                return XSlAnal.DajObiekt(Int32.Parse(skladowe[2]), skladowe[1], skladowe[0]);
            }
        }
        /// <summary>
        /// Parses the key the same way as I_PobierzObiekt, but only checks for existence through a
        /// count query.
        /// </summary>
        public bool I_SprawdzPoprawnosc(string klucz)
        {
            string[] skladowe = klucz.Split('\n');
            if (skladowe.Length == 2)
            {
                return XSlAnal.CzyIstnieje(CntrlXOkresy.okresFirmy.okresO, skladowe[1], skladowe[0]);
            }
            else
            {
                return XSlAnal.CzyIstnieje(Int32.Parse(skladowe[2]), skladowe[1], skladowe[0]);
            }
        }
        /// <summary>
        /// Returns the short name of the entry addressed by the key, parsed as in I_PobierzObiekt.
        /// </summary>
        public string I_PobierzOpis(string klucz)
        {
            string[] skladowe = klucz.Split('\n');
            if (skladowe.Length == 2)
            {
                return XSlAnal.DajObiekt(CntrlXOkresy.okresFirmy.okresO, skladowe[1], skladowe[0]).nazwaSkr;
            }
            else
            {
                return XSlAnal.DajObiekt(Int32.Parse(skladowe[2]), skladowe[1], skladowe[0]).nazwaSkr;
            }
        }
        /// <summary>
        /// Returns only the analytic symbol, without the dictionary or the period.
        /// </summary>
        public string I_DajKlucz()
        {
            return this.syAnal;
        }
    }
}
