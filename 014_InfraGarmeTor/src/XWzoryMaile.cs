using System;
using System.Data;
using Infra.Standardy;
using Infra.Bazy;
using Infra.Formy;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Klasa definiuje kojarzenie wzorca maila z modułem/funkcją
    /// Transfer danych na mail-a
    /// id, modul, funkcja, opis, temat, tresc
    /// </summary>
    [InitDb]
    [InitUpr]
    public class XWzoryMaile : IKlasaDziedzinowa
    {
        /// <summary>
        /// Static connection and permissions shared by all instances; they must be set through
        /// SetBaza and SetUprawnienia before any data method is called.
        /// </summary>
        private static DostepBd baza;
        private static Uprawnienia upr;
        /// <summary>
        /// Funkcja ustalenia bazy danych
        /// </summary>
        public static void SetBaza(DostepBd baza1) { baza = baza1; }
        /// <summary>
        /// Funkcja ustalenia uprawnień
        /// </summary>
        public static void SetUprawnienia(Uprawnienia upr1) { upr = upr1; }
        /// <summary>
        /// klucz wzorca
        /// </summary>
        public Nullable<int> idWzoru = 0;
        /// <summary>
        /// kodModulu - pod kątem dalszej obsługi - wstawki w mal-u
        /// </summary>
        public string modul = "";
        /// <summary>
        /// nazwaFunkcji - pod kątem dalszej obsługi - tabela bieżąca
        /// </summary>
        public string funkcja = "";
        /// <summary>
        /// wzór - temat maila
        /// </summary>
        public string temat = "";
        /// <summary>
        /// wzór - treść maila - zmienna - na ciało HTML
        /// </summary>
        public string tresc = "";
        /// <summary>
        /// Operator modyfikujący
        /// </summary>
        public string oper = "";
        /// <summary>
        /// Moment modyfikacji tego rekordu
        /// </summary>
        public Nullable<DateTime> dataCzas = DateTime.MinValue;
        /// <summary>
        /// Konstruktor z inicjalizacją pól obiektu
        /// Można inicjalizować klucz
        /// </summary>
        public XWzoryMaile(System.Nullable<int> idWzoru, string modul, string funkcja, string temat, string tresc, string oper,
        System.Nullable<DateTime> dataCzas)
        {
            this.idWzoru = idWzoru;
            this.modul = modul;
            this.funkcja = funkcja;
            this.temat = temat;
            this.tresc = tresc;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }
        /// <summary>
        /// Konstruktor domyślny bez inicjalizacji pól obiektu
        /// </summary>
        public XWzoryMaile()
        {
        }
        /// <summary>
        /// Pobiera wszystkie wzorce z dostępnych tabeli [uprawnienie na poziomie modułu]
        /// </summary>
        /// <param name="ds">Dataset na wzorce</param>
        /// <returns>DataSet z wzorami maila</returns>
        public static DataSet DajWszystko(DataSet ds)
        {
            // Loads every template into the table named XWzoryMaile in the given DataSet, without
            // filtering by module or function.
            baza.PolDajDS_DA("select idWzoru, modul, funkcja, temat, tresc, oper, dataCzas from XWzoryMaile",
                "XWzoryMaile", ds);
            // The key lets the table be searched by IdWzoru with Rows.Find; column lookup ignores
            // case, so IdWzoru matches the selected idWzoru.
            ds.Tables["XWzoryMaile"].PrimaryKey = new DataColumn[] { ds.Tables["XWzoryMaile"].Columns["IdWzoru"] };
            return ds;
        }
        /// <summary>
        /// Pobiera 1 wzorzec 
        /// </summary>
        /// <param name="idWzoru">klucz wzorca</param>
        /// <returns>Instancja klasy XWzoryMaile</returns>
        public static XWzoryMaile DajObiekt(int? idWzoru)
        {
            // Parameters go in triples of value, type and size; null is sent as DBNull with size
            // 1, and an int uses size 4.
            System.Data.DataTable dt = baza.PolDajDT_DA("select idWzoru, modul, funkcja, temat, tresc, oper, dataCzas " +
                "from XWzoryMaile where IdWzoru=@0", new object[] { idWzoru == null ? DBNull.Value : (Object) idWzoru, 
                System.Data.DbType.Int32, idWzoru == null ? 1 : 4});
            XWzoryMaile d = null;
            // Returns null when no row matches the key.
            if (dt.Rows.Count > 0)
            {
                d = DataRow2XWzoryMaile(dt.Rows[0]);
            }
            return d;
        }
        /// <summary>
        /// Sprawdza poprawność wartości w polu IdWzoru
        /// </summary>
        /// <param name="idWzoru">klucz wzorca</param>
        /// <returns>Wynik sprawdzenia poprawności klucza.
        /// Wartość true - wprowadzona wartość w polu IdWzoru jest poprawna i istnieje w bazie danych. 
        /// Wartość false - wprowadzona wartość w polu IdWzoru jest nie prawidłowa lub jest null.</returns>        
        public static bool CzyIstnieje(int? idWzoru)
        {
            return (baza.PolDajInt("select count(*) from XWzoryMaile where IdWzoru=@0",
                new object[] {idWzoru == null ? DBNull.Value : (Object) idWzoru, DbType.Int32, idWzoru == null ? 1 : 4}) > 0);
        }
        /// <summary>
        /// Dopisuje nowy wzorzec
        /// </summary>
        public bool Dopisz()
        {
            // Inserts the row and reads back the new identity in the same batch, so idWzoru holds
            // the generated key; DataCzas comes from the server clock.
            idWzoru = 
                baza.PolDajInt("insert into XWzoryMaile(Modul, Funkcja, Temat, Tresc, Oper, DataCzas) values (@0, @1, @2, @3, @4, GetDate()); SELECT @@IDENTITY",
                new object[] {
  modul == null ? DBNull.Value : (Object) modul, DbType.AnsiString, modul == null ? 1 : modul.Length,
  funkcja == null ? DBNull.Value : (Object) funkcja, DbType.AnsiString, funkcja == null ? 1 : funkcja.Length,
  temat == null ? DBNull.Value : (Object) temat, DbType.AnsiString, temat == null ? 1 : temat.Length,
  tresc == null ? DBNull.Value : (Object) tresc, DbType.AnsiString, tresc == null ? 1 : tresc.Length,
  upr.Login, DbType.AnsiString, upr.Login.Length
                });
            return true;
        }
        /// <summary>
        /// Modyfikuje tabelę
        /// </summary>
        public bool Modyfikuj()
        {
            // Rewrites every column except the key, stamping the current user and the server time.
            baza.PolBezW("update XWzoryMaile set Modul=@0, Funkcja=@1, Temat=@2, Tresc=@3, Oper=@4, DataCzas=GetDate() where IdWzoru=@5",
                new object[] {
  modul == null ? DBNull.Value : (Object) modul, DbType.AnsiString, modul == null ? 1 : modul.Length,
  funkcja == null ? DBNull.Value : (Object) funkcja, DbType.AnsiString, funkcja == null ? 1 : funkcja.Length,
  temat == null ? DBNull.Value : (Object) temat, DbType.AnsiString, temat == null ? 1 : temat.Length,
  tresc == null ? DBNull.Value : (Object) tresc, DbType.AnsiString, tresc == null ? 1 : tresc.Length,
  upr.Login, DbType.AnsiString, upr.Login.Length,
  idWzoru == null ? DBNull.Value : (Object) idWzoru, DbType.Int32, idWzoru == null ? 1 : 4
                });
            return true;
        }
        /// <summary>
        /// Usuwa wpis o wzorze - wcześniej zapisuje operatora i czas modyfikacji wzorca
        /// </summary>
        /// <returns>true - w przypadku prawidłowego usunięcia
        /// lub wyzwala wyjątek w przypadku usunięcia nie powodzenie</returns>
        public bool Usun()
        {
            // The update and the delete share one transaction when this call opened it; if a
            // transaction was already open, the caller commits or rolls it back.
            baza.OtworzPolaczenie();
            bool transakcja = baza.OtworzTransakcje();
            // Modyfikacja pól
            this.oper = upr.Login;
            // Only the object is changed here; Modyfikuj writes GetDate(), not this value.
            this.dataCzas = DateTime.Now;
            try
            {
                // Zapis operatora i czasu modyfikacji
                this.Modyfikuj();
                // Usunięcie pozycji
                baza.PolBezW("delete from XWzoryMaile where IdWzoru=@0 ",
                    new object[] { idWzoru == null ? DBNull.Value : (Object) idWzoru, System.Data.DbType.Int32, idWzoru == null ? 1 : 4 });
                if (transakcja)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception ex)
            {
                if (transakcja)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                // Rethrown after rollback, which resets the stack trace to this line.
                throw ex;
            }
            return true;
        }
        /// <summary>
        /// DataRow -> XWzoryMaile
        /// </summary>
        /// <param name="dr">Dane w postaci wiersza pobrane z bazy danych</param>
        /// <returns>Konwersja DataRow=>XWzoryMaile [instancja]</returns>
        public static XWzoryMaile DataRow2XWzoryMaile(DataRow dr)
        {
            try
            {
                XWzoryMaile klasa = new XWzoryMaile();
                // Each field is read on its own, so a missing or unparsable column leaves that
                // field's default and the rest are still filled.
                try { klasa.idWzoru = (dr.IsNull("IdWzoru") ? null : (System.Nullable<int>)int.Parse(dr["IdWzoru"].ToString())); }
                    catch {}
                try { klasa.modul = (dr.IsNull("Modul") ? null : dr["Modul"].ToString()); }
                    catch {}
                try { klasa.funkcja = (dr.IsNull("Funkcja") ? null : dr["Funkcja"].ToString()); }
                    catch {}
                try { klasa.temat = (dr.IsNull("Temat") ? null : dr["Temat"].ToString()); }
                    catch {}
                try { klasa.tresc = (dr.IsNull("Tresc") ? null : dr["Tresc"].ToString()); }
                    catch {}
                try { klasa.oper = (dr.IsNull("Oper") ? null : dr["Oper"].ToString()); }
                    catch {}
                try { klasa.dataCzas = (dr.IsNull("DataCzas") ? null : (System.Nullable<DateTime>)DateTime.Parse(dr["DataCzas"].ToString())); }
                    catch {}
                return klasa;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Funkcja szukajPozWDT - wyszukuje w DataTable pozycji po kluczu i zwraca jej index
        /// </summary>
        /// <param name="x">Wzorzec</param>
        /// <param name="dt">Wynik zapytania SELECT</param>
        /// <returns>Index pozycji danych (rekordu) w tabeli DataTable - lub wartość -1 - zakończone wynikiem negatywnym</returns>
        public static int SzukajPozWDT(XWzoryMaile x, DataTable dt)
        {
            if (x != null)
            {
                int index = 0;
                while (index < dt.Rows.Count && dt.Rows[index]["IdWzoru"].ToString() != x.idWzoru.ToString()) index++;
                if (index != dt.Rows.Count)
                {
                    return index;
                }
                else return -1;
            }
            return -1;
        }
        /// <summary>
        /// Szukaj po właściwości i wartości
        /// </summary>
        /// <param name="nazwaKolumny">Nazwa kolumny w przetwarzaej tabeli</param>
        /// <param name="wartKolumny">Wartość szukana w kolumnie</param>
        /// <param name="dt">Przetwarzana tabela</param>
        /// <returns>Tworzy wzorzec - domyślnie null</returns>
        public static XWzoryMaile SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try 
	        {
                int index = 0;
                while (index < dt.Rows.Count && dt.Rows[index][nazwaKolumny].ToString() != wartKolumny) index++;
                if (index == dt.Rows.Count)
                {
                    return null;
                }
                else return DataRow2XWzoryMaile(dt.Rows[index]);
            }
            catch
            {
                return null;
            }
        }
        #region IKlasaDziedzinowa Members

        /// <summary>
        /// These interface members return fixed empty results.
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
        /// <summary>
        /// Funkcja pobierania wzorów maili dla danego modułu i funkcji
        /// </summary>
        /// <param name="pModul">nazwa modułu</param>
        /// <param name="pFunkcja">nazwa funkcji</param>
        /// <param name="ds">dataset</param>
        public static DataSet DajWszystko(string pModul, string pFunkcja, DataSet ds)
        {
            // Unlike the other queries this one sends DbType.String and throws on a null module or
            // function, because .Length is read first.
            baza.PolDajDS_DA("select idWzoru, modul, funkcja, temat, tresc, oper, dataCzas from XWzoryMaile where Modul=@0 and Funkcja=@1",
                "XWzoryMaile", ds, new object[] {
                    pModul, DbType.String, pModul.Length,
                    pFunkcja, DbType.String, pFunkcja.Length
                });
            // The same key setup as the other DajWszystko overload, so either result can be
            // searched the same way.
            ds.Tables["XWzoryMaile"].PrimaryKey = new DataColumn[] { ds.Tables["XWzoryMaile"].Columns["IdWzoru"] };
            return ds;
        }
        #endregion
    }
}
