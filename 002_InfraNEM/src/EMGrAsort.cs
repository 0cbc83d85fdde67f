/*
 * Maps rows of the EMGrAsort table, keyed by period okresO and code syGrAsort, to EMGrAsort
 * objects and back. Static methods read through the shared static baza, and instance methods
 * insert, update or delete the row matching the object's key. Both baza and upr must be set
 * through SetBaza and SetUprawnienia before any data method runs, since every query dereferences
 * them. Keys passed to the IKlasaDziedzinowa members are either a bare code, looked up in the
 * company's current period, or a period and a code separated by a newline.
 */
using System;
using System.Data;

using Infra.GarmeTor;

using Infra.Bezpieczenstwo;
using Infra.Bazy;
using Infra.Standardy;
using Infra.XOkresy;
using Infra.Formy;
using Infra.Sumy;

namespace Infra.NEM
{
	[InitDb]
	[InitUpr]
	public class EMGrAsort: IKlasaDziedzinowa, IDajWszystko, INazwaPelna, INazwaSkr 
	{
		/// <summary>
		/// Forms the row key together with syGrAsort; every query sends it as a DbType.Int16
		/// parameter of size 2.
		/// </summary>
		public Int32? okresO;
		public String syGrAsort;
		public String sySlow;
		public String naGrAsort;
		public String opis;
		public String status;
		public String oper;
		/// <summary>
		/// The database sets DataCzas with GetDate() on insert and update, so this value only
		/// reflects what was read back.
		/// </summary>
		public DateTime? dataCzas;

		/// <summary>
		/// Shared by all instances and null until SetBaza is called; upr likewise supplies the
		/// Login written to Oper.
		/// </summary>
		static DostepBd baza;
		static Uprawnienia upr;
		public static void SetBaza(DostepBd baza1)
		{
			baza = baza1;
		}
		public static void SetUprawnienia(Uprawnienia upr1)
		{
			upr = upr1;
		}

		public EMGrAsort() { }
		public EMGrAsort(Int32? okresO, String syGrAsort, String sySlow, String naGrAsort, String opis, String status, String oper, DateTime? dataCzas) 
		{
			this.okresO = okresO;
			this.syGrAsort = syGrAsort;
			this.sySlow = sySlow;
			this.naGrAsort = naGrAsort;
			this.opis = opis;
			this.status = status;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}

		/// <summary>
		/// Column lookup by name in a DataTable ignores case, so "OkresO" finds the selected okresO
		/// column; the two-column key lets callers use Rows.Find on period and code.
		/// </summary>
		public static DataSet DajWszystko(DataSet ds)
		{
			baza.PolDajDS_DA("select okresO, syGrAsort, sySlow, naGrAsort, opis, status, oper, dataCzas from EMGrAsort",
				"EMGrAsort", ds);
			ds.Tables["EMGrAsort"].PrimaryKey = new DataColumn[] {
						ds.Tables["EMGrAsort"].Columns["OkresO"]
						, ds.Tables["EMGrAsort"].Columns["SyGrAsort"]};
			return ds;
		}
		public static EMGrAsort DajObiekt(Int32? okresO, String syGrAsort)
		{
			// Each parameter is a triple of value, DbType and size; a null becomes DBNull with
			// size 1, and a code "AB" is sent with size 2.
			DataTable dt = baza.PolDajDT_DA("select okresO, syGrAsort, sySlow, naGrAsort, opis, status, oper, dataCzas from EMGrAsort where OkresO=@0 AND SyGrAsort=@1",
						okresO == null ? DBNull.Value : (Object) okresO,DbType.Int16,okresO == null ? 1 : 2,syGrAsort == null ? DBNull.Value : (Object) syGrAsort,DbType.AnsiString,syGrAsort == null ? 1 : syGrAsort.Length);
			EMGrAsort rec = null;
			// Returns null when nothing matches; only the first row is used.
			if (dt.Rows.Count > 0)
				rec = DataRow2EMGrAsort(dt.Rows[0]);
			return rec;
		}
		public static Boolean CzyIstnieje(Int32? okresO, String syGrAsort)
		{
			return baza.PolDajInt("select count(*) from EMGrAsort where OkresO=@0 AND SyGrAsort=@1",
						okresO == null ? DBNull.Value : (Object) okresO,DbType.Int16,okresO == null ? 1 : 2,syGrAsort == null ? DBNull.Value : (Object) syGrAsort,DbType.AnsiString,syGrAsort == null ? 1 : syGrAsort.Length) > 0;
		}

		public Boolean Dopisz()
		{
			// Oper is taken from upr.Login rather than the oper field, and dataCzas is not sent;
			// the method returns true whenever PolBezW does not throw.
			baza.PolBezW("insert into EMGrAsort(OkresO, SyGrAsort, SySlow, NaGrAsort, Opis, Status, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, GetDate())",
						okresO == null ? DBNull.Value : (Object) okresO,DbType.Int16,okresO == null ? 1 : 2,syGrAsort == null ? DBNull.Value : (Object) syGrAsort,DbType.AnsiString,syGrAsort == null ? 1 : syGrAsort.Length,sySlow == null ? DBNull.Value : (Object) sySlow,DbType.AnsiString,sySlow == null ? 1 : sySlow.Length,naGrAsort == null ? DBNull.Value : (Object) naGrAsort,DbType.AnsiString,naGrAsort == null ? 1 : naGrAsort.Length,opis == null ? DBNull.Value : (Object) opis,DbType.AnsiString,opis == null ? 1 : opis.Length,status == null ? DBNull.Value : (Object) status,DbType.AnsiString,status == null ? 1 : status.Length,upr.Login,DbType.AnsiString,upr.Login.Length);
			return true;
		}

		public Boolean Usun()
		{
			baza.OtworzPolaczenie();
			// Commit and close happen in this method only when OtworzTransakcje returned true;
			// otherwise they are left to whoever opened the transaction.
			bool tobylpan = baza.OtworzTransakcje();
			// Modyfikuj writes upr.Login and the server time itself, so these two assignments
			// change only this object.
			oper = upr.Login;
			dataCzas = DateTime.Now;
			try
			{
				// The update runs first, including its XTPKOpis name refresh when that parameter
				// is on, and then the delete.
				Modyfikuj();
				baza.PolBezW("delete from EMGrAsort where OkresO=@0 and SyGrAsort=@1 ",
					okresO == null ? DBNull.Value : (Object) okresO,DbType.Int16,okresO == null ? 1 : 2,syGrAsort == null ? DBNull.Value : (Object) syGrAsort,DbType.AnsiString,syGrAsort == null ? 1 : syGrAsort.Length);

				if (tobylpan)
				{
					baza.ZamknijTransakcje(true);
					baza.ZamknijPolaczenie();
				}
				
			}
			catch (Exception ex)
			{
				// On any failure the transaction is closed with false and the exception is
				// rethrown.
				if (tobylpan)
				{
					baza.ZamknijTransakcje(false);
					baza.ZamknijPolaczenie();
				}
				throw ex;
			}
			return true;
		}

		/// <summary>
		/// Each field is read in its own try, so a missing column or an unparseable value leaves
		/// that field null; DBNull converts to empty text, so null text columns become "" while
		/// null OkresO or DataCzas fail to parse and stay null.
		/// </summary>
		public static EMGrAsort DataRow2EMGrAsort(DataRow dr)
		{
			try
			{
				EMGrAsort rec = new EMGrAsort();
				try {rec.okresO = Int32.Parse(dr["OkresO"].ToString());} catch {}
				try {rec.syGrAsort = dr["SyGrAsort"].ToString();} catch {}
				try {rec.sySlow = dr["SySlow"].ToString();} catch {}
				try {rec.naGrAsort = dr["NaGrAsort"].ToString();} catch {}
				try {rec.opis = dr["Opis"].ToString();} catch {}
				try {rec.status = dr["Status"].ToString();} catch {}
				try {rec.oper = dr["Oper"].ToString();} catch {}
				try {rec.dataCzas = DateTime.Parse(dr["DataCzas"].ToString());} catch {}
				return rec;
			}
			catch 
			{ 
				return null; 
			}
		}
		/// <summary>
		/// Linear scan returning the index of the first match, or -1 for no match or a null x; a
		/// null okresO converts to "" and so matches rows whose OkresO is DBNull.
		/// </summary>
		public static Int32 SzukajPozWDT(EMGrAsort x, DataTable dt)
		{
			if (x != null)
			{
				Int32 i = 0;
				// Rows are compared by the text form of period and code. A null syGrAsort
				// compares as empty text.
				for (; (i < dt.Rows.Count) && (dt.Rows[i]["OkresO"].ToString() != x.okresO.ToString() || dt.Rows[i]["SyGrAsort"].ToString() != (x.syGrAsort ?? "")); i++) ;
				if (i != dt.Rows.Count)
					return i;
				else
					return -1;
			}
			else
				return -1;
		}
		/// <summary>
		/// Returns the first row whose column text equals wartKolumny; an unknown column throws
		/// inside the try and yields null, as does a null wartKolumny, which never equals converted
		/// text.
		/// </summary>
		public static EMGrAsort SzukajPozWDTPoKolumnie(String nazwaKolumny, String wartKolumny, DataTable dt)
		{
			try
			{
				Int32 i = 0;
				for (; (i < dt.Rows.Count) && (dt.Rows[i][nazwaKolumny].ToString() != wartKolumny); i++) ;
				if (i == dt.Rows.Count)
					return null;
				else
					return DataRow2EMGrAsort(dt.Rows[i]);
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// toBylPan is true only when this call opened the connection and transaction itself, and
		/// only then does it commit or roll back through upr.DajDostepBd(). Because the WHERE uses
		/// the same key fields as the SET, this cannot move a row to another key.
		/// </summary>
		public Boolean Modyfikuj()
		{
			Boolean toBylPan = false;
			try
			{
				if (!baza.CzyOtwarta())
				{
					baza.OtworzPolaczenie();
					baza.OtworzTransakcje();
					toBylPan = true;
				}

				baza.PolBezW("update EMGrAsort set OkresO=@0, SyGrAsort=@1, SySlow=@2, NaGrAsort=@3, Opis=@4, Status=@5, Oper=@6, DataCzas=GetDate() where OkresO=@7 and SyGrAsort=@8",
					okresO == null ? DBNull.Value : (Object) okresO,DbType.Int16,okresO == null ? 1 : 2,syGrAsort == null ? DBNull.Value : (Object) syGrAsort,DbType.AnsiString,syGrAsort == null ? 1 : syGrAsort.Length,sySlow == null ? DBNull.Value : (Object) sySlow,DbType.AnsiString,sySlow == null ? 1 : sySlow.Length,naGrAsort == null ? DBNull.Value : (Object) naGrAsort,DbType.AnsiString,naGrAsort == null ? 1 : naGrAsort.Length,opis == null ? DBNull.Value : (Object) opis,DbType.AnsiString,opis == null ? 1 : opis.Length,status == null ? DBNull.Value : (Object) status,DbType.AnsiString,status == null ? 1 : status.Length,upr.Login,DbType.AnsiString,upr.Login.Length,okresO == null ? DBNull.Value : (Object) okresO,DbType.Int16,okresO == null ? 1 : 2,syGrAsort == null ? DBNull.Value : (Object) syGrAsort,DbType.AnsiString,syGrAsort == null ? 1 : syGrAsort.Length);
				//nazwę do XTPKOpis
				Infra.Standardy.IParametr parTPK= new Infra.GarmeTor.Refleksja.CntrlRefleksja(upr).DajParametr("NFK.dll", "Infra.NFK.FKParGlob", "05AktTPK", okresO ?? CntrlXOkresy.okresFirmy.okresO);
				// The refresh runs only when the parameter's value equals "True", the text of
				// true.ToString().
				if (parTPK != null && parTPK.DajWartosc() == true.ToString())
				{
					XTPKOpis.AktualizujNazweAnalityki(okresO ?? CntrlXOkresy.okresFirmy.okresO, sySlow, syGrAsort, this.DajNazweSkr(), this.DajNazwePelna());
				}
				if (toBylPan)
				{
					upr.DajDostepBd().ZamknijTransakcje(true);
					upr.DajDostepBd().ZamknijPolaczenie();
				}
				return true;
			}
			catch (Exception ex)
			{
				if (toBylPan)
				{
					upr.DajDostepBd().ZamknijTransakcje(false);
					upr.DajDostepBd().ZamknijPolaczenie();
				}
				throw ex;
			}
		}

		public static Int32 DajNumerKolejny(int okresO)
		{
			Int32 nowMax = 0;
			// Codes are ordered by length first, so "10" ranks above "9" as a number would. If the
			// period has no rows, or the highest code is not an integer, parsing fails, nowMax
			// stays 0 and the method returns 1.
			try { nowMax = Int32.Parse(baza.PolDajStr("SELECT TOP 1 SyGrAsort FROM EMGrAsort WHERE OkresO=@0 ORDER BY LEN(SyGrAsort) DESC, SyGrAsort DESC", okresO, DbType.Int16, 2)); }
			catch { }
			// For example, a highest code "12" gives 13.
			return nowMax + 1;
		}

		public static DataSet DajWszystkoDlaOkresu(DataSet ds, int okresO)
		{
			baza.PolDajDS_DA("select okresO, syGrAsort, sySlow, naGrAsort, opis, status, oper, dataCzas from EMGrAsort where okresO=@0",
				"EMGrAsort", ds,okresO, DbType.Int16, 2);
			ds.Tables["EMGrAsort"].PrimaryKey = new DataColumn[] {ds.Tables["EMGrAsort"].Columns["OkresO"]
						, ds.Tables["EMGrAsort"].Columns["SyGrAsort"]};
			return ds;
		}

		/// <summary>
		/// Builds a LIKE pattern of the code plus %, padded on the left with odZnaku-1 underscores
		/// so the match starts at that position: "AB" with odZnaku 3 gives "__AB%", and odZnaku 1
		/// gives "AB%". Any % or _ inside syGrAsort also act as wildcards.
		/// </summary>
		public static bool CzyIstniejeFragmentEMGrAsort(string syGrAsort, int okresO, int odZnaku)
		{
			string sl4 = syGrAsort + "%";
			sl4 = sl4.PadLeft(sl4.Length + (odZnaku-1), '_');
			return baza.PolDajInt("select count(*) from EMGrAsort where OkresO=@0 AND SyGrAsort LIKE @1", 
				okresO,DbType.Int16,2,sl4 == null ? DBNull.Value : (Object) sl4,DbType.AnsiString,sl4 == null ? 1 : sl4.Length) > 0;
		}

		/// <summary>
		/// Uses only its arguments and the company's current period, not this object's fields;
		/// sySlow is sent as DbType.String, and a null sySlow throws at sySlow.Length.
		/// </summary>
		public DataSet DajWszystkoOkresO(DataSet ds, String sySlow)
		{
			baza.PolDajDS_DA("select okresO, syGrAsort, sySlow, naGrAsort, opis, status, oper, dataCzas from EMGrAsort WHERE OkresO=@0 AND SySlow=@1",
				"EMGrAsort", ds, 
				CntrlXOkresy.okresFirmy.okresO, DbType.Int16, 2, sySlow, DbType.String, sySlow.Length);
			ds.Tables["EMGrAsort"].PrimaryKey = new DataColumn[] {
						ds.Tables["EMGrAsort"].Columns["OkresO"]
						, ds.Tables["EMGrAsort"].Columns["SyGrAsort"]};
			return ds;
		}

		#region INazwaPelna Members

		public string DajNazwePelna()
		{
			// Both parts are trimmed and joined with one space, so "Tools " and " hand" give
			// "Tools hand".
			return this.naGrAsort.Trim() + " " + opis.Trim();
		}

		#endregion

		#region INazwaSkr Members
		public string DajNazweSkr()
		{
			return this.naGrAsort.Trim(); 
		}

		#endregion

		#region IKlasaDziedzinowaMembers

		/// <summary>
		/// One part means a bare code in the current period; otherwise "3\nA1" gives DajObiekt(3,
		/// "A1"), parts after the second are ignored, and a non-numeric first part makes
		/// Int32.Parse throw.
		/// </summary>
		public IKlasaDziedzinowa I_PobierzObiekt(String klucz)
		{
			String[] kluczck = klucz.Split('\n');
			if (kluczck.Length == 1)
				return DajObiekt(CntrlXOkresy.okresFirmy.okresO, klucz);
			else
				return DajObiekt(Int32.Parse(kluczck[0]), kluczck[1]);
		}
		public Boolean I_SprawdzPoprawnosc(String klucz)
		{
			String[] kluczck = klucz.Split('\n');
			if (kluczck.Length == 1)
				return CzyIstnieje(CntrlXOkresy.okresFirmy.okresO, klucz);
			else
				return CzyIstnieje(Int32.Parse(kluczck[0]), kluczck[1]);
		}
		public String I_PobierzOpis(String klucz)
		{
			String[] kluczck = klucz.Split('\n');
			EMGrAsort rec;
			if (kluczck.Length == 1)
				rec = DajObiekt(CntrlXOkresy.okresFirmy.okresO, klucz);
			else
				rec = DajObiekt(Int32.Parse(kluczck[0]), kluczck[1]);
			// Returns null when no row matches, otherwise only the naGrAsort text.
			return rec == null ? null : rec.naGrAsort;
		}
		/// <summary>
		/// Zwraca klucz obiektu. Klucz jest używany przez obsluge formatki jako wartosc w polu tekstowym.
		/// </summary>
		/// <returns>Wartosc klucza jako String</returns>
		public String I_DajKlucz()
		{
			// The key carries no period, so passing it back to I_PobierzObiekt looks it up in the
			// company's current period.
			return syGrAsort;
		}
		#endregion
	}
}
