/*
 * Maps rows of the XStanKosz table, keyed by period (OkresO) and code (SyStan), to objects and
 * back, and serves key and name lookups through IKlasaDziedzinowa. Every database call goes
 * through the static DostepBd and Uprawnienia set by SetBaza and SetUprawnienia, so both must be
 * set before any other member is used. Parameters are passed as value, DbType and size triples,
 * and a null value is sent as DBNull with size 1. Writes stamp Oper with the logged-in user and
 * DataCzas with the server's GetDate(). Usun and Modyfikuj commit or roll back only a transaction
 * whose start they recorded themselves.
 */
using System;
using System.Text;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using System.Data;
using Infra.Standardy;
using Infra.Formy;
using System.Data.Common;
using System.Windows.Forms;

namespace Infra.GarmeTor
{
	[InitDb]
	[InitUpr]
	public class XStanKosz: IKlasaDziedzinowa, IDajWszystko, INazwaPelna, INazwaSkr
	{
		#region Pola prywatne
		public Int32? okresO;
		public String sySlow;
		public String syZak;
		public String syStan;
		public String naStan;
		public String lokalizacja;
		public Boolean? zlecenie;
		public String opis;
		public Boolean? aktywna;
		public String status;
		public String oper;
		public DateTime? dataCzas;
		#endregion
		#region Pola statyczne
		/// <summary>
		/// Shared by all instances and static methods; stays null until SetBaza is called.
		/// </summary>
		private static DostepBd baza;
		private static Uprawnienia upr;
		#endregion

		#region Ustawiacze
		public static void SetBaza(DostepBd baza1) { baza = baza1; }
		public static void SetUprawnienia(Uprawnienia upr1) { upr = upr1; }
		#endregion

		public XStanKosz() { }
		/// <summary>
		/// Konstruktor dopuszczalny, bez gwarancji atomowosci pol
		/// </summary>
		public XStanKosz(Int32? okresO, String sySlow, String syZak, String syStan, String naStan, String lokalizacja, Boolean? zlecenie, String opis, Boolean? aktywna, String status, String oper, DateTime? dataCzas)
		{
			this.okresO = okresO;
			this.sySlow = sySlow;
			this.syZak = syZak;
			this.syStan = syStan;
			this.naStan = naStan;
			this.lokalizacja = lokalizacja;
			this.zlecenie = zlecenie;
			this.opis = opis;
			this.aktywna = aktywna;
			this.status = status;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}

		#region IDajWszystko Members
		public static DataSet DajWszystko(DataSet ds)
		{
			baza.PolDajDS_DA("select okresO, sySlow, syZak, syStan, naStan, lokalizacja, zlecenie, opis, aktywna, status, oper, dataCzas from XStanKosz", "XStanKosz", ds);
			// Sets (OkresO, SyStan) as the primary key so the filled table can be searched by
			// period and code with Rows.Find.
			ds.Tables["XStanKosz"].PrimaryKey = new DataColumn[] { ds.Tables["XStanKosz"].Columns["OkresO"], ds.Tables["XStanKosz"].Columns["SyStan"] };
			return ds;
		}
		#endregion

		/// <summary>
		/// Returns the first matching row as an object, or null when the period and code find no
		/// row.
		/// </summary>
		public static XStanKosz DajObiekt(Int32? okresO, String syStan)
		{
			DataTable dt = baza.PolDajDT_DA("select okresO, sySlow, syZak, syStan, naStan, lokalizacja, zlecenie, opis, aktywna, status, oper, dataCzas from XStanKosz where OkresO=@0 AND SyStan=@1", okresO == null ? DBNull.Value : (object)okresO, DbType.Int16, okresO == null ? 1 : 2, syStan == null ? DBNull.Value : (object)syStan, DbType.AnsiString, syStan == null ? 1 : syStan.Length);
			XStanKosz x = null;
			if (dt.Rows.Count > 0)
				x = DataRow2XStanKosz(dt.Rows[0]);
			return x;
		}
		public static Boolean CzyIstnieje(Int32? okresO, String syStan)
		{
			return baza.PolDajInt("select count(*) from XStanKosz where OkresO=@0 AND SyStan=@1", okresO == null ? DBNull.Value : (object)okresO, DbType.Int16, okresO == null ? 1 : 2, syStan == null ? DBNull.Value : (object)syStan, DbType.AnsiString, syStan == null ? 1 : syStan.Length) > 0;
		}
		/// <summary>
		/// Returns true whenever the insert call returns. The object's own oper and dataCzas are
		/// not sent: Oper comes from upr.Login and DataCzas from the server clock.
		/// </summary>
		public Boolean Dopisz()
		{
			baza.PolBezW("insert into XStanKosz(OkresO, SySlow, SyZak, SyStan, NaStan, Lokalizacja, Zlecenie, Opis, Aktywna, Status, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, GetDate())", okresO == null ? DBNull.Value : (object)okresO, DbType.Int16, okresO == null ? 1 : 2, sySlow == null ? DBNull.Value : (object)sySlow, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length, syZak == null ? DBNull.Value : (object)syZak, DbType.AnsiString, syZak == null ? 1 : syZak.Length, syStan == null ? DBNull.Value : (object)syStan, DbType.AnsiString, syStan == null ? 1 : syStan.Length, naStan == null ? DBNull.Value : (object)naStan, DbType.AnsiString, naStan == null ? 1 : naStan.Length, lokalizacja == null ? DBNull.Value : (object)lokalizacja, DbType.AnsiString, lokalizacja == null ? 1 : lokalizacja.Length, zlecenie == null ? DBNull.Value : (object)zlecenie, DbType.Boolean, zlecenie == null ? 1 : 1, opis == null ? DBNull.Value : (object)opis, DbType.AnsiString, opis == null ? 1 : opis.Length, aktywna == null ? DBNull.Value : (object)aktywna, DbType.Boolean, aktywna == null ? 1 : 1, status == null ? DBNull.Value : (object)status, DbType.AnsiString, status == null ? 1 : status.Length, upr.Login, DbType.AnsiString, upr.Login.Length);
			return true;
		}
		/// <summary>
		/// Deletes in two steps: Modyfikuj first writes the current field values with this user's
		/// login, then the row is deleted by its period and code.
		/// </summary>
		public Boolean Usun()
		{
			baza.OtworzPolaczenie();
			// When OtworzTransakcje returns false, neither the commit nor the rollback below runs,
			// and the connection opened here stays open.
			Boolean czyRozpoczeto = baza.OtworzTransakcje();

			oper = upr.Login;
			dataCzas = DateTime.Now;
			try
			{
				// Modyfikuj takes charge of a transaction only when baza.CzyOtwarta() is false,
				// and the connection was opened just above.
				Modyfikuj();
				baza.PolBezW("delete from XStanKosz where OkresO=@0 and SyStan=@1 ", okresO == null ? DBNull.Value : (object)okresO, DbType.Int16, okresO == null ? 1 : 2, syStan == null ? DBNull.Value : (object)syStan, DbType.AnsiString, syStan == null ? 1 : syStan.Length);
				if(czyRozpoczeto)
				{
					baza.ZamknijTransakcje(true);
					baza.ZamknijPolaczenie();
				}
			}
			catch (Exception ex)
			{
				if (czyRozpoczeto)
				{
					baza.ZamknijTransakcje(false);
					baza.ZamknijPolaczenie();
				}
				throw ex;
			}

			return true;
		}
		/// <summary>
		/// Each field is read in its own try block, so a missing column or an unparsable value
		/// leaves only that field unset. A DBNull cell becomes an empty string: string fields get
		/// "" rather than null, while Int32.Parse, Boolean.Parse and DateTime.Parse fail on it and
		/// leave okresO, zlecenie, aktywna or dataCzas null.
		/// </summary>
		public static XStanKosz DataRow2XStanKosz(DataRow dr)
		{
			try
			{
				XStanKosz xx = new XStanKosz();
				try { xx.okresO = Int32.Parse(dr["OkresO"].ToString()); }
				catch { }
				try { xx.sySlow = dr["SySlow"].ToString(); }
				catch { }
				try { xx.syZak = dr["SyZak"].ToString(); }
				catch { }
				try { xx.syStan = dr["SyStan"].ToString(); }
				catch { }
				try { xx.naStan = dr["NaStan"].ToString(); }
				catch { }
				try { xx.lokalizacja = dr["Lokalizacja"].ToString(); }
				catch { }
				try { xx.zlecenie = Boolean.Parse(dr["Zlecenie"].ToString()); }
				catch { }
				try { xx.opis = dr["Opis"].ToString(); }
				catch { }
				try { xx.aktywna = Boolean.Parse(dr["Aktywna"].ToString()); }
				catch { }
				try { xx.status = dr["Status"].ToString(); }
				catch { }
				try { xx.oper = dr["Oper"].ToString(); }
				catch { }
				try { xx.dataCzas = DateTime.Parse(dr["DataCzas"].ToString()); }
				catch { }
				return xx;
			}
			catch { }
			return null;
		}
		/// <summary>
		/// Szuka pozycji w datatable
		/// </summary>
		/// <param name="x"></param>
		/// <param name="dt"></param>
		/// <returns>index wiersza lub -1 gdy nie znaleziono</returns>
		public static Int32 SzukajPozWDT(XStanKosz x, DataTable dt)
		{
			Int32 i;
			if (x != null)
			{
				for (i = 0; i < dt.Rows.Count && ((dt.Rows[i]["OkresO"].ToString() != x.okresO.ToString() || dt.Rows[i]["SyStan"].ToString() != x.syStan.ToString())); i++) ;
				if (i != dt.Rows.Count)
					return i;
				else
					return -1;
			}
			else return -1;
		}
		/// <summary>
		/// Szuka pozycji w datatable po określonej kolumnie - zwraca obiekt
		/// </summary>
		/// <param name="nazwaKolumny"></param>
		/// <param name="wartKolumny"></param>
		/// <param name="dt"></param>
		/// <returns>obiekt lub null gdy nie znaleziono</returns>
		public static XStanKosz SzukajPozWDTPoKolumnie(String nazwaKolumny, String wartKolumny, DataTable dt)
		{
			Int32 i;
			try
			{
				for (i = 0; i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny; i++) ;
				if (i != dt.Rows.Count)
					return DataRow2XStanKosz(dt.Rows[i]);
				else
					return null;
			}
			catch
			{
				return null;
			}
		}
		/// <summary>
		/// Writes every field back to the row with the same period and code. Because the WHERE
		/// clause uses the same okresO and syStan as the SET list, this call never moves a record
		/// to another key.
		/// </summary>
		public Boolean Modyfikuj()
		{
			Boolean czyRozpoczeto = false;
			try
			{
				// The connection and transaction are opened here only when none is open, and only
				// in that case does this method commit or roll back and close them itself.
				if (baza.CzyOtwarta() == false)
				{
					baza.OtworzPolaczenie();
					baza.OtworzTransakcje();
					czyRozpoczeto = true;
				}
				
				baza.PolBezW("update XStanKosz set OkresO=@0, SySlow=@1, SyZak=@2, SyStan=@3, NaStan=@4, Lokalizacja=@5, Zlecenie=@6, Opis=@7, Aktywna=@8, Status=@9, Oper=@10, DataCzas=GetDate() where OkresO=@11 and SyStan=@12", okresO == null ? DBNull.Value : (object)okresO, DbType.Int16, okresO == null ? 1 : 2, sySlow == null ? DBNull.Value : (object)sySlow, DbType.AnsiString, sySlow == null ? 1 : sySlow.Length, syZak == null ? DBNull.Value : (object)syZak, DbType.AnsiString, syZak == null ? 1 : syZak.Length, syStan == null ? DBNull.Value : (object)syStan, DbType.AnsiString, syStan == null ? 1 : syStan.Length, naStan == null ? DBNull.Value : (object)naStan, DbType.AnsiString, naStan == null ? 1 : naStan.Length, lokalizacja == null ? DBNull.Value : (object)lokalizacja, DbType.AnsiString, lokalizacja == null ? 1 : lokalizacja.Length, zlecenie == null ? DBNull.Value : (object)zlecenie, DbType.Boolean, zlecenie == null ? 1 : 1, opis == null ? DBNull.Value : (object)opis, DbType.AnsiString, opis == null ? 1 : opis.Length, aktywna == null ? DBNull.Value : (object)aktywna, DbType.Boolean, aktywna == null ? 1 : 1, status == null ? DBNull.Value : (object)status, DbType.AnsiString, status == null ? 1 : status.Length, upr.Login, DbType.AnsiString, upr.Login.Length, okresO == null ? DBNull.Value : (object)okresO, DbType.Int16, okresO == null ? 1 : 2, syStan == null ? DBNull.Value : (object)syStan, DbType.AnsiString, syStan == null ? 1 : syStan.Length);
                            
                  Refleksja.CntrlRefleksja refl = new Refleksja.CntrlRefleksja(upr);
                  // Reads the parameter "05AktTPK" for the firm's current period by reflection
                  // from NFK.dll; a null result skips the follow-up step.
                  IParametr par = refl.DajParametr("NFK.dll", "Infra.NFK.FKParGlob", "05AktTPK", CntrlXOkresy.okresFirmy.okresO);
                  if (par != null)
                  {
                      // Only the exact text of Boolean.TrueString, "True", calls
                      // XTPKOpis.AktualizujNazweAnalityki, with naStan passed as both the short
                      // and the full name.
                      if (par.DajWartosc() == Boolean.TrueString)
                      {
                          XTPKOpis.AktualizujNazweAnalityki(CntrlXOkresy.okresFirmy.okresO, sySlow, syStan, DajNazweSkr(), DajNazwePelna());
                      }
                  }


				if (czyRozpoczeto)
				{
					upr.DajDostepBd().ZamknijTransakcje(true);
					upr.DajDostepBd().ZamknijPolaczenie();
				}

				return true;
			}
			catch (Exception ex)
			{
				if (czyRozpoczeto)
				{
					upr.DajDostepBd().ZamknijTransakcje(false);
					upr.DajDostepBd().ZamknijPolaczenie();
				}
				throw ex;
			}

		}
		public static Int32 DajNumerKolejny(Int32 okresO)
		{
			// The highest numeric code is taken as a number, so with codes "9" and "10" the result
			// is 11; non-numeric codes are skipped, and with no numeric code the result is 1.
			Int32 liczba = 0, nr;
			foreach (DataRow r in baza.PolDajDT_DA("Select SyStan from XStanKosz where okresO=@0", okresO, DbType.Int16, 2).Rows)
				if (Int32.TryParse(r[0].ToString().Trim(), out nr) && nr > liczba)
					liczba = nr;
			return liczba + 1;
		}
		public static DataSet DajWszystkoDlaOkresu(DataSet ds, Int32 okresO)
		{
			baza.PolDajDS_DA("select okresO, sySlow, syZak, syStan, naStan, lokalizacja, zlecenie, opis, aktywna, status, oper, dataCzas from XStanKosz where okresO=@0", "XStanKosz", ds, okresO, DbType.Int16, 2);
			ds.Tables["XStanKosz"].PrimaryKey = new DataColumn[] { ds.Tables["XStanKosz"].Columns["OkresO"], ds.Tables["XStanKosz"].Columns["SyStan"] };
			return ds;
		}
		/// <summary>
		/// syZak must not be null, because its Length sizes the parameter.
		/// </summary>
		public static DataSet DajWszystkoDlaOkresuZakladu(DataSet ds, Int32 okresO, String syZak)
		{
			baza.PolDajDS_DA("select okresO, sySlow, syZak, syStan, naStan, lokalizacja, zlecenie, opis, aktywna, status, oper, dataCzas from XStanKosz where okresO=@0 AND syZak=@1", "XStanKosz", ds, okresO, DbType.Int16, 2, syZak, DbType.AnsiString, syZak.Length);
			ds.Tables["XStanKosz"].PrimaryKey = new DataColumn[] { ds.Tables["XStanKosz"].Columns["OkresO"], ds.Tables["XStanKosz"].Columns["SyStan"] };
			return ds;
		}
		/// <summary>
		/// Builds a LIKE pattern with odZnaku - 1 leading underscores, each matching any one
		/// character. Example: syStan "12" with odZnaku 3 gives "__12%", which is true when some
		/// code of the period has "12" as its third and fourth characters; odZnaku 1 gives "12%", a
		/// plain prefix test.
		/// </summary>
		public static Boolean CzyIstniejeFragmentXStanKosz(String syStan, Int32 okresO, Int32 odZnaku)
		{
			String s = syStan + "%";
			s = s.PadLeft(s.Length + (odZnaku - 1), '_');

			return baza.PolDajInt("select count(*) from XStanKosz where OkresO=@0 AND SyStan LIKE @1", okresO, DbType.Int16, 2, s, DbType.AnsiString, s == null ? 1 : s.Length) > 0;
		}
		public static Boolean CzyIstniejaWpisyDlaOkresO(Int32 okresO)
		{
			return baza.PolDajInt("select count(*) from XStanKosz where OkresO=@0", okresO, DbType.Int16, 2) > 0;
		}
		public static Int32 KopiujTabeleDoNowegoOkresu(Uprawnienia upr, Int32 okres, Int32 popOkres)
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("INSERT INTO XStanKosz (OkresO, SySlow, SyZak, SyStan, NaStan, Lokalizacja, Zlecenie, Opis, Aktywna, Status, Oper, DataCzas)")
				.Append(" SELECT @0, t1.SySlow, t1.SyZak, t1.SyStan, t1.NaStan, t1.Lokalizacja, t1.Zlecenie, t1.Opis, t1.Aktywna, t1.Status, @1, GETDATE()")
				.Append(" FROM XStanKosz t1 LEFT OUTER JOIN XStanKosz t2 ON t1.OkresO = @2 AND t2.OkresO = @0 AND t1.SyStan = t2.SyStan")
				.Append(" WHERE t1.OkresO = @2 AND t2.OkresO IS NULL")
				.Append(";SELECT @@ROWCOUNT");
			Int32 liczba = baza.PolDajInt(sb.ToString(), okres, DbType.Int16, 2, upr.Login, DbType.AnsiString, upr.Login.Length, popOkres, DbType.Int16, 2);
			return liczba;
		}
		#region pod model
		/// <summary>
		/// Pobiera opisy MU z określonego okresu
		/// </summary>
		/// <param name="okresO">okres</param>
		/// <param name="sySlow">Nieużywany</param>
		/// <param name="ds">Zbiór danych</param>
		/// <returns></returns>
		public static System.Data.DataSet DajOpisyElementowDlaModelu(Int32 okresO, String sySlow, DataSet ds)
		{			
				baza.PolDajDS_DA("SELECT SyStan Kod, NaStan Nazwa FROM XStanKosz WHERE okresO = @0", "Elementy", ds, okresO, DbType.Int16, 2);
				return ds;
		}
		/// <summary>
		/// Pobiera opis elemeniu z określonego okresu
		/// </summary>
		/// <param name="okresO">Okres o</param>
		/// <param name="sySlow">Nieużywane</param>
		/// <param name="kod">Kod słownika</param>
		/// <param name="ds">Zbiór danych</param>
		/// <returns></returns>
		public static System.Data.DataSet DajOpisElementuDlaModelu(Int32 okresO, String sySlow, String kod, DataSet ds)
		{
			
				baza.PolDajDS_DA("SELECT SyStan Kod, NaStan Nazwa FROM XStanKosz WHERE okresO = @0 AND SyStan = @1", "Elementy", ds, okresO, DbType.Int16, 2, kod, DbType.AnsiString, kod.Length);
				return ds;
			
		}
		#endregion		
	    #region Nowa dla struktur symbolnow czlonow
		/// <summary>
		/// Daj wszystko dla okresu firmy
		/// </summary>
		/// <param name="ds"></param>
		/// <param name="sySlow"></param>
		/// <returns></returns>
		public DataSet DajWszystkoOkresO(DataSet ds, String sySlow)
		{
			Int32 okres = CntrlXOkresy.okresFirmy.okresO;
			baza.PolDajDS_DA("select okresO, sySlow, syZak, syStan, naStan, lokalizacja, zlecenie, opis, aktywna, status, oper, dataCzas from XStanKosz where okresO=@0", "XStanKosz", ds, okres, DbType.Int16, 2);
			ds.Tables["XStanKosz"].PrimaryKey = new DataColumn[] { ds.Tables["XStanKosz"].Columns["OkresO"], ds.Tables["XStanKosz"].Columns["SyStan"] };
			return ds;
		}
		/// <summary>
		/// Daj wszystko dla okresu
		/// </summary>
		/// <param name="okresO"></param>
		/// <param name="ds"></param>
		/// <returns></returns>
		public static DataSet DajWszystkoOkresO(Int32 okresO, DataSet ds)
		{
			Int32 okres = CntrlXOkresy.okresFirmy.okresO;
			baza.PolDajDS_DA("select okresO, sySlow, syZak, syStan, naStan, lokalizacja, zlecenie, opis, aktywna, status, oper, dataCzas from XStanKosz where okresO=@0", "XStanKosz", ds, okresO, DbType.Int32, 4);
			ds.Tables["XStanKosz"].PrimaryKey = new DataColumn[] { ds.Tables["XStanKosz"].Columns["OkresO"], ds.Tables["XStanKosz"].Columns["SyStan"] };
			return ds;
		}
		#endregion
		/// <summary>
		/// Both the full name and the short name are naStan.
		/// </summary>
		public String DajNazwePelna()
		{
				return naStan;			
		}
		public String DajNazweSkr()
		{
				return naStan;			
		}

		#region Implementacja IKlasaDziedzinowa

		/// <summary>
		/// Keys of the form "period\ncode" are split on the newline, with part 0 parsed as the
		/// period and part 1 taken as the code. For example, "5\nAB" gives period 5 and code "AB";
		/// a non-numeric period makes Int32.Parse throw.
		/// </summary>
		private Int32 DajOkresklucza(String klucz)
		{
			return Int32.Parse(klucz.Split('\n')[0]);
		}
		private String DajKluczklucza(String klucz)
		{
			return klucz.Split('\n')[1];
		}

		/// <summary>
		/// A key without a newline is treated as a bare code in the firm's current period.
		/// </summary>
		public IKlasaDziedzinowa I_PobierzObiekt(String klucz)
		{
			if (klucz.Contains("\n"))
			{
				return DajObiekt(DajOkresklucza(klucz), DajKluczklucza(klucz));
			}
			return DajObiekt(CntrlXOkresy.okresFirmy.okresO, klucz);
		}
		public Boolean I_SprawdzPoprawnosc(String klucz)
		{
			if (klucz.Contains("\n"))
			{
				return CzyIstnieje(DajOkresklucza(klucz), DajKluczklucza(klucz));
			}
			return CzyIstnieje(CntrlXOkresy.okresFirmy.okresO, klucz);
		}
		public String I_PobierzOpis(String klucz)
		{
			if (klucz.Contains("\n"))
			{
				// DajObiekt returns null when no row exists, so an unknown key gives null here.
				XStanKosz x = DajObiekt(DajOkresklucza(klucz), DajKluczklucza(klucz));
				return x == null ? null : x.naStan;
			}
			XStanKosz xOkresu = DajObiekt(CntrlXOkresy.okresFirmy.okresO, klucz);
			return xOkresu == null ? null : xOkresu.naStan;
		}
		/// <summary>
		/// Returns only the code, so I_PobierzObiekt resolves it against the firm's current period,
		/// not necessarily this object's okresO.
		/// </summary>
		public String I_DajKlucz()
		{
			return syStan;
		}
		#endregion
	}
}
