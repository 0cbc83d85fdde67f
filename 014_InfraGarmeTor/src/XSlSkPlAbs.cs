/*
 * Maps rows of the XSlSkPlAbs table to objects and back, through a static DostepBd set by SetBaza
 * and an Uprawnienia set by SetUprawnienia. Both setters must run before any data method, because
 * every query goes through baza and every write reads upr.Login. Readers either fill a DataSet
 * table keyed on KodSkl or build one object from a row with DataRow2XSlSkPlAbs. Dopisz, Update and
 * Usun write back, stamping the operator from the login and the time from the server clock.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Standardy;
using Infra.Bezpieczenstwo;
using Infra.Formy;

namespace Infra.GarmeTor
{
    [InitDb]
	[InitUpr]
	public class XSlSkPlAbs : IKlasaDziedzinowa
	{
		/// <summary>
		/// Key of the entry: it is matched in the WHERE of every single-row query and becomes the
		/// primary key of the filled DataTable.
		/// </summary>
		public string kodSkl;
		public String zLAKodyChoroby;
		/// <summary>
		/// Sent as a one-character fixed-length value; reading takes the first character of the
		/// column text.
		/// </summary>
		public char? zLAPokrewienstwo;
		/// <summary>
		/// Inclusive age bounds used by the age lookups below: bounds 0 and 18 match age 18 but not
		/// 19. Both are written as Int16.
		/// </summary>
		public int? przyslugujeOdWieku;
		public int? przyslugujeDoWieku;
		public String jakiOkresZasilkowy;
		/// <summary>
		/// On insert and update the database gets upr.Login and GetDate() for Oper and DataCzas,
		/// not these two fields; they are filled only when reading a row.
		/// </summary>
		public String oper;
		public DateTime? dataCzas;
		/// <summary>
		/// Static, so one connection object and one permission set serve every instance.
		/// </summary>
		private static DostepBd baza;
		private static Uprawnienia upr;
		public static void SetBaza(DostepBd baza1)
		{
			baza = baza1;
		}
		public static void SetUprawnienia(Uprawnienia upr1)
		{
			upr = upr1;
		}
		public XSlSkPlAbs(string kodSkl, String zLAKodyChoroby, char? zLAPokrewienstwo, int? przyslugujeOdWieku, int? przyslugujeDoWieku, String jakiOkresZasilkowy, String oper, DateTime? dataCzas)
		{
			this.kodSkl = kodSkl;
			this.zLAKodyChoroby = zLAKodyChoroby;
			this.zLAPokrewienstwo = zLAPokrewienstwo;
			this.przyslugujeOdWieku = przyslugujeOdWieku;
			this.przyslugujeDoWieku = przyslugujeDoWieku;
			this.jakiOkresZasilkowy = jakiOkresZasilkowy;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}
		public XSlSkPlAbs()
		{
		}
		/// <summary>
		/// Loads all rows into the table named XSlSkPlAbs in ds, then sets KodSkl as its primary
		/// key so Rows.Find by code works; duplicate or null codes make setting the key throw.
		/// </summary>
		public static DataSet GetAll (DataSet ds)
		{
			baza.PolDajDS_DA("select kodSkl, zLAKodyChoroby, zLAPokrewienstwo, przyslugujeOdWieku, przyslugujeDoWieku, jakiOkresZasilkowy, oper, dataCzas from XSlSkPlAbs", "XSlSkPlAbs", ds);
			ds.Tables["XSlSkPlAbs"].PrimaryKey = new DataColumn[] { ds.Tables["XSlSkPlAbs"].Columns["KodSkl"] };
			return ds;
		}
		public static XSlSkPlAbs DajObiekt(string kodSkl)
		{
			// Parameters go as triples of value, DbType and size: null becomes DBNull with size 1,
			// otherwise the size is the string length, so "AB" gives size 2.
			DataTable dt = baza.PolDajDT_DA("select kodSkl, zLAKodyChoroby, zLAPokrewienstwo, przyslugujeOdWieku, przyslugujeDoWieku, jakiOkresZasilkowy, oper, dataCzas from XSlSkPlAbs where KodSkl=@0", (object)kodSkl ?? DBNull.Value, DbType.AnsiString, kodSkl == null ? 1 : kodSkl.Length);
			XSlSkPlAbs x = null;
			// No matching row gives null; with several rows the first one wins.
			if (dt.Rows.Count > 0)
			x = DataRow2XSlSkPlAbs(dt.Rows[0]);
			return x;
		}
		public static bool CzyIstnieje(string kodSkl)
		{
			return baza.PolDajInt("select count(*) from XSlSkPlAbs where KodSkl=@0", (object)kodSkl ?? DBNull.Value, DbType.AnsiString, kodSkl == null ? 1 : kodSkl.Length) > 0;
		}
		public bool Dopisz()
		{
			// Returns true whatever the number of rows affected; Int16 values are sized 2 bytes.
			baza.PolBezW("insert into XSlSkPlAbs(KodSkl, ZLAKodyChoroby, ZLAPokrewienstwo, PrzyslugujeOdWieku, PrzyslugujeDoWieku, JakiOkresZasilkowy, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, GetDate())", (object)kodSkl ?? DBNull.Value, DbType.AnsiString, kodSkl == null ? 1 : kodSkl.Length, (object)zLAKodyChoroby ?? DBNull.Value, DbType.AnsiString, zLAKodyChoroby == null ? 1 : zLAKodyChoroby.Length, zLAPokrewienstwo == null ? DBNull.Value : (object)zLAPokrewienstwo, DbType.StringFixedLength, zLAPokrewienstwo == null ? 1 : 1, przyslugujeOdWieku == null ? DBNull.Value : (object)przyslugujeOdWieku, DbType.Int16, przyslugujeOdWieku == null ? 1 : 2, przyslugujeDoWieku == null ? DBNull.Value : (object)przyslugujeDoWieku, DbType.Int16, przyslugujeDoWieku == null ? 1 : 2, (object)jakiOkresZasilkowy ?? DBNull.Value, DbType.AnsiString, jakiOkresZasilkowy == null ? 1 : jakiOkresZasilkowy.Length, upr.Login, DbType.AnsiString, upr.Login.Length);
			return true;
		}
		public bool Update()
		{
			// The WHERE key (@7) is the same kodSkl written to KodSkl, so this call never
			// changes an entry's key; to re-key an entry, delete it and insert it again.
			baza.PolBezW("update XSlSkPlAbs set KodSkl=@0, ZLAKodyChoroby=@1, ZLAPokrewienstwo=@2, PrzyslugujeOdWieku=@3, PrzyslugujeDoWieku=@4, JakiOkresZasilkowy=@5, Oper=@6, DataCzas=GetDate() where KodSkl=@7", (object)kodSkl ?? DBNull.Value, DbType.AnsiString, kodSkl == null ? 1 : kodSkl.Length, (object)zLAKodyChoroby ?? DBNull.Value, DbType.AnsiString, zLAKodyChoroby == null ? 1 : zLAKodyChoroby.Length, zLAPokrewienstwo == null ? DBNull.Value : (object)zLAPokrewienstwo, DbType.StringFixedLength, zLAPokrewienstwo == null ? 1 : 1, przyslugujeOdWieku == null ? DBNull.Value : (object)przyslugujeOdWieku, DbType.Int16, przyslugujeOdWieku == null ? 1 : 2, przyslugujeDoWieku == null ? DBNull.Value : (object)przyslugujeDoWieku, DbType.Int16, przyslugujeDoWieku == null ? 1 : 2, (object)jakiOkresZasilkowy ?? DBNull.Value, DbType.AnsiString, jakiOkresZasilkowy == null ? 1 : jakiOkresZasilkowy.Length, upr.Login, DbType.AnsiString, upr.Login.Length, (object)kodSkl ?? DBNull.Value, DbType.AnsiString, kodSkl == null ? 1 : kodSkl.Length);
			return true;
		}
		public bool Usun()
		{
			baza.OtworzPolaczenie();
			// Commit or rollback and closing happen only when t is true; when it is false this
			// method leaves the transaction and connection open.
			bool t = baza.OtworzTransakcje();

			oper = upr.Login;
			dataCzas = DateTime.Now;
			try
			{
				// Update runs inside the same transaction before the delete, so the row is stamped
				// with the current login and server time just before it is removed.
				this.Update();

				baza.PolBezW("delete from XSlSkPlAbs where KodSkl=@0 ", (object)kodSkl ?? DBNull.Value, DbType.AnsiString, kodSkl == null ? 1 : kodSkl.Length);

				if (t)
				{
					baza.ZamknijTransakcje(true);
					baza.ZamknijPolaczenie();
				}
			}
			catch (Exception e)
			{
				if (t)
				{
					// On failure the transaction is rolled back and the exception is rethrown, so
					// callers never get false from this method.
					baza.ZamknijTransakcje(false);
					baza.ZamknijPolaczenie();
				}
				throw e;
			}
			return true;
		}
		public static XSlSkPlAbs DataRow2XSlSkPlAbs(DataRow dr)
		{
			// Each column is read in its own try, so a missing or malformed column leaves that
			// field null and the rest still fill.
			try
			{
				XSlSkPlAbs x = new XSlSkPlAbs();
				try
				{
					x.kodSkl = dr.IsNull("KodSkl") ? null : dr["KodSkl"].ToString();
				}
				catch { }
				try
				{
					x.zLAKodyChoroby = dr.IsNull("ZLAKodyChoroby") ? null : dr["ZLAKodyChoroby"].ToString();
				}
				catch { }
				try
				{
					// An empty string has no first character; the exception is swallowed and the
					// field stays null.
					x.zLAPokrewienstwo = dr.IsNull("ZLAPokrewienstwo") ? (char?)null : dr["ZLAPokrewienstwo"].ToString()[0];
				}
				catch { }
				try
				{
					// Goes through text and int.Parse, so a non-numeric value leaves the field
					// null.
					x.przyslugujeOdWieku = dr.IsNull("PrzyslugujeOdWieku") ? (int?)null : int.Parse(dr["PrzyslugujeOdWieku"].ToString());
				}
				catch { }
				try
				{
					x.przyslugujeDoWieku = dr.IsNull("PrzyslugujeDoWieku") ? (int?)null : int.Parse(dr["PrzyslugujeDoWieku"].ToString());
				}
				catch { }
				try
				{
					x.jakiOkresZasilkowy = dr.IsNull("JakiOkresZasilkowy") ? null : dr["JakiOkresZasilkowy"].ToString();
				}
				catch { }
				try
				{
					x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString();
				}
				catch { }
				try
				{
					// Parses the culture-formatted text of the value back into a DateTime.
					x.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString());
				}
				catch { }

				return x;
			}
			catch
			{
				return null;
			}
		}
		public static int FindRowIndex(XSlSkPlAbs x, DataTable dt)
		{
			if (x != null)
			{
				int i;
				// Linear scan by text of KodSkl that stops at the first match; with keys "A","B"
				// and x.kodSkl "B" it returns 1, and i equal to the row count means not found,
				// giving -1.
				for (i = 0; i < dt.Rows.Count && dt.Rows[i]["KodSkl"].ToString() != x.kodSkl.ToString(); i++) ;
				if (i != dt.Rows.Count)
					return i;
				else
					return -1;
			}
			else
			{
				return -1;
			}
		}
		public static XSlSkPlAbs FindByColumn(string nazwaKolumny, string wartKolumny, DataTable dt)
		{
			try
			{
				int i;
				// Same scan over any named column; an unknown column name throws and is caught,
				// giving null.
				for (i = 0; i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny; i++) ;
				if (i == dt.Rows.Count)
					return null;
				else
					return XSlSkPlAbs.DataRow2XSlSkPlAbs(dt.Rows[i]);
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// The interface members below return fixed values: null, false and empty strings.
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
		public static DataSet GetAllForComponent(string kodSkl, DataSet ds)
		{
			// Like GetAll, but only the row with the given code is loaded.
			baza.PolDajDS_DA("select kodSkl, zLAKodyChoroby, zLAPokrewienstwo, przyslugujeOdWieku, przyslugujeDoWieku, jakiOkresZasilkowy, oper, dataCzas from XSlSkPlAbs where KodSkl=@0", "XSlSkPlAbs", ds, (object)kodSkl ?? DBNull.Value, DbType.AnsiString, kodSkl == null ? 1 : kodSkl.Length);
			ds.Tables["XSlSkPlAbs"].PrimaryKey = new DataColumn[] { ds.Tables["XSlSkPlAbs"].Columns["KodSkl"] };
			return ds;
		}
		public static XSlSkPlAbs DajObiektPokrewienstwoWiek(char pokrewienstwo, int wiek)
		{
			// Joins xslskpl on KodSkl and keeps rows with the given relationship, an age inside
			// both bounds and a fixed KodZusP; age 10 matches bounds 0 to 18. The first row found
			// is returned.
			DataTable dt = baza.PolDajDT_DA("select a.kodSkl, a.zLAKodyChoroby, a.zLAPokrewienstwo, a.przyslugujeOdWieku, a.przyslugujeDoWieku, a.jakiOkresZasilkowy, a.oper, a.dataCzas from XSlSkPlAbs a, xslskpl x where a.KodSkl=x.KodSkl AND zLAPokrewienstwo=@0 AND przyslugujeOdWieku<=@1 AND przyslugujeDoWieku>=@1 AND x.KodZusP='312'", pokrewienstwo, DbType.AnsiString, 1, wiek, DbType.Int32, 4);
			XSlSkPlAbs x = null;
			if (dt.Rows.Count > 0)
				x = DataRow2XSlSkPlAbs(dt.Rows[0]);
			return x;
		}
		public static XSlSkPlAbs DajObiektBrakPokrewienstwa(int wiek)
		{
			// Keeps rows whose relationship is '0' or not numeric by ISNUMERIC, with a different
			// fixed KodZusP and the same age test.
			DataTable dt = baza.PolDajDT_DA("select a.kodSkl, a.zLAKodyChoroby, a.zLAPokrewienstwo, a.przyslugujeOdWieku, a.przyslugujeDoWieku, a.jakiOkresZasilkowy, a.oper, a.dataCzas from XSlSkPlAbs a, xslskpl x where a.KodSkl=x.KodSkl AND (zLAPokrewienstwo='0' OR ISNUMERIC(zLAPokrewienstwo)=0) AND przyslugujeOdWieku<=@0 AND przyslugujeDoWieku>=@0 AND x.KodZusP='331'", wiek, DbType.Int32, 4);
			XSlSkPlAbs x = null;
			if (dt.Rows.Count > 0)
				x = DataRow2XSlSkPlAbs(dt.Rows[0]);
			return x;
		}
	}
}
