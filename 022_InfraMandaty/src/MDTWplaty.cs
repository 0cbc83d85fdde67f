/*
 * Maps rows of the MDTWplaty table to objects and back. The static fields baza and upr are shared
 * by every instance and must be set through SetBaza and SetUprawnienia before any database call.
 * Static readers fill a DataSet or build one object through DataRow2MDTWplaty, while the instance
 * methods Dopisz, Modyfikuj and Usun write the object's current field values. Every write stamps
 * Oper with the logged-in login and DataCzas with the server clock. DodajDateKsiegowania adds the
 * DataKsiegowa column to an existing table when a query on it fails.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Standardy;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Narzedzia;


namespace Infra.Mandaty{
	/// <summary>
	/// A row is identified by the pair NrDec and NrKol, and every lookup, update and delete filters
	/// on both.
	/// </summary>
	[InitDb()]
	[InitUpr()]
	public class MDTWplaty: IKlasaDziedzinowa
	{
		//dodatkowe właściwości klasy -> pola tabeli
		
		/// <summary>
		/// NrDec
		/// 
		/// </summary> 	
		public string nrDec;

		/// <summary>
		/// NrKol
		/// 
		/// </summary> 	
		public int? nrKol;

		/// <summary>
		/// Kwota
		/// 
		/// </summary> 	
		public decimal? kwota;
		public DateTime? data;
		public decimal? oplataKomornicza;
		public decimal? prowizjaBankowa;
		public string rodzWplaty;
		public string oper;
		public DateTime? dataCzas;
		public DateTime? dataKsiegowa;

		/// <summary>
		/// Null until SetBaza is called, so any query made before that throws
		/// NullReferenceException.
		/// </summary>
		static DostepBd baza;
		/// <summary>
		/// Only its Login is read here, as the Oper value written by Dopisz, Modyfikuj and Usun.
		/// </summary>
		static Uprawnienia upr;
		
		public static void SetBaza(DostepBd baza1)
		{
			baza=baza1;
		}
		
		public static void SetUprawnienia(Uprawnienia upr1)
		{
			upr=upr1;
		}

		//konstruktory
		public MDTWplaty(string nrDec,int? nrKol,decimal? kwota,DateTime? data, DateTime? dataKsiegowa,decimal? oplataKomornicza,decimal? prowizjaBankowa,string rodzWplaty,string oper,DateTime? dataCzas)
		{
			// These defaults are overwritten at once by the parameters, so a null argument leaves
			// its field null, not empty or zero.
			this.nrDec = "";
			this.nrKol = 0;
			this.kwota = 0M;
			this.data = DateTime.MinValue;
			this.oplataKomornicza = 0M;
			this.prowizjaBankowa = 0M;
			this.rodzWplaty = "";
			this.oper = "";
			this.dataCzas = DateTime.MinValue;
			this.dataKsiegowa = DateTime.MinValue;
			this.nrDec=nrDec;
			this.nrKol=nrKol;
			this.kwota=kwota;
			this.data=data;
			this.oplataKomornicza=oplataKomornicza;
			this.prowizjaBankowa=prowizjaBankowa;
			this.rodzWplaty=rodzWplaty;
			this.oper=oper;
			this.dataCzas=dataCzas;
			this.dataKsiegowa=dataKsiegowa;
		}

		public MDTWplaty()
		{
			// DataRow2MDTWplaty starts from these defaults and keeps them for any column whose
			// value fails to parse.
			this.nrDec = "";
			this.nrKol = 0;
			this.kwota = 0M;
			this.data = DateTime.MinValue;
			this.oplataKomornicza = 0M;
			this.prowizjaBankowa = 0M;
			this.rodzWplaty = "";
			this.oper = "";
			this.dataCzas = DateTime.MinValue;
			this.dataKsiegowa = DateTime.MinValue;
		}

		//definicje statycznych funkcji dostępu do bazy
		public static DataSet DajWszystko(DataSet ds)
		{
			baza.PolDajDS_DA("select nrDec, nrKol, kwota, data, oplataKomornicza, prowizjaBankowa, rodzWplaty, oper, dataCzas, dataKsiegowa from MDTWplaty",
			                 "MDTWplaty",ds);
			// The DataColumnCollection lookup falls back to a case-insensitive match, so "NrDec"
			// finds the selected "nrDec" column; the two-column key lets callers use Rows.Find
			// with both values.
			ds.Tables["MDTWplaty"].PrimaryKey=new DataColumn[]{ds.Tables["MDTWplaty"].Columns["NrDec"],ds.Tables["MDTWplaty"].Columns["NrKol"]};
			return ds;
		}

		public static MDTWplaty DajObiekt(string nrDec,int? nrKol)
		{
			// Parameters go in triples of value, DbType and size; a null value is sent as DBNull
			// with size 1, and an int always has size 4. A null key never matches under SQL
			// equality, so the method then returns null.
			DataTable tab=baza.PolDajDT_DA("select nrDec, nrKol, kwota, data, oplataKomornicza, prowizjaBankowa, rodzWplaty, oper, dataCzas, dataKsiegowa from MDTWplaty where NrDec=@0 AND NrKol=@1",
			nrDec==null?(object)DBNull.Value:nrDec,DbType.AnsiString,nrDec==null?1:nrDec.Length, !nrKol.HasValue?(object)DBNull.Value:nrKol, DbType.Int32,!nrKol.HasValue?1:4);
			MDTWplaty obiekt=null;
			// Only the first row is used; with no match the result is null.
			if(tab.Rows.Count>0)
			{
				obiekt=DataRow2MDTWplaty(tab.Rows[0]);
			}
			return obiekt;
		}

		public static bool CzyIstnieje(string nrDec,int? nrKol)
		{
			int wyn=baza.PolDajInt("select count(*) from MDTWplaty where NrDec=@0 AND NrKol=@1",
			nrDec==null?(object)DBNull.Value:nrDec,DbType.AnsiString,nrDec==null?1:nrDec.Length, !nrKol.HasValue?(object)DBNull.Value:nrKol, DbType.Int32,!nrKol.HasValue?1:4);
			return wyn>0;
		}

		//definicje metod dostępu do bazy

		public bool Dopisz()
		{
			// Oper always comes from upr.Login rather than the oper field, and DataCzas from the
			// server's GetDate(). Money values are sent as DecimalParameter with precision 10 and
			// scale 2. The method returns true whenever PolBezW returns.
			baza.PolBezW("insert into MDTWplaty(NrDec, NrKol, Kwota, Data, OplataKomornicza, ProwizjaBankowa, RodzWplaty, Oper, DataCzas, DataKsiegowa) values (@0, @1, @2, @3, @4, @5, @6, @7, GetDate(), @8)",
			             nrDec==null?(object)DBNull.Value:nrDec,DbType.AnsiString,nrDec==null?1:nrDec.Length, !nrKol.HasValue?(object)DBNull.Value:nrKol, DbType.Int32,!nrKol.HasValue?1:4, new DecimalParameter(!kwota.HasValue?(object)DBNull.Value:kwota, 10, 2), DbType.Decimal, 5, !data.HasValue?(object)DBNull.Value:data, DbType.DateTime,!data.HasValue?1:4, new DecimalParameter(!oplataKomornicza.HasValue?(object)DBNull.Value:oplataKomornicza, 10, 2), DbType.Decimal, 5, new DecimalParameter(!prowizjaBankowa.HasValue?(object)DBNull.Value:prowizjaBankowa, 10, 2), DbType.Decimal, 5, rodzWplaty==null?(object)DBNull.Value:rodzWplaty,DbType.AnsiString,rodzWplaty==null?1:rodzWplaty.Length,
			             upr.Login,DbType.AnsiString,upr.Login.Length, !dataKsiegowa.HasValue?(object)DBNull.Value:dataKsiegowa, DbType.DateTime,!dataKsiegowa.HasValue?1:4);
			return true;
		}

		public bool Modyfikuj()
		{
			// The key columns are set to the same values the WHERE clause matches, so this method
			// cannot move a row to a different NrDec or NrKol.
			baza.PolBezW("update MDTWplaty set NrDec=@0, NrKol=@1, Kwota=@2, Data=@3, OplataKomornicza=@4, ProwizjaBankowa=@5, RodzWplaty=@6, Oper=@7, DataCzas=GetDate(), DataKsiegowa=@8 where NrDec=@9 and NrKol=@10",
			             nrDec==null?(object)DBNull.Value:nrDec,DbType.AnsiString,nrDec==null?1:nrDec.Length, !nrKol.HasValue?(object)DBNull.Value:nrKol, DbType.Int32,!nrKol.HasValue?1:4, new DecimalParameter(!kwota.HasValue?(object)DBNull.Value:kwota, 10, 2), DbType.Decimal, 5, !data.HasValue?(object)DBNull.Value:data, DbType.DateTime,!data.HasValue?1:4, new DecimalParameter(!oplataKomornicza.HasValue?(object)DBNull.Value:oplataKomornicza, 10, 2), DbType.Decimal, 5, new DecimalParameter(!prowizjaBankowa.HasValue?(object)DBNull.Value:prowizjaBankowa, 10, 2), DbType.Decimal, 5, rodzWplaty==null?(object)DBNull.Value:rodzWplaty,DbType.AnsiString,rodzWplaty==null?1:rodzWplaty.Length,
			             upr.Login,DbType.AnsiString,upr.Login.Length, !dataKsiegowa.HasValue?(object)DBNull.Value:dataKsiegowa, DbType.DateTime,!dataKsiegowa.HasValue?1:4, nrDec==null?(object)DBNull.Value:nrDec,DbType.AnsiString,nrDec==null?1:nrDec.Length, !nrKol.HasValue?(object)DBNull.Value:nrKol, DbType.Int32,!nrKol.HasValue?1:4);
			return true;
		}

		public bool Usun()
		{
			baza.OtworzPolaczenie();
			// OtworzTransakcje reports whether this call started the transaction; only then does
			// Usun commit or roll back and close the connection itself.
			bool transakcja=baza.OtworzTransakcje();
			oper=upr.Login;
			dataCzas=DateTime.Now;
			try
			{
				// The update runs first so that the row records the deleting login and server time
				// before the delete, and both statements sit in the same transaction.
				Modyfikuj();
				baza.PolBezW("delete from MDTWplaty where NrDec=@0 and NrKol=@1 ", 
				             nrDec==null?(object)DBNull.Value:nrDec,DbType.AnsiString,nrDec==null?1:nrDec.Length, !nrKol.HasValue?(object)DBNull.Value:nrKol, DbType.Int32,!nrKol.HasValue?1:4);
				if (transakcja) 
				{
					baza.ZamknijTransakcje(true);
					baza.ZamknijPolaczenie();
				}
			}
			catch(Exception ex) 
			{
				if (transakcja) 
				{
					baza.ZamknijTransakcje(false);
					baza.ZamknijPolaczenie();
				}
				throw ex;
			}
			return true;
		}
		//definicje statycznych metod konwersji z DataRow i DataRow na klase
		public static MDTWplaty DataRow2MDTWplaty(DataRow dr)
		{
			try
			{
				MDTWplaty klasaWynikowa=new MDTWplaty();
				// Each column is read in its own try, so one bad value leaves only that field at
				// its constructor default. A DB null gives null, and values pass through ToString
				// and Parse, so they depend on the current culture; for example NrKol "7" becomes
				// 7.
				try{klasaWynikowa.nrDec=dr.IsNull("NrDec")?null:dr["NrDec"].ToString();}catch{}try{klasaWynikowa.nrKol=dr.IsNull("NrKol")?(int?)null:int.Parse(dr["NrKol"].ToString());}catch{}try{klasaWynikowa.kwota=dr.IsNull("Kwota")?(decimal?)null:decimal.Parse(dr["Kwota"].ToString());}catch{}try{klasaWynikowa.data=dr.IsNull("Data")?(DateTime?)null:DateTime.Parse(dr["Data"].ToString());}catch{}try{klasaWynikowa.oplataKomornicza=dr.IsNull("OplataKomornicza")?(decimal?)null:decimal.Parse(dr["OplataKomornicza"].ToString());}catch{}try{klasaWynikowa.prowizjaBankowa=dr.IsNull("ProwizjaBankowa")?(decimal?)null:decimal.Parse(dr["ProwizjaBankowa"].ToString());}catch{}try{klasaWynikowa.rodzWplaty=dr.IsNull("RodzWplaty")?null:dr["RodzWplaty"].ToString();}catch{}try{klasaWynikowa.oper=dr.IsNull("Oper")?null:dr["Oper"].ToString();}catch{}try{klasaWynikowa.dataCzas=dr.IsNull("DataCzas")?(DateTime?)null:DateTime.Parse(dr["DataCzas"].ToString());}catch{}try{klasaWynikowa.dataKsiegowa=dr.IsNull("DataKsiegowa")?(DateTime?)null:DateTime.Parse(dr["DataKsiegowa"].ToString());}catch{}
				return klasaWynikowa;
			}
			catch
			{
				// Reached only if creating the object itself throws.
				return null;
			}
		}


		//indeksowanie
		public static int SzukajPozWDT(MDTWplaty x,DataTable dt)
		{
			if(x!=null)
			{
				int i=0;
				// Linear scan that compares the string forms of both key fields; for example nrKol
				// 3 is compared as "3". Returns the first matching index, or -1.
				while((i<dt.Rows.Count)&&(dt.Rows[i]["NrDec"].ToString()!=x.nrDec.ToString()||dt.Rows[i]["NrKol"].ToString()!=x.nrKol.ToString())){i++;}if(i!=dt.Rows.Count){return i;}else{return -1;}
			}
			return -1;
		}

		public static MDTWplaty SzukajPozWDTPoKolumnie(string nazwaKolumny,string wartKolumny,DataTable dt)
		{
			try
			{
				int i=0;
				// Returns the first row whose column text equals wartKolumny exactly; an unknown
				// column name throws inside the try and yields null.
				while((i<dt.Rows.Count)&&(dt.Rows[i][nazwaKolumny].ToString()!=wartKolumny)){i++;}
				if(i==dt.Rows.Count){return null;}else{return DataRow2MDTWplaty(dt.Rows[i]);}
			}
			catch{return null;}
		}

		/// <summary>
		/// The IKlasaDziedzinowa members ignore klucz and return fixed values: null, false, and
		/// empty strings.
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

		public static DataSet DajWszystko(MDTDecyzje decyzja,DataSet ds)
		{
			// Each payment is joined to its MDTWplatySzczegoly rows by NrDec and NrWplaty = NrKol.
			// Naleznosc is summed per RodzWplaty code: G or R into Decyzja, U into Upomnienia and
			// N into Nadplata, while Odsetki sums the Odsetki column for code O. Those sums are
			// NULL when no rows match. Only OplataKomornicza, built from Naleznosc plus Odsetki
			// for codes 1, 2 and 3, is turned into 0 by COALESCE.
			baza.PolDajDS_DA(@"select 

    w.nrDec,
    w.nrKol,
    w.kwota,
    (select sum(s.Naleznosc) from MDTWplatySzczegoly s where w.NrDec = s.NrDec and s.NrWplaty = w.NrKol and(s.RodzWplaty = 'G' or s.RodzWplaty = 'R')) Decyzja,
	(select sum(s.Naleznosc) from MDTWplatySzczegoly s where w.NrDec = s.NrDec and s.NrWplaty = w.NrKol and s.RodzWplaty = 'U') Upomnienia,
	(select sum(s.Odsetki) from MDTWplatySzczegoly s where w.NrDec = s.NrDec and s.NrWplaty = w.NrKol and s.RodzWplaty = 'O') Odsetki,
	(select sum(s.Naleznosc) from MDTWplatySzczegoly s where w.NrDec = s.NrDec and s.NrWplaty = w.NrKol and s.RodzWplaty = 'N') Nadplata,
	w.Data, 
	COALESCE((select sum(s.Naleznosc) + sum(s.Odsetki) from MDTWplatySzczegoly s where w.NrDec = s.NrDec and s.NrWplaty = w.NrKol and s.RodzWplaty in ('1', '2', '3')), 0) OplataKomornicza, 
	w.prowizjaBankowa, 
	w.oper, 
	w.dataCzas
from

    MDTWplaty w where NrDec=@0",
			                 "MDTWplaty",ds,decyzja.nrDec,DbType.String,decyzja.nrDec.Length);
			// Same two-column key as the other DajWszystko, so rows can be found by NrDec and
			// NrKol.
			ds.Tables["MDTWplaty"].PrimaryKey=new DataColumn[]{ds.Tables["MDTWplaty"].Columns["NrDec"],ds.Tables["MDTWplaty"].Columns["NrKol"]};
			return ds;
		}
		public static int DajNrKol(MDTDecyzje decyzja)
		{
			// Next sequence number for the decision. For example, a max of 3 gives 4; no
			// payments yet gives 1.
			return baza.PolDajInt("select COALESCE(max(NrKol), 0) from MDTWplaty where NrDec=@0",decyzja.nrDec,DbType.String,decyzja.nrDec.Length)+1;
		}
		
		public static void DodajDateKsiegowania()
		{
			
			try
			{
				// Acts as a probe: if the query throws for any reason, the catch assumes
				// DataKsiegowa is missing.
				baza.PolDajInt("select count(*) from MDTWplaty where DataKsiegowa>GetDate()");
			}
			catch
			{
				// The column is added as NOT NULL with GetDate() as its default, then filled from
				// each row's Data.
				baza.PolBezW("ALTER TABLE MDTWplaty ADD DataKsiegowa Datetime NOT NULL DEFAULT (GetDate())");
				baza.PolBezW("Update MDTWplaty SET DataKsiegowa = Data");
			}
		}
	}
}
