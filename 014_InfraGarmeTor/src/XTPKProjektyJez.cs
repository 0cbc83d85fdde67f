/*
 * Maps rows of table XTPKProjektyJez, keyed by project symbol, language code and account, to
 * objects and back. SetBaza and SetUprawnienia must be called before any query, because every
 * method uses those shared static objects. Reads either fill a DataSet table named XTPKOpisJez or
 * build one object through DataRow2XTPKOpisJez, with the project symbol column aliased as OkresO.
 * Writes send parameterized insert, update and delete statements. Usun first stamps the current
 * login and time through Modyfikuj and then deletes.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using Infra.Formy;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using J=Infra.Standardy.Jezyki;
using T=Infra.Standardy.Tlumaczenia;
using K=Infra.Komunikaty.Komunikaty;
using Infra.Standardy;

namespace Infra.GarmeTor
{
	[InitUpr,InitDb]
	public class XTPKProjektyJez : IKlasaDziedzinowa
	{
		public string syJezyka = "";
		public string konto = "";
		public string operZaloz = "";
		/// <summary>
		/// Default kept until a row value is loaded; DataRow2XTPKOpisJez also leaves it in place
		/// when parsing fails.
		/// </summary>
		public DateTime dataCzasZaloz = Convert.ToDateTime("1-1-1753");
		public string nzKontaJez = "";
		public string oper = "";
		public DateTime dataCzas = Convert.ToDateTime("1-1-1753");
		
		public XTPKProjektyJez(int symbolProjektu, string syJezyka, string konto, string operZaloz, DateTime dataCzasZaloz, string nzKontaJez, string oper, DateTime dataCzas)
		{
			this.symbolProjektu = symbolProjektu;
			this.syJezyka = syJezyka;
			this.konto = konto;
			this.operZaloz = operZaloz;
			this.dataCzasZaloz = dataCzasZaloz;
			this.nzKontaJez = nzKontaJez;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}

		/// <summary>
		/// Used by DataRow2XTPKOpisJez, which fills the fields one by one after construction.
		/// </summary>
		public XTPKProjektyJez()
		{
		}
		
		/// <summary>
		/// Forms the row key together with syJezyka and konto.
		/// </summary>
		public int symbolProjektu=0;

		/// <summary>
		/// Shared by all instances and null until SetBaza is called, so any query before that
		/// throws NullReferenceException.
		/// </summary>
		private static DostepBd baza;
		private static Uprawnienia upr;
		public static void SetBaza(DostepBd baza1){ baza=baza1;}
		public static void SetUprawnienia(Uprawnienia upr1){upr=upr1;}

		#region metody struktury DataSet 
		
		public static DataSet
			//----------------------------------------
			DajWszystko(DataSet ds, int symbolProjektu)
			//----------------------------------------
		{
			// The alias OkresO is the column name that DataRow2XTPKOpisJez and SzukajPozWDT read
			// the symbol from.
			baza.PolDajDS_DA("select SymbolProjektu OkresO, " +
				"syJezyka, konto, operZaloz, dataCzasZaloz, nzKontaJez, oper, dataCzas " +
				"from XTPKProjektyJez where SymbolProjektu=@0",
				"XTPKOpisJez", ds, symbolProjektu, DbType.Int16, 2);
			// Sets a composite key of symbol, language and account. The column indexer finds
			// SyJezyka and Konto despite the different case in the select, because
			// DataColumnCollection falls back to a case-insensitive match.
			ds.Tables["XTPKOpisJez"].PrimaryKey =
				new DataColumn[] { ds.Tables["XTPKOpisJez"].Columns["OkresO"],  ds.Tables["XTPKOpisJez"].Columns["SyJezyka"],  ds.Tables["XTPKOpisJez"].Columns["Konto"]};
			return ds;

		}


		public static XTPKProjektyJez
			//----------------------------------------
			DajObiekt(int symbolProjektu, string syJezyka, string konto)
			//----------------------------------------
		{
			// Each string parameter's size is its Length, so a null syJezyka or konto throws
			// before the query runs.
			DataTable dt = baza.PolDajDT_DA("select SymbolProjektu OkresO, " +
				"syJezyka, konto, operZaloz, dataCzasZaloz, nzKontaJez, oper, dataCzas " +
				"from XTPKProjektyJez where "+"SymbolProjektu=@0 AND SyJezyka=@1 AND Konto=@2", symbolProjektu, DbType.Int16, 2, syJezyka, DbType.AnsiString, syJezyka.Length, konto, DbType.AnsiString, konto.Length) ;
			XTPKProjektyJez x = null;
			// Only the first matching row is used; returns null when nothing matches.
			if (dt.Rows.Count > 0) x = DataRow2XTPKOpisJez(dt.Rows[0]);
			return x;
		}

		public static bool
			//----------------------------------------
			CzyIstnieje(int symbolProjektu, string syJezyka, string konto)
			//----------------------------------------
		{
			// True when the key count is above zero.
			return baza.PolDajInt("select count(*) from XTPKProjektyJez where "+"SymbolProjektu=@0 AND SyJezyka=@1 AND Konto=@2", symbolProjektu, DbType.Int16, 2, syJezyka, DbType.AnsiString, syJezyka.Length, konto, DbType.AnsiString, konto.Length)>0 ;
		}
		
		public bool
			//----------------------------------------
			Dopisz()
			//----------------------------------------
		{
			// All eight fields are written, and none may be null because each string's Length is
			// read.
			baza.PolBezW("insert into XTPKProjektyJez(SymbolProjektu, "+"SyJezyka, "+
				"Konto, "+"OperZaloz, "+"DataCzasZaloz, "+
				"NzKontaJez, "+"Oper, "+"DataCzas) "+
				"values (@0, @1, @2, @3, @4, @5, @6, @7)", 
				symbolProjektu, DbType.Int16, 2, syJezyka, DbType.AnsiString, syJezyka.Length, konto, DbType.AnsiString, konto.Length, operZaloz, DbType.AnsiString, operZaloz.Length, dataCzasZaloz, DbType.DateTime, 4, 
				nzKontaJez, DbType.AnsiString, nzKontaJez.Length, oper, DbType.AnsiString, oper.Length, dataCzas, DbType.DateTime, 4);
			// Returns true in every case, so the result carries no information.
			return true;
		}
		
		public bool
			//----------------------------------------
			Modyfikuj()
			//----------------------------------------
		{
			// The where clause reuses the current key values, so the row is found by its present
			// key and only the non-key columns can really change.
			baza.PolBezW("update XTPKProjektyJez " +
				"set SymbolProjektu=@0, "+
				"SyJezyka=@1, "+
				"Konto=@2, "+
				"OperZaloz=@3, "+
				"DataCzasZaloz=@4, "+
				"NzKontaJez=@5, "+
				"Oper=@6, "+
				"DataCzas=@7 "+
				"where SymbolProjektu=@8 and SyJezyka=@9 and Konto=@10", symbolProjektu, DbType.Int16, 2, syJezyka, DbType.AnsiString, syJezyka.Length, konto, DbType.AnsiString, konto.Length, operZaloz, DbType.AnsiString, operZaloz.Length, dataCzasZaloz, DbType.DateTime, 4, 
				nzKontaJez, DbType.AnsiString, nzKontaJez.Length, oper, DbType.AnsiString, oper.Length, dataCzas, DbType.DateTime, 4, symbolProjektu, DbType.Int16, 2, syJezyka, DbType.AnsiString, syJezyka.Length, konto, DbType.AnsiString, konto.Length);
			return true;
		}

		public bool
			//----------------------------------------
			Usun()
			//----------------------------------------
		{
			// Commit, rollback and closing the connection happen only when OtworzTransakcje
			// returned true.
			baza.OtworzPolaczenie();
			bool transakcja=baza.OtworzTransakcje();
			// The login and time are written by Modyfikuj just before the delete, so the last
			// change to the row records who removed it.
			oper=upr.Login;
			dataCzas=DateTime.Now;
			try
			{
				Modyfikuj();
				baza.PolBezW("delete from XTPKProjektyJez " +
					"where SymbolProjektu=@0 and "+"SyJezyka=@1 and "+
					"Konto=@2 ", symbolProjektu, DbType.Int16, 2, syJezyka, DbType.AnsiString, syJezyka.Length, konto, DbType.AnsiString, konto.Length);
				if (transakcja) 
				{
					baza.ZamknijTransakcje(true); baza.ZamknijPolaczenie();
				}
			}
			catch (Exception e) 
			{
				if (transakcja) 
				{
					baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie(); 
				}
				throw e;
			}
			return true;
		}
		#endregion
		
		
		#region metody pobierania danych z DataRow i daDataTable
		
		

		public static XTPKProjektyJez
			//----------------------------------------
			DataRow2XTPKOpisJez(DataRow dr)
			//----------------------------------------
		{
			try
			{
				XTPKProjektyJez x = new XTPKProjektyJez();
				// Each field has its own try, so a missing column or unparsable value leaves that
				// field's default, and the remaining fields are still read.
				try {x.symbolProjektu=int.Parse(dr["OkresO"].ToString());} catch{}
				try {x.syJezyka=dr["SyJezyka"].ToString();} catch{}
				try {x.konto=dr["Konto"].ToString();} catch{}
				try {x.operZaloz=dr["OperZaloz"].ToString();} catch{}
				try {x.dataCzasZaloz=DateTime.Parse(dr["DataCzasZaloz"].ToString());} catch{}
				try {x.nzKontaJez=dr["NzKontaJez"].ToString();} catch{}
				try {x.oper=dr["Oper"].ToString();} catch{}
				try {x.dataCzas=DateTime.Parse(dr["DataCzas"].ToString());} catch{}
				return x;
			}
			catch
			{return null;}
		}


		public static int
			//----------------------------------------
			SzukajPozWDT(XTPKProjektyJez x, DataTable dt)
			//----------------------------------------
		{
			if (x != null)
			{
				int i = 0;
				// Compares as strings; for example, symbolProjektu 5 matches a row whose OkresO
				// prints as "5". Returns the first matching index, or -1 when there is no match or
				// x is null.
				for (; (i < dt.Rows.Count) && (dt.Rows[i]["OkresO"].ToString() != x.symbolProjektu.ToString() ||dt.Rows[i]["SyJezyka"].ToString() != x.syJezyka.ToString() ||dt.Rows[i]["Konto"].ToString() != x.konto.ToString()) ; ++i) ;
				if (i != dt.Rows.Count) return i; else return -1;
			}
			else return -1;
		}

		public static XTPKProjektyJez
			//----------------------------------------
			SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
			//----------------------------------------
		{
			try
			{
				int i = 0;
				// Finds the first row whose column text equals wartKolumny. An unknown column name
				// throws, and the catch then returns null.
				for (; i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny; ++i) ;
				if (i == dt.Rows.Count)	return null;
				return XTPKProjektyJez.DataRow2XTPKOpisJez(dt.Rows[i]);
			}
			catch
			{return null;}
		}

		/// <summary>
		/// Each interface member ignores klucz and returns a fixed empty value.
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
		#endregion
		
		


	}
	
}
