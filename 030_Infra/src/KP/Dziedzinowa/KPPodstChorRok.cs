using System;
using System.Linq;
using System.Data;
using Infra.Bazy;
using Infra.Biblioteki;
using Infra.Bezpieczenstwo;
using Infra.Edytory;
using Infra.Eksport;
using Infra.Formy;
using Infra.Kalendarz;
using Infra.OdwolanieDoWKlasie;
using Infra.Standardy;

namespace Infra.KP.Dziedzinowa
{
    /// <summary>
    /// Klasa reprezentująca wiersze w tabeli dbo.KPPodstChorRok bazy danych SQL.
    /// </summary>
    [InitDb]
    [InitUpr]
    public class KPPodstChorRok: IKlasaDziedzinowa
    {
        /// <summary>
        /// Pole odpowiadające za nazwę kolumny NrEwid w tabeli: dbo.KPPodstChorRok.
        /// </summary>
        public Nullable<int> nrEwid;
        /// <summary>
        /// Pole odpowiadające za nazwę kolumny KodZasilku w tabeli: dbo.KPPodstChorRok.
        /// </summary>
        public string kodZasilku;
        /// <summary>
        /// Pole odpowiadające za nazwę kolumny TypUmowy w tabeli: dbo.KPPodstChorRok.
        /// </summary>
        public Nullable<char> typUmowy;
        /// <summary>
        /// Pole odpowiadające za nazwę kolumny PodstDodat w tabeli: dbo.KPPodstChorRok.
        /// </summary>
        public Nullable<char> podstDodat;
        /// <summary>
        /// Pole odpowiadające za nazwę kolumny RokNal w tabeli: dbo.KPPodstChorRok.
        /// </summary>
        public Nullable<int> rokNal;
        /// <summary>
        /// Pole odpowiadające za nazwę kolumny RokOLP w tabeli: dbo.KPPodstChorRok.
        /// </summary>
        public Nullable<int> rokOLP;
        /// <summary>
        /// Pole odpowiadające za nazwę kolumny McOLP w tabeli: dbo.KPPodstChorRok.
        /// </summary>
        public Nullable<int> mcOLP;
        /// <summary>
        /// Pole odpowiadające za nazwę kolumny PodstawaBrutto w tabeli: dbo.KPPodstChorRok.
        /// </summary>
        public Nullable<decimal> podstawaBrutto;
        /// <summary>
        /// Pole odpowiadające za nazwę kolumny SkladkiZUS w tabeli: dbo.KPPodstChorRok.
        /// </summary>
        public Nullable<decimal> skladkiZUS;
        /// <summary>
        /// Pole odpowiadające za nazwę kolumny Oper w tabeli: dbo.KPPodstChorRok.
        /// </summary>
        public string oper;
        /// <summary>
        /// Pole odpowiadające za nazwę kolumny DataCzas w tabeli: dbo.KPPodstChorRok.
        /// </summary>
        public Nullable<DateTime> dataCzas;

        /// <summary>
        /// pole odpowiadające za dostęp do bazy danych jako połączenie SQL
        /// </summary>
        static DostepBd baza;
        /// <summary>
        /// pole odpowiedzialne za dostęp do uprawnień dla operacji wykonywanych na tabelach
        /// </summary>
        static Uprawnienia upr;   

        /// <summary>
        /// metoda odpowiadająca za ustawienie sterownika bazy danych oraz połączenia z bazą SQL dla wszystkich obiektów klasy dla tej warstwy biznesowej
        /// </summary>
        /// <param name="baza1">sterownik bazy danych oraz połączenie z bazą SQL który dla wszystkich obiektów klasy zostanie ustawiony</param>
		public static void SetBaza(DostepBd baza1)
		{
			// Shared by every instance and every static method of the class; the last call wins.
			baza = baza1;                
		}

        /// <summary>
        /// metoda odpowiadająca za ustawienie uprawnień dla wszystkich obiektów klasy dla tej warstwy biznesowej
        /// </summary>
        /// <param name="upr1">egzemplarz uprawnień który dla wszystkich obiektów klasy zostania ustawiony</param>
        public static void SetUprawnienia(Uprawnienia upr1)
		{  
            // The same upr is used for the Oper column by every write in this class.
            upr = upr1;
		}

        /// <summary>
        /// konstruktor tworzący obiekt klasy na podstawie przekazanych wartości
        /// </summary>
        /// <param name="nrEwid">nowa wartość dla pola nrEwid</param>
        /// <param name="kodZasilku">nowa wartość dla pola kodZasilku</param>
        /// <param name="typUmowy">nowa wartość dla pola typUmowy</param>
        /// <param name="podstDodat">nowa wartość dla pola podstDodat</param>
        /// <param name="rokNal">nowa wartość dla pola rokNal</param>
        /// <param name="rokOLP">nowa wartość dla pola rokOLP</param>
        /// <param name="mcOLP">nowa wartość dla pola mcOLP</param>
        /// <param name="podstawaBrutto">nowa wartość dla pola podstawaBrutto</param>
        /// <param name="skladkiZUS">nowa wartość dla pola skladkiZUS</param>
        /// <param name="oper">nowa wartość dla pola oper</param>
        /// <param name="dataCzas">nowa wartość dla pola dataCzas</param>
        public KPPodstChorRok(Nullable<int> nrEwid, string kodZasilku, Nullable<char> typUmowy, Nullable<char> podstDodat, Nullable<int> rokNal, Nullable<int> rokOLP, Nullable<int> mcOLP, Nullable<decimal> podstawaBrutto, Nullable<decimal> skladkiZUS, string oper, Nullable<DateTime> dataCzas)
        {
            this.nrEwid = nrEwid;
            this.kodZasilku = kodZasilku;
            this.typUmowy = typUmowy;
            this.podstDodat = podstDodat;
            this.rokNal = rokNal;
            this.rokOLP = rokOLP;
            this.mcOLP = mcOLP;
            this.podstawaBrutto = podstawaBrutto;
            this.skladkiZUS = skladkiZUS;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>
        /// konstruktor tworzący pusty obiekt klasy
        /// </summary>
        public KPPodstChorRok()
        {
        }

        //czytanie
        /// <summary>
		/// funkcja zwracająca wszystkie wiersze z tabeli dbo.KPPodstChorRok bazy danych SQL jako DataSet - kolekcja obiektóœ klasy KPPodstChorRok
		/// </summary>
        /// <param name="ds">DataSet do którego dopisujemy wszystkie wiersze z tabeli dbo.KPPodstChorRok bazy danych SQL</param>
        /// <returns>DataSet - kolekcja obiektóœ klasy KPPodstChorRok z tabeli dbo.KPPodstChorRok bazy danych SQL</returns>
		public static DataSet DajWszystko(DataSet ds)
		{
			// SetBaza must have been called before any static method uses baza, otherwise it is
			// null.
			baza.PolDajDS_DA("select nrEwid, kodZasilku, typUmowy, podstDodat, rokNal, rokOLP, mcOLP, podstawaBrutto, skladkiZUS, oper, dataCzas from KPPodstChorRok",
                "KPPodstChorRok", ds);
            // The key set on the DataTable consists of the seven columns used in every where
            // clause here, so DataTable.Rows.Find and merges match rows the same way the database
            // lookups do. Adding a duplicate key row to this table afterwards throws.
            ds.Tables["KPPodstChorRok"].PrimaryKey = new DataColumn[]{ ds.Tables["KPPodstChorRok"].Columns["NrEwid"],ds.Tables["KPPodstChorRok"].Columns["KodZasilku"],ds.Tables["KPPodstChorRok"].Columns["TypUmowy"],ds.Tables["KPPodstChorRok"].Columns["PodstDodat"],ds.Tables["KPPodstChorRok"].Columns["RokNal"],ds.Tables["KPPodstChorRok"].Columns["RokOLP"],ds.Tables["KPPodstChorRok"].Columns["McOLP"] };
            return ds;
		}

        /// <summary>
		/// funkcja zwracająca obiekt klasy KPPodstChorRok z tabeli dbo.KPPodstChorRok bazy danych SQL pobranego na podstawie podanych wartości pól klucza głównego
		/// </summary>
        /// <param name="nrEwid">wartość dla pola klucza głównego nrEwid w tabeli dbo.KPPodstChorRok</param>
        /// <param name="kodZasilku">wartość dla pola klucza głównego kodZasilku w tabeli dbo.KPPodstChorRok</param>
        /// <param name="typUmowy">wartość dla pola klucza głównego typUmowy w tabeli dbo.KPPodstChorRok</param>
        /// <param name="podstDodat">wartość dla pola klucza głównego podstDodat w tabeli dbo.KPPodstChorRok</param>
        /// <param name="rokNal">wartość dla pola klucza głównego rokNal w tabeli dbo.KPPodstChorRok</param>
        /// <param name="rokOLP">wartość dla pola klucza głównego rokOLP w tabeli dbo.KPPodstChorRok</param>
        /// <param name="mcOLP">wartość dla pola klucza głównego mcOLP w tabeli dbo.KPPodstChorRok</param>
		/// <returns>obiekt klasy KPPodstChorRok z tabeli dbo.KPPodstChorRok bazy danych SQL pobranego na podstawie podanych wartości pól klucza głównego</returns>
        public static KPPodstChorRok DajObiekt(Nullable<int> nrEwid, string kodZasilku, Nullable<char> typUmowy, Nullable<char> podstDodat, Nullable<int> rokNal, Nullable<int> rokOLP, Nullable<int> mcOLP)
		{
			// Each parameter is passed as a value, DbType, size triple, in the order of @0..@6. A
			// null key field becomes DBNull, and because "=" never matches NULL in SQL such a
			// lookup finds no row.
			DataTable dt = baza.PolDajDT_DA("select nrEwid, kodZasilku, typUmowy, podstDodat, rokNal, rokOLP, mcOLP, podstawaBrutto, skladkiZUS, oper, dataCzas from KPPodstChorRok where "+
               "NrEwid=@0 AND KodZasilku=@1 AND TypUmowy=@2 AND PodstDodat=@3 AND RokNal=@4 AND RokOLP=@5 AND McOLP=@6"
                ,
              new object[]{ nrEwid!=null?(object)nrEwid:DBNull.Value,DbType.Int32,nrEwid!=null?4:1,
kodZasilku!=null?(object)kodZasilku:DBNull.Value,DbType.AnsiString,kodZasilku==null?1:kodZasilku.Length,
typUmowy!=null?(object)typUmowy:DBNull.Value,DbType.StringFixedLength,typUmowy!=null?1:1,
podstDodat!=null?(object)podstDodat:DBNull.Value,DbType.StringFixedLength,podstDodat!=null?1:1,
rokNal!=null?(object)rokNal:DBNull.Value,DbType.Int16,rokNal!=null?2:1,
rokOLP!=null?(object)rokOLP:DBNull.Value,DbType.Int16,rokOLP!=null?2:1,
mcOLP!=null?(object)mcOLP:DBNull.Value,DbType.Int16,mcOLP!=null?2:1});
            KPPodstChorRok x=null;
            // The key conditions select at most one row; with none, the method returns null.
            if(dt.Rows.Count>0)
                x = DataRow2KPPodstChorRok(dt.Rows[0]);
            return x;
        }

        /// <summary>
		/// funkcja pozwalająca określić czy istnieje już obiekt klasy KPPodstChorRok w tabeli dbo.KPPodstChorRok bazy danych SQL na podstawie podanych wartości pól klucza głównego
		/// </summary>
        /// <param name="nrEwid">wartość dla pola klucza głównego nrEwid w tabeli dbo.KPPodstChorRok</param>
        /// <param name="kodZasilku">wartość dla pola klucza głównego kodZasilku w tabeli dbo.KPPodstChorRok</param>
        /// <param name="typUmowy">wartość dla pola klucza głównego typUmowy w tabeli dbo.KPPodstChorRok</param>
        /// <param name="podstDodat">wartość dla pola klucza głównego podstDodat w tabeli dbo.KPPodstChorRok</param>
        /// <param name="rokNal">wartość dla pola klucza głównego rokNal w tabeli dbo.KPPodstChorRok</param>
        /// <param name="rokOLP">wartość dla pola klucza głównego rokOLP w tabeli dbo.KPPodstChorRok</param>
        /// <param name="mcOLP">wartość dla pola klucza głównego mcOLP w tabeli dbo.KPPodstChorRok</param>
		/// <returns>true gdy już istnieje i false w przeciwnym wypadku</returns>
        public static bool CzyIstnieje(Nullable<int> nrEwid, string kodZasilku, Nullable<char> typUmowy, Nullable<char> podstDodat, Nullable<int> rokNal, Nullable<int> rokOLP, Nullable<int> mcOLP)
		{
            // Uses the same key triples as DajObiekt; a null key field makes this return false
            // even if a row with NULL exists.
            return baza.PolDajInt("select count(*) from KPPodstChorRok where "+
                "NrEwid=@0 AND KodZasilku=@1 AND TypUmowy=@2 AND PodstDodat=@3 AND RokNal=@4 AND RokOLP=@5 AND McOLP=@6"
               ,
              new object[]{ nrEwid!=null?(object)nrEwid:DBNull.Value,DbType.Int32,nrEwid!=null?4:1,
kodZasilku!=null?(object)kodZasilku:DBNull.Value,DbType.AnsiString,kodZasilku==null?1:kodZasilku.Length,
typUmowy!=null?(object)typUmowy:DBNull.Value,DbType.StringFixedLength,typUmowy!=null?1:1,
podstDodat!=null?(object)podstDodat:DBNull.Value,DbType.StringFixedLength,podstDodat!=null?1:1,
rokNal!=null?(object)rokNal:DBNull.Value,DbType.Int16,rokNal!=null?2:1,
rokOLP!=null?(object)rokOLP:DBNull.Value,DbType.Int16,rokOLP!=null?2:1,
mcOLP!=null?(object)mcOLP:DBNull.Value,DbType.Int16,mcOLP!=null?2:1})>0;
		}
      

        //zapisywanie
        /// <summary>
		/// metoda dopisująca obiekt klasy KPPodstChorRok do tabeli dbo.KPPodstChorRok bazy danych SQL
		/// </summary>
		/// <returns>true gdy się udało i false w przeciwnym wypadku</returns>
        public bool Dopisz()
		{
            // DataCzas is set by the server clock through GetDate(), not from the dataCzas field,
            // and Oper is always the logged-in user rather than the oper field. upr must be set
            // through SetUprawnienia before this call.
            baza.PolBezW("insert into KPPodstChorRok(NrEwid, KodZasilku, TypUmowy, PodstDodat, RokNal, RokOLP, McOLP, PodstawaBrutto, SkladkiZUS, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, GetDate())",
                new object[]{ nrEwid!=null?(object)nrEwid:DBNull.Value,DbType.Int32,nrEwid!=null?4:1,
kodZasilku!=null?(object)kodZasilku:DBNull.Value,DbType.AnsiString,kodZasilku==null?1:kodZasilku.Length,
typUmowy!=null?(object)typUmowy:DBNull.Value,DbType.StringFixedLength,typUmowy!=null?1:1,
podstDodat!=null?(object)podstDodat:DBNull.Value,DbType.StringFixedLength,podstDodat!=null?1:1,
rokNal!=null?(object)rokNal:DBNull.Value,DbType.Int16,rokNal!=null?2:1,
rokOLP!=null?(object)rokOLP:DBNull.Value,DbType.Int16,rokOLP!=null?2:1,
mcOLP!=null?(object)mcOLP:DBNull.Value,DbType.Int16,mcOLP!=null?2:1,
new Paczka(podstawaBrutto!=null?(object)podstawaBrutto:DBNull.Value,10,2),DbType.Decimal,5,
new Paczka(skladkiZUS!=null?(object)skladkiZUS:DBNull.Value,15,2),DbType.Decimal,5,
upr.Login,DbType.AnsiString,upr.Login.Length
                });
            return true;
        }  
        

        /// <summary>
		/// metoda modyfikująca dane w tabeli dbo.KPPodstChorRok bazy danych SQL istniejącego obiektu klasy KPPodstChorRok
		/// </summary>
		/// <returns>true gdy się udało i false w przeciwnym wypadku</returns>
        public bool Modyfikuj()
        {
            // Sets the key columns to the object's own values and matches on those same values, so
            // this call can change only the non-key columns; changing a key field on the object
            // first makes the update match a different row or none at all. No error is raised when
            // zero rows are affected, and the method still returns true.
            baza.PolBezW("update KPPodstChorRok set NrEwid=@0, KodZasilku=@1, TypUmowy=@2, PodstDodat=@3, RokNal=@4, RokOLP=@5, McOLP=@6, PodstawaBrutto=@7, SkladkiZUS=@8, Oper=@9, DataCzas=GetDate() where "+
               "NrEwid=@10 and KodZasilku=@11 and TypUmowy=@12 and PodstDodat=@13 and RokNal=@14 and RokOLP=@15 and McOLP=@16"
                ,
                new object[]{ nrEwid!=null?(object)nrEwid:DBNull.Value,DbType.Int32,nrEwid!=null?4:1,
kodZasilku!=null?(object)kodZasilku:DBNull.Value,DbType.AnsiString,kodZasilku==null?1:kodZasilku.Length,
typUmowy!=null?(object)typUmowy:DBNull.Value,DbType.StringFixedLength,typUmowy!=null?1:1,
podstDodat!=null?(object)podstDodat:DBNull.Value,DbType.StringFixedLength,podstDodat!=null?1:1,
rokNal!=null?(object)rokNal:DBNull.Value,DbType.Int16,rokNal!=null?2:1,
rokOLP!=null?(object)rokOLP:DBNull.Value,DbType.Int16,rokOLP!=null?2:1,
mcOLP!=null?(object)mcOLP:DBNull.Value,DbType.Int16,mcOLP!=null?2:1,
new Paczka(podstawaBrutto!=null?(object)podstawaBrutto:DBNull.Value,10,2),DbType.Decimal,5,
new Paczka(skladkiZUS!=null?(object)skladkiZUS:DBNull.Value,15,2),DbType.Decimal,5,
upr.Login,DbType.AnsiString,upr.Login.Length,
nrEwid!=null?(object)nrEwid:DBNull.Value,DbType.Int32,nrEwid!=null?4:1,
kodZasilku!=null?(object)kodZasilku:DBNull.Value,DbType.AnsiString,kodZasilku==null?1:kodZasilku.Length,
typUmowy!=null?(object)typUmowy:DBNull.Value,DbType.StringFixedLength,typUmowy!=null?1:1,
podstDodat!=null?(object)podstDodat:DBNull.Value,DbType.StringFixedLength,podstDodat!=null?1:1,
rokNal!=null?(object)rokNal:DBNull.Value,DbType.Int16,rokNal!=null?2:1,
rokOLP!=null?(object)rokOLP:DBNull.Value,DbType.Int16,rokOLP!=null?2:1,
mcOLP!=null?(object)mcOLP:DBNull.Value,DbType.Int16,mcOLP!=null?2:1
                });
            return true;
        }

        /// <summary>
		/// metoda usuwająca obiekt klasy KPPodstChorRok z tabeli dbo.KPPodstChorRok bazy danych SQL na podstawie istniejącego obiektu klasy KPPodstChorRok
		/// </summary>
		/// <returns>true gdy się udało i false w przeciwnym wypadku</returns>
		public bool Usun()
		{
            baza.OtworzPolaczenie();
            // The transaction is closed here only when this call opened it (trans is true); when a
            // caller already holds a transaction, commit, rollback and closing the connection are
            // left to that caller.
            bool trans = baza.OtworzTransakcje();
            //przygotowanie dodatkowych danych
            oper = upr.Login;            
            // This value never reaches the database, because Modyfikuj sends GetDate() for
            // DataCzas; it only updates the in-memory object.
            dataCzas = System.DateTime.Now;
            try
            {
                // Writes the current login and time through an update before the delete, so the
                // last state of the row carries who removed it; any audit mechanism working on
                // updates sees this change first. Both statements share the transaction opened
                // above, so a failed delete also rolls back this update.
                Modyfikuj();
                baza.PolBezW("delete from KPPodstChorRok where "+
                "NrEwid=@0 and KodZasilku=@1 and TypUmowy=@2 and PodstDodat=@3 and RokNal=@4 and RokOLP=@5 and McOLP=@6 "
                ,
                   new object[]{ nrEwid!=null?(object)nrEwid:DBNull.Value,DbType.Int32,nrEwid!=null?4:1,
kodZasilku!=null?(object)kodZasilku:DBNull.Value,DbType.AnsiString,kodZasilku==null?1:kodZasilku.Length,
typUmowy!=null?(object)typUmowy:DBNull.Value,DbType.StringFixedLength,typUmowy!=null?1:1,
podstDodat!=null?(object)podstDodat:DBNull.Value,DbType.StringFixedLength,podstDodat!=null?1:1,
rokNal!=null?(object)rokNal:DBNull.Value,DbType.Int16,rokNal!=null?2:1,
rokOLP!=null?(object)rokOLP:DBNull.Value,DbType.Int16,rokOLP!=null?2:1,
mcOLP!=null?(object)mcOLP:DBNull.Value,DbType.Int16,mcOLP!=null?2:1
                });
                if (trans)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception e)
            {
                if (trans)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                // Rethrows after rollback so the caller still sees the failure; the method returns
                // true only when no exception occurred.
                throw e;
            }
            return true;
		}

        /// <summary>
		/// funkcja zwracająca obiekt klasy KPPodstChorRok na podstawie DataRow
		/// </summary>
        /// <param name="dr">DataRow na podstawie której zostanie obiekt klasy KPPodstChorRok zwrócony</param>
		/// <returns>obiekt klasy KPPodstChorRok na podstawie DataRow</returns>
		public static KPPodstChorRok DataRow2KPPodstChorRok(DataRow dr)
        {
            try
            {
                // Each field is read in its own try block, so a value that fails to parse leaves
                // only that field null and the rest of the row is still filled. The outer catch
                // returns null only for failures outside those blocks.
                KPPodstChorRok tempKPPodstChorRok = new KPPodstChorRok();
                { try { tempKPPodstChorRok.nrEwid = dr.IsNull("NrEwid") ? (Nullable<int>)null : int.Parse(dr["NrEwid"].ToString()); }
                    catch { } }
                { try { tempKPPodstChorRok.kodZasilku = dr.IsNull("KodZasilku") ? null : dr["KodZasilku"].ToString(); }
                    catch { } }
                { try { tempKPPodstChorRok.typUmowy = dr.IsNull("TypUmowy") ? (Nullable<char>)null : dr["TypUmowy"].ToString()[0]; }
                    catch { } }
                { try { tempKPPodstChorRok.podstDodat = dr.IsNull("PodstDodat") ? (Nullable<char>)null : dr["PodstDodat"].ToString()[0]; }
                    catch { } }
                { try { tempKPPodstChorRok.rokNal = dr.IsNull("RokNal") ? (Nullable<int>)null : int.Parse(dr["RokNal"].ToString()); }
                    catch { } }
                { try { tempKPPodstChorRok.rokOLP = dr.IsNull("RokOLP") ? (Nullable<int>)null : int.Parse(dr["RokOLP"].ToString()); }
                    catch { } }
                { try { tempKPPodstChorRok.mcOLP = dr.IsNull("McOLP") ? (Nullable<int>)null : int.Parse(dr["McOLP"].ToString()); }
                    catch { } }
                { try { tempKPPodstChorRok.podstawaBrutto = dr.IsNull("PodstawaBrutto") ? (Nullable<decimal>)null : decimal.Parse(dr["PodstawaBrutto"].ToString()); }
                    catch { } }
                { try { tempKPPodstChorRok.skladkiZUS = dr.IsNull("SkladkiZUS") ? (Nullable<decimal>)null : decimal.Parse(dr["SkladkiZUS"].ToString()); }
                    catch { } }
                { try { tempKPPodstChorRok.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); }
                    catch { } }
                { try { tempKPPodstChorRok.dataCzas = dr.IsNull("DataCzas") ? (Nullable<DateTime>)null : DateTime.Parse(dr["DataCzas"].ToString()); }
                    catch { } }
                return tempKPPodstChorRok;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// funkcja wyszukująca obiekt klasy KPPodstChorRok na podstawie przekazanego obiektu klasy KPPodstChorRok w DataTable
        /// </summary>
        /// <param name="x">szukany obiekt klasy KPPodstChorRok</param>
        /// <param name="dt">DataTable w którym szukamy</param>
        /// <returns>indeks znalezionego wiersza</returns>
        public static int SzukajPozWDT(KPPodstChorRok x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                // Compares by string form of each key column, so a null field on x (ToString gives
                // an empty string) matches only an empty cell such as a DBNull one. A null
                // kodZasilku throws here instead of being skipped.
                for (; i < dt.Rows.Count
                    && !(dt.Rows[i]["NrEwid"].ToString() == x.nrEwid.ToString()
                    && dt.Rows[i]["KodZasilku"].ToString() == x.kodZasilku.ToString()
                    && dt.Rows[i]["TypUmowy"].ToString() == x.typUmowy.ToString()
                    && dt.Rows[i]["PodstDodat"].ToString() == x.podstDodat.ToString()
                    && dt.Rows[i]["RokNal"].ToString() == x.rokNal.ToString()
                    && dt.Rows[i]["RokOLP"].ToString() == x.rokOLP.ToString()
                    && dt.Rows[i]["McOLP"].ToString() == x.mcOLP.ToString())
                    ; i++) ;
                // Returns the index of the first matching row, or -1 when the loop ran off the
                // end.
                if (i != dt.Rows.Count)
                {
                    return i;
                }
                else
                {
                    return -1;
                }
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// funkcja wyszukująca obiekt klasy KPPodstChorRok na podstawie przekazanych danych w DataTable
        /// </summary>
        /// <param name="nazwaKolumny">nazwa kolumny w DataTable z katlórej pobieramy dane</param>
        /// <param name="wartKolumny">szukana wartość w kolumnie o nazwie nazwaKolumny</param>
        /// <param name="dt">DataTable w którym szukamy</param>
        /// <returns>obiekt klasy KPPodstChorRok ze znalezionego wiersza</returns>
        public static KPPodstChorRok SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                // Stops at the first row whose column, as text, equals wartKolumny; the comparison
                // is ordinal and case-sensitive.
                for (; i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny; i++) ;
                if (i == dt.Rows.Count)
                {
                    return null;
                }
                else
                {
                    return DataRow2KPPodstChorRok(dt.Rows[i]);
                }
            }
            catch
            {
                return null;
            }
        }

        //implementacja interfejsu IKlasaDziedzinowa

		/// <summary>
		/// pobierz obiekt wykorzystywany jako wartosc sterujaca w definicji ramek ze stalymi danymi(uzywane w pojedynczych ramkach
        /// korzystających z tej klasy dziedzinowej)
		/// </summary>
		/// <param name="klucz"></param>
		/// <returns></returns>
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            // The interface members below return fixed values: null, false and an empty string.
            return null;
        }

        /// <summary>
        /// pobranie obiektu i poinformowanie o wymaganiu na jego podstawie
        /// </summary>
        /// <returns></returns>
        public bool I_SprawdzPoprawnosc(string klucz)
        {
            return false;
        }
        /// <summary>
        /// Pozwala uzyskac wartosc do wyswietlenia(np w ramce, wydruku itp) na postawie klucza szukania 
        /// (parametr string klucz oddzielony od pozostalych wartosci (w przypadku kluczy zlozonych) znakiem ",").
        /// </summary>
        /// <param name="klucz"></param>
        /// <returns></returns>
        public string I_PobierzOpis(string klucz)
        {
            return "";
        }
        /// <summary>
        /// z obiektu uzyskaj string zawierajacy klucz rozdzielony znakiem ","
        /// </summary>
        /// <returns></returns>
        public string I_DajKlucz()
        {
            return "";
        }
		
      	/// <summary>
      	/// Sums PodstawaBrutto - SkladkiZUS over every row of one employee, benefit code, contract
      	/// type and rokNal, so the result covers all RokOLP/McOLP months of that year. Example: two
      	/// rows 3000.00/411.30 and 3200.00/438.72 give 2588.70 + 2761.28 = 5350.00. Returns null
      	/// when no row matches or every difference is NULL.
      	/// </summary>
      	public static decimal? DajSumeBruttoMinusZus(int nrEwid, string kodZasilku,
            char typUmowy, char podstDodat, int rokNal)
		{
            const string sql =
            "SELECT	SUM(PodstawaBrutto - SkladkiZUS)" + "\r\n" +
            "FROM	KPPodstChorRok" + "\r\n" +
            "WHERE	NrEwid = @0" + "\r\n" +
            "	AND	KodZasilku = @1" + "\r\n" +
            "	AND	TypUmowy = @2" + "\r\n" +
            "	AND	PodstDodat = @3" + "\r\n" +
            "	AND	RokNal = @4";
		    // Stays null if the reader yields no row at all.
		    decimal? result = null;
		    // The reader is disposed by the using block even when GetDecimal throws.
		    using (var dr = baza.PolDajDataReader(sql, new object[]
		        {
		            nrEwid, DbType.Int32, 4, 
                    kodZasilku, DbType.AnsiString, kodZasilku.Length,
                    typUmowy, DbType.AnsiStringFixedLength, 1,
                    podstDodat, DbType.AnsiStringFixedLength, 1,
                    rokNal, DbType.Int16, 2
		        }))
		    {
		        if (dr.Read())
		        {
		            // SUM over zero rows yields one row holding NULL, not zero, so the NULL check
		            // is what turns "no data" into a null result instead of an exception from
		            // GetDecimal.
		            if (!dr.IsDBNull(0))
		            {
		                result = dr.GetDecimal(0);
		            }
		        }
		    }
		    return result;
		}

        /// <summary>
        /// Removes all month rows of one year for the given employee, benefit code, contract type
        /// and flag in one statement, with no audit update beforehand and no transaction of its
        /// own.
        /// </summary>
        public static void UsunWierszeDlaRoku(int nrEwid, string kodZasilku,
            char typUmowy, char podstDodat, int rokNal)
        {
            const string sql =
                "DELETE" + "\r\n" +
                "FROM	KPPodstChorRok" + "\r\n" +
                "WHERE	NrEwid = @0" + "\r\n" +
                "	AND	KodZasilku = @1" + "\r\n" +
                "	AND	TypUmowy = @2" + "\r\n" +
                "	AND	PodstDodat = @3" + "\r\n" +
                "	AND	RokNal = @4";
            // kodZasilku must not be null, because its Length supplies the parameter size.
            baza.PolBezW(sql, new object[]
                {
                    nrEwid, DbType.Int32, 4,
                    kodZasilku, DbType.AnsiString, kodZasilku.Length,
                    typUmowy, DbType.AnsiStringFixedLength, 1,
                    podstDodat, DbType.AnsiStringFixedLength, 1,
                    rokNal, DbType.Int16, 2
                });
        }

        /// <summary>
        /// Loads every year of the given combination into the "KPPodstChorRok" table of ds, newest
        /// rokNal first. No primary key is set here, unlike DajWszystko, so Rows.Find cannot be
        /// used on this table unless the key is added later.
        /// </summary>
        public static void DajWszystkoDlaPracownikaZasilkuUmowy(
            int nrEwid, string kodZasilku, char typUmowy, char podstDodat,
            DataSet ds)
        {
            const string sql = 
                "SELECT	NrEwid, KodZasilku, TypUmowy, PodstDodat, RokNal, RokOLP, McOLP, PodstawaBrutto, SkladkiZUS, Oper, DataCzas" + "\r\n" +
                "FROM	KPPodstChorRok" + "\r\n" +
                "WHERE	NrEwid = @0" + "\r\n" +
                "	AND	KodZasilku = @1" + "\r\n" +
                "	AND	TypUmowy = @2" + "\r\n" +
                "	AND	PodstDodat = @3" + "\r\n" +
                "ORDER BY RokNal DESC";
            baza.PolDajDS_DA(sql, "KPPodstChorRok", ds, 
                new object[]{
                    nrEwid, DbType.Int32, 4, 
                    kodZasilku, DbType.AnsiString, kodZasilku.Length,
                    typUmowy, DbType.AnsiStringFixedLength, 1,
                    podstDodat, DbType.AnsiStringFixedLength, 1
                    }
                );
        }
    }
}
