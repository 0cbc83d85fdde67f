/*
 * Reads and writes payroll transfer rows in the KPWyplatyPrzelewy table and maps each row to one
 * instance of this class. All database work goes through the static baza and upr fields, so
 * SetBaza and SetUprawnienia must be called before any query or write, or the first use throws
 * NullReferenceException. Every query passes its parameters as consecutive triples of value,
 * DbType and size, numbered @0, @1 and so on in the order the triples appear. Instance methods
 * insert, update or delete the row named by the object's own fields. Static methods read, count,
 * flag or delete the transfers of a whole payroll list or of one person on it.
 */
using System;
using System.Data;

using Infra.Typy;

using Infra.Bazy;
using Infra.Formy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;


namespace Infra.KP.Dziedzinowa
{
    [InitDb]
    [InitUpr]
    public class KPWyplatyPrzelewy : IKlasaDziedzinowa
    {
        /// <summary>
        /// The fields from okresO through rachunek form the seven-column key that DajWszystko sets
        /// on the loaded table and that SzukajPozWDT compares. The single-row lookup, update and
        /// delete also add nrUmowyWyplaty to their WHERE clause.
        /// </summary>
        public int? okresO;
        /// <summary>
        /// Sent as a one-character fixed-length parameter. When read back, only the first character
        /// of the stored string is kept.
        /// </summary>
        public char? rejestrLP;
        public int? rokObrach;
        public int? mcObrach;
        public int? nrListy;
        public int? nrEwid;
        public string rachunek;
        public string bank;
        public string syWaluty;
        /// <summary>
        /// Sent to the database wrapped in a Paczka built with the numbers 10 and 2, rather than as
        /// a bare value.
        /// </summary>
        public decimal? kwota;
        public string nazwaRachunku;
        public string tytulPrzelewu;
        public DateTime? dataPrzelewu;
        public string kodSkladnika;
        public string klasyfBudzet;
        public string nrUmowyWyplaty;
        public char? typUmowy;
        public string bankPlatnika;
        public string rachunekPlatnika;
        /// <summary>
        /// The count queries treat only the value 1 as set. The "not for HB" deletes match only 0,
        /// so rows where this column is NULL are neither counted nor deleted.
        /// </summary>
        public bool? dostepnyDlaHB;
        public bool? przekazanyDoHB;
        /// <summary>
        /// UstawDopuszczonyIPrzekazyDoHB selects rows by this number and then resets it to 0.
        /// </summary>
        public int? nrWysylki;
        /// <summary>
        /// Neither insert nor update writes this field. Both store upr.Login in the Oper column, so
        /// a value set here reaches the database only indirectly.
        /// </summary>
        public string oper;
        /// <summary>
        /// Insert and update let the database fill DataCzas with GetDate(), so this field is never
        /// sent and only reflects what was read.
        /// </summary>
        public DateTime? dataCzas;

        /// <summary>
        /// This field is static and shared by every instance and every static method. It stays null
        /// until SetBaza runs.
        /// </summary>
        private static DostepBd baza;
        /// <summary>
        /// Only its Login is used, as the operator stamped on inserted and updated rows. Login must
        /// be non-null, because its Length is read for the parameter size.
        /// </summary>
        private static Uprawnienia upr;

        public static void SetBaza(DostepBd baza1) { baza = baza1; }
        public static void SetUprawnienia(Uprawnienia upr1) { upr = upr1; }


        /// <summary>
        /// Copies every argument into the field of the same name. Nothing is validated, so key
        /// parts may be null.
        /// </summary>
        public KPWyplatyPrzelewy(int? okresO, char? rejestrLP, int? rokObrach, int? mcObrach, int? nrListy,
                                 int? nrEwid, string rachunek, string bank, string syWaluty, decimal? kwota,
                                 string nazwaRachunku, string tytulPrzelewu, DateTime? dataPrzelewu, string kodSkladnika,
                                 string klasyfBudzet, string nrUmowyWyplaty, char? typUmowy, string bankPlatnika,
                                 string rachunekPlatnika, bool? dostepnyDlaHB, bool? przekazanyDoHB, int? nrWysylki,
                                 string oper, DateTime? dataCzas)
        {
            this.okresO = okresO;
            this.rejestrLP = rejestrLP;
            this.rokObrach = rokObrach;
            this.mcObrach = mcObrach;
            this.nrListy = nrListy;
            this.nrEwid = nrEwid;
            this.rachunek = rachunek;
            this.bank = bank;
            this.syWaluty = syWaluty;
            this.kwota = kwota;
            this.nazwaRachunku = nazwaRachunku;
            this.tytulPrzelewu = tytulPrzelewu;
            this.dataPrzelewu = dataPrzelewu;
            this.kodSkladnika = kodSkladnika;
            this.klasyfBudzet = klasyfBudzet;
            this.nrUmowyWyplaty = nrUmowyWyplaty;
            this.typUmowy = typUmowy;
            this.bankPlatnika = bankPlatnika;
            this.rachunekPlatnika = rachunekPlatnika;
            this.dostepnyDlaHB = dostepnyDlaHB;
            this.przekazanyDoHB = przekazanyDoHB;
            this.nrWysylki = nrWysylki;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>
        /// Used by DataRow2KPWyplatyPrzelewy, which starts from an empty object and fills fields
        /// one by one.
        /// </summary>
        public KPWyplatyPrzelewy()
        {
        }


        /// <summary>
        /// Loads the whole table into the table named "KPWyplatyPrzelewy" inside ds, then makes the
        /// seven key columns its primary key, and returns the same ds it was given.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select okresO, rejestrLP, rokObrach, mcObrach, nrListy, nrEwid, rachunek, bank, syWaluty, kwota, " +
                             "nazwaRachunku, tytulPrzelewu, dataPrzelewu, kodSkladnika, klasyfBudzet, nrUmowyWyplaty, typUmowy, " +
                             "bankPlatnika, rachunekPlatnika, dostepnyDlaHB, przekazanyDoHB, nrWysylki, oper, dataCzas from KPWyplatyPrzelewy", "KPWyplatyPrzelewy", ds);
            // The key columns are named with different capitalisation from the select list. This
            // works because DataColumnCollection falls back to a case-insensitive match. Setting
            // PrimaryKey requires the seven values to be unique across the loaded rows.
            // nrUmowyWyplaty is not part of the key, so two rows differing only by it would make
            // DataTable raise an exception here.
            ds.Tables["KPWyplatyPrzelewy"].PrimaryKey =
                new DataColumn[]
                    {
                        ds.Tables["KPWyplatyPrzelewy"].Columns["OkresO"], ds.Tables["KPWyplatyPrzelewy"].Columns["RejestrLP"],
                        ds.Tables["KPWyplatyPrzelewy"].Columns["RokObrach"], ds.Tables["KPWyplatyPrzelewy"].Columns["McObrach"],
                        ds.Tables["KPWyplatyPrzelewy"].Columns["NrListy"], ds.Tables["KPWyplatyPrzelewy"].Columns["NrEwid"],
                        ds.Tables["KPWyplatyPrzelewy"].Columns["Rachunek"]
                    };

            return ds;
        }


        /// <summary>
        ///   Zwraca przelew o podanym kluczu
        /// </summary>
        public static KPWyplatyPrzelewy DajObiekt(int? okresO, char? rejestrLP, int? rokObrach, int? mcObrach,
                                                  int? nrListy, int? nrEwid, string rachunek, string nrUmowyWyplaty)
        {
            // Looks up one row by the seven key columns plus nrUmowyWyplaty. A null argument
            // becomes DBNull with size 1, and Int16 and Int32 values get sizes 2 and 4. Under
            // standard SQL comparison, "column = NULL" is never true, so any null key argument
            // finds no row.
            DostepBd e = baza;

            DataTable dt = e.PolDajDT_DA("select okresO, rejestrLP, rokObrach, mcObrach, nrListy, nrEwid, rachunek, bank, syWaluty, kwota, " +
                                      "nazwaRachunku, tytulPrzelewu, dataPrzelewu, kodSkladnika, klasyfBudzet, nrUmowyWyplaty, typUmowy, " +
                                      "bankPlatnika, rachunekPlatnika, dostepnyDlaHB, przekazanyDoHB, nrWysylki, oper, dataCzas from KPWyplatyPrzelewy where OkresO=@0 AND RejestrLP=@1 AND RokObrach=@2 AND McObrach=@3 AND NrListy=@4 AND NrEwid=@5 AND Rachunek=@6 AND nrUmowyWyplaty = @7", 
                                      okresO ?? (object)DBNull.Value, DbType.Int16, okresO.HasValue ? 2 : 1,
                                      rejestrLP ?? (object)DBNull.Value, DbType.StringFixedLength, 1,
                                      rokObrach ?? (object)DBNull.Value, DbType.Int16, rokObrach.HasValue ? 2 : 1,
                                      mcObrach ?? (object)DBNull.Value, DbType.Int16, mcObrach.HasValue ? 2 : 1,
                                      nrListy ?? (object)DBNull.Value, DbType.Int16, nrListy.HasValue ? 2 : 1,
                                      nrEwid ?? (object)DBNull.Value, DbType.Int32, nrEwid.HasValue ? 4 : 1,
                                      rachunek ?? (object)DBNull.Value, DbType.AnsiString, (rachunek == null) ? 1 : rachunek.Length,
                                      nrUmowyWyplaty ?? (object)DBNull.Value, DbType.AnsiString, (nrUmowyWyplaty == null) ? 1 : nrUmowyWyplaty.Length);
            // Returns null when no row matches. If several rows match, only the first is mapped.
            KPWyplatyPrzelewy r = null;
            if (dt.Rows.Count > 0)
            {
                r = DataRow2KPWyplatyPrzelewy(dt.Rows[0]);
            }

            return r;
        }
        /// <summary>
        /// Uses the same eight-part match as DajObiekt and returns true when the count is above
        /// zero. A null argument therefore yields false.
        /// </summary>
        public static bool CzyIstnieje(int? okresO, char? rejestrLP, int? rokObrach, int? mcObrach,
                                                  int? nrListy, int? nrEwid, string rachunek, string nrUmowyWyplaty)
        {
             DostepBd e = baza;
            
            return e.PolDajInt("select count(*) from KPWyplatyPrzelewy where OkresO=@0 AND RejestrLP=@1 AND RokObrach=@2 AND McObrach=@3 AND NrListy=@4 AND NrEwid=@5 AND Rachunek=@6 AND nrUmowyWyplaty = @7", 
                                okresO ?? (object)DBNull.Value, DbType.Int16, okresO.HasValue ? 2 : 1,
                                rejestrLP ?? (object)DBNull.Value, DbType.StringFixedLength, 1,
                                rokObrach ?? (object)DBNull.Value, DbType.Int16, rokObrach.HasValue ? 2 : 1,
                                mcObrach ?? (object)DBNull.Value, DbType.Int16, mcObrach.HasValue ? 2 : 1,
                                nrListy ?? (object)DBNull.Value, DbType.Int16, nrListy.HasValue ? 2 : 1,
                                nrEwid ?? (object)DBNull.Value, DbType.Int32, nrEwid.HasValue ? 4 : 1,
                                rachunek ?? (object)DBNull.Value, DbType.AnsiString, (rachunek == null) ? 1 : rachunek.Length,
                                nrUmowyWyplaty ?? (object)DBNull.Value, DbType.AnsiString, (nrUmowyWyplaty == null) ? 1 : nrUmowyWyplaty.Length) > 0;
        
        }



        public bool Dopisz()
        {
            DostepBd e = baza;

            e.PolBezW("insert into KPWyplatyPrzelewy(OkresO, RejestrLP, RokObrach, McObrach, NrListy, NrEwid, Rachunek, " +
                      "Bank, SyWaluty, Kwota, NazwaRachunku, TytulPrzelewu, DataPrzelewu, KodSkladnika, KlasyfBudzet, NrUmowyWyplaty, " +
                      "TypUmowy, BankPlatnika, RachunekPlatnika, DostepnyDlaHB, PrzekazanyDoHB, NrWysylki, Oper, DataCzas) " +
                      "values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22, GetDate())",
                      okresO ?? (object)DBNull.Value, DbType.Int16, okresO.HasValue ? 2 : 1,
                      rejestrLP ?? (object)DBNull.Value, DbType.StringFixedLength, 1,
                      rokObrach ?? (object)DBNull.Value, DbType.Int16, rokObrach.HasValue ? 2 : 1,
                      mcObrach ?? (object)DBNull.Value, DbType.Int16, mcObrach.HasValue ? 2 : 1,
                      nrListy ?? (object)DBNull.Value, DbType.Int16, nrListy.HasValue ? 2 : 1,
                      nrEwid ?? (object)DBNull.Value, DbType.Int32, nrEwid.HasValue ? 4 : 1,
                      rachunek ?? (object)DBNull.Value, DbType.AnsiString, (rachunek == null) ? 1 : rachunek.Length,
                      bank ?? (object)DBNull.Value, DbType.AnsiString, (bank == null) ? 1 : bank.Length,
                      syWaluty ?? (object)DBNull.Value, DbType.AnsiString, (syWaluty == null) ? 1 : syWaluty.Length,
                      new Paczka(kwota ?? (object)DBNull.Value, 10, 2), DbType.Decimal, 5,
                      nazwaRachunku ?? (object)DBNull.Value, DbType.AnsiString, (nazwaRachunku == null) ? 1 : nazwaRachunku.Length,
                      tytulPrzelewu ?? (object)DBNull.Value, DbType.AnsiString, (tytulPrzelewu == null) ? 1 : tytulPrzelewu.Length,
                      dataPrzelewu ?? (object)DBNull.Value, DbType.DateTime, dataPrzelewu.HasValue ? 4 : 1,
                      kodSkladnika ?? (object)DBNull.Value, DbType.AnsiString, (kodSkladnika == null) ? 1 : kodSkladnika.Length,
                      klasyfBudzet ?? (object)DBNull.Value, DbType.AnsiString, (klasyfBudzet == null) ? 1 : klasyfBudzet.Length,
                      nrUmowyWyplaty ?? (object)DBNull.Value, DbType.AnsiString, (nrUmowyWyplaty == null) ? 1 : nrUmowyWyplaty.Length,
                      typUmowy ?? (object)DBNull.Value, DbType.StringFixedLength, 1,
                      bankPlatnika ?? (object)DBNull.Value, DbType.AnsiString, (bankPlatnika == null) ? 1 : bankPlatnika.Length,
                      rachunekPlatnika ?? (object)DBNull.Value, DbType.AnsiString, (rachunekPlatnika == null) ? 1 : rachunekPlatnika.Length,
                      dostepnyDlaHB ?? (object)DBNull.Value, DbType.Boolean, 1,
                      przekazanyDoHB ?? (object)DBNull.Value, DbType.Boolean, 1,
                      nrWysylki ?? (object)DBNull.Value, DbType.Int32, nrWysylki.HasValue ? 4 : 1,
                      upr.Login, DbType.AnsiString, upr.Login.Length);


            // The method returns true unconditionally, so the result says nothing about whether a
            // row was written.
            return true;
        }

        public bool Modyfikuj()
        {
            DostepBd e = baza;
            e.PolBezW("update KPWyplatyPrzelewy set OkresO=@0, RejestrLP=@1, RokObrach=@2, McObrach=@3, NrListy=@4, NrEwid=@5, Rachunek=@6, " +
                      "Bank=@7, SyWaluty=@8, Kwota=@9, NazwaRachunku=@10, TytulPrzelewu=@11, DataPrzelewu=@12, KodSkladnika=@13, " +
                      "KlasyfBudzet=@14, NrUmowyWyplaty=@15, TypUmowy=@16, BankPlatnika=@17, RachunekPlatnika=@18, DostepnyDlaHB=@19, " +
                      "PrzekazanyDoHB=@20, NrWysylki=@21, Oper=@22, DataCzas=GetDate() " +
                      "where OkresO=@23 and RejestrLP=@24 and RokObrach=@25 and McObrach=@26 and NrListy=@27 and NrEwid=@28 and Rachunek=@29 and nrUmowyWyplaty = @30",
                      okresO ?? (object)DBNull.Value, DbType.Int16, okresO.HasValue ? 2 : 1,
                      rejestrLP ?? (object)DBNull.Value, DbType.StringFixedLength, 1,
                      rokObrach ?? (object)DBNull.Value, DbType.Int16, rokObrach.HasValue ? 2 : 1,
                      mcObrach ?? (object)DBNull.Value, DbType.Int16, mcObrach.HasValue ? 2 : 1,
                      nrListy ?? (object)DBNull.Value, DbType.Int16, nrListy.HasValue ? 2 : 1,
                      nrEwid ?? (object)DBNull.Value, DbType.Int32, nrEwid.HasValue ? 4 : 1,
                      rachunek ?? (object)DBNull.Value, DbType.AnsiString, (rachunek == null) ? 1 : rachunek.Length,
                      bank ?? (object)DBNull.Value, DbType.AnsiString, (bank == null) ? 1 : bank.Length,
                      syWaluty ?? (object)DBNull.Value, DbType.AnsiString, (syWaluty == null) ? 1 : syWaluty.Length,
                      new Paczka(kwota ?? (object)DBNull.Value, 10, 2), DbType.Decimal, 5,
                      nazwaRachunku ?? (object)DBNull.Value, DbType.AnsiString, (nazwaRachunku == null) ? 1 : nazwaRachunku.Length,
                      tytulPrzelewu ?? (object)DBNull.Value, DbType.AnsiString, (tytulPrzelewu == null) ? 1 : tytulPrzelewu.Length,
                      dataPrzelewu ?? (object)DBNull.Value, DbType.DateTime, dataPrzelewu.HasValue ? 4 : 1,
                      kodSkladnika ?? (object)DBNull.Value, DbType.AnsiString, (kodSkladnika == null) ? 1 : kodSkladnika.Length,
                      klasyfBudzet ?? (object)DBNull.Value, DbType.AnsiString, (klasyfBudzet == null) ? 1 : klasyfBudzet.Length,
                      nrUmowyWyplaty ?? (object)DBNull.Value, DbType.AnsiString, (nrUmowyWyplaty == null) ? 1 : nrUmowyWyplaty.Length,
                      typUmowy ?? (object)DBNull.Value, DbType.StringFixedLength, 1,
                      bankPlatnika ?? (object)DBNull.Value, DbType.AnsiString, (bankPlatnika == null) ? 1 : bankPlatnika.Length,
                      rachunekPlatnika ?? (object)DBNull.Value, DbType.AnsiString, (rachunekPlatnika == null) ? 1 : rachunekPlatnika.Length,
                      dostepnyDlaHB ?? (object)DBNull.Value, DbType.Boolean, 1,
                      przekazanyDoHB ?? (object)DBNull.Value, DbType.Boolean, 1,
                      nrWysylki ?? (object)DBNull.Value, DbType.Int32, nrWysylki.HasValue ? 4 : 1,
                      upr.Login, DbType.AnsiString, upr.Login.Length,
                      okresO ?? (object)DBNull.Value, DbType.Int16, okresO.HasValue ? 2 : 1,
                      rejestrLP ?? (object)DBNull.Value, DbType.StringFixedLength, 1,
                      rokObrach ?? (object)DBNull.Value, DbType.Int16, rokObrach.HasValue ? 2 : 1,
                      mcObrach ?? (object)DBNull.Value, DbType.Int16, mcObrach.HasValue ? 2 : 1,
                      nrListy ?? (object)DBNull.Value, DbType.Int16, nrListy.HasValue ? 2 : 1,
                      nrEwid ?? (object)DBNull.Value, DbType.Int32, nrEwid.HasValue ? 4 : 1,
                      rachunek ?? (object)DBNull.Value, DbType.AnsiString, (rachunek == null) ? 1 : rachunek.Length,
                      nrUmowyWyplaty ?? (object)DBNull.Value, DbType.AnsiString, (nrUmowyWyplaty == null) ? 1 : nrUmowyWyplaty.Length);

            return true;
        }

        /// <summary>
        /// Deletes the row named by the object's eight-part key inside a transaction, after first
        /// running Modyfikuj so that the row carries the current operator and time before it is
        /// removed.
        /// </summary>
        public bool Usun()
        {
            baza.OtworzPolaczenie();
            // The transaction is committed or rolled back, and the connection closed, only when t
            // is true. When t is false, both are left open.
            bool t = baza.OtworzTransakcje();

            // These assignments change only the object. Modyfikuj writes upr.Login and GetDate()
            // to the row regardless.
            oper = upr.Login;
            dataCzas = DateTime.Now;

            try
            {
                // Modyfikuj runs in the same transaction as the delete, so a failure in either
                // step rolls back both.
                Modyfikuj();
                DostepBd e = baza;

                e.PolBezW("delete from KPWyplatyPrzelewy where OkresO=@0 and RejestrLP=@1 and RokObrach=@2 and McObrach=@3 and NrListy=@4 and NrEwid=@5 and Rachunek=@6 " +
                          " and nrUmowyWyplaty = @7",
                          okresO ?? (object)DBNull.Value, DbType.Int16, okresO.HasValue ? 2 : 1,
                          rejestrLP ?? (object)DBNull.Value, DbType.StringFixedLength, 1,
                          rokObrach ?? (object)DBNull.Value, DbType.Int16, rokObrach.HasValue ? 2 : 1,
                          mcObrach ?? (object)DBNull.Value, DbType.Int16, mcObrach.HasValue ? 2 : 1,
                          nrListy ?? (object)DBNull.Value, DbType.Int16, nrListy.HasValue ? 2 : 1,
                          nrEwid ?? (object)DBNull.Value, DbType.Int32, nrEwid.HasValue ? 4 : 1,
                          rachunek ?? (object)DBNull.Value, DbType.AnsiString, (rachunek == null) ? 1 : rachunek.Length,
                          nrUmowyWyplaty ?? (object)DBNull.Value, DbType.AnsiString, (nrUmowyWyplaty == null) ? 1 : nrUmowyWyplaty.Length);
                // Commits and closes only after the delete has succeeded.
                if (t) {baza.ZamknijTransakcje(true); baza.ZamknijPolaczenie();}
            }
            catch(Exception err)
            {
            // Rolls back so the stamp written by Modyfikuj does not survive a failed delete, then
            // passes the exception on.
            if (t) { baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie(); }
                throw err;
            }
            return true;
        }



        /// <summary>
        ///   Tworzy obiekt na podstawie wiersza danych
        /// </summary>
        /// <param name="dr"> wiersz danych </param>
        /// <returns> KPWyplatyPrzelewy </returns>
        public static KPWyplatyPrzelewy DataRow2KPWyplatyPrzelewy(DataRow dr)
        {
            // Rebuilds an object from a DataRow by converting each column to its string form and
            // parsing it. Each field has its own try block, so a missing column or an unparsable
            // value leaves just that field null and the rest still load.
            try
            {
                KPWyplatyPrzelewy w = new KPWyplatyPrzelewy();
                try { w.okresO = ((dr.IsNull("OkresO")) ? (int?)null : int.Parse(dr["OkresO"].ToString())); }
                catch { }
                // An empty stored string makes the [0] index throw. That exception is swallowed,
                // so rejestrLP stays null rather than failing the whole row.
                try { w.rejestrLP = ((dr.IsNull("RejestrLP")) ? (char?)null : dr["RejestrLP"].ToString()[0]); }
                catch { }
                try { w.rokObrach = ((dr.IsNull("RokObrach")) ? (int?)null : int.Parse(dr["RokObrach"].ToString())); }
                catch { }
                try { w.mcObrach = ((dr.IsNull("McObrach")) ? (int?)null : int.Parse(dr["McObrach"].ToString())); }
                catch { }
                try { w.nrListy = ((dr.IsNull("NrListy")) ? (int?)null : int.Parse(dr["NrListy"].ToString())); }
                catch { }
                try { w.nrEwid = ((dr.IsNull("NrEwid")) ? (int?)null : int.Parse(dr["NrEwid"].ToString())); }
                catch { }
                try { w.rachunek = ((dr.IsNull("Rachunek")) ? (string)null : dr["Rachunek"].ToString()); }
                catch { }
                try { w.bank = ((dr.IsNull("Bank")) ? (string)null : dr["Bank"].ToString()); }
                catch { }
                try { w.syWaluty = ((dr.IsNull("SyWaluty")) ? (string)null : dr["SyWaluty"].ToString()); }
                catch { }
                // Both the ToString and the Parse use the current culture, so the decimal text
                // round-trips. For example, 1234.50 stays 1234.50.
                try { w.kwota = ((dr.IsNull("Kwota")) ? (decimal?)null : decimal.Parse(dr["Kwota"].ToString())); }
                catch { }
                try { w.nazwaRachunku = ((dr.IsNull("NazwaRachunku")) ? (string)null : dr["NazwaRachunku"].ToString()); }
                catch { }
                try { w.tytulPrzelewu = ((dr.IsNull("TytulPrzelewu")) ? (string)null : dr["TytulPrzelewu"].ToString()); }
                catch { }
                try { w.dataPrzelewu = ((dr.IsNull("DataPrzelewu")) ? (DateTime?)null : DateTime.Parse(dr["DataPrzelewu"].ToString())); }
                catch { }
                try { w.kodSkladnika = ((dr.IsNull("KodSkladnika")) ? (string)null : dr["KodSkladnika"].ToString()); }
                catch { }
                try { w.klasyfBudzet = ((dr.IsNull("KlasyfBudzet")) ? (string)null : dr["KlasyfBudzet"].ToString()); }
                catch { }
                try { w.nrUmowyWyplaty = ((dr.IsNull("NrUmowyWyplaty")) ? (string)null : dr["NrUmowyWyplaty"].ToString()); }
                catch { }
                try { w.typUmowy = ((dr.IsNull("TypUmowy")) ? (char?)null : dr["TypUmowy"].ToString()[0]); }
                catch { }
                try { w.bankPlatnika = ((dr.IsNull("BankPlatnika")) ? (string)null : dr["BankPlatnika"].ToString()); }
                catch { }
                try { w.rachunekPlatnika = ((dr.IsNull("RachunekPlatnika")) ? (string)null : dr["RachunekPlatnika"].ToString()); }
                catch { }
                // bool.Parse accepts only "True" or "False" (any case). A column delivered as a
                // number, such as 1, would fail to parse and leave the flag null.
                try { w.dostepnyDlaHB = ((dr.IsNull("DostepnyDlaHB")) ? (bool?)null : bool.Parse(dr["DostepnyDlaHB"].ToString())); }
                catch { }
                try { w.przekazanyDoHB = ((dr.IsNull("PrzekazanyDoHB")) ? (bool?)null : bool.Parse(dr["PrzekazanyDoHB"].ToString())); }
                catch { }
                try { w.nrWysylki = ((dr.IsNull("NrWysylki")) ? (int?)null : int.Parse(dr["NrWysylki"].ToString())); }
                catch { }
                try { w.oper = ((dr.IsNull("Oper")) ? (string)null : dr["Oper"].ToString()); }
                catch { }
                try
                {
                    w.dataCzas = ((dr.IsNull("DataCzas")) ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString()));
                }
                catch { }
                return w;
            }
            catch
            {
                // Reached only if creating the object itself fails, since every field error is
                // caught individually above.
                return null;
            }
        }

        /// <summary>
        /// Finds the index of the first row in dt whose seven key columns, compared as strings,
        /// equal those of x. nrUmowyWyplaty is not compared. Returns -1 when x is null or no row
        /// matches.
        /// </summary>
        public static int SzukajPozWDT(KPWyplatyPrzelewy x, DataTable dt)
        {
            // szuka w podanej kolekcji indeks obiektu o podanym id; zwraca -1 gdy nie znajdzie

            if (x != null)
            {
                int i = 0;
                // A null int? or char? turns into "", just as DBNull does, so null key parts match
                // NULL cells. rachunek is compared directly against the string, so a null
                // x.rachunek never equals a cell's "" and such an object is never found.
                for (; i < dt.Rows.Count && (dt.Rows[i]["OkresO"].ToString() != x.okresO.ToString() ||
                                             dt.Rows[i]["RejestrLP"].ToString() != x.rejestrLP.ToString() ||
                                             dt.Rows[i]["RokObrach"].ToString() != x.rokObrach.ToString() ||
                                             dt.Rows[i]["McObrach"].ToString() != x.mcObrach.ToString() ||
                                             dt.Rows[i]["NrListy"].ToString() != x.nrListy.ToString() ||
                                             dt.Rows[i]["NrEwid"].ToString() != x.nrEwid.ToString() ||
                                             dt.Rows[i]["Rachunek"].ToString() != x.rachunek); i++) ;

                // The loop stops early only on a match, so reaching Rows.Count means there was
                // none. For example, an empty table gives i = 0 = Count, so the method returns -1.
                if (i != dt.Rows.Count)
                    return i;
                else
                    return -1;
            }
            return -1;
        }

        /// <summary>
        /// Scans dt for the first row whose named column, as text, equals wartKolumny, and maps
        /// that row to an object. A DBNull cell reads as "". An unknown column name throws inside
        /// the loop, and that exception is turned into null.
        /// </summary>
        public static KPWyplatyPrzelewy SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            // szuka w podanej kolekcji obiekt z parametru klasy o podanym id; zwraca null gdy nie znajdzie
            try
            {
                int i = 0;
                for (; i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny; i++) ;

                if (i == dt.Rows.Count)
                    return null;
                else
                    return DataRow2KPWyplatyPrzelewy(dt.Rows[i]);
            }
            catch
            {
                return null;
            }
        }


        #region IKlasaDziedzinowa members
        /// <summary>
        /// This member returns null for every key.
        /// </summary>
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            return null;
        }

        /// <summary>
        /// This member returns false for every key.
        /// </summary>
        public bool I_SprawdzPoprawnosc(string klucz)
        {
            return false;
        }

        /// <summary>
        /// This member returns "" for every key.
        /// </summary>
        public string I_PobierzOpis(string klucz)
        {
            return "";
        }

        /// <summary>
        /// This member returns "" whatever the object's state.
        /// </summary>
        public string I_DajKlucz() { return ""; }
        #endregion

        /// <summary>
        /// Sprawdza czy istnieje podana lista wyplat polnetto
        /// </summary>
        /// <param name="okresO">Okres do którego nalezy lista</param>
        /// <param name="rejestrLP">Rejestr do którego należy lista</param>
        /// <param name="rokObrach">Rok KKP do którego należy lista</param>
        /// <param name="mcObrach">Miesiac KKP do którego należy lista</param>
        /// <param name="nrListy">Numer listy</param>
        /// <returns>Zwraca wartosc logiczna czy istnieje lista</returns>
        public static bool CzyIstnieje(int? okresO, char? rejestrLP, int? rokObrach, int? mcObrach, int? nrListy)
        {
            // Counts the rows on one payroll list, identified by the first five key parts, without
            // looking at person or contract. Null arguments are sent as DBNull, which under
            // standard SQL matches nothing, so the result is false.
            return baza.PolDajInt("select count(*) from KPWyplatyPrzelewy where OkresO=@0 AND RejestrLP=@1 AND RokObrach=@2 AND McObrach=@3 AND NrListy=@4",
                                  okresO ?? (object)DBNull.Value, DbType.Int16, okresO.HasValue ? 2 : 1,
                                  rejestrLP ?? (object)DBNull.Value, DbType.StringFixedLength, 1,
                                  rokObrach ?? (object)DBNull.Value, DbType.Int16, rokObrach.HasValue ? 2 : 1,
                                  mcObrach ?? (object)DBNull.Value, DbType.Int16, mcObrach.HasValue ? 2 : 1,
                                  nrListy ?? (object)DBNull.Value, DbType.Int16, nrListy.HasValue ? 2 : 1) > 0;
        }

        /// <summary>
        /// Pobiera informacje o przelewach dla podanej listy
        /// </summary>
        /// <param name="okresO">Okres, który maja przelewy</param>
        /// <param name="rejestr">Rejestr, do którego należa przelewy</param>
        /// <param name="rokMiesiac">Rok KKP i miesiac KKP dla którego zwracane są przelewy</param>
        /// <param name="nrListy">Numer listy</param>
        /// <param name="iloscWierszy">Ilosc przelewow dla danej listy płac</param>
        /// <param name="iloscDostepneDoHB">Iloscy przelewow dostepnych do HB</param>
        /// <param name="iloscPrzekazaneDoHB">Ilosc przelewów przekazanych do HB</param>
        public static void DajInformacjeOPrzelewachDlaListy(int okresO, char rejestr, RokMiesiac rokMiesiac, int nrListy,
            out int iloscWierszy, out int iloscDostepneDoHB, out int iloscPrzekazaneDoHB)
        {
            // COUNT without GROUP BY always returns exactly one row, even when nothing matches.
            // COALESCE turns the NULL sums of an empty match into 0. For example, three rows with
            // flag pairs (1,0), (1,1) and (NULL,NULL) give 3, 2 and 1.
            string cmd = @"SELECT	COUNT(*) IleLaczenie, COALESCE( SUM(CASE WHEN DostepnyDlaHB = 1 THEN 1 ELSE 0 END), 0) IleDostepneDlaHB, COALESCE( SUM(CASE WHEN PrzekazanyDoHB = 1 THEN 1 ELSE 0 END), 0) IlePrekazaneDoHB
FROM	KPWyplatyPrzelewy
WHERE	OkresO = @0
	AND	RejestrLP = @1
	AND	RokObrach = @2
	AND	McObrach = @3
	AND	NrListy = @4";

            using (IDataReader dataReader = baza.PolDajDataReader(cmd, okresO, DbType.Int16, 2,
                                                rejestr, DbType.AnsiStringFixedLength, 1,
                                                rokMiesiac.Rok, DbType.Int16, 2,
                                                rokMiesiac.Miesiac, DbType.Int16, 2,
                                                nrListy, DbType.Int16, 2)) 
            {
                // The single row above is always present, so the result of Read is not checked.
                dataReader.Read();

                iloscWierszy = dataReader.GetInt32(0);
                iloscDostepneDoHB = dataReader.GetInt32(1);
                iloscPrzekazaneDoHB = dataReader.GetInt32(2);
            }

        }

        /// <summary>
        /// Ustawia dostepność do HTu dla podanej osoby
        /// </summary>
        /// <param name="okresO">Okres, który maja przelewy</param>
        /// <param name="rejestr">Rejestr, do którego należa przelewy</param>
        /// <param name="rokMiesiac">Rok KKP i miesiac KKP dla którego zwracane są przelewy</param>
        /// <param name="nrListy">Numer listy</param>
        /// <param name="nrEwid">Numer ewidencyjny osoby dla której modyfikowane są przelewy</param>
        /// <param name="nrUmowy">Numer umowy osoby, dla której modyfikowane sa przelewy</param>
        /// <param name="czyDopuczoneDoHB">Czy pozycja może być odesłana do HB</param>
        public static void UstawDopuszonyDoHBDlaOsoby(int okresO, char rejestr, RokMiesiac rokMiesiac, int nrListy, int nrEwid, string nrUmowy, bool czyDopuczoneDoHB)
        {
            // Sets DostepnyDlaHB for one person on one list. When nrUmowy is null, the "@6 IS
            // NULL" branch makes every contract of that person match. Otherwise only rows with
            // that NrUmowyWyplaty match. @7 is the eighth triple, czyDopuczoneDoHB, even though it
            // appears first in the SQL text.
            string cmd = @"UPDATE KPWyplatyPrzelewy
SET		DostepnyDlaHB = @7
WHERE	OkresO = @0
	AND	RejestrLP = @1
	AND	RokObrach = @2
	AND	McObrach = @3
	AND NrListy = @4
	AND	NrEwid = @5
	AND ( (@6 IS NULL
		OR	NrUmowyWyplaty = @6) )";

            baza.PolBezW(cmd, okresO, DbType.Int16, 2,
                rejestr, DbType.AnsiStringFixedLength, 1,
                rokMiesiac.Rok, DbType.Int16, 2,
                rokMiesiac.Miesiac, DbType.Int16, 2,
                nrListy, DbType.Int16, 2,
                nrEwid, DbType.Int32, 4,
                nrUmowy ?? (object)DBNull.Value, DbType.AnsiString, (nrUmowy == null) ? 1 : nrUmowy.Length,
                czyDopuczoneDoHB, DbType.Boolean, 1);
        }

        /// <summary>
        /// Usuwa przelewy dla podanej osoby, które nie są dostepne do HB
        /// </summary>
        /// <param name="okresO">Okres, który maja przelewy</param>
        /// <param name="rejestr">Rejestr, do którego należa przelewy</param>
        /// <param name="rokMiesiac">Rok KKP i miesiac KKP dla którego zwracane są przelewy</param>
        /// <param name="nrListy">Numer listy</param>
        /// <param name="nrEwid">Numer ewidencyjny osoby dla której usuwane sa przelewy</param>
        /// <param name="nrUmowy">Numer umowy osoby, dla której modyfikowane sa przelewy</param>
        public static void UsunPrzelewyDlaListyOsobyINieHB(int okresO, char rejestr, RokMiesiac rokMiesiac, int nrListy, int nrEwid, string nrUmowy = null)
        {
            // Deletes a person's rows on the list that are marked as not available for HB. A null
            // nrUmowy covers all of the person's contracts. Rows whose DostepnyDlaHB is NULL do
            // not match "= 0" and are kept.
            string cmd = @"DELETE FROM	KPWyplatyPrzelewy
WHERE	OkresO = @0
	AND	RejestrLP = @1
	AND	RokObrach = @2
	AND	McObrach = @3
	AND NrListy = @4
	AND	NrEwid = @5
	AND ( (@6 IS NULL
		OR	NrUmowyWyplaty = @6) )
    AND DostepnyDlaHB = 0";

            baza.PolBezW(cmd, okresO, DbType.Int16, 2,
                rejestr, DbType.AnsiStringFixedLength, 1,
                rokMiesiac.Rok, DbType.Int16, 2,
                rokMiesiac.Miesiac, DbType.Int16, 2,
                nrListy, DbType.Int16, 2,
                nrEwid, DbType.Int32, 4,
                nrUmowy ?? (object)DBNull.Value, DbType.AnsiString, (nrUmowy == null) ? 1 : nrUmowy.Length);
        }

        /// <summary>
        /// Same as UsunPrzelewyDlaListyOsobyINieHB, but it also requires KodSkladnika to be the
        /// empty string. Rows whose KodSkladnika is NULL are not matched.
        /// </summary>
        public static void UsunPrzelewyDlaListyOsobyBezKoduSkladnikaINieHB(int okresO, char rejestr, RokMiesiac rokMiesiac, int nrListy, int nrEwid, string nrUmowy = null)
        {
            string cmd = @"DELETE FROM	KPWyplatyPrzelewy
WHERE	OkresO = @0
	AND	RejestrLP = @1
	AND	RokObrach = @2
	AND	McObrach = @3
	AND NrListy = @4
	AND	NrEwid = @5
	AND ( (@6 IS NULL
		OR	NrUmowyWyplaty = @6) )
    AND KodSkladnika = ''
    AND DostepnyDlaHB = 0";

            baza.PolBezW(cmd, okresO, DbType.Int16, 2,
                rejestr, DbType.AnsiStringFixedLength, 1,
                rokMiesiac.Rok, DbType.Int16, 2,
                rokMiesiac.Miesiac, DbType.Int16, 2,
                nrListy, DbType.Int16, 2,
                nrEwid, DbType.Int32, 4,
                nrUmowy ?? (object)DBNull.Value, DbType.AnsiString, (nrUmowy == null) ? 1 : nrUmowy.Length);
        }

        /// <summary>
        /// Pobiera kolekcje przelewow dla listy plac, osoby, jej umowy (skrot)
        /// </summary>
        /// <param name="okresO">Okres, który maja przelewy</param>
        /// <param name="rejestr">Rejestr, do którego należa przelewy</param>
        /// <param name="nrEwid">Numer ewidencyjny osoby dla której zwracane sa przelewy</param>
        /// <param name="rokMiesiac">Rok KKP i miesiac KKP dla którego zwracane są przelewy</param>
        /// <param name="nrListy">Numer listy</param>
        /// <param name="nrUmowy">Numer umowy osoby, dla której modyfikowane sa przelewy</param>
        /// <param name="typUmowy">Typy umowy</param>
        /// <param name="dt">Kolekcja przelewów</param>
        public static void DajPrzelewyDlaListyPlacOsobySkrot(int okresO, char rejestr, int nrEwid, RokMiesiac rokMiesiac, int nrListy,
            string nrUmowy, char typUmowy, DataTable dt)
        {
            // Selects a reduced column set for one person, contract and contract type on a list,
            // and fills the table named dt.TableName in dt.DataSet. Unlike the delete methods,
            // nrUmowy must be non-null, because its Length is read for the parameter size.
            // Contract number and type are required matches here.
            string cmd = @"SELECT	OkresO, RejestrLP, RokObrach, McObrach, NrListy, NrEwid, Rachunek, SyWaluty, Kwota, NazwaRachunku, TytulPrzelewu, DataPrzelewu, KodSkladnika
FROM	KPWyplatyPrzelewy
WHERE	OkresO = @0
	AND	RejestrLP = @1
	AND	RokObrach = @2
	AND	McObrach = @3
	AND	NrListy = @4
	AND	NrEwid = @5
	AND NrUmowyWyplaty = @6
	AND	TypUmowy = @7";

            baza.PolDajDS_DA(cmd, dt.TableName, dt.DataSet, okresO, DbType.Int16, 2,
                rejestr, DbType.AnsiStringFixedLength, 1,
                rokMiesiac.Rok, DbType.Int16, 2,
                rokMiesiac.Miesiac, DbType.Int16, 2,
                nrListy, DbType.Int16, 2,
                nrEwid, DbType.Int32, 4,
                nrUmowy, DbType.AnsiString, nrUmowy.Length,
                typUmowy, DbType.AnsiStringFixedLength, 1);
        }

        /// <summary>
        /// Pobiera kolekcje przelewow dla listy plac, osoby, jej umowy
        /// </summary>
        /// <param name="okresO">Okres, który maja przelewy</param>
        /// <param name="rejestr">Rejestr, do którego należa przelewy</param>
        /// <param name="nrEwid">Numer ewidencyjny osoby dla której zwracane sa przelewy</param>
        /// <param name="rokMiesiac">Rok KKP i miesiac KKP dla którego zwracane są przelewy</param>
        /// <param name="nrListy">Numer listy</param>
        /// <param name="nrUmowy">Numer umowy osoby, dla której modyfikowane sa przelewy</param>
        /// <param name="typUmowy">Typy umowy</param>
        /// <param name="ds">Kolekcja przelewów</param>
        public static void DajPrzelewyDlaListyPlacOsobyPelna(int okresO, char rejestr, int nrEwid, RokMiesiac rokMiesiac, int nrListy,
            string nrUmowy, char typUmowy, DataSet ds)
        {
            string cmd = @"SELECT        OkresO, RejestrLP, RokObrach, McObrach, NrListy, NrEwid, Rachunek, Bank, SyWaluty, Kwota, NazwaRachunku, TytulPrzelewu, DataPrzelewu, 
                         KodSkladnika, KlasyfBudzet, NrUmowyWyplaty, TypUmowy, BankPlatnika, RachunekPlatnika, DostepnyDlaHB, PrzekazanyDoHB, NrWysylki, Oper, 
                         DataCzas
FROM            KPWyplatyPrzelewy
WHERE	OkresO = @0
	AND	RejestrLP = @1
	AND	RokObrach = @2
	AND	McObrach = @3
	AND	NrListy = @4
	AND	NrEwid = @5
	AND NrUmowyWyplaty = @6
	AND	TypUmowy = @7";

            // Same filter as DajPrzelewyDlaListyPlacOsobySkrot, but loads every column into the
            // "KPWyplatyPrzelewy" table of ds. nrUmowy must be non-null.
            baza.PolDajDS_DA(cmd, "KPWyplatyPrzelewy", ds, okresO, DbType.Int16, 2,
                rejestr, DbType.AnsiStringFixedLength, 1,
                rokMiesiac.Rok, DbType.Int16, 2,
                rokMiesiac.Miesiac, DbType.Int16, 2,
                nrListy, DbType.Int16, 2,
                nrEwid, DbType.Int32, 4,
                nrUmowy, DbType.AnsiString, nrUmowy.Length,
                typUmowy, DbType.AnsiStringFixedLength, 1);
        }

        /// <summary>
        /// Pobiera kolekcje sum przelewow dla listy plac
        /// </summary>
        /// <param name="okresO">Okres, dla którego pobierane jest lista</param>
        /// <param name="rejestr">Rejestr, do którego należy lista</param>
        /// <param name="rokMiesiac">Rok KKP i miesiac KKP</param>
        /// <param name="nrListy">Numer listy płac</param>
        /// <param name="ds">Kolekcja przelewów dla listy płac</param>
        public static void DajSumeKwotPrzelewowDlaListyPlacRachunekPlatnika(int okresO, char rejestr, RokMiesiac rokMiesiac,
                                                     int nrListy, DataSet ds)
        {
            // Produces one row per combination of RachunekPlatnika, Bank and bank name, with flag
            // counts, the number of rows (SUM(1)) and the summed Kwota. Because of the INNER JOIN,
            // rows whose Bank has no matching NrBanku in XSlBank are left out of every group. If
            // any row in a group has a NULL Kwota, that value is skipped by SUM.
            string cmd = @"SELECT        KPWyplatyPrzelewy.RachunekPlatnika, KPWyplatyPrzelewy.Bank, COALESCE (SUM(CASE WHEN DostepnyDlaHB = 1 THEN 1 ELSE 0 END), 0) 
                         AS IleDostepneDlaHB, COALESCE (SUM(CASE WHEN PrzekazanyDoHB = 1 THEN 1 ELSE 0 END), 0) AS IlePrzekazaneDoHB,
                         COALESCE (SUM(1), 0) AS IlePrzelewow,
                         SUM(KPWyplatyPrzelewy.Kwota) AS razemPrzelewy, xslb.NzBank1 AS nazwabanku
            FROM         KPWyplatyPrzelewy 
            INNER JOIN   XSlBank AS xslb ON KPWyplatyPrzelewy.Bank = xslb.NrBanku
            
            WHERE	OkresO = @0
	        AND	RejestrLP = @1
	        AND	RokObrach = @2
	        AND	McObrach = @3
	        AND	NrListy = @4

            GROUP BY KPWyplatyPrzelewy.RachunekPlatnika, KPWyplatyPrzelewy.Bank, xslb.NzBank1";

            // The results go into a table named "SumyPrzelewow" in ds.
            baza.PolDajDS_DA(cmd, "SumyPrzelewow", ds, okresO, DbType.Int16, 2,
                rejestr, DbType.AnsiStringFixedLength, 1,
                rokMiesiac.Rok, DbType.Int16, 2,
                rokMiesiac.Miesiac, DbType.Int16, 2,
                nrListy, DbType.Int16, 2);
        }

        /// <summary>
        /// Pobiera kolekcje przelewow dla listy plac
        /// </summary>
        /// <param name="okresO">Okres, dla którego pobierane jest lista</param>
        /// <param name="rejestr">Rejestr, do którego należy lista</param>
        /// <param name="rokMiesiac">Rok KKP i miesiac KKP</param>
        /// <param name="nrListy">Numer listy płac</param>
        /// <param name="ds">Kolekcja przelewów dla listy płac</param>
        public static void DajPrzelewyDlaListyPlac(int okresO, char rejestr, RokMiesiac rokMiesiac, int nrListy,
            DataSet ds)
        {
        // Loads every transfer on a list into "KPWyplatyPrzelewy", ordered by NrEwid. The extra
        // Wybor column is 'False' for rows already passed to HB, and otherwise copies
        // DostepnyDlaHB. This means rows already sent can never show as selected, and Wybor may be
        // NULL where DostepnyDlaHB is NULL.
        string cmd = @"SELECT     OkresO, RejestrLP, RokObrach, McObrach, NrListy, NrEwid, Rachunek, Bank, SyWaluty, Kwota, NazwaRachunku, TytulPrzelewu, DataPrzelewu, 
                         KodSkladnika, KlasyfBudzet, NrUmowyWyplaty, TypUmowy, BankPlatnika, RachunekPlatnika, DostepnyDlaHB, PrzekazanyDoHB, NrWysylki, Oper, 
                         DataCzas, (CASE WHEN PrzekazanyDoHB = 'True' THEN 'False' ELSE DostepnyDlaHB END) AS Wybor
            FROM         KPWyplatyPrzelewy 
            WHERE	OkresO = @0
	        AND	RejestrLP = @1
	        AND	RokObrach = @2
	        AND	McObrach = @3
	        AND	NrListy = @4
            ORDER BY KPWyplatyPrzelewy.nrewid";

            baza.PolDajDS_DA(cmd, "KPWyplatyPrzelewy", ds, okresO, DbType.Int16, 2,
                rejestr, DbType.AnsiStringFixedLength, 1,
                rokMiesiac.Rok, DbType.Int16, 2,
                rokMiesiac.Miesiac, DbType.Int16, 2,
                nrListy, DbType.Int16, 2);
        }

        /// <summary>
        /// Pobiera sume kwot przelewow dla listy plac, osoby, jej umowy
        /// </summary>
        /// <param name="okresO">Okres do którego nalezy lista</param>
        /// <param name="rejestr">Rejestr do którego należy lista</param>
        /// <param name="nrEwid">Numer ewidencyjny osoby dla której pobierane sa przelewy</param>
        /// <param name="rokMiesiac">Rok KKP i miesiac KKP dla którego pobierane sa przelewy</param>
        /// <param name="nrListy">Numer listy</param>
        /// <param name="nrUmowy">Numer umowy dla której pobierane są przelewy</param>
        /// <param name="typUmowy">Typ umowy dla której pobierane sa przelewy</param>
        /// <param name="kodSkladnika">Kod skladnika dla którego pobierane są przelewy</param>
        /// <returns>Suma kwot przelewow</returns>
        public static decimal DajSumeKwotPrzelewowDlaListyPlacOsobySkladnik(int okresO, char rejestr, int nrEwid, RokMiesiac rokMiesiac,
            int nrListy, string nrUmowy, char typUmowy, string kodSkladnika)
        {
            // Starts at 0, which is returned when the query gives no usable value.
            decimal kwota = 0;
            // Sums Kwota for one person, contract, contract type and component on a list. nrUmowy
            // and kodSkladnika must be non-null, because their Length is read for the parameter
            // sizes.
            string cmd = @"SELECT	sum(kwota) 
              FROM	KPWyplatyPrzelewy
              WHERE	OkresO = @0
	          AND	RejestrLP = @1
	          AND	RokObrach = @2
	          AND	McObrach = @3
	          AND	NrListy = @4
	          AND	NrEwid = @5
	          AND NrUmowyWyplaty = @6
	          AND	TypUmowy = @7
              AND	KodSkladnika = @8";

            DataTable dt = baza.PolDajDT_DA(cmd, okresO, DbType.Int16, 2,
                rejestr, DbType.AnsiStringFixedLength, 1,
                rokMiesiac.Rok, DbType.Int16, 2,
                rokMiesiac.Miesiac, DbType.Int16, 2,
                nrListy, DbType.Int16, 2,
                nrEwid, DbType.Int32, 4,
                nrUmowy, DbType.AnsiString, nrUmowy.Length,
                typUmowy, DbType.AnsiStringFixedLength, 1,
                kodSkladnika, DbType.AnsiString, kodSkladnika.Length);

            if (dt != null && dt.Rows.Count > 0)
            {
                try
                {
                    // With no matching rows, SUM returns a single NULL row. Casting that DBNull to
                    // decimal throws InvalidCastException, the exception is swallowed, and kwota
                    // stays 0. For example, no rows gives 0, and rows of 100.00 and 25.50 give
                    // 125.50.
                    kwota = (decimal)dt.Rows[0][0];
                }
                catch { }
            }

            return kwota;
        }

        /// <summary>
        /// Ustawia dostepność do HTu dla przelewu o podanym numerze
        /// </summary>
        /// <param name="okresO">Okres, który maja przelewy</param>
        /// <param name="nrPrzelewu">Numer przelewu</param>
        /// <param name="czyDopuczoneIPrzekazaneDoHB">Czy wyslany do banku</param>
        public static void UstawDopuszczonyIPrzekazyDoHB(int okresO, int nrPrzelewu, bool czyDopuczoneIPrzekazaneDoHB)
        {
            // Finds all rows in the period carrying the given shipment number and sets both HB
            // flags to the same value. It also resets NrWysylki to 0, so a second call with the
            // same number finds no rows unless that number is 0. @2 appears twice but is bound
            // from one triple.
            string cmd = @"UPDATE KPWyplatyPrzelewy
SET		DostepnyDlaHB = @2,
		PrzekazanyDoHB = @2,
        NrWysylki = 0
WHERE	OkresO = @0
	AND	NrWysylki = @1";

            baza.PolBezW(cmd, okresO, DbType.Int16, 2,
                nrPrzelewu, DbType.Int32, 4,
                czyDopuczoneIPrzekazaneDoHB, DbType.Boolean, 1);
        }
    }
}
