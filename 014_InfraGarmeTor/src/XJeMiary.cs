/*
 * Maps rows of the XJeMiary table, keyed by SyJeMi, to objects and back through a static DostepBd
 * connection. SetBaza must run before any query, since each one reads baza; the inserts, updates
 * and deletes also need SetUprawnienia, because they read upr.Login. Reads pass through
 * DataRow2XJeMiary, which copies each column into a field. Dopisz and Update write the fields with
 * the login and the server time, and Usun updates the row before deleting it within one
 * transaction. The I_ methods expose lookup, existence check and description by key for
 * IKlasaDziedzinowa.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Formy;
using Infra.Standardy;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor;

namespace Infra.GarmeTor
{

    [InitDb,
    InitUpr]
    public class XJeMiary: IKlasaDziedzinowa
    {
        //kolumny ze schematu tabeli
        public string Symbol;
        /// <summary>
        /// Each public field matches one column: Symbol is SyJeMi, GusSymbol is SyJmGUS,
        /// TargetSymbol is SyJmUCel, Name is NaJeMi, IsActive is Aktywna and IsSupplement is
        /// JeUzup. An unset nullable bool is written as NULL.
        /// </summary>
        public string GusSymbol;
        public string TargetSymbol;
        public string Name;
        public string status;
        public bool? IsActive;
        public bool? masaNetto;
        public bool? IsSupplement;
        /// <summary>
        /// oper and dataCzas are filled from the row on reads. Inserts and updates ignore them and
        /// store upr.Login and GetDate() instead.
        /// </summary>
        public string oper;
        public DateTime? dataCzas;

        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }

        //pomocnicze
        private static DostepBd baza;
        private static Uprawnienia upr;

        public XJeMiary(string syJeMi, string syJmGUS, string syJmUCel, string naJeMi, string status, bool? aktywna, bool? masaNetto, bool? jeUzup, string oper, DateTime? dataCzas)
        {
            this.Symbol = syJeMi;
            this.GusSymbol = syJmGUS;
            this.TargetSymbol = syJmUCel;
            this.Name = naJeMi;
            this.status = status;
            this.IsActive = aktywna;
            this.masaNetto = masaNetto;
            this.IsSupplement = jeUzup;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        public XJeMiary() {}

        public static DataSet GetAll(DataSet ds)
        {
            baza.PolDajDS_DA(@"select syJeMi, syJmGUS, syJmUCel, naJeMi, status, aktywna, masaNetto, jeUzup, oper, dataCzas from XJeMiary", "XJeMiary", ds);
            // Setting the symbol column as the primary key lets callers look rows up by symbol
            // with Rows.Find.
            ds.Tables["XJeMiary"].PrimaryKey = new DataColumn[] { ds.Tables["XJeMiary"].Columns["SyJeMi"] };
            return ds;
		}

        public static XJeMiary GetByKey(string syJeMi)
        {	
			// A null key is sent as DBNull with size 1; otherwise the parameter size is the string
			// length, so "szt" gives 3. When no row comes back the method returns null.
			DataTable dt = baza.PolDajDT_DA(@"select syJeMi, syJmGUS, syJmUCel, naJeMi, status, aktywna, masaNetto, jeUzup, oper, dataCzas from XJeMiary where SyJeMi=@0", (object)syJeMi ?? DBNull.Value, DbType.AnsiString, syJeMi == null ? 1 : syJeMi.Length);
			XJeMiary xjem = null;
            if (dt.Rows.Count>0)
            {
		        xjem = DataRow2XJeMiary(dt.Rows[0]);
            }
			return xjem;

		}

        public static bool CzyIstnieje(string syJeMi)
        {	
			int licz = baza.PolDajInt(@"select count(*) from XJeMiary where SyJeMi=@0", (object)syJeMi ?? DBNull.Value, DbType.AnsiString, syJeMi == null ? 1 : syJeMi.Length);
            if (licz > 0)
                return true;
			else
                return false;
		}

        public Boolean Dopisz()
        {
            // Oper takes upr.Login rather than the oper field, and DataCzas is GetDate() on the
            // server. The bool parameters get size 1 whether null or not. The method returns true
            // whenever PolBezW returns without throwing.
            baza.PolBezW(@"insert into XJeMiary(SyJeMi, SyJmGUS, SyJmUCel, NaJeMi, Status, Aktywna, MasaNetto, JeUzup, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, GetDate())", (object)Symbol ?? DBNull.Value, DbType.AnsiString, Symbol == null ? 1 : Symbol.Length, (object)GusSymbol ?? DBNull.Value, DbType.AnsiString, GusSymbol == null ? 1 : GusSymbol.Length, (object)TargetSymbol ?? DBNull.Value, DbType.AnsiString, TargetSymbol == null ? 1 : TargetSymbol.Length, (object)Name ?? DBNull.Value, DbType.AnsiString, Name == null ? 1 : Name.Length, (object)status ?? DBNull.Value, DbType.AnsiString, status == null ? 1 : status.Length, !IsActive.HasValue ? DBNull.Value : (object)IsActive, DbType.Boolean, !IsActive.HasValue ? 1 : 1, !masaNetto.HasValue ? DBNull.Value : (object)masaNetto, DbType.Boolean, !masaNetto.HasValue ? 1 : 1, !IsSupplement.HasValue ? DBNull.Value : (object)IsSupplement, DbType.Boolean, !IsSupplement.HasValue ? 1 : 1, upr.Login, DbType.AnsiString, upr.Login.Length);
            return true;
		}

        public Boolean Update()
        {
            // The row is matched by the current Symbol (@9 carries the same value as @0), so the
            // symbol stays as it was and all the other columns are rewritten.
            baza.PolBezW(@"update XJeMiary set SyJeMi=@0, SyJmGUS=@1, SyJmUCel=@2, NaJeMi=@3, Status=@4, Aktywna=@5, MasaNetto=@6, JeUzup=@7, Oper=@8, DataCzas=GetDate() where SyJeMi=@9", (object)Symbol ?? DBNull.Value, DbType.AnsiString, Symbol == null ? 1 : Symbol.Length, (object)GusSymbol ?? DBNull.Value, DbType.AnsiString, GusSymbol == null ? 1 : GusSymbol.Length, (object)TargetSymbol ?? DBNull.Value, DbType.AnsiString, TargetSymbol == null ? 1 : TargetSymbol.Length, (object)Name ?? DBNull.Value, DbType.AnsiString, Name == null ? 1 : Name.Length, (object)status ?? DBNull.Value, DbType.AnsiString, status == null ? 1 : status.Length, !IsActive.HasValue ? DBNull.Value : (object)IsActive, DbType.Boolean, !IsActive.HasValue ? 1 : 1, !masaNetto.HasValue ? DBNull.Value : (object)masaNetto, DbType.Boolean, !masaNetto.HasValue ? 1 : 1, !IsSupplement.HasValue ? DBNull.Value : (object)IsSupplement, DbType.Boolean, !IsSupplement.HasValue ? 1 : 1, upr.Login, DbType.AnsiString, upr.Login.Length, (object)Symbol ?? DBNull.Value, DbType.AnsiString, Symbol == null ? 1 : Symbol.Length);
            return true;
        }

        //tylko dla Klas Słownikowych
        public Boolean Usun()
        {
            // OtworzTransakcje's result decides whether this call owns the transaction. Only then
            // does it commit or roll back and close the connection.
            baza.OtworzPolaczenie();
            Boolean b = baza.OtworzTransakcje();
            oper = upr.Login; dataCzas = DateTime.Now;
            try
            {
                // Update runs first so the row carries this user's login and a fresh timestamp, in
                // the same transaction as the delete.
                Update();
                baza.PolBezW(@"delete from XJeMiary where SyJeMi=@0 ", (object)Symbol ?? DBNull.Value, DbType.AnsiString, Symbol == null ? 1 : Symbol.Length);
                if (b)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception exc)
            {
                if (b)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                // The exception is rethrown after the rollback so the caller sees the failure.
                // When the transaction belongs to an outer caller, it is left open.
                throw exc;
            }
            return true;
        }

		public static XJeMiary DataRow2XJeMiary(DataRow dr)
		{

			try 
			{
                XJeMiary z = new XJeMiary();
                // Each column is read in its own try, so a missing column or an unparseable value
                // leaves only that field at its default of null while the others still load.
                try { z.Symbol = dr["SyJeMi"].ToString(); }
                catch { }
                try { z.GusSymbol = dr["SyJmGUS"].ToString(); }
                catch { }
                try { z.TargetSymbol = dr["SyJmUCel"].ToString(); }
                catch { }
                try { z.Name = dr["NaJeMi"].ToString(); }
                catch { }
                try { z.status = dr["Status"].ToString(); }
                catch { }
                // Booleans go through bool.Parse of the cell text, so a DBNull cell fails to parse
                // and IsActive stays null.
                try { z.IsActive = bool.Parse(dr["Aktywna"].ToString()); }
                catch { }
                try { z.masaNetto = bool.Parse(dr["MasaNetto"].ToString()); }
                catch { }
                try { z.IsSupplement = bool.Parse(dr["JeUzup"].ToString()); }
                catch { }
                try { z.oper = dr["Oper"].ToString(); }
                catch { }
                try { z.dataCzas = DateTime.Parse(dr["DataCzas"].ToString()); }
                catch { }
				return z;
			}

			catch {return null;};

		}

        public static Int32 FindRowIndex(XJeMiary x, DataTable dt)
        {
            if (x != null)
            {
                Int32 i;
                // Scans the rows in order, comparing the SyJeMi text of each with x.Symbol. For
                // rows "kg" and "szt" with Symbol "szt", the loop stops at i = 1. With no match, i
                // reaches Rows.Count and the method returns -1.
                for (i = 0; i < dt.Rows.Count && dt.Rows[i]["SyJeMi"].ToString() != x.Symbol; i++) ;
                if (i != dt.Rows.Count )
                    return i;
                else
                    return -1;
            }
            else
                return -1;
        }

        public static XJeMiary FindByColumn(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                Int32 i;
                // Runs the same scan on any named column. An unknown column name throws inside the
                // try and returns null, as does finding no match.
                for (i = 0; i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny; i++) ;
                if (i != dt.Rows.Count)
                    return DataRow2XJeMiary(dt.Rows[i]);
                else
                    return null;
            }
            catch { return null; }
        }


        //interface
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            return XJeMiary.GetByKey(klucz);
        }

        public bool I_SprawdzPoprawnosc(string klucz)
        {
            return XJeMiary.CzyIstnieje(klucz);
        }

        public string I_PobierzOpis(string klucz)
        {
            return XJeMiary.GetByKey(klucz).Name;
        }

        public string I_DajKlucz() { return GetKey(); }

        public string GetKey()
        {
            return this.Symbol;
        }

        /// <summary>
        /// Symbol jednostki pod nazwą kolumny tabeli (SyJeMi), tak jak czytają go moduły (Melvonia: KAIM).
        /// </summary>
        public string syJeMi
        {
            get { return Symbol; }
        }

        public static XJeMiary DajJednostkeZMasaNetto()
        {
            // Returns the first row that comes back with masaNetto equal to 'true', or null when
            // there is none.
            DataTable dt = baza.PolDajDT_DA(@"select syJeMi, syJmGUS, syJmUCel, naJeMi, status, aktywna, masaNetto, jeUzup, oper, dataCzas from XJeMiary where masaNetto='true'");
            XJeMiary xjem = null;
            if (dt.Rows.Count > 0)
            {
                xjem = DataRow2XJeMiary(dt.Rows[0]);
            }
            return xjem;
        }


    }
}
