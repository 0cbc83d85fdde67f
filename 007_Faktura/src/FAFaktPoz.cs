/*
 * Maps rows of the FAFaktPoz table to FAFaktPoz objects and back, and runs the report queries
 * built on that table. Each row is identified by five columns, RejestrFaktur, NrFaktury,
 * RokSprzedazy, MiesiacSprzedazy and Lp, and the first four also join it to a FAFaktNag row. Every
 * database call goes through the static baza object, and the login written to Oper comes from the
 * static upr object, so SetBaza and SetUprawnienia must run before any query or write. Reads
 * either fill a named table in a caller's DataSet or turn a DataRow into an object through
 * DataRow2FAFaktPoz. Writes send the object's fields as value, DbType and size triples, matched in
 * order to the @0, @1... placeholders.
 */
using System;
using System.Data;
using C1.Win.C1List;

using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;

using C1.Win.C1FlexGrid;

namespace Faktura
{
    /// <summary>
    /// Holds one FAFaktPoz row as public mutable fields. The instance writes Dopisz, Modyfikuj,
    /// Usun and ModyfikujLp act on the row named by the object's current five key fields, while the
    /// static members read and search.
    /// </summary>
    [InitDb, InitUpr]
    public class FAFaktPoz: IKlasaDziedzinowa
    {
        #region Pola

        /// <summary>
        /// rejestrFaktur, nrFaktury, rokSprzedazy, miesiacSprzedazy and lp form the key used by
        /// every WHERE clause in the instance writes. Changing them points the object at a
        /// different row; Modyfikuj cannot move a row to a new key.
        /// </summary>
        public string rejestrFaktur = "";
        /// <summary>
        /// Nullable fields start at 0, false or DateTime.MinValue and strings at "", so a freshly
        /// built object writes zeros and empty strings. A column becomes NULL only if its field is
        /// set to null.
        /// </summary>
        public int? nrFaktury = 0;
        public int? rokSprzedazy = 0;
        public int? miesiacSprzedazy = 0;
        /// <summary>
        /// lp is the row's position within its four-part group; DajNastLp proposes the next one and
        /// ModyfikujLp renumbers an existing row.
        /// </summary>
        public int? lp = 0;
        public string kodCennika = "";
        public string nazwaCennika = "";
        public string kodPozycjiCennikowej = "";
        public string nazwaPozycji1 = "";
        public string nazwaPozycji2 = "";
        public string nazwaPozycji3 = "";
        public string nazwaPozycji4 = "";
        public string nazwaPozycji5 = "";
        public string jednostkaMiary = "";
        /// <summary>
        /// ilosc, the prices, the discounts and the netto and VAT amounts go to decimal columns.
        /// Each is sent wrapped in a Paczka with two column-specific numbers, which Dopisz and
        /// Modyfikuj keep identical for the same column.
        /// </summary>
        public decimal? ilosc = 0;
        public decimal? cenaJednostkowa = 0;
        public decimal? upustProcent = 0;
        public decimal? upustWartosc = 0;
        public decimal? cenaPoUpuscie = 0;
        public decimal? nettoWartosc = 0;
        public string pozVat = "";
        public decimal? vatProcent = 0;
        public decimal? vatWartosc = 0;
        public string sWW = "";
        public int? syZak = 0;
        public int? syMag = 0;
        public string syMat = "";
        public int? wyrCen = 0;
        /// <summary>
        /// A null pozycjaZaliczkowa is sent as DBNull. When read back, the column text goes through
        /// bool.Parse, which accepts True or False in any letter case.
        /// </summary>
        public bool? pozycjaZaliczkowa = false;
        public int? cenIleMiejscDzies = 0;
        public int? nrLinii = 0;
        public string tekst = "";
        /// <summary>
        /// oper is filled from the Oper column on reads, but Dopisz, Modyfikuj and ModyfikujLp
        /// never send it; they write upr.Login to that column instead.
        /// </summary>
        public string oper = "";
        /// <summary>
        /// dataCzas is likewise only read: the writes set DataCzas with the server's GetDate(), so
        /// whatever this field holds is ignored on save.
        /// </summary>
        public DateTime? dataCzas = DateTime.MinValue;

        #endregion Pola

        /// <summary>
        /// Shared by all instances and every static method. Until SetBaza has been called it is
        /// null, and any data method then fails with a NullReferenceException.
        /// </summary>
        static private DostepBd baza;
        /// <summary>
        /// Supplies Login for the Oper column. SetUprawnienia must run before Dopisz, Modyfikuj,
        /// Usun or ModyfikujLp, each of which reads upr.Login.
        /// </summary>
        static private Uprawnienia upr;

        static public void SetBaza(DostepBd baza1)
        {
            // The reference is stored as given, and every FAFaktPoz uses it from the next call on.
            baza = baza1;
        }


        static public void SetUprawnienia(Uprawnienia upr1)
        {
            // Replaces the login source for all objects at once; the next write stamps Oper from
            // this object.
            upr = upr1;
        }


        //------------------------------------------------
        //  K O N S T R U K T O R Y 
        //------------------------------------------------
        #region Konstruktory // O parametrach i bez

        public FAFaktPoz(string rejestrFaktur, int? nrFaktury, int? rokSprzedazy, int? miesiacSprzedazy, int? lp, string kodCennika, string nazwaCennika, string kodPozycjiCennikowej, string nazwaPozycji1, string nazwaPozycji2, string nazwaPozycji3, string nazwaPozycji4, string nazwaPozycji5, string jednostkaMiary, decimal? ilosc, decimal? cenaJednostkowa, decimal? upustProcent, decimal? upustWartosc, decimal? cenaPoUpuscie, decimal? nettoWartosc, string pozVat, decimal? vatProcent, decimal? vatWartosc, string sWW, int? syZak, int? syMag, string syMat, int? wyrCen, bool? pozycjaZaliczkowa, int? cenIleMiejscDzies, int? nrLinii, string tekst, string oper, DateTime? dataCzas)
        {
            // Copies each argument into the field of the same name with no checks; nulls are kept
            // and later written as DBNull.
            this.rejestrFaktur = rejestrFaktur;
            this.nrFaktury = nrFaktury;
            this.rokSprzedazy = rokSprzedazy;
            this.miesiacSprzedazy = miesiacSprzedazy;
            this.lp = lp;
            this.kodCennika = kodCennika;
            this.nazwaCennika = nazwaCennika;
            this.kodPozycjiCennikowej = kodPozycjiCennikowej;
            this.nazwaPozycji1 = nazwaPozycji1;
            this.nazwaPozycji2 = nazwaPozycji2;
            this.nazwaPozycji3 = nazwaPozycji3;
            this.nazwaPozycji4 = nazwaPozycji4;
            this.nazwaPozycji5 = nazwaPozycji5;
            this.jednostkaMiary = jednostkaMiary;
            this.ilosc = ilosc;
            this.cenaJednostkowa = cenaJednostkowa;
            this.upustProcent = upustProcent;
            this.upustWartosc = upustWartosc;
            this.cenaPoUpuscie = cenaPoUpuscie;
            this.nettoWartosc = nettoWartosc;
            this.pozVat = pozVat;
            this.vatProcent = vatProcent;
            this.vatWartosc = vatWartosc;
            this.sWW = sWW;
            this.syZak = syZak;
            this.syMag = syMag;
            this.syMat = syMat;
            this.wyrCen = wyrCen;
            this.pozycjaZaliczkowa = pozycjaZaliczkowa;
            this.cenIleMiejscDzies = cenIleMiejscDzies;
            this.nrLinii = nrLinii;
            this.tekst = tekst;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }


        /// <summary>
        /// Leaves every field at its declared default. DataRow2FAFaktPoz starts from this state and
        /// overwrites the fields column by column.
        /// </summary>
        public FAFaktPoz()
        {
        }

        #endregion Konstruktory // O parametrach i bez


        //------------------------------------------------
        //  D O S T E P     D O    D A N Y C H
        //------------------------------------------------
        //  Metody odczytujące dane z bazy danych.
        //  -------------------------------------
        //  1. (static)  DataSet DajWszystko(DataSet ds)
        //  2. (static)  FAFaktPoz DajObiekt(string klucz1, int klucz2, ...)
        //  3. (static)  bool CzyIstnieje(string klucz1, int klucz2...)
        #region Dostep do danych

        static public DataSet DajWszystko(DataSet ds)
        {
            // Loads every row of the table into a DataTable named FAFaktPoz inside ds and returns
            // that same ds, so the caller may pass a DataSet that already holds other tables.
            baza.PolDajDS_DA(@"select rejestrFaktur, nrFaktury, rokSprzedazy, miesiacSprzedazy, lp, kodCennika, nazwaCennika, kodPozycjiCennikowej, nazwaPozycji1, nazwaPozycji2, nazwaPozycji3, nazwaPozycji4, nazwaPozycji5, jednostkaMiary, ilosc, cenaJednostkowa, upustProcent, upustWartosc, cenaPoUpuscie, nettoWartosc, pozVat, vatProcent, vatWartosc, sWW, syZak, syMag, syMat, wyrCen, pozycjaZaliczkowa, cenIleMiejscDzies, nrLinii, tekst, oper, dataCzas from FAFaktPoz", "FAFaktPoz", ds);
            // Marks the five key columns as primary key so callers can use Rows.Find with the key
            // values in this order. The names are found even though the SELECT spells them in
            // camel case, because column lookup falls back to a case-insensitive match. Loaded
            // rows that repeat a key would make this assignment throw.
            ds.Tables["FAFaktPoz"].PrimaryKey = new DataColumn[] { ds.Tables["FAFaktPoz"].Columns["RejestrFaktur"], ds.Tables["FAFaktPoz"].Columns["NrFaktury"], ds.Tables["FAFaktPoz"].Columns["RokSprzedazy"], ds.Tables["FAFaktPoz"].Columns["MiesiacSprzedazy"], ds.Tables["FAFaktPoz"].Columns["Lp"] };
            return ds;
        }


        static public FAFaktPoz DajObiekt(string rejestrFaktur, int? nrFaktury, int? rokSprzedazy, int? miesiacSprzedazy, int? lp)
        {
            // Reads one row by the full five-part key. A null key part is sent as DBNull, and
            // since a comparison with NULL is never true in SQL, such a call matches nothing.
            DataTable dt = baza.PolDajDT_DA("select rejestrFaktur, nrFaktury, rokSprzedazy, miesiacSprzedazy, lp, kodCennika, nazwaCennika, kodPozycjiCennikowej, nazwaPozycji1, nazwaPozycji2, nazwaPozycji3, nazwaPozycji4, nazwaPozycji5, jednostkaMiary, ilosc, cenaJednostkowa, upustProcent, upustWartosc, cenaPoUpuscie, nettoWartosc, pozVat, vatProcent, vatWartosc, sWW, syZak, syMag, syMat, wyrCen, pozycjaZaliczkowa, cenIleMiejscDzies, nrLinii, tekst, oper, dataCzas from FAFaktPoz where RejestrFaktur=@0 AND NrFaktury=@1 AND RokSprzedazy=@2 AND MiesiacSprzedazy=@3 AND Lp=@4", new object[] { rejestrFaktur != null ? (object)rejestrFaktur : DBNull.Value, System.Data.DbType.AnsiString, rejestrFaktur == null ? 1 : rejestrFaktur.Length, nrFaktury.HasValue ? (object)nrFaktury : DBNull.Value, System.Data.DbType.Int32, nrFaktury.HasValue ? 4 : 1, rokSprzedazy.HasValue ? (object)rokSprzedazy : DBNull.Value, System.Data.DbType.Int32, rokSprzedazy.HasValue ? 4 : 1, miesiacSprzedazy.HasValue ? (object)miesiacSprzedazy : DBNull.Value, System.Data.DbType.Int32, miesiacSprzedazy.HasValue ? 4 : 1, lp.HasValue ? (object)lp : DBNull.Value, System.Data.DbType.Int32, lp.HasValue ? 4 : 1 });
            FAFaktPoz fAFaktPoz = null;
            // Only the first returned row is converted; when nothing matched, the method returns
            // null rather than an empty object.
            if (dt.Rows.Count > 0)
                fAFaktPoz = DataRow2FAFaktPoz(dt.Rows[0]);
            return fAFaktPoz;
        }


        static public bool CzyIstnieje(string rejestrFaktur, int? nrFaktury, int? rokSprzedazy, int? miesiacSprzedazy, int? lp)
        {
            // Counts matching rows and compares the count with zero, so one or more rows give
            // true. As in DajObiekt, a null key part never matches.
            return (int)baza.PolDajInt("select count(*) from FAFaktPoz where RejestrFaktur=@0 AND NrFaktury=@1 AND RokSprzedazy=@2 AND MiesiacSprzedazy=@3 AND Lp=@4", new object[] { rejestrFaktur != null ? (object)rejestrFaktur : DBNull.Value, System.Data.DbType.AnsiString, rejestrFaktur == null ? 1 : rejestrFaktur.Length, nrFaktury.HasValue ? (object)nrFaktury : DBNull.Value, System.Data.DbType.Int32, nrFaktury.HasValue ? 4 : 1, rokSprzedazy.HasValue ? (object)rokSprzedazy : DBNull.Value, System.Data.DbType.Int32, rokSprzedazy.HasValue ? 4 : 1, miesiacSprzedazy.HasValue ? (object)miesiacSprzedazy : DBNull.Value, System.Data.DbType.Int32, miesiacSprzedazy.HasValue ? 4 : 1, lp.HasValue ? (object)lp : DBNull.Value, System.Data.DbType.Int32, lp.HasValue ? 4 : 1 }) > 0;
        }

        #endregion Dostep do danych


        //------------------------------------------------
        //  O D P O W I E D N I K I   B A Z Y   D A N Y C H
        //------------------------------------------------
        //  Metody odwzorowujace obiekt na poszczegolne polecenia SQL
        //  ---------------------------------------------------------
        //  1. bool Dopisz() - INSERT
        //  2. bool Modyfikuj() - UPDATE
        //  3. bool Usun() - DELETE

        #region Bieżące operacje na danych obiektu // INSERT, UPDATE, DELETE

        public bool Dopisz()
        {
            // Inserts the object as a new row. The 33 triples fill @0 to @32 in column order; the
            // last one is upr.Login for Oper, and DataCzas comes from GetDate() on the server.
            // Strings go as AnsiString sized by their length, with null becoming DBNull of size 1.
            // Nullable ints go as Int32 of size 4, or as DBNull of size 1 when empty. For example,
            // a null kodCennika sends DBNull, while an empty one sends '' of size 0.
            baza.PolBezW("insert into FAFaktPoz(RejestrFaktur, NrFaktury, RokSprzedazy, MiesiacSprzedazy, Lp, KodCennika, NazwaCennika, KodPozycjiCennikowej, NazwaPozycji1, NazwaPozycji2, NazwaPozycji3, NazwaPozycji4, NazwaPozycji5, JednostkaMiary, Ilosc, CenaJednostkowa, UpustProcent, UpustWartosc, CenaPoUpuscie, NettoWartosc, PozVat, VatProcent, VatWartosc, SWW, SyZak, SyMag, SyMat, WyrCen, PozycjaZaliczkowa, CenIleMiejscDzies, NrLinii, Tekst, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22, @23, @24, @25, @26, @27, @28, @29, @30, @31, @32, GetDate())", new object[] { rejestrFaktur != null ? (object)rejestrFaktur : DBNull.Value, System.Data.DbType.AnsiString, rejestrFaktur == null ? 1 : rejestrFaktur.Length, nrFaktury.HasValue ? (object)nrFaktury : DBNull.Value, System.Data.DbType.Int32, nrFaktury.HasValue ? 4 : 1, rokSprzedazy.HasValue ? (object)rokSprzedazy : DBNull.Value, System.Data.DbType.Int32, rokSprzedazy.HasValue ? 4 : 1, miesiacSprzedazy.HasValue ? (object)miesiacSprzedazy : DBNull.Value, System.Data.DbType.Int32, miesiacSprzedazy.HasValue ? 4 : 1, lp.HasValue ? (object)lp : DBNull.Value, System.Data.DbType.Int32, lp.HasValue ? 4 : 1, kodCennika != null ? (object)kodCennika : DBNull.Value, System.Data.DbType.AnsiString, kodCennika == null ? 1 : kodCennika.Length, nazwaCennika != null ? (object)nazwaCennika : DBNull.Value, System.Data.DbType.AnsiString, nazwaCennika == null ? 1 : nazwaCennika.Length, kodPozycjiCennikowej != null ? (object)kodPozycjiCennikowej : DBNull.Value, System.Data.DbType.AnsiString, kodPozycjiCennikowej == null ? 1 : kodPozycjiCennikowej.Length, nazwaPozycji1 != null ? (object)nazwaPozycji1 : DBNull.Value, System.Data.DbType.AnsiString, nazwaPozycji1 == null ? 1 : nazwaPozycji1.Length, nazwaPozycji2 != null ? (object)nazwaPozycji2 : DBNull.Value, System.Data.DbType.AnsiString, nazwaPozycji2 == null ? 1 : nazwaPozycji2.Length, nazwaPozycji3 != null ? (object)nazwaPozycji3 : DBNull.Value, System.Data.DbType.AnsiString, nazwaPozycji3 == null ? 1 : nazwaPozycji3.Length, nazwaPozycji4 != null ? (object)nazwaPozycji4 : DBNull.Value, System.Data.DbType.AnsiString, nazwaPozycji4 == null ? 1 : nazwaPozycji4.Length, nazwaPozycji5 != null ? (object)nazwaPozycji5 : DBNull.Value, System.Data.DbType.AnsiString, nazwaPozycji5 == null ? 1 : nazwaPozycji5.Length, jednostkaMiary != null ? (object)jednostkaMiary : DBNull.Value, System.Data.DbType.AnsiString, jednostkaMiary == null ? 1 : jednostkaMiary.Length, new Paczka(ilosc.HasValue ? (object)ilosc : DBNull.Value, 13, 3), System.Data.DbType.Decimal, 5, new Paczka(cenaJednostkowa.HasValue ? (object)cenaJednostkowa : DBNull.Value, 14, 5), System.Data.DbType.Decimal, 5, new Paczka(upustProcent.HasValue ? (object)upustProcent : DBNull.Value, 4, 1), System.Data.DbType.Decimal, 5, new Paczka(upustWartosc.HasValue ? (object)upustWartosc : DBNull.Value, 14, 2), System.Data.DbType.Decimal, 5, new Paczka(cenaPoUpuscie.HasValue ? (object)cenaPoUpuscie : DBNull.Value, 14, 5), System.Data.DbType.Decimal, 5, new Paczka(nettoWartosc.HasValue ? (object)nettoWartosc : DBNull.Value, 14, 2), System.Data.DbType.Decimal, 5, pozVat != null ? (object)pozVat : DBNull.Value, System.Data.DbType.AnsiString, pozVat == null ? 1 : pozVat.Length, new Paczka(vatProcent.HasValue ? (object)vatProcent : DBNull.Value, 4, 1), System.Data.DbType.Decimal, 5, new Paczka(vatWartosc.HasValue ? (object)vatWartosc : DBNull.Value, 14, 2), System.Data.DbType.Decimal, 5, sWW != null ? (object)sWW : DBNull.Value, System.Data.DbType.AnsiString, sWW == null ? 1 : sWW.Length, syZak.HasValue ? (object)syZak : DBNull.Value, System.Data.DbType.Int32, syZak.HasValue ? 4 : 1, syMag.HasValue ? (object)syMag : DBNull.Value, System.Data.DbType.Int32, syMag.HasValue ? 4 : 1, syMat != null ? (object)syMat : DBNull.Value, System.Data.DbType.AnsiString, syMat == null ? 1 : syMat.Length, wyrCen.HasValue ? (object)wyrCen : DBNull.Value, System.Data.DbType.Int32, wyrCen.HasValue ? 4 : 1, pozycjaZaliczkowa.HasValue ? (object)pozycjaZaliczkowa : DBNull.Value, System.Data.DbType.Boolean, pozycjaZaliczkowa.HasValue ? 1 : 1, cenIleMiejscDzies.HasValue ? (object)cenIleMiejscDzies : DBNull.Value, System.Data.DbType.Int32, cenIleMiejscDzies.HasValue ? 4 : 1, nrLinii.HasValue ? (object)nrLinii : DBNull.Value, System.Data.DbType.Int32, nrLinii.HasValue ? 4 : 1, tekst != null ? (object)tekst : DBNull.Value, System.Data.DbType.AnsiString, tekst == null ? 1 : tekst.Length, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length });
            // The result is true whenever the insert call returns; any failure comes out as an
            // exception from baza.PolBezW, never as false.
            return true;
        }


        public bool Modyfikuj()
        {
            // Rewrites every column of the row whose key equals the object's current key. @0 to
            // @32 carry the same values as in Dopisz, and @33 to @37 repeat the five key fields
            // for the WHERE clause. The key columns are set to the very values they are matched
            // on, so this cannot move a row; ModyfikujLp does that for Lp. If no row matches, the
            // UPDATE changes nothing.
            baza.PolBezW("update FAFaktPoz set RejestrFaktur=@0, NrFaktury=@1, RokSprzedazy=@2, MiesiacSprzedazy=@3, Lp=@4, KodCennika=@5, NazwaCennika=@6, KodPozycjiCennikowej=@7, NazwaPozycji1=@8, NazwaPozycji2=@9, NazwaPozycji3=@10, NazwaPozycji4=@11, NazwaPozycji5=@12, JednostkaMiary=@13, Ilosc=@14, CenaJednostkowa=@15, UpustProcent=@16, UpustWartosc=@17, CenaPoUpuscie=@18, NettoWartosc=@19, PozVat=@20, VatProcent=@21, VatWartosc=@22, SWW=@23, SyZak=@24, SyMag=@25, SyMat=@26, WyrCen=@27, PozycjaZaliczkowa=@28, CenIleMiejscDzies=@29, NrLinii=@30, Tekst=@31, Oper=@32, DataCzas=GetDate() where RejestrFaktur=@33 and NrFaktury=@34 and RokSprzedazy=@35 and MiesiacSprzedazy=@36 and Lp=@37", new object[] { rejestrFaktur != null ? (object)rejestrFaktur : DBNull.Value, System.Data.DbType.AnsiString, rejestrFaktur == null ? 1 : rejestrFaktur.Length, nrFaktury.HasValue ? (object)nrFaktury : DBNull.Value, System.Data.DbType.Int32, nrFaktury.HasValue ? 4 : 1, rokSprzedazy.HasValue ? (object)rokSprzedazy : DBNull.Value, System.Data.DbType.Int32, rokSprzedazy.HasValue ? 4 : 1, miesiacSprzedazy.HasValue ? (object)miesiacSprzedazy : DBNull.Value, System.Data.DbType.Int32, miesiacSprzedazy.HasValue ? 4 : 1, lp.HasValue ? (object)lp : DBNull.Value, System.Data.DbType.Int32, lp.HasValue ? 4 : 1, kodCennika != null ? (object)kodCennika : DBNull.Value, System.Data.DbType.AnsiString, kodCennika == null ? 1 : kodCennika.Length, nazwaCennika != null ? (object)nazwaCennika : DBNull.Value, System.Data.DbType.AnsiString, nazwaCennika == null ? 1 : nazwaCennika.Length, kodPozycjiCennikowej != null ? (object)kodPozycjiCennikowej : DBNull.Value, System.Data.DbType.AnsiString, kodPozycjiCennikowej == null ? 1 : kodPozycjiCennikowej.Length, nazwaPozycji1 != null ? (object)nazwaPozycji1 : DBNull.Value, System.Data.DbType.AnsiString, nazwaPozycji1 == null ? 1 : nazwaPozycji1.Length, nazwaPozycji2 != null ? (object)nazwaPozycji2 : DBNull.Value, System.Data.DbType.AnsiString, nazwaPozycji2 == null ? 1 : nazwaPozycji2.Length, nazwaPozycji3 != null ? (object)nazwaPozycji3 : DBNull.Value, System.Data.DbType.AnsiString, nazwaPozycji3 == null ? 1 : nazwaPozycji3.Length, nazwaPozycji4 != null ? (object)nazwaPozycji4 : DBNull.Value, System.Data.DbType.AnsiString, nazwaPozycji4 == null ? 1 : nazwaPozycji4.Length, nazwaPozycji5 != null ? (object)nazwaPozycji5 : DBNull.Value, System.Data.DbType.AnsiString, nazwaPozycji5 == null ? 1 : nazwaPozycji5.Length, jednostkaMiary != null ? (object)jednostkaMiary : DBNull.Value, System.Data.DbType.AnsiString, jednostkaMiary == null ? 1 : jednostkaMiary.Length, new Paczka(ilosc.HasValue ? (object)ilosc : DBNull.Value, 13, 3), System.Data.DbType.Decimal, 5, new Paczka(cenaJednostkowa.HasValue ? (object)cenaJednostkowa : DBNull.Value, 14, 5), System.Data.DbType.Decimal, 5, new Paczka(upustProcent.HasValue ? (object)upustProcent : DBNull.Value, 4, 1), System.Data.DbType.Decimal, 5, new Paczka(upustWartosc.HasValue ? (object)upustWartosc : DBNull.Value, 14, 2), System.Data.DbType.Decimal, 5, new Paczka(cenaPoUpuscie.HasValue ? (object)cenaPoUpuscie : DBNull.Value, 14, 5), System.Data.DbType.Decimal, 5, new Paczka(nettoWartosc.HasValue ? (object)nettoWartosc : DBNull.Value, 14, 2), System.Data.DbType.Decimal, 5, pozVat != null ? (object)pozVat : DBNull.Value, System.Data.DbType.AnsiString, pozVat == null ? 1 : pozVat.Length, new Paczka(vatProcent.HasValue ? (object)vatProcent : DBNull.Value, 4, 1), System.Data.DbType.Decimal, 5, new Paczka(vatWartosc.HasValue ? (object)vatWartosc : DBNull.Value, 14, 2), System.Data.DbType.Decimal, 5, sWW != null ? (object)sWW : DBNull.Value, System.Data.DbType.AnsiString, sWW == null ? 1 : sWW.Length, syZak.HasValue ? (object)syZak : DBNull.Value, System.Data.DbType.Int32, syZak.HasValue ? 4 : 1, syMag.HasValue ? (object)syMag : DBNull.Value, System.Data.DbType.Int32, syMag.HasValue ? 4 : 1, syMat != null ? (object)syMat : DBNull.Value, System.Data.DbType.AnsiString, syMat == null ? 1 : syMat.Length, wyrCen.HasValue ? (object)wyrCen : DBNull.Value, System.Data.DbType.Int32, wyrCen.HasValue ? 4 : 1, pozycjaZaliczkowa.HasValue ? (object)pozycjaZaliczkowa : DBNull.Value, System.Data.DbType.Boolean, pozycjaZaliczkowa.HasValue ? 1 : 1, cenIleMiejscDzies.HasValue ? (object)cenIleMiejscDzies : DBNull.Value, System.Data.DbType.Int32, cenIleMiejscDzies.HasValue ? 4 : 1, nrLinii.HasValue ? (object)nrLinii : DBNull.Value, System.Data.DbType.Int32, nrLinii.HasValue ? 4 : 1, tekst != null ? (object)tekst : DBNull.Value, System.Data.DbType.AnsiString, tekst == null ? 1 : tekst.Length, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length, rejestrFaktur != null ? (object)rejestrFaktur : DBNull.Value, System.Data.DbType.AnsiString, rejestrFaktur == null ? 1 : rejestrFaktur.Length, nrFaktury.HasValue ? (object)nrFaktury : DBNull.Value, System.Data.DbType.Int32, nrFaktury.HasValue ? 4 : 1, rokSprzedazy.HasValue ? (object)rokSprzedazy : DBNull.Value, System.Data.DbType.Int32, rokSprzedazy.HasValue ? 4 : 1, miesiacSprzedazy.HasValue ? (object)miesiacSprzedazy : DBNull.Value, System.Data.DbType.Int32, miesiacSprzedazy.HasValue ? 4 : 1, lp.HasValue ? (object)lp : DBNull.Value, System.Data.DbType.Int32, lp.HasValue ? 4 : 1 });
            return true;
        }


        public bool Usun()
        {
            // The connection is opened here so that the update and the delete below share one
            // connection and transaction.
            baza.OtworzPolaczenie();
            // t holds what OtworzTransakcje returned. Only when it is true does this method commit
            // or roll back and close the connection; otherwise both are left to the code that
            // opened them.
            bool t = baza.OtworzTransakcje();
            // Stamping oper and dataCzas keeps the object in line with what Modyfikuj writes,
            // since Modyfikuj itself sends upr.Login and GetDate() whatever these fields hold.
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                // The full update runs before the delete inside the same transaction, so the row's
                // Oper and DataCzas are set to this login just before the row is removed. A
                // rollback undoes both steps together.
                Modyfikuj();
                // Deletes by the same five key fields that Modyfikuj matched on, so both
                // statements address one row.
                baza.PolBezW("delete from FAFaktPoz where RejestrFaktur=@0 and NrFaktury=@1 and RokSprzedazy=@2 and MiesiacSprzedazy=@3 and Lp=@4 ", new object[] { rejestrFaktur != null ? (object)rejestrFaktur : DBNull.Value, System.Data.DbType.AnsiString, rejestrFaktur == null ? 1 : rejestrFaktur.Length, nrFaktury.HasValue ? (object)nrFaktury : DBNull.Value, System.Data.DbType.Int32, nrFaktury.HasValue ? 4 : 1, rokSprzedazy.HasValue ? (object)rokSprzedazy : DBNull.Value, System.Data.DbType.Int32, rokSprzedazy.HasValue ? 4 : 1, miesiacSprzedazy.HasValue ? (object)miesiacSprzedazy : DBNull.Value, System.Data.DbType.Int32, miesiacSprzedazy.HasValue ? 4 : 1, lp.HasValue ? (object)lp : DBNull.Value, System.Data.DbType.Int32, lp.HasValue ? 4 : 1 });
                if (t)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception ex)
            {
                if (t)
                {
                    // On any failure the transaction started here is rolled back and the
                    // connection closed, and then the exception is thrown on to the caller.
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw (ex);
            }
            // Reached only when both the update and the delete finished without an exception.
            return true;
        }

        #endregion Bieżące operacje na danych obiektu // INSERT, UPDATE, DELETE


        //------------------------------------------------
        //   W Y S Z U K I W A N I E   D O D A T K O W E
        //------------------------------------------------
        //  Metody wyszukujące obiekty lub grupy posortowane w inny sposób niż podany przez główny klucz danych.
        //  -------------------------------------

        #region Szukanie obiektu/obiektów // W DataRow, DataTable

        static public FAFaktPoz DataRow2FAFaktPoz(DataRow dr)
        {
            // Builds the object column by column. Each column read sits in its own try, so a
            // missing column or an unparsable value leaves that one field at its constructor
            // default while the rest still load. A NULL column becomes null. Other values are read
            // through ToString and the matching Parse, both under the current culture. A null dr
            // makes every lookup throw inside its own try, so the result is a default object, not
            // null.
            try
            {
                FAFaktPoz rrr = new FAFaktPoz();
                try
                {
                    // Column names here are in Pascal case, while DajWszystko and DajObiekt select
                    // them in camel case. DataRow lookup by name falls back to a case-insensitive
                    // match, so both spellings reach the same column.
                    rrr.rejestrFaktur = dr.IsNull("RejestrFaktur") ? null : dr["RejestrFaktur"].ToString();
                }
                catch { }
                try
                {
                    // int.Parse reads the column's text: an Int32 value of 42 becomes "42" and
                    // then 42. Text that is not a whole number lands in the catch and leaves
                    // nrFaktury at 0.
                    rrr.nrFaktury = dr.IsNull("NrFaktury") ? (int?)null : int.Parse(dr["NrFaktury"].ToString());
                }
                catch { }
                try
                {
                    rrr.rokSprzedazy = dr.IsNull("RokSprzedazy") ? (int?)null : int.Parse(dr["RokSprzedazy"].ToString());
                }
                catch { }
                try
                {
                    rrr.miesiacSprzedazy = dr.IsNull("MiesiacSprzedazy") ? (int?)null : int.Parse(dr["MiesiacSprzedazy"].ToString());
                }
                catch { }
                try
                {
                    rrr.lp = dr.IsNull("Lp") ? (int?)null : int.Parse(dr["Lp"].ToString());
                }
                catch { }
                try
                {
                    rrr.kodCennika = dr.IsNull("KodCennika") ? null : dr["KodCennika"].ToString();
                }
                catch { }
                try
                {
                    rrr.nazwaCennika = dr.IsNull("NazwaCennika") ? null : dr["NazwaCennika"].ToString();
                }
                catch { }
                try
                {
                    rrr.kodPozycjiCennikowej = dr.IsNull("KodPozycjiCennikowej") ? null : dr["KodPozycjiCennikowej"].ToString();
                }
                catch { }
                try
                {
                    rrr.nazwaPozycji1 = dr.IsNull("NazwaPozycji1") ? null : dr["NazwaPozycji1"].ToString();
                }
                catch { }
                try
                {
                    rrr.nazwaPozycji2 = dr.IsNull("NazwaPozycji2") ? null : dr["NazwaPozycji2"].ToString();
                }
                catch { }
                try
                {
                    rrr.nazwaPozycji3 = dr.IsNull("NazwaPozycji3") ? null : dr["NazwaPozycji3"].ToString();
                }
                catch { }
                try
                {
                    rrr.nazwaPozycji4 = dr.IsNull("NazwaPozycji4") ? null : dr["NazwaPozycji4"].ToString();
                }
                catch { }
                try
                {
                    rrr.nazwaPozycji5 = dr.IsNull("NazwaPozycji5") ? null : dr["NazwaPozycji5"].ToString();
                }
                catch { }
                try
                {
                    rrr.jednostkaMiary = dr.IsNull("JednostkaMiary") ? null : dr["JednostkaMiary"].ToString();
                }
                catch { }
                try
                {
                    // decimal.Parse on the column text keeps the stored scale: a stored 2.500
                    // comes back as 2.500, because the separator is written and read under the
                    // same culture.
                    rrr.ilosc = dr.IsNull("Ilosc") ? (decimal?)null : decimal.Parse(dr["Ilosc"].ToString());
                }
                catch { }
                try
                {
                    rrr.cenaJednostkowa = dr.IsNull("CenaJednostkowa") ? (decimal?)null : decimal.Parse(dr["CenaJednostkowa"].ToString());
                }
                catch { }
                try
                {
                    rrr.upustProcent = dr.IsNull("UpustProcent") ? (decimal?)null : decimal.Parse(dr["UpustProcent"].ToString());
                }
                catch { }
                try
                {
                    rrr.upustWartosc = dr.IsNull("UpustWartosc") ? (decimal?)null : decimal.Parse(dr["UpustWartosc"].ToString());
                }
                catch { }
                try
                {
                    rrr.cenaPoUpuscie = dr.IsNull("CenaPoUpuscie") ? (decimal?)null : decimal.Parse(dr["CenaPoUpuscie"].ToString());
                }
                catch { }
                try
                {
                    rrr.nettoWartosc = dr.IsNull("NettoWartosc") ? (decimal?)null : decimal.Parse(dr["NettoWartosc"].ToString());
                }
                catch { }
                try
                {
                    rrr.pozVat = dr.IsNull("PozVat") ? null : dr["PozVat"].ToString();
                }
                catch { }
                try
                {
                    rrr.vatProcent = dr.IsNull("VatProcent") ? (decimal?)null : decimal.Parse(dr["VatProcent"].ToString());
                }
                catch { }
                try
                {
                    rrr.vatWartosc = dr.IsNull("VatWartosc") ? (decimal?)null : decimal.Parse(dr["VatWartosc"].ToString());
                }
                catch { }
                try
                {
                    rrr.sWW = dr.IsNull("SWW") ? null : dr["SWW"].ToString();
                }
                catch { }
                try
                {
                    rrr.syZak = dr.IsNull("SyZak") ? (int?)null : int.Parse(dr["SyZak"].ToString());
                }
                catch { }
                try
                {
                    rrr.syMag = dr.IsNull("SyMag") ? (int?)null : int.Parse(dr["SyMag"].ToString());
                }
                catch { }
                try
                {
                    rrr.syMat = dr.IsNull("SyMat") ? null : dr["SyMat"].ToString();
                }
                catch { }
                try
                {
                    rrr.wyrCen = dr.IsNull("WyrCen") ? (int?)null : int.Parse(dr["WyrCen"].ToString());
                }
                catch { }
                try
                {
                    // A bit column prints as True or False, which bool.Parse reads back directly.
                    rrr.pozycjaZaliczkowa = dr.IsNull("PozycjaZaliczkowa") ? (bool?)null : bool.Parse(dr["PozycjaZaliczkowa"].ToString());
                }
                catch { }
                try
                {
                    rrr.cenIleMiejscDzies = dr.IsNull("CenIleMiejscDzies") ? (int?)null : int.Parse(dr["CenIleMiejscDzies"].ToString());
                }
                catch { }
                try
                {
                    rrr.nrLinii = dr.IsNull("NrLinii") ? (int?)null : int.Parse(dr["NrLinii"].ToString());
                }
                catch { }
                try
                {
                    rrr.tekst = dr.IsNull("Tekst") ? null : dr["Tekst"].ToString();
                }
                catch { }
                try
                {
                    rrr.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString();
                }
                catch { }
                try
                {
                    // DateTime.ToString() drops fractional seconds, so a DataCzas stored as
                    // 10:15:30.750 comes back as 10:15:30. A NULL gives null rather than the
                    // MinValue default.
                    rrr.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString());
                }
                catch { }
                return rrr;
            }
            catch
            {
                // Every column read already has its own catch, so this branch is reached only if
                // creating the object itself fails.
                return null;
            }
        }


        static public int SzukajPozWDT(FAFaktPoz x, DataTable dt)
        {
            // A null x finds nothing and returns -1 without touching dt.
            if (x == null)
                return -1;
            else
            {
                int i = 0;
                // Scans rows in order and stops at the first whose five key columns, compared as
                // text, equal x's key. A null int? prints as an empty string, just as DBNull does,
                // so a null nrFaktury matches a NULL NrFaktury cell.
                while (i < dt.Rows.Count && !(dt.Rows[i]["RejestrFaktur"].ToString() == x.rejestrFaktur.ToString() && dt.Rows[i]["NrFaktury"].ToString() == x.nrFaktury.ToString() && dt.Rows[i]["RokSprzedazy"].ToString() == x.rokSprzedazy.ToString() && dt.Rows[i]["MiesiacSprzedazy"].ToString() == x.miesiacSprzedazy.ToString() && dt.Rows[i]["Lp"].ToString() == x.lp.ToString()))
                    i++;
                // i equals Rows.Count only when the loop ran off the end, which is the not-found
                // case; an empty dt returns -1 at once.
                if (i != dt.Rows.Count)
                    return i;
                else
                    return -1;
            }
        }


        static public FAFaktPoz SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                // Compares each row's cell as text with wartKolumny and stops at the first equal
                // one. A NULL cell prints as an empty string, so wartKolumny "" matches NULLs as
                // well as empty values.
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)
                    i++;
                if (i == dt.Rows.Count)
                    return null;
                else
                    return DataRow2FAFaktPoz(dt.Rows[i]);
            }
            catch
            {
                // Any exception, such as a nazwaKolumny the table lacks or a null dt, is turned
                // into null, the same result as no match.
                return null;
            }
        }

        #endregion Szukanie obiektu/obiektów // W DataRow, DataTable


        //------------------------------------------------
        //   M E T O D Y   Z   I N T E R F E J S U
        //------------------------------------------------
        #region Implementacja interfejsu IKlasaDziedzinowa

        //- 1. PobierzObiekt
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            // Returns null for any klucz, so code going through IKlasaDziedzinowa gets no object
            // from this class.
            return null;
        }


        //- 2. SprawdzPoprawnosc
        public bool I_SprawdzPoprawnosc(string klucz)
        {
            return false;
        }


        //- 3. PobierzOpis
        public string I_PobierzOpis(string klucz)
        {
            return "";
        }


        //- 4. DajKlucz
        public string I_DajKlucz()
        {
            // Gives an empty string, so no key text identifies these objects through the
            // interface.
            return "";
        }

        #endregion Implementacja interfejsu IKlasaDziedzinowa
	

        //------------------------------------------------
        //   S P E C Y F I C Z N E  dla  d a n e j  k l a s y
        //------------------------------------------------
        //  Metody dodatkowe specyficzne dla danej klasy i jej reprezentacji w bazie danych.
        //  --------------------------------
        #region Specyficzne dla klasy

        static public bool CzySaPozycje(string rejestrFaktur, int? nrFaktury, int? rokSprzedazy, int? miesiacSprzedazy)
        {
            // Asks whether the four-part group has any rows at all, ignoring Lp. A null part never
            // matches, so the answer is then false.
            return (int)baza.PolDajInt("select count(*) from FAFaktPoz where RejestrFaktur=@0 AND NrFaktury=@1 AND RokSprzedazy=@2 AND MiesiacSprzedazy=@3", new object[] { rejestrFaktur != null ? (object)rejestrFaktur : DBNull.Value, System.Data.DbType.AnsiString, rejestrFaktur == null ? 1 : rejestrFaktur.Length, nrFaktury.HasValue ? (object)nrFaktury : DBNull.Value, System.Data.DbType.Int32, nrFaktury.HasValue ? 4 : 1, rokSprzedazy.HasValue ? (object)rokSprzedazy : DBNull.Value, System.Data.DbType.Int32, rokSprzedazy.HasValue ? 4 : 1, miesiacSprzedazy.HasValue ? (object)miesiacSprzedazy : DBNull.Value, System.Data.DbType.Int32, miesiacSprzedazy.HasValue ? 4 : 1 }) > 0;
        }


        public bool ModyfikujLp(int pNewLp)
        {
            // Moves the row found by the object's current key, including its old lp, to Lp pNewLp,
            // and stamps Oper and DataCzas. The lp field itself is left unchanged, so set lp to
            // pNewLp before calling Modyfikuj, Usun or this method again on the same object;
            // otherwise they look for the old position.
            baza.PolBezW("update FAFaktPoz set Lp=@0, Oper=@1, DataCzas=GetDate() where RejestrFaktur=@2 and NrFaktury=@3 and RokSprzedazy=@4 and MiesiacSprzedazy=@5 and Lp=@6", new object[] { pNewLp, DbType.Int32, 32, upr.Login, DbType.AnsiString, upr.Login.Length, rejestrFaktur, System.Data.DbType.AnsiString, rejestrFaktur.Length, nrFaktury, System.Data.DbType.Int32, 32, rokSprzedazy, System.Data.DbType.Int32, 32, miesiacSprzedazy, System.Data.DbType.Int32, 32, lp, System.Data.DbType.Int32, 32 });
            // Returns true whenever the update call returns; failures surface as exceptions.
            return true;
        }

        static public DataSet DajDoListyFaktur(int pOkresO, DateTime pDataOd, DateTime pDataDo, string pWhere, DataSet ds)
        {
            // Joins FAFaktNag on the four shared key parts and keeps only rows whose header
            // DataWystawienia lies between pDataOd and pDataDo, both ends included. pWhere is
            // appended verbatim, so it must be empty or begin with " and ", and it is the only
            // place that can use @0. Pozycja joins the five names with single spaces:
            // 'A','B','','','' gives 'A B   '. BruttoWartosc is netto plus VAT, for example 100.00
            // + 23.00 = 123.00.
            string zap = @"SELECT fp.RejestrFaktur, fp.NrFaktury, fp.RokSprzedazy, fp.MiesiacSprzedazy, fp.lp,
                            fp.NazwaPozycji1+' '+fp.NazwaPozycji2+' '+fp.NazwaPozycji3+' '+fp.NazwaPozycji4+' '+fp.NazwaPozycji5  Pozycja,
                            fp.UpustProcent,
                            fp.JednostkaMiary,
                            fp.Ilosc Ilosc,
                            fp.CenaJednostkowa,
                            fp.CenaPoUpuscie,
                            fp.NettoWartosc, 
                            fp.VatWartosc, 
                            fp.NettoWartosc+fp.VatWartosc BruttoWartosc, 
                            fp.PozVat,
                            fp.SyZak, fp.SyMag, fp.KodPozycjiCennikowej
                         FROM FAFaktPoz fp 
                            INNER Join FAFaktNag fn ON fn.RejestrFaktur=fp.RejestrFaktur and fn.NrFaktury=fp.NrFaktury and fn.RokSprzedazy=fp.RokSprzedazy and fn.MiesiacSprzedazy=fp.MiesiacSprzedazy
                         where fn.DataWystawienia>=@1 and fn.DataWystawienia<=@2 " + pWhere
                             + @"
                         order by fp.RejestrFaktur, fp.NrFaktury, fp.RokSprzedazy, fp.MiesiacSprzedazy, fp.lp";
            // The triples bind pOkresO to @0, pDataOd to @1 and pDataDo to @2. All three are sent
            // whether or not pWhere refers to @0.
            baza.PolDajDS_DA(zap, "FAFaktPoz", ds, new object[] { pOkresO, DbType.Int32, 32, pDataOd, DbType.Date, 10, pDataDo, DbType.Date, 10 });
            // The key is set on the result so callers can use Rows.Find. This works because the
            // SELECT includes fp.lp and the other four key columns.
            ds.Tables["FAFaktPoz"].PrimaryKey = new DataColumn[] { ds.Tables["FAFaktPoz"].Columns["RejestrFaktur"], ds.Tables["FAFaktPoz"].Columns["NrFaktury"], ds.Tables["FAFaktPoz"].Columns["RokSprzedazy"], ds.Tables["FAFaktPoz"].Columns["MiesiacSprzedazy"], ds.Tables["FAFaktPoz"].Columns["Lp"] };
            return ds;
        }

        static public DataSet DajFakturyKontrahenta(string pSySlow, string pSlKth, DataSet ds)
        {
            // Selects the rows of every header whose PlatnikSySlow and PlatnikSyKth equal the two
            // arguments exactly. Rows are ordered by year, month, number and Lp with no register
            // in the order, so rows from different registers in the same month are interleaved by
            // number.
            string zap = @"SELECT fp.RejestrFaktur, fp.NrFaktury, fp.RokSprzedazy, fp.MiesiacSprzedazy, fp.lp,
                            fp.NazwaPozycji1, fp.NazwaPozycji2, fp.NazwaPozycji3, fp.NazwaPozycji4, fp.NazwaPozycji5,
                            fp.JednostkaMiary,
                            fp.Ilosc Ilosc,
                            fp.CenaPoUpuscie,
                            fp.NettoWartosc, 
                            fp.VatWartosc, 
                            fp.NettoWartosc+fp.VatWartosc BruttoWartosc, 
                            fp.SyZak, fp.SyMag, fp.KodPozycjiCennikowej
                         FROM FAFaktPoz fp 
                            INNER Join FAFaktNag fn ON fn.RejestrFaktur=fp.RejestrFaktur and fn.NrFaktury=fp.NrFaktury and 
                                                       fn.RokSprzedazy=fp.RokSprzedazy and fn.MiesiacSprzedazy=fp.MiesiacSprzedazy
                                where fn.PlatnikSySlow=@0 and fn.PlatnikSyKth=@1 
                                order by fp.RokSprzedazy, fp.MiesiacSprzedazy, fp.NrFaktury, fp.Lp";
            // Both filters are sent as DbType.String sized by Length, so neither argument may be
            // null.
            baza.PolDajDS_DA(zap, "FAFaktPoz", ds, new object[] { pSySlow, System.Data.DbType.String, pSySlow.Length, pSlKth, System.Data.DbType.String, pSlKth.Length });
            ds.Tables["FAFaktPoz"].PrimaryKey = new DataColumn[] { ds.Tables["FAFaktPoz"].Columns["RejestrFaktur"], ds.Tables["FAFaktPoz"].Columns["NrFaktury"], ds.Tables["FAFaktPoz"].Columns["RokSprzedazy"], ds.Tables["FAFaktPoz"].Columns["MiesiacSprzedazy"], ds.Tables["FAFaktPoz"].Columns["Lp"] };
            return ds;
        }

        static public DataSet DajWszystko(string pRejestr, decimal pRok, decimal pMies, DataSet ds)
        {
            // "*" for pRejestr selects every register of the given year and month; any other value
            // adds an exact RejestrFaktur match on @2.
            string zap = "select * from FAFaktPoz where RokSprzedazy=@0 and MiesiacSprzedazy=@1";
            if (pRejestr != "*")
                zap = "select * from FAFaktPoz where RokSprzedazy=@0 and MiesiacSprzedazy=@1 and RejestrFaktur=@2";
        
            // pRok and pMies are decimals turned into int through their text, so they must have no
            // fractional digits: 7m gives 7, but 7.0m prints as "7.0" and int.Parse throws.
            // pRejestr is bound as @2 even when the "*" query does not use it.
            baza.PolDajDS_DA(zap, "FAFaktPoz", ds, new object[] { int.Parse(pRok.ToString()), DbType.Int32, 32, int.Parse(pMies.ToString()), System.Data.DbType.Int32, 32, pRejestr, System.Data.DbType.String, pRejestr.Length });
            // select * returns the columns under the table's own spelling, so the key columns are
            // found by exact name.
            ds.Tables["FAFaktPoz"].PrimaryKey = new DataColumn[] { ds.Tables["FAFaktPoz"].Columns["RejestrFaktur"], ds.Tables["FAFaktPoz"].Columns["NrFaktury"], ds.Tables["FAFaktPoz"].Columns["RokSprzedazy"], ds.Tables["FAFaktPoz"].Columns["MiesiacSprzedazy"], ds.Tables["FAFaktPoz"].Columns["Lp"] };
            return ds;
        }

        static public DataSet DajPozycjeFaktury(string rejestrFaktur, int? nrFaktury, int? rokSprzedazy, int? miesiacSprzedazy, DataSet ds)
        {
            // Reads all rows of one four-part group. The query has no ORDER BY, so row order is
            // not guaranteed to follow Lp.
            baza.PolDajDS_DA("select rejestrFaktur, nrFaktury, rokSprzedazy, miesiacSprzedazy, lp, kodCennika, nazwaCennika, kodPozycjiCennikowej, nazwaPozycji1, nazwaPozycji2, nazwaPozycji3, nazwaPozycji4, nazwaPozycji5, jednostkaMiary, ilosc, cenaJednostkowa, upustProcent, upustWartosc, cenaPoUpuscie, nettoWartosc, pozVat, vatProcent, vatWartosc, sWW, syZak, syMag, syMat, wyrCen, pozycjaZaliczkowa, cenIleMiejscDzies, nrLinii, tekst, oper, dataCzas from FAFaktPoz where RejestrFaktur=@0 AND NrFaktury=@1 AND RokSprzedazy=@2 AND MiesiacSprzedazy=@3", "FAFaktPoz", ds, new object[] { rejestrFaktur != null ? (object)rejestrFaktur : DBNull.Value, System.Data.DbType.AnsiString, rejestrFaktur == null ? 1 : rejestrFaktur.Length, nrFaktury.HasValue ? (object)nrFaktury : DBNull.Value, System.Data.DbType.Int32, nrFaktury.HasValue ? 4 : 1, rokSprzedazy.HasValue ? (object)rokSprzedazy : DBNull.Value, System.Data.DbType.Int32, rokSprzedazy.HasValue ? 4 : 1, miesiacSprzedazy.HasValue ? (object)miesiacSprzedazy : DBNull.Value, System.Data.DbType.Int32, miesiacSprzedazy.HasValue ? 4 : 1 });
            ds.Tables["FAFaktPoz"].PrimaryKey = new DataColumn[] { ds.Tables["FAFaktPoz"].Columns["RejestrFaktur"], ds.Tables["FAFaktPoz"].Columns["NrFaktury"], ds.Tables["FAFaktPoz"].Columns["RokSprzedazy"], ds.Tables["FAFaktPoz"].Columns["MiesiacSprzedazy"], ds.Tables["FAFaktPoz"].Columns["Lp"] };
            return ds;
        }

        static public int DajNastLp(string rejestrFaktur, int? nrFaktury, int? rokSprzedazy, int? miesiacSprzedazy)
        {
            // Proposes the next Lp as the row count plus one: a group with 3 rows gives 4, and an
            // empty group gives 1. This equals the next free position only while the group's Lp
            // values run from 1 to n without gaps.
            return (int)baza.PolDajInt("select count(*) from FAFaktPoz where RejestrFaktur=@0 AND NrFaktury=@1 AND RokSprzedazy=@2 AND MiesiacSprzedazy=@3", new object[] { rejestrFaktur != null ? (object)rejestrFaktur : DBNull.Value, System.Data.DbType.AnsiString, rejestrFaktur == null ? 1 : rejestrFaktur.Length, nrFaktury.HasValue ? (object)nrFaktury : DBNull.Value, System.Data.DbType.Int32, nrFaktury.HasValue ? 4 : 1, rokSprzedazy.HasValue ? (object)rokSprzedazy : DBNull.Value, System.Data.DbType.Int32, rokSprzedazy.HasValue ? 4 : 1, miesiacSprzedazy.HasValue ? (object)miesiacSprzedazy : DBNull.Value, System.Data.DbType.Int32, miesiacSprzedazy.HasValue ? 4 : 1 }) + 1;
        }

        #endregion Specyficzne dla klasy
  

        //------------------------------------------------
        //   M E T O D Y   N A  P O T R Z E B Y   R A P O R T Ó W
        //------------------------------------------------
        #region Na potrzeby raportów

        static public DataSet DajPozycjeWgDatyWystawienia(DateTime pDataWystawieniaOD, DateTime pDataWystawieniaDO, string pSySlow, string pSyKthOd, string pSyKthDo, string pRejestrOd, string pRejestrDo, string pCennikOd, string pCennikDo, DataSet ds)
        {
            // Each optional filter is added only when its argument is non-empty, but all nine
            // values are bound every time, so the placeholder numbers stay fixed: @0 and @1 the
            // dates, @2 pSySlow, @3 and @4 the PlatnikSyKth bounds, @5 and @6 the KodCennika
            // bounds, @7 and @8 the register bounds.
            string where = "";
            // pRejestrOd alone switches the register range on, and pRejestrDo is then its upper
            // bound. With pRejestrOd 'B' and pRejestrDo '', no register can pass both tests, so no
            // rows come back.
            if (!string.IsNullOrEmpty(pRejestrOd))
                where += " and fp.RejestrFaktur>=@7 and fp.RejestrFaktur<=@8 ";
            if (!string.IsNullOrEmpty(pSyKthOd))
                where += " and fn.PlatnikSyKth>=@3 ";
            if (!string.IsNullOrEmpty(pSyKthDo))
                where += " and fn.PlatnikSyKth<=@4 ";
            if (!string.IsNullOrEmpty(pSySlow))
                where += " and fn.PlatnikSySlow=@2 ";
            // The left outer join still drops positions without a header, because their NULL
            // DataWystawienia fails the date test in WHERE. The KodCennika range is always
            // applied, so both bounds matter: '' to '' keeps only rows whose KodCennika is ''.
            string zap = @"Select fp.*, fn.WalutaSymbol, fn.WalutaPrzelwZl from FAFaktPoz fp
                            left outer join FAFaktNag as fn on fn.RejestrFaktur=fp.RejestrFaktur and fn.NrFaktury=fp.NrFaktury and fn.RokSprzedazy=fp.RokSprzedazy and fn.MiesiacSprzedazy=fp.MiesiacSprzedazy
                            where fn.DataWystawienia>=@0 and fn.DataWystawienia<=@1 and 
                                  fp.KodCennika>=@5 and fp.KodCennika<=@6 " + where + @"
                            order by fp.KodCennika, fp.KodPozycjiCennikowej ";
            // pSySlow, the PlatnikSyKth bounds and the cennik bounds are sized by Length and must
            // not be null. The register bounds fall back to '' of size 1 when null.
            baza.PolDajDS_DA(zap, "FAFaktPoz", ds
                , new object[] { pDataWystawieniaOD, DbType.DateTime,10, pDataWystawieniaDO, DbType.DateTime,10
                    , pSySlow, DbType.String,pSySlow.Length
                    , pSyKthOd, DbType.String, pSyKthOd.Length, pSyKthDo, DbType.String, pSyKthDo.Length
                    , pCennikOd, DbType.String, pCennikOd.Length, pCennikDo, DbType.String, pCennikDo.Length
                    , pRejestrOd ?? "", DbType.String, pRejestrOd == null ? 1 : pRejestrOd.Length, pRejestrDo ?? "", DbType.String, pRejestrDo == null ? 1 : pRejestrDo.Length
                });
            return ds;
        }

        static public DataSet DajPozycjeWgDatySprzedazy(int pRokSprzedazy, int pMiesOd, int pMiesDo, string pSySlow, string pSyKthOd, string pSyKthDo, string pRejestrOd, string pRejestrDo, string pCennikOd, string pCennikDo, DataSet ds)
        {
            // Uses the same optional filters as DajPozycjeWgDatyWystawienia, shifted by one
            // placeholder because the period takes three: @0 the year, @1 and @2 the months, @3
            // pSySlow, @4 and @5 PlatnikSyKth, @6 and @7 KodCennika, @8 and @9 the registers.
            string where = "";
            if (!string.IsNullOrEmpty(pRejestrOd))
                where += " and fp.RejestrFaktur>=@8 and fp.RejestrFaktur<=@9 ";
            if (!string.IsNullOrEmpty(pSyKthOd))
                where += " and fn.PlatnikSyKth>=@4 ";
            if (!string.IsNullOrEmpty(pSyKthDo))
                where += " and fn.PlatnikSyKth<=@5 ";
            if (!string.IsNullOrEmpty(pSySlow))
                where += " and fn.PlatnikSySlow=@3 ";
            // The period comes from the row's own RokSprzedazy and MiesiacSprzedazy: pMiesOd 1
            // with pMiesDo 3 returns months 1, 2 and 3 of pRokSprzedazy, and a range cannot span
            // two years. Unless a payer filter is active, positions without a header still appear,
            // with NULL WalutaSymbol and WalutaPrzelwZl.
            string zap = @"Select fp.*, fn.WalutaSymbol, fn.WalutaPrzelwZl from FAFaktPoz fp
                            left outer join FAFaktNag as fn on fn.RejestrFaktur=fp.RejestrFaktur and fn.NrFaktury=fp.NrFaktury and fn.RokSprzedazy=fp.RokSprzedazy and fn.MiesiacSprzedazy=fp.MiesiacSprzedazy
                            where fp.RokSprzedazy=@0 and fp.MiesiacSprzedazy>=@1 and fp.MiesiacSprzedazy<=@2 and 
                                  fp.KodCennika>=@6 and fp.KodCennika<=@7 " + where + @"
                            order by fp.KodCennika, fp.KodPozycjiCennikowej";
            baza.PolDajDS_DA(zap , "FAFaktPoz", ds
                , new object[] { pRokSprzedazy, DbType.Int32, 32, pMiesOd, DbType.Int32, 32, pMiesDo, DbType.Int32, 32, pSySlow, DbType.String, pSySlow.Length
                    , pSyKthOd, DbType.String, pSyKthOd.Length, pSyKthDo, DbType.String, pSyKthDo.Length
                    , pCennikOd, DbType.String, pCennikOd.Length, pCennikDo, DbType.String, pCennikDo.Length
                    , pRejestrOd ?? "", DbType.String, pRejestrOd == null ? 1 : pRejestrOd.Length, pRejestrDo ?? "", DbType.String, pRejestrDo == null ? 1 : pRejestrDo.Length });
            return ds;
        }


        static public DataSet DajPozycjeMelvoniaWgDatySprzedazy(string pRejestr, int pSyZak, int pSyMagOd, int pSyMagDo, string pSyMatOd, int pWyrCenOd, string pSyMatDo, int pWyrCenDo, string pGrupaOd, string pGrupaDo, string pSySlow, string pSyKth, int pRokSprzedazy, int pMiesOd, int pMiesDo, string pBazaMELVONIA, DataSet ds)
        {
            string where = "";
            // The register test is an exact match on @14 and is added only for a non-empty
            // pRejestr.
            if (!string.IsNullOrEmpty(pRejestr))
                where += " and fp.RejestrFaktur=@14 ";
            // Both payer columns are tested, on @0 and @1, but pSyKth alone switches the test on;
            // pSySlow is then taken as given.
            if (!string.IsNullOrEmpty(pSyKth))
                where += "  and fn.PlatnikSySlow=@0 and fn.PlatnikSyKth=@1 ";
            // The lower item bound compares the pair (SyMat, WyrCen) in order, because AND binds
            // tighter than OR. Starting from ('A10', 2), 'A10' with WyrCen 1 is left out, 'A10'
            // with 2 or more is kept, and any SyMat above 'A10' is kept whatever its WyrCen.
            if (!string.IsNullOrEmpty(pSyMatOd))
                where += "and (fp.SyMat>@2 or fp.SyMat=@2 and fp.WyrCen>=@3) ";
            // The upper bound mirrors the lower one: up to ('A20', 5) keeps 'A20' with WyrCen 5 or
            // less and every SyMat below 'A20'.
            if (!string.IsNullOrEmpty(pSyMatDo))
                where += "and (fp.SyMat<@4 or fp.SyMat=@4 and fp.WyrCen<=@5) ";
            // pBazaMELVONIA is spliced into the text as the database prefix of the KaMa, SGrup,
            // SZakl, SMag and Tran joins, so it must name a database reachable from this
            // connection. Only positions with the fixed KodCennika literal and SyZak equal to
            // pSyZak are kept. Because kama.SyGrup is tested in WHERE, positions without a KaMa
            // match drop out. CenaEw takes t.CenaEw from a matching Tran row and otherwise falls
            // back to CenaPoUpuscie; if several Tran rows match, the position appears once per
            // match.
            baza.PolDajDS_DA(@"Select fp.SyZak, SZakl.NaZak, fp.SyMag,  SMag.NaMag, KaMa.SyGrup, SGrup.NaGrup,
                                fp.SyMat, fp.WyrCen, fp.NazwaPozycji1, fp.NazwaPozycji2, fp.NazwaPozycji3, fp.NazwaPozycji4, fp.NazwaPozycji5,
                                fp.JednostkaMiary, fp.Ilosc, fp.CenaPoUpuscie, fp.NettoWartosc, 
                                fp.RejestrFaktur, fp.NrFaktury, fp.RokSprzedazy, fp.MiesiacSprzedazy, fp.lp, 
                                fn.PlatnikSySlow+' '+fn.PlatnikSyKth Kontrahent, fn.PlatnikNaSkrKth KontrahNazwa,
                                coalesce(t.CenaEw, fp.CenaPoUpuscie) CenaEw,
                                case when fn.WalutaSymbol='' then 'PLN' else fn.WalutaSymbol end as WalutaSymbol, 
                                convert(decimal(10,4), case when fn.WalutaPrzelwZl=0 then 1 else fn.WalutaPrzelwZl end) as WalutaPrzelwZl, 
                                XWykazWalut.JePrzelicz, fp.KodPozycjiCennikowej
                            from FAFaktPoz fp
                            left outer join FAFaktNag as fn on fn.RejestrFaktur=fp.RejestrFaktur and fn.NrFaktury=fp.NrFaktury and 
                                                               fn.RokSprzedazy=fp.RokSprzedazy and fn.MiesiacSprzedazy=fp.MiesiacSprzedazy
                            left outer join " + pBazaMELVONIA + @".dbo.KaMa as kama on kama.SyZak=fp.syzak and kama.symag=fp.symag and kama.symat=fp.symat and kama.wyrcen=fp.wyrcen
                            left outer join " + pBazaMELVONIA + @".dbo.SGrup as SGrup on kama.SyGrup=SGrup.SyGrup
                            left outer join " + pBazaMELVONIA + @".dbo.SZakl as SZakl on fp.SyZak=SZakl.SyZak
                            left outer join " + pBazaMELVONIA + @".dbo.SMag as SMag on fp.SyMag=SMag.SyMag
                            left outer join " + pBazaMELVONIA + @".dbo.[Tran] as t on t.SyZak=fp.SyZak and t.SyMag=fp.SyMag and t.sydok=substring(fp.KodPozycjiCennikowej,0,3) and t.NrDok=convert(int,substring(fp.KodPozycjiCennikowej,3,6)) and t.symat=fp.symat and t.wyrcen=fp.wyrcen and t.ilo=fp.ilosc
                            left outer join XWykazWalut as XWykazWalut on XWykazWalut.SyWaluty=case when fn.WalutaSymbol='' then 'PLN' else fn.WalutaSymbol end
                            where fp.RokSprzedazy=@6 and fp.MiesiacSprzedazy>=@7 and fp.MiesiacSprzedazy<=@8 and 
                                  fp.SyZak=@9 and fp.SyMag>=@10 and fp.SyMag<=@11 and
                                  fp.KodCennika='MELVONIA'  and kama.SyGrup>=@12 and kama.SyGrup<=@13 " + where, "FAFaktPoz", ds
                , new object[] { pSySlow, DbType.String, pSySlow.Length, pSyKth, DbType.String, pSyKth.Length
                    , pSyMatOd, DbType.String, pSyMatOd.Length, pWyrCenOd, DbType.Int16, 16, pSyMatDo, DbType.String, pSyMatDo.Length, pWyrCenDo, DbType.Int16, 16
                    , pRokSprzedazy, DbType.Int32, 32, pMiesOd, DbType.Int32, 32, pMiesDo, DbType.Int32, 32
                    , pSyZak, DbType.Int32, 32, pSyMagOd, DbType.Int32, 32, pSyMagDo, DbType.Int32, 32, pGrupaOd, DbType.String, pGrupaOd.Length, pGrupaDo, DbType.String, pGrupaDo.Length
                    , pRejestr ?? "", DbType.String, pRejestr == null ? 1 : pRejestr.Length
                });
            return ds;
        }



        static public DataSet DajPozycjeMelvoniaWgDatyWystawienia(string pRejestr, int pSyZak, int pSyMagOd, int pSyMagDo, string pSyMatOd, int pWyrCenOd, string pSyMatDo, int pWyrCenDo, string pGrupaOd, string pGrupaDo, string pSySlow, string pSyKth, DateTime pDataOd, DateTime pDataDo, string pBazaMELVONIA, DataSet ds)
        {
            // Placeholders move down by one compared with the sale-period variant, because this
            // period uses two: @6 and @7 the dates, @8 pSyZak, @9 and @10 the SyMag range, @11 and
            // @12 the SyGrup range, @13 the register.
            string where = "";
            if (!string.IsNullOrEmpty(pRejestr))
                where += " and fp.RejestrFaktur=@13 ";
            if (!string.IsNullOrEmpty(pSyKth))
                where += "  and fn.PlatnikSySlow=@0 and fn.PlatnikSyKth=@1 ";
            if (!string.IsNullOrEmpty(pSyMatOd))
                where += "and (fp.SyMat>@2 or fp.SyMat=@2 and fp.WyrCen>=@3) ";
            if (!string.IsNullOrEmpty(pSyMatDo))
                where += "and (fp.SyMat<@4 or fp.SyMat=@4 and fp.WyrCen<=@5) ";
            // Same columns and joins as DajPozycjeMelvoniaWgDatySprzedazy, but the period is the
            // header's DataWystawienia between @6 and @7 inclusive, so positions without a header
            // fall out. The Tran join reads KodPozycjiCennikowej in two parts. In SQL Server,
            // substring(x,0,3) returns the first two characters because positions start at 1, and
            // substring(x,3,6) returns six characters from the third on, converted to int; for
            // 'AB000123' that gives 'AB' and 123. Text there that cannot convert to int can make
            // the query fail.
            baza.PolDajDS_DA(@"Select fp.SyZak, SZakl.NaZak, fp.SyMag,  SMag.NaMag, KaMa.SyGrup, SGrup.NaGrup,
                                fp.SyMat, fp.WyrCen, fp.NazwaPozycji1, fp.NazwaPozycji2, fp.NazwaPozycji3, fp.NazwaPozycji4, fp.NazwaPozycji5,
                                fp.JednostkaMiary, fp.Ilosc, fp.CenaPoUpuscie, fp.NettoWartosc, 
                                fp.RejestrFaktur, fp.NrFaktury, fp.RokSprzedazy, fp.MiesiacSprzedazy, fp.lp, 
                                fn.PlatnikSySlow+' '+fn.PlatnikSyKth Kontrahent, fn.PlatnikNaSkrKth KontrahNazwa,
                                coalesce(t.CenaEw, fp.CenaPoUpuscie) CenaEw,
                                case when fn.WalutaSymbol='' then 'PLN' else fn.WalutaSymbol end as WalutaSymbol, 
                                convert(decimal(10,4), case when fn.WalutaPrzelwZl=0 then 1 else fn.WalutaPrzelwZl end) as WalutaPrzelwZl, 
                                XWykazWalut.JePrzelicz, fp.KodPozycjiCennikowej
                            from FAFaktPoz fp
                            left outer join FAFaktNag as fn on fn.RejestrFaktur=fp.RejestrFaktur and fn.NrFaktury=fp.NrFaktury and 
                                                               fn.RokSprzedazy=fp.RokSprzedazy and fn.MiesiacSprzedazy=fp.MiesiacSprzedazy
                            left outer join " + pBazaMELVONIA + @".dbo.KaMa as kama on kama.SyZak=fp.syzak and kama.symag=fp.symag and kama.symat=fp.symat and kama.wyrcen=fp.wyrcen
                            left outer join " + pBazaMELVONIA + @".dbo.SGrup as SGrup on kama.SyGrup=SGrup.SyGrup
                            left outer join " + pBazaMELVONIA + @".dbo.SZakl as SZakl on fp.SyZak=SZakl.SyZak
                            left outer join " + pBazaMELVONIA + @".dbo.SMag as SMag on fp.SyMag=SMag.SyMag
                            left outer join " + pBazaMELVONIA + @".dbo.[Tran] as t on t.SyZak=fp.SyZak and t.SyMag=fp.SyMag and t.sydok=substring(fp.KodPozycjiCennikowej,0,3) and t.NrDok=convert(int,substring(KodPozycjiCennikowej,3,6)) and t.symat=fp.symat and t.wyrcen=fp.wyrcen and t.ilo=fp.ilosc
                            left outer join XWykazWalut as XWykazWalut on XWykazWalut.SyWaluty=case when fn.WalutaSymbol='' then 'PLN' else fn.WalutaSymbol end
                            where fn.DataWystawienia>=@6 and fn.DataWystawienia<=@7 and
                                  fp.SyZak=@8 and fp.SyMag>=@9 and fp.SyMag<=@10 and
                                  fp.KodCennika='MELVONIA'  and kama.SyGrup>=@11 and kama.SyGrup<=@12 " + where, "FAFaktPoz", ds
                , new object[] { pSySlow, DbType.String, pSySlow.Length, pSyKth, DbType.String, pSyKth.Length
                    , pSyMatOd, DbType.String, pSyMatOd.Length, pWyrCenOd, DbType.Int16, 16, pSyMatDo, DbType.String, pSyMatDo.Length, pWyrCenDo, DbType.Int16, 16
                    , pDataOd, DbType.Date, 10, pDataDo, System.Data.DbType.Date, 10
                    , pSyZak, DbType.Int32, 32, pSyMagOd, DbType.Int32, 32, pSyMagDo, DbType.Int32, 32, pGrupaOd, DbType.String, pGrupaOd.Length, pGrupaDo, DbType.String, pGrupaDo.Length
                    , pRejestr ?? "", DbType.String, pRejestr == null ? 1 : pRejestr.Length
                });
            return ds;
        }


        static public DataSet DajPozycjeMelvoniaWgDatySprzedazyRodzAsort(string pRejestr, int pSyZak, int pSyMagOd, int pSyMagDo, string pSyMatOd, int pWyrCenOd, string pSyMatDo, int pWyrCenDo, string pRodzAsortOd, string pRodzAsortDo, string pSySlow, string pSyKth, int pRokSprzedazy, int pMiesOd, int pMiesDo, string pBazaMELVONIA, DataSet ds)
        {
            string where = "";
            // Filters are built exactly as in DajPozycjeMelvoniaWgDatySprzedazy, with the register
            // again on @14.
            if (!string.IsNullOrEmpty(pRejestr))
                where += " and fp.RejestrFaktur=@14 ";
            if (!string.IsNullOrEmpty(pSyKth))
                where += "  and fn.PlatnikSySlow=@0 and fn.PlatnikSyKth=@1 ";
            if (!string.IsNullOrEmpty(pSyMatOd))
                where += "and (fp.SyMat>@2 or fp.SyMat=@2 and fp.WyrCen>=@3) ";
            if (!string.IsNullOrEmpty(pSyMatDo))
                where += "and (fp.SyMat<@4 or fp.SyMat=@4 and fp.WyrCen<=@5) ";
            // Adds the KaIm and SRoAs joins on SyMat and WyrCen and returns RoAs and NaRoAs. The
            // group range is replaced by kaim.RoAs between @12 and @13, so positions without a
            // KaIm row drop out, while KaMa is still joined to supply SyGrup. WalutaSymbol turns
            // '' into 'PLN', and that same value picks the XWykazWalut row. WalutaPrzelwZl turns 0
            // into 1 and is cast to decimal(10,4), so a rate of 4.12345 comes back as 4.1235.
            baza.PolDajDS_DA(@"Select fp.SyZak, SZakl.NaZak, fp.SyMag,  SMag.NaMag, KaMa.SyGrup, SGrup.NaGrup,
                                fp.SyMat, fp.WyrCen, fp.NazwaPozycji1, fp.NazwaPozycji2, fp.NazwaPozycji3, fp.NazwaPozycji4, fp.NazwaPozycji5,
                                fp.JednostkaMiary, fp.Ilosc, fp.CenaPoUpuscie, fp.NettoWartosc, 
                                fp.RejestrFaktur, fp.NrFaktury, fp.RokSprzedazy, fp.MiesiacSprzedazy, fp.lp, 
                                fn.PlatnikSySlow+' '+fn.PlatnikSyKth Kontrahent, fn.PlatnikNaSkrKth KontrahNazwa,
                                coalesce(t.CenaEw, fp.CenaPoUpuscie) CenaEw,
                                case when fn.WalutaSymbol='' then 'PLN' else fn.WalutaSymbol end as WalutaSymbol, 
                                convert(decimal(10,4), case when fn.WalutaPrzelwZl=0 then 1 else fn.WalutaPrzelwZl end) as WalutaPrzelwZl, 
                                XWykazWalut.JePrzelicz, fp.KodPozycjiCennikowej,
                                kaim.RoAs, sroas.NaRoAs
                            from FAFaktPoz fp
                            left outer join FAFaktNag as fn on fn.RejestrFaktur=fp.RejestrFaktur and fn.NrFaktury=fp.NrFaktury and 
                                                               fn.RokSprzedazy=fp.RokSprzedazy and fn.MiesiacSprzedazy=fp.MiesiacSprzedazy
                            left outer join " + pBazaMELVONIA + @".dbo.KaMa as kama on kama.SyZak=fp.syzak and kama.symag=fp.symag and kama.symat=fp.symat and kama.wyrcen=fp.wyrcen
                            left outer join " + pBazaMELVONIA + @".dbo.SGrup as SGrup on kama.SyGrup=SGrup.SyGrup
                            left outer join " + pBazaMELVONIA + @".dbo.SZakl as SZakl on fp.SyZak=SZakl.SyZak
                            left outer join " + pBazaMELVONIA + @".dbo.SMag as SMag on fp.SyMag=SMag.SyMag
                            left outer join " + pBazaMELVONIA + @".dbo.[Tran] as t on t.SyZak=fp.SyZak and t.SyMag=fp.SyMag and t.sydok=substring(fp.KodPozycjiCennikowej,0,3) and t.NrDok=convert(int,substring(fp.KodPozycjiCennikowej,3,6)) and t.symat=fp.symat and t.wyrcen=fp.wyrcen and t.ilo=fp.ilosc
                            left outer join " + pBazaMELVONIA + @".dbo.KaIm as kaim on kaim.symat=fp.symat and kaim.wyrcen=fp.wyrcen
                            left outer join " + pBazaMELVONIA + @".dbo.SRoAs as sroas on kaim.roas=sroas.roas
                            left outer join XWykazWalut as XWykazWalut on XWykazWalut.SyWaluty=case when fn.WalutaSymbol='' then 'PLN' else fn.WalutaSymbol end
                            where fp.RokSprzedazy=@6 and fp.MiesiacSprzedazy>=@7 and fp.MiesiacSprzedazy<=@8 and 
                                  fp.SyZak=@9 and fp.SyMag>=@10 and fp.SyMag<=@11 and
                                  fp.KodCennika='MELVONIA'  and kaim.RoAs>=@12 and kaim.RoAs<=@13 " + where, "FAFaktPoz", ds
                , new object[] { pSySlow, DbType.String, pSySlow.Length, pSyKth, DbType.String, pSyKth.Length
                    , pSyMatOd, DbType.String, pSyMatOd.Length, pWyrCenOd, DbType.Int16, 16, pSyMatDo, DbType.String, pSyMatDo.Length, pWyrCenDo, DbType.Int16, 16
                    , pRokSprzedazy, DbType.Int32, 32, pMiesOd, DbType.Int32, 32, pMiesDo, DbType.Int32, 32
                    , pSyZak, DbType.Int32, 32, pSyMagOd, DbType.Int32, 32, pSyMagDo, DbType.Int32, 32, pRodzAsortOd, DbType.String, pRodzAsortOd.Length, pRodzAsortDo, DbType.String, pRodzAsortDo.Length
                    , pRejestr ?? "", DbType.String, pRejestr == null ? 1 : pRejestr.Length
                });
            return ds;
        }


        static public DataSet DajPozycjeMelvoniaWgDatyWystawieniaRodzAsort(string pRejestr, int pSyZak, int pSyMagOd, int pSyMagDo, string pSyMatOd, int pWyrCenOd, string pSyMatDo, int pWyrCenDo, string pRodzAsortOd, string pRodzAsortDo, string pSySlow, string pSyKth, DateTime pDataOd, DateTime pDataDo, string pBazaMELVONIA, DataSet ds)
        {
            string where = "";
            // The register filter uses @13 here because the date period takes two placeholders, as
            // in DajPozycjeMelvoniaWgDatyWystawienia.
            if (!string.IsNullOrEmpty(pRejestr))
                where += " and fp.RejestrFaktur=@13 ";
            if (!string.IsNullOrEmpty(pSyKth))
                where += "  and fn.PlatnikSySlow=@0 and fn.PlatnikSyKth=@1 ";
            if (!string.IsNullOrEmpty(pSyMatOd))
                where += "and (fp.SyMat>@2 or fp.SyMat=@2 and fp.WyrCen>=@3) ";
            if (!string.IsNullOrEmpty(pSyMatDo))
                where += "and (fp.SyMat<@4 or fp.SyMat=@4 and fp.WyrCen<=@5) ";
            // Combines the DataWystawienia period of DajPozycjeMelvoniaWgDatyWystawienia with the
            // KaIm and SRoAs joins and the RoAs range of
            // DajPozycjeMelvoniaWgDatySprzedazyRodzAsort: @6 and @7 the dates, @8 pSyZak, @9 and
            // @10 SyMag, @11 and @12 the RoAs bounds. pRodzAsortOd and pRodzAsortDo, like the
            // other string arguments sized by Length, must not be null.
            baza.PolDajDS_DA(@"Select fp.SyZak, SZakl.NaZak, fp.SyMag,  SMag.NaMag, KaMa.SyGrup, SGrup.NaGrup,
                                fp.SyMat, fp.WyrCen, fp.NazwaPozycji1, fp.NazwaPozycji2, fp.NazwaPozycji3, fp.NazwaPozycji4, fp.NazwaPozycji5,
                                fp.JednostkaMiary, fp.Ilosc, fp.CenaPoUpuscie, fp.NettoWartosc, 
                                fp.RejestrFaktur, fp.NrFaktury, fp.RokSprzedazy, fp.MiesiacSprzedazy, fp.lp, 
                                fn.PlatnikSySlow+' '+fn.PlatnikSyKth Kontrahent, fn.PlatnikNaSkrKth KontrahNazwa,
                                coalesce(t.CenaEw, fp.CenaPoUpuscie) CenaEw,
                                case when fn.WalutaSymbol='' then 'PLN' else fn.WalutaSymbol end as WalutaSymbol, 
                                convert(decimal(10,4), case when fn.WalutaPrzelwZl=0 then 1 else fn.WalutaPrzelwZl end) as WalutaPrzelwZl, 
                                XWykazWalut.JePrzelicz, fp.KodPozycjiCennikowej,
                                kaim.RoAs, sroas.NaRoAs
                            from FAFaktPoz fp
                            left outer join FAFaktNag as fn on fn.RejestrFaktur=fp.RejestrFaktur and fn.NrFaktury=fp.NrFaktury and 
                                                               fn.RokSprzedazy=fp.RokSprzedazy and fn.MiesiacSprzedazy=fp.MiesiacSprzedazy
                            left outer join " + pBazaMELVONIA + @".dbo.KaMa as kama on kama.SyZak=fp.syzak and kama.symag=fp.symag and kama.symat=fp.symat and kama.wyrcen=fp.wyrcen
                            left outer join " + pBazaMELVONIA + @".dbo.SGrup as SGrup on kama.SyGrup=SGrup.SyGrup
                            left outer join " + pBazaMELVONIA + @".dbo.SZakl as SZakl on fp.SyZak=SZakl.SyZak
                            left outer join " + pBazaMELVONIA + @".dbo.SMag as SMag on fp.SyMag=SMag.SyMag
                            left outer join " + pBazaMELVONIA + @".dbo.[Tran] as t on t.SyZak=fp.SyZak and t.SyMag=fp.SyMag and t.sydok=substring(fp.KodPozycjiCennikowej,0,3) and t.NrDok=convert(int,substring(KodPozycjiCennikowej,3,6)) and t.symat=fp.symat and t.wyrcen=fp.wyrcen and t.ilo=fp.ilosc
                            left outer join " + pBazaMELVONIA + @".dbo.KaIm as kaim on kaim.symat=fp.symat and kaim.wyrcen=fp.wyrcen
                            left outer join " + pBazaMELVONIA + @".dbo.SRoAs as sroas on kaim.roas=sroas.roas
                            left outer join XWykazWalut as XWykazWalut on XWykazWalut.SyWaluty=case when fn.WalutaSymbol='' then 'PLN' else fn.WalutaSymbol end
                            where fn.DataWystawienia>=@6 and fn.DataWystawienia<=@7 and
                                  fp.SyZak=@8 and fp.SyMag>=@9 and fp.SyMag<=@10 and
                                  fp.KodCennika='MELVONIA'  and kaim.RoAs>=@11 and kaim.RoAs<=@12 " + where, "FAFaktPoz", ds
                , new object[] { pSySlow, DbType.String, pSySlow.Length, pSyKth, DbType.String, pSyKth.Length
                    , pSyMatOd, DbType.String, pSyMatOd.Length, pWyrCenOd, DbType.Int16, 16, pSyMatDo, DbType.String, pSyMatDo.Length, pWyrCenDo, DbType.Int16, 16
                    , pDataOd, DbType.Date, 10, pDataDo, DbType.Date, 10
                    , pSyZak, DbType.Int32, 32, pSyMagOd, DbType.Int32, 32, pSyMagDo, DbType.Int32, 32, pRodzAsortOd, DbType.String, pRodzAsortOd.Length, pRodzAsortDo, DbType.String, pRodzAsortDo.Length
                    , pRejestr ?? "", DbType.String, pRejestr == null ? 1 : pRejestr.Length
                });
            return ds;
        }
        

        static public DataSet DajSumySprzedazyWgMiesiecy(string pRejestrOd, string pRejestrDo, int pRokSprzedazy, int pMiesOd, int pMiesDo, DataSet ds)
        {
            // Groups positions by year, month and register within one year, a month range and a
            // register range, into a table named SumyRejestrMiesiac. Each amount is multiplied by
            // the header's WalutaPrzelWZl, with 0 read as 1, and divided by the JePrzelicz of the
            // currency found through the same '' to 'PLN' rule. Netto 100 at rate 4.5 adds 450
            // with JePrzelicz 1, or 4.5 with JePrzelicz 100. A missing header or currency row
            // yields NULL, which SUM skips. Nazwa is '' on every row.
            baza.PolDajDS_DA(@"Select 
                                sum(fp.NettoWartosc * (case when fn.WalutaPrzelWZl=0 then 1 else fn.WalutaPrzelWZl end) / XWW.JePrzelicz) as Netto, 
                                sum(fp.VatWartosc * (case when fn.WalutaPrzelWZl=0 then 1 else fn.WalutaPrzelWZl end) / XWW.JePrzelicz) as VAT, 
                                fp.RokSprzedazy as Rok, 
                                fp.MiesiacSprzedazy as Miesiac,
                                fp.RejestrFaktur as Rejestr, '' as Nazwa
                            from FAFaktPoz fp
                            left outer join FAFaktNag as fn on fn.RejestrFaktur=fp.RejestrFaktur and fn.NrFaktury=fp.NrFaktury and 
                                                               fn.RokSprzedazy=fp.RokSprzedazy and fn.MiesiacSprzedazy=fp.MiesiacSprzedazy
                            left outer join XWykazWalut as XWW on XWW.SyWaluty=case when fn.WalutaSymbol='' then 'PLN' else fn.WalutaSymbol end
                            where fp.RokSprzedazy=@0 and fp.MiesiacSprzedazy>=@1 and fp.MiesiacSprzedazy<=@2 and 
                                  fp.RejestrFaktur>=@3 and fp.RejestrFaktur<=@4
                            group by fp.RokSprzedazy, fp.MiesiacSprzedazy, fp.RejestrFaktur"
                , "SumyRejestrMiesiac", ds
                , new object[] { pRokSprzedazy, DbType.Int32, 32, pMiesOd, DbType.Int32, 32, pMiesDo, DbType.Int32, 32, pRejestrOd, DbType.String, pRejestrOd.Length, pRejestrDo, DbType.String, pRejestrDo.Length
                });
            return ds;
        }


        static public FAFaktPoz DajWgSymat(string pSymat)
        {
            DataTable dt = new DataTable();
            // Reads every position with this SyMat across all keys; pSymat is sent as
            // DbType.String sized by Length and must not be null.
            dt = baza.PolDajDT_DA("Select * from FAFaktPoz where SyMat=@0", new object[] { pSymat, DbType.String, pSymat.Length });
            FAFaktPoz sss = null;
            if (dt.Rows.Count > 0)
                sss = DataRow2FAFaktPoz(dt.Rows[dt.Rows.Count - 1]);
            return sss;
        }

        #endregion Na potrzeby raportów


    }
}
