/*
 * Maps rows of the XPKD table, keyed by year and symbol, to ActivityClassification objects, with
 * static load, lookup and existence queries plus instance insert, update and delete. The static
 * baza and upr fields are shared by every instance and must be set through SetBaza and
 * SetUprawnienia before any data method runs. Dopisz, Update and Usun also read upr.Login for the
 * operator column. Loaded DataSets get a composite primary key on Rok and SyPKD. IndexInTable and
 * FindInTableByColumn scan an already loaded DataTable, and DataRow2XPKD turns a row into an
 * object.
 */
using System;
using System.Data;

using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;


namespace Infra.GarmeTor
{
	
#region class ActivityClassification
	[DbVersion(1, 42), InitUpr, InitDb]
	public class ActivityClassification : IKlasaDziedzinowa
	{
		public Int32? Year;
		public String Symbol;
		public String Name;
		public Int32? syPKDDzial;
		public String oper;
		public DateTime? dataCzas;
		/// <summary>
		/// Null until SetBaza is called, so any query method used before that throws
		/// NullReferenceException.
		/// </summary>
		static DostepBd baza;
		static Uprawnienia upr;

		public static void SetBaza(DostepBd baza1)
		{ 
			baza = baza1;
		}
		public static void SetUprawnienia(Uprawnienia upr1)
		{ 
			upr = upr1;
		}

		/// <summary>
		/// Parameters map rok to Year, syPKD to Symbol and naPKD to Name; oper and dataCzas are
		/// kept as given, but Dopisz and Update write upr.Login and server time instead of them.
		/// </summary>
		public ActivityClassification ( 	Int32? rok,
		String syPKD,
		String naPKD,
		Int32? syPKDDzial,
		String oper,
		DateTime? dataCzas
			  )
		{
			this.Year = rok;
			this.Symbol = syPKD;
			this.Name = naPKD;
			this.syPKDDzial = syPKDDzial;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}
		public ActivityClassification ()
		{
		}//ctor2


		public static DataSet LoadAll(DataSet ds)
		{
			baza.PolDajDS_DA ( "select rok, syPKD, naPKD, syPKDDzial, oper, dataCzas from XPKD",  "XPKD", ds);
			// The select returns lowercase column names, and the key is set with "Rok" and
			// "SyPKD"; DataColumnCollection falls back to a case-insensitive match. Duplicate
			// (Rok, SyPKD) pairs in the data would make setting the key throw.
			ds.Tables["XPKD"].PrimaryKey = new DataColumn[ ]{ds.Tables["XPKD"].Columns["Rok"], ds.Tables["XPKD"].Columns["SyPKD"]};
			return ds;
		}

		public static ActivityClassification FindByKey( Int32? rok, String syPKD )
		{
			// Each parameter goes as value, DbType and size; a null value is sent as DBNull with
			// size 1, while a symbol of "01.11" gets size 5.
			DataTable dt = baza.PolDajDT_DA ( "select rok, syPKD, naPKD, syPKDDzial, oper, dataCzas from XPKD where Rok=@0 AND SyPKD=@1",  	rok==null ? DBNull.Value : (object)rok, System.Data.DbType.Int16, rok==null ? 1 : 2,
			syPKD==null ? DBNull.Value : (object)syPKD, System.Data.DbType.AnsiString, syPKD==null ? 1 : syPKD.Length );
			ActivityClassification x = null;
			if (dt.Rows.Count > 0)
			{
				// Only the first row is converted; null is returned when the query finds none.
				x = DataRow2XPKD (dt.Rows[0]);
			}
			return x;
		}

		public static bool CzyIstnieje( Int32? rok, String syPKD )
		{
			return baza.PolDajInt ( "select count(*) from XPKD where Rok=@0 AND SyPKD=@1",  	rok==null ? DBNull.Value : (object)rok, System.Data.DbType.Int16, rok==null ? 1 : 2,
			syPKD==null ? DBNull.Value : (object)syPKD, System.Data.DbType.AnsiString, syPKD==null ? 1 : syPKD.Length ) > 0;
		}

		public bool Dopisz()
		{
			// DataCzas comes from the server's GetDate() and Oper from upr.Login, so the oper and
			// dataCzas fields are not written. The method returns true whenever PolBezW returns.
			baza.PolBezW ( "insert into XPKD("+
			"Rok, SyPKD, NaPKD, SyPKDDzial, Oper, DataCzas"+
			") values ("+
			"@0, @1, @2, @3, @4, GetDate())",
			Year==null ? DBNull.Value : (object)Year, System.Data.DbType.Int16, Year==null ? 1 : 2,
			Symbol==null ? DBNull.Value : (object)Symbol, System.Data.DbType.AnsiString, Symbol==null ? 1 : Symbol.Length,
			Name==null ? DBNull.Value : (object)Name, System.Data.DbType.AnsiString, Name==null ? 1 : Name.Length,
			syPKDDzial==null ? DBNull.Value : (object)syPKDDzial, System.Data.DbType.Int16, syPKDDzial==null ? 1 : 2,
			upr.Login, System.Data.DbType.AnsiString, upr.Login.Length
					);
			return true;
		}

		public bool Update()
		{
			// The WHERE clause uses the same Year and Symbol as the SET clause, so the row matched
			// is the one holding the current key, and the key columns are rewritten with their own
			// values.
			baza.PolBezW ( "update XPKD set "+
			"Rok=@0, SyPKD=@1, NaPKD=@2, SyPKDDzial=@3, Oper=@4, DataCzas=GetDate() where Rok=@5 and SyPKD=@6",
			Year==null ? DBNull.Value : (object)Year, System.Data.DbType.Int16, Year==null ? 1 : 2,
			Symbol==null ? DBNull.Value : (object)Symbol, System.Data.DbType.AnsiString, Symbol==null ? 1 : Symbol.Length,
			Name==null ? DBNull.Value : (object)Name, System.Data.DbType.AnsiString, Name==null ? 1 : Name.Length,
			syPKDDzial==null ? DBNull.Value : (object)syPKDDzial, System.Data.DbType.Int16, syPKDDzial==null ? 1 : 2,
			upr.Login, System.Data.DbType.AnsiString, upr.Login.Length,
			Year==null ? DBNull.Value : (object)Year, System.Data.DbType.Int16, Year==null ? 1 : 2,
			Symbol==null ? DBNull.Value : (object)Symbol, System.Data.DbType.AnsiString, Symbol==null ? 1 : Symbol.Length
					);
			return true;
		}

		public bool Usun()
		{
			baza.OtworzPolaczenie();
			// otw is true only when this call opened the transaction, and only then does Usun
			// commit or roll back and close the connection; when it is false, both are left open.
			bool otw = baza.OtworzTransakcje();
			oper = upr.Login;
			dataCzas = DateTime.Now;
			try
			{
				// Update runs before the delete, inside the same transaction, so the row carries
				// the current login and server time right before it is removed.
				Update(); // beda pozniej potrzebne historie (daty oper itp)
				baza.PolBezW ( "delete from XPKD where "+
				"Rok=@0 and SyPKD=@1 ",
				Year==null ? DBNull.Value : (object)Year, System.Data.DbType.Int16, Year==null ? 1 : 2,
				Symbol==null ? DBNull.Value : (object)Symbol, System.Data.DbType.AnsiString, Symbol==null ? 1 : Symbol.Length
						);
				if (otw)
				{
					baza.ZamknijTransakcje (true);
					baza.ZamknijPolaczenie();
				}
			}
			catch(Exception e)
			{
				if (otw)
				{
					baza.ZamknijTransakcje (false);
					baza.ZamknijPolaczenie();
				}
				throw e;
			}
			return true;
		}

		public static ActivityClassification DataRow2XPKD( DataRow dr)
		{
			try
			{
				ActivityClassification x = new ActivityClassification();
				// Each field has its own try, so a missing column or a value that fails to parse
				// leaves only that field at its default. A DBNull cell gives "" from ToString, so
				// Int32.Parse fails and Year stays null, while the string fields become "" rather
				// than null.
				try { x.Year = Int32.Parse (dr["Rok"].ToString()); }
				catch { }
				try { x.Symbol = dr["SyPKD"].ToString(); }
				catch { }
				try { x.Name = dr["NaPKD"].ToString(); }
				catch { }
				try { x.syPKDDzial = Int32.Parse (dr["SyPKDDzial"].ToString()); }
				catch { }
				try { x.oper = dr["Oper"].ToString(); }
				catch { }
				try { x.dataCzas = DateTime.Parse (dr["DataCzas"].ToString()); }
				catch { }
				return x;
			}
			catch {return null;}
		}

		public static int IndexInTable(ActivityClassification x, DataTable dt)
		{
			if (x != null)
			{
				int i=0;
				// Linear scan comparing the string forms of Rok and SyPKD; it returns the first
				// matching index, or -1.
				for(; i<dt.Rows.Count && (dt.Rows[i]["Rok"].ToString() != x.Year.ToString() || dt.Rows[i]["SyPKD"].ToString() != x.Symbol.ToString()); i++);
				if (i != dt.Rows.Count)
					return i;
				else
					return -1; //nie znaleziono
			}
			else
				return -1; //brak szukanego
		}

		public static ActivityClassification FindInTableByColumn(string nazwaKolumny, string wartKolumny, DataTable dt)
		{
			try
			{
				int i=0;
				// An unknown column name throws inside the try, so the result is null, the same as
				// when nothing matches.
				for(; i<dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny; i++);
				if (i != dt.Rows.Count)
					return DataRow2XPKD(dt.Rows[i]);
				else
					return null; //nie znaleziono
			}
			catch
			{return null;} //jesli jakis blad
		}

		// IKlasaDziedzinowa
		public IKlasaDziedzinowa I_PobierzObiekt(String klucz)
		{
			// These interface members return fixed values and do not use klucz.
			return null;
		}

		public bool I_SprawdzPoprawnosc(String klucz)
		{
			return false;
		}

		public String I_PobierzOpis(String klucz)
		{
			return "";
		}

		public String I_DajKlucz()
		{
			return "";
		}

		public static DataSet LoadAllForYear(DataSet ds, string modul)
		{
			// The year filtering the rows comes from the XOkresyModuly record that DajOkres
			// returns for the given module.
			XOkresyModuly xOkresModul = XOkresyModuly.DajOkres(CntrlXOkresy.okresFirmy.okresO, modul);
			baza.PolDajDS_DA("select rok, syPKD, naPKD, syPKDDzial, oper, dataCzas from XPKD where Rok=@0",  "XPKD", ds,
				xOkresModul.rok, DbType.Int32, 4);
			ds.Tables["XPKD"].PrimaryKey = new DataColumn[] { ds.Tables["XPKD"].Columns["Rok"], ds.Tables["XPKD"].Columns["SyPKD"] };
			return ds;
		}

	}//class ActivityClassification
#endregion
}//namespace
