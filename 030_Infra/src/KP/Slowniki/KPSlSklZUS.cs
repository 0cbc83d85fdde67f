/*
 * Maps rows of the KPSlSklZUS table to objects and back, matching single rows on four key columns
 * (kodUbZUS, statusUb, typSkladki, dataZmiany) and answering date-based questions about when those
 * rows changed. Every query goes through the static baza connection, and writes take the operator
 * login from the static upr object, so SetBaza and SetUprawnienia must run before any data method.
 * Single-row lookups read a DataTable and turn one row into an object through DataRow2KPSlSklZUS.
 * Several lookups choose the row in force on a given date: the one with the newest DataZmiany that
 * is not later than that date.
 */
using System;
using System.Linq;
using System.Data;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Narzedzia;
using Infra.GarmeTor;

namespace Infra.KP.Slowniki
{
    [Infra.Formy.InitDb]
    [Infra.Formy.InitUpr]
    public class KPSlSklZUS : IKlasaDziedzinowa
    {
        /// <summary>
        /// The first four fields form the key that lookups, Modyfikuj and Usun match on; oper and
        /// dataCzas receive the login and server time of the last insert or update.
        /// </summary>
        public String kodUbZUS;
        public Char? statusUb;
        public String typSkladki;
        public DateTime? dataZmiany;
        public Char? obowPlatnik;
        public Char? obowUbezp;
        public String oper;
        public DateTime? dataCzas;

        /// <summary>
        /// Shared by all instances and static methods; it stays null until SetBaza is called, and
        /// any query before that fails.
        /// </summary>
        private static Infra.Bazy.DostepBd baza;
        /// <summary>
        /// Provides the login written to the Oper column; it is set once through SetUprawnienia.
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

        /// <summary>
        /// Copies all eight values as given, but Dopisz and Modyfikuj ignore oper and dataCzas and
        /// write the current login and server time instead.
        /// </summary>
        public KPSlSklZUS(String kodUbZUS, Char? statusUb, String typSkladki, DateTime? dataZmiany, Char? obowPlatnik, Char? obowUbezp, String oper, DateTime? dataCzas)

        {
            this.kodUbZUS = kodUbZUS;
            this.statusUb = statusUb;
            this.typSkladki = typSkladki;
            this.dataZmiany = dataZmiany;
            this.obowPlatnik = obowPlatnik;
            this.obowUbezp = obowUbezp;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>
        /// Used by DataRow2KPSlSklZUS, which fills the fields one at a time.
        /// </summary>
        public KPSlSklZUS()
        {
        }

        public static KPSlSklZUS DajObiekt(String kodUbZUS, Char? statusUb, String typSkladki, DateTime? dataZmiany)
        {
            KPSlSklZUS obiekt = null;
            // Each SQL parameter is passed as a value, DbType and length triple: null becomes
            // DBNull.Value with length 1, a char always has length 1 and a date has length 4. A
            // null key part can never match, because comparing with NULL in SQL is not true, so
            // the method returns null.
            DataTable dt = baza.PolDajDT_DA("select kodUbZUS, statusUb, typSkladki, dataZmiany, obowPlatnik, obowUbezp, oper, dataCzas from KPSlSklZUS where KodUbZUS=@0 AND StatusUb=@1 AND TypSkladki=@2 AND DataZmiany=@3", kodUbZUS == null ? DBNull.Value : (object)kodUbZUS, DbType.AnsiString, kodUbZUS == null ? 1 : kodUbZUS.Length, statusUb == null ? DBNull.Value : (object)statusUb, DbType.StringFixedLength, statusUb == null ? 1 : 1, typSkladki == null ? DBNull.Value : (object)typSkladki, DbType.AnsiString, typSkladki == null ? 1 : typSkladki.Length, dataZmiany == null ? DBNull.Value : (object)dataZmiany, DbType.DateTime, dataZmiany == null ? 1 : 4);
            if (dt.Rows.Count > 0)
                obiekt = DataRow2KPSlSklZUS(dt.Rows[0]);
            return obiekt;
        }

        public static Boolean CzyIstnieje(String kodUbZUS, Char? statusUb, String typSkladki, DateTime? dataZmiany)
        {
            // True when at least one row has exactly this four-part key.
            return baza.PolDajInt("select count(*) from KPSlSklZUS where KodUbZUS=@0 AND StatusUb=@1 AND TypSkladki=@2 AND DataZmiany=@3", kodUbZUS == null ? DBNull.Value : (object)kodUbZUS, DbType.AnsiString, kodUbZUS == null ? 1 : kodUbZUS.Length, statusUb == null ? DBNull.Value : (object)statusUb, DbType.StringFixedLength, statusUb == null ? 1 : 1, typSkladki == null ? DBNull.Value : (object)typSkladki, DbType.AnsiString, typSkladki == null ? 1 : typSkladki.Length, dataZmiany == null ? DBNull.Value : (object)dataZmiany, DbType.DateTime, dataZmiany == null ? 1 : 4) > 0;
        }

        public Boolean Dopisz()
        {
            // The object's oper and dataCzas fields are not used: Oper is upr.Login and DataCzas
            // is the database server's GetDate(). The method always returns true, so the result
            // says nothing about whether the insert succeeded.
            baza.PolBezW("insert into KPSlSklZUS(KodUbZUS, StatusUb, TypSkladki, DataZmiany, ObowPlatnik, ObowUbezp, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, GetDate())", kodUbZUS == null ? DBNull.Value : (object)kodUbZUS, DbType.AnsiString, kodUbZUS == null ? 1 : kodUbZUS.Length, statusUb == null ? DBNull.Value : (object)statusUb, DbType.StringFixedLength, statusUb == null ? 1 : 1, typSkladki == null ? DBNull.Value : (object)typSkladki, DbType.AnsiString, typSkladki == null ? 1 : typSkladki.Length, dataZmiany == null ? DBNull.Value : (object)dataZmiany, DbType.DateTime, dataZmiany == null ? 1 : 4, obowPlatnik == null ? DBNull.Value : (object)obowPlatnik, DbType.StringFixedLength, obowPlatnik == null ? 1 : 1, obowUbezp == null ? DBNull.Value : (object)obowUbezp, DbType.StringFixedLength, obowUbezp == null ? 1 : 1, upr.Login, DbType.AnsiString, upr.Login.Length);
            return true;
        }

        public Boolean Modyfikuj()
        {
            // The key values in SET and in WHERE come from the same fields. The row is found by
            // its current key, and its key columns are rewritten with identical values, so only
            // ObowPlatnik, ObowUbezp and the audit columns change.
            baza.PolBezW("update KPSlSklZUS set KodUbZUS=@0, StatusUb=@1, TypSkladki=@2, DataZmiany=@3, ObowPlatnik=@4, ObowUbezp=@5, Oper=@6, DataCzas=GetDate() where KodUbZUS=@7 and StatusUb=@8 and TypSkladki=@9 and DataZmiany=@10", kodUbZUS == null ? DBNull.Value : (object)kodUbZUS, DbType.AnsiString, kodUbZUS == null ? 1 : kodUbZUS.Length, statusUb == null ? DBNull.Value : (object)statusUb, DbType.StringFixedLength, statusUb == null ? 1 : 1, typSkladki == null ? DBNull.Value : (object)typSkladki, DbType.AnsiString, typSkladki == null ? 1 : typSkladki.Length, dataZmiany == null ? DBNull.Value : (object)dataZmiany, DbType.DateTime, dataZmiany == null ? 1 : 4, obowPlatnik == null ? DBNull.Value : (object)obowPlatnik, DbType.StringFixedLength, obowPlatnik == null ? 1 : 1, obowUbezp == null ? DBNull.Value : (object)obowUbezp, DbType.StringFixedLength, obowUbezp == null ? 1 : 1, upr.Login, DbType.AnsiString, upr.Login.Length, kodUbZUS == null ? DBNull.Value : (object)kodUbZUS, DbType.AnsiString, kodUbZUS == null ? 1 : kodUbZUS.Length, statusUb == null ? DBNull.Value : (object)statusUb, DbType.StringFixedLength, statusUb == null ? 1 : 1, typSkladki == null ? DBNull.Value : (object)typSkladki, DbType.AnsiString, typSkladki == null ? 1 : typSkladki.Length, dataZmiany == null ? DBNull.Value : (object)dataZmiany, DbType.DateTime, dataZmiany == null ? 1 : 4);
            return true;
        }

        public Boolean Usun()
        {
            baza.OtworzPolaczenie();
            // Only when OtworzTransakcje returns true does this method commit or roll back and
            // close the connection itself. Otherwise the enclosing caller keeps control of the
            // transaction.
            Boolean innaTransakcja = baza.OtworzTransakcje();
            // Updates the in-memory object to match what Modyfikuj writes to the row just before
            // deleting it.
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                // Stamps the current login and server time on the row inside the same transaction
                // as the delete, so both steps commit or roll back together.
                Modyfikuj();

                baza.PolBezW("delete from KPSlSklZUS where KodUbZUS=@0 and StatusUb=@1 and TypSkladki=@2 and DataZmiany=@3 ", kodUbZUS == null ? DBNull.Value : (object)kodUbZUS, DbType.AnsiString, kodUbZUS == null ? 1 : kodUbZUS.Length, statusUb == null ? DBNull.Value : (object)statusUb, DbType.StringFixedLength, statusUb == null ? 1 : 1, typSkladki == null ? DBNull.Value : (object)typSkladki, DbType.AnsiString, typSkladki == null ? 1 : typSkladki.Length, dataZmiany == null ? DBNull.Value : (object)dataZmiany, DbType.DateTime, dataZmiany == null ? 1 : 4);
                if (innaTransakcja)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception e)
            {
                if (innaTransakcja)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw e;
            }
            return true;
        }

        public static KPSlSklZUS DataRow2KPSlSklZUS(DataRow dr)
        {
            try
            {
                KPSlSklZUS obiekt = new KPSlSklZUS();
                // Each column has its own try, so a missing or unconvertible column leaves only
                // that field null while the rest of the row is still read.
                try { obiekt.kodUbZUS = dr.IsNull("KodUbZUS") ? null : dr["KodUbZUS"].ToString(); }
                catch { }
                // A char field takes the first character of the column's text. An empty string
                // throws inside the try and leaves the field null.
                try { obiekt.statusUb = dr.IsNull("StatusUb") ? (Char?)null : dr["StatusUb"].ToString()[0]; }
                catch { }
                try { obiekt.typSkladki = dr.IsNull("TypSkladki") ? null : dr["TypSkladki"].ToString(); }
                catch { }
                // The date is rebuilt by formatting the value as text and parsing it back with the
                // current culture.
                try { obiekt.dataZmiany = dr.IsNull("DataZmiany") ? (DateTime?)null : DateTime.Parse(dr["DataZmiany"].ToString()); }
                catch { }
                try { obiekt.obowPlatnik = dr.IsNull("ObowPlatnik") ? (Char?)null : dr["ObowPlatnik"].ToString()[0]; }
                catch { }
                try { obiekt.obowUbezp = dr.IsNull("ObowUbezp") ? (Char?)null : dr["ObowUbezp"].ToString()[0]; }
                catch { }
                try { obiekt.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); }
                catch { }
                try { obiekt.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString()); }
                catch { }
                return obiekt;
            }
            catch
            {
                // Returns null if building the object fails outside the per-column guards.
                return null;
            }
        }

        /// <summary>
        /// Returns the index of the first row whose four key columns equal x's key fields when both
        /// are compared as strings. Returns -1 if x is null or no row matches. x's key fields must
        /// not be null, because ToString is called on them.
        /// </summary>
        public static Int32 SzukajPozWDT(KPSlSklZUS x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                // A date matches only if both sides format to the same text under the current
                // culture, for example the same day and the same time of day.
                while (i < dt.Rows.Count && !(dt.Rows[i]["KodUbZUS"].ToString() == x.kodUbZUS.ToString() && dt.Rows[i]["StatusUb"].ToString() == x.statusUb.ToString() && dt.Rows[i]["TypSkladki"].ToString() == x.typSkladki.ToString() && dt.Rows[i]["DataZmiany"].ToString() == x.dataZmiany.ToString()))
                    i++;
                if (i != dt.Rows.Count)
                    return i;
                else
                    return -1; ;
            }
            else
                return -1;

        }

        /// <summary>
        /// Returns the first row whose named column, read as text, equals wartKolumny, converted to
        /// an object. It returns null when no row matches or when the column does not exist,
        /// because the exception is caught.
        /// </summary>
        public static KPSlSklZUS SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                while (i < dt.Rows.Count && !(dt.Rows[i][nazwaKolumny].ToString() == wartKolumny))
                    i++;
                if (i == dt.Rows.Count)
                    return null;
                else
                    return DataRow2KPSlSklZUS(dt.Rows[i]);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// These interface members return fixed values: no object, false, and empty strings,
        /// whatever key is passed.
        /// </summary>
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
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
        public static DataSet DajWszystko(DataSet ds)
        {
               // The inner join drops rows whose TypSkladki has no match in KPSlTypSkPl.
               // Typ_NazwaSkr is the type code, a space and the short name, for example "X Short".
               baza.PolDajDS_DA(@"SELECT KPSlSklZUS.KodUbZUS, KPSlSklZUS.StatusUb, KPSlSklZUS.TypSkladki, KPSlSklZUS.DataZmiany, KPSlSklZUS.ObowPlatnik, KPSlSklZUS.ObowUbezp, 
                         KPSlSklZUS.Oper, KPSlSklZUS.DataCzas, KPSlSklZUS.TypSkladki + ' ' + KPSlTypSkPl.NazwaSkr AS Typ_NazwaSkr
                         FROM            KPSlSklZUS INNER JOIN
                         KPSlTypSkPl ON KPSlSklZUS.TypSkladki = KPSlTypSkPl.TypSkPl", "KPSlSklZUS", ds);
            // Setting the four key columns as the primary key lets callers find rows by key with
            // Rows.Find and stops duplicate keys from being added to the table.
            ds.Tables["KPSlSklZUS"].PrimaryKey = new DataColumn[] { ds.Tables["KPSlSklZUS"].Columns["KodUbZUS"], ds.Tables["KPSlSklZUS"].Columns["StatusUb"], ds.Tables["KPSlSklZUS"].Columns["TypSkladki"], ds.Tables["KPSlSklZUS"].Columns["DataZmiany"] };
            return ds;
        }
        public static Boolean CzyIstnieje(String kodUbZUS, Char? statusUb)
        {
            // True when any row exists for this code and status, whatever the type or date.
            return baza.PolDajInt("select count(*) from KPSlSklZUS where KodUbZUS=@0 AND StatusUb=@1", kodUbZUS == null ? DBNull.Value : (object)kodUbZUS, DbType.AnsiString, kodUbZUS == null ? 1 : kodUbZUS.Length, statusUb == null ? DBNull.Value : (object)statusUb, DbType.StringFixedLength, statusUb == null ? 1 : 1) > 0;
        }

        public static DateTime DajMaxData(String kodUbZUS, Char? statusUb)
        {
            // The existence check comes first because max over no rows yields NULL. In that case
            // the fixed date 1999-01-01 is returned instead.
            if (!CzyIstnieje(kodUbZUS, statusUb))
                return new DateTime(1999, 01, 01);
            return baza.PolDajDateTime("select max(DataZmiany) from KPSlSklZUS where KodUbZUS=@0 AND StatusUb=@1", kodUbZUS == null ? DBNull.Value : (object)kodUbZUS, DbType.AnsiString, kodUbZUS == null ? 1 : kodUbZUS.Length, statusUb == null ? DBNull.Value : (object)statusUb, DbType.StringFixedLength, statusUb == null ? 1 : 1);
        }

        public static KPSlSklZUS DajDowolnyObiekt(String kodUbZUS, String typSkladki, DateTime? dataZmiany)
        {
            KPSlSklZUS obiekt = null;
            // Ignores statusUb and takes every row for this code and type dated on or before
            // dataZmiany. A null date matches no rows, so the fallback below runs.
            DataTable dt = baza.PolDajDT_DA("select kodUbZUS, statusUb, typSkladki, dataZmiany, obowPlatnik, obowUbezp, oper, dataCzas from KPSlSklZUS where KodUbZUS=@0 AND TypSkladki=@1 AND DataZmiany<=@2", kodUbZUS == null ? DBNull.Value : (object)kodUbZUS, DbType.AnsiString, kodUbZUS == null ? 1 : kodUbZUS.Length, typSkladki == null ? DBNull.Value : (object)typSkladki, DbType.AnsiString, typSkladki == null ? 1 : typSkladki.Length, dataZmiany == null ? DBNull.Value : (object)dataZmiany, DbType.DateTime, dataZmiany == null ? 1 : 4);
            if (dt.Rows.Count < 1)
            {
                // If nothing is dated on or before the given date, all dates for the code and type
                // are used instead, so the newest row overall is returned.
                dt = baza.PolDajDT_DA("select kodUbZUS, statusUb, typSkladki, dataZmiany, obowPlatnik, obowUbezp, oper, dataCzas from KPSlSklZUS where KodUbZUS=@0 AND TypSkladki=@1", kodUbZUS == null ? DBNull.Value : (object)kodUbZUS, DbType.AnsiString, kodUbZUS == null ? 1 : kodUbZUS.Length, typSkladki == null ? DBNull.Value : (object)typSkladki, DbType.AnsiString, typSkladki == null ? 1 : typSkladki.Length);
            }
            if (dt.Rows.Count > 0)
            {
                // Sorts the rows by DataZmiany in ascending order, so the last element is the
                // newest.
                DataRow[] dr = dt.Select("", "DataZmiany");
                obiekt = DataRow2KPSlSklZUS(dr[dr.Length - 1]);
                if (dr.Length > 1)
                {
                    // When the newest row has either flag not equal to 'N', each flag is compared
                    // with the row just before it, and any flag that was 'N' there is forced to
                    // 'N'. For example, a newest obowUbezp of 'T' with a previous value of 'N'
                    // gives 'N'. The change is made only on the returned object.
                    if (obiekt.obowPlatnik != 'N' || obiekt.obowUbezp != 'N')
                    {
                        KPSlSklZUS elem = DataRow2KPSlSklZUS(dr[dr.Length - 2]);
                        if (obiekt.obowUbezp != 'N' && elem.obowUbezp == 'N')
                            obiekt.obowUbezp = 'N';
                        if (obiekt.obowPlatnik != 'N' && elem.obowPlatnik == 'N')
                            obiekt.obowPlatnik = 'N';
                    }
                }
            }            
            return obiekt;

        }

        public static DataTable DajTabele(String kodUbZUS, Char? statusUb, DateTime? dataZmiany)
        {

            DataTable dtwyn = new DataTable();
            // Takes every row for this code and status dated on or before dataZmiany. The result
            // keeps one row per contribution type.
            DataTable dt1 = baza.PolDajDT_DA("select kodUbZUS, statusUb, typSkladki, dataZmiany, obowPlatnik, obowUbezp, oper, dataCzas from KPSlSklZUS where KodUbZUS=@0 AND StatusUb=@1 AND DataZmiany<=@2", kodUbZUS == null ? DBNull.Value : (object)kodUbZUS, DbType.AnsiString, kodUbZUS == null ? 1 : kodUbZUS.Length, statusUb == null ? DBNull.Value : (object)statusUb, DbType.StringFixedLength, statusUb == null ? 1 : 1, dataZmiany == null ? DBNull.Value : (object)dataZmiany, DbType.DateTime, dataZmiany == null ? 1 : 4);
            if (dt1.Rows.Count > 0)
            {
                DataRow[] dr = dt1.Select("", "DataZmiany");
                 // The result starts as an empty copy of the source schema with four descriptive
                 // columns added. zmiana, obowPlatnikOpis and obowUbezpOpis are left empty here.
                 dtwyn = dt1.Clone();
                 dtwyn.Columns.Add("zmiana", System.Type.GetType("System.Boolean"));
                 dtwyn.Columns.Add("obowPlatnikOpis", System.Type.GetType("System.String"));
                 dtwyn.Columns.Add("obowUbezpOpis", System.Type.GetType("System.String"));
                 dtwyn.Columns.Add("typSkladkiOpis", System.Type.GetType("System.String"));
                 // The source table needs the same extra columns because typSkladkiOpis is written
                 // on the source row before ImportRow copies it.
                 dt1.Columns.Add("obowPlatnikOpis", System.Type.GetType("System.String"));
                 dt1.Columns.Add("obowUbezpOpis", System.Type.GetType("System.String"));
                 dt1.Columns.Add("typSkladkiOpis", System.Type.GetType("System.String"));
                // The primary key on TypSkladki allows only one row per type in the result.
                dtwyn.PrimaryKey = new DataColumn[] { dtwyn.Columns["TypSkladki"] };
                
                // Walks from the newest date to the oldest and imports a row only if its type is
                // not in the result yet, so each type keeps its newest row. For example, type X
                // dated January and March with an April cut-off keeps the March row.
                for (int i = dr.Length -1; i >=0; i--)
                {
                    DataRow rwwyn = dr[i];
                    if (dtwyn.Select("TypSkladki = '" + rwwyn["TypSkladki"] + "'").Length < 1)
                    {
                        if (rwwyn["TypSkladki"] != null)
                            rwwyn["typSkladkiOpis"] = rwwyn["TypSkladki"] + " " + KPSlTypSkPl.DajObiekt('U',rwwyn["TypSkladki"].ToString()).nazwaSkr;
                        dtwyn.ImportRow(rwwyn);
                    }
                }
            }

            // If no rows match, the result is a new DataTable with no columns.
            return dtwyn;
        }
        public static KPSlSklZUS DajObiektDataZmianyMax(String kodUbZUS, Char? statusUb, String typSkladki, DateTime? dataZmiany)
        {
            KPSlSklZUS obiekt = null;
            // Sorting in descending order by DataZmiany in SQL makes the first row the newest one
            // dated on or before dataZmiany for this code, status and type. Null is returned if
            // there is none.
            DataTable dt = baza.PolDajDT_DA("select kodUbZUS, statusUb, typSkladki, dataZmiany, obowPlatnik, obowUbezp, oper, dataCzas from KPSlSklZUS where KodUbZUS=@0 AND StatusUb=@1 AND TypSkladki=@2 AND DataZmiany<=@3 order by DataZmiany desc", kodUbZUS == null ? DBNull.Value : (object)kodUbZUS, DbType.AnsiString, kodUbZUS == null ? 1 : kodUbZUS.Length, statusUb == null ? DBNull.Value : (object)statusUb, DbType.StringFixedLength, statusUb == null ? 1 : 1, typSkladki == null ? DBNull.Value : (object)typSkladki, DbType.AnsiString, typSkladki == null ? 1 : typSkladki.Length, dataZmiany == null ? DBNull.Value : (object)dataZmiany, DbType.DateTime, dataZmiany == null ? 1 : 4);
            if (dt.Rows.Count > 0)
            {
                obiekt = DataRow2KPSlSklZUS(dt.Rows[0]);
            }            
            return obiekt;
        }

        public static KPSlSklZUS DajObiektDataZmianyMax(String kodUbZUS, Char? statusUb, String typSkladki)
        {
            KPSlSklZUS obiekt = null;
            // Same lookup with no date limit: it returns the newest row for this code, status and
            // type, or null if there is none.
            DataTable dt = baza.PolDajDT_DA("select kodUbZUS, statusUb, typSkladki, dataZmiany, obowPlatnik, obowUbezp, oper, dataCzas from KPSlSklZUS where KodUbZUS=@0 AND StatusUb=@1 AND TypSkladki=@2 order by DataZmiany desc", kodUbZUS == null ? DBNull.Value : (object)kodUbZUS, DbType.AnsiString, kodUbZUS == null ? 1 : kodUbZUS.Length, statusUb == null ? DBNull.Value : (object)statusUb, DbType.StringFixedLength, statusUb == null ? 1 : 1, typSkladki == null ? DBNull.Value : (object)typSkladki, DbType.AnsiString, typSkladki == null ? 1 : typSkladki.Length);
            if (dt.Rows.Count > 0)
            {
                obiekt = DataRow2KPSlSklZUS(dt.Rows[0]);
            }
            return obiekt;
        }         
    }
}
