using System;
using System.Data;
using System.Data.SqlClient;
using Infra.Formy;
using Infra.Standardy;
using Infra.Bazy;

namespace Infra.GarmeTor.XKPSlowniki
{
    [InitDb]
    public class KPKalenDaty : IKlasaDziedzinowa
    {
        public int nrKal;
        
        /// <summary>
        /// SetBaza must run before any static or instance method. Every database call goes through
        /// this shared field.
        /// </summary>
        private static Infra.Bazy.DostepBd baza;

        public static void SetBaza(Infra.Bazy.DostepBd baza1) {
            baza = baza1;
        }

        /// <summary>
        /// 1753-01-01 is the earliest value a SQL Server datetime column accepts. Using it as the
        /// default keeps unset dates storable.
        /// </summary>
        public System.DateTime dataDD = System.Convert.ToDateTime("1-1-1753");
        public int okresR;
        public string rodzajDnia = "";
        public decimal godzNom;
        public string rodzajDniaNorma = "";
        public decimal godzNomNorma;
        public int nrwCyklu;
        public char typZapisu;
        public string oper = "";
        public System.DateTime dataCzas = System.Convert.ToDateTime("1-1-1753");

	    /// <summary>
	    /// KONSTRUKTOR
	    /// </summary>
	 public KPKalenDaty(int nrKal, System.DateTime dataDD, int okresR, string rodzajDnia, decimal godzNom, string rodzajDniaNorma, decimal godzNomNorma, int nrwCyklu, char typZapisu, string oper, System.DateTime dataCzas) {
	    this.nrKal = nrKal;
	    this.dataDD = dataDD;
	    this.okresR = okresR;
	    this.rodzajDnia = rodzajDnia;
	    this.godzNom = godzNom;
	    this.rodzajDniaNorma = rodzajDniaNorma;
	    this.godzNomNorma = godzNomNorma;
	    this.nrwCyklu = nrwCyklu;
	    this.typZapisu = typZapisu;
	    this.oper = oper;
	    this.dataCzas = dataCzas;
	 }

	    /// <summary>
	    /// KONSTRUKTOR
	    /// </summary>
	 public KPKalenDaty() {
	 }

    /// <summary>
    /// Metoda pobiera dataset z bazy
    /// </summary>
    /// <param name="ds">zbiór danych Dataset</param>
    /// <returns>Zwraca zbiór danych Dataset</returns>
    public static DataSet DajWszystko(DataSet ds)
    {
        baza.PolDajDS_DA(@"select nrKal, dataDD, okresR, rodzajDnia, godzNom, rodzajDniaNorma, godzNomNorma, nrwCyklu, typZapisu, oper, dataCzas from KPKalenDaty", "KPKalenDaty", ds);
        // The key is NrKal plus DataDD, so one calendar holds at most one row per date, and
        // DataTable.Rows.Find needs both values.
        ds.Tables["KPKalenDaty"].PrimaryKey = new DataColumn[] { ds.Tables["KPKalenDaty"].Columns["NrKal"], ds.Tables["KPKalenDaty"].Columns["DataDD"] };
                          
		return ds;
    }

    /// <summary>
	/// Pobiera z bazy jeden wybrany obiekt KPKalenDaty
	/// </summary>
	/// <param name="nrKal">Klucz</param>
	/// <param name="dataDD">Klucz</param>
    /// <returns>Zwraca obiekt KPKalenDaty</returns>
    public static KPKalenDaty DajObiekt(int nrKal, DateTime dataDD)
    {
        // NrKal is sent as Int16, so calendar numbers must fit in the range -32768..32767.
        DataTable dt = baza.PolDajDT_DA(@"select nrKal, dataDD, okresR, rodzajDnia, godzNom, rodzajDniaNorma, godzNomNorma, nrwCyklu, typZapisu, oper, dataCzas from KPKalenDaty where NrKal=@0 AND DataDD=@1",  nrKal, DbType.Int16, 2, dataDD, DbType.DateTime, 4);
        KPKalenDaty obj = null;
        if (dt.Rows.Count > 0)
        {
            obj = DataRow2KPKalenDaty(dt.Rows[0]);
        }
        // Returns null when no row matches the key.
        return obj;
    }

    /// <summary>
    /// Sprawdza czy klucz istnieje w bazie
    /// </summary>
    /// <param name="nrKal">Klucz</param>
    /// <param name="dataDD">Klucz</param>
    /// <returns>Zwraca true lub false</returns>
    public static bool CzyIstnieje(int nrKal, DateTime dataDD)
    {
        return (baza.PolDajInt("select count(*) from KPKalenDaty where NrKal=@0 AND DataDD=@1",  nrKal, DbType.Int16, 2, dataDD, DbType.DateTime, 4) > 0);
    }    

    /// <summary>
    /// Dodaje obiekt KPKalenDaty do bazy danych
    /// </summary>
    /// <returns>Zwraca true jeżeli operacja się powiedzie.</returns>
    public bool Dopisz()
    {
            // The string lengths are taken from the values themselves, so rodzajDnia,
            // rodzajDniaNorma and oper must not be null or Length throws. An empty string is sent
            // with length 0.
            baza.PolBezW("insert into KPKalenDaty(NrKal, DataDD, OkresR, RodzajDnia, GodzNom, RodzajDniaNorma, GodzNomNorma, NrwCyklu, TypZapisu, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10)",  nrKal, DbType.Int16, 2, dataDD, DbType.DateTime, 4, okresR, DbType.Int16, 2, rodzajDnia, DbType.AnsiString, rodzajDnia.Length, new DbParameterPacket(godzNom, 4, 2), DbType.Decimal, 5, rodzajDniaNorma, DbType.AnsiString, rodzajDniaNorma.Length, new DbParameterPacket(godzNomNorma, 4, 2), DbType.Decimal, 5, nrwCyklu, DbType.Int16, 2, typZapisu, DbType.StringFixedLength, 1, oper, DbType.AnsiString, oper.Length, dataCzas, DbType.DateTime, 4);
        return true;
    }    

    /// <summary>
    /// Poprawia obiekt KPKalenDaty w bazie danych
    /// </summary>    
    /// <returns>Zwraca true jeżeli operacja się powiedzie.</returns>
    public bool Modyfikuj()
    {
            // The key columns are set to the same values the WHERE clause matches on, so this
            // update never moves a row to another calendar or date. To change the key, delete the
            // row and add it again.
            baza.PolBezW("update KPKalenDaty set NrKal=@0, DataDD=@1, OkresR=@2, RodzajDnia=@3, GodzNom=@4, RodzajDniaNorma=@5, GodzNomNorma=@6, NrwCyklu=@7, TypZapisu=@8, Oper=@9, DataCzas=@10 where NrKal=@11 and DataDD=@12",  nrKal, DbType.Int16, 2, dataDD, DbType.DateTime, 4, okresR, DbType.Int16, 2, rodzajDnia, DbType.AnsiString, rodzajDnia.Length, new DbParameterPacket(godzNom, 4, 2), DbType.Decimal, 5, rodzajDniaNorma, DbType.AnsiString, rodzajDniaNorma.Length, new DbParameterPacket(godzNomNorma, 4, 2), DbType.Decimal, 5, nrwCyklu, DbType.Int16, 2, typZapisu, DbType.StringFixedLength, 1, oper, DbType.AnsiString, oper.Length, dataCzas, DbType.DateTime, 4, nrKal, DbType.Int16, 2, dataDD, DbType.DateTime, 4);
        return true;
    }    

    /// <summary>
    /// Usuwa obiekt KPKalenDaty z bazy danych.
    /// </summary>    
	/// <returns>Zwraca true jeżeli operacja sie powiedzie.</returns>
    public bool Usun()
    {
            // Removes at most one row, because NrKal plus DataDD is the key. Returns true whether
            // or not a row existed.
            baza.PolBezW("delete from KPKalenDaty where NrKal=@0 and DataDD=@1 ",  nrKal, DbType.Int16, 2, dataDD, DbType.DateTime, 4);
        return true;
    }    

    /// <summary>
    /// Wyszukuje wiersz w podanej tabeli danych po kluczu
    /// </summary>    
    /// <param name="x">Obiekt KPKalenDaty</param>    
    /// <param name="dt">Tablica danych KPKalenDaty</param>    
    /// <returns>Indeks szukanego elementu. Gdy go nie znajdzie zwraca -1</returns>
    public static int SzukajPozWDT(KPKalenDaty x, DataTable dt)
    {
        if (x != null)
        {
            int i = 0;
            // Keys are compared as strings. DataDD goes through the same DateTime.ToString on both
            // sides, so the match depends on both values having the exact same time part.
            while (i < dt.Rows.Count && !(dt.Rows[i]["NrKal"].ToString() == x.nrKal.ToString() && dt.Rows[i]["DataDD"].ToString() == x.dataDD.ToString()))
                i++;
            if (i != dt.Rows.Count)
                return i;
            else
                return -1;
        }
        else
            return -1;
    }
    
    /// <summary>
    /// Wyszukuje wiersz w podanej tabeli danych po wybranej kolumnie.
    /// </summary>    
    /// <param name="nazwaKolumny">Nazwa kolumny w bazie danych po której będą szukane wiersze</param>
    /// <param name="wartKolumny">Wartość która musi być w kolumnie aby zwróciła wiersz</param>
    /// <param name="dt">Tablica danych KPKalenDaty</param>    
    /// <returns>Znaleziony element obiektu KPKalenDaty. Gdy go nie znajdzie zwraca null</returns>
    public static KPKalenDaty SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
    {
        // Any exception, such as a column name not in the table, returns null just like a value
        // that is not found.
        try
        {
            int i = 0;
            // The match is on the column's ToString text, so wartKolumny must be written the way
            // the column's value prints in the current culture.
            while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)
                i++;
            if (i == dt.Rows.Count)
                return null;
            else
                return DataRow2KPKalenDaty(dt.Rows[i]);
        }
        catch
        {
            return null;
        }
    }    
        
    /// <summary>
    /// Pobiera obiekt KPKalenDaty
    /// </summary>    
    /// <param name="klucz">Klucz</param>    
    /// <returns>Zwraca null</returns>
    public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
    {
      KPKalenDaty obKPKalenDaty = null;
      return obKPKalenDaty;
    }

    /// <summary>
    /// Sprawdza poprawność danych słownikowych
    /// </summary>    
    /// <param name="klucz">Klucz</param>    
    /// <returns>true lub false</returns>
    public bool I_SprawdzPoprawnosc(string klucz)
    {
        bool blad = false;
        return blad;
    }
    
    /// <summary>
    /// Pobiera opis dla klasy
    /// </summary>        
    /// <param name="klucz">Klucz</param>    
    /// <returns>Zwraca string</returns>
    public String I_PobierzOpis(string klucz)
    {
        string x = "";
        return x;
    }
    
    /// <summary>
    /// Pobiera klucz podstawowy danej klasy
    /// </summary>        
    /// <returns>Zwraca string</returns>
    public String I_DajKlucz()
    {
        return ("");
    }

    /// <summary>
    /// Usuwa wszystkie wiersze z danym numerem kalendarza.
    /// </summary>    
    /// <returns>Zwraca true jeżeli operacja się powiedzie.</returns>
    public static bool UsunNrKal(int nrkal)
    {
        baza.PolBezW("delete from dbo.KPKalenDaty where NrKal=@0", nrkal, DbType.Int16, 2);
        return true;
    }

    /// <summary>
    /// Usuwa wiersze o określonym numerze kalend. i z daty poczatkowej do daty końcowej
    /// </summary>    
    /// <returns>Zwraca true jeżeli operacja się powiedzie.</returns>
    public static bool UsunNrKalOkres(int nrkal, DateTime datapocz, DateTime datakonc)
    {
        // Both ends of the range are inclusive. Pass datakonc at 23:59 to cover the whole last day
        // when DataDD carries a time.
        baza.PolBezW("delete from dbo.KPKalenDaty where NrKal=@0 and @1<=DataDD and DataDD<=@2", nrkal,
            DbType.Int16, 2, datapocz, DbType.DateTime, 4, datakonc, DbType.DateTime, 4);
        return true;
    }

    /// <summary>
    /// Pobiera z bazy danych wiersze o podanym numerze kalendarza z podanego okresu(STATIC)
    /// </summary>    
    /// <returns>Zwraca tabelę danych</returns>
    public static DataTable DajWierszeZaOkres(int nrkal, DateTime datapocz, DateTime datakonc)
    {
        // Same inclusive bounds as UsunNrKalOkres, and select * returns every column the table
        // has.
        DataTable dt = baza.PolDajDT_DA("select * from dbo.KPKalenDaty where NrKal=@0 and @1<=DataDD and DataDD<=@2", 
            nrkal, DbType.Int16, 2, datapocz, DbType.DateTime, 4, datakonc, DbType.DateTime, 4);
        return dt;
    }

    /// <summary>
    /// Podaje za okres sumę godzin nominalnych(STATIC)
    /// </summary>
    public static decimal DajSumeGodzNomDlaKalIOkresu(int nrKal,
        DateTime dataStart, DateTime dataKoniec)
    {
        // Each row's GodzNom goes through dbo.KPhm2dec before SUM, and the total goes through
        // dbo.KPdec2hm. Summing the raw column would skip both conversions.
        string sql =
@"SELECT	dbo.KPdec2hm( SUM(dbo.KPhm2dec(GodzNom)) )
FROM	KPKalenDaty
WHERE	NrKal = @0
	AND	DataDD BETWEEN @1 AND @2";
        decimal result = 0;
        using (IDataReader dr = baza.PolDajDataReader(sql, nrKal, DbType.Int16, 2,
            dataStart, DbType.DateTime, 4, dataKoniec, DbType.DateTime, 4))
        {
            // SUM over no matching rows returns one row holding NULL, so the IsDBNull check keeps
            // the result at 0 for an empty period.
            if (dr.Read())
                if (!dr.IsDBNull(0))
                    result = dr.GetDecimal(0);
        }
        return result;
    }

    /// <summary>
    /// Podaje za okres liczbę dni nominalnych(STATIC)
    /// </summary>
    public static int DajSumeDniNomDlaKalIOkresu(int nrKal, DateTime dataStart, DateTime dataKoniec)
    {
        // Only days with GodzNom > 0 are counted, so days with zero hours in the range add
        // nothing.
        string sql =
@"SELECT   COUNT(*)
FROM	KPKalenDaty
WHERE	NrKal = @0
	AND	DataDD BETWEEN @1 AND @2
    AND GodzNom > 0";
        int result = 0;
        using (IDataReader dr = baza.PolDajDataReader(sql, nrKal, DbType.Int16, 2,
            dataStart, DbType.DateTime, 4, dataKoniec, DbType.DateTime, 4))
        {
            if (dr.Read())
                if (!dr.IsDBNull(0))
                    result = dr.GetInt32(0);
        }
        return result;
         /**
        Uwagi:
            Liczy ile dni w okresie to dni nominalne czyli w
            w których jest GodzNom > zero.
            Wystarczy sprawdzić pierwszy odnaleziony rekord.
        **/
    }

    /// <summary>
    /// Podaje za okres datę pierwszego dnia roboczego(STATIC)
    /// </summary>
    /// <remarks>
    /// Jeżeli dla całego okresu nie ma (null) żadnego zapisu
    /// w tablicy w wyniku i funkcji zwraca false
    /// Uwagi: Kalendarz musi mieć rozpiskę bez przerw w datach - 
	///        wszystkie dni. Aby to sprawdzić bada ile jest dni
	///        w okresie i ile jest wierszy (czy powiela to co
	///        zakładamy - dni w okresie czy jest przerwa).
    ///        Data w bazie jest typu DateTime, 
    ///        A dataStart jest typu DateTime z godziną
    ///                     ustawioną na północ (00:00)
    ///        a dataKoniec ustawione na 23:59
    /// </remarks>
    /// 
    public static bool DajPierwszyDzienRoboczyDlaKalIOkresu(int nrKal,
        DateTime dataStart, DateTime dataKoniec,
        out DateTime? wynik)
    {
        wynik = null;
        string sql = @"SELECT COUNT(*)
FROM KPKalenDaty
WHERE   NrKal = @0
    AND DataDD BETWEEN @1 AND @2";
        int razem = baza.PolDajInt(sql, nrKal, DbType.Int16, 2,
            dataStart, DbType.DateTime, 4, dataKoniec, DbType.DateTime, 4);
        // TimeSpan.Days truncates partial days, so for a start of the 1st at 00:00 and an end of
        // the 31st at 23:59 the span is 30 days 23:59, Days is 30 and 31 days are expected.
        int potrzeba_dni = 1 + (dataKoniec - dataStart).Days;
        // The row count must equal the number of days in the range. Any gap in the calendar
        // returns false and leaves wynik null, so callers can tell a missing calendar from a
        // period with no working day.
        if (razem == potrzeba_dni)
        {
            string sql2 =
@"SELECT   TOP(1) DataDD
FROM	KPKalenDaty
WHERE	NrKal = @0
	AND	DataDD BETWEEN @1 AND @2
    AND GodzNom > 0
ORDER BY DataDD";
            // ORDER BY DataDD with TOP(1) picks the earliest day with nominal hours, not an
            // arbitrary match.
            using (IDataReader dr = baza.PolDajDataReader(sql2, nrKal, DbType.Int16, 2,
                dataStart, DbType.DateTime, 4, dataKoniec, DbType.DateTime, 4))
            {
                if (dr.Read())
                    if (!dr.IsDBNull(0))
                        wynik = dr.GetDateTime(0);
            }
            // This returns true even when no day in the range has GodzNom > 0. In that case wynik
            // stays null.
            return true;
        }
        else
            return false;
    }

    /// <summary>
    /// Pobiera dataset z bazy
    /// </summary>
    /// <param name="ds">zbiór danych Dataset</param>
    /// <returns>Zwraca zbiór danych Dataset</returns>
    public static DataSet DajWszystkoKPKALEND(DataSet ds)
    {

        // SET DATEFIRST 1 makes DATEPART(dw) return 1 for Monday through 7 for Sunday whatever the
        // server's language setting is. The two underscore columns are computed and are never
        // written back by Dopisz or Modyfikuj.
        baza.PolDajDS_DA(@"set DATEFIRST 1; select nrKal, dataDD, okresR, rodzajDnia, godzNom, rodzajDniaNorma, godzNomNorma, nrwCyklu, typZapisu, oper, dataCzas, DATEPART(mm, DataDD) AS _miesiac, DATEPART(dw, DataDD) AS _dzientyg from KPKalenDaty", "KPKalenDaty", ds);
        // Same composite key as in DajWszystko. Loading rows that repeat a key throws here.
        ds.Tables["KPKalenDaty"].PrimaryKey = new DataColumn[] { ds.Tables["KPKalenDaty"].Columns["NrKal"], ds.Tables["KPKalenDaty"].Columns["DataDD"] };
                          
		return ds;
    }

    /// <summary>
    /// Tworzy obiekt KPKalenDaty z wiersza danych
    /// </summary>
    /// <param name="dr">wiersz danych</param>
    /// <returns>Zwraca obiekt KPKalenDaty</returns>
    public static KPKalenDaty DataRow2KPKalenDaty(DataRow dr)
    {
        // Each field is parsed on its own. A missing column or a bad value leaves that field at
        // its default: 0, an empty string, or 1753-01-01 for the dates.
        if (dr == null) return null; 
        try {
            KPKalenDaty obj = new KPKalenDaty();
            try
            {
                obj.nrKal = int.Parse(dr["NrKal"].ToString());
            }
            catch { }
            try
            {
                obj.dataDD = DateTime.Parse(dr["DataDD"].ToString());
            }
            catch { }
            try
            {
                obj.okresR = int.Parse(dr["OkresR"].ToString());
            }
            catch { }
            try
            {
                obj.rodzajDnia = dr["RodzajDnia"].ToString();
            }
            catch { }
            try
            {
                // decimal.Parse uses the current culture, which also produced the ToString text,
                // so both sides agree on the decimal separator.
                obj.godzNom = decimal.Parse(dr["GodzNom"].ToString());
            }
            catch { }
            try
            {
                obj.rodzajDniaNorma = dr["RodzajDniaNorma"].ToString();
            }
            catch { }
            try
            {
                obj.godzNomNorma = decimal.Parse(dr["GodzNomNorma"].ToString());
            }
            catch { }
            try
            {
                obj.nrwCyklu = int.Parse(dr["NrwCyklu"].ToString());
            }
            catch { }
            try
            {
                // An empty TypZapisu throws on [0] and is caught, so typZapisu stays '\0'.
                obj.typZapisu = dr["TypZapisu"].ToString()[0];
            }
            catch { }
            try
            {
                obj.oper = dr["Oper"].ToString();
            }
            catch { }
            try
            {
                obj.dataCzas = DateTime.Parse(dr["DataCzas"].ToString());
            }
            catch { }
            return obj;
        }
        catch
        {
            return null;
        }
    }
    }

}
