/*
 * Maps rows of the FAFaktNag invoice-header table to objects of this class and back, and offers
 * static queries that return headers as DataSets for lists, reports and number assignment. Every
 * database call goes through the static baza, and Dopisz, Modyfikuj and Usun write the operator
 * from the static upr, so SetBaza and SetUprawnienia must run before any other member. Rows are
 * identified by RejestrFaktur, NrFaktury, RokSprzedazy and MiesiacSprzedazy: every single-row
 * statement matches on these four columns, and most DataSet methods set them as the table's
 * primary key. DataRow2FAFaktNag is the shared path from a DataRow to an object, used by DajObiekt
 * and SzukajPozWDTPoKolumnie. DajKolejnyNrFakt picks the number for a new invoice, and DajNrFakt
 * renders a stored number as text from the per-invoice format codes.
 */
using System;
using System.Data;
using Infra.Standardy;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Utils;
using Infra.Formy;
using Infra;
using KISEksport;
using CzynszHelper;
using KodyKresk;

namespace Faktura
{
    /// <summary>
    /// Instances are plain field holders with no validation. Dopisz, Modyfikuj, Usun and DajNrFakt
    /// read the fields exactly as they stand when called, so callers must set the four key fields
    /// beforehand, and for DajNrFakt the format fields as well.
    /// </summary>
    [InitDb]
    [InitUpr]
    public class FAFaktNag:IKlasaDziedzinowa
    {        
        /// <summary>
        /// rejestrFaktur, nrFaktury, rokSprzedazy and miesiacSprzedazy together form the row key.
        /// They appear in this order in every where clause, in the DataSet primary keys and in
        /// SzukajPozWDT, so the same nrFaktury can recur in another register or period.
        /// </summary>
        public string rejestrFaktur;
        public int? nrFaktury;
        /// <summary>
        /// Read character by character by DajNrFakt. Each of the first four characters chooses one
        /// part of the printed number: '1' number, '2' register, '3' month, '4' year, '5'
        /// platnikSyKth. Any other character adds nothing, and at least one character must be
        /// present or DajNrFakt throws.
        /// </summary>
        public string formatNumeruFaktury;
        /// <summary>
        /// DajNrFakt inserts this before every part except the first and ignores it when called
        /// with format 3, which joins the parts directly.
        /// </summary>
        public string znakRozdzielajacy;
        public int? rokSprzedazy;
        public int? miesiacSprzedazy;
        /// <summary>
        /// Both DajNiezaksiegowane methods filter on this sale date, while DajDoListyFaktur and the
        /// two sales reports filter on dataWystawienia.
        /// </summary>
        public DateTime? dataSprzedazy;
        public DateTime? dataWystawienia;
        /// <summary>
        /// The parameterless constructor does not initialise this field, unlike nazwaSposobuZaplaty
        /// and typZaplaty, so a fresh object sends DBNull for it.
        /// </summary>
        public string sposobZaplaty;
        public string nazwaSposobuZaplaty;
        public string typZaplaty;
        public DateTime? terminZaplaty;
        public string wystawilUpowazniony;
        /// <summary>
        /// Sent as DbType.Boolean. DataRow2FAFaktNag reads it back through bool.Parse on the cell
        /// text, so it expects the True/False text that a boolean cell prints.
        /// </summary>
        public bool? wydrukowano;
        public string zamowienieOferta;
        public string srodekTransportu;
        public string pole30;
        /// <summary>
        /// DajUwagi returns the distinct values of this column across all invoices.
        /// </summary>
        public string tekstDodatkowy;
        public string walutaSymbol;
        /// <summary>
        /// walutaKwota and walutaPrzelwZl are the only fields not passed as plain values. Dopisz
        /// and Modyfikuj wrap each in a Paczka with a fixed pair of numbers (14,2 for this one,
        /// 10,4 for walutaPrzelwZl) and a size of 5, and both methods must keep the same pairs.
        /// </summary>
        public decimal? walutaKwota;
        public decimal? walutaPrzelwZl;
        public string nrTabeliKursow;
        public int? nrParag;
        public string nrKasyFis;
        /// <summary>
        /// CzyFakturaZaksiegowana filters on 1 and both DajNiezaksiegowane methods filter on 0, so
        /// a row holding null here is returned by neither.
        /// </summary>
        public bool? przetranDoFK;
        /// <summary>
        /// platnikSySlow and platnikSyKth together pick a payer in DajZaliczkiKontrahenta and
        /// DajFakturyKontrahenta. platnikSyKth alone is also the text DajNrFakt appends for format
        /// code '5'.
        /// </summary>
        public string platnikSySlow;
        public string platnikSyKth;
        /// <summary>
        /// Sent as DbType.StringFixedLength with size 1 and read back as the first character of the
        /// cell text. Both constructors default it to a space rather than null.
        /// </summary>
        public char? platnikTypKth;
        public string platnikSyKraj;
        public string platnikNaSkrKth;
        public string platnikNaKth1;
        public string platnikNaKth2;
        public string platnikNaKth3;
        public string platnikNaKth4;
        /// <summary>
        /// platnikNaKth5 and platnikNaKth6, like odbiorcaNaKth5 and odbiorcaNaKth6, go to the
        /// database as DbType.String, while the other name and address lines use DbType.AnsiString.
        /// The parameter lists in Dopisz and Modyfikuj keep this type per field.
        /// </summary>
        public string platnikNaKth5;
        public string platnikNaKth6;
        public string platnikKodPoczt;
        public string platnikPoczta;
        public string platnikMiejscowosc;
        public string platnikUlica;
        public string platnikNrDomu;
        public string platnikNrLokalu;
        public string platnikNIP;
        /// <summary>
        /// The odbiorca block repeats the platnik block field for field. Dopisz and Modyfikuj send
        /// it in the same order right after platnikNIP, so inserting a field into either block
        /// shifts every later placeholder number.
        /// </summary>
        public string odbiorcaSySlow;
        public string odbiorcaSyKth;
        public char? odbiorcaTypKth;
        public string odbiorcaSyKraj;
        public string odbiorcaNaSkrKth;
        public string odbiorcaNaKth1;
        public string odbiorcaNaKth2;
        public string odbiorcaNaKth3;
        public string odbiorcaNaKth4;
        public string odbiorcaNaKth5;
        public string odbiorcaNaKth6;
        public string odbiorcaKodPoczt;
        public string odbiorcaPoczta;
        public string odbiorcaMiejscowosc;
        public string odbiorcaUlica;
        public string odbiorcaNrDomu;
        public string odbiorcaNrLokalu;
        public string odbiorcaNIP;
        public string miejsceWystawienia;
        /// <summary>
        /// Dopisz and Modyfikuj never send oper or dataCzas from the object; they write upr.Login
        /// and the server's GetDate() instead. These two fields therefore change only through
        /// DataRow2FAFaktNag, Usun, WpiszPuste or direct assignment.
        /// </summary>
        public string oper;
        public DateTime? dataCzas;

        /// <summary>
        /// Shared by every instance and every static query. It stays null until SetBaza runs, and
        /// each data method dereferences it without a check.
        /// </summary>
        static DostepBd baza;
        /// <summary>
        /// Supplies Login, which Dopisz, Modyfikuj and Usun write as the operator. Like baza it is
        /// static and must be set through SetUprawnienia first.
        /// </summary>
        static Uprawnienia upr;

        /// <summary>
        /// Replaces the connection object for all instances at once; every later call in the
        /// process uses the new one.
        /// </summary>
        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        /// <summary>
        /// Replaces the permissions object that Dopisz, Modyfikuj and Usun read, for every
        /// instance.
        /// </summary>
        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }

        /// <summary>
        /// Builds a header with every field taken from its argument, nulls included. A string
        /// passed as null is later sent as DBNull by Dopisz rather than as an empty string.
        /// </summary>
        public FAFaktNag(
            string rejestrFaktur,
            int? nrFaktury,
            string formatNumeruFaktury,
            string znakRozdzielajacy,
            int? rokSprzedazy,
            int? miesiacSprzedazy,
            DateTime? dataSprzedazy,
            DateTime? dataWystawienia,
            string sposobZaplaty,
            string nazwaSposobuZaplaty,
            string typZaplaty,
            DateTime? terminZaplaty,
            string wystawilUpowazniony,
            bool? wydrukowano,
            string zamowienieOferta,
            string srodekTransportu,
            string pole30,
            string tekstDodatkowy,
            string walutaSymbol,
            decimal? walutaKwota,
            decimal? walutaPrzelwZl,
            string nrTabeliKursow,
            int? nrParag,
            string nrKasyFis,
            bool? przetranDoFK,
            string platnikSySlow,
            string platnikSyKth,
            char? platnikTypKth,
            string platnikSyKraj,
            string platnikNaSkrKth,
            string platnikNaKth1,
            string platnikNaKth2,
            string platnikNaKth3,
            string platnikNaKth4,
            string platnikNaKth5,
            string platnikNaKth6,
            string platnikKodPoczt,
            string platnikPoczta,
            string platnikMiejscowosc,
            string platnikUlica,
            string platnikNrDomu,
            string platnikNrLokalu,
            string platnikNIP,
            string odbiorcaSySlow,
            string odbiorcaSyKth,
            char? odbiorcaTypKth,
            string odbiorcaSyKraj,
            string odbiorcaNaSkrKth,
            string odbiorcaNaKth1,
            string odbiorcaNaKth2,
            string odbiorcaNaKth3,
            string odbiorcaNaKth4,
            string odbiorcaNaKth5,
            string odbiorcaNaKth6,
            string odbiorcaKodPoczt,
            string odbiorcaPoczta,
            string odbiorcaMiejscowosc,
            string odbiorcaUlica,
            string odbiorcaNrDomu,
            string odbiorcaNrLokalu,
            string odbiorcaNIP,
            string miejsceWystawienia,
            string oper,
            DateTime? dataCzas
            )
        {
            // These empty-string, zero and space defaults mirror the parameterless constructor.
            // The block below assigns every one of these fields again, so none of the defaults
            // survives into the finished object.
            this.rejestrFaktur = "";
            this.formatNumeruFaktury = "";
            this.znakRozdzielajacy = "";
                        this.nazwaSposobuZaplaty = "";
                        this.typZaplaty = "";
                        this.wystawilUpowazniony = "";
                        this.zamowienieOferta = "";
                        this.srodekTransportu = "";
                        this.pole30 = "";
                        this.tekstDodatkowy = "";
                        this.walutaSymbol = "";
                        this.walutaKwota = 0;
                        this.walutaPrzelwZl = 0;
                        this.nrTabeliKursow = "";
                        this.nrParag = 0;
                        this.nrKasyFis = "";
                        this.przetranDoFK = false;
                        this.platnikSySlow = "";
                        this.platnikSyKth = "";
                        this.platnikTypKth = ' ';
                        this.platnikSyKraj = "";
                        this.platnikNaSkrKth = "";
                        this.platnikNaKth1 = "";
                        this.platnikNaKth2 = "";
                        this.platnikNaKth3 = "";
                        this.platnikNaKth4 = "";
                        this.platnikNaKth5 = "";
                        this.platnikNaKth6 = "";
                        this.platnikKodPoczt = "";
                        this.platnikPoczta = "";
                        this.platnikMiejscowosc = "";
                        this.platnikUlica = "";
                        this.platnikNrDomu = "";
                        this.platnikNrLokalu = "";
                        this.platnikNIP = "";
                        this.odbiorcaSySlow = "";
                        this.odbiorcaSyKth = "";
                        this.odbiorcaTypKth = ' ';
                        this.odbiorcaSyKraj = "";
                        this.odbiorcaNaSkrKth = "";
                        this.odbiorcaNaKth1 = "";
                        this.odbiorcaNaKth2 = "";
                        this.odbiorcaNaKth3 = "";
                        this.odbiorcaNaKth4 = "";
                        this.odbiorcaNaKth5 = "";
                        this.odbiorcaNaKth6 = "";
                        this.odbiorcaKodPoczt = "";
                        this.odbiorcaPoczta = "";
                        this.odbiorcaMiejscowosc = "";
                        this.odbiorcaUlica = "";
                        this.odbiorcaNrDomu = "";
                        this.odbiorcaNrLokalu = "";
                        this.odbiorcaNIP = "";
                        this.miejsceWystawienia = "";
                        this.oper = "";
            
            // Copies all 64 arguments in declaration order. A new field needs a parameter here, a
            // column and triplet in both Dopisz and Modyfikuj, and a block in DataRow2FAFaktNag.
            this.rejestrFaktur = rejestrFaktur;
            this.nrFaktury = nrFaktury;
            this.formatNumeruFaktury = formatNumeruFaktury;
            this.znakRozdzielajacy = znakRozdzielajacy;
            this.rokSprzedazy = rokSprzedazy;
            this.miesiacSprzedazy = miesiacSprzedazy;
            this.dataSprzedazy = dataSprzedazy;
            this.dataWystawienia = dataWystawienia;
            this.sposobZaplaty = sposobZaplaty;
            this.nazwaSposobuZaplaty = nazwaSposobuZaplaty;
            this.typZaplaty = typZaplaty;
            this.terminZaplaty = terminZaplaty;
            this.wystawilUpowazniony = wystawilUpowazniony;
            this.wydrukowano = wydrukowano;
            this.zamowienieOferta = zamowienieOferta;
            this.srodekTransportu = srodekTransportu;
            this.pole30 = pole30;
            this.tekstDodatkowy = tekstDodatkowy;
            this.walutaSymbol = walutaSymbol;
            this.walutaKwota = walutaKwota;
            this.walutaPrzelwZl = walutaPrzelwZl;
            this.nrTabeliKursow = nrTabeliKursow;
            this.nrParag = nrParag;
            this.nrKasyFis = nrKasyFis;
            this.przetranDoFK = przetranDoFK;
            this.platnikSySlow = platnikSySlow;
            this.platnikSyKth = platnikSyKth;
            this.platnikTypKth = platnikTypKth;
            this.platnikSyKraj = platnikSyKraj;
            this.platnikNaSkrKth = platnikNaSkrKth;
            this.platnikNaKth1 = platnikNaKth1;
            this.platnikNaKth2 = platnikNaKth2;
            this.platnikNaKth3 = platnikNaKth3;
            this.platnikNaKth4 = platnikNaKth4;
            this.platnikNaKth5 = platnikNaKth5;
            this.platnikNaKth6 = platnikNaKth6;
            this.platnikKodPoczt = platnikKodPoczt;
            this.platnikPoczta = platnikPoczta;
            this.platnikMiejscowosc = platnikMiejscowosc;
            this.platnikUlica = platnikUlica;
            this.platnikNrDomu = platnikNrDomu;
            this.platnikNrLokalu = platnikNrLokalu;
            this.platnikNIP = platnikNIP;
            this.odbiorcaSySlow = odbiorcaSySlow;
            this.odbiorcaSyKth = odbiorcaSyKth;
            this.odbiorcaTypKth = odbiorcaTypKth;
            this.odbiorcaSyKraj = odbiorcaSyKraj;
            this.odbiorcaNaSkrKth = odbiorcaNaSkrKth;
            this.odbiorcaNaKth1 = odbiorcaNaKth1;
            this.odbiorcaNaKth2 = odbiorcaNaKth2;
            this.odbiorcaNaKth3 = odbiorcaNaKth3;
            this.odbiorcaNaKth4 = odbiorcaNaKth4;
            this.odbiorcaNaKth5 = odbiorcaNaKth5;
            this.odbiorcaNaKth6 = odbiorcaNaKth6;
            this.odbiorcaKodPoczt = odbiorcaKodPoczt;
            this.odbiorcaPoczta = odbiorcaPoczta;
            this.odbiorcaMiejscowosc = odbiorcaMiejscowosc;
            this.odbiorcaUlica = odbiorcaUlica;
            this.odbiorcaNrDomu = odbiorcaNrDomu;
            this.odbiorcaNrLokalu = odbiorcaNrLokalu;
            this.odbiorcaNIP = odbiorcaNIP;
            this.miejsceWystawienia = miejsceWystawienia;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>
        /// Creates the blank header that DataRow2FAFaktNag fills column by column, so any column
        /// missing from a row keeps the value set here.
        /// </summary>
        public FAFaktNag()
        {
                        // Strings become empty, walutaKwota, walutaPrzelwZl and nrParag become 0,
                        // przetranDoFK becomes false and both TypKth fields become a space.
                        // nrFaktury, rokSprzedazy, miesiacSprzedazy, sposobZaplaty, wydrukowano,
                        // dataCzas and the three dates are left null.
                        rejestrFaktur = "";
            formatNumeruFaktury = "";
            znakRozdzielajacy = "";
                        nazwaSposobuZaplaty = "";
                        typZaplaty = "";
                        wystawilUpowazniony = "";
                        zamowienieOferta = "";
                        srodekTransportu = "";
                        pole30 = "";
                        tekstDodatkowy = "";
                        walutaSymbol = "";
                        walutaKwota = 0;
                        walutaPrzelwZl = 0;
                        nrTabeliKursow = "";
                        nrParag = 0;
                        nrKasyFis = "";
                        przetranDoFK = false;
                        platnikSySlow = "";
                        platnikSyKth = "";
                        platnikTypKth = ' ';
                        platnikSyKraj = "";
                        platnikNaSkrKth = "";
                        platnikNaKth1 = "";
                        platnikNaKth2 = "";
                        platnikNaKth3 = "";
                        platnikNaKth4 = "";
                        platnikNaKth5 = "";
                        platnikNaKth6 = "";
                        platnikKodPoczt = "";
                        platnikPoczta = "";
                        platnikMiejscowosc = "";
                        platnikUlica = "";
                        platnikNrDomu = "";
                        platnikNrLokalu = "";
                        platnikNIP = "";
                        odbiorcaSySlow = "";
                        odbiorcaSyKth = "";
                        odbiorcaTypKth = ' ';
                        odbiorcaSyKraj = "";
                        odbiorcaNaSkrKth = "";
                        odbiorcaNaKth1 = "";
                        odbiorcaNaKth2 = "";
                        odbiorcaNaKth3 = "";
                        odbiorcaNaKth4 = "";
                        odbiorcaNaKth5 = "";
                        odbiorcaNaKth6 = "";
                        odbiorcaKodPoczt = "";
                        odbiorcaPoczta = "";
                        odbiorcaMiejscowosc = "";
                        odbiorcaUlica = "";
                        odbiorcaNrDomu = "";
                        odbiorcaNrLokalu = "";
                        odbiorcaNIP = "";
                        miejsceWystawienia = "";
                        oper = "";
            
        }
        
        /// <summary>
        /// Loads every header row with all its columns into the FAFaktNag table of the given
        /// DataSet and returns that same DataSet.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            // The select names the columns starting with a lower-case letter, while the primary
            // key below looks them up starting with a capital. DataColumnCollection falls back to
            // a case-insensitive match when no exact name exists, which is what lets that lookup
            // succeed.
            baza.PolDajDS_DA(
                "select rejestrFaktur, nrFaktury, formatNumeruFaktury, znakRozdzielajacy, rokSprzedazy, miesiacSprzedazy, dataSprzedazy, dataWystawienia, sposobZaplaty, nazwaSposobuZaplaty, typZaplaty, terminZaplaty, wystawilUpowazniony, wydrukowano, zamowienieOferta, srodekTransportu, pole30, tekstDodatkowy, walutaSymbol, walutaKwota, walutaPrzelwZl, nrTabeliKursow, nrParag, nrKasyFis, przetranDoFK, platnikSySlow, platnikSyKth, platnikTypKth, platnikSyKraj, platnikNaSkrKth, platnikNaKth1, platnikNaKth2, platnikNaKth3, platnikNaKth4, platnikNaKth5, platnikNaKth6, platnikKodPoczt, platnikPoczta, platnikMiejscowosc, platnikUlica, platnikNrDomu, platnikNrLokalu, platnikNIP, odbiorcaSySlow, odbiorcaSyKth, odbiorcaTypKth, odbiorcaSyKraj, odbiorcaNaSkrKth, odbiorcaNaKth1, odbiorcaNaKth2, odbiorcaNaKth3, odbiorcaNaKth4, odbiorcaNaKth5, odbiorcaNaKth6, odbiorcaKodPoczt, odbiorcaPoczta, odbiorcaMiejscowosc, odbiorcaUlica, odbiorcaNrDomu, odbiorcaNrLokalu, odbiorcaNIP, miejsceWystawienia, oper, dataCzas from FAFaktNag",
                "FAFaktNag", ds);
            // The four-column key lets callers use Rows.Find with register, number, year and
            // month. Setting it fails if the loaded rows repeat a key or hold null in a key
            // column.
            ds.Tables["FAFaktNag"].PrimaryKey = new DataColumn[] { ds.Tables["FAFaktNag"].Columns["RejestrFaktur"], ds.Tables["FAFaktNag"].Columns["NrFaktury"], ds.Tables["FAFaktNag"].Columns["RokSprzedazy"], ds.Tables["FAFaktNag"].Columns["MiesiacSprzedazy"] };
            return ds;
        }
        
        /// <summary>
        /// Returns the header whose four key columns equal the arguments, or null when no row
        /// matches. Only the first row is converted, which is enough because the four columns form
        /// the key.
        /// </summary>
        public static FAFaktNag DajObiekt(string rejestrFaktur,  int? nrFaktury,  int? rokSprzedazy,  int? miesiacSprzedazy)
        {
            // The parameter array holds one triplet per placeholder, and triplet k feeds @k. Each
            // triplet is the value (DBNull.Value for null), the DbType, and a size: the string
            // length, 4 for integers, or 1 for a null value. Under standard SQL null comparison a
            // null argument never satisfies its condition, so any null key part yields no row.
            DataTable dt = baza.PolDajDT_DA(
                "select rejestrFaktur, nrFaktury, formatNumeruFaktury, znakRozdzielajacy, rokSprzedazy, miesiacSprzedazy, dataSprzedazy, dataWystawienia, sposobZaplaty, nazwaSposobuZaplaty, typZaplaty, terminZaplaty, wystawilUpowazniony, wydrukowano, zamowienieOferta, srodekTransportu, pole30, tekstDodatkowy, walutaSymbol, walutaKwota, walutaPrzelwZl, nrTabeliKursow, nrParag, nrKasyFis, przetranDoFK, platnikSySlow, platnikSyKth, platnikTypKth, platnikSyKraj, platnikNaSkrKth, platnikNaKth1, platnikNaKth2, platnikNaKth3, platnikNaKth4, platnikNaKth5, platnikNaKth6, platnikKodPoczt, platnikPoczta, platnikMiejscowosc, platnikUlica, platnikNrDomu, platnikNrLokalu, platnikNIP, odbiorcaSySlow, odbiorcaSyKth, odbiorcaTypKth, odbiorcaSyKraj, odbiorcaNaSkrKth, odbiorcaNaKth1, odbiorcaNaKth2, odbiorcaNaKth3, odbiorcaNaKth4, odbiorcaNaKth5, odbiorcaNaKth6, odbiorcaKodPoczt, odbiorcaPoczta, odbiorcaMiejscowosc, odbiorcaUlica, odbiorcaNrDomu, odbiorcaNrLokalu, odbiorcaNIP, miejsceWystawienia, oper, dataCzas from FAFaktNag where RejestrFaktur=@0 AND NrFaktury=@1 AND RokSprzedazy=@2 AND MiesiacSprzedazy=@3"
                ,
                 new object[] { 
                  rejestrFaktur==null?DBNull.Value:(object)rejestrFaktur, DbType.AnsiString, rejestrFaktur==null?1:rejestrFaktur.Length, 
                  nrFaktury==null?DBNull.Value:(object)nrFaktury, DbType.Int32, nrFaktury==null?1:4, 
                  rokSprzedazy==null?DBNull.Value:(object)rokSprzedazy, DbType.Int32, rokSprzedazy==null?1:4, 
                  miesiacSprzedazy==null?DBNull.Value:(object)miesiacSprzedazy, DbType.Int32, miesiacSprzedazy==null?1:4 
                 }
                );

            FAFaktNag tmp = null;
            // An empty result leaves tmp null. Otherwise DataRow2FAFaktNag does the conversion,
            // and it returns null only when something outside its per-column blocks fails.
            if (dt.Rows.Count > 0)
                tmp = DataRow2FAFaktNag(dt.Rows[0]);

            return tmp;
        }

        /// <summary>
        /// Counts rows with the given key and reports whether the count is above zero. It uses the
        /// same triplets as DajObiekt, so a null key part likewise gives false.
        /// </summary>
        public static bool CzyIstnieje(string rejestrFaktur,  int? nrFaktury,  int? rokSprzedazy,  int? miesiacSprzedazy)
        {
            return baza.PolDajInt(
                "select count(*) from FAFaktNag where RejestrFaktur=@0 AND NrFaktury=@1 AND RokSprzedazy=@2 AND MiesiacSprzedazy=@3"
                ,
                 new object[] { 
                  rejestrFaktur==null?DBNull.Value:(object)rejestrFaktur, DbType.AnsiString, rejestrFaktur==null?1:rejestrFaktur.Length, 
                  nrFaktury==null?DBNull.Value:(object)nrFaktury, DbType.Int32, nrFaktury==null?1:4, 
                  rokSprzedazy==null?DBNull.Value:(object)rokSprzedazy, DbType.Int32, rokSprzedazy==null?1:4, 
                  miesiacSprzedazy==null?DBNull.Value:(object)miesiacSprzedazy, DbType.Int32, miesiacSprzedazy==null?1:4 
                 }
                )>0;
        }

        public bool Dopisz()
        {
            // Triplets follow the DajObiekt pattern. DateTime values carry size 4, booleans and
            // single characters carry 1, and the two amounts are Paczka objects with size 5.
            // Triplet k feeds @k, so the column list, the values list and this array must stay in
            // the same order.
            baza.PolBezW(
                "insert into FAFaktNag(RejestrFaktur, NrFaktury, FormatNumeruFaktury, ZnakRozdzielajacy, RokSprzedazy, MiesiacSprzedazy, DataSprzedazy, DataWystawienia, SposobZaplaty, NazwaSposobuZaplaty, TypZaplaty, TerminZaplaty, WystawilUpowazniony, Wydrukowano, ZamowienieOferta, SrodekTransportu, Pole30, TekstDodatkowy, WalutaSymbol, WalutaKwota, WalutaPrzelwZl, NrTabeliKursow, NrParag, NrKasyFis, PrzetranDoFK, PlatnikSySlow, PlatnikSyKth, PlatnikTypKth, PlatnikSyKraj, PlatnikNaSkrKth, PlatnikNaKth1, PlatnikNaKth2, PlatnikNaKth3, PlatnikNaKth4, PlatnikNaKth5, PlatnikNaKth6, PlatnikKodPoczt, PlatnikPoczta, PlatnikMiejscowosc, PlatnikUlica, PlatnikNrDomu, PlatnikNrLokalu, PlatnikNIP, OdbiorcaSySlow, OdbiorcaSyKth, OdbiorcaTypKth, OdbiorcaSyKraj, OdbiorcaNaSkrKth, OdbiorcaNaKth1, OdbiorcaNaKth2, OdbiorcaNaKth3, OdbiorcaNaKth4, OdbiorcaNaKth5, OdbiorcaNaKth6, OdbiorcaKodPoczt, OdbiorcaPoczta, OdbiorcaMiejscowosc, OdbiorcaUlica, OdbiorcaNrDomu, OdbiorcaNrLokalu, OdbiorcaNIP, MiejsceWystawienia, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22, @23, @24, @25, @26, @27, @28, @29, @30, @31, @32, @33, @34, @35, @36, @37, @38, @39, @40, @41, @42, @43, @44, @45, @46, @47, @48, @49, @50, @51, @52, @53, @54, @55, @56, @57, @58, @59, @60, @61, @62, GetDate())"
                ,
                 new object[] { 
                  rejestrFaktur==null?DBNull.Value:(object)rejestrFaktur, DbType.AnsiString, rejestrFaktur==null?1:rejestrFaktur.Length,
                  nrFaktury==null?DBNull.Value:(object)nrFaktury, DbType.Int32, nrFaktury==null?1:4,
                  formatNumeruFaktury==null?DBNull.Value:(object)formatNumeruFaktury, DbType.AnsiString, formatNumeruFaktury==null?1:formatNumeruFaktury.Length,
                  znakRozdzielajacy==null?DBNull.Value:(object)znakRozdzielajacy, DbType.AnsiString, znakRozdzielajacy==null?1:znakRozdzielajacy.Length,
                  rokSprzedazy==null?DBNull.Value:(object)rokSprzedazy, DbType.Int32, rokSprzedazy==null?1:4,
                  miesiacSprzedazy==null?DBNull.Value:(object)miesiacSprzedazy, DbType.Int32, miesiacSprzedazy==null?1:4,
                  dataSprzedazy==null?DBNull.Value:(object)dataSprzedazy, DbType.DateTime, dataSprzedazy==null?1:4,
                  dataWystawienia==null?DBNull.Value:(object)dataWystawienia, DbType.DateTime, dataWystawienia==null?1:4,
                  sposobZaplaty==null?DBNull.Value:(object)sposobZaplaty, DbType.AnsiString, sposobZaplaty==null?1:sposobZaplaty.Length,
                  nazwaSposobuZaplaty==null?DBNull.Value:(object)nazwaSposobuZaplaty, DbType.AnsiString, nazwaSposobuZaplaty==null?1:nazwaSposobuZaplaty.Length,
                  typZaplaty==null?DBNull.Value:(object)typZaplaty, DbType.AnsiString, typZaplaty==null?1:typZaplaty.Length,
                  terminZaplaty==null?DBNull.Value:(object)terminZaplaty, DbType.DateTime, terminZaplaty==null?1:4,
                  wystawilUpowazniony==null?DBNull.Value:(object)wystawilUpowazniony, DbType.AnsiString, wystawilUpowazniony==null?1:wystawilUpowazniony.Length,
                  wydrukowano==null?DBNull.Value:(object)wydrukowano, DbType.Boolean, wydrukowano==null?1:1,
                  zamowienieOferta==null?DBNull.Value:(object)zamowienieOferta, DbType.AnsiString, zamowienieOferta==null?1:zamowienieOferta.Length,
                  srodekTransportu==null?DBNull.Value:(object)srodekTransportu, DbType.AnsiString, srodekTransportu==null?1:srodekTransportu.Length,
                  pole30==null?DBNull.Value:(object)pole30, DbType.AnsiString, pole30==null?1:pole30.Length,
                  tekstDodatkowy==null?DBNull.Value:(object)tekstDodatkowy, DbType.AnsiString, tekstDodatkowy==null?1:tekstDodatkowy.Length,
                  walutaSymbol==null?DBNull.Value:(object)walutaSymbol, DbType.AnsiString, walutaSymbol==null?1:walutaSymbol.Length,
                  new Paczka(walutaKwota==null?DBNull.Value:(object)walutaKwota,14,2), DbType.Decimal, 5,
                  new Paczka(walutaPrzelwZl==null?DBNull.Value:(object)walutaPrzelwZl,10,4), DbType.Decimal, 5,
                  nrTabeliKursow==null?DBNull.Value:(object)nrTabeliKursow, DbType.AnsiString, nrTabeliKursow==null?1:nrTabeliKursow.Length,
                  nrParag==null?DBNull.Value:(object)nrParag, DbType.Int32, nrParag==null?1:4,
                  nrKasyFis==null?DBNull.Value:(object)nrKasyFis, DbType.AnsiString, nrKasyFis==null?1:nrKasyFis.Length,
                  przetranDoFK==null?DBNull.Value:(object)przetranDoFK, DbType.Boolean, przetranDoFK==null?1:1,
                  platnikSySlow==null?DBNull.Value:(object)platnikSySlow, DbType.AnsiString, platnikSySlow==null?1:platnikSySlow.Length,
                  platnikSyKth==null?DBNull.Value:(object)platnikSyKth, DbType.AnsiString, platnikSyKth==null?1:platnikSyKth.Length,
                  platnikTypKth==null?DBNull.Value:(object)platnikTypKth, DbType.StringFixedLength, platnikTypKth==null?1:1,
                  platnikSyKraj==null?DBNull.Value:(object)platnikSyKraj, DbType.AnsiString, platnikSyKraj==null?1:platnikSyKraj.Length,
                  platnikNaSkrKth==null?DBNull.Value:(object)platnikNaSkrKth, DbType.AnsiString, platnikNaSkrKth==null?1:platnikNaSkrKth.Length,
                  platnikNaKth1==null?DBNull.Value:(object)platnikNaKth1, DbType.AnsiString, platnikNaKth1==null?1:platnikNaKth1.Length,
                  platnikNaKth2==null?DBNull.Value:(object)platnikNaKth2, DbType.AnsiString, platnikNaKth2==null?1:platnikNaKth2.Length,
                  platnikNaKth3==null?DBNull.Value:(object)platnikNaKth3, DbType.AnsiString, platnikNaKth3==null?1:platnikNaKth3.Length,
                  platnikNaKth4==null?DBNull.Value:(object)platnikNaKth4, DbType.AnsiString, platnikNaKth4==null?1:platnikNaKth4.Length,
                  platnikNaKth5==null?DBNull.Value:(object)platnikNaKth5, DbType.String, platnikNaKth5==null?1:platnikNaKth5.Length,
                  platnikNaKth6==null?DBNull.Value:(object)platnikNaKth6, DbType.String, platnikNaKth6==null?1:platnikNaKth6.Length,
                  platnikKodPoczt==null?DBNull.Value:(object)platnikKodPoczt, DbType.AnsiString, platnikKodPoczt==null?1:platnikKodPoczt.Length,
                  platnikPoczta==null?DBNull.Value:(object)platnikPoczta, DbType.AnsiString, platnikPoczta==null?1:platnikPoczta.Length,
                  platnikMiejscowosc==null?DBNull.Value:(object)platnikMiejscowosc, DbType.AnsiString, platnikMiejscowosc==null?1:platnikMiejscowosc.Length,
                  platnikUlica==null?DBNull.Value:(object)platnikUlica, DbType.AnsiString, platnikUlica==null?1:platnikUlica.Length,
                  platnikNrDomu==null?DBNull.Value:(object)platnikNrDomu, DbType.AnsiString, platnikNrDomu==null?1:platnikNrDomu.Length,
                  platnikNrLokalu==null?DBNull.Value:(object)platnikNrLokalu, DbType.AnsiString, platnikNrLokalu==null?1:platnikNrLokalu.Length,
                  platnikNIP==null?DBNull.Value:(object)platnikNIP, DbType.AnsiString, platnikNIP==null?1:platnikNIP.Length,
                  odbiorcaSySlow==null?DBNull.Value:(object)odbiorcaSySlow, DbType.AnsiString, odbiorcaSySlow==null?1:odbiorcaSySlow.Length,
                  odbiorcaSyKth==null?DBNull.Value:(object)odbiorcaSyKth, DbType.AnsiString, odbiorcaSyKth==null?1:odbiorcaSyKth.Length,
                  odbiorcaTypKth==null?DBNull.Value:(object)odbiorcaTypKth, DbType.StringFixedLength, odbiorcaTypKth==null?1:1,
                  odbiorcaSyKraj==null?DBNull.Value:(object)odbiorcaSyKraj, DbType.AnsiString, odbiorcaSyKraj==null?1:odbiorcaSyKraj.Length,
                  odbiorcaNaSkrKth==null?DBNull.Value:(object)odbiorcaNaSkrKth, DbType.AnsiString, odbiorcaNaSkrKth==null?1:odbiorcaNaSkrKth.Length,
                  odbiorcaNaKth1==null?DBNull.Value:(object)odbiorcaNaKth1, DbType.AnsiString, odbiorcaNaKth1==null?1:odbiorcaNaKth1.Length,
                  odbiorcaNaKth2==null?DBNull.Value:(object)odbiorcaNaKth2, DbType.AnsiString, odbiorcaNaKth2==null?1:odbiorcaNaKth2.Length,
                  odbiorcaNaKth3==null?DBNull.Value:(object)odbiorcaNaKth3, DbType.AnsiString, odbiorcaNaKth3==null?1:odbiorcaNaKth3.Length,
                  odbiorcaNaKth4==null?DBNull.Value:(object)odbiorcaNaKth4, DbType.AnsiString, odbiorcaNaKth4==null?1:odbiorcaNaKth4.Length,
                  odbiorcaNaKth5==null?DBNull.Value:(object)odbiorcaNaKth5, DbType.String, odbiorcaNaKth5==null?1:odbiorcaNaKth5.Length,
                  odbiorcaNaKth6==null?DBNull.Value:(object)odbiorcaNaKth6, DbType.String, odbiorcaNaKth6==null?1:odbiorcaNaKth6.Length,
                  odbiorcaKodPoczt==null?DBNull.Value:(object)odbiorcaKodPoczt, DbType.AnsiString, odbiorcaKodPoczt==null?1:odbiorcaKodPoczt.Length,
                  odbiorcaPoczta==null?DBNull.Value:(object)odbiorcaPoczta, DbType.AnsiString, odbiorcaPoczta==null?1:odbiorcaPoczta.Length,
                  odbiorcaMiejscowosc==null?DBNull.Value:(object)odbiorcaMiejscowosc, DbType.AnsiString, odbiorcaMiejscowosc==null?1:odbiorcaMiejscowosc.Length,
                  odbiorcaUlica==null?DBNull.Value:(object)odbiorcaUlica, DbType.AnsiString, odbiorcaUlica==null?1:odbiorcaUlica.Length,
                  odbiorcaNrDomu==null?DBNull.Value:(object)odbiorcaNrDomu, DbType.AnsiString, odbiorcaNrDomu==null?1:odbiorcaNrDomu.Length,
                  odbiorcaNrLokalu==null?DBNull.Value:(object)odbiorcaNrLokalu, DbType.AnsiString, odbiorcaNrLokalu==null?1:odbiorcaNrLokalu.Length,
                  odbiorcaNIP==null?DBNull.Value:(object)odbiorcaNIP, DbType.AnsiString, odbiorcaNIP==null?1:odbiorcaNIP.Length,
                  miejsceWystawienia==null?DBNull.Value:(object)miejsceWystawienia, DbType.AnsiString, miejsceWystawienia==null?1:miejsceWystawienia.Length,
                  upr.Login, DbType.AnsiString, upr.Login.Length
                 }
                );
            // The result is true whenever PolBezW returns; the method itself does not check how
            // many rows were inserted.
            return true;
        }

        public bool Modyfikuj()
        {
            // Triplets @0 to @62 are identical to those in Dopisz: Oper again comes from upr.Login
            // and DataCzas from GetDate(). The final four triplets repeat the key fields for the
            // where clause in the order register, number, year, month.
            baza.PolBezW(
                "update FAFaktNag set RejestrFaktur=@0, NrFaktury=@1, FormatNumeruFaktury=@2, ZnakRozdzielajacy=@3, RokSprzedazy=@4, MiesiacSprzedazy=@5, DataSprzedazy=@6, DataWystawienia=@7, SposobZaplaty=@8, NazwaSposobuZaplaty=@9, TypZaplaty=@10, TerminZaplaty=@11, WystawilUpowazniony=@12, Wydrukowano=@13, ZamowienieOferta=@14, SrodekTransportu=@15, Pole30=@16, TekstDodatkowy=@17, WalutaSymbol=@18, WalutaKwota=@19, WalutaPrzelwZl=@20, NrTabeliKursow=@21, NrParag=@22, NrKasyFis=@23, PrzetranDoFK=@24, PlatnikSySlow=@25, PlatnikSyKth=@26, PlatnikTypKth=@27, PlatnikSyKraj=@28, PlatnikNaSkrKth=@29, PlatnikNaKth1=@30, PlatnikNaKth2=@31, PlatnikNaKth3=@32, PlatnikNaKth4=@33, PlatnikNaKth5=@34, PlatnikNaKth6=@35, PlatnikKodPoczt=@36, PlatnikPoczta=@37, PlatnikMiejscowosc=@38, PlatnikUlica=@39, PlatnikNrDomu=@40, PlatnikNrLokalu=@41, PlatnikNIP=@42, OdbiorcaSySlow=@43, OdbiorcaSyKth=@44, OdbiorcaTypKth=@45, OdbiorcaSyKraj=@46, OdbiorcaNaSkrKth=@47, OdbiorcaNaKth1=@48, OdbiorcaNaKth2=@49, OdbiorcaNaKth3=@50, OdbiorcaNaKth4=@51, OdbiorcaNaKth5=@52, OdbiorcaNaKth6=@53, OdbiorcaKodPoczt=@54, OdbiorcaPoczta=@55, OdbiorcaMiejscowosc=@56, OdbiorcaUlica=@57, OdbiorcaNrDomu=@58, OdbiorcaNrLokalu=@59, OdbiorcaNIP=@60, MiejsceWystawienia=@61, Oper=@62, DataCzas=GetDate() where RejestrFaktur=@63 and NrFaktury=@64 and RokSprzedazy=@65 and MiesiacSprzedazy=@66"
                ,
                 new object[] { 
                  rejestrFaktur==null?DBNull.Value:(object)rejestrFaktur, DbType.AnsiString, rejestrFaktur==null?1:rejestrFaktur.Length, 
                  nrFaktury==null?DBNull.Value:(object)nrFaktury, DbType.Int32, nrFaktury==null?1:4, 
                  formatNumeruFaktury==null?DBNull.Value:(object)formatNumeruFaktury, DbType.AnsiString, formatNumeruFaktury==null?1:formatNumeruFaktury.Length, 
                  znakRozdzielajacy==null?DBNull.Value:(object)znakRozdzielajacy, DbType.AnsiString, znakRozdzielajacy==null?1:znakRozdzielajacy.Length, 
                  rokSprzedazy==null?DBNull.Value:(object)rokSprzedazy, DbType.Int32, rokSprzedazy==null?1:4, 
                  miesiacSprzedazy==null?DBNull.Value:(object)miesiacSprzedazy, DbType.Int32, miesiacSprzedazy==null?1:4, 
                  dataSprzedazy==null?DBNull.Value:(object)dataSprzedazy, DbType.DateTime, dataSprzedazy==null?1:4, 
                  dataWystawienia==null?DBNull.Value:(object)dataWystawienia, DbType.DateTime, dataWystawienia==null?1:4, 
                  sposobZaplaty==null?DBNull.Value:(object)sposobZaplaty, DbType.AnsiString, sposobZaplaty==null?1:sposobZaplaty.Length, 
                  nazwaSposobuZaplaty==null?DBNull.Value:(object)nazwaSposobuZaplaty, DbType.AnsiString, nazwaSposobuZaplaty==null?1:nazwaSposobuZaplaty.Length, 
                  typZaplaty==null?DBNull.Value:(object)typZaplaty, DbType.AnsiString, typZaplaty==null?1:typZaplaty.Length, 
                  terminZaplaty==null?DBNull.Value:(object)terminZaplaty, DbType.DateTime, terminZaplaty==null?1:4, 
                  wystawilUpowazniony==null?DBNull.Value:(object)wystawilUpowazniony, DbType.AnsiString, wystawilUpowazniony==null?1:wystawilUpowazniony.Length, 
                  wydrukowano==null?DBNull.Value:(object)wydrukowano, DbType.Boolean, wydrukowano==null?1:1, 
                  zamowienieOferta==null?DBNull.Value:(object)zamowienieOferta, DbType.AnsiString, zamowienieOferta==null?1:zamowienieOferta.Length, 
                  srodekTransportu==null?DBNull.Value:(object)srodekTransportu, DbType.AnsiString, srodekTransportu==null?1:srodekTransportu.Length, 
                  pole30==null?DBNull.Value:(object)pole30, DbType.AnsiString, pole30==null?1:pole30.Length, 
                  tekstDodatkowy==null?DBNull.Value:(object)tekstDodatkowy, DbType.AnsiString, tekstDodatkowy==null?1:tekstDodatkowy.Length, 
                  walutaSymbol==null?DBNull.Value:(object)walutaSymbol, DbType.AnsiString, walutaSymbol==null?1:walutaSymbol.Length, 
                  new Paczka(walutaKwota==null?DBNull.Value:(object)walutaKwota,14,2), DbType.Decimal, 5, 
                  new Paczka(walutaPrzelwZl==null?DBNull.Value:(object)walutaPrzelwZl,10,4), DbType.Decimal, 5, 
                  nrTabeliKursow==null?DBNull.Value:(object)nrTabeliKursow, DbType.AnsiString, nrTabeliKursow==null?1:nrTabeliKursow.Length, 
                  nrParag==null?DBNull.Value:(object)nrParag, DbType.Int32, nrParag==null?1:4, 
                  nrKasyFis==null?DBNull.Value:(object)nrKasyFis, DbType.AnsiString, nrKasyFis==null?1:nrKasyFis.Length, 
                  przetranDoFK==null?DBNull.Value:(object)przetranDoFK, DbType.Boolean, przetranDoFK==null?1:1, 
                  platnikSySlow==null?DBNull.Value:(object)platnikSySlow, DbType.AnsiString, platnikSySlow==null?1:platnikSySlow.Length, 
                  platnikSyKth==null?DBNull.Value:(object)platnikSyKth, DbType.AnsiString, platnikSyKth==null?1:platnikSyKth.Length, 
                  platnikTypKth==null?DBNull.Value:(object)platnikTypKth, DbType.StringFixedLength, platnikTypKth==null?1:1, 
                  platnikSyKraj==null?DBNull.Value:(object)platnikSyKraj, DbType.AnsiString, platnikSyKraj==null?1:platnikSyKraj.Length, 
                  platnikNaSkrKth==null?DBNull.Value:(object)platnikNaSkrKth, DbType.AnsiString, platnikNaSkrKth==null?1:platnikNaSkrKth.Length, 
                  platnikNaKth1==null?DBNull.Value:(object)platnikNaKth1, DbType.AnsiString, platnikNaKth1==null?1:platnikNaKth1.Length, 
                  platnikNaKth2==null?DBNull.Value:(object)platnikNaKth2, DbType.AnsiString, platnikNaKth2==null?1:platnikNaKth2.Length, 
                  platnikNaKth3==null?DBNull.Value:(object)platnikNaKth3, DbType.AnsiString, platnikNaKth3==null?1:platnikNaKth3.Length, 
                  platnikNaKth4==null?DBNull.Value:(object)platnikNaKth4, DbType.AnsiString, platnikNaKth4==null?1:platnikNaKth4.Length, 
                  platnikNaKth5==null?DBNull.Value:(object)platnikNaKth5, DbType.String, platnikNaKth5==null?1:platnikNaKth5.Length, 
                  platnikNaKth6==null?DBNull.Value:(object)platnikNaKth6, DbType.String, platnikNaKth6==null?1:platnikNaKth6.Length, 
                  platnikKodPoczt==null?DBNull.Value:(object)platnikKodPoczt, DbType.AnsiString, platnikKodPoczt==null?1:platnikKodPoczt.Length, 
                  platnikPoczta==null?DBNull.Value:(object)platnikPoczta, DbType.AnsiString, platnikPoczta==null?1:platnikPoczta.Length, 
                  platnikMiejscowosc==null?DBNull.Value:(object)platnikMiejscowosc, DbType.AnsiString, platnikMiejscowosc==null?1:platnikMiejscowosc.Length, 
                  platnikUlica==null?DBNull.Value:(object)platnikUlica, DbType.AnsiString, platnikUlica==null?1:platnikUlica.Length, 
                  platnikNrDomu==null?DBNull.Value:(object)platnikNrDomu, DbType.AnsiString, platnikNrDomu==null?1:platnikNrDomu.Length, 
                  platnikNrLokalu==null?DBNull.Value:(object)platnikNrLokalu, DbType.AnsiString, platnikNrLokalu==null?1:platnikNrLokalu.Length, 
                  platnikNIP==null?DBNull.Value:(object)platnikNIP, DbType.AnsiString, platnikNIP==null?1:platnikNIP.Length, 
                  odbiorcaSySlow==null?DBNull.Value:(object)odbiorcaSySlow, DbType.AnsiString, odbiorcaSySlow==null?1:odbiorcaSySlow.Length, 
                  odbiorcaSyKth==null?DBNull.Value:(object)odbiorcaSyKth, DbType.AnsiString, odbiorcaSyKth==null?1:odbiorcaSyKth.Length, 
                  odbiorcaTypKth==null?DBNull.Value:(object)odbiorcaTypKth, DbType.StringFixedLength, odbiorcaTypKth==null?1:1, 
                  odbiorcaSyKraj==null?DBNull.Value:(object)odbiorcaSyKraj, DbType.AnsiString, odbiorcaSyKraj==null?1:odbiorcaSyKraj.Length, 
                  odbiorcaNaSkrKth==null?DBNull.Value:(object)odbiorcaNaSkrKth, DbType.AnsiString, odbiorcaNaSkrKth==null?1:odbiorcaNaSkrKth.Length, 
                  odbiorcaNaKth1==null?DBNull.Value:(object)odbiorcaNaKth1, DbType.AnsiString, odbiorcaNaKth1==null?1:odbiorcaNaKth1.Length, 
                  odbiorcaNaKth2==null?DBNull.Value:(object)odbiorcaNaKth2, DbType.AnsiString, odbiorcaNaKth2==null?1:odbiorcaNaKth2.Length, 
                  odbiorcaNaKth3==null?DBNull.Value:(object)odbiorcaNaKth3, DbType.AnsiString, odbiorcaNaKth3==null?1:odbiorcaNaKth3.Length, 
                  odbiorcaNaKth4==null?DBNull.Value:(object)odbiorcaNaKth4, DbType.AnsiString, odbiorcaNaKth4==null?1:odbiorcaNaKth4.Length, 
                  odbiorcaNaKth5==null?DBNull.Value:(object)odbiorcaNaKth5, DbType.String, odbiorcaNaKth5==null?1:odbiorcaNaKth5.Length, 
                  odbiorcaNaKth6==null?DBNull.Value:(object)odbiorcaNaKth6, DbType.String, odbiorcaNaKth6==null?1:odbiorcaNaKth6.Length, 
                  odbiorcaKodPoczt==null?DBNull.Value:(object)odbiorcaKodPoczt, DbType.AnsiString, odbiorcaKodPoczt==null?1:odbiorcaKodPoczt.Length, 
                  odbiorcaPoczta==null?DBNull.Value:(object)odbiorcaPoczta, DbType.AnsiString, odbiorcaPoczta==null?1:odbiorcaPoczta.Length, 
                  odbiorcaMiejscowosc==null?DBNull.Value:(object)odbiorcaMiejscowosc, DbType.AnsiString, odbiorcaMiejscowosc==null?1:odbiorcaMiejscowosc.Length, 
                  odbiorcaUlica==null?DBNull.Value:(object)odbiorcaUlica, DbType.AnsiString, odbiorcaUlica==null?1:odbiorcaUlica.Length, 
                  odbiorcaNrDomu==null?DBNull.Value:(object)odbiorcaNrDomu, DbType.AnsiString, odbiorcaNrDomu==null?1:odbiorcaNrDomu.Length, 
                  odbiorcaNrLokalu==null?DBNull.Value:(object)odbiorcaNrLokalu, DbType.AnsiString, odbiorcaNrLokalu==null?1:odbiorcaNrLokalu.Length, 
                  odbiorcaNIP==null?DBNull.Value:(object)odbiorcaNIP, DbType.AnsiString, odbiorcaNIP==null?1:odbiorcaNIP.Length, 
                  miejsceWystawienia==null?DBNull.Value:(object)miejsceWystawienia, DbType.AnsiString, miejsceWystawienia==null?1:miejsceWystawienia.Length, 
                  upr.Login, DbType.AnsiString, upr.Login.Length, 
                  rejestrFaktur==null?DBNull.Value:(object)rejestrFaktur, DbType.AnsiString, rejestrFaktur==null?1:rejestrFaktur.Length, 
                  nrFaktury==null?DBNull.Value:(object)nrFaktury, DbType.Int32, nrFaktury==null?1:4, 
                  rokSprzedazy==null?DBNull.Value:(object)rokSprzedazy, DbType.Int32, rokSprzedazy==null?1:4, 
                  miesiacSprzedazy==null?DBNull.Value:(object)miesiacSprzedazy, DbType.Int32, miesiacSprzedazy==null?1:4 
                 }
                );
            // Returns true without checking the affected row count, so a missing row is not
            // reported.
            return true;
        }

        /// <summary>
        /// Converts one DataRow into a header. Each column is read in its own try block, so a
        /// column that is absent from the row, or whose text does not parse, leaves that field at
        /// the parameterless constructor's default instead of stopping the conversion. Rows from
        /// narrow queries such as DajFAFaktNagHelp therefore give partly filled objects.
        /// </summary>
        public static FAFaktNag DataRow2FAFaktNag(DataRow dr)
        {
            try
            {
                // Starting from the parameterless constructor fixes the fallback values. Most
                // fields fall back to empty strings, zeros, false or spaces; the key integers, the
                // dates, sposobZaplaty and wydrukowano fall back to null.
                FAFaktNag trn = new FAFaktNag();
                                try
                {
                    // DBNull becomes null, overriding the empty-string default, so a loaded object
                    // can hold nulls that the constructor never produces. Any other value is taken
                    // through ToString.
                    trn.rejestrFaktur = dr.IsNull("RejestrFaktur")? null: dr["RejestrFaktur"].ToString();
                }
                catch { }
                                try
                {
                    // Integers are read by printing the cell and parsing the text back: a cell
                    // holding 12 gives "12" and then 12. A value that int.Parse rejects leaves the
                    // field null.
                    trn.nrFaktury = dr.IsNull("NrFaktury")? null: (int?)int.Parse(dr["NrFaktury"].ToString());
                }
                catch { }
                                try
                {
                    trn.formatNumeruFaktury = dr.IsNull("FormatNumeruFaktury")? null: dr["FormatNumeruFaktury"].ToString();
                }
                catch { }
                                try
                {
                    trn.znakRozdzielajacy = dr.IsNull("ZnakRozdzielajacy")? null: dr["ZnakRozdzielajacy"].ToString();
                }
                catch { }
                                try
                {
                    trn.rokSprzedazy = dr.IsNull("RokSprzedazy")? null: (int?)int.Parse(dr["RokSprzedazy"].ToString());
                }
                catch { }
                                try
                {
                    trn.miesiacSprzedazy = dr.IsNull("MiesiacSprzedazy")? null: (int?)int.Parse(dr["MiesiacSprzedazy"].ToString());
                }
                catch { }
                                try
                {
                    // Dates also round-trip through text, using the current culture for both
                    // ToString and DateTime.Parse. The default DateTime text has no fractional
                    // seconds, so any milliseconds stored in the column are dropped.
                    trn.dataSprzedazy = dr.IsNull("DataSprzedazy")? null: (DateTime?)DateTime.Parse(dr["DataSprzedazy"].ToString());
                }
                catch { }
                                try
                {
                    trn.dataWystawienia = dr.IsNull("DataWystawienia")? null: (DateTime?)DateTime.Parse(dr["DataWystawienia"].ToString());
                }
                catch { }
                                try
                {
                    trn.sposobZaplaty = dr.IsNull("SposobZaplaty")? null: dr["SposobZaplaty"].ToString();
                }
                catch { }
                                try
                {
                    trn.nazwaSposobuZaplaty = dr.IsNull("NazwaSposobuZaplaty")? null: dr["NazwaSposobuZaplaty"].ToString();
                }
                catch { }
                                try
                {
                    trn.typZaplaty = dr.IsNull("TypZaplaty")? null: dr["TypZaplaty"].ToString();
                }
                catch { }
                                try
                {
                    trn.terminZaplaty = dr.IsNull("TerminZaplaty")? null: (DateTime?)DateTime.Parse(dr["TerminZaplaty"].ToString());
                }
                catch { }
                                try
                {
                    trn.wystawilUpowazniony = dr.IsNull("WystawilUpowazniony")? null: dr["WystawilUpowazniony"].ToString();
                }
                catch { }
                                try
                {
                    // bool.Parse accepts only True or False text, in any letter case. Any other
                    // cell text, such as 1, leaves wydrukowano null.
                    trn.wydrukowano = dr.IsNull("Wydrukowano")? null: (bool?)bool.Parse(dr["Wydrukowano"].ToString());
                }
                catch { }
                                try
                {
                    trn.zamowienieOferta = dr.IsNull("ZamowienieOferta")? null: dr["ZamowienieOferta"].ToString();
                }
                catch { }
                                try
                {
                    trn.srodekTransportu = dr.IsNull("SrodekTransportu")? null: dr["SrodekTransportu"].ToString();
                }
                catch { }
                                try
                {
                    trn.pole30 = dr.IsNull("Pole30")? null: dr["Pole30"].ToString();
                }
                catch { }
                                try
                {
                    trn.tekstDodatkowy = dr.IsNull("TekstDodatkowy")? null: dr["TekstDodatkowy"].ToString();
                }
                catch { }
                                try
                {
                    trn.walutaSymbol = dr.IsNull("WalutaSymbol")? null: dr["WalutaSymbol"].ToString();
                }
                catch { }
                                try
                {
                    // Amounts round-trip through text in the current culture, which keeps every
                    // digit of the stored decimal.
                    trn.walutaKwota = dr.IsNull("WalutaKwota")? null: (decimal?)decimal.Parse(dr["WalutaKwota"].ToString());
                }
                catch { }
                                try
                {
                    trn.walutaPrzelwZl = dr.IsNull("WalutaPrzelwZl")? null: (decimal?)decimal.Parse(dr["WalutaPrzelwZl"].ToString());
                }
                catch { }
                                try
                {
                    trn.nrTabeliKursow = dr.IsNull("NrTabeliKursow")? null: dr["NrTabeliKursow"].ToString();
                }
                catch { }
                                try
                {
                    trn.nrParag = dr.IsNull("NrParag")? null: (int?)int.Parse(dr["NrParag"].ToString());
                }
                catch { }
                                try
                {
                    trn.nrKasyFis = dr.IsNull("NrKasyFis")? null: dr["NrKasyFis"].ToString();
                }
                catch { }
                                try
                {
                    // A przetranDoFK cell that bool.Parse rejects leaves the constructor's false,
                    // not null, unlike wydrukowano.
                    trn.przetranDoFK = dr.IsNull("PrzetranDoFK")? null: (bool?)bool.Parse(dr["PrzetranDoFK"].ToString());
                }
                catch { }
                                try
                {
                    trn.platnikSySlow = dr.IsNull("PlatnikSySlow")? null: dr["PlatnikSySlow"].ToString();
                }
                catch { }
                                try
                {
                    trn.platnikSyKth = dr.IsNull("PlatnikSyKth")? null: dr["PlatnikSyKth"].ToString();
                }
                catch { }
                                try
                {
                    // Only the first character of the cell text is kept. An empty string throws
                    // inside the block, and the field stays a space.
                    trn.platnikTypKth = dr.IsNull("PlatnikTypKth")? null: (char?)dr["PlatnikTypKth"].ToString()[0];
                }
                catch { }
                                try
                {
                    trn.platnikSyKraj = dr.IsNull("PlatnikSyKraj")? null: dr["PlatnikSyKraj"].ToString();
                }
                catch { }
                                try
                {
                    trn.platnikNaSkrKth = dr.IsNull("PlatnikNaSkrKth")? null: dr["PlatnikNaSkrKth"].ToString();
                }
                catch { }
                                try
                {
                    trn.platnikNaKth1 = dr.IsNull("PlatnikNaKth1")? null: dr["PlatnikNaKth1"].ToString();
                }
                catch { }
                                try
                {
                    trn.platnikNaKth2 = dr.IsNull("PlatnikNaKth2")? null: dr["PlatnikNaKth2"].ToString();
                }
                catch { }
                                try
                {
                    trn.platnikNaKth3 = dr.IsNull("PlatnikNaKth3")? null: dr["PlatnikNaKth3"].ToString();
                }
                catch { }
                                try
                {
                    trn.platnikNaKth4 = dr.IsNull("PlatnikNaKth4")? null: dr["PlatnikNaKth4"].ToString();
                }
                catch { }
                                try
                {
                    trn.platnikNaKth5 = dr.IsNull("PlatnikNaKth5")? null: dr["PlatnikNaKth5"].ToString();
                }
                catch { }
                                try
                {
                    trn.platnikNaKth6 = dr.IsNull("PlatnikNaKth6")? null: dr["PlatnikNaKth6"].ToString();
                }
                catch { }
                                try
                {
                    trn.platnikKodPoczt = dr.IsNull("PlatnikKodPoczt")? null: dr["PlatnikKodPoczt"].ToString();
                }
                catch { }
                                try
                {
                    trn.platnikPoczta = dr.IsNull("PlatnikPoczta")? null: dr["PlatnikPoczta"].ToString();
                }
                catch { }
                                try
                {
                    trn.platnikMiejscowosc = dr.IsNull("PlatnikMiejscowosc")? null: dr["PlatnikMiejscowosc"].ToString();
                }
                catch { }
                                try
                {
                    trn.platnikUlica = dr.IsNull("PlatnikUlica")? null: dr["PlatnikUlica"].ToString();
                }
                catch { }
                                try
                {
                    trn.platnikNrDomu = dr.IsNull("PlatnikNrDomu")? null: dr["PlatnikNrDomu"].ToString();
                }
                catch { }
                                try
                {
                    trn.platnikNrLokalu = dr.IsNull("PlatnikNrLokalu")? null: dr["PlatnikNrLokalu"].ToString();
                }
                catch { }
                                try
                {
                    trn.platnikNIP = dr.IsNull("PlatnikNIP")? null: dr["PlatnikNIP"].ToString();
                }
                catch { }
                                try
                {
                    trn.odbiorcaSySlow = dr.IsNull("OdbiorcaSySlow")? null: dr["OdbiorcaSySlow"].ToString();
                }
                catch { }
                                try
                {
                    trn.odbiorcaSyKth = dr.IsNull("OdbiorcaSyKth")? null: dr["OdbiorcaSyKth"].ToString();
                }
                catch { }
                                try
                {
                    trn.odbiorcaTypKth = dr.IsNull("OdbiorcaTypKth")? null: (char?)dr["OdbiorcaTypKth"].ToString()[0];
                }
                catch { }
                                try
                {
                    trn.odbiorcaSyKraj = dr.IsNull("OdbiorcaSyKraj")? null: dr["OdbiorcaSyKraj"].ToString();
                }
                catch { }
                                try
                {
                    trn.odbiorcaNaSkrKth = dr.IsNull("OdbiorcaNaSkrKth")? null: dr["OdbiorcaNaSkrKth"].ToString();
                }
                catch { }
                                try
                {
                    trn.odbiorcaNaKth1 = dr.IsNull("OdbiorcaNaKth1")? null: dr["OdbiorcaNaKth1"].ToString();
                }
                catch { }
                                try
                {
                    trn.odbiorcaNaKth2 = dr.IsNull("OdbiorcaNaKth2")? null: dr["OdbiorcaNaKth2"].ToString();
                }
                catch { }
                                try
                {
                    trn.odbiorcaNaKth3 = dr.IsNull("OdbiorcaNaKth3")? null: dr["OdbiorcaNaKth3"].ToString();
                }
                catch { }
                                try
                {
                    trn.odbiorcaNaKth4 = dr.IsNull("OdbiorcaNaKth4")? null: dr["OdbiorcaNaKth4"].ToString();
                }
                catch { }
                                try
                {
                    trn.odbiorcaNaKth5 = dr.IsNull("OdbiorcaNaKth5")? null: dr["OdbiorcaNaKth5"].ToString();
                }
                catch { }
                                try
                {
                    trn.odbiorcaNaKth6 = dr.IsNull("OdbiorcaNaKth6")? null: dr["OdbiorcaNaKth6"].ToString();
                }
                catch { }
                                try
                {
                    trn.odbiorcaKodPoczt = dr.IsNull("OdbiorcaKodPoczt")? null: dr["OdbiorcaKodPoczt"].ToString();
                }
                catch { }
                                try
                {
                    trn.odbiorcaPoczta = dr.IsNull("OdbiorcaPoczta")? null: dr["OdbiorcaPoczta"].ToString();
                }
                catch { }
                                try
                {
                    trn.odbiorcaMiejscowosc = dr.IsNull("OdbiorcaMiejscowosc")? null: dr["OdbiorcaMiejscowosc"].ToString();
                }
                catch { }
                                try
                {
                    trn.odbiorcaUlica = dr.IsNull("OdbiorcaUlica")? null: dr["OdbiorcaUlica"].ToString();
                }
                catch { }
                                try
                {
                    trn.odbiorcaNrDomu = dr.IsNull("OdbiorcaNrDomu")? null: dr["OdbiorcaNrDomu"].ToString();
                }
                catch { }
                                try
                {
                    trn.odbiorcaNrLokalu = dr.IsNull("OdbiorcaNrLokalu")? null: dr["OdbiorcaNrLokalu"].ToString();
                }
                catch { }
                                try
                {
                    trn.odbiorcaNIP = dr.IsNull("OdbiorcaNIP")? null: dr["OdbiorcaNIP"].ToString();
                }
                catch { }
                                try
                {
                    trn.miejsceWystawienia = dr.IsNull("MiejsceWystawienia")? null: dr["MiejsceWystawienia"].ToString();
                }
                catch { }
                                try
                {
                    trn.oper = dr.IsNull("Oper")? null: dr["Oper"].ToString();
                }
                catch { }
                                try
                {
                    // A dataCzas cell that fails to parse leaves null here, because the
                    // parameterless constructor sets no default for it.
                    trn.dataCzas = dr.IsNull("DataCzas")? null: (DateTime?)DateTime.Parse(dr["DataCzas"].ToString());
                }
                catch { }
                                
                // Returned even when every column block failed; in that case the object holds only
                // constructor defaults.
                return trn;
            }
            catch {return null;}
        }
               
        /// <summary>
        /// Returns the index of the first row in dt whose four key cells match x, or -1 when x is
        /// null or nothing matches.
        /// </summary>
        public static int SzukajPozWDT(FAFaktNag x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                // Cells and fields are compared as text. A null nullable field prints as an empty
                // string, and so does a DBNull cell, so null matches DBNull. x.rejestrFaktur must
                // not be null, because ToString is called on it.
                for (; i < dt.Rows.Count; i++)
                    if (dt.Rows[i]["RejestrFaktur"].ToString() == x.rejestrFaktur.ToString() && dt.Rows[i]["NrFaktury"].ToString() == x.nrFaktury.ToString() && dt.Rows[i]["RokSprzedazy"].ToString() == x.rokSprzedazy.ToString() && dt.Rows[i]["MiesiacSprzedazy"].ToString() == x.miesiacSprzedazy.ToString()) break;

                // The loop breaks on a match, so i equals the row count only when no row matched.
                if (i != dt.Rows.Count) return i;
            }
            return -1;
        }

        /// <summary>
        /// Returns the first row of dt whose named column prints as exactly wartKolumny, converted
        /// through DataRow2FAFaktNag, or null when no row matches. The comparison is ordinal and
        /// case-sensitive on the cell's ToString text.
        /// </summary>
        public static FAFaktNag SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            // An unknown column name or a null table throws inside the try, and the catch turns
            // that into the same null as no match.
            try
            {
                int i = 0;
                for (; i < dt.Rows.Count; i++)
                    if (dt.Rows[i][nazwaKolumny].ToString() == wartKolumny) break;

                if (i == dt.Rows.Count) return null;
                else return DataRow2FAFaktNag(dt.Rows[i]);
            }
            catch { return null; }
        }
        
        #region IKlasaDziedzinowa Members

        /// <summary>
        /// The IKlasaDziedzinowa members return constant values whatever key is passed: null for
        /// I_PobierzObiekt, false for I_SprawdzPoprawnosc, and empty strings for I_PobierzOpis and
        /// I_DajKlucz.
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

        /// <summary>
        /// Deletes this header, together with a linked row in CZNaliczeniaMc when its
        /// FAFaktNagDodInfo record carries a four-part czynszKlucz. All four key fields must be
        /// non-null, because their Value is read before any try block. The database work runs
        /// inside one transaction when OtworzTransakcje reports that it opened one.
        /// </summary>
        public bool Usun()
        {
            // The connection opened here is closed below only on the paths where jestTrans is
            // true. When OtworzTransakcje returns false, committing, rolling back and closing are
            // left to the caller.
            baza.OtworzPolaczenie();
            bool jestTrans = baza.OtworzTransakcje();
            // The extra-info record is looked up by the same four key values; a null result skips
            // the linked delete.
            FAFaktNagDodInfo fad = FAFaktNagDodInfo.DajObiekt(
                rejestrFaktur,
                (int?)nrFaktury.Value,
                (int?)rokSprzedazy.Value,
                (int?)miesiacSprzedazy.Value);
            try
            {
                // Only a non-empty czynszKlucz leads to the linked delete; otherwise the method
                // goes straight to removing the header.
                if (fad != null && !string.IsNullOrEmpty(fad.czynszKlucz))
                {
                    // The key is split on '|' and used only when it has exactly four parts. For
                    // "A|1|2|3", KodBudynku is "A", NrDomu "1", NrLokalu "2" and LpLokatora 3,
                    // while NrDowodu is matched against nrFaktury as text.
                    string[] tab = fad.czynszKlucz.Split('|');
                    if (tab.Length == 4)
                    {
                        // Year and month are sent as Int16, and the fourth part goes through
                        // int.Parse, so a non-numeric fourth part throws here and is handled by
                        // the catch below.
                        baza.PolBezW(
                            "delete from CZNaliczeniaMc where rok=@0 and Mc=@1 and KodBudynku=@2 AND NrDomu=@3 AND NrLokalu=@4 AND LpLokatora=@5 and NrDowodu=@6",
                             new object[] { 
                            rokSprzedazy,
                            DbType.Int16, 16,
                            miesiacSprzedazy,
                            DbType.Int16, 16,
                            tab[0], DbType.AnsiString, tab[0].Length,
                            tab[1], DbType.AnsiString, tab[1].Length,
                            tab[2], DbType.AnsiString, tab[2].Length,
                            int.Parse(tab[3]), DbType.Int16, 16,
                            nrFaktury.Value.ToString(), DbType.String, nrFaktury.ToString().Length});
                    }
                }
            }
            catch
            {
                // Any failure in the linked delete rolls back and closes when this call owns the
                // transaction, then rethrows, so the header row is left in place.
                if (jestTrans)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw;
            }
            // These assignments change only the in-memory object; Modyfikuj writes upr.Login and
            // GetDate() itself.
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                // The row is rewritten with the current login and server time inside the
                // transaction, then deleted. A failure in either statement rolls back both,
                // together with the linked delete.
                Modyfikuj();
                baza.PolBezW(
                "delete from FAFaktNag where RejestrFaktur=@0 and NrFaktury=@1 and RokSprzedazy=@2 and MiesiacSprzedazy=@3 ",
                new object[] { 
                              rejestrFaktur==null?DBNull.Value:(object)rejestrFaktur, DbType.AnsiString, rejestrFaktur==null?1:rejestrFaktur.Length, 
                              nrFaktury==null?DBNull.Value:(object)nrFaktury, DbType.Int32, nrFaktury==null?1:4, 
                              rokSprzedazy==null?DBNull.Value:(object)rokSprzedazy, DbType.Int32, rokSprzedazy==null?1:4, 
                              miesiacSprzedazy==null?DBNull.Value:(object)miesiacSprzedazy, DbType.Int32, miesiacSprzedazy==null?1:4 
                             });
                // Commit happens only after both statements succeed, and only when this call
                // opened the transaction.
                if (jestTrans)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception exp)
            {
                // On failure the transaction is rolled back before the exception is rethrown. With
                // jestTrans false, rolling back is up to the caller.
                if (jestTrans)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw exp;
            }
            // True is returned whenever no exception escaped, even if the key matched no row.
            return true;
        }

        /// <summary>
        /// Loads headers for the invoice list, each joined with its optional FAFaktNagDodInfo row.
        /// Both date bounds are inclusive and are compared with DataWystawienia. Rows are ordered
        /// newest issue date first and, within one date, newest DataCzas first.
        /// </summary>
        public static DataSet DajDoListyFaktur(DateTime pDataSprzedazyOD, DateTime pDataSprzedazyDO, string pWarunekWhere, bool czynsze, DataSet ds)
        {
            // pWarunekWhere is inserted into the SQL text right after the date condition, so it
            // must be empty or start with and; it may refer to the fn and fnDod aliases. When
            // czynsze is true, the PlatnikMiejscowosc column carries fnDod.CzynszAdres instead of
            // the payer's town.
            baza.PolDajDS_DA(@"Select fn.RejestrFaktur, fn.NrFaktury, fn.RokSprzedazy, fn.MiesiacSprzedazy, fn.DataWystawienia,
                                  fn.TerminZaplaty, fn.PlatnikSySlow, fn.PlatnikSyKth, fn.PlatnikNaSkrKth, 
                                  " + (czynsze ? "fnDod.CzynszAdres PlatnikMiejscowosc," : "fn.PlatnikMiejscowosc,") + @"
                                  fn.WalutaPrzelwZl, 
                                  fn.PlatnikSyKraj, fn.WalutaSymbol, 
                                  fn.WalutaKwota, fn.WystawilUpowazniony,
                                  0 Zaplaty, 
                                  case when coalesce(fnDod.Sporzadzil,'')='' then fn.WystawilUpowazniony else coalesce(fnDod.Sporzadzil,'') end Sporzadzil,
                                  coalesce(fnDod.Sprzedawca,'') Sprzedawca,
                                  fn.dataczas
                            from FAFaktNag fn
                                 LEFT OUTER JOIN
	                                FAFaktNagDodInfo fnDod ON fn.RejestrFaktur = fnDod.RejestrFaktur AND fn.NrFaktury=fnDod.NrFaktury and fn.RokSprzedazy=fnDod.RokSprzedazy and fn.MiesiacSprzedazy=fnDod.MiesiacSprzedazy
                            where fn.DataWystawienia>=@0 and fn.DataWystawienia<=@1 " + pWarunekWhere + @"
                            order by fn.DataWystawienia desc, fn.DataCzas desc",
                "FAFaktNag", ds, new object[] { pDataSprzedazyOD, DbType.DateTime, 10, pDataSprzedazyDO, DbType.DateTime, 10 });
            // Zaplaty is always 0. Sporzadzil falls back to WystawilUpowazniony when the joined
            // Sporzadzil is empty or missing. The select includes all four key columns, which the
            // primary key here needs.
            ds.Tables["FAFaktNag"].PrimaryKey = new DataColumn[] { ds.Tables["FAFaktNag"].Columns["RejestrFaktur"], ds.Tables["FAFaktNag"].Columns["NrFaktury"], ds.Tables["FAFaktNag"].Columns["RokSprzedazy"], ds.Tables["FAFaktNag"].Columns["MiesiacSprzedazy"] };
            return ds;
        }

        /// <summary>
        /// Returns invoices of one register, year and month whose numbers lie between pNrFaktOd and
        /// pNrFaktDo inclusive, ordered by number; for 5 and 7 that means numbers 5, 6 and 7 where
        /// they exist. pRejestr must not be null, because its Length is read.
        /// </summary>
        public static DataSet DajPrzedzialFaktur(string pRejestr, int pRok, int pMies, int pNrFaktOd, int pNrFaktDo, DataSet ds)
        {
            baza.PolDajDS_DA(@"Select * from FAFaktNag
                            where RejestrFaktur=@0 and RokSprzedazy=@1 and MiesiacSprzedazy=@2 and NrFaktury>=@3 and NrFaktury<=@4
                            order by NrFaktury",
                "FAFaktNag", ds, new object[] { pRejestr, DbType.String, pRejestr.Length, 
                                                pRok, DbType.Int32, 32, 
                                                pMies, DbType.Int32, 32,
                                                pNrFaktOd, DbType.Int32, 32,
                                                pNrFaktDo, DbType.Int32, 32});
            ds.Tables["FAFaktNag"].PrimaryKey = new DataColumn[] { ds.Tables["FAFaktNag"].Columns["RejestrFaktur"], ds.Tables["FAFaktNag"].Columns["NrFaktury"], ds.Tables["FAFaktNag"].Columns["RokSprzedazy"], ds.Tables["FAFaktNag"].Columns["MiesiacSprzedazy"] };
            return ds;
        }

        /// <summary>
        /// True only when the invoice exists and its PrzetranDoFK is 1; a missing invoice and a
        /// null flag both give false.
        /// </summary>
        public static bool CzyFakturaZaksiegowana(string pRejestr, int pRok, int pMies, int pNrFakt)
        {
            return baza.PolDajInt(@"Select count(*) from FAFaktNag
                            where RejestrFaktur=@0 and RokSprzedazy=@1 and MiesiacSprzedazy=@2 and NrFaktury=@3 and PrzetranDoFK=1",
                                new object[] { pRejestr, DbType.String, pRejestr.Length, 
                                                pRok, DbType.Int32, 32, 
                                                pMies, DbType.Int32, 32,
                                                pNrFakt, DbType.Int32, 32 })>0;
        }

        /// <summary>
        /// Returns invoices not yet transferred (PrzetranDoFK=0) whose sale dates fall within the
        /// inclusive bounds and whose numbers lie between pNrFaktOD and pNrFaktDO. The result can
        /// be limited to a register range, and the register pRejCzynsz is left out.
        /// </summary>
        public static DataSet DajNiezaksiegowaneBezCzynszu(DateTime pDataSprzedazyOD, DateTime pDataSprzedazyDO, string pRejOD, string pRejDO, int pNrFaktOD, int pNrFaktDO, DataSet ds, string pRejCzynsz)
        {
            // Each register bound is added only when it has visible text, so a blank pRejOD or
            // pRejDO leaves that side of the range open.
            string zap = "select * from FAFaktNag where PrzetranDoFK=0 and DataSprzedazy>=@0 and DataSprzedazy<=@1 " +
                                    (string.IsNullOrWhiteSpace(pRejOD) ? "" : "and RejestrFaktur>=@2 " ) +               
                                    (string.IsNullOrWhiteSpace(pRejDO) ? "" : "and RejestrFaktur<=@3 " );
            // Excluding pRejCzynsz uses placeholder @6. Placeholder numbers follow the triplet
            // order in the array, not the order of conditions in the text, so @6 may appear before
            // @4 and @5.
            if (!string.IsNullOrWhiteSpace(pRejCzynsz))
            {
                zap = zap + "and RejestrFaktur <> @6 ";
            }
            // With pRejOD empty, pRejDO "B" and pRejCzynsz "C", the where clause ends with
            // RejestrFaktur<=@3, then RejestrFaktur <> @6, then the two NrFaktury bounds.
            zap = zap + "and NrFaktury>=@4 and NrFaktury<=@5";
            // All seven triplets are always passed, unused ones included. Null register arguments
            // are sent as empty strings with size 1, which keeps the array aligned with the
            // placeholder numbers.
            baza.PolDajDS_DA(zap,
                "FAFaktNag", ds, new object[] { pDataSprzedazyOD, DbType.Date, 10, pDataSprzedazyDO, DbType.Date, 10, 
                pRejOD ?? "", DbType.String, string.IsNullOrEmpty(pRejOD) ? 1 : pRejOD.Length, pRejDO ?? "", DbType.String, string.IsNullOrEmpty(pRejDO) ? 1 : pRejDO.Length, 
                pNrFaktOD, DbType.Int32, 32, pNrFaktDO, DbType.Int32, 32,
                pRejCzynsz ?? "", DbType.String, string.IsNullOrEmpty(pRejCzynsz) ? 1 : pRejCzynsz.Length
                });
            ds.Tables["FAFaktNag"].PrimaryKey = new DataColumn[] { ds.Tables["FAFaktNag"].Columns["RejestrFaktur"], ds.Tables["FAFaktNag"].Columns["NrFaktury"], ds.Tables["FAFaktNag"].Columns["RokSprzedazy"], ds.Tables["FAFaktNag"].Columns["MiesiacSprzedazy"] };
            return ds;
        }

        /// <summary>
        /// Makes the same selection as DajNiezaksiegowaneBezCzynszu, but for exactly one register
        /// and with no null handling: pRejestr must not be null, because its Length is read.
        /// </summary>
        public static DataSet DajNiezaksiegowaneDlaRejestru(DateTime pDataSprzedazyOD, DateTime pDataSprzedazyDO, string pRejestr, int pNrFaktOD, int pNrFaktDO, DataSet ds)
        {
            string zap = "select * from FAFaktNag where PrzetranDoFK=0 and DataSprzedazy>=@0 and DataSprzedazy<=@1 " +
                                    
                                    "and RejestrFaktur=@2 ";
            zap = zap + "and NrFaktury>=@3 and NrFaktury<=@4";
            baza.PolDajDS_DA(zap,
                "FAFaktNag", ds, new object[] { pDataSprzedazyOD, DbType.Date, 10, pDataSprzedazyDO, DbType.Date, 10, 
                pRejestr, DbType.String, pRejestr.Length,                  
                pNrFaktOD, DbType.Int32, 32, pNrFaktDO, DbType.Int32, 32
                });
            ds.Tables["FAFaktNag"].PrimaryKey = new DataColumn[] { ds.Tables["FAFaktNag"].Columns["RejestrFaktur"], ds.Tables["FAFaktNag"].Columns["NrFaktury"], ds.Tables["FAFaktNag"].Columns["RokSprzedazy"], ds.Tables["FAFaktNag"].Columns["MiesiacSprzedazy"] };
            return ds;
        }

        /// <summary>
        /// Returns all headers of one year and month, either for one register or, when pRejestr is
        /// "*", for all registers.
        /// </summary>
        public static DataSet DajWszystko(string pRejestr, decimal pRok, decimal pMies, DataSet ds)
        {
            string zap = "select * from FAFaktNag where RokSprzedazy=@0 and MiesiacSprzedazy=@1";
            // Any value other than "*", including an empty string, becomes the register filter. A
            // null value also takes this branch and then throws at pRejestr.Length below.
            if (pRejestr != "*")
            {
                zap = "select * from FAFaktNag where RokSprzedazy=@0 and MiesiacSprzedazy=@1 and RejestrFaktur=@2";
            }
            // The third triplet is passed in both cases, even though the "*" query has no @2. pRok
            // and pMies become int through their text: 3m gives 3, but a value that prints with a
            // fractional part, such as 3.0m, makes int.Parse throw.
            baza.PolDajDS_DA(zap, "FAFaktNag", ds,
                new object[] { int.Parse(pRok.ToString()), DbType.Int32, 32, int.Parse(pMies.ToString()), DbType.Int32, 32, pRejestr, DbType.String, pRejestr.Length });
            ds.Tables["FAFaktNag"].PrimaryKey = new DataColumn[] { ds.Tables["FAFaktNag"].Columns["RejestrFaktur"], ds.Tables["FAFaktNag"].Columns["NrFaktury"], ds.Tables["FAFaktNag"].Columns["RokSprzedazy"], ds.Tables["FAFaktNag"].Columns["MiesiacSprzedazy"] };
            return ds;
        }

        /// <summary>
        /// True when at least one invoice of any period uses the register; a null argument throws
        /// at Length.
        /// </summary>
        public static bool CzyIstniejeRejestr(string rejestrFaktur)
        {
            return baza.PolDajInt(
                "select count(*) from FAFaktNag where RejestrFaktur=@0", new object[] { rejestrFaktur, DbType.AnsiString, rejestrFaktur.Length }) > 0;
        }

        /// <summary>
        /// True when the register has at least one invoice in the given year and month. A null
        /// argument is sent as DBNull, and under standard SQL null comparison that makes the result
        /// false.
        /// </summary>
        public static bool CzySaFaktury(string rejestrFaktur, int? rokSprzedazy, int? miesiacSprzedazy)
        {
            return baza.PolDajInt(
                "select count(*) from FAFaktNag where RejestrFaktur=@0 AND RokSprzedazy=@1 AND MiesiacSprzedazy=@2",
                new object[] { rejestrFaktur==null?DBNull.Value:(object)rejestrFaktur, DbType.AnsiString, rejestrFaktur==null?1:rejestrFaktur.Length, 
                              rokSprzedazy==null?DBNull.Value:(object)rokSprzedazy, DbType.Int32, rokSprzedazy==null?1:4, 
                              miesiacSprzedazy==null?DBNull.Value:(object)miesiacSprzedazy, DbType.Int32, miesiacSprzedazy==null?1:4 }) > 0;
        }

        /// <summary>
        /// Fills the FAFaktNagHelp table with a short picker list for one register and year: the
        /// key plus the payer and receiver short names and towns. It covers every month up to and
        /// including pMiesiacSprzedazy, newest first, so month 3 returns rows of months 3, 2 and 1.
        /// </summary>
        public static DataSet DajFAFaktNagHelp(string pRejestrFaktur, int pRokSprzedazy, int pMiesiacSprzedazy, DataSet ds)
        {
            baza.PolDajDS_DA(
                @"select rejestrFaktur, nrFaktury, rokSprzedazy, miesiacSprzedazy, platnikNaSkrKth, platnikMiejscowosc, odbiorcaNaSkrKth, odbiorcaMiejscowosc from FAFaktNag where RejestrFaktur=@0 and RokSprzedazy=@1 and MiesiacSprzedazy<=@2 order by RokSprzedazy desc, MiesiacSprzedazy desc, NrFaktury desc",
                "FAFaktNagHelp", ds, new object[] { pRejestrFaktur, DbType.AnsiString, pRejestrFaktur.Length, pRokSprzedazy, DbType.Int32, 32, pMiesiacSprzedazy, DbType.Int32, 32 });
            // The key is set on the help table, so Rows.Find works on it as on the full table.
            // Objects built from these rows through DataRow2FAFaktNag carry only the selected
            // columns.
            ds.Tables["FAFaktNagHelp"].PrimaryKey = new DataColumn[] { ds.Tables["FAFaktNagHelp"].Columns["RejestrFaktur"], ds.Tables["FAFaktNagHelp"].Columns["NrFaktury"], ds.Tables["FAFaktNagHelp"].Columns["RokSprzedazy"], ds.Tables["FAFaktNagHelp"].Columns["MiesiacSprzedazy"] };
            return ds;
        }

        /// <summary>
        /// Loads the FAFaktNagHelp table for exactly one month and adds WalutaKwota and NrParag.
        /// Both help methods use the same table name in the DataSet.
        /// </summary>
        public static DataSet DajFAFaktNagHelpRejRokMies(string pRejestrFaktur, int pRokSprzedazy, int pMiesiacSprzedazy, DataSet ds)
        {
            baza.PolDajDS_DA(
                @"select rejestrFaktur, nrFaktury, rokSprzedazy, miesiacSprzedazy, WalutaKwota, NrParag, WalutaKwota, NrParag, platnikNaSkrKth, platnikMiejscowosc, odbiorcaNaSkrKth, odbiorcaMiejscowosc from FAFaktNag where RejestrFaktur=@0 and RokSprzedazy=@1 and MiesiacSprzedazy=@2 order by RokSprzedazy desc, MiesiacSprzedazy desc, NrFaktury desc",
                "FAFaktNagHelp", ds, new object[] { pRejestrFaktur, DbType.AnsiString, pRejestrFaktur.Length, pRokSprzedazy, DbType.Int32, 32, pMiesiacSprzedazy, DbType.Int32, 32 });
            ds.Tables["FAFaktNagHelp"].PrimaryKey = new DataColumn[] { ds.Tables["FAFaktNagHelp"].Columns["RejestrFaktur"], ds.Tables["FAFaktNagHelp"].Columns["NrFaktury"], ds.Tables["FAFaktNagHelp"].Columns["RokSprzedazy"], ds.Tables["FAFaktNagHelp"].Columns["MiesiacSprzedazy"] };
            return ds;
        }

        /// <summary>
        /// Returns a payer's invoices from registers marked Zaliczki=1 in FARejFakt, leaving out
        /// those whose FAFaktNagDodInfo row has RozliczonaZaliczka=1. An invoice with no
        /// FAFaktNagDodInfo row at all is kept. Neither identifier may be null, because its Length
        /// is read.
        /// </summary>
        public static DataSet DajZaliczkiKontrahenta(string pSySlow, string pSlKth, DataSet ds)
        {
            baza.PolDajDS_DA(
                @"select * from FAFaktNag 
                                  where exists(select * from FARejFakt 
                                                where FARejFakt.RejestrFaktur=FAFaktNag.RejestrFaktur and FARejFakt.Zaliczki=1)   
                                    and not exists(select * from FAFaktNagDodInfo 
                                                where FAFaktNagDodInfo.RejestrFaktur = FAFaktNag.RejestrFaktur and 
                                                      FAFaktNagDodInfo.NrFaktury = FAFaktNag.NrFaktury and
                                                      FAFaktNagDodInfo.RokSprzedazy = FAFaktNag.RokSprzedazy and
                                                      FAFaktNagDodInfo.MiesiacSprzedazy = FAFaktNag.MiesiacSprzedazy and
                                                      FAFaktNagDodInfo.RozliczonaZaliczka = 1) 
                                and PlatnikSySlow=@0 and PlatnikSyKth=@1 order by RokSprzedazy desc, MiesiacSprzedazy desc, NrFaktury desc",
                "FAFaktNag", ds, new object[] { pSySlow, DbType.String, pSySlow.Length, pSlKth, DbType.String, pSlKth.Length });
            ds.Tables["FAFaktNag"].PrimaryKey = new DataColumn[] { ds.Tables["FAFaktNag"].Columns["RejestrFaktur"], ds.Tables["FAFaktNag"].Columns["NrFaktury"], ds.Tables["FAFaktNag"].Columns["RokSprzedazy"], ds.Tables["FAFaktNag"].Columns["MiesiacSprzedazy"] };
            return ds;
        }

        /// <summary>
        /// Returns every invoice whose payer matches both identifiers, newest year, month and
        /// number first. Neither argument may be null, because its Length is read.
        /// </summary>
        public static DataSet DajFakturyKontrahenta(string pSySlow, string pSlKth, DataSet ds)
        {
            baza.PolDajDS_DA(
                @"select * from FAFaktNag 
                                where PlatnikSySlow=@0 and PlatnikSyKth=@1 
                                order by RokSprzedazy desc, MiesiacSprzedazy desc, NrFaktury desc",
                "FAFaktNag", ds, new object[] { pSySlow, DbType.String, pSySlow.Length, pSlKth, DbType.String, pSlKth.Length });
            ds.Tables["FAFaktNag"].PrimaryKey = new DataColumn[] { ds.Tables["FAFaktNag"].Columns["RejestrFaktur"], ds.Tables["FAFaktNag"].Columns["NrFaktury"], ds.Tables["FAFaktNag"].Columns["RokSprzedazy"], ds.Tables["FAFaktNag"].Columns["MiesiacSprzedazy"] };
            return ds;
        }

        /// <summary>
        /// Returns each distinct TekstDodatkowy once, sorted; the empty table created first is
        /// replaced by the query result.
        /// </summary>
        public static DataTable DajUwagi()
        {
            DataTable dt = new DataTable();
            dt = baza.PolDajDT_DA(
                @"select distinct TekstDodatkowy from FAFaktNag order by TekstDodatkowy");
            return dt;
        }

        /// <summary>
        /// Chooses the number for a new invoice in pRejestr for year pRok, and also for month pMies
        /// when pNumeracjaMiesieczna is true. FARejFakt.DajObiekt must return the register and its
        /// wspolnaNumeracja flag must be set; otherwise the check below throws before any query
        /// runs.
        /// </summary>
        public static int DajKolejnyNrFakt(string pRejestr, bool pNumeracjaMiesieczna, int pMies, int pRok)
        {
            DataTable dtMax = new DataTable();
            FARejFakt rejFakt = FARejFakt.DajObiekt(pRejestr);
            int tmpNrFaktMax = 0;
            // Without shared numbering, only the register's own numbers count, and a gap among its
            // highest numbers is reused.
            if (!rejFakt.wspolnaNumeracja.Value)
            {
                try
                {
                    // pMies is always passed as the third triplet; without monthly numbering the
                    // text simply has no @2.
                    tmpNrFaktMax = baza.PolDajInt(
                        "select top 1 NrFaktury from FAFaktNag where RejestrFaktur = @0 and RokSprzedazy = @1 " +
                        (pNumeracjaMiesieczna ?
                        " and MiesiacSprzedazy = @2 " : "") +
                        "order by NrFaktury desc",
                        new object[] { pRejestr, DbType.AnsiString, pRejestr.Length, pRok, DbType.Int32, 4, pMies, DbType.Int32, 4 });

                    dtMax.Clear();
                    // Only the 100 highest numbers are read, so gaps below them are never offered.
                    dtMax = baza.PolDajDT_DA(
                        "select top 100 NrFaktury from FAFaktNag where RejestrFaktur = @0 and RokSprzedazy = @1 " +
                        (pNumeracjaMiesieczna ?
                        " and MiesiacSprzedazy = @2 " : "") +
                        "order by NrFaktury desc",
                        new object[] { pRejestr, DbType.AnsiString, pRejestr.Length, pRok, DbType.Int32, 4, pMies, DbType.Int32, 4 });
                    // The walk goes down from the highest number and returns the first value
                    // missing directly below the previous one. With numbers 10, 9, 7, 6 it starts
                    // at 11, passes 10 and 9, and at 7 finds 8 < 9, returning 8. With 10, 9, 8 no
                    // gap appears, and the result after the loop is 11. Repeated numbers such as
                    // 5, 5 create no false gap, because 6 < 5 is false.
                    int poprzedni = tmpNrFaktMax + 1;
                    for (int j = 0; j < dtMax.Rows.Count; j++)
                    {
                        int tmpNr = int.Parse(dtMax.Rows[j]["NrFaktury"].ToString());
                        if (tmpNr + 1 < poprzedni)
                        {
                            return tmpNr + 1;
                        }
                        poprzedni = tmpNr;
                    }
                }
                catch
                {
                    // If either query throws, the maximum is reset to 0 and numbering starts again
                    // at 1.
                    tmpNrFaktMax = 0;
                }
                // Reached when the walk finds no gap, or after the catch.
                return tmpNrFaktMax + 1;
            }
            else
            {
                // With shared numbering, the maximum is taken over all registers returned by
                // DajRejestryFakturWspolnaNumeracja, and no gaps are reused. pRejestr matters here
                // only through its flag, so its own numbers count only if that list contains it.
                int tmpNrFaktMaxDlaWspolnejNumeracji = 0;
                dtMax.Clear();
                dtMax = FARejFakt.DajRejestryFakturWspolnaNumeracja(dtMax);
                foreach (DataRow dr in dtMax.Rows)
                {
                    FARejFakt rejWsp = FARejFakt.DataRow2FARejFakt(dr);
                    try
                    {
                        // A failed lookup for one register counts as 0 and does not stop the loop.
                        tmpNrFaktMax = baza.PolDajInt(
                            "select top 1 NrFaktury from FAFaktNag where RejestrFaktur = @0 and RokSprzedazy = @1 " +
                            (pNumeracjaMiesieczna ?
                            " and MiesiacSprzedazy = @2 " : "") +
                            "order by NrFaktury desc",
                            new object[] { rejWsp.rejestrFaktur, DbType.AnsiString, rejWsp.rejestrFaktur.Length, pRok, DbType.Int32, 4, pMies, DbType.Int32, 4 });
                    }
                    catch
                    {
                        tmpNrFaktMax = 0;
                    }
                    if (tmpNrFaktMax > tmpNrFaktMaxDlaWspolnejNumeracji)
                    {
                        tmpNrFaktMaxDlaWspolnejNumeracji = tmpNrFaktMax;
                    }
                }
                // With a maximum of 7 in one register and 12 in another, the result is 13; with no
                // numbers found, it is 1.
                return tmpNrFaktMaxDlaWspolnejNumeracji + 1;
            }
        }

        /// <summary>
        /// Fills two tables for a sales report by payment method, both under the same filters.
        /// FAFaktNag gets headers issued between the inclusive bounds, and FAFaktPoz gets all
        /// position columns joined to those headers. NazwaRejestru and NrFakturyTxt come back as
        /// empty strings.
        /// </summary>
        public static DataSet DajSprzedazyWgPlatnosci(string pRejestr, DateTime pDataWystOd, DateTime pDataWystDo, DataSet ds)
        {
            // When the global parameter PARAGONBEZFAKTURY holds "T", the register named by
            // PARAGONREJESTRFAKTUR is left out of both tables. That second parameter must then
            // exist, because its wartoscParam is read without a null check.
            FAParGlob parBezPar = FAParGlob.DajObiekt("PARAGONBEZFAKTURY");
            string parRejPar = "";
            if (parBezPar != null && parBezPar.wartoscParam == "T")
            {
                parRejPar = FAParGlob.DajObiekt("PARAGONREJESTRFAKTUR").wartoscParam;
            }
            // An empty pRejestr means all registers. The exclusion is skipped when the excluded
            // register is the one requested: with parRejPar "P", a call for "P" lists it, while a
            // call for all registers omits it.
            baza.PolDajDS_DA(
                @"Select fn.RejestrFaktur, '' as NazwaRejestru, fn.NrFaktury, '' as NrFakturyTxt, 
                                fn.FormatNumeruFaktury, fn.ZnakRozdzielajacy, 
                                fn.RokSprzedazy, fn.MiesiacSprzedazy, fn.DataSprzedazy, fn.DataWystawienia, fn.SposobZaplaty,
                                fn.NazwaSposobuZaplaty, fn.WalutaSymbol, fn.WalutaKwota, fn.PlatnikSySlow, fn.PlatnikSyKth,
                                fn.PlatnikNaSkrKth, fn.PlatnikMiejscowosc
                            from FAFaktNag fn
                            where fn.DataWystawienia>=@0 and fn.DataWystawienia<=@1 " + (string.IsNullOrEmpty(pRejestr) ? "" : " and fn.RejestrFaktur=@2") +
                                     (string.IsNullOrEmpty(parRejPar) || parRejPar == pRejestr ? "" : " and fn.RejestrFaktur<>@3 ") +
                              " order by fn.Sposobzaplaty, fn.RejestrFaktur, fn.RokSprzedazy, fn.MiesiacSprzedazy, fn.NrFaktury",
                "FAFaktNag", ds, new object[] { pDataWystOd, DbType.Date, 10, pDataWystDo, DbType.Date, 10,
                    pRejestr ?? "", DbType.String, string.IsNullOrEmpty(pRejestr) ? 1 : pRejestr.Length,
                    parRejPar ?? "", DbType.String, string.IsNullOrEmpty(parRejPar) ? 1 : parRejPar.Length });
            // Positions are ordered by register before payment method, the reverse of the header
            // order, so the two tables are not in the same row order and must be related through
            // the four key columns.
            baza.PolDajDS_DA(
                @"Select * from FAFaktPoz fp
                                INNER Join FAFaktNag fn ON fn.RejestrFaktur = fp.RejestrFaktur and fn.NrFaktury = fp.NrFaktury and 
                                                           fn.RokSprzedazy = fp.RokSprzedazy and fn.MiesiacSprzedazy = fp.MiesiacSprzedazy
                            where fn.DataWystawienia>=@0 and fn.DataWystawienia<=@1 " + (string.IsNullOrEmpty(pRejestr) ? "" : " and fn.RejestrFaktur=@2") +
                                     (string.IsNullOrEmpty(parRejPar) || parRejPar == pRejestr ? "" : " and fn.RejestrFaktur<>@3 ") +
                              " order by fn.RejestrFaktur, fn.SposobZaplaty, fn.RokSprzedazy, fn.MiesiacSprzedazy, fn.NrFaktury, fp.Lp",
                "FAFaktPoz", ds, new object[] { pDataWystOd, DbType.Date, 10, pDataWystDo, DbType.Date, 10,
                    pRejestr ?? "", DbType.String, string.IsNullOrEmpty(pRejestr) ? 1 : pRejestr.Length,
                    parRejPar ?? "", DbType.String, string.IsNullOrEmpty(parRejPar) ? 1 : parRejPar.Length });
            return ds;
        }

        /// <summary>
        /// Uses the same filters and parameter handling as DajSprzedazyWgPlatnosci. It adds the
        /// salesperson from FAFaktNagDodInfo as Handlowiec, and per-invoice sums of Ilosc and
        /// NettoWartosc from FAFaktPoz.
        /// </summary>
        public static DataSet DajSprzedazyWgHandlowcow(string pRejestr, DateTime pDataWystOd, DateTime pDataWystDo, DataSet ds)
        {
            FAParGlob parBezPar = FAParGlob.DajObiekt("PARAGONBEZFAKTURY");
            string parRejPar = "";
            if (parBezPar != null && parBezPar.wartoscParam == "T")
            {
                parRejPar = FAParGlob.DajObiekt("PARAGONREJESTRFAKTUR").wartoscParam;
            }
            // Handlowiec is null when an invoice has no FAFaktNagDodInfo row. Both sums are null
            // for an invoice without positions, since SQL SUM over no rows gives null.
            baza.PolDajDS_DA(
                @"Select fn.RejestrFaktur, '' as NazwaRejestru, fn.NrFaktury, '' as NrFakturyTxt, 
                                fn.FormatNumeruFaktury, fn.ZnakRozdzielajacy, 
                                fn.RokSprzedazy, fn.MiesiacSprzedazy, fn.DataSprzedazy, fn.DataWystawienia, fn.SposobZaplaty,
                                fn.NazwaSposobuZaplaty, fn.WalutaSymbol, fn.WalutaKwota, fn.PlatnikSySlow, fn.PlatnikSyKth,
                                fn.PlatnikNaSkrKth, fn.PlatnikMiejscowosc, fnDod.Sprzedawca as Handlowiec,
                                (select sum(Ilosc) from FAFaktPoz fp where fp.RejestrFaktur = fn.RejestrFaktur AND fp.NrFaktury=fn.NrFaktury and fp.RokSprzedazy=fn.RokSprzedazy and fp.MiesiacSprzedazy=fn.MiesiacSprzedazy) as Ilosc,
                                (select sum(NettoWartosc) from FAFaktPoz fp where fp.RejestrFaktur = fn.RejestrFaktur AND fp.NrFaktury=fn.NrFaktury and fp.RokSprzedazy=fn.RokSprzedazy and fp.MiesiacSprzedazy=fn.MiesiacSprzedazy) as NettoWartosc
                            from FAFaktNag fn
                                 LEFT OUTER JOIN
	                                FAFaktNagDodInfo fnDod ON fn.RejestrFaktur = fnDod.RejestrFaktur AND fn.NrFaktury=fnDod.NrFaktury and fn.RokSprzedazy=fnDod.RokSprzedazy and fn.MiesiacSprzedazy=fnDod.MiesiacSprzedazy
                            where fn.DataWystawienia>=@0 and fn.DataWystawienia<=@1 " + (string.IsNullOrEmpty(pRejestr) ? "" : " and fn.RejestrFaktur=@2") +
                                     (string.IsNullOrEmpty(parRejPar) || parRejPar == pRejestr ? "" : " and fn.RejestrFaktur<>@3 ") +
                              " order by fn.Sposobzaplaty, fn.RejestrFaktur, fn.RokSprzedazy, fn.MiesiacSprzedazy, fn.NrFaktury",
                "FAFaktNag", ds, new object[] { pDataWystOd, DbType.Date, 10, pDataWystDo, DbType.Date, 10,
                    pRejestr ?? "", DbType.String, string.IsNullOrEmpty(pRejestr) ? 1 : pRejestr.Length,
                    parRejPar ?? "", DbType.String, string.IsNullOrEmpty(parRejPar) ? 1 : parRejPar.Length });
            // The position table is loaded exactly as in DajSprzedazyWgPlatnosci.
            baza.PolDajDS_DA(
                @"Select * from FAFaktPoz fp
                                INNER Join FAFaktNag fn ON fn.RejestrFaktur = fp.RejestrFaktur and fn.NrFaktury = fp.NrFaktury and 
                                                           fn.RokSprzedazy = fp.RokSprzedazy and fn.MiesiacSprzedazy = fp.MiesiacSprzedazy
                            where fn.DataWystawienia>=@0 and fn.DataWystawienia<=@1 " + (string.IsNullOrEmpty(pRejestr) ? "" : " and fn.RejestrFaktur=@2") +
                                     (string.IsNullOrEmpty(parRejPar) || parRejPar == pRejestr ? "" : " and fn.RejestrFaktur<>@3 ") +
                              " order by fn.RejestrFaktur, fn.SposobZaplaty, fn.RokSprzedazy, fn.MiesiacSprzedazy, fn.NrFaktury, fp.Lp",
                "FAFaktPoz", ds, new object[] { pDataWystOd, DbType.Date, 10, pDataWystDo, DbType.Date, 10,
                    pRejestr ?? "", DbType.String, string.IsNullOrEmpty(pRejestr) ? 1 : pRejestr.Length,
                    parRejPar ?? "", DbType.String, string.IsNullOrEmpty(parRejPar) ? 1 : parRejPar.Length });
            return ds;
        }

        /// <summary>
        /// Resets every field to an empty value. Unlike the parameterless constructor, it also sets
        /// the key integers to 0, the three dates to DateTime.MinValue and wydrukowano to false,
        /// and stamps dataCzas with the local time.
        /// </summary>
        public void WpiszPuste()
        {
                                                rejestrFaktur = "";
            nrFaktury = 0;
            formatNumeruFaktury = "";
            znakRozdzielajacy = "";
            rokSprzedazy = 0;
            miesiacSprzedazy = 0;
            dataSprzedazy = DateTime.MinValue;
            dataWystawienia = DateTime.MinValue;
            sposobZaplaty = "";
            nazwaSposobuZaplaty = "";
            typZaplaty = "";
            terminZaplaty = DateTime.MinValue;
            wystawilUpowazniony = "";
            wydrukowano = false;
            zamowienieOferta = "";
            srodekTransportu = "";
            pole30 = "";
            tekstDodatkowy = "";
            walutaSymbol = "";
            walutaKwota = 0;
            walutaPrzelwZl = 0;
            nrTabeliKursow = "";
            nrParag = 0;
            nrKasyFis = "";
            przetranDoFK = false;
            platnikSySlow = "";
            platnikSyKth = "";
            platnikTypKth = ' ';
            platnikSyKraj = "";
            platnikNaSkrKth = "";
            platnikNaKth1 = "";
            platnikNaKth2 = "";
            platnikNaKth3 = "";
            platnikNaKth4 = "";
            platnikNaKth5 = "";
            platnikNaKth6 = "";
            platnikKodPoczt = "";
            platnikPoczta = "";
            platnikMiejscowosc = "";
            platnikUlica = "";
            platnikNrDomu = "";
            platnikNrLokalu = "";
            platnikNIP = "";
            odbiorcaSySlow = "";
            odbiorcaSyKth = "";
            odbiorcaTypKth = ' ';
            odbiorcaSyKraj = "";
            odbiorcaNaSkrKth = "";
            odbiorcaNaKth1 = "";
            odbiorcaNaKth2 = "";
            odbiorcaNaKth3 = "";
            odbiorcaNaKth4 = "";
            odbiorcaNaKth5 = "";
            odbiorcaNaKth6 = "";
            odbiorcaKodPoczt = "";
            odbiorcaPoczta = "";
            odbiorcaMiejscowosc = "";
            odbiorcaUlica = "";
            odbiorcaNrDomu = "";
            odbiorcaNrLokalu = "";
            odbiorcaNIP = "";
            miejsceWystawienia = "";
            oper = "";
            dataCzas = DateTime.Now;

        }

        /// <summary>
        /// Formats the number using the style stored in the FKFORMATNRDOKUM global parameter. Its
        /// value must parse as an integer, otherwise int.Parse throws.
        /// </summary>
        public string DajNrDokum()
        {
            int formatDokumentu = int.Parse(FAParGlob.DajObiekt("FKFORMATNRDOKUM").wartoscParam);
            return DajNrFakt(formatDokumentu);
        }

        /// <summary>
        /// Format 10 prints the number and month without padding and the year in full.
        /// </summary>
        public string DajNrFaktText()
        {
            return DajNrFakt(10);
        }


        /// <summary>
        /// Zwraca numer faktury wg atrybutów (nie bazuje na tym co w DB).
        /// </summary>
        /// <param name="pFormat">Dla 0-3 numer z zerami wiodącymi (FV0001),
        /// w przeciwnym przypadku bez nich (FV1)</param>
        public string DajNrFakt(int pFormat)
        {
            // Builds the text from the object's own fields. Codes come from the first four
            // characters of formatNumeruFaktury, and a missing position counts as a space, which
            // adds nothing. For format "213", register "FV", number 7, month 3 and separator "/":
            // format 0 gives "FV/0007/03", format 10 gives "FV/7/3" and format 3 gives "FV000703".
            string wynik = "";
            // A zero number produces an empty string before the format is read; a null nrFaktury
            // throws here.
            if (nrFaktury.Value == 0)
                return wynik;
            // An empty formatNumeruFaktury makes Substring throw, so at least one code is
            // required.
            string p1 = formatNumeruFaktury.Substring(0, 1);
            string p2 = formatNumeruFaktury.Length > 1 ? formatNumeruFaktury.Substring(1, 1) : " ";
            string p3 = formatNumeruFaktury.Length > 2 ? formatNumeruFaktury.Substring(2, 1) : " ";
            string p4 = formatNumeruFaktury.Length > 3 ? formatNumeruFaktury.Substring(3, 1) : " ";
            // The first part is never preceded by the separator; rs is added only from the second
            // position on.
            string rs = znakRozdzielajacy;
            if (pFormat == 3)
                rs = "";
            // Number and month are zero-padded to four and two digits for formats 0 to 3, and
            // printed plainly for any other format. A number above 9999 simply prints longer.
            if (p1 == "1")
            {
                if (pFormat == 0 || pFormat == 1 || pFormat == 2 || pFormat == 3)
                    wynik = wynik + nrFaktury.Value.ToString("0000");
                else
                    wynik = wynik + nrFaktury.Value.ToString();
            }
            else
                if (p1 == "2")
                    wynik = wynik + rejestrFaktur;
                else
                    if (p1 == "3")
                    {
                        if (pFormat == 0 || pFormat == 1 || pFormat == 2 || pFormat == 3)
                            wynik = wynik + miesiacSprzedazy.Value.ToString("00");
                        else
                            wynik = wynik + miesiacSprzedazy.Value.ToString();
                    }
                    else
                        if (p1 == "4")
                        {
                            // The year is printed whole for formats 0 and 10. Every other format
                            // takes the two characters after the first two of its text, which
                            // needs a year of at least four digits.
                            if (pFormat == 0 || pFormat == 10)
                                wynik = wynik + rokSprzedazy.Value.ToString();
                            else
                                wynik = wynik + rokSprzedazy.Value.ToString().Substring(2, 2);
                        }
                        else 
                            if (p1 == "5")
                                wynik = wynik + platnikSyKth; 
            // Positions two to four follow the same rules with rs in front. rs is added even when
            // the appended part is empty, for example with an empty platnikSyKth for code '5'.
            if (p2 == "1")
            {
                if (pFormat == 0 || pFormat == 1 || pFormat == 2 || pFormat == 3)
                    wynik = wynik + rs + nrFaktury.Value.ToString("0000");
                else
                    wynik = wynik + rs + nrFaktury.Value.ToString();
            }
            else
                if (p2 == "2")
                    wynik = wynik + rs + rejestrFaktur;
                else
                    if (p2 == "3")
                    {
                        if (pFormat == 0 || pFormat == 1 || pFormat == 2 || pFormat == 3)
                            wynik = wynik + rs + miesiacSprzedazy.Value.ToString("00");
                        else
                            wynik = wynik + rs + miesiacSprzedazy.Value.ToString();
                    }
                    else
                        if (p2 == "4")
                        {
                            if (pFormat == 0 || pFormat == 10)
                                wynik = wynik + rs + rokSprzedazy.Value.ToString();
                            else
                                wynik = wynik + rs + rokSprzedazy.Value.ToString().Substring(2, 2);
                        }
                        else
                            if (p2 == "5")
                                wynik = wynik + rs + platnikSyKth;
            if (p3 == "1")
            {
                if (pFormat == 0 || pFormat == 1 || pFormat == 2 || pFormat == 3)
                    wynik = wynik + rs + nrFaktury.Value.ToString("0000");
                else
                    wynik = wynik + rs + nrFaktury.Value.ToString();
            }
            else
                if (p3 == "2")
                    wynik = wynik + rs + rejestrFaktur;
                else
                    if (p3 == "3")
                    {
                        if (pFormat == 0 || pFormat == 1 || pFormat == 2 || pFormat == 3)
                            wynik = wynik + rs + miesiacSprzedazy.Value.ToString("00");
                        else
                            wynik = wynik + rs + miesiacSprzedazy.Value.ToString();
                    }
                    else
                        if (p3 == "4")
                        {
                            if (pFormat == 0 || pFormat == 10)
                                wynik = wynik + rs + rokSprzedazy.Value.ToString();
                            else
                                wynik = wynik + rs + rokSprzedazy.Value.ToString().Substring(2, 2);
                        }
                        else
                            if (p3 == "5")
                                wynik = wynik + rs + platnikSyKth;

            if (p4 == "1")
            {
                if (pFormat == 0 || pFormat == 1 || pFormat == 2 || pFormat == 3)
                    wynik = wynik + rs + nrFaktury.Value.ToString("0000");
                else
                    wynik = wynik + rs + nrFaktury.Value.ToString();
            }
            else
                if (p4 == "2")
                    wynik = wynik + rs + rejestrFaktur;
                else
                    if (p4 == "3")
                    {
                        if (pFormat == 0 || pFormat == 1 || pFormat == 2 || pFormat == 3)
                            wynik = wynik + rs + miesiacSprzedazy.Value.ToString("00");
                        else
                            wynik = wynik + rs + miesiacSprzedazy.Value.ToString();
                    }
                    else
                        if (p4 == "4")
                        {
                            if (pFormat == 0 || pFormat == 10)
                                wynik = wynik + rs + rokSprzedazy.Value.ToString();
                            else
                                wynik = wynik + rs + rokSprzedazy.Value.ToString().Substring(2, 2);
                        }
                        else
                            if (p4 == "5")
                                wynik = wynik + rs + platnikSyKth; 
            // Codes other than '1' to '5' add neither a part nor a separator.
            return wynik;
        }

    }
}
