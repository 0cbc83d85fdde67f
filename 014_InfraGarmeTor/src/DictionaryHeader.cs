/*
 * Reads and writes rows of the XNagObEw table, one per symbol SySlow. Each row holds a category, a
 * symbol type and lengths, an allowed symbol range, a list-construction code and operator/time
 * audit fields. Static methods fill DataSets or arrays through the shared DostepBd. An instance
 * holds one row, loaded by DajXNagObEw and written back by Dodaj, Modyfikuj or Usun. Both the
 * connection and the rights are static fields, so SetBaza must run before any database call and
 * SetUprawnienia before Usun. Query parameters are passed as value, DbType, size triplets, matched
 * in order to @0, @1 and so on in the SQL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Infra.Standardy;
using System.Data;
using Infra.Bazy;
using Infra.Typy;
using System.Windows.Forms;
using C1.Win.C1List;
using Infra.GarmeTor.Slowniki.XNagObEw;
using System.Runtime.InteropServices;
using Infra.Bezpieczenstwo;
using Infra.Formy;

namespace Infra.GarmeTor
{
    [InitDb]
    [InitUpr]
    public class DictionaryHeader : IKlasaDziedzinowa
    {
        #region Zmienne prywatne
        /// <summary>
        /// Shared by all instances and static methods; null until SetBaza is called.
        /// </summary>
        private static DostepBd baza;
        public string sySlow = "";
        public char kategoria;
        public char cechaKat;
        public int lpPrezentacji;
        public string nzSlow;
        public string klasaDanych;
        public string nzKlasyDanych;
        public char typSymb;
        public int dlSymbInst;
        public int dlSymbUzyt;
        public bool czySymbWgStrukt;
        public string opis;
        /// <summary>
        /// Raw range bounds as stored; the ZakresOd and ZakresDo properties normalise them for
        /// numeric symbols.
        /// </summary>
        internal string zakresOd;
        internal string zakresDo;
        public bool nrAuto;
        public bool podzOkresy;
        public string tabela;
        public string symbolModulu;
        public bool akceptacja;
        public string operA;
        public DateTime dataCzasA;
        public string obraz;
        public string oper;
        public DateTime dataCzas;
        public char konstrukcjaWykazu;
        public bool udostepnioneFK;

        /// <summary>
        /// Read only by Usun, which records this login as the operator before a delete.
        /// </summary>
        static private Uprawnienia upr;
        #endregion
        #region Uprawnienia
        public string PictureKodu
        {
            get { return this.obraz; }
        }
        #endregion
        #region Właściwości
        public string ZakresOd
        {
            // For numeric symbols (typSymb 'N') the bound is parsed and re-printed, so "007"
            // becomes "7". An empty or non-numeric bound yields "0".
            get
            {
                if (typSymb == 'N')
                {
                    try
                    {
                        int tmp = int.Parse(zakresOd);
                        return tmp.ToString();
                    }
                    catch
                    {
                        return "0";
                    }
                }
                else
                {
                    return zakresOd;
                }
            }
            set
            {
                zakresOd = value;
            }
        }
        public string ZakresDo
        {
            // Same normalisation as ZakresOd, but an unparseable upper bound becomes a run of
            // nines as long as dlSymbUzyt; e.g. 4 gives "9999".
            get
            {
                if (typSymb == 'N')
                {
                    try
                    {
                        int tmp = int.Parse(zakresDo);
                        return tmp.ToString();
                    }
                    catch
                    {
                        return "".PadLeft(dlSymbUzyt, '9');
                    }
                }
                else
                {
                    return zakresDo;
                }
            }
            set
            {
                zakresDo = value;
            }
        }
        #endregion
        #region Metody
        public DictionaryHeader()
        {

        }
        public DictionaryHeader(string sySlow, char kategoria, char cechaKat, int lpPrezentacji,
            string nzSlow, string klasaDanych, string nzKlasyDanych, char typSymb,
            int dlSymbInst, int dlSymbUzyt, bool czySymbWgStrukt, string opis, string zakresOd, string zakresDo,
            bool nrAuto, bool podzOkresy, string tabela,
            string symbolModulu,
            bool akceptacja, string operA, DateTime dataCzasA,
            string obraz, string oper, DateTime dataCzas, char konstrukcjaWykazu, bool udostepnioneFK)
        {
            this.sySlow = sySlow;
            this.kategoria = kategoria;
            this.cechaKat = cechaKat;
            this.lpPrezentacji = lpPrezentacji;
            this.nzSlow = nzSlow;
            this.klasaDanych = klasaDanych;
            this.nzKlasyDanych = nzKlasyDanych;
            this.typSymb = typSymb;
            this.dlSymbInst = dlSymbInst;
            this.dlSymbUzyt = dlSymbUzyt;
            this.czySymbWgStrukt = czySymbWgStrukt;
            this.opis = opis;
            this.zakresOd = zakresOd;
            this.zakresDo = zakresDo;
            this.nrAuto = nrAuto;
            this.podzOkresy = podzOkresy;
            this.tabela = tabela;
            this.symbolModulu = symbolModulu;
            this.akceptacja = akceptacja;
            this.operA = operA;
            this.dataCzasA = dataCzasA;
            this.obraz = obraz;
            this.oper = oper;
            this.dataCzas = dataCzas;
            this.konstrukcjaWykazu = konstrukcjaWykazu;
            this.udostepnioneFK = udostepnioneFK;
        }

        /// <summary>
        /// Uses the raw fields, not the normalised properties, so a numeric bound such as "007" is
        /// compared as text.
        /// </summary>
        public bool CzySymbolWZakresie(string symbol)
        {
            return CzySymbolWZakresie(symbol, zakresOd, zakresDo);
        }

        /// <summary>
        /// An empty bound leaves that side open, and with both empty every symbol passes.
        /// string.CompareTo orders culture-aware text, not numbers. With bounds "10" and "20", "15"
        /// passes but "9" fails, because it sorts after "20".
        /// </summary>
        public static bool CzySymbolWZakresie(string symbol, string zakresOd, string zakresDo)
        {
            bool jestOd = zakresOd != "";
            bool jestDo = zakresDo != "";
            if (jestOd && jestDo)
            {
                return symbol.CompareTo(zakresOd) >= 0 && symbol.CompareTo(zakresDo) <= 0;
            }
            if (jestOd)
            {
                return symbol.CompareTo(zakresOd) >= 0;
            }
            if (jestDo)
            {
                return symbol.CompareTo(zakresDo) <= 0;
            }
            return true;
        }

        public static void SetBaza(DostepBd baza) { DictionaryHeader.baza = baza; }

        /// <summary>
        /// Fills three tables in ret. XNagObEwMain holds the distinct pairs of category label and
        /// LpPrezentacji, ordered by LpPrezentacji. XNagObEwExpand holds each entry's label,
        /// SySlow, NzSlow and Obraz. XNagObEw holds the full rows. A kategoria of '\0' applies no
        /// filter; otherwise all three queries are limited to that category. A category code not
        /// listed in the CASE gets a null label.
        /// </summary>
        public static void DajWszystko(DataSet ret, char kategoria)
        {
            if (kategoria == '\0')
            {
                ret = baza.PolDajDS_DA("select distinct(CASE Kategoria WHEN 'K' THEN 'Kontrahenci' WHEN 'O' THEN 'Osoby' WHEN 'S' THEN 'Struktura organizacyjna' WHEN 'R' THEN 'Rodzaje kosztów' WHEN 'I' THEN 'Inne' WHEN 'X' THEN 'Tabele stałe INFRA' END) as Kategoria, LpPrezentacji from XNagObEw order by LpPrezentacji", "XNagObEwMain", ret) as DSXNagObEw;
                ret = baza.PolDajDS_DA("select CASE Kategoria WHEN 'K' THEN 'Kontrahenci' WHEN 'O' THEN 'Osoby' WHEN 'S' THEN 'Struktura organizacyjna' WHEN 'R' THEN 'Rodzaje kosztów' WHEN 'I' THEN 'Inne' WHEN 'X' THEN 'Tabele stałe INFRA' END as Kategoria, SySlow, NzSlow, Obraz from XNagObEw", "XNagObEwExpand", ret) as DSXNagObEw;
                ret = baza.PolDajDS_DA("select * from XNagObEw", "XNagObEw", ret) as DSXNagObEw;
            }
            else
            {
                ret = baza.PolDajDS_DA("select distinct(CASE Kategoria WHEN 'K' THEN 'Kontrahenci' WHEN 'O' THEN 'Osoby' WHEN 'S' THEN 'Struktura organizacyjna' WHEN 'R' THEN 'Rodzaje kosztów' WHEN 'I' THEN 'Inne' WHEN 'X' THEN 'Tabele stałe INFRA' END) as Kategoria, LpPrezentacji from XNagObEw WHERE Kategoria=@0 order by LpPrezentacji", "XNagObEwMain", ret, kategoria, System.Data.DbType.String, 1) as DSXNagObEw;
                ret = baza.PolDajDS_DA("select CASE Kategoria WHEN 'K' THEN 'Kontrahenci' WHEN 'O' THEN 'Osoby' WHEN 'S' THEN 'Struktura organizacyjna' WHEN 'R' THEN 'Rodzaje kosztów' WHEN 'I' THEN 'Inne' WHEN 'X' THEN 'Tabele stałe INFRA' END as Kategoria, SySlow, NzSlow, Obraz from XNagObEw WHERE Kategoria=@0", "XNagObEwExpand", ret, kategoria, System.Data.DbType.String, 1) as DSXNagObEw;
                ret = baza.PolDajDS_DA("select * from XNagObEw WHERE Kategoria=@0", "XNagObEw", ret, kategoria, System.Data.DbType.String, 1) as DSXNagObEw;
            }
        }


        /// <summary>
        /// Loads every row into the XNagObEw table of ds with an explicit column list and returns
        /// the same ds.
        /// </summary>
        public static System.Data.DataSet DajWszystkoSingleTable(System.Data.DataSet ds)
        {
            baza.PolDajDS_DA(@"select sySlow, kategoria, cechaKat, lpPrezentacji, nzSlow, klasaDanych, nzKlasyDanych, typSymb, dlSymbInst, dlSymbUzyt, czySymbWgStrukt, konstrukcjaWykazu, opis, zakresOd, zakresDo, nrAuto, podzOkresy, tabela, symbolModulu, akceptacja, udostepnioneFK, operA, dataCzasA, obraz, oper, dataCzas from XNagObEw", "XNagObEw", ds);
            return ds;
        }

        /// <summary>
        /// '\0' means all categories. For 'S' each row also gets KonstrukcjaWykazuOpis: "Dowolny"
        /// when KonstrukcjaWykazu is "D", otherwise "Wg umowy". That column must already exist in
        /// ds. Any exception in that loop is swallowed, and the rows stay as loaded.
        /// </summary>
        public static System.Data.DataSet DajWszystkoSingleTableKategoria(System.Data.DataSet ds, char kategoria)
        {
            if (kategoria == '\0')
            {
                return DajWszystkoSingleTable(ds);
            }
            else
            {
                baza.PolDajDS_DA("select * from XNagObEw WHERE Kategoria=@0", "XNagObEw", ds, kategoria, System.Data.DbType.String, 1);
                try
                {
                    if (kategoria == 'S')
                    {
                        foreach (System.Data.DataRow dr in ds.Tables["XNagObEw"].Rows)
                        {
                            if (dr["KonstrukcjaWykazu"].ToString() == "D")
                            {
                                dr["KonstrukcjaWykazuOpis"] = "Dowolny";
                            }
                            else
                            {
                                dr["KonstrukcjaWykazuOpis"] = "Wg umowy";
                            }
                        }
                    }
                }
                catch
                {
                }
                
                
                
                return ds;
            }
        }

        /// <summary>
        /// Keeps only entries whose SySlow appears as NajemcaSySlow in some CZLokatorzy row.
        /// </summary>
        public static System.Data.DataSet DajWszystkoSingleTableWystepujeWCzynszach(System.Data.DataSet ds)
        {
            baza.PolDajDS_DA(@"select * from XNagObEw WHERE  
                                 exists (select * from CZLokatorzy where  NajemcaSySlow=SySlow)", "XNagObEw", ds);
            return ds;
        }

        /// <summary>
        /// With pKonstrukcjaWykazu '\0' this falls back to the category-only overload. With
        /// kategoria '\0' and a code given, it returns every row without using the code. Otherwise
        /// both filters apply, and 'S' rows get the same description column as in that overload.
        /// </summary>
        public static System.Data.DataSet DajWszystkoSingleTableKategoria(System.Data.DataSet ds, char kategoria, char pKonstrukcjaWykazu)
        {
            if (pKonstrukcjaWykazu == '\0')
            {
                return DajWszystkoSingleTableKategoria(ds, kategoria);
            }
            if (kategoria == '\0')
            {
                return DajWszystkoSingleTable(ds);
            }
            else
            {
                baza.PolDajDS_DA("select * from XNagObEw WHERE Kategoria=@0 and KonstrukcjaWykazu=@1", 
                    "XNagObEw", ds, 
                    kategoria, System.Data.DbType.String, 1,
                    pKonstrukcjaWykazu, System.Data.DbType.String, 1);
                try
                {
                    if (kategoria == 'S')
                    {
                        foreach (System.Data.DataRow dr in ds.Tables["XNagObEw"].Rows)
                        {
                            if (dr["KonstrukcjaWykazu"].ToString() == "D")
                            {
                                dr["KonstrukcjaWykazuOpis"] = "Dowolny";
                            }
                            else
                            {
                                dr["KonstrukcjaWykazuOpis"] = "Wg umowy";
                            }
                        }
                    }
                }
                catch
                {
                }
                return ds;
            }
        }



        public static System.Data.DataSet DajWszystkoSingleTableKategoria(System.Data.DataSet ds, char[] kategorie)
        {
            if (kategorie.Length == 0)
            {
                return DajWszystkoSingleTable(ds);
            }
            else
            {
                string sql = "select * from XNagObEw WHERE Kategoria IN (";
                List<object> parametry = new List<object>();
                for (int i = 0; i < kategorie.Length; i++)
                {
                    if (i > 0)
                    {
                        sql += ", ";
                    }
                    sql += "@" + i.ToString();
                    parametry.Add(kategorie[i]);
                    parametry.Add(System.Data.DbType.String);
                    parametry.Add(1);
                }
                sql += ")";
                baza.PolDajDS_DA(sql, "XNagObEw", ds, parametry.ToArray());
                return ds;
            }
        }

        /// <summary>
        /// Limited to entries listed in FKObEw for the company's current period,
        /// CntrlXOkresy.okresFirmy.okresO, ordered by LpPrezentacji; the int parameter size is 4.
        /// </summary>
        public static void DajWszystkoDlaFkObEw(DataSet ret)
        {
            ret = baza.PolDajDS_DA("SELECT * FROM XNagObEw WHERE (SySlow IN (SELECT SySlow FROM FKObEw WHERE (OkresO = @0))) ORDER BY LpPrezentacji ASC", "XNagObEw", ret, CntrlXOkresy.okresFirmy.okresO, System.Data.DbType.Int32, Marshal.SizeOf(typeof(int)));
        }

        /// <summary>
        /// Same placeholder pattern as the category overload; a null element is sent as "" with
        /// size 0. An empty array makes the list ('%') so the SQL still parses. IN compares for
        /// equality, so that list matches only a SySlow that is literally "%".
        /// </summary>
        public static System.Data.DataSet DajWszystkoDlaSySlows(System.Data.DataSet ds, string[] sySlows)
        {
            string SySlowsSql = "";
            List<object> parametry = new List<object>();
            bool pierwszy = false;
            for (int i = 0; i < sySlows.Length; i++)
            {
                if (pierwszy)
                {
                    SySlowsSql += ", ";
                }
                pierwszy = true;
                string sySlowParam = sySlows[i] ?? "";
                SySlowsSql += "@" + i.ToString();
                parametry.Add(sySlowParam);
                parametry.Add(System.Data.DbType.String);
                parametry.Add(sySlowParam.Length);
            }
            if (SySlowsSql == "")
            {
                SySlowsSql = "'%'";
            }
            SySlowsSql = "(" + SySlowsSql + ")";
            baza.PolDajDS_DA("select * from XNagObEw WHERE SySlow in " + SySlowsSql, "XNagObEw", ds, parametry.ToArray());
            return ds;
        }

        /// <summary>
        /// Category 'S' plus any entry whose SySlow starts with "XS".
        /// </summary>
        public static DataSet DajWszystkoSegmentyModelu(DataSet ds)
        {
            baza.PolDajDS_DA("SELECT * FROM Xnagobew WHERE kategoria='S' OR SySlow LIKE 'XS%'", "XNagObEw", ds);
            return ds;
        }

        /// <summary>
        /// Reads SySlow of entries with KonstrukcjaWykazu 'D' through a data reader that the using
        /// block disposes even if reading throws.
        /// </summary>
        public static string[] DajSySlowDowolnyWyborOsob()
        {
            string sql = "SELECT	SySlow" + "\r\n";
            sql += "FROM	XNagObEw" + "\r\n";
            sql += "WHERE	KonstrukcjaWykazu = 'D'";

            List<string> l = new List<string>();
            using (IDataReader r = baza.PolDajDataReader(sql))
            {
                while (r.Read())
                {
                    l.Add(r.GetString(0));
                }
            }
            return l.ToArray();
        }

        /// <summary>
        /// Inserts every field of this object. Each size is taken from a string's Length, so every
        /// string field must be non-null. An empty symbolModulu is stored as NULL.
        /// </summary>
        public void Dodaj()
        {
            baza.PolBezW("insert into XNagObEw (SySlow, Kategoria, CechaKat, LpPrezentacji, NzSlow, KlasaDanych, NzKlasyDanych, TypSymb, DlSymbInst, DlSymbUzyt, CzySymbWgStrukt, Opis, ZakresOd, ZakresDo, NrAuto, PodzOkresy, Tabela, SymbolModulu, Akceptacja, OperA, DataCzasA, Obraz, Oper, DataCzas, KonstrukcjaWykazu, UdostepnioneFK) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22, @23, @24, @25)", this.sySlow, System.Data.DbType.String, this.sySlow.Length, this.kategoria, System.Data.DbType.AnsiStringFixedLength, 1, this.cechaKat, System.Data.DbType.AnsiStringFixedLength, 1, this.lpPrezentacji, System.Data.DbType.Int16, Marshal.SizeOf(typeof(Int16)), this.nzSlow, System.Data.DbType.String, this.nzSlow.Length, this.klasaDanych, System.Data.DbType.String, this.klasaDanych.Length, this.nzKlasyDanych, System.Data.DbType.String, this.nzKlasyDanych.Length, this.typSymb, System.Data.DbType.AnsiStringFixedLength, 1, this.dlSymbInst, System.Data.DbType.Int16, Marshal.SizeOf(typeof(Int16)), this.dlSymbUzyt, System.Data.DbType.Int16, Marshal.SizeOf(typeof(Int16)), this.czySymbWgStrukt, System.Data.DbType.Boolean, sizeof(bool), this.opis, System.Data.DbType.String, this.opis.Length, this.zakresOd, System.Data.DbType.String, this.zakresOd.Length, this.zakresDo, System.Data.DbType.String, this.zakresDo.Length, this.nrAuto, System.Data.DbType.Boolean, sizeof(bool), this.podzOkresy, System.Data.DbType.Boolean, sizeof(bool), this.tabela, System.Data.DbType.String, this.tabela.Length, this.symbolModulu == "" ? DBNull.Value : (object)this.symbolModulu, System.Data.DbType.String, this.symbolModulu.Length, this.akceptacja, System.Data.DbType.Boolean, sizeof(bool), this.operA, System.Data.DbType.String, this.operA.Length, this.dataCzasA, System.Data.DbType.DateTime, 4, this.obraz, System.Data.DbType.String, this.obraz.Length, this.oper, System.Data.DbType.String, this.oper.Length, this.dataCzas, System.Data.DbType.DateTime, 4, this.konstrukcjaWykazu, System.Data.DbType.AnsiStringFixedLength, 1, this.udostepnioneFK, System.Data.DbType.Boolean, sizeof(bool));
        }

        /// <summary>
        /// Updates every column except the key and matches on sySlow. DataczasA and DataCzas come
        /// from the server's getdate(), so the in-memory dataCzasA and dataCzas are not written.
        /// </summary>
        public void Modyfikuj()
        {
            baza.PolBezW("update XNagObEw set NzSlow=@0, Opis=@1, TypSymb=@2, DlSymbInst=@3, DlSymbUzyt=@4, Obraz=@5, ZakresOd=@6, ZakresDo=@7, NrAuto=@8, Akceptacja=@9, Kategoria=@10, CechaKat=@11, LpPrezentacji=@12, KlasaDanych=@13, NzKlasyDanych=@14, CzySymbWgStrukt=@15, KonstrukcjaWykazu=@16, PodzOkresy=@17, Tabela=@18, SymbolModulu=@19, UdostepnioneFK=@20, OperA=@21, DataczasA=getdate(), Oper=@22, DataCzas=getdate() where SySlow=@23", this.nzSlow, System.Data.DbType.String, this.nzSlow.Length, this.opis, System.Data.DbType.String, this.opis.Length, this.typSymb, System.Data.DbType.AnsiStringFixedLength, 1, this.dlSymbInst, System.Data.DbType.Int16, Marshal.SizeOf(typeof(Int16)), this.dlSymbUzyt, System.Data.DbType.Int16, Marshal.SizeOf(typeof(Int16)), this.obraz, System.Data.DbType.String, this.obraz.Length, this.zakresOd, System.Data.DbType.String, this.zakresOd.Length, this.zakresDo, System.Data.DbType.String, this.zakresDo.Length, this.nrAuto, System.Data.DbType.Boolean, sizeof(bool), this.akceptacja, System.Data.DbType.Boolean, sizeof(bool), this.kategoria, System.Data.DbType.AnsiStringFixedLength, 1, this.cechaKat, System.Data.DbType.AnsiStringFixedLength, 1, this.lpPrezentacji, System.Data.DbType.Int16, Marshal.SizeOf(typeof(Int16)), this.klasaDanych, System.Data.DbType.String, this.klasaDanych.Length, this.nzKlasyDanych, System.Data.DbType.String, this.nzKlasyDanych.Length, this.czySymbWgStrukt, System.Data.DbType.Boolean, sizeof(bool), this.konstrukcjaWykazu, System.Data.DbType.AnsiStringFixedLength, 1, this.podzOkresy, System.Data.DbType.Boolean, sizeof(bool), this.tabela, System.Data.DbType.String, this.tabela.Length, this.symbolModulu == "" ? DBNull.Value : (object)this.symbolModulu, System.Data.DbType.String, this.symbolModulu.Length, this.udostepnioneFK, System.Data.DbType.Boolean, sizeof(bool), this.operA, System.Data.DbType.String, this.operA.Length, this.oper, System.Data.DbType.String, this.oper.Length, this.sySlow, System.Data.DbType.String, this.sySlow.Length);
        }

        /// <summary>
        /// Returns null when no row matches or a value cannot be parsed, because I_PobierzObiekt
        /// reports both that way.
        /// </summary>
        public static DictionaryHeader DajXNagObEw(string sySlow)
        {
            DictionaryHeader ret = new DictionaryHeader();
            return ret.I_PobierzObiekt(sySlow) as DictionaryHeader;
        }

        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }


        /// <summary>
        /// Records oper and the current time through Modyfikuj, then deletes the row. The commit or
        /// rollback and the closing of the connection happen only when OtworzTransakcje returned
        /// true; otherwise neither is ended here. Any exception is rethrown after that step.
        /// </summary>
        public void Usun()
        {
            baza.OtworzPolaczenie();
            bool czyTransakcjaRozpoczeta = baza.OtworzTransakcje();
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                Modyfikuj();
                baza.PolBezW("delete from XNagObEw where SySlow=@0", sySlow, System.Data.DbType.String, this.sySlow.Length);
                if (czyTransakcjaRozpoczeta)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception e)
            {
                if (czyTransakcjaRozpoczeta)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw e;
            }
        }

        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            // klucz must be non-null, since its Length is read before the try.
            DataTable dane = baza.PolDajDT_DA("select * from XNagObEw where SySlow=@0", klucz, System.Data.DbType.String, klucz.Length);
            // Only the first row is used. A missing row, an empty one-character column such as
            // Kategoria, or a NULL date (whose text is "") makes an index or parse call throw, and
            // the catch turns that into null.
            try
            {
                return new DictionaryHeader(dane.Rows[0]["SySlow"].ToString(),
                     dane.Rows[0]["Kategoria"].ToString()[0],
                     dane.Rows[0]["CechaKat"].ToString()[0],
                     int.Parse(dane.Rows[0]["LpPrezentacji"].ToString()),
                     dane.Rows[0]["NzSlow"].ToString(),
                     dane.Rows[0]["KlasaDanych"].ToString(),
                     dane.Rows[0]["NzKlasyDanych"].ToString(),
                     dane.Rows[0]["TypSymb"].ToString()[0],
                     int.Parse(dane.Rows[0]["DlSymbInst"].ToString()),
                     int.Parse(dane.Rows[0]["DlSymbUzyt"].ToString()),
                     bool.Parse(dane.Rows[0]["CzySymbWgStrukt"].ToString()),
                     dane.Rows[0]["Opis"].ToString(),
                     dane.Rows[0]["ZakresOd"].ToString(),
                     dane.Rows[0]["ZakresDo"].ToString(),
                     bool.Parse(dane.Rows[0]["NrAuto"].ToString()),
                     bool.Parse(dane.Rows[0]["PodzOkresy"].ToString()),
                     dane.Rows[0]["Tabela"].ToString(),
                     dane.Rows[0]["SymbolModulu"].ToString(),
                     bool.Parse(dane.Rows[0]["Akceptacja"].ToString()),
                     dane.Rows[0]["OperA"].ToString(),
                     DateTime.Parse(dane.Rows[0]["DataCzasA"].ToString()),
                     dane.Rows[0]["Obraz"].ToString(),
                     dane.Rows[0]["Oper"].ToString(),
                     DateTime.Parse(dane.Rows[0]["DataCzas"].ToString()),
                     dane.Rows[0]["KonstrukcjaWykazu"].ToString()[0],
                     bool.Parse(dane.Rows[0]["UdostepnioneFK"].ToString()));
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// True only when the key loads fully through DajXNagObEw.
        /// </summary>
        public bool I_SprawdzPoprawnosc(string klucz)
        {
            DictionaryHeader obiekt = DajXNagObEw(klucz);
            return obiekt != null;
        }

        /// <summary>
        /// The key must load: for an unknown key DajXNagObEw returns null and reading nzSlow throws
        /// NullReferenceException.
        /// </summary>
        public string I_PobierzOpis(string klucz)
        {
            return DictionaryHeader.DajXNagObEw(klucz).nzSlow;
        }

        public string GetKey() { return I_DajKlucz(); }

        public string I_DajKlucz()
        {
            return this.sySlow;
        }

        /// <summary>
        /// Counts matching rows, so it is true for any existing SySlow, even one whose other
        /// columns would fail to load.
        /// </summary>
        public static bool PoszukiwanyXNagObEwSymbol(string symbolXNagObEw)
        {
            return baza.PolDajInt("SELECT COUNT(*) FROM XNagObEw WHERE SySlow=@0", symbolXNagObEw, System.Data.DbType.String, symbolXNagObEw.Length) > 0;
        }

        /// <summary>
        /// Returns the alphabetically first SySlow of the category; if the query throws, "KA" is
        /// returned.
        /// </summary>
        public static string DajPierwszyDlaKategorii(char kategoria)
        {
            string ret = "KA";
            try
            {
                ret = baza.PolDajStr("select top 1 syslow from XNagObEw WHERE Kategoria=@0 order by SySlow asc", kategoria, System.Data.DbType.String, 1);
            }
            catch { }
            return ret;
        }

        /// <summary>
        /// Gives null when that symbol's row cannot be loaded.
        /// </summary>
        public static DictionaryHeader DajPierwszyObiektDlaKategorii(char kategoria)
        {
            return DajXNagObEw(DajPierwszyDlaKategorii(kategoria));
        }

        /// <summary>
        /// Pairs SySlow with NzSlow for categories 'K' and 'O' plus the single entry 'XKP'. The
        /// query has no ORDER BY, so the order is whatever the reader yields.
        /// </summary>
        public static Infra.Typy.KodOpis[] DajSlownikiKthOsobyPracownicySkrot()
        {
            string sql =
                "SELECT	XNagObEw.SySlow, XNagObEw.NzSlow" + "\r\n" +
                "FROM	XNagObEw" + "\r\n" +
                "WHERE	XNagObEw.Kategoria IN ('K', 'O')" + "\r\n" +
                "	OR	XNagObEw.SySlow = 'XKP'";

            List<Infra.Typy.KodOpis> l = new List<Infra.Typy.KodOpis>();
            using (IDataReader r = baza.PolDajDataReader(sql))
            {
                while (r.Read())
                {
                    l.Add(new Infra.Typy.KodOpis(r.GetString(0), r.GetString(1)));
                }
            }

            return l.ToArray();
        }



        #endregion
    }
}
