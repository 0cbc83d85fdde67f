/*
 * Maps rows of the KPSlRodzPrzy table to objects and back through a static DostepBd and
 * Uprawnienia, which SetBaza and SetUprawnienia must set before any query or write, since every
 * data method dereferences them. Static readers either fill a caller's DataSet or DataTable, or
 * turn a row into an object through DataRow2KPSlRodzPrzy. Instance writers send every field as a
 * (value, DbType, size) parameter triple, take Oper from the current login and DataCzas from the
 * server's GetDate(). Usun runs an update and then a delete, wrapped in its own transaction when
 * it opens one. The interface methods look entries up by kodPrzych through DajObiekt and
 * CzyIstnieje.
 */
using System;
using System.Linq;
using System.Data;
using Infra.Bazy;
using Infra.Standardy;
using Infra.Bezpieczenstwo;
using Infra;
using Infra.Formy;

namespace Infra.KP.Slowniki
{
    /// <summary>
    /// Obiekt domenowy dla tabeli 'KPSlRodzPrzy'
    /// </summary>
    [InitDb()]
    [InitUpr()]
    public class KPSlRodzPrzy: IKlasaDziedzinowa
    {
        /// <summary>
        /// Key column: DajObiekt, CzyIstnieje, Modyfikuj, Usun and SzukajPozWDT all select the row
        /// by this value.
        /// </summary>
        public String kodPrzych;
        public String nazwa;
        /// <summary>
        /// Stored as a one-character fixed-length value; DataRow2KPSlRodzPrzy keeps only the first
        /// character of the column text.
        /// </summary>
        public Char? rejestrLP;
        public Char? typKUP;
        public Char? typPodatku;
        public String sklProcKUP;
        public String sklProcPodatku;
        public String kodSklKUP;
        public String kodSklPodatku;
        /// <summary>
        /// Held as Int32 but written by Dopisz and Modyfikuj as a DbType.Int16 parameter of size 2.
        /// </summary>
        public Int32? nrTablicyKPPodR;
        /// <summary>
        /// Not sent as stored; writes put upr.Login into the Oper column instead.
        /// </summary>
        public String oper;
        /// <summary>
        /// Not sent on write; the DataCzas column is set by GetDate() on the server, so this field
        /// only reflects what was last read.
        /// </summary>
        public DateTime? dataCzas;

        #region metody domenowe - powtórne wykorzystanie

        /// <summary>
        /// Shared by all instances and static methods; null until SetBaza runs, and any data call
        /// before that throws NullReferenceException.
        /// </summary>
        private static DostepBd baza;
        /// <summary>
        /// Supplies the Login written to Oper by Dopisz, Modyfikuj and Usun; must be set through
        /// SetUprawnienia before those calls.
        /// </summary>
        private static Uprawnienia upr;

        /// <summary>
        /// Replaces the connection for every instance at once, since the field is static.
        /// </summary>
        public static void SetBaza(DostepBd baza1)
        {

            baza = baza1;
        }
        
        /// <summary>
        /// Replaces the permissions object for every instance at once; later writes stamp its
        /// Login.
        /// </summary>
        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }
        #endregion Set...

        #region konstruktory

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="kodPrzych">Typ:String Długość:10 WYMAGANY </param>
        /// <param name="nazwa">Typ:String Długość:50 WYMAGANY </param>
        /// <param name="rejestrLP">Typ:Char Długość:1 </param>
        /// <param name="typKUP">Typ:Char Długość:1 </param>
        /// <param name="typPodatku">Typ:Char Długość:1 </param>
        /// <param name="sklProcKUP">Typ:String Długość:4 </param>
        /// <param name="sklProcPodatku">Typ:String Długość:4 </param>
        /// <param name="kodSklKUP">Typ:String Długość:4 </param>
        /// <param name="kodSklPodatku">Typ:String Długość:4 </param>
        /// <param name="nrTablicyKPPodR">Typ:Int32 Długość:2 </param>
        /// <param name="oper">Typ:String </param>
        /// <param name="dataCzas">Typ:DateTime </param>
        public KPSlRodzPrzy(
            String kodPrzych,
            String nazwa,
            Char? rejestrLP,
            Char? typKUP,
            Char? typPodatku,
            String sklProcKUP,
            String sklProcPodatku,
            String kodSklKUP,
            String kodSklPodatku,
            Int32? nrTablicyKPPodR,
            String oper,
            DateTime? dataCzas)
        {
            // Values are copied as given; the lengths and required flags in the parameter docs are
            // not checked here.
            this.kodPrzych = kodPrzych;
            this.nazwa = nazwa;
            this.rejestrLP = rejestrLP;
            this.typKUP = typKUP;
            this.typPodatku = typPodatku;
            this.sklProcKUP = sklProcKUP;
            this.sklProcPodatku = sklProcPodatku;
            this.kodSklKUP = kodSklKUP;
            this.kodSklPodatku = kodSklPodatku;
            this.nrTablicyKPPodR = nrTablicyKPPodR;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }


        /// <summary>
        /// Konstruktor
        /// </summary>

        public KPSlRodzPrzy()
        {
        }

        #endregion konstruktory


        #region metody statyczne

        /// <summary>
        /// Pobiera wszystkie obiekty typu 'KPSlRodzPrzy'
        /// </summary>
        /// <param name="ds">puste dataset do którego załadowane będą dane</param>
        /// <returns>wypełnione dataset</returns>
        public static DataSet DajWszystko(DataSet ds)
        {

            // Loads the rows ordered by kodPrzych into a table named KPSlRodzPrzy inside the
            // passed DataSet, so the caller must pass a non-null DataSet.
            baza.PolDajDS_DA("select kodPrzych, nazwa, " +
                "rejestrLP, typKUP, typPodatku, sklProcKUP, sklProcPodatku, kodSklKUP, kodSklPodatku, nrTablicyKPPodR, " +
                "oper, dataCzas from KPSlRodzPrzy order by kodPrzych asc", "KPSlRodzPrzy", ds);
            // Setting the primary key lets callers use Rows.Find by key; the column is looked up
            // as KodPrzych, which DataColumnCollection resolves case-insensitively against the
            // selected kodPrzych.
            ds.Tables["KPSlRodzPrzy"].PrimaryKey = new DataColumn[] { ds.Tables["KPSlRodzPrzy"].Columns["KodPrzych"] };
            return ds;
        }

        /// <summary>
        /// Pobiera obiekt 'KPSlRodzPrzy'
        /// </summary>
        /// <param name="kodPrzych"></param>
        /// <returns>zwraca null jeżeli obiekt nie istnieje</returns>
        public static KPSlRodzPrzy DajObiekt(String kodPrzych)
        {
            // A null key goes as DBNull with size 1, otherwise the size is the key length, e.g.
            // "A10" gives size 3.
            DataTable dt = baza.PolDajDT_DA("select kodPrzych, nazwa, " +
                "rejestrLP, typKUP, typPodatku, sklProcKUP, sklProcPodatku, kodSklKUP, kodSklPodatku, nrTablicyKPPodR, " +
                "oper, dataCzas from KPSlRodzPrzy where KodPrzych=@0", (Object)(
                    kodPrzych == null ? System.DBNull.Value : (Object)kodPrzych), System.Data.DbType.AnsiString,
                    kodPrzych == null ? 1: kodPrzych.Length);
            KPSlRodzPrzy wynik = null;
            // Only the first returned row is converted; an empty result leaves wynik null.
            if (dt.Rows.Count > 0)
            {
                wynik = DataRow2KPSlRodzPrzy(dt.Rows[0]);
            }
            return wynik;
        }

        /// <summary>
        /// Sprawdza czy obiekt 'KPSlRodzPrzy' istnieje
        /// </summary>
        /// <param name="kodPrzych"></param>
        /// <returns>zwraca false jeżeli obiektu nie ma</returns>
        public static Boolean CzyIstnieje(String kodPrzych)
        {
            // True when the count is above zero; the parameter is built the same way as in
            // DajObiekt.
            return baza.PolDajInt("select count(*) from KPSlRodzPrzy where KodPrzych=@0", (Object)(
                    kodPrzych == null ? System.DBNull.Value : (Object)kodPrzych), System.Data.DbType.AnsiString,
                    kodPrzych == null ? 1: kodPrzych.Length)>0;
        }

        #endregion Metody statycze do pobierania danych



        #region Modyfikacja danych

        /// <summary>
        /// Zapisuje w bazie danych nowego 'KPSlRodzPrzy'
        /// </summary>
        /// <returns>zwraca true jeżeli poprawnie zapisano</returns>
        public Boolean Dopisz()
        {

            // Eleven placeholders @0 to @10 match the triples below in order; @10 carries
            // upr.Login and DataCzas comes from GetDate(), so this.oper and this.dataCzas stay
            // unchanged on the object after the insert.
            baza.PolBezW("insert into KPSlRodzPrzy(" +
                "KodPrzych"
                + ", Nazwa"
                + ", RejestrLP"
                + ", TypKUP"
                + ", TypPodatku"
                + ", SklProcKUP"
                + ", SklProcPodatku"
                + ", KodSklKUP"
                + ", KodSklPodatku"
                + ", NrTablicyKPPodR"
                + ", Oper"
                + ", DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, GetDate())",
                kodPrzych == null ? (Object)System.DBNull.Value : (Object)kodPrzych, System.Data.DbType.AnsiString, kodPrzych == null ? 1: kodPrzych.Length,
                nazwa == null ? (Object)System.DBNull.Value : (Object)nazwa, System.Data.DbType.AnsiString, nazwa == null ? 1: nazwa.Length,
                !rejestrLP.HasValue  ? (Object)System.DBNull.Value : (Object)rejestrLP, System.Data.DbType.StringFixedLength, !rejestrLP.HasValue  ? 1: 1,
                !typKUP.HasValue  ? (Object)System.DBNull.Value : (Object)typKUP, System.Data.DbType.StringFixedLength, !typKUP.HasValue  ? 1: 1,
                !typPodatku.HasValue  ? (Object)System.DBNull.Value : (Object)typPodatku, System.Data.DbType.StringFixedLength, !typPodatku.HasValue  ? 1: 1,
                sklProcKUP == null ? (Object)System.DBNull.Value : (Object)sklProcKUP, System.Data.DbType.AnsiString, sklProcKUP == null ? 1: sklProcKUP.Length,
                sklProcPodatku == null ? (Object)System.DBNull.Value : (Object)sklProcPodatku, System.Data.DbType.AnsiString, sklProcPodatku == null ? 1: sklProcPodatku.Length,
                kodSklKUP == null ? (Object)System.DBNull.Value : (Object)kodSklKUP, System.Data.DbType.AnsiString, kodSklKUP == null ? 1: kodSklKUP.Length,
                kodSklPodatku == null ? (Object)System.DBNull.Value : (Object)kodSklPodatku, System.Data.DbType.AnsiString, kodSklPodatku == null ? 1: kodSklPodatku.Length,
                !nrTablicyKPPodR.HasValue  ? (Object)System.DBNull.Value : (Object)nrTablicyKPPodR, System.Data.DbType.Int16, !nrTablicyKPPodR.HasValue  ? 1: 2,
                upr.Login, System.Data.DbType.AnsiString, upr.Login.Length);


            // True is returned whenever PolBezW returns; this method has no other result path.
            return true;
        }

        /// <summary>
        /// Zapisuje w bazie danych zmodyfikowany 'KPSlRodzPrzy'
        /// </summary>
        /// <returns>zwraca true jeżeli poprawnie zapisano</returns>
        public Boolean Modyfikuj()
        {
            // The WHERE clause uses @11, the same kodPrzych value as @0, so a row cannot be given
            // a new key here; setting KodPrzych=@0 rewrites the existing value.
            baza.PolBezW("update KPSlRodzPrzy set "
                + "KodPrzych=@0"
                + ", Nazwa=@1"
                + ", RejestrLP=@2"
                + ", TypKUP=@3"
                + ", TypPodatku=@4"
                + ", SklProcKUP=@5"
                + ", SklProcPodatku=@6"
                + ", KodSklKUP=@7"
                + ", KodSklPodatku=@8"
                + ", NrTablicyKPPodR=@9"
                + ", Oper=@10"
                + ", DataCzas=GetDate()"
                + " where KodPrzych=@11"
                , kodPrzych == null ? (Object)System.DBNull.Value : (Object)kodPrzych, System.Data.DbType.AnsiString, kodPrzych == null ? 1: kodPrzych.Length,
                nazwa == null ? (Object)System.DBNull.Value : (Object)nazwa, System.Data.DbType.AnsiString, nazwa == null ? 1: nazwa.Length,
                !rejestrLP.HasValue  ? (Object)System.DBNull.Value : (Object)rejestrLP, System.Data.DbType.StringFixedLength, !rejestrLP.HasValue  ? 1: 1,
                !typKUP.HasValue  ? (Object)System.DBNull.Value : (Object)typKUP, System.Data.DbType.StringFixedLength, !typKUP.HasValue  ? 1: 1,
                !typPodatku.HasValue  ? (Object)System.DBNull.Value : (Object)typPodatku, System.Data.DbType.StringFixedLength, !typPodatku.HasValue  ? 1: 1,
                sklProcKUP == null ? (Object)System.DBNull.Value : (Object)sklProcKUP, System.Data.DbType.AnsiString, sklProcKUP == null ? 1: sklProcKUP.Length,
                sklProcPodatku == null ? (Object)System.DBNull.Value : (Object)sklProcPodatku, System.Data.DbType.AnsiString, sklProcPodatku == null ? 1: sklProcPodatku.Length,
                kodSklKUP == null ? (Object)System.DBNull.Value : (Object)kodSklKUP, System.Data.DbType.AnsiString, kodSklKUP == null ? 1: kodSklKUP.Length,
                kodSklPodatku == null ? (Object)System.DBNull.Value : (Object)kodSklPodatku, System.Data.DbType.AnsiString, kodSklPodatku == null ? 1: kodSklPodatku.Length,
                !nrTablicyKPPodR.HasValue  ? (Object)System.DBNull.Value : (Object)nrTablicyKPPodR, System.Data.DbType.Int16, !nrTablicyKPPodR.HasValue  ? 1: 2,
                upr.Login, System.Data.DbType.AnsiString, upr.Login.Length,
                kodPrzych == null ? (Object)System.DBNull.Value : (Object)kodPrzych, System.Data.DbType.AnsiString, kodPrzych == null ? 1: kodPrzych.Length);


            // True is returned even if no row had this key, because the affected row count is not
            // read.
            return true;

        }

        /// <summary>
        /// Usuwa w bazie danych zmodyfikowany 'KPSlRodzPrzy'
        /// </summary>
        /// <returns>zwraca true jeżeli poprawnie usunięto</returns>
        public Boolean Usun()
        {
            // Opens the connection before the transaction so that the update and the delete share
            // it.
            baza.OtworzPolaczenie();
            // czyTrans tells whether this call started the transaction; only then does Usun commit
            // or roll back and close the connection, otherwise both are left untouched.
            Boolean czyTrans = baza.OtworzTransakcje();                 //wbudowana obsługa transakcji
            // These two assignments change the object only; Modyfikuj still sends upr.Login and
            // the server time.
            this.oper = upr.Login;
            this.dataCzas = System.DateTime.Now;
            try
            {
                // The update must come first: once the delete has run there is no row left for it
                // to change.
                Modyfikuj();                            //zapisuje informacje o usuwajacym w polu Oper i DataCzas
                baza.PolBezW("delete from KPSlRodzPrzy where KodPrzych=@0 ", kodPrzych == null ? (Object)System.DBNull.Value : (Object)kodPrzych, 
                    System.Data.DbType.AnsiString, kodPrzych == null ? 1: kodPrzych.Length);

                // Commit and close happen only for a transaction opened here.
                if (czyTrans)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception e)
            {
                // On any failure the update and delete are rolled back together when this call
                // owns the transaction.
                if (czyTrans)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                // Rethrows the same exception object; with throw e its stack trace restarts at
                // this line.
                throw e;
            }

            return true;
        }


        #endregion Modyfikacja danych 


        #region Konwersje

        /// <summary>
        /// Builds an object from a row with each field read in its own try, so a missing column or
        /// an unparsable value leaves just that field null. For example, a row from
        /// DajWszystkoDoRob holding only KodPrzych and Nazwa gives an object with those two set and
        /// the rest null.
        /// </summary>
        public static KPSlRodzPrzy DataRow2KPSlRodzPrzy(DataRow dr)
        {
            try
            {
                KPSlRodzPrzy wynik = new KPSlRodzPrzy();
                try { wynik.kodPrzych = (dr.IsNull("KodPrzych")) ? null: (dr["KodPrzych"].ToString()); }  catch{}
                try { wynik.nazwa = (dr.IsNull("Nazwa")) ? null: (dr["Nazwa"].ToString()); }  catch{}
                // Takes the first character of the text; an empty string throws
                // IndexOutOfRangeException, which the catch turns into a null field.
                try { wynik.rejestrLP = (dr.IsNull("RejestrLP")) ? null: new Char?(dr["RejestrLP"].ToString()[0]); }  catch{}
                try { wynik.typKUP = (dr.IsNull("TypKUP")) ? null: new Char?(dr["TypKUP"].ToString()[0]); }  catch{}
                try { wynik.typPodatku = (dr.IsNull("TypPodatku")) ? null: new Char?(dr["TypPodatku"].ToString()[0]); }  catch{}
                try { wynik.sklProcKUP = (dr.IsNull("SklProcKUP")) ? null: (dr["SklProcKUP"].ToString()); }  catch{}
                try { wynik.sklProcPodatku = (dr.IsNull("SklProcPodatku")) ? null: (dr["SklProcPodatku"].ToString()); }  catch{}
                try { wynik.kodSklKUP = (dr.IsNull("KodSklKUP")) ? null: (dr["KodSklKUP"].ToString()); }  catch{}
                try { wynik.kodSklPodatku = (dr.IsNull("KodSklPodatku")) ? null: (dr["KodSklPodatku"].ToString()); }  catch{}
                // Parses the text form of the value, so any numeric column type that prints as an
                // integer is accepted.
                try { wynik.nrTablicyKPPodR = (dr.IsNull("NrTablicyKPPodR")) ? null: new Int32?(Int32.Parse(dr["NrTablicyKPPodR"].ToString())); }  catch{}
                try { wynik.oper = (dr.IsNull("Oper")) ? null: (dr["Oper"].ToString()); }  catch{}
                // DateTime.Parse uses the current culture to read the text form of the value.
                try { wynik.dataCzas = (dr.IsNull("DataCzas")) ? null: new DateTime?(DateTime.Parse(dr["DataCzas"].ToString())); }  catch{}

                return wynik;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Szuka KPSlRodzPrzy w DataTable wg klucza i zwraca pozycję
        /// </summary>
        /// <param name="x">KPSlRodzPrzy do odnalezienia</param>
        /// <param name="dt">żródlo (DataTable)</param>
        /// <returns>pozycja KPSlRodzPrzy w DataTable <br/>Wartość -1 nie znaleziono KPSlRodzPrzy o podanym kluczu</returns>

        public static int SzukajPozWDT(KPSlRodzPrzy x, DataTable dt)
        {
            // Linear scan comparing the text of each row's KodPrzych with x.kodPrzych, which must
            // be non-null. With rows "A","B" and key "B", i stops at 1 and 1 is returned; with key
            // "C", i reaches 2, equal to Rows.Count, and -1 is returned.
            if (x != null)
            {
                int i = 0;
                while (i < dt.Rows.Count && dt.Rows[i]["KodPrzych"].ToString() != x.kodPrzych.ToString()) i++;
                if (i != dt.Rows.Count)
                {
                    return i;
                }
                return -1;
            }
            else return -1;
        }


        /// <summary>
        /// Szuka KPSlRodzPrzy w DataTable po wskazanej kolumnie i jej wartości
        /// </summary>
        /// <param name="nazwaKolumny">Nazwa wyszukiwanej kolumny</param>
        /// <param name="wartKolumny">Wartosc kolumny KPSlRodzPrzy</param>
        /// <param name="dt">żródlo (DataTable)</param>
        /// <returns>KPSlRodzPrzy lub null nie znaleziono KPSlRodzPrzy o podanych kryteriach</returns>
        public static KPSlRodzPrzy SzukajPozWDTPoKolumnie(String nazwaKolumny, String wartKolumny, DataTable dt)
        {
            // Any exception, such as an unknown column name, is turned into null, the same result
            // as no match. A DBNull cell prints as an empty string, so an empty wartKolumny
            // matches it.
            try
            {
                int i = 0;
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) i++;
                if (i == dt.Rows.Count)
                {
                    return null;
                }
                // Only the first matching row is converted.
                return DataRow2KPSlRodzPrzy(dt.Rows[i]);
            }
            catch
            {
                return null;
            }
        }

        public static Boolean CzyIstniejeKodSkladnika(String pKodSkladnika)
        {
            return baza.PolDajInt("select count(*) from KPSlRodzPrzy where SklProcKUP=@0 or SklProcPodatku=@0 or KodSklKUP=@0 or KodSklPodatku=@0",
                pKodSkladnika, System.Data.DbType.AnsiString, pKodSkladnika.Length) > 0;
        }

        /// <summary>
        /// Returns all table columns for rows whose RejestrLP equals the argument; null is sent as
        /// DBNull.
        /// </summary>
        public static DataTable DajObiektyDlaRejestru(String pRejestrLP)
        {
            return baza.PolDajDT_DA("select * from KPSlRodzPrzy where RejestrLP=@0",
                pRejestrLP == null ? (Object)System.DBNull.Value : (Object)pRejestrLP, System.Data.DbType.AnsiString, pRejestrLP == null ? 1: pRejestrLP.Length);
        }

        public static DataTable DajObiektyDlaRejestruTypPodatkuZ(String pRejestrLP)
        {
            // Same filter as DajObiektyDlaRejestru, limited to rows whose TypPodatku is the
            // literal 'Z'.
            return baza.PolDajDT_DA("select * from KPSlRodzPrzy where RejestrLP=@0 and TypPodatku='Z' ",
                pRejestrLP == null ? (Object)System.DBNull.Value : (Object)pRejestrLP, System.Data.DbType.AnsiString, pRejestrLP == null ? 1: pRejestrLP.Length);
        }

        public static DataSet DajWszystkoZOpisem(DataSet ds)
        {

            // Adds text descriptions through CASE: an unknown TypPodatku or RejestrLP gives NULL,
            // while any TypKUP other than 'P' or 'S' gives 'Bez'. The left joins keep every
            // KPSlRodzPrzy row, with NULL names where XSlSkPl has no matching KodSkl.
            baza.PolDajDS_DA(
            "SELECT        \r\n" +
            "                                b.KodPrzych, b.Nazwa, b.RejestrLP, b.TypKUP, b.TypPodatku, b.SklProcKUP, \r\n" +
            "                                b.SklProcPodatku, b.KodSklKUP, b.KodSklPodatku, b.NrTablicyKPPodR, b.Oper, \r\n" +
            "                                b.DataCzas, \r\n" +
            "                                CASE TypPodatku \r\n" +
            "                                    WHEN 'Z' THEN 'Zaliczka' \r\n" +
            "                                    WHEN 'R' THEN 'Ryczałt' \r\n" +
            "                                END AS TypPodatkuDesc, \r\n" +
            "                                CASE TypKUP \r\n" +
            "                                    WHEN 'P' THEN 'Procentowe' \r\n" +
            "                                    WHEN 'S' THEN 'Stałe' \r\n" +
            "                                    ELSE 'Bez' \r\n" +
            "                                END AS TypKUPDesc, \r\n" +
            "                                CASE RejestrLP \r\n" +
            "                                    WHEN 'P' THEN 'Umowy o pracę' \r\n" +
            "                                    WHEN 'C' THEN 'Umowy cywilnoprawne' \r\n" +
            "                                END AS RejestrLPDesc, \r\n" +
            "                                x1.NazwaSkr AS NazwaSklProcKUP, x2.NazwaSkr AS NazwaKodSklKUP, \r\n" +
            "                                x3.NazwaSkr AS NazwaSklProcPodatku, x4.NazwaSkr AS NazwaKodSklPodatku\r\n" +
            "                                FROM KPSlRodzPrzy AS b \r\n" +
            "                                LEFT OUTER JOIN XSlSkPl AS x1 ON b.SklProcKUP = x1.KodSkl \r\n" +
            "                                LEFT OUTER JOIN XSlSkPl AS x2 ON b.KodSklKUP = x2.KodSkl \r\n" +
            "                                LEFT OUTER JOIN XSlSkPl AS x3 ON b.SklProcPodatku = x3.KodSkl \r\n" +
            "                                LEFT OUTER JOIN XSlSkPl AS x4 ON b.KodSklPodatku = x4.KodSkl",
            "KPSlRodzPrzy", ds);
            // Key set on KodPrzych as in DajWszystko, so Rows.Find works on this result too.
            ds.Tables["KPSlRodzPrzy"].PrimaryKey = new DataColumn[] { ds.Tables["KPSlRodzPrzy"].Columns["KodPrzych"] };
            return ds;
        }

        /// <summary>
        /// Loads only KodPrzych and Nazwa into a table named by the caller; no primary key is set
        /// on it.
        /// </summary>
        public static DataSet DajWszystkoDoRob(DataSet ds, String nazwaTabeli)
        {

            baza.PolDajDS_DA(
            "SELECT        \r\n" +
            "                                b.KodPrzych, b.Nazwa \r\n" +
            "                                FROM KPSlRodzPrzy AS b",
            nazwaTabeli, ds);
            return ds;
        }

        #endregion Konwersje

        #region IKlasaDziedzinowa interface

        /// <summary>
        /// Returns null when no entry has this key, because DajObiekt returns null then.
        /// </summary>
        public IKlasaDziedzinowa I_PobierzObiekt(String klucz)
        {

            return DajObiekt(klucz);
        }

        /// <summary>
        /// Checks existence only; no other field is validated.
        /// </summary>
        public Boolean I_SprawdzPoprawnosc(String klucz)
        {
            return CzyIstnieje(klucz);
        }

        public String I_PobierzOpis(String klucz)
        {
            // Returns null when no entry has this key, because DajObiekt then
            // returns null.
            KPSlRodzPrzy obiekt = DajObiekt(klucz);
            return obiekt == null ? null : obiekt.nazwa;
        }

        /// <summary>
        /// Returns the key of this instance, which may be null for an object built with the empty
        /// constructor.
        /// </summary>
        public String I_DajKlucz()
        {
            return this.kodPrzych;
        }

        #endregion

    }
}
