/*
 * Maps rows of the MDTKorespondencjaW table, keyed by nrDec and nrKol together, to and from
 * objects of this class through the static baza connection. Static readers fill a DataSet or
 * DataTable with SQL selects and turn rows into objects through DataRow2MDTKorespondencjaW, while
 * Dopisz, Modyfikuj and Usun write the object's public fields back. Writes stamp Oper with the
 * login from the static upr and DataCzas with the server's GetDate(), so SetBaza and
 * SetUprawnienia must be called before these methods. Each SQL value is passed as a triple of
 * value, DbType and size, with null sent as DBNull.
 */
using System;

namespace Infra.Mandaty
{
    /// <summary>
    /// Zarządzanie danymi na temat korespondencji dotyczącej decyzji
    /// </summary>
    [Infra.Formy.InitDb]
    [Infra.Formy.InitUpr]
    public class MDTKorespondencjaW : Standardy.IKlasaDziedzinowa
    {
        /// <summary>
        /// Shared by all instances; every query method dereferences it, so SetBaza must run before
        /// any of them.
        /// </summary>
        private static Bazy.DostepBd baza = null;
        /// <summary>
        /// Only its Login is read, by Dopisz, Modyfikuj and Usun, which fail while it is still
        /// null.
        /// </summary>
        private static Bezpieczenstwo.Uprawnienia upr = null;

        /// <summary>
        /// Ustawia dostęp do bazy danych
        /// </summary>
        /// <param name="baza1"></param>
        public static void SetBaza(Bazy.DostepBd baza1)
        {
            baza = baza1;
        }

        public static void SetUprawnienia(Bezpieczenstwo.Uprawnienia upr1)
        {
            upr = upr1;
        }

        /// <summary>
        /// These defaults stay in place after the parameterless constructor, and also for any
        /// column that DataRow2MDTKorespondencjaW fails to convert.
        /// </summary>
        public string nrDec = "";
        public int? nrKol = 0;
        public string podmiot = "";
        public DateTime? data = DateTime.MinValue;
        public char? /* char(1) */ kierunek = '\0';
        public string temat = "";
        public string tekst = "";
        public DateTime? dataCzas = DateTime.MinValue;
        public string oper = ""; 

        /// <summary>
        /// Konstruktor z parametrami 
        /// </summary>
        public MDTKorespondencjaW(
            string nrDec,
            int? nrKol,
            string podmiot,
            DateTime? data, 
            char? kierunek, 
            string temat, 
            string tekst, 
            DateTime? dataCzas, 
            string oper)
        {
            this.nrDec = nrDec;
            this.nrKol = nrKol;
            this.podmiot = podmiot;
            this.data = data;
            this.kierunek = kierunek;
            this.temat = temat;
            this.tekst = tekst;
            this.dataCzas = dataCzas;
            this.oper = oper;
        }

        /// <summary>
        /// Konstruktor bezparametryczny 
        /// </summary>
        public MDTKorespondencjaW()
        {
        }

        /// <summary>
        /// Pobiera wszystkie korespondencje z bazy danych
        /// </summary>
        public static System.Data.DataSet DajWszystko(System.Data.DataSet ds)
        {
            // The select names columns in lower case while the key below uses NrDec and NrKol;
            // DataColumnCollection falls back to a case-insensitive name match, so both resolve to
            // the same columns.
            baza.PolDajDS_DA("select nrDec, nrKol, podmiot, data, kierunek, temat, tekst, dataCzas, oper from MDTKorespondencjaW", "MDTKorespondencjaW", ds);
            // The two-column primary key lets callers use Rows.Find with a nrDec and nrKol pair.
            ds.Tables["MDTKorespondencjaW"].PrimaryKey =
                new System.Data.DataColumn[] {
                ds.Tables["MDTKorespondencjaW"].Columns["NrDec"],
                ds.Tables["MDTKorespondencjaW"].Columns["NrKol"]};
            return ds;
        }

        /// <summary>
        /// Pobiera korespondencje z bazy danych o podanym kluczu
        /// </summary>
        public static MDTKorespondencjaW DajObiekt(string nrDec, int? nrKol)
        {
            string sqlstr =
                @"select nrDec, nrKol, podmiot, data, kierunek, temat, tekst, dataCzas, oper from MDTKorespondencjaW where NrDec=@0 AND NrKol=@1";
            // Parameter sizes follow the value: a nrDec of "AB/12" is sent with size 5, an int
            // with size 4, and a null of either kind as DBNull with size 1.
            System.Data.DataTable tabela =
              baza.PolDajDT_DA(sqlstr,
                               nrDec == null ? (object)DBNull.Value : nrDec, System.Data.DbType.AnsiString, nrDec == null ? 1 : nrDec.Length,
                               nrKol.HasValue ? (object)nrKol : DBNull.Value, System.Data.DbType.Int32, nrKol.HasValue ? 4 : 1);
            MDTKorespondencjaW obiekt = null;
            // Returns null when no row matches; otherwise only the first row is converted.
            if (tabela.Rows.Count > 0)
            {
                obiekt = DataRow2MDTKorespondencjaW(tabela.Rows[0]);
            }
            return obiekt;
        }

        /// <summary>
        /// Sprawdza, czy korespondencja o podanym kluczu istnieje
        /// </summary>
        public static bool CzyIstnieje(string nrDec, int? nrKol)
        {
            string sqlstr =
                @"select count(*) from MDTKorespondencjaW where NrDec=@0 AND NrKol=@1";
            // True when at least one row has this key; a null part of the key is sent as DBNull.
            return (baza.PolDajInt(sqlstr,
                                   nrDec == null ? (object)DBNull.Value : nrDec, System.Data.DbType.AnsiString, nrDec == null ? 1 : nrDec.Length,
                                   nrKol.HasValue ? (object)nrKol : DBNull.Value, System.Data.DbType.Int32, nrKol.HasValue ? 4 : 1) > 0);
        }

        /// <summary>
        /// Dopisuje korespondencję do bazy danych
        /// </summary>
        public bool Dopisz()
        {
            // The dataCzas and oper fields are not sent: DataCzas comes from the server's
            // GetDate() and Oper from upr.Login. Returns true whenever PolBezW returns, and any
            // database exception propagates to the caller.
            baza.PolBezW("insert into MDTKorespondencjaW(NrDec, NrKol, Podmiot, Data, Kierunek, Temat, Tekst, DataCzas, Oper) values (@0, @1, @2, @3, @4, @5, @6, GetDate(), @7)",
                         nrDec == null ? (object)DBNull.Value : nrDec, System.Data.DbType.AnsiString, nrDec == null ? 1 : nrDec.Length,
                         nrKol.HasValue ? (object)nrKol : DBNull.Value, System.Data.DbType.Int32, nrKol.HasValue ? 4 : 1,
                         podmiot == null ? (object)DBNull.Value : podmiot, System.Data.DbType.AnsiString, podmiot == null ? 1 : podmiot.Length,
                         data.HasValue ? (object)data : DBNull.Value, System.Data.DbType.DateTime, data == null ? 1 : 4,
                         kierunek.HasValue ? (object)kierunek : DBNull.Value, System.Data.DbType.StringFixedLength, kierunek == null ? 1 : 1,
                         temat == null ? (object)DBNull.Value : temat, System.Data.DbType.AnsiString, temat == null ? 1 : temat.Length,
                         tekst == null ? (object)DBNull.Value : tekst, System.Data.DbType.AnsiString, tekst == null ? 1 : tekst.Length,
                         upr.Login, System.Data.DbType.AnsiString, upr.Login.Length
                );
            return true;
        }

        /// <summary>
        /// Modyfikuje korespondencję w bazie danych
        /// </summary>
        public bool Modyfikuj()
        {
            // The WHERE clause uses the same nrDec and nrKol as the SET clause, so this method
            // cannot move a record to a different key; it rewrites the other columns of the record
            // with the current key.
            baza.PolBezW("update MDTKorespondencjaW set NrDec=@0, NrKol=@1, Podmiot=@2, Data=@3, Kierunek=@4, Temat=@5, Tekst=@6, DataCzas=GetDate(), Oper=@7 where NrDec=@8 and NrKol=@9",
                         nrDec == null ? (object)DBNull.Value : nrDec, System.Data.DbType.AnsiString, nrDec == null ? 1 : nrDec.Length,
                         nrKol.HasValue ? (object)nrKol : DBNull.Value, System.Data.DbType.Int32, nrKol.HasValue ? 4 : 1,
                         podmiot == null ? (object)DBNull.Value : podmiot, System.Data.DbType.AnsiString, podmiot == null ? 1 : podmiot.Length,
                         data.HasValue ? (object)data : DBNull.Value, System.Data.DbType.DateTime, data == null ? 1 : 4,
                         kierunek.HasValue ? (object)kierunek : DBNull.Value, System.Data.DbType.StringFixedLength, kierunek == null ? 1 : 1,
                         temat == null ? (object)DBNull.Value : temat, System.Data.DbType.AnsiString, temat == null ? 1 : temat.Length,
                         tekst == null ? (object)DBNull.Value : tekst, System.Data.DbType.AnsiString, tekst == null ? 1 : tekst.Length,
                         upr.Login, System.Data.DbType.AnsiString, upr.Login.Length,
                         nrDec == null ? (object)DBNull.Value : nrDec, System.Data.DbType.AnsiString, nrDec == null ? 1 : nrDec.Length,
                         nrKol.HasValue ? (object)nrKol : DBNull.Value, System.Data.DbType.Int32, nrKol.HasValue ? 4 : 1
                );
            return true;
        }

        /// <summary>
        /// Usuwa korespondencję z bazy danych
        /// </summary>
        public bool Usun()
        {
            // When OtworzTransakcje returns true, this method itself commits or rolls back and
            // closes the connection; when it returns false, both are left untouched here.
            baza.OtworzPolaczenie();
            bool transakcja = baza.OtworzTransakcje();
            // These in-memory fields are set to match what Modyfikuj writes, since it sends
            // upr.Login and GetDate() in their place.
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                //wykonaj najpierw modyfikację, żeby zapisać, kto usunął ten wpis
                Modyfikuj();
                baza.PolBezW("delete from MDTKorespondencjaW where NrDec=@0 and NrKol=@1 ",
                             nrDec == null ? (object)DBNull.Value : nrDec, System.Data.DbType.AnsiString, nrDec == null ? 1 : nrDec.Length,
                             nrKol.HasValue ? (object)nrKol : DBNull.Value, System.Data.DbType.Int32, nrKol.HasValue ? 4 : 1
                    );
                // Committing only after both the update and the delete succeed keeps the two
                // statements together as one unit.
                if (transakcja)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception exc)
            {
                // On any failure the transaction is rolled back before the exception is rethrown,
                // so neither the update nor the delete is kept.
                if (transakcja)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw exc;
            }

            return true;
        }


        /// <summary>
        /// Tworzy obiekt na podstawie DataRow
        /// </summary>
        public static MDTKorespondencjaW DataRow2MDTKorespondencjaW(System.Data.DataRow dr)
        {
            // The outer catch turns any failure outside the per-column blocks, such as a null dr,
            // into a null result.
            try
            {
                MDTKorespondencjaW obiekt = new MDTKorespondencjaW();
                // Each column is read in its own try so that a missing or unconvertible column
                // keeps only that field at its default, while the others are still filled.
                try
                {
                    obiekt.nrDec = dr.IsNull("NrDec") ? null : dr["NrDec"].ToString(); 
                }
                catch { }
                try
                {
                    // The value is converted through its text form; "7" becomes 7, and text that
                    // cannot be parsed leaves the default 0.
                    obiekt.nrKol = dr.IsNull("NrKol") ? (int?)null : int.Parse(dr["NrKol"].ToString());
                }
                catch { }
                try
                {
                    obiekt.podmiot = dr.IsNull("Podmiot") ? null : dr["Podmiot"].ToString();
                }
                catch { }
                try
                {
                    // The date goes through ToString and DateTime.Parse, so it relies on the
                    // current culture reading back the text it produced.
                    obiekt.data = dr.IsNull("Data") ? (DateTime?)null : DateTime.Parse(dr["Data"].ToString());
                }
                catch { }
                try
                {
                    // Only the first character is kept; an empty string throws
                    // IndexOutOfRangeException, which is caught, leaving '\0'.
                    obiekt.kierunek = dr.IsNull("Kierunek") ? (char?)null : dr["Kierunek"].ToString()[0];
                }
                catch { }
                try
                {
                    obiekt.temat = dr.IsNull("Temat") ? null : dr["Temat"].ToString();
                }
                catch { }
                try
                {
                    obiekt.tekst = dr.IsNull("Tekst") ? null : dr["Tekst"].ToString();
                }
                catch { }
                try
                {
                    obiekt.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString());
                }
                catch { }
                try
                {
                    obiekt.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString();
                }
                catch { }
                return obiekt;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Szuka pozycji w tabeli danych.
        /// </summary>
        /// <param name="x">Pozycja, która jest szukana.</param>
        /// <param name="dt">Tabela danych</param>
        /// <returns>Numer wiersza, na którym byłyby dane.</returns>
        public static int SzukajPozWDT(MDTKorespondencjaW x, System.Data.DataTable dt)
        {
            // A null x returns -1 without reading the table.
            if (x != null)
            {
                int j = 0;
                // Linear scan comparing both key columns as text: nrKol 3 matches a cell holding 3
                // because both give "3". A null nrKol gives "" and so matches a DBNull cell, whose
                // ToString is also "".
                for (; j < dt.Rows.Count && !(dt.Rows[j]["NrDec"].ToString() == x.nrDec.ToString()
                                        && dt.Rows[j]["NrKol"].ToString() == x.nrKol.ToString()); j++) ;
                // When the loop runs off the end, j equals Rows.Count and no row matched.
                if (j != dt.Rows.Count)
                    return j; else return -1;
            }
            else
                return -1;
        }

        /// <summary>
        /// Szuka pozycji w tabeli danych, porównując kolumnę.
        /// </summary>
        /// <param name="nazwaKolumny">Nazwa kolumny</param>
        /// <param name="wartKolumny">Wartość kolumny</param>
        /// <param name="dt">Tabela danych</param>
        /// <returns>MDTKorespondencjaW lub null</returns>
        public static MDTKorespondencjaW SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, System.Data.DataTable dt)
        {
            try
            {
                int j = 0;
                // The first row whose column text equals wartKolumny is taken; later matches are
                // ignored.
                for (; j < dt.Rows.Count && dt.Rows[j][nazwaKolumny].ToString() != wartKolumny; j++) ;
                if (j == dt.Rows.Count) return null;
                return MDTKorespondencjaW.DataRow2MDTKorespondencjaW(dt.Rows[j]);
            }
            catch { return null; }
        }

        /// <summary>
        /// Pobiera obiekt odpowiadający podanemu kluczowi
        /// </summary>
        public Infra.Standardy.IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            // Returns null for any klucz.
            return null;
        }

        /// <summary>
        /// Sprawdza poprawność denormalizacji danych w modelu dziedzinowym krytycznych z punktu widzenia bezpieczeństwa danych
        /// </summary>
        public bool I_SprawdzPoprawnosc(string klucz)
        {
            // Returns false for any klucz.
            return false;
        }

        /// <summary>
        /// Pobiera opis przydatny do wysiwetlania w combobox
        /// </summary>
        public string I_PobierzOpis(string klucz)
        {
            // Returns an empty string for any klucz.
            return "";
        }

        /// <summary>
        /// Generuje klucze dla tabeli z danymi 
        /// </summary>
        public string I_DajKlucz()
        {
            // Returns an empty string on every call.
            return "";
        }

        /// <summary>
        /// Pobiera korespondencje dotyczące podanej decyzji
        /// </summary>
        public static System.Data.DataSet DajWszystko(System.Data.DataSet ds, string nrDec)
        {
            // nrDec must not be null, since its Length is read for the parameter size; rows come
            // sorted by nrkol, and the primary key is set as in the other DajWszystko.
            baza.PolDajDS_DA("select nrDec, nrKol, podmiot, data, kierunek, temat, tekst, dataCzas, oper from MDTKorespondencjaW where nrDec=@0 order by nrkol", "MDTKorespondencjaW", ds,
                             nrDec, System.Data.DbType.String, nrDec.Length);
            ds.Tables["MDTKorespondencjaW"].PrimaryKey =
                new System.Data.DataColumn[] {
                ds.Tables["MDTKorespondencjaW"].Columns["NrDec"],
                ds.Tables["MDTKorespondencjaW"].Columns["NrKol"]};
            return ds;
        }

        /// <summary>
        /// Zwraca kolejny numer korespondencji dla podanej decyzji
        /// </summary>
        public static int DajNrKol(string nrDec)
        {
            try
            {
                // Next number is the highest existing nrKol plus one: with numbers 1, 2 and 5
                // already stored, the result is 6. Any exception, including one thrown for a null
                // nrDec, returns 0 instead.
                return baza.PolDajInt("select max(nrkol) from MDTKorespondencjaW where nrDec=@0",
                                      nrDec, System.Data.DbType.String, nrDec.Length) + 1;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Zwraca listę podmiotów występujących w korespondencji
        /// </summary>
        public static string[] DajPodmioty()
        {
            // Each distinct podmiot appears once; a NULL podmiot becomes "" through DBNull's
            // ToString.
            System.Data.DataTable tabela = baza.PolDajDT_DA("select distinct(podmiot) from MDTKorespondencjaW");
            // Returns null rather than an empty array when there are no rows, so callers must
            // check for null.
            if (tabela == null || tabela.Rows.Count == 0)
                return null;
            string[] podmioty = new string[tabela.Rows.Count];
            for (int j = 0; j < tabela.Rows.Count; j++)
            {
                podmioty[j] = tabela.Rows[j][0].ToString();
            }
            return podmioty;
        }

        /// <summary>
        /// Zwraca opis liczby korespondencji dla podanej decyzji
        /// </summary>
        public static string DajPodsumowanie(string nrDec)
        {
            // nrDec must not be null, since its Length is read for the parameter size.
            int ilosc = baza.PolDajInt("select count(*) from MDTKorespondencjaW where nrDec=@0",
                                       nrDec, System.Data.DbType.String, nrDec.Length);
            // A count of 0 gives "Brak korespondencji", and a count of 3 gives "Ilość
            // korespondencji: 3".
            if (ilosc == 0)
                return "Brak korespondencji";
            return string.Format("Ilość korespondencji: {0}", ilosc);
        }
    }
}
