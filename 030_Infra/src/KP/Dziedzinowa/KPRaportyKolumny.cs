/*
 * Maps rows of the KPRaportyKolumny table onto objects with one public field per column. Static
 * methods load the table, one row or an existence count by the key SyRaportu, NrRaportu,
 * LpKolumny, and search already loaded DataTables. Instance methods insert, update and delete the
 * row named by the object's key fields. Every database call goes through the static baza, and
 * every write takes the operator name from the static upr. SetBaza and SetUprawnienia must
 * therefore run first, or the calls dereference null. Rows read back become objects through
 * DataRow2KPRaportyKolumny.
 */
using System;
using System.Data;

using Infra.Standardy;			// dla IKlasaDziedzinowa
using Infra.Bazy;           // dla PolDajDS
using Infra.Bezpieczenstwo; // dla uprawnien
using Infra.Narzedzia;
using Infra.Slowniki;
using Infra.Formy;
using Infra.Parametry;
using funkcje = Infra.Narzedzia.Funkcje;  // alias do funkcji

namespace Infra.KP.Dziedzinowa {
	//==================================================
	// **** wygenerowano automatycznie - nie modyfikowac
	//==================================================
	[InitDb("select syRaportu, nrRaportu, lpKolumny, syKolumny, opisKolumny, opisNaglowek, widoczna, sumowac, oper, dataCzas from KPRaportyKolumny")]
	[InitUpr("KPRaportyKolumny")]
	public partial class KPRaportyKolumny : IKlasaDziedzinowa
	{
		/// <summary>
		/// The first three fields form the row key used by every lookup, update and delete. A null
		/// key part is sent to the database as DBNull.
		/// </summary>
		public string syRaportu;	 // Varchar(8), NOT NULL
		public int? nrRaportu;	 // SmallInt, NOT NULL
		public int? lpKolumny;	 // SmallInt, NULL
		public string syKolumny;	 // Varchar(10), NULL
		public string opisKolumny;	 // Varchar(20), NULL
		public string opisNaglowek;	 // Varchar(20), NULL
		public bool? widoczna;	 // Bit, NULL
		public bool? sumowac;	 // Bit, NULL
		public string oper;	 // Varchar(32), NULL
		public DateTime? dataCzas;	 // DateTime, NULL

		//--------
		// bazy
		//--------
		static DostepBd baza = null;
		/// <summary>
		/// Replaces the connection shared by all instances and by the other partial file of this
		/// class.
		/// </summary>
		public static void SetBaza(DostepBd baza1)
		{
			baza = baza1;
		}

		//----------------
		// uprawnienia
		//----------------
		static Uprawnienia upr = null;
		/// <summary>
		/// upr.Login is written into Oper by every insert and update, whatever the oper field
		/// holds.
		/// </summary>
		public static void SetUprawnienia(Uprawnienia upr1)
		{
			upr = upr1;
		}

		//-----------
		// konstruktory
		//-----------
		public KPRaportyKolumny(string syRaportu, int? nrRaportu, int? lpKolumny, string syKolumny, string opisKolumny, string opisNaglowek, 
			bool? widoczna, bool? sumowac, string oper, DateTime? dataCzas)
		{
			// Values are stored exactly as given. dataCzas is not sent by Dopisz or Modyfikuj,
			// which stamp DataCzas with GetDate().
			this.syRaportu = syRaportu;
			this.nrRaportu = nrRaportu;
			this.lpKolumny = lpKolumny;
			this.syKolumny = syKolumny;
			this.opisKolumny = opisKolumny;
			this.opisNaglowek = opisNaglowek;
			this.widoczna = widoczna;
			this.sumowac = sumowac;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}

		// konstruktor pusty -- bez parametrow
		public KPRaportyKolumny()
		{
		}

		//------------------------------
		// sprowadzenie wszystkiego
		//------------------------------
		public static DataSet DajWszystko(DataSet ds)
		{
			// The whole table is loaded into ds under the name KPRaportyKolumny.
			baza.PolDajDS_DA("select syRaportu, nrRaportu, lpKolumny, syKolumny, opisKolumny, opisNaglowek, widoczna, sumowac, oper, dataCzas from KPRaportyKolumny", "KPRaportyKolumny", ds);
			// The three key columns become the primary key, so rows can be found with Rows.Find.
			// The selected column names are lower case, and DataTable column lookup falls back to
			// a case-insensitive match, so "SyRaportu" still finds them. Rows with duplicate keys
			// would make this assignment throw.
			ds.Tables["KPRaportyKolumny"].PrimaryKey = new DataColumn[] {ds.Tables["KPRaportyKolumny"].Columns["SyRaportu"], ds.Tables["KPRaportyKolumny"].Columns["NrRaportu"], ds.Tables["KPRaportyKolumny"].Columns["LpKolumny"]};
			return ds;
		}

		//----------------
		// pobranie obiektu
		//----------------
		public static KPRaportyKolumny DajObiekt(string syRaportu,int? nrRaportu,int? lpKolumny)
		{
			// Both key numbers are sent as Int16 with size 2; a null part goes as DBNull with size
			// 1.
			DataTable dt = baza.PolDajDT_DA("select syRaportu, nrRaportu, lpKolumny, syKolumny, opisKolumny, opisNaglowek, widoczna, sumowac, oper, dataCzas from KPRaportyKolumny where SyRaportu=@0 AND NrRaportu=@1 AND LpKolumny=@2", 
				(syRaportu != null ? (object)syRaportu : DBNull.Value), System.Data.DbType.AnsiString, (syRaportu != null ? syRaportu.Length :1 ), (nrRaportu != null ? (object)nrRaportu : DBNull.Value), System.Data.DbType.Int16, (nrRaportu != null ? 2 :1 ), (lpKolumny != null ? (object)lpKolumny : DBNull.Value), System.Data.DbType.Int16, (lpKolumny != null ? 2 :1 ));

			KPRaportyKolumny kpRaportyKolumny = null;
			// If no row matches, null is returned. If several match, only the first is mapped.
			if (dt.Rows.Count > 0)
			{
				kpRaportyKolumny = DataRow2KPRaportyKolumny(dt.Rows[0]);
			}
			return kpRaportyKolumny;
		}

		//---------------
		// sprawdzenie, czy istnieje
		//---------------
		public static bool CzyIstnieje(string syRaportu,int? nrRaportu,int? lpKolumny)
		{
			// A count above zero means the key exists.
			return baza.PolDajInt("select count(*) from KPRaportyKolumny where SyRaportu=@0 AND NrRaportu=@1 AND LpKolumny=@2", 
				(syRaportu != null ? (object)syRaportu : DBNull.Value), System.Data.DbType.AnsiString, (syRaportu != null ? syRaportu.Length :1 ), (nrRaportu != null ? (object)nrRaportu : DBNull.Value), System.Data.DbType.Int16, (nrRaportu != null ? 2 :1 ), (lpKolumny != null ? (object)lpKolumny : DBNull.Value), System.Data.DbType.Int16, (lpKolumny != null ? 2 :1 )) > 0;
		}

		//----------------------
		// dopisanie do bazy
		//----------------------
		public bool Dopisz()
		{
	// DataCzas comes from the database clock and Oper from upr.Login. The Boolean parameters
	// always get size 1, whether or not they are null.
	baza.PolBezW("insert into KPRaportyKolumny(SyRaportu, NrRaportu, LpKolumny, SyKolumny, OpisKolumny, OpisNaglowek, Widoczna, Sumowac, Oper, DataCzas) values (" +
					"@0, @1, @2, @3, @4, @5, @6, @7, @8, GetDate())", 
						(this.syRaportu != null ? (object)this.syRaportu : DBNull.Value), System.Data.DbType.AnsiString, (this.syRaportu != null ? this.syRaportu.Length :1 ), (this.nrRaportu != null ? (object)this.nrRaportu : DBNull.Value), System.Data.DbType.Int16, (this.nrRaportu != null ? 2 :1 ), (this.lpKolumny != null ? (object)this.lpKolumny : DBNull.Value), System.Data.DbType.Int16, (this.lpKolumny != null ? 2 :1 ), (this.syKolumny != null ? (object)this.syKolumny : DBNull.Value), System.Data.DbType.AnsiString, (this.syKolumny != null ? this.syKolumny.Length :1 ), 
						(this.opisKolumny != null ? (object)this.opisKolumny : DBNull.Value), System.Data.DbType.AnsiString, (this.opisKolumny != null ? this.opisKolumny.Length :1 ), (this.opisNaglowek != null ? (object)this.opisNaglowek : DBNull.Value), System.Data.DbType.AnsiString, (this.opisNaglowek != null ? this.opisNaglowek.Length :1 ), (this.widoczna != null ? (object)this.widoczna : DBNull.Value), System.Data.DbType.Boolean, (this.widoczna != null ? 1 :1 ), (this.sumowac != null ? (object)this.sumowac : DBNull.Value), System.Data.DbType.Boolean, (this.sumowac != null ? 1 :1 ), upr.Login, System.Data.DbType.AnsiString, upr.Login.Length );

			// Returns true unconditionally.
			return true;
		}

		//----------------
		// modyfikacja
		//----------------
		public bool Modyfikuj()
		{
	// The same field values feed both SET and WHERE. Changing a key field before calling therefore
	// makes the WHERE look for the new key rather than the stored one.
	baza.PolBezW("update KPRaportyKolumny set SyRaportu=@0, NrRaportu=@1, LpKolumny=@2, SyKolumny=@3, OpisKolumny=@4, OpisNaglowek=@5, Widoczna=@6, Sumowac=@7, Oper=@8, DataCzas=GetDate() where SyRaportu=@9 and NrRaportu=@10 and LpKolumny=@11", 
						(this.syRaportu != null ? (object)this.syRaportu : DBNull.Value), System.Data.DbType.AnsiString, (this.syRaportu != null ? this.syRaportu.Length :1 ), (this.nrRaportu != null ? (object)this.nrRaportu : DBNull.Value), System.Data.DbType.Int16, (this.nrRaportu != null ? 2 :1 ), (this.lpKolumny != null ? (object)this.lpKolumny : DBNull.Value), System.Data.DbType.Int16, (this.lpKolumny != null ? 2 :1 ), (this.syKolumny != null ? (object)this.syKolumny : DBNull.Value), System.Data.DbType.AnsiString, (this.syKolumny != null ? this.syKolumny.Length :1 ), 
						(this.opisKolumny != null ? (object)this.opisKolumny : DBNull.Value), System.Data.DbType.AnsiString, (this.opisKolumny != null ? this.opisKolumny.Length :1 ), (this.opisNaglowek != null ? (object)this.opisNaglowek : DBNull.Value), System.Data.DbType.AnsiString, (this.opisNaglowek != null ? this.opisNaglowek.Length :1 ), (this.widoczna != null ? (object)this.widoczna : DBNull.Value), System.Data.DbType.Boolean, (this.widoczna != null ? 1 :1 ), (this.sumowac != null ? (object)this.sumowac : DBNull.Value), System.Data.DbType.Boolean, (this.sumowac != null ? 1 :1 ), upr.Login, System.Data.DbType.AnsiString, upr.Login.Length,
						(this.syRaportu != null ? (object)this.syRaportu : DBNull.Value), System.Data.DbType.AnsiString, (this.syRaportu != null ? this.syRaportu.Length :1 ), (this.nrRaportu != null ? (object)this.nrRaportu : DBNull.Value), System.Data.DbType.Int16, (this.nrRaportu != null ? 2 :1 ), (this.lpKolumny != null ? (object)this.lpKolumny : DBNull.Value), System.Data.DbType.Int16, (this.lpKolumny != null ? 2 :1 ) );

			return true;
		}

		//--------------
		// usuniecie!
		//--------------
		public bool Usun()
		{
			// Inside one transaction, the row is first rewritten with the current login and time
			// through Modyfikuj, then deleted.
			baza.OtworzPolaczenie();
			// Only when this returns true does this method commit or roll back and close the
			// connection. Otherwise both are left open for the code that opened them.
			bool otwartaTransakcja = baza.OtworzTransakcje();
			oper = upr.Login;
			dataCzas = DateTime.Now;
			try
			{
				// Modyfikuj writes upr.Login and GetDate() itself, so the oper and dataCzas values
				// set above only change the object.
				Modyfikuj();
	baza.PolBezW("delete from KPRaportyKolumny where SyRaportu=@0 and NrRaportu=@1 and LpKolumny=@2 ", 
						(this.syRaportu != null ? (object)this.syRaportu : DBNull.Value), System.Data.DbType.AnsiString, (this.syRaportu != null ? this.syRaportu.Length :1 ), (this.nrRaportu != null ? (object)this.nrRaportu : DBNull.Value), System.Data.DbType.Int16, (this.nrRaportu != null ? 2 :1 ), (this.lpKolumny != null ? (object)this.lpKolumny : DBNull.Value), System.Data.DbType.Int16, (this.lpKolumny != null ? 2 :1 ));

				if (otwartaTransakcja)
				{
					baza.ZamknijTransakcje(true);
					baza.ZamknijPolaczenie();
				}
			}
			catch (Exception ex)
			{
				if (otwartaTransakcja)
				{
					// On any failure the transaction is closed with false, then the exception
					// propagates to the caller.
					baza.ZamknijTransakcje(false);
					baza.ZamknijPolaczenie();
				}
				throw ex;   // przekazac dalej
			}
			return true;
		}

		// ----------------
		// Kopiowanie danych z dataRow do zmiennych wewnetrznych obiektu. 
		// ----------------
		public static KPRaportyKolumny DataRow2KPRaportyKolumny(DataRow /*!*/ dr)
		{
			// Each field is read inside its own try. A missing column or an unparsable value
			// leaves only that field null, so partial rows still map. For example, the four-column
			// result of DajKolumnyDlaWydrukuPlacowego yields objects with just LpKolumny,
			// SyKolumny, OpisKolumny and OpisNaglowek filled.
			try
			{
				KPRaportyKolumny kpRaportyKolumny = new KPRaportyKolumny();

				try { kpRaportyKolumny.syRaportu = dr.IsNull("SyRaportu") ? null : dr["SyRaportu"].ToString(); } catch  {};
				// Numbers round-trip through text: a SmallInt cell 3 becomes "3" and then 3.
				try { kpRaportyKolumny.nrRaportu = dr.IsNull("NrRaportu") ? null : (int?) Int32.Parse(dr["NrRaportu"].ToString()); } catch  {};
				try { kpRaportyKolumny.lpKolumny = dr.IsNull("LpKolumny") ? null : (int?) Int32.Parse(dr["LpKolumny"].ToString()); } catch  {};
				try { kpRaportyKolumny.syKolumny = dr.IsNull("SyKolumny") ? null : dr["SyKolumny"].ToString(); } catch  {};
				try { kpRaportyKolumny.opisKolumny = dr.IsNull("OpisKolumny") ? null : dr["OpisKolumny"].ToString(); } catch  {};
				try { kpRaportyKolumny.opisNaglowek = dr.IsNull("OpisNaglowek") ? null : dr["OpisNaglowek"].ToString(); } catch  {};
				// Boolean.Parse accepts the "True" or "False" that a bool cell's ToString returns.
				try { kpRaportyKolumny.widoczna = dr.IsNull("Widoczna") ? null : (bool?) Boolean.Parse(dr["Widoczna"].ToString()); } catch  {};
				try { kpRaportyKolumny.sumowac = dr.IsNull("Sumowac") ? null : (bool?) Boolean.Parse(dr["Sumowac"].ToString()); } catch  {};
				try { kpRaportyKolumny.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); } catch  {};
				// The value is parsed back from its default ToString text in the current culture,
				// which keeps seconds but drops fractions of a second.
				try { kpRaportyKolumny.dataCzas = dr.IsNull("DataCzas") ? null : (DateTime?) DateTime.Parse(dr["DataCzas"].ToString()); } catch  {};

				return kpRaportyKolumny;
			}
			catch
			{
				return null;
			}
		}

		//----------------
		// szukanie pozycji w DataTable - by PrimaryKey
		public static int SzukajPozWDT(KPRaportyKolumny /*!*/ x, DataTable /*!*/ dt)
		{
			// A null x yields -1, the same as not found.
			if (x == null)
			{
				return -1;
			}
			else
			{
				// szukanie pozycji
				int i = 0;
				// This is a linear scan comparing the text form of the three key columns. A null
				// nrRaportu or lpKolumny prints as "", which matches a DBNull cell. A null
				// syRaportu throws on ToString.
				while (i < dt.Rows.Count 
			&& (dt.Rows[i]["SyRaportu"].ToString()!=x.syRaportu.ToString() || dt.Rows[i]["NrRaportu"].ToString()!=x.nrRaportu.ToString() || dt.Rows[i]["LpKolumny"].ToString()!=x.lpKolumny.ToString())
				   ) i++;
				// Returns the index of the first matching row.
				if (i != dt.Rows.Count)
				{
					return i;
				}
				else
				{
					return -1;
				}
			}
		}

		//----------------
		// szukanie pozycji w DataTable - po kolumnie
		public static KPRaportyKolumny SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable /*!*/ dt)
		{
			// Returns the first row whose named column, as text, equals wartKolumny. An unknown
			// column name or any other error gives null, the same as no match.
			try
			{
				int i = 0;
				while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) i++;
				if (i == dt.Rows.Count)
				{
					return null;
				}
				return DataRow2KPRaportyKolumny(dt.Rows[i]);
			}
			catch
			{
				return null;
			}
		}
		//-----------------------------
		// implementacje IKlasaDziedzinowa
		//-----------------------------
		public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
		{
			// Returns null for any key.
			return null;
        }
		public bool I_SprawdzPoprawnosc(string klucz)
		{
			// Returns false for any key.
			return false;
		}
		public string I_PobierzOpis(string klucz)
		{
			// Returns an empty string for any key.
			return "";
		}
		public string I_DajKlucz()
		{
			// Returns an empty string.
			return "";
		}
	}
}
