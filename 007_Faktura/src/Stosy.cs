using System;
namespace Faktura
{
	using System.Data;
	using Infra.Narzedzia;
	using Infra.Bazy;
	using Infra.Standardy;
	
	
	public  class Stosy : IKlasaDziedzinowa
	{
		#region Wlasnosci
		/// <summary>
		/// Rok
		/// </summary>
		public System.Nullable<int> rok;
		/// <summary>
		/// SyZak
		/// </summary>
		public System.Nullable<int> syZak;
		/// <summary>
		/// SyMag
		/// </summary>
		public System.Nullable<int> syMag;
		/// <summary>
		/// SyDok
		/// </summary>
		public string syDok;
		/// <summary>
		/// NrDok
		/// </summary>
		public System.Nullable<long> nrDok;
		#endregion
		#region Dostep do bazy
		/// <summary>
		/// Atrybut przechowywuje dostep do aktualnej bazy.
		/// </summary>
		public static Infra.Bazy.DostepBd baza;
		
		/// <summary>
		/// Metoda ustawia aktualna baze.
		/// </summary>
		/// <param name="baza1"></param>
		public static void SetBaza(DostepBd baza1)
		{
			// This static field is shared by every instance and call. It must be set before any
			// database method is used.
			baza = baza1; 
		}
		#endregion
		#region Konstruktory
		/// <summary>
		/// Standardowy konstruktor 
		/// </summary>
		/// <param name="rok"></param>
		/// <param name="syZak"></param>
		/// <param name="syMag"></param>
		/// <param name="syDok"></param>
		/// <param name="nrDok"></param>
		public  Stosy(System.Nullable<int> rok, System.Nullable<int> syZak, System.Nullable<int> syMag, string syDok, System.Nullable<long> nrDok)
		{
			this.rok =  rok;
			this.syZak =  syZak;
			this.syMag =  syMag;
			this.syDok =  syDok;
			this.nrDok =  nrDok;
		}
		
		
		/// <summary>
		/// Konstruktor pusty
		/// </summary>
		public  Stosy()
		{
		}
		#endregion
		#region Metody
		#region Metody statyczne
		/// <summary>
		/// Zwraca wszystkie dostępne Stosy.
		/// </summary>
		/// <returns></returns>
		public static System.Data.DataSet DajWszystko(System.Data.DataSet ds)
		{
			baza.PolDajDS_DA("select rok, syZak, syMag, syDok, nrDok from Stosy" , "Stosy" , ds);
			// The key columns are looked up by name in PascalCase although the select returns
			// lowercase names. This relies on DataTable column lookup being case-insensitive.
			ds.Tables["Stosy"].PrimaryKey = new DataColumn[]{ds.Tables["Stosy"].Columns["Rok"],ds.Tables["Stosy"].Columns["SyZak"],ds.Tables["Stosy"].Columns["SyMag"],ds.Tables["Stosy"].Columns["SyDok"],ds.Tables["Stosy"].Columns["NrDok"]};
			return ds;
		}	
		/// <summary>
		/// Metoda zwraca Stosy.
		/// </summary>
		/// <returns>Stosy lub null</returns>
		public static  Stosy DajObiekt(System.Nullable<int> rok, System.Nullable<int> syZak, System.Nullable<int> syMag, string syDok, System.Nullable<long> nrDok)
		{
			// A null key part is sent as DBNull, and SQL '=' never matches NULL. So any null
			// argument finds no row and returns null. The string size is the value length, and 1
			// for null.
			DataTable dt = baza.PolDajDT_DA("select rok, syZak, syMag, syDok, nrDok from Stosy where Rok=@0 AND SyZak=@1 AND SyMag=@2 AND SyDok=@3 AND NrDok=@4" ,  rok == null ? (object)DBNull.Value : rok , System.Data.DbType.Int32, rok == null ? 1 : 4 , syZak == null ? (object)DBNull.Value : syZak , System.Data.DbType.Int32, syZak == null ? 1 : 4 , syMag == null ? (object)DBNull.Value : syMag , System.Data.DbType.Int32, syMag == null ? 1 : 4 , syDok == null ? (object)DBNull.Value : syDok, System.Data.DbType.AnsiString, syDok == null ? 1 : syDok.Length , nrDok == null ? (object)DBNull.Value : nrDok , System.Data.DbType.Int64, nrDok == null ? 1 : 8);
			Stosy obj = null;
			if(dt.Rows.Count>0) obj = DataRow2Stosy(dt.Rows[0]);
			return obj;
		}	
		
		
		/// <summary>
		/// Metoda sprawdza czy Stosy istnieje.
		/// </summary>
		/// <returns>true/false</returns>
		public static  bool CzyIstnieje(System.Nullable<int> rok, System.Nullable<int> syZak, System.Nullable<int> syMag, string syDok, System.Nullable<long> nrDok)
		{
			// Null arguments compare with '=' against NULL, so this returns false for them even if
			// such a row exists.
			return (int)baza.PolDajInt("select count(*) from Stosy where Rok=@0 AND SyZak=@1 AND SyMag=@2 AND SyDok=@3 AND NrDok=@4" ,  rok == null ? (object)DBNull.Value : rok , System.Data.DbType.Int32, rok == null ? 1 : 4 , syZak == null ? (object)DBNull.Value : syZak , System.Data.DbType.Int32, syZak == null ? 1 : 4 , syMag == null ? (object)DBNull.Value : syMag , System.Data.DbType.Int32, syMag == null ? 1 : 4 , syDok == null ? (object)DBNull.Value : syDok, System.Data.DbType.AnsiString, syDok == null ? 1 : syDok.Length , nrDok == null ? (object)DBNull.Value : nrDok , System.Data.DbType.Int64, nrDok == null ? 1 : 8) > 0 ;
		}	
		#endregion
	
		/// <summary>
		/// Metoda zapisuje Stosy.
		/// </summary>
		/// <returns>true/false</returns>
		public bool Dopisz()
		{	
			baza.PolBezW("insert into Stosy(Rok, SyZak, SyMag, SyDok, NrDok) values (@0, @1, @2, @3, @4)" ,  rok == null ? (object)DBNull.Value : rok , System.Data.DbType.Int32, rok == null ? 1 : 4 , syZak == null ? (object)DBNull.Value : syZak , System.Data.DbType.Int32, syZak == null ? 1 : 4 , syMag == null ? (object)DBNull.Value : syMag , System.Data.DbType.Int32, syMag == null ? 1 : 4 , syDok == null ? (object)DBNull.Value : syDok, System.Data.DbType.AnsiString, syDok == null ? 1 : syDok.Length , nrDok == null ? (object)DBNull.Value : nrDok , System.Data.DbType.Int64, nrDok == null ? 1 : 8);
			return true;
		}	
		
		/// <summary>
		/// Metoda modyfikuje Stosy.
		/// </summary>
		/// <param name="pStaryNrDok">Stary numer dokumentu</param>
		/// <returns>true</returns>
		public bool Modyfikuj(long  pStaryNrDok )
		{
			// The WHERE clause takes rok, syZak, syMag and syDok from the current field values,
			// and only NrDok from pStaryNrDok. So only the number can actually be moved. Changing
			// the other fields first makes the update match nothing.
			baza.PolBezW("update Stosy set Rok=@0, SyZak=@1, SyMag=@2, SyDok=@3, NrDok=@4 where Rok=@5 and SyZak=@6 and SyMag=@7 and SyDok=@8 and NrDok=@9" , rok == null ? (object)DBNull.Value : rok , System.Data.DbType.Int32, rok == null ? 1 : 4 , syZak == null ? (object)DBNull.Value : syZak , System.Data.DbType.Int32, syZak == null ? 1 : 4 , syMag == null ? (object)DBNull.Value : syMag , System.Data.DbType.Int32, syMag == null ? 1 : 4 , syDok == null ? (object)DBNull.Value : syDok, System.Data.DbType.AnsiString, syDok == null ? 1 : syDok.Length , nrDok == null ? (object)DBNull.Value : nrDok , System.Data.DbType.Int64, nrDok == null ? 1 : 8 , rok == null ? (object)DBNull.Value : rok , System.Data.DbType.Int32, rok == null ? 1 : 4 , syZak == null ? (object)DBNull.Value : syZak , System.Data.DbType.Int32, syZak == null ? 1 : 4 , syMag == null ? (object)DBNull.Value : syMag , System.Data.DbType.Int32, syMag == null ? 1 : 4 , syDok == null ? (object)DBNull.Value : syDok, System.Data.DbType.AnsiString, syDok == null ? 1 : syDok.Length , pStaryNrDok , System.Data.DbType.Int64, 8);
			return true;
		}	
		
		
		/// <summary>
		/// Metoda usuwa Stosy.
		/// </summary>
		/// <returns>true</returns>
		public bool Usun()
		{	
			baza.OtworzPolaczenie();
			// A transaction is opened and closed here only if this call created it. Inside a
			// caller's transaction, commit, rollback and closing the connection are left to the
			// caller.
			bool zrobiona_tran=baza.OtworzTransakcje();
			try
			{
				baza.PolBezW("delete from Stosy where Rok=@0 and SyZak=@1 and SyMag=@2 and SyDok=@3 and NrDok=@4 " ,  rok == null ? (object)DBNull.Value : rok , System.Data.DbType.Int32, rok == null ? 1 : 4 , syZak == null ? (object)DBNull.Value : syZak , System.Data.DbType.Int32, syZak == null ? 1 : 4 , syMag == null ? (object)DBNull.Value : syMag , System.Data.DbType.Int32, syMag == null ? 1 : 4 , syDok == null ? (object)DBNull.Value : syDok, System.Data.DbType.AnsiString, syDok == null ? 1 : syDok.Length , nrDok == null ? (object)DBNull.Value : nrDok , System.Data.DbType.Int64, nrDok == null ? 1 : 8);

				if(zrobiona_tran)
				{
					baza.ZamknijTransakcje(true);
					baza.ZamknijPolaczenie();	
				}
			}
			catch(Exception e)
			{
				if(zrobiona_tran)
				{
					baza.ZamknijTransakcje(false);
					baza.ZamknijPolaczenie();	
				}
				// 'throw e' resets the stack trace to this line.
				throw e;
			}
return true;
		}
		#region Metody statyczne

		/// <summary>
		/// Metoda tworzy obiekt na podstawie DataRow.
		/// </summary>
		/// <param name="dr">DataRow</param>
		/// <returns></returns>
		public static Stosy DataRow2Stosy(DataRow dr)
		{
			try
			{			
				Stosy obj = new Stosy();
				// Each field is parsed on its own, and parse failures are swallowed. A bad column
				// leaves that field null while the rest are still filled in.
				try{obj.rok =  dr.IsNull("Rok")?(int?)null:(int?)int.Parse(dr["Rok"].ToString());}
				catch{}
				try{obj.syZak =  dr.IsNull("SyZak")?(int?)null:(int?)int.Parse(dr["SyZak"].ToString());}
				catch{}
				try{obj.syMag =  dr.IsNull("SyMag")?(int?)null:(int?)int.Parse(dr["SyMag"].ToString());}
				catch{}
				try{obj.syDok =  dr.IsNull("SyDok")?(string)null:(string)dr["SyDok"].ToString();}
				catch{}
				try{obj.nrDok =  dr.IsNull("NrDok")?(long?)null:(long?)long.Parse(dr["NrDok"].ToString());}
				catch{}
				return obj;
			}
			catch
			{
				return null;
			}	
		}


		/// <summary>
		/// Metoda zwraca poz obiektow we wskazaniej tablicy.
		/// </summary>
		/// <param name="x">Szukany obiekt</param>
		/// <param name="dt">Tablica obiktow</param>
		/// <returns>Pozycje lub -1 jezeli nie znaleziono obiektu</returns>
		public static int SzukajPozWDT(Stosy x, DataTable dt)
		{
			if(x != null)
			{
				int i=0;
				// Linear scan over all five key columns, compared as strings. A null field
				// compares as an empty string, which matches a DBNull cell.
				while(i<dt.Rows.Count &&
			(dt.Rows[i]["Rok"].ToString() != x.rok.ToString()
			|| dt.Rows[i]["SyZak"].ToString() != x.syZak.ToString()
			|| dt.Rows[i]["SyMag"].ToString() != x.syMag.ToString()
			|| dt.Rows[i]["SyDok"].ToString() != (x.syDok ?? "")
			|| dt.Rows[i]["NrDok"].ToString() != x.nrDok.ToString()))i++;
				// Returns the row index of the first match, or -1 if there is none or x is null.
				if(i != dt.Rows.Count)return i;
				else return -1;
			}
			else return -1;
		}	

		
		/// <summary>
		/// Szuka obiektu w tablicy po zadanej kolumnie
		/// </summary>
		/// <param name="nazwaKolumny"></param>
		/// <param name="wartKolumny"></param>
		/// <param name="dt"></param>
		/// <returns></returns>
		public static Stosy SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
		{
			try{
				int i=0;
				while(i<dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)i++;
				if(i == dt.Rows.Count)return null;
				else return DataRow2Stosy(dt.Rows[i]);
			}catch{return null;}
		}
		
		/// <summary>
		/// Zwraca nr nowego dokumentu. Usuwa z tabeli rekord i zastępuje go rekordem o kolejnym numerze.
		/// </summary>
		/// <param name="pRok"></param>
		/// <param name="pSyZak"></param>
		/// <param name="pSyMag"></param>
		/// <param name="pSyDok"></param>
		/// <returns></returns>
		public static long DajNrNowyDok( int pRok, int pSyZak, int pSyMag, string pSyDok )
		{
			// Each year, company, warehouse and document-type key holds a stack of free numbers.
			// Its highest row is the next fresh number, and any lower rows are numbers that were
			// freed. The lowest row is always handed out first. Example: rows 3, 7 and 10 return 3
			// and delete row 3. A single row 10 returns 10 and rewrites that row to 11. No rows
			// returns 1 and stores 2.
			long akt=0;
			DataTable dt=new DataTable();
			baza.OtworzPolaczenie();
			// Reading the stack and taking the number from it run in one transaction, and the read
			// holds an update lock on the key's rows (and on the key when it has none). A second
			// caller for the same key waits and then reads the stack as this one left it, instead of
			// reading the same row and handing out the same number. As in Usun, a caller's own
			// transaction is used as it is and left to the caller.
			bool zrobiona_tran=baza.OtworzTransakcje();
			try
			{
				// Rows are sorted ascending, so row 0 is the smallest free number. Steps below depend
				// on that order.
				dt=baza.PolDajDT_DA("select * from Stosy with (updlock, holdlock) where Rok=@0 AND SyZak=@1 AND SyMag=@2 AND SyDok=@3 order by NrDok asc"
					, pRok, System.Data.DbType.Int32, 32, pSyZak, System.Data.DbType.Int32, 32, pSyMag, System.Data.DbType.Int32, 32, pSyDok, System.Data.DbType.AnsiString, pSyDok.Length );
				Stosy StosyAkt=null;
				// An empty key starts numbering at 1. It stores 2 so the next call continues from
				// there.
				if( dt.Rows.Count==0 )
				{
					akt=1;
					StosyAkt=new Stosy();
					StosyAkt.nrDok=akt+1;
					StosyAkt.rok=pRok;
					StosyAkt.syDok=pSyDok;
					StosyAkt.syMag=pSyMag;
					StosyAkt.syZak=pSyZak;
					StosyAkt.Dopisz();
				}
				else
				{
					// DataRow2Stosy can return null, and a null here throws on the next member access.
					StosyAkt=DataRow2Stosy(dt.Rows[0]);
					// The last remaining row is the fresh-number counter. It is advanced in place
					// rather than deleted, so the key never runs out of rows.
					if( dt.Rows.Count==1 )
					{
						// A row with a null NrDok throws InvalidOperationException here.
						akt=StosyAkt.nrDok.Value;
						StosyAkt.nrDok=akt+1;
						// The old number is passed so the update finds the row by its stored value
						// before changing it.
						StosyAkt.Modyfikuj(akt);
					}
					else
					{
						// With more than one row, the smallest is a freed number. Removing it leaves
						// the counter row untouched.
						akt=StosyAkt.nrDok.Value;
						StosyAkt.Usun();
					}
				}
				if(zrobiona_tran)
				{
					baza.ZamknijTransakcje(true);
					baza.ZamknijPolaczenie();
				}
			}
			catch
			{
				if(zrobiona_tran)
				{
					baza.ZamknijTransakcje(false);
					baza.ZamknijPolaczenie();
				}
				throw;
			}
			return akt;
		}
		#endregion
		#region Implementacja IKlasaDziedzinowa
		/// <summary>
		/// Wlasna implementacja metody I_PobierzObiekt
		/// </summary>
		/// <param name="klucz"></param>
		/// <returns></returns>
		public Infra.Standardy.IKlasaDziedzinowa I_PobierzObiekt(string klucz)
		{
			return null;
		}

		/// <summary>
		/// Wlasna implementacja metody I_SprawdzPoprawnosc
		/// </summary>
		/// <param name="klucz"></param>
		/// <returns></returns>
		public bool I_SprawdzPoprawnosc(string klucz)
		{
			return false ;
		}

		/// <summary>
		/// Wlasna implementacja metody I_PobierzOpis
		/// </summary>
		/// <param name="klucz"></param>
		/// <returns></returns>
		public string I_PobierzOpis(string klucz)
		{
			return "";
		}
		
		/// <summary>
		/// Wlasna implementacja metody PobierzKlucz
		/// </summary>
		/// <returns></returns>
		public string I_DajKlucz()
		{
			return "";
		}
				
		#endregion
		#endregion
	}
}
