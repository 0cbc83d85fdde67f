using System;
using System.Collections.Generic;
using System.Data;
using Infra.Bazy;
using Infra.Typy;
using Infra.GarmeTor.XKP;
using Infra.Standardy;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.Formy;

namespace Infra.KP.Slowniki
{
    /// <summary>
    /// Definicja klasy słownika Rodzaje umów o pracę/cywilnoprawnych
    /// </summary>
    [InitDb]
    public class KPSlUmowy : IKlasaDziedzinowa
    {
        /// <summary>
        /// Zwraca obiekt o określonym kodzie
        /// </summary>
        /// <param name="kod">Kod</param>
        /// <returns></returns>
        public static KPSlUmowy DajObiektKod(string kod)
        {
            // Matches on Kod alone, so when the same code exists under more than one contract
            // type, the first row the query returns wins. Returns null when no row matches. A null
            // kod throws on kod.Length before the query runs.
            DataTable dt = baza.PolDajDT_DA(
                @"select * from KPSlUmowy where Kod=@0",
                kod, DbType.AnsiString, kod.Length);
            KPSlUmowy x = null;
            if (dt.Rows.Count > 0)
            {
                // Field conversion failures inside DataRow2KPSlUmowy are swallowed, so a malformed
                // row still yields an object with default values in the affected fields.
                x = KPSlUmowy.DataRow2KPSlUmowy(dt.Rows[0]);
            }
            return x;
        }

        /// <summary>
        /// Zwraca nazwę elementu słownika wyszukiwanego na podstawie 'typUmowy' i 'kod'
        /// </summary>
        /// <param name="typUmowy">Typ umowy</param>
        /// <param name="kod">Kod</param>
        /// <returns></returns>
        public static string DajNazwe(char typUmowy, string kod)
        {
            // The type is sent as a fixed-length, one-character string, so the match is on that
            // single character.
            return baza.PolDajStr(
                @"select nazwa from KPSlUmowy where TypUmowy=@0 AND Kod=@1",
                typUmowy, DbType.StringFixedLength, 1, kod, DbType.AnsiString, kod.Length);
        }

        /// <summary>
        /// Sprawdza czy na serwerze istnieje element o określonym 'kod'
        /// </summary>
        /// <param name="kod">Kod</param>
        /// <returns></returns>
        public static bool CzyIstniejeKod(string kod)
        {
            // Counts across all contract types, so this is true if the code exists under any type,
            // not only under the one the caller has in mind.
            return (baza.PolDajInt(
                @"select count(*) from KPSlUmowy where Kod=@0",
                kod, DbType.AnsiString, kod.Length)
                > 0);
        }

        /// <summary>
        /// Aktualizuje istniejący element słownika, zamieniając go na wartości
        /// z właściwości 'typUmowy', 'kod', 'nazwa', 'limitIlosc', 'maxPrzerwaMce', 'maxPrzerwaDni', 'statusZatrud', 'sposNumeracji', 'oper' i 'dataCzas'
        /// na podstawie 'typUmowy' i 'kod', odczytanych przy wywołaniu
        /// </summary>
        /// <param name="typumowy_wartpocz">Typ umowy</param>
        /// <returns></returns>
        public bool Modyfikuj(char typumowy_wartpocz)
        {
            // The key columns are both written and used in the WHERE clause. typumowy_wartpocz is
            // the type the row had before editing, which lets an edit move a row to another
            // contract type. The code in the WHERE is the current kod, so changing the code itself
            // finds no row and updates nothing.
            baza.PolBezW(
                @"update KPSlUmowy set TypUmowy=@0, Kod=@1, Nazwa=@2, LimitIlosc=@3, MaxPrzerwaMce=@4, MaxPrzerwaDni=@5, StatusZatrud=@6, SposNumeracji=@7, Oper=@8, DataCzas=@9 where TypUmowy=@10 and Kod=@11",
                typUmowy, DbType.StringFixedLength, 1, kod, DbType.AnsiString, kod.Length, nazwa, DbType.AnsiString, nazwa.Length, limitIlosc, DbType.Int16, 2, maxPrzerwaMce, DbType.Int16, 2, maxPrzerwaDni, DbType.Int16, 2, statusZatrud, DbType.AnsiString, statusZatrud.Length, sposNumeracji, DbType.StringFixedLength, 1, oper, DbType.AnsiString, oper.Length, dataCzas, DbType.DateTime, 4, typumowy_wartpocz, DbType.StringFixedLength, 1, kod, DbType.AnsiString, kod.Length);
            // Always true. A failure surfaces only as an exception from PolBezW, which the caller
            // has to catch to roll back.
            return true;
        }

        /// <summary>
        /// Zwraca wszystkie obiekty typu KPSlUmowy o 'typUmowy'
        /// umieszczając jake rekordy w tabeli o nazwie 'KPSlUmowy',
        /// do dostarczonego DataSeta
        /// </summary>
        /// <param name="ds">DataSet typu 'KPSlUmowyDataSet' dostarczony przez użytkownika</param>
        /// <param name="typUmowy">Typ umowy</param>
        /// <returns>Wypełniony DataSet 'KPSlUmowyDataSet'</returns>
        public static DataSet DajWszystkoTypUmowy(DataSet ds, string typUmowy)
        {
            // The filter is sent as DbType.String with the length of the passed text, while other
            // queries here send the type as a one-character fixed string.
            baza.PolDajDS_DA(
                @"select typUmowy, kod, nazwa, limitIlosc, maxPrzerwaMce, maxPrzerwaDni, statusZatrud, sposNumeracji, oper, dataCzas from KPSlUmowy WHERE TypUmowy=@0",
                "KPSlUmowy", ds,
                typUmowy, DbType.String, typUmowy.Length);

            // The composite key (TypUmowy, Kod) is set after the fill because the filled table is
            // later searched and updated by these two columns.
            ds.Tables["KPSlUmowy"].PrimaryKey = new DataColumn[] { ds.Tables["KPSlUmowy"].Columns["TypUmowy"], ds.Tables["KPSlUmowy"].Columns["Kod"] };
            return ds;
        }

        /// <summary>
        /// Zwraca wszystkie obiekty typu KPSlUmowy o 'typUmowy' innym niż 'typUmowy'
        /// umieszczając jake rekordy w tabeli o nazwie 'KPSlUmowy',
        /// do dostarczonego DataSeta
        /// </summary>
        /// <param name="ds">DataSet typu 'KPSlUmowyDataSet' dostarczony przez użytkownika</param>
        /// <param name="typUmowy">Typ umowy</param>
        /// <returns>Wypełniony DataSet 'KPSlUmowyDataSet'</returns>
        public static DataSet DajWszystkoTypUmowyInnyNiz(DataSet ds, string typUmowy)
        {
            // Loads every contract type except the given one into the same table name, so it
            // replaces what DajWszystkoTypUmowy would have loaded.
            baza.PolDajDS_DA(
                @"select typUmowy, kod, nazwa, limitIlosc, maxPrzerwaMce, maxPrzerwaDni, statusZatrud, sposNumeracji, oper, dataCzas from KPSlUmowy WHERE TypUmowy<>@0",
                "KPSlUmowy", ds,
                typUmowy, DbType.String, typUmowy.Length);

            // The same composite key as in DajWszystkoTypUmowy, so both loads give the same row
            // lookup.
            ds.Tables["KPSlUmowy"].PrimaryKey = new DataColumn[] { ds.Tables["KPSlUmowy"].Columns["TypUmowy"], ds.Tables["KPSlUmowy"].Columns["Kod"] };
            return ds;
        }

        /// <summary>
        /// Zwraca wszystkie obiekty typu KPSlUmowy o 'typUmowy'
        /// </summary>
        /// <param name="typUmowy">Typ umowy</param>
        /// <returns>lista obiektów Infra.Typy.KodOpis</returns>
        public static KodOpis[] DajWszystkoTypUmowySkrot(char typUmowy)
        {
            string dane = @"SELECT    Kod, Nazwa
FROM    KPSlUmowy 
WHERE   TypUmowy=@0
ORDER BY    Kod";
            List<KodOpis> listakodopis = new List<KodOpis>();
            // The reader is disposed by the using block even if GetString throws partway through
            // the loop.
            using (IDataReader dr = baza.PolDajDataReader(dane, typUmowy, DbType.AnsiStringFixedLength, 1))
            {
                while (dr.Read()) //dodawanie kodów do tablicy
                {
                    // GetString throws on a NULL Kod or Nazwa, so such rows stop the whole listing
                    // rather than being skipped.
                    listakodopis.Add(new KodOpis(dr.GetString(0), dr.GetString(1)));
                }
            }
            // Rows come out sorted by Kod because of the ORDER BY above. The array is empty when
            // the type has no entries.
            return listakodopis.ToArray();
        }

        /// <summary>
        /// Pobranie obiektu przez interfejs
        /// </summary>
        /// <param name="klucz"></param>
        /// <returns></returns>
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            // The interface key is Kod alone, with no contract type, so DajObiektKod's first-row
            // rule applies.
            return DajObiektKod(klucz);
        }

        /// <summary>
        /// Sprawdzenie, czy istnieje klucz (klasa bazowa)
        /// </summary>
        /// <param name="klucz"></param>
        /// <returns></returns>
        public bool I_SprawdzPoprawnosc(string klucz)
        {
            return CzyIstniejeKod(klucz);
        }

        /// <summary>
        /// Pobranie opisu klucza (klasa bazowa)
        /// </summary>
        /// <param name="klucz"></param>
        /// <returns></returns>
        public string I_PobierzOpis(string klucz)
        {
            // DajObiektKod returns null for an unknown key, in which case an empty description
            // is returned.
            KPSlUmowy sl = DajObiektKod(klucz);
            if (sl == null)
                return "";
            return sl.nazwa;
        }

        /// <summary>
        /// Zwraca wartość klucza - wymagane dla interfejsu wynikowego typu KPSlUmowy
        /// </summary>
        /// <returns></returns>
        public string I_DajKlucz()
        {
            return this.kod;
        }

        /// <summary>
        /// Ustawienie połączenia z bazą danych
        /// </summary>
        /// <param name="baza1">Obiekt połączenia z bazą</param>
        public static void SetBaza(DostepBd baza1)
        {
            // Must be called before any static query runs. Until then baza is null and every
            // database method throws.
            baza = baza1;
        }

        /// <summary>
        /// Definicja zmiennej grupującej połączenie z bazą danych
        /// </summary>
        private static DostepBd baza;

        /// <summary>
        /// Definicja zmiennej odpowiadającej polu 'TypUmowy' w tabeli 'KPSlUmowy'
        /// </summary>
        public char typUmowy = ' ';

        /// <summary>
        /// Definicja zmiennej odpowiadającej polu 'Kod' w tabeli 'KPSlUmowy'
        /// </summary>
        public string kod = "";

        /// <summary>
        /// Definicja zmiennej odpowiadającej polu 'Nazwa' w tabeli 'KPSlUmowy'
        /// </summary>
        public string nazwa = "";

        /// <summary>
        /// Definicja zmiennej odpowiadającej polu 'LimitIlosc' w tabeli 'KPSlUmowy'
        /// </summary>
        public int limitIlosc = 0;

        /// <summary>
        /// Definicja zmiennej odpowiadającej polu 'MaxPrzerwaMce' w tabeli 'KPSlUmowy'
        /// </summary>
        public int maxPrzerwaMce = 0;

        /// <summary>
        /// Definicja zmiennej odpowiadającej polu 'MaxPrzerwaDni' w tabeli 'KPSlUmowy'
        /// </summary>
        public int maxPrzerwaDni = 0;

        /// <summary>
        /// Definicja zmiennej odpowiadającej polu 'StatusZatrud' w tabeli 'KPSlUmowy'
        /// </summary>
        public string statusZatrud = "";

        /// <summary>
        /// Definicja zmiennej odpowiadającej polu 'SposNumeracji' w tabeli 'KPSlUmowy'
        /// </summary>
        public char sposNumeracji = ' ';

        /// <summary>
        /// Definicja zmiennej odpowiadającej polu 'Oper' w tabeli 'KPSlUmowy'
        /// </summary>
        public string oper = "";

        /// <summary>
        /// Definicja zmiennej odpowiadającej polu 'DataCzas' w tabeli 'KPSlUmowy'
        /// </summary>
        public DateTime dataCzas = System.Convert.ToDateTime("1-1-1753");

        /// <summary>
        /// Konstruktor z wszystkimi polami jako parametrami wywołania
        /// </summary>
        /// <param name="typUmowy">Typ umowy</param>
        /// <param name="kod">Kod</param>
        /// <param name="nazwa">Nazwa</param>
        /// <param name="limitIlosc">Limit ilość</param>
        /// <param name="maxPrzerwaMce">Max przerwa mce</param>
        /// <param name="maxPrzerwaDni">Max przerwa dni</param>
        /// <param name="statusZatrud">Status zatrud.</param>
        /// <param name="sposNumeracji">Sposób numeracji</param>
        /// <param name="oper">Oper</param>
        /// <param name="dataCzas">Data czas</param>
        public KPSlUmowy(char typUmowy, string kod, string nazwa, int limitIlosc, int maxPrzerwaMce, int maxPrzerwaDni, string statusZatrud, char sposNumeracji, string oper, DateTime dataCzas)
        {
            // Values are stored as given, with no checks. The Int16 parameters used on save limit
            // the three numeric fields to -32768..32767.
            this.typUmowy = typUmowy;
            this.kod = kod;
            this.nazwa = nazwa;
            this.limitIlosc = limitIlosc;
            this.maxPrzerwaMce = maxPrzerwaMce;
            this.maxPrzerwaDni = maxPrzerwaDni;
            this.statusZatrud = statusZatrud;
            this.sposNumeracji = sposNumeracji;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>
        /// Konstruktor bez parametrów inicjujący puste pola
        /// </summary>
        public KPSlUmowy()
        {
        }

        /// <summary>
        /// Zwraca wszystkie obiekty typu KPSlUmowy z bazy danych
        /// umieszczając jake rekordy w tabeli o nazwie 'KPSlUmowy',
        /// do dostarczonego DataSeta
        /// </summary>
        /// <param name="ds">DataSet typu 'KPSlUmowyDataSet' dostarczony przez użytkownika</param>
        /// <returns>Wypełniony DataSet 'KPSlUmowyDataSet'</returns>
        public static DataSet DajWszystko(DataSet ds)
        {
            // With no filter, all contract types are loaded at once. That is why the key below
            // needs both columns.
            baza.PolDajDS_DA(
                @"select typUmowy, kod, nazwa, limitIlosc, maxPrzerwaMce, maxPrzerwaDni, statusZatrud, sposNumeracji, oper, dataCzas from KPSlUmowy",
                "KPSlUmowy", ds);

            // Rows of different contract types can share a Kod, so Kod alone would not be unique
            // in this table.
            ds.Tables["KPSlUmowy"].PrimaryKey = new DataColumn[] { ds.Tables["KPSlUmowy"].Columns["TypUmowy"], ds.Tables["KPSlUmowy"].Columns["Kod"] };

            return ds;
        }

        /// <summary>
        /// Zwraca obiekt typu KPSlUmowy z bazy danych o określonym 'typUmowy' oraz 'kod'
        /// </summary>
        /// <param name="typUmowy">Typ umowy</param>
        /// <param name="kod">Kod</param>
        /// <returns></returns>
        public static KPSlUmowy DajObiekt(char typUmowy, string kod)
        {
            // Both parts of the key are matched, so this returns at most one row when the pair is
            // unique in the database.
            DataTable dt = baza.PolDajDT_DA(
                @"select typUmowy, kod, nazwa, limitIlosc, maxPrzerwaMce, maxPrzerwaDni, statusZatrud, sposNumeracji, oper, dataCzas from KPSlUmowy where TypUmowy=@0 AND Kod=@1",
                typUmowy, DbType.StringFixedLength, 1, kod, DbType.AnsiString, kod.Length);
            KPSlUmowy x = null;
            if (dt.Rows.Count > 0)
            {
                x = KPSlUmowy.DataRow2KPSlUmowy(dt.Rows[0]);
            }
            return x;
        }

        /// <summary>
        /// Sprawdza czy na serwerze istnieje element o określonym
        /// 'typUmowy' i 'kod'
        /// </summary>
        /// <param name="typUmowy">Typ umowy</param>
        /// <param name="kod">Kod</param>
        /// <returns></returns>
        public static bool CzyIstnieje(char typUmowy, string kod)
        {
            // The composite counterpart of CzyIstniejeKod. Use this one to check for a duplicate
            // before Dopisz.
            return (baza.PolDajInt(
                @"select count(*) from KPSlUmowy where TypUmowy=@0 AND Kod=@1",
                typUmowy, DbType.StringFixedLength, 1, kod, DbType.AnsiString, kod.Length)
                > 0);
        }

        /// <summary>
        /// Dopisuje nowy element do słownika używając danych z właściwości obiektu
        /// oraz 'typUmowy' i 'kod'
        /// </summary>
        /// <returns></returns>
        public bool Dopisz()
        {
            // DataCzas is sent as DateTime. The 1753-01-01 default of dataCzas keeps an unset
            // object within the range that the SQL Server datetime type accepts.
            baza.PolBezW(
                @"insert into KPSlUmowy(TypUmowy, Kod, Nazwa, LimitIlosc, MaxPrzerwaMce, MaxPrzerwaDni, StatusZatrud, SposNumeracji, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9)",
                typUmowy, DbType.StringFixedLength, 1, kod, DbType.AnsiString, kod.Length, nazwa, DbType.AnsiString, nazwa.Length, limitIlosc, DbType.Int16, 2, maxPrzerwaMce, DbType.Int16, 2, maxPrzerwaDni, DbType.Int16, 2, statusZatrud, DbType.AnsiString, statusZatrud.Length, sposNumeracji, DbType.StringFixedLength, 1, oper, DbType.AnsiString, oper.Length, dataCzas, DbType.DateTime, 4);
            return true;
        }

        /// <summary>
        /// Aktualizuje istniejący element słownika, zamieniając go na wartośći
        /// z właściwości 'typUmowy', 'kod', 'nazwa', 'limitIlosc', 'maxPrzerwaMce', 'maxPrzerwaDni', 'statusZatrud', 'sposNumeracji', 'oper' i 'dataCzas'
        /// na podstawie 'typUmowy' i 'kod', odczytanych przy wywołaniu
        /// </summary>
        /// <returns></returns>
        public bool Modyfikuj()
        {
            // Unlike the overload with a parameter, the current typUmowy is used both in SET and
            // in WHERE, so this version can never move a row to another contract type.
            baza.PolBezW(
                @"update KPSlUmowy set TypUmowy=@0, Kod=@1, Nazwa=@2, LimitIlosc=@3, MaxPrzerwaMce=@4, MaxPrzerwaDni=@5, StatusZatrud=@6, SposNumeracji=@7, Oper=@8, DataCzas=@9 where TypUmowy=@10 and Kod=@11",
                typUmowy, DbType.StringFixedLength, 1, kod, DbType.AnsiString, kod.Length, nazwa, DbType.AnsiString, nazwa.Length, limitIlosc, DbType.Int16, 2, maxPrzerwaMce, DbType.Int16, 2, maxPrzerwaDni, DbType.Int16, 2, statusZatrud, DbType.AnsiString, statusZatrud.Length, sposNumeracji, DbType.StringFixedLength, 1, oper, DbType.AnsiString, oper.Length, dataCzas, DbType.DateTime, 4, typUmowy, DbType.StringFixedLength, 1, kod, DbType.AnsiString, kod.Length);
            return true;
        }

        /// <summary>
        /// Usuwa rekord o określonym 'typUmowy' i 'kod' odostawionych,
        /// jak przy wywołaniu
        /// </summary>
        /// <returns></returns>
        public bool Usun()
        {
            // Deletes by the object's current key. If nothing matches, nothing is removed and the
            // method still returns true.
            baza.PolBezW(
                @"delete from KPSlUmowy where TypUmowy=@0 and Kod=@1 ",
                typUmowy, DbType.StringFixedLength, 1, kod, DbType.AnsiString, kod.Length);
            return true;
        }

        /// <summary>
        /// Zwraca rekord z tabeli "KPSlUmowy" zaszyty w obiekcie typu KPSlUmowy
        /// </summary>
        /// <param name="dr">Datarow z tabeli 'KPSlUmowy'</param>
        /// <returns>Obiekt typu KPSlUmowy</returns>
        public static KPSlUmowy DataRow2KPSlUmowy(DataRow dr)
        {
            try
            {
                KPSlUmowy x = new KPSlUmowy();
                // Empty text makes [0] throw. The catch then leaves the ' ' default in place.
                try { x.typUmowy = Convert.ToChar(dr["TypUmowy"].ToString()[0]); }
                catch { }
                try { x.kod = dr["Kod"].ToString(); }
                catch { }
                try { x.nazwa = dr["Nazwa"].ToString(); }
                catch { }
                // A NULL column gives an empty string, int.Parse throws, and limitIlosc stays 0.
                // The same holds for the two fields below.
                try { x.limitIlosc = int.Parse(dr["LimitIlosc"].ToString()); }
                catch { }
                try { x.maxPrzerwaMce = int.Parse(dr["MaxPrzerwaMce"].ToString()); }
                catch { }
                try { x.maxPrzerwaDni = int.Parse(dr["MaxPrzerwaDni"].ToString()); }
                catch { }
                try { x.statusZatrud = dr["StatusZatrud"].ToString(); }
                catch { }
                try { x.sposNumeracji = Convert.ToChar(dr["SposNumeracji"].ToString()[0]); }
                catch { }
                try { x.oper = dr["Oper"].ToString(); }
                catch { }
                // Parsing goes through text in the current culture. If it fails, dataCzas stays at
                // 1753-01-01.
                try { x.dataCzas = DateTime.Parse(dr["DataCzas"].ToString()); }
                catch { }
                return x;
            }
            catch { return null; }
        }

        /// <summary>
        /// Szuka i zwraca w datatable index pozycji wyszukanej na podstawie
        /// wartości obiektu KPSlUmowy
        /// </summary>
        /// <param name="x">Obiekt typu KPSlUmowy do wyszukania</param>
        /// <param name="dt">Datatable do przeszukania</param>
        /// <returns>Index wyszukanego w tablicy rekordu, lub (-1) jeśli nie znaleziono</returns>
        public static int SzukajPozWDT(KPSlUmowy x, DataTable dt)
        {
            if (x != null)
            {
                int poz = 0;
                // Compares as text. typUmowy is a char, so the row's TypUmowy must be exactly one
                // character to match, for example "P" against 'P'.
                while (poz < dt.Rows.Count && (dt.Rows[poz]["TypUmowy"].ToString() != x.typUmowy.ToString() || dt.Rows[poz]["Kod"].ToString() != x.kod.ToString()))
                {
                    poz++;
                }
                if (poz != dt.Rows.Count) //indeks podany jako parametr przekazania musi być mniejszy niż wielkość tablicy Rows[]
                    return poz;
                else
                    return -1;
            }
            return -1;
        }

        /// <summary>
        /// Szuka i zwraca w datatable index pozycji wyszukanej na podstawie
        /// wartości dowolnej kolumny obiektu KPSlUmowy
        /// </summary>
        /// <param name="nazwaKolumny">Nazwa kolumny</param>
        /// <param name="wartKolumny">Wartość w kolumnie</param>
        /// <param name="dt">Datatable do przeszukania</param>
        /// <returns>Znaleziony obiekt KPSlUmowy, lub null jeśli nie znaleziono</returns>
        public static KPSlUmowy SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int poz = 0;
                // The comparison is exact and case-sensitive on the text form. A DBNull value
                // compares as an empty string. An unknown column name throws, and the catch
                // returns null.
                while (poz < dt.Rows.Count && dt.Rows[poz][nazwaKolumny].ToString() != wartKolumny) //szukaj dopóki nie znajdziesz elementu
                {
                    poz++;
                }
                if (poz == dt.Rows.Count)
                {
                    return null;
                }
                // Returns only the first matching row even if several rows share the value.
                return DataRow2KPSlUmowy(dt.Rows[poz]);
            }
            catch { return null; }
        }
    }
}
