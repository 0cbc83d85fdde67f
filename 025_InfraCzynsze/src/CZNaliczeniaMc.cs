/*
 * Maps rows of the CZNaliczeniaMc table onto objects with one public nullable field per column,
 * and runs all SQL on that table through the static DostepBd held in baza. Rows are identified by
 * ten columns, rok through mcKorygowany. Objects come from the full constructor or from
 * DataRow2CZNaliczeniaMc, which turns a row read by DajObiekt, a search helper or a caller's
 * DataTable into an object; Dopisz, Modyfikuj and Usun write such an object back and stamp Oper
 * with the login of the static Uprawnienia. The static helpers count, delete, copy, renumber or
 * report sets of rows by tenant, building, flat, month or document, and two of them join FAFaktNag
 * to separate charges whose invoice has PrzetranDoFK=1 from the rest. SetBaza and SetUprawnienia
 * must be called first, because the database methods read both static fields without a check.
 */
namespace Infra.Czynsze
{
    using System;
    using System.Data;

    using Infra.Bazy;
    using Infra.Bezpieczenstwo;
    using Infra.Formy;
    using Infra.Standardy;

    [InitDb]
    [InitUpr]
    public class CZNaliczeniaMc : IKlasaDziedzinowa
    {
        #region Deklaracje pól (tabela CZNaliczeniaMc)

        /// <summary>
        /// rok through mcKorygowany are the ten key columns: DajObiekt, CzyIstnieje, Modyfikuj and
        /// Usun match on all ten, and DajWszystko makes them the DataTable primary key.
        /// </summary>
        public int? rok;
        public int? mc;
        public string kodBudynku;
        public string nrDomu;
        public string nrLokalu;
        public int? lpLokatora;
        public string nrDowodu;
        public string kodSkladnika;
        public int? rokKorygowany;
        public int? mcKorygowany;
        /// <summary>
        /// These two fields identify the payer; DajDotacjeZaOkres joins them to XSlKth.SySlow and
        /// XSlKth.SyKth to fetch the payer's short name.
        /// </summary>
        public string sySlowPlatnika;
        public string syKthPlatnika;
        public string rodzajNaleznosci;
        public string rodzajPoboru;
        public decimal? ilosc;
        public decimal? cenaNetto;
        public decimal? cenaBrutto;
        public string pozVat;
        public int? procVat;
        public decimal? wartoscNetto;
        public decimal? wartoscBrutto;
        public decimal? wartoscVat;
        public bool? czyDokumentKorekty;
        public string rodzajDokumentu;
        /// <summary>
        /// kodObliczen is sent as a one-character fixed-length string. The parameterless
        /// constructor leaves it as 'S', and UsunNaliczeniaSkladnikZaMiesBezNrDowodu deletes only
        /// rows with KodObliczen='S'.
        /// </summary>
        public char? kodObliczen;
        public bool? czyPozKorygowana;
        public string nrDowKoryg;
        public DateTime? odDnia;
        public DateTime? doDnia;
        /// <summary>
        /// syRejestru, nrDowodu, rok and mc link a charge to an invoice: the FAFaktNag subqueries
        /// match RejestrFaktur, NrFaktury (NrDowodu converted to int), RokSprzedazy and
        /// MiesiacSprzedazy against them.
        /// </summary>
        public string syRejestru;
        public DateTime? dataWystawienia;
        public DateTime? terminZap;
        /// <summary>
        /// oper and dataCzas are not sent by Dopisz or Modyfikuj. The SQL takes Oper from upr.Login
        /// and DataCzas from the server's GetDate(), so setting these fields only changes what this
        /// object holds.
        /// </summary>
        public string oper;
        public DateTime? dataCzas;
        #endregion

        /// <summary>
        /// Every field ends up holding its argument, nulls included, because the second block
        /// assigns all thirty-four fields after the defaults are set.
        /// </summary>
        public CZNaliczeniaMc(int? rok, int? mc, string kodBudynku, string nrDomu, string nrLokalu, int? lpLokatora,
                              string nrDowodu, string kodSkladnika, int? rokKorygowany, int? mcKorygowany,
                              string sySlowPlatnika, string syKthPlatnika, string rodzajNaleznosci,
                              string rodzajPoboru, decimal? ilosc, decimal? cenaNetto, decimal? cenaBrutto,
                              string pozVat, int? procVat, decimal? wartoscNetto, decimal? wartoscBrutto,
                              decimal? wartoscVat, bool? czyDokumentKorekty, string rodzajDokumentu,
                              char? kodObliczen, bool? czyPozKorygowana, string nrDowKoryg, DateTime? odDnia,
                              DateTime? doDnia, string syRejestru, DateTime? dataWystawienia,
                              DateTime? terminZap, string oper, DateTime? dataCzas)
        {
            this.rok = 0;
            this.mc = 0;
            this.kodBudynku = "";
            this.nrDomu = "";
            this.nrLokalu = "";
            this.lpLokatora = 0;
            this.nrDowodu = "";
            this.kodSkladnika = "";
            this.rokKorygowany = 0;
            this.mcKorygowany = 0;
            this.rodzajNaleznosci = "";
            this.rodzajPoboru = "";
            this.ilosc = 0M;
            this.cenaNetto = 0M;
            this.cenaBrutto = 0M;
            this.pozVat = "";
            this.procVat = 0;
            this.wartoscNetto = 0M;
            this.wartoscBrutto = 0M;
            this.wartoscVat = 0M;
            this.czyDokumentKorekty = false;
            this.rodzajDokumentu = "";
            this.kodObliczen = 'S';
            this.czyPozKorygowana = false;
            this.nrDowKoryg = "";
            this.syRejestru = "";
            this.oper = "";
            this.dataCzas = DateTime.MinValue;

            this.rok = rok;
            this.mc = mc;
            this.kodBudynku = kodBudynku;
            this.nrDomu = nrDomu;
            this.nrLokalu = nrLokalu;
            this.lpLokatora = lpLokatora;
            this.nrDowodu = nrDowodu;
            this.kodSkladnika = kodSkladnika;
            this.rokKorygowany = rokKorygowany;
            this.mcKorygowany = mcKorygowany;
            this.sySlowPlatnika = sySlowPlatnika;
            this.syKthPlatnika = syKthPlatnika;
            this.rodzajNaleznosci = rodzajNaleznosci;
            this.rodzajPoboru = rodzajPoboru;
            this.ilosc = ilosc;
            this.cenaNetto = cenaNetto;
            this.cenaBrutto = cenaBrutto;
            this.pozVat = pozVat;
            this.procVat = procVat;
            this.wartoscNetto = wartoscNetto;
            this.wartoscBrutto = wartoscBrutto;
            this.wartoscVat = wartoscVat;
            this.czyDokumentKorekty = czyDokumentKorekty;
            this.rodzajDokumentu = rodzajDokumentu;
            this.kodObliczen = kodObliczen;
            this.czyPozKorygowana = czyPozKorygowana;
            this.nrDowKoryg = nrDowKoryg;
            this.odDnia = odDnia;
            this.doDnia = doDnia;
            this.syRejestru = syRejestru;
            this.dataWystawienia = dataWystawienia;
            this.terminZap = terminZap;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>
        /// Sets 28 of the 34 fields to zero, empty string, false, 'S' or DateTime.MinValue.
        /// sySlowPlatnika, syKthPlatnika, odDnia, doDnia, dataWystawienia and terminZap stay null.
        /// DataRow2CZNaliczeniaMc starts from this object, so these are the values a field keeps
        /// when its column cannot be read.
        /// </summary>
        public CZNaliczeniaMc()
        {
            this.rok = 0;
            this.mc = 0;
            this.kodBudynku = "";
            this.nrDomu = "";
            this.nrLokalu = "";
            this.lpLokatora = 0;
            this.nrDowodu = "";
            this.kodSkladnika = "";
            this.rokKorygowany = 0;
            this.mcKorygowany = 0;
            this.rodzajNaleznosci = "";
            this.rodzajPoboru = "";
            this.ilosc = 0M;
            this.cenaNetto = 0M;
            this.cenaBrutto = 0M;
            this.pozVat = "";
            this.procVat = 0;
            this.wartoscNetto = 0M;
            this.wartoscBrutto = 0M;
            this.wartoscVat = 0M;
            this.czyDokumentKorekty = false;
            this.rodzajDokumentu = "";
            this.kodObliczen = 'S';
            this.czyPozKorygowana = false;
            this.nrDowKoryg = "";
            this.syRejestru = "";
            this.oper = "";
            this.dataCzas = DateTime.MinValue;
        }

        #region Deklaracje baz danych i uprawnieñ

        /// <summary>
        /// Shared by every instance and every static method; it stays null until SetBaza is called,
        /// and each query goes through it.
        /// </summary>
        private static DostepBd baza;
        /// <summary>
        /// Only its Login is read: Dopisz and Modyfikuj send it as Oper, and Usun copies it into
        /// the oper field.
        /// </summary>
        private static Uprawnienia upr;

        /// <summary>
        /// Replaces the connection for the whole class, so every later call, on any instance, uses
        /// the new one.
        /// </summary>
        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        /// <summary>
        /// Replaces the permissions object for the whole class; Dopisz, Modyfikuj and Usun read its
        /// Login at each call.
        /// </summary>
        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }

        #endregion

        #region Metody CRUD (tabela CZNaliczeniaMc)

        /// <summary>
        /// Pobiera z bazy ca³¹ zawartoœæ tabeli CZNaliczeniaMc oraz zwraca j¹ w DataSecie.
        /// </summary>
        /// <returns>DataSet z wyniane zawartoœci¹ tabeli CZNaliczeniaMc.</returns>
        public static DataSet DajWszystko(DataSet ds)
        {
            // Fills or refreshes the table named CZNaliczeniaMc inside the caller's DataSet with
            // every row. The same DataSet is returned, so callers may ignore the return value.
            baza.PolDajDS_DA(
                "select rok, mc, kodBudynku, nrDomu, nrLokalu, lpLokatora, nrDowodu, kodSkladnika, rokKorygowany, mcKorygowany, sySlowPlatnika, syKthPlatnika, rodzajNaleznosci, rodzajPoboru, ilosc, cenaNetto, cenaBrutto, pozVat, procVat, wartoscNetto, wartoscBrutto, wartoscVat, czyDokumentKorekty, rodzajDokumentu, kodObliczen, czyPozKorygowana, nrDowKoryg, odDnia, doDnia, syRejestru, dataWystawienia, terminZap, oper, dataCzas from CZNaliczeniaMc",
                "CZNaliczeniaMc", ds);

            // The column names here start with capitals while the select uses lowercase names;
            // DataColumnCollection lookups ignore case when only one column matches, so both refer
            // to the same columns. With the key set, later Find or Merge calls on the table locate
            // rows by all ten key values.
            ds.Tables["CZNaliczeniaMc"].PrimaryKey = new DataColumn[] {
ds.Tables["CZNaliczeniaMc"].Columns["Rok"],ds.Tables["CZNaliczeniaMc"].Columns["Mc"],ds.Tables["CZNaliczeniaMc"].Columns["KodBudynku"],ds.Tables["CZNaliczeniaMc"].Columns["NrDomu"],ds.Tables["CZNaliczeniaMc"].Columns["NrLokalu"],ds.Tables["CZNaliczeniaMc"].Columns["LpLokatora"],ds.Tables["CZNaliczeniaMc"].Columns["NrDowodu"],ds.Tables["CZNaliczeniaMc"].Columns["KodSkladnika"],ds.Tables["CZNaliczeniaMc"].Columns["RokKorygowany"],ds.Tables["CZNaliczeniaMc"].Columns["McKorygowany"],};
            
            return ds;
        }

        /// <summary>
        /// Pobiera z bazy wybrany obiekt CZNaliczeniaMc oraz zwraca jego zawartoœc w postaci obiektu.
        /// </summary>
        /// <returns>Obiekt z wyniane zawartoœci¹ tabeli CZNaliczeniaMc.</returns>
        public static CZNaliczeniaMc DajObiekt(int? rok, int? mc, string kodBudynku, string nrDomu, string nrLokalu, int? lpLokatora, string nrDowodu, string kodSkladnika, int? rokKorygowany, int? mcKorygowany)
        {
            // Each key value goes in as a triple: the value or DBNull, its DbType, and a size. The
            // size is 2 for Int16, the string length for AnsiString, and 1 for any null. A null
            // key argument turns its condition into Col=NULL, which standard SQL does not treat as
            // true, so no row comes back and the method returns null.
            DataTable dt = baza.PolDajDT_DA(
                "select rok, mc, kodBudynku, nrDomu, nrLokalu, lpLokatora, nrDowodu, kodSkladnika, rokKorygowany, mcKorygowany, sySlowPlatnika, syKthPlatnika, rodzajNaleznosci, rodzajPoboru, ilosc, cenaNetto, cenaBrutto, pozVat, procVat, wartoscNetto, wartoscBrutto, wartoscVat, czyDokumentKorekty, rodzajDokumentu, kodObliczen, czyPozKorygowana, nrDowKoryg, odDnia, doDnia, syRejestru, dataWystawienia, terminZap, oper, dataCzas from CZNaliczeniaMc where Rok=@0 AND Mc=@1 AND KodBudynku=@2 AND NrDomu=@3 AND NrLokalu=@4 AND LpLokatora=@5 AND NrDowodu=@6 AND KodSkladnika=@7 AND RokKorygowany=@8 AND McKorygowany=@9",
                    rok ?? (object)DBNull.Value,DbType.Int16,rok == null ? 1 : 2,mc ?? (object)DBNull.Value,DbType.Int16,mc == null ? 1 : 2,kodBudynku?? (object)DBNull.Value,DbType.AnsiString,kodBudynku == null ? 1 : kodBudynku.Length,nrDomu?? (object)DBNull.Value,DbType.AnsiString,nrDomu == null ? 1 : nrDomu.Length,nrLokalu?? (object)DBNull.Value,DbType.AnsiString,nrLokalu == null ? 1 : nrLokalu.Length,lpLokatora ?? (object)DBNull.Value,DbType.Int16,lpLokatora == null ? 1 : 2,nrDowodu?? (object)DBNull.Value,DbType.AnsiString,nrDowodu == null ? 1 : nrDowodu.Length,kodSkladnika?? (object)DBNull.Value,DbType.AnsiString,kodSkladnika == null ? 1 : kodSkladnika.Length,rokKorygowany ?? (object)DBNull.Value,DbType.Int16,rokKorygowany == null ? 1 : 2,mcKorygowany ?? (object)DBNull.Value,DbType.Int16,mcKorygowany == null ? 1 : 2);
            
            // The ten conditions cover the whole key, so at most one row is expected; only the
            // first row is used and the rest would be ignored.
            CZNaliczeniaMc ret = null;

            if (dt.Rows.Count > 0)
            {
                // Conversion goes through DataRow2CZNaliczeniaMc, so a column that fails to parse
                // keeps that method's default instead of raising an error.
                ret = DataRow2CZNaliczeniaMc(dt.Rows[0]);
            }
            
            return ret;
        }

        /// <summary>
        /// Sprawdza, czy dany rejestr znajduje siê w bazie danych. 
        /// </summary>
        /// <returns>Je¿eli tak, to metoda zwróci wartoœc true.</returns>
        public static bool CzyIstnieje(int? rok, int? mc, string kodBudynku, string nrDomu, string nrLokalu, int? lpLokatora, string nrDowodu, string kodSkladnika, int? rokKorygowany, int? mcKorygowany)
        {
            // Uses the same ten parameters and null handling as DajObiekt, but counts rows, so no
            // object is built. The result is true for any count above zero.
            return baza.PolDajInt(
                "select count(*) from CZNaliczeniaMc where Rok=@0 AND Mc=@1 AND KodBudynku=@2 AND NrDomu=@3 AND NrLokalu=@4 AND LpLokatora=@5 AND NrDowodu=@6 AND KodSkladnika=@7 AND RokKorygowany=@8 AND McKorygowany=@9",
                    rok ?? (object)DBNull.Value,DbType.Int16,rok == null ? 1 : 2,mc ?? (object)DBNull.Value,DbType.Int16,mc == null ? 1 : 2,kodBudynku?? (object)DBNull.Value,DbType.AnsiString,kodBudynku == null ? 1 : kodBudynku.Length,nrDomu?? (object)DBNull.Value,DbType.AnsiString,nrDomu == null ? 1 : nrDomu.Length,nrLokalu?? (object)DBNull.Value,DbType.AnsiString,nrLokalu == null ? 1 : nrLokalu.Length,lpLokatora ?? (object)DBNull.Value,DbType.Int16,lpLokatora == null ? 1 : 2,nrDowodu?? (object)DBNull.Value,DbType.AnsiString,nrDowodu == null ? 1 : nrDowodu.Length,kodSkladnika?? (object)DBNull.Value,DbType.AnsiString,kodSkladnika == null ? 1 : kodSkladnika.Length,rokKorygowany ?? (object)DBNull.Value,DbType.Int16,rokKorygowany == null ? 1 : 2,mcKorygowany ?? (object)DBNull.Value,DbType.Int16,mcKorygowany == null ? 1 : 2) > 0;
        }

        /// <summary>
        /// Zapisuje informacjê o nowej pozycji w bazie danych.
        /// </summary>
        /// <seealso cref="IKlasaDziedzinowa"/>
        public bool Dopisz()
        {
            // Inserts the object as a new row. Parameters @0 to @31 follow the column list. @32 is
            // upr.Login for Oper, and DataCzas comes from the server's GetDate(), so the object's
            // own oper and dataCzas are not written. Decimal values are wrapped in Paczka with 11
            // and 5 for ilosc and 9 and 2 for the price and value columns. Boolean and char values
            // always pass size 1.
            baza.PolBezW(
                "insert into CZNaliczeniaMc(Rok, Mc, KodBudynku, NrDomu, NrLokalu, LpLokatora, NrDowodu, KodSkladnika, RokKorygowany, McKorygowany, SySlowPlatnika, SyKthPlatnika, RodzajNaleznosci, RodzajPoboru, Ilosc, CenaNetto, CenaBrutto, PozVat, ProcVat, WartoscNetto, WartoscBrutto, WartoscVat, CzyDokumentKorekty, RodzajDokumentu, KodObliczen, CzyPozKorygowana, NrDowKoryg, OdDnia, DoDnia, SyRejestru, DataWystawienia, TerminZap, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22, @23, @24, @25, @26, @27, @28, @29, @30, @31, @32, GetDate())",
                    rok ?? (object)DBNull.Value,DbType.Int16,rok == null ? 1 : 2,mc ?? (object)DBNull.Value,DbType.Int16,mc == null ? 1 : 2,kodBudynku?? (object)DBNull.Value,DbType.AnsiString,kodBudynku == null ? 1 : kodBudynku.Length,nrDomu?? (object)DBNull.Value,DbType.AnsiString,nrDomu == null ? 1 : nrDomu.Length,nrLokalu?? (object)DBNull.Value,DbType.AnsiString,nrLokalu == null ? 1 : nrLokalu.Length,lpLokatora ?? (object)DBNull.Value,DbType.Int16,lpLokatora == null ? 1 : 2,nrDowodu?? (object)DBNull.Value,DbType.AnsiString,nrDowodu == null ? 1 : nrDowodu.Length,kodSkladnika?? (object)DBNull.Value,DbType.AnsiString,kodSkladnika == null ? 1 : kodSkladnika.Length,rokKorygowany ?? (object)DBNull.Value,DbType.Int16,rokKorygowany == null ? 1 : 2,mcKorygowany ?? (object)DBNull.Value,DbType.Int16,mcKorygowany == null ? 1 : 2,sySlowPlatnika?? (object)DBNull.Value,DbType.AnsiString,sySlowPlatnika == null ? 1 : sySlowPlatnika.Length,syKthPlatnika?? (object)DBNull.Value,DbType.AnsiString,syKthPlatnika == null ? 1 : syKthPlatnika.Length,rodzajNaleznosci?? (object)DBNull.Value,DbType.AnsiString,rodzajNaleznosci == null ? 1 : rodzajNaleznosci.Length,rodzajPoboru?? (object)DBNull.Value,DbType.AnsiString,rodzajPoboru == null ? 1 : rodzajPoboru.Length,new Paczka(ilosc ?? (object)DBNull.Value,11,5),DbType.Decimal,5,new Paczka(cenaNetto ?? (object)DBNull.Value,9,2),DbType.Decimal,5,new Paczka(cenaBrutto ?? (object)DBNull.Value,9,2),DbType.Decimal,5,pozVat?? (object)DBNull.Value,DbType.AnsiString,pozVat == null ? 1 : pozVat.Length,procVat ?? (object)DBNull.Value,DbType.Int16,procVat == null ? 1 : 2,new Paczka(wartoscNetto ?? (object)DBNull.Value,9,2),DbType.Decimal,5,new Paczka(wartoscBrutto ?? (object)DBNull.Value,9,2),DbType.Decimal,5,new Paczka(wartoscVat ?? (object)DBNull.Value,9,2),DbType.Decimal,5,czyDokumentKorekty ?? (object)DBNull.Value,DbType.Boolean,czyDokumentKorekty == null ? 1 : 1,rodzajDokumentu?? (object)DBNull.Value,DbType.AnsiString,rodzajDokumentu == null ? 1 : rodzajDokumentu.Length,kodObliczen ?? (object)DBNull.Value,DbType.StringFixedLength,kodObliczen == null ? 1 : 1,czyPozKorygowana ?? (object)DBNull.Value,DbType.Boolean,czyPozKorygowana == null ? 1 : 1,nrDowKoryg?? (object)DBNull.Value,DbType.AnsiString,nrDowKoryg == null ? 1 : nrDowKoryg.Length,odDnia ?? (object)DBNull.Value,DbType.DateTime,odDnia == null ? 1 : 4,doDnia ?? (object)DBNull.Value,DbType.DateTime,doDnia == null ? 1 : 4,syRejestru?? (object)DBNull.Value,DbType.AnsiString,syRejestru == null ? 1 : syRejestru.Length,dataWystawienia ?? (object)DBNull.Value,DbType.DateTime,dataWystawienia == null ? 1 : 4,terminZap ?? (object)DBNull.Value,DbType.DateTime,terminZap == null ? 1 : 4,upr.Login,DbType.AnsiString,upr.Login.Length);
            // Returns true once PolBezW returns; no count of affected rows is checked.
            return true;
        }
        /// <summary>
        /// Koryguje istniej¹c¹ ju¿ informacjê w bazie danych.
        /// </summary>
        /// <seealso cref="IKlasaDziedzinowa"/>
        public bool Modyfikuj()
        {
            // Parameters @0 to @32 are built exactly as in Dopisz. @33 to @42 repeat the ten key
            // values for the where clause. Because both sets come from the same fields, the key
            // columns are written back unchanged, so this only rewrites the other columns of the
            // row with this key. Changing a key field on the object first makes the statement
            // target a different row, or none.
            baza.PolBezW(
                "update CZNaliczeniaMc set Rok=@0, Mc=@1, KodBudynku=@2, NrDomu=@3, NrLokalu=@4, LpLokatora=@5, NrDowodu=@6, KodSkladnika=@7, RokKorygowany=@8, McKorygowany=@9, SySlowPlatnika=@10, SyKthPlatnika=@11, RodzajNaleznosci=@12, RodzajPoboru=@13, Ilosc=@14, CenaNetto=@15, CenaBrutto=@16, PozVat=@17, ProcVat=@18, WartoscNetto=@19, WartoscBrutto=@20, WartoscVat=@21, CzyDokumentKorekty=@22, RodzajDokumentu=@23, KodObliczen=@24, CzyPozKorygowana=@25, NrDowKoryg=@26, OdDnia=@27, DoDnia=@28, SyRejestru=@29, DataWystawienia=@30, TerminZap=@31, Oper=@32, DataCzas=GetDate() where Rok=@33 and Mc=@34 and KodBudynku=@35 and NrDomu=@36 and NrLokalu=@37 and LpLokatora=@38 and NrDowodu=@39 and KodSkladnika=@40 and RokKorygowany=@41 and McKorygowany=@42",
                    rok ?? (object)DBNull.Value,DbType.Int16,rok == null ? 1 : 2,mc ?? (object)DBNull.Value,DbType.Int16,mc == null ? 1 : 2,kodBudynku?? (object)DBNull.Value,DbType.AnsiString,kodBudynku == null ? 1 : kodBudynku.Length,nrDomu?? (object)DBNull.Value,DbType.AnsiString,nrDomu == null ? 1 : nrDomu.Length,nrLokalu?? (object)DBNull.Value,DbType.AnsiString,nrLokalu == null ? 1 : nrLokalu.Length,lpLokatora ?? (object)DBNull.Value,DbType.Int16,lpLokatora == null ? 1 : 2,nrDowodu?? (object)DBNull.Value,DbType.AnsiString,nrDowodu == null ? 1 : nrDowodu.Length,kodSkladnika?? (object)DBNull.Value,DbType.AnsiString,kodSkladnika == null ? 1 : kodSkladnika.Length,rokKorygowany ?? (object)DBNull.Value,DbType.Int16,rokKorygowany == null ? 1 : 2,mcKorygowany ?? (object)DBNull.Value,DbType.Int16,mcKorygowany == null ? 1 : 2,sySlowPlatnika?? (object)DBNull.Value,DbType.AnsiString,sySlowPlatnika == null ? 1 : sySlowPlatnika.Length,syKthPlatnika?? (object)DBNull.Value,DbType.AnsiString,syKthPlatnika == null ? 1 : syKthPlatnika.Length,rodzajNaleznosci?? (object)DBNull.Value,DbType.AnsiString,rodzajNaleznosci == null ? 1 : rodzajNaleznosci.Length,rodzajPoboru?? (object)DBNull.Value,DbType.AnsiString,rodzajPoboru == null ? 1 : rodzajPoboru.Length,new Paczka(ilosc ?? (object)DBNull.Value,11,5),DbType.Decimal,5,new Paczka(cenaNetto ?? (object)DBNull.Value,9,2),DbType.Decimal,5,new Paczka(cenaBrutto ?? (object)DBNull.Value,9,2),DbType.Decimal,5,pozVat?? (object)DBNull.Value,DbType.AnsiString,pozVat == null ? 1 : pozVat.Length,procVat ?? (object)DBNull.Value,DbType.Int16,procVat == null ? 1 : 2,new Paczka(wartoscNetto ?? (object)DBNull.Value,9,2),DbType.Decimal,5,new Paczka(wartoscBrutto ?? (object)DBNull.Value,9,2),DbType.Decimal,5,new Paczka(wartoscVat ?? (object)DBNull.Value,9,2),DbType.Decimal,5,czyDokumentKorekty ?? (object)DBNull.Value,DbType.Boolean,czyDokumentKorekty == null ? 1 : 1,rodzajDokumentu?? (object)DBNull.Value,DbType.AnsiString,rodzajDokumentu == null ? 1 : rodzajDokumentu.Length,kodObliczen ?? (object)DBNull.Value,DbType.StringFixedLength,kodObliczen == null ? 1 : 1,czyPozKorygowana ?? (object)DBNull.Value,DbType.Boolean,czyPozKorygowana == null ? 1 : 1,nrDowKoryg?? (object)DBNull.Value,DbType.AnsiString,nrDowKoryg == null ? 1 : nrDowKoryg.Length,odDnia ?? (object)DBNull.Value,DbType.DateTime,odDnia == null ? 1 : 4,doDnia ?? (object)DBNull.Value,DbType.DateTime,doDnia == null ? 1 : 4,syRejestru?? (object)DBNull.Value,DbType.AnsiString,syRejestru == null ? 1 : syRejestru.Length,dataWystawienia ?? (object)DBNull.Value,DbType.DateTime,dataWystawienia == null ? 1 : 4,terminZap ?? (object)DBNull.Value,DbType.DateTime,terminZap == null ? 1 : 4,upr.Login,DbType.AnsiString,upr.Login.Length,rok ?? (object)DBNull.Value,DbType.Int16,rok == null ? 1 : 2,mc ?? (object)DBNull.Value,DbType.Int16,mc == null ? 1 : 2,kodBudynku?? (object)DBNull.Value,DbType.AnsiString,kodBudynku == null ? 1 : kodBudynku.Length,nrDomu?? (object)DBNull.Value,DbType.AnsiString,nrDomu == null ? 1 : nrDomu.Length,nrLokalu?? (object)DBNull.Value,DbType.AnsiString,nrLokalu == null ? 1 : nrLokalu.Length,lpLokatora ?? (object)DBNull.Value,DbType.Int16,lpLokatora == null ? 1 : 2,nrDowodu?? (object)DBNull.Value,DbType.AnsiString,nrDowodu == null ? 1 : nrDowodu.Length,kodSkladnika?? (object)DBNull.Value,DbType.AnsiString,kodSkladnika == null ? 1 : kodSkladnika.Length,rokKorygowany ?? (object)DBNull.Value,DbType.Int16,rokKorygowany == null ? 1 : 2,mcKorygowany ?? (object)DBNull.Value,DbType.Int16,mcKorygowany == null ? 1 : 2);
            return true;
        }
        
        /// <summary>
        /// Usuwa pozycjê z bazy danych.
        /// </summary>
        public bool Usun()
        {
            // The connection is opened before the transaction is requested, so Modyfikuj and the
            // delete run on the same connection.
            baza.OtworzPolaczenie();
            // The result is true only when this call started the transaction. Commit, rollback and
            // closing are then done here; otherwise they are left to whoever opened the outer
            // transaction.
            bool czyTransakcja = baza.OtworzTransakcje();

            // These assignments change the object only. The update below sends upr.Login and the
            // server's GetDate() itself.
            oper = upr.Login;
            dataCzas = DateTime.Now;

            try
            {
                // The update runs inside the same transaction, just before the delete, and stamps
                // Oper and DataCzas on the row that is about to be removed. If it fails, the catch
                // rolls back and nothing is deleted.
                Modyfikuj();

                // The delete uses the same ten key conditions and parameters as DajObiekt, so it
                // removes at most the row with this object's key.
                baza.PolBezW("delete from CZNaliczeniaMc where Rok=@0 and Mc=@1 and KodBudynku=@2 and NrDomu=@3 and NrLokalu=@4 and LpLokatora=@5 and NrDowodu=@6 and KodSkladnika=@7 and RokKorygowany=@8 and McKorygowany=@9 ",   rok ?? (object)DBNull.Value,DbType.Int16,rok == null ? 1 : 2,mc ?? (object)DBNull.Value,DbType.Int16,mc == null ? 1 : 2,kodBudynku?? (object)DBNull.Value,DbType.AnsiString,kodBudynku == null ? 1 : kodBudynku.Length,nrDomu?? (object)DBNull.Value,DbType.AnsiString,nrDomu == null ? 1 : nrDomu.Length,nrLokalu?? (object)DBNull.Value,DbType.AnsiString,nrLokalu == null ? 1 : nrLokalu.Length,lpLokatora ?? (object)DBNull.Value,DbType.Int16,lpLokatora == null ? 1 : 2,nrDowodu?? (object)DBNull.Value,DbType.AnsiString,nrDowodu == null ? 1 : nrDowodu.Length,kodSkladnika?? (object)DBNull.Value,DbType.AnsiString,kodSkladnika == null ? 1 : kodSkladnika.Length,rokKorygowany ?? (object)DBNull.Value,DbType.Int16,rokKorygowany == null ? 1 : 2,mcKorygowany ?? (object)DBNull.Value,DbType.Int16,mcKorygowany == null ? 1 : 2);
             
                // The commit happens only after both statements succeed. When the transaction
                // belongs to a caller, the connection stays open here as well.
                if(czyTransakcja)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception ex)
            {
                // Rolls back only a transaction this call opened, then passes the exception on to
                // the caller.
                if(czyTransakcja)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw ex;
            }
            return true;
        }

        #endregion

        #region Metody rozszerzaj¹ce (tabela CZNaliczeniaMc)

        /// <summary>
        /// Metoda tworzy pojedynczy obiekt dziedzinowy na podstawie przekazanego obiektu DataRow.
        /// </summary>
        public static CZNaliczeniaMc DataRow2CZNaliczeniaMc(DataRow dr)
        {
            // Builds a CZNaliczeniaMc from any DataRow. Each column is read in its own try block,
            // so a missing column, an unparsable value or an empty char column leaves that field
            // at the parameterless constructor's default while the other fields are still filled.
            // This lets rows from select * joins, with extra or missing columns, be converted as
            // well.
            CZNaliczeniaMc ob;
            try
            {
                ob = new CZNaliczeniaMc();

                try
                {
                    // Integer columns are read through their string form, so Int16 and Int32
                    // columns both parse. A DBNull cell becomes null rather than 0.
                    ob.rok = dr.IsNull("Rok") ? null : (int?)int.Parse(dr["Rok"].ToString());
                }
                catch {}
                
                try
                {
                    ob.mc = dr.IsNull("Mc") ? null : (int?)int.Parse(dr["Mc"].ToString());
                }
                catch {}
                
                try
                {
                    // String columns are copied as text; DBNull becomes null, not the empty string
                    // the constructor sets.
                    ob.kodBudynku = dr.IsNull("KodBudynku") ? null : dr["KodBudynku"].ToString();
                }
                catch {}
                
                try
                {
                    ob.nrDomu = dr.IsNull("NrDomu") ? null : dr["NrDomu"].ToString();
                }
                catch {}
                
                try
                {
                    ob.nrLokalu = dr.IsNull("NrLokalu") ? null : dr["NrLokalu"].ToString();
                }
                catch {}
                
                try
                {
                    ob.lpLokatora = dr.IsNull("LpLokatora") ? null : (int?)int.Parse(dr["LpLokatora"].ToString());
                }
                catch {}
                
                try
                {
                    ob.nrDowodu = dr.IsNull("NrDowodu") ? null : dr["NrDowodu"].ToString();
                }
                catch {}
                
                try
                {
                    ob.kodSkladnika = dr.IsNull("KodSkladnika") ? null : dr["KodSkladnika"].ToString();
                }
                catch {}
                
                try
                {
                    ob.rokKorygowany = dr.IsNull("RokKorygowany") ? null : (int?)int.Parse(dr["RokKorygowany"].ToString());
                }
                catch {}
                
                try
                {
                    ob.mcKorygowany = dr.IsNull("McKorygowany") ? null : (int?)int.Parse(dr["McKorygowany"].ToString());
                }
                catch {}
                
                try
                {
                    ob.sySlowPlatnika = dr.IsNull("SySlowPlatnika") ? null : dr["SySlowPlatnika"].ToString();
                }
                catch {}
                
                try
                {
                    ob.syKthPlatnika = dr.IsNull("SyKthPlatnika") ? null : dr["SyKthPlatnika"].ToString();
                }
                catch {}
                
                try
                {
                    ob.rodzajNaleznosci = dr.IsNull("RodzajNaleznosci") ? null : dr["RodzajNaleznosci"].ToString();
                }
                catch {}
                
                try
                {
                    ob.rodzajPoboru = dr.IsNull("RodzajPoboru") ? null : dr["RodzajPoboru"].ToString();
                }
                catch {}
                
                try
                {
                    // Decimal.Parse reads the cell's ToString output under the current culture,
                    // which matches how that same culture formats the value.
                    ob.ilosc = dr.IsNull("Ilosc") ? null : (decimal?)decimal.Parse(dr["Ilosc"].ToString());
                }
                catch {}
                
                try
                {
                    ob.cenaNetto = dr.IsNull("CenaNetto") ? null : (decimal?)decimal.Parse(dr["CenaNetto"].ToString());
                }
                catch {}
                
                try
                {
                    ob.cenaBrutto = dr.IsNull("CenaBrutto") ? null : (decimal?)decimal.Parse(dr["CenaBrutto"].ToString());
                }
                catch {}
                
                try
                {
                    ob.pozVat = dr.IsNull("PozVat") ? null : dr["PozVat"].ToString();
                }
                catch {}
                
                try
                {
                    ob.procVat = dr.IsNull("ProcVat") ? null : (int?)int.Parse(dr["ProcVat"].ToString());
                }
                catch {}
                
                try
                {
                    ob.wartoscNetto = dr.IsNull("WartoscNetto") ? null : (decimal?)decimal.Parse(dr["WartoscNetto"].ToString());
                }
                catch {}
                
                try
                {
                    ob.wartoscBrutto = dr.IsNull("WartoscBrutto") ? null : (decimal?)decimal.Parse(dr["WartoscBrutto"].ToString());
                }
                catch {}
                
                try
                {
                    ob.wartoscVat = dr.IsNull("WartoscVat") ? null : (decimal?)decimal.Parse(dr["WartoscVat"].ToString());
                }
                catch {}
                
                try
                {
                    // A bit column's ToString gives "True" or "False", which bool.Parse accepts.
                    ob.czyDokumentKorekty = dr.IsNull("CzyDokumentKorekty") ? null : (bool?)bool.Parse(dr["CzyDokumentKorekty"].ToString());
                }
                catch {}
                
                try
                {
                    ob.rodzajDokumentu = dr.IsNull("RodzajDokumentu") ? null : dr["RodzajDokumentu"].ToString();
                }
                catch {}

                try
                {
                    // Only the first character of the column's text is kept. For an empty string
                    // the index fails, the error is swallowed, and kodObliczen stays 'S'.
                    ob.kodObliczen = dr.IsNull("KodObliczen") ? null : (char?)dr["KodObliczen"].ToString()[0];
                }
                catch { }
                
                try
                {
                    ob.czyPozKorygowana = dr.IsNull("CzyPozKorygowana") ? null : (bool?)bool.Parse(dr["CzyPozKorygowana"].ToString());
                }
                catch {}
                
                try
                {
                    ob.nrDowKoryg = dr.IsNull("NrDowKoryg") ? null : dr["NrDowKoryg"].ToString();
                }
                catch {}
                
                try
                {
                    // Dates also go through ToString and DateTime.Parse in the current culture.
                    // The time part is kept as far as the default format shows it.
                    ob.odDnia = dr.IsNull("OdDnia") ? null : (DateTime?)DateTime.Parse(dr["OdDnia"].ToString());
                }
                catch {}
                
                try
                {
                    ob.doDnia = dr.IsNull("DoDnia") ? null : (DateTime?)DateTime.Parse(dr["DoDnia"].ToString());
                }
                catch {}
                
                try
                {
                    ob.syRejestru = dr.IsNull("SyRejestru") ? null : dr["SyRejestru"].ToString();
                }
                catch {}
                
                try
                {
                    ob.dataWystawienia = dr.IsNull("DataWystawienia") ? null : (DateTime?)DateTime.Parse(dr["DataWystawienia"].ToString());
                }
                catch {}
                
                try
                {
                    ob.terminZap = dr.IsNull("TerminZap") ? null : (DateTime?)DateTime.Parse(dr["TerminZap"].ToString());
                }
                catch {}
                
                try
                {
                    ob.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString();
                }
                catch {}
                
                try
                {
                    // dataCzas holds the server's GetDate() stamp that Dopisz or Modyfikuj wrote.
                    ob.dataCzas = dr.IsNull("DataCzas") ? null : (DateTime?)DateTime.Parse(dr["DataCzas"].ToString());
                }
                catch {}
                
            }
            catch
            {
                // Reached only if something outside the per-column blocks throws, in practice the
                // constructor; the caller then receives null.
                ob = null;
            }
            return ob;
        }


        /// <summary>
        /// Metoda szuka pozycji w podanym DataTable spoœród kolumn, w których zamieszczono
        /// obiekty. Zwraca indeks szukanej pozycji.
        /// </summary>
        public static int SzukajPozWDT(CZNaliczeniaMc x, DataTable dt)
        {
            // Linear search over dt that returns the index of the row whose ten key columns match
            // x, or -1 when x is null or no row matches.
            if(x != null)
            {
                int i = 0;
                // Values are compared as strings. A DBNull cell and a null int? both give "", so
                // they count as equal. Example: a row with Rok 2024 matches x.rok 2024 because
                // both sides give "2024"; a row with Rok DBNull matches x.rok null. The loop stops
                // at the first row where all ten comparisons agree.
                while(i < dt.Rows.Count && 
                      ( dt.Rows[i]["Rok"].ToString() != x.rok.ToString() || dt.Rows[i]["Mc"].ToString() != x.mc.ToString() || dt.Rows[i]["KodBudynku"].ToString() != x.kodBudynku.ToString() 
                        || dt.Rows[i]["NrDomu"].ToString() != x.nrDomu.ToString() || dt.Rows[i]["NrLokalu"].ToString() != x.nrLokalu.ToString() || dt.Rows[i]["LpLokatora"].ToString() != x.lpLokatora.ToString() 
                        || dt.Rows[i]["NrDowodu"].ToString() != x.nrDowodu.ToString() || dt.Rows[i]["KodSkladnika"].ToString() != x.kodSkladnika.ToString() || dt.Rows[i]["RokKorygowany"].ToString() != x.rokKorygowany.ToString() 
                        || dt.Rows[i]["McKorygowany"].ToString() != x.mcKorygowany.ToString())) i++;
                // When i has run past the last row, no row matched.
                if (i == dt.Rows.Count) return -1;
                else return i;
            }
            return -1;
        }

        /// <summary>
        /// Metoda szuka pozycji w podanym DataTable spoœród kolumn, w których zamieszczono
        /// obiekty, gdy znany jest atrybut wyró¿niaj¹cy. Zwraca szukan¹ pozycjê.
        /// </summary>
        public static CZNaliczeniaMc SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            // Returns the first row, converted to an object, whose named column's text equals
            // wartKolumny exactly (case-sensitive), or null when none does.
            try
            {
                int i = 0;
                // Each cell is compared through ToString, so DBNull matches an empty wartKolumny.
                // A wartKolumny of null never equals a cell's text, so the scan then runs to the
                // end.
                while(i < dt.Rows.Count &&
                    dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) i++;
                if (i == dt.Rows.Count) return null;
                else return DataRow2CZNaliczeniaMc(dt.Rows[i]);
            }
            catch
            {
                // Any error, such as a column name missing from dt, is turned into a null result
                // just like a failed search.
                return null;
            }
        }
        #endregion

        #region Metody IKlasaDziedzinowa
        /// <summary>
        /// Pobiera z bazy wybrany obiekt dziedzinowy do klasy.
        /// Metoda u¿ywana przy konstrukcji I_KlasaLookUp.
        /// </summary>
        /// <seealso cref="IKlasaDziedzinowa"/>
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            return null;
        }
        
        /// <summary>
        /// Sprawdza, czy dany rejestr ju¿ jest w bazie danych.
        /// Metoda u¿ywana przy konstrukcji I_KlasaLookUp.
        /// </summary>
        /// <seealso cref="IKlasaDziedzinowa"/>
        public bool I_SprawdzPoprawnosc(string klucz)
        {
            return false;
        }

        /// <summary>
        /// Pobiera z bazy zawartoœæ opisu dla podanego w postaci parametru klucza.
        /// Metoda u¿ywana przy konstrukcji I_KlasaLookUp.
        /// </summary>
        /// <seealso cref="IKlasaDziedzinowa"/>
        public string I_PobierzOpis(string klucz)
        {
            return "";
        }

        /// <summary>
        /// Pobiera z bazy zawartoœæ klucza.
        /// Metoda u¿ywana przy konstrukcji I_KlasaLookUp.
        /// </summary>
        /// <seealso cref="IKlasaDziedzinowa"/>
        public string I_DajKlucz()
        {
            return "";
        }


        #endregion

    /// <summary>
    /// Deletes every charge of one tenant for one month, whatever its component, document or
    /// corrected period. No transaction or Oper stamp is applied here, unlike Usun.
    /// </summary>
    public static void UsunNaliczeniaLokatoraZaMies(int rok, int mc, string kodBudynku, string nrDomu, 
        string nrLokalu, short lpLokatora)
    {
        // Here the size for Int16 values is 16, not the 2 used by the instance methods; the values
        // and types are the same.
        baza.PolBezW(
            "delete from CZNaliczeniaMc where Rok=@0 and Mc=@1 and KodBudynku=@2 and NrDomu=@3 and NrLokalu=@4 and LpLokatora=@5 ",
            rok, DbType.Int16, 16, 
            mc, DbType.Int16, 16, 
            kodBudynku, DbType.String, kodBudynku.Length,
            nrDomu, DbType.String, nrDomu.Length,
            nrLokalu, DbType.String, nrLokalu.Length,
            lpLokatora, DbType.Int16, 16);

    }

    /// <summary>
    /// Removes the tenant's charges for the month that are not tied to an invoice with
    /// PrzetranDoFK=1, together with the invoice of each removed charge when one can be read.
    /// Returns the number of the last invoice deleted, or 0 when no invoice was deleted.
    /// </summary>
    public static int UsunNaliczeniaLokatoraZaMiesBezFakturyLubNiezaksiegowane(
        int pRok, int pMc, string pKodBudynku, string pNrDomu, 
        string pNrLokalu, short pLpLokatora)
    {
        DataTable ds = new DataTable();

        // The not exists keeps charges with no matching FAFaktNag row and also charges whose
        // invoice has any PrzetranDoFK value other than 1. The match uses register, invoice
        // number, sale year and sale month. CzySaZaksiegowaneNaliczenia uses the same subquery
        // with exists, so between them the two queries cover all the tenant's charges for the
        // month.
        string sql =
            @"select * from CzNaliczeniaMc n
                            where rok=@0 and Mc=@1 and KodBudynku=@2 and NrDomu=@3 and NrLokalu=@4 and LpLokatora=@5 
                                         and not exists (select * from FAFaktNag f where f.RejestrFaktur=n.SyRejestru and 
                                                                            f.NrFaktury=convert(int, n.NrDowodu) and f.RokSprzedazy=n.Rok and 
                                                                            f.MiesiacSprzedazy=n.Mc and f.PrzetranDoFK=1)                            
            ";
        // The six parameters are the tenant and month passed in, in the same @0 to @5 order as the
        // where clause.
        DataTable dt = baza.PolDajDT_DA(
            sql,
            pRok, DbType.Int16, 16,
            pMc, DbType.Int16, 16,
            pKodBudynku, DbType.String, pKodBudynku.Length,
            pNrDomu, DbType.String, pNrDomu.Length,
            pNrLokalu, DbType.String, pNrLokalu.Length,
            pLpLokatora, DbType.Int16, 16);

        // Stays 0 if no selected charge had a readable invoice. Only the most recent invoice
        // number survives the loop.
        int nrFaktury = 0;
        foreach (DataRow rr in dt.Rows)
        {
            // The row comes from select *, so all table columns are present for the conversion.
            CZNaliczeniaMc n = DataRow2CZNaliczeniaMc(rr);
            
            // A failed lookup (int.Parse of NrDowodu, or no such invoice) leaves the charge to be
            // deleted alone. An error of deleting a found invoice goes to the caller, so the charge
            // is not deleted without its invoice.
            global::Faktura.FAFaktNag fak = null;
            try
            {
                // Usuñ fakturê
                fak = global::Faktura.FAFaktNag.DajObiekt(n.syRejestru, int.Parse(n.nrDowodu), n.rok, n.mc);
            }
            catch {}
            // Only a found invoice is deleted before its charge. The charge itself is deleted in
            // every case through Usun, which stamps and deletes it by its full key.
            if (fak != null)
            {
                // This is read after fak.Usun succeeds, so the returned number is that of an invoice
                // that was actually removed. With several charges it holds the last one reached.
                fak.Usun();
                nrFaktury = fak.nrFaktury.Value;
            }
            // Usuñ naliczenie
            n.Usun();
        }

        // With several charges deleted, earlier invoice numbers are not returned.
        return nrFaktury;
    }

    /// <summary>
    /// Deletes, for one month and component, the charges that have an empty document number and
    /// KodObliczen 'S', across all buildings and tenants.
    /// </summary>
    public static void UsunNaliczeniaSkladnikZaMiesBezNrDowodu(
        int pRok, int pMc, string pKodSkladnika)
    {
        // NrDowodu='' matches only an empty string, not NULL, so rows with a null document number
        // are kept.
        string sql = 
            @"delete from CzNaliczeniaMc
                            where Rok=@0 and Mc=@1 and KodSkladnika=@2 and NrDowodu='' and KodObliczen='S'
            ";
        baza.PolBezW(
            sql,
            pRok, DbType.Int16, 16, 
            pMc, DbType.Int16, 16,
            pKodSkladnika, DbType.AnsiString, pKodSkladnika.Length);
    }

    /// <summary>
    /// True when at least one of the tenant's charges for the month matches an invoice with
    /// PrzetranDoFK=1, by register, number, sale year and sale month.
    /// </summary>
    public static bool CzySaZaksiegowaneNaliczenia(
        int pRok, int pMies, string pKodBudynku, string pNrDomu, 
        string pNrLokalu, int pLpLokatora)
    {
        DataTable ds = new DataTable();

        // Whole rows are read only to be counted, so the result depends on the row count alone.
        string sql =
            @"
                            select * from CzNaliczeniaMc n
                            where rok=@0 and Mc=@1 and KodBudynku=@2 and NrDomu=@3 and NrLokalu=@4 and LpLokatora=@5 
                                         and exists (select * from FAFaktNag f where f.RejestrFaktur=n.SyRejestru and 
                                                                            f.NrFaktury=convert(int, n.NrDowodu) and f.RokSprzedazy=n.Rok and 
                                                                            f.MiesiacSprzedazy=n.Mc and f.PrzetranDoFK=1)                            
            ";
        DataTable dt = baza.PolDajDT_DA(
            sql,
            pRok, DbType.Int16, 16,
            pMies, DbType.Int16, 16,
            pKodBudynku, DbType.String, pKodBudynku.Length,
            pNrDomu, DbType.String, pNrDomu.Length,
            pNrLokalu, DbType.String, pNrLokalu.Length,
            pLpLokatora, DbType.Int16, 16);

        // Zero rows means none of the tenant's charges for that month matches such an invoice.
        return dt.Rows.Count > 0;
    }

    /// <summary>
    /// Counts rows that match nine key columns, leaving out NrDowodu. This lets a caller detect a
    /// charge for the same tenant, component and period before its document number is known.
    /// </summary>
    public static bool CzyIstniejeNiezaleznieOdNrDowodu(
        int pRok, int pMc, string pKodBudynku, string pNrDomu, 
        string pNrLokalu, int pLpLokatora, string pKodSkladnika, int pRokKorygowany, int pMcKorygowany)
    {
        return baza.PolDajInt(
            "select count(*) from CZNaliczeniaMc where Rok=@0 AND Mc=@1 AND KodBudynku=@2 AND NrDomu=@3 AND NrLokalu=@4 AND LpLokatora=@5 AND KodSkladnika=@6 AND RokKorygowany=@7 AND McKorygowany=@8",
            pRok, DbType.Int16, 16, 
            pMc, DbType.Int16, 16, 
            pKodBudynku, DbType.AnsiString, pKodBudynku.Length, 
            pNrDomu, DbType.AnsiString, pNrDomu.Length, 
            pNrLokalu, DbType.AnsiString, pNrLokalu.Length, 
            pLpLokatora, DbType.Int16, 16, 
            pKodSkladnika, DbType.AnsiString, pKodSkladnika.Length, 
            pRokKorygowany, DbType.Int16, 16, 
            pMcKorygowany, DbType.Int16, 16) > 0;
    }

    /// <summary>
    /// True when the tenant has any charge in any month; the four columns identify the tenant
    /// without a period.
    /// </summary>
    public static bool CzyIstniejeDlaLokatora(
        string pKodBudynku, string pNrDomu, 
        string pNrLokalu, int pLpLokatora)
    {
        return baza.PolDajInt(
            "select count(*) from CZNaliczeniaMc where KodBudynku=@0 AND NrDomu=@1 AND NrLokalu=@2 AND LpLokatora=@3",
            pKodBudynku, DbType.AnsiString, pKodBudynku.Length, 
            pNrDomu, DbType.AnsiString, pNrDomu.Length, 
            pNrLokalu, DbType.AnsiString, pNrLokalu.Length, 
            pLpLokatora, DbType.Int16, 16) > 0;
    }

    /// <summary>
    /// Deletes the tenant's charges for every month in one statement, with no transaction and no
    /// Oper stamp.
    /// </summary>
    public static void UsunDlaLokatora(
        string pKodBudynku, string pNrDomu, 
        string pNrLokalu, int pLpLokatora)
    {
        baza.PolBezW(
            "delete from CZNaliczeniaMc where KodBudynku=@0 AND NrDomu=@1 AND NrLokalu=@2 AND LpLokatora=@3",
            pKodBudynku, DbType.AnsiString, pKodBudynku.Length, 
            pNrDomu, DbType.AnsiString, pNrDomu.Length, 
            pNrLokalu, DbType.AnsiString, pNrLokalu.Length, 
            pLpLokatora, DbType.Int16, 16);
    }

    /// <summary>
    /// Copies every row of building oldKod to newKod; all other columns are copied unchanged, Oper
    /// and DataCzas included. The source rows are not removed here. UsunKodBudynku with the old
    /// code deletes them, so when both are used the copy must run first, or nothing is left to
    /// copy.
    /// </summary>
    public static void ZmienKodBudynku(string oldKod, string newKod)
    {
        baza.PolBezW(
            "insert into CZNaliczeniaMc " +
            "(rok, mc, kodBudynku, nrDomu, nrLokalu, lpLokatora, nrDowodu, " + 
            "kodSkladnika, rokKorygowany, mcKorygowany, sySlowPlatnika, syKthPlatnika, rodzajNaleznosci, " + 
            "rodzajPoboru, ilosc, cenaNetto, cenaBrutto, pozVat, procVat, wartoscNetto, wartoscBrutto, " + 
            "wartoscVat, czyDokumentKorekty, rodzajDokumentu, kodObliczen, czyPozKorygowana, nrDowKoryg, " + 
            "odDnia, doDnia, syRejestru, dataWystawienia, terminZap, oper, dataCzas)" + 
            " select rok, mc, @1, nrDomu, nrLokalu, lpLokatora, nrDowodu, kodSkladnika, rokKorygowany, mcKorygowany, " +
            "sySlowPlatnika, syKthPlatnika, rodzajNaleznosci, rodzajPoboru, ilosc, cenaNetto, cenaBrutto, " + 
            "pozVat, procVat, wartoscNetto, wartoscBrutto, wartoscVat, czyDokumentKorekty, rodzajDokumentu, " +
            "kodObliczen, czyPozKorygowana, nrDowKoryg, odDnia, doDnia, syRejestru, dataWystawienia, terminZap, oper, dataCzas " + 
            "from CZNaliczeniaMc where KodBudynku=@0", 
            oldKod, DbType.String, oldKod.Length, newKod, DbType.String, newKod.Length);
    }

    /// <summary>
    /// Deletes every charge of building pKod across all houses, flats, tenants and months.
    /// </summary>
    public static void UsunKodBudynku(string pKod)
    {
        baza.PolBezW(
            "delete from CZNaliczeniaMc  where KodBudynku=@0", 
            pKod, DbType.String, pKod.Length);
    }

    public static void ZmienNrLokalu(
        string oldKodBudynku,string oldNrDomu, string oldNrLokalu, string newNrLokalu)
    {
        baza.PolBezW("insert into CZNaliczeniaMc " + 
                    "(rok, mc, kodBudynku, nrDomu, nrLokalu, lpLokatora, nrDowodu, " + 
                    "kodSkladnika, rokKorygowany, mcKorygowany, sySlowPlatnika, syKthPlatnika, rodzajNaleznosci, " + 
                    "rodzajPoboru, ilosc, cenaNetto, cenaBrutto, pozVat, procVat, wartoscNetto, wartoscBrutto, " + 
                    "wartoscVat, czyDokumentKorekty, rodzajDokumentu, kodObliczen, czyPozKorygowana, nrDowKoryg, " + 
                    "odDnia, doDnia, syRejestru, dataWystawienia, terminZap, oper, dataCzas) " + 
                    "select rok, mc, kodBudynku, nrDomu, @3, lpLokatora, nrDowodu, kodSkladnika, rokKorygowany, mcKorygowany, " + 
                    "sySlowPlatnika, syKthPlatnika, rodzajNaleznosci, rodzajPoboru, ilosc, cenaNetto, cenaBrutto, " + 
                    "pozVat, procVat, wartoscNetto, wartoscBrutto, wartoscVat, czyDokumentKorekty, rodzajDokumentu, " + 
                    "kodObliczen, czyPozKorygowana, nrDowKoryg, odDnia, doDnia, syRejestru, dataWystawienia, terminZap, oper, dataCzas " + 
                    "from CZNaliczeniaMc where KodBudynku=@0 and NrDomu=@1 and NrLokalu=@2"
                      ,oldKodBudynku, DbType.String, oldKodBudynku.Length, oldNrDomu, DbType.String, oldNrDomu.Length, 
                       oldNrLokalu, DbType.String, oldNrLokalu.Length, newNrLokalu, DbType.String, newNrLokalu.Length);
    }

    /// <summary>
    /// Deletes every charge of the flat identified by building, house and flat, for all tenants and
    /// months.
    /// </summary>
    public static void UsunNrLokalu(string oldKodBudynku,
        string oldNrDomu, string oldNrLokalu)
    {
        baza.PolBezW(
            "delete from CZNaliczeniaMc  where KodBudynku=@0 and NrDomu=@1 and NrLokalu=@2",
            oldKodBudynku, DbType.String, oldKodBudynku.Length, oldNrDomu, DbType.String, oldNrDomu.Length, 
            oldNrLokalu, DbType.String, oldNrLokalu.Length);
    }

    /// <summary>
    /// Seven conditions cover part of the key, so several rows, for example one per component, can
    /// match. Without an order by, which one comes back first is up to the database.
    /// </summary>
    public static CZNaliczeniaMc DajObiektDlaDowodu(
        int pRok, int pMc, string pKodBudynku, string pNrDomu, 
        string pNrLokalu, int pLpLokatora, string pNrDowodu)
    {
        DataTable dt = new DataTable();

        // NrDowodu is sent as DbType.String while the other text columns use AnsiString. pNrDowodu
        // must not be null, since its Length is read.
        dt = baza.PolDajDT_DA("select * from CZNaliczeniaMc" +
                              " where rok=@0 and Mc=@1 and KodBudynku=@2 AND NrDomu=@3 AND NrLokalu=@4 AND LpLokatora=@5" +
                              " and NrDowodu=@6",
                              pRok, DbType.Int16, 16, pMc, DbType.Int16, 16, pKodBudynku,
                DbType.AnsiString, pKodBudynku.Length, pNrDomu, DbType.AnsiString, pNrDomu.Length,
                pNrLokalu, DbType.AnsiString, pNrLokalu.Length, pLpLokatora, DbType.Int16, 16, 
                pNrDowodu, DbType.String, pNrDowodu.Length);

        // No matching row gives null rather than an empty object.
        if (dt.Rows.Count <= 0)
            return null;

        return DataRow2CZNaliczeniaMc(dt.Rows[0]);
    }

    /// <summary>
    /// Replaces the document number on every charge of the tenant for the month that carries
    /// pNrDowoduOld. This can change the key of several rows in one statement.
    /// </summary>
    public static void ZmienNrDowodu(int pRok, int pMc, string pKodBudynku, string pNrDomu,
    string pNrLokalu, int pLpLokatora, string pNrDowoduOld, string pNrDowoduNew)
    {
        DataTable dt = new DataTable();

        // The update runs through PolDajDT_DA and its returned table is discarded. The new number
        // is bound as @7, the eighth triple, after the seven where values.
        baza.PolDajDT_DA("update CZNaliczeniaMc set NrDowodu=@7" +
                          " where rok=@0 and Mc=@1 and KodBudynku=@2 AND NrDomu=@3 AND NrLokalu=@4 AND LpLokatora=@5" +
                          " and NrDowodu=@6",
                          pRok, DbType.Int16, 16, pMc, DbType.Int16, 16, pKodBudynku,
        DbType.AnsiString, pKodBudynku.Length, pNrDomu, DbType.AnsiString, pNrDomu.Length,
        pNrLokalu, DbType.AnsiString, pNrLokalu.Length, pLpLokatora, DbType.Int16, 16,
        pNrDowoduOld, DbType.String, pNrDowoduOld.Length,
        pNrDowoduNew, DbType.String, pNrDowoduNew.Length);
    }

    /// <summary>
    /// Loads the DOT component charges that have no document number yet, for the months from
    /// pMiesOd/pRokOd to pMiesDo/pRokDo inclusive, together with an address, the payer's short name
    /// and a Wybor column set to 0.
    /// </summary>
    public static DataSet DajDotacjeZaOkres(int pMiesOd, int pRokOd,
        int pMiesDo, int pRokDo, DataSet ds)
    {
        // A period is compared as Rok*100+Mc. Month 11 of year R gives R*100+11, and month 2 of
        // year R+1 gives (R+1)*100+2, which is larger, so ranges that cross a year end still work.
        // Every join is a left outer join, so charges without a tenant, building, street, town or
        // payer still appear. A missing town or street becomes a space in Adres, and '/'+NrLokalu
        // is added only for a non-empty flat number.
        string sql =
            @"select CZNalicz.*, 
                                coalesce(XSlMiast.NMiasta, ' ') + ', ' + coalesce(CZSlUlic.Ulica, ' ') + ' ' + CZNalicz.NrDomu +
                                case when len(CZNalicz.NrLokalu)> 0 then '/' + CZNalicz.NrLokalu else '' end Adres,
                                XSlKth.NaSkrKth as Lokator, 0 as Wybor
                            from CZNaliczeniaMc CZNalicz
                                left outer join CZLokatorzy on CZLokatorzy.KodBudynku = CZNalicz.KodBudynku and CZLokatorzy.NrDomu = CZNalicz.NrDomu and CZLokatorzy.NrLokalu = CZNalicz.NrLokalu and CZLokatorzy.LpLokatora=CZNalicz.LpLokatora
                                left outer join CZBudynki on CZBudynki.KodBudynku = CZNalicz.KodBudynku
                                left outer join CZSlUlic on CZSlUlic.KodMiasta = CZBudynki.KodMiasta and CZSlUlic.KodUlicy = CZBudynki.KodUlicy
                                left outer join XSlMiast on XSlMiast.NrMiasta = CZBudynki.KodMiasta
                                left outer join XSlKth on XSlKth.SySlow = CZNalicz.SySlowPlatnika and XSlKth.SyKth = CZNalicz.SyKthPlatnika
                            where CZNalicz.Rok*100+CZNalicz.Mc>=@0 and CZNalicz.Rok*100+CZNalicz.Mc<=@1 and CZNalicz.KodSkladnika='DOT'
                                  and CZNalicz.NrDowodu=''
                            order by CZNalicz.Rok desc, CZNalicz.Mc desc, CZNalicz.SySlowPlatnika, CZNalicz.SyKthPlatnika, CZNalicz.NrDomu, CZnalicz.NrLokalu ";

        // The result fills the table CZNaliczeniaMc of the given DataSet. Both bounds are computed
        // here with the same Rok*100+Mc formula as the SQL.
        ds = baza.PolDajDS_DA(sql, "CZNaliczeniaMc", ds, 
            pRokOd*100+pMiesOd,DbType.Int32, 32,
            pRokDo*100+pMiesDo,DbType.Int32, 32);

        return ds;
    }
    
    /// <summary>
    /// Loads all charges of one tenant from pRokOd/pMcOd to pRokDo/pMcDo inclusive, each with the
    /// component's NazwaSkladnika, ordered by period and then by component.
    /// </summary>
    public static DataSet DajNaliczeniaLokatorOkres(int pRokOd, int pMcOd, int pRokDo, int pMcDo,
    string pKodBudynku, string pNrDomu, string pNrLokalu, int pLpLokatora, DataSet ds)
    {
        // The left outer join keeps charges whose component code has no CZSkladniki row;
        // NazwaSkladnika is then null. The period test uses the same Rok*100+Mc encoding as
        // DajDotacjeZaOkres.
        string sql =
                @"
select CZNaliczeniaMc.*, CZSkladniki.NazwaSkladnika 
   from CZNaliczeniaMc 
      left outer join CZSkladniki on CZSkladniki.kodSkladnika = CZNaliczeniaMC.KodSkladnika
   where Rok*100+Mc>=@0 and Rok*100+Mc<=@1 and KodBudynku =@2 AND NrDomu =@3 AND NrLokalu =@4 AND LpLokatora =@5
   order by Rok, Mc, KodSkladnika
                ";

        // The table name passed here ends in "MC"; DataSet table lookups ignore case when only one
        // name matches, so it can share a table with the other methods.
        ds = baza.PolDajDS_DA(sql, "CZNaliczeniaMC", ds, 
            pRokOd*100+pMcOd,DbType.Int32, 32, pRokDo*100+pMcDo,DbType.Int32, 32, 
            pKodBudynku, DbType.AnsiString, pKodBudynku.Length, 
            pNrDomu, DbType.AnsiString, pNrDomu.Length,
            pNrLokalu, DbType.AnsiString, pNrLokalu.Length,
            pLpLokatora, DbType.Int16, 16);

        return ds;
    }

    /// <summary>
    /// Deletes every row of the tenant and month with document pNrDowodu, for all components and
    /// corrected periods, without Usun's Oper stamp or transaction.
    /// </summary>
    public static void UsunWszystkoDlaDowodu(int pRok, int pMc, string pKodBudynku, string pNrDomu,
    string pNrLokalu, int pLpLokatora, string pNrDowodu)
    {
        baza.PolBezW("delete from CZNaliczeniaMc" +
                          " where rok=@0 and Mc=@1 and KodBudynku=@2 AND NrDomu=@3 AND NrLokalu=@4 AND LpLokatora=@5" +
                          " and NrDowodu=@6",
                          pRok, DbType.Int16, 16, pMc, DbType.Int16, 16, pKodBudynku,
        DbType.AnsiString, pKodBudynku.Length, pNrDomu, DbType.AnsiString, pNrDomu.Length,
        pNrLokalu, DbType.AnsiString, pNrLokalu.Length, pLpLokatora, DbType.Int16, 16,
        pNrDowodu, DbType.String, pNrDowodu.Length);
    }

    /// <summary>
    /// Clears the caller's table and refills it with the monthly rent report for one month. The
    /// report holds a total row per flat and, when skladniki is true, a row per tenant and
    /// component. nrMiasta or kodUlicy below zero turns off that filter.
    /// </summary>
    public static DataSet DajDaneWydruk01(DataSet ds, string tabela, int nrMiasta, int kodUlicy, string kodTypu, bool skladniki, int rok, int mc, bool pSortNrUmowyKodSkladnika)
    {
        // Rows left from an earlier call are removed, because the fill below adds rows to the
        // existing table.
        ds.Tables[tabela].Clear();

        // ROLLUP over LpLokatora and KodSkladnika yields three row kinds per flat.
        // GROUPING(LpLokatora) is 1 only on the flat total, which gets TypZasobu, the street
        // address, the tenant (SyKth-name of tenant or owner by PlatnikWlascicielNajemca), 'Czynsz
        // ogółem' and SUM of WartoscBrutto. Detail rows get empty Adres, 'w tym', the component
        // name and MAX of WartoscBrutto.
        string sql = @"SELECT x.* FROM 
(SELECT 
m.NrMiasta,
m.NMiasta,
b.KodBudynku,
b.KodUlicy,
l.NrDomu, 
l.NrLokalu,
TypZasobu = CASE GROUPING(l.LpLokatora) WHEN 0 THEN '' ELSE lok.TypZasobu END,
Adres = CASE GROUPING(l.LpLokatora) WHEN 0 THEN '' ELSE u.Ulica+' '+l.NrDomu+(CASE(l.NrLokalu) WHEN '' THEN '' WHEN '-' THEN '' ELSE '/'+l.NrLokalu END) END,
kth.NaSkrKth,
l.LpLokatora,
w.KodSkladnika,
lokator = CASE GROUPING(l.LpLokatora) WHEN 0 THEN 'w tym' ELSE MIN(CONVERT(VARCHAR, CASE PlatnikWlascicielNajemca WHEN 'N' THEN kth.SyKth ELSE kthP.SyKth END))+'-'+MIN(CASE PlatnikWlascicielNajemca WHEN 'N' THEN kth.NaSkrKth ELSE kthP.NaSkrKth END) END,
NazwaSkladnika = CASE GROUPING(l.LpLokatora) WHEN 1 THEN 'Czynsz ogółem' ELSE MIN(s.NazwaSkladnika) END,
WartoscBrutto = CASE GROUPING(l.LpLokatora) WHEN 0 THEN MAX(w.WartoscBrutto) ELSE SUM(w.WartoscBrutto) END,";
        // When sorting by contract number, NrUmowy of up to seven characters is left-padded with
        // zeros to seven. Example: '123' becomes '00000000000123' with length 14, and substring
        // from position 8 for 7 characters gives '0000123'. Longer numbers are kept as they are.
        if (pSortNrUmowyKodSkladnika)
        {
            sql += @" case when len(NrUmowy) > 7 then NrUmowy else substring('00000000000' + NrUmowy,len('00000000000' + NrUmowy)-6,7) end NrUmowy ";
        }
        else
        {
            // Without contract sorting the column still exists, holding an empty string, so the
            // post-processing and the table schema see the same columns.
            sql += @" '' NrUmowy ";
        }

        // Occupancy is checked against the end of the month being printed, rok and mc (@5 is its
        // first day). TypZasobu is matched with LIKE, so kodTypu may carry wildcards.
        sql += @"
FROM
	CZLokatorzy l INNER JOIN
	CZBudynki b 
		ON l.KodBudynku=b.KodBudynku INNER JOIN
	XSlMiast m 
		ON b.KodMiasta=m.NrMiasta INNER JOIN
	CZSlUlic u 
		ON b.KodUlicy=u.KodUlicy AND b.KodMiasta=u.KodMiasta INNER JOIN
	CZLokale lok 
		ON lok.KodBudynku=l.KodBudynku AND lok.NrDomu=l.NrDomu AND lok.NrLokalu=l.NrLokalu LEFT OUTER JOIN
	XSlKth kth 
		ON kth.SySlow=l.NajemcaSySlow AND kth.SyKth=l.NajemcaSyKth LEFT OUTER JOIN
	XSlKth kthP 
		ON kthP.SySlow=l.WlascicielSySlow AND kthP.SyKth=l.WlascicielSyKth INNER JOIN
	CZNaliczeniaMc w 
		ON w.KodBudynku=l.KodBudynku AND w.NrDomu=l.NrDomu AND w.NrLokalu=l.NrLokalu AND w.LpLokatora=l.LpLokatora INNER JOIN
	CZSkladniki s ON w.KodSkladnika=s.KodSkladnika
WHERE
    w.Rok=@3
	AND w.Mc=@4
	AND s.TypSkladnika<>'B' AND 
	lok.TypZasobu like @0" + ((nrMiasta >= 0) ? " AND b.KodMiasta=@1" : "") + ((kodUlicy >= 0) ? " AND b.KodUlicy=@2" : "") + @" AND (l.DataZasiedlenia IS NULL OR
	l.DataZasiedlenia<=EOMONTH(@5)) AND
	(l.DataZwolnienia IS NULL OR l.DataZwolnienia>EOMONTH(@5))
GROUP BY m.NrMiasta, m.NMiasta, b.KodBudynku, b.KodUlicy, u.Ulica, l.NrDomu, l.NrLokalu, lok.TypZasobu, kth.NaSkrKth, ROLLUP(l.LpLokatora, w.KodSkladnika), NrUmowy) x" + ((skladniki) ? " WHERE (x.KodSkladnika IS NOT NULL AND LpLokatora IS NOT NULL) OR (LpLokatora IS NULL AND KodSkladnika IS NULL)" : " WHERE (LpLokatora IS NULL AND KodSkladnika IS NULL)");

        // Padding NrUmowy to a fixed width makes the text sort follow the numeric order of
        // contracts up to seven digits.
        if (pSortNrUmowyKodSkladnika)
        {
            sql += @" order by NrUmowy, NrMiasta, KodUlicy, KodBudynku, NrDomu, NrLokalu, NaSkrKth, LpLokatora, KodSkladnika";
        }
        else
        {
            sql += @" ORDER BY NrMiasta, KodUlicy, KodBudynku, NrDomu, NrLokalu, NaSkrKth, LpLokatora, KodSkladnika";
        }

        // All six parameters are always passed, even when the conditions on @1 or @2 were left
        // out of the SQL for a negative nrMiasta or kodUlicy. Parameter numbering is therefore
        // fixed: @0 type, @1 town, @2 street, @3 year, @4 month, @5 first day of the month.
        baza.PolDajDS_DA(sql, tabela, ds, kodTypu,
            DbType.String, kodTypu.Length, nrMiasta, DbType.Int32, 4, kodUlicy, DbType.Int32, 4, rok, DbType.Int32, 4, mc, DbType.Int32, 4,
            new DateTime(rok, mc, 1), DbType.DateTime, 10);

        // Runs only with contract sorting. It moves the contract number and town into the address
        // of each flat total row.
        if (pSortNrUmowyKodSkladnika)
        {
            foreach (DataRow dr in ds.Tables[tabela].Rows)
            {
                string adres = dr["Adres"].ToString();
                // Only total rows have a non-empty Adres, because detail rows get '' from the SQL,
                // so component rows are left unchanged.
                if (!string.IsNullOrWhiteSpace(adres))
                {
                    // The result reads NrUmowy - town, street house/flat. NMiasta is then blanked
                    // so the town is not printed twice.
                    adres = dr["NrUmowy"].ToString() + " - " + dr["NMiasta"].ToString() + ", " + adres;
                    dr["Adres"] = adres;
                    dr["NMiasta"] = "";
                }
            }
        }

        return ds;
    }
    }//CZNaliczeniaMc
}//namespace
