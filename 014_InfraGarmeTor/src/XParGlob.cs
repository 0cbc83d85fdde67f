using System;
using System.Text;
using System.Data;

using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Formy;

namespace Infra.GarmeTor
{
    /// <summary>
    /// A row is identified by OkresO together with SyParam. The shared DostepBd and Uprawnienia are
    /// static, so SetBaza and SetUprawnienia must run before any query or Usun.
    /// </summary>
    [InitDb]
    [InitUpr]
    public class XParGlob : IKlasaDziedzinowa
    {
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
        /// <summary>@brief Zmienna wewnętrzna odpowiadająca właściwości OkresO
        /// </summary>
        public int okresO;
        /// <summary>@brief Zmienna wewnętrzna odpowiadająca właściwości SyParam
        /// </summary>
        public string syParam = "";
        /// <summary>@brief Zmienna wewnętrzna odpowiadająca właściwości Typ
        /// </summary>
        public char typ;
        /// <summary>@brief Zmienna wewnętrzna odpowiadająca właściwości NaParam
        /// </summary>
        public string naParam = "";
        /// <summary>@brief Zmienna wewnętrzna odpowiadająca właściwości SyGrupy
        /// </summary>
        public string syGrupy = "";
        /// <summary>@brief Zmienna wewnętrzna odpowiadająca właściwości NaGrupy
        /// </summary>
        public string naGrupy = "";
        /// <summary>@brief Zmienna wewnętrzna odpowiadająca właściwości TekstParam
        /// </summary>
        public string tekstParam = "";
        /// <summary>@brief Zmienna wewnętrzna odpowiadająca właściwości DodOpisParam
        /// </summary>
        public string dodOpisParam = "";
        /// <summary>@brief Zmienna wewnętrzna odpowiadająca właściwości Status
        /// </summary>
        public string status = "";
        /// <summary>@brief Zmienna wewnętrzna odpowiadająca właściwości Aktywna
        /// </summary>
        public bool aktywna;
        /// <summary>@brief Zmienna wewnętrzna odpowiadająca właściwości Oper
        /// </summary>
        public string oper = "";
        /// <summary>@brief Zmienna wewnętrzna odpowiadająca właściwości DataCzas
        /// </summary>
        public DateTime dataCzas = Convert.ToDateTime("1-1-1753");

        /// <summary>@brief Konstruktor z wszystkimi argumentami
        /// </summary>
        public XParGlob(int okresO, string syParam, char typ, string naParam, string syGrupy, string naGrupy, string tekstParam, string dodOpisParam, string status, bool aktywna, string oper, DateTime dataCzas)
        {
            this.okresO = okresO;
            this.syParam = syParam;
            this.typ = typ;
            this.naParam = naParam;
            this.syGrupy = syGrupy;
            this.naGrupy = naGrupy;
            this.tekstParam = tekstParam;
            this.dodOpisParam = dodOpisParam;
            this.status = status;
            this.aktywna = aktywna;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>@brief Konstruktor bez argumentow
        /// </summary>
        public XParGlob() { }

        /// <summary>
        /// Pobieranie obiektów spełniających podany warunek (tylko zaawansowani programiści!!!)
        /// </summary>
        /// <param name="ds">Dataset z przewidzianym miejscem na obiekty klasy XParGlob</param>
        public static DataSet DajWszystkoSyGrupy(DataSet ds, string syGrupy)
        {
            // Filters by the company's current period taken from CntrlXOkresy.okresFirmy, not by a
            // period passed in. A null syGrupy throws on Length before the query runs.
            baza.PolDajDS_DA("select okresO, syParam, typ, naParam, syGrupy, naGrupy, tekstParam, dodOpisParam, status, aktywna, oper, dataCzas from XParGlob where SyGrupy=@0 and OkresO=@1", "XParGlob", ds,
            syGrupy, DbType.String, syGrupy.Length, CntrlXOkresy.okresFirmy.okresO, DbType.Int32, 4);
            // The key on OkresO and SyParam makes DataTable.Rows.Find and merges work. The same
            // key is set in DajWszystko and DajWszystkoOkresO.
            ds.Tables["XParGlob"].PrimaryKey = new DataColumn[] {ds.Tables["XParGlob"].Columns["OkresO"], ds.Tables["XParGlob"].Columns["SyParam"]};
            return (ds);
        }

        /// <summary>
        /// Pobieranie obiektu klasy XParGlob (tylko zaawansowani programiści!!!)
        /// </summary>
        /// <param name="okresO">Okres</param>
        /// <param name="syParam">Symbol parametru</param>
        /// <returns>Znaleziony obiekt lub null</returns>
        public static XParGlob DajObiekt(int okresO, string syParam)
        {
            DataTable dt;
            XParGlob retObiekt = null;

            // OkresO is sent as Int16 here, while the DataSet queries send Int32. A period outside
            // the Int16 range can behave differently between the two.
            dt = baza.PolDajDT_DA("select okresO, syParam, typ, naParam, syGrupy, naGrupy, tekstParam, dodOpisParam, status, aktywna, oper, dataCzas from XParGlob where OkresO=@0 AND SyParam=@1",
                okresO, DbType.Int16, 2, syParam, DbType.AnsiString, syParam.Length);

            if (dt.Rows.Count > 0) //Jeśli jest obiekt spełniający podany warunek
            {
                // If duplicate keys exist, only the first row returned is used.
                retObiekt = DataRow2XParGlob(dt.Rows[0]);
            }

            return (retObiekt);

        }

        /// <summary>
        /// Sprawdzanie istnienia obiektów spełniających podany warunek (tylko zaawansowani programiści!!!)
        /// </summary>
        /// <param name="okresO">Okres</param>
        /// <param name="syParam">Symbol parametru</param>
        public static bool CzyIstnieje(int okresO, string syParam)
        {
            return (baza.PolDajInt("select count(*) from XParGlob where OkresO=@0 AND SyParam=@1",
            okresO, DbType.Int16, 2, syParam, DbType.AnsiString, syParam.Length) > 0);
        }

        /// <summary>
        /// Dopisywanie do bazy danych wiersza odpowiadającego obiektowi klasy XParGlob. Uwaga: Istnieje możliwość dodania wielu obiektów z tymi samymi wartościami właściwości, co spowoduje niemożliwość jednoznacznej identyfikacji obiektu.
        /// </summary>
        /// <returns>Czy udało się dopisać obiekt</returns>
        public bool Dopisz()
        {
            // Nothing checks whether the key already exists. Call CzyIstnieje first if duplicates
            // must be avoided. Every string field must be non-null, because its Length is read.
            baza.PolBezW("insert into XParGlob(OkresO, SyParam, Typ, NaParam, SyGrupy, NaGrupy, TekstParam, DodOpisParam, Status, Aktywna, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11)",
            okresO, DbType.Int16, 2, syParam, DbType.AnsiString, syParam.Length, typ, DbType.StringFixedLength, 1, naParam, DbType.AnsiString, naParam.Length, syGrupy, DbType.AnsiString, syGrupy.Length, naGrupy, DbType.AnsiString, naGrupy.Length, tekstParam, DbType.AnsiString, tekstParam.Length, dodOpisParam, DbType.AnsiString, dodOpisParam.Length, status, DbType.AnsiString, status.Length, aktywna, DbType.Boolean, 1, oper, DbType.AnsiString, oper.Length, dataCzas, DbType.DateTime, 4);

            return (true);
        }

        /// <summary>
        /// Zmiana wartości w bazie danych (tabela: XParGlob) wartości odpowiadających atrybutom obiektu. Zmiana atrybutów w polach bazodanowych odpowiadających atrybutom klucza powoduje nadpisanie obiektu spełniającego warunek będący identyfikatorem w momencie wczytania, nie zaś zmianę jego wartości - użytkownik musi uważać na to podczas programowania, gdyż może nadpisać pola kluczowe, co w niektórych przypadkach będzie powodować nadpisanie kilku obiektów na raz, mimo iż nie było to w pełni zamierzone - wynika to z możliwości wystąpienia wielu obiektów spełniających warunek będący identyfikatorem.
        /// </summary>
        /// <returns>Czy udało się zmodyfikować dane</returns>
        public bool Modyfikuj()
        {
            // The WHERE clause reuses the object's current OkresO and SyParam. Changing those
            // fields before the call makes the update match the new key, not the row that was
            // loaded.
            baza.PolBezW("update XParGlob set OkresO=@0, SyParam=@1, Typ=@2, NaParam=@3, SyGrupy=@4, NaGrupy=@5, TekstParam=@6, DodOpisParam=@7, Status=@8, Aktywna=@9, Oper=@10, DataCzas=@11 where OkresO=@12 and SyParam=@13",
            okresO, DbType.Int16, 2, syParam, DbType.AnsiString, syParam.Length, typ, DbType.StringFixedLength, 1, naParam, DbType.AnsiString, naParam.Length, syGrupy, DbType.AnsiString, syGrupy.Length, naGrupy, DbType.AnsiString, naGrupy.Length, tekstParam, DbType.AnsiString, tekstParam.Length, dodOpisParam, DbType.AnsiString, dodOpisParam.Length, status, DbType.AnsiString, status.Length, aktywna, DbType.Boolean, 1, oper, DbType.AnsiString, oper.Length, dataCzas, DbType.DateTime, 4,
            okresO, DbType.Int16, 2, syParam, DbType.AnsiString, syParam.Length);

            return (true);
        }

        /// <summary>
        /// Usunięcie obiektu z bazy danych. Przed usunięciem zapisywany jest operator i czas operacji.
        /// </summary>
        /// <returns>Czy operacja zakończyła się powodzeniem</returns>
        public bool Usun()
        {
            // OtworzTransakcje returns whether this call began the transaction. Only in that case
            // does this method commit or roll back and close. Otherwise the outer caller's
            // transaction stays open.
            baza.OtworzPolaczenie();
            bool czyByla = baza.OtworzTransakcje();

            // The operator and time are written with Modyfikuj before the delete, so whatever
            // records the change can see who deleted the row.
            oper = upr.Login;
            dataCzas = DateTime.Now;

            try
            {
                Modyfikuj();
                baza.PolBezW("delete from XParGlob where OkresO=@0 and SyParam=@1 ",
                okresO, DbType.Int16, 2, syParam, DbType.AnsiString, syParam.Length);

                if (czyByla)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception ex)
            {
                if (czyByla)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                // Rethrowing with "throw ex" resets the stack trace to this line.
                throw ex;
            }

            return (true);
        }

        /// <summary>
        /// Zamiana wiersza z DataRow na Obiekt klasy XParGlob
        /// </summary>
        /// <param name="dr">Wiersz bazy danych</param>
        /// <returns>Wypełniony obiekt klasy XParGlob</returns>
        public static XParGlob DataRow2XParGlob(DataRow dr)
        {
            try
            {
                XParGlob xParGlob = new XParGlob();
                // Each field is read on its own. A missing column or a value that cannot be parsed
                // leaves that field at its default, so the outer catch is almost never reached.
                try { xParGlob.okresO = Int32.Parse(dr["OkresO"].ToString()); } catch { }
                try { xParGlob.syParam = dr["SyParam"].ToString(); } catch { }
                // An empty Typ throws on index 0 and leaves typ as '\0'.
                try { xParGlob.typ = dr["Typ"].ToString()[0]; } catch { }
                try { xParGlob.naParam = dr["NaParam"].ToString(); } catch { }
                try { xParGlob.syGrupy = dr["SyGrupy"].ToString(); } catch { }
                try { xParGlob.naGrupy = dr["NaGrupy"].ToString(); } catch { }
                try { xParGlob.tekstParam = dr["TekstParam"].ToString(); } catch { }
                try { xParGlob.dodOpisParam = dr["DodOpisParam"].ToString(); } catch { }
                try { xParGlob.status = dr["Status"].ToString(); } catch { }
                try { xParGlob.aktywna = bool.Parse(dr["Aktywna"].ToString()); } catch { }
                try { xParGlob.oper = dr["Oper"].ToString(); } catch { }
                try { xParGlob.dataCzas = DateTime.Parse(dr["DataCzas"].ToString()); } catch { }
                return (xParGlob);
            }
            catch
            {
                return (null);
            }
        }

        /// <summary>
        /// Szukanie w DataTable (dt), na którego podstawie stworzony został kontrolkę przekazaną w parametrze (dgv) podanego obiektu (xParGlob) powoduje zwrócenie numeru jego pozycji, jeżeli nie znaleziono takiego obiektu to zwracane jest -1
        /// </summary>
        /// <param name="dt">Tabela w której następuje szukanie obiektu w bazie danych</param>
        /// <param name="xParGlob">Obiekt którego EXEMPLARZ ma być szukany</param>
        /// <returns>Pozycja obiektu lub -1 jeżeli nie znaleziono</returns>
        public static int SzukajPozWDT(XParGlob xParGlob, DataTable dt)
        {
            if (xParGlob != null)
            {
                int pozycja = 0;
                // The row and the object are compared on both key parts as strings. The first
                // match wins. Example: okresO 5 and syParam "A" match a row whose OkresO prints as
                // "5".
                while ((pozycja < dt.Rows.Count) && (dt.Rows[pozycja]["OkresO"].ToString() != xParGlob.okresO.ToString() || dt.Rows[pozycja]["SyParam"].ToString() != xParGlob.syParam.ToString())) { pozycja++; }

                if (pozycja != dt.Rows.Count)
                {
                    return (pozycja);
                }
                else
                {
                    return (-1);
                }
            }
            else
            {
                return (-1);
            }
        }

        /// <summary>
        /// Szukanie w DataTable (dt), na którego podstawie stworzony został kontrolkę przekazaną w parametrze (dgv) obiektu powoduje zwrócenie własnego obiektu, jeżeli nie znaleziono takiego obiektu to zwracane jest null
        /// </summary>
        /// <param name="nazwaKolumny">Nazwa kolumny szukanej wartości poszukiwanej</param>
        /// <param name="wartKolumny">Wartość poszukiwana</param>
        /// <param name="dt">Tabela w której następuje szukanie obiektu w bazie danych</param>
        /// <returns>Znaleziony obiekt lub null jeżeli nie znaleziono</returns>
        public static XParGlob SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int pozycja = 0;
                // Comparison is exact and case-sensitive on the column's ToString. A column name
                // that does not exist throws and returns null through the catch.
                while ((pozycja < dt.Rows.Count) && (dt.Rows[pozycja][nazwaKolumny].ToString() != wartKolumny)) { pozycja = pozycja + 1; }

                if (pozycja != dt.Rows.Count)
                {
                    return (DataRow2XParGlob(dt.Rows[pozycja]));
                }
                else
                {
                    return (null);
                }
            }
            catch
            {
                return (null);
            }
        }

        /// <summary>
        /// The IKlasaDziedzinowa members return fixed empty values here. They do not look up
        /// anything by the key.
        /// </summary>
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            return (null);
        }

        public bool I_SprawdzPoprawnosc(string klucz)
        {
            return (false);
        }

        public string I_PobierzOpis(string klucz)
        {
            return ("");
        }

        public string I_DajKlucz()
        {
            return ("");
        }

        /// <summary>
        /// Pobieranie wszystkich obietków te znajdujących się dla okresu aktualnej firmy lub dla okresu globalnego
        /// </summary>
        /// <param name="ds">Dataset z przewidzianym miejscem na obiekty klasy XParGlob</param>
        public static DataSet DajWszystko(DataSet ds)
        {
            // Period -1 acts as a global period. Its rows are loaded together with the current
            // company period.
            baza.PolDajDS_DA("select okresO, syParam, typ, naParam, syGrupy, naGrupy, tekstParam, dodOpisParam, status, aktywna, oper, dataCzas from XParGlob where OkresO=@0 OR OkresO=-1", "XParGlob", ds,
            CntrlXOkresy.okresFirmy.okresO, DbType.Int32, 4);
            ds.Tables["XParGlob"].PrimaryKey = new DataColumn[] {ds.Tables["XParGlob"].Columns["OkresO"], ds.Tables["XParGlob"].Columns["SyParam"]};
            return (ds);
        }

        /// <summary>
        /// Pobieranie wszystkich obietków te znajdujących się dla okresu podanego jako parametr
        /// </summary>
        /// <param name="okres">Numer okresu dla jakiego mają byćpobrane dane</param>
        /// <param name="ds">Dataset z przewidzianym miejscem na obiekty klasy XParGlob</param>
        public static DataSet DajWszystkoOkresO(int okres, DataSet ds)
        {
            baza.PolDajDS_DA("select okresO, syParam, typ, naParam, syGrupy, naGrupy, tekstParam, dodOpisParam, status, aktywna, oper, dataCzas from XParGlob where OkresO=@0", "XParGlob", ds,
            okres, DbType.Int32, 4);
            ds.Tables["XParGlob"].PrimaryKey = new DataColumn[] {ds.Tables["XParGlob"].Columns["OkresO"], ds.Tables["XParGlob"].Columns["SyParam"]};
            return (ds);
        }

        /// <summary>
        /// Kopiowanie zawartości na nowy OkresO
        /// </summary>
        /// <param name="okres">Okres na którym trzeba wykonać kopię</param>
        /// <param name="popOkres">Okres z którego mają być skopiowane dane</param>
        public static int KopiujTabeleDoNowegoOkresu(Infra.Bezpieczenstwo.Uprawnienia upr, int okres, int popOkres)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // An anti-join copies only the SyParam values that the target period does not have
            // yet. Running it again therefore adds no duplicates. Example: the source has A and B,
            // the target has A, so only B is inserted and 1 is returned.
            sb.Append(@"INSERT INTO XParGlob (OkresO, SyParam, Typ, NaParam, SyGrupy, NaGrupy, TekstParam, DodOpisParam, Status, Aktywna, Oper, DataCzas)")
                .Append(" SELECT @0, t1.SyParam, t1.Typ, t1.NaParam, t1.SyGrupy, t1.NaGrupy, t1.TekstParam, t1.DodOpisParam, t1.Status, t1.Aktywna, @1, GETDATE()")
                .Append(" FROM XParGlob t1 LEFT OUTER JOIN XParGlob t2 ON t1.OkresO = @2 AND t2.OkresO = @0 AND t1.SyParam = t2.SyParam")
                .Append(" WHERE t1.OkresO = @2 AND t2.OkresO IS NULL")
                .Append(";SELECT @@ROWCOUNT");

            // Parameter @0 is the target period, @1 the login written into Oper, and @2 the source
            // period. The trailing SELECT @@ROWCOUNT returns how many rows were inserted.
            int ret = baza.PolDajInt(sb.ToString(), okres, DbType.Int16, 2, upr.Login, DbType.AnsiString, upr.Login.Length, popOkres, DbType.Int16, 2);

            return ret;
        }
    }
}
