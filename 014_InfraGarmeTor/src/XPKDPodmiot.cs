/*
 * Maps rows of the XPKDPodmiot table, keyed by sySlow, syKlucz, rok and syPKD together, to objects
 * with public fields and back. Static readers fill DataSets or return single objects through the
 * shared baza connection, while instance methods insert, update and delete the row named by the
 * object's own key. SetBaza and SetUprawnienia must run first, since every query goes through baza
 * and every write stamps upr.Login. The remaining helpers convert DataRows and scan DataTables in
 * memory without touching the database.
 */
using System;
using Infra.Standardy;
using System.Data;
using Infra.Bazy;
using Infra.Bloki;
using Infra.Bezpieczenstwo;
using Infra.Tabs;
using Infra.Formy;

namespace Infra.GarmeTor
{
	[InitDb]
	[InitUpr]
	public class XPKDPodmiot : IKlasaDziedzinowa
	{
		public string sySlow;
		public string syKlucz;
		public Nullable<int> rok;
		public string syPKD;
		public string opisPKD;
		public Nullable<bool> aktywna;
		public string syKth;
		public string syPodm;
		public string oper;
		public Nullable<DateTime> dataCzas;

		/// <summary>
		/// Shared by all instances and static methods; it stays null until SetBaza runs, so a query
		/// before that fails on a null reference.
		/// </summary>
		private static DostepBd baza;
		/// <summary>
		/// Supplies the login written to Oper on insert and update, whatever the oper field holds.
		/// </summary>
		private static Infra.Bezpieczenstwo.Uprawnienia upr;
		public static void SetBaza(DostepBd baza1) { baza = baza1; }
		public static void SetUprawnienia(Uprawnienia upr1) { upr = upr1; }

		#region Konstruktory

		public XPKDPodmiot(string sySlow, string syKlucz, Nullable<int> rok, string syPKD, string opisPKD, Nullable<bool> aktywna, string syKth, string syPodm, string oper, Nullable<DateTime> dataCzas)
		{
			this.sySlow = sySlow;
			this.syKlucz = syKlucz;
			this.rok = rok;
			this.syPKD = syPKD;
			this.opisPKD = opisPKD;
			this.aktywna = aktywna;
			this.syKth = syKth;
			this.syPodm = syPodm;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}

		public XPKDPodmiot()
		{
		}

		#endregion

		#region Operacje na bazie danych

		/// <summary>
		/// Zwraca wszystkie rekordy do DataSet-a
		/// </summary>
		/// <param name="ds">DataSet, do którego mają być zwrócone dane</param>
		/// <returns></returns>
		public static DataSet DajWszystko(DataSet ds)
		{
			string zapytanie = "select sySlow, syKlucz, rok, syPKD, opisPKD, aktywna, syKth, syPodm, oper, dataCzas from XPKDPodmiot";
			baza.PolDajDS_DA(zapytanie, "XPKDPodmiot", ds);
			// Marking the four key columns as primary key lets callers use Rows.Find; the lookup
			// by "SySlow" finds the selected "sySlow" column because DataColumnCollection falls
			// back to a case-insensitive match.
			ds.Tables["XPKDPodmiot"].PrimaryKey = new DataColumn[] { ds.Tables["XPKDPodmiot"].Columns["SySlow"], ds.Tables["XPKDPodmiot"].Columns["SyKlucz"], ds.Tables["XPKDPodmiot"].Columns["Rok"], ds.Tables["XPKDPodmiot"].Columns["SyPKD"] };
			return ds;
		}

		/// <summary>
		/// Zwraca 1 obiekt po kluczu
		/// </summary>
		/// <param name="sySlow">Wartość pola sySlow</param>
		/// <param name="syKlucz">Wartość pola syKlucz</param>
		/// <param name="rok">Wartość pola rok</param>
		/// <param name="syPKD">Wartość pola syPKD</param>
		/// <returns></returns>
		public static XPKDPodmiot DajObiekt(string sySlow, string syKlucz, Nullable<int> rok, string syPKD)
		{
			string zapytanie = "select sySlow, syKlucz, rok, syPKD, opisPKD, aktywna, syKth, syPodm, oper, dataCzas from XPKDPodmiot where SySlow=@0 AND SyKlucz=@1 AND Rok=@2 AND SyPKD=@3";
			// Each parameter is a triple of value, DbType and size: a null string becomes DBNull
			// with size 1, otherwise its length is the size, so "AB" goes with size 2; rok goes as
			// an Int16 of size 2.
			DataTable dt = baza.PolDajDT_DA(zapytanie,
 (object)sySlow ?? DBNull.Value, DbType.AnsiString, (sySlow == null ? 1 : sySlow.Length), 
 (object)syKlucz ?? DBNull.Value, DbType.AnsiString, (syKlucz == null ? 1 : syKlucz.Length), 
 (!rok.HasValue ? DBNull.Value : (object)rok), DbType.Int16, (!rok.HasValue ? 1 : 2), 
 (object)syPKD ?? DBNull.Value, DbType.AnsiString, (syPKD == null ? 1 : syPKD.Length));
			XPKDPodmiot xx = null;
			// Only the first row is mapped; no matching row gives null rather than an exception.
			if (dt.Rows.Count > 0)
				xx = DataRow2XPKDPodmiot(dt.Rows[0]);
			return xx;
		}

		/// <summary>
		/// Zwraca czy istnieje podany obiekt wg klucza
		/// </summary>
		/// <param name="sySlow">Wartość pola sySlow</param>
        /// <param name="syKlucz">Wartość pola syKlucz</param>
        /// <param name="rok">Wartość pola rok</param>
        /// <param name="syPKD">Wartość pola syPKD</param>
		/// <returns></returns>
		public static bool CzyIstnieje(string sySlow, string syKlucz, Nullable<int> rok, string syPKD)
		{
			string zapytanie = "select count(*) from XPKDPodmiot where SySlow=@0 AND SyKlucz=@1 AND Rok=@2 AND SyPKD=@3";
			// Uses the same parameter triples as DajObiekt; any count above zero means the key
			// exists.
			return baza.PolDajInt(zapytanie,
 (object)sySlow ?? DBNull.Value, DbType.AnsiString, (sySlow == null ? 1 : sySlow.Length), 
 (object)syKlucz ?? DBNull.Value, DbType.AnsiString, (syKlucz == null ? 1 : syKlucz.Length), 
 (!rok.HasValue ? DBNull.Value : (object)rok), DbType.Int16, (!rok.HasValue ? 1 : 2), 
 (object)syPKD ?? DBNull.Value, DbType.AnsiString, (syPKD == null ? 1 : syPKD.Length)) > 0;
		}

		/// <summary>
		/// Zapisuje nowy obiekt w bazie
		/// </summary>
		/// <returns></returns>
		public bool Dopisz()
		{
			// DataCzas comes from the server's GetDate(), so the dataCzas field is not used on
			// insert.
			string zapytanie = "insert into XPKDPodmiot(SySlow, SyKlucz, Rok, SyPKD, OpisPKD, Aktywna, SyKth, SyPodm, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, GetDate())";
			// Aktywna is bound as Boolean with size 1 whether or not it has a value, and Oper is
			// bound from upr.Login.
			baza.PolBezW(zapytanie,
 (object)sySlow ?? DBNull.Value, DbType.AnsiString, (sySlow == null ? 1 : sySlow.Length), 
 (object)syKlucz ?? DBNull.Value, DbType.AnsiString, (syKlucz == null ? 1 : syKlucz.Length), 
 (!rok.HasValue ? DBNull.Value : (object)rok), DbType.Int16, (!rok.HasValue ? 1 : 2), 
 (object)syPKD ?? DBNull.Value, DbType.AnsiString, (syPKD == null ? 1 : syPKD.Length), 
 (object)opisPKD ?? DBNull.Value, DbType.AnsiString, (opisPKD == null ? 1 : opisPKD.Length), 
 (!aktywna.HasValue ? DBNull.Value : (object)aktywna), DbType.Boolean, (!aktywna.HasValue ? 1 : 1), 
 (object)syKth ?? DBNull.Value, DbType.AnsiString, (syKth == null ? 1 : syKth.Length), 
 (object)syPodm ?? DBNull.Value, DbType.AnsiString, (syPodm == null ? 1 : syPodm.Length), 
 upr.Login, DbType.AnsiString, upr.Login.Length);
			// The result is true whenever PolBezW returns; failures reach the caller only as
			// exceptions from it.
			return true;
		}

		/// <summary>
		/// Uaktualnia wszystkie pola obiektu w bazie
		/// </summary>
		/// <returns></returns>
		public bool Modyfikuj()
		{
			// The WHERE clause binds the same current key fields as the SET clause, so the key
			// columns are rewritten with their own values and a changed key cannot be saved here;
			// the row updated is the one matching the object's present key.
			string zapytanie = "update XPKDPodmiot set SySlow=@0, SyKlucz=@1, Rok=@2, SyPKD=@3, OpisPKD=@4, Aktywna=@5, SyKth=@6, SyPodm=@7, Oper=@8, DataCzas=GetDate() where SySlow=@9 and SyKlucz=@10 and Rok=@11 and SyPKD=@12";
			baza.PolBezW(zapytanie,
 (object)sySlow ?? DBNull.Value, DbType.AnsiString, (sySlow == null ? 1 : sySlow.Length), 
 (object)syKlucz ?? DBNull.Value, DbType.AnsiString, (syKlucz == null ? 1 : syKlucz.Length), 
 (!rok.HasValue ? DBNull.Value : (object)rok), DbType.Int16, (!rok.HasValue ? 1 : 2), 
 (object)syPKD ?? DBNull.Value, DbType.AnsiString, (syPKD == null ? 1 : syPKD.Length), 
 (object)opisPKD ?? DBNull.Value, DbType.AnsiString, (opisPKD == null ? 1 : opisPKD.Length), 
 (!aktywna.HasValue ? DBNull.Value : (object)aktywna), DbType.Boolean, (!aktywna.HasValue ? 1 : 1), 
 (object)syKth ?? DBNull.Value, DbType.AnsiString, (syKth == null ? 1 : syKth.Length), 
 (object)syPodm ?? DBNull.Value, DbType.AnsiString, (syPodm == null ? 1 : syPodm.Length), 
 upr.Login, DbType.AnsiString, upr.Login.Length, 
 (object)sySlow ?? DBNull.Value, DbType.AnsiString, (sySlow == null ? 1 : sySlow.Length), 
 (object)syKlucz ?? DBNull.Value, DbType.AnsiString, (syKlucz == null ? 1 : syKlucz.Length), 
 (!rok.HasValue ? DBNull.Value : (object)rok), DbType.Int16, (!rok.HasValue ? 1 : 2), 
 (object)syPKD ?? DBNull.Value, DbType.AnsiString, (syPKD == null ? 1 : syPKD.Length));
			return true;
		}

		/// <summary>
		/// Dokonuje w transakcji rejestracji usunięcia obiektu, a następnie go usuwa 
		/// </summary>
		/// <returns></returns>
		public bool Usun()
		{
			// com decides below whether this call also commits or rolls back and closes the
			// connection.
			baza.OtworzPolaczenie();
			bool com = baza.OtworzTransakcje();
			// These fields change on the object only; Modyfikuj binds upr.Login and GetDate()
			// instead of them.
			oper = upr.Login; dataCzas = DateTime.Now;
			try
			{
				// Writing the row first stamps it with the deleting login and server time just
				// before the delete, inside the same transaction.
				Modyfikuj();

				string zapytanie = "delete from XPKDPodmiot where SySlow=@0 and SyKlucz=@1 and Rok=@2 and SyPKD=@3 ";
				baza.PolBezW(zapytanie,
 (object)sySlow ?? DBNull.Value, DbType.AnsiString, (sySlow == null ? 1 : sySlow.Length), 
 (object)syKlucz ?? DBNull.Value, DbType.AnsiString, (syKlucz == null ? 1 : syKlucz.Length), 
 (!rok.HasValue ? DBNull.Value : (object)rok), DbType.Int16, (!rok.HasValue ? 1 : 2), 
 (object)syPKD ?? DBNull.Value, DbType.AnsiString, (syPKD == null ? 1 : syPKD.Length));
				// Commit and close happen only when com is true; with com false both are left as
				// they are.
				if (com)
				{
					baza.ZamknijTransakcje(true);
					baza.ZamknijPolaczenie();
				}
			}
			catch (Exception ex)
			{
				// On any error the transaction is rolled back under the same com rule and the
				// exception is thrown on.
				if (com)
				{
					baza.ZamknijTransakcje(false);
					baza.ZamknijPolaczenie();
				}
				throw ex;
			}
			return true;
		}


		#endregion

		#region Operacje lokalnie w strukturach

		/// <summary>
		/// Zamienia DataRow na obiekt
		/// </summary>
		/// <param name="dr">DataRow</param>
		/// <returns></returns>
		public static XPKDPodmiot DataRow2XPKDPodmiot(DataRow dr)
		{
			// Each field is read in its own try, so a missing column or unparsable value leaves
			// only that field at its default. A DBNull string column gives "" rather than null,
			// while a DBNull Rok makes int.Parse("") throw and leaves rok null.
			try
			{
				XPKDPodmiot xx = new XPKDPodmiot();
				try { xx.sySlow = dr["SySlow"].ToString(); }
				catch { }
				try { xx.syKlucz = dr["SyKlucz"].ToString(); }
				catch { }
				try { xx.rok = int.Parse(dr["Rok"].ToString()); }
				catch { }
				try { xx.syPKD = dr["SyPKD"].ToString(); }
				catch { }
				try { xx.opisPKD = dr["OpisPKD"].ToString(); }
				catch { }
				try { xx.aktywna = bool.Parse(dr["Aktywna"].ToString()); }
				catch { }
				try { xx.syKth = dr["SyKth"].ToString(); }
				catch { }
				try { xx.syPodm = dr["SyPodm"].ToString(); }
				catch { }
				try { xx.oper = dr["Oper"].ToString(); }
				catch { }
				try { xx.dataCzas = DateTime.Parse(dr["DataCzas"].ToString()); }
				catch { }
				return xx;
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Scans rows in order comparing the string forms of the four key columns, returning the
		/// first matching index or -1 when x is null or nothing matches; a match in the third row
		/// stops poz at 2.
		/// </summary>
		public static int SzukajPozWDT(XPKDPodmiot x, DataTable dt)
		{
			if (x != null)
			{
				int poz = 0;
				while (poz < dt.Rows.Count &&
					 !(dt.Rows[poz]["SySlow"].ToString() == x.sySlow.ToString() &&
dt.Rows[poz]["SyKlucz"].ToString() == x.syKlucz.ToString() &&
dt.Rows[poz]["Rok"].ToString() == x.rok.ToString() &&
dt.Rows[poz]["SyPKD"].ToString() == x.syPKD.ToString()))
					poz++;

				if (poz != dt.Rows.Count)
					return poz;
				else
					return -1;
			}
			else
				return -1;
		}

		/// <summary>
		/// Returns the first row whose named column, as a string, equals wartKolumny, mapped to an
		/// object; no match, an unknown column or any other error gives null.
		/// </summary>
		public static XPKDPodmiot SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
		{
			try
			{
				int poz = 0;
				while (poz < dt.Rows.Count && dt.Rows[poz][nazwaKolumny].ToString() != wartKolumny)
					poz++;

				if (poz == dt.Rows.Count)
					return null;

				return XPKDPodmiot.DataRow2XPKDPodmiot(dt.Rows[poz]);
			}
			catch
			{
				return null;
			}
		}

		#endregion

		#region IKlasaDziedzinowa Members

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

		public static DataSet DajWszystkoXFirmaCechy(DataSet ds, string syPodm)
		{
			// Joins each row of subject syPodm to the XPKD row with the same SyPKD and Rok, adding
			// its NaPKD column; rows with no such XPKD entry are left out by the inner join.
			string zapytanie = "select p.sySlow, p.syKlucz, p.rok, p.syPKD, x.NaPKD, p.opisPKD, p.aktywna, p.syKth, p.syPodm, p.oper, p.dataCzas from XPKDPodmiot p, XPKD x WHERE p.SyPodm=@0 AND x.SyPKD=p.SyPKD AND x.Rok=p.Rok";
			baza.PolDajDS_DA(zapytanie, "XPKDPodmiot", ds, syPodm, DbType.String, syPodm.Length);
			ds.Tables["XPKDPodmiot"].PrimaryKey = new DataColumn[] { ds.Tables["XPKDPodmiot"].Columns["SySlow"], ds.Tables["XPKDPodmiot"].Columns["SyKlucz"], ds.Tables["XPKDPodmiot"].Columns["Rok"], ds.Tables["XPKDPodmiot"].Columns["SyPKD"] };
			return ds;
		}

		public static DataSet DajWszystkoXSlKth(DataSet ds, string sySlow, string syKth)
		{
			// Same join as DajWszystkoXFirmaCechy, filtered by sySlow and syKth instead of the
			// subject.
			string zapytanie = "select p.sySlow, p.syKlucz, p.rok, p.syPKD, x.NaPKD, p.opisPKD, p.aktywna, p.syKth, p.syPodm, p.oper, p.dataCzas from XPKDPodmiot p, XPKD x WHERE p.SySlow=@0 AND p.SyKth=@1 AND x.SyPKD=p.SyPKD AND x.Rok=p.Rok";
			baza.PolDajDS_DA(zapytanie, "XPKDPodmiot", ds, sySlow, DbType.String, sySlow.Length, syKth, DbType.String, syKth.Length);
			ds.Tables["XPKDPodmiot"].PrimaryKey = new DataColumn[] { ds.Tables["XPKDPodmiot"].Columns["SySlow"], ds.Tables["XPKDPodmiot"].Columns["SyKlucz"], ds.Tables["XPKDPodmiot"].Columns["Rok"], ds.Tables["XPKDPodmiot"].Columns["SyPKD"] };
			return ds;
		}
	}
}
