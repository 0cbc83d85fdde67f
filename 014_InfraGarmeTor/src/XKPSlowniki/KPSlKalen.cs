using System;
using System.Data;

namespace Infra.GarmeTor.XKPSlowniki
{
	using Infra.GarmeTor.XKP.Pomocnicze;
	using Infra.GarmeTor.XKP;
	using Infra.Bazy;
	using Infra.Standardy;
	using Infra.Formy;

	/// <summary>
	/// Obiekt dziedzinowy: kalendarz pracy (tabela KPSlKalen)
	/// </summary>
	[InitDb()]	
		public class KPSlKalen : IKlasaDziedzinowa
	{
		public int nrKal = 0;
		public bool wzor = false;
		public string nazwaSkr = "";
		public char systemCzasuPracy = ' ';
		public DateTime odDnia = Convert.ToDateTime("1-1-1753");
		public DateTime doDnia = Convert.ToDateTime("1-1-1753");
		public string oper = "";
		public DateTime dataCzas = Convert.ToDateTime("1-1-1753");

		private static DostepBd baza;

		public KPSlKalen(int nrKal, Boolean wzor, string nazwaSkr, char systemCzasuPracy, DateTime odDnia, DateTime doDnia, string oper, DateTime dataCzas) { this.nrKal = nrKal; this.wzor = wzor; this.nazwaSkr = nazwaSkr; this.systemCzasuPracy = systemCzasuPracy; this.odDnia = odDnia; this.doDnia = doDnia; this.oper = oper; this.dataCzas = dataCzas; }
		public KPSlKalen() { }

		/// <summary>
		/// Odczytuje wszystkie rekordy z tabeli KPSlKalen. Jeżeli DataSet był już wcześniej używany, to dane są do niego dopisywane.
		/// </summary>
		/// <param name="ds">DataSet do którego mają być dopisane wszystkie odczytane rekordy</param>
		public static DataSet DajWszystko(DataSet ds)
		{
			baza.PolDajDS_DA("select nrKal, wzor, nazwaSkr, systemCzasuPracy, odDnia, doDnia, oper, dataCzas from KPSlKalen", "KPSlKalen", ds);
			// The key column is set so that callers can use Rows.Find by NrKal.
			ds.Tables["KPSlKalen"].PrimaryKey = new DataColumn[] { ds.Tables["KPSlKalen"].Columns["NrKal"] };
			return ds;
		}

		/// <summary>
		/// Odczytuje z tabeli KPSlKalen rekord o podanym kluczu. Na podstawie odczytanych danych tworzy obiekt KPSlKalen.
		/// </summary>
		/// <param name="nrKal"></param>
		public static KPSlKalen DajObiekt(int nrKal)
		{
			DataTable dt = baza.PolDajDT_DA("select nrKal, wzor, nazwaSkr, systemCzasuPracy, odDnia, doDnia, oper, dataCzas from KPSlKalen where NrKal=@0", nrKal, DbType.Int16, 2);
			KPSlKalen o = null;
			if (dt.Rows.Count > 0) o = DataRow2KPSlKalen(dt.Rows[0]);
			return o;
		}

		/// <summary>
		/// Odczytuje kalendarz wzorcowy obowiązujący w podanym roku (najpóźniej rozpoczęty nie później niż 1 stycznia tego roku)
		/// </summary>
		/// <param name="pRok">Rok, dla którego szukany jest kalendarz wzorcowy</param>
		/// <returns>Jeżeli nie odnaleziono kalendarza lub wystąpił błąd, zwraca NULL</returns>
		public static KPSlKalen DajObiektWzorcowy(int pRok)
		{
			// Any database error is swallowed, so callers cannot tell a failure from "no
			// template".
			try
			{
				// Ordering by OdDnia descending makes the first row the latest template started by
				// 1 January of pRok. Example: starts of 2019-01-01 and 2021-06-01 with pRok 2021
				// return the 2019 one.
				DataTable dt = baza.PolDajDT_DA("select * from KPSlKalen where Wzor=1 and (OdDnia is null and DoDnia is null or OdDnia is not null and OdDnia<=@0) order by OdDnia desc", new DateTime(pRok, 1, 1), DbType.DateTime, 10);
				KPSlKalen o = null;
				if (dt.Rows.Count > 0) o = DataRow2KPSlKalen(dt.Rows[0]);
				return o;
			}
			catch { }
			return null;
		}

		/// <summary>
		/// Sprawdza, czy w bazie danych istnieje rekord o danym kluczu 
		/// </summary>
		/// <param name="nrKal"></param>
		/// <returns>true-istnieje; false-nie istnieje</returns>
		public static bool CzyIstnieje(int nrKal)
		{
			return (baza.PolDajInt("select count(*) from KPSlKalen where NrKal=@0", nrKal, DbType.Int16, 2) > 0);
		}

		/// <summary>
		/// Zapisuje ten rekord w bazie danych tworzac nowy rekord (insert). true-dodanie powiodlo sie; false-operacja nie dodala 1 rekordu
		/// </summary>
		public bool Dopisz()
		{
			// The new key is computed in the same statement as max(NrKal)+1, ignoring the nrKal
			// field; on an empty table the first key is 1.
			int i = baza.PolDajInt("insert into KPSlKalen(NrKal, Wzor, NazwaSkr, SystemCzasuPracy, OdDnia, DoDnia, Oper, DataCzas) select (isnull(max(NrKal), 0) + 1), @1, @2, @3, @4, @5, @6, @7 from KPSlKalen execute ('select max(NrKal) from KPSlKalen')",
				nrKal
				, DbType.Int16
				, 2
				, wzor
				, DbType.Boolean
				, 1

				,nazwaSkr
				, DbType.AnsiString
				, nazwaSkr.Length

				,systemCzasuPracy
				, DbType.StringFixedLength
				, 1
				, odDnia <= XKPConst.DataMinimalna ? DBNull.Value : (Object)odDnia
				, DbType.DateTime
				, odDnia <= XKPConst.DataMinimalna ? 1 : 4
				, doDnia <= XKPConst.DataMinimalna ? DBNull.Value : (Object)doDnia
				, DbType.DateTime
				, doDnia <= XKPConst.DataMinimalna ? 1 : 4

				,oper
				, DbType.AnsiString
				, oper.Length
				, dataCzas
				, DbType.DateTime
				, 4
				);
			// zapisz wyznaczony klucz
			nrKal = i;
			// The result of the insert is not checked, so true does not confirm that a row was
			// added.
			return true;
		}

		/// <summary>
		/// Modyfikuje na podstawie pól komponentu obiektu rekord w bazie danych (update). Zawsze zwraca true
		/// </summary>
		public bool Modyfikuj()
		{
			// NrKal is also in the SET list with the same value as the WHERE key, so this update
			// never moves a record to another key.
			baza.PolBezW("update KPSlKalen set NrKal=@0, Wzor=@1, NazwaSkr=@2, SystemCzasuPracy=@3, OdDnia=@4, DoDnia=@5, Oper=@6, DataCzas=@7 where NrKal=@8",
				nrKal
				, DbType.Int16
				, 2
				, wzor
				, DbType.Boolean
				, 1

				,nazwaSkr
				, DbType.AnsiString
				, nazwaSkr.Length

				,systemCzasuPracy
				, DbType.StringFixedLength
				, 1
				, odDnia <= XKPConst.DataMinimalna ? DBNull.Value : (Object)odDnia
				, DbType.DateTime
				, odDnia <= XKPConst.DataMinimalna ? 1 : 4
				, doDnia <= XKPConst.DataMinimalna ? DBNull.Value : (Object)doDnia
				, DbType.DateTime
				, doDnia <= XKPConst.DataMinimalna ? 1 : 4

				,oper
				, DbType.AnsiString
				, oper.Length
				, dataCzas
				, DbType.DateTime
				, 4
				, nrKal
				, DbType.Int16
				, 2
				);
			return true;
		}

		/// <summary>
		/// Blokuje rekord o kluczu takim jak obiekt (przez zapisanie daty do dnia z pola obiektu)
		/// </summary>
		public bool Blokuj()
		{
			// Blocking only writes DoDnia, Oper and DataCzas; once DoDnia is not null the calendar
			// drops out of DajWszystkieWazne.
			baza.PolBezW("update KPSlKalen set DoDnia=@0, Oper=@1, DataCzas=@2 where NrKal=@3",
				doDnia <= XKPConst.DataMinimalna ? DBNull.Value : (Object)doDnia
				, DbType.DateTime
				, doDnia <= XKPConst.DataMinimalna ? 1 : 4

				, oper
				, DbType.AnsiString
				, oper.Length

				, dataCzas
				, DbType.DateTime
				, 4

				, nrKal
				, DbType.Int16
				, 2
				);
			return true;
		}
		/// <summary>
		/// Usuwa na podstawie pola NrKal rekord z bazy danych (delete) 
		/// </summary>
		public bool Usun()
		{
			baza.PolBezW("delete from KPSlKalen where NrKal=@0 ",
				nrKal
				, DbType.Int16
				, 2
				);
			return true;
		}
		//okresy waznosci KPSlKalen - KPKHP - dla dopisania rekordu do KPSlKalen
		public static DataTable OkresyWaznosciKalendarza_KPKHP_Data(int nrkal, DateTime data)
		{
			// The date and calendar number are embedded in the SQL text, not passed as parameters.
			// Example: nrkal 3 gives "KPKHP.Kalendarz=3".
			String B = "'AKU' LIKE '%' + KPKHP.TypZmiany + '%' AND KPKHP.Kalendarz=" + nrkal.ToString() + " AND KPKHP.DataZmiany<=" + MSSQLServerConverter.DateAsSQLvalue(data).ToString() + " AND b.DataZmiany>=" + MSSQLServerConverter.DateAsSQLvalue(data).ToString();
				
			// Only rows whose TypZmiany is a substring of 'AKU' take part; a null or empty
			// TypZmiany also matches through LIKE '%%', so such rows are not excluded here.
			return baza.PolDajDT_DA("SELECT KPKHP.NrEwid, KPKHP.NrUmowy, KPKHP.DataZmiany, KPKHP.TypZmiany, b.DataZmiany, b.TypZmiany FROM KPKHP INNER JOIN KPKHP AS b ON b.NrEwid = KPKHP.NrEwid AND b.NrUmowy = KPKHP.NrUmowy AND b.DataZmiany > KPKHP.DataZmiany AND 'AKU' LIKE '%' + b.TypZmiany + '%' AND KPKHP.DataZmiany IN (SELECT top 1 kpkhp.DataZmiany FROM KPKHP WHERE (KPKHP.NrEwid = b.NrEwid) AND (KPKHP.NrUmowy = b.NrUmowy) AND ('AKU' LIKE '%' + KPKHP.TypZmiany + '%') AND (KPKHP.DataZmiany < b.DataZmiany) order by datazmiany DESC) WHERE (" + B + ")");
		}

		/// <summary>
		/// Zwraca wartość skróconej nazwy podanego kalendarza
		/// </summary>
		/// <param name="nrKal"></param>
		/// <returns></returns>
		public static String DajNazweSkr(short nrKal)
		{
			string komenda =
				"SELECT\tNazwaSkr\r\n" +
				"FROM\tKPSlKalen\r\n" +
				"WHERE\tNrKal = @0"
				;
			return baza.PolDajStr(komenda, nrKal, DbType.Int16, 2);
		}

		/// <summary>
		/// Wczytuje do podanego dataset'u obowiązujące obecnie kalendarze
		/// </summary>
		/// <param name="ds"></param>
		/// <returns></returns>
		public static DataSet DajWszystkieWazne(DataSet ds)
		{
			// Only calendars with an open end date count as current.
			baza.PolDajDS_DA("select * from KPSlKalen where DoDnia is null", "KPSlKalen", ds);
			ds.Tables["KPSlKalen"].PrimaryKey = new DataColumn[] { ds.Tables["KPSlKalen"].Columns["NrKal"] };
			return ds;
		}

		/// <summary>
		/// Konwertuje wiersz tabeli danych (DataRow) na obiekt dana-logika odwzorowujacy ten wiersz.
		/// </summary>
		/// <param name="dr">Wiersz DataRow zawierajacy pelny zestaw pol dla tabeli KPSlKalen</param>
		/// <returns>Wskazanie na obiekt KPSlKalen</returns>
		public static KPSlKalen DataRow2KPSlKalen(DataRow dr)
		{
			try
			{
				KPSlKalen o = new KPSlKalen();
				// Each field is parsed on its own, so one bad column keeps the default value of
				// that field and does not lose the whole object.
				try { o.nrKal = int.Parse(dr["NrKal"].ToString()); } catch { }
				try { o.wzor = Boolean.Parse(dr["Wzor"].ToString()); } catch { }
				try { o.nazwaSkr = dr["NazwaSkr"].ToString(); } catch { }
				// An empty SystemCzasuPracy makes indexing [0] fail, leaving the default ' '.
				try { o.systemCzasuPracy = dr["SystemCzasuPracy"].ToString()[0]; } catch { }
				try { if (dr["OdDnia"] == DBNull.Value) o.odDnia = XKPConst.DataMinimalna; else o.odDnia = DateTime.Parse(dr["OdDnia"].ToString()); } catch { }
				try { if (dr["DoDnia"] == DBNull.Value) o.doDnia = XKPConst.DataMinimalna; else o.doDnia = DateTime.Parse(dr["DoDnia"].ToString()); } catch { }
				try { o.oper = dr["Oper"].ToString(); } catch { }
				try { o.dataCzas = DateTime.Parse(dr["DataCzas"].ToString()); } catch { }
				return o;
			}
			catch { return null; }
		}

		/// <summary>
		/// Przeszukuje kolekcje DataTable względem kolumny NrKal i zwraca index pierwszej pozycji, gdzie NrKal ma wartość podaną w polu NrKal szukanego obiektu
		/// </summary>
		/// <param name="x">Szukany obiekt dana-logika (nie tabeli)</param>
		/// <param name="dt">Kolekcja rekordów tabeli KPSlKalen</param>
		/// <returns>Zwraca -1, gdy nie odnaleziono szukanej wartości lub gdy <b>x</b> jest nullem</returns>
		public static int SzukajPozWDT(KPSlKalen x, DataTable dt)
		{
			if (x != null)
			{
				int i = 0;
				while (i < dt.Rows.Count && dt.Rows[i]["NrKal"].ToString() != x.nrKal.ToString()) i++;
				return i == dt.Rows.Count ? -1 : i;
			}
			return -1;
		}

		/// <summary>
		/// Przeszukuje kolekcje DataTable względem podanej kolumny i zwraca obiekt pierwszego wiersza z kolekcji zawierajacego (w kolumnie o podanej nazwie) podana wartość (pierwsze wystapienie)
		/// </summary>
		/// <returns>Jeżeli nie odnaleziono obiektu, zwraca NULL</returns>
		public static KPSlKalen SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
		{
			try
			{
				int i = 0;
				while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) i++;
				return i == dt.Rows.Count ? null : DataRow2KPSlKalen(dt.Rows[i]);
			}
			catch { return null; }
		}

		#region IKlasaDziedzinowa Members

		/// <summary>
		/// A non-numeric or empty key gives 0, which is then looked up as a calendar number.
		/// </summary>
		private static int NrKalZKlucza(string klucz)
		{
			int i = 0;
			int.TryParse(klucz, out i);
			return i;
		}

		public Infra.Standardy.IKlasaDziedzinowa I_PobierzObiekt(string klucz)
		{
			return KPSlKalen.DajObiekt(NrKalZKlucza(klucz));
		}

		public bool I_SprawdzPoprawnosc(string klucz)
		{
			return KPSlKalen.CzyIstnieje(NrKalZKlucza(klucz));
		}

		public string I_PobierzOpis(string klucz)
		{
			KPSlKalen k = KPSlKalen.DajObiekt(NrKalZKlucza(klucz));
			if (k == null) return "";
			return k.nazwaSkr;
		}

		public string I_DajKlucz()
		{
			// The key is padded to two digits, e.g. 5 gives "05"; NrKalZKlucza parses this back to
			// 5.
			return this.nrKal.ToString("00");
		}

		#endregion

		/// <summary>
		/// Must be called before any database method, since they all use the static baza field.
		/// </summary>
		public static void SetBaza(DostepBd baza1)
		{
			baza = baza1;
		}
	}
}
