/*
 * Reads and writes rows of the KPSlTypSkPl table, keyed by the pair SySlowSkPl and TypSkPl,
 * through the shared static connection that SetBaza stores. The static methods load whole tables
 * or one dictionary area into a DataSet, fetch one row as an object, or check that a key exists.
 * Instance methods insert, update or delete the row that the object's fields describe.
 * DataRow2KPSlTypSkPl is the one path from a DataRow back to an object, and the search helpers use
 * it. The IKlasaDziedzinowa members take a key string of the form "code\ntype" and pass it to the
 * static lookups.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Standardy;
using Infra.Formy;

using Infra.GarmeTor.XKP.Pomocnicze;

namespace Infra.GarmeTor
{
    [InitDb]
    public class KPSlTypSkPl : IKlasaDziedzinowa
    {
        /// <summary>
        /// Shared by every method here and null until SetBaza runs, so SetBaza must be called
        /// before any query.
        /// </summary>
        private static DostepBd baza;

        /// <summary>
        /// True when KPSlTypSkPl holds the pair. The LEFT OUTER JOIN still returns a row when
        /// XSlSkPl has no match, so only the KPSlTypSkPl side decides whether a row comes back.
        /// </summary>
        public static bool PowiazaniaTypSkPl(char syslowskpl, string typskpl)
        {
            DataTable dt = null;
            // If the query throws, dt stays null and is passed unchanged to the verification
            // below.
            try
            {
                dt = baza.PolDajDT_DA(@"SELECT TOP 1 b.TypSkPl
                                        FROM KPSlTypSkPl  AS a 
                                        LEFT OUTER JOIN XSlSkPl AS b ON b.SySlowSkPl = a.SySlowSkPl AND b.TypSkPl=a.TypSkPl
                                        WHERE a.SySlowSkPl=@0 AND a.TypSkPl=@1",
                                        syslowskpl, System.Data.DbType.StringFixedLength, 1,
                                        typskpl, System.Data.DbType.AnsiString, typskpl.Length);
                
            }
            catch (Exception ex) { }
            return !DataControlAutomation.NullDataTableVerification(dt);
        }

 

        public static DataSet DajObszarSlownika(string syslow, DataSet ds)
        {
            // With a null or empty code the DataSet comes back untouched and gains no table and no
            // key.
            if (syslow == null || syslow.Length < 1) return ds;
            baza.PolDajDS_DA("select * from KPSlTypSkPl" +
                " where SySlowSkPl=@0", "KPSlTypSkPl", ds, syslow, DbType.AnsiString, syslow.Length);
            
            // The key is set after the fill, so the loaded rows must be unique by the pair of
            // columns.
            ds.Tables["KPSlTypSkPl"].PrimaryKey = new DataColumn[2] {ds.Tables["KPSlTypSkPl"].Columns["SySlowSkPl"],
                                                                 ds.Tables["KPSlTypSkPl"].Columns["TypSkPl"] };
            return ds;
        }
        
       
        /// <summary>
        /// Lists the types in area sySlowSkPl that have no KPSlSklZUS row for this insurance code,
        /// status and change date. A null char is sent as DBNull.
        /// </summary>
        public static DataTable DajTabeleBrakujacych(char? sySlowSkPl, string kodUB, char? statusUB, DateTime dtZmiany)
        {
            return baza.PolDajDT_DA(
                "SELECT  TypSkPl, nazwaskr FROM KPSlTypSkPl WHERE (TypSkPl NOT IN (SELECT TypSkladki FROM KPSlSklZUS WHERE (KodUbZUS = @1) AND (StatusUb = @2)AND (DataZmiany = @3))) AND (SySlowSkPl = @0)",
                !sySlowSkPl.HasValue ? System.DBNull.Value : (object)sySlowSkPl, System.Data.DbType.StringFixedLength, !sySlowSkPl.HasValue?1:1,
                kodUB, System.Data.DbType.AnsiString, kodUB.Length, 
                !statusUB.HasValue ? System.DBNull.Value : (object)statusUB, System.Data.DbType.StringFixedLength, !statusUB.HasValue ? 1 : 1,
                dtZmiany, System.Data.DbType.DateTime, 4);
        }

        /// <summary>
        /// Works like DajTabeleBrakujacych, but checks the types against KPSlTytUZUSDef by code and
        /// OdDnia, with no status.
        /// </summary>
        public static DataTable DajTabeleBrakujacychDEF(char? sySlowSkPl, string kodUB, DateTime dtZmiany)
        {
            return baza.PolDajDT_DA(
                "SELECT  TypSkPl, nazwaskr FROM KPSlTypSkPl WHERE (TypSkPl NOT IN (SELECT TypSkladki FROM KPSlTytUZUSDef WHERE (KodUbZUS = @1) AND (OdDnia = @2))) AND (SySlowSkPl = @0)",
                !sySlowSkPl.HasValue ? System.DBNull.Value : (object)sySlowSkPl, System.Data.DbType.StringFixedLength, !sySlowSkPl.HasValue ? 1 : 1,
                kodUB, System.Data.DbType.AnsiString, kodUB.Length,dtZmiany, System.Data.DbType.DateTime, 4);
        }

        public bool Dopisz()
        {
            // A nrTablicyKP below 1 is stored as NULL. For example, 0 gives DBNull with size 1,
            // and 5 gives an Int16 of size 2.
            baza.PolBezW("insert into KPSlTypSkPl(SySlowSkPl, TypSkPl, NazwaSkr, " +
                        "ZaliczacSwieta, NrTablicyKP, Oper, DataCzas) " +
                        "values (@0, @1, @2, @3, @4, @5, @6)",
                        this.sySlowSkPl, System.Data.DbType.StringFixedLength, 1,
                        this.typSkPl, System.Data.DbType.AnsiString, this.typSkPl.Length,
                        this.nazwaSkr, System.Data.DbType.AnsiString, this.nazwaSkr.Length,
                        this.zaliczacSwieta, System.Data.DbType.Boolean, 1,
                        this.nrTablicyKP < 1 ? System.DBNull.Value : (object)this.nrTablicyKP, System.Data.DbType.Int16, this.nrTablicyKP < 1 ? 1 : 2,
                        this.oper, System.Data.DbType.AnsiString, this.oper.Length,
                        this.dataCzas, System.Data.DbType.DateTime, 4);
            // Returns true whenever PolBezW returns without throwing; nothing else is checked.
            return true;
        }

        public bool Modyfikuj()
        {
            // The WHERE clause uses the same current key values that the SET writes, so this
            // updates the other columns of an existing row and cannot move it to a new key.
            baza.PolBezW("update KPSlTypSkPl set SySlowSkPl=@0, TypSkPl=@1, NazwaSkr=@2, " +
                        "ZaliczacSwieta=@3, NrTablicyKP=@4, Oper=@5, DataCzas=@6 " +
                        "where SySlowSkPl=@7 and TypSkPl=@8",
                        this.sySlowSkPl, System.Data.DbType.StringFixedLength, 1,
                        this.typSkPl, System.Data.DbType.AnsiString, this.typSkPl.Length,
                        this.nazwaSkr, System.Data.DbType.AnsiString, this.nazwaSkr.Length,
                        this.zaliczacSwieta, System.Data.DbType.Boolean, 1,
                        this.nrTablicyKP < 1 ? System.DBNull.Value : (object)this.nrTablicyKP, System.Data.DbType.Int16, this.nrTablicyKP < 1 ? 1 : 2,
                        this.oper, System.Data.DbType.AnsiString, this.oper.Length,
                        this.dataCzas, System.Data.DbType.DateTime, 4,
                        this.sySlowSkPl, System.Data.DbType.StringFixedLength, 1,
                        this.typSkPl, System.Data.DbType.AnsiString, this.typSkPl.Length);
            return true;
        }

        //IKlasaDziedzinowa

        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            // The key is "code\ntype". For "X\nabc", the first character of "X" is the code and
            // "abc" is the type. An empty first part, or a key with no '\n', throws.
            string[] str = klucz.Split('\n');
            return KPSlTypSkPl.DajObiekt(str[0][0], str[1]);
        }

        public bool I_SprawdzPoprawnosc(string klucz)
        {
            string[] str = klucz.Split('\n');
            return KPSlTypSkPl.CzyIstnieje(str[0][0], str[1]);
        }

        public string I_PobierzOpis(string klucz)
        {
            string[] str = klucz.Split('\n');
            // DajObiekt returns null when no row matches, so a missing key raises
            // NullReferenceException here.
            return KPSlTypSkPl.DajObiekt(str[0][0], str[1]).nazwaSkr;
        }

        public string I_DajKlucz()
        {
            // Gives only the type, without the code, so it is not the two-part form that the I_
            // methods above take.
            return this.typSkPl;
        }

        public string typSkPl = "";
        public string nazwaSkr = "";
        public string oper = "";
        /// <summary>
        /// 1 January 1753, the earliest value SQL Server's datetime holds; it serves as the default
        /// when no time was set.
        /// </summary>
        public DateTime dataCzas = Convert.ToDateTime("1-1-1753");

        //inicjalizacja
        public KPSlTypSkPl(char sySlowSkPl, string typSkPl, string nazwaSkr, bool zaliczacSwieta,int nrTablicyKP, string oper, DateTime dataCzas)
        {
            this.sySlowSkPl = sySlowSkPl;
            this.typSkPl = typSkPl;
            this.nazwaSkr = nazwaSkr;
            this.zaliczacSwieta = zaliczacSwieta;
            this.nrTablicyKP = nrTablicyKP;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        public KPSlTypSkPl()
        { 

        }

        public char sySlowSkPl;
        public bool zaliczacSwieta;
        public int nrTablicyKP;

        //poniższej kolejności pól używać przy wyświetlaniu tabeli z tej klasy,
        //inna kolejność trzeba uwzględnić przy przypisywaniu datatabel do grida
        public static DataSet DajWszystko(System.Data.DataSet ds)
        {
            // The column order here is the one the display relies on.
            baza.PolDajDS_DA("select sySlowSkPl, typSkPl, nazwaSkr, zaliczacSwieta,"+
                             " nrTablicyKP, oper, dataCzas from KPSlTypSkPl", "KPSlTypSkPl", ds);
            ds.Tables["KPSlTypSkPl"].PrimaryKey = new DataColumn[2] {ds.Tables["KPSlTypSkPl"].Columns["SySlowSkPl"],
                                                                 ds.Tables["KPSlTypSkPl"].Columns["TypSkPl"] }; 
            return ds;
        }

        public static KPSlTypSkPl DajObiekt(char sySlowSkPl, string typSkPl)
        {
            // Only the first row is used; null is returned when the key has no row.
            DataTable dt = baza.PolDajDT_DA("select sySlowSkPl, typSkPl, nazwaSkr, zaliczacSwieta, nrTablicyKP, oper, dataCzas from KPSlTypSkPl where SySlowSkPl=@0 AND TypSkPl=@1",
                    sySlowSkPl, DbType.StringFixedLength, 1, typSkPl, DbType.AnsiString, typSkPl.Length);
            KPSlTypSkPl ret = null;
            if (dt.Rows.Count > 0) ret = DataRow2KPSlTypSkPl(dt.Rows[0]);
            return ret;
        }

        public static bool CzyIstnieje(char sySlowSkPl, string typSkPl)
        {
            // Counts the rows for the key; any count above zero means it exists.
            return baza.PolDajInt("select count(*) from KPSlTypSkPl where SySlowSkPl=@0 AND TypSkPl=@1", 
                    sySlowSkPl, DbType.StringFixedLength, 1, typSkPl, DbType.AnsiString, typSkPl.Length) > 0;
        }

        public bool Usun()
        {
            baza.PolBezW("delete from KPSlTypSkPl where SySlowSkPl=@0 and TypSkPl=@1 ",
                    sySlowSkPl, DbType.StringFixedLength, 1, typSkPl, DbType.AnsiString, typSkPl.Length);
            return true;
        }

        /// <summary>
        /// Each field has its own try, so a missing column or an unparsable value leaves that field
        /// at its default and the rest still load. For example, a DBNull NrTablicyKP gives "" and
        /// int.Parse fails, leaving 0, which Dopisz and Modyfikuj write back as NULL. An empty
        /// SySlowSkPl leaves '\0'.
        /// </summary>
        public static KPSlTypSkPl DataRow2KPSlTypSkPl(DataRow dr)
        {
            try
            {
                KPSlTypSkPl x = new KPSlTypSkPl();
                try { x.sySlowSkPl = dr["SySlowSkPl"].ToString()[0]; }
                catch { };

                try
                {
                    x.typSkPl = dr["TypSkPl"].ToString();
                }
                catch { };

                try
                {
                    x.nazwaSkr = dr["NazwaSkr"].ToString();
                }
                catch { };

                try
                {
                    x.zaliczacSwieta = bool.Parse(dr["ZaliczacSwieta"].ToString());
                }
                catch { };

                try
                {
                    x.nrTablicyKP = int.Parse(dr["NrTablicyKP"].ToString());
                }
                catch { };

                try
                {
                    x.oper = dr["Oper"].ToString();
                }
                catch { };

                try
                {
                    x.dataCzas = Convert.ToDateTime(dr["DataCzas"].ToString());
                }
                catch { };      

                return x;
            }
            catch
            {
                // Reached only for failures outside the per-field blocks.
                return null;
            }
        }

        //szuka pozycji w datatable dt, ktorej wiersz odpowiada parametrowi x
        //jeśli -1 to nie znalazl zgodnego z oczekiwaniem wiersza
        public static int SzukajPozWDT(KPSlTypSkPl x, DataTable dt)
        {
            // A null object, an empty table or no matching row all give -1.
            if (x != null)
            {
                int poz = 0;
                while (poz < dt.Rows.Count) //w przypadku konieczności tworzenia nowej nie ma wierszy 
                {                           //w tabeli)
                    // Compares the string forms of both key columns and stops at the first match.
                    // With three rows and a match in the second row, poz stops at 1. With no match
                    // it reaches 3, equal to Count, so the method returns -1.
                    if (((dt.Rows[poz])["SySlowSkPl"].ToString() == x.sySlowSkPl.ToString()) &&
                       ((dt.Rows[poz])["TypSkPl"].ToString() == x.typSkPl.ToString())
                      )
                        break;
                    else
                        poz++;
                }
                if (poz != dt.Rows.Count) return poz;
                else return -1;
            }
            else return -1;
        }

        //szuka pozycji w datatable, ktorej wiersz odpowiada parametrowi x,
        //porownuje tylko zawartosc kolumny nazwaKolumny 
        //jesli pusta to -1 
        public static KPSlTypSkPl SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            // Any exception, such as a column name missing from dt, also gives null.
            try
            {
                int poz = 0;
                while (poz < dt.Rows.Count) //w przypadku konieczności tworzenia nowej nie ma wierszy 
                {                           //w tabeli)
                    // Exact, case-sensitive comparison of the cell's string form with wartKolumny;
                    // the first match wins.
                    if ((dt.Rows[poz])[nazwaKolumny].ToString() == wartKolumny)
                        break;
                    else
                        poz++;
                }
                if (poz == dt.Rows.Count) return null;
                return DataRow2KPSlTypSkPl(dt.Rows[poz]);
            }
            catch { return null; }
        }

        /// <summary>
        /// Replaces the connection for all later calls from every instance.
        /// </summary>
        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

    }
}
