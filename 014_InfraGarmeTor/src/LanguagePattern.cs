/*
 * Maps rows of the XTPKWzorceJez table, keyed by template symbol, language and account, to
 * LanguagePattern objects and back. The database and permission objects are static and shared by
 * every instance. SetBaza and SetUprawnienia must run before any query or write, or the first use
 * throws NullReferenceException. Reads fill a DataSet table or build one object through
 * DataRow2XTPKOpisJez. Dopisz, Modyfikuj and Usun write the instance's public fields. The search
 * helpers scan a DataTable whose template column carries the OkresO alias.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Standardy;
using Infra.Formy;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Odpowiedzialność: LanguagePattern.
    /// </summary>
    [InitDb]
    [InitUpr]
    public class LanguagePattern : IKlasaDziedzinowa
    {
        /// <summary>
        /// Shared by all instances; every query and write in the class goes through it.
        /// </summary>
        private static Infra.Bazy.DostepBd baza;
        /// <summary>
        /// Only Usun reads it, for the Login it puts into oper before deleting.
        /// </summary>
        private static Infra.Bezpieczenstwo.Uprawnienia upr;

        public static void SetBaza(Infra.Bazy.DostepBd baza1){baza=baza1;}
        public static void SetUprawnienia(Infra.Bezpieczenstwo.Uprawnienia upr1) { upr = upr1; }

        public int symbolWzorca;
        public string syJezyka = "";
        public string konto = "";
        public string operZaloz = "";
        /// <summary>
        /// Stays at this value when the row's column is missing or fails to parse in
        /// DataRow2XTPKOpisJez.
        /// </summary>
        public DateTime dataCzasZaloz = Convert.ToDateTime("1-1-1753");
        public string nzKontaJez = "";
        public string oper = "";
        public DateTime dataCzas = Convert.ToDateTime("1-1-1753");

        public LanguagePattern() { }

        public LanguagePattern(int symbolWzorca, string syJezyka, string konto, string operZaloz, DateTime dataCzasZaloz, string nzKontaJez, string oper, DateTime dataCzas){
            this.symbolWzorca = symbolWzorca;
            this.syJezyka = syJezyka;
            this.konto = konto;
            this.operZaloz = operZaloz;
            this.dataCzasZaloz = dataCzasZaloz;
            this.nzKontaJez = nzKontaJez;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>
        /// Fills table XTPKOpisJez in ds with the rows of one template, sending symbolProjektu as
        /// Int16 of size 2. SymbolWzorca comes back under the alias OkresO, and the key,
        /// DataRow2XTPKOpisJez and SzukajPozWDT all rely on that alias.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds, int symbolProjektu){
            baza.PolDajDS_DA("select SymbolWzorca OkresO, syJezyka, konto, operZaloz, dataCzasZaloz, nzKontaJez, oper, dataCzas from XTPKWzorceJez where SymbolWzorca=@0", "XTPKOpisJez", ds,
                symbolProjektu, DbType.Int16,2);
            // The key spans template, language and account. Columns["SyJezyka"] and ["Konto"] find
            // the lower-case selected columns because DataColumnCollection falls back to a
            // case-insensitive name match.
            ds.Tables["XTPKOpisJez"].PrimaryKey = new DataColumn[] {ds.Tables["XTPKOpisJez"].Columns["OkresO"], ds.Tables["XTPKOpisJez"].Columns["SyJezyka"], ds.Tables["XTPKOpisJez"].Columns["Konto"]};
            return ds;
        }

        /// <summary>
        /// Returns the first matching row as an object, or null when none matches. Parameter sizes
        /// come from string lengths, so a null syJezyka or konto throws before the query runs.
        /// </summary>
        public static LanguagePattern DajObiekt(int symbolWzorca, string syJezyka, string konto){
            DataTable dt = baza.PolDajDT_DA("select SymbolWzorca OkresO, syJezyka, konto, operZaloz, dataCzasZaloz, nzKontaJez, oper, dataCzas from XTPKWzorceJez where SymbolWzorca=@0 AND SyJezyka=@1 AND Konto=@2",
                symbolWzorca, DbType.Int16,2, syJezyka, DbType.AnsiString,syJezyka.Length, konto, DbType.AnsiString,konto.Length);
            LanguagePattern xx = null;
            if(dt.Rows.Count > 0) xx = DataRow2XTPKOpisJez(dt.Rows[0]);
            return xx;
        }
        /// <summary>
        /// True when at least one row has this three-part key.
        /// </summary>
        public static bool CzyIstnieje(int symbolWzorca, string syJezyka, string konto){
            return baza.PolDajInt("select count(*) from XTPKWzorceJez where SymbolWzorca=@0 AND SyJezyka=@1 AND Konto=@2", symbolWzorca, DbType.Int16,2, syJezyka, DbType.AnsiString,syJezyka.Length, konto, DbType.AnsiString,konto.Length) > 0;
        }

        /// <summary>
        /// Inserts the current field values as they stand, audit columns included. It always
        /// returns true; a database error propagates from PolBezW.
        /// </summary>
        public bool Dopisz() {
            baza.PolBezW("insert into XTPKWzorceJez(SymbolWzorca, SyJezyka, Konto, OperZaloz, DataCzasZaloz, NzKontaJez, Oper, DataCzas) " +
            "values (@0, @1, @2, @3, @4, @5, @6, @7)", symbolWzorca, DbType.Int16,2, syJezyka, DbType.AnsiString,syJezyka.Length, konto, DbType.AnsiString,konto.Length, operZaloz, DbType.AnsiString,operZaloz.Length, dataCzasZaloz, DbType.DateTime,4, nzKontaJez, DbType.AnsiString,nzKontaJez.Length, oper, DbType.AnsiString,oper.Length, dataCzas, DbType.DateTime,4);
            return true;
        }
        /// <summary>
        /// The WHERE clause uses the same current values as the SET clause, so the key columns are
        /// set to themselves and only the other five change; a row cannot be moved to a new key
        /// this way.
        /// </summary>
        public bool Modyfikuj() {
            baza.PolBezW("update XTPKWzorceJez set SymbolWzorca=@0, SyJezyka=@1, Konto=@2, OperZaloz=@3, DataCzasZaloz=@4, NzKontaJez=@5, Oper=@6, DataCzas=@7 " +
            "where SymbolWzorca=@8 and SyJezyka=@9 and Konto=@10", symbolWzorca, DbType.Int16,2, syJezyka, DbType.AnsiString,syJezyka.Length, konto, DbType.AnsiString,konto.Length, operZaloz, DbType.AnsiString,operZaloz.Length, dataCzasZaloz, DbType.DateTime,4, nzKontaJez, DbType.AnsiString,nzKontaJez.Length, oper, DbType.AnsiString,oper.Length, dataCzas, DbType.DateTime,4, symbolWzorca, DbType.Int16,2, syJezyka, DbType.AnsiString,syJezyka.Length, konto, DbType.AnsiString,konto.Length);
            return true;
        }
        /// <summary>
        /// Stamps the current login and time on the row through Modyfikuj, then deletes it. Both
        /// steps share one transaction when OtworzTransakcje returns true.
        /// </summary>
        public bool Usun() {
            baza.OtworzPolaczenie();
            bool trans = baza.OtworzTransakcje();
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                // Runs before the delete, so the row carries the deleting operator and time at the
                // moment it is removed.
                Modyfikuj();
                baza.PolBezW("delete from XTPKWzorceJez where SymbolWzorca=@0 and SyJezyka=@1 and Konto=@2 ", symbolWzorca, DbType.Int16,2, syJezyka, DbType.AnsiString,syJezyka.Length, konto, DbType.AnsiString,konto.Length);
              
                if (trans)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception e)
            {
                // Rollback and close happen only when this call's OtworzTransakcje returned true;
                // the exception is rethrown either way.
                if (trans)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw e;
            }
            return true;
        }

        /// <summary>
        /// Each column is read in its own try, so a missing column or unparsable value leaves that
        /// field at its default instead of failing the row. Example: a DBNull DataCzas becomes ""
        /// through ToString, DateTime.Parse throws, and dataCzas stays 1-1-1753.
        /// </summary>
        public static LanguagePattern DataRow2XTPKOpisJez(System.Data.DataRow dr) {
            try
            {
                LanguagePattern x = new LanguagePattern();
                // Reads the alias OkresO, so a row selected with the plain SymbolWzorca name
                // leaves symbolWzorca at 0.
                try { x.symbolWzorca = int.Parse(dr["OkresO"].ToString()); } catch { }
                try { x.syJezyka = dr["SyJezyka"].ToString(); } catch { }
                try { x.konto = dr["Konto"].ToString(); } catch { }
                try { x.operZaloz = dr["OperZaloz"].ToString(); } catch { }
                try { x.dataCzasZaloz = DateTime.Parse(dr["DataCzasZaloz"].ToString()); } catch { }
                try { x.nzKontaJez = dr["NzKontaJez"].ToString(); } catch { }
                try { x.oper = dr["Oper"].ToString(); } catch { }
                try { x.dataCzas = DateTime.Parse(dr["DataCzas"].ToString()); } catch { }
                
            return x;
            }
            catch
            {
                return null; //jesli zle dane
            }
        }

        /// <summary>
        /// Linear scan comparing the string forms of the three key columns; returns the first
        /// matching index or -1. The single &amp; evaluates all three comparisons for every row.
        /// </summary>
        public static int SzukajPozWDT(LanguagePattern x, DataTable dt){
            //szuka pozycji DataRow w DataTable
            if (x == null) return -1; //nie znaleziono
            int i = 0;
            while (i < dt.Rows.Count) {
                // This reads the template under its "OkresO" alias, the name tables filled by
                // DajWszystko use. Indexing by a name that is not there throws ArgumentException.
                if(dt.Rows[i]["OkresO"].ToString() == x.symbolWzorca.ToString() &
                    dt.Rows[i]["SyJezyka"].ToString() == x.syJezyka.ToString() &
                    dt.Rows[i]["Konto"].ToString() == x.konto.ToString() )
                    break;
                i++;
            }
            if(i != dt.Rows.Count)
                return i;
            
            return -1; //nie znaleziono
        }

        /// <summary>
        /// Returns the first row whose named column, as a string, equals wartKolumny, converted
        /// through DataRow2XTPKOpisJez. A missing column or a null dt is caught and gives null, the
        /// same as no match.
        /// </summary>
        public static LanguagePattern SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt) {
            //jesli nie znajdzie to zwraca null
            try
            {
                int i = 0;
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)
                    i++;
                if (i == dt.Rows.Count)
                    return null;
                return DataRow2XTPKOpisJez(dt.Rows[i]);
            }
            catch
            {
                return null;
            }
        }


        /// <summary>
        /// These interface members return fixed values (null, false and empty strings) whatever
        /// klucz is.
        /// </summary>
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz) { return null; }
        public bool I_SprawdzPoprawnosc(string klucz) { return false; }
        public string I_PobierzOpis(string klucz) { return ""; }
        public string I_DajKlucz() { return "";}
    }
}
