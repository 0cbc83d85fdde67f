/*
 * Maps the XSlOdsetek table of interest-rate entries to objects and offers static queries,
 * including an interest calculation done entirely in SQL. Every database call goes through one
 * static DostepBd, and inserts, updates and deletes stamp the operator from one static
 * Uprawnienia, so SetBaza and SetUprawnienia must both run before any other member. Query
 * arguments are passed as flat triplets of value, DbType and size, with nulls replaced by DBNull.
 * Rows come back as DataTables and are turned into objects by DataRow2XSlOdsetek. The searches in
 * a DataTable work on tables filled by GetAll or DajWszystkoFrmXSlOdsetek.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Narzedzia;
using Infra.Standardy;
using Infra.Formy;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor
{
	[InitDb]
	[InitUpr]
	public class XSlOdsetek : IKlasaDziedzinowa
	{
		/// <summary>
		/// Together with dataOd and nrKol this forms the composite key used in every where clause
		/// and in the PrimaryKey set on loaded tables.
		/// </summary>
		public char? rodzajStawek;
		public DateTime? dataOd;
		public int? nrKol;
		public string sySlow;
		public string syKth;
		public int? nrEwid;
		public string opis;
		public bool? aktywne;
		public bool? domyslne;
		/// <summary>
		/// DajOdsetki divides stawka times days by 36500, so the value is treated there as a yearly
		/// percentage counted over 365 days.
		/// </summary>
		public decimal? stawka;
		/// <summary>
		/// Read on its own by DajProgDlaRodzajStawek, which returns it for the entry in force on a
		/// given date.
		/// </summary>
		public decimal? progOd;
		/// <summary>
		/// Used by DajOdsetki as the number of decimal places for the final rounding, taken from
		/// the latest entry before the accrual date.
		/// </summary>
		public int? zaokrOdsetek;
		/// <summary>
		/// Dopisz and Update fill these audit columns themselves from upr.Login and the server
		/// clock, so values set here by callers are mostly ignored.
		/// </summary>
		public string operZaloz;
		public DateTime? dataCzasZaloz;
		public string oper;
		public DateTime? dataCzas;
		/// <summary>
		/// Ustawiacz obiektu obslugujacego baze danych
		/// </summary>
		private static DostepBd baza;
		/// <summary>
		/// Ustawiacz obiektu obslugujacego system uprawnien
		/// </summary>
		private static Uprawnienia upr;
		/// <summary>
		/// Shared by all instances and static methods; without this call baza stays null and every
		/// query throws NullReferenceException.
		/// </summary>
		public static void SetBaza(DostepBd baza1)
		{
			baza = baza1;
		}
		/// <summary>
		/// Needed before Dopisz, Update or Usun, which read upr.Login; a null login would throw on
		/// its Length.
		/// </summary>
		public static void SetUprawnienia(Uprawnienia upr1)
		{
			upr = upr1;
		}
		/// <summary>
		/// Konstruktor obiektu z parametrem (wszystkimi wartosciami pol obiektu)
		/// </summary>
		/// <param name = "rodzajStawek">RodzajStawek</param>
		/// <param name = "dataOd">DataOd</param>
		/// <param name = "nrKol">NrKol</param>
		/// <param name = "sySlow">SySlow</param>
		/// <param name = "syKth">SyKth</param>
		/// <param name = "nrEwid">NrEwid</param>
		/// <param name = "opis">Opis</param>
		/// <param name = "aktywne">Aktywne</param>
		/// <param name = "domyslne">Domyslne</param>
		/// <param name = "stawka">Stawka</param>
		/// <param name = "progOd">ProgOd</param>
		/// <param name = "zaokrOdsetek">ZaokrOdsetek</param>
		/// <param name = "operZaloz">OperZaloz</param>
		/// <param name = "dataCzasZaloz">DataCzasZaloz</param>
		/// <param name = "oper">Oper</param>
		/// <param name = "dataCzas">DataCzas</param>
		public XSlOdsetek(char? rodzajStawek, DateTime? dataOd, int? nrKol, string sySlow, string syKth, int? nrEwid, string opis, bool? aktywne, bool? domyslne, decimal? stawka, decimal? progOd, int? zaokrOdsetek, string operZaloz, DateTime? dataCzasZaloz, string oper, DateTime? dataCzas)
		{
			this.rodzajStawek = rodzajStawek;
			this.dataOd = dataOd;
			this.nrKol = nrKol;
			this.sySlow = sySlow;
			this.syKth = syKth;
			this.nrEwid = nrEwid;
			this.opis = opis;
			this.aktywne = aktywne;
			this.domyslne = domyslne;
			this.stawka = stawka;
			this.progOd = progOd;
			this.zaokrOdsetek = zaokrOdsetek;
			this.operZaloz = operZaloz;
			this.dataCzasZaloz = dataCzasZaloz;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}
		public XSlOdsetek()
		{
		}
		/// <summary>
		/// "Zaladowuje do podanego dataset'u wszystkie pola byteli XSlOdsetek."
		/// </summary>
		/// <param name = "ds">Dataset, do ktorego zostaly wczytane dane</param>
		/// <returns>Dataset ds z wczytanymi danymi</returns>
		public static DataSet GetAll(DataSet ds)
		{
			// Fills or merges into the table named XSlOdsetek in the given dataset, so calling it
			// twice on one dataset reuses that table.
			baza.PolDajDS_DA("select rodzajStawek, dataOd, nrKol, sySlow, syKth, nrEwid, opis, aktywne, domyslne, stawka, progOd, zaokrOdsetek, operZaloz, dataCzasZaloz, oper, dataCzas from XSlOdsetek", "XSlOdsetek", ds);
			// DataTable column lookup ignores case, so the capitalised names match the lower-case
			// columns in the select; setting a key over rows with duplicate values throws.
			ds.Tables["XSlOdsetek"].PrimaryKey = new DataColumn[] {
				ds.Tables["XSlOdsetek"].Columns["RodzajStawek"],
				ds.Tables["XSlOdsetek"].Columns["DataOd"],
				ds.Tables["XSlOdsetek"].Columns["NrKol"]
			};
			return ds;
		}
		/// <summary>
		/// Operacja wczytujaca wszystkie pola obiektu
		/// </summary>
		/// <param name = "rodzajStawek">RodzajStawek</param>
		/// <param name = "dataOd">DataOd</param>
		/// <param name = "nrKol">NrKol</param>
		/// <returns>Obiekt lub null, gdy go nie ma</returns>
		public static XSlOdsetek GetByKey(char? rodzajStawek, DateTime? dataOd, int? nrKol)
		{
			// Each key value is sent as value, DbType, size: a one-character fixed string, a
			// DateTime of size 4 and an Int16 of size 2, with DBNull for a null part of the key.
			DataTable dt = baza.PolDajDT_DA("select rodzajStawek, dataOd, nrKol, sySlow, syKth, nrEwid, opis, aktywne, domyslne, stawka, progOd, zaokrOdsetek, operZaloz, dataCzasZaloz, oper, dataCzas from XSlOdsetek where RodzajStawek=@0 AND DataOd=@1 AND NrKol=@2", new object[] { rodzajStawek == null ? System.DBNull.Value : (object)rodzajStawek, System.Data.DbType.StringFixedLength, (rodzajStawek == null ? 1 : 1), dataOd == null ? System.DBNull.Value : (object)dataOd, System.Data.DbType.DateTime, (dataOd == null ? 1 : 4), nrKol == null ? System.DBNull.Value : (object)nrKol, System.Data.DbType.Int16, (nrKol == null ? 1 : 2) });
			XSlOdsetek x = null;
			// Only the first row is used; when nothing matches the method returns null, not an
			// empty object.
			if (dt.Rows.Count > 0)
				x = DataRow2XSlOdsetek(dt.Rows[0]);
			return x;
		}
		/// <summary>
		/// Funkcja sprawdza, czy obiekt jest w bazie danych
		/// </summary>
		/// <param name = "rodzajStawek">RodzajStawek</param>
		/// <param name = "dataOd">DataOd</param>
		/// <param name = "nrKol">NrKol</param>
		/// <returns>True, gdy jest; false - gdy nie ma</returns>
		public static bool CzyIstnieje(char? rodzajStawek, DateTime? dataOd, int? nrKol)
		{
			// The count is compared with zero, so any number of matching rows gives true.
			return baza.PolDajInt("select count(*) from XSlOdsetek where RodzajStawek=@0 AND DataOd=@1 AND NrKol=@2", new object[] { rodzajStawek == null ? System.DBNull.Value : (object)rodzajStawek, System.Data.DbType.StringFixedLength, (rodzajStawek == null ? 1 : 1), dataOd == null ? System.DBNull.Value : (object)dataOd, System.Data.DbType.DateTime, (dataOd == null ? 1 : 4), nrKol == null ? System.DBNull.Value : (object)nrKol, System.Data.DbType.Int16, (nrKol == null ? 1 : 2) }) > 0;
		}
		/// <summary>
		/// Dopisuje rekord do bazy danych. Wartosc OperZaloz jest brana ze zmiennej
		/// upr. DataCzasZaloz ustalane jest na biezaca chwile.
		/// </summary>
		public bool Dopisz()
		{
			// Both OperZaloz and Oper get upr.Login, and both DataCzasZaloz and DataCzas take the
			// server's GetDate(), so @13 is the second login and the object's own audit fields are
			// not sent. String sizes are their current lengths, and the two decimals are wrapped
			// in DbParameterPacket with two extra byte values each.
			baza.PolBezW("insert into XSlOdsetek(RodzajStawek, DataOd, NrKol, SySlow, SyKth, NrEwid, Opis, Aktywne, Domyslne, Stawka, ProgOd, ZaokrOdsetek, OperZaloz, DataCzasZaloz, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, GetDate(), @13, GetDate())", new object[] { rodzajStawek == null ? System.DBNull.Value : (object)rodzajStawek, System.Data.DbType.StringFixedLength, (rodzajStawek == null ? 1 : 1), dataOd == null ? System.DBNull.Value : (object)dataOd, System.Data.DbType.DateTime, (dataOd == null ? 1 : 4), nrKol == null ? System.DBNull.Value : (object)nrKol, System.Data.DbType.Int16, (nrKol == null ? 1 : 2), sySlow == null ? System.DBNull.Value : (object)sySlow, System.Data.DbType.AnsiString, (sySlow == null ? 1 : sySlow.Length), syKth == null ? System.DBNull.Value : (object)syKth, System.Data.DbType.AnsiString, (syKth == null ? 1 : syKth.Length), nrEwid == null ? System.DBNull.Value : (object)nrEwid, System.Data.DbType.Int32, (nrEwid == null ? 1 : 4), opis == null ? System.DBNull.Value : (object)opis, System.Data.DbType.AnsiString, (opis == null ? 1 : opis.Length), aktywne == null ? System.DBNull.Value : (object)aktywne, System.Data.DbType.Boolean, (aktywne == null ? 1 : 1), domyslne == null ? System.DBNull.Value : (object)domyslne, System.Data.DbType.Boolean, (domyslne == null ? 1 : 1), new DbParameterPacket(stawka == null ? System.DBNull.Value : (object)stawka, (byte) 6, (byte) 4), System.Data.DbType.Decimal, 5, new DbParameterPacket(progOd == null ? System.DBNull.Value : (object)progOd, (byte) 12, (byte) 2), System.Data.DbType.Decimal, 5, zaokrOdsetek == null ? System.DBNull.Value : (object)zaokrOdsetek, System.Data.DbType.Int16, (zaokrOdsetek == null ? 1 : 2), upr.Login, System.Data.DbType.AnsiString, upr.Login.Length, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length });
			// Returns true whenever PolBezW returns without throwing.
			return true;
		}
		/// <summary>
		/// Modyfikuje rekord w bazie danych. Wartosc Oper jest brana ze zmiennej
		/// upr. DataCzas jest ustalane na biezacy czas.
		/// </summary>
		public bool Update()
		{
			// The where clause uses the same current key fields as the set clause, so the row
			// addressed is the one whose key equals the object's present key. OperZaloz and
			// DataCzasZaloz are written back from the object, so an object built with the empty
			// constructor would overwrite them with nulls. Oper comes from upr.Login and DataCzas
			// from the server clock.
			baza.PolBezW("update XSlOdsetek set RodzajStawek=@0, DataOd=@1, NrKol=@2, SySlow=@3, SyKth=@4, NrEwid=@5, Opis=@6, Aktywne=@7, Domyslne=@8, Stawka=@9, ProgOd=@10, ZaokrOdsetek=@11, OperZaloz=@12, DataCzasZaloz=@13, Oper=@14, DataCzas=GetDate() where RodzajStawek=@15 and DataOd=@16 and NrKol=@17", new object[] { rodzajStawek == null ? System.DBNull.Value : (object)rodzajStawek, System.Data.DbType.StringFixedLength, (rodzajStawek == null ? 1 : 1), dataOd == null ? System.DBNull.Value : (object)dataOd, System.Data.DbType.DateTime, (dataOd == null ? 1 : 4), nrKol == null ? System.DBNull.Value : (object)nrKol, System.Data.DbType.Int16, (nrKol == null ? 1 : 2), sySlow == null ? System.DBNull.Value : (object)sySlow, System.Data.DbType.AnsiString, (sySlow == null ? 1 : sySlow.Length), syKth == null ? System.DBNull.Value : (object)syKth, System.Data.DbType.AnsiString, (syKth == null ? 1 : syKth.Length), nrEwid == null ? System.DBNull.Value : (object)nrEwid, System.Data.DbType.Int32, (nrEwid == null ? 1 : 4), opis == null ? System.DBNull.Value : (object)opis, System.Data.DbType.AnsiString, (opis == null ? 1 : opis.Length), aktywne == null ? System.DBNull.Value : (object)aktywne, System.Data.DbType.Boolean, (aktywne == null ? 1 : 1), domyslne == null ? System.DBNull.Value : (object)domyslne, System.Data.DbType.Boolean, (domyslne == null ? 1 : 1), new DbParameterPacket(stawka == null ? System.DBNull.Value : (object)stawka, (byte) 6, (byte) 4), System.Data.DbType.Decimal, 5, new DbParameterPacket(progOd == null ? System.DBNull.Value : (object)progOd, (byte) 12, (byte) 2), System.Data.DbType.Decimal, 5, zaokrOdsetek == null ? System.DBNull.Value : (object)zaokrOdsetek, System.Data.DbType.Int16, (zaokrOdsetek == null ? 1 : 2), operZaloz == null ? System.DBNull.Value : (object)operZaloz, System.Data.DbType.AnsiString, (operZaloz == null ? 1 : operZaloz.Length), dataCzasZaloz == null ? System.DBNull.Value : (object)dataCzasZaloz, System.Data.DbType.DateTime, (dataCzasZaloz == null ? 1 : 4), upr.Login, System.Data.DbType.AnsiString, upr.Login.Length, rodzajStawek == null ? System.DBNull.Value : (object)rodzajStawek, System.Data.DbType.StringFixedLength, (rodzajStawek == null ? 1 : 1), dataOd == null ? System.DBNull.Value : (object)dataOd, System.Data.DbType.DateTime, (dataOd == null ? 1 : 4), nrKol == null ? System.DBNull.Value : (object)nrKol, System.Data.DbType.Int16, (nrKol == null ? 1 : 2) });
			return true;
		}
		/// <summary>
		/// Usuwa obiekt o zadanym kluczu.
		/// </summary>
		public bool Usun()
		{
			// czy juz otwarte
			baza.OtworzPolaczenie();
			// otwieram transakcje
			bool t = baza.OtworzTransakcje();
			// dopisuje do rekordu adnotacje o tym, kto go usunal i kiedy, co spowoduje wpisanie nowego rekordu do tabeli logow
			oper = upr.Login;
			// Update sets DataCzas with GetDate() on the server, so this local time is not
			// written; only oper reaches the database.
			dataCzas = DateTime.Now;
			// Update and the delete run in the same transaction, so a failing delete also rolls
			// back the audit update.
			try
			{
				// robie modyfikacje
				Update();
				// wykonuje usuniecie
				baza.PolBezW("delete from XSlOdsetek where RodzajStawek=@0 and DataOd=@1 and NrKol=@2 ", new object[] { rodzajStawek == null ? System.DBNull.Value : (object)rodzajStawek, System.Data.DbType.StringFixedLength, (rodzajStawek == null ? 1 : 1), dataOd == null ? System.DBNull.Value : (object)dataOd, System.Data.DbType.DateTime, (dataOd == null ? 1 : 4), nrKol == null ? System.DBNull.Value : (object)nrKol, System.Data.DbType.Int16, (nrKol == null ? 1 : 2) });
				// zatwierdzam transakcje
				if (t)
				{
					// Commit and close happen only when OtworzTransakcje returned true. Otherwise
					// the transaction and connection are left to whoever opened them.
					baza.ZamknijTransakcje(true);
					baza.ZamknijPolaczenie();
				}
			}
			catch (Exception e)
			{
				// wycofuje transakcje
				if (t)
				{
					// Rollback follows the same rule as the commit, and the exception is then
					// thrown again so the caller still sees the failure.
					baza.ZamknijTransakcje(false);
					baza.ZamknijPolaczenie();
				}
				// rzucam wyjatek dalej
				throw e;
			}
			// Returns true only when both statements completed; a failure leaves by the rethrow
			// instead.
			return true;
		}
		/// <summary>
		/// Tworzy obiekt klasy XSlOdsetek na podstawie DataRow. Gdy wartosci tablic nie sa
		/// ustawione lub nie moga zostac przekonwertowane, skladowa klasy ustawiana jest na null.
		/// </summary>
		/// <param name = "dr">Wiersz, z ktorego beda brane dane</param>
		/// <returns>Wynikowy XSlOdsetek</returns>
		public static XSlOdsetek DataRow2XSlOdsetek(DataRow dr)
		{
			// The outer try only catches a failure outside the per-field blocks, such as
			// constructing the object, and then returns null instead of a partly filled object.
			try
			{
				XSlOdsetek x = new XSlOdsetek();
				try
				{
					// Keeps the first character of the stored text; an empty string makes the
					// indexer throw, and the field stays null.
					x.rodzajStawek = dr.IsNull("RodzajStawek") ? null : (char?)dr["RodzajStawek"].ToString()[0];
				}
				catch
				{
				}
				try
				{
					// The value goes through ToString and back with DateTime.Parse, so it relies
					// on the current culture reading its own date format.
					x.dataOd = dr.IsNull("DataOd") ? null : (DateTime?)DateTime.Parse(dr["DataOd"].ToString());
				}
				catch
				{
				}
				try
				{
					// Parsing the text form accepts Int16 or Int32 columns alike; a value outside
					// the int range fails and leaves null.
					x.nrKol = dr.IsNull("NrKol") ? null : (int?)Int32.Parse(dr["NrKol"].ToString());
				}
				catch
				{
				}
				try
				{
					x.sySlow = dr.IsNull("SySlow") ? null : dr["SySlow"].ToString();
				}
				catch
				{
				}
				try
				{
					x.syKth = dr.IsNull("SyKth") ? null : dr["SyKth"].ToString();
				}
				catch
				{
				}
				try
				{
					x.nrEwid = dr.IsNull("NrEwid") ? null : (int?)Int32.Parse(dr["NrEwid"].ToString());
				}
				catch
				{
				}
				try
				{
					x.opis = dr.IsNull("Opis") ? null : dr["Opis"].ToString();
				}
				catch
				{
				}
				try
				{
					// Boolean.Parse reads the "True"/"False" text a bool column gives, while a
					// numeric 0/1 column would fail and leave null.
					x.aktywne = dr.IsNull("Aktywne") ? null : (bool?)Boolean.Parse(dr["Aktywne"].ToString());
				}
				catch
				{
				}
				try
				{
					x.domyslne = dr.IsNull("Domyslne") ? null : (bool?)Boolean.Parse(dr["Domyslne"].ToString());
				}
				catch
				{
				}
				try
				{
					// Decimal.Parse uses the current culture, which matches the text the same
					// culture produced from the stored decimal.
					x.stawka = dr.IsNull("Stawka") ? null : (decimal?)Decimal.Parse(dr["Stawka"].ToString());
				}
				catch
				{
				}
				try
				{
					x.progOd = dr.IsNull("ProgOd") ? null : (decimal?)Decimal.Parse(dr["ProgOd"].ToString());
				}
				catch
				{
				}
				try
				{
					x.zaokrOdsetek = dr.IsNull("ZaokrOdsetek") ? null : (int?)Int32.Parse(dr["ZaokrOdsetek"].ToString());
				}
				catch
				{
				}
				try
				{
					x.operZaloz = dr.IsNull("OperZaloz") ? null : dr["OperZaloz"].ToString();
				}
				catch
				{
				}
				try
				{
					// Unlike the other dates this converts the column value directly, with no
					// round trip through text.
					x.dataCzasZaloz = dr.IsNull("DataCzasZaloz") ? null : (DateTime?)Convert.ToDateTime(dr["DataCzasZaloz"]);
				}
				catch
				{
				}
				try
				{
					x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString();
				}
				catch
				{
				}
				try
				{
					x.dataCzas = dr.IsNull("DataCzas") ? null : (DateTime?)DateTime.Parse(dr["DataCzas"].ToString());
				}
				catch
				{
				}
				return x;
			}
			catch
			{
				return null;
			}
		}
		/// <summary>
		/// Funkcja szuka, czy podany obiekt znajduje sie w tablicy znajdujacej sie w
		/// dataset'cie.
		/// </summary>
		/// <param name = "x">Szukany obiekt</param>
		/// <param name = "dt">Tablica, w ktorej szukany jest obiekt</param>
		/// <returns>Gdy znajduje - pozycje rekordu, gdy nie - -1</returns>
		public static int SzukajPozWDT(XSlOdsetek x, DataTable dt)
		{
			// A null object is reported as not found rather than throwing.
			if (x != null)
			{
				int poz = 0;
				// Linear scan comparing text forms of the three key parts; a null field and a
				// DBNull cell both give an empty string, so they match each other. Dates match
				// only when both sides format the same way, which holds for DateTime values under
				// one culture.
				while (poz < dt.Rows.Count && (dt.Rows[poz]["RodzajStawek"].ToString() != x.rodzajStawek.ToString() || dt.Rows[poz]["DataOd"].ToString() != x.dataOd.ToString() || dt.Rows[poz]["NrKol"].ToString() != x.nrKol.ToString()))
					poz = poz + 1;
				// Reaching Rows.Count means no row matched, including the empty table, which gives
				// -1.
				if (poz == dt.Rows.Count)
					return -1;
				return poz;
			}
			return -1;
		}
		/// <summary>
		/// Funkcja szuka obiektu o podanym kluczu naturalnym w tablicy w dataset'cie.
		/// </summary>
		/// <param name = "nazwaKolumny">Nazwa poszukiwanej kolumny</param>
		/// <param name = "wartKolumny">Wartosc tej kolumny</param>
		/// <param name = "dt">Tablica, w ktorej obiekt jest poszukiwany</param>
		/// <returns>Gdy znajduje - obiekt, gdy nie - null</returns>
		public static XSlOdsetek SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
		{
			try
			{
				int poz = 0;
				// Returns the first row whose text in the named column equals wartKolumny exactly;
				// an unknown column name throws and ends in null.
				while (poz < dt.Rows.Count && dt.Rows[poz][nazwaKolumny].ToString() != wartKolumny)
					poz = poz + 1;
				if (poz == dt.Rows.Count)
					return null;
				return DataRow2XSlOdsetek(dt.Rows[poz]);
			}
			catch
			{
				return null;
			}
		}
		/// <summary>
		/// These interface members return fixed values: no object, false, and empty strings,
		/// whatever key is passed.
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
		public static DataSet DajWszystkoFrmXSlOdsetek(DataSet ds)
		{
			// Same data as GetAll plus a RodzajStawekOpis column built by a SQL case over the
			// letters P, O, U, M, W and H; any other letter gets an empty description.
			baza.PolDajDS_DA("select rodzajStawek, case(RodzajStawek) when 'P' then 'P - Podatkowe' when 'O' then 'O - Obniżone podatkowe' when 'U' then 'U - Ustawowe' when 'M' then 'M - Maksymalne' when 'W' then 'W - Wewnętrzne' when 'H' then 'H - Handlowe' else '' end as RodzajStawekOpis, dataOd, nrKol, sySlow, syKth, nrEwid, opis, aktywne, domyslne, stawka, progOd, zaokrOdsetek, operZaloz, dataCzasZaloz, oper, dataCzas from XSlOdsetek", "XSlOdsetek", ds);
			ds.Tables["XSlOdsetek"].PrimaryKey = new DataColumn[] {
				ds.Tables["XSlOdsetek"].Columns["RodzajStawek"],
				ds.Tables["XSlOdsetek"].Columns["DataOd"],
				ds.Tables["XSlOdsetek"].Columns["NrKol"]
			};
			return ds;
		}
		public static decimal DajProgDlaRodzajStawek(string rodzStawek, DateTime dataDo)
		{
			try
			{
				// Takes ProgOd from the newest entry of the kind whose DataOd is on or before
				// dataDo. No such entry makes Rows[0] throw, and a NULL ProgOd fails the decimal
				// cast; both, like a null rodzStawek, end in 0.
				return (decimal)baza.PolDajDT_DA("select top (1) ProgOd\r\nfrom XSlOdsetek\r\nwhere DataOd<=@0 AND RodzajStawek=@1\r\norder by DataOd desc", new object[] { dataDo, System.Data.DbType.DateTime, 4, rodzStawek, System.Data.DbType.String, rodzStawek.Length }).Rows[0][0];
			}
			catch
			{
				return 0.00M;
			}
		}
		public static decimal DajOdsetki(DateTime termZapl, DateTime dataNalicz, string rodzajInf, decimal kwotaPodst, string algorytm, string sySlow, string syKth)
		{
			try
			{
				// Each selected entry covers from the later of its DataOd and the day after
				// termZapl, up to the day before the next entry of the kind, capped at dataNalicz;
				// days count both ends. The selected entries start from the last one in force on
				// termZapl and go up to those before dataNalicz. With 'N', each period adds
				// round(amount*rate*days/36500, 2); 1000 at 10 for 73 days gives 20.00. With 'Z'
				// and kind 'P', the amount times 1-36500/(36500+sum(rate*days)) is used instead;
				// 1000 at 10 for 73 days gives 1000*730/37230, about 19.61. For 'Z' with other
				// kinds, the FKParGlob entry '200OdsPodat' of period @7 picks the first formula
				// when 'false' and the second when 'true'. Any other case yields 1000. The result
				// is rounded to ZaokrOdsetek of the latest entry before dataNalicz.
				decimal odsetki = (decimal)baza.PolDajDT_DA(@"select 
case  
		when @4 = 'N' --niezapłacone
		 then Round(sum(Round(@3*ods.Stawka*IloscDni.val/36500, 2)),max(zaokr.zaokr))
		when @4 = 'Z' AND @2='P'  --zapłacone po terminie podatkowe
		 then Round(@3 *(1-36500/(36500+sum(ods.Stawka*IloscDni.val))),max(zaokr.zaokr))
		when @4 = 'Z' AND @2<>'P' --zapłacone po terminie niepodatkowe (jak niezapłacone)
			AND 'false' = (select TOP 1 FKParGlob.TekstParam from FKParGlob where OkresO= @7 AND SyParam='200OdsPodat')
		 then Round(sum(Round(@3*ods.Stawka*IloscDni.val/36500, 2)),max(zaokr.zaokr))
		when @4 = 'Z' AND @2<>'P' --zapłacone po terminie niepodatkowe wg ordynacji
			AND 'true' = (select TOP 1 FKParGlob.TekstParam from FKParGlob where OkresO= @7 AND SyParam='200OdsPodat')
		 then Round(@3 *(1-36500/(36500+sum(ods.Stawka*IloscDni.val))),max(zaokr.zaokr))
		else '1000' end Odsetki
from XSlOdsetek ods
OUTER APPLY (select top(1) DateADD(dd, -1, ods2.DataOd) val from XSlOdsetek ods2 
      where ods2.DataOd>ods.DataOd and ods2.RodzajStawek=@2 -- and ods2.SySlow=@5 and ods2.SyKth=@6
      order by ods2.DataOd) dataTmp
OUTER APPLY (select top(1) ZaokrOdsetek zaokr from XSlOdsetek ods2 
      where ods2.DataOd<@1 and ods2.RodzajStawek=@2 -- and ods2.SySlow=@5 and ods2.SyKth=@6
      order by ods2.DataOd desc) zaokr
OUTER APPLY (select case when dataTmp.val<@1 
                                   then dataTmp.val else @1 end val) DoData
OUTER APPLY (select DATEDIFF(day, 
                  (select case when DataOd<@0
                  then DATEADD(dd,1,@0) else DataOd end),
                  DoData.val)+1 val) IloscDni
where DataOd<@1 
	and DataOd>=(select top(1) DataOd from XSlOdsetek 
		where DataOd<DATEADD(dd,1,@0)and RodzajStawek=@2 -- and SySlow=@5 and SyKth=@6
		order by DataOd desc)
	and RodzajStawek=@2 -- and SySlow=@5 and SyKth=@6", new object[] { termZapl, System.Data.DbType.DateTime, 4, dataNalicz, System.Data.DbType.DateTime, 4, rodzajInf, System.Data.DbType.String, rodzajInf.Length, new DbParameterPacket(kwotaPodst, (byte)10, (byte) 2), System.Data.DbType.Decimal, 4, algorytm, System.Data.DbType.String, algorytm.Length, sySlow, System.Data.DbType.String, sySlow.Length, syKth, System.Data.DbType.String, syKth.Length, CntrlXOkresy.okresFirmy.okresO, System.Data.DbType.Int32, 4 }).Rows[0][0];
				// A negative result is raised to zero, and any failure, including no rows or a
				// null argument, returns 0.
				return Math.Max(0.00M, odsetki);
			}
			catch (Exception)
			{
				return 0.00M;
			}
		}
		public static decimal IleStawekDlaRodzajuStawek(string rodzStawek)
		{
			try
			{
				// Counts all entries of the kind over every date, returned as a decimal; any
				// failure gives 0.
				return Convert.ToDecimal(baza.PolDajDT_DA("select count(RodzajStawek) from XSLOdsetek where RodzajStawek = @0", new object[] { rodzStawek, System.Data.DbType.String, rodzStawek.Length }).Rows[0][0]);
			}
			catch
			{
				return 0.00M;
			}
		}
		public static XSlOdsetek DajObiekt(char rodzajStawek, DateTime data)
		{
			// Picks the entry of the kind in force on the given date, the newest with DataOd on or
			// before it; when none exists the method returns null.
			DataTable dt = baza.PolDajDT_DA("select top(1) * from XSlOdsetek where DataOd<=@0 and RodzajStawek = @1 order by DataOd desc", new object[] { data, System.Data.DbType.DateTime, 4, rodzajStawek, System.Data.DbType.StringFixedLength, 1 });
			XSlOdsetek x = null;
			if (dt.Rows.Count > 0)
				x = DataRow2XSlOdsetek(dt.Rows[0]);
			return x;
		}
	}
}
