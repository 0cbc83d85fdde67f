/*
 * Reads and writes rows of the XSlPow county table, where each row is keyed by the number lpPow
 * and carries a name, a region symbol, a status, a GUS code and the operator and time of the last
 * change. The static database and permissions objects must be set through SetBaza and
 * SetUprawnienia before any query or delete, because every method uses them. Query methods fill a
 * caller-supplied DataSet or return one object built by DataRow2XSlPow. Instance methods write the
 * object's fields back.
 */
using System;
using System.Data;
using Infra.Bazy;
using System.Windows.Forms;
using Infra.Formy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;

namespace Infra.GarmeTor
{
	// klasa bibliotecza repozytorium danych tabeli XSlPow

	[InitDb]
	[InitUpr]

	public class XSlPow : IKlasaDziedzinowa
	{

		/// <summary>
		/// Row key, matched in every WHERE clause and sent as DbType.Int16 with size 2.
		/// </summary>
		public int lpPow;
		private static DostepBd baza;
		private static Uprawnienia upr;

		public static void SetBaza(DostepBd baza1)
		{ baza = baza1; }
		public static void SetUprawnienia(Uprawnienia upr1)
		{ upr = upr1; }

		public string nPowiat = "";
		public string RegionCode = "";
		/// <summary>Symbol województwa (kolumna syWoj) pod nazwą, której używają moduły.</summary>
		public string syWoj { get { return RegionCode; } set { RegionCode = value; } }
		public string status = "";
		public string GusCode = "";
		public string oper = "";
		/// <summary>
		/// Default time stamp for objects not loaded from a row.
		/// </summary>
		public DateTime dataCzas = Convert.ToDateTime("1-1-1753");



		public XSlPow (string nPowiat, string syWoj, int lpPow, string status, string kodGus, string oper, DateTime dataCzas)
		{

			this.nPowiat = nPowiat;
			this.RegionCode = syWoj;
			this.lpPow = lpPow;
			this.status = status;
			this.GusCode = kodGus;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}
		public XSlPow ()
		{
		}



		/// <summary>Pod nazwą, którą zna moduł Mandaty (transfer danych): to samo co GetAll.</summary>
		public static DataSet DajWszystko(DataSet ds) { return GetAll(ds); }

		public static DataSet GetAll(DataSet ds)
		{
			// Query parameters are passed as triples of value, DbType and size. Here there are
			// none, and the table is named XSlPow inside ds.
			baza.PolDajDS_DA("select nPowiat, syWoj, lpPow, status, kodGus, oper, dataCzas from XSlPow", "XSlPow", ds);
			// The column lookup finds the selected lpPow column by name without regard to case.
			ds.Tables["XSlPow"].PrimaryKey = new DataColumn[] {ds.Tables["XSlPow"].Columns["LpPow"]};
			return ds;
		}

		public static DataSet DajWszystkoNazwaSymbol(DataSet ds)
		{
			baza.PolDajDS_DA("select nPowiat, lpPow from XSlPow", "XSlPow", ds);
			ds.Tables["XSlPow"].PrimaryKey = new DataColumn[] {ds.Tables["XSlPow"].Columns["LpPow"]};
			return ds;
		}

		public static DataSet DajWszystkoNazwaSymbolSyWoj(DataSet ds)
		{
			// Loads into a table named PowiatyGrid, so callers must read that name rather than
			// XSlPow.
			baza.PolDajDS_DA("select LpPow, NPowiat, SyWoj from XSlPow", "PowiatyGrid", ds);
			ds.Tables["PowiatyGrid"].PrimaryKey = new DataColumn[] {ds.Tables["PowiatyGrid"].Columns["LpPow"]};
			return ds;
		}

		public static DataSet DajWszystkoNazwaSymbolDlaWoj(DataSet ds, string syWoj)
		{
			// The join keeps only counties whose region symbol exists in XSlWoj.
			baza.PolDajDS_DA("select p.nPowiat, p.lpPow from XSlPow p, XSlWoj w where w.SyWoj=p.SyWoj and w.SyWoj=@0",
				"XSlPow", ds,
				new object[] { syWoj, DbType.String, syWoj.Length });
			ds.Tables["XSlPow"].PrimaryKey = new DataColumn[] {ds.Tables["XSlPow"].Columns["LpPow"]};
			return ds;
		}

		public static DataSet GetAllWithProvince(DataSet ds)
		{
			// Inner join, so counties with no matching XSlWoj row are left out. NWojew adds the
			// region name to each row.
			baza.PolDajDS_DA("select p.nPowiat, p.syWoj, p.lpPow, p.status, p.kodGus, p.oper, p.dataCzas, w.NWojew from XSlPow p, XSlWoj w where w.SyWoj=p.SyWoj", "XSlPow", ds);
            ds.Tables["XSlPow"].PrimaryKey = new DataColumn[] {ds.Tables["XSlPow"].Columns["LpPow"]};
			return ds;
		}
		public static XSlPow GetByNumber(int lpPow)
		{
			DataTable dt = baza.PolDajDT_DA("select nPowiat, syWoj, lpPow, status, kodGus, oper, dataCzas from XSlPow where LpPow=@0", new object[]{lpPow, DbType.Int16, 2});
			XSlPow x = null;
			// No match gives null, and only the first row is used.
			if(dt.Rows.Count>0) {
				x=DataRow2XSlPow(dt.Rows[0]);
			}
			return x;
		}
		/// <summary>Powiat o podanym numerze (GetByNumber) pod nazwą, której używają moduły.</summary>
		public static XSlPow DajObiekt(int lpPow)
		{
			return GetByNumber(lpPow);
		}
		public static bool CzyIstnieje(int lpPow)
		{
			return (baza.PolDajInt("select count(*) from XSlPow where LpPow=@0", new object[]{lpPow, DbType.Int16, 2})>0);
		}
		public bool Dopisz()
		{
			// Returns true whenever no exception is thrown. Database errors reach the caller.
			baza.PolBezW("insert into XSlPow(NPowiat, SyWoj, LpPow, Status, KodGus, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6)", new object[]{nPowiat, DbType.AnsiString, nPowiat.Length, RegionCode, DbType.AnsiString, RegionCode.Length, lpPow, DbType.Int16, 2, status, DbType.AnsiString, status.Length, GusCode, DbType.AnsiString, GusCode.Length, oper, DbType.AnsiString, oper.Length, dataCzas, DbType.DateTime, 4});
			return true;
		}
		public bool Update()
		{
			// The key is both set and matched with the same lpPow, so this cannot renumber a row.
			baza.PolBezW("update XSlPow set NPowiat=@0, SyWoj=@1, LpPow=@2, Status=@3, KodGus=@4, Oper=@5, DataCzas=@6 where LpPow=@7", new object[]{nPowiat, DbType.AnsiString, nPowiat.Length, RegionCode, DbType.AnsiString, RegionCode.Length, lpPow, DbType.Int16, 2, status, DbType.AnsiString, status.Length, GusCode, DbType.AnsiString, GusCode.Length, oper, DbType.AnsiString, oper.Length, dataCzas, DbType.DateTime, 4, lpPow, DbType.Int16, 2});
			return true;
		}
		public static bool UpdateGusRegionCode(string staryGusFiltr, string nowyGusFiltr)
		{
			// Replaces the first two characters of KodGUS and keeps only characters 3 and 4. For
			// example, with old "12" and new "14", the code "1203" becomes "14" plus "03", which
			// is "1403".
			baza.PolBezW("update XSlPow set KodGUS=@0+substring(KodGUS, 3, 2) where substring(KodGUS, 1, 2)=@1",
				nowyGusFiltr, DbType.String, nowyGusFiltr.Length, staryGusFiltr, DbType.String, staryGusFiltr.Length);
			return true;
		}
		public bool Usun()
		{
			baza.OtworzPolaczenie();
			// myTrans is true only when this call opened the transaction. Only then does it commit
			// or roll back and close, and an outer transaction is left to its owner.
			bool myTrans = baza.OtworzTransakcje();
			this.oper = upr.Login;
			this.dataCzas = DateTime.Now;
			try
			{
				// Writes the login and time stamp to the row before deleting it, inside the same
				// transaction.
				this.Update();
				baza.PolBezW("delete from XSlPow where LpPow=@0 ",this.lpPow, DbType.Int16, 2);
				if(myTrans)
				{
					baza.ZamknijTransakcje(true);
					baza.ZamknijPolaczenie();
				}
			}
			catch(Exception e)
			{
				if(myTrans)
				{
					// Rolls back both the update and the delete before rethrowing.
					baza.ZamknijTransakcje(false);
					baza.ZamknijPolaczenie();
				}
				throw e;
			}
			return true;
		}
		public int DajNumerKolejny()
		{
			int i = 0;
			try
			{
				// The next number is max plus one. If the query throws, i stays 0 and the result
				// is 1.
				i = baza.PolDajInt("Select max(LpPow) from XSlPow");
			}
			catch
			{}
			return i+1;
		}
		public static XSlPow DataRow2XSlPow(DataRow dr)
		{
			try
			{
				XSlPow x = new XSlPow();
				// Each field is read on its own, so a column missing from the row leaves that
				// field at its default. Rows from DajWszystkoNazwaSymbol fill only the name and
				// number.
				try{x.nPowiat = dr["NPowiat"].ToString(); }catch{}
				try{x.RegionCode = dr["SyWoj"].ToString(); }catch{}
				try{x.lpPow = Int32.Parse(dr["LpPow"].ToString()); }catch{}
				try{x.status = dr["Status"].ToString(); }catch{}
				try{x.GusCode = dr["KodGus"].ToString(); }catch{}
				try{x.oper = dr["Oper"].ToString(); }catch{}
				try{x.dataCzas = DateTime.Parse(dr["DataCzas"].ToString()); }catch{}
				return x;
			}
			catch
			{
				return null;
			}
		}
		public static int FindPositionInTable(XSlPow x, DataTable dt)
		{
			if(x!=null)
			{
				int i = 0;
				// Compares the string forms of the key. The loop stops at the first match or at
				// the end of the table.
				for(; i<dt.Rows.Count && dt.Rows[i]["LpPow"].ToString()!=x.lpPow.ToString(); i++);
				if(i!=dt.Rows.Count)
					return i;
				else
					return -1;
			}
			return -1;
		}
		public static XSlPow FindByColumnInTable(string nazwaKolumny, string wartKolumny, DataTable dt)
		{
			try
			{
				int i = 0;
				// Returns the first row whose column text equals the value. An unknown column name
				// throws, and the catch turns that into null.
				for(; i<dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString()!=wartKolumny; i++);
				if(i==dt.Rows.Count)
					return null;
				else
					return XSlPow.DataRow2XSlPow(dt.Rows[i]);
			}
			catch
			{
				return null;
			}
		}

		public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
		{
			// The key is the decimal text from GetKey, and Int32.Parse throws on text that is not
			// a number.
			return GetByNumber(Int32.Parse(klucz));
		}

		public bool I_SprawdzPoprawnosc(string klucz)
		{
			return CzyIstnieje(Int32.Parse(klucz));
		}

		public string I_PobierzOpis(string klucz)
		{
			return GetByNumber(Int32.Parse(klucz)).nPowiat;
		}

		public string I_DajKlucz() { return GetKey(); }

		public string GetKey()
		{
			return lpPow.ToString();
		}

		public static XSlPow GetByRegionAndName(string syWoj, string nazwa)
		{
			// Matches the region and the exact name, and returns the first match or null.
			DataTable dt = baza.PolDajDT_DA("select nPowiat, syWoj, lpPow, status, kodGus, oper, dataCzas from XSlPow where SyWoj=@0 AND nPowiat=@1", syWoj, DbType.String, syWoj.Length, nazwa, DbType.String, nazwa.Length);
			XSlPow x = null;
			if(dt.Rows.Count>0) {
				x=DataRow2XSlPow(dt.Rows[0]);
			}
			return x;
		}

	}
}
