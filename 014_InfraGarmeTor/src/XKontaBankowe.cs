/*
 * Reads and writes bank-account rows of the XKontaBankowe table, each identified by five string
 * key columns (SySlow, SyKlucz, SyKraj, NrBanku, NrKonta). All database work goes through the
 * static handle set by SetBaza, and writes take the login from the rights object set by
 * SetUprawnienia, so both setters must run before any other call. Static lookups either fill a
 * table named XKontaBankowe in a DataSet and give it the five-column primary key, or turn the
 * first result row into an object through DataRow2XKontaBankowe. Dopisz and Modyfikuj write every
 * field back, stamping Oper with the login and DataCzas with server time. Usun runs Modyfikuj and
 * then the delete. The I_ methods turn a whitespace-split five-part key into a lookup, an
 * existence check or a display text.
 */
using System;
using System.Data;
using System.Linq;

using Infra.Formy;
using Infra.Bazy;
using Infra.Bezpieczenstwo;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Uwaga: poniższy opis ArtProcesu nie służy generowaniu klas dziedzinowych ale generowaniu formatek
    /// usunięcie poniższego opisu uniemożliwi tworzenie i modyfikowanie parametrów formatki
    ///ArtProcesu=XKontaBankowe, Patrz Infra.Formy.OpisFormy
    ///{00018_opis_stylow}
    ///OpisForm{{OpisStylow{
    ///styl_ap(XKontaBankowe);
    ///</OpisStylow{{OpisForm}}00018}}
    ///
    ///{00019_opis_VKontaBankowe}
    ///OpisForm{{OpisZbioru{
    ///WidokSys=VKontaBankowe;
    ///UprZapis=N;
    ///UprOdczyt=N;
    ///OpisEditZbioru=XKontaBankowe;
    ///PominKolumny=UpTxt1,UpTxt2,UpTxt3,UpTxt4;
    ///PokazKolumny=;
    ///OpisTekstow{
    ///kol(sySlow=Nazwa slownika);
    ///kol(syKlucz=Klucz slownika);
    ///kol(syKraj=Kraj);
    ///kol(nrKonta=Nr konta);
    ///kol(kodTytuluKonta=Kod);
    ///kol(kontoIBAN=Nr IBAN);
    ///kol(opis=Tytuł konta);
    ///kol(syWaluty=Waluta);
    ///kol(czyGlowne=Konto główne);
    ///kol(hBProgram=Kod programu);
    ///kol(aktywny=Aktywne);
    ///kol(syKth=Kontrahent);
    ///kol(syPodm=Podmiot);
    ///kol(bankNazwa=Bank);
    ///};
    ///OpisDodatkowe{{
    ///widok:{{
    ///kol(sySlow, DisplayFormat=Fstr'upper', width=110px);
    ///kol(nrBanku, Visible=false);
    ///kol(syKth, DisplayFormat=Fstr'upper');
    ///kol(syPodm, DisplayFormat=Fstr'upper');
    ///};
    ///po:{
    ///Grupy: GrupaPoLinii(pozycja, szerg=140px, odstep=5px);
    ///syKraj(dlugosc=20);
    ///nrKonta(dlugosc=30);
    ///kodTytuluKonta(dlugosc=17, pozycja=4);
    ///kontoIBAN(dlugosc=30, pozycja=5, odstepX=5px);
    ///opis(pozycja=6, szerg=280px, dlugosc=50, odstepX=5px);
    ///syWaluty(dlugosc=5, odstepX=100px);
    ///czyGlowne(szerg=20px, odstepX=5px);
    ///hBProgram(dlugosc=15, odstepX=5px);
    ///skopVal(syKth, 1215);
    ///skopTxt(syKth);
    ///skopVal(syPodm, 1216);
    ///skopTxt(syPodm);
    ///};
    ///};
    ///</OpisZbioru{{OpisForm}}00019}}
    /// </summary>
    [InitDb]
    [InitUpr]
    public class XKontaBankowe : Standardy.KlasaDziedzinowa, Standardy.IKlasaDziedzinowa
    {
        /**
            <summary>
                <para xml:space="preserve">
                <column name='SySlow'  havingTableName='true' propertyName='sySlow' isPrimaryKey='true' newNullString='null' />
                <column name='SyKlucz'  havingTableName='true' propertyName='syKlucz' isPrimaryKey='true' newNullString='null' />
                <column name='SyKraj'  havingTableName='true' propertyName='syKraj' isPrimaryKey='true' newNullString='null' />
                <column name='NrBanku'  havingTableName='true' propertyName='nrBanku' isPrimaryKey='true' newNullString='null' />
                <column name='NrKonta'  havingTableName='true' propertyName='nrKonta' isPrimaryKey='true' newNullString='null' />
                <column name='KodTytuluKonta' propertyName='kodTytuluKonta' />
                <column name='KontoIBAN' propertyName='kontoIBAN' />
                <column name='SyWaluty' propertyName='syWaluty' />
                <column name='CzyGlowne' propertyName='czyGlowne' />
                <column name='HBProgram' propertyName='hBProgram' />
                <column name='Aktywny' propertyName='aktywny' />
                <column name='SyKth' propertyName='syKth' />
                <column name='SyPodm' propertyName='syPodm' />
                <column name='DoDnia' propertyName='doDnia' />
                <column name='WBFormat' propertyName='wBFormat' />
                </para>
            </summary>
        */
        public string sySlow;
        public string syKlucz;
        public string syKraj;
        /// <summary>
        /// nrBanku is the fourth key part and is also the column on which the reading queries join
        /// XSlBank, where they take KodSWIFT, NazwaSkr or the bank name from.
        /// </summary>
        public string nrBanku;
        public string nrKonta;
        public string kodTytuluKonta;
        /// <summary>
        /// Stored as a Boolean parameter and read back by parsing the cell's text, so it is null
        /// only when the column is NULL, missing from the query or unparsable.
        /// </summary>
        public bool? kontoIBAN;
        public string syWaluty;
        /// <summary>
        /// Drives the choice of a default account: DajGlowne looks only at rows where CzyGlowne is
        /// true, and both DajKontoDomyslne overloads sort true before false.
        /// </summary>
        public bool? czyGlowne;
        public string hBProgram;
        /// <summary>
        /// DajDlaNrKonta returns only rows with Aktywny = 1, and the default-account queries rank
        /// active rows ahead of inactive ones among rows with the same CzyGlowne.
        /// </summary>
        public bool? aktywny;
        public string syKth;
        public string syPodm;
        /// <summary>
        /// Optional end date. The four-argument DajKontoDomyslne drops rows whose DoDnia is earlier
        /// than the requested date. Several queries here do not select doDnia at all, so objects
        /// built from them carry null here.
        /// </summary>
        public DateTime? doDnia;
        public string wBFormat;
   

        /// <summary>
        /// oper and dataCzas are filled when a row is read, but Dopisz and Modyfikuj ignore both
        /// fields and store upr.Login and the server's GetDate() instead.
        /// </summary>
        public string oper;
        public DateTime? dataCzas;

        

        /// <summary>
        /// Both handles are static, so every instance and every static method uses the same
        /// connection object and the same user; a method called before its setter dereferences
        /// null.
        /// </summary>
        private static DostepBd baza;
        private static Uprawnienia upr;
        /// <summary>
        /// Przekazuje referencję do obiektu dostępu do bazy danych do obsługi bazy danych.
        /// </summary>
        /// <param name="baza1">Uchwyt do bazy danych. </param>
        public static
        void SetBaza(DostepBd baza1)
        {
           // Replaces the handle for all later calls, including calls through objects created
           // earlier.
           baza = baza1;
        }
        /// <summary>
        /// Przekazuje referencję do obiektu Uprawnienia w celu odczytu
        /// uprawnień bieżącego użytkownia.
        /// </summary>
        /// <param name="upr1">Referencja do obiektu Uprawnienia</param>
        public static void
        SetUprawnienia(Uprawnienia upr1)
        {
           // Dopisz, Modyfikuj and Usun read upr.Login, and its Length is taken, so the login must
           // be non-null by the time they run.
           upr = upr1;
        }

        /// <summary>
        /// Tworzy nowy obiekt.
        /// </summary>
        public XKontaBankowe(
                  string sySlow,
                  string syKlucz,
                  string syKraj,
                  string nrBanku,
                  string nrKonta,
                  string kodTytuluKonta,
                  Nullable<bool> kontoIBAN,
                  string syWaluty,
                  Nullable<bool> czyGlowne,
                  string hBProgram,
                  Nullable<bool> aktywny,
                  string syKth,
                  string syPodm,
                  Nullable<DateTime> doDnia,
                  string wBFormat,
                  
                  string oper,
                  Nullable<DateTime> dataCzas
         )
        {
            // Copies the arguments without checks. Null is accepted for every field, and the write
            // methods later send a null field to the database as DBNull.
            this.sySlow = sySlow;
            this.syKlucz = syKlucz;
            this.syKraj = syKraj;
            this.nrBanku = nrBanku;
            this.nrKonta = nrKonta;
            this.kodTytuluKonta = kodTytuluKonta;
            this.kontoIBAN = kontoIBAN;
            this.syWaluty = syWaluty;
            this.czyGlowne = czyGlowne;
            this.hBProgram = hBProgram;
            this.aktywny = aktywny;
            this.syKth = syKth;
            this.syPodm = syPodm;
            this.doDnia = doDnia;
            this.wBFormat = wBFormat;
            
            this.oper = oper;
            this.dataCzas = dataCzas;
        }
        /// <summary>
        /// Tworzy nowy obiekt.
        /// </summary>
        public XKontaBankowe()
        {
        }

        /// <summary>
        /// Pobiera całą tabelę do DataSet
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            // Loads every row and every stored column into the table named XKontaBankowe inside
            // ds, which is then returned as the same object.
            baza.PolDajDS_DA(
"select sySlow, syKlucz, syKraj, nrBanku, nrKonta, kodTytuluKonta, kontoIBAN, syWaluty, czyGlowne, hBProgram, aktywny, syKth, syPodm, doDnia, wBFormat, oper, dataCzas from XKontaBankowe",
                "XKontaBankowe", ds);
            // The column lookups find "SySlow" although the query names it "sySlow", because
            // DataColumnCollection falls back to a case-insensitive match. Setting PrimaryKey lets
            // Rows.Find take the five key values, and it throws if the loaded rows repeat a key or
            // hold null in a key column.
            ds.Tables["XKontaBankowe"].PrimaryKey = new DataColumn[]{
            ds.Tables["XKontaBankowe"].Columns["SySlow"],
            ds.Tables["XKontaBankowe"].Columns["SyKlucz"],
            ds.Tables["XKontaBankowe"].Columns["SyKraj"],
            ds.Tables["XKontaBankowe"].Columns["NrBanku"],
            ds.Tables["XKontaBankowe"].Columns["NrKonta"],
            };

            // Returns the DataSet that was passed in, not a copy.
            return ds;
        }

        /**
         Jeżeli rekord nie istnieje, zwrócony jest null
        */
        /// <summary>
        /// Wczytuje obiekt z bazy dla podanego klucza głównego
        /// </summary>
        public static XKontaBankowe DajObiekt(
        string sySlow, string syKlucz, string syKraj, string nrBanku, string nrKonta)
        {
            // Parameters go in triples of value, DbType and size. A null value becomes DBNull with
            // size 1; otherwise the size is the string length. For example, sySlow "AB" gives
            // "AB", AnsiString, 2, and a null syKraj gives DBNull, AnsiString, 1.
            DataTable dt = baza.PolDajDT_DA("select sySlow, syKlucz, syKraj, nrBanku, nrKonta, kodTytuluKonta, kontoIBAN, syWaluty, czyGlowne, hBProgram, aktywny, syKth, syPodm, doDnia, wBFormat, oper, dataCzas from XKontaBankowe" +
 
                " where SySlow=@0 AND SyKlucz=@1 AND SyKraj=@2 AND NrBanku=@3 AND NrKonta=@4",
                new object[]{
                  (sySlow == null)?(object)DBNull.Value:sySlow, DbType.AnsiString, (sySlow == null)?1:sySlow.Length,
                  (syKlucz == null)?(object)DBNull.Value:syKlucz, DbType.AnsiString, (syKlucz == null)?1:syKlucz.Length,
                  (syKraj == null)?(object)DBNull.Value:syKraj, DbType.AnsiString, (syKraj == null)?1:syKraj.Length,
                  (nrBanku == null)?(object)DBNull.Value:nrBanku, DbType.AnsiString, (nrBanku == null)?1:nrBanku.Length,
                  (nrKonta == null)?(object)DBNull.Value:nrKonta, DbType.AnsiString, (nrKonta == null)?1:nrKonta.Length});

            // Stays null when no row matches, which is the documented result for a missing record.
            XKontaBankowe x = null;
            // Only the first row is used. The five-column key normally makes it the only one.
            if (dt.Rows.Count > 0) {
                x = DataRow2XKontaBankowe(dt.Rows[0]);
            }
            return x;
        }
        /// <summary>
        /// Sprawdza czy obiekt jest w bazie
        /// </summary>
        public static bool CzyIstnieje(
        string sySlow, string syKlucz, string syKraj, string nrBanku, string nrKonta)
        {
            // Counts the rows with the given key and reduces the count to a bool, so any positive
            // count gives true. Null key parts are bound as DBNull in the same way as in
            // DajObiekt.
            return baza.PolDajInt(
                "select count(*) from XKontaBankowe" +

 " where SySlow=@0 AND SyKlucz=@1 AND SyKraj=@2 AND NrBanku=@3 AND NrKonta=@4",
                new object[]{
                  (sySlow == null)?(object)DBNull.Value:sySlow, DbType.AnsiString, (sySlow == null)?1:sySlow.Length,
                  (syKlucz == null)?(object)DBNull.Value:syKlucz, DbType.AnsiString, (syKlucz == null)?1:syKlucz.Length,
                  (syKraj == null)?(object)DBNull.Value:syKraj, DbType.AnsiString, (syKraj == null)?1:syKraj.Length,
                  (nrBanku == null)?(object)DBNull.Value:nrBanku, DbType.AnsiString, (nrBanku == null)?1:nrBanku.Length,
                  (nrKonta == null)?(object)DBNull.Value:nrKonta, DbType.AnsiString, (nrKonta == null)?1:nrKonta.Length}) > 0;
        }
        /**
          <summary>
             Dopisuje obiekt do bazy.
          </summary>
        */
        public bool Dopisz()
        {
            // Inserts all fifteen data fields plus Oper from upr.Login, while DataCzas comes from
            // the server's GetDate(), not from the dataCzas field. Boolean parameters pass size 1
            // whether or not they are null.
            baza.PolBezW("insert into XKontaBankowe" +
"(SySlow, SyKlucz, SyKraj, NrBanku, NrKonta, KodTytuluKonta, KontoIBAN, SyWaluty, CzyGlowne, HBProgram, Aktywny, SyKth, SyPodm, DoDnia, WBFormat, Oper, DataCzas)" +
                " values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, GetDate())",

                new object[]{
                (sySlow == null)?(object)DBNull.Value:sySlow, DbType.AnsiString, (sySlow == null)?1:sySlow.Length,
                (syKlucz == null)?(object)DBNull.Value:syKlucz, DbType.AnsiString, (syKlucz == null)?1:syKlucz.Length,
                (syKraj == null)?(object)DBNull.Value:syKraj, DbType.AnsiString, (syKraj == null)?1:syKraj.Length,
                (nrBanku == null)?(object)DBNull.Value:nrBanku, DbType.AnsiString, (nrBanku == null)?1:nrBanku.Length,
                (nrKonta == null)?(object)DBNull.Value:nrKonta, DbType.AnsiString, (nrKonta == null)?1:nrKonta.Length,
                (kodTytuluKonta == null)?(object)DBNull.Value:kodTytuluKonta, DbType.AnsiString, (kodTytuluKonta == null)?1:kodTytuluKonta.Length,
                (kontoIBAN == null)?(object)DBNull.Value:kontoIBAN, DbType.Boolean, (kontoIBAN == null)?1:1,
                (syWaluty == null)?(object)DBNull.Value:syWaluty, DbType.AnsiString, (syWaluty == null)?1:syWaluty.Length,
                (czyGlowne == null)?(object)DBNull.Value:czyGlowne, DbType.Boolean, (czyGlowne == null)?1:1,
                (hBProgram == null)?(object)DBNull.Value:hBProgram, DbType.AnsiString, (hBProgram == null)?1:hBProgram.Length,
                (aktywny == null)?(object)DBNull.Value:aktywny, DbType.Boolean, (aktywny == null)?1:1,
                (syKth == null)?(object)DBNull.Value:syKth, DbType.AnsiString, (syKth == null)?1:syKth.Length,
                (syPodm == null)?(object)DBNull.Value:syPodm, DbType.AnsiString, (syPodm == null)?1:syPodm.Length,
                (doDnia == null)?(object)DBNull.Value:doDnia, DbType.DateTime, (doDnia == null)?1:4,
                (wBFormat == null)?(object)DBNull.Value:wBFormat, DbType.AnsiString, (wBFormat == null)?1:wBFormat.Length,
                upr.Login, DbType.AnsiString, upr.Login.Length,
            });
            // The method has no false path; it returns true once PolBezW returns without throwing.
            return true;
        }
        /**
          <summary>
             Modyfikuje obiekt
          </summary>
        */
        public bool Modyfikuj()
        {
            // The SET list also writes the five key columns, but it sends the same current field
            // values that the WHERE clause (@16 to @20) matches. So this method cannot move a row
            // to a new key; the row is found and kept under the key the object holds now.
            baza.PolBezW("update XKontaBankowe set SySlow=@0, SyKlucz=@1, SyKraj=@2, NrBanku=@3, NrKonta=@4, KodTytuluKonta=@5, KontoIBAN=@6, SyWaluty=@7, CzyGlowne=@8, HBProgram=@9, Aktywny=@10, SyKth=@11, SyPodm=@12, DoDnia=@13, WBFormat=@14, Oper=@15, DataCzas=GetDate()" +
                " where SySlow=@16 and SyKlucz=@17 and SyKraj=@18 and NrBanku=@19 and NrKonta=@20",
                new object[]{
                (sySlow == null)?(object)DBNull.Value:sySlow, DbType.AnsiString, (sySlow == null)?1:sySlow.Length,
                (syKlucz == null)?(object)DBNull.Value:syKlucz, DbType.AnsiString, (syKlucz == null)?1:syKlucz.Length,
                (syKraj == null)?(object)DBNull.Value:syKraj, DbType.AnsiString, (syKraj == null)?1:syKraj.Length,
                (nrBanku == null)?(object)DBNull.Value:nrBanku, DbType.AnsiString, (nrBanku == null)?1:nrBanku.Length,
                (nrKonta == null)?(object)DBNull.Value:nrKonta, DbType.AnsiString, (nrKonta == null)?1:nrKonta.Length,
                (kodTytuluKonta == null)?(object)DBNull.Value:kodTytuluKonta, DbType.AnsiString, (kodTytuluKonta == null)?1:kodTytuluKonta.Length,
                (kontoIBAN == null)?(object)DBNull.Value:kontoIBAN, DbType.Boolean, (kontoIBAN == null)?1:1,
                (syWaluty == null)?(object)DBNull.Value:syWaluty, DbType.AnsiString, (syWaluty == null)?1:syWaluty.Length,
                (czyGlowne == null)?(object)DBNull.Value:czyGlowne, DbType.Boolean, (czyGlowne == null)?1:1,
                (hBProgram == null)?(object)DBNull.Value:hBProgram, DbType.AnsiString, (hBProgram == null)?1:hBProgram.Length,
                (aktywny == null)?(object)DBNull.Value:aktywny, DbType.Boolean, (aktywny == null)?1:1,
                (syKth == null)?(object)DBNull.Value:syKth, DbType.AnsiString, (syKth == null)?1:syKth.Length,
                (syPodm == null)?(object)DBNull.Value:syPodm, DbType.AnsiString, (syPodm == null)?1:syPodm.Length,
                (doDnia == null)?(object)DBNull.Value:doDnia, DbType.DateTime, (doDnia == null)?1:4,
                (wBFormat == null)?(object)DBNull.Value:wBFormat, DbType.AnsiString, (wBFormat == null)?1:wBFormat.Length,
                upr.Login, DbType.AnsiString, upr.Login.Length,
                                                (sySlow == null)?(object)DBNull.Value:sySlow, DbType.AnsiString, (sySlow == null)?1:sySlow.Length,
                                                (syKlucz == null)?(object)DBNull.Value:syKlucz, DbType.AnsiString, (syKlucz == null)?1:syKlucz.Length,
                                                (syKraj == null)?(object)DBNull.Value:syKraj, DbType.AnsiString, (syKraj == null)?1:syKraj.Length,
                                                (nrBanku == null)?(object)DBNull.Value:nrBanku, DbType.AnsiString, (nrBanku == null)?1:nrBanku.Length,
                                                (nrKonta == null)?(object)DBNull.Value:nrKonta, DbType.AnsiString, (nrKonta == null)?1:nrKonta.Length,
   
            });
            // Like Dopisz, it returns true unconditionally once the statement call returns. It
            // does not report how many rows were updated, so an object whose key matches nothing
            // still gives true.
            return true;
        }
        /**
          <summary>
             Usuwa obiekt z bazy danych.
          </summary>
        */
        public bool Usun()
        {
            // The connection is opened before the transaction so that the update and the delete
            // below run on the same connection.
            baza.OtworzPolaczenie();
            // wewnTransakcja records whether OtworzTransakcje reported a transaction for this
            // call. Only then does this method commit or roll back and close the connection;
            // otherwise it leaves both open for the caller.
            bool wewnTransakcja = baza.OtworzTransakcje();

            // Sets the object's fields before the update. The stored Oper comes from upr.Login in
            // Modyfikuj anyway, and the stored DataCzas comes from GetDate(), so the DateTime.Now
            // value stays only on the object.
            oper = upr.Login;
            dataCzas = DateTime.Now;

            try
            {
                Modyfikuj(); // taki workaround pozwalający przekazać kto usunął poprzez trigger usuwający
                // Deletes by the same five key values that the preceding update matched, so both
                // statements touch the same row.
                baza.PolBezW("delete from XKontaBankowe where SySlow=@0 and SyKlucz=@1 and SyKraj=@2 and NrBanku=@3 and NrKonta=@4 ",
                    new object[]{
                        (sySlow == null)?(object)DBNull.Value:sySlow, DbType.AnsiString, (sySlow == null)?1:sySlow.Length,
                                                (syKlucz == null)?(object)DBNull.Value:syKlucz, DbType.AnsiString, (syKlucz == null)?1:syKlucz.Length,
                                                (syKraj == null)?(object)DBNull.Value:syKraj, DbType.AnsiString, (syKraj == null)?1:syKraj.Length,
                                                (nrBanku == null)?(object)DBNull.Value:nrBanku, DbType.AnsiString, (nrBanku == null)?1:nrBanku.Length,
                                                (nrKonta == null)?(object)DBNull.Value:nrKonta, DbType.AnsiString, (nrKonta == null)?1:nrKonta.Length,
   
                    });
                // Commit (true) and close happen only on the success path and only for a
                // transaction this call reported.
                if (wewnTransakcja)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception e)
            {
                // On any failure in the update or the delete, a transaction reported here is
                // rolled back (false) and the connection closed before the exception is passed on.
                if (wewnTransakcja)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                // Rethrows the caught exception, so Usun never returns false; it either returns
                // true or throws.
                throw e;
            }
            return true;
        }
        /// <summary>
        /// Konstruuje obiet na podstawie DataRow
        /// </summary>
        public static XKontaBankowe DataRow2XKontaBankowe(System.Data.DataRow dr)
        {
            // Builds an object from any row that has some of the expected column names. Each field
            // is read in its own try block, so a missing column or a value that cannot be parsed
            // leaves only that field null, and the other fields are still filled.
            try
            {
                XKontaBankowe ob = new XKontaBankowe();
				// dr.IsNull throws for a column the query did not select. For example, rows from
				// DajWszystkoXFirmaCechy have no DoDnia column, so the doDnia read below fails
				// silently and the field stays null.
				try { ob.sySlow = dr.IsNull("SySlow")?null:dr["SySlow"].ToString(); } catch {}
				try { ob.syKlucz = dr.IsNull("SyKlucz")?null:dr["SyKlucz"].ToString(); } catch {}
				try { ob.syKraj = dr.IsNull("SyKraj")?null:dr["SyKraj"].ToString(); } catch {}
				try { ob.nrBanku = dr.IsNull("NrBanku")?null:dr["NrBanku"].ToString(); } catch {}
				try { ob.nrKonta = dr.IsNull("NrKonta")?null:dr["NrKonta"].ToString(); } catch {}
				try { ob.kodTytuluKonta = dr.IsNull("KodTytuluKonta")?null:dr["KodTytuluKonta"].ToString(); } catch {}
				// Boolean cells are read by parsing their text. A bit value renders as "True" or
				// "False", and bool.Parse accepts either regardless of case; any other text such
				// as "1" fails to parse and leaves the field null.
				try { ob.kontoIBAN = dr.IsNull("KontoIBAN")?null:(Nullable<bool>)bool.Parse(dr["KontoIBAN"].ToString()); } catch {}
				try { ob.syWaluty = dr.IsNull("SyWaluty")?null:dr["SyWaluty"].ToString(); } catch {}
				try { ob.czyGlowne = dr.IsNull("CzyGlowne")?null:(Nullable<bool>)bool.Parse(dr["CzyGlowne"].ToString()); } catch {}
				try { ob.hBProgram = dr.IsNull("HBProgram")?null:dr["HBProgram"].ToString(); } catch {}
				try { ob.aktywny = dr.IsNull("Aktywny")?null:(Nullable<bool>)bool.Parse(dr["Aktywny"].ToString()); } catch {}
				try { ob.syKth = dr.IsNull("SyKth")?null:dr["SyKth"].ToString(); } catch {}
				try { ob.syPodm = dr.IsNull("SyPodm")?null:dr["SyPodm"].ToString(); } catch {}
				// The date goes through ToString and DateTime.Parse, so both steps use the current
				// culture's format. A value that does not round-trip leaves doDnia null.
				try { ob.doDnia = dr.IsNull("DoDnia")?null:(Nullable<DateTime>)DateTime.Parse(dr["DoDnia"].ToString()); } catch {}
				try { ob.wBFormat = dr.IsNull("WBFormat")?null:dr["WBFormat"].ToString(); } catch {}
				
				try { ob.oper = dr.IsNull("Oper")?null:dr["Oper"].ToString(); } catch {}
				try { ob.dataCzas = dr.IsNull("DataCzas")?null:(Nullable<DateTime>)DateTime.Parse(dr["DataCzas"].ToString()); } catch {}
                // The returned object has no link to the row; later changes to either do not
                // affect the other.
                return ob;
            }
            catch
            {
                // Because every field read catches its own errors, this outer branch is reached
                // only if creating the object itself throws.
                return null;
            }
        }
        /// <summary>
        /// Zwraca pozycję
        /// </summary>
        public static int SzukajPozWDT(XKontaBankowe x, System.Data.DataTable dt)
        {
            // A null x gives -1 without looking at the table.
            if (x != null)
            {
                int i = 0;
                // Linear scan that stops at the first row whose five key cells, compared as
                // strings, all equal x's key fields. For example, if rows 0 and 1 differ from x in
                // NrKonta and row 2 matches everything, the loop exits with i = 2. Each key field
                // of x must be non-null, because ToString is called on it.
                for (i = 0; (i < dt.Rows.Count) && (
                                                        (dt.Rows[i]["SySlow"].ToString() != x.sySlow.ToString()) ||
                                                        (dt.Rows[i]["SyKlucz"].ToString() != x.syKlucz.ToString()) ||
                                                        (dt.Rows[i]["SyKraj"].ToString() != x.syKraj.ToString()) ||
                                                        (dt.Rows[i]["NrBanku"].ToString() != x.nrBanku.ToString()) ||
                                                        (dt.Rows[i]["NrKonta"].ToString() != x.nrKonta.ToString())
                                                        ); ++i) ;
                // i equals Rows.Count only when the loop ran past the end without a match, which
                // falls through to -1.
                if (i != dt.Rows.Count) return i;
            }
            return -1;
        }
        /// <summary>
        /// Konstruuje obiet na podstawie DataRow z zadaną wartością w zadanej kolumnie.
        /// </summary>
        public static XKontaBankowe SzukajPozWDTPoKolumnie(String nazwaKolumny, String wartKolumny, System.Data.DataTable dt)
        {
            // Any exception, such as a column name the table does not have or a null dt, makes the
            // method return null, the same result as no match.
            try
            {
                int i = 0;
                // Cells are compared by their string form. A DBNull cell renders as "", so passing
                // "" for wartKolumny matches the first row where that column is null.
                for (i = 0; (i < dt.Rows.Count) && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny; ++i);
                // Only the first matching row is converted. Later rows with the same value are
                // ignored.
                if (i != dt.Rows.Count)
                    return DataRow2XKontaBankowe(dt.Rows[i]);
                else
                    return null;
            }
            catch
            {
                return null;
            }
        }

		
		#region 20200316 - rozszerzenie pobierania danych o kolumnę NazwaSkr z tablicy XSlBank
        ///<summary>
        ///Pobiera pełną zawartość danych z tabeli XKontaBankowe
        ///</summary>
        public static DataSet DajWszystkoXFirmaCechy(DataSet ds, string syPodm)
        {
            // Selects only rows whose SySlow is the literal 'XFC' and whose SyPodm is the given
            // value. The comma join keeps only accounts whose NrBanku has a row in XSlBank, and it
            // adds that bank's KodSWIFT column. doDnia is not selected. syPodm must be non-null
            // because its Length is taken.
            baza.PolDajDS_DA(@"select k.sySlow, k.syKlucz, k.syKraj, k.nrBanku, k.nrKonta, k.kodTytuluKonta, k.kontoIBAN, k.syWaluty, k.czyGlowne, k.hBProgram,
                            k.aktywny, k.syKth, k.syPodm, k.wBFormat, k.oper, k.dataCzas, b.KodSWIFT from XKontaBankowe k, XSlBank b 
                            WHERE SySlow='XFC' AND SyPodm=@0 AND k.NrBanku=b.NrBanku",
                "XKontaBankowe", ds, syPodm, DbType.String, syPodm.Length);

            // The primary key is built from the five key columns, which this query selects; the
            // extra KodSWIFT column does not take part.
            ds.Tables["XKontaBankowe"].PrimaryKey = new DataColumn[]{
            ds.Tables["XKontaBankowe"].Columns["SySlow"],
            ds.Tables["XKontaBankowe"].Columns["SyKlucz"],
            ds.Tables["XKontaBankowe"].Columns["SyKraj"],
            ds.Tables["XKontaBankowe"].Columns["NrBanku"],
            ds.Tables["XKontaBankowe"].Columns["NrKonta"],
            };
            // The filled table holds the joined columns, so code reading it can use KodSWIFT next
            // to the account fields.
            return ds;
        }

        ///<summary>
        ///Pobiera pełną zawartość danych z tabeli XKontaBankowe
        ///</summary>
        public static DataSet DajWszystkoXFirmaCechyDlaFaktury(DataSet ds, string syPodm)
        {
            // Same filter and join as DajWszystkoXFirmaCechy, but the extra column is the bank's
            // NazwaSkr, renamed XSlBankNazwaSkr.
            baza.PolDajDS_DA(@"select k.sySlow, k.syKlucz, k.syKraj, k.nrBanku, k.nrKonta, k.kodTytuluKonta, k.kontoIBAN, k.syWaluty, k.czyGlowne, k.hBProgram,
                            k.aktywny, k.syKth, k.syPodm, k.wBFormat, k.oper, k.dataCzas, b.NazwaSkr XSlBankNazwaSkr from XKontaBankowe k, XSlBank b 
                            WHERE SySlow='XFC' AND SyPodm=@0 AND k.NrBanku=b.NrBanku",
                "XKontaBankowe", ds, syPodm, DbType.String, syPodm.Length);

            // Same five-column key as the other fills. A duplicate key among the joined rows would
            // make this assignment throw.
            ds.Tables["XKontaBankowe"].PrimaryKey = new DataColumn[]{
            ds.Tables["XKontaBankowe"].Columns["SySlow"],
            ds.Tables["XKontaBankowe"].Columns["SyKlucz"],
            ds.Tables["XKontaBankowe"].Columns["SyKraj"],
            ds.Tables["XKontaBankowe"].Columns["NrBanku"],
            ds.Tables["XKontaBankowe"].Columns["NrKonta"],
            };
            // Returns ds with the XSlBankNazwaSkr column beside the account columns.
            return ds;
        }

        ///<summary>
        ///Pobiera pełną zawartość danych z tabeli XKontaBankowe
        ///</summary>
        public static DataSet DajWszystkoXFirmaCechyDoWyciagow(DataSet ds, string syPodm)
        {
            // Two inner joins: an account is left out if its KodTytuluKonta has no row in
            // XTytulKonta or its NrBanku has no row in XSlBank. The result adds the title
            // description as XTytulKontaOpis and the bank short name as XSlBankNazwaSkr.
            string sqlSelect = @"SELECT k.sySlow, k.syKlucz, k.syKraj, k.nrBanku, k.nrKonta, k.kodTytuluKonta, k.kontoIBAN, k.syWaluty, k.czyGlowne, k.hBProgram,
                            k.aktywny, k.syKth, k.syPodm,k.wBFormat, k.oper, k.dataCzas, t.Opis XTytulKontaOpis, b.NazwaSkr XSlBankNazwaSkr
FROM	XKontaBankowe k
INNER JOIN	XTytulKonta t
	ON	t.KodTytuluKonta = k.KodTytuluKonta
INNER JOIN	XSlBank b 
	ON	b.NrBanku = k.NrBanku
WHERE SySlow = 'XFC'
	AND SyPodm = @0";

            // The single parameter @0 carries syPodm. SySlow stays fixed to 'XFC' in the SQL text.
            baza.PolDajDS_DA(sqlSelect, "XKontaBankowe", ds, syPodm, DbType.String, syPodm.Length);

            // Sets the five-column key on the joined table, as in the other fills.
            ds.Tables["XKontaBankowe"].PrimaryKey = new DataColumn[]{
            ds.Tables["XKontaBankowe"].Columns["SySlow"],
            ds.Tables["XKontaBankowe"].Columns["SyKlucz"],
            ds.Tables["XKontaBankowe"].Columns["SyKraj"],
            ds.Tables["XKontaBankowe"].Columns["NrBanku"],
            ds.Tables["XKontaBankowe"].Columns["NrKonta"],
            };
            // Returns ds with XTytulKontaOpis and XSlBankNazwaSkr beside the account columns.
            return ds;
        }
		#endregion

        /// <summary>
        /// Accounts for one dictionary and one contractor, limited to banks present in XSlBank,
        /// with KodSWIFT added. Both arguments must be non-null.
        /// </summary>
        public static DataSet DajWszystkoXSlKth(DataSet ds, string sySlow, string syKth)
        {
            // sySlow binds to @0 and syKth to @1, in the order the parameter triples are listed.
            baza.PolDajDS_DA(@"select k.sySlow, k.syKlucz, k.syKraj, k.nrBanku, k.nrKonta, k.kodTytuluKonta, k.kontoIBAN, k.syWaluty, k.czyGlowne, k.hBProgram,
                            k.aktywny, k.syKth, k.syPodm, k.wBFormat, k.oper, k.dataCzas, b.KodSWIFT from XKontaBankowe k, XSlBank b 
                            WHERE SySlow=@0 AND SyKth=@1 AND k.NrBanku=b.NrBanku",
                "XKontaBankowe", ds, sySlow, DbType.String, sySlow.Length, syKth, DbType.String, syKth.Length);

            // Sets the same five-column primary key as the other fills.
            ds.Tables["XKontaBankowe"].PrimaryKey = new DataColumn[]{
            ds.Tables["XKontaBankowe"].Columns["SySlow"],
            ds.Tables["XKontaBankowe"].Columns["SyKlucz"],
            ds.Tables["XKontaBankowe"].Columns["SyKraj"],
            ds.Tables["XKontaBankowe"].Columns["NrBanku"],
            ds.Tables["XKontaBankowe"].Columns["NrKonta"],
            };
            return ds;
        }

        /// <summary>
        /// Finds the main account in three fallback steps. It returns an empty object, with every
        /// field null, rather than null when all three steps find nothing.
        /// </summary>
        public static XKontaBankowe DajGlowne(string sySlow, string syPodm)
        {
            // Starting from a new object, not null, gives callers a non-null result even when no
            // step finds a row.
            XKontaBankowe x = new XKontaBankowe();

            // Step one: main accounts of this dictionary and this syPodm whose bank exists in
            // XSlBank. The first row wins.
            DataTable dt = baza.PolDajDT_DA(@"select k.sySlow, k.syKlucz, k.syKraj, k.nrBanku, k.nrKonta, k.kodTytuluKonta, k.kontoIBAN, k.syWaluty, k.czyGlowne, k.hBProgram,
                            k.aktywny, k.syKth, k.syPodm, k.wBFormat, k.oper, k.dataCzas, b.KodSWIFT from XKontaBankowe k, XSlBank b 
                            WHERE SySlow=@0 AND SyPodm=@1 AND CzyGlowne = 'TRUE' AND k.NrBanku=b.NrBanku",
                "XKontaBankowe", sySlow, DbType.String, sySlow.Length, syPodm, DbType.String, syPodm.Length);

            if (dt.Rows.Count > 0)            
                x = DataRow2XKontaBankowe(dt.Rows[0]);       
            else
            {
                // Step two: main accounts of this dictionary for any SyPodm and without the bank
                // join. The query includes doDnia, unlike steps one and three, so the Modyfikuj
                // calls below write back the stored DoDnia instead of null.
                dt = baza.PolDajDT_DA(@"select k.sySlow, k.syKlucz, k.syKraj, k.nrBanku, k.nrKonta, k.kodTytuluKonta, k.kontoIBAN, k.syWaluty, k.czyGlowne, k.hBProgram,
                            k.aktywny, k.syKth, k.syPodm, k.doDnia, k.wBFormat, k.oper, k.dataCzas from XKontaBankowe k
                            WHERE SySlow=@0 AND CzyGlowne = 'TRUE'",
                "XKontaBankowe", sySlow, DbType.String, sySlow.Length);

                if (dt.Rows.Count > 0)
                {
                    // Overwrites SyPodm in every fetched row with the requested syPodm. ToList
                    // takes a snapshot of the rows before they are changed.
                    dt.AsEnumerable().ToList().ForEach(rw => rw.SetField<string>("SyPodm", syPodm));
                    // Each changed row is turned into an object and saved through Modyfikuj. This
                    // reassigns every main account of the dictionary to this syPodm in the table,
                    // one update per row, and each save needs upr to be set.
                    dt.AsEnumerable().ToList().Select(rw => DataRow2XKontaBankowe(rw)).ToList().ForEach(ob => ob.Modyfikuj());
                    
                    // The first of the rows just updated is returned; it is not looked up again,
                    // because the inner join would drop it when its NrBanku has no row in XSlBank.
                    x = DataRow2XKontaBankowe(dt.Rows[0]);
                }
                else if (dt.Rows.Count == 0)
                {
                    // Step three: used only when no main account exists at all. It takes the first
                    // row of the dictionary with a non-null HBProgram, without writing anything.
                    dt = baza.PolDajDT_DA(@"select k.sySlow, k.syKlucz, k.syKraj, k.nrBanku, k.nrKonta, k.kodTytuluKonta, k.kontoIBAN, k.syWaluty, k.czyGlowne, k.hBProgram,
                            k.aktywny, k.syKth, k.syPodm, k.wBFormat, k.oper, k.dataCzas from XKontaBankowe k
                            WHERE SySlow=@0 AND HBProgram is not null",
                    "XKontaBankowe", sySlow, DbType.String, sySlow.Length);

                    if (dt.Rows.Count > 0)
                        x = DataRow2XKontaBankowe(dt.Rows[0]);
                }

                
            }

            // The result comes from whichever step found a row first, or stays the empty object.
            return x;
        }

        /// <summary>
        /// Default account for one dictionary key. It returns null when nothing matches, unlike the
        /// four-argument overload, which returns an empty object.
        /// </summary>
        public static XKontaBankowe DajKontoDomyslne(string sySlow, string syKlucz)
        {
            XKontaBankowe x = new XKontaBankowe();

            // The sort puts main accounts first, then active ones, then the earliest DoDnia. In
            // SQL Server ascending order NULL sorts first, so a row with no end date wins a tie
            // against a dated one. Accounts without an XSlBank row are excluded. Both arguments
            // must be non-null.
            DataTable dt = baza.PolDajDT_DA(@"select k.sySlow, k.syKlucz, k.syKraj, k.nrBanku, k.nrKonta, k.kodTytuluKonta, k.kontoIBAN, k.syWaluty, k.czyGlowne, k.hBProgram,
                            k.aktywny, k.syKth, k.syPodm, k.wBFormat, k.oper, k.dataCzas, b.KodSWIFT from XKontaBankowe k, XSlBank b 
                            WHERE SySlow=@0 AND SyKlucz = @1 AND k.NrBanku=b.NrBanku order by CzyGlowne desc, Aktywny desc, DoDnia asc",
                "XKontaBankowe", sySlow, DbType.String, sySlow.Length, syKlucz, DbType.String, syKlucz.Length);

            // Only the top-ranked row is converted.
            if (dt.Rows.Count > 0)
                x = DataRow2XKontaBankowe(dt.Rows[0]);
            else return null;

            return x;
        }

        /// <summary>
        /// Default account with optional date and currency filters. Passing null for data or
        /// syWaluty turns that filter off.
        /// </summary>
        public static XKontaBankowe DajKontoDomyslne(string sySlow, string syKlucz, DateTime? data, string syWaluty)
        {
            // A row passes the date filter when no date is given, when it has no DoDnia, or when
            // DoDnia is on or after the date. In the sort, ISNULL maps a missing DoDnia to a
            // far-future value, so undated rows come after dated ones among equal CzyGlowne and
            // Aktywny. This is the reverse of the two-argument overload.
            string sqlSelect = @"SELECT	k.sySlow, k.syKlucz, k.syKraj, k.nrBanku, k.nrKonta, k.kodTytuluKonta, k.kontoIBAN, k.syWaluty, k.czyGlowne, k.hBProgram,
                            k.aktywny, k.syKth, k.syPodm, k.wBFormat, k.oper, k.dataCzas, b.KodSWIFT 
FROM	XKontaBankowe k
INNER JOIN XSlBank b
	ON	k.NrBanku = b.NrBanku
WHERE	SySlow= @0 
	AND SyKlucz = @1 
	AND (@2 IS NULL 
			OR DoDnia IS NULL 
			OR DoDnia >= @2)
	AND (@3 IS NULL 
			OR SyWaluty = @3)
ORDER BY CzyGlowne DESC, Aktywny DESC, ISNULL(DoDnia, CONVERT(datetime, '9999-01-01', 120)) ASC";

            // Returned unchanged, as an empty object, when no row passes the filters.
            XKontaBankowe x = new XKontaBankowe();

            // @2 and @3 receive DBNull when their argument is null, which makes the "IS NULL"
            // branches in the SQL true and so skips those filters.
            DataTable dt = baza.PolDajDT_DA(sqlSelect, "XKontaBankowe",
                sySlow, DbType.String, sySlow.Length,
                syKlucz, DbType.String, syKlucz.Length,
                (data.HasValue) ? (object)data.Value : DBNull.Value, DbType.DateTime, 1,
                (syWaluty == null) ? (object)DBNull.Value : syWaluty, DbType.AnsiString, (syWaluty != null) ? syWaluty.Length : 1);

            // Takes the top row of the ranking; rows that are not main or not active can still be
            // chosen when no better row exists.
            if (dt.Rows.Count > 0)
                x = DataRow2XKontaBankowe(dt.Rows[0]);

            return x;
        }

        /// <summary>
        /// Like the two-argument DajKontoDomyslne, but limited to one KodTytuluKonta. It returns an
        /// empty object instead of null when nothing matches. tytulKonta must be non-null.
        /// </summary>
        public static XKontaBankowe DajKontoDomyslneKodTytuluKonta(string sySlow, string syKlucz, string tytulKonta)
        {
            XKontaBankowe x = new XKontaBankowe();

            // The ordering keeps the tie-break of the two-argument overload: main, then active,
            // then ascending DoDnia with NULL first.
            DataTable dt = baza.PolDajDT_DA(@"select k.sySlow, k.syKlucz, k.syKraj, k.nrBanku, k.nrKonta, k.kodTytuluKonta, k.kontoIBAN, k.syWaluty, k.czyGlowne, k.hBProgram,
                            k.aktywny, k.syKth, k.syPodm, k.wBFormat, k.oper, k.dataCzas, b.KodSWIFT from XKontaBankowe k, XSlBank b 
                            WHERE SySlow=@0 AND SyKlucz = @1 AND k.NrBanku=b.NrBanku AND k.kodTytuluKonta=@2 order by k.CzyGlowne desc, k.Aktywny desc, k.DoDnia asc",
                "XKontaBankowe", sySlow, DbType.String, sySlow.Length, syKlucz, DbType.String, syKlucz.Length, tytulKonta, DbType.String, tytulKonta.Length);

            // Only the best-ranked row is kept.
            if (dt.Rows.Count > 0)
                x = DataRow2XKontaBankowe(dt.Rows[0]);          

            return x;
        }

        #region II.2 20160713 - metryczka klienta w kasie
        /// <summary>
        /// Fills a reduced account list for one dictionary and contractor, with bank details used
        /// for display.
        /// </summary>
        public static DataSet DajWszystkoXSlKthMetryczka(DataSet ds, string sySlow, string syKth)
        {
            // SWIFT and NazwaBanku come from XSlBank. Miejscowosc comes through a left outer join
            // on XSlMiast, so a bank without a matching city still appears, with a null
            // Miejscowosc.
            baza.PolDajDS_DA(@"select 
k.sySlow, 
k.syKlucz, 
k.syKraj, 
k.nrBanku, 
k.nrKonta, 
k.kodTytuluKonta, 
k.kontoIBAN, 
k.czyGlowne, 
k.aktywny, 
b.KodSWIFT AS SWIFT,
b.NzBank1 + ' ' + b.NzBank2 as NazwaBanku,
m.NMiasta as Miejscowosc,
k.hBProgram 
from XKontaBankowe k, XSlBank b LEFT OUTER JOIN XSlMiast m ON b.NrMiasta=m.NrMiasta
WHERE k.NrBanku=b.NrBanku AND k.SySlow=@0 AND k.SyKth=@1",
                "XKontaBankowe", ds, sySlow, DbType.String, sySlow.Length, syKth, DbType.String, syKth.Length);

            // The query selects all five key columns, so the primary key can be built from them.
            ds.Tables["XKontaBankowe"].PrimaryKey = new DataColumn[]{
            ds.Tables["XKontaBankowe"].Columns["SySlow"],
            ds.Tables["XKontaBankowe"].Columns["SyKlucz"],
            ds.Tables["XKontaBankowe"].Columns["SyKraj"],
            ds.Tables["XKontaBankowe"].Columns["NrBanku"],
            ds.Tables["XKontaBankowe"].Columns["NrKonta"],
            };
            return ds;
        }


        /// <summary>
        /// Pobiera aktywne konto na podstawie numeru konta.
        /// </summary>
        public static XKontaBankowe DajDlaNrKonta(String nrKonta)
        {
            // Stays null when no active row has the number.
            XKontaBankowe x = null;


            // REPLACE removes spaces from the argument on the server before comparing, so "12
            // 3456" matches a stored "123456". Only active rows are searched, and nrKonta must be
            // non-null.
            DataTable dt = baza.PolDajDT_DA(@"select k.sySlow, k.syKlucz, k.syKraj, k.nrBanku, k.nrKonta, k.kodTytuluKonta, k.kontoIBAN, k.syWaluty, k.czyGlowne, k.hBProgram,
                            k.aktywny, k.syKth, k.syPodm, k.wBFormat, k.oper, k.dataCzas from XKontaBankowe k
                            WHERE NrKonta=REPLACE(@0,' ','') AND Aktywny=1",
                "XKontaBankowe", nrKonta, DbType.String, nrKonta.Length);

            // When several active rows share the number, only the first one returned by the server
            // is used.
            if (dt.Rows.Count > 0)
                x = DataRow2XKontaBankowe(dt.Rows[0]);


            return x;

        }
        #endregion

        /// <summary>
        /// Pobiera rekordy konta bankowe danego kontrahenta
        /// </summary>
        public static DataSet DajWszystkoSySlowSyKth(DataSet ds, string sySlow, string syKth)
        {
            // Same column list as DajWszystko, filtered to one dictionary and contractor without
            // any join, so doDnia is included and accounts with an unknown bank are kept.
            baza.PolDajDS_DA("select sySlow, syKlucz, syKraj, nrBanku, nrKonta, kodTytuluKonta, kontoIBAN, syWaluty, czyGlowne, hBProgram, aktywny, syKth, syPodm, doDnia, wBFormat, oper, dataCzas from XKontaBankowe WHERE SySlow=@0 AND SyKth=@1",
                "XKontaBankowe", ds, sySlow, DbType.String, sySlow.Length, syKth, DbType.String, syKth.Length);

            // Sets the five-column key so callers can use Rows.Find on the filled table.
            ds.Tables["XKontaBankowe"].PrimaryKey = new DataColumn[]{
            ds.Tables["XKontaBankowe"].Columns["SySlow"],
            ds.Tables["XKontaBankowe"].Columns["SyKlucz"],
            ds.Tables["XKontaBankowe"].Columns["SyKraj"],
            ds.Tables["XKontaBankowe"].Columns["NrBanku"],
            ds.Tables["XKontaBankowe"].Columns["NrKonta"],
            };
            return ds;
        }
        #region I_ metody dla klasy KlasaDziedzinowa
        /**
         <summary>
             Wczytuje obiekt na podstawie klucza podzielonego przez znak podziałki kluczy
         </summary>
        */
        /// <summary>
        /// Pobiera obiekt na podstawie Klucz Czlon.Przek. Klucz Czlon.Przek...
        /// </summary>
        public override Standardy.IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            // x stays null if the key cannot be parsed or the lookup fails.
            XKontaBankowe x = null;
            try
            {
                // Split() with no arguments splits on whitespace, so a key is expected to hold its
                // five parts separated by single whitespace characters. Two spaces in a row
                // produce an empty part and shift the rest. Parts after the fifth are ignored.
                string[] tab = klucz.Split();
                String sySlow = tab[0];
                String syKlucz = tab[1];
                String syKraj = tab[2];
                String nrBanku = tab[3];
                String nrKonta = tab[4];

                // Fewer than five parts throw IndexOutOfRangeException, and a null klucz throws
                // NullReferenceException. The empty catch turns both, and any database error, into
                // a null result.
                x = DajObiekt(sySlow, syKlucz, syKraj, nrBanku, nrKonta);

            }
            catch { };
            return x;
        }
        /// <summary>
        /// Sprawdza czy klucz dotyczy prawidłowego obiektu
        /// </summary>
        public bool I_SprawdzPoprawnosc(string klucz)
        {
            // The result defaults to false, so an unparsable key and a missing row give the same
            // answer.
            bool b = false;
            try
            {
                // Same whitespace split and five-part layout as I_PobierzObiekt.
                string[] tab = klucz.Split();
                String sySlow = tab[0];
                String syKlucz = tab[1];
                String syKraj = tab[2];
                String nrBanku = tab[3];
                String nrKonta = tab[4];

                // Asks only whether the row exists through CzyIstnieje; no object is built.
                b = CzyIstnieje(sySlow, syKlucz, syKraj, nrBanku, nrKonta);

            }
            catch { };
            return b;
        }

        /// <summary>
        /// Pobiera opis obiektu dla klucza
        /// </summary>
        public string I_PobierzOpis(string klucz)
        {
            // The cast succeeds because I_PobierzObiekt only ever returns an XKontaBankowe or
            // null.
            XKontaBankowe xBnk = (XKontaBankowe)I_PobierzObiekt(klucz);
            // A missing account, or one without an account number, gives the empty string.
            if (xBnk != null && xBnk.nrKonta != null)
            {
                // Looks the bank up by the account's NrBanku; a missing bank also gives the empty
                // string.
                XSlBank x = XSlBank.DajObiekt(xBnk.nrBanku);
                // Bank name followed by the title code in brackets. For example, nzBank1 "Bank A"
                // and kodTytuluKonta "K1" give "Bank A (K1)".
                if (x != null) return x.nzBank1 + " (" + xBnk.kodTytuluKonta + ")";
            }
            return "";
        }

        /// <summary>
        /// Pobiera klucz na podstawie obiektu XKontaBankowe 
        /// jeżeli jako argument przyjdzie obiekt o innym typie- błąd
        /// </summary>
        public override string I_DajKlucz()
        {
            // Passes the five key fields in the same order that I_PobierzObiekt and
            // I_SprawdzPoprawnosc read them from the split key: sySlow, syKlucz, syKraj, nrBanku,
            // nrKonta.
            return BudowanieKluczaCzlonPrzediKlucz_Linie(new object[]{
                sySlow, syKlucz, syKraj, nrBanku, nrKonta});
        }
        #endregion
    }
}
