/*
 * Maps the PPPodmioty table to objects and DataSets, reading rows into entities and writing
 * entities back through the shared static database accessor. SetBaza and SetUprawnienia must run
 * before any other member, because every query goes through baza and every insert or update reads
 * upr.Login. Each SQL parameter is passed as a flat triple of value, DbType and size. A null value
 * becomes DBNull with size 1, an int has size 4, and a string has its own length. Read methods
 * turn DataRow values into PPPodmioty through DataRow2PPPodmioty, and Usun wraps an update and a
 * delete in one transaction.
 */
namespace Infra.PakietPrzewozowy
{
    using System;
    using System.Data;
    using Infra.Bazy;
    using Infra.Bezpieczenstwo;
    using Infra.Formy;
    using Infra.Standardy;

    /// <summary>
    /// Klasa encji - tabela PPPodmioty.
    /// </summary>
    [InitDb]
    [InitUpr]
    public class PPPodmioty : IKlasaDziedzinowa
    {
        /// <summary>
        /// Stays null on an object built with the empty constructor until Dopisz fills it with the
        /// identity value returned by the insert.
        /// </summary>
        public int? idPodmiotu;
        public string idSisc;
        public string nazwaPodmiotu;
        public string rdIdPodatkowej;
        public string nrIdPodatkowej;
        public string sySlow;
        public string syKth;
        public string oper;
        public DateTime? dataCzas;

        /// <summary>
        /// Shared by all instances and all static methods, so the last SetBaza call decides which
        /// database every later call uses.
        /// </summary>
        private static DostepBd baza;
        private static Uprawnienia upr;
        /// <summary>
        /// Metoda ustawia odpowiednie wartości
        /// </summary> 
        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }
        /// <summary>
        /// Metoda ustawia odpowiednie wartości
        /// </summary> 
        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }
        /// <summary>
        /// Konstruktor klasy - tabela PPPodmioty.
        /// </summary>
                 
        public PPPodmioty(int? idPodmiotu, string idSisc, string nazwaPodmiotu, string rdIdPodatkowej, string nrIdPodatkowej, string sySlow, string syKth, string oper, DateTime? dataCzas)
        {
            this.idPodmiotu = idPodmiotu;
            this.idSisc = idSisc;
            this.nazwaPodmiotu = nazwaPodmiotu;
            this.rdIdPodatkowej = rdIdPodatkowej;
            this.nrIdPodatkowej = nrIdPodatkowej;
            this.sySlow = sySlow;
            this.syKth = syKth;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }
        /// <summary>
        /// Puste konstruktor klasy - tabela PPPodmioty.
        /// </summary>
        public PPPodmioty()
        {
        }
        /// <summary>
        /// Pobiera wszystkie rekordy z encji..
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            // Fills, or adds to, the "PPPodmioty" table in the caller's DataSet and returns that
            // same DataSet rather than a new one.
            baza.PolDajDS_DA("select idPodmiotu, idSisc, nazwaPodmiotu, rdIdPodatkowej, nrIdPodatkowej, sySlow, syKth, oper, dataCzas "
                            + "from PPPodmioty", "PPPodmioty", ds);
            // Setting IdPodmiotu as the primary key lets callers look rows up with Rows.Find; a
            // duplicate id in the result would make this assignment throw.
            ds.Tables["PPPodmioty"].PrimaryKey = new DataColumn[] { ds.Tables["PPPodmioty"].Columns["IdPodmiotu"] };
            return ds;

        }
        /// <summary>
        /// Pobiera dane rekordu z encji wskazanego przez klucz
        /// </summary>
        public static PPPodmioty DajObiekt(int? idPodmiotu)
        {
            // A null key is sent as DBNull, and the "=" comparison with NULL matches no row, so
            // the method then returns null.
            DataTable dt = baza.PolDajDT_DA("select idPodmiotu, idSisc, nazwaPodmiotu, rdIdPodatkowej, nrIdPodatkowej, sySlow, syKth, oper, dataCzas "
                            + "from PPPodmioty where IdPodmiotu=@0",
                            new object[] { 
                        idPodmiotu == null ? DBNull.Value : (object)idPodmiotu,
                        DbType.Int32, 
                        idPodmiotu == null ? 1 : 4 
                        });
            PPPodmioty ppPodmioty = null;
            // Only the first row is mapped; an id that is not found gives null, not an empty
            // object.
            if (dt.Rows.Count > 0) ppPodmioty = DataRow2PPPodmioty(dt.Rows[0]);
            return ppPodmioty;
        }
        /// <summary>
        /// Sprawdza czy encja o wskazanych wartościach (dla klucza głównego) istnieje w bazie.
        /// </summary>
        public static bool CzyIstnieje(int? idPodmiotu)
        {
            // Returns true when at least one row has the key; a null key gives false for the same
            // reason as in DajObiekt.
            return baza.PolDajInt("select count(*) from PPPodmioty where IdPodmiotu=@0",
                            new object[] { 
                        idPodmiotu == null ? DBNull.Value : (object)idPodmiotu,
                        DbType.Int32, 
                        idPodmiotu == null ? 1 : 4 
                        }) > 0;
        }
        /// <summary>
        /// Zapisuje w bazie wszystkie pola z encji.
        /// </summary>
        public bool Dopisz() 
        {
            // x is the same object as this, so the identity assigned below lands on this instance.
            PPPodmioty x = this;
            // DataCzas comes from the server clock through GetDate() and Oper from the logged-in
            // user, so the oper and dataCzas fields are neither sent nor refreshed on this object;
            // the trailing SELECT returns the new identity to PolDajInt.
            x.idPodmiotu = baza.PolDajInt(@"insert into PPPodmioty(IdSisc, NazwaPodmiotu, RdIdPodatkowej, NrIdPodatkowej, SySlow, SyKth, Oper, DataCzas) 
                            values (@0, @1, @2, @3, @4, @5, @6, GetDate()); SELECT @@IDENTITY", new object[] {
                        idSisc == null ? DBNull.Value : (object)idSisc,
                        DbType.AnsiString,
                        idSisc == null ? 1 : idSisc.Length,
                        nazwaPodmiotu == null ? DBNull.Value : (object)nazwaPodmiotu,
                        DbType.AnsiString,
                        nazwaPodmiotu == null ? 1 : nazwaPodmiotu.Length,
                        rdIdPodatkowej == null ? DBNull.Value : (object)rdIdPodatkowej,
                        DbType.AnsiString,
                        rdIdPodatkowej == null ? 1 : rdIdPodatkowej.Length,
                        nrIdPodatkowej == null ? DBNull.Value : (object)nrIdPodatkowej,
                        DbType.AnsiString,
                        nrIdPodatkowej == null ? 1 : nrIdPodatkowej.Length,
                        sySlow == null ? DBNull.Value : (object)sySlow,
                        DbType.AnsiString,
                        sySlow == null ? 1 : sySlow.Length,
                        syKth == null ? DBNull.Value : (object)syKth,
                        DbType.AnsiString,
                        syKth == null ? 1 : syKth.Length,
                        upr.Login,
                        DbType.AnsiString,
                        upr.Login.Length
                        });
            // Returns true whenever execution reaches this line, so a failure can only reach the
            // caller as an exception from baza.
            return true;
        }
        /// <summary>
        /// Modyfikuje w bazie danych wszystkie pola wskazanego rekordu.
        /// </summary> 
        public bool Modyfikuj() 
        {
            // Writes every column except the key and overwrites Oper and DataCzas the same way
            // Dopisz does; @7 selects the row, so a null idPodmiotu updates nothing.
            baza.PolBezW(@"update PPPodmioty set IdSisc=@0, NazwaPodmiotu=@1, RdIdPodatkowej=@2, NrIdPodatkowej=@3, SySlow=@4, SyKth=@5, Oper=@6, DataCzas=GetDate() 
                            where IdPodmiotu=@7 ",
                          new object[] { 
                        idSisc == null ? DBNull.Value : (object)idSisc,
                        DbType.AnsiString,
                        idSisc == null ? 1 : idSisc.Length,
                        nazwaPodmiotu == null ? DBNull.Value : (object)nazwaPodmiotu,
                        DbType.AnsiString,
                        nazwaPodmiotu == null ? 1 : nazwaPodmiotu.Length,
                        rdIdPodatkowej == null ? DBNull.Value : (object)rdIdPodatkowej,
                        DbType.AnsiString,
                        rdIdPodatkowej == null ? 1 : rdIdPodatkowej.Length,
                        nrIdPodatkowej == null ? DBNull.Value : (object)nrIdPodatkowej,
                        DbType.AnsiString,
                        nrIdPodatkowej == null ? 1 : nrIdPodatkowej.Length,
                        sySlow == null ? DBNull.Value : (object)sySlow,
                        DbType.AnsiString,
                        sySlow == null ? 1 : sySlow.Length,
                        syKth == null ? DBNull.Value : (object)syKth,
                        DbType.AnsiString,
                        syKth == null ? 1 : syKth.Length,
                        upr.Login,
                        DbType.AnsiString,
                        upr.Login.Length,
                        idPodmiotu == null ? DBNull.Value : (object)idPodmiotu,
                        DbType.Int32, 
                        idPodmiotu == null ? 1 : 4 
                          });
            // The result does not depend on how many rows were changed, so an id that is not found
            // still returns true.
            return true;
        }

        /// <summary>
        /// Usuwa wybrany rekord z bazy danych.
        /// </summary>
        public bool Usun() 
        {
         baza.OtworzPolaczenie();
            // nowaTransXYZ records the value OtworzTransakcje returned; commit, rollback and
            // closing below run only when it is true, and otherwise they are left to whoever
            // opened the surrounding transaction.
            bool nowaTransXYZ = baza.OtworzTransakcje();
            // These two assignments change only the object; Modyfikuj sends upr.Login and
            // GetDate() itself.
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {    
                // The update runs before the delete in the same transaction, so the row carries
                // the deleting user and time just before it is removed; if either statement fails,
                // both are rolled back together.
                Modyfikuj();
                baza.PolBezW("delete from PPPodmioty where IdPodmiotu=@0 ", 
                             new object[] { 
                        idPodmiotu == null ? DBNull.Value : (object)idPodmiotu,
                        DbType.Int32, 
                        idPodmiotu == null ? 1 : 4 
                             });

                if (nowaTransXYZ)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception e)
            {
                // When the rollback and close run, the exception is thrown again so the caller
                // still sees the failure.
                if (nowaTransXYZ)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw e;
            }
            return true;
        }

        /// <summary>
        /// Statyczna metoda tworząca rekord klasy na bazie wierszu datarow.
        /// </summary>
        public static PPPodmioty DataRow2PPPodmioty(DataRow dr)
        {
            try
            {
                // Each column is read in its own try block. A missing or unparsable column leaves
                // only that field null, and the rest of the row is still mapped.
                PPPodmioty x = new PPPodmioty();
                try 
                {
                    // The value is parsed from its text form, so an int column holding 42 goes
                    // through "42" back to 42.
                    x.idPodmiotu = dr.IsNull("IdPodmiotu") ? (int?)null : Int32.Parse(dr["IdPodmiotu"].ToString());
                }
                catch { }
                try
                {
                    x.idSisc = dr.IsNull("IdSisc") ? null : dr["IdSisc"].ToString();
                }
                catch { }
                try
                {
                    x.nazwaPodmiotu = dr.IsNull("NazwaPodmiotu") ? null : dr["NazwaPodmiotu"].ToString();
                }
                catch { }
                try
                {
                    x.rdIdPodatkowej = dr.IsNull("RdIdPodatkowej") ? null : dr["RdIdPodatkowej"].ToString();
                }
                catch { }
                try
                {
                    x.nrIdPodatkowej = dr.IsNull("NrIdPodatkowej") ? null : dr["NrIdPodatkowej"].ToString();
                }
                catch { }
                try
                {
                    x.sySlow = dr.IsNull("SySlow") ? null : dr["SySlow"].ToString();
                }
                catch { }
                try
                {
                    x.syKth = dr.IsNull("SyKth") ? null : dr["SyKth"].ToString();
                }
                catch { }
                try
                {
                    x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString();
                }
                catch { }
                try
                {
                    // DateTime.Parse reads the text written by ToString using the current culture,
                    // so both must use the same culture for the round trip to succeed.
                    x.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString());
                }
                catch { }
                return x;
            }
            catch 
            {
                // This is reached only if something outside the per-field blocks fails, and the
                // caller then gets null instead of a partial object.
                return null;
            }
        }

        /// <summary>
        /// Wyszukuje rekord z wykorzystaniem wszystkich kluczy w danym datatable
        ///  Zwraca pozycję znalezionego rekordu lub wartość mniejszą od 0 gdy rekord nie został znaleziony
        /// </summary>
        public static int SzukajPozWDT(PPPodmioty x, DataTable dt)
        {
            // A null object gives -1 at once without touching the table.
            if (x != null)
            {
                // The search is linear and compares text, so id 7 is found at index 1 in rows
                // "3","7"; a null idPodmiotu becomes "" and matches the first row whose IdPodmiotu
                // is DBNull.
                int i = 0;
                while (i < dt.Rows.Count && dt.Rows[i]["IdPodmiotu"].ToString() != x.idPodmiotu.ToString()) i++;

                // Reaching Rows.Count means no row matched, and the loop stops at the first match,
                // so with duplicates the lowest index is returned.
                if (i != dt.Rows.Count) return i;
                else return -1;
            }
            else return -1;
        }

        /// <summary>
        /// Wyszukuje rekord po wskazanej kolumnie i jej wartości w datatable
        ///  Zwraca obiekt z wskazaną wartością lub null gdy nie znaleziono wiersza
        /// </summary>
        public static PPPodmioty SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                // Cells are compared as text, so a DBNull cell matches an empty wartKolumny; a
                // null wartKolumny never matches.
                int i = 0;
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) i++;

                // Only the first matching row is mapped, through the same converter used by
                // DajObiekt.
                if (i != dt.Rows.Count) return DataRow2PPPodmioty(dt.Rows[i]);
                else return null;
            }
            catch
            {
                // An unknown column name or a null table ends up here, so null covers both "not
                // found" and "bad arguments".
                return null;
            }
        }

        #region Implementacja IKlasaDziedzinowa
        /// <summary>
        /// The interface members return fixed values (null, false, or an empty string) whatever key
        /// they are given.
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

        #endregion

        #region Autorskie
        public static int DajOstatniIdPodmiotu()
        {
            // COALESCE turns the NULL that MAX gives on an empty table into 0, so callers always
            // get a number.
            string sqlString = "SELECT\tCOALESCE(MAX(IdPodmiotu), 0)\r\nFROM\tPPPodmioty";

            return baza.PolDajInt(sqlString);
        }

        public static void UsunPodmiot(int idPodmiotu)
        {
            string sqlString = "DELETE FROM PPPodmioty\r\nWHERE   IdPodmiotu = @0";

            // Unlike Usun, this deletes with no transaction and no earlier update of Oper and
            // DataCzas.
            baza.PolBezW(sqlString, new object[] { idPodmiotu, DbType.Int32, 4 });
        }

        public static void DajPodmiotyTransportu(int idTranspotu, DataSet ds)
        {
            // UNPIVOT turns the IdNadawcy, IdOdbiorcy and IdPrzewoznik columns of each transport
            // into separate rows, and SQL Server's UNPIVOT drops NULL values. DISTINCT then
            // collapses repeats: transport 5 with columns 10, 11 and 10 yields entities 10 and 11
            // only.
            string sqlString = 
@"with CTE_PODMIOTY_TRANS AS
(
	SELECT	IdTransportu, RdPodmiotu, IdPodmiotu
	FROM	(
				SELECT	IdTransportu, IdNadawcy, IdOdbiorcy, IdPrzewoznik
				FROM	PPTransporty
			) p
	UNPIVOT (IdPodmiotu FOR RdPodmiotu IN (IdNadawcy, IdOdbiorcy, IdPrzewoznik))
	AS	TransportPodmioty
)
SELECT	DISTINCT PPPodmioty.idPodmiotu, PPPodmioty.idSisc, PPPodmioty.nazwaPodmiotu, PPPodmioty.rdIdPodatkowej, PPPodmioty.nrIdPodatkowej, PPPodmioty.sySlow, PPPodmioty.syKth, PPPodmioty.oper, PPPodmioty.dataCzas 
FROM	PPPodmioty
INNER JOIN CTE_PODMIOTY_TRANS ON
	PPPodmioty.IdPodmiotu = CTE_PODMIOTY_TRANS.IdPodmiotu
where IdTransportu = @0";

            // The rows are loaded into the caller's "PPPodmioty" table, and unlike DajWszystko no
            // primary key is set on it here.
            baza.PolDajDS_DA(sqlString, "PPPodmioty", ds, new object[] { idTranspotu, DbType.Int32, 4 });
        }
        #endregion
    }
}
