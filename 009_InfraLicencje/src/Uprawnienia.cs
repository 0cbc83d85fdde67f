using System;
using System.IO;
using System.Data;
using Infra.Standardy;
using Infra.Bazy;
using Infra.Formy;

namespace Infra.Licencje 
{
    /// <summary>
    /// Klasa w założeniu ma opisywać obiekt Uprawnienia widziany na poziomie abstrakcji 
    /// dziedzinowej. Zawiera pola dziedzinowe, metody funkcjonujące na poziomie abstrakcji dziedzinowej,
    /// zdefiniowane w interfejsie.
    /// </summary>
    [InitDb]
    public class Uprawnienia: IKlasaDziedzinowa
    {
        #region pola

        /// <summary>
        /// Unikalne id uprawnienia
        /// </summary>
        public string id = "";
 
        /// <summary>
        /// Słowne opisanie uprawnienia
        /// </summary>
        public string opis = "";

        /// <summary>
        /// Określa, czy uprawnienie jest uprawnieniem specjalnym
        /// i nie przynależy się jako domyślne nowo-zarejestrowanej firmie
        /// </summary>
        public bool specjalne = false;

        #endregion

        #region pola obiektu bazadanych
        /// <summary>
        /// Shared by every method of the class and starts as null, so SetBaza must run before any
        /// database call here or each of them throws.
        /// </summary>
        private static DostepBd baza = null;
        #endregion

        #region konstruktory

        /// <summary>
        /// Konstruktor parametryczny.
        /// </summary>
        /// <param name="id">Nazwa uprawnienia</param>
        /// <param name="opis">Opis uprawnienia</param>
        /// <param name="specjalne">czy uprawnienie jest specjalne czy ogólnodostępne</param>
        public Uprawnienia(string id, string opis, bool specjalne)
        {
            this.id = id;
            this.opis = opis;
            this.specjalne = specjalne;
        }

        /// <summary>
        /// Konstruktor bezparametryczny.
        /// </summary>
        public Uprawnienia() { }

        #endregion

        #region metody obiektu bazadanych

        /// <summary>
        /// Zwraca paczkę obiektów typu Uprawnienia.
        /// </summary>
        /// <param name="ds">paczka danych programu</param>
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select id, opis, specjalne from Uprawnienia", "Uprawnienia", ds);
            // Sets Id as the key so Rows.Find works on the loaded table. DataTable column names
            // are matched case-insensitively, so "Id" finds the selected "id".
            ds.Tables["Uprawnienia"].PrimaryKey = new DataColumn[] { ds.Tables["Uprawnienia"].Columns["Id"] };
            return ds;
        }

        /// <summary>
        /// Zwraca paczkę obiektów uprawnień grupy
        /// </summary>
        /// <param name="grupa">Id grupy firm</param>
        public static DataTable DajUprawnieniaGrupy(int grupa)
        {
            // select * over both joined tables returns the columns of UprawnieniaGrup and
            // Uprawnienia side by side. The group id is sent as Int32 with size 4.
            return baza.PolDajDT_DA("select * from "+
                    " UprawnieniaGrup, Uprawnienia where Grupa=@0 and UprawnieniaGrup.Uprawnienie=Uprawnienia.Id",
                "UprawnieniaGrupy", grupa, DbType.Int32, 4);
        }


        /// <summary>
        /// Zwraca obiekt dostępu do bazy danych.
        /// </summary>
        public static DostepBd DajBaza()
        {
            return baza;
        }

        /// <summary>
        /// Ustawia obiekt dostępu do bazy danych.
        /// </summary>
        public static void SetBaza(DostepBd baza1)
        {
            // The connection string is taken from the third line of connection.udl in the current
            // working directory. The first two lines are read and dropped, and the reader is
            // closed before the factory call.
            StreamReader sr = new StreamReader("connection.udl");
            sr.ReadLine(); sr.ReadLine();
            String connectionString = sr.ReadLine();
            sr.Close();
            baza = FabrykaDostepu.DajDostepBd(connectionString);
        }

        /// <summary>
        /// Zwraca obiekt o określonym kluczu.
        /// </summary>
        /// <param name="id">klucz obiektu</param>
        public static Uprawnienia DajObiekt(String id)
        {
            // Parameters go as triples of value, DbType and size, with the size being the string
            // length. A null id throws here, before any query is run.
            DataTable dt = baza.PolDajDT_DA("select id, opis, specjalne from Uprawnienia where Id=@0", new object[] { id, DbType.AnsiString, id.Length });

            Uprawnienia ob = null;

            // Only the first row is mapped. When nothing matches, null is returned.
            if (dt.Rows.Count > 0)
            {
                ob = DataRow2Uprawnienia(dt.Rows[0]);
            }
            return ob;
        }
        
        /// <summary>
        /// Sprawdza, czy istnieje obiekt o podanym id w tablicy.
        /// </summary>
        /// <param name="id">Klucz główny obiektu</param>
        public static bool CzyIstnieje(String id)
        {
            // True when one or more rows have this key.
            return baza.PolDajInt("select count(*) from Uprawnienia where Id=@0", id, DbType.AnsiString, id.Length) > 0;
        }

        /// <summary>
        /// Metoda dopisuje obiekt do tablicy.
        /// </summary>
        public bool Dopisz()
        {
            baza.PolBezW("insert into Uprawnienia(Id, Opis, Specjalne) values (@0, @1, @2)",
                id, DbType.AnsiString, id.Length,
                opis, DbType.AnsiString, opis.Length,
                specjalne, DbType.Boolean, 1);
            return true;
        }

        /// <summary>
        /// Metoda modyfikuje obiekt w tablicy, zastjepując go obiektem przekazywanym jako parametr.
        /// </summary>
        public bool Modyfikuj()
        {
            // The where clause uses the current id, so the row is found under its existing key and
            // only Opis and Specjalne take new values.
            baza.PolBezW("update Uprawnienia set Id=@0, Opis=@1, Specjalne=@2 where Id=@3",
                id, DbType.AnsiString, id.Length,
                opis, DbType.AnsiString, opis.Length,
                specjalne, DbType.Boolean, 1,
                id, DbType.AnsiString, id.Length);

            return true;
        }

        /// <summary>
        /// Metoda usuwa obiekt z tablicy.
        /// </summary>
        public bool Usun()
        {
            // Removes the catalogue row by id only. Rows in UprawnieniaFirm that name this id are
            // not touched here.
            baza.PolBezW("delete from Uprawnienia where Id=@0 ",
                id, DbType.AnsiString, id.Length);

            return true;
        }

        #endregion

        #region metody dodatkowe
        /// <summary>
        /// Zwraca obiekt na podstawie wiersza z table. 
        /// Oczywiście pola powinny być zgodne z nazwami 
        /// pól DataRow z Table lub DataTable.
        /// </summary>
        /// <param name="dr">Wiersz DataRow z DataTable</param>
        /// <returns>obiekt</returns>
        public static Uprawnienia DataRow2Uprawnienia(DataRow dr)
        {
            /* Metoda zawiera sekcje try-standardowe-catch-zwróć null
             * dlatego, że w momencie wywołania tej metody nie mamy
             * obiektu na którym moglibyśmy wywołać metodę informująca 
             * o błędach. W związku z tym błędy nie będą zgłaszane.
             * 
             * Przy czym należy pamiętać, że try-catch jest przydatne 
             * w sytuacjach, w których taką kolumnę możemy pominąć, tj. 
             * zastosować wartość domyślną.
             */
            try
            {
                //Obiekt pomocniczy
                Uprawnienia ob = new Uprawnienia();

                // Each field is read in its own try, so a missing or unconvertible column leaves
                // only that field at its default ("" or false) and the rest are still filled.
                try { ob.id = dr["Id"].ToString(); }
                catch { }
                try { ob.opis = dr["Opis"].ToString(); }
                catch { }
                // bool.Parse takes the "True"/"False" text of a bit column. DBNull gives "" and
                // fails, which leaves specjalne false.
                try { ob.specjalne = bool.Parse(dr["Specjalne"].ToString()); }
                catch { }

                return ob;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Linear scan comparing Id as text. Returns the row index, or -1 when x is null or nothing
        /// matches. For example, x.id "A" against rows "B", "A" gives 1.
        /// </summary>
        public static int SzukajPozWDT( Uprawnienia x, DataTable dt)
        {
            if (x != null)
            {
                int poz;
                for (poz = 0; (poz < dt.Rows.Count && (dt.Rows[poz]["Id"].ToString() != x.id.ToString()));
                    poz++) ;
                if (poz != dt.Rows.Count) return poz;
                return -1;
            }
            return -1;
        }

        /// <summary>
        /// Metoda szuka obiektu X w tablicy i zwraca go w postaci obiektu.
        /// </summary>
        /// <param name="nazwaKolumny">Po jakiej koljumnie szukać (kolumna PrimaryKey)</param>
        /// <param name="wartKolumny">Wartość tej kolumny</param>
        /// <param name="dt">DataTable w którym szukać obiektu</param>
        /// <returns>obiekt</returns>
        public static Uprawnienia SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int poz;
                // Stops at the first row whose named column equals the value as text. An unknown
                // column name throws and ends in the catch, which returns null.
                for (poz = 0; (poz < dt.Rows.Count && (dt.Rows[poz][nazwaKolumny].ToString() != wartKolumny)); poz++) ;
                if (poz == dt.Rows.Count) return null;
                else return DataRow2Uprawnienia(dt.Rows[poz]);
            }
            catch
            {
                return null;
            }
        }

        #endregion

        #region IKlasaDziedzinowa Members
        /// <summary>
        /// Pobiera obiekt.
        /// </summary>
        /// <param name="klucz">Klucz</param>
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            // These interface members return fixed values: no object, validation false, and an
            // empty description and key.
            return null;
        }

        /// <summary>
        /// Sprawdza poprawność danych.
        /// </summary>
        /// <param name="klucz">Klucz</param>
        public bool I_SprawdzPoprawnosc(string klucz)
        {
            return false;
        }

        /// <summary>
        /// Pobiera opis w postaci napisu.
        /// </summary>
        /// <param name="klucz">Klucz</param>
        public string I_PobierzOpis(string klucz)
        {
            return "";
        }

        /// <summary>
        /// Pobiera klucz obiektu w postaci napisu.
        /// </summary>
        public string I_DajKlucz()
        {
            return "";
        }

        #endregion

        #region Metody specyficzne dla klasy
        /// <summary>
        /// Sprawdza czy firma posiada dane uprawnienie nadane
        /// </summary>
        /// <param name="uprawnienie">id uprawnienia</param>
        /// <param name="firma">id firmy</param>
        /// <returns>true jeżeli posiada</returns>
        public static bool CzyPosiadaNadane(string uprawnienie, int firma)
        {
            // Nadane=1 marks a grant. Any such row counts, whatever its Bezterminowo or
            // DataWaznosci.
            return baza.PolDajInt("select count(*) from UprawnieniaFirm where "+
                "Uprawnienie=@0 and Firma=@1 and Nadane=1",
                uprawnienie, DbType.AnsiString, uprawnienie.Length, firma, DbType.Int32, 4) > 0;
        }

        /// <summary>
        /// Sprawdza czy firma posiada dane uprawnienie odebrane
        /// </summary>
        /// <param name="uprawnienie">id uprawnienia</param>
        /// <param name="firma">id firmy</param>
        /// <returns>true jeżeli posiada</returns>
        public static bool CzyPosiadaOdebrane(string uprawnienie, int firma)
        {
            // Nadane=0 marks a revocation. Any such row counts, whatever its dates.
            return baza.PolDajInt("select count(*) from UprawnieniaFirm where "+
                "Uprawnienie=@0 and Firma=@1 and Nadane=0",
                uprawnienie, DbType.AnsiString, uprawnienie.Length, firma, DbType.Int32, 4) > 0;
        }

        /// <summary>
        /// Usuwa uprawnienie do firmy
        /// </summary>
        /// <param name="uprawnienie">Id uprawnienia</param>
        /// <param name="firma">Id firmy</param>
        public static void UsunUprawnienieFirmie(string uprawnienie, int firma)
        {
            // Deletes every row for this permission and company pair, whether granted or revoked.
            baza.PolBezW("delete from UprawnieniaFirm where Uprawnienie =@0 and Firma=@1",
                uprawnienie, DbType.AnsiString, uprawnienie.Length,
                firma, DbType.Int32, 4);
        }

        /// <summary>
        /// Dodaje uprawnienie do firmy
        /// </summary>
        /// <param name="uprawnienie">Id uprawnienia</param>
        /// <param name="firma">Id firmy</param>
        public static void DodajUprawnienieFirmie(string uprawnienie,
                int firma, bool nadane, bool bezterminowo, DateTime dataWaznosci)
        {
            // The insert runs without first checking for an existing row for the same pair. The
            // date is passed as DateTime with size 4, as in the other calls.
            baza.PolBezW("insert into UprawnieniaFirm(Uprawnienie, Firma, Nadane, Bezterminowo, DataWaznosci) "+
                "values(@0, @1, @2, @3, @4)",
                uprawnienie, DbType.AnsiString, uprawnienie.Length,
                firma, DbType.Int32, 4,
                nadane, DbType.Boolean, 1,
                bezterminowo, DbType.Boolean, 1,
                dataWaznosci, DbType.DateTime, 4);
    }

        #endregion Metody specyficzne
    }
}
