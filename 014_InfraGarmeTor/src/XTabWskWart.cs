/*
 * Maps rows of the XTabWskWart table to objects and back, through a static DostepBd and a static
 * Uprawnienia that SetBaza and SetUprawnienia must supply before any data method runs. The
 * DajWszystko methods fill a DataSet table keyed on OkresO, SyTabWsk, ObowOd and LpWartWsk, while
 * DajObiekt and CzyIstnieje look up one row by that full key. Dopisz, Modyfikuj and Usun write
 * single rows and stamp them with the current login. Every query passes positional parameters as
 * triples of value, DbType and size. DataRow2XTabWskWart turns a row into an object, and the
 * search helpers find rows in an already loaded DataTable.
 */
using System;
using System.Data;
using Infra.Standardy;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;


namespace Infra.GarmeTor
{
	[InitDb]
	[InitUpr]
	public class XTabWskWart: IKlasaDziedzinowa
	{
		/// <summary>
		/// The first four fields are the row key used in every WHERE clause and in the DataSet
		/// primary key.
		/// </summary>
		public Nullable<int> okresO;
		public string syTabWsk;
		public Nullable<System.DateTime> obowOd;
		public Nullable<int> lpWartWsk;
		public string nzWartWsk;
		public string opisWartWsk;
		public string rodzajWartWsk;
		/// <summary>
		/// Dopisz and Modyfikuj send wartWsk wrapped in a DbParameterPacket with 12 and 2, and
		/// procWsk with 10 and 5.
		/// </summary>
		public Nullable<decimal> wartWsk;
		public Nullable<decimal> procWsk;
		/// <summary>
		/// operZaloz and dataCzasZaloz are ignored by Dopisz but written back unchanged by
		/// Modyfikuj.
		/// </summary>
		public string operZaloz;
		public Nullable<System.DateTime> dataCzasZaloz;
		public string oper;
		public Nullable<System.DateTime> dataCzas;
		
		/// <summary>
		/// Shared by all instances; it stays null until SetBaza is called, so any query before that
		/// throws NullReferenceException.
		/// </summary>
		static private DostepBd baza;

		/// <summary>
		/// Only upr.Login is read; its Length is taken as the parameter size, so a null login makes
		/// every write throw.
		/// </summary>
		static private Uprawnienia upr;
		
		public static void SetBaza(DostepBd baza1) { baza = baza1; }

		public static void SetUprawnienia(Uprawnienia upr1) { upr = upr1; }
		
		/// <summary>
		/// Only copies the values; nothing is read from or written to the database.
		/// </summary>
		public XTabWskWart(
			Nullable<int> okresO, 
			string syTabWsk, 
			Nullable<System.DateTime> obowOd, 
			Nullable<int> lpWartWsk, 
			string nzWartWsk, 
			string opisWartWsk, 
			string rodzajWartWsk, 
			Nullable<decimal> wartWsk, 
			Nullable<decimal> procWsk, 
			string operZaloz, 
			Nullable<System.DateTime> dataCzasZaloz, 
			string oper, 
			Nullable<System.DateTime> dataCzas)
		{
			this.okresO = okresO;
			this.syTabWsk = syTabWsk;
			this.obowOd = obowOd;
			this.lpWartWsk = lpWartWsk;
			this.nzWartWsk = nzWartWsk;
			this.opisWartWsk = opisWartWsk;
			this.rodzajWartWsk = rodzajWartWsk;
			this.wartWsk = wartWsk;
			this.procWsk = procWsk;
			this.operZaloz = operZaloz;
			this.dataCzasZaloz = dataCzasZaloz;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}

		/// <summary>
		/// Used by DataRow2XTabWskWart, which then fills the fields one at a time.
		/// </summary>
		public XTabWskWart() {}
		public static DataSet DajWszystko(DataSet ds)
		{
			// Loads every row into a table named XTabWskWart inside the caller's DataSet and
			// returns that same DataSet.
			baza.PolDajDS_DA("select okresO, syTabWsk, obowOd, lpWartWsk, nzWartWsk, opisWartWsk, rodzajWartWsk, wartWsk, procWsk, operZaloz, dataCzasZaloz, oper, dataCzas from XTabWskWart", "XTabWskWart", ds);
			// Column lookup falls back to a case-insensitive match, so "OkresO" finds the selected
			// "okresO". Setting the key throws if loaded rows repeat a key or hold nulls in it.
			ds.Tables["XTabWskWart"].PrimaryKey = new DataColumn[] {ds.Tables["XTabWskWart"].Columns["OkresO"], ds.Tables["XTabWskWart"].Columns["SyTabWsk"], ds.Tables["XTabWskWart"].Columns["ObowOd"], ds.Tables["XTabWskWart"].Columns["LpWartWsk"]};
			return ds;
		}
		public static XTabWskWart DajObiekt(Nullable<int> okresO, string syTabWsk, Nullable<System.DateTime> obowOd, Nullable<int> lpWartWsk)
		{
		// Each key is sent as DBNull with size 1 when null; otherwise Int16 gets size 2, DateTime
		// size 4, and strings their own length.
		DataTable dt=baza.PolDajDT_DA(
"select okresO, syTabWsk, obowOd, lpWartWsk, nzWartWsk, opisWartWsk, rodzajWartWsk, wartWsk, procWsk, operZaloz, dataCzasZaloz, oper, dataCzas from XTabWskWart where OkresO=@0 AND SyTabWsk=@1 AND ObowOd=@2 AND LpWartWsk=@3",
okresO!=null?(object) okresO:DBNull.Value,DbType.Int16,okresO!=null?2:1, 
syTabWsk!=null?(object)syTabWsk:DBNull.Value,DbType.AnsiString,syTabWsk==null?1:syTabWsk.Length, 
obowOd!=null?(object) obowOd:DBNull.Value,DbType.DateTime,obowOd!=null?4:1, 
lpWartWsk!=null?(object) lpWartWsk:DBNull.Value,DbType.Int16,lpWartWsk!=null?2:1);
			// Only the first matching row is converted; null is returned when nothing matches.
			XTabWskWart x = null;
			if (dt.Rows.Count > 0)
				x = DataRow2XTabWskWart(dt.Rows[0]);
			return x;
		}

		public static bool CzyIstnieje(Nullable<int> okresO, string syTabWsk, Nullable<System.DateTime> obowOd, Nullable<int> lpWartWsk)
		{
			// Same key parameters as DajObiekt; true when the count is above zero.
			return baza.PolDajInt("select count(*) from XTabWskWart where OkresO=@0 AND SyTabWsk=@1 AND ObowOd=@2 AND LpWartWsk=@3" ,okresO!=null?(object) okresO:DBNull.Value,DbType.Int16,okresO!=null?2:1, 
syTabWsk!=null?(object)syTabWsk:DBNull.Value,DbType.AnsiString,syTabWsk==null?1:syTabWsk.Length, 
obowOd!=null?(object) obowOd:DBNull.Value,DbType.DateTime,obowOd!=null?4:1, 
lpWartWsk!=null?(object) lpWartWsk:DBNull.Value,DbType.Int16,lpWartWsk!=null?2:1) > 0;
		}

		public bool Dopisz()
		{
		// Both timestamps come from the server's GetDate() and both operator columns take
		// upr.Login. The object's own audit fields are neither sent nor updated.
		baza.PolBezW(
"insert into XTabWskWart(OkresO, SyTabWsk, ObowOd, LpWartWsk, NzWartWsk, OpisWartWsk, RodzajWartWsk, WartWsk, ProcWsk, OperZaloz, DataCzasZaloz, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, GetDate(), @10, GetDate())" ,okresO!=null?(object) okresO:DBNull.Value,DbType.Int16,okresO!=null?2:1, 
syTabWsk!=null?(object)syTabWsk:DBNull.Value,DbType.AnsiString,syTabWsk==null?1:syTabWsk.Length, 
obowOd!=null?(object) obowOd:DBNull.Value,DbType.DateTime,obowOd!=null?4:1, 
lpWartWsk!=null?(object) lpWartWsk:DBNull.Value,DbType.Int16,lpWartWsk!=null?2:1, 
nzWartWsk!=null?(object)nzWartWsk:DBNull.Value,DbType.AnsiString,nzWartWsk==null?1:nzWartWsk.Length, 
opisWartWsk!=null?(object)opisWartWsk:DBNull.Value,DbType.AnsiString,opisWartWsk==null?1:opisWartWsk.Length, 
rodzajWartWsk!=null?(object)rodzajWartWsk:DBNull.Value,DbType.AnsiString,rodzajWartWsk==null?1:rodzajWartWsk.Length, 
new DbParameterPacket(wartWsk!=null?(object) wartWsk:DBNull.Value,12,2),DbType.Decimal,5, 
new DbParameterPacket(procWsk!=null?(object) procWsk:DBNull.Value,10,5),DbType.Decimal,5, 
upr.Login,DbType.AnsiString,upr.Login.Length,upr.Login,DbType.AnsiString,upr.Login.Length);
			// The result is constant, so failures from PolBezW reach the caller only as
			// exceptions.
			return true;
		}
		public bool Modyfikuj()
		{
		// The WHERE clause uses the object's current key fields, which are also reassigned in SET.
		// This means the key cannot be changed through this method. Oper takes the login and
		// DataCzas takes server time, while OperZaloz and DataCzasZaloz are overwritten with
		// whatever the object holds, including null.
		baza.PolBezW(
"update XTabWskWart set OkresO=@0, SyTabWsk=@1, ObowOd=@2, LpWartWsk=@3, NzWartWsk=@4, OpisWartWsk=@5, RodzajWartWsk=@6, WartWsk=@7, ProcWsk=@8, OperZaloz=@9, DataCzasZaloz=@10, Oper=@11, DataCzas=GetDate() where OkresO=@12 and SyTabWsk=@13 and ObowOd=@14 and LpWartWsk=@15" ,okresO!=null?(object) okresO:DBNull.Value,DbType.Int16,okresO!=null?2:1, 
syTabWsk!=null?(object)syTabWsk:DBNull.Value,DbType.AnsiString,syTabWsk==null?1:syTabWsk.Length, 
obowOd!=null?(object) obowOd:DBNull.Value,DbType.DateTime,obowOd!=null?4:1, 
lpWartWsk!=null?(object) lpWartWsk:DBNull.Value,DbType.Int16,lpWartWsk!=null?2:1, 
nzWartWsk!=null?(object)nzWartWsk:DBNull.Value,DbType.AnsiString,nzWartWsk==null?1:nzWartWsk.Length, 
opisWartWsk!=null?(object)opisWartWsk:DBNull.Value,DbType.AnsiString,opisWartWsk==null?1:opisWartWsk.Length, 
rodzajWartWsk!=null?(object)rodzajWartWsk:DBNull.Value,DbType.AnsiString,rodzajWartWsk==null?1:rodzajWartWsk.Length, 
new DbParameterPacket(wartWsk!=null?(object) wartWsk:DBNull.Value,12,2),DbType.Decimal,5, 
new DbParameterPacket(procWsk!=null?(object) procWsk:DBNull.Value,10,5),DbType.Decimal,5, 
operZaloz!=null?(object)operZaloz:DBNull.Value,DbType.AnsiString,operZaloz==null?1:operZaloz.Length, 
dataCzasZaloz!=null?(object) dataCzasZaloz:DBNull.Value,DbType.DateTime,dataCzasZaloz!=null?4:1, 
upr.Login,DbType.AnsiString,upr.Login.Length,
okresO!=null?(object) okresO:DBNull.Value,DbType.Int16,okresO!=null?2:1, 
syTabWsk!=null?(object)syTabWsk:DBNull.Value,DbType.AnsiString,syTabWsk==null?1:syTabWsk.Length, 
obowOd!=null?(object) obowOd:DBNull.Value,DbType.DateTime,obowOd!=null?4:1, 
lpWartWsk!=null?(object) lpWartWsk:DBNull.Value,DbType.Int16,lpWartWsk!=null?2:1);
			return true;
		}
		public bool Usun()
		{
			// OtworzTransakcje's result decides whether this method also commits or rolls back and
			// closes the connection.
			baza.OtworzPolaczenie();
			Boolean bylaTransakcja = baza.OtworzTransakcje();
			// dataCzas is set only on the object; Modyfikuj writes GetDate() instead.
			oper = upr.Login;
			dataCzas = DateTime.Now;
			try
			{
				// Rewrites the row first, so it carries the current login in Oper when it is
				// deleted. Both statements share the transaction.
				Modyfikuj();
				baza.PolBezW(
"delete from XTabWskWart where OkresO=@0 and SyTabWsk=@1 and ObowOd=@2 and LpWartWsk=@3 " ,okresO!=null?(object) okresO:DBNull.Value,DbType.Int16,okresO!=null?2:1, 
syTabWsk!=null?(object)syTabWsk:DBNull.Value,DbType.AnsiString,syTabWsk==null?1:syTabWsk.Length, 
obowOd!=null?(object) obowOd:DBNull.Value,DbType.DateTime,obowOd!=null?4:1, 
lpWartWsk!=null?(object) lpWartWsk:DBNull.Value,DbType.Int16,lpWartWsk!=null?2:1);
				// When bylaTransakcja is false, ending the transaction and closing the connection
				// are left to whoever opened them.
				if (bylaTransakcja)
				{
					baza.ZamknijTransakcje(true);
					baza.ZamknijPolaczenie();
				}
			}
			catch (Exception ex)
			{
				// Rolls back under the same condition as the commit, then rethrows so the caller
				// still sees the error.
				if (bylaTransakcja)
				{
					baza.ZamknijTransakcje(false);
					baza.ZamknijPolaczenie();
				}
				throw ex;
			}
			return true;
		}
		
		/// <summary>
		/// Each field has its own try, so a missing column or failed parse leaves that field at its
		/// default and the rest continue. For example, a WartWsk of 12.50 becomes the string
		/// "12.50" and parses back to 12.50m under the same culture.
		/// </summary>
		public static XTabWskWart DataRow2XTabWskWart(DataRow dr)
		{
			try
			{
				XTabWskWart xTabWskWart = new XTabWskWart();
				try{ xTabWskWart.okresO = dr.IsNull("OkresO") ? (Nullable<int>) null : int.Parse(dr["OkresO"].ToString());}catch{}
				try{ xTabWskWart.syTabWsk = dr.IsNull("SyTabWsk") ? null : dr["SyTabWsk"].ToString();}catch{}
				try{ xTabWskWart.obowOd = dr.IsNull("ObowOd") ? (Nullable<System.DateTime>) null : DateTime.Parse(dr["ObowOd"].ToString());}catch{}
				try{ xTabWskWart.lpWartWsk = dr.IsNull("LpWartWsk") ? (Nullable<int>) null : int.Parse(dr["LpWartWsk"].ToString());}catch{}
				try{ xTabWskWart.nzWartWsk = dr.IsNull("NzWartWsk") ? null : dr["NzWartWsk"].ToString();}catch{}
				try{ xTabWskWart.opisWartWsk = dr.IsNull("OpisWartWsk") ? null : dr["OpisWartWsk"].ToString();}catch{}
				try{ xTabWskWart.rodzajWartWsk = dr.IsNull("RodzajWartWsk") ? null : dr["RodzajWartWsk"].ToString();}catch{}
				try{ xTabWskWart.wartWsk = dr.IsNull("WartWsk") ? (Nullable<decimal>) null : decimal.Parse(dr["WartWsk"].ToString());}catch{}
				try{ xTabWskWart.procWsk = dr.IsNull("ProcWsk") ? (Nullable<decimal>) null : decimal.Parse(dr["ProcWsk"].ToString());}catch{}
				try{ xTabWskWart.operZaloz = dr.IsNull("OperZaloz") ? null : dr["OperZaloz"].ToString();}catch{}
				try{ xTabWskWart.dataCzasZaloz = dr.IsNull("DataCzasZaloz") ? (Nullable<System.DateTime>) null : Convert.ToDateTime(dr["DataCzasZaloz"]);}catch{}
				try{ xTabWskWart.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString();}catch{}
				try{ xTabWskWart.dataCzas = dr.IsNull("DataCzas") ? (Nullable<System.DateTime>) null : DateTime.Parse(dr["DataCzas"].ToString());}catch{}
				return xTabWskWart;
			}
			catch
			{
				return null;
			}
		}
		
		/// <summary>
		/// Linear scan comparing the string forms of the four key values. A null Nullable prints as
		/// "", which matches a row value of DBNull. x.syTabWsk must be non-null, because its
		/// ToString() throws outside any catch. Returns the row index, or -1 when there is no match
		/// or x is null.
		/// </summary>
		public static int SzukajPozWDT(XTabWskWart x, DataTable dt)
		{
			if (x != null)
			{
				int i = 0;
				while (i < dt.Rows.Count &&
					!(
					dt.Rows[i]["OkresO"].ToString() == x.okresO.ToString() && 
					dt.Rows[i]["SyTabWsk"].ToString() == x.syTabWsk.ToString() && 
					dt.Rows[i]["ObowOd"].ToString() == x.obowOd.ToString() && 
					dt.Rows[i]["LpWartWsk"].ToString() == x.lpWartWsk.ToString()))
					i++;
				if (i != dt.Rows.Count)
					return i;
				else
					return -1;
			}
			else
				return -1;
		}
		/// <summary>
		/// Returns the first row whose column text equals wartKolumny exactly, converted to an
		/// object. Null means no match, or an exception such as an unknown column name.
		/// </summary>
		public static XTabWskWart SzukajPozWDTPoKolumnie(String nazwaKolumny, String wartKolumny, DataTable dt)
		{
			try
			{
				int i = 0;
				while (i < dt.Rows.Count &&
					!(dt.Rows[i][nazwaKolumny].ToString()==wartKolumny))
						i++;
				if (i == dt.Rows.Count)
					return null;
				else
					return DataRow2XTabWskWart(dt.Rows[i]);
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// These interface members ignore klucz and return fixed values.
		/// </summary>
		public IKlasaDziedzinowa I_PobierzObiekt(string klucz) { return null; }
		public bool I_SprawdzPoprawnosc(string klucz) {return false;}
		public string I_PobierzOpis(string klucz) { return ""; }
		public string I_DajKlucz() { return ""; }

		/// <summary>
		/// Same as DajWszystko but limited to one period, sent as Int32 with size 4. The primary
		/// key is set the same way.
		/// </summary>
		public static DataSet DajWszystkoOkresO(DataSet ds, int okresO)
		{
			baza.PolDajDS_DA("select okresO, syTabWsk, ObowOd, lpWartWsk, nzWartWsk, opisWartWsk, rodzajWartWsk, wartWsk, procWsk, operZaloz, dataCzasZaloz, oper, dataCzas from XTabWskWart where OkresO=@0", "XTabWskWart", ds,
				okresO, DbType.Int32, 4);
			ds.Tables["XTabWskWart"].PrimaryKey = new DataColumn[] {ds.Tables["XTabWskWart"].Columns["OkresO"], ds.Tables["XTabWskWart"].Columns["SyTabWsk"], ds.Tables["XTabWskWart"].Columns["ObowOd"], ds.Tables["XTabWskWart"].Columns["LpWartWsk"]};
			return ds;
		}

		/// <summary>
		/// syTabWsk must be non-null because its Length is read for the parameter size.
		/// </summary>
		public static DataSet DajWszystkoDlaWskaznika(int okresO ,string syTabWsk, DataSet ds)
		{
			baza.PolDajDS_DA("select okresO, syTabWsk, ObowOd, lpWartWsk, nzWartWsk, opisWartWsk, rodzajWartWsk, wartWsk, procWsk, operZaloz, dataCzasZaloz, oper, dataCzas from XTabWskWart where OkresO=@0 and SyTabWsk=@1", "XTabWskWart", ds,
				okresO, DbType.Int32, 4, syTabWsk, DbType.AnsiString, syTabWsk.Length);
			ds.Tables["XTabWskWart"].PrimaryKey = new DataColumn[] {ds.Tables["XTabWskWart"].Columns["OkresO"], ds.Tables["XTabWskWart"].Columns["SyTabWsk"], ds.Tables["XTabWskWart"].Columns["ObowOd"], ds.Tables["XTabWskWart"].Columns["LpWartWsk"]};
			return ds;
		}

		/// <summary>
		/// Removes every row for the period and indicator in one statement. Unlike Usun, it does
		/// not stamp the login first and opens no transaction of its own.
		/// </summary>
		public static void UsunWszystkoDlaWskaznika(int okresO ,string syTabWsk)
		{
			string sql = "DELETE FROM XTabWskWart\r\n"+
						 "WHERE\tOkresO = @0\r\n"+
						 "\tAND\tSyTabWsk = @1";
			baza.PolBezW(sql, okresO, DbType.Int32, 4, syTabWsk, DbType.AnsiString, syTabWsk.Length);
		}

	}
}
