/*
 * Maps rows of the XGrSyKth table, keyed by the four columns SyGrKth, SyGrKth2, SySlow and SyKth,
 * to objects and back, and loads sets of those rows into DataSets. Static methods read through the
 * shared baza accessor. Instance methods insert, update and delete the row identified by the
 * object's own key fields, stamping Oper with upr.Login and DataCzas with the server time. SetBaza
 * and SetUprawnienia must run before any data method, since every query uses baza and every write
 * reads upr. Rows fetched as DataTables become objects through DataRow2XGrSyKth, and the
 * SzukajPozWDT helpers search tables already loaded in memory.
 */
using System;
using System.Windows.Forms;
using System.Data;

using Infra.Bezpieczenstwo;
using Infra.Bazy;
using Infra.Narzedzia;
using Infra.Standardy;
using Infra.Edytory;
using Infra.Formy;

namespace Infra.GarmeTor
{
	/// <summary>
	/// Each instance holds one row's values, and the four sy fields together form the key used by
	/// every where clause in this class.
	/// </summary>
	[InitDb()]
	[InitUpr()]
	public class XGrSyKth : IKlasaDziedzinowa
	{
		//odpowiedniki pól tabeli
		public string syGrKth;
		public string syGrKth2;
		public string sySlow;
		public string syKth;
		public string oper;
		/// <summary>
		/// Nullable because the column may hold null; it is filled when reading a row, while writes
		/// take the time from GetDate() on the server instead of this field.
		/// </summary>
		public DateTime? dataCzas;

		//obiekty dostępowe (statyczne)
		static DostepBd baza;
		/// <summary>
		/// Static and shared by every instance, so one login stamps all writes made through this
		/// class.
		/// </summary>
		static Uprawnienia upr;
		public static void SetBaza(DostepBd baza1)
		{
			baza = baza1;
		}
		public static void SetUprawnienia(Uprawnienia upr1)
		{
			upr = upr1;
		}

		//konstruktor inicjujący wszystkie pola obiektu
		public XGrSyKth(string syGrKth, string syGrKth2, string sySlow, string syKth, string oper, DateTime? dataCzas)
		{
			this.syGrKth = syGrKth;
			this.syGrKth2 = syGrKth2;
			this.sySlow = sySlow;
			this.syKth = syKth;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}

		//konstruktor bezargumentowy
		public XGrSyKth() {}

		public static DataSet DajWszystko(DataSet ds)
		{
			// Fills the XGrSyKth table in ds. The primary key set next spans all four key columns,
			// so duplicate or null keys make that assignment throw, and Rows.Find can then locate
			// rows by key. The capitalised names still resolve because DataTable column lookup
			// falls back to case-insensitive matching.
			baza.PolDajDS_DA("select syGrKth, syGrKth2, sySlow, syKth, oper, dataCzas from XGrSyKth", "XGrSyKth", ds);
			// ustawienie klucza
			ds.Tables["XGrSyKth"].PrimaryKey = new DataColumn[] { ds.Tables["XGrSyKth"].Columns["SyGrKth"], ds.Tables["XGrSyKth"].Columns["SyGrKth2"], ds.Tables["XGrSyKth"].Columns["SySlow"], ds.Tables["XGrSyKth"].Columns["SyKth"] };
			return ds;
		}
		
		public static XGrSyKth DajObiekt(string syGrKth, string syGrKth2, string sySlow, string syKth)
		{
			// Each parameter is passed as value, DbType.AnsiString and size; a null key becomes
			// DBNull with size 1, so the size is never zero. For example, syGrKth "AB" gets size
			// 2.
			DataTable dt = baza.PolDajDT_DA("select syGrKth, syGrKth2, sySlow, syKth, oper, dataCzas from XGrSyKth " +
					"where SyGrKth=@0 AND SyGrKth2=@1 AND SySlow=@2 AND SyKth=@3", (object)syGrKth ?? DBNull.Value, DbType.AnsiString, (syGrKth == null ? 1 : syGrKth.Length), (object)syGrKth2 ?? DBNull.Value, DbType.AnsiString, (syGrKth2 == null ? 1 : syGrKth2.Length), (object)sySlow ?? DBNull.Value, DbType.AnsiString, (sySlow == null ? 1 : sySlow.Length), (object)syKth ?? DBNull.Value, DbType.AnsiString, (syKth == null ? 1 : syKth.Length));
			XGrSyKth x = null;
			// Returns null when no row matches; when several rows match, only the first is used.
			if (dt.Rows.Count > 0)
			{
				x = DataRow2XGrSyKth(dt.Rows[0]);
			}
			return x;
		}

		// sprawdza czy istnieje rekord w bazie
		public static bool CzyIstnieje(string syGrKth, string syGrKth2, string sySlow, string syKth)
		{
			int count = baza.PolDajInt("select count(*) from XGrSyKth where SyGrKth=@0 AND SyGrKth2=@1 AND SySlow=@2 AND SyKth=@3", (object)syGrKth ?? DBNull.Value, DbType.AnsiString, (syGrKth == null ? 1 : syGrKth.Length), (object)syGrKth2 ?? DBNull.Value, DbType.AnsiString, (syGrKth2 == null ? 1 : syGrKth2.Length), (object)sySlow ?? DBNull.Value, DbType.AnsiString, (sySlow == null ? 1 : sySlow.Length), (object)syKth ?? DBNull.Value, DbType.AnsiString, (syKth == null ? 1 : syKth.Length));
			// count(*) over the full key, so any matching row makes the result true.
			return count > 0;
		}
		
		//dopisywanie obiektu
		public bool Dopisz()
		{
			//dopisuję rekord
			baza.PolBezW("insert into XGrSyKth(SyGrKth, SyGrKth2, SySlow, SyKth, Oper, DataCzas) values (@0, @1, @2, @3, @4, GetDate())", (object)syGrKth ?? DBNull.Value, DbType.AnsiString, (syGrKth == null ? 1 : syGrKth.Length), (object)syGrKth2 ?? DBNull.Value, DbType.AnsiString, (syGrKth2 == null ? 1 : syGrKth2.Length), (object)sySlow ?? DBNull.Value, DbType.AnsiString, (sySlow == null ? 1 : sySlow.Length), (object)syKth ?? DBNull.Value, DbType.AnsiString, (syKth == null ? 1 : syKth.Length), upr.Login, DbType.AnsiString, (upr.Login.Length));
			// Always returns true. DataCzas comes from the server clock via GetDate() and Oper
			// from upr.Login, not from the object's oper and dataCzas fields.
			return true;
		}

		/// <summary>
		/// The where clause uses the same four values as the set clause, so the key columns keep
		/// their values and only Oper and DataCzas change.
		/// </summary>
		public bool Modyfikuj()
		{
			//aktualizacja rekordu
			baza.PolBezW("update XGrSyKth set SyGrKth=@0, SyGrKth2=@1, SySlow=@2, SyKth=@3, Oper=@4, DataCzas=GetDate() where SyGrKth=@5 and SyGrKth2=@6 and SySlow=@7 and SyKth=@8", (object)syGrKth ?? DBNull.Value, DbType.AnsiString, (syGrKth == null ? 1 : syGrKth.Length), (object)syGrKth2 ?? DBNull.Value, DbType.AnsiString, (syGrKth2 == null ? 1 : syGrKth2.Length), (object)sySlow ?? DBNull.Value, DbType.AnsiString, (sySlow == null ? 1 : sySlow.Length), (object)syKth ?? DBNull.Value, DbType.AnsiString, (syKth == null ? 1 : syKth.Length), upr.Login, DbType.AnsiString, (upr.Login.Length), (object)syGrKth ?? DBNull.Value, DbType.AnsiString, (syGrKth == null ? 1 : syGrKth.Length), (object)syGrKth2 ?? DBNull.Value, DbType.AnsiString, (syGrKth2 == null ? 1 : syGrKth2.Length), (object)sySlow ?? DBNull.Value, DbType.AnsiString, (sySlow == null ? 1 : sySlow.Length), (object)syKth ?? DBNull.Value, DbType.AnsiString, (syKth == null ? 1 : syKth.Length));
			return true;
		}
		public bool Usun()
		{
			baza.OtworzPolaczenie();
			// Commit, rollback and closing happen here only when OtworzTransakcje returned true;
			// otherwise this method closes neither the transaction nor the connection.
			bool czyTr = baza.OtworzTransakcje();
			// These assignments change only the object; Modyfikuj writes upr.Login and GetDate()
			// itself, stamping the row just before the delete within the same transaction.
			oper = upr.Login;
			dataCzas = DateTime.Now;
			try
			{
				//aktualizacja rekordu
				Modyfikuj();
				//usuwam rekord
				baza.PolBezW("delete from XGrSyKth where SyGrKth=@0 and SyGrKth2=@1 and SySlow=@2 and SyKth=@3 ", (object)syGrKth ?? DBNull.Value, DbType.AnsiString, (syGrKth == null ? 1 : syGrKth.Length), (object)syGrKth2 ?? DBNull.Value, DbType.AnsiString, (syGrKth2 == null ? 1 : syGrKth2.Length), (object)sySlow ?? DBNull.Value, DbType.AnsiString, (sySlow == null ? 1 : sySlow.Length), (object)syKth ?? DBNull.Value, DbType.AnsiString, (syKth == null ? 1 : syKth.Length));

				if (czyTr)
				{
					baza.ZamknijTransakcje(true);
					baza.ZamknijPolaczenie();
				}
			}
			catch (Exception ex)
			{
				if (czyTr)
				{
					baza.ZamknijTransakcje(false);
					baza.ZamknijPolaczenie();
				}
				// Rethrown after the rollback so the caller still sees the failure.
				throw ex;
			}
			return true;
		}
		
		//obsługa DataTable
		public static XGrSyKth DataRow2XGrSyKth(DataRow dr)
		{
			try
			{
				XGrSyKth x = new XGrSyKth();
				// Each field is read in its own try, so a missing or unreadable column leaves only
				// that field null. For example, a row without an Oper column still yields an
				// object with its key fields set.
				try { x.syGrKth = (dr.IsNull("SyGrKth") ? null : dr["SyGrKth"].ToString()); }
				catch { }
				try { x.syGrKth2 = (dr.IsNull("SyGrKth2") ? null : dr["SyGrKth2"].ToString()); }
				catch { }
				try { x.sySlow = (dr.IsNull("SySlow") ? null : dr["SySlow"].ToString()); }
				catch { }
				try { x.syKth = (dr.IsNull("SyKth") ? null : dr["SyKth"].ToString()); }
				catch { }
				try { x.oper = (dr.IsNull("Oper") ? null : dr["Oper"].ToString()); }
				catch { }
				// The date round-trips through its string form and is parsed with the current
				// culture; a parse failure leaves dataCzas null.
				try { x.dataCzas = (dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString())); }
				catch { }
				return x;
			}
			catch { return null; }
		}
		
		public static int SzukajPozWDT(XGrSyKth x, DataTable dt)
		{
			if (x != null)
			{
				int poz = 0;
				// Linear scan comparing the four key columns as strings; all four key fields of x
				// must be non-null because each is dereferenced. Returns the first matching index,
				// so a match in the third row gives 2.
				while (poz < dt.Rows.Count && (dt.Rows[poz]["SyGrKth"].ToString() != x.syGrKth.ToString() || dt.Rows[poz]["SyGrKth2"].ToString() != x.syGrKth2.ToString() || dt.Rows[poz]["SySlow"].ToString() != x.sySlow.ToString() || dt.Rows[poz]["SyKth"].ToString() != x.syKth.ToString()))
					poz++;
				if (poz != dt.Rows.Count)
					return poz;
				else
					return -1;
			}
			// A null x gives -1, the same result as not found.
			return -1;
		}
		public static XGrSyKth SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
		{
			try
			{
				int poz = 0;
				// Compares the cell's string form with wartKolumny, where a DBNull cell reads as
				// an empty string. An unknown column name throws, and the catch turns that into
				// null, the same result as no match.
				while (poz < dt.Rows.Count && dt.Rows[poz][nazwaKolumny].ToString() != wartKolumny)
					poz++;
				if (poz == dt.Rows.Count)
					return null;
				return DataRow2XGrSyKth(dt.Rows[poz]);
			}
			catch
			{
				return null;
			}
		}

		/********************************************************************
		* metody, które muszą zostać zaimplementowane, ponieważ dziedziczone
		* z interfejsu IKlasaDziedzinowa
		********************************************************************/
		public IKlasaDziedzinowa I_PobierzObiekt(string klucz) { return null; }
		/// <summary>
		/// These interface members return fixed values and never consult the table.
		/// </summary>
		public bool I_SprawdzPoprawnosc(string klucz) { return false; }
		public string I_PobierzOpis(string klucz) { return ""; }
		public string I_DajKlucz() { return ""; }

		public static DataSet DajWszystkoGrupyKontrahentow(DataSet ds)
		{
			// Joins each group row to XSlKth on SySlow and SyKth. The left join to XSlMiast keeps
			// contractors without a matching town, whose Miejscowosc is then null. Ulica is built
			// from street, a space, the house number, and "/lokal" only when NrLokalu is not
			// empty: Polna, 5, 3 gives "Polna 5/3", while Polna, 5, null gives "Polna 5".
			baza.PolDajDS_DA("select g.syGrKth, g.syGrKth2, g.sySlow, g.syKth, " +
				"k.NaSkrKth as NzSkr, m.NMiasta as Miejscowosc, k.Ulica + ' ' + ISNULL(k.nrdomu, '') + (CASE(ISNULL(k.NrLokalu, '')) WHEN '' THEN '' ELSE ('/' + k.NrLokalu) END) as Ulica, " +
				"k.NIP, k.NaKth1, k.NaKth2, k.NaKth3, k.NaKth4, k.naKth5, k.NaKth6, " +
				"g.oper, g.dataCzas " +
				"from XGrSyKth g, XSlKth k " +
				"LEFT OUTER JOIN XSlMiast m ON k.IdMiejscowosc=m.NrMiasta " +
				"where k.SySlow=g.SySlow and k.SyKth=g.SyKth", "XGrSyKth", ds);
			// ustawienie klucza
			ds.Tables["XGrSyKth"].PrimaryKey = new DataColumn[] { ds.Tables["XGrSyKth"].Columns["SyGrKth"], ds.Tables["XGrSyKth"].Columns["SyGrKth2"], ds.Tables["XGrSyKth"].Columns["SySlow"], ds.Tables["XGrSyKth"].Columns["SyKth"] };
			return ds;
		}

		/// <summary>
		/// Same join restricted to group pSyGrKth, with Ulica taken as stored and no NIP column.
		/// pSyGrKth must not be null because its Length is read.
		/// </summary>
		public static DataSet DajWszystkoGrupyKontrahentow(string pSyGrKth, DataSet ds)
		{
			baza.PolDajDS_DA("select g.syGrKth, g.syGrKth2, g.sySlow, g.syKth, " +
				"k.NaSkrKth as NzSkr, m.NMiasta as Miejscowosc, k.Ulica, " +
				"k.NaKth1, k.NaKth2, k.NaKth3, k.NaKth4, k.naKth5, k.NaKth6, " +
				"g.oper, g.dataCzas from XGrSyKth g, XSlKth k " +
				"LEFT OUTER JOIN XSlMiast m ON k.IdMiejscowosc=m.NrMiasta " +
				"where g.SyGrKth=@0 and k.SySlow=g.SySlow and k.SyKth=g.SyKth", "XGrSyKth", ds, pSyGrKth, DbType.AnsiString, pSyGrKth.Length);
			// ustawienie klucza
			ds.Tables["XGrSyKth"].PrimaryKey = new DataColumn[] { ds.Tables["XGrSyKth"].Columns["SyGrKth"], ds.Tables["XGrSyKth"].Columns["SyGrKth2"], ds.Tables["XGrSyKth"].Columns["SySlow"], ds.Tables["XGrSyKth"].Columns["SyKth"] };
			return ds;
		}

		public static bool CzySaWiersze(string SyGrKth1, string SyGrKth2)
		{
			// Checks only the first two key columns, so any contractor under that group pair
			// counts. Both arguments must be non-null, and unlike the other queries they are sent
			// as DbType.String.
			int ile = baza.PolDajInt("select COUNT(*) from XGrSyKth where SyGrKth=@0 and SyGrKth2=@1", SyGrKth1, DbType.String, SyGrKth1.Length, SyGrKth2, DbType.String, SyGrKth2.Length);
			return ile > 0;
		}
		public static DataSet DajWszystkoSySlowSyKth(DataSet ds, string sySlow, string syKth)
		{
			// Lists every group row for one contractor identified by SySlow and SyKth.
			baza.PolDajDS_DA("select syGrKth, syGrKth2, sySlow, syKth, oper, dataCzas from XGrSyKth " +
				"where SySlow=@0 and SyKth=@1", "XGrSyKth", ds, (object)sySlow ?? DBNull.Value, DbType.AnsiString, (sySlow == null ? 1 : sySlow.Length), (object)syKth ?? DBNull.Value, DbType.AnsiString, (syKth == null ? 1 : syKth.Length));
			// ustawienie klucza
			ds.Tables["XGrSyKth"].PrimaryKey = new DataColumn[] { ds.Tables["XGrSyKth"].Columns["SyGrKth"], ds.Tables["XGrSyKth"].Columns["SyGrKth2"], ds.Tables["XGrSyKth"].Columns["SySlow"], ds.Tables["XGrSyKth"].Columns["SyKth"] };
			return ds;
		}
		public static DataSet DajWszystkoSySlowSyKth(string pSyGrKth, string sySlow, string syKth, DataSet ds)
		{
			// Adds the SyGrKth filter. Arguments are passed as sySlow, syKth, then pSyGrKth to
			// match @0, @1 and @2.
			baza.PolDajDS_DA("select syGrKth, syGrKth2, sySlow, syKth, oper, dataCzas from XGrSyKth " +
				"where SySlow=@0 and SyKth=@1 and SyGrKth=@2", "XGrSyKth", ds, (object)sySlow ?? DBNull.Value, DbType.AnsiString, (sySlow == null ? 1 : sySlow.Length), (object)syKth ?? DBNull.Value, DbType.AnsiString, (syKth == null ? 1 : syKth.Length), pSyGrKth, DbType.AnsiString, (pSyGrKth.Length));
			// ustawienie klucza
			ds.Tables["XGrSyKth"].PrimaryKey = new DataColumn[] { ds.Tables["XGrSyKth"].Columns["SyGrKth"], ds.Tables["XGrSyKth"].Columns["SyGrKth2"], ds.Tables["XGrSyKth"].Columns["SySlow"], ds.Tables["XGrSyKth"].Columns["SyKth"] };
			return ds;
		}
	}
}
