/*
 * Maps rows of the XSlSkPl table to objects and back, and gathers every query and write that
 * touches that table. Each instance holds one row in public fields that match the columns. Static
 * methods read through the shared DostepBd connection and return DataSets, arrays or single
 * values. DataRow2XSlSkPl turns a loaded row back into an object. Dopisz, Modyfikuj and Usun write
 * the current field values back. SetBaza must be called before any database access, and
 * SetUprawnienia before Usun, because both store static references that all callers share.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;

using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Formy;
using Infra.Typy;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.Pomocnicze;



namespace Infra.GarmeTor
{
    /// <summary>
    /// One class serves both as the row object and as the table's gateway, so the static state set
    /// through SetBaza and SetUprawnienia is shared by every instance and every call.
    /// </summary>
    [InitDb]
    [InitUpr]
    public class XSlSkPl : IKlasaDziedzinowa, IDajWszystko, INazwaPelna, INazwaSkr
    {
        /// <summary>
        /// Key column. DajObiekt, Modyfikuj, Usun and the I_ interface methods all locate the row
        /// by this value. The string fields that Dopisz and Modyfikuj read through .Length start
        /// out empty, because a null in any of them makes those writes throw before the SQL runs.
        /// </summary>
        public String   kodSkl = "";
        /// <summary>
        /// Sent as a one-character fixed-length parameter. DataRow2XSlSkPl reads it back as the
        /// first character of the column text, or '\0' when that text is empty.
        /// </summary>
        public char     sySlowSkPl;
        public String   nazwaSkr = "";
        public String   nazwaDoPaska = "";
        public char     rodzajMiaryEw;
        public String   typSkPl="";
        public char     kod1;
        public bool     drukAngaz;
        public bool     wylacznoscKadr;
        public bool     pisacSlownie;
        /// <summary>
        /// A null or empty value is written as SQL NULL. DataRow2XSlSkPl reads NULL back as null
        /// rather than the empty default.
        /// </summary>
        public String   syWaluty="";
        /// <summary>
        /// Written as a 16-bit parameter in Dopisz and Modyfikuj, although the field is a full int.
        /// </summary>
        public int      kolejnoscOblicz;
        public int      kolejnoscPotrac;
        public char     kolumnaPaska;
        public char     sposKorektyTerU;
        public char     cykl;
        public bool     zaliczacSwieta;
        public bool     zawieszaUmowe;
        public bool     obnizaWymCzP;
        public char     metodaZaokr;
        /// <summary>
        /// Written through a DbParameterPacket built with the arguments 10 and 2.
        /// </summary>
        public decimal  dokladnosc;
        /// <summary>
        /// A value below 1 is written as NULL. DataRow2XSlSkPl reads NULL back as 0, so an object
        /// saved with 0 returns as 0, while DajNrTablicyKP returns null for the same row.
        /// </summary>
        public int      nrTablicyKP;
        public String   kodZusP = "";
        public String   kodZusPKorekta = "";
        public String   kodZusP3 = "";
        /// <summary>
        /// An empty or null value is written as NULL and read back as "". DajPustyKodPrzychIEwid
        /// relies on this: it finds rows saved with an empty code through KodPrzych IS NULL.
        /// </summary>
        public String   kodPrzych = "";
        /// <summary>
        /// Any value at or below XKPConst.DataMinimalna is written as NULL, and NULL is read back
        /// as XKPConst.DataZerowa. The initial value is parsed from a fixed string with
        /// Convert.ToDateTime, which uses the current culture.
        /// </summary>
        public DateTime dataWaznosci = Convert.ToDateTime("1-1-1753");
        /// <summary>
        /// Usun overwrites this with upr.Login just before it deletes. Dopisz and Modyfikuj write
        /// whatever the field holds, so a null value makes them throw on .Length.
        /// </summary>
        public String   oper = "";
        public DateTime dataCzas = Convert.ToDateTime("1-1-1753");

        /// <summary>
        /// Copies each argument into its field with no checks. Any of the string arguments that
        /// Dopisz and Modyfikuj measure with .Length must be non-null if the object is written
        /// later.
        /// </summary>
        public XSlSkPl(String kodSkl, char sySlowSkPl, String nazwaSkr, String nazwaDoPaska, char rodzajMiaryEw, String typSkPl,
                        char kod1, bool drukAngaz, bool wylacznoscKadr, bool pisacSlownie, String syWaluty, int kolejnoscOblicz, int kolejnoscPotrac,
                        char kolumnaPaska, char sposKorektyTerU, char cykl, bool zaliczacSwieta, bool zawieszaUmowe, bool obnizaWymCzP, char metodaZaokr, decimal dokladnosc,
                        int nrTablicyKP, String kodZusP, String kodZusPKorekta, String kodZusP3, String kodPrzych, DateTime dataWaznosci, String oper, DateTime dataCzas)
        {
            this.kodSkl = kodSkl;
            this.sySlowSkPl = sySlowSkPl;
            this.nazwaSkr = nazwaSkr;
            this.nazwaDoPaska = nazwaDoPaska;
            this.rodzajMiaryEw = rodzajMiaryEw;
            this.typSkPl = typSkPl;
            this.kod1 = kod1;
            this.drukAngaz = drukAngaz;
            this.wylacznoscKadr = wylacznoscKadr;
            this.pisacSlownie = pisacSlownie;
            this.syWaluty = syWaluty;
            this.kolejnoscOblicz = kolejnoscOblicz;
            this.kolejnoscPotrac = kolejnoscPotrac;
            this.kolumnaPaska = kolumnaPaska;
            this.sposKorektyTerU = sposKorektyTerU;
            this.cykl = cykl;
            this.zaliczacSwieta=zaliczacSwieta;
            this.zawieszaUmowe = zawieszaUmowe;
            this.obnizaWymCzP = obnizaWymCzP;
            this.metodaZaokr = metodaZaokr;
            this.dokladnosc = dokladnosc;
            this.nrTablicyKP = nrTablicyKP;
            this.kodZusP = kodZusP;
            this.kodZusPKorekta = kodZusPKorekta;
            this.kodZusP3 = kodZusP3;
            this.kodPrzych = kodPrzych;
            this.dataWaznosci = dataWaznosci;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }
        /// <summary>
        /// Leaves every field at its declared default. DataRow2XSlSkPl starts from this and
        /// overwrites each field it can read.
        /// </summary>
        public XSlSkPl()
        {
        }

        /// <summary>
        /// Stores the connection used by every query and write in the class. Until it is called,
        /// baza is null and any data method throws NullReferenceException. The reference is static,
        /// so the last call replaces it for all callers.
        /// </summary>
        public static void SetBaza(DostepBd baza1) { baza = baza1; }
        /// <summary>
        /// Only Usun reads this reference, to take the login it stamps into oper.
        /// </summary>
        public static void SetUprawnienia(Uprawnienia upr1) { upr = upr1; }

        private static DostepBd baza = null;
        private static Uprawnienia upr = null;

	    /// <summary>
	    /// Fills the table named "XSlSkPl" in the given DataSet with every row, then keys it on
	    /// KodSkl so callers can use Rows.Find. Because the key is set after the fill, duplicate
	    /// KodSkl values in the filled table make the assignment throw.
	    /// </summary>
	    public static DataSet DajWszystko(DataSet ds)
	    {
            baza.PolDajDS_DA("select * from XSlSkPl",
                                    "XSlSkPl", ds);
            ds.Tables["XSlSkPl"].PrimaryKey = new DataColumn[] { ds.Tables["XSlSkPl"].Columns["KodSkl"] };
            return ds;
	    }

        /// <summary>
        /// Loads only the rows with the given KodPrzych, keyed on KodSkl. A null argument throws at
        /// .Length before the query runs. The overload that takes the DataSet first also adds a Kod
        /// column, and the single-argument overload returns just one component's code.
        /// </summary>
        public static DataSet DajKodPrzych(string kodPrzych, DataSet ds)
	    {
            string polecenie = "select * from XSlSkPl where KodPrzych=@0";
            
            baza.PolDajDS_DA(polecenie,
                                   "XSlSkPl", ds, kodPrzych, DbType.AnsiString, kodPrzych.Length);
            ds.Tables["XSlSkPl"].PrimaryKey = new DataColumn[] { ds.Tables["XSlSkPl"].Columns["KodSkl"] };
            return ds;
	    }

        /// <summary>
        /// A null key returns null with no query. Otherwise the first row found is mapped through
        /// DataRow2XSlSkPl, and the result is null when no row matches.
        /// </summary>
        public static XSlSkPl DajObiekt(string kodSkl)
        {
            if (kodSkl == null)
                return null;

            DataTable dt =
                 baza.PolDajDT_DA("select kodSkl, sySlowSkPl, nazwaSkr, nazwaDoPaska, rodzajMiaryEw, typSkPl, kod1, drukAngaz, wylacznoscKadr, pisacSlownie, syWaluty, kolejnoscOblicz, kolejnoscPotrac, kolumnaPaska, sposKorektyTerU, cykl, zaliczacSwieta, zawieszaUmowe, obnizaWymCzP, metodaZaokr, dokladnosc, nrTablicyKP, kodZusP, kodZusPKorekta, kodZusP3, kodPrzych, dataWaznosci, oper, dataCzas from XSlSkPl where KodSkl=@0",
                                       kodSkl, DbType.AnsiString, kodSkl.Length);
            XSlSkPl x = null;
            if (dt.Rows.Count > 0)
                x = DataRow2XSlSkPl(dt.Rows[0]);
            return x;
        }

        /// <summary>
        /// Counts the matching rows and reports whether there are any. Unlike DajObiekt, a null key
        /// throws at .Length.
        /// </summary>
        public static bool CzyIstnieje(string kodSkl)
        {
            return baza.PolDajInt("select count(*) from XSlSkPl where KodSkl=@0",
                                       kodSkl, DbType.AnsiString, kodSkl.Length) > 0;
        }

	    /// <summary>
	    /// Stamps the login and current time, writes them to the row with Modyfikuj, then deletes
	    /// the row, all in one transaction. It commits or rolls back and closes the connection only
	    /// when OtworzTransakcje returned true. Otherwise it leaves the transaction and connection
	    /// as they were.
	    /// </summary>
	    public bool Usun()
        {
            bool czyNiebyloTransakcji = false;
            baza.OtworzPolaczenie();
            czyNiebyloTransakcji = baza.OtworzTransakcje();
            // These stamps are set before the try block, so if the write fails the object keeps
            // the new oper and dataCzas values.
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                // The update must come before the delete. Once the row is deleted, Modyfikuj's
                // WHERE KodSkl would match nothing and the stamp would be lost.
                Modyfikuj();                                                              // Historia
                baza.PolBezW("delete from XSlSkPl where KodSkl=@0 ", kodSkl, DbType.AnsiString, kodSkl.Length);
                if (czyNiebyloTransakcji)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception e)
            {
                if (czyNiebyloTransakcji)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw e;
            }
            // The method can only return true. Every failure reaches the caller as an exception.
            return true;
        }

        /// <summary>
        /// Scans the rows in order and returns the index of the first whose KodSkl text equals
        /// x.kodSkl, or -1 when x is null or nothing matches. For example, with rows "A", "B", "C"
        /// and x.kodSkl "B", the result is 1. The comparison is exact and case-sensitive, so values
        /// that differ only in padding or case do not match.
        /// </summary>
        public static int SzukajPozWDT(XSlSkPl x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                while (i < dt.Rows.Count && dt.Rows[i]["KodSkl"].ToString() != x.kodSkl.ToString())
                        i++;
                if (i != dt.Rows.Count)
                            return i;
                return -1;
            }
            return -1;
        }

        /// <summary>
        /// Returns the first row whose named column, as text, equals wartKolumny, mapped to an
        /// object. Any exception, such as an unknown column name or a null table, gives null, the
        /// same as no match.
        /// </summary>
        public static XSlSkPl SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                    int i = 0;
                    while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)
                        i++;
                if (i == dt.Rows.Count)
                    return null;
                return DataRow2XSlSkPl(dt.Rows[i]);
            }
            catch (Exception) { return null; }
        }


        /// <summary>
        /// Builds a DataColumn filter expression from a TypSkladnikaPlacy. Pipe-separated symbols
        /// become "contains" LIKE tests joined by OR, and pipe-separated masks become prefix LIKE
        /// tests. For example, symbols "A|B" with mask "P" give "(SySlowSkPl LIKE '%A%' OR
        /// SySlowSkPl LIKE '%B%') and (TypSkPl LIKE 'P%')". A null argument gives an empty string.
        /// </summary>
        public static string FiltrTypSkPl_EXP(XKP.StrukturyDanychKP.TypSkladnikaPlacy typskpl)
        {
            string res = "";

            if (typskpl == null)
                return res;
            
            if (typskpl.SymbolSlSkPl.Length > 0)
            {
                string[] symbole = typskpl.SymbolSlSkPl.Split('|');

                if(symbole.Length>0)
                    res += "(" +
                        string.Join(" OR ", 
                        symbole.Select(m => "SySlowSkPl LIKE '%" + m.Replace("'", "''") + "%'").ToArray()) + 
                        ")";
            }

            if (typskpl.MaskaTypu.Length > 0)
            {
                string[] maski = typskpl.MaskaTypu.Split('|');

                if (maski.Length > 0)
                {
                    bool dodaj_nawias = false;

                    // The mask alternatives get their own parentheses only when a symbol part
                    // precedes them. Without the parentheses, "x and m1 OR m2" would group as "(x
                    // and m1) OR m2". When there is no symbol part, the masks are returned as a
                    // bare OR chain.
                    if (res.Length > 0)
                    {
                        res += " and (";
                        dodaj_nawias = true;
                    }

                    res += string.Join(" OR ", 
                        maski.Select(m => "TypSkPl LIKE '" + m.Replace("'", "''") + "%'").ToArray());
                    
                    if (dodaj_nawias)
                        res += ")";
                }
            }
            return res;
        }

        public static string DajKodSkladnika(int pNrTablicyKP, string pTypSkPl)
        {
            // Looks up the code for one table number and type pair and returns it as the text
            // value from PolDajStr. A null pTypSkPl throws at .Length.
            return baza.PolDajStr(@"select kodSkl from XSlSkPl where NrTablicyKP=@0 and TypSkPl=@1", pNrTablicyKP, DbType.Int32, 32, pTypSkPl, DbType.AnsiString, pTypSkPl.Length);
        }

        /// <summary>
        /// FOR XML PATH('') joins the distinct ",KodSkl" values into one string in ascending order.
        /// For example, codes B and A give ",A,B", so the result always starts with a comma when
        /// anything matched. Both KodZusP bounds are exclusive. Characters that XML escapes, such
        /// as '&amp;', come out escaped.
        /// </summary>
        public static string DajKodySkladnikow(string pSySlowSk, string pKodzusOd, string pKodzusDo)
        {
            string polecenie = @"SELECT    distinct ','+x.KodSkl
                FROM         XSlSkPl as x
                WHERE     (x.SySlowSkPl = @0) AND (x.KodZusP > @1) AND (x.KodZusP < @2)
                ORDER BY ','+x.kodskl ASC
                FOR XML PATH('')";

            return baza.PolDajStr(polecenie, pSySlowSk, DbType.AnsiString, pSySlowSk.Length, pKodzusOd, DbType.AnsiString,
                pKodzusOd.Length, pKodzusDo, DbType.AnsiString, pKodzusDo.Length);
        }

        /// <summary>
        /// Same layout as FiltrTypSkPl_EXP, but with exact equality for both parts. For example,
        /// symbols "A|B" give "(SySlowSkPl = 'A' OR SySlowSkPl = 'B')", and mask "P" alone gives
        /// "TypSkPl = 'P'".
        /// </summary>
        public static string FiltrTypSkPl_EXPMP(XKP.StrukturyDanychKP.TypSkladnikaPlacy typskpl)
        {
            string res = "";

            if (typskpl == null)
                return res;

            if (typskpl.SymbolSlSkPl.Length > 0)
            {
                string[] symbole = typskpl.SymbolSlSkPl.Split('|');

                if (symbole.Length > 0)
                    res += "(" +
                        string.Join(" OR ",
                        symbole.Select(m => "SySlowSkPl = '" + m.Replace("'", "''") + "'").ToArray()) +
                        ")";
            }

            if (typskpl.MaskaTypu.Length > 0)
            {
                string[] maski = typskpl.MaskaTypu.Split('|');

                if (maski.Length > 0)
                {
                    bool dodaj_nawias = false;

                    if (res.Length > 0)
                    {
                        res += " and (";
                        dodaj_nawias = true;
                    }

                    res += string.Join(" OR ",
                        maski.Select(m => "TypSkPl = '" + m.Replace("'", "''") + "'").ToArray());

                    if (dodaj_nawias)
                        res += ")";
                }
            }
            return res;
        }

        /// <summary>
        /// Builds a SQL WHERE fragment. Unlike FiltrTypSkPl_EXP, symbols here are prefix matches
        /// rather than "contains" matches. With alias "s", symbols "A" and mask "P", the result is
        /// "(s.SySlowSkPl LIKE 'A%') and (s.TypSkPl LIKE 'P%')". A null alias is treated as none.
        /// Percent and underscore in the input keep their LIKE meaning, because only quotes are
        /// doubled.
        /// </summary>
        public static string FiltrTypSkPl_SQL(XKP.StrukturyDanychKP.TypSkladnikaPlacy typskpl, string alias)
        {
            string res = "";

            if (typskpl == null)
                return res;

            if (alias == null)
                alias = "";

            if (alias.Length > 0)
                alias += ".";

            if (typskpl.SymbolSlSkPl.Length > 0)
            {
                string[] symbole = typskpl.SymbolSlSkPl.Split('|');

                if (symbole.Length > 0)
                    res += "(" +
                        string.Join(" OR ",
                        symbole.Select(m => alias + "SySlowSkPl LIKE '" + m.Replace("'", "''") + "%'").ToArray()) +
                        ")";
            }

            if (typskpl.MaskaTypu.Length > 0)
            {
                string[] maski = typskpl.MaskaTypu.Split('|');

                if (maski.Length > 0)
                {
                    bool dodaj_nawias = false;

                    if (res.Length > 0)
                    {
                        res += " and (";
                        dodaj_nawias = true;
                    }

                    res += string.Join(" OR ",
                        maski.Select(m => alias + "TypSkPl LIKE '" + m.Replace("'", "''") + "%'").ToArray());

                    if (dodaj_nawias)
                        res += ")";
                }
            }

            return res;
        }

        /// <summary>
        /// Null or empty input loads every row. Input with no '|' loads by equality. Otherwise each
        /// pipe-separated symbol gets its own parameter in an IN list. Here the table is keyed on
        /// SySlowSkPl plus KodSkl, replacing any single-column key set by the other loaders on the
        /// same DataSet.
        /// </summary>
        public static DataSet DajObszarSlownika(string syslow, DataSet ds)
        {
            if (syslow == null || syslow.Length < 1)
            {
                baza.PolDajDS_DA("select * from XSlSkPl",
                                    "XSlSkPl", ds);
            }
            else
            {
                string[] sySlowT = syslow.Split('|');

                if (sySlowT.Length == 1)
                    baza.PolDajDS_DA("select * from XSlSkPl where SySlowSkPl=@0",
                                    "XSlSkPl", ds, syslow, DbType.AnsiString, syslow.Length);
                else
                {
                    string[] nazwyParametrow = new string[sySlowT.Length];
                    // The parameter list is flat triples of value, DbType and size, one triple per
                    // placeholder. For example, "A|B" gives "IN (@0, @1)" with values "A",
                    // AnsiString, 1, "B", AnsiString, 1.
                    object[] parametry = new object[sySlowT.Length * 3];

                    for (int i = 0; i < sySlowT.Length; i++)
                    {
                        nazwyParametrow[i] = "@" + i;
                        parametry[3 * i] = sySlowT[i];
                        parametry[3 * i + 1] = DbType.AnsiString;
                        // The size is raised to at least 1, so an empty piece from input such as
                        // "A|" still gets a valid parameter size.
                        parametry[3 * i + 2] = sySlowT[i].Length < 1 ? 1 : sySlowT[i].Length;
                    }

                    baza.PolDajDS_DA("select * from XSlSkPl where SySlowSkPl IN (" + string.Join(", ", nazwyParametrow) + ")",
                                    "XSlSkPl", ds, parametry);
                }
            }
            
            ds.Tables["XSlSkPl"].PrimaryKey = new DataColumn[] 
                                                { 
                                                    ds.Tables["XSlSkPl"].Columns["SySlowSkPl"],
                                                    ds.Tables["XSlSkPl"].Columns["KodSkl"] 
                                                };
            return ds;
        }

        /// <summary>
        /// Loads only six columns. DataRow2XSlSkPl applied to these rows leaves every other field
        /// at its default, because each missing column is caught field by field.
        /// </summary>
        public static DataSet DajWszystkoSkrocony(DataSet ds)
        {
            baza.PolDajDS_DA("select KodSkl, SySlowSkPl, NazwaSkr, TypSkPl, SyWaluty, DataWaznosci from XSlSkPl",
                                    "XSlSkPl", ds);
            ds.Tables["XSlSkPl"].PrimaryKey = new DataColumn[] { ds.Tables["XSlSkPl"].Columns["KodSkl"] };
            return ds;
        }

        /// <summary>
        /// Loads the rows whose KodZusP equals the argument exactly, keyed on KodSkl. A null
        /// argument throws at .Length.
        /// </summary>
        public static DataSet DajWszystkoKodZusP(String kodZusP, DataSet ds)
        {
            string sqlPolecenie = "SELECT    *\r\n" +
                                  "FROM    XSlSkPl\r\n" +
                                  "WHERE   KodZusP = @0";
            baza.PolDajDS_DA(sqlPolecenie,
                                    "XSlSkPl", ds, kodZusP, DbType.AnsiString, kodZusP.Length);
            ds.Tables["XSlSkPl"].PrimaryKey = new DataColumn[] { ds.Tables["XSlSkPl"].Columns["KodSkl"] };
            return ds;
        }

        /// <summary>
        /// Uses FiltrTypSkPl_SQL with no alias. An empty filter, from a null type or empty symbol
        /// and mask, loads the whole table.
        /// </summary>
        public static DataSet DajWszystko_FiltrTypSkPl(XKP.StrukturyDanychKP.TypSkladnikaPlacy typskpl, DataSet ds)
        {
            string filtr = FiltrTypSkPl_SQL(typskpl, "");
            baza.PolDajDS_DA("select * from XSlSkPl" + (filtr.Length > 0 ? " where " + filtr : ""),
                                    "XSlSkPl", ds);
            ds.Tables["XSlSkPl"].PrimaryKey = new DataColumn[] { ds.Tables["XSlSkPl"].Columns["KodSkl"] };
            return ds;
        }

        /// <summary>
        /// Selects rows with the given unit kind and no KodPrzych. Because Dopisz writes an empty
        /// code as NULL, rows saved with an empty code are included. The extra Kod column repeats
        /// KodPrzych, so for these rows it is NULL.
        /// </summary>
        public static DataSet DajPustyKodPrzychIEwid(DataSet ds, String rodzajMiaryEw)
        {
            string sqlPolecenie = @"
                SELECT
                    KodPrzych AS Kod, KodSkl, SySlowSkPl, NazwaSkr, NazwaDoPaska, RodzajMiaryEw, TypSkPl, 
                    Kod1, DrukAngaz, WylacznoscKadr, PisacSlownie, SyWaluty, KolejnoscOblicz, KolejnoscPotrac, 
                    KolumnaPaska, SposKorektyTerU, Cykl, ZaliczacSwieta, ZawieszaUmowe, ObnizaWymCzP, 
                    MetodaZaokr, Dokladnosc, NrTablicyKP, KodZusP, KodZusPKorekta, KodZusP3, KodPrzych, 
                    DataWaznosci, Oper, DataCzas
                FROM
                    XSlSkPl
                WHERE        
                    (RodzajMiaryEw = @0) AND (KodPrzych IS NULL)
            ";

            baza.PolDajDS_DA(sqlPolecenie, "XSlSkPl", ds, rodzajMiaryEw, DbType.AnsiString, rodzajMiaryEw.Length);

            ds.Tables["XSlSkPl"].PrimaryKey = new DataColumn[] { ds.Tables["XSlSkPl"].Columns["KodSkl"] };
            return ds;
        }

        /// <summary>
        /// Same filter as the other DataSet-returning DajKodPrzych, with the argument order
        /// reversed. This version lists its columns explicitly and adds KodPrzych a second time as
        /// Kod.
        /// </summary>
        public static DataSet DajKodPrzych(DataSet ds, string kodPrzych)
        {
            string sqlPolecenie = @"
                SELECT        KodPrzych AS Kod, KodSkl, SySlowSkPl, NazwaSkr, NazwaDoPaska, RodzajMiaryEw, TypSkPl, Kod1, DrukAngaz, WylacznoscKadr, PisacSlownie, SyWaluty, 
                              KolejnoscOblicz, KolejnoscPotrac, KolumnaPaska, SposKorektyTerU, Cykl, ZaliczacSwieta, ZawieszaUmowe, ObnizaWymCzP, MetodaZaokr, Dokladnosc, 
                              NrTablicyKP, KodZusP, KodZusPKorekta, KodZusP3, KodPrzych, DataWaznosci, Oper, DataCzas
                FROM            XSlSkPl
                WHERE        (KodPrzych = @0)
            ";

            baza.PolDajDS_DA(sqlPolecenie, "XSlSkPl", ds, kodPrzych, DbType.AnsiString, kodPrzych.Length);
            
            ds.Tables["XSlSkPl"].PrimaryKey = new DataColumn[] { ds.Tables["XSlSkPl"].Columns["KodSkl"] };
            return ds;
        }

        /// <summary>
        /// Runs DataTable.Select on the typed table with a quoted literal whose single quotes are
        /// doubled, and returns the first row or null. A null kodSkl concatenates as empty text, so
        /// the expression becomes "KodSkl = ''".
        /// </summary>
        public static KPSKLPLDataSet.XSlSkPlRow FindByKodSkl(KPSKLPLDataSet.XSlSkPlDataTable dt, string kodSkl)
        {
            KPSKLPLDataSet.XSlSkPlRow[] rows = (KPSKLPLDataSet.XSlSkPlRow[])dt.Select("KodSkl = '" + (kodSkl == null ? kodSkl : kodSkl.Replace("'", "''")) + "'");

            if (rows.Length == 0)
                return null;
            return rows[0];
        }

        /// <summary>
        /// Counts the rows that carry the given KodPrzych. A null argument throws at .Length.
        /// </summary>
        public static bool HasRecordsWithKodPrzychodu(string kodPrzych)
        {
            string sqlPolecenie = @"
                SELECT        COUNT(*) AS Ile
                FROM            XSlSkPl
                WHERE        KodPrzych = @0
            ";
            
            return baza.PolDajInt(sqlPolecenie, kodPrzych, DbType.AnsiString, kodPrzych.Length) > 0;
        }

        /// <summary>
        /// Returns the negation of DataControlAutomation.NullDataTableVerification applied to the
        /// join result. The LEFT JOIN yields a row whenever the component exists, with b.KodSkl
        /// NULL when KPOpisKlZal has no link. Any exception, including a null kodskl failing at
        /// .Length inside the try, returns true.
        /// </summary>
        public static bool PowiazaniaKodSkl(string kodskl)
        {
            DataTable dt = null;
            try
            {
                 dt = baza.PolDajDT_DA(@"SELECT TOP 1 b.KodSkl FROM XSlSkPl AS a LEFT OUTER JOIN KPOpisKlZal AS b ON b.KodSkl = a.KodSkl WHERE a.KodSkl=@0", kodskl, DbType.AnsiString, kodskl.Length);
            }
            catch { return true; }

            return !DataControlAutomation.NullDataTableVerification(dt);
        }


        /// <summary>
        /// Streams code and short-name pairs into an array. There is no ORDER BY, so the order is
        /// whatever the server returns, and a NULL in either column makes GetString throw.
        /// </summary>
        public static KodOpis[] DajSkladniki()
        {
            String query = @"SELECT	KodSkl, NazwaSkr
FROM	XSlSkPl";
            List<KodOpis> skladniki = new List<KodOpis>();

            using (IDataReader reader = baza.PolDajDataReader(query))
            {
                while (reader.Read())
                    skladniki.Add(new KodOpis(reader.GetString(0), reader.GetString(1)));
            }

            return skladniki.ToArray();
        }

        /// <summary>
        /// A null argument is sent as DBNull with size 1, which switches off its condition in the
        /// query. One value selects its matches, two values select the union of both, and two nulls
        /// return every row. For example, ("A", null) returns only the rows with SySlowSkPl 'A'.
        /// </summary>
        public static KodOpis[] DajSkladnikiOTypieLubSySlow(string sySlowSkPl, string typSkPl)
        {
            String query = @"SELECT	KodSkl, NazwaSkr
FROM	XSlSkPl
WHERE   (@0 IS NOT NULL AND SySlowSkPl = @0)
    OR
        (@1 IS NOT NULL AND TypSkPl = @1)
    OR
        (@0 IS NULL AND @1 IS NULL)";
            List<KodOpis> skladniki = new List<KodOpis>();

            using (IDataReader reader = baza.PolDajDataReader(query, sySlowSkPl == null ? (object)DBNull.Value : sySlowSkPl,
                                                DbType.AnsiString, sySlowSkPl == null ? 1 : sySlowSkPl.Length, 
                                                typSkPl == null ? (object)DBNull.Value : typSkPl,
                                                DbType.AnsiString, typSkPl == null ? 1 : typSkPl.Length))
            {
                while (reader.Read())
                    skladniki.Add(new KodOpis(reader.GetString(0), reader.GetString(1)));
            }

            return skladniki.ToArray();
        }

        /// <summary>
        /// All four values must match. This returns null rather than an empty array when nothing is
        /// found, so callers must check for null.
        /// </summary>
        public static XSlSkPl[] DajSkladnikiSySlowNrTablicyTypSkpRodzMiary(char pSySlow, int pNrTablicyKP, string pTypSkPl, char pRodzMiary)
        {
            DataTable dt = baza.PolDajDT_DA("select * from XSlSkPl where SySlowSkPl=@0 and NrTablicyKP=@1 and TypSkPl=@2 and RodzajMiaryEw=@3", 
                pSySlow, DbType.StringFixedLength, 1, pNrTablicyKP, DbType.Int32, 32, pTypSkPl, DbType.AnsiString, pTypSkPl.Length, pRodzMiary, DbType.StringFixedLength, 1);

            if (dt == null || dt.Rows.Count == 0)
                return null;

            XSlSkPl[] list = new XSlSkPl[dt.Rows.Count];

            for (int i = 0; i < dt.Rows.Count; i++)
                list[i] = DataRow2XSlSkPl(dt.Rows[i]);

            return list;
        }

        public static XKP.StrukturyDanychKP.SymbolOpis[] DajSkladniki(XKP.StrukturyDanychKP.TypSkladnikaPlacy typSkladnika)
        {
            String query = @"SELECT	KodSkl, NazwaSkr
FROM	XSlSkPl
WHERE	SySlowSkPl = @0";
            List<Object> parameters = new List<Object>(3) { typSkladnika.SymbolSlSkPl, DbType.AnsiStringFixedLength, typSkladnika.SymbolSlSkPl.Length };
            
            if (!String.IsNullOrEmpty(typSkladnika.MaskaTypu))
            {
                query += " AND	TypSkPl LIKE @1";
                parameters.AddRange(new Object[] { typSkladnika.MaskaTypu, DbType.AnsiString, typSkladnika.MaskaTypu.Length });
            }

            DataTable dt = baza.PolDajDT_DA(query, parameters.ToArray());
            XKP.StrukturyDanychKP.SymbolOpis[] groups = new XKP.StrukturyDanychKP.SymbolOpis[dt.Rows.Count];

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow row = dt.Rows[i];
                String symbol = (String)row[0];
                String opis = (String)row[1];

                groups[i] = new XKP.StrukturyDanychKP.SymbolOpis(symbol, opis);
            }

            return groups;
        }

        public static XKP.StrukturyDanychKP.SymbolOpis[] DajSkladniki(XKP.StrukturyDanychKP.TypSkladnikaPlacy typSkladnika, string dodatkoweWarunki)
        {
            String query = @"SELECT	KodSkl, NazwaSkr
FROM	XSlSkPl
WHERE	SySlowSkPl = @0";
            if (!String.IsNullOrEmpty(dodatkoweWarunki))
            {
                query += dodatkoweWarunki;
            }
            List<Object> parameters = new List<Object>(3) { typSkladnika.SymbolSlSkPl, DbType.AnsiStringFixedLength, typSkladnika.SymbolSlSkPl.Length };

            if (!String.IsNullOrEmpty(typSkladnika.MaskaTypu))
            {
                query += " AND	TypSkPl LIKE @1";
                parameters.AddRange(new Object[] { typSkladnika.MaskaTypu, DbType.AnsiString, typSkladnika.MaskaTypu.Length });
            }

            DataTable dt = baza.PolDajDT_DA(query, parameters.ToArray());
            XKP.StrukturyDanychKP.SymbolOpis[] groups = new XKP.StrukturyDanychKP.SymbolOpis[dt.Rows.Count];

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow row = dt.Rows[i];
                String symbol = (String)row[0];
                String opis = (String)row[1];

                groups[i] = new XKP.StrukturyDanychKP.SymbolOpis(symbol, opis);
            }

            return groups;
        }

        /// <summary>
        /// This is the only lookup here that trims trailing spaces from the returned codes. Names
        /// are kept unchanged.
        /// </summary>
        public static KodOpis[] DajSkladnikiDlaKodPrzych(String kodPrzych)
        {

            String query = @"SELECT	KodSkl, NazwaSkr
FROM	XSlSkPl
WHERE	KodPrzych= @0";
            List<KodOpis> skladniki = new List<KodOpis>();
            
            using (IDataReader reader = baza.PolDajDataReader(query, kodPrzych, DbType.AnsiString, kodPrzych.Length))
            {
                while (reader.Read())
                    skladniki.Add(new KodOpis(reader.GetString(0).TrimEnd(), reader.GetString(1)));
            }

            return skladniki.ToArray();
        }

        /// <summary>
        /// An inner join, so a component linked to the key by several KPOpisKlZal rows appears once
        /// per link.
        /// </summary>
        public static KodOpis[] DajSkladnikiDlaKluczaZal(String kodKlucza)
        {

            String query = @"SELECT	SkPl.KodSkl, SkPl.NazwaSkr, KlZal.KodKlucza
FROM	XSlSkPl SkPl
INNER JOIN	KPOpisKlZal KlZal
	ON	SkPl.KodSkl = KlZal.KodSkl
WHERE	KlZal.KodKlucza = @0";
            List<KodOpis> skladniki = new List<KodOpis>();
            
            using (IDataReader reader = baza.PolDajDataReader(query, kodKlucza, DbType.AnsiString, kodKlucza.Length))
            {
                while (reader.Read())
                    skladniki.Add(new KodOpis(reader.GetString(0), reader.GetString(1)));
            }

            return skladniki.ToArray();
        }

        public static KodOpis[] DajSkladnikiDlaSySlowKluczaZal(String sySlow, String kodKlucza)
        {

            String query = @"SELECT	SkPl.KodSkl, SkPl.NazwaSkr, KlZal.KodKlucza
FROM	XSlSkPl SkPl
INNER JOIN	KPOpisKlZal KlZal
	ON	SkPl.KodSkl = KlZal.KodSkl
WHERE	KlZal.KodKlucza = @0 AND SkPl.sySlowSkPl = @1";
            List<KodOpis> skladniki = new List<KodOpis>();
            
            // The parameter order is the reverse of the method's: kodKlucza fills @0 and sySlow
            // fills @1.
            using (IDataReader reader = baza.PolDajDataReader(query, kodKlucza, DbType.AnsiString, kodKlucza.Length, sySlow, DbType.String, sySlow.Length))
            {
                while (reader.Read())
                    skladniki.Add(new KodOpis(reader.GetString(0), reader.GetString(1)));
            }

            return skladniki.ToArray();
        }

        /// <summary>
        /// Returns the short name only when exactly one row matches. No row gives null. A NULL name
        /// makes the cast throw.
        /// </summary>
        public static String DajNazweSkr(String kodSkl)
        {
            String query = @"SELECT	NazwaSkr
FROM	XSlSkPl
WHERE	KodSkl = @0";
            DataTable dt = baza.PolDajDT_DA(query, kodSkl, DbType.AnsiString, kodSkl.Length);
            String nazwaSkr = null;

            if (dt.Rows.Count == 1)
                nazwaSkr = (String)dt.Rows[0][0];
            return nazwaSkr;
        }

        /// <summary>
        /// The argument is matched against KodSkl. The result is the type from the first row, or
        /// null when no row exists.
        /// </summary>
        public static String DajTypSkPl(String kodAbsencji)
        {
            String query = @"SELECT	TypSkPl
FROM	XSlSkPl
WHERE	KodSkl = @0";
            String typSkPl = null;

            using (IDataReader reader = baza.PolDajDataReader(query, kodAbsencji, DbType.AnsiString, kodAbsencji.Length))
            {
                if (reader.Read())
                    typSkPl = reader.GetString(0);
            }
            return typSkPl;
        }

        /// <summary>
        /// Returns false when no row matches. A NULL column makes GetBoolean throw.
        /// </summary>
        public static Boolean DajCzyZaliczacSwieta(String kodAbsencji)
        {
            String query = @"SELECT    ZaliczacSwieta
FROM    XSlSkPl
WHERE   KodSkl = @0";
            using (IDataReader reader = baza.PolDajDataReader(query, kodAbsencji, DbType.AnsiString, kodAbsencji.Length))
            {
                if (!reader.Read())
                    return false;
                return reader.GetBoolean(0);
            }
        }

        /// <summary>
        /// Returns '\0' when no row matches. Otherwise it returns the first character of the
        /// column, so an empty value throws IndexOutOfRangeException.
        /// </summary>
        public static Char DajCykl(String kodSkl)
        {
            String query = @"SELECT    Cykl
FROM    XSlSkPl
WHERE   KodSkl = @0";
            using (IDataReader reader = baza.PolDajDataReader(query, kodSkl, DbType.AnsiString, kodSkl.Length))
            {
                if (!reader.Read())
                    return '\0';
                return reader.GetString(0)[0];
            }
        }

        /// <summary>
        /// Here MaskaTypu is compared with equality to the whole TypSkPl, not used as a LIKE
        /// pattern or split on '|'.
        /// </summary>
        public static String[] DajSkladnikiPlacODanymTypie(Infra.GarmeTor.XKP.StrukturyDanychKP.TypSkladnikaPlacy typSkPl)
        {
            String query = @"SELECT	KodSkl
FROM	XSlSkPl
WHERE	SySlowSkPl = @0
    AND TypSkPl = @1";
            List<String> listaSkladnikow = new List<String>();

            using (var reader = baza.PolDajDataReader(query, typSkPl.SymbolSlSkPl, DbType.AnsiString, typSkPl.SymbolSlSkPl.Length, typSkPl.MaskaTypu,
                DbType.AnsiString, typSkPl.MaskaTypu.Length))
            {
                while (reader.Read())
                    listaSkladnikow.Add(reader.GetString(0));
            }

            return listaSkladnikow.ToArray();
        }

        public static String[] DajSkladnikiDlaTypNrTablicy(int pNrTablicyKP, String pTypSkPl)
        {
            String query = @"SELECT	KodSkl
FROM	XSlSkPl
WHERE	TypSkPl = @0
    AND NrTablicyKP = @1";
            List<String> listaSkladnikow = new List<String>();

            // The table number is sent as a 16-bit parameter, while DajKodSkladnika sends it as
            // 32-bit.
            using (var reader = baza.PolDajDataReader(query, pTypSkPl, DbType.AnsiString, pTypSkPl.Length, pNrTablicyKP, DbType.Int16, 16))
            {
                while (reader.Read())
                    listaSkladnikow.Add(reader.GetString(0));
            }

            return listaSkladnikow.ToArray();
        }

        /// <summary>
        /// Fills the given table through its DataSet and TableName, so dt must already belong to a
        /// DataSet. The inner join drops components whose symbol and type pair has no KPSlTypSkPl
        /// row. Each subquery takes TOP(1) with no ORDER BY, so with several algorithms the base
        /// shown is not fixed. TworzyPochodne casts a count to BIT, so any count above zero becomes
        /// 1.
        /// </summary>
        public static void DajSkladnikiDoOknaKPAlgorytmy(DataTable dt)
        {
            String query = @"SELECT	SkPl.KodSkl, SkPl.NazwaSkr, SkPl.KolejnoscOblicz, SkPl.TypSkPl, TypSkPl.NazwaSkr KPSlTypSkPlNazwaSkr,
	(SELECT	TOP(1) AlgWew.KodSklPodstawy
	 FROM	KPAlgorytmy AlgWew
	 LEFT OUTER JOIN	XSlSkPl AlgSkPl
		ON	AlgWew.KodSklPodstawy = AlgSkPl.KodSkl
	 WHERE	AlgWew.KodSkladn = SkPl.KodSkl) KPAlgorytmyKodSklPodstawy,
	(SELECT	TOP(1) AlgSkPl.NazwaSkr
	 FROM	KPAlgorytmy AlgWew
	 LEFT OUTER JOIN	XSlSkPl AlgSkPl
		ON	AlgWew.KodSklPodstawy = AlgSkPl.KodSkl
	 WHERE	AlgWew.KodSkladn = SkPl.KodSkl) KPAlgorytmyKodSklPodstawyNazwaSkr,
	 CAST((SELECT	COUNT(*)
	  FROM	KPAlgorytmy AlgWew
	  WHERE	AlgWew.KodSklPodstawy = SkPl.KodSkl) AS BIT) as TworzyPochodne 
FROM	XSlSkPl SkPl
INNER JOIN	KPSlTypSkPl TypSkPl
	ON	SkPl.SySlowSkPl = TypSkPl.SySlowSkPl
	AND	SkPl.TypSkPl = TypSkPl.TypSkPl
ORDER BY	SkPl.KolejnoscOblicz, SkPl.KodSkl";

            baza.PolDajDS_DA(query, dt.TableName, dt.DataSet);
        }

        public static Int32 DajKolejnoscObliczenia(String kodSkl)
        {
            String query = @"SELECT	KolejnoscOblicz
FROM	XSlSkPl
WHERE	KodSkl = @0";

            // Returns PolDajInt's integer for the component's calculation order.
            return baza.PolDajInt(query, kodSkl, DbType.AnsiString, kodSkl.Length);
        }

        public static Char DajRodzajMiaryEw(String kodSkl)
        {
            String query = @"SELECT	RodzajMiaryEw
FROM	XSlSkPl
WHERE	KodSkl = @0";
            // Stays '\0' when no row matches. Otherwise it takes the first character of the
            // column, so an empty value throws.
            char rodzajMiaryEw = '\0';

            using (IDataReader reader = baza.PolDajDataReader(query, kodSkl, DbType.AnsiString, kodSkl.Length))
            {
                if (reader.Read())
                    rodzajMiaryEw = reader.GetString(0)[0];
            }
            return rodzajMiaryEw;
        }

        public static String DajKodPrzych(String kodSkl)
        {
            String query = @"SELECT	KodPrzych
FROM	XSlSkPl
WHERE	KodSkl = @0";
            String kodPrzych = null;

            using (IDataReader reader = baza.PolDajDataReader(query, kodSkl, DbType.AnsiString, kodSkl.Length))
            {
                // The IsDBNull check makes both a missing row and a NULL column return null. The
                // parameterless reader in DataRow2XSlSkPl turns NULL into "" instead.
                if (reader.Read() && !reader.IsDBNull(0))
                    kodPrzych = reader.GetString(0);
            }

            return kodPrzych;
        }

        public static Nullable<Int32> DajNrTablicyKP(String kodSkl)
        {
            String query = @"SELECT	NrTablicyKP
FROM	XSlSkPl
WHERE	KodSkl = @0";
            Int32? nrTablicyKP = null;

            using (IDataReader reader = baza.PolDajDataReader(query, kodSkl, DbType.AnsiString, kodSkl.Length))
            {
                // The column is read as a 16-bit value and widened. A missing row or NULL gives
                // null, and because Dopisz writes values below 1 as NULL, an object saved with 0
                // comes back here as null.
                if (reader.Read() && !reader.IsDBNull(0))
                    nrTablicyKP = (Int32)reader.GetInt16(0);
            }
            return nrTablicyKP;
        }

        public static Int32 DajMaxKolejnoscObliczeniaDlaKlZal(String kodKlucza)
        {
            // COALESCE turns an empty set into 0. For example, linked components with orders 10
            // and 30 give 30, and a key with no links gives 0.
            String query = @"SELECT	COALESCE( MAX(KolejnoscOblicz), 0)
FROM	XSlSkPl
WHERE	KodSkl IN	(SELECT	KodSkl
					 FROM	KPOpisKlZal
					 WHERE KodKlucza = @0)";
            
            return baza.PolDajInt(query, kodKlucza, DbType.AnsiString, kodKlucza.Length);
        }

        public static int DajMaxKolejnoscObliczeniaDlaKodPrzych(string kodPrzych)
        {
            String query = @"SELECT	COALESCE( MAX(KolejnoscOblicz), 0)
FROM	XSlSkPl
WHERE	KodPrzych = @0";
  
            // Same rule, keyed by KodPrzych: the highest calculation order among its components,
            // or 0 when it has none.
            return baza.PolDajInt(query, kodPrzych, DbType.AnsiString, kodPrzych.Length);
        }

        public static Int32 DajMaxKolejnoscObliczeniaDlaKlZalBezSkladnika(String kodKlucza, String kodSkladnikaDoPominiecia)
        {
            // Excludes one component before taking the maximum. For example, linked orders 10 and
            // 30 with the 30 component skipped give 10, and skipping the only linked component
            // gives 0.
            String query = @"SELECT	COALESCE( MAX(KolejnoscOblicz), 0)
FROM	XSlSkPl
WHERE	KodSkl <> @0 
    AND KodSkl IN	(SELECT	KodSkl
					 FROM	KPOpisKlZal
					 WHERE  KodKlucza = @1)";

            return baza.PolDajInt(query, kodSkladnikaDoPominiecia, DbType.AnsiString, kodSkladnikaDoPominiecia.Length, kodKlucza, DbType.AnsiString, kodKlucza.Length);
        }

        public static Int32 DajMaxKolejnoscObliczenia()
        {
            // Unlike the keyed variants there is no COALESCE, so an empty table yields SQL NULL
            // rather than 0.
            String query = @"SELECT	MAX(KolejnoscOblicz) FROM	XSlSkPl";

            return baza.PolDajInt(query);
        }

        public static Int32 DajMaxKolejnoscPotracania()
        {
            // Also has no COALESCE: an empty table yields SQL NULL here.
            String query = @"SELECT	MAX(KolejnoscPotrac) FROM	XSlSkPl";

            return baza.PolDajInt(query);
        }

	    public bool Dopisz()
        {
            baza.PolBezW("insert into XSlSkPl(KodSkl, SySlowSkPl, NazwaSkr, NazwaDoPaska, RodzajMiaryEw, TypSkPl, Kod1, DrukAngaz, WylacznoscKadr, PisacSlownie, SyWaluty, KolejnoscOblicz, KolejnoscPotrac, KolumnaPaska, SposKorektyTerU, Cykl, ZaliczacSwieta, ZawieszaUmowe, ObnizaWymCzP, MetodaZaokr, Dokladnosc, NrTablicyKP, KodZusP, KodZusPKorekta, KodZusP3, KodPrzych, DataWaznosci, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22, @23, @24, @25, @26, @27, @28)",
                kodSkl, DbType.AnsiString, kodSkl.Length, sySlowSkPl, DbType.StringFixedLength, 1, nazwaSkr, DbType.AnsiString, nazwaSkr.Length, nazwaDoPaska, DbType.AnsiString, nazwaDoPaska.Length, 
                rodzajMiaryEw, DbType.StringFixedLength, 1, typSkPl, DbType.AnsiString, typSkPl.Length, kod1, DbType.StringFixedLength, 1, drukAngaz, DbType.Boolean, 1, wylacznoscKadr, DbType.Boolean, 1,
                pisacSlownie, DbType.Boolean, 1, (syWaluty != null && syWaluty.Length >= 1) ? (object)syWaluty : DBNull.Value, DbType.AnsiString, syWaluty == null ? 1 : syWaluty.Length, 
                kolejnoscOblicz, DbType.Int16, 2, kolejnoscPotrac, DbType.Int16, 2, kolumnaPaska, DbType.StringFixedLength, 1, sposKorektyTerU, DbType.StringFixedLength, 1,
                cykl, DbType.StringFixedLength, 1, zaliczacSwieta, DbType.Boolean, 1, zawieszaUmowe, DbType.Boolean, 1, obnizaWymCzP, DbType.Boolean, 1,
                metodaZaokr, DbType.StringFixedLength, 1, new DbParameterPacket(dokladnosc, 10, 2), DbType.Decimal, 5, nrTablicyKP < 1 ? (object)DBNull.Value : (object)nrTablicyKP, DbType.Int16, nrTablicyKP < 1 ? 1 : 2,
                kodZusP, DbType.AnsiString, kodZusP.Length, kodZusPKorekta, DbType.AnsiString, kodZusPKorekta.Length, kodZusP3, DbType.AnsiString, kodZusP3.Length,
                (kodPrzych != null && kodPrzych.Length >= 1) ? (object)kodPrzych : DBNull.Value, DbType.AnsiString, kodPrzych == null ? 1 : kodPrzych.Length, dataWaznosci <= XKPConst.DataMinimalna ? DBNull.Value : (object)dataWaznosci, DbType.DateTime,
                dataWaznosci <= XKPConst.DataMinimalna ? 1 : 4, oper, DbType.AnsiString, oper.Length, dataCzas, DbType.DateTime, 4
                          );
            return true;
        }

        public bool Modyfikuj()
        {
            baza.PolBezW("update XSlSkPl set KodSkl=@0, SySlowSkPl=@1, NazwaSkr=@2, NazwaDoPaska=@3, RodzajMiaryEw=@4, TypSkPl=@5, Kod1=@6, DrukAngaz=@7, WylacznoscKadr=@8, PisacSlownie=@9, SyWaluty=@10, KolejnoscOblicz=@11, KolejnoscPotrac=@12, KolumnaPaska=@13, SposKorektyTerU=@14, Cykl=@15, ZaliczacSwieta=@16, ZawieszaUmowe=@17, ObnizaWymCzP=@18, MetodaZaokr=@19, Dokladnosc=@20, NrTablicyKP=@21, KodZusP=@22, KodZusPKorekta=@23, KodZusP3=@24, KodPrzych=@25, DataWaznosci=@26, Oper=@27, DataCzas=@28 where KodSkl=@29",
                kodSkl, DbType.AnsiString, kodSkl.Length, sySlowSkPl, DbType.StringFixedLength, 1, nazwaSkr, DbType.AnsiString, nazwaSkr.Length, nazwaDoPaska, DbType.AnsiString, nazwaDoPaska.Length, 
                rodzajMiaryEw, DbType.StringFixedLength, 1, typSkPl, DbType.AnsiString, typSkPl.Length, kod1, DbType.StringFixedLength, 1, drukAngaz, DbType.Boolean, 1, wylacznoscKadr, DbType.Boolean, 1,
                pisacSlownie, DbType.Boolean, 1, (syWaluty != null && syWaluty.Length >= 1) ? (object)syWaluty : DBNull.Value, DbType.AnsiString, syWaluty == null ? 1 : syWaluty.Length, 
                kolejnoscOblicz, DbType.Int16, 2, kolejnoscPotrac, DbType.Int16, 2, kolumnaPaska, DbType.StringFixedLength, 1, sposKorektyTerU, DbType.StringFixedLength, 1,
                cykl, DbType.StringFixedLength, 1, zaliczacSwieta, DbType.Boolean, 1, zawieszaUmowe, DbType.Boolean, 1, obnizaWymCzP, DbType.Boolean, 1,
                metodaZaokr, DbType.StringFixedLength, 1, new DbParameterPacket(dokladnosc, 10, 2), DbType.Decimal, 5, nrTablicyKP < 1 ? (object)DBNull.Value : (object)nrTablicyKP, DbType.Int16, nrTablicyKP < 1 ? 1 : 2,
                kodZusP, DbType.AnsiString, kodZusP.Length, kodZusPKorekta, DbType.AnsiString, kodZusPKorekta.Length, kodZusP3, DbType.AnsiString, kodZusP3.Length,
                (kodPrzych != null && kodPrzych.Length >= 1) ? (object)kodPrzych : DBNull.Value, DbType.AnsiString, kodPrzych == null ? 1 : kodPrzych.Length, dataWaznosci <= XKPConst.DataMinimalna ? DBNull.Value : (object)dataWaznosci, DbType.DateTime,
                dataWaznosci <= XKPConst.DataMinimalna ? 1 : 4, oper, DbType.AnsiString, oper.Length, dataCzas, DbType.DateTime, 4,
                kodSkl, DbType.AnsiString, kodSkl.Length
                          );
            return true;
        }

        /// <summary>
        /// Each column is read in its own try block, so a missing column, NULL or unparsable value
        /// leaves that field at its default and reading continues. Even a null row returns an
        /// object with all defaults, because every access throws inside its own catch. NULL in an
        /// ordinary string column becomes "", since DBNull converts to empty text.
        /// </summary>
        public static XSlSkPl DataRow2XSlSkPl(DataRow dr)
        {
            try
            {
                XSlSkPl wt = new XSlSkPl();
                try { wt.kodSkl = dr["KodSkl"].ToString(); }
                catch (Exception) { }
                // Takes the first character of the column text. An empty text or NULL throws
                // inside the try, and the field stays '\0'.
                try { wt.sySlowSkPl = dr["SySlowSkPl"].ToString()[0]; }
                catch (Exception) { }
                try { wt.nazwaSkr = dr["NazwaSkr"].ToString(); }
                catch (Exception) { }
                try { wt.nazwaDoPaska = dr["NazwaDoPaska"].ToString(); }
                catch (Exception) { }
                try { wt.rodzajMiaryEw = dr["RodzajMiaryEw"].ToString()[0]; }
                catch (Exception) { }
                try { wt.typSkPl = dr["TypSkPl"].ToString(); }
                catch (Exception) { }
                try { wt.kod1 = dr["Kod1"].ToString()[0]; }
                catch (Exception) { }
                // Booleans are parsed from their text form. NULL gives "", which Boolean.Parse
                // rejects, so the field stays false.
                try { wt.drukAngaz = Boolean.Parse(dr["DrukAngaz"].ToString()); }
                catch (Exception) { }
                try { wt.wylacznoscKadr = Boolean.Parse(dr["WylacznoscKadr"].ToString()); }
                catch (Exception) { }
                try { wt.pisacSlownie = Boolean.Parse(dr["PisacSlownie"].ToString()); }
                catch (Exception) { }
                // NULL is kept as null here, so an object loaded from a row without currency
                // differs from a new object, whose default is "".
                try
                {
                    if (dr["SyWaluty"] == DBNull.Value)
                        wt.syWaluty = null;
                    else
                        wt.syWaluty = dr["SyWaluty"].ToString();
                }
                catch (Exception) { }
                try { wt.kolejnoscOblicz = Int32.Parse(dr["KolejnoscOblicz"].ToString()); }
                catch (Exception) { }
                try { wt.kolejnoscPotrac = Int32.Parse(dr["KolejnoscPotrac"].ToString()); }
                catch (Exception) { }
                try { wt.kolumnaPaska = dr["KolumnaPaska"].ToString()[0]; }
                catch (Exception) { }
                try { wt.sposKorektyTerU = dr["SposKorektyTerU"].ToString()[0]; }
                catch (Exception) { }
                try { wt.cykl = dr["Cykl"].ToString()[0]; }
                catch (Exception) { }
                try { wt.zaliczacSwieta = Boolean.Parse(dr["ZaliczacSwieta"].ToString()); }
                catch (Exception) { }
                try { wt.zawieszaUmowe = Boolean.Parse(dr["ZawieszaUmowe"].ToString()); }
                catch (Exception) { }
                try { wt.obnizaWymCzP = Boolean.Parse(dr["ObnizaWymCzP"].ToString()); }
                catch (Exception) { }
                try { wt.metodaZaokr = dr["MetodaZaokr"].ToString()[0]; }
                catch (Exception) { }
                // ToString and Decimal.Parse both use the current culture, so the value survives
                // the round trip through text.
                try { wt.dokladnosc = Decimal.Parse(dr["Dokladnosc"].ToString()); }
                catch (Exception) { }
                try
                {
                    // NULL maps to 0, the same value Dopisz turns back into NULL, so the two sides
                    // are consistent.
                    if (dr["NrTablicyKP"] == DBNull.Value)
                        wt.nrTablicyKP = 0;
                    else
                        wt.nrTablicyKP = Int32.Parse(dr["NrTablicyKP"].ToString());
                }
                catch (Exception) { }
                try { wt.kodZusP = dr["KodZusP"].ToString(); }
                catch (Exception) { }
                try { wt.kodZusPKorekta = dr["KodZusPKorekta"].ToString(); }
                catch (Exception) { }
                try { wt.kodZusP3 = dr["KodZusP3"].ToString(); }
                catch (Exception) { }
                // NULL maps to "". Dopisz and Modyfikuj turn "" back into NULL.
                try { 
                    if(dr["KodPrzych"] == DBNull.Value)
                        wt.kodPrzych = "";
                    else
                        wt.kodPrzych = dr["KodPrzych"].ToString(); 
                }
                catch (Exception) { }
                try
                {
                    // NULL maps to XKPConst.DataZerowa. Any other value goes through text and is
                    // parsed back with the current culture.
                    if (dr["DataWaznosci"] == DBNull.Value)
                        wt.dataWaznosci = XKPConst.DataZerowa;
                    else
                        wt.dataWaznosci = DateTime.Parse(dr["DataWaznosci"].ToString());
                }
                catch (Exception) { }
                try { wt.oper = dr["Oper"].ToString(); }
                catch (Exception) { }
                try { wt.dataCzas = DateTime.Parse(dr["DataCzas"].ToString()); }
                catch (Exception) { }
                return wt;
            }
            catch (Exception) { return null; }
        }

        /// <summary>
        /// Lists each distinct type once, in server order. A NULL type makes GetString throw.
        /// </summary>
        public static string[] DajWszystkieTypySkladnikowPlac()
        {
            String query = @"SELECT	DISTINCT TypSkPl 
FROM	XSLSKPL";
            List<string> lista = new List<string>();

            using (var reader = baza.PolDajDataReader(query))
            {
                while (reader.Read())
                    lista.Add(reader.GetString(0));
            }

            return lista.ToArray();
        }

        /// <summary>
        /// Lists each distinct dictionary symbol once, in server order. A NULL symbol makes
        /// GetString throw.
        /// </summary>
        public static string[] DajWszystkieSymboleSlownikowSklPlac()
        {
            String query = @"SELECT	DISTINCT SySlowSkPl
FROM	XSLSKPL";
            List<string> lista = new List<string>();

            using (var reader = baza.PolDajDataReader(query))
            {
                while (reader.Read())
                    lista.Add(reader.GetString(0));
            }

            return lista.ToArray();
        }

        /// <summary>
        /// Loads each component used on the payroll list identified by the five values, once per
        /// component because of DISTINCT. Unlike most loaders here, it sets no primary key on the
        /// resulting table.
        /// </summary>
        public static void DajSkladnikiZListyPlac(Int32 okresO, Char rejestr, RokMiesiac rokMiesiac, Int32 nrListy, DataSet ds)
        {
            String query = @"SELECT	DISTINCT XSlSkPl.*
FROM	KPWyplatySkladniki
INNER JOIN XSlSkPl
	ON	KodSkl = KodSkPl
WHERE	OkresO = @0
	AND	RejestrLP = @1
	AND	RokObrach = @2
	AND	McObrach = @3
	AND	NrListy = @4";
            baza.PolDajDS_DA(query, "XSlSkPl", ds, okresO, DbType.Int16, 2, rejestr, DbType.AnsiStringFixedLength, 1, rokMiesiac.Rok, 
                DbType.Int16, 2, rokMiesiac.Miesiac, DbType.Int16, 2, nrListy, DbType.Int16, 2);
        }

        /// <summary>
        /// Replaces a null or empty symbol with a single space and returns any other value
        /// unchanged. For example, "" becomes " " and "A" stays "A".
        /// </summary>
        public static string CzlonPrzed(string symbolslownika)
        {
            if (symbolslownika == null || symbolslownika.Length < 1)
                symbolslownika = " ";
            return symbolslownika;
        }

        /// <summary>
        /// The object's key is the bare component code, with no other parts.
        /// </summary>
        private string KluczObiektu
        {
            get { return kodSkl; }
        }

        /// <summary>
        /// Splits into at most three parts on XKPConst.KeyPartSeparators and returns the first.
        /// Split always yields at least one element for non-null input, and a null key throws.
        /// </summary>
        private string SySlowZKlucza(string klucz)
        {
            string[] temp = klucz.Split(XKPConst.KeyPartSeparators, 3, StringSplitOptions.None);
            if (temp.Length != 0)
                return temp[0];
            return "";
        }

        /// <summary>
        /// The whole key string is the component code. The I_ methods below pass keys through this
        /// unchanged.
        /// </summary>
        private string KodZKlucza(string klucz)
        {
            return klucz;
        }

        /// <summary>
        /// A null key gives null, because DajObiekt returns before querying.
        /// </summary>
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            return DajObiekt(KodZKlucza(klucz));
        }

        /// <summary>
        /// Unlike I_PobierzObiekt, a null key throws at .Length inside CzyIstnieje.
        /// </summary>
        public bool I_SprawdzPoprawnosc(string klucz)
        {
            return CzyIstnieje(KodZKlucza(klucz));
        }

        /// <summary>
        /// Returns the short name as stored, not trimmed, or "" when no row matches.
        /// </summary>
        public string I_PobierzOpis(string klucz)
        {
            XSlSkPl xsl = DajObiekt(KodZKlucza(klucz));
            string opis = "";
            if (xsl != null)
                opis = xsl.nazwaSkr;
            return opis;
        }

        public string I_DajKlucz()
        {
            return KluczObiektu;
        }

        /// <summary>
        /// Loads one symbol's rows keyed on SySlowSkPl plus KodSkl, the same key DajObszarSlownika
        /// uses. It reads only static state, yet must be called on an instance. A null sySlow
        /// throws at .Length.
        /// </summary>
        public DataSet DajWszystkoOkresO(DataSet ds, string sySlow)
        {
            baza.PolDajDS_DA("select * from XSlSkPl where SySlowSkPl=@0",
                               "XSlSkPl", ds, sySlow, DbType.String, sySlow.Length);
            ds.Tables["XSlSkPl"].PrimaryKey = new DataColumn[] { ds.Tables["XSlSkPl"].Columns["SySlowSkPl"], ds.Tables["XSlSkPl"].Columns["KodSkl"] };
            return ds;
        }

        /// <summary>
        /// Both name methods return the trimmed short name. A null nazwaSkr, possible after the
        /// full constructor, makes them throw.
        /// </summary>
        public string DajNazwePelna()
        {
            return nazwaSkr.Trim();
        }

        public string DajNazweSkr()
        {
            return nazwaSkr.Trim();
        }
    }
}
