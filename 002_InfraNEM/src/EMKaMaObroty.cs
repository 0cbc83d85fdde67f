/*
 * Reads and writes rows of the EMKaMaObroty table, each identified by the six key values okresO,
 * syMag, syMat, wyrCen, rok and mies, and maps them to and from instances of this class. Every
 * query goes through the static DostepBd set by SetBaza, and the insert and update also read the
 * login from the static Uprawnienia set by SetUprawnienia, so both setters must run before those
 * calls. Read methods either return a DataSet whose table gets a six-column primary key, or build
 * a single object with DataRow2EMKaMaObroty. Usun wraps an update and a delete in one transaction,
 * and the Mod and Metryczka queries add columns computed by dbo functions on the server.
 */
using System;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using Infra;
using Infra.Bazy;
using Infra.Standardy;
using Infra.Bezpieczenstwo;
using Infra.Okresy;

namespace Infra.NEM
{
	/// <summary>
	/// Instances hold one row in plain public fields, while the static members share a single
	/// database access object and a single permissions object across all instances and threads.
	/// </summary>
	[Formy.InitDb()]
	[Formy.InitUpr()]
	public class EMKaMaObroty : IKlasaDziedzinowa
	{
		/// <summary>
		/// The first six fields are the composite key that every lookup, update and delete matches
		/// on. Dopisz and Modyfikuj send the four ilo decimals with the numbers 10 and 3, and the
		/// four war decimals with 10 and 2.
		/// </summary>
		public int? okresO;                                                              // int; bigint(8); NOT NULL; PRI
		public string syMag;                                                             // char; -; NOT NULL; PRI
		public string syMat;                                                             // nvarchar; -; NOT NULL; PRI
		public int?  wyrCen;                                                             // int; bigint(8); NOT NULL; PRI
		public int?  rok;                                                                // int; bigint(8); NOT NULL; PRI
		public int?  mies;                                                               // int; bigint(8); NOT NULL; PRI
		public decimal?  iloPrz;                                                         // decimal; -; NOT NULL; -
		public decimal?  iloPrzDys;                                                      // decimal; -; NOT NULL; -
		public decimal?  iloRoz;                                                         // decimal; -; NOT NULL; -
		public decimal?  iloRozDys;                                                      // decimal; -; NOT NULL; -
		public decimal?  warPrz;                                                         // money; -; NOT NULL; -
		public decimal?  warPrzDys;                                                      // money; -; NOT NULL; -
		public decimal?  warRoz;                                                         // money; -; NOT NULL; -
		public decimal?  warRozDys;                                                      // money; -; NOT NULL; -
		public string oper;                                                              // nchar; -; NOT NULL; -
		public DateTime? dataCzas;                                                       // datetime; -; NOT NULL; -

		// ***********************************************************
		static private DostepBd baza;
		/// <summary>
		/// Only its Login is read, in Dopisz, Modyfikuj and Usun, so it must be set before any
		/// write.
		/// </summary>
		static private Uprawnienia upr;

		/// <summary>
		/// Replaces the connection used by every static and instance method of this class,
		/// including calls already made from other places, because the field is static.
		/// </summary>
		static public void SetBaza(DostepBd baza1)
		{
			baza = baza1;
		}

		/// <summary>
		/// Like SetBaza, this affects every instance, and the login read at write time is whatever
		/// was set last.
		/// </summary>
		static public void SetUprawnienia(Uprawnienia upr1)
		{
			upr = upr1;
		}

		/// <summary>
		/// Copies the values as given without checking them. A null key part later becomes DBNull
		/// in the SQL, and because column = NULL matches nothing, such an object cannot be found or
		/// updated.
		/// </summary>
		public EMKaMaObroty(int? okresO, string syMag, string syMat, int? wyrCen, int? rok, int? mies, decimal? iloPrz, decimal? iloPrzDys, decimal? iloRoz, decimal? iloRozDys, decimal? warPrz, decimal? warPrzDys, decimal? warRoz, decimal? warRozDys, string oper, DateTime? dataCzas)
		{
			this.okresO=okresO;
			this.syMag=syMag;
			this.syMat=syMat;
			this.wyrCen=wyrCen;
			this.rok=rok;
			this.mies=mies;
			this.iloPrz=iloPrz;
			this.iloPrzDys=iloPrzDys;
			this.iloRoz=iloRoz;
			this.iloRozDys=iloRozDys;
			this.warPrz=warPrz;
			this.warPrzDys=warPrzDys;
			this.warRoz=warRoz;
			this.warRozDys=warRozDys;
			this.oper=oper;
			this.dataCzas=dataCzas;
		}

		/// <summary>
		/// Used by DataRow2EMKaMaObroty, which fills the fields one by one afterwards.
		/// </summary>
		public EMKaMaObroty()
		{
		}
	
		/// <summary>
		/// Loads the whole table into the table named EMKaMaObroty inside ds and returns the same
		/// DataSet. Callers can then use Rows.Find with the six key values in the order okresO,
		/// syMag, syMat, wyrCen, rok, mies.
		/// </summary>
		static public DataSet DajWszystko(DataSet ds)
		{
			// Uwaga: Algorytm bezpieczny, gdyż nie zawiera znaków podstawienia
			baza.PolDajDS_DA("select okresO, syMag, syMat, wyrCen, rok, mies, iloPrz, iloPrzDys, iloRoz, iloRozDys, warPrz, warPrzDys, warRoz, warRozDys, oper, dataCzas from EMKaMaObroty", "EMKaMaObroty", ds);
			// The capitalised names still resolve to the lowercase columns of the select, because
			// DataColumnCollection falls back to a case-insensitive match. Setting the key fails
			// if the loaded rows hold duplicate key combinations.
			ds.Tables["EMKaMaObroty"].PrimaryKey = new DataColumn[] {ds.Tables["EMKaMaObroty"].Columns["OkresO"],ds.Tables["EMKaMaObroty"].Columns["SyMag"],ds.Tables["EMKaMaObroty"].Columns["SyMat"],ds.Tables["EMKaMaObroty"].Columns["WyrCen"],ds.Tables["EMKaMaObroty"].Columns["Rok"],ds.Tables["EMKaMaObroty"].Columns["Mies"]};
			return ds;
		}

		static public EMKaMaObroty DajObiekt(int? okresO, string syMag, string syMat, int? wyrCen, int? rok, int? mies)
		{
			DostepBd bd = baza;
			string sqlSel = "select okresO, syMag, syMat, wyrCen, rok, mies, iloPrz, iloPrzDys, iloRoz, iloRozDys, warPrz, warPrzDys, warRoz, warRozDys, oper, dataCzas from EMKaMaObroty where OkresO=@0 AND SyMag=@1 AND SyMat=@2 AND WyrCen=@3 AND Rok=@4 AND Mies=@5";
			// Parameters are passed as a flat array of triples (value, DbType, size) that map in
			// order to @0, @1 and so on. A null becomes DBNull with size 1, a string uses its
			// length as the size, and an int uses 2. For example, syMag "M1" gives ("M1",
			// AnsiString, 2).
			DataTable dt = bd.PolDajDT_DA(sqlSel, new object[] { (object)okresO ?? DBNull.Value,DbType.Int16,(!okresO.HasValue ? 1 : 2),(object)syMag ?? DBNull.Value,DbType.AnsiString,(syMag==null ? 1 : syMag.Length),(object)syMat ?? DBNull.Value,DbType.AnsiString,(syMat==null ? 1 : syMat.Length),(object)wyrCen ?? DBNull.Value,DbType.Int16,(!wyrCen.HasValue ? 1 : 2),(object)rok ?? DBNull.Value,DbType.Int16,(!rok.HasValue ? 1 : 2),(object)mies ?? DBNull.Value,DbType.Int16,(!mies.HasValue ? 1 : 2)});
			EMKaMaObroty x = null;
			// Only the first row is used. When nothing matches, the method returns null rather
			// than throwing.
			if (dt.Rows.Count>0) x = DataRow2EMKaMaObroty(dt.Rows[0]);
			return x;
		}

		static public bool CzyIstnieje(int? okresO, string syMag, string syMat, int? wyrCen, int? rok, int? mies)
		{
			DostepBd bd = baza;
			string sqlSel = "select count(*) from EMKaMaObroty where OkresO=@0 AND SyMag=@1 AND SyMat=@2 AND WyrCen=@3 AND Rok=@4 AND Mies=@5";
			// Returns true when count(*) is at least 1. With a null key part the comparison to
			// NULL matches no rows, so the result is false.
			return (bd.PolDajInt(sqlSel, new object[] { (object)okresO ?? DBNull.Value,DbType.Int16,(!okresO.HasValue ? 1 : 2),(object)syMag ?? DBNull.Value,DbType.AnsiString,(syMag==null ? 1 : syMag.Length),(object)syMat ?? DBNull.Value,DbType.AnsiString,(syMat==null ? 1 : syMat.Length),(object)wyrCen ?? DBNull.Value,DbType.Int16,(!wyrCen.HasValue ? 1 : 2),(object)rok ?? DBNull.Value,DbType.Int16,(!rok.HasValue ? 1 : 2),(object)mies ?? DBNull.Value,DbType.Int16,(!mies.HasValue ? 1 : 2)})>0);
		}

		public bool Dopisz()
		{
			DostepBd bd = baza;
			// DataCzas is filled on the server by GetDate(), so the dataCzas field is never sent.
			// Oper takes the current login as @14, not the oper field.
			string sqlIns = "insert into EMKaMaObroty(OkresO, SyMag, SyMat, WyrCen, Rok, Mies, IloPrz, IloPrzDys, IloRoz, IloRozDys, WarPrz, WarPrzDys, WarRoz, WarRozDys, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, GetDate())";
			// The first 18 entries are the six key triples. The eight decimals follow, each
			// wrapped with its 10,3 or 10,2 pair and size 5, and the last triple is the login with
			// its length as the size.
			bd.PolBezW(sqlIns, new object[] { (object)okresO ?? DBNull.Value,DbType.Int16,(!okresO.HasValue ? 1 : 2),(object)syMag ?? DBNull.Value,DbType.AnsiString,(syMag==null ? 1 : syMag.Length),(object)syMat ?? DBNull.Value,DbType.AnsiString,(syMat==null ? 1 : syMat.Length),(object)wyrCen ?? DBNull.Value,DbType.Int16,(!wyrCen.HasValue ? 1 : 2),(object)rok ?? DBNull.Value,DbType.Int16,(!rok.HasValue ? 1 : 2),(object)mies ?? DBNull.Value,DbType.Int16,(!mies.HasValue ? 1 : 2),new Paczka((object)iloPrz ?? DBNull.Value,10,3),DbType.Decimal,5,new Paczka((object)iloPrzDys ?? DBNull.Value,10,3),DbType.Decimal,5,new Paczka((object)iloRoz ?? DBNull.Value,10,3),DbType.Decimal,5,new Paczka((object)iloRozDys ?? DBNull.Value,10,3),DbType.Decimal,5,new Paczka((object)warPrz ?? DBNull.Value,10,2),DbType.Decimal,5,new Paczka((object)warPrzDys ?? DBNull.Value,10,2),DbType.Decimal,5,new Paczka((object)warRoz ?? DBNull.Value,10,2),DbType.Decimal,5,new Paczka((object)warRozDys ?? DBNull.Value,10,2),DbType.Decimal,5,upr.Login,DbType.AnsiString,upr.Login.Length });
			// The result is always true once PolBezW returns, so callers learn nothing beyond the
			// absence of an exception.
			return true;
		}

		public bool Modyfikuj()
		{
			DostepBd bd = baza;
			// Assigns all sixteen columns, key columns included, and matches on the same key
			// values in @15 to @20. The key therefore stays the same, and a changed key field
			// simply matches a different row or none.
			string sqlUpd = "update EMKaMaObroty set OkresO=@0, SyMag=@1, SyMat=@2, WyrCen=@3, Rok=@4, Mies=@5, IloPrz=@6, IloPrzDys=@7, IloRoz=@8, IloRozDys=@9, WarPrz=@10, WarPrzDys=@11, WarRoz=@12, WarRozDys=@13, Oper=@14, DataCzas=GetDate() where OkresO=@15 and SyMag=@16 and SyMat=@17 and WyrCen=@18 and Rok=@19 and Mies=@20";
			// The first 45 entries repeat the Dopisz layout for @0 to @14, and the last six
			// triples repeat the key for the WHERE clause.
			bd.PolBezW(sqlUpd, new object[] { (object)okresO ?? DBNull.Value,DbType.Int16,(!okresO.HasValue ? 1 : 2),(object)syMag ?? DBNull.Value,DbType.AnsiString,(syMag==null ? 1 : syMag.Length),(object)syMat ?? DBNull.Value,DbType.AnsiString,(syMat==null ? 1 : syMat.Length),(object)wyrCen ?? DBNull.Value,DbType.Int16,(!wyrCen.HasValue ? 1 : 2),(object)rok ?? DBNull.Value,DbType.Int16,(!rok.HasValue ? 1 : 2),(object)mies ?? DBNull.Value,DbType.Int16,(!mies.HasValue ? 1 : 2),new Paczka((object)iloPrz ?? DBNull.Value,10,3),DbType.Decimal,5,new Paczka((object)iloPrzDys ?? DBNull.Value,10,3),DbType.Decimal,5,new Paczka((object)iloRoz ?? DBNull.Value,10,3),DbType.Decimal,5,new Paczka((object)iloRozDys ?? DBNull.Value,10,3),DbType.Decimal,5,new Paczka((object)warPrz ?? DBNull.Value,10,2),DbType.Decimal,5,new Paczka((object)warPrzDys ?? DBNull.Value,10,2),DbType.Decimal,5,new Paczka((object)warRoz ?? DBNull.Value,10,2),DbType.Decimal,5,new Paczka((object)warRozDys ?? DBNull.Value,10,2),DbType.Decimal,5,upr.Login,DbType.AnsiString,upr.Login.Length,(object)okresO ?? DBNull.Value,DbType.Int16,(!okresO.HasValue ? 1 : 2),(object)syMag ?? DBNull.Value,DbType.AnsiString,(syMag==null ? 1 : syMag.Length),(object)syMat ?? DBNull.Value,DbType.AnsiString,(syMat==null ? 1 : syMat.Length),(object)wyrCen ?? DBNull.Value,DbType.Int16,(!wyrCen.HasValue ? 1 : 2),(object)rok ?? DBNull.Value,DbType.Int16,(!rok.HasValue ? 1 : 2),(object)mies ?? DBNull.Value,DbType.Int16,(!mies.HasValue ? 1 : 2) });
			// Also returns true when no row matched the key, because the affected row count is not
			// checked.
			return true;
		}

		public bool Usun()
		{
			// The connection is opened before the transaction so that the update and the delete
			// run on it together.
			baza.OtworzPolaczenie();
			// The code reads op as meaning this call started the transaction, so it commits, rolls
			// back and closes only when op is true and otherwise leaves that to whoever opened it.
			bool op = baza.OtworzTransakcje();
			// These assignments change only the in-memory object. The database values come from
			// the login and GetDate() inside Modyfikuj.
			oper = upr.Login;
			dataCzas = DateTime.Now;

			try {
				// The row is first rewritten with the current field values, the current login and
				// the server time, and then deleted in the same transaction. If the delete fails,
				// the update is rolled back with it.
				Modyfikuj();
				DostepBd bd = baza;
				string sqlDel = "delete from EMKaMaObroty where OkresO=@0 and SyMag=@1 and SyMat=@2 and WyrCen=@3 and Rok=@4 and Mies=@5 ";
				bd.PolBezW(sqlDel, new object[] { (object)okresO ?? DBNull.Value,DbType.Int16,(!okresO.HasValue ? 1 : 2),(object)syMag ?? DBNull.Value,DbType.AnsiString,(syMag==null ? 1 : syMag.Length),(object)syMat ?? DBNull.Value,DbType.AnsiString,(syMat==null ? 1 : syMat.Length),(object)wyrCen ?? DBNull.Value,DbType.Int16,(!wyrCen.HasValue ? 1 : 2),(object)rok ?? DBNull.Value,DbType.Int16,(!rok.HasValue ? 1 : 2),(object)mies ?? DBNull.Value,DbType.Int16,(!mies.HasValue ? 1 : 2) });
				// Commits and closes only the transaction and connection that this call opened.
				if (op) {
					baza.ZamknijTransakcje(true);
					baza.ZamknijPolaczenie();
				}
			} catch(Exception e) {
				// On any failure, a transaction this call started is rolled back and its
				// connection closed before the exception is rethrown to the caller.
				if (op) {
					baza.ZamknijTransakcje(false);
					baza.ZamknijPolaczenie();
				}
				throw e;
			}

			return true;
		}

		/// <summary>
		/// Builds an object from any row that has columns with these names, whether it comes from a
		/// full select, a join or a DataTable filled elsewhere. Values are converted through
		/// ToString and then parsed.
		/// </summary>
		static public EMKaMaObroty DataRow2EMKaMaObroty(DataRow dr)
		{
			try {
				EMKaMaObroty x = new EMKaMaObroty();
				// Each field has its own try, so a missing column or a value that cannot be parsed
				// leaves just that field null and the rest are still filled. For example, a table
				// without DataCzas gives an object whose dataCzas is null.
				try { x.okresO = dr.IsNull("OkresO") ? (int?)null : int.Parse(dr["OkresO"].ToString()); } catch { }
				try { x.syMag = dr.IsNull("SyMag") ? null : dr["SyMag"].ToString(); } catch { }
				try { x.syMat = dr.IsNull("SyMat") ? null : dr["SyMat"].ToString(); } catch { }
				try { x.wyrCen = dr.IsNull("WyrCen") ? (int?)null : int.Parse(dr["WyrCen"].ToString()); } catch { }
				try { x.rok = dr.IsNull("Rok") ? (int?)null : int.Parse(dr["Rok"].ToString()); } catch { }
				try { x.mies = dr.IsNull("Mies") ? (int?)null : int.Parse(dr["Mies"].ToString()); } catch { }
				try { x.iloPrz = dr.IsNull("IloPrz") ? (decimal?)null : decimal.Parse(dr["IloPrz"].ToString()); } catch { }
				try { x.iloPrzDys = dr.IsNull("IloPrzDys") ? (decimal?)null : decimal.Parse(dr["IloPrzDys"].ToString()); } catch { }
				try { x.iloRoz = dr.IsNull("IloRoz") ? (decimal?)null : decimal.Parse(dr["IloRoz"].ToString()); } catch { }
				try { x.iloRozDys = dr.IsNull("IloRozDys") ? (decimal?)null : decimal.Parse(dr["IloRozDys"].ToString()); } catch { }
				try { x.warPrz = dr.IsNull("WarPrz") ? (decimal?)null : decimal.Parse(dr["WarPrz"].ToString()); } catch { }
				try { x.warPrzDys = dr.IsNull("WarPrzDys") ? (decimal?)null : decimal.Parse(dr["WarPrzDys"].ToString()); } catch { }
				try { x.warRoz = dr.IsNull("WarRoz") ? (decimal?)null : decimal.Parse(dr["WarRoz"].ToString()); } catch { }
				try { x.warRozDys = dr.IsNull("WarRozDys") ? (decimal?)null : decimal.Parse(dr["WarRozDys"].ToString()); } catch { }
				try { x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); } catch { }
				// DateTime.Parse and decimal.Parse read the ToString output using the current
				// culture, so both run under the same culture settings.
				try { x.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString()); } catch { }
				return x;
			} catch {
				// This outer catch only handles failures outside the per-field blocks, because
				// each field swallows its own exceptions.
				return null;
			}
		}

		/// <summary>
		/// Does a linear search for the row whose six key columns equal the key of x, comparing the
		/// string forms of both sides. It returns the row index, or -1 when there is no match.
		/// </summary>
		static public int SzukajPozWDT(EMKaMaObroty x, DataTable dt)
		{
			// A null object is reported the same way as an object with no matching row.
			if (x == null) return -1;
			// A null syMag or syMat becomes "", and a null int? also prints as "". A DBNull cell
			// prints "" too, so a null key field matches a DBNull cell. For example, okresO null
			// matches a row whose OkresO is DBNull.
			int i = 0;
			while (i<dt.Rows.Count && (dt.Rows[i]["OkresO"].ToString() != x.okresO.ToString() || dt.Rows[i]["SyMag"].ToString() != (x.syMag ?? "") || dt.Rows[i]["SyMat"].ToString() != (x.syMat ?? "") || dt.Rows[i]["WyrCen"].ToString() != x.wyrCen.ToString() || dt.Rows[i]["Rok"].ToString() != x.rok.ToString() || dt.Rows[i]["Mies"].ToString() != x.mies.ToString())) i++;
			// When the loop ran past the last row, no row matched.
			if (i != dt.Rows.Count) return i;
			return -1;
		}

		/// <summary>
		/// Returns the first row whose named column, as a string, equals wartKolumny, converted to
		/// an object. It returns null when no row matches, when the column does not exist or when
		/// the conversion throws.
		/// </summary>
		static public EMKaMaObroty SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
		{
			try {
				int i = 0;
				while (i<dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) i++;
				// Reaching Count means the scan found no row.
				if (i == dt.Rows.Count) return null;
				return DataRow2EMKaMaObroty(dt.Rows[i]);
			} catch {
				return null;
			}
		}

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
        /// Like CzyIstnieje, but it matches only the first four key parts, so it is true when at
        /// least one rok/mies row exists for that combination of okresO, syMag, syMat and wyrCen.
        /// The ints cannot be null here, so they are always sent with size 2.
        /// </summary>
        public static bool CzyIstniejeKaMa(int okresO, string syMag, string syMat, int wyrCen)
        {
            DostepBd bd = baza;
            string sqlSel = "select count(*) from EMKaMaObroty where OkresO=@0 AND SyMag=@1 AND SyMat=@2 AND WyrCen=@3";
            return (bd.PolDajInt(sqlSel, new object[] { okresO, DbType.Int16, 2, (object)syMag ?? DBNull.Value, DbType.AnsiString, (syMag == null ? 1 : syMag.Length), (object)syMat ?? DBNull.Value, DbType.AnsiString, (syMat == null ? 1 : syMat.Length), wyrCen, DbType.Int16, 2 }) > 0);
        }

        /// <summary>
        /// Loads every row of one okresO, joined with EMKAIM on syMat and okresO and with EMKaMa on
        /// the four-part key, plus columns computed by dbo functions, ordered by the full key.
        /// </summary>
        public static DataSet DajWszystkoOkresOMod(DataSet ds, int okresO)
        {
            // Both joins are inner joins, so rows with no match in EMKAIM or EMKaMa are left out.
            // The function columns are evaluated on the server for each row, which makes the cost
            // grow with the number of rows in the okresO.
            baza.PolDajDS_DA("select KO.okresO, KO.syMag, KO.syMat, KO.wyrCen, KO.rok, KO.mies, KO.iloPrz, KO.iloPrzDys, KO.iloRoz, KO.iloRozDys, KO.warPrz, KO.warPrzDys, KO.warRoz, KO.warRozDys, KO.oper, KO.dataCzas, \r\n                                dbo.EMIloscStanNaBOMM(KO.okresO, KO.syMag, KO.syMat, KO.wyrCen, KO.mies, KO.rok) as IloscStanNaBOMM,\r\n                                dbo.EMIloscPrzychodMM(KO.iloPrz, KO.iloPrzDys) as IloscPrzychodMM,\r\n                                dbo.EMIloscRozchodMM(KO.iloRoz, KO.iloRozDys) as IloscRozchodMM,\r\n                                dbo.EMIloscStanNaBZMM(KO.okresO, KO.syMag, KO.syMat, KO.wyrCen, KO.mies, KO.rok) as IloscStanNaBZMM,\r\n                                dbo.EMWartoscStanNaBOMM(KO.okresO, KO.syMag, KO.syMat, KO.wyrCen, KO.mies, KO.rok) as WartoscStanNaBOMM,\r\n                                dbo.EMWartoscPrzychodMM(KO.warPrz, KO.warPrzDys) as WartoscPrzychodMM,\r\n                                dbo.EMWartoscRozchodMM(KO.warRoz, KO.warRozDys) as WartoscRozchodMM,\r\n                                dbo.EMWartoscStanNaBZMM(KO.okresO, KO.syMag, KO.syMat, KO.wyrCen, KO.mies, KO.rok) as WartoscStanNaBZMM,\r\n                                K.naMat,\r\n                                dbo.EMCenaEwASM(KO.okresO, KO.syMag, KO.syMat, KO.wyrCen, KO.mies, KO.rok) as CenaEwASM,\r\n                                K.jeMiW,\r\n                                KM.blokada,\r\n                                K.SyRoAs,\r\n                                K.SyGrAsort,\r\n                                K.SyGrAsort,\r\n                                K.SyTypAs,\r\n                                K.syJeMi,\r\n                                K.opisAs as OpisAs,\r\n                                KM.dataOtw,\r\n                                KM.operOtw,\r\n                                K.dataCzas AS DataCzasKaim,\r\n                                K.oper AS operKaim,\r\n                                KM.opis255\r\n                            from EMKaMaObroty KO JOIN EMKAIM K ON KO.syMat = K.syMat AND KO.okresO = K.okresO\r\n                                                 JOIN EMKaMa KM ON KO.okresO = KM.okresO AND KO.syMag = KM.syMag AND KO.syMat = KM.syMat AND KO.wyrCen = KM.wyrCen\r\n                            where KO.okresO = @0\r\n                            order by KO.okresO, KO.syMag, KO.syMat, KO.wyrCen, KO.rok, KO.mies", "EMKaMaObroty", ds, new object[] { okresO, DbType.Int16, 2 });
            // The key uses only the six EMKaMaObroty columns, so Rows.Find on the result still
            // works as in DajWszystko, even though the extra joined columns are present.
            ds.Tables["EMKaMaObroty"].PrimaryKey = new DataColumn[] { ds.Tables["EMKaMaObroty"].Columns["OkresO"], ds.Tables["EMKaMaObroty"].Columns["SyMag"], ds.Tables["EMKaMaObroty"].Columns["SyMat"], ds.Tables["EMKaMaObroty"].Columns["WyrCen"], ds.Tables["EMKaMaObroty"].Columns["Rok"], ds.Tables["EMKaMaObroty"].Columns["Mies"] };
            return ds;
        }

        /// <summary>
        /// Does the same as DajWszystkoOkresOMod but for one four-part key, so the rows differ only
        /// in rok and mies and come ordered by them.
        /// </summary>
        public static DataSet DajWszystkoKaMaMod(DataSet ds, int okresO, string syMag, string syMat, int wyrCen)
        {
            DostepBd bd = baza;
            // The column list differs from the okresO variant: it selects K.opis rather than
            // K.opisAs, and KM.opis255 is absent. Code that reads this result must use those
            // names.
            bd.PolDajDS_DA("select KO.okresO, KO.syMag, KO.syMat, KO.wyrCen, KO.rok, KO.mies, KO.iloPrz, KO.iloPrzDys, KO.iloRoz, KO.iloRozDys, KO.warPrz, KO.warPrzDys, KO.warRoz, KO.warRozDys, KO.oper, KO.dataCzas, \r\n                                dbo.EMIloscStanNaBOMM(KO.okresO, KO.syMag, KO.syMat, KO.wyrCen, KO.mies, KO.rok) as IloscStanNaBOMM,\r\n                                dbo.EMIloscPrzychodMM(KO.iloPrz, KO.iloPrzDys) as IloscPrzychodMM,\r\n                                dbo.EMIloscRozchodMM(KO.iloRoz, KO.iloRozDys) as IloscRozchodMM,\r\n                                dbo.EMIloscStanNaBZMM(KO.okresO, KO.syMag, KO.syMat, KO.wyrCen, KO.mies, KO.rok) as IloscStanNaBZMM,\r\n                                dbo.EMWartoscStanNaBOMM(KO.okresO, KO.syMag, KO.syMat, KO.wyrCen, KO.mies, KO.rok) as WartoscStanNaBOMM,\r\n                                dbo.EMWartoscPrzychodMM(KO.warPrz, KO.warPrzDys) as WartoscPrzychodMM,\r\n                                dbo.EMWartoscRozchodMM(KO.warRoz, KO.warRozDys) as WartoscRozchodMM,\r\n                                dbo.EMWartoscStanNaBZMM(KO.okresO, KO.syMag, KO.syMat, KO.wyrCen, KO.mies, KO.rok) as WartoscStanNaBZMM,\r\n                                K.naMat,\r\n                                dbo.EMCenaEwASM(KO.okresO, KO.syMag, KO.syMat, KO.wyrCen, KO.mies, KO.rok) as CenaEwASM,\r\n                                K.jeMiW,\r\n                                KM.blokada,\r\n                                K.SyRoAs,\r\n                                K.SyGrAsort,\r\n                                K.SyGrAsort,\r\n                                K.SyTypAs,\r\n                                K.syJeMi,\r\n                                K.opis,\r\n                                KM.dataOtw,\r\n                                KM.operOtw,\r\n                                K.dataCzas AS DataCzasKaim,\r\n                                K.oper AS operKaim\r\n                            from EMKaMaObroty KO JOIN EMKAIM K ON KO.syMat = K.syMat AND KO.okresO = K.okresO\r\n                                                 JOIN EMKaMa KM ON KO.okresO = KM.okresO AND KO.syMag = KM.syMag AND KO.syMat = KM.syMat AND KO.wyrCen = KM.wyrCen\r\n                            where KO.okresO = @0 AND KO.syMag = @1 AND KO.syMat = @2 AND KO.wyrCen = @3\r\n                            order by KO.rok, KO.mies", "EMKaMaObroty", ds, new object[] { okresO, DbType.Int16, 2, (object)syMag ?? DBNull.Value, DbType.AnsiString, (syMag == null ? 1 : syMag.Length), (object)syMat ?? DBNull.Value, DbType.AnsiString, (syMat == null ? 1 : syMat.Length), wyrCen, DbType.Int16, 2 });
            ds.Tables["EMKaMaObroty"].PrimaryKey = new DataColumn[] { ds.Tables["EMKaMaObroty"].Columns["OkresO"], ds.Tables["EMKaMaObroty"].Columns["SyMag"], ds.Tables["EMKaMaObroty"].Columns["SyMat"], ds.Tables["EMKaMaObroty"].Columns["WyrCen"], ds.Tables["EMKaMaObroty"].Columns["Rok"], ds.Tables["EMKaMaObroty"].Columns["Mies"] };
            return ds;
        }

        /// <summary>
        /// Returns, for one four-part key, the monthly quantity and value columns computed by the
        /// dbo functions, and adds unit prices as value divided by quantity for receipts, issues
        /// and the closing state.
        /// </summary>
        public static DataSet DajDaneKaMaMetryczka(DataSet ds, int okresO, string syMag, string syMat, int wyrCen)
        {
            DostepBd bd = baza;
            // Each CASE returns 0 whenever the quantity function returns 0, which avoids division
            // by zero. For example, a value of 250.00 over a quantity of 10.000 gives 25, while a
            // quantity of 0 gives 0 whatever the value is.
            bd.PolDajDS_DA("select okresO, \r\n                                      syMag, \r\n                                      syMat, \r\n                                      wyrCen, \r\n                                      rok, \r\n                                      mies,\r\n                                      dbo.EMIloscStanNaBOMM(okresO, syMag, syMat, wyrCen, mies, rok) as IloscStanNaBOMM,\r\n                                      dbo.EMIloscPrzychodMM(iloPrz, iloPrzDys) as IloscPrzychodMM,\r\n                                      dbo.EMIloscRozchodMM(iloRoz, iloRozDys) as IloscRozchodMM,\r\n                                      dbo.EMIloscStanNaBZMM(okresO, syMag, syMat, wyrCen, mies, rok) as IloscStanNaBZMM,\r\n                                      dbo.EMWartoscStanNaBOMM(okresO, syMag, syMat, wyrCen, mies, rok) as WartoscStanNaBOMM,\r\n                                      dbo.EMWartoscPrzychodMM(warPrz, warPrzDys) as WartoscPrzychodMM,\r\n                                      dbo.EMWartoscRozchodMM(warRoz, warRozDys) as WartoscRozchodMM,\r\n                                      dbo.EMWartoscStanNaBZMM(okresO, syMag, syMat, wyrCen, mies, rok) as WartoscStanNaBZMM,\r\n                                      dbo.EMCenaEwASM(okresO, syMag, syMat, wyrCen, mies, rok) as CenaEwASM,\r\n                                      CASE WHEN dbo.EMIloscPrzychodMM(iloPrz, iloPrzDys) <> 0 THEN dbo.EMWartoscPrzychodMM(warPrz, warPrzDys) / dbo.EMIloscPrzychodMM(iloPrz, iloPrzDys) ELSE 0 END AS CenaPrzychodMM,\r\n                                      CASE WHEN dbo.EMIloscRozchodMM(iloRoz, iloRozDys) <> 0 THEN dbo.EMWartoscRozchodMM(warRoz, warRozDys) / dbo.EMIloscRozchodMM(iloRoz, iloRozDys) ELSE 0 END AS CenaRozchodMM,\r\n                                      CASE WHEN dbo.EMIloscStanNaBZMM(okresO, syMag, syMat, wyrCen, mies, rok) <> 0 THEN dbo.EMWartoscStanNaBZMM(okresO, syMag, syMat, wyrCen, mies, rok) / dbo.EMIloscStanNaBZMM(okresO, syMag, syMat, wyrCen, mies, rok) ELSE 0 END AS CenaStanBZMM\r\n                            from EMKaMaObroty\r\n                            where okresO = @0 AND syMag = @1 AND syMat = @2 AND wyrCen = @3\r\n                            order by rok, mies", "EMKaMaObroty", ds, new object[] { okresO, DbType.Int16, 2, (object)syMag ?? DBNull.Value, DbType.AnsiString, (syMag == null ? 1 : syMag.Length), (object)syMat ?? DBNull.Value, DbType.AnsiString, (syMat == null ? 1 : syMat.Length), wyrCen, DbType.Int16, 2 });
            // Although the select has no joins, the primary key is still set the same way, so
            // callers can treat all the loaders alike.
            ds.Tables["EMKaMaObroty"].PrimaryKey = new DataColumn[] { ds.Tables["EMKaMaObroty"].Columns["OkresO"], ds.Tables["EMKaMaObroty"].Columns["SyMag"], ds.Tables["EMKaMaObroty"].Columns["SyMat"], ds.Tables["EMKaMaObroty"].Columns["WyrCen"], ds.Tables["EMKaMaObroty"].Columns["Rok"], ds.Tables["EMKaMaObroty"].Columns["Mies"] };
            return ds;
        }

        /// <summary>
        /// Returns true when at least one month row of the four-part key has a nonzero result from
        /// any of the eight quantity or value functions. It returns false when rows exist but every
        /// one of them evaluates to zero, or when no rows exist.
        /// </summary>
        public static bool CzyWykazujeObroty(int okresO, string syMag, string syMat, int wyrCen)
        {
            DostepBd bd = baza;
            // The OR conditions are checked row by row on the server, and count(*) only tells
            // whether any row qualified.
            string sqlSel = "select count(*) from EMKaMaObroty\r\n                                where okresO = @0 AND syMag = @1 AND syMat = @2 AND wyrCen = @3 AND\r\n                                     (\r\n                                        dbo.EMIloscStanNaBOMM(okresO, syMag, syMat, wyrCen, mies, rok) <> 0 OR\r\n                                        dbo.EMIloscPrzychodMM(iloPrz, iloPrzDys) <> 0 OR\r\n                                        dbo.EMIloscRozchodMM(iloRoz, iloRozDys) <> 0 OR\r\n                                        dbo.EMIloscStanNaBZMM(okresO, syMag, syMat, wyrCen, mies, rok) <> 0 OR\r\n                                        dbo.EMWartoscStanNaBOMM(okresO, syMag, syMat, wyrCen, mies, rok) <> 0 OR\r\n                                        dbo.EMWartoscPrzychodMM(warPrz, warPrzDys) <> 0 OR\r\n                                        dbo.EMWartoscRozchodMM(warRoz, warRozDys) <> 0 OR\r\n                                        dbo.EMWartoscStanNaBZMM(okresO, syMag, syMat, wyrCen, mies, rok) <> 0\r\n                                     )";
            return (bd.PolDajInt(sqlSel, new object[] { okresO, DbType.Int16, 2, (object)syMag ?? DBNull.Value, DbType.AnsiString, (syMag == null ? 1 : syMag.Length), (object)syMat ?? DBNull.Value, DbType.AnsiString, (syMat == null ? 1 : syMat.Length), wyrCen, DbType.Int16, 2 }) > 0);
        }
	}
}
