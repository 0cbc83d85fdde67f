/*
 * Maps rows of the KPImportZLA table to objects of this class and back; a row is identified by the
 * three columns Seria, Numer and Pesel. SetBaza and SetUprawnienia must be called before any other
 * member. Every query goes through the shared static database object, and every insert or update
 * reads the login from the shared permissions object. Reads fill a DataSet table or a DataTable,
 * and DataRow2KPImportZLA turns one DataRow into an object field by field. Dopisz, Modyfikuj and
 * Usun write one object back; Usun first runs Modyfikuj and then deletes, inside a transaction it
 * may open itself.
 */
using System;
using System.Text;
using System.Data;
using Infra.Standardy;
using Infra.Formy;
using Infra.Bazy;
using Infra.Bezpieczenstwo;

namespace Infra.KP.Dziedzinowa
{
    /// <summary>
    /// One object stands for one row of KPImportZLA. Its public fields mirror the table columns one
    /// to one, in the same order used by the constructor, the select lists and the insert.
    /// </summary>
    [InitDb, InitUpr]
    public class KPImportZLA : IKlasaDziedzinowa
    {
        #region Pola

        /// <summary>
        /// Together with numer and pesel, forms the three-part key that every lookup, update,
        /// delete and in-memory search matches on. All three are sent as AnsiString with their own
        /// length as size.
        /// </summary>
        public string seria;
        public string numer;
        public string pesel;
        public string imie;
        public string nazwisko;
        /// <summary>
        /// Single-character columns are held as Char?. On save the character is sent as
        /// StringFixedLength with size 1; on read only the first character of the column text is
        /// kept.
        /// </summary>
        public Char? ubezpieczony;
        public string paszport;
        /// <summary>
        /// Date columns are sent as DbType.DateTime with size 4. DataRow2KPImportZLA reads them
        /// back through ToString and DateTime.Parse, so the read relies on both steps using the
        /// current culture.
        /// </summary>
        public DateTime? dataUrodz;
        public string kodPoczt;
        public string miejscowosc;
        public string ulica;
        public string nrDomu;
        public string nrLokalu;
        public DateTime? odDnia;
        public DateTime? doDnia;
        public DateTime? szpiOdDnia;
        public DateTime? szpiDoDnia;
        public Char? wskazanie;
        public string kodych;
        public string nrStatCh;
        public Char? pokrew;
        public DateTime? dataUrodzCzR;
        public Char? rodzIdPlatnika;
        public string idPlatnika;
        public string przychNazwa;
        public string przychKodPoczt;
        public string przychMiasto;
        public string przychUlica;
        public string przychNrDomu;
        public string przychNrLokalu;
        /// <summary>
        /// Sent as Int32 with size 4 on save and read back with Int32.Parse of the column text.
        /// </summary>
        public Int32? nrLekarza;
        public string imieLekarza;
        public string nazwiskoLekarza;
        public DateTime? dataWystawienia;
        public Int32? nrEwid;
        public Char? kodch1;
        public Char? kodch2;
        public Char? kodch3;
        public Char? kodch4;
        /// <summary>
        /// Sent as DbType.Boolean with size 1. DajWszystkoStatusZarejestrowane filters on this
        /// column with 1 or 0, so rows where it is NULL appear only in the unfiltered list.
        /// </summary>
        public Boolean? zarejestrowany;
        /// <summary>
        /// Held as Int32? but sent as DbType.Int16 with size 2 on insert and update.
        /// </summary>
        public Int32? nrBledu;
        public string trescBledu;
        public string operPobiera;
        public DateTime? dataPobrania;
        public string oper;
        /// <summary>
        /// Also not sent on save: the insert and update set DataCzas with the server's GetDate().
        /// </summary>
        public DateTime? dataCzas;

        #endregion Pola

            #region Zmienne i metody statyczne
    
            /// <summary>
            /// Shared by all instances and static methods. It is null until SetBaza runs, and every
            /// data method uses it without a check.
            /// </summary>
            private static Infra.Bazy.DostepBd baza;
            /// <summary>
            /// Supplies Login for the Oper column in Dopisz and Modyfikuj, and for the in-memory
            /// stamp in Usun. It must be set through SetUprawnienia before any of them is called,
            /// because upr.Login is read without a null check.
            /// </summary>
            private static Uprawnienia upr;
            /// <summary>
            /// Replaces the database object for the whole class, so every later call from any
            /// instance goes to the new one.
            /// </summary>
            public static void SetBaza(Infra.Bazy.DostepBd baza1)
            {
                baza = baza1;
            }
            /// <summary>
            /// Replaces the permissions object for the whole class; later saves take their Oper
            /// value from the new object's Login.
            /// </summary>
            public static void SetUprawnienia(Uprawnienia upr1)
            {
                upr = upr1;
            }
        #endregion Zmienne i metody statyczne
        
        #region Konstruktory

        /// <summary>
        /// Copies each argument into the field of the same name. oper and dataCzas are kept in
        /// memory, but saving replaces them with the login and the server time.
        /// </summary>
        public KPImportZLA(string seria, string numer, string pesel, string imie, string nazwisko, Char? ubezpieczony, string paszport, DateTime? dataUrodz, string kodPoczt, string miejscowosc, string ulica, string nrDomu, string nrLokalu, DateTime? odDnia, DateTime? doDnia, DateTime? szpiOdDnia, DateTime? szpiDoDnia, Char? wskazanie, string kodych, string nrStatCh, Char? pokrew, DateTime? dataUrodzCzR, Char? rodzIdPlatnika, string idPlatnika, string przychNazwa, string przychKodPoczt, string przychMiasto, string przychUlica, string przychNrDomu, string przychNrLokalu, Int32? nrLekarza, string imieLekarza, string nazwiskoLekarza, DateTime? dataWystawienia, Int32? nrEwid, Char? kodch1, Char? kodch2, Char? kodch3, Char? kodch4, Boolean? zarejestrowany, Int32? nrBledu, string trescBledu, string operPobiera, DateTime? dataPobrania, string oper, DateTime? dataCzas)
        {
            this.seria = seria;
            this.numer = numer;
            this.pesel = pesel;
            this.imie = imie;
            this.nazwisko = nazwisko;
            this.ubezpieczony = ubezpieczony;
            this.paszport = paszport;
            this.dataUrodz = dataUrodz;
            this.kodPoczt = kodPoczt;
            this.miejscowosc = miejscowosc;
            this.ulica = ulica;
            this.nrDomu = nrDomu;
            this.nrLokalu = nrLokalu;
            this.odDnia = odDnia;
            this.doDnia = doDnia;
            this.szpiOdDnia = szpiOdDnia;
            this.szpiDoDnia = szpiDoDnia;
            this.wskazanie = wskazanie;
            this.kodych = kodych;
            this.nrStatCh = nrStatCh;
            this.pokrew = pokrew;
            this.dataUrodzCzR = dataUrodzCzR;
            this.rodzIdPlatnika = rodzIdPlatnika;
            this.idPlatnika = idPlatnika;
            this.przychNazwa = przychNazwa;
            this.przychKodPoczt = przychKodPoczt;
            this.przychMiasto = przychMiasto;
            this.przychUlica = przychUlica;
            this.przychNrDomu = przychNrDomu;
            this.przychNrLokalu = przychNrLokalu;
            this.nrLekarza = nrLekarza;
            this.imieLekarza = imieLekarza;
            this.nazwiskoLekarza = nazwiskoLekarza;
            this.dataWystawienia = dataWystawienia;
            this.nrEwid = nrEwid;
            this.kodch1 = kodch1;
            this.kodch2 = kodch2;
            this.kodch3 = kodch3;
            this.kodch4 = kodch4;
            this.zarejestrowany = zarejestrowany;
            this.nrBledu = nrBledu;
            this.trescBledu = trescBledu;
            this.operPobiera = operPobiera;
            this.dataPobrania = dataPobrania;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>
        /// Leaves every field null. DataRow2KPImportZLA starts from this state and fills whatever
        /// it can read.
        /// </summary>
        public KPImportZLA()
        {
        } 
        #endregion Konstruktory

        #region Asocjacje

        #endregion Asocjacje

        #region Metody do pobierania danych
        /// <summary>
        /// Loads every row of KPImportZLA into the table of that name in ds and returns the same
        /// DataSet instance it was given.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            // The select list names all 46 columns, matching the columns DataRow2KPImportZLA
            // reads.
            baza.PolDajDS_DA("select seria, numer, pesel, imie, nazwisko, ubezpieczony, paszport, dataUrodz, kodPoczt, miejscowosc, ulica, nrDomu, nrLokalu, odDnia, doDnia, szpiOdDnia, szpiDoDnia, wskazanie, kodych, nrStatCh, pokrew, dataUrodzCzR, rodzIdPlatnika, idPlatnika, przychNazwa, przychKodPoczt, przychMiasto, przychUlica, przychNrDomu, przychNrLokalu, nrLekarza, imieLekarza, nazwiskoLekarza, dataWystawienia, nrEwid, kodch1, kodch2, kodch3, kodch4, zarejestrowany, nrBledu, trescBledu, operPobiera, dataPobrania, oper, dataCzas from KPImportZLA",
            "KPImportZLA", ds);
            // The lookups use capitalised names while the select list is lowercase;
            // DataColumnCollection falls back to a case-insensitive match, so the columns are
            // found. Setting the key throws if the loaded rows hold a duplicate or a null key
            // part. Afterwards Rows.Find works with the three key values.
            ds.Tables["KPImportZLA"].PrimaryKey =
                new DataColumn[] { ds.Tables["KPImportZLA"].Columns["Seria"],ds.Tables["KPImportZLA"].Columns["Numer"],ds.Tables["KPImportZLA"].Columns["Pesel"] };
            return ds;
        }

        /// <summary>
        /// Fetches the row with the given key, or returns null when none matches. If several rows
        /// come back, only the first is mapped.
        /// </summary>
        public static KPImportZLA DajObiekt(string seria, string numer, string pesel)
            {
                DostepBd d = baza;
                String sql = "select seria, numer, pesel, imie, nazwisko, ubezpieczony, paszport, dataUrodz, kodPoczt, miejscowosc, ulica, nrDomu, nrLokalu, odDnia, doDnia, szpiOdDnia, szpiDoDnia, wskazanie, kodych, nrStatCh, pokrew, dataUrodzCzR, rodzIdPlatnika, idPlatnika, przychNazwa, przychKodPoczt, przychMiasto, przychUlica, przychNrDomu, przychNrLokalu, nrLekarza, imieLekarza, nazwiskoLekarza, dataWystawienia, nrEwid, kodch1, kodch2, kodch3, kodch4, zarejestrowany, nrBledu, trescBledu, operPobiera, dataPobrania, oper, dataCzas from KPImportZLA where Seria=@0 AND Numer=@1 AND Pesel=@2";
                // Each parameter is a triple of value, DbType and size. A null string becomes
                // DBNull with size 1; otherwise the size is the string's length, so a pesel of 11
                // characters goes as AnsiString of size 11. Under the usual SQL null rules, a null
                // key part compared with = matches no row.
                DataTable dt = d.PolDajDT_DA(sql,
            seria==null ? (object)DBNull.Value : seria, DbType.AnsiString, seria==null?1:seria.Length,
            numer==null ? (object)DBNull.Value : numer, DbType.AnsiString, numer==null?1:numer.Length,
            pesel==null ? (object)DBNull.Value : pesel, DbType.AnsiString, pesel==null?1:pesel.Length);
                KPImportZLA x = null;
            if (dt.Rows.Count > 0)
            {
                // Unreadable column values become null fields rather than errors, so the returned
                // object may have gaps.
                x = DataRow2KPImportZLA(dt.Rows[0]);
            }
                return x;
            }

        /// <summary>
        /// Answers whether a row with this key exists by counting matches instead of loading the
        /// row.
        /// </summary>
        public static bool CzyIstnieje(string seria, string numer, string pesel)
            {
                DostepBd d = baza;
                String sql = "select count(*) from KPImportZLA where Seria=@0 AND Numer=@1 AND Pesel=@2";
                // PolDajInt receives the same value, type and size triples as in DajObiekt, so a
                // null key part again matches nothing and the answer is false.
                int liczba = d.PolDajInt(sql, seria==null ? (object)DBNull.Value : seria, DbType.AnsiString, seria==null?1:seria.Length,
            numer==null ? (object)DBNull.Value : numer, DbType.AnsiString, numer==null?1:numer.Length,
            pesel==null ? (object)DBNull.Value : pesel, DbType.AnsiString, pesel==null?1:pesel.Length);
                
                // Any positive count gives true, including a count above one.
                if (liczba > 0)
                    return true;
                else
                    return false;
            }
        
            
        #endregion Metody do pobierania danych

        #region Metody do modyfikacji danych

        /// <summary>
        /// Inserts this object as a new row. It returns true whenever PolBezW returns without
        /// throwing; the result carries no row count.
        /// </summary>
        public Boolean Dopisz()
        {
            DostepBd d = baza;
                // Placeholders @0 to @43 take the fields from seria to dataPobrania in order, @44
                // takes upr.Login for Oper, and DataCzas comes from the server's GetDate(). A new
                // column must therefore be added to the column list, the values list and the
                // argument list at the same position. Sizes follow the type: string length, 1 for
                // a character or Boolean, 4 for dates and Int32, 2 for nrBledu, and 1 for any
                // null.
                d.PolBezW("insert into KPImportZLA(Seria, Numer, Pesel, Imie, Nazwisko, Ubezpieczony, Paszport, DataUrodz, KodPoczt, Miejscowosc, Ulica, NrDomu, NrLokalu, OdDnia, DoDnia, SzpiOdDnia, SzpiDoDnia, Wskazanie, Kodych, NrStatCh, Pokrew, DataUrodzCzR, RodzIdPlatnika, IdPlatnika, PrzychNazwa, PrzychKodPoczt, PrzychMiasto, PrzychUlica, PrzychNrDomu, PrzychNrLokalu, NrLekarza, ImieLekarza, NazwiskoLekarza, DataWystawienia, NrEwid, Kodch1, Kodch2, Kodch3, Kodch4, Zarejestrowany, NrBledu, TrescBledu, OperPobiera, DataPobrania, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22, @23, @24, @25, @26, @27, @28, @29, @30, @31, @32, @33, @34, @35, @36, @37, @38, @39, @40, @41, @42, @43, @44, GetDate())",
                this.seria==null ? (object)DBNull.Value : this.seria, DbType.AnsiString, seria==null?1:seria.Length,
            this.numer==null ? (object)DBNull.Value : this.numer, DbType.AnsiString, numer==null?1:numer.Length,
            this.pesel==null ? (object)DBNull.Value : this.pesel, DbType.AnsiString, pesel==null?1:pesel.Length,
            this.imie==null ? (object)DBNull.Value : this.imie, DbType.AnsiString, imie==null?1:imie.Length,
            this.nazwisko==null ? (object)DBNull.Value : this.nazwisko, DbType.AnsiString, nazwisko==null?1:nazwisko.Length,
            !this.ubezpieczony.HasValue ? (object)DBNull.Value : this.ubezpieczony, DbType.StringFixedLength, !this.ubezpieczony.HasValue?1:1,
            this.paszport==null ? (object)DBNull.Value : this.paszport, DbType.AnsiString, paszport==null?1:paszport.Length,
            !this.dataUrodz.HasValue ? (object)DBNull.Value : this.dataUrodz, DbType.DateTime, !this.dataUrodz.HasValue?1:4,
            this.kodPoczt==null ? (object)DBNull.Value : this.kodPoczt, DbType.AnsiString, kodPoczt==null?1:kodPoczt.Length,
            this.miejscowosc==null ? (object)DBNull.Value : this.miejscowosc, DbType.AnsiString, miejscowosc==null?1:miejscowosc.Length,
            this.ulica==null ? (object)DBNull.Value : this.ulica, DbType.AnsiString, ulica==null?1:ulica.Length,
            this.nrDomu==null ? (object)DBNull.Value : this.nrDomu, DbType.AnsiString, nrDomu==null?1:nrDomu.Length,
            this.nrLokalu==null ? (object)DBNull.Value : this.nrLokalu, DbType.AnsiString, nrLokalu==null?1:nrLokalu.Length,
            !this.odDnia.HasValue ? (object)DBNull.Value : this.odDnia, DbType.DateTime, !this.odDnia.HasValue?1:4,
            !this.doDnia.HasValue ? (object)DBNull.Value : this.doDnia, DbType.DateTime, !this.doDnia.HasValue?1:4,
            !this.szpiOdDnia.HasValue ? (object)DBNull.Value : this.szpiOdDnia, DbType.DateTime, !this.szpiOdDnia.HasValue?1:4,
            !this.szpiDoDnia.HasValue ? (object)DBNull.Value : this.szpiDoDnia, DbType.DateTime, !this.szpiDoDnia.HasValue?1:4,
            !this.wskazanie.HasValue ? (object)DBNull.Value : this.wskazanie, DbType.StringFixedLength, !this.wskazanie.HasValue?1:1,
            this.kodych==null ? (object)DBNull.Value : this.kodych, DbType.AnsiString, kodych==null?1:kodych.Length,
            this.nrStatCh==null ? (object)DBNull.Value : this.nrStatCh, DbType.AnsiString, nrStatCh==null?1:nrStatCh.Length,
            !this.pokrew.HasValue ? (object)DBNull.Value : this.pokrew, DbType.StringFixedLength, !this.pokrew.HasValue?1:1,
            !this.dataUrodzCzR.HasValue ? (object)DBNull.Value : this.dataUrodzCzR, DbType.DateTime, !this.dataUrodzCzR.HasValue?1:4,
            !this.rodzIdPlatnika.HasValue ? (object)DBNull.Value : this.rodzIdPlatnika, DbType.StringFixedLength, !this.rodzIdPlatnika.HasValue?1:1,
            this.idPlatnika==null ? (object)DBNull.Value : this.idPlatnika, DbType.AnsiString, idPlatnika==null?1:idPlatnika.Length,
            this.przychNazwa==null ? (object)DBNull.Value : this.przychNazwa, DbType.AnsiString, przychNazwa==null?1:przychNazwa.Length,
            this.przychKodPoczt==null ? (object)DBNull.Value : this.przychKodPoczt, DbType.AnsiString, przychKodPoczt==null?1:przychKodPoczt.Length,
            this.przychMiasto==null ? (object)DBNull.Value : this.przychMiasto, DbType.AnsiString, przychMiasto==null?1:przychMiasto.Length,
            this.przychUlica==null ? (object)DBNull.Value : this.przychUlica, DbType.AnsiString, przychUlica==null?1:przychUlica.Length,
            this.przychNrDomu==null ? (object)DBNull.Value : this.przychNrDomu, DbType.AnsiString, przychNrDomu==null?1:przychNrDomu.Length,
            this.przychNrLokalu==null ? (object)DBNull.Value : this.przychNrLokalu, DbType.AnsiString, przychNrLokalu==null?1:przychNrLokalu.Length,
            !this.nrLekarza.HasValue ? (object)DBNull.Value : this.nrLekarza, DbType.Int32, !this.nrLekarza.HasValue?1:4,
            this.imieLekarza==null ? (object)DBNull.Value : this.imieLekarza, DbType.AnsiString, imieLekarza==null?1:imieLekarza.Length,
            this.nazwiskoLekarza==null ? (object)DBNull.Value : this.nazwiskoLekarza, DbType.AnsiString, nazwiskoLekarza==null?1:nazwiskoLekarza.Length,
            !this.dataWystawienia.HasValue ? (object)DBNull.Value : this.dataWystawienia, DbType.DateTime, !this.dataWystawienia.HasValue?1:4,
            !this.nrEwid.HasValue ? (object)DBNull.Value : this.nrEwid, DbType.Int32, !this.nrEwid.HasValue?1:4,
            !this.kodch1.HasValue ? (object)DBNull.Value : this.kodch1, DbType.StringFixedLength, !this.kodch1.HasValue?1:1,
            !this.kodch2.HasValue ? (object)DBNull.Value : this.kodch2, DbType.StringFixedLength, !this.kodch2.HasValue?1:1,
            !this.kodch3.HasValue ? (object)DBNull.Value : this.kodch3, DbType.StringFixedLength, !this.kodch3.HasValue?1:1,
            !this.kodch4.HasValue ? (object)DBNull.Value : this.kodch4, DbType.StringFixedLength, !this.kodch4.HasValue?1:1,
            !this.zarejestrowany.HasValue ? (object)DBNull.Value : this.zarejestrowany, DbType.Boolean, !this.zarejestrowany.HasValue?1:1,
            !this.nrBledu.HasValue ? (object)DBNull.Value : this.nrBledu, DbType.Int16, !this.nrBledu.HasValue?1:2,
            this.trescBledu==null ? (object)DBNull.Value : this.trescBledu, DbType.AnsiString, trescBledu==null?1:trescBledu.Length,
            this.operPobiera==null ? (object)DBNull.Value : this.operPobiera, DbType.AnsiString, operPobiera==null?1:operPobiera.Length,
            !this.dataPobrania.HasValue ? (object)DBNull.Value : this.dataPobrania, DbType.DateTime, !this.dataPobrania.HasValue?1:4,

            upr.Login, DbType.AnsiString, upr.Login.Length);
            return true;
                }

        /// <summary>
        /// Rewrites every column of the row whose key equals this object's seria, numer and pesel.
        /// Oper is stamped with upr.Login and DataCzas with GetDate().
        /// </summary>
        public Boolean Modyfikuj()
        {
            DostepBd d = baza;
            // Parameters @0 to @44 are built exactly as in Dopisz; @45 to @47 repeat the key
            // fields for the where clause. The new key values and the where values come from the
            // same fields, so this method cannot move a row to a new key. Changing seria and
            // calling it targets the row with the new key instead, and the statement changes
            // nothing if no such row exists.
            d.PolBezW("update KPImportZLA set Seria=@0, Numer=@1, Pesel=@2, Imie=@3, Nazwisko=@4, Ubezpieczony=@5, Paszport=@6, DataUrodz=@7, KodPoczt=@8, Miejscowosc=@9, Ulica=@10, NrDomu=@11, NrLokalu=@12, OdDnia=@13, DoDnia=@14, SzpiOdDnia=@15, SzpiDoDnia=@16, Wskazanie=@17, Kodych=@18, NrStatCh=@19, Pokrew=@20, DataUrodzCzR=@21, RodzIdPlatnika=@22, IdPlatnika=@23, PrzychNazwa=@24, PrzychKodPoczt=@25, PrzychMiasto=@26, PrzychUlica=@27, PrzychNrDomu=@28, PrzychNrLokalu=@29, NrLekarza=@30, ImieLekarza=@31, NazwiskoLekarza=@32, DataWystawienia=@33, NrEwid=@34, Kodch1=@35, Kodch2=@36, Kodch3=@37, Kodch4=@38, Zarejestrowany=@39, NrBledu=@40, TrescBledu=@41, OperPobiera=@42, DataPobrania=@43, Oper=@44, DataCzas=GetDate() where Seria=@45 and Numer=@46 and Pesel=@47",
                this.seria==null ? (object)DBNull.Value : this.seria, DbType.AnsiString, seria==null?1:seria.Length,
            this.numer==null ? (object)DBNull.Value : this.numer, DbType.AnsiString, numer==null?1:numer.Length,
            this.pesel==null ? (object)DBNull.Value : this.pesel, DbType.AnsiString, pesel==null?1:pesel.Length,
            this.imie==null ? (object)DBNull.Value : this.imie, DbType.AnsiString, imie==null?1:imie.Length,
            this.nazwisko==null ? (object)DBNull.Value : this.nazwisko, DbType.AnsiString, nazwisko==null?1:nazwisko.Length,
            !this.ubezpieczony.HasValue ? (object)DBNull.Value : this.ubezpieczony, DbType.StringFixedLength, !this.ubezpieczony.HasValue?1:1,
            this.paszport==null ? (object)DBNull.Value : this.paszport, DbType.AnsiString, paszport==null?1:paszport.Length,
            !this.dataUrodz.HasValue ? (object)DBNull.Value : this.dataUrodz, DbType.DateTime, !this.dataUrodz.HasValue?1:4,
            this.kodPoczt==null ? (object)DBNull.Value : this.kodPoczt, DbType.AnsiString, kodPoczt==null?1:kodPoczt.Length,
            this.miejscowosc==null ? (object)DBNull.Value : this.miejscowosc, DbType.AnsiString, miejscowosc==null?1:miejscowosc.Length,
            this.ulica==null ? (object)DBNull.Value : this.ulica, DbType.AnsiString, ulica==null?1:ulica.Length,
            this.nrDomu==null ? (object)DBNull.Value : this.nrDomu, DbType.AnsiString, nrDomu==null?1:nrDomu.Length,
            this.nrLokalu==null ? (object)DBNull.Value : this.nrLokalu, DbType.AnsiString, nrLokalu==null?1:nrLokalu.Length,
            !this.odDnia.HasValue ? (object)DBNull.Value : this.odDnia, DbType.DateTime, !this.odDnia.HasValue?1:4,
            !this.doDnia.HasValue ? (object)DBNull.Value : this.doDnia, DbType.DateTime, !this.doDnia.HasValue?1:4,
            !this.szpiOdDnia.HasValue ? (object)DBNull.Value : this.szpiOdDnia, DbType.DateTime, !this.szpiOdDnia.HasValue?1:4,
            !this.szpiDoDnia.HasValue ? (object)DBNull.Value : this.szpiDoDnia, DbType.DateTime, !this.szpiDoDnia.HasValue?1:4,
            !this.wskazanie.HasValue ? (object)DBNull.Value : this.wskazanie, DbType.StringFixedLength, !this.wskazanie.HasValue?1:1,
            this.kodych==null ? (object)DBNull.Value : this.kodych, DbType.AnsiString, kodych==null?1:kodych.Length,
            this.nrStatCh==null ? (object)DBNull.Value : this.nrStatCh, DbType.AnsiString, nrStatCh==null?1:nrStatCh.Length,
            !this.pokrew.HasValue ? (object)DBNull.Value : this.pokrew, DbType.StringFixedLength, !this.pokrew.HasValue?1:1,
            !this.dataUrodzCzR.HasValue ? (object)DBNull.Value : this.dataUrodzCzR, DbType.DateTime, !this.dataUrodzCzR.HasValue?1:4,
            !this.rodzIdPlatnika.HasValue ? (object)DBNull.Value : this.rodzIdPlatnika, DbType.StringFixedLength, !this.rodzIdPlatnika.HasValue?1:1,
            this.idPlatnika==null ? (object)DBNull.Value : this.idPlatnika, DbType.AnsiString, idPlatnika==null?1:idPlatnika.Length,
            this.przychNazwa==null ? (object)DBNull.Value : this.przychNazwa, DbType.AnsiString, przychNazwa==null?1:przychNazwa.Length,
            this.przychKodPoczt==null ? (object)DBNull.Value : this.przychKodPoczt, DbType.AnsiString, przychKodPoczt==null?1:przychKodPoczt.Length,
            this.przychMiasto==null ? (object)DBNull.Value : this.przychMiasto, DbType.AnsiString, przychMiasto==null?1:przychMiasto.Length,
            this.przychUlica==null ? (object)DBNull.Value : this.przychUlica, DbType.AnsiString, przychUlica==null?1:przychUlica.Length,
            this.przychNrDomu==null ? (object)DBNull.Value : this.przychNrDomu, DbType.AnsiString, przychNrDomu==null?1:przychNrDomu.Length,
            this.przychNrLokalu==null ? (object)DBNull.Value : this.przychNrLokalu, DbType.AnsiString, przychNrLokalu==null?1:przychNrLokalu.Length,
            !this.nrLekarza.HasValue ? (object)DBNull.Value : this.nrLekarza, DbType.Int32, !this.nrLekarza.HasValue?1:4,
            this.imieLekarza==null ? (object)DBNull.Value : this.imieLekarza, DbType.AnsiString, imieLekarza==null?1:imieLekarza.Length,
            this.nazwiskoLekarza==null ? (object)DBNull.Value : this.nazwiskoLekarza, DbType.AnsiString, nazwiskoLekarza==null?1:nazwiskoLekarza.Length,
            !this.dataWystawienia.HasValue ? (object)DBNull.Value : this.dataWystawienia, DbType.DateTime, !this.dataWystawienia.HasValue?1:4,
            !this.nrEwid.HasValue ? (object)DBNull.Value : this.nrEwid, DbType.Int32, !this.nrEwid.HasValue?1:4,
            !this.kodch1.HasValue ? (object)DBNull.Value : this.kodch1, DbType.StringFixedLength, !this.kodch1.HasValue?1:1,
            !this.kodch2.HasValue ? (object)DBNull.Value : this.kodch2, DbType.StringFixedLength, !this.kodch2.HasValue?1:1,
            !this.kodch3.HasValue ? (object)DBNull.Value : this.kodch3, DbType.StringFixedLength, !this.kodch3.HasValue?1:1,
            !this.kodch4.HasValue ? (object)DBNull.Value : this.kodch4, DbType.StringFixedLength, !this.kodch4.HasValue?1:1,
            !this.zarejestrowany.HasValue ? (object)DBNull.Value : this.zarejestrowany, DbType.Boolean, !this.zarejestrowany.HasValue?1:1,
            !this.nrBledu.HasValue ? (object)DBNull.Value : this.nrBledu, DbType.Int16, !this.nrBledu.HasValue?1:2,
            this.trescBledu==null ? (object)DBNull.Value : this.trescBledu, DbType.AnsiString, trescBledu==null?1:trescBledu.Length,
            this.operPobiera==null ? (object)DBNull.Value : this.operPobiera, DbType.AnsiString, operPobiera==null?1:operPobiera.Length,
            !this.dataPobrania.HasValue ? (object)DBNull.Value : this.dataPobrania, DbType.DateTime, !this.dataPobrania.HasValue?1:4,

            upr.Login, DbType.AnsiString, upr.Login.Length,
	    /* pola klucza głównego */
            seria==null ? (object)DBNull.Value : seria, DbType.AnsiString, seria==null?1:seria.Length,
            numer==null ? (object)DBNull.Value : numer, DbType.AnsiString, numer==null?1:numer.Length,
            pesel==null ? (object)DBNull.Value : pesel, DbType.AnsiString, pesel==null?1:pesel.Length);

            // Returns true even when no row matched the key.
            return true;
        }

        /// <summary>
        /// Deletes the row with this object's key. It first updates that row through Modyfikuj, so
        /// the row carries the current login and server time just before removal. Both statements
        /// run on the transaction opened or joined here.
        /// </summary>
        public bool Usun()
        {

            baza.OtworzPolaczenie();
            // nowaTr records whether this call began the transaction. Only in that case does this
            // method end the transaction and close the connection below.
            Boolean nowaTr = baza.OtworzTransakcje();
            // These two assignments change only the object in memory. The stored Oper and DataCzas
            // come from upr.Login and GetDate() inside Modyfikuj.
            this.oper = upr.Login;
            this.dataCzas = DateTime.Now;

            try
            {
                
                // Has to run before the delete, because afterwards no row would match its where
                // clause.
                Modyfikuj();
                 
                DostepBd d = baza;
                // The key parameters are the same fields Modyfikuj matched on, so both statements
                // touch the same row.
                d.PolBezW(
                    "delete from KPImportZLA where Seria=@0 and Numer=@1 and Pesel=@2 ",
                    this.seria==null ? (object)DBNull.Value : this.seria, DbType.AnsiString, seria==null?1:seria.Length,
            this.numer==null ? (object)DBNull.Value : this.numer, DbType.AnsiString, numer==null?1:numer.Length,
            this.pesel==null ? (object)DBNull.Value : this.pesel, DbType.AnsiString, pesel==null?1:pesel.Length);

                // When nowaTr is false, this method neither ends the transaction nor closes the
                // connection, even on success.
                if (nowaTr)
                {
                    // Passing true here and false in the catch block tells ZamknijTransakcje
                    // whether both statements completed.
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch(Exception bl)
            {

                // On any failure, including one inside Modyfikuj, a transaction begun here is
                // ended with false and the connection is closed before the exception propagates.
                if (nowaTr)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                // The caught exception is thrown again, so callers see the failure rather than a
                // false result; Usun never returns false.
                throw bl;
            }
            return true;
        }
        #endregion Metody do modyfikacji danych

        #region Konwersja obiekt-pozycja na liscie

        /// <summary>
        /// Builds an object from one DataRow. Each column is read in its own try block, so a
        /// missing column, a DBNull or a value that fails to convert leaves just that field null
        /// while the rest are still read.
        /// </summary>
        public static KPImportZLA DataRow2KPImportZLA(DataRow dr)
        {
            try
            {
                KPImportZLA x = new KPImportZLA();
                    try
                    {
                        // Strings are taken through ToString, so a non-string column such as a
                        // number still yields its text.
                        x.seria = dr.IsNull("Seria") ? null : (String)dr["Seria"].ToString();
                    }
                    catch {};
                    try
                    {
                        x.numer = dr.IsNull("Numer") ? null : (String)dr["Numer"].ToString();
                    }
                    catch {};
                    try
                    {
                        x.pesel = dr.IsNull("Pesel") ? null : (String)dr["Pesel"].ToString();
                    }
                    catch {};
                    try
                    {
                        x.imie = dr.IsNull("Imie") ? null : (String)dr["Imie"].ToString();
                    }
                    catch {};
                    try
                    {
                        x.nazwisko = dr.IsNull("Nazwisko") ? null : (String)dr["Nazwisko"].ToString();
                    }
                    catch {};
                    try
                    {
                        // Only the first character of the column text is kept: "T" gives 'T', "TN"
                        // also gives 'T'. An empty string throws on [0], and the catch leaves the
                        // field null.
                        x.ubezpieczony = dr.IsNull("Ubezpieczony") ? (Char?)null : ((String)dr["Ubezpieczony"].ToString())[0];
                    }
                    catch {};
                    try
                    {
                        x.paszport = dr.IsNull("Paszport") ? null : (String)dr["Paszport"].ToString();
                    }
                    catch {};
                    try
                    {
                        // Reads the date through ToString and DateTime.Parse under the current
                        // culture. Text that does not parse leaves the field null instead of
                        // failing the whole row.
                        x.dataUrodz = dr.IsNull("DataUrodz") ? (DateTime?)null : DateTime.Parse((String)dr["DataUrodz"].ToString());
                    }
                    catch {};
                    try
                    {
                        x.kodPoczt = dr.IsNull("KodPoczt") ? null : (String)dr["KodPoczt"].ToString();
                    }
                    catch {};
                    try
                    {
                        x.miejscowosc = dr.IsNull("Miejscowosc") ? null : (String)dr["Miejscowosc"].ToString();
                    }
                    catch {};
                    try
                    {
                        x.ulica = dr.IsNull("Ulica") ? null : (String)dr["Ulica"].ToString();
                    }
                    catch {};
                    try
                    {
                        x.nrDomu = dr.IsNull("NrDomu") ? null : (String)dr["NrDomu"].ToString();
                    }
                    catch {};
                    try
                    {
                        x.nrLokalu = dr.IsNull("NrLokalu") ? null : (String)dr["NrLokalu"].ToString();
                    }
                    catch {};
                    try
                    {
                        x.odDnia = dr.IsNull("OdDnia") ? (DateTime?)null : DateTime.Parse((String)dr["OdDnia"].ToString());
                    }
                    catch {};
                    try
                    {
                        x.doDnia = dr.IsNull("DoDnia") ? (DateTime?)null : DateTime.Parse((String)dr["DoDnia"].ToString());
                    }
                    catch {};
                    try
                    {
                        x.szpiOdDnia = dr.IsNull("SzpiOdDnia") ? (DateTime?)null : DateTime.Parse((String)dr["SzpiOdDnia"].ToString());
                    }
                    catch {};
                    try
                    {
                        x.szpiDoDnia = dr.IsNull("SzpiDoDnia") ? (DateTime?)null : DateTime.Parse((String)dr["SzpiDoDnia"].ToString());
                    }
                    catch {};
                    try
                    {
                        x.wskazanie = dr.IsNull("Wskazanie") ? (Char?)null : ((String)dr["Wskazanie"].ToString())[0];
                    }
                    catch {};
                    try
                    {
                        x.kodych = dr.IsNull("Kodych") ? null : (String)dr["Kodych"].ToString();
                    }
                    catch {};
                    try
                    {
                        x.nrStatCh = dr.IsNull("NrStatCh") ? null : (String)dr["NrStatCh"].ToString();
                    }
                    catch {};
                    try
                    {
                        x.pokrew = dr.IsNull("Pokrew") ? (Char?)null : ((String)dr["Pokrew"].ToString())[0];
                    }
                    catch {};
                    try
                    {
                        x.dataUrodzCzR = dr.IsNull("DataUrodzCzR") ? (DateTime?)null : DateTime.Parse((String)dr["DataUrodzCzR"].ToString());
                    }
                    catch {};
                    try
                    {
                        x.rodzIdPlatnika = dr.IsNull("RodzIdPlatnika") ? (Char?)null : ((String)dr["RodzIdPlatnika"].ToString())[0];
                    }
                    catch {};
                    try
                    {
                        x.idPlatnika = dr.IsNull("IdPlatnika") ? null : (String)dr["IdPlatnika"].ToString();
                    }
                    catch {};
                    try
                    {
                        x.przychNazwa = dr.IsNull("PrzychNazwa") ? null : (String)dr["PrzychNazwa"].ToString();
                    }
                    catch {};
                    try
                    {
                        x.przychKodPoczt = dr.IsNull("PrzychKodPoczt") ? null : (String)dr["PrzychKodPoczt"].ToString();
                    }
                    catch {};
                    try
                    {
                        x.przychMiasto = dr.IsNull("PrzychMiasto") ? null : (String)dr["PrzychMiasto"].ToString();
                    }
                    catch {};
                    try
                    {
                        x.przychUlica = dr.IsNull("PrzychUlica") ? null : (String)dr["PrzychUlica"].ToString();
                    }
                    catch {};
                    try
                    {
                        x.przychNrDomu = dr.IsNull("PrzychNrDomu") ? null : (String)dr["PrzychNrDomu"].ToString();
                    }
                    catch {};
                    try
                    {
                        x.przychNrLokalu = dr.IsNull("PrzychNrLokalu") ? null : (String)dr["PrzychNrLokalu"].ToString();
                    }
                    catch {};
                    try
                    {
                        // Int32.Parse of the text turns "123" into 123. Text such as "12.5" throws
                        // and leaves the field null.
                        x.nrLekarza = dr.IsNull("NrLekarza") ? (Int32?)null : Int32.Parse((String)dr["NrLekarza"].ToString());
                    }
                    catch {};
                    try
                    {
                        x.imieLekarza = dr.IsNull("ImieLekarza") ? null : (String)dr["ImieLekarza"].ToString();
                    }
                    catch {};
                    try
                    {
                        x.nazwiskoLekarza = dr.IsNull("NazwiskoLekarza") ? null : (String)dr["NazwiskoLekarza"].ToString();
                    }
                    catch {};
                    try
                    {
                        x.dataWystawienia = dr.IsNull("DataWystawienia") ? (DateTime?)null : DateTime.Parse((String)dr["DataWystawienia"].ToString());
                    }
                    catch {};
                    try
                    {
                        x.nrEwid = dr.IsNull("NrEwid") ? (Int32?)null : Int32.Parse((String)dr["NrEwid"].ToString());
                    }
                    catch {};
                    try
                    {
                        x.kodch1 = dr.IsNull("Kodch1") ? (Char?)null : ((String)dr["Kodch1"].ToString())[0];
                    }
                    catch {};
                    try
                    {
                        x.kodch2 = dr.IsNull("Kodch2") ? (Char?)null : ((String)dr["Kodch2"].ToString())[0];
                    }
                    catch {};
                    try
                    {
                        x.kodch3 = dr.IsNull("Kodch3") ? (Char?)null : ((String)dr["Kodch3"].ToString())[0];
                    }
                    catch {};
                    try
                    {
                        x.kodch4 = dr.IsNull("Kodch4") ? (Char?)null : ((String)dr["Kodch4"].ToString())[0];
                    }
                    catch {};
                    try
                    {
                        // Boolean.Parse accepts "True" or "False" in any letter case, which is
                        // what a bool column's ToString produces. A column yielding "1" or "0"
                        // would throw here and leave the field null.
                        x.zarejestrowany = dr.IsNull("Zarejestrowany") ? (Boolean?)null : Boolean.Parse((String)dr["Zarejestrowany"].ToString());
                    }
                    catch {};
                    try
                    {
                        // Read as Int32, while Dopisz and Modyfikuj send this value as Int16.
                        x.nrBledu = dr.IsNull("NrBledu") ? (Int32?)null : Int32.Parse((String)dr["NrBledu"].ToString());
                    }
                    catch {};
                    try
                    {
                        x.trescBledu = dr.IsNull("TrescBledu") ? null : (String)dr["TrescBledu"].ToString();
                    }
                    catch {};
                    try
                    {
                        x.operPobiera = dr.IsNull("OperPobiera") ? null : (String)dr["OperPobiera"].ToString();
                    }
                    catch {};
                    try
                    {
                        x.dataPobrania = dr.IsNull("DataPobrania") ? (DateTime?)null : DateTime.Parse((String)dr["DataPobrania"].ToString());
                    }
                    catch {};
                    try
                    {
                        x.oper = dr.IsNull("Oper") ? null : (String)dr["Oper"].ToString();
                    }
                    catch {};
                    try
                    {
                        // Read like the other dates, so this holds the time the server stored on
                        // the last insert or update.
                        x.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse((String)dr["DataCzas"].ToString());
                    }
                    catch {};
                    return x;
            }
                catch
                {
                   // Reached only if something outside the per-column try blocks throws, which
                   // turns the failure into a null result.
                   return null;
                }
        }

        /// <summary>
        /// Returns the index of the first row in dt whose Seria, Numer and Pesel text equals the
        /// object's key, or -1 when x is null or no row matches. For example, with three rows and
        /// the match in the second, the loop stops at i = 1 and returns 1. With no match, i reaches
        /// 3, which equals Rows.Count, and -1 is returned.
        /// </summary>
        public static int SzukajPozWDT(KPImportZLA x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                // Calls ToString on x.seria, x.numer and x.pesel, so all three must be non-null
                // whenever dt has rows. A DBNull cell compares as the empty string.
                while (i < dt.Rows.Count && !(dt.Rows[i]["Seria"].ToString() == x.seria.ToString() && dt.Rows[i]["Numer"].ToString() == x.numer.ToString() && dt.Rows[i]["Pesel"].ToString() == x.pesel.ToString()))
                {
                    i++;
                    }
                // i equals Rows.Count only when the loop ran past the last row without a match.
                if (i != dt.Rows.Count)
                    return i;
                else
                    return -1;
            }
            else
                return -1;
        }
        

        /// <summary>
        /// Returns the first row of dt whose named column, as text, equals wartKolumny, mapped
        /// through DataRow2KPImportZLA. It returns null when no row matches, and an unknown column
        /// name throws inside the try and also gives null.
        /// </summary>
        public static KPImportZLA SzukajPozWDTPoKolumnie(String nazwaKolumny, String wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                // The comparison is exact and case-sensitive. A DBNull cell reads as "", so
                // passing "" matches rows where the column is null.
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)
                {
                    i++;
                    }
                if (i == dt.Rows.Count)
                    return null;
                else
                    return DataRow2KPImportZLA(dt.Rows[i]);               
            }
            catch
            {
                return null;
            }
        }

        #endregion Konwersja obiekt-pozycja na liscie
        
        #region Skladowe interfejsu IGlownaForma

        /// <summary>
        /// Returns null for any key.
        /// </summary>
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            return null;
        }

        /// <summary>
        /// Returns false for any key.
        /// </summary>
        public bool I_SprawdzPoprawnosc(string klucz)
        {
            return false;
        }
      
        /// <summary>
        /// Returns an empty string for any key.
        /// </summary>
        public string I_PobierzOpis(string klucz)
        {
            return "";
        }

        /// <summary>
        /// Returns an empty string.
        /// </summary>
        public string I_DajKlucz()
        {
            return "";
        }
        #endregion Skladowe interfejsu IGlownaForma
        
        /// <summary>
        /// Loads the same columns as DajWszystko, optionally filtered on zarejestrowany. null loads
        /// all rows, true adds where zarejestrowany = 1, and false adds = 0.
        /// </summary>
        public static DataSet DajWszystkoStatusZarejestrowane(DataSet ds, bool? czyZarejestrowane)
        {
            StringBuilder sbZapytanieSql = new StringBuilder("select seria, numer, pesel, imie, nazwisko, ubezpieczony, paszport, dataUrodz, kodPoczt, miejscowosc, ulica, nrDomu, nrLokalu, odDnia, doDnia, szpiOdDnia, szpiDoDnia, wskazanie, kodych, nrStatCh, pokrew, dataUrodzCzR, rodzIdPlatnika, idPlatnika, przychNazwa, przychKodPoczt, przychMiasto, przychUlica, przychNrDomu, przychNrLokalu, nrLekarza, imieLekarza, nazwiskoLekarza, dataWystawienia, nrEwid, kodch1, kodch2, kodch3, kodch4, zarejestrowany, nrBledu, trescBledu, operPobiera, dataPobrania, oper, dataCzas");

            sbZapytanieSql.Append(" from KPImportZLA");

            if (czyZarejestrowane.HasValue)
            {
                // Only the digit 1 or 0 is formatted into the SQL, never text from the caller, so
                // no parameter is used for it.
                sbZapytanieSql.AppendFormat(" where zarejestrowany = {0}", czyZarejestrowane.Value ? 1 : 0);
            }

            baza.PolDajDS_DA(sbZapytanieSql.ToString(), "KPImportZLA", ds);
            // The key is set as in DajWszystko, so Rows.Find with seria, numer and pesel also
            // works on the filtered table.
            ds.Tables["KPImportZLA"].PrimaryKey =
            new DataColumn[] { ds.Tables["KPImportZLA"].Columns["Seria"], ds.Tables["KPImportZLA"].Columns["Numer"], ds.Tables["KPImportZLA"].Columns["Pesel"] };



            // Returns the DataSet that was passed in, not a copy.
            return ds;
        }
    }
}
