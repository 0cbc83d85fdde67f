/*
 * Maps rows of the XSlSkPlPowiazania table, keyed by three strings (kodSkladnika, typPowiazania,
 * kodSkladnikaPowiazanego), to objects and DataSets, and writes them back. Static query methods
 * read through the shared DostepBd and turn rows into objects with DataRow2XSlSkPlPowiazania.
 * Instance methods insert, update and delete the row named by the object's own key. SetBaza and
 * SetUprawnienia must be called before any query or write, because every database call goes
 * through the static baza and every write stamps Oper with upr.Login. Usun and
 * UsunKodTypPowiazania wrap their work in a transaction, and the IKlasaDziedzinowa members address
 * a row by one string holding the three key parts separated by '\n'.
 */
using System;
using System.Linq;
using System.Data;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Konfigurator;
using Infra.Standardy;
using Infra.Formy;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Klasa odpowiadajaca tabeli XSlSkPlPowiazania w bazie danych.
    /// </summary>
    [InitDb]
    [InitUpr]
    public class XSlSkPlPowiazania : IKlasaDziedzinowa
    {
        //klucz tabeli
        public string kodSkladnika;
        public string typPowiazania;
        public string kodSkladnikaPowiazanego;
        
        //atrybuty (pola) tabeli
        public bool? aktywne;
        /// <summary>
        /// Both fields are filled when reading, but the insert and update statements ignore them:
        /// Oper is always taken from upr.Login and DataCzas from the server's GetDate().
        /// </summary>
        public string oper;
        public DateTime? dataCzas;
       
        /// <summary>
        /// Static, so one database object and one permission object serve every instance and every
        /// static method of the class. Both stay null until the setters run, and any query before
        /// that throws NullReferenceException.
        /// </summary>
        private static DostepBd baza = null;
        private static Uprawnienia upr = null; 

        #region konstruktory
        /// <summary>
        /// Replaces the shared database access for the whole class; call this before any read or
        /// write.
        /// </summary>
        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        } 

        /// <summary>
        /// Sets the permissions whose Login is written to Oper by Dopisz, Modyfikuj and
        /// ModyfikujKodTypPowiazania, and stored on the object by Usun and UsunKodTypPowiazania.
        /// </summary>
        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }

        /// <summary>
        /// Uniwersalny konstruktor (o takiej samej liscie parametrow jak konstruktor domyslny)
        /// </summary>
        public XSlSkPlPowiazania(string kodSkladnika, string typPowiazania, string kodSkladnikaPowiazanego, bool? aktywne, string oper, DateTime?  dataCzas)
        {
           // Copies each argument as given, with no check on the key parts, so a null key part is
           // later sent to SQL as DBNull.
           this.kodSkladnika = kodSkladnika;
           this.typPowiazania = typPowiazania;
           this.kodSkladnikaPowiazanego = kodSkladnikaPowiazanego;
           this.aktywne = aktywne;
           this.oper = oper;
           this.dataCzas = dataCzas;
        }

        /// <summary>
        /// Leaves every field null; DataRow2XSlSkPlPowiazania starts from this object and fills the
        /// fields one by one.
        /// </summary>
        public XSlSkPlPowiazania() {}
	#endregion

        #region metody statczne
        /// <summary>
        /// Zwraca wszystkie wiersze tabeli do 
        /// </summary>
        /// <returns></returns>
        public static DataSet DajWszystko(DataSet ds)
        {
                   // Fills the table named XSlSkPlPowiazania in the caller's DataSet with every
                   // row of the table, with no filter.
                   baza.PolDajDS_DA("select kodSkladnika, typPowiazania, kodSkladnikaPowiazanego, aktywne, oper, dataCzas from XSlSkPlPowiazania",
                              "XSlSkPlPowiazania", ds);

                   // The three key columns become the table's primary key, so callers can use
                   // Rows.Find with an array of the three values. Column lookup by name falls back
                   // to a case-insensitive match, so "KodSkladnika" finds the column the select
                   // returned as kodSkladnika.
                   ds.Tables["XSlSkPlPowiazania"].PrimaryKey = new DataColumn[] {                   
                   ds.Tables["XSlSkPlPowiazania"].Columns["KodSkladnika"], 
                   ds.Tables["XSlSkPlPowiazania"].Columns["TypPowiazania"], 
                   ds.Tables["XSlSkPlPowiazania"].Columns["KodSkladnikaPowiazanego"]};

                   return ds;  
        }

        /// <summary>
        /// Pobiera obiekt z bazy danych na podstawie klucza głównego.
        /// </summary>
        public static XSlSkPlPowiazania DajObiekt(string kodSkladnika, string typPowiazania, string kodSkladnikaPowiazanego)
        {
           // Each parameter comes as a triple of value, DbType and size, in the order of @0, @1
           // and @2. A null string is sent as DBNull with size 1; otherwise the size is its
           // length, so "AB12" goes as an AnsiString of size 4.
           DataTable dt =   baza.PolDajDT_DA("select kodSkladnika, typPowiazania, kodSkladnikaPowiazanego, aktywne, oper, dataCzas from XSlSkPlPowiazania where KodSkladnika=@0 AND TypPowiazania=@1 AND KodSkladnikaPowiazanego=@2",
                   kodSkladnika == null ? (object)System.DBNull.Value : (object)kodSkladnika,
                 System.Data.DbType.AnsiString,kodSkladnika == null ? 1 :  kodSkladnika.Length,

                  typPowiazania == null ? (object)System.DBNull.Value : (object)typPowiazania,
                 System.Data.DbType.AnsiString,typPowiazania == null ? 1 :  typPowiazania.Length,

                  kodSkladnikaPowiazanego == null ? (object)System.DBNull.Value : (object)kodSkladnikaPowiazanego,
                 System.Data.DbType.AnsiString,kodSkladnikaPowiazanego == null ? 1 :  kodSkladnikaPowiazanego.Length
);
                   XSlSkPlPowiazania dok = null;
           // The filter is the full primary key, so at most one row comes back; with none, null is
           // returned.
           if(dt.Rows.Count > 0)
               dok = DataRow2XSlSkPlPowiazania(dt.Rows[0]);
           return dok;  
        }

        /// <summary>
        /// Sprawdza czy istnieje obiekt z bazy danych na podstawie klucza głównego.
        /// </summary>
        public static bool CzyIstnieje(string kodSkladnika, string typPowiazania, string kodSkladnikaPowiazanego)
        {
            // Counts the rows with the full key and returns true only when the count is above
            // zero, so the result says whether that row exists.
            return     baza.PolDajInt("select count(*) from XSlSkPlPowiazania where KodSkladnika=@0 AND TypPowiazania=@1 AND KodSkladnikaPowiazanego=@2",
                   kodSkladnika == null ? (object)System.DBNull.Value : (object)kodSkladnika,
                 System.Data.DbType.AnsiString,kodSkladnika == null ? 1 :  kodSkladnika.Length,

                  typPowiazania == null ? (object)System.DBNull.Value : (object)typPowiazania,
                 System.Data.DbType.AnsiString,typPowiazania == null ? 1 :  typPowiazania.Length,

                  kodSkladnikaPowiazanego == null ? (object)System.DBNull.Value : (object)kodSkladnikaPowiazanego,
                 System.Data.DbType.AnsiString,kodSkladnikaPowiazanego == null ? 1 :  kodSkladnikaPowiazanego.Length
) > 0;
                   
        }
        #endregion

        #region zapis do bazy danych
        /// <summary>
        /// Dodaje nowy obiekt do bazy danych.
        /// </summary>
        public bool Dopisz()
        {
            // Aktywne is sent as Boolean or DBNull, Oper as the current login, and DataCzas comes
            // from GetDate() on the server, so the object's oper and dataCzas fields are not
            // written.
            baza.PolBezW("insert into XSlSkPlPowiazania(KodSkladnika, TypPowiazania, KodSkladnikaPowiazanego, Aktywne, Oper, DataCzas) values (@0, @1, @2, @3, @4, GetDate())",
                   kodSkladnika == null ? (object)System.DBNull.Value : (object)kodSkladnika,
                 System.Data.DbType.AnsiString,kodSkladnika == null ? 1 :  kodSkladnika.Length,

                  typPowiazania == null ? (object)System.DBNull.Value : (object)typPowiazania,
                 System.Data.DbType.AnsiString,typPowiazania == null ? 1 :  typPowiazania.Length,

                  kodSkladnikaPowiazanego == null ? (object)System.DBNull.Value : (object)kodSkladnikaPowiazanego,
                 System.Data.DbType.AnsiString,kodSkladnikaPowiazanego == null ? 1 :  kodSkladnikaPowiazanego.Length,

                 aktywne == null ? (object)System.DBNull.Value : (object)aktywne,
                 System.Data.DbType.Boolean, aktywne == null ? 1:1,

                 upr.Login, System.Data.DbType.AnsiString, upr.Login.Length
);
           // Returns true whenever PolBezW does not throw; an error reaches the caller as an
           // exception, not as false.
           return true;
        }

        /// <summary>
        /// Modyfikuje obiekt w bazie danych.
        /// </summary>
        public bool Modyfikuj()
        {
          // Parameters @0 to @4 carry the new values and @5 to @7 the key for the where clause.
          // Both come from the same fields, so the key columns are rewritten with the values they
          // already match, and in effect only Aktywne, Oper and DataCzas change. For example, key
          // ("A", "T", "B") with aktywne false sets Aktywne=0 on that one row.
          baza.PolBezW("update XSlSkPlPowiazania set KodSkladnika=@0, TypPowiazania=@1, KodSkladnikaPowiazanego=@2, Aktywne=@3, Oper=@4, DataCzas=GetDate() where KodSkladnika=@5 and TypPowiazania=@6 and KodSkladnikaPowiazanego=@7",
                   kodSkladnika == null ? (object)System.DBNull.Value : (object)kodSkladnika,
                 System.Data.DbType.AnsiString,kodSkladnika == null ? 1 :  kodSkladnika.Length,

                  typPowiazania == null ? (object)System.DBNull.Value : (object)typPowiazania,
                 System.Data.DbType.AnsiString,typPowiazania == null ? 1 :  typPowiazania.Length,

                  kodSkladnikaPowiazanego == null ? (object)System.DBNull.Value : (object)kodSkladnikaPowiazanego,
                 System.Data.DbType.AnsiString,kodSkladnikaPowiazanego == null ? 1 :  kodSkladnikaPowiazanego.Length,

                 aktywne == null ? (object)System.DBNull.Value : (object)aktywne,
                 System.Data.DbType.Boolean, aktywne == null ? 1:1,

                 upr.Login, System.Data.DbType.AnsiString, upr.Login.Length,

                   kodSkladnika == null ? (object)System.DBNull.Value : (object)kodSkladnika,
                 System.Data.DbType.AnsiString,kodSkladnika == null ? 1 :  kodSkladnika.Length,

                  typPowiazania == null ? (object)System.DBNull.Value : (object)typPowiazania,
                 System.Data.DbType.AnsiString,typPowiazania == null ? 1 :  typPowiazania.Length,

                  kodSkladnikaPowiazanego == null ? (object)System.DBNull.Value : (object)kodSkladnikaPowiazanego,
                 System.Data.DbType.AnsiString,kodSkladnikaPowiazanego == null ? 1 :  kodSkladnikaPowiazanego.Length
);
           // Returns true however many rows the update touched, including none.
           return true;
         }

         /// <summary>
         ///Usuwa obiekt z bazy danych na podstawie klucza głównego. 
         /// </summary>
        public bool Usun()
        {
            // This method commits or rolls back and closes the connection only when
            // OtworzTransakcje returns true; otherwise those steps stay with whoever opened the
            // transaction.
            baza.OtworzPolaczenie();
            bool t = baza.OtworzTransakcje();
            // These assignments change only the object. Modyfikuj then writes Oper from upr.Login
            // and DataCzas from GetDate(), not from these fields.
            oper = upr.Login;
            dataCzas = DateTime.Now;

            try
            {
                // The update runs first, inside the same transaction, so the row is stamped with
                // the current login and server time just before it is deleted.
                Modyfikuj();
                // Deletes the one row that has the object's full key.
                baza.PolBezW("delete from XSlSkPlPowiazania where KodSkladnika=@0 and TypPowiazania=@1 and KodSkladnikaPowiazanego=@2 ",
                   kodSkladnika == null ? (object)System.DBNull.Value : (object)kodSkladnika,
                 System.Data.DbType.AnsiString,kodSkladnika == null ? 1 :  kodSkladnika.Length,

                  typPowiazania == null ? (object)System.DBNull.Value : (object)typPowiazania,
                 System.Data.DbType.AnsiString,typPowiazania == null ? 1 :  typPowiazania.Length,

                  kodSkladnikaPowiazanego == null ? (object)System.DBNull.Value : (object)kodSkladnikaPowiazanego,
                 System.Data.DbType.AnsiString,kodSkladnikaPowiazanego == null ? 1 :  kodSkladnikaPowiazanego.Length
);
                if (t)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception e)
            {
                // On any failure, the transaction this method opened is rolled back, which undoes
                // the update as well, and the exception is passed on to the caller.
                if (t)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw e;
            }
            return true;
      }

        #endregion

        #region metody pomocnicze
        /// <summary>
        /// Tworzy obiekt z DataRow.
        /// </summary>
        public static XSlSkPlPowiazania DataRow2XSlSkPlPowiazania(DataRow dr)
        {
            try
            {
                // Each field is read in its own try, so a missing column or a value that fails to
                // parse leaves only that field null while the rest are still filled.
                XSlSkPlPowiazania x = new XSlSkPlPowiazania();
                try{ x.kodSkladnika = dr.IsNull("KodSkladnika") ? null : dr["KodSkladnika"].ToString(); }
                catch {}
                try{ x.typPowiazania = dr.IsNull("TypPowiazania") ? null : dr["TypPowiazania"].ToString(); }
                catch {}
                try{ x.kodSkladnikaPowiazanego = dr.IsNull("KodSkladnikaPowiazanego") ? null : dr["KodSkladnikaPowiazanego"].ToString(); }
                catch {}
                // The value goes through its string form: a bit column read as true gives "True",
                // which bool.Parse accepts.
                try{ x.aktywne = dr.IsNull("Aktywne") ? (bool?)null : bool.Parse(dr["Aktywne"].ToString()); }
                catch {}
                try{ x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); }
                catch {}
                // Parsed from its string form using the current culture.
                try{ x.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString()); }
                catch {}
                return x;
            }
            catch
            {
                return null;
            }
        }

        public static int SzukajPozWDT(XSlSkPlPowiazania x, DataTable dt)
        {
            // Returns -1 when x is null or when no row matches.
            if (x != null)
            {
                int i;
                // A linear scan comparing the string form of the three key columns. The loop
                // breaks on the first row where all three equal the object's key, so i is that
                // row's index; running to the end leaves i equal to Rows.Count.
                for (i = 0; i < dt.Rows.Count; i++)
                    if (dt.Rows[i]["KodSkladnika"].ToString() == x.kodSkladnika.ToString() &&
                        dt.Rows[i]["TypPowiazania"].ToString() == x.typPowiazania.ToString() &&
                        dt.Rows[i]["KodSkladnikaPowiazanego"].ToString() == x.kodSkladnikaPowiazanego.ToString())
                        break;
                    
                if (i != dt.Rows.Count)
                    return i;

            }
            return -1;
        }
        /// <summary>
        /// Finds the first row whose named column, as a string, equals wartKolumny, and converts
        /// it. Returns null when no row matches or when anything throws, such as an unknown column
        /// name. For example, "TypPowiazania" with "X" returns the first row of type X.
        /// </summary>
        public static XSlSkPlPowiazania SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)

        {
            try
            {
                int i; for (i = 0; i < dt.Rows.Count; i++)
                    if (dt.Rows[i][nazwaKolumny].ToString() == wartKolumny)
                        break;

                if (i == dt.Rows.Count)
                    return null;
                return DataRow2XSlSkPlPowiazania(dt.Rows[i]);
            }
            catch { return null; }
        }
        
        #endregion

        /// <summary>
        /// Looks up by kodSkladnika and typPowiazania only, so several rows can match. The query
        /// has no ORDER BY, so which row comes first depends on the database; null is returned when
        /// none match.
        /// </summary>
        public static XSlSkPlPowiazania DajObiektPierwszy(string kodSkladnika, string typPowiazania)
        {
            DataTable dt = baza.PolDajDT_DA("select kodSkladnika, typPowiazania, kodSkladnikaPowiazanego, aktywne, oper, dataCzas from XSlSkPlPowiazania where KodSkladnika=@0 AND TypPowiazania=@1",
                  kodSkladnika == null ? (object)System.DBNull.Value : (object)kodSkladnika,
                 System.Data.DbType.AnsiString, kodSkladnika == null ? 1 : kodSkladnika.Length,

                 typPowiazania == null ? (object)System.DBNull.Value : (object)typPowiazania,
                 System.Data.DbType.AnsiString, typPowiazania == null ? 1 : typPowiazania.Length
);
            XSlSkPlPowiazania dok = null;
            if (dt.Rows.Count > 0)
                dok = DataRow2XSlSkPlPowiazania(dt.Rows[0]);
            return dok;
        }

        /// <summary>
        /// Like CzyIstnieje but ignoring kodSkladnikaPowiazanego: true when at least one row has
        /// this code and this type.
        /// </summary>
        public static bool CzyIstniejeKodTypPowiazania(string kodSkladnika, string typPowiazania)
        {
            return baza.PolDajInt("select count(*) from XSlSkPlPowiazania where KodSkladnika=@0 AND TypPowiazania=@1",
                  kodSkladnika == null ? (object)System.DBNull.Value : (object)kodSkladnika,
                 System.Data.DbType.AnsiString, kodSkladnika == null ? 1 : kodSkladnika.Length,

                 typPowiazania == null ? (object)System.DBNull.Value : (object)typPowiazania,
                 System.Data.DbType.AnsiString, typPowiazania == null ? 1 : typPowiazania.Length
) > 0;
        }

        /// <summary>
        /// Returns only rows of the given type with Aktywne = 1, adding each side's nazwaskr from
        /// XSlSkPl as NazwaSklPow and NazwaSkl. A code absent from XSlSkPl gives a null name.
        /// </summary>
        public static DataSet DajSymbolNazweDlaAktywnegoTypuPowiazania(DataSet ds, string typPowiazania)
        {
            baza.PolDajDS_DA(@"select kodSkladnikaPowiazanego, 
                        (select nazwaskr from XSlSkPl x1 where x1.KodSkl = y.KodSkladnikaPowiazanego) as NazwaSklPow, 
                        kodSkladnika, 
                        (select nazwaskr from XSlSkPl x2 where x2.KodSkl = y.KodSkladnika) as NazwaSkl, 
                        typPowiazania
                        from XSlSkPlPowiazania Y where typpowiazania = @0 AND Aktywne = 1 ",
                "XSlSkPlPowiazania", ds,
                typPowiazania == null ? (object)System.DBNull.Value : (object)typPowiazania,
                 System.Data.DbType.AnsiString, typPowiazania == null ? 1 : typPowiazania.Length
);
            return ds;
        }

        /// <summary>
        /// Fills a table named by the caller with each distinct pair of linked code and its short
        /// name, for active rows of the given type; no primary key is set on that table.
        /// </summary>
        public static DataSet DajSymbolDistinctNazweDlaAktywnegoTypuPowiazania(DataSet ds, string typPowiazania, string nazwaTabeliDisc)
        {
            baza.PolDajDS_DA(@"select distinct kodSkladnikaPowiazanego, 
                        (select nazwaskr from XSlSkPl x where x.KodSkl = y.KodSkladnikaPowiazanego) as NazwaSklPow 
                         from XSlSkPlPowiazania Y where typpowiazania = @0 AND Aktywne = 1 ",
                nazwaTabeliDisc, ds,
                typPowiazania == null ? (object)System.DBNull.Value : (object)typPowiazania,
                 System.Data.DbType.AnsiString, typPowiazania == null ? 1 : typPowiazania.Length
);
            return ds;
        }

        /// <summary>
        /// Returns every row that points at the given linked code with the given type, as objects.
        /// When there are none it returns null, not an empty array.
        /// </summary>
        public static XSlSkPlPowiazania[] DajObiektyDlaPowiazania(string kodSkladnikaPowiazanego, string typPowiazania)
        {
            DataTable dt = baza.PolDajDT_DA("select kodSkladnika, typPowiazania, kodSkladnikaPowiazanego, aktywne, oper, dataCzas from XSlSkPlPowiazania where KodSkladnikaPowiazanego=@0 AND TypPowiazania=@1",
                  kodSkladnikaPowiazanego == null ? (object)System.DBNull.Value : (object)kodSkladnikaPowiazanego,
                 System.Data.DbType.AnsiString, kodSkladnikaPowiazanego == null ? 1 : kodSkladnikaPowiazanego.Length,

                 typPowiazania == null ? (object)System.DBNull.Value : (object)typPowiazania,
                 System.Data.DbType.AnsiString, typPowiazania == null ? 1 : typPowiazania.Length
);
                    if (dt.Rows.Count > 0)
                        return (from DataRow rw in dt.AsEnumerable() select DataRow2XSlSkPlPowiazania(rw)).ToArray();

                   return null;
        }

        /// <summary>
        /// Same as DajWszystko(ds), but only rows of one type, with the same three-column primary
        /// key set on the result.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds, string typPowiazania)
        {
            baza.PolDajDS_DA("select kodSkladnika, typPowiazania, kodSkladnikaPowiazanego, aktywne, oper, dataCzas from XSlSkPlPowiazania where TypPowiazania=@0",
                "XSlSkPlPowiazania", ds, typPowiazania == null ? (object)System.DBNull.Value : (object)typPowiazania,
                 System.Data.DbType.AnsiString, typPowiazania == null ? 1 : typPowiazania.Length);

            ds.Tables["XSlSkPlPowiazania"].PrimaryKey = new DataColumn[] {                   
                   ds.Tables["XSlSkPlPowiazania"].Columns["KodSkladnika"], 
                   ds.Tables["XSlSkPlPowiazania"].Columns["TypPowiazania"], 
                   ds.Tables["XSlSkPlPowiazania"].Columns["KodSkladnikaPowiazanego"]};

            return ds;
        }

        /// <summary>
        /// All rows, active or not, where the given code is the first key part, with the
        /// three-column primary key set.
        /// </summary>
        public static DataSet DajWszystkoDlaSkladnika(string kodSkladnika, DataSet ds)
        {
            baza.PolDajDS_DA("select kodSkladnika, typPowiazania, kodSkladnikaPowiazanego, aktywne, oper, dataCzas from XSlSkPlPowiazania where kodSkladnika=@0",
                "XSlSkPlPowiazania", ds, kodSkladnika == null ? (object)System.DBNull.Value : (object)kodSkladnika,
                 System.Data.DbType.AnsiString, kodSkladnika == null ? 1 : kodSkladnika.Length);

            ds.Tables["XSlSkPlPowiazania"].PrimaryKey = new DataColumn[] {                   
                   ds.Tables["XSlSkPlPowiazania"].Columns["KodSkladnika"], 
                   ds.Tables["XSlSkPlPowiazania"].Columns["TypPowiazania"], 
                   ds.Tables["XSlSkPlPowiazania"].Columns["KodSkladnikaPowiazanego"]};

            return ds;
        }

        /// <summary>
        /// Active rows of one code, with both short names from XSlSkPl and the type's description
        /// from XSlSkPlPowiazaniaOpisy as OpisPowiazania.
        /// </summary>
        public static DataSet DajSymbolNazweDlaSkladnika(string kodSkladnika, DataSet ds)
        {
            baza.PolDajDS_DA(@"select kodSkladnikaPowiazanego, 
                        (select nazwaskr from XSlSkPl x1 where x1.KodSkl = y.KodSkladnikaPowiazanego) as NazwaSklPow, 
                        kodSkladnika, 
                        (select nazwaskr from XSlSkPl x2 where x2.KodSkl = y.KodSkladnika) as NazwaSkl, 
                        typPowiazania,
                        (select opis from XSlSkPlPowiazaniaOpisy x3 where x3.TypPowiazania = y.typPowiazania) as OpisPowiazania 
                        from XSlSkPlPowiazania Y where kodSkladnika = @0 AND Aktywne = 1 ",
                "XSlSkPlPowiazania", ds,
                kodSkladnika == null ? (object)System.DBNull.Value : (object)kodSkladnika,
                 System.Data.DbType.AnsiString, kodSkladnika == null ? 1 : kodSkladnika.Length
);
            return ds;
        }

        /// <summary>
        /// Deletes every row with this object's kodSkladnika and typPowiazania, whatever the linked
        /// code. Transaction handling follows the same rule as Usun.
        /// </summary>
        public bool UsunKodTypPowiazania()
        {
            baza.OtworzPolaczenie();
            bool t = baza.OtworzTransakcje();
            // These values are set on the object only. No update runs here, so unlike Usun,
            // nothing stamps the rows before they are deleted.
            oper = upr.Login;
            dataCzas = DateTime.Now;

            // When nothing matches, the transaction this method opened is committed with no
            // changes, and the method returns true without deleting anything.
            if (!CzyIstniejeKodTypPowiazania(kodSkladnika, typPowiazania))
            {
                if (t)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
                return true;
            }

            try
            {
                baza.PolBezW("delete from XSlSkPlPowiazania where KodSkladnika=@0 and TypPowiazania=@1",
                   kodSkladnika == null ? (object)System.DBNull.Value : (object)kodSkladnika,
                 System.Data.DbType.AnsiString, kodSkladnika == null ? 1 : kodSkladnika.Length,

                 typPowiazania == null ? (object)System.DBNull.Value : (object)typPowiazania,
                 System.Data.DbType.AnsiString, typPowiazania == null ? 1 : typPowiazania.Length
);
                if (t)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception e)
            {
                // As in Usun, a failure rolls back only a transaction this method opened, and the
                // exception is rethrown.
                if (t)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw e;
            }
            return true;
        }

        public bool ModyfikujKodTypPowiazania()
        {
            // Updates every row with this kodSkladnika and typPowiazania, giving all of them this
            // object's kodSkladnikaPowiazanego, Aktywne, the current login and the server time. @5
            // and @6 repeat the first two key values for the where clause.
            baza.PolBezW("update XSlSkPlPowiazania set KodSkladnika=@0, TypPowiazania=@1, KodSkladnikaPowiazanego=@2, Aktywne=@3, Oper=@4, DataCzas=GetDate() where KodSkladnika=@5 and TypPowiazania=@6",
                   kodSkladnika == null ? (object)System.DBNull.Value : (object)kodSkladnika,
                 System.Data.DbType.AnsiString,kodSkladnika == null ? 1 :  kodSkladnika.Length,

                  typPowiazania == null ? (object)System.DBNull.Value : (object)typPowiazania,
                 System.Data.DbType.AnsiString,typPowiazania == null ? 1 :  typPowiazania.Length,

                  kodSkladnikaPowiazanego == null ? (object)System.DBNull.Value : (object)kodSkladnikaPowiazanego,
                 System.Data.DbType.AnsiString,kodSkladnikaPowiazanego == null ? 1 :  kodSkladnikaPowiazanego.Length,

                 aktywne == null ? (object)System.DBNull.Value : (object)aktywne,
                 System.Data.DbType.Boolean, aktywne == null ? 1:1,

                 upr.Login, System.Data.DbType.AnsiString, upr.Login.Length,

                   kodSkladnika == null ? (object)System.DBNull.Value : (object)kodSkladnika,
                 System.Data.DbType.AnsiString,kodSkladnika == null ? 1 :  kodSkladnika.Length,

                  typPowiazania == null ? (object)System.DBNull.Value : (object)typPowiazania,
                 System.Data.DbType.AnsiString,typPowiazania == null ? 1 :  typPowiazania.Length
);
            return true;
        }

        #region Interfejs IKlasa Dziedzinowa
        /// <summary>
        /// klucz is expected in the I_DajKlucz format. With too few parts, the indexing throws
        /// IndexOutOfRangeException, which is caught here, so the result is null, the same as for a
        /// missing row.
        /// </summary>
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            try
            {
            string[] klu = klucz.Split('\n');
            return DajObiekt(klu[0], klu[1], klu[2]);
            }
            catch { return null; }
        }

        /// <summary>
        /// Returns whether the row exists; a malformed key gives false.
        /// </summary>
        public bool I_SprawdzPoprawnosc(string klucz)
        {
            try
            {
            string[] klu = klucz.Split('\n');
            return CzyIstnieje(klu[0], klu[1], klu[2]);
            }
            catch { return false; }
        }

        /// <summary>
        /// Describes the row by its code and linked code, e.g. "A - B". A missing row makes xwd
        /// null, the dereference throws, and the catch returns an empty string.
        /// </summary>
        public string I_PobierzOpis(string klucz)
        {
            try
            {
                string[] klu = klucz.Split('\n');
                XSlSkPlPowiazania xwd = DajObiekt(klu[0], klu[1], klu[2]);
                return xwd.kodSkladnika + " - " + xwd.kodSkladnikaPowiazanego;
            }
            catch { return ""; }
        }
        /// <summary>
        /// Joins the three key parts with '\n', the separator the other interface methods split on,
        /// so "A\nT\nB" leads back to this row. string.Format turns a null part into an empty
        /// string.
        /// </summary>
        public string I_DajKlucz()
        {
            return string.Format("{0}\n{1}\n{2}", this.kodSkladnika,  this.typPowiazania,  this.kodSkladnikaPowiazanego);
        }
        #endregion //IKlasaDziedzinowa
    }
}
