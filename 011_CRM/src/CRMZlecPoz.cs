/*
 * Maps rows of the CRMZlecPoz table, keyed by the pair NrZlec and Lp, to objects with one public
 * field per column, and reads, inserts, updates and deletes those rows. Every query this class
 * issues itself goes through the static baza set by SetBaza. Inserts, updates and deletes stamp
 * the operator from the static upr set by SetUprawnienia, so both setters must run before any
 * other member touches the database. Reads either fill a DataSet table named CRMZlecPoz that has a
 * two-column primary key, or turn a DataRow into an object through DataRow2CRMZlecPoz.
 * ZnacznikiWord joins one position and its parameter values into a pipe-separated string stored
 * under the CRMZPOZ marker.
 */
using System;
using System.Data;
using Infra.Standardy;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;

namespace CRM
{
    /// <summary>
    /// klasa CRMZlecPoz - odpowiedzialna za prace z tabelach Baza.CRMZlecPoz
    /// </summary>
    [InitDb]
    [InitUpr]
    public class CRMZlecPoz:IKlasaDziedzinowa
    {
        /// <summary>
        /// nrZlecenia
        /// </summary>
        public string nrZlec;
        
        /// <summary>
        /// lp
        /// </summary>
        public Int32? lp;
        
        /// <summary>
        /// kodGrupyProduktow
        /// </summary>
        public string kodGrupyProduktow;
        
        /// <summary>
        /// kodProduktu
        /// </summary>
        public string kodProduktu;
        
        /// <summary>
        /// ilosc
        /// </summary>
        public Decimal? ilosc;
        
        /// <summary>
        /// Cena
        /// </summary>
        public Decimal? cena;
        
        /// <summary>
        /// czyCenaBrutto
        /// </summary>
        public Boolean? czyCenaBrutto;
        
        /// <summary>
        /// okresOVat
        /// </summary>
        public Int32? okresOVat;
        
        /// <summary>
        /// pozVat
        /// </summary>
        public string pozVat;
        
        /// <summary>
        /// uwagi
        /// </summary>
        public string uwagi;
        
        /// <summary>
        /// nazwa1
        /// </summary>
        public string nazwa1;
        
        /// <summary>
        /// nazwa2
        /// </summary>
        public string nazwa2;
        
        /// <summary>
        /// nazwa3
        /// </summary>
        public string nazwa3;
        
        /// <summary>
        /// nazwa4
        /// </summary>
        public string nazwa4;
        
        /// <summary>
        /// nazwa5
        /// </summary>
        public string nazwa5;
        
        /// <summary>
        /// jednostkaMiary
        /// </summary>
        public string jednostkaMiary;
        
        /// <summary>
        /// syDok
        /// </summary>
        public string syDok;
        
        /// <summary>
        /// nrDok
        /// </summary>
        public Int32? nrDok;
        
        /// <summary>
        /// lpDow
        /// </summary>
        public Int32? lpDow;
        
        /// <summary>
        /// rokMELVONIA
        /// </summary>
        public Int32? rokMELVONIA;
        
        /// <summary>
        /// miesMELVONIA
        /// </summary>
        public Int32? miesMELVONIA;
        
        /// <summary>
        /// syZak
        /// </summary>
        public Int32? syZak;
        
        /// <summary>
        /// wyrCen
        /// </summary>
        public Int32? wyrCen;
        
        /// <summary>
        /// syMag
        /// </summary>
        public Int32? syMag;
        
        /// <summary>
        /// syMat
        /// </summary>
        public string syMat;
        
        /// <summary>
        /// oper
        /// </summary>
        public string oper;
        
        /// <summary>
        /// dataCzas
        /// </summary>
        public DateTime? dataCzas;
        
        /// <summary>
        /// Baza do pracy
        /// </summary>
        private static DostepBd baza = null;
        
        /// <summary>
        /// obiekt uprawnien
        /// </summary>
        private static Infra.Bezpieczenstwo.Uprawnienia upr = null;
        
        /// <summary>
        /// metoda ustawia baze danych
        /// </summary>
        /// <param name="baza1"></param>
        public static void SetBaza(Infra.Bazy.DostepBd baza1)
        {
            // Stores the connection object in a static field shared by all instances and all
            // static methods. Every query method dereferences baza without a null check, so
            // calling any of them before this setter fails with a NullReferenceException.
            baza = baza1;
        }
        
        /// <summary>
        /// metoda ustawia uprawnienia
        /// </summary>
        /// <param name="upr1"></param>
        public static void SetUprawnienia(Infra.Bezpieczenstwo.Uprawnienia upr1)
        {
            // Shared the same way as baza. Dopisz, Modyfikuj and Usun read upr.Login for the Oper
            // column, so they need this set first. A later call replaces the value for every
            // instance at once.
            upr = upr1;
        }


        /// <summary>
        /// konstruktor przypisujacy wszystkim polom wartosci. 
        /// </summary>
        /// <param name="nrZlec">nrZlecenia</param>
        /// <param name="lp">lp</param>
        /// <param name="kodGrupyProduktow">kodGrupyProduktow</param>
        /// <param name="kodProduktu">kodProduktu</param>
        /// <param name="ilosc">ilosc</param>
        /// <param name="cena">Cena</param>
        /// <param name="czyCenaBrutto">czyCenaBrutto</param>
        /// <param name="okresOVat">okresOVat</param>
        /// <param name="pozVat">pozVat</param>
        /// <param name="uwagi">uwagi</param>
        /// <param name="nazwa1">nazwa1</param>
        /// <param name="nazwa2">nazwa2</param>
        /// <param name="nazwa3">nazwa3</param>
        /// <param name="nazwa4">nazwa4</param>
        /// <param name="nazwa5">nazwa5</param>
        /// <param name="jednostkaMiary">jednostkaMiary</param>
        /// <param name="syDok">syDok</param>
        /// <param name="nrDok">nrDok</param>
        /// <param name="lpDow">lpDow</param>
        /// <param name="rokMELVONIA">rokMELVONIA</param>
        /// <param name="miesMELVONIA">miesMELVONIA</param>
        /// <param name="syZak">syZak</param>
        /// <param name="wyrCen">wyrCen</param>
        /// <param name="syMag">syMag</param>
        /// <param name="syMat">syMat</param>
        /// <param name="oper">oper</param>
        /// <param name="dataCzas">dataCzas</param>
        public CRMZlecPoz(string nrZlec, Int32? lp, string kodGrupyProduktow, string kodProduktu, Decimal? ilosc, Decimal? cena, Boolean? czyCenaBrutto, Int32? okresOVat, string pozVat, string uwagi, string nazwa1, string nazwa2, string nazwa3, string nazwa4, string nazwa5, string jednostkaMiary, string syDok, Int32? nrDok, Int32? lpDow, Int32? rokMELVONIA, Int32? miesMELVONIA, Int32? syZak, Int32? wyrCen, Int32? syMag, string syMat, string oper, DateTime? dataCzas)
        {
            // Copies each argument to its field with no checks. Nulls stay null, and Dopisz and
            // Modyfikuj write them as DBNull.
            this.nrZlec = nrZlec;
            this.lp = lp;
            this.kodGrupyProduktow = kodGrupyProduktow;
            this.kodProduktu = kodProduktu;
            this.ilosc = ilosc;
            this.cena = cena;
            this.czyCenaBrutto = czyCenaBrutto;
            this.okresOVat = okresOVat;
            this.pozVat = pozVat;
            this.uwagi = uwagi;
            this.nazwa1 = nazwa1;
            this.nazwa2 = nazwa2;
            this.nazwa3 = nazwa3;
            this.nazwa4 = nazwa4;
            this.nazwa5 = nazwa5;
            this.jednostkaMiary = jednostkaMiary;
            this.syDok = syDok;
            this.nrDok = nrDok;
            this.lpDow = lpDow;
            this.rokMELVONIA = rokMELVONIA;
            this.miesMELVONIA = miesMELVONIA;
            this.syZak = syZak;
            this.wyrCen = wyrCen;
            this.syMag = syMag;
            this.syMat = syMat;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }
        
        /// <summary>
        /// konstruktor wymuszajacy zawsze uzywanie odpowiednich atrybutow
        /// </summary>
        public CRMZlecPoz()
        {
			// Unlike the full constructor, this starts every field from a non-null value: empty
			// strings, zeros, false and DateTime.MinValue. DataRow2CRMZlecPoz relies on this,
			// because any column it cannot read keeps these defaults rather than null.
			nrZlec = "";
			lp = 0;
			kodGrupyProduktow = "";
			kodProduktu = "";
			ilosc = 0;
			cena = 0;
			czyCenaBrutto = false;
			okresOVat = 0;
			pozVat = "";
			uwagi = "";
			nazwa1 = "";
			nazwa2 = "";
			nazwa3 = "";
			nazwa4 = "";
			nazwa5 = "";
			jednostkaMiary = "";
			syDok = "";
			nrDok = 0;
			lpDow = 0;
			rokMELVONIA = 0;
			miesMELVONIA = 0;
			syZak = 0;
			wyrCen = 0;
			syMag = 0;
			syMat = "";
			oper = "";
			dataCzas = DateTime.MinValue;
        }


       
        /// <summary>
        /// nrZlecenia
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            // Loads every row of the table, with no filter, into the table named CRMZlecPoz of the
            // passed ds.
            baza.PolDajDS_DA("select nrZlec, lp, kodGrupyProduktow, kodProduktu, ilosc, cena, czyCenaBrutto, okresOVat, pozVat, uwagi, nazwa1, nazwa2, nazwa3, nazwa4, nazwa5, jednostkaMiary, syDok, nrDok, lpDow, rokMELVONIA, miesMELVONIA, syZak, wyrCen, syMag, syMat, oper, dataCzas from CRMZlecPoz", "CRMZlecPoz", ds);
            // Marks NrZlec and Lp together as the primary key, so rows can be looked up with
            // Rows.Find on that pair. ADO.NET throws if the loaded rows repeat a pair. Column
            // lookup by name ignores case when no exact match exists, so NrZlec finds the selected
            // nrZlec column.
            ds.Tables["CRMZlecPoz"].PrimaryKey = new DataColumn[] {ds.Tables["CRMZlecPoz"].Columns["NrZlec"],ds.Tables["CRMZlecPoz"].Columns["Lp"]};
            // Returns the same DataSet it was given, so callers may use either reference.
            return ds;
        }

        /// <summary>
        /// nrZlecenia
        /// </summary>
        public static CRMZlecPoz DajObiekt(string nrZlec,Int32? lp)
        {
			string zap="select nrZlec, lp, kodGrupyProduktow, kodProduktu, ilosc, cena, czyCenaBrutto, okresOVat, pozVat, uwagi, nazwa1, nazwa2, nazwa3, nazwa4, nazwa5, jednostkaMiary, syDok, nrDok, lpDow, rokMELVONIA, miesMELVONIA, syZak, wyrCen, syMag, syMat, oper, dataCzas from CRMZlecPoz where NrZlec=@0 AND Lp=@1";
            // Arguments come in groups of three per placeholder, in @0, @1 order: the value
            // (DBNull when null), its DbType, and a size. The size is the string length, or 2 for
            // the Int16 key, with 1 used whenever the value is null. For example, nrZlec "Z12" and
            // lp 3 give ("Z12", AnsiString, 3) and (3, Int16, 2).
            DataTable dt = baza.PolDajDT_DA(zap, (object)nrZlec ?? DBNull.Value, System.Data.DbType.AnsiString, nrZlec == null ? 1 : nrZlec.Length, lp==null ? DBNull.Value : (object)lp, System.Data.DbType.Int16, lp==null ? 1 : 2);
            CRMZlecPoz obiekt = null;
            // A key with no matching row yields null rather than an exception. When rows exist,
            // only the first is converted.
            if (dt.Rows.Count > 0)
            {
                obiekt = DataRow2CRMZlecPoz(dt.Rows[0]);
            }
            return obiekt;
        }        
        
        /// <summary>
        /// nrZlecenia
        /// </summary>
        public static bool CzyIstnieje(string nrZlec,Int32? lp)
        {
			string zap="select count(*) from CRMZlecPoz where NrZlec=@0 AND Lp=@1";
            // Counts rows with the key pair instead of loading them, binding the same two
            // parameter groups as DajObiekt.
            Int32 ilu = baza.PolDajInt(zap, (object)nrZlec ?? DBNull.Value, System.Data.DbType.AnsiString, nrZlec == null ? 1 : nrZlec.Length, lp==null ? DBNull.Value : (object)lp, System.Data.DbType.Int16, lp==null ? 1 : 2);
            // Any positive count, even more than one, means the position exists.
            return ilu > 0;
        }        
        
        /// <summary>
        /// nrZlecenia
        /// </summary>
        public bool Dopisz()
        {
			// The insert takes 26 parameters for 27 columns. DataCzas is set by the server's
			// GetDate(), so the dataCzas field is never written. Oper (@25) comes from upr.Login,
			// not from the oper field.
			string zap="insert into CRMZlecPoz(NrZlec, Lp, KodGrupyProduktow, KodProduktu, Ilosc, Cena, CzyCenaBrutto, OkresOVat, PozVat, Uwagi, Nazwa1, Nazwa2, Nazwa3, Nazwa4, Nazwa5, JednostkaMiary, SyDok, NrDok, LpDow, RokMELVONIA, MiesMELVONIA, SyZak, WyrCen, SyMag, SyMat, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22, @23, @24, @25, GetDate())";
            // Groups follow the column order. ilosc and cena are wrapped in Paczka objects with
            // size 5, Int32 fields use size 4, and a null string or number becomes DBNull with
            // size 1. The key lp is written as given; DopiszZnajdzLp fills it first when a fresh
            // number is needed.
            baza.PolBezW(zap, (object)nrZlec ?? DBNull.Value, System.Data.DbType.AnsiString, nrZlec == null ? 1 : nrZlec.Length, lp==null ? DBNull.Value : (object)lp, System.Data.DbType.Int16, lp==null ? 1 : 2, (object)kodGrupyProduktow ?? DBNull.Value, System.Data.DbType.AnsiString, kodGrupyProduktow == null ? 1 : kodGrupyProduktow.Length, (object)kodProduktu ?? DBNull.Value, System.Data.DbType.AnsiString, kodProduktu == null ? 1 : kodProduktu.Length, new Infra.Bazy.Paczka(ilosc==null ? DBNull.Value : (object)ilosc, 12, 3), System.Data.DbType.Decimal, 5, new Infra.Bazy.Paczka(cena==null ? DBNull.Value : (object)cena, 12, 2), System.Data.DbType.Decimal, 5, czyCenaBrutto==null ? DBNull.Value : (object)czyCenaBrutto, System.Data.DbType.Boolean, czyCenaBrutto==null ? 1 : 1, okresOVat==null ? DBNull.Value : (object)okresOVat, System.Data.DbType.Int16, okresOVat==null ? 1 : 2, (object)pozVat ?? DBNull.Value, System.Data.DbType.AnsiString, pozVat == null ? 1 : pozVat.Length, (object)uwagi ?? DBNull.Value, System.Data.DbType.AnsiString, uwagi == null ? 1 : uwagi.Length, (object)nazwa1 ?? DBNull.Value, System.Data.DbType.AnsiString, nazwa1 == null ? 1 : nazwa1.Length, (object)nazwa2 ?? DBNull.Value, System.Data.DbType.AnsiString, nazwa2 == null ? 1 : nazwa2.Length, (object)nazwa3 ?? DBNull.Value, System.Data.DbType.AnsiString, nazwa3 == null ? 1 : nazwa3.Length, (object)nazwa4 ?? DBNull.Value, System.Data.DbType.AnsiString, nazwa4 == null ? 1 : nazwa4.Length, (object)nazwa5 ?? DBNull.Value, System.Data.DbType.AnsiString, nazwa5 == null ? 1 : nazwa5.Length, (object)jednostkaMiary ?? DBNull.Value, System.Data.DbType.AnsiString, jednostkaMiary == null ? 1 : jednostkaMiary.Length, (object)syDok ?? DBNull.Value, System.Data.DbType.AnsiString, syDok == null ? 1 : syDok.Length, nrDok==null ? DBNull.Value : (object)nrDok, System.Data.DbType.Int32, nrDok==null ? 1 : 4, lpDow==null ? DBNull.Value : (object)lpDow, System.Data.DbType.Int32, lpDow==null ? 1 : 4, rokMELVONIA==null ? DBNull.Value : (object)rokMELVONIA, System.Data.DbType.Int32, rokMELVONIA==null ? 1 : 4, miesMELVONIA==null ? DBNull.Value : (object)miesMELVONIA, System.Data.DbType.Int32, miesMELVONIA==null ? 1 : 4, syZak==null ? DBNull.Value : (object)syZak, System.Data.DbType.Int32, syZak==null ? 1 : 4, wyrCen==null ? DBNull.Value : (object)wyrCen, System.Data.DbType.Int32, wyrCen==null ? 1 : 4, syMag==null ? DBNull.Value : (object)syMag, System.Data.DbType.Int32, syMag==null ? 1 : 4, (object)syMat ?? DBNull.Value, System.Data.DbType.AnsiString, syMat == null ? 1 : syMat.Length, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length);
            // Returns true unconditionally, so the result does not reflect the outcome of the
            // insert.
            return true;
        }

       
        /// <summary>
        /// nrZlecenia
        /// </summary>
        public bool Modyfikuj()
        {
			// Rewrites every column of the row matched by the current nrZlec and lp (@26, @27).
			// The key columns are set to those same values, so this cannot move a row to a new
			// key. Oper and DataCzas again come from upr.Login and GetDate().
			string zap="update CRMZlecPoz set NrZlec=@0, Lp=@1, KodGrupyProduktow=@2, KodProduktu=@3, Ilosc=@4, Cena=@5, CzyCenaBrutto=@6, OkresOVat=@7, PozVat=@8, Uwagi=@9, Nazwa1=@10, Nazwa2=@11, Nazwa3=@12, Nazwa4=@13, Nazwa5=@14, JednostkaMiary=@15, SyDok=@16, NrDok=@17, LpDow=@18, RokMELVONIA=@19, MiesMELVONIA=@20, SyZak=@21, WyrCen=@22, SyMag=@23, SyMat=@24, Oper=@25, DataCzas=GetDate() where NrZlec=@26 and Lp=@27";
            // The first 26 groups match Dopisz exactly; the last two repeat nrZlec and lp for the
            // WHERE clause.
            baza.PolBezW(zap, (object)nrZlec ?? DBNull.Value, System.Data.DbType.AnsiString, nrZlec == null ? 1 : nrZlec.Length, lp==null ? DBNull.Value : (object)lp, System.Data.DbType.Int16, lp==null ? 1 : 2, (object)kodGrupyProduktow ?? DBNull.Value, System.Data.DbType.AnsiString, kodGrupyProduktow == null ? 1 : kodGrupyProduktow.Length, (object)kodProduktu ?? DBNull.Value, System.Data.DbType.AnsiString, kodProduktu == null ? 1 : kodProduktu.Length, new Infra.Bazy.Paczka(ilosc==null ? DBNull.Value : (object)ilosc, 12, 3), System.Data.DbType.Decimal, 5, new Infra.Bazy.Paczka(cena==null ? DBNull.Value : (object)cena, 12, 2), System.Data.DbType.Decimal, 5, czyCenaBrutto==null ? DBNull.Value : (object)czyCenaBrutto, System.Data.DbType.Boolean, czyCenaBrutto==null ? 1 : 1, okresOVat==null ? DBNull.Value : (object)okresOVat, System.Data.DbType.Int16, okresOVat==null ? 1 : 2, (object)pozVat ?? DBNull.Value, System.Data.DbType.AnsiString, pozVat == null ? 1 : pozVat.Length, (object)uwagi ?? DBNull.Value, System.Data.DbType.AnsiString, uwagi == null ? 1 : uwagi.Length, (object)nazwa1 ?? DBNull.Value, System.Data.DbType.AnsiString, nazwa1 == null ? 1 : nazwa1.Length, (object)nazwa2 ?? DBNull.Value, System.Data.DbType.AnsiString, nazwa2 == null ? 1 : nazwa2.Length, (object)nazwa3 ?? DBNull.Value, System.Data.DbType.AnsiString, nazwa3 == null ? 1 : nazwa3.Length, (object)nazwa4 ?? DBNull.Value, System.Data.DbType.AnsiString, nazwa4 == null ? 1 : nazwa4.Length, (object)nazwa5 ?? DBNull.Value, System.Data.DbType.AnsiString, nazwa5 == null ? 1 : nazwa5.Length, (object)jednostkaMiary ?? DBNull.Value, System.Data.DbType.AnsiString, jednostkaMiary == null ? 1 : jednostkaMiary.Length, (object)syDok ?? DBNull.Value, System.Data.DbType.AnsiString, syDok == null ? 1 : syDok.Length, nrDok==null ? DBNull.Value : (object)nrDok, System.Data.DbType.Int32, nrDok==null ? 1 : 4, lpDow==null ? DBNull.Value : (object)lpDow, System.Data.DbType.Int32, lpDow==null ? 1 : 4, rokMELVONIA==null ? DBNull.Value : (object)rokMELVONIA, System.Data.DbType.Int32, rokMELVONIA==null ? 1 : 4, miesMELVONIA==null ? DBNull.Value : (object)miesMELVONIA, System.Data.DbType.Int32, miesMELVONIA==null ? 1 : 4, syZak==null ? DBNull.Value : (object)syZak, System.Data.DbType.Int32, syZak==null ? 1 : 4, wyrCen==null ? DBNull.Value : (object)wyrCen, System.Data.DbType.Int32, wyrCen==null ? 1 : 4, syMag==null ? DBNull.Value : (object)syMag, System.Data.DbType.Int32, syMag==null ? 1 : 4, (object)syMat ?? DBNull.Value, System.Data.DbType.AnsiString, syMat == null ? 1 : syMat.Length, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length, (object)nrZlec ?? DBNull.Value, System.Data.DbType.AnsiString, nrZlec == null ? 1 : nrZlec.Length, lp==null ? DBNull.Value : (object)lp, System.Data.DbType.Int16, lp==null ? 1 : 2);
            // Returns true regardless of how many rows the update matched.
            return true;
        }

       
        /// <summary>
        /// nrZlecenia
        /// </summary>
        public bool Usun()
        {
            // Opens the connection and a transaction, so the stamping update and the delete run
            // inside the same transaction.
            baza.OtworzPolaczenie();
            // This method ends the transaction and closes the connection only when
            // OtworzTransakcje returns true. When it returns false, both are left open for the
            // caller.
            bool czyS = baza.OtworzTransakcje();
            // These assignments only change the object. Modyfikuj writes upr.Login and the
            // server's GetDate() itself, so the stored stamp does not use dataCzas.
            oper = upr.Login;
            dataCzas = DateTime.Now;
			try
			{
                // najpierw zapisujemy informacje kto usunal rekord a dopiero pozniej usuwamy rekod 
				Modyfikuj();
			    string zap="delete from CRMZlecPoz where NrZlec=@0 and Lp=@1 ";
                // Deletes by the same key pair Modyfikuj just updated, bound with the same two
                // parameter groups.
                baza.PolBezW(zap, (object)nrZlec ?? DBNull.Value, System.Data.DbType.AnsiString, nrZlec == null ? 1 : nrZlec.Length, lp==null ? DBNull.Value : (object)lp, System.Data.DbType.Int16, lp==null ? 1 : 2);
                
                if (czyS)
                {
                    // Called with true on the success path, and with false in the catch below.
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
			}
			catch (Exception e)
			{
                // On any error from Modyfikuj or the delete, the transaction is ended with false
                // and the connection closed, again only when czyS is true. The exception is then
                // passed on to the caller.
                if (czyS)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
				throw e;
			}
            // Reached only when no exception was thrown, so true here means both statements ran.
            return true;
        }

        /// <summary>
        /// nrZlecenia
        /// </summary>
        public static CRMZlecPoz DataRow2CRMZlecPoz(DataRow dr)
        {
            // Builds a default-valued object and fills it column by column. Each column has its
            // own try, so a column missing from the row's table, or a value that fails to parse,
            // leaves that field at its constructor default instead of aborting the whole
            // conversion.
            try
            {
                CRMZlecPoz obiekt = new CRMZlecPoz();
                // A database NULL becomes a C# null, which differs from the default. A row with
                // NrZlec "Z12", Lp 3 and NULL Uwagi gives nrZlec "Z12", lp 3 and uwagi null. A row
                // from a query lacking the Uwagi column would instead leave uwagi as "".
                try { obiekt.nrZlec = (dr.IsNull("NrZlec"))?null:(dr["NrZlec"].ToString()); } catch { }
                // Numbers go through ToString and then Parse, so they round-trip in the current
                // culture.
                try { obiekt.lp = (dr.IsNull("Lp"))?null:(Int32?)Int32.Parse(dr["Lp"].ToString()); } catch { }
                try { obiekt.kodGrupyProduktow = (dr.IsNull("KodGrupyProduktow"))?null:(dr["KodGrupyProduktow"].ToString()); } catch { }
                try { obiekt.kodProduktu = (dr.IsNull("KodProduktu"))?null:(dr["KodProduktu"].ToString()); } catch { }
                // Decimal values are formatted and parsed with the same current culture, so a
                // value like 2.5 survives whichever decimal separator that culture uses.
                try { obiekt.ilosc = (dr.IsNull("Ilosc"))?null:(Decimal?)Decimal.Parse(dr["Ilosc"].ToString()); } catch { }
                try { obiekt.cena = (dr.IsNull("Cena"))?null:(Decimal?)Decimal.Parse(dr["Cena"].ToString()); } catch { }
                // Boolean.Parse accepts the "True"/"False" text a bool prints, so a bit column
                // converts back to the matching value.
                try { obiekt.czyCenaBrutto = (dr.IsNull("CzyCenaBrutto"))?null:(Boolean?)Boolean.Parse(dr["CzyCenaBrutto"].ToString()); } catch { }
                try { obiekt.okresOVat = (dr.IsNull("OkresOVat"))?null:(Int32?)Int32.Parse(dr["OkresOVat"].ToString()); } catch { }
                try { obiekt.pozVat = (dr.IsNull("PozVat"))?null:(dr["PozVat"].ToString()); } catch { }
                try { obiekt.uwagi = (dr.IsNull("Uwagi"))?null:(dr["Uwagi"].ToString()); } catch { }
                try { obiekt.nazwa1 = (dr.IsNull("Nazwa1"))?null:(dr["Nazwa1"].ToString()); } catch { }
                try { obiekt.nazwa2 = (dr.IsNull("Nazwa2"))?null:(dr["Nazwa2"].ToString()); } catch { }
                try { obiekt.nazwa3 = (dr.IsNull("Nazwa3"))?null:(dr["Nazwa3"].ToString()); } catch { }
                try { obiekt.nazwa4 = (dr.IsNull("Nazwa4"))?null:(dr["Nazwa4"].ToString()); } catch { }
                try { obiekt.nazwa5 = (dr.IsNull("Nazwa5"))?null:(dr["Nazwa5"].ToString()); } catch { }
                try { obiekt.jednostkaMiary = (dr.IsNull("JednostkaMiary"))?null:(dr["JednostkaMiary"].ToString()); } catch { }
                try { obiekt.syDok = (dr.IsNull("SyDok"))?null:(dr["SyDok"].ToString()); } catch { }
                try { obiekt.nrDok = (dr.IsNull("NrDok"))?null:(Int32?)Int32.Parse(dr["NrDok"].ToString()); } catch { }
                try { obiekt.lpDow = (dr.IsNull("LpDow"))?null:(Int32?)Int32.Parse(dr["LpDow"].ToString()); } catch { }
                try { obiekt.rokMELVONIA = (dr.IsNull("RokMELVONIA"))?null:(Int32?)Int32.Parse(dr["RokMELVONIA"].ToString()); } catch { }
                try { obiekt.miesMELVONIA = (dr.IsNull("MiesMELVONIA"))?null:(Int32?)Int32.Parse(dr["MiesMELVONIA"].ToString()); } catch { }
                try { obiekt.syZak = (dr.IsNull("SyZak"))?null:(Int32?)Int32.Parse(dr["SyZak"].ToString()); } catch { }
                try { obiekt.wyrCen = (dr.IsNull("WyrCen"))?null:(Int32?)Int32.Parse(dr["WyrCen"].ToString()); } catch { }
                try { obiekt.syMag = (dr.IsNull("SyMag"))?null:(Int32?)Int32.Parse(dr["SyMag"].ToString()); } catch { }
                try { obiekt.syMat = (dr.IsNull("SyMat"))?null:(dr["SyMat"].ToString()); } catch { }
                try { obiekt.oper = (dr.IsNull("Oper"))?null:(dr["Oper"].ToString()); } catch { }
                // DateTime also round-trips through text in the current culture. The default
                // ToString format drops fractions of a second.
                try { obiekt.dataCzas = (dr.IsNull("DataCzas"))?null:(DateTime?)DateTime.Parse(dr["DataCzas"].ToString()); } catch { }
                return obiekt;
            }
            catch
            {
                // Reached only if something outside the per-column tries throws, such as the
                // constructor, so callers must handle a null result.
                return null;
            }
        }

        /// <summary>
        /// nrZlecenia, Szukanie w DataTable wiersza, Zwraca index
        /// </summary>
        public static int SzukajPozWDT(CRMZlecPoz x, System.Data.DataTable dt)
        {
            // A null x returns -1 without scanning.
            if (x != null)
            {
                int i = 0;
                // Scans linearly from the first row. The first row whose NrZlec and Lp print the
                // same text as x's fields wins.
                while (i < dt.Rows.Count)
                {
                    // The comparison is on strings, so Lp 3 in the table matches x.lp of 3 because
                    // both print "3". x.nrZlec must not be null here.
                    if ((dt.Rows[i]["NrZlec"].ToString() == x.nrZlec.ToString()) && (dt.Rows[i]["Lp"].ToString() == x.lp.ToString()))
                        break;
                    i++;
                }
                // i equals Rows.Count only when the loop ran off the end, which is the not-found
                // case. An empty table lands here immediately and yields -1.
                if (i != dt.Rows.Count)
                {
                    return i;
                }
                return -1;
            }
            return -1;
        }
        
        /// <summary>
        /// nrZlecenia, Szukanie w DataTable obiektu typu CRMZlecPoz po nazwie kolumny i jej wartości
        /// </summary>
        public static CRMZlecPoz SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            // Any exception, such as naming a column the table does not have, is swallowed and
            // reported as null, the same as not finding a row.
            try
            {
                int i = 0;
                while (i < dt.Rows.Count)
                {
                    // Compares the cell's text with wartKolumny exactly, case included. A NULL
                    // cell prints as an empty string, so wartKolumny "" matches it.
                    if (dt.Rows[i][nazwaKolumny].ToString() == wartKolumny)
                        break;
                    i++;
                }
                if (i == dt.Rows.Count)
                {
                    // nie znaleziono
                    return null;
                }
                else
                {
                    // Only the first match is converted; later rows with the same value are
                    // ignored.
                    return DataRow2CRMZlecPoz(dt.Rows[i]);
                }
            }
            catch
            {
                return null;
            }
        }


        /// <summary>
        /// Metoda odpowiedzialna za pobranie obiektu (interface)
        /// </summary>
        /// <param name="klucz"></param>
        /// <returns></returns>
        public Infra.Standardy.IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            // Returns null for any klucz, without touching the database.
            return null;
        }

        /// <summary>
        /// Metoda odpowiedzialna za sprawdzenie poprawnosci (interface)
        /// </summary>
        /// <param name="klucz"></param>
        /// <returns></returns>
        public bool I_SprawdzPoprawnosc(string klucz)
        {
            // Reports false for any klucz.
            return false;
        }

        /// <summary>
        /// Metoda odpowiedzialna za pobranie opisu obiektu (interface)
        /// </summary>
        /// <param name="klucz"></param>
        /// <returns></returns>
        public string I_PobierzOpis(string klucz)
        {
            // Gives an empty description for any klucz.
            return "";
        }

        /// <summary>
        /// Metoda odpowiedzialna za pobranie klucza obiektu (interface)
        /// </summary>
        /// <returns></returns>
        public string I_DajKlucz()
        {
            // Gives an empty key, although rows are identified by the nrZlec and lp pair.
            return "";
        }


        /// <summary>
        /// metoda pobiera wszystkie pozycje zlecenia z tabeli CRMZlecPoz
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public static DataSet DajWszystko(DataSet ds, string pNrZlec)
        {
            // Unlike the parameterless overload, this selects all columns of one order's
            // positions, ordered by Lp. pNrZlec must be non-null because its Length sizes the
            // parameter.
            baza.PolDajDS_DA("select * from CRMZlecPoz where NrZlec=@0 order by Lp", "CRMZlecPoz", ds, pNrZlec, System.Data.DbType.AnsiString, pNrZlec.Length);
            // Uses the same two-column key as the other DajWszystko, so a ds reused across calls
            // keeps Rows.Find on NrZlec and Lp working.
            ds.Tables["CRMZlecPoz"].PrimaryKey = new DataColumn[] { ds.Tables["CRMZlecPoz"].Columns["NrZlec"], ds.Tables["CRMZlecPoz"].Columns["Lp"] };
            return ds;
        }
        
        /// <summary>
        /// metoda pobiera wszystkie pozycje zlecenia z tabeli CRMZlecPoz wraz z nazwa produktu
        /// </summary>
        /// <param name="ds"></param>
        /// <returns></returns>
        public static DataSet DajWszystkoNazwa(DataSet ds, string pNrZlec)
        {
            // The left outer join keeps positions whose group and product code have no CRMProdukty
            // row; their Nazwa column is then NULL. A match needs both KodGrupyProduktow and
            // KodProduktu to agree.
            baza.PolDajDS_DA("select CRMZlecPoz.*, CRMProdukty.Nazwa from CRMZlecPoz left outer join CRMProdukty on CRMZlecPoz.KodGrupyProduktow=CRMProdukty.KodGrupy and CRMZlecPoz.KodProduktu=CRMProdukty.KodProduktu where NrZlec=@0 order by Lp", "CRMZlecPoz", ds, pNrZlec, System.Data.DbType.AnsiString, pNrZlec.Length);
            // The added Nazwa column does not change the key, which stays NrZlec plus Lp.
            ds.Tables["CRMZlecPoz"].PrimaryKey = new DataColumn[] { ds.Tables["CRMZlecPoz"].Columns["NrZlec"], ds.Tables["CRMZlecPoz"].Columns["Lp"] };
            return ds;
        }

        /// <summary>
        /// metoda usuwa pozycje na podstawie znacznika z Wz-tki
        /// </summary>
        public static void UsunPozycjeWZtki(string pNrZlec, int pSyZak, int pSyMag, int pRokMELVONIA, int pMiesMELVONIA, string pSyDok, int pNrDok)
        {
            // Removes every position of the order whose six other values all match the arguments.
            // pNrZlec and pSyDok must be non-null, because their Length sizes their parameters.
            // The result of the call is not kept.
            baza.PolDajDS_DA("delete from CRMZlecPoz where NrZlec=@0 and SyZak=@1 and SyMag=@2 and RokMELVONIA=@3 and MiesMELVONIA=@4 and SyDok=@5 and NrDok=@6", 
                pNrZlec, System.Data.DbType.AnsiString, pNrZlec.Length,
                pSyZak, System.Data.DbType.Int32, 32,
                pSyMag, System.Data.DbType.Int32, 32,
                pRokMELVONIA, System.Data.DbType.Int32, 32,
                pMiesMELVONIA, System.Data.DbType.Int32, 32,
                pSyDok, System.Data.DbType.AnsiString, pSyDok.Length,
                pNrDok, System.Data.DbType.Int32, 32);
        }

        /// <summary>
        /// metoda zwraca najwieksze lp wsrod pozycji zlecenia (0 gdy brak pozycji)
        /// </summary>
        public int ZnajdzLp()
        {
            // Starts at 0, so the fallback value is ready if the query throws.
            int lp = 0;
            try
            {
                // Picks the largest Lp of this object's order by sorting descending and taking one
                // row; the object's own lp is not used. nrZlec must be set, because its Length
                // sizes the parameter.
                lp = baza.PolDajInt("select top 1 Lp from CRMZlecPoz where NrZlec=@0 order by Lp desc",
                nrZlec, System.Data.DbType.AnsiString, nrZlec.Length);
            }
            catch
            {
                // Any exception yields 0, the same value the summary gives for an order without
                // positions.
                lp = 0;
            }
            return lp;
        }

        /// <summary>
        /// metoda ustawia w obiekcie nowe lp na podstawie pozycji w zleceniu i wykonuje dopisz
        /// </summary>
        public bool DopiszZnajdzLp()
        {
            // Numbers the new position one past the current maximum. With existing Lp 1, 2 and 5
            // the new lp is 6, and an empty order gives 1. Gaps are not refilled.
            lp = ZnajdzLp()+1;
            // Passes on Dopisz's result, which is true whenever it returns normally.
            return Dopisz();
        }

        /// <summary>
        /// Metoda ustawiająca to, co pobierane będzie ze znacznika "CRMZPOZ" do Worda
        /// </summary>
        /// <param name="obDruk">Obiekt reprezentujący plik i możliwości edycji znaczników Word'a</param>
        /// <param name="jezyk"></param>
        public void ZnacznikiWord(SyvaTia.Druk obDruk, string jezyk)
        {
            // Fills a fresh typed DataSet, through CRMZlecPozWart, with parameter values for this
            // position's order. The loop below uses only rows whose Lp matches this position.
            DSZlecenia ds = new DSZlecenia();
            CRMZlecPozWart.DajWszystkoNazwaPar(ds, nrZlec);
            string zapamietaj = "";
            // The marker text is a pipe-separated list that starts with lp and the product code,
            // for example "3|P01".
            zapamietaj += lp.ToString() + "|" + kodProduktu;
            
            string nazwaProd = "";
            // For any language other than "PL", a translated product name is tried first.
            if (jezyk != "PL")
            {
                CRMProduktyJez prodJez = CRMProduktyJez.DajObiekt(kodGrupyProduktow, kodProduktu, jezyk);
                if (prodJez != null)
                    nazwaProd = prodJez.nazwa;
            }
            // Falls back to the base product name when no translation was found or the language is
            // PL. If neither exists, the name stays empty.
            if (nazwaProd == "")
            {
                CRMProdukty prod = CRMProdukty.DajObiekt(kodGrupyProduktow, kodProduktu);
                if (prod != null)
                    nazwaProd = prod.nazwa;
            }
            try { zapamietaj = zapamietaj + "|" + nazwaProd; }
            catch { zapamietaj += "| "; }
            
            // ilosc, cena and czyCenaBrutto must have values here, because .Value throws on null.
            // Quantity is formatted with three decimals and a trailing ",000" is dropped. Under a
            // culture with a comma decimal separator, 5 becomes "5" while 2.5 stays "2,500".
            string ilosci = ilosc.Value.ToString("n3");
            ilosci = ilosci.Replace(",000", "");
            zapamietaj = zapamietaj + "|" + ilosci;
            // Price always keeps two decimals; for example, 12.5 gives "12,50" under the same
            // culture.
            zapamietaj = zapamietaj + "|" + cena.Value.ToString("n2");
            // The gross flag becomes the word brutto or netto.
            zapamietaj = zapamietaj + "|" + (czyCenaBrutto.Value ? "brutto" : "netto");
            // lp1 counts how many parameter pairs are appended for this position.
            int lp1 = 0;
            for (int i = 0; i < ds.CRMZlecPozWart.Count; i++)
            {
                // Rows belonging to other positions of the same order are skipped.
                if (ds.CRMZlecPozWart[i].Lp == lp.Value)
                {
                    lp1++;
                    // Each parameter adds an opis|wart pair. Any exception while building it, such
                    // as a missing parameter definition, appends a blank pair instead, and that
                    // pair still counts in lp1.
                    try
                    {
                        string opis = "";
                        // The description is the translated parameter name for non-PL languages.
                        // Otherwise, or when the translation is empty, it is ParNazwa from the
                        // loaded row.
                        if (jezyk != "PL")
                        {
                            CRMProduktyParJez parJez = CRMProduktyParJez.DajObiekt(kodGrupyProduktow, kodProduktu, ds.CRMZlecPozWart[i].KodPar, jezyk);
                            if (parJez != null)
                                opis = parJez.nazwa;
                        }
                        if (opis == "")
                            opis = ds.CRMZlecPozWart[i].ParNazwa;

                        string wart = "";
                        if (jezyk != "PL")
                        {
                            // Only parameters of type 'S' that carry a KodWgSlow look up a
                            // translated dictionary entry. Other values come straight from
                            // Wartosc.
                            CRMProduktyPar par = CRMProduktyPar.DajObiekt(kodGrupyProduktow, kodProduktu, ds.CRMZlecPozWart[i].KodPar);
                            if (par.typ.Value == 'S' && ds.CRMZlecPozWart[i].KodWgSlow != null)
                            {
                                CRMSlownikiJez slJez = CRMSlownikiJez.DajObiekt(par.kodSlownika, ds.CRMZlecPozWart[i].KodWgSlow, jezyk);
                                if (slJez != null)
                                    wart = slJez.nazwa;
                            }
                        }
                        if (wart == "")
                            wart = ds.CRMZlecPozWart[i].Wartosc;
                        
                        // Appends the pair in opis|wart order.
                        zapamietaj = zapamietaj + "|" + opis + "|" + wart;
                    }
                    catch { zapamietaj += "| | "; }
                }
            }
            // Pads the list to 20 pairs, each blank pair being two fields holding a space. With 3
            // pairs found, the loop runs for i from 4 through 20, adding 17 blank pairs. With 20
            // or more, nothing is added.
            if (lp1 < 20)
                for (int i = lp1 + 1; i <= 20; i++)
                    zapamietaj += "| | ";
            // Stores the finished string in obDruk under the marker name CRMZPOZ. This method
            // writes nothing to the database.
            obDruk.ZapamietajZnacznik("CRMZPOZ", zapamietaj);
        }
    }
}
