namespace Infra.Zentenor
{
    using System;
    using System.Data;
    using Infra.Bazy;
    using Infra.Bezpieczenstwo;
    using Infra.Formy;
    using Infra.Standardy;

    /// <summary>
    /// Ta klasa dokumentuje strukturę bazodanowej tabeli o nazwie: AMGrupRoMa
    /// Ta klasa nie nadaje się do przechowywania wielu obiektów z tabeli !!!
    /// </summary>
    [InitDb]
    [InitUpr]
    public class AMGrupRoMa : IKlasaDziedzinowa
    {
        /// <summary>
        /// System bazodanowy używany przez tą klasę
        /// </summary>
        static DostepBd baza;

        /// <summary>
        /// Informacje o uprawnieniach operatora używającego moduł
        /// </summary>
        static Uprawnienia upr;
        
        /// <summary>
        /// Metoda konfigurująca sposób dostępu do bazy danych przy użyciu tej klasy
        /// </summary>
        /// <param name="baza1"></param>
        public static void SetBaza(DostepBd baza1) { baza = baza1; }
        
        /// <summary>
        /// Metoda konfigurująca uprawnienia użytkownika używającego te klasę
        /// </summary>
        /// <param name="upr1"></param>
        public static void SetUprawnienia(Uprawnienia upr1) { upr = upr1; }
        /// <summary>
        /// Pole obiektu tabeli Rok
        /// rok: Typ pola: int NULL
        /// </summary>
        public int? rok = 0;
            
        /// <summary>
        /// Pole obiektu tabeli SyGrRoMaj
        /// syGrRoMaj: Typ pola: nvarchar(5) 
        /// </summary>
        public string syGrRoMaj = "";
            
        /// <summary>
        /// Pole obiektu tabeli NaGrRoMaj
        /// naGrRoMaj: Typ pola: nvarchar(80) NULL
        /// </summary>
        public string naGrRoMaj = "";
            
        /// <summary>
        /// Pole obiektu tabeli Opis
        /// opis: Typ pola: nvarchar(250) NULL
        /// </summary>
        public string opis = "";
            
        /// <summary>
        /// Pole obiektu tabeli Oper
        /// oper: Typ pola: nvarchar(40) NULL
        /// </summary>
        public string oper = "";
            
        /// <summary>
        /// Pole obiektu tabeli DataCzas
        /// dataCzas: Typ pola: smalldatetime NULL
        /// </summary>
        public DateTime? dataCzas = DateTime.MinValue;
            
        
        /// <summary>
        /// Konstruktor z parametrami
        /// </summary>
        /// <param name="rok">Pole obiektu tabeli: [Rok]</param>
        /// <param name="syGrRoMaj">Pole składowe obiektu tabeli: [SyGrRoMaj]</param>
        /// <param name="naGrRoMaj">Pole składowe obiektu tabeli: [NaGrRoMaj]</param>
        /// <param name="opis">Pole składowe obiektu tabeli: [Opis]</param>
        /// <param name="oper">Pole składowe obiektu tabeli: [Oper]</param>
        /// <param name="dataCzas">Pole składowe obiektu tabeli: [DataCzas]</param>
        public AMGrupRoMa(int? rok, string syGrRoMaj, string naGrRoMaj, string opis, string oper, DateTime? dataCzas)
        {
            this.rok = rok;
            this.syGrRoMaj = syGrRoMaj;
            this.naGrRoMaj = naGrRoMaj;
            this.opis = opis;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }
        
        /// <summary>
        /// Konstruktor bezparametryczny, powoduje utworzenie obiektu i zainicjowanie wartościami domyślnymi
        /// </summary>
        public AMGrupRoMa() { }
        
        /// <summary>
        /// Metoda pobierająca wszystkie obiekty określonego typu z bazy danych
        /// </summary>
        /// <param name="ds">Zbiór danych, do którego mają zostać dołączone informacje pobrane z bazy danych</param>
        /// <returns>Zbiór danych ds wypełniony informacją dostarczoną przez bazę danych</returns>
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select rok, syGrRoMaj, naGrRoMaj, opis, oper, dataCzas from AMGrupRoMa", "AMGrupRoMa", ds);
            // Sets the primary key to (Rok, SyGrRoMaj) on the filled table, which lets callers use
            // Rows.Find and keeps the same key from appearing twice in the table.
            ds.Tables["AMGrupRoMa"].PrimaryKey = new DataColumn[] {
                ds.Tables["AMGrupRoMa"].Columns["Rok"],
                ds.Tables["AMGrupRoMa"].Columns["SyGrRoMaj"],
            };
            return ds;
        }

        
        /// <summary>
        /// Metoda pobierający z bazy danych wszystkie obiekty określonego typu z uwzględnieniem wskazanego klucza pierwotnego
        /// </summary>
        /// <param name="rok">Parametr Rok określający zbiór wszystkich obiektów do pobrania z bazy danych</param>
        /// <param name="syGrRoMaj">Parametr SyGrRoMaj określający zbiór wszystkich obiektów do pobrania z bazy danych</param>
        /// <returns>Pobrany z bazy danych obiekt</returns>
        public static AMGrupRoMa DajObiekt(int? rok, string syGrRoMaj)
        {
            // The SQL compares with =, so a null rok or syGrRoMaj matches no row and the method
            // returns null. Only the first row is used, and the composite key makes at most one
            // possible. The last value of each parameter triple is its size: 4 for the int, the
            // string length for text, and 1 for DBNull. For example "AB" has size 2.
            DataTable dt = baza.PolDajDT_DA("select rok, syGrRoMaj, naGrRoMaj, opis, oper, dataCzas from AMGrupRoMa where Rok=@0 AND SyGrRoMaj=@1",  rok==null?(object)DBNull.Value:rok, DbType.Int32, rok==null?1:4,   syGrRoMaj==null?(object)DBNull.Value:syGrRoMaj, DbType.AnsiString, syGrRoMaj==null?1:syGrRoMaj.Length);
            AMGrupRoMa x = null;
            if (dt.Rows.Count > 0)
                x = DataRow2AMGrupRoMa(dt.Rows[0]);
            return x;
        }

        /// <summary>
        /// Metoda sprawdzająca czy dany klucz istnieje w bazie danych
        /// </summary>
        /// <param name="rok">Parametr: Rok</param>
        /// <param name="syGrRoMaj">Parametr: SyGrRoMaj</param>
        /// <returns>true wtw istnieje w bazie danych wskazany wiersz</returns>
        public static bool CzyIstnieje(int? rok, string syGrRoMaj)
        {
            // Uses the same key matching as DajObiekt, so with a null part of the key the count is
            // 0 and the result is false.
            int ret = baza.PolDajInt("select count(*) from AMGrupRoMa where Rok=@0 AND SyGrRoMaj=@1",  rok==null?(object)DBNull.Value:rok, DbType.Int32, rok==null?1:4,   syGrRoMaj==null?(object)DBNull.Value:syGrRoMaj, DbType.AnsiString, syGrRoMaj==null?1:syGrRoMaj.Length);
            return ret > 0;
        }

        /// <summary>
        /// Metoda dopisująca do bazy danych opisywany w tej klasie obiekt
        /// Uwaga: Uprawnienia operatora używającego moduł będą wykorzystane przy dopisywaniu obiektu (pole oper)
        /// </summary>
        public bool Dopisz()
        {
            // Oper is always taken from upr.Login and DataCzas from the server's GetDate(), so the
            // values held in the object's oper and dataCzas fields are never written. upr must be
            // set before this call.
            baza.PolBezW("insert into AMGrupRoMa(Rok, SyGrRoMaj, NaGrRoMaj, Opis, Oper, DataCzas) values (@0, @1, @2, @3, @4, GetDate())",   rok==null?(object)DBNull.Value:rok, DbType.Int32, rok==null?1:4,   syGrRoMaj==null?(object)DBNull.Value:syGrRoMaj, DbType.AnsiString, syGrRoMaj==null?1:syGrRoMaj.Length,   naGrRoMaj==null?(object)DBNull.Value:naGrRoMaj, DbType.AnsiString, naGrRoMaj==null?1:naGrRoMaj.Length,   opis==null?(object)DBNull.Value:opis, DbType.AnsiString, opis==null?1:opis.Length,   upr.Login, DbType.AnsiString, upr.Login.Length);
            return true;
        }

        /// <summary>
        /// Metoda modyfikująca w bazie danych wartości wszystkich pól z wyjątkiem pól klucza pierwotnego obiektu określonego przez te pola.
        /// Uwaga: Uprawnienia operatora używającego moduł będą wykorzystane przy zmianie obiektu (pole oper)
        /// </summary>
        public bool Modyfikuj()
        {
            // Rok and SyGrRoMaj are used both in the set list and as the where key, so the key
            // itself cannot be changed this way; a changed key in the object just finds no row.
            baza.PolBezW("update AMGrupRoMa set Rok=@0, SyGrRoMaj=@1, NaGrRoMaj=@2, Opis=@3, Oper=@4, DataCzas=GetDate() where Rok=@5 and SyGrRoMaj=@6",   rok==null?(object)DBNull.Value:rok, DbType.Int32, rok==null?1:4,   syGrRoMaj==null?(object)DBNull.Value:syGrRoMaj, DbType.AnsiString, syGrRoMaj==null?1:syGrRoMaj.Length,   naGrRoMaj==null?(object)DBNull.Value:naGrRoMaj, DbType.AnsiString, naGrRoMaj==null?1:naGrRoMaj.Length,   opis==null?(object)DBNull.Value:opis, DbType.AnsiString, opis==null?1:opis.Length,   upr.Login, DbType.AnsiString, upr.Login.Length,   rok==null?(object)DBNull.Value:rok, DbType.Int32, rok==null?1:4,   syGrRoMaj==null?(object)DBNull.Value:syGrRoMaj, DbType.AnsiString, syGrRoMaj==null?1:syGrRoMaj.Length);
            return true;
        }

        /// <summary>
        /// Metoda usuwa z bazy danych obiekt opisany przez tą klasę jeśli nie powstaną żadne błędy
        /// </summary>
        /// <returns>true w przypadku usunięcia obiektu z bazy danych</returns>
        public bool Usun()
        {
            // Opens the connection before the transaction so that, when this call starts its own
            // transaction, the modify and the delete run on one connection and commit or roll back
            // together.
            baza.OtworzPolaczenie();

            // The return value is true only when this call started the transaction; when a caller
            // already holds one, commit, rollback and closing the connection are left to that
            // caller.
            bool lokalnaTR = baza.OtworzTransakcje();
            // These values are set before Modyfikuj, which writes upr.Login and the database time
            // into Oper and DataCzas, so the row carries the deleting operator just before it is
            // removed.
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                // The update rewrites the row in place, using the same key values in the set list
                // and in the where clause; it serves only to stamp Oper and DataCzas ahead of the
                // delete.
                Modyfikuj();
                baza.PolBezW("delete from AMGrupRoMa where Rok=@0 and SyGrRoMaj=@1 ",   rok==null?(object)DBNull.Value:rok, DbType.Int32, rok==null?1:4,   syGrRoMaj==null?(object)DBNull.Value:syGrRoMaj, DbType.AnsiString, syGrRoMaj==null?1:syGrRoMaj.Length);
                if(lokalnaTR)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception bd)
            {
                if(lokalnaTR)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                // The exception is rethrown after the rollback, so a failed delete never returns
                // false and the caller always sees the error.
                throw bd;
            }
            return true;
        }
        /// <summary>
        /// Metoda konwertuje wiersz danych z tabeli AMGrupRoMa do obiektu klasy AMGrupRoMa
        /// W przypadku braku jakiejkolwiek składowej (kolumny) w wierszu danych, wartość tej składowej jest ustawiana na null.
        /// </summary>
        /// <param name="dr">Wiersz danych skąd mają zostać pobrane wartości składowych obiektu.</param>
        /// <returns>Obiekt utworzony z podanego wiersza danych</returns>
        public static AMGrupRoMa DataRow2AMGrupRoMa(DataRow dr)
        {
            try
            {
                AMGrupRoMa amGrupRoMa = new AMGrupRoMa();

                // Each field is read in its own try, so a missing or unparsable column leaves that
                // field at its default ("" or 0) and the rest still load. A null database value
                // gives null.
                try { amGrupRoMa.rok = dr.IsNull("Rok") ? (int?)null : Int32.Parse(dr["Rok"].ToString()); }
                    catch { }

                try { amGrupRoMa.syGrRoMaj = dr.IsNull("SyGrRoMaj") ? null : dr["SyGrRoMaj"].ToString(); }
                    catch { }

                try { amGrupRoMa.naGrRoMaj = dr.IsNull("NaGrRoMaj") ? null : dr["NaGrRoMaj"].ToString(); }
                    catch { }

                try { amGrupRoMa.opis = dr.IsNull("Opis") ? null : dr["Opis"].ToString(); }
                    catch { }

                try { amGrupRoMa.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); }
                    catch { }

                try { amGrupRoMa.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString()); }
                    catch { }
                
                return amGrupRoMa;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Metoda szuka i zwraca pozycję wskazanego obiektu w domyślnej tabeli wskazanego zbioru danych
        /// Klucze obu tabel muszą składać się z tych samych pól tabeli
        /// </summary>
        /// <param name="x">Obiekt do znalezienia</param>
        /// <returns>Indeks znalezionego obiektu lub -1 w przypadku, gdy nie znaleziono obiektu</returns>
        public static int SzukajPozWDT(AMGrupRoMa x, DataTable dt)
        {
            if (x == null) return -1;
            int i;
            for (i = 0; i < dt.Rows.Count; i++)
            {
                // Compares the values as text. A null x.syGrRoMaj throws here, while a null rok
                // becomes "", which matches only a row whose Rok renders as "".
                if (dt.Rows[i]["Rok"].ToString() ==  x.rok.ToString() &&
                    dt.Rows[i]["SyGrRoMaj"].ToString() ==  x.syGrRoMaj.ToString()) break; 
            }
            if (i == dt.Rows.Count) return -1;
            return i;
        }
        public static AMGrupRoMa SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i;
                for (i = 0; i < dt.Rows.Count; i++)
                {
                    // Returns the first row whose column text equals wartKolumny. A column name
                    // that does not exist ends up in the catch and returns null.
                    if (dt.Rows[i][nazwaKolumny].ToString() ==  wartKolumny) break; 
                }
                if (i == dt.Rows.Count) return null;
                return DataRow2AMGrupRoMa(dt.Rows[i]);
            }
            catch
            {
                return null;
            }
        }



        /// <summary>
        /// Metoda pobierająca wszystkie obiekty określonego typu z bazy danych
        /// </summary>
        /// <param name="ds">Zbiór danych, do którego mają zostać dołączone informacje pobrane z bazy danych</param>
        /// <returns>Zbiór danych ds wypełniony informacją dostarczoną przez bazę danych</returns>
        public static DataSet DajWszystko(int rok, DataSet ds)
        {
            baza.PolDajDS_DA("select rok, syGrRoMaj, naGrRoMaj, opis, oper, dataCzas from AMGrupRoMa where rok=@0", "AMGrupRoMa", ds, rok, DbType.Int32, 4);
            ds.Tables["AMGrupRoMa"].PrimaryKey = new DataColumn[] {
                ds.Tables["AMGrupRoMa"].Columns["Rok"],
                ds.Tables["AMGrupRoMa"].Columns["SyGrRoMaj"],
            };
            return ds;
        }

        /// <summary>
        /// Metoda pobierająca wszystkie obiekty określonego typu z bazy danych
        /// </summary>
        /// <param name="ds">Zbiór danych, do którego mają zostać dołączone informacje pobrane z bazy danych</param>
        /// <returns>Zbiór danych ds wypełniony informacją dostarczoną przez bazę danych</returns>
        public static DataSet DajWszystkoCOpis(int rok, DataSet ds)
        {
            // COpis joins the code and name, for example "AB" and "Maszyny" become "AB - Maszyny".
            // If the name is NULL the whole COpis is NULL.
            baza.PolDajDS_DA("select rok, syGrRoMaj, syGrRoMaj+' - '+naGrRoMaj as COpis, naGrRoMaj, opis, oper, dataCzas from AMGrupRoMa where rok=@0", "AMGrupRoMa", ds, rok, DbType.Int32, 4);
            ds.Tables["AMGrupRoMa"].PrimaryKey = new DataColumn[] {
                ds.Tables["AMGrupRoMa"].Columns["Rok"],
                ds.Tables["AMGrupRoMa"].Columns["SyGrRoMaj"],
            };
            return ds;
        }
        
        #region IKlasaDziedzinowa Members
        /// <summary>
        /// Metoda udostępnia interfejs ogólny do pobierania obiektów klasy dziedzinowej z pominięciem szczegółów pracy z bazą danych
        /// </summary>
        /// <param name="klucz">Klucz pierwotny wskazujący obiekt do pobrania</param>
        /// <returns>Obiekt wskazany poprzez klucz pierwotny</returns>
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            // The key text is the year and the code separated by '\n', for example "2024\nAB". A
            // missing part or a year that is not a number throws.
            string[] kawalki = klucz.Split('\n');
            return DajObiekt(int.Parse(kawalki[0]), kawalki[1]);
        }
        /// <summary>
        /// Metoda sprawdza czy wskazany klucz istnieje w bazie danych
        /// </summary>
        /// <param name="klucz">Klucz pierwotny obiektu</param>
        /// <returns></returns>
        public bool I_SprawdzPoprawnosc(string klucz)
        {
            string[] kawalki = klucz.Split('\n');
            return CzyIstnieje(int.Parse(kawalki[0]), kawalki[1]);
        }
        /// <summary>
        /// Metoda zwraca opis obiektu wskazanego poprzez klucz pierwotny
        /// </summary>
        /// <param name="klucz">Klucz pierwotny obiektu</param>
        /// <returns>Opis obiektu</returns>
        public string I_PobierzOpis(string klucz)
        {
            string[] kawalki = klucz.Split('\n');
            AMGrupRoMa x = DajObiekt(int.Parse(kawalki[0]), kawalki[1]);
            // DajObiekt returns null for an unknown key, which gives an empty description.
            return x == null ? "" : x.naGrRoMaj;
        }
        /// <summary>
        /// Metoda zwraca klucz obiektu zapisany w postaci pojedyńczego tekstu
        /// </summary>
        /// <returns>Klucz obiektu</returns>
        public string I_DajKlucz()
        {
            // Returns the year and the code separated by '\n', the "year\ncode" form that the I_
            // methods above take as input.
            return rok + "\n" + syGrRoMaj;
        }
        #endregion
    }
}
