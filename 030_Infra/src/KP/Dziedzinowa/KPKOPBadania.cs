namespace Infra.KP.Dziedzinowa
{
  using System;
  using System.Data;
  using System.Windows.Forms;
	using Infra.Bazy;
	using Infra.Bezpieczenstwo;
	using Infra.Formy;
	using Infra.Standardy;
	using Infra.KP.Kadry.KPZATR;
	using Infra.GarmeTor.XKP;

  [InitDb, InitUpr]
	public class KPKOPBadania : IKlasaDziedzinowa
	{
		#region Pola klasy, get i set

		public int? nrEwid = null;
		public char? typUmowy = null;
		public string nrUmowy = null;
		public DateTime? dataBadania = null;
		public string kodBadania = null;
		public string wynikBadania = null;
		public DateTime? dataNastBad = null;
		public string kodNastBad = null;
		public string oper = null;
		public DateTime? dataCzas = null;
		#endregion Fields and set get

		#region Bezpieczne dostarczanie obiektów poza warstwę #119
		private static DostepBd baza;
		private static Uprawnienia upr;

		/// <summary>
		/// Ustawia bazę do wykorzystania. Niezbędne do poprawnego działania klasy.
		/// </summary>
		/// <param name="baza1">Baza danych, której używa klasa.</param>
		public static void SetBaza(DostepBd baza1) { baza = baza1; }

		/// <summary>
		/// Ustawia obiekt zawierający listę praw dostępu użytkowników. Niezbędne do poprawnego działania klasy.
		/// </summary>
		/// <param name="upr1">Obiekt zawierający listę praw dostępu.</param>
		public static void SetUprawnienia(Uprawnienia upr1) { upr = upr1; }
		#endregion Bezpieczne dostarczanie obiektów poza warstwę

		public KPKOPBadania(int? nrEwid, char? typUmowy, string nrUmowy, DateTime? dataBadania, string kodBadania, string wynikBadania, DateTime? dataNastBad, string kodNastBad, string oper, DateTime? dataCzas)
		{
			this.nrEwid = nrEwid;
			this.typUmowy = typUmowy;
			this.nrUmowy = nrUmowy;
			this.dataBadania = dataBadania;
			this.kodBadania = kodBadania;
			this.wynikBadania = wynikBadania;
			this.dataNastBad = dataNastBad;
			this.kodNastBad = kodNastBad;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}
		/// <summary>
		/// Tworzy obiekt - pusty.
		/// </summary>
		public KPKOPBadania() { } //konstruktor pusty (do korzystania ze zmiennych statycznych)
    #region Metody stowarzyszone z tabelą

    /// <summary>
    /// Nadaje dane z tabeli KPKOPBadania do Data Setu
    /// </summary>
    /// <param name="ds">Data Set do którego nadawane są dane z tabeli</param>
    /// <returns>Data Set z danymi</returns>
    public static DataSet DajWszystko(DataSet ds)
		{
			baza.PolDajDS_DA("select nrEwid, typUmowy, nrUmowy, dataBadania, kodBadania, wynikBadania, dataNastBad, kodNastBad, oper, dataCzas from KPKOPBadania", "KPKOPBadania", ds);
			// The primary key is set on the five key columns so callers can use Rows.Find and so
			// that loading the same key twice fails instead of duplicating it.
			ds.Tables["KPKOPBadania"].PrimaryKey = new DataColumn[] { ds.Tables["KPKOPBadania"].Columns["NrEwid"], ds.Tables["KPKOPBadania"].Columns["TypUmowy"], ds.Tables["KPKOPBadania"].Columns["NrUmowy"], ds.Tables["KPKOPBadania"].Columns["DataBadania"], ds.Tables["KPKOPBadania"].Columns["KodBadania"] };

			return ds;
		}

		/// <summary>
		/// Tworzy i udostępnia na zewnątrz obiekt typu KPKOPBadania - na podstawie zadanego klucza
		/// </summary>
		/// <param name="nrEwid"></param>
		/// <param name="typUmowy"></param>
		/// <param name="nrUmowy"></param>
		/// <param name="dataBadania"></param>
		/// <param name="kodBadania"></param>
		/// <returns>Obiekt typu KPKOPBadania</returns>
		public static KPKOPBadania DajObiekt(int? nrEwid, char? typUmowy, string nrUmowy, DateTime? dataBadania, string kodBadania)
		{
			Infra.Bazy.DostepBd baza = KPKOPBadania.baza;
			string zapytanie = @"select nrEwid, typUmowy, nrUmowy, dataBadania, kodBadania, wynikBadania, dataNastBad, kodNastBad, oper, dataCzas from KPKOPBadania where NrEwid=@0 AND TypUmowy=@1 AND NrUmowy=@2 AND DataBadania=@3 AND KodBadania=@4";
			// Each parameter is a triple of value, DbType and size. A null key becomes DBNull, and
			// "= NULL" never matches in SQL, so a null key part finds no row.
			DataTable dt = baza.PolDajDT_DA(zapytanie, new object[] { nrEwid ?? (object)System.DBNull.Value, System.Data.DbType.Int32, nrEwid == null ? 1 : 4, typUmowy ?? (object)System.DBNull.Value, System.Data.DbType.StringFixedLength, typUmowy == null ? 1 : 1, nrUmowy ?? (object)System.DBNull.Value, System.Data.DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, dataBadania ?? (object)System.DBNull.Value, System.Data.DbType.DateTime, dataBadania == null ? 1 : 4, kodBadania ?? (object)System.DBNull.Value, System.Data.DbType.AnsiString, kodBadania == null ? 1 : kodBadania.Length });
			KPKOPBadania tmp = null;
			if (dt.Rows.Count > 0)
			{
				tmp = DataRow2KPKOPBadania(dt.Rows[0]);
			}

			return tmp;
		}

		#region Bezpieczne metody w interfejsie Infra.Standardy.IKlasaDziedzinowa #147

		/// <summary>
		/// Sprawdza czy wystąpienie klasy jest wystąpieniem obiektu w słowniku odpowiadającym definicji słownika.
		/// </summary>
		/// <param name="nrEwid">Pole porównywane.</param>
		/// <param name="typUmowy">Pole porównywane.</param>
		/// <param name="nrUmowy">Pole porównywane.</param>
		/// <param name="dataBadania">Pole porównywane.</param>
		/// <param name="kodBadania">Pole porównywane.</param>
		/// <returns>True, jeśli istnieje slownik z danymi kluczami, false w p.p.</returns>
		public static bool CzyIstnieje(int? nrEwid, char? typUmowy, string nrUmowy, DateTime? dataBadania, string kodBadania)
		{
			Infra.Bazy.DostepBd baza = KPKOPBadania.baza;
			string zapytanie = @"select count(*) from KPKOPBadania where NrEwid=@0 AND TypUmowy=@1 AND NrUmowy=@2 AND DataBadania=@3 AND KodBadania=@4";

			// This takes the same parameter triples as DajObiekt and returns true on any count
			// above zero.
			return baza.PolDajInt(zapytanie, new object[] { nrEwid ?? (object)System.DBNull.Value, System.Data.DbType.Int32, nrEwid == null ? 1 : 4, typUmowy ?? (object)System.DBNull.Value, System.Data.DbType.StringFixedLength, typUmowy == null ? 1 : 1, nrUmowy ?? (object)System.DBNull.Value, System.Data.DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, dataBadania ?? (object)System.DBNull.Value, System.Data.DbType.DateTime, dataBadania == null ? 1 : 4, kodBadania ?? (object)System.DBNull.Value, System.Data.DbType.AnsiString, kodBadania == null ? 1 : kodBadania.Length }) > 0;
		}
		#endregion Bezpieczne metody w interfejsie Infra.Standardy.IKlasaDziedzinowa

		/// <summary>
		/// Dopisuje obiekt do bazy danych.
		/// Przed wykonaniem ustawić zmienną "uprawnienia" klasy na aktualne uprawnienia użytkownika.
		/// </summary>
		/// <returns>Status operacji.</returns>
		public bool Dopisz()
		{
			Infra.Bazy.DostepBd baza = KPKOPBadania.baza;
			// DataCzas comes from the database clock through GetDate(), and Oper comes from
			// upr.Login, not from the fields of this object. SetBaza and SetUprawnienia must run
			// before this call, or baza or upr is null.
			string zapytanie = @"insert into KPKOPBadania(NrEwid, TypUmowy, NrUmowy, DataBadania, KodBadania, WynikBadania, DataNastBad, KodNastBad, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, GetDate())";
			baza.PolBezW(zapytanie, new object[] { nrEwid ?? (object)System.DBNull.Value, System.Data.DbType.Int32, nrEwid == null ? 1 : 4, typUmowy ?? (object)System.DBNull.Value, System.Data.DbType.StringFixedLength, typUmowy == null ? 1 : 1, nrUmowy ?? (object)System.DBNull.Value, System.Data.DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, dataBadania ?? (object)System.DBNull.Value, System.Data.DbType.DateTime, dataBadania == null ? 1 : 4, kodBadania ?? (object)System.DBNull.Value, System.Data.DbType.AnsiString, kodBadania == null ? 1 : kodBadania.Length, wynikBadania ?? (object)System.DBNull.Value, System.Data.DbType.AnsiString, wynikBadania == null ? 1 : wynikBadania.Length, dataNastBad ?? (object)System.DBNull.Value, System.Data.DbType.DateTime, dataNastBad == null ? 1 : 4, kodNastBad ?? (object)System.DBNull.Value, System.Data.DbType.AnsiString, kodNastBad == null ? 1 : kodNastBad.Length, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length });

			return true;
		}

		/// <summary>
		/// Modyfikuje obiekt w bazie danych - na podstawie klucza obiektu.
		/// Przed wykonaniem ustawić zmienną "uprawnienia" klasy na aktualne uprawnienia użytkownika.
		/// </summary>
		/// <returns>Status operacji.</returns>
		public bool Modyfikuj()
		{
			Infra.Bazy.DostepBd baza = KPKOPBadania.baza;
			// @0 to @8 are the new values and @9 to @13 are the key of the current fields. Because
			// both sets come from the same fields, this cannot change a key column. Use the
			// overload that takes the previous date and code for that.
			string zapytanie = @"update KPKOPBadania set NrEwid=@0, TypUmowy=@1, NrUmowy=@2, DataBadania=@3, KodBadania=@4, WynikBadania=@5, DataNastBad=@6, KodNastBad=@7, Oper=@8, DataCzas=GetDate() where NrEwid=@9 and TypUmowy=@10 and NrUmowy=@11 and DataBadania=@12 and KodBadania=@13";
			baza.PolBezW(zapytanie, new object[] { nrEwid ?? (object)System.DBNull.Value, System.Data.DbType.Int32, nrEwid == null ? 1 : 4, typUmowy ?? (object)System.DBNull.Value, System.Data.DbType.StringFixedLength, typUmowy == null ? 1 : 1, nrUmowy ?? (object)System.DBNull.Value, System.Data.DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, dataBadania ?? (object)System.DBNull.Value, System.Data.DbType.DateTime, dataBadania == null ? 1 : 4, kodBadania ?? (object)System.DBNull.Value, System.Data.DbType.AnsiString, kodBadania == null ? 1 : kodBadania.Length, wynikBadania ?? (object)System.DBNull.Value, System.Data.DbType.AnsiString, wynikBadania == null ? 1 : wynikBadania.Length, dataNastBad ?? (object)System.DBNull.Value, System.Data.DbType.DateTime, dataNastBad == null ? 1 : 4, kodNastBad ?? (object)System.DBNull.Value, System.Data.DbType.AnsiString, kodNastBad == null ? 1 : kodNastBad.Length, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length, nrEwid ?? (object)System.DBNull.Value, System.Data.DbType.Int32, nrEwid == null ? 1 : 4, typUmowy ?? (object)System.DBNull.Value, System.Data.DbType.StringFixedLength, typUmowy == null ? 1 : 1, nrUmowy ?? (object)System.DBNull.Value, System.Data.DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, dataBadania ?? (object)System.DBNull.Value, System.Data.DbType.DateTime, dataBadania == null ? 1 : 4, kodBadania ?? (object)System.DBNull.Value, System.Data.DbType.AnsiString, kodBadania == null ? 1 : kodBadania.Length });

			return true;
		}

		/// <summary>
		/// Usuwa obiekt z bazy danych - na podstawie klucza obiektu.
		/// Przed wykonaniem ustawić zmienną "upr" klasy na aktualne uprawnienia użytkownika.
		/// </summary>
		/// <returns>Status operacji.</returns>
		public bool Usun()
		{
			//logowanie operacji
			KPKOPBadania.baza.OtworzPolaczenie();
			// Commit, rollback and closing the connection happen here only when this call opened
			// the transaction; otherwise the outer caller owns them.
			bool przejeteTransakcje = KPKOPBadania.baza.OtworzTransakcje(); //czy startuje nową transakcję, a nie był ustawiony zewn. tryb autocommit

			this.oper = upr.Login;
			this.dataCzas = System.DateTime.Now;
			try
			{
				// The row is first updated so that Oper and DataCzas carry this login and a fresh
				// timestamp before it is deleted. The update and the delete run inside one
				// transaction.
				Modyfikuj();

				Infra.Bazy.DostepBd baza = KPKOPBadania.baza;
				string zapytanie = @"delete from KPKOPBadania where NrEwid=@0 and TypUmowy=@1 and NrUmowy=@2 and DataBadania=@3 and KodBadania=@4 ";
				baza.PolBezW(zapytanie, new object[] { nrEwid ?? (object)System.DBNull.Value, System.Data.DbType.Int32, nrEwid == null ? 1 : 4, typUmowy ?? (object)System.DBNull.Value, System.Data.DbType.StringFixedLength, typUmowy == null ? 1 : 1, nrUmowy ?? (object)System.DBNull.Value, System.Data.DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, dataBadania ?? (object)System.DBNull.Value, System.Data.DbType.DateTime, dataBadania == null ? 1 : 4, kodBadania ?? (object)System.DBNull.Value, System.Data.DbType.AnsiString, kodBadania == null ? 1 : kodBadania.Length });

				//logowanie operacji
				if (przejeteTransakcje) //jeśli wystartowało transakcje, to robimy komit, jeśli nie - nieistotne
				{
					baza.ZamknijTransakcje(true);
					baza.ZamknijPolaczenie();
				}
			}
			catch (Exception ex)
			{
				if (przejeteTransakcje)
				{
					KPKOPBadania.baza.ZamknijTransakcje(false);
					KPKOPBadania.baza.ZamknijPolaczenie();
				}
				// Rethrowing with "throw ex" resets the stack trace to this line.
				throw ex;
			}

			return true;
		}

		/// <summary>
		/// Zwraca obiekt na podstawie rzutowania z System.Data.DataRow.
		/// </summary>
		/// <param name="dr">Obiekt typu System.Data.DataRow.</param>
		/// <returns>Obiekt typu KPKOPBadania.</returns>
		public static KPKOPBadania DataRow2KPKOPBadania(DataRow dr)
		{
			try
			{
				KPKOPBadania tmp = new KPKOPBadania();
				// Each field is read in its own try block, so a value that cannot be parsed leaves
				// only that field null and the others still load.
				try { tmp.nrEwid = dr.IsNull("NrEwid") ? (int?)null : (int?)int.Parse(dr["NrEwid"].ToString()); }
				catch { }
				// Only the first character of TypUmowy is kept. An empty string throws, so the
				// field stays null.
				try { tmp.typUmowy = dr.IsNull("TypUmowy") ? (char?)null : (char?)dr["TypUmowy"].ToString()[0]; }
				catch { }
				try { tmp.nrUmowy = dr.IsNull("NrUmowy") ? null : dr["NrUmowy"].ToString(); }
				catch { }
				try { tmp.dataBadania = dr.IsNull("DataBadania") ? (DateTime?)null : (DateTime?)System.DateTime.Parse(dr["DataBadania"].ToString()); }
				catch { }
				try { tmp.kodBadania = dr.IsNull("KodBadania") ? null : dr["KodBadania"].ToString(); }
				catch { }
				try { tmp.wynikBadania = dr.IsNull("WynikBadania") ? null : dr["WynikBadania"].ToString(); }
				catch { }
				try { tmp.dataNastBad = dr.IsNull("DataNastBad") ? (DateTime?)null : (DateTime?)System.DateTime.Parse(dr["DataNastBad"].ToString()); }
				catch { }
				try { tmp.kodNastBad = dr.IsNull("KodNastBad") ? null : dr["KodNastBad"].ToString(); }
				catch { }
				try { tmp.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); }
				catch { }
				try { tmp.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : (DateTime?)System.DateTime.Parse(dr["DataCzas"].ToString()); }
				catch { }

				return tmp;
			}
			catch //coś się nie powiodło
			{
				return null;
			}
		}

		/// <summary>
		/// Zwraca indeks pozycji w obiekcie DataTable, w ktorej wystepuje szukany obiekt klasy (PK).
		/// </summary>
		/// <param name="x">Szukany obiekt.</param>
		/// <param name="dt">DataTable, w ktorym szukać obiektu x.</param>
		/// <returns>Indeks pozycji, -1 jeśli nie znaleziono</returns>
		public static int SzukajPozWDT(KPKOPBadania x, DataTable dt)
		{
			if (x != null)
			{
				int i;
				for (i = 0; i < dt.Rows.Count; i++)
				{
					// The comparison is by ToString on both sides, so it depends on the current
					// culture's date format matching the text of DataBadania. A null field on x
					// gives "" while a DBNull cell also gives "", so null compares equal to
					// DBNull.
					if (
						dt.Rows[i]["NrEwid"].ToString() != x.nrEwid.ToString() ||
						dt.Rows[i]["TypUmowy"].ToString() != x.typUmowy.ToString() ||
						dt.Rows[i]["NrUmowy"].ToString() != (x.nrUmowy ?? "") ||
						dt.Rows[i]["DataBadania"].ToString() != x.dataBadania.ToString() ||
						dt.Rows[i]["KodBadania"].ToString() != (x.kodBadania ?? "")
					) continue;
					break;
				}
				// The loop ends with i equal to Rows.Count when nothing matched. An empty table
				// therefore returns -1.
				if (i != dt.Rows.Count) return i;
				return -1;
			}
			return -1;
		}

		/// <summary>
		/// Zwraca pierwszy (jeśli w dt są duplikaty) obiekt w obiekcie DataTable, w ktorej wystepuje poszukiwana wartość w
		/// konkretnej kolumnie.
		/// </summary>
		/// <param name="nazwaKolumny">Nazwa kolumny.</param>
		/// <param name="wartKolumny">Wartość - na kolumnie.</param>
		/// <param name="dt">DataTable, w którym szukać obiektu.</param>
		/// <returns>Obiekt typu KPKOPBadania, null jeśli nie znaleziono pozycji lub wystąpił błąd</returns>
		public static KPKOPBadania SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
		{
			try
			{
				int i;
				// The cell text must match wartKolumny exactly, with ordinal and case-sensitive
				// comparison. The first match wins. An unknown column name throws, and the method
				// then returns null.
				for (i = 0; i < dt.Rows.Count; i++)
					if (dt.Rows[i][nazwaKolumny].ToString() == wartKolumny) break;
				if (i == dt.Rows.Count) return null;
				return DataRow2KPKOPBadania(dt.Rows[i]);
			}
			catch { return null; }
		}

		#region Bezpieczne metody w interfejsie Infra.Standardy.IKlasaDziedzinowa #147
		/// <summary>
		/// Uaktualnia element poziomu formatki na podstawie klucza ("TypSlownika"_"NrElementu").
		/// </summary>
		/// <param name="klucz">Klucz wg którego uaktualniana jest informacja na piętrze.</param>
		/// <returns>Zawsze null.</returns>
		public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
		{
			return null;
		}
		/// <summary>
		/// Sprawdzenie poprawności elementu na piętrze wg klucza ("TypSlownika"_"NrElementu")
		/// </summary>
		/// <param name="klucz">Klucz wg którego sprawdzana jest poprawnośc elementu.</param>
		/// <returns>Informuje o poprawności wyboru elementu na piętrze.</returns>
		public bool I_SprawdzPoprawnosc(string klucz)
		{
			return false;
		}
		/// <summary>
		/// Opis elementu na piętrze wg klucza ("TypSlownika"_"NrElementu")
		/// </summary>
		/// <param name="klucz">Klucz wg którego opisywany jest element piętra.</param>
		/// <returns>Opis dla wskazanego elementu piętra.</returns>
		public string I_PobierzOpis(string klucz)
		{
			return "";
		}
		/// <summary>
		/// Zwraca klucz piętra.
		/// </summary>
		/// <returns>Klucz dla danego elementu na piętrze.</returns>
		public string I_DajKlucz()
		{
			return "";
		}
		#endregion Bezpieczne metody w interfejsie Infra.Standardy.IKlasaDziedzinowa

    /// <summary>
    /// Sprawdza czy istnieje badanie na podstawie kodu (ew. badania)
    /// </summary>
    /// <param name="kodBadania">Kod badania</param>
    /// <returns>True - tak istnieje, False - nie istnieje</returns>
    public static bool CzyIstniejeKodBadania(string kodBadania)
    {
      const string zapytanie = @"SELECT COUNT(*)
FROM KPKOPBadania
WHERE KodBadania = @0";
      // A null kodBadania throws when its Length is read.
      return baza.PolDajInt(zapytanie, kodBadania, DbType.AnsiString, kodBadania.Length) > 0;
    }

    #region Wydruki

    /// <summary>
    /// Nadaje dane z tabeli KPKOPBadania do Data Setu dla wydruku KPZATR
    /// </summary>
    /// <param name="ds">Data Set do którego nadawane są dane z tabeli</param>
    /// <param name="nrEwid">Numer ewidencyjny pracownika</param>
    /// <param name="typUmowy">Typ umowy pracownika</param>
    /// <param name="nrUmowy">Nr umowy pracownika</param>
    /// <returns>Data Set z danymi</returns>
    public static KPZATRDataSet DajWszystkoKPZATRDataSet(KPZATRDataSet ds, int nrEwid, char typUmowy, string nrUmowy)
    {
      // Both joins filter the dictionary on the same symbol parameter, @3, for the exam code and
      // for the next-exam code. The LEFT joins keep exams whose codes have no dictionary entry,
      // with null names.
      const string zapytanie = @"SELECT Badania.NrEwid, Badania.TypUmowy, Badania.NrUmowy, Badania.DataBadania, Badania.KodBadania, Badania.WynikBadania, Badania.DataNastBad, Badania.KodNastBad, Badania.Oper, Badania.DataCzas, SlKodBadania.Nazwa KPSlRozneNazwaKodBadania, SlKodBadania.Opis KPSlRozneOpisKodBadania, SlKodNastBad.Nazwa KPSlRozneNazwaKodNastBad, SlKodNastBad.Opis KPSlRozneOpisKodNastBad
FROM KPKOPBadania Badania
	LEFT OUTER JOIN KPSlRozne SlKodBadania
		ON SlKodBadania.Kod = Badania.KodBadania
		AND SlKodBadania.SymbSlow = @3
	LEFT OUTER JOIN KPSlRozne SlKodNastBad
		ON SlKodNastBad.Kod = Badania.KodNastBad
		AND SlKodNastBad.SymbSlow = @3
WHERE Badania.NrEwid = @0
	AND Badania.TypUmowy = @1
	AND Badania.NrUmowy = @2";
      string SymbSlowKodBadania = XKPConst.KPSlRozneSymbSlowKodBadania;
      // The fourth parameter triple binds @3. A null nrUmowy throws on Length.
      baza.PolDajDS_DA(zapytanie,
        ds.KPKOPBadania.TableName,
        ds,
        nrEwid, DbType.Int32, 4,
        typUmowy, DbType.AnsiStringFixedLength, 1,
        nrUmowy, DbType.AnsiString, nrUmowy.Length,
        SymbSlowKodBadania, DbType.AnsiString, SymbSlowKodBadania.Length
      );
      return ds;
    }

    /// <summary>
    /// Nadaje dane z tabeli KPKOPBadania do Data Setu dla wydruku KPKOP
    /// </summary>
    /// <param name="ds">Data Set do którego nadawane są dane z tabeli</param>
    /// <param name="nrEwid">Numer ewidencyjny pracownika</param>
    /// <returns>Data Set z danymi</returns>
    public static KPZATRDataSet DajWszystkoKPZATRDataSet(KPZATRDataSet ds, int nrEwid)
    {
      // This is the same query without the contract filter, so it covers every contract of the
      // employee. Here the symbol is @1.
      const string zapytanie = @"SELECT Badania.NrEwid, Badania.TypUmowy, Badania.NrUmowy, Badania.DataBadania, Badania.KodBadania, Badania.WynikBadania, Badania.DataNastBad, Badania.KodNastBad, Badania.Oper, Badania.DataCzas, SlKodBadania.Nazwa KPSlRozneNazwaKodBadania, SlKodBadania.Opis KPSlRozneOpisKodBadania, SlKodNastBad.Nazwa KPSlRozneNazwaKodNastBad, SlKodNastBad.Opis KPSlRozneOpisKodNastBad
FROM KPKOPBadania Badania
	LEFT OUTER JOIN KPSlRozne SlKodBadania
		ON SlKodBadania.Kod = Badania.KodBadania
		AND SlKodBadania.SymbSlow = @1
	LEFT OUTER JOIN KPSlRozne SlKodNastBad
		ON SlKodNastBad.Kod = Badania.KodNastBad
		AND SlKodNastBad.SymbSlow = @1
WHERE Badania.NrEwid = @0";
      string SymbSlowKodBadania = XKPConst.KPSlRozneSymbSlowKodBadania;
      baza.PolDajDS_DA(zapytanie,
        ds.KPKOPBadania.TableName,
        ds,
        nrEwid, DbType.Int32, 4,
        SymbSlowKodBadania, DbType.AnsiString, SymbSlowKodBadania.Length
      );
      return ds;
    }

    /// <summary>
    /// Generuje dane dla listy Badań lekarskich
    /// </summary>
    /// <param name="nrewid"> Nr ewidencyjny pracownika</param>
    /// <returns> Dane do wydruku</returns>
    public static DataTable DajKPKBAD(int nrewid)
    {
      // Here the dictionary symbol is a literal in the SQL and is not taken from XKPConst. The
      // rows are ordered by date and then by code.
      return baza.PolDajDT_DA(@"SELECT t.KodBadania, t1.Nazwa as KodBadaniaNazwa, t.DataBadania, t.WynikBadania, t.KodNastBad, t2.Nazwa as KodNastBadNazwa, t.DataNastBad 
                                  from KPKOPBadania as t LEFT OUTER JOIN KPSlRozne AS t1 ON t1.SymbSlow = '20C' 
                                    AND t.KodBadania = t1.Kod LEFT OUTER JOIN KPSlRozne AS t2 ON t2.SymbSlow = '20C' 
                                    AND t.KodNastBad = t2.Kod WHERE (t.NrEwid = @0) ORDER BY DataBadania, KodBadania", nrewid, System.Data.DbType.Int32, 4);
    }

    #endregion

    public bool Modyfikuj(DateTime poprzedniaDataBadania, string poprzedniKodBadania)
    {
      Infra.Bazy.DostepBd baza = KPKOPBadania.baza;
      // The WHERE clause uses the previous DataBadania and KodBadania, so the exam date and exam
      // code of the row can be changed. NrEwid, TypUmowy and NrUmowy still come from the current
      // fields in both places.
      string zapytanie = @"update KPKOPBadania set NrEwid=@0, TypUmowy=@1, NrUmowy=@2, DataBadania=@3, KodBadania=@4, WynikBadania=@5, DataNastBad=@6, KodNastBad=@7, Oper=@8, DataCzas=GetDate() where NrEwid=@9 and TypUmowy=@10 and NrUmowy=@11 and DataBadania=@12 and KodBadania=@13";
      // poprzedniKodBadania must not be null, because its Length is read.
      baza.PolBezW(zapytanie, new object[] { nrEwid ?? (object)System.DBNull.Value, System.Data.DbType.Int32, nrEwid == null ? 1 : 4, typUmowy ?? (object)System.DBNull.Value, System.Data.DbType.StringFixedLength, typUmowy == null ? 1 : 1, nrUmowy ?? (object)System.DBNull.Value, System.Data.DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, dataBadania ?? (object)System.DBNull.Value, System.Data.DbType.DateTime, dataBadania == null ? 1 : 4, kodBadania ?? (object)System.DBNull.Value, System.Data.DbType.AnsiString, kodBadania == null ? 1 : kodBadania.Length, wynikBadania ?? (object)System.DBNull.Value, System.Data.DbType.AnsiString, wynikBadania == null ? 1 : wynikBadania.Length, dataNastBad ?? (object)System.DBNull.Value, System.Data.DbType.DateTime, dataNastBad == null ? 1 : 4, kodNastBad ?? (object)System.DBNull.Value, System.Data.DbType.AnsiString, kodNastBad == null ? 1 : kodNastBad.Length, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length, nrEwid ?? (object)System.DBNull.Value, System.Data.DbType.Int32, nrEwid == null ? 1 : 4, typUmowy ?? (object)System.DBNull.Value, System.Data.DbType.StringFixedLength, typUmowy == null ? 1 : 1, nrUmowy ?? (object)System.DBNull.Value, System.Data.DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, poprzedniaDataBadania, System.Data.DbType.DateTime, 4, poprzedniKodBadania, System.Data.DbType.AnsiString, poprzedniKodBadania.Length });
      return true;
    }

    /// <summary>
    /// Usuwa wszystkie wpisy, których nie ma w oficjalnym okresie zatrudnienia
    /// </summary>
    /// <param name="nrEwid">Nr ewidencyjny pracownika</param>
    /// <param name="typUmowy">Typ umowy pracownika</param>
    /// <param name="nrUmowy">Nr umowy pracownika</param>
    /// <param name="okresOd">Początek okresu</param>
    /// <param name="okresDo">Koniec okresu</param>
    public static void UsunWpisyNieWOkresie(int nrEwid, char typUmowy, string nrUmowy, DateTime okresOd, DateTime okresDo)
    {
      // BETWEEN includes both ends, so exams dated exactly on okresOd or okresDo are kept. Only
      // rows of this one contract are deleted.
      const string zapytanie = @"DELETE FROM KPKOPBadania
WHERE	NrEwid = @0
	AND	TypUmowy = @1
	AND NrUmowy = @2
	AND NOT DataBadania BETWEEN @3 AND @4";
      baza.PolBezW(zapytanie,
        nrEwid, DbType.Int32, 4,
        typUmowy, DbType.AnsiStringFixedLength, 1,
        nrUmowy, DbType.AnsiString, nrUmowy.Length,
        okresOd, DbType.DateTime, 4,
        okresDo, DbType.DateTime, 4
      );
    }

    #endregion

	}
}
