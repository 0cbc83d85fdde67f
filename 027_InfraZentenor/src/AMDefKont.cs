/*
 * Maps rows of the AMDefKont table to objects and runs all of its SQL through one static database
 * accessor that every instance shares. A record is identified by five columns (Rok, Mies, KRST,
 * NrInw, NrKol). Instance methods insert, update or delete the row that matches the object's
 * current key. Static methods read one row, fill DataSets, or delete ranges chosen by year and
 * month. Because every query goes through the static baza, SetBaza must run before any data
 * method; rows that have been read come back as objects through DataRow2AMDefKont.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Standardy;
using Infra.Bezpieczenstwo;
using Infra.Formy;

namespace Infra.Zentenor
{
	/// <summary>
	/// Record for one AMDefKont row. Parameters are passed to baza as flat arrays of triples:
	/// value, DbType, size. A null field is sent as DBNull.Value with size 1, an int with size 4
	/// and a string with its own length.
	/// </summary>
	[InitDb]
	[InitUpr]
	public class AMDefKont : IKlasaDziedzinowa
	{
		/// <summary>
		/// The first five fields (rok, mies, kRST, nrInw, nrKol) form the key that the lookup,
		/// update and delete methods match on; the remaining fields are plain data.
		/// </summary>
		public int? rok;
		public int? mies;
		public int? kRST;
		public string nrInw;
		public int? nrKol;
		public string mPKSKUP;
		public string mPKNSKUP;
		public decimal? udzialProcent;
		public int? rokS;
		public string grNum;
		public int? nrDok;
		/// <summary>
		/// Shared by every instance and every static method; it stays null until SetBaza is called,
		/// so call SetBaza at startup before any query.
		/// </summary>
		public static DostepBd baza;
		private static Uprawnienia upr;

		public static void SetBaza(DostepBd baza1)
		{
			baza = baza1;
		}

		public static void SetUprawnienia(Uprawnienia upr1)
		{
			upr = upr1;
		}

		public AMDefKont(
				int? rok,
				int? mies,
				int? kRST,
				string nrInw,
				int? nrKol,
				string mPKSKUP,
				string mPKNSKUP,
				decimal? udzialProcent,
				int? rokS,
				string grNum,
				int? nrDok)
		{
			this.rok = rok;
			this.mies = mies;
			this.kRST = kRST;
			this.nrInw = nrInw;
			this.nrKol = nrKol;
			this.mPKSKUP = mPKSKUP;
			this.mPKNSKUP = mPKNSKUP;
			this.udzialProcent = udzialProcent;
			this.rokS = rokS;
			this.grNum = grNum;
			this.nrDok = nrDok;
		}
		public AMDefKont()
		{
		}
		/// <summary>
		/// Loads every row into the "AMDefKont" table of ds, then makes the five key columns the
		/// table's primary key so that rows can be found with Rows.Find. The query selects
		/// lower-case names such as "rok", and the key lookups use "Rok"; DataColumnCollection
		/// accepts this because its name lookup falls back to a case-insensitive match.
		/// </summary>
		public static DataSet DajWszystko(DataSet ds)
		{
			baza.PolDajDS_DA("select rok, mies, kRST, nrInw, nrKol, mPKSKUP, mPKNSKUP, udzialProcent, rokS, grNum, nrDok from AMDefKont", "AMDefKont", ds);
			ds.Tables["AMDefKont"].PrimaryKey = new DataColumn[] { ds.Tables["AMDefKont"].Columns["Rok"], ds.Tables["AMDefKont"].Columns["Mies"], ds.Tables["AMDefKont"].Columns["KRST"], ds.Tables["AMDefKont"].Columns["NrInw"], ds.Tables["AMDefKont"].Columns["NrKol"] };
			return ds;
		}

		/// <summary>
		/// Returns the first row that matches the full key, converted by DataRow2AMDefKont, or null
		/// when the query returns no rows.
		/// </summary>
		public static AMDefKont DajObiekt(int? rok, int? mies, int? kRST, string nrInw, int? nrKol)
		{
			DataTable DTGWynik = baza.PolDajDT_DA("select rok, mies, kRST, nrInw, nrKol, mPKSKUP, mPKNSKUP, udzialProcent, rokS, grNum, nrDok from AMDefKont where Rok=@0 AND Mies=@1 AND KRST=@2 AND NrInw=@3 AND NrKol=@4"
			   , new object[] { ( rok == null ? (object) DBNull.Value : (object) rok ), System.Data.DbType.Int32, (rok == null ? 1 : 4)
				   , ( mies == null ? (object) DBNull.Value : (object) mies ), System.Data.DbType.Int32, (mies == null ? 1 : 4)
				   , ( kRST == null ? (object) DBNull.Value : (object) kRST ), System.Data.DbType.Int32, (kRST == null ? 1 : 4)
				   , ( nrInw == null ? (object) DBNull.Value : (object) nrInw ), System.Data.DbType.AnsiString, (nrInw == null ? 1 : nrInw.Length)
				   , ( nrKol == null ? (object) DBNull.Value : (object) nrKol ), System.Data.DbType.Int32, (nrKol == null ? 1 : 4) });
			AMDefKont Obiekt = null;
			if (DTGWynik.Rows.Count > 0) Obiekt = DataRow2AMDefKont(DTGWynik.Rows[0]);
			return Obiekt;
		}

		/// <summary>
		/// True when the count of rows with this key is above zero; a duplicated key still returns
		/// true.
		/// </summary>
		public static bool CzyIstnieje(int? rok, int? mies, int? kRST, string nrInw, int? nrKol)
		{
			return baza.PolDajInt("select count(*) from AMDefKont where Rok=@0 AND Mies=@1 AND KRST=@2 AND NrInw=@3 AND NrKol=@4"
			   , new object[] { ( rok == null ? (object) DBNull.Value : (object) rok ), System.Data.DbType.Int32, (rok == null ? 1 : 4)
				   , ( mies == null ? (object) DBNull.Value : (object) mies ), System.Data.DbType.Int32, (mies == null ? 1 : 4)
				   , ( kRST == null ? (object) DBNull.Value : (object) kRST ), System.Data.DbType.Int32, (kRST == null ? 1 : 4)
				   , ( nrInw == null ? (object) DBNull.Value : (object) nrInw ), System.Data.DbType.AnsiString, (nrInw == null ? 1 : nrInw.Length)
				   , ( nrKol == null ? (object) DBNull.Value : (object) nrKol ), System.Data.DbType.Int32, (nrKol == null ? 1 : 4) }) > 0;
		}

		/// <summary>
		/// The decimal share is wrapped in a Paczka together with the numbers 5 and 2 and sent with
		/// size 5; every other field uses the usual value, DbType and size triple. The method
		/// returns true whenever PolBezW returns.
		/// </summary>
		public bool Dopisz()
		{
			baza.PolBezW("insert into AMDefKont(Rok, Mies, KRST, NrInw, NrKol, MPKSKUP, MPKNSKUP, UdzialProcent, RokS, GrNum, NrDok) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10)"
				, new object[] { ( rok == null ? (object) DBNull.Value : (object) rok ), System.Data.DbType.Int32, (rok == null ? 1 : 4), ( mies == null ? (object) DBNull.Value : (object) mies ), System.Data.DbType.Int32, (mies == null ? 1 : 4), ( kRST == null ? (object) DBNull.Value : (object) kRST ), System.Data.DbType.Int32, (kRST == null ? 1 : 4), ( nrInw == null ? (object) DBNull.Value : (object) nrInw ), System.Data.DbType.AnsiString, (nrInw == null ? 1 : nrInw.Length), ( nrKol == null ? (object) DBNull.Value : (object) nrKol ), System.Data.DbType.Int32, (nrKol == null ? 1 : 4), ( mPKSKUP == null ? (object) DBNull.Value : (object) mPKSKUP ), System.Data.DbType.AnsiString, (mPKSKUP == null ? 1 : mPKSKUP.Length), ( mPKNSKUP == null ? (object) DBNull.Value : (object) mPKNSKUP ), System.Data.DbType.AnsiString, (mPKNSKUP == null ? 1 : mPKNSKUP.Length), new Paczka((udzialProcent == null ? (object) DBNull.Value : (object) udzialProcent), 5, 2), System.Data.DbType.Decimal, 5, ( rokS == null ? (object) DBNull.Value : (object) rokS ), System.Data.DbType.Int32, (rokS == null ? 1 : 4), ( grNum == null ? (object) DBNull.Value : (object) grNum ), System.Data.DbType.AnsiString, (grNum == null ? 1 : grNum.Length), ( nrDok == null ? (object) DBNull.Value : (object) nrDok ), System.Data.DbType.Int32, (nrDok == null ? 1 : 4) });
			return true;
		}
		public bool Modyfikuj()
		{
			baza.PolBezW("update AMDefKont set Rok=@0, Mies=@1, KRST=@2, NrInw=@3, NrKol=@4"
				+ ", MPKSKUP=@5, MPKNSKUP=@6, UdzialProcent=@7, RokS=@8, GrNum=@9, NrDok=@10"
				+ " where Rok=@11 and Mies=@12 and KRST=@13 and NrInw=@14 and NrKol=@15"
				, new object[] { ( rok == null ? (object) DBNull.Value : (object) rok ), System.Data.DbType.Int32, (rok == null ? 1 : 4), ( mies == null ? (object) DBNull.Value : (object) mies ), System.Data.DbType.Int32, (mies == null ? 1 : 4), ( kRST == null ? (object) DBNull.Value : (object) kRST ), System.Data.DbType.Int32, (kRST == null ? 1 : 4), ( nrInw == null ? (object) DBNull.Value : (object) nrInw ), System.Data.DbType.AnsiString, (nrInw == null ? 1 : nrInw.Length), ( nrKol == null ? (object) DBNull.Value : (object) nrKol ), System.Data.DbType.Int32, (nrKol == null ? 1 : 4)
					, ( mPKSKUP == null ? (object) DBNull.Value : (object) mPKSKUP ), System.Data.DbType.AnsiString, (mPKSKUP == null ? 1 : mPKSKUP.Length), ( mPKNSKUP == null ? (object) DBNull.Value : (object) mPKNSKUP ), System.Data.DbType.AnsiString, (mPKNSKUP == null ? 1 : mPKNSKUP.Length), new Paczka((udzialProcent == null ? (object) DBNull.Value : (object) udzialProcent), 5, 2), System.Data.DbType.Decimal, 5, ( rokS == null ? (object) DBNull.Value : (object) rokS ), System.Data.DbType.Int32, (rokS == null ? 1 : 4), ( grNum == null ? (object) DBNull.Value : (object) grNum ), System.Data.DbType.AnsiString, (grNum == null ? 1 : grNum.Length), ( nrDok == null ? (object) DBNull.Value : (object) nrDok ), System.Data.DbType.Int32, (nrDok == null ? 1 : 4)						, ( rok == null ? (object) DBNull.Value : (object) rok ), System.Data.DbType.Int32, (rok == null ? 1 : 4), ( mies == null ? (object) DBNull.Value : (object) mies ), System.Data.DbType.Int32, (mies == null ? 1 : 4), ( kRST == null ? (object) DBNull.Value : (object) kRST ), System.Data.DbType.Int32, (kRST == null ? 1 : 4), ( nrInw == null ? (object) DBNull.Value : (object) nrInw ), System.Data.DbType.AnsiString, (nrInw == null ? 1 : nrInw.Length), ( nrKol == null ? (object) DBNull.Value : (object) nrKol ), System.Data.DbType.Int32, (nrKol == null ? 1 : 4)						});
			return true;
		}
		/// <summary>
		/// Runs the update and then the delete inside one transaction. If OtworzTransakcje reports
		/// that this call opened the transaction, the method commits and closes the connection on
		/// success, or rolls back and closes on failure. Otherwise it leaves both to the caller
		/// that owns the outer transaction. The exception is always thrown again.
		/// </summary>
		public bool Usun()
		{
			baza.OtworzPolaczenie();
			bool czyOtworzylismyTransakcje = baza.OtworzTransakcje();
			try
			{
				this.Modyfikuj();
				baza.PolBezW("delete from AMDefKont where Rok=@0 and Mies=@1 and KRST=@2 and NrInw=@3 and NrKol=@4 "
					, new object[] { ( rok == null ? (object) DBNull.Value : (object) rok ), System.Data.DbType.Int32, (rok == null ? 1 : 4), ( mies == null ? (object) DBNull.Value : (object) mies ), System.Data.DbType.Int32, (mies == null ? 1 : 4), ( kRST == null ? (object) DBNull.Value : (object) kRST ), System.Data.DbType.Int32, (kRST == null ? 1 : 4), ( nrInw == null ? (object) DBNull.Value : (object) nrInw ), System.Data.DbType.AnsiString, (nrInw == null ? 1 : nrInw.Length), ( nrKol == null ? (object) DBNull.Value : (object) nrKol ), System.Data.DbType.Int32, (nrKol == null ? 1 : 4) });
				if (czyOtworzylismyTransakcje)
				{
					baza.ZamknijTransakcje(true);
					baza.ZamknijPolaczenie();
				}
			}
			catch (Exception ex)
			{
				if (czyOtworzylismyTransakcje)
				{
					baza.ZamknijTransakcje(false);
					baza.ZamknijPolaczenie();
				}
				throw ex;
			}
			return true;
		}

		/// <summary>
		/// Builds an object from a DataRow field by field. Each field has its own try/catch, so a
		/// missing column or a value that cannot be parsed leaves only that field null while the
		/// others are still filled. Numbers pass through ToString and Parse, and both use the
		/// current culture.
		/// </summary>
		public static AMDefKont DataRow2AMDefKont(DataRow dr)
		{
			try
			{
				AMDefKont Obiekt = new AMDefKont();
				int? nNull = null;
				try { Obiekt.rok = (!dr.IsNull("Rok")) ? new int?(int.Parse(dr["Rok"].ToString())) : nNull; }
				catch { };
				try { Obiekt.mies = (!dr.IsNull("Mies")) ? new int?(int.Parse(dr["Mies"].ToString())) : nNull; }
				catch { };
				try { Obiekt.kRST = (!dr.IsNull("KRST")) ? new int?(int.Parse(dr["KRST"].ToString())) : nNull; }
				catch { };
				try { Obiekt.nrInw = (dr.IsNull("NrInw")) ? null : dr["NrInw"].ToString(); }
				catch { };
				try { Obiekt.nrKol = (!dr.IsNull("NrKol")) ? new int?(int.Parse(dr["NrKol"].ToString())) : nNull; }
				catch { };
				try { Obiekt.mPKSKUP = (dr.IsNull("MPKSKUP")) ? null : dr["MPKSKUP"].ToString(); }
				catch { };
				try { Obiekt.mPKNSKUP = (dr.IsNull("MPKNSKUP")) ? null : dr["MPKNSKUP"].ToString(); }
				catch { };
				try { Obiekt.udzialProcent = (!dr.IsNull("UdzialProcent")) ? new decimal?(decimal.Parse(dr["UdzialProcent"].ToString())) : null; }
				catch { };
				try { Obiekt.rokS = (!dr.IsNull("RokS")) ? new int?(int.Parse(dr["RokS"].ToString())) : nNull; }
				catch { };
				try { Obiekt.grNum = (dr.IsNull("GrNum")) ? null : dr["GrNum"].ToString(); }
				catch { };
				try { Obiekt.nrDok = (!dr.IsNull("NrDok")) ? new int?(int.Parse(dr["NrDok"].ToString())) : nNull; }
				catch { };
				return Obiekt;
			}
			catch { return null; }
		}

		/// <summary>
		/// Linear search of dt for the row whose five key cells equal x's key, compared as strings.
		/// A null int? prints as "" and so does a DBNull cell, so a null key part matches an empty
		/// cell; nrInw is coalesced to "" for the same reason. For example, x.rok = 7 matches a
		/// cell whose text is "7". The method returns the row index, or -1 when nothing matches or
		/// x is null.
		/// </summary>
		public static int SzukajPozWDT(AMDefKont x, System.Data.DataTable dt)
		{
			if (x != null)
			{
				int nrWiersza;
				for (nrWiersza = 0; nrWiersza < dt.Rows.Count; nrWiersza++)
				{
					if (dt.Rows[nrWiersza]["Rok"].ToString() != x.rok.ToString()) continue;
					if (dt.Rows[nrWiersza]["Mies"].ToString() != x.mies.ToString()) continue;
					if (dt.Rows[nrWiersza]["KRST"].ToString() != x.kRST.ToString()) continue;
					if (dt.Rows[nrWiersza]["NrInw"].ToString() != (x.nrInw ?? "")) continue;
					if (dt.Rows[nrWiersza]["NrKol"].ToString() != x.nrKol.ToString()) continue;
					break;
				}
				if (nrWiersza != dt.Rows.Count)
				{
					return (nrWiersza);
				}
				return (-1);
			}
			return (-1);
		}

		/// <summary>
		/// Returns the first row whose named column, as a string, equals wartKolumny, converted to
		/// an object. It returns null when no row matches, and also when the column does not exist,
		/// because that exception is caught.
		/// </summary>
		public static AMDefKont SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
		{
			try
			{
				int nrWiersza;
				for (nrWiersza = 0; nrWiersza < dt.Rows.Count; nrWiersza++)
				{
					if (dt.Rows[nrWiersza][nazwaKolumny].ToString() == wartKolumny) break;
				}
				if (nrWiersza == dt.Rows.Count)
				{
					return null;
				}
				return DataRow2AMDefKont(dt.Rows[nrWiersza]);
			}
			catch { return null; }
		}

		/// <summary>
		/// These four interface members return fixed values (null, false, "" and "") and do not use
		/// klucz.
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

		/// <summary>
		/// pNrInw must not be null, because its Length is read when the parameter is built. Rows
		/// come back ordered by month and then column number.
		/// </summary>
		public static void DajWszystkoRokKRSTNrInw(int rok, int pKRST, string pNrInw, DataSet ds)
		{
			string SQL
				= @"SELECT	*
FROM	AMDefKont
WHERE	Rok = @0 and KRST=@1 and NrInw=@2 order by mies, nrKol";
			baza.PolDajDS_DA(SQL, "AMDefKont", ds, rok, DbType.Int32, 4, pKRST, DbType.Int32, 4, pNrInw, DbType.String, pNrInw.Length);
		}

		/// <summary>
		/// Because AND binds tighter than OR, the filter reads (Rok = R) or (Rok = R+1 and Mies =
		/// 1). For R = 5 it returns every row of year 5 plus month 1 of year 6, all for one KRST
		/// and NrInw.
		/// </summary>
		public static void DajWszystkoRokKRSTNrInwNastRok(int rok, int pKRST, string pNrInw, DataSet ds)
		{
			string SQL
				= @"SELECT	*
FROM	AMDefKont
WHERE	(Rok = @0 or Rok = @1 and Mies=1) and KRST=@2 and NrInw=@3 order by rok, mies, nrKol";
			baza.PolDajDS_DA(SQL, "AMDefKont", ds, rok, DbType.Int32, 4, (rok + 1), DbType.Int32, 4, pKRST, DbType.Int32, 4, pNrInw, DbType.String, pNrInw.Length);
		}

		/// <summary>
		/// Filter: year rok from month miesOd onward, plus month 1 of the next year. For example,
		/// miesOd = 10 returns months 10, 11 and 12 of rok and month 1 of rok+1, ordered by year,
		/// month and column number.
		/// </summary>
		public static void DajWszystkoRokMiesOdKRSTNrInwNastRok(int rok, int miesOd, int pKRST, string pNrInw, DataSet ds)
		{
			string SQL
				= @"SELECT	*
FROM	AMDefKont
WHERE	(Rok = @0 and Mies>=@1 or Rok = @2 and Mies=1) and KRST=@3 and NrInw=@4 order by rok, mies, nrKol";
			baza.PolDajDS_DA(SQL, "AMDefKont", ds, rok, DbType.Int32, 4, miesOd, DbType.Int32, 4, (rok + 1), DbType.Int32, 4, pKRST, DbType.Int32, 4, pNrInw, DbType.String, pNrInw.Length);
		}


		/// <summary>
		/// Fills the rows into dt's own DataSet under dt's TableName, so dt must belong to a
		/// DataSet for the rows to end up in it.
		/// </summary>
		public static void DajWszystkoRokMiesiac(int rok, int miesiac, DataTable dt)
		{
			string SQL
				= @"SELECT	*
FROM	AMDefKont
WHERE	Rok = @0	
	AND	Mies = @1";
			baza.PolDajDS_DA(SQL, dt.TableName, dt.DataSet, rok, DbType.Int32, 4, miesiac, DbType.Int32, 4);
		}

		/// <summary>
		/// Same target as DajWszystkoRokMiesiac, narrowed to one KRST and NrInw; nrInw must be
		/// non-null for its Length.
		/// </summary>
		public static void DajWszystkoRokMiesiacKRSTNrInw(int rok, int miesiac, int krst, string nrInw, DataTable dt)
		{
			string SQL
				= @"SELECT	*
FROM	AMDefKont
WHERE	Rok = @0	
	AND	Mies = @1
    AND KRST = @2
    AND NrInw = @3";
			baza.PolDajDS_DA(SQL, dt.TableName, dt.DataSet, rok, DbType.Int32, 4, miesiac, DbType.Int32, 4, krst, DbType.Int32, 4, nrInw, DbType.AnsiString, nrInw.Length);
		}

		/// <summary>
		/// Deletes every NrKol row of one month for one KRST and NrInw.
		/// </summary>
		public static void UsunDlaRokMiesiacKrStNrInw(int rok, int miesiac, int krst, string nrInw)
		{
			string SQL
				= @"DELETE FROM	AMDefKont
WHERE	Rok = @0
	AND	Mies = @1
	AND	KRST = @2
	AND	NrInw = @3";
			baza.PolBezW(SQL, rok, DbType.Int32, 4, miesiac, DbType.Int32, 4, krst, DbType.Int32, 4, nrInw, DbType.AnsiString, nrInw.Length);
		}

		/// <summary>
		/// Uses the same month range as DajWszystkoRokMiesOdKRSTNrInwNastRok (mies onward in rok,
		/// plus month 1 of rok+1) but removes only the rows with column number pNrKol.
		/// </summary>
		public static void UsunDlaRokMiesOdKRSTNrInwNrKol(int rok, int mies, int pKRST, string pNrInw, int pNrKol)
		{
			string SQL
				= @"DELETE FROM	AMDefKont
WHERE	(Rok = @0 and Mies>=@1 or Rok = @2 and Mies=1) and KRST=@3 and NrInw=@4 and NrKol=@5";
			baza.PolBezW(SQL, rok, DbType.Int32, 4, mies, DbType.Int32, 4, (rok + 1), DbType.Int32, 4, pKRST, DbType.Int32, 4, pNrInw, DbType.String, pNrInw.Length, pNrKol, DbType.Int32, 32);
		}

		/// <summary>
		/// Deletes the whole range that DajWszystkoRokMiesOdKRSTNrInwNastRok reads, for every
		/// column number.
		/// </summary>
		public static void UsunDlaRokMiesOdKRSTNrInwNastRok(int rok, int mies, int pKRST, string pNrInw)
		{
			string SQL
				= @"DELETE FROM	AMDefKont
WHERE	(Rok = @0 and Mies>=@1 or Rok = @2 and Mies=1) and KRST=@3 and NrInw=@4";
			baza.PolBezW(SQL, rok, DbType.Int32, 4, mies, DbType.Int32, 4, (rok + 1), DbType.Int32, 4, pKRST, DbType.Int32, 4, pNrInw, DbType.String, pNrInw.Length);
		}

		/// <summary>
		/// Loads one month of rows for one KRST and NrInw, ordered by NrKol, then sets the same
		/// five-column primary key as DajWszystko. Once that key is set, ds's table rejects a
		/// second row with the same five values.
		/// </summary>
		public static DataSet DajWszystkoRokMiesKRSTNrInw(int rok, int miesiac, int KRST, string NrInw, DataSet ds)
		{
			baza.PolDajDS_DA("select * from AMDefKont where Rok =@0 AND Mies =@1 AND KRST =@2 AND NrInw =@3 order by NrKol", "AMDefKont", ds
				, new object[] { rok, System.Data.DbType.Int32, 32, miesiac, System.Data.DbType.Int32, 32
					, KRST, System.Data.DbType.Int32, 32, NrInw, System.Data.DbType.String, NrInw.Length});
			ds.Tables["AMDefKont"].PrimaryKey = new DataColumn[] { ds.Tables["AMDefKont"].Columns["Rok"], ds.Tables["AMDefKont"].Columns["Mies"], ds.Tables["AMDefKont"].Columns["KRST"], ds.Tables["AMDefKont"].Columns["NrInw"], ds.Tables["AMDefKont"].Columns["NrKol"] };
			return ds;
		}

	}
}
