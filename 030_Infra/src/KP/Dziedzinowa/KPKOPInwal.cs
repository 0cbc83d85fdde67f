using System;
using System.Data;
using System.Data.SqlTypes;
using System.Data.SqlClient;

using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP;
using Infra.Standardy;
using Infra.GarmeTor.XKP.XKOPEWOS;

namespace Infra.KP.Dziedzinowa
{
    /// <summary>
    /// All data access goes through the static baza and upr, so SetBaza and SetUprawnienia must be
    /// called before any method here, including the instance ones; until then every call fails on a
    /// null reference. The settings are shared by every instance and every caller.
    /// </summary>
    [Infra.Formy.InitDb]
    [Infra.Formy.InitUpr]
    public class KPKOPInwal : IKlasaDziedzinowa
    {
        #region Zmienne i w³asnoœci
#pragma warning disable 1591
        public int? nrEwid = null;
        public DateTime? dataPrzyznania = null;
        public string stopNiepelnospr = null;
        public DateTime? dataWaznosci = null;
        public string nrOrzeczenia = null;
        public string kodSchorzenia = null;
        public bool? czyPsychiczne = null;
        public string oper = null;
        public DateTime? dataCzas = null;
#pragma warning restore 1591
        #endregion Zmienne i w³asnoœci

        #region Zmienne statyczne
        static DostepBd baza = null;
        static Uprawnienia upr = null;
        #endregion Zmienne statyczne

        #region Metody statyczne
        /// <summary>
        /// Metoda ustawi rodzaj po³¹czenia z baz¹ danych na potrzeby klasy KPKOPInwal. Musisz jeg dokonaæ przed u¿yciem metod statycznych.
        /// </summary>
        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }
        /// <summary>
        /// Metoda ustawi rodzaj uprawnieñ dla klasy KPKOPInwal. Musisz jeg dokonaæ przed u¿yciem metod statycznych.
        /// </summary>
        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }
        #endregion Metody statyczne

        #region Konstruktor
        /// <summary>
        /// Przeci¹¿ony konstruktor, który inicjalizuje wszystkie w³asnoœci.
        /// </summary>
        public KPKOPInwal(int? nrEwid, DateTime? dataPrzyznania, string stopNiepelnospr, DateTime? dataWaznosci, string nrOrzeczenia, string kodSchorzenia, bool? czyPsychiczne, string oper, DateTime? dataCzas)
        {
            this.nrEwid = nrEwid;
            this.dataPrzyznania = dataPrzyznania;
            this.stopNiepelnospr = stopNiepelnospr;
            this.dataWaznosci = dataWaznosci;
            this.nrOrzeczenia = nrOrzeczenia;
            this.kodSchorzenia = kodSchorzenia;
            this.czyPsychiczne = czyPsychiczne;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>
        /// Konstruktor domyœlny.
        /// </summary>
        public KPKOPInwal()
        {
        }
        #endregion Konstruktor

        #region Metody statyczne

        /// <summary>
        /// Metoda œci¹ga tabelê KPKOPInwal do obiektu System.Data.DataSet.
        /// </summary>
        /// <returns>Dane w obiekcie System.Data.DataSet</returns>
        public static System.Data.DataSet DajWszystko(System.Data.DataSet ds)
        {
            baza.PolDajDS_DA(@"select nrEwid, dataPrzyznania, stopNiepelnospr, dataWaznosci, nrOrzeczenia, kodSchorzenia, czyPsychiczne, oper, dataCzas from KPKOPInwal", "KPKOPInwal", ds);
            // The SELECT returns nrEwid and dataPrzyznania in lower case. DataTable column lookup
            // ignores case when the name is unambiguous, so these key columns still resolve.
            ds.Tables["KPKOPInwal"].PrimaryKey = new System.Data.DataColumn[] { ds.Tables["KPKOPInwal"].Columns["NrEwid"], ds.Tables["KPKOPInwal"].Columns["DataPrzyznania"] };
            return ds;
        }

        /// <summary>
        /// Metoda pobiera wskazany rekord i zwraca go w obiekcie KPKOPInwal.
        /// </summary>
        /// <param name="nrEwid">Pole tabeli KPKOPInwal o nazwie nrEwid</param>
        /// <param name="dataPrzyznania">Pole tabeli KPKOPInwal o nazwie dataPrzyznania</param>
        /// <returns>Dane w obiekcie KPKOPInwal</returns>
        public static KPKOPInwal DajObiekt(int? nrEwid, DateTime? dataPrzyznania)
        {
            System.Data.DataTable dt = baza.PolDajDT_DA("select nrEwid, dataPrzyznania, stopNiepelnospr, dataWaznosci, nrOrzeczenia, kodSchorzenia, czyPsychiczne, oper, dataCzas from KPKOPInwal where NrEwid=@0 AND DataPrzyznania=@1", nrEwid ?? (object)DBNull.Value, System.Data.DbType.Int32, nrEwid.HasValue ? 4 : 1, dataPrzyznania ?? (object)DBNull.Value, System.Data.DbType.DateTime, dataPrzyznania.HasValue ? 4 : 1);

            // DajObiekt returns null when no row has this key. Because the key is unique, at most
            // the first row is used.
            KPKOPInwal obj = null;

            // Przeniesienie danych ze wskazanego wiersza tabeli KPKOPInwal do obiektu KPKOPInwal
            if (dt.Rows.Count > 0)
            {
                obj = DataRow2KPKOPInwal(dt.Rows[0]);
            }

            return obj;
        }

        /// <summary>
        /// Metoda sprawdza istnienie rekordu.
        /// </summary>
        /// <param name="nrEwid">Pole tabeli KPKOPInwal o nazwie nrEwid</param>
        /// <param name="dataPrzyznania">Pole tabeli KPKOPInwal o nazwie dataPrzyznania</param>
        /// <returns>Flaga czy istnieje poszukiwany rekord</returns>
        public static bool CzyIstnieje(int? nrEwid, DateTime? dataPrzyznania)
        {
            // When either key is null, it is sent as DBNull, and "= NULL" never matches in SQL, so
            // the result is false.
            return (baza.PolDajInt("select count(*) from KPKOPInwal where NrEwid=@0 AND DataPrzyznania=@1", nrEwid ?? (object)DBNull.Value, System.Data.DbType.Int32, nrEwid.HasValue ? 4 : 1, dataPrzyznania ?? (object)DBNull.Value, System.Data.DbType.DateTime, dataPrzyznania.HasValue ? 4 : 1) > 0);
        }

        #endregion Metody statyczne

        #region Wykonywanie zadañ na zmiennych klasowych

        /// <summary>
        /// Metoda zapisuje rekord znajduj¹cy siê w obiekcie KPKOPInwal w tabeli KPKOPInwal.
        /// </summary>
        public bool Dopisz()
        {
            // Each parameter is passed as value, DbType, size. A null value becomes DBNull with
            // size 1, and a string's size is its length. DataCzas always comes from the server's
            // GetDate and Oper from upr.Login, so the dataCzas and oper fields of the object are
            // not stored. The method returns true whenever PolBezW returns without throwing.
            baza.PolBezW(@"insert into KPKOPInwal(NrEwid, DataPrzyznania, StopNiepelnospr, DataWaznosci, NrOrzeczenia, KodSchorzenia, CzyPsychiczne, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, GetDate())",
            nrEwid ?? (object)DBNull.Value, System.Data.DbType.Int32, nrEwid.HasValue ? 4 : 1, dataPrzyznania ?? (object)DBNull.Value, System.Data.DbType.DateTime, dataPrzyznania.HasValue ? 4 : 1, stopNiepelnospr ?? (object)DBNull.Value, System.Data.DbType.AnsiString, stopNiepelnospr == null ? 1 : stopNiepelnospr.Length, dataWaznosci ?? (object)DBNull.Value, System.Data.DbType.DateTime, dataWaznosci.HasValue ? 4 : 1, nrOrzeczenia ?? (object)DBNull.Value, System.Data.DbType.AnsiString, nrOrzeczenia == null ? 1 : nrOrzeczenia.Length, kodSchorzenia ?? (object)DBNull.Value, System.Data.DbType.AnsiString, kodSchorzenia == null ? 1 : kodSchorzenia.Length, czyPsychiczne ?? (object)DBNull.Value, System.Data.DbType.Boolean, czyPsychiczne.HasValue ? 1 : 1, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length);

            return true;
        }

        /// <summary>
        /// Metoda aktualizuje rekord w tabeli KPKOPInwal znajduj¹cy siê w obiekcie KPKOPInwal. Algorytm znajduje wiersz na podstawie unikalnego klucza.
        /// </summary>
        public bool Modyfikuj()
        {
            // The WHERE clause uses the key taken from the current fields, so this overload cannot
            // move a record to a new NrEwid or DataPrzyznania. Changing dataPrzyznania in the
            // object makes it look for a row under the new key, which leaves the old row
            // untouched. Use Modyfikuj(DateTime) to change the grant date.
            baza.PolBezW(@"update KPKOPInwal set NrEwid=@0, DataPrzyznania=@1, StopNiepelnospr=@2, DataWaznosci=@3, NrOrzeczenia=@4, KodSchorzenia=@5, CzyPsychiczne=@6, Oper=@7, DataCzas=GetDate() where NrEwid=@8 and DataPrzyznania=@9",
            nrEwid ?? (object)DBNull.Value, System.Data.DbType.Int32, nrEwid.HasValue ? 4 : 1, dataPrzyznania ?? (object)DBNull.Value, System.Data.DbType.DateTime, dataPrzyznania.HasValue ? 4 : 1, stopNiepelnospr ?? (object)DBNull.Value, System.Data.DbType.AnsiString, stopNiepelnospr == null ? 1 : stopNiepelnospr.Length, dataWaznosci ?? (object)DBNull.Value, System.Data.DbType.DateTime, dataWaznosci.HasValue ? 4 : 1, nrOrzeczenia ?? (object)DBNull.Value, System.Data.DbType.AnsiString, nrOrzeczenia == null ? 1 : nrOrzeczenia.Length, kodSchorzenia ?? (object)DBNull.Value, System.Data.DbType.AnsiString, kodSchorzenia == null ? 1 : kodSchorzenia.Length, czyPsychiczne ?? (object)DBNull.Value, System.Data.DbType.Boolean, czyPsychiczne.HasValue ? 1 : 1, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length, nrEwid ?? (object)DBNull.Value, System.Data.DbType.Int32, nrEwid.HasValue ? 4 : 1, dataPrzyznania ?? (object)DBNull.Value, System.Data.DbType.DateTime, dataPrzyznania.HasValue ? 4 : 1);
            return true;
        }

        /// <summary>
        /// Metoda usuwa wiersz z tabeli KPKOPInwal znajduj¹cy siê w obiekcie KPKOPInwal. Algorytm znajduje wiersz na podstawie unikalnego klucza.
        /// </summary>
        public bool Usun()
        {
            baza.OtworzPolaczenie();
            // When tr is false, an outer transaction is already open and owns the commit or
            // rollback. This method then leaves both the transaction and the connection as they
            // are.
            bool tr = baza.OtworzTransakcje();

            // These two assignments feed the update below. Modyfikuj itself writes upr.Login and
            // the server's GetDate rather than these fields, so their main effect is on this
            // object's state after the delete.
            oper = upr.Login;
            dataCzas = DateTime.Now;

            try
            {
                // The update runs first, inside the same transaction as the delete, so the row
                // carries the current login in Oper and a fresh DataCzas just before it is
                // removed. If the delete fails, the rollback undoes the update too, but only when
                // this method opened the transaction.
                Modyfikuj();
                baza.PolBezW("delete from KPKOPInwal where NrEwid=@0 and DataPrzyznania=@1 ",
                nrEwid ?? (object)DBNull.Value, System.Data.DbType.Int32, nrEwid.HasValue ? 4 : 1, dataPrzyznania ?? (object)DBNull.Value, System.Data.DbType.DateTime, dataPrzyznania.HasValue ? 4 : 1);

                if (tr)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception ex)
            {
                if (tr)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw ex;
            }


            return true;
        }

        /// <summary>
        /// Metoda przepisuje wiersz w obiekcie System.Data.DataRow do obiektu KPKOPInwal.
        /// </summary>
        /// <param name="dr">Wiesz DataRow</param>
        /// <returns>Obiekt KPKOPInwal</returns>
        public static KPKOPInwal DataRow2KPKOPInwal(System.Data.DataRow dr)
        {
            try
            {
                KPKOPInwal kpkopinwal = new KPKOPInwal();
                // Each column is read in its own try, so one unreadable value leaves only that
                // field null and the rest still load. Values are parsed from their ToString form,
                // so dates and booleans rely on the current culture parsing what it formatted.
                try { kpkopinwal.nrEwid = (dr.IsNull("NrEwid")) ? (int?)null : int.Parse(dr["NrEwid"].ToString()); }
                catch { }

                try { kpkopinwal.dataPrzyznania = (dr.IsNull("DataPrzyznania")) ? (DateTime?)null : DateTime.Parse(dr["DataPrzyznania"].ToString()); }
                catch { }

                try { kpkopinwal.stopNiepelnospr = (dr.IsNull("StopNiepelnospr")) ? null : dr["StopNiepelnospr"].ToString(); }
                catch { }

                try { kpkopinwal.dataWaznosci = (dr.IsNull("DataWaznosci")) ? (DateTime?)null : DateTime.Parse(dr["DataWaznosci"].ToString()); }
                catch { }

                try { kpkopinwal.nrOrzeczenia = (dr.IsNull("NrOrzeczenia")) ? null : dr["NrOrzeczenia"].ToString(); }
                catch { }

                try { kpkopinwal.kodSchorzenia = (dr.IsNull("KodSchorzenia")) ? null : dr["KodSchorzenia"].ToString(); }
                catch { }

                try { kpkopinwal.czyPsychiczne = (dr.IsNull("CzyPsychiczne")) ? (bool?)null : bool.Parse(dr["CzyPsychiczne"].ToString()); }
                catch { }

                try { kpkopinwal.oper = (dr.IsNull("Oper")) ? null : dr["Oper"].ToString(); }
                catch { }

                try { kpkopinwal.dataCzas = (dr.IsNull("DataCzas")) ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString()); }
                catch { }

                return kpkopinwal;
            }
            catch
            {
                // This is reached only if creating the object itself fails. A row missing a column
                // does not land here; it just leaves that field null through the inner catch.
                return null;
            }
        }

        /// <summary>
        /// Metoda wyszukuje wiersz wskazany przez obiekt KPKOPInwal w tabeli KPKOPInwal (na podstawie wartoœci klucza unikalnego).
        /// </summary>
        /// <param name="x">Obiekt KPKOPInwal</param>
        /// <param name="dt">Tabela KPKOPInwal</param>
        /// <returns>-1 jeœli nie znajdzie, indeks wiersza jeœli znajdzie</returns>
        public static int SzukajPozWDT(KPKOPInwal x, System.Data.DataTable dt)
        {
            int i;
            if (x != null)
            {
                for (i = 0; i < dt.Rows.Count; i++)
                {
                    // Both sides are compared as strings in the current culture. A null nrEwid or
                    // dataPrzyznania turns into an empty string, which also matches a DBNull cell.
                    // Only the first match counts.
                    if (dt.Rows[i]["NrEwid"].ToString() == x.nrEwid.ToString() && dt.Rows[i]["DataPrzyznania"].ToString() == x.dataPrzyznania.ToString())
                        break;
                }

                // When the loop finds no match, it runs to the end and i equals Rows.Count, which
                // marks the not-found case.
                if (i != dt.Rows.Count)
                    return i;
                else
                    return -1;
            }
            else
                return -1;
        }

        /// <summary>
        /// Metoda wyszukuje wiersz i zwraca obiekt pierwszego wiersza, którego wartoœæ w danej kolumnie odpowiada wartoœci szukanej.
        /// </summary>
        /// <param name="nazwaKolumny">Nazwa kolumny</param>
        /// <param name="wartKolumny">Wartoœæ kolumny</param>
        /// <param name="dt">Tabela KPKOPInwal</param>
        /// <returns>Null lub obiekt klasy</returns>
        public static KPKOPInwal SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, System.Data.DataTable dt)
        {
            try
            {
                int i;
                for (i = 0; i < dt.Rows.Count; i++)
                {
                    // The cell's ToString is compared exactly, so the caller must give wartKolumny
                    // in the same format, for example a date as the current culture writes it. An
                    // unknown column name ends in the catch and returns null.
                    if (dt.Rows[i][nazwaKolumny].ToString() == wartKolumny)
                        break;
                }

                if (i == dt.Rows.Count)
                    return null;

                return DataRow2KPKOPInwal(dt.Rows[i]);
            }
            catch
            {
                return null;
            }
        }

        #endregion Wykonywanie zadañ na zmiennych klasowych

        #region IKlasaDziedzinowa Members

        /// <summary>
        /// Metoda nie ma zastosowania. Implementacja wymagana dla IKlasaDziedzinowa.
        /// </summary>
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            // These IKlasaDziedzinowa members return fixed values, so generic code that relies on
            // them gets null, false or an empty string for this class.
            return null;
        }
        /// <summary>
        /// Metoda nie ma zastosowania. Implementacja wymagana dla IKlasaDziedzinowa.
        /// </summary>
        public bool I_SprawdzPoprawnosc(string klucz)
        {
            return false;
        }
        /// <summary>
        /// Metoda nie ma zastosowania. Implementacja wymagana dla IKlasaDziedzinowa.
        /// </summary>
        public string I_PobierzOpis(string klucz)
        {
            return "";
        }
        /// <summary>
        /// Metoda nie ma zastosowania. Implementacja wymagana dla IKlasaDziedzinowa.
        /// </summary>
        public string I_DajKlucz()
        {
            return "";
        }

        #endregion

        #region XKPKOPInwal
        /// <summary>
        /// Dla podanego numeru ewidencjonowego pobiera inwalidztwo z tabeli KPKOPInwal (wraz z danymi ze s³ownika pozosta³ych pól klucza dla inwalidztwa) i zwraca je w XKOPEWOSDataSet.
        /// </summary>
        /// <returns>Dane w obiekcie System.Data.DataSet</returns>
        public static XKOPEWOSDataSet DajWszystkoXKOPEWOSDataSet(XKOPEWOSDataSet ds, int nrEwid)
        {
            // The LEFT joins keep every record even when its code has no entry in the dictionary;
            // the name and description columns are then null. SymbSlow limits each join to one
            // dictionary, since the same Kod can appear under different symbols.
            string sql =
@"SELECT Inwal.NrEwid, Inwal.DataPrzyznania, Inwal.StopNiepelnospr, Inwal.DataWaznosci, Inwal.NrOrzeczenia, Inwal.KodSchorzenia, Inwal.CzyPsychiczne, Inwal.Oper, Inwal.DataCzas, SlStopNiep.Nazwa KPSlRozneNazwaStopNiepelnospr, SlStopNiep.Opis KPSlRozneOpisStopNiepelnospr, SlKodSchorz.Nazwa KPSlRozneNazwaKodSchorzenia, SlKodSchorz.Opis KPSlRozneOpisKodSchorzenia
FROM KPKOPInwal Inwal
	LEFT OUTER JOIN KPSlRozne SlStopNiep 
		ON SlStopNiep.Kod = Inwal.StopNiepelnospr
		AND SlStopNiep.SymbSlow = @1
	LEFT OUTER JOIN KPSlRozne SlKodSchorz
		ON SlKodSchorz.Kod = Inwal.KodSchorzenia
		AND SlKodSchorz.SymbSlow = @2
WHERE Inwal.NrEwid = @0";
            string symbSlowStopNiep = XKPConst.KPSlRozneSymbSlowStopNiepelnospr;
            string symbSlowKodSchorz = XKPConst.KPSlRozneSymbSlowKodSchorzenia;

            baza.PolDajDS_DA(sql, ds.KPKOPInwal.TableName, ds
                , nrEwid, System.Data.DbType.Int32, 4
                , symbSlowStopNiep, System.Data.DbType.AnsiString, symbSlowStopNiep.Length
                , symbSlowKodSchorz, System.Data.DbType.AnsiString, symbSlowKodSchorz.Length
                );

            return ds;
        }


        /// <summary>
        /// Metoda zwraca tabelê z danymi dla KPINWAL
        /// </summary>
        public static System.Data.DataTable DajKPKINWAL(int nrewid)
        {
            // Rows are sorted by grant date, oldest first. The dictionary symbols are written into
            // the SQL here rather than taken from XKPConst as in the method above.
            return
                baza.PolDajDT_DA(
"SELECT t.DataPrzyznania, t.DataWaznosci, t.NrOrzeczenia, t.StopNiepelnospr, t1.Nazwa as StopNiepelnosprNazwa, t.KodSchorzenia, t2.Nazwa as KodSchorzeniaNazwa, t.CzyPsychiczne FROM KPKOPInwal as t LEFT OUTER JOIN KPSlRozne AS t1 ON t1.SymbSlow = '210' AND t.StopNiepelnospr = t1.Kod LEFT OUTER JOIN KPSlRozne AS t2 ON t2.SymbSlow = '20D' AND t.KodSchorzenia = t2.Kod WHERE (t.NrEwid = @0) ORDER BY DataPrzyznania"
                    , nrewid, System.Data.DbType.Int32, 4);
        }


        /// <summary>
        /// Metoda sprawdza czy istnieje przypisanie kodu schorzenia.
        /// </summary>
        /// <param name="kodSchorzenia">Kod schorzenia w sprawdzanym przypisaniu. Nie mo¿e byæ null.</param>
        /// <returns>Jeœli istnieje choæby jedno przypisanie kodu schorzenia to true, w przeciwnym wypadku false.</returns>
        public static bool CzyIstniejeKodSchorzenia(string kodSchorzenia)
        {
            string sql =
@"SELECT COUNT(*)
FROM KPKOPInwal
WHERE KodSchorzenia = @0";

            // kodSchorzenia must not be null, because its Length is read before the query runs.
            // The method answers whether any record, of any employee, uses the code, for example
            // before that code is removed from the dictionary.
            return baza.PolDajInt(sql, kodSchorzenia, System.Data.DbType.AnsiString, kodSchorzenia.Length) > 0;
        }


        /// <summary>
        /// Metoda sprawdza czy istnieje przypisanie stopnia niepe³noœprawnoœci.
        /// </summary>
        /// <param name="stopNiepelnospr">Kod stopnia w sprawdzanym przypisaniu. Nie mo¿e byæ null.</param>
        /// <returns>Jeœli istnieje choæby jedno przypisanie kodu stopnia to true, w przeciwnym wypadku false.</returns>
        public static bool CzyIstniejeStopNiepelnospr(string stopNiepelnospr)
        {
            string sql =
@"SELECT COUNT(*)
FROM KPKOPInwal
WHERE StopNiepelnospr = @0";

            // As above, a null stopNiepelnospr throws on Length. Any record of any employee
            // counts.
            return baza.PolDajInt(sql, stopNiepelnospr, System.Data.DbType.AnsiString, stopNiepelnospr.Length) > 0;
        }
        #endregion XKPKOPInwal

        #region Upowa¿nienia
        /// <summary>
        /// Metoda aktualizuje rekord w tabeli KPKOPInwal znajduj¹cy siê w obiekcie KPKOPInwal. Algorytm znajduje wiersz na podstawie unikalnego klucza. W przypadku modyfikacji daty
        /// przyznania w parametrze podajemy poprzedni¹ datê przyznania aby zidentyfikowaæ wskazany rekord.
        /// </summary>
        public bool Modyfikuj(DateTime poprzedniaDataPrzyzniania)
        {
            // Here @9 is the previous grant date, so the row is found under its old key while @1
            // writes the new one. If a row already has the new key, the outcome depends on the
            // table's constraints.
            baza.PolBezW(@"update KPKOPInwal set NrEwid=@0, DataPrzyznania=@1, StopNiepelnospr=@2, DataWaznosci=@3, NrOrzeczenia=@4, KodSchorzenia=@5, CzyPsychiczne=@6, Oper=@7, DataCzas=GetDate() where NrEwid=@8 and DataPrzyznania=@9",
            nrEwid ?? (object)DBNull.Value, System.Data.DbType.Int32, nrEwid.HasValue ? 4 : 1, dataPrzyznania ?? (object)DBNull.Value, System.Data.DbType.DateTime, dataPrzyznania.HasValue ? 4 : 1, stopNiepelnospr ?? (object)DBNull.Value, System.Data.DbType.AnsiString, stopNiepelnospr == null ? 1 : stopNiepelnospr.Length, dataWaznosci ?? (object)DBNull.Value, System.Data.DbType.DateTime, dataWaznosci.HasValue ? 4 : 1, nrOrzeczenia ?? (object)DBNull.Value, System.Data.DbType.AnsiString, nrOrzeczenia == null ? 1 : nrOrzeczenia.Length, kodSchorzenia ?? (object)DBNull.Value, System.Data.DbType.AnsiString, kodSchorzenia == null ? 1 : kodSchorzenia.Length, czyPsychiczne ?? (object)DBNull.Value, System.Data.DbType.Boolean, czyPsychiczne.HasValue ? 1 : 1, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length, nrEwid ?? (object)DBNull.Value, System.Data.DbType.Int32, nrEwid.HasValue ? 4 : 1, poprzedniaDataPrzyzniania, System.Data.DbType.DateTime, 4);
            return true;
        }
        #endregion Upowa¿nienia

        #region Lowery
        /// <summary>
        /// Metoda wyszukuje wszystkie inwalidztwa tabeli KPKOPInwal i zwraca je w wynikowy ds, pod warunkiem, ¿e w podanym okresie faktycznie obowi¹zywa³y.
        /// </summary>
        /// <param name="dataOd">Pocz¹tek okresu.</param>
        /// <param name="dataDo">Koniec okresu.</param>
        /// <param name="ds">DataSet w kt. zostan¹ zwrócone dane.</param>
        /// <returns>Dane w obiekcie System.Data.DataSet</returns>
        public static System.Data.DataSet DajWszystkoWazneWOkresie(DateTime dataOd, DateTime dataDo, System.Data.DataSet ds)
        {
            // A record is valid in the period when it was granted on or before its end and has
            // either no expiry date or one on or after its start. For example, with the period
            // running from day 10 to day 20, a record granted on day 15 that expires on day 12 is
            // still returned, because both conditions hold. A record granted on day 21 is not.
            // Open-ended records count as valid forever.
            string sql =
@"SELECT	* 
FROM	KPKOPInwal 
WHERE	(DataWaznosci IS NULL OR DataWaznosci >= @0)
	AND DataPrzyznania <= @1" ;

            // Only the date part of each bound is sent, so a dataDo with a time still includes
            // records granted later that same day.
            baza.PolDajDS_DA(sql, "KPKOPInwal", ds
                , dataOd.Date, System.Data.DbType.Date, 4
                , dataDo.Date, System.Data.DbType.Date, 4);

            return ds;
        }


        /// <summary>
        /// Metoda wyszukuje wszystkie inwalidztwa tabeli KPKOPInwal dla pracownika i zwraca je w wynikowy ds, pod warunkiem, ¿e w podanym okresie faktycznie obowi¹zywa³y.
        /// </summary>
        /// <param name="nrEwid">Nr ewid pracownika.</param>
        /// <param name="dataOd">Pocz¹tek okresu.</param>
        /// <param name="dataDo">Koniec okresu.</param>
        /// <param name="ds">DataSet w kt. zostan¹ zwrócone dane.</param>
        /// <returns>Dane w obiekcie System.Data.DataSet</returns>
        public static System.Data.DataSet DajWszystkoWazneWOkresieDlaPrac(int nrEwid, DateTime dataOd, DateTime dataDo, System.Data.DataSet ds)
        {
            string sql =
@"SELECT	* 
FROM	KPKOPInwal 
WHERE	(DataWaznosci IS NULL OR DataWaznosci >= @0)
	AND DataPrzyznania <= @1
    AND NrEwid = @2";

            // The rule is the same as in DajWszystkoWazneWOkresie, limited to one employee. The
            // rows land in the KPKOPInwal table of ds.
            baza.PolDajDS_DA(sql, "KPKOPInwal", ds
                , dataOd.Date, System.Data.DbType.Date, 4
                , dataDo.Date, System.Data.DbType.Date, 4
                , nrEwid, System.Data.DbType.Int32, 4);

            return ds;
        }
        #endregion Lowery
    }
}
