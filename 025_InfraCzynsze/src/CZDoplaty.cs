/*
 * Maps the CZDoplaty table to objects and DataSets: each instance holds one row, and the static
 * methods read, count, search, copy and delete rows. SetBaza and SetUprawnienia must be called
 * first, because every query goes through the shared static baza and every insert or update reads
 * upr.Login. A row is identified by seven columns: the two tenant codes, the building code, the
 * house number, the flat number, and the start year and month. Periods are compared as
 * year*100+month, so 2024 and 3 become 202403. The grid and print queries also join in address and
 * tenant names, and the print query then counts the months of each row that fall inside the
 * requested range.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Infra.Bazy;
using Infra.Bezpieczenstwo;

using Infra.Standardy;
using Infra;
using Infra.Formy;
using Infra.Delegaty;
namespace Infra.Czynsze
{
    /// <summary>
    /// Both static fields are shared by every instance and every static method, so switching the
    /// connection or the permissions through the setters affects all later calls in the process.
    /// </summary>
    [InitDb]
    [InitUpr]
    public class CZDoplaty : IKlasaDziedzinowa
    {
        //instancja klasy zapewnia dostęp do bazy
        private static DostepBd baza;

        /// <summary>
        /// Dopisz, Modyfikuj and Usun read upr.Login and its Length, so a login must be set before
        /// any write.
        /// </summary>
        private static Uprawnienia upr;

        // Metoda ustawia kanał komunikacji z bazą danych
        public static void SetBaza(DostepBd baza1)
        {
            // Replaces the connection used by every later query; nothing here opens or closes it.
            baza = baza1;
        }

        // Metoda ustawia uprawnienia skojarzone z bieżącym uzytkownikiem i bieżącym terminalem
        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }

        // Pola w klasie sa w relacji 1:1 z atrybutami w tabeli w bazie danych
        // Atrybut klasy odpowiada kolumnie w tabeli
        // Instancja klasy odpowiada krotce z tabeli
        public string sySlowLokatora;
        /// <summary>
        /// The first seven fields, down to mcOd, form the key that DajObiekt, CzyIstnieje,
        /// Modyfikuj and Usun put in their where clauses.
        /// </summary>
        public string syKthLokatora;
        public string kodBudynku;
        public string nrDomu;
        public string nrLokalu;
        /// <summary>
        /// Start and end periods are kept as separate year and month numbers; the queries join each
        /// pair as year*100+month when comparing.
        /// </summary>
        public int? rokOd;
        public int? mcOd;
        public int? rokDo;
        public int? mcDo;
        public string rodzajDoplaty;
        /// <summary>
        /// On write this is sent as DbType.Decimal wrapped in a Paczka, together with the numbers 6
        /// and 2.
        /// </summary>
        public decimal? kwotaMc;
        /// <summary>
        /// Written as DbType.Int16. DajDoWydrukZaOkres overwrites it in its result rows with the
        /// months that fall inside the printed range.
        /// </summary>
        public int? iloscMcy;
        public string sySlowPlatnika;
        public string syKthPlatnika;
        public string kontoWN;
        public string kontoMA;
        /// <summary>
        /// Inserts and updates do not take this value from the field; they bind upr.Login in its
        /// place.
        /// </summary>
        public string oper;
        /// <summary>
        /// Inserts and updates write the server's GetDate() here, so any value set on the object is
        /// not stored.
        /// </summary>
        public DateTime? dataCzas;

        // Konstruktor
        public CZDoplaty(string sySlowLokatora, string syKthLokatora, string kodBudynku, string nrDomu, string nrLokalu, int? rokOd, int? mcOd, int? rokDo, int? mcDo, string rodzajDoplaty, decimal? kwotaMc, int? iloscMcy, string sySlowPlatnika, string syKthPlatnika, string kontoWN, string kontoMA, string oper, DateTime? dataCzas)
        {
            // Copies every argument as given, nulls included; null key parts later become DBNull
            // parameters.
            this.sySlowLokatora = sySlowLokatora;
            this.syKthLokatora = syKthLokatora;
            this.kodBudynku = kodBudynku;
            this.nrDomu = nrDomu;
            this.nrLokalu = nrLokalu;
            this.rokOd = rokOd;
            this.mcOd = mcOd;
            this.rokDo = rokDo;
            this.mcDo = mcDo;
            this.rodzajDoplaty = rodzajDoplaty;
            this.kwotaMc = kwotaMc;
            this.iloscMcy = iloscMcy;
            this.sySlowPlatnika = sySlowPlatnika;
            this.syKthPlatnika = syKthPlatnika;
            this.kontoWN = kontoWN;
            this.kontoMA = kontoMA;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        // Konstruktor
        public CZDoplaty()
        {
            // The defaults are empty strings, zeros and DateTime.MinValue. DataRow2CZDoplaty
            // starts from this object, so a column it cannot read keeps these values.
            this.sySlowLokatora = "";
            this.syKthLokatora = "";
            this.kodBudynku = "";
            this.nrDomu = "";
            this.nrLokalu = "";
            this.rokOd = 0;
            this.mcOd = 0;
            this.rokDo = 0;
            this.mcDo = 0;
            this.rodzajDoplaty = "";
            this.kwotaMc = 0m;
            this.iloscMcy = 0;
            this.sySlowPlatnika = "";
            this.syKthPlatnika = "";
            this.kontoWN = "";
            this.kontoMA = "";
            this.oper = "";
            this.dataCzas = DateTime.MinValue;
        }

        // Metoda zwraca wszystkie obiekty
        public static DataSet DajWszystko(DataSet ds)
        {
            // Wypełnienie danych
            // Bardziej zwięzła postać zapytania z wykorzystaniem dodatkowej metody z biblioteki Infralib
            baza.PolDajDS_DA("select sySlowLokatora, syKthLokatora, kodBudynku, nrDomu, nrLokalu, rokOd, mcOd, rokDo, mcDo, rodzajDoplaty, kwotaMc, iloscMcy, sySlowPlatnika, syKthPlatnika, kontoWN, kontoMA, oper, dataCzas from CZDoplaty", "CZDoplaty", ds);

            // Ustalenie klucza głównego
            ds.Tables["CZDoplaty"].PrimaryKey = new DataColumn[] { ds.Tables["CZDoplaty"].Columns["SySlowLokatora"], ds.Tables["CZDoplaty"].Columns["SyKthLokatora"], ds.Tables["CZDoplaty"].Columns["KodBudynku"], ds.Tables["CZDoplaty"].Columns["NrDomu"], ds.Tables["CZDoplaty"].Columns["NrLokalu"], ds.Tables["CZDoplaty"].Columns["RokOd"], ds.Tables["CZDoplaty"].Columns["McOd"] };
            // The caller's DataSet is filled in place and returned. The primary key is set on the
            // seven key columns so that rows can be found by key, for example with Rows.Find.
            return ds;
        }

        // Metoda odczytuje obiekt z bazy danych i zwraca go
        public static CZDoplaty DajObiekt(string sySlowLokatora, string syKthLokatora, string kodBudynku, string nrDomu, string nrLokalu, int? rokOd, int? mcOd)
        {
            // Each parameter takes three array slots: the value, its DbType and a size. A null
            // string is sent as DBNull with size 1 and a string with its own length. A null int is
            // sent as DBNull with size 1 and a value with size 4.
            DataTable dt = baza.PolDajDT_DA(
                "select sySlowLokatora, syKthLokatora, kodBudynku, nrDomu, nrLokalu, rokOd, mcOd, rokDo, mcDo, rodzajDoplaty, kwotaMc, iloscMcy, sySlowPlatnika, syKthPlatnika, kontoWN, kontoMA, oper, dataCzas from CZDoplaty where SySlowLokatora=@0 AND SyKthLokatora=@1 AND KodBudynku=@2 AND NrDomu=@3 AND NrLokalu=@4 AND RokOd=@5 AND McOd=@6",
                new object[]{(object)sySlowLokatora??DBNull.Value,  DbType.AnsiString ,  sySlowLokatora==null?1:sySlowLokatora.Length , (object)syKthLokatora??DBNull.Value,  DbType.AnsiString ,  syKthLokatora==null?1:syKthLokatora.Length , (object)kodBudynku??DBNull.Value,  DbType.AnsiString ,  kodBudynku==null?1:kodBudynku.Length , (object)nrDomu??DBNull.Value,  DbType.AnsiString ,  nrDomu==null?1:nrDomu.Length , (object)nrLokalu??DBNull.Value,  DbType.AnsiString ,  nrLokalu==null?1:nrLokalu.Length ,  (rokOd==null?(object)DBNull.Value:rokOd) ,  DbType.Int32 ,  (rokOd==null?1:4) ,  (mcOd==null?(object)DBNull.Value:mcOd) ,  DbType.Int32 ,  (mcOd==null?1:4) }
                );

            // Stays null when no row matches; otherwise only the first returned row is turned into
            // an object.
            CZDoplaty czDoplaty = null;
            // Jeśli znaleziono obiekt
            if (dt.Rows.Count > 0)
            {
                // Utworzenie obiektu na podstawie odczytanego wiersza
                czDoplaty = DataRow2CZDoplaty(dt.Rows[0]);
            }
            return czDoplaty;
        }

        // Metoda sprawdza czy obiekt istnieje w bazie danych
        public static bool CzyIstnieje(string sySlowLokatora, string syKthLokatora, string kodBudynku, string nrDomu, string nrLokalu, int? rokOd, int? mcOd)
        {
            // Uses the same seven key parameters as DajObiekt and turns the row count into true
            // when at least one row matches.
            return baza.PolDajInt(
                "select count(*) from CZDoplaty where SySlowLokatora=@0 AND SyKthLokatora=@1 AND KodBudynku=@2 AND NrDomu=@3 AND NrLokalu=@4 AND RokOd=@5 AND McOd=@6",
                new object[]{(object)sySlowLokatora??DBNull.Value,  DbType.AnsiString ,  sySlowLokatora==null?1:sySlowLokatora.Length , (object)syKthLokatora??DBNull.Value,  DbType.AnsiString ,  syKthLokatora==null?1:syKthLokatora.Length , (object)kodBudynku??DBNull.Value,  DbType.AnsiString ,  kodBudynku==null?1:kodBudynku.Length , (object)nrDomu??DBNull.Value,  DbType.AnsiString ,  nrDomu==null?1:nrDomu.Length , (object)nrLokalu??DBNull.Value,  DbType.AnsiString ,  nrLokalu==null?1:nrLokalu.Length ,  (rokOd==null?(object)DBNull.Value:rokOd) ,  DbType.Int32 ,  (rokOd==null?1:4) ,  (mcOd==null?(object)DBNull.Value:mcOd) ,  DbType.Int32 ,  (mcOd==null?1:4) }
                ) > 0;
        }

        // Metoda zapisuje nowy obiekt do bazy danych
        public bool Dopisz()
        {
            // The values list fills @0 to @16. @16 is the login, and DataCzas is taken from
            // GetDate() on the server. The method returns true whenever PolBezW returns.
            baza.PolBezW(
                "insert into CZDoplaty(SySlowLokatora, SyKthLokatora, KodBudynku, NrDomu, NrLokalu, RokOd, McOd, RokDo, McDo, RodzajDoplaty, KwotaMc, IloscMcy, SySlowPlatnika, SyKthPlatnika, KontoWN, KontoMA, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, GetDate())",
                new object[]{(object)sySlowLokatora??DBNull.Value,  DbType.AnsiString ,  sySlowLokatora==null?1:sySlowLokatora.Length , (object)syKthLokatora??DBNull.Value,  DbType.AnsiString ,  syKthLokatora==null?1:syKthLokatora.Length , (object)kodBudynku??DBNull.Value,  DbType.AnsiString ,  kodBudynku==null?1:kodBudynku.Length , (object)nrDomu??DBNull.Value,  DbType.AnsiString ,  nrDomu==null?1:nrDomu.Length , (object)nrLokalu??DBNull.Value,  DbType.AnsiString ,  nrLokalu==null?1:nrLokalu.Length ,  (rokOd==null?(object)DBNull.Value:rokOd) ,  DbType.Int32 ,  (rokOd==null?1:4) ,  (mcOd==null?(object)DBNull.Value:mcOd) ,  DbType.Int32 ,  (mcOd==null?1:4) ,  (rokDo==null?(object)DBNull.Value:rokDo) ,  DbType.Int32 ,  (rokDo==null?1:4) ,  (mcDo==null?(object)DBNull.Value:mcDo) ,  DbType.Int32 ,  (mcDo==null?1:4) , (object)rodzajDoplaty??DBNull.Value,  DbType.AnsiString ,  rodzajDoplaty==null?1:rodzajDoplaty.Length , new Paczka(kwotaMc==null?(object)DBNull.Value:kwotaMc,6,2),  DbType.Decimal ,  5 ,  (iloscMcy==null?(object)DBNull.Value:iloscMcy) ,  DbType.Int16 ,  (iloscMcy==null?1:2) , (object)sySlowPlatnika??DBNull.Value,  DbType.AnsiString ,  sySlowPlatnika==null?1:sySlowPlatnika.Length , (object)syKthPlatnika??DBNull.Value,  DbType.AnsiString ,  syKthPlatnika==null?1:syKthPlatnika.Length , (object)kontoWN??DBNull.Value,  DbType.AnsiString ,  kontoWN==null?1:kontoWN.Length , (object)kontoMA??DBNull.Value,  DbType.AnsiString ,  kontoMA==null?1:kontoMA.Length , upr.Login,  DbType.AnsiString ,  upr.Login.Length }
                );

            return true;
        }

        // Metoda modyfikuje obiekt w bazie danych
        public bool Modyfikuj()
        {
            // The set part and the where part are both bound from the object's current key fields;
            // @17 to @23 repeat @0 to @6. The key columns are written back with the same values.
            // If a key field is changed on the object before this call, the update targets the row
            // with the new key, not the one the object was read from.
            baza.PolBezW(
                "update CZDoplaty set SySlowLokatora=@0, SyKthLokatora=@1, KodBudynku=@2, NrDomu=@3, NrLokalu=@4, RokOd=@5, McOd=@6, RokDo=@7, McDo=@8, RodzajDoplaty=@9, KwotaMc=@10, IloscMcy=@11, SySlowPlatnika=@12, SyKthPlatnika=@13, KontoWN=@14, KontoMA=@15, Oper=@16, DataCzas=GetDate() where SySlowLokatora=@17 and SyKthLokatora=@18 and KodBudynku=@19 and NrDomu=@20 and NrLokalu=@21 and RokOd=@22 and McOd=@23",
                new object[]{(object)sySlowLokatora??DBNull.Value,  DbType.AnsiString ,  sySlowLokatora==null?1:sySlowLokatora.Length , (object)syKthLokatora??DBNull.Value,  DbType.AnsiString ,  syKthLokatora==null?1:syKthLokatora.Length , (object)kodBudynku??DBNull.Value,  DbType.AnsiString ,  kodBudynku==null?1:kodBudynku.Length , (object)nrDomu??DBNull.Value,  DbType.AnsiString ,  nrDomu==null?1:nrDomu.Length , (object)nrLokalu??DBNull.Value,  DbType.AnsiString ,  nrLokalu==null?1:nrLokalu.Length ,  (rokOd==null?(object)DBNull.Value:rokOd) ,  DbType.Int32 ,  (rokOd==null?1:4) ,  (mcOd==null?(object)DBNull.Value:mcOd) ,  DbType.Int32 ,  (mcOd==null?1:4) ,  (rokDo==null?(object)DBNull.Value:rokDo) ,  DbType.Int32 ,  (rokDo==null?1:4) ,  (mcDo==null?(object)DBNull.Value:mcDo) ,  DbType.Int32 ,  (mcDo==null?1:4) , (object)rodzajDoplaty??DBNull.Value,  DbType.AnsiString ,  rodzajDoplaty==null?1:rodzajDoplaty.Length , new Paczka(kwotaMc==null?(object)DBNull.Value:kwotaMc,6,2),  DbType.Decimal ,  5 ,  (iloscMcy==null?(object)DBNull.Value:iloscMcy) ,  DbType.Int16 ,  (iloscMcy==null?1:2) , (object)sySlowPlatnika??DBNull.Value,  DbType.AnsiString ,  sySlowPlatnika==null?1:sySlowPlatnika.Length , (object)syKthPlatnika??DBNull.Value,  DbType.AnsiString ,  syKthPlatnika==null?1:syKthPlatnika.Length , (object)kontoWN??DBNull.Value,  DbType.AnsiString ,  kontoWN==null?1:kontoWN.Length , (object)kontoMA??DBNull.Value,  DbType.AnsiString ,  kontoMA==null?1:kontoMA.Length , upr.Login,  DbType.AnsiString ,  upr.Login.Length , (object)sySlowLokatora??DBNull.Value,  DbType.AnsiString ,  sySlowLokatora==null?1:sySlowLokatora.Length , (object)syKthLokatora??DBNull.Value,  DbType.AnsiString ,  syKthLokatora==null?1:syKthLokatora.Length , (object)kodBudynku??DBNull.Value,  DbType.AnsiString ,  kodBudynku==null?1:kodBudynku.Length , (object)nrDomu??DBNull.Value,  DbType.AnsiString ,  nrDomu==null?1:nrDomu.Length , (object)nrLokalu??DBNull.Value,  DbType.AnsiString ,  nrLokalu==null?1:nrLokalu.Length ,  (rokOd==null?(object)DBNull.Value:rokOd) ,  DbType.Int32 ,  (rokOd==null?1:4) ,  (mcOd==null?(object)DBNull.Value:mcOd) ,  DbType.Int32 ,  (mcOd==null?1:4) }
                );

            return true;
        }

        // Metoda usuwa obiekt z bazy danych
        public bool Usun()
        {
            // The update and the delete run on one connection inside one transaction, so that
            // either both take effect or, after a rollback, neither does.
            baza.OtworzPolaczenie();
            // Commit, rollback and closing the connection happen only when this returns true. When
            // it returns false, the connection opened just above is left as it is for the caller.
            bool wTransakcji=baza.OtworzTransakcje();
            // These set the fields on the object itself; the update that follows still writes
            // upr.Login and GetDate() to the database.
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                // Must come before the delete: the update needs the row to still exist, and it is
                // bound to the same key values the delete uses.
                Modyfikuj();  //zapamiętuję kto usuwa i kiedy
                baza.PolBezW(
                    "delete from CZDoplaty where SySlowLokatora=@0 and SyKthLokatora=@1 and KodBudynku=@2 and NrDomu=@3 and NrLokalu=@4 and RokOd=@5 and McOd=@6 ",
                    new object[]{(object)sySlowLokatora??DBNull.Value,  DbType.AnsiString ,  sySlowLokatora==null?1:sySlowLokatora.Length , (object)syKthLokatora??DBNull.Value,  DbType.AnsiString ,  syKthLokatora==null?1:syKthLokatora.Length , (object)kodBudynku??DBNull.Value,  DbType.AnsiString ,  kodBudynku==null?1:kodBudynku.Length , (object)nrDomu??DBNull.Value,  DbType.AnsiString ,  nrDomu==null?1:nrDomu.Length , (object)nrLokalu??DBNull.Value,  DbType.AnsiString ,  nrLokalu==null?1:nrLokalu.Length ,  (rokOd==null?(object)DBNull.Value:rokOd) ,  DbType.Int32 ,  (rokOd==null?1:4) ,  (mcOd==null?(object)DBNull.Value:mcOd) ,  DbType.Int32 ,  (mcOd==null?1:4) }
                    );
                // Success path: commits and closes only the transaction this method began.
                if (wTransakcji)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception e)
            {
                //Rollback transaction
                if (wTransakcji)
                {
                    // Any failure in the update or the delete rolls back both. The exception is
                    // then rethrown, so the method never returns false.
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw e;
            }
            return true;
        }

        // Tworzy na podstawie wiersza z tabeli
        public static CZDoplaty DataRow2CZDoplaty(DataRow dr)
        {
            // Fills a fresh default object field by field, so the row may come from any query
            // whose column names match. Extra columns, such as Adres from the grid queries, are
            // ignored.
            try
            {
                // Each field has its own try: a missing column or a value that does not parse
                // leaves the constructor default, and the other fields are still read.
                CZDoplaty x = new CZDoplaty();

                // Kolejne próby odczytu wartości pól z wiersza
                try { x.sySlowLokatora = dr.IsNull("SySlowLokatora") ? null : dr["SySlowLokatora"].ToString(); }
                catch { }

                try { x.syKthLokatora = dr.IsNull("SyKthLokatora") ? null : dr["SyKthLokatora"].ToString(); }
                catch { }

                try { x.kodBudynku = dr.IsNull("KodBudynku") ? null : dr["KodBudynku"].ToString(); }
                catch { }

                try { x.nrDomu = dr.IsNull("NrDomu") ? null : dr["NrDomu"].ToString(); }
                catch { }

                try { x.nrLokalu = dr.IsNull("NrLokalu") ? null : dr["NrLokalu"].ToString(); }
                catch { }

                // Numbers are read by turning the cell into text and parsing it. A cell holding
                // 2024 gives rokOd = 2024.
                try { x.rokOd = dr.IsNull("RokOd") ? (int? )null : int.Parse(dr["RokOd"].ToString()); }
                catch { }

                try { x.mcOd = dr.IsNull("McOd") ? (int? )null : int.Parse(dr["McOd"].ToString()); }
                catch { }

                try { x.rokDo = dr.IsNull("RokDo") ? (int? )null : int.Parse(dr["RokDo"].ToString()); }
                catch { }

                try { x.mcDo = dr.IsNull("McDo") ? (int? )null : int.Parse(dr["McDo"].ToString()); }
                catch { }

                try { x.rodzajDoplaty = dr.IsNull("RodzajDoplaty") ? null : dr["RodzajDoplaty"].ToString(); }
                catch { }

                // ToString and decimal.Parse both use the current culture, so the decimal
                // separator is written and read the same way.
                try { x.kwotaMc = dr.IsNull("KwotaMc") ? (decimal? )null : decimal.Parse(dr["KwotaMc"].ToString()); }
                catch { }

                try { x.iloscMcy = dr.IsNull("IloscMcy") ? (int? )null : int.Parse(dr["IloscMcy"].ToString()); }
                catch { }

                try { x.sySlowPlatnika = dr.IsNull("SySlowPlatnika") ? null : dr["SySlowPlatnika"].ToString(); }
                catch { }

                try { x.syKthPlatnika = dr.IsNull("SyKthPlatnika") ? null : dr["SyKthPlatnika"].ToString(); }
                catch { }

                try { x.kontoWN = dr.IsNull("KontoWN") ? null : dr["KontoWN"].ToString(); }
                catch { }

                try { x.kontoMA = dr.IsNull("KontoMA") ? null : dr["KontoMA"].ToString(); }
                catch { }

                try { x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); }
                catch { }

                // A NULL DataCzas becomes null; a value that does not parse keeps
                // DateTime.MinValue from the constructor.
                try { x.dataCzas = dr.IsNull("DataCzas") ? (DateTime? )null : DateTime.Parse(dr["DataCzas"].ToString()); }
                catch { }

                return x;
            }
            catch
            {
                return null;
            }
        }

        // Zwraca pozycję obiektu na podstawie wartości pól klasy obiektu w danej tabeli DataTable
        public static int SzukajPozWDT(CZDoplaty x, DataTable dt)
        {
            // A null object gives -1 without looking at the table.
            if (x != null)
            {
                // Walks the rows in order and stops at the first one whose seven key columns all
                // match as text. For example, rokOd 2024 becomes "2024" and is compared with the
                // cell's text.
                int i = 0;
                // Kolejne wiersze z tabeli
                while (i < dt.Rows.Count &&
                (dt.Rows[i]["SySlowLokatora"].ToString() != x.sySlowLokatora.ToString() ||
                dt.Rows[i]["SyKthLokatora"].ToString() != x.syKthLokatora.ToString() ||
                dt.Rows[i]["KodBudynku"].ToString() != x.kodBudynku.ToString() ||
                dt.Rows[i]["NrDomu"].ToString() != x.nrDomu.ToString() ||
                dt.Rows[i]["NrLokalu"].ToString() != x.nrLokalu.ToString() ||
                dt.Rows[i]["RokOd"].ToString() != x.rokOd.ToString() ||
                dt.Rows[i]["McOd"].ToString() != x.mcOd.ToString())
                ) i++;
                // Jeśli znaleziono to zwraca numer wiersza, jeśli nie to -1
                if (i != dt.Rows.Count) return i;
                else return -1;
            }
            else return -1;
        }

        // Wyszukuje obiekt o podanym kluczu oraz wartości przekazanego pola obiektu w tabeli
        public static CZDoplaty SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            // The try also covers a column name that is not in the table: that lookup throws and
            // the method returns null.
            try
            {
                // Compares each cell's ToString with wartKolumny exactly and takes the first row
                // that matches, so later duplicates are never returned.
                int i = 0;
                // Kolejne wiersze
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) i++;
                // Running past the last row means no match, and the result is null.
                if (i == dt.Rows.Count) return null;
                // Utworzenie obiektu na podstawie odczytanego wiersza
                return DataRow2CZDoplaty(dt.Rows[i]);
            }
            catch
            {
                return null;
            }
        }

        // Zwraca obiekt o podanym kluczu
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            return null;
        }

        // Sprawdza czy obiekt o podanym kluczu może być skasowany oraz wykonuje operację dodatkowe
        public bool I_SprawdzPoprawnosc(string klucz)
        {
            return false;
        }

        // Podaje opis obiektu na potrzeby grida bądź dziennika
        public string I_PobierzOpis(string klucz)
        {
            return "";
        }

        // Podaje stringową reprezentację klucza
        public string I_DajKlucz()
        {
            return "";
        }

        public static DataSet DajWszystkoLokalRokMies(String pSySlow, String pSyKth, String pKodBudunku, String pNrDomu, String pNrLokalu, int pRok, int pMies, DataSet ds)
        {
            // Wypełnienie danych
            baza.PolDajDS_DA
                              (
                                "select * from CZDoplaty where SySlowLokatora=@0 and SyKthLokatora=@1 and KodBudynku=@2 and NrDomu=@3 and NrLokalu=@4\r\n" +
                                "                                                        and RokOd*100+McOd<=@5 and RokDo*100+McDo>=@5",
                                "CZDoplaty",
                                ds,
                                new object[] { pSySlow, DbType.String, pSySlow.Length, pSyKth, DbType.String, pSyKth.Length, pKodBudunku, DbType.String, 
                                       pKodBudunku.Length, pNrDomu, DbType.String, pNrDomu.Length, pNrLokalu, DbType.String, pNrLokalu.Length, pRok*100+pMies, 
                                       DbType.Int32, 32
                                              }
                              );
            // Every string argument must be non-null, because its Length is read while the
            // parameters are built.
            return ds;
        }

        /// <summary>
        /// Same month test as DajWszystkoLokalRokMies, but across all flats and tenants.
        /// </summary>
        public static DataSet DajWszystkoRokMies(int pRok, int pMies, DataSet ds)
        {
            // Wypełnienie danych
            baza.PolDajDS_DA
                              (
                                @"select * from CZDoplaty where RokOd*100+McOd<=@0 and RokDo*100+McDo>=@0",
                                "CZDoplaty",
                                ds, new object[] { pRok * 100 + pMies , DbType.Int32, 32 }
                              );
            return ds;
        }

        /// <summary>
        /// Inserts copies of all rows with the old building code, with the code replaced by newKod;
        /// every other column, oper and dataCzas included, is copied unchanged. The original rows
        /// stay until UsunKodBudynku(oldKod) removes them.
        /// </summary>
        public static void ZmienKodBudynku(string oldKod, String newKod)
        {
            baza.PolBezW("insert into CZDoplaty select sySlowLokatora, syKthLokatora, @1, nrDomu, nrLokalu, rokOd, mcOd, rokDo, mcDo, rodzajDoplaty, kwotaMc, iloscMcy, sySlowPlatnika, syKthPlatnika, kontoWN, kontoMA, oper, dataCzas from CZDoplaty where KodBudynku=@0",
                new object[] { oldKod, DbType.String, oldKod.Length, newKod, DbType.String, newKod.Length });
        }

        /// <summary>
        /// Deletes every row with this building code, whatever the tenant or period.
        /// </summary>
        public static void UsunKodBudynku(string pKod)
        {
            baza.PolBezW("delete from CZDoplaty  where KodBudynku=@0",
                new object[] { pKod, DbType.String, pKod.Length});
        }

        /// <summary>
        /// Same copy-then-delete approach as ZmienKodBudynku, but only the flat number changes, for
        /// one building and house. The old rows remain until UsunNrLokalu is called.
        /// </summary>
        public static void ZmienNrLokalu(string oldKodBudynku, string oldNrDomu, string oldNrLokalu, String newNrLokalu)
        {
            baza.PolBezW("insert into CZDoplaty select sySlowLokatora, syKthLokatora, kodBudynku, nrDomu, @3, rokOd, mcOd, rokDo, mcDo, rodzajDoplaty, kwotaMc, iloscMcy, sySlowPlatnika, syKthPlatnika, kontoWN, kontoMA, oper, dataCzas from CZDoplaty where KodBudynku=@0 and NrDomu=@1 and NrLokalu=@2",
                 new object[] { oldKodBudynku, DbType.String, oldKodBudynku.Length, oldNrDomu, DbType.String, oldNrDomu.Length, oldNrLokalu, DbType.String, oldNrLokalu.Length, 
                     newNrLokalu, DbType.String, newNrLokalu.Length });
        }

        /// <summary>
        /// Removes all rows of one flat, across every tenant and period.
        /// </summary>
        public static void UsunNrLokalu(string oldKodBudynku, string oldNrDomu, string oldNrLokalu)
        {
            baza.PolBezW("delete from CZDoplaty  where KodBudynku=@0 and NrDomu=@1 and NrLokalu=@2",
                new object[] { oldKodBudynku, DbType.String, oldKodBudynku.Length, oldNrDomu, DbType.String, oldNrDomu.Length, oldNrLokalu, DbType.String, oldNrLokalu.Length });
        }

        //----------------------------------------------------
        public static DataSet DajDoGrida(DataSet ds)
        {
            // Wypełnienie danych

            String txt =
@"
select  CZDoplaty.*, 
        coalesce(XSlMiast.NMiasta,' ') + ', ' + coalesce(CZSlUlic.Ulica, ' ') + ' ' + CZLokale.NrDomu +
                case when len(CZLokale.NrLokalu)>0 then '/' + CZLokale.NrLokalu else '' end Adres,
        XSlKth.NaSkrKth as Lokator
from CZDoplaty
   left outer join CZLokale on CZLokale.KodBudynku=CZDoplaty.KodBudynku and CZLokale.NrDomu=czDoplaty.NrDomu and CZLokale.NrLokalu=CZDoplaty.NrLokalu
   left outer join CZBudynki on CZBudynki.KodBudynku=CZDoplaty.KodBudynku
   left outer join CZSlUlic on CZSlUlic.KodMiasta=CZBudynki.KodMiasta and CZSlUlic.KodUlicy=CZBudynki.KodUlicy
   left outer join XSlMiast on XSlMiast.NrMiasta=CZBudynki.KodMiasta
   left outer join XSlKth on XSlKth.SySlow=CZDoplaty.SySlowLokatora and XSlKth.SyKth=CZDoplaty.SyKthLokatora
order by CZDoplaty.RokOd desc, CZDoplaty.McOd desc, CZDoplaty.KodBudynku, CZDoplaty.NrDomu, CZDoplaty.NrLokalu "
;
            // Adres is built as city, street and house number, with "/flat" added only when the
            // flat number is not empty. House 5 with flat 3 gives "... 5/3", and house 5 with no
            // flat gives "... 5". Rows are sorted newest start first, then by address.
            baza.PolDajDS_DA(txt, "CZDoplaty", ds);
            return ds;
        }

        /// <summary>
        /// The arguments arrive month first, but the bound value is pRok * 100 + pMies, so 3 and
        /// 2024 give 202403.
        /// </summary>
        public static DataSet DajDoGridaMiesRok(Int32 pMies, Int32 pRok, DataSet ds)
        {
            // Wypełnienie danych
            String txt =
@"
select  CZDoplaty.*, 
        coalesce(XSlMiast.NMiasta,' ') + ', ' + coalesce(CZSlUlic.Ulica, ' ') + ' ' + CZLokale.NrDomu +
                case when len(CZLokale.NrLokalu)>0 then '/' + CZLokale.NrLokalu else '' end Adres,
        XSlKth.NaSkrKth as Lokator
from CZDoplaty
   left outer join CZLokale on CZLokale.KodBudynku=CZDoplaty.KodBudynku and CZLokale.NrDomu=czDoplaty.NrDomu and CZLokale.NrLokalu=CZDoplaty.NrLokalu
   left outer join CZBudynki on CZBudynki.KodBudynku=CZDoplaty.KodBudynku
   left outer join CZSlUlic on CZSlUlic.KodMiasta=CZBudynki.KodMiasta and CZSlUlic.KodUlicy=CZBudynki.KodUlicy
   left outer join XSlMiast on XSlMiast.NrMiasta=CZBudynki.KodMiasta
   left outer join XSlKth on XSlKth.SySlow=CZDoplaty.SySlowLokatora and XSlKth.SyKth=CZDoplaty.SyKthLokatora
where RokOd*100+McOd<=@0 and RokDo*100+McDo>=@0
order by CZDoplaty.RokOd desc, CZDoplaty.McOd desc, CZDoplaty.KodBudynku, CZDoplaty.NrDomu, CZDoplaty.NrLokalu "
;
            // The grid query restricted to rows whose period covers that one month, using the same
            // test as DajWszystkoRokMies.
            baza.PolDajDS_DA(txt, "CZDoplaty", ds, new object[]{ pRok * 100 + pMies, DbType.Int32, 32});
            return ds;
        }

        /// <summary>
        /// Filters on the tenant and flat taken from the given tenant record, not on a period.
        /// </summary>
        public static DataSet DajDoGridaLokator( CZLokatorzy pCZLokator, DataSet ds)
        {
            // Wypełnienie danych
            String txt =
@"
select  CZDoplaty.*, 
        coalesce(XSlMiast.NMiasta,' ') + ', ' + coalesce(CZSlUlic.Ulica, ' ') + ' ' + CZLokale.NrDomu +
                case when len(CZLokale.NrLokalu)>0 then '/' + CZLokale.NrLokalu else '' end Adres,
        XSlKth.NaSkrKth as Lokator
from CZDoplaty
   left outer join CZLokale on CZLokale.KodBudynku=CZDoplaty.KodBudynku and CZLokale.NrDomu=czDoplaty.NrDomu and CZLokale.NrLokalu=CZDoplaty.NrLokalu
   left outer join CZBudynki on CZBudynki.KodBudynku=CZDoplaty.KodBudynku
   left outer join CZSlUlic on CZSlUlic.KodMiasta=CZBudynki.KodMiasta and CZSlUlic.KodUlicy=CZBudynki.KodUlicy
   left outer join XSlMiast on XSlMiast.NrMiasta=CZBudynki.KodMiasta
   left outer join XSlKth on XSlKth.SySlow=CZDoplaty.SySlowLokatora and XSlKth.SyKth=CZDoplaty.SyKthLokatora
where CZDoplaty.SySlowLokatora=@0 and CZDoplaty.SyKthLokatora=@1 and CZDoplaty.KodBudynku=@2 and CZDoplaty.NrDomu=@3 and CZDoplaty.NrLokalu=@4
order by CZDoplaty.RokOd desc, CZDoplaty.McOd desc "
;
            // All five tenant-record fields must be non-null, because their Length is read.
            baza.PolDajDS_DA(txt, "CZDoplaty", ds, new object[] { pCZLokator.najemcaSySlow, DbType.String, pCZLokator.najemcaSySlow.Length, 
                    pCZLokator.najemcaSyKth, DbType.String, pCZLokator.najemcaSyKth.Length, pCZLokator.kodBudynku, DbType.String, pCZLokator.kodBudynku.Length, 
                    pCZLokator.nrDomu, DbType.String, pCZLokator.nrDomu.Length, pCZLokator.nrLokalu, DbType.String, pCZLokator.nrLokalu.Length
                });
            // Rows come back newest start first; the order by here leaves out the address columns.
            return ds;
        }

        public static bool CzySaDoplatyWOkresie(String pSySlowLokatora, String pSyKthLokatora, String pKodBudynku, String pNrDomu, String pNrLokalu, int pRokOd, 
                                                  int pMiesOd, int pRokDo, int pMiesDo)
        {
            // This reports a clash when one of the two given end months falls inside an
            // existing span, or when a stored span lies wholly between the given start and end.
            return baza.PolDajInt(
            @"
select count(*) from CZDoplaty
where SySlowLokatora=@0 and SyKthLokatora=@1 and KodBudynku=@2 and NrDomu=@3 and NrLokalu=@4 and 
         (RokOd*100+McOd<=@5 and RokDo*100+McDo>=@5 or RokOd*100+McOd<=@6 and RokDo*100+McDo>=@6 or RokOd*100+McOd>=@5 and RokDo*100+McDo<=@6)",
               new object[] {   pSySlowLokatora, DbType.String, pSySlowLokatora.Length, pSyKthLokatora, DbType.String, pSyKthLokatora.Length, pKodBudynku, DbType.String, pKodBudynku.Length, pNrDomu, 
                                DbType.String, pNrDomu.Length, pNrLokalu, DbType.String, pNrLokalu.Length, pRokOd*100+pMiesOd, DbType.Int32,32, pRokDo*100+pMiesDo, DbType.Int32, 32 
                }
            ) > 0;
        }

        /// <summary>
        /// Selects rows whose period overlaps the requested months, that is start &lt;= end of
        /// range and end &gt;= start of range. It then sets each row's month count and value to
        /// cover only the overlap. Days in the two dates are ignored.
        /// </summary>
        public static DataSet DajDoWydrukZaOkres(DateTime pDataOD, DateTime pDataDO, DataSet ds)
        {
            // Wypełnienie danych
            String txt =
@"
select  CZDoplaty.*, 
        coalesce(XSlMiast.NMiasta,' ') + ', ' + coalesce(CZSlUlic.Ulica, ' ') + ' ' + CZLokale.NrDomu +
                case when len(CZLokale.NrLokalu)>0 then '/' + CZLokale.NrLokalu else '' end Adres,
        XSlKth.NaSkrKth as Lokator, CZLokatorzy.NrUmowy
from CZDoplaty
   left outer join CZLokale on CZLokale.KodBudynku=CZDoplaty.KodBudynku and CZLokale.NrDomu=czDoplaty.NrDomu and CZLokale.NrLokalu=CZDoplaty.NrLokalu
   left outer join CZBudynki on CZBudynki.KodBudynku=CZDoplaty.KodBudynku
   left outer join CZSlUlic on CZSlUlic.KodMiasta=CZBudynki.KodMiasta and CZSlUlic.KodUlicy=CZBudynki.KodUlicy
   left outer join XSlMiast on XSlMiast.NrMiasta=CZBudynki.KodMiasta
   left outer join XSlKth on XSlKth.SySlow=CZDoplaty.SySlowLokatora and XSlKth.SyKth=CZDoplaty.SyKthLokatora
   left outer join CZLokatorzy on CZLokatorzy.KodBudynku=CZDoplaty.KodBudynku and CZLokatorzy.NrDomu=CZDoplaty.NrDomu and CZLokatorzy.NrLokalu=CZDoplaty.NrLokalu and CZLokatorzy.NajemcaSySlow=CZDoplaty.SySlowLokatora and CZLokatorzy.NajemcaSyKth=CZDoplaty.SyKthLokatora
where RokOd*100+McOd<=@1 and RokDo*100+McDo>=@0
order by CZDoplaty.RokOd desc, CZDoplaty.McOd desc, CZDoplaty.KodBudynku, CZDoplaty.NrDomu, CZDoplaty.NrLokalu "
;
            // The range bounds are bound as year*100+month. 15 Jan 2024 to 20 Dec 2024 become
            // 202401 and 202412.
            baza.PolDajDS_DA(txt, "CZDoplaty", ds,
                              new object[]{ pDataOD.Year * 100 + pDataOD.Month, DbType.Int32, 32, pDataDO.Year * 100 + pDataDO.Month, DbType.Int32, 32});
            // Number of months in the whole range, counting both ends: (2024*12+12) - (2024*12+1)
            // + 1 = 12.
            Int16 iloscMCy = (Int16)((pDataDO.Year*12 +  pDataDO.Month) - (pDataOD.Year*12 + pDataOD.Month)+1);
            // i runs from 1 so that it can serve directly as the printed row number Lp; the row
            // itself is Rows[i-1].
            for (int i = 1; i <= ds.Tables["CZDoplaty"].Rows.Count; i++)
            {
                // The cast needs ds to be a DSCZDoplaty, whose CZDoplaty table produces typed
                // rows; a plain DataSet fails at this line.
                DSCZDoplaty.CZDoplatyRow row=(DSCZDoplaty.CZDoplatyRow)ds.Tables["CZDoplaty"].Rows[i-1];

                // A row covering the whole range gets the full count, 12 in the example.
                if (row.RokOd*100+row.McOd <= pDataOD.Year * 100 + pDataOD.Month && 
                    row.RokDo*100+row.McDo >= pDataDO.Year * 100 + pDataDO.Month)
                    row.IloscMcy=iloscMCy;
                else if (row.RokOd*100+row.McOd > pDataOD.Year * 100 + pDataOD.Month && 
                              row.RokDo*100+row.McDo >= pDataDO.Year * 100 + pDataDO.Month)
                         row.IloscMcy=(Int16)(pDataDO.Year*12 +  pDataDO.Month-(row.RokOd*12+row.McOd)+1);
                else if (row.RokOd*100+row.McOd <= pDataOD.Year * 100 + pDataOD.Month &&
                              row.RokDo*100+row.McDo < pDataDO.Year * 100 + pDataDO.Month)
                         row.IloscMcy=(Int16)(row.RokDo*12+row.McDo-(pDataOD.Year*12 + pDataOD.Month)+1);
                    else row.IloscMcy=(Int16)(row.RokDo*12+row.McDo-(row.RokOd*12+row.McOd)+1);

                // The value is the clipped month count times the monthly amount; with 10 months at
                // 150.00 that gives 1500.00. Only the returned DataSet changes; nothing is written
                // back to the table.
                row.Wartosc=(decimal)row.IloscMcy*row.KwotaMc;
                row.Lp=i;
            }
            return ds;
        }
    }
}
