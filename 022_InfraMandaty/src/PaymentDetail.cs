/*
 * Reads and writes the detail lines of payments stored in MDTWplatySzczegolyW, each holding an
 * amount due, a rate kind and rate, a day count, a period and interest, keyed by nrDec, nrWplaty
 * and nrWplatyKol. All database work goes through the static baza and upr objects, which SetBaza
 * and SetUprawnienia must set before any other call and which every instance shares. Instance
 * methods send the object's fields as value, DbType and size triples, and
 * DataRow2MDTWplatySzczegolyW turns result rows back into objects for GetByKey, FindByColumn and
 * DajWartosc. The static aggregate methods sum amounts or interest for a decision, joining
 * MDTWplatyW when a date cutoff applies. Both Usun methods stamp the rows and then delete them
 * inside a transaction, which they commit or roll back only when they opened it.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Infra.Standardy;
using Infra.Bazy;
using Infra.Formy;
using Infra.Bezpieczenstwo;

namespace Infra.Mandaty
{
    /// <summary>
    /// Each object stands for one row of MDTWplatySzczegolyW identified by the triple nrDec,
    /// nrWplaty, nrWplatyKol; the key lookups, the update's where clause, the instance delete and
    /// the DataSet primary keys below all use that same triple.
    /// </summary>
    [InitDb]
    [InitUpr]
    public class PaymentDetail : IKlasaDziedzinowa
    {
        //Pola w klasie
        #region Definicje pol
        public string nrDec = "";
        /// <summary>
        /// Field initializers give a default-constructed object "" for nrDec and oper, 0 for the
        /// numeric fields, '\0' for the two kind characters and DateTime.MinValue for dataCzas,
        /// while nrRaty, nrUpomnienia and the three dates stay null; any field whose column
        /// DataRow2MDTWplatySzczegolyW cannot read keeps these values.
        /// </summary>
        public int? nrWplaty = 0;
        public int? nrWplatyKol = 0;
        public int? nrRaty;
        public string nrUpomnienia;
        /// <summary>
        /// '\0' is a value, not null, so an unset rodzWplaty is sent to the database as that
        /// character rather than as DBNull; only an explicit null becomes DBNull.
        /// </summary>
        public Char? rodzWplaty = '\0';
        public Decimal? naleznosc = 0;
        public DateTime? terminPlatnosci;
        public Char? rodzStawki = '\0';
        public Decimal? stawka = 0;
        public int? iloscDni = 0;
        public DateTime? dataOd;
        public DateTime? dataDo;
        /// <summary>
        /// Interest holds the Odsetki column: the constructor fills it from its odsetki argument,
        /// the writes send it as Odsetki, and DataRow2MDTWplatySzczegolyW reads it back from
        /// Odsetki.
        /// </summary>
        public Decimal? Interest = 0;
        /// <summary>
        /// oper and dataCzas are loaded from the row but are not the values written: Dopisz and
        /// Update store upr.Login as Oper and the server's GetDate() as DataCzas.
        /// </summary>
        public string oper = "";
        public DateTime? dataCzas = DateTime.MinValue;
        #endregion

        // Metoda inicjuje posrednika do bazy
        private static DostepBd baza;
        /// <summary>
        /// Both statics are shared by every instance and every static method; SetBaza must run
        /// before any database method because each one dereferences baza, and the writes and
        /// deletes also read upr.Login.
        /// </summary>
        private static Uprawnienia upr;
        public static void SetBaza(DostepBd baza1) { baza = baza1; }
        public static void SetUprawnienia(Uprawnienia upr1) { upr = upr1; }

        //Konstruktor
        public PaymentDetail(
            string nrDec
            , int? nrWplaty
            , int? nrWplatyKol
            , int? nrRaty
            , string nrUpomnienia
            , Char? rodzWplaty
            , Decimal? naleznosc
            , DateTime? terminPlatnosci
            , Char? rodzStawki
            , Decimal? stawka
            , int? iloscDni
            , DateTime? dataOd
            , DateTime? dataDo
            , Decimal? odsetki
            , string oper
            , DateTime? dataCzas
            )
        {
            this.nrDec = nrDec;
            this.nrWplaty = nrWplaty;
            this.nrWplatyKol = nrWplatyKol;
            this.nrRaty = nrRaty;
            this.nrUpomnienia = nrUpomnienia;
            this.rodzWplaty = rodzWplaty;
            this.naleznosc = naleznosc;
            this.terminPlatnosci = terminPlatnosci;
            this.rodzStawki = rodzStawki;
            this.stawka = stawka;
            this.iloscDni = iloscDni;
            this.dataOd = dataOd;
            this.dataDo = dataDo;
            // The constructor's odsetki argument lands in Interest; the argument order follows the
            // column order of the select lists below.
            this.Interest = odsetki;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        // Konstruktor domyslny
        public PaymentDetail()
        {
        }

        // Metoda sluzaca do pobrania wszystkich wierszy z bazy danych
        public static DataSet GetAll(DataSet ds)
        {
            // Loads the whole table into the caller's DataSet under the table name
            // MDTWplatySzczegolyW; the same ds object is returned.
            baza.PolDajDS_DA(
                  "select nrDec, nrWplaty, nrWplatyKol, nrRaty, nrUpomnienia, rodzWplaty, naleznosc, terminPlatnosci, " +
                "rodzStawki, stawka, iloscDni, dataOd, dataDo, odsetki, oper, dataCzas from MDTWplatySzczegolyW"
                , "MDTWplatySzczegolyW", ds);

            // Declaring the three-column key lets callers use Rows.Find on the loaded table; if
            // the loaded rows repeat a key triple, setting PrimaryKey throws.
            ds.Tables["MDTWplatySzczegolyW"].PrimaryKey = new DataColumn[] { 
                ds.Tables["MDTWplatySzczegolyW"].Columns["NrDec"]
                , ds.Tables["MDTWplatySzczegolyW"].Columns["NrWplaty"]
                , ds.Tables["MDTWplatySzczegolyW"].Columns["NrWplatyKol"]
            };

            return ds;
        }

        // Sposob pobierania wiersza za pomoca klucza glownego
        public static PaymentDetail GetByKey(
            string nrDec
            , int? nrWplaty
            , int? nrWplatyKol
            )
        {
            // Each parameter is a triple of value, DbType and size; a null key part becomes DBNull
            // with size 1, and since = against NULL matches no row under standard SQL null
            // handling, such a lookup finds nothing and the method returns null.
            DataTable dt = baza.PolDajDT_DA(
                "select nrDec, nrWplaty, nrWplatyKol, nrRaty, nrUpomnienia, rodzWplaty, naleznosc, terminPlatnosci, " +
                "rodzStawki, stawka, iloscDni, dataOd, dataDo, odsetki, oper, dataCzas from MDTWplatySzczegolyW where NrDec=@0 AND NrWplaty=@1 AND NrWplatyKol=@2",
                nrDec == null?(object)DBNull.Value:nrDec, DbType.AnsiString, nrDec == null?1:nrDec.Length
                , nrWplaty == null?(object)DBNull.Value:nrWplaty, DbType.Int32, nrWplaty == null? 1 : 4
                , nrWplatyKol == null?(object)DBNull.Value:nrWplatyKol, DbType.Int32, nrWplatyKol == null? 1 : 4
            );
            PaymentDetail x = null;
            // Only the first row is converted, which is enough because the full key is matched; x
            // also stays null when no row is found.
            if (dt.Rows.Count > 0) x = DataRow2MDTWplatySzczegolyW(dt.Rows[0]);
            return x;
        }

        // Field query method
        public static bool CzyIstnieje(
            string nrDec
            , int? nrWplaty
            , int? nrWplatyKol
            )
        {
            // Uses the same key parameters as GetByKey but only counts the matching rows, so
            // nothing is converted; a count above zero means the row exists.
            return baza.PolDajInt("select count(*) from MDTWplatySzczegolyW where NrDec=@0 AND NrWplaty=@1 AND NrWplatyKol=@2",
                nrDec == null?(object)DBNull.Value:nrDec, DbType.AnsiString, nrDec == null?1:nrDec.Length
                , nrWplaty == null?(object)DBNull.Value:nrWplaty, DbType.Int32, nrWplaty == null? 1 : 4
                , nrWplatyKol == null?(object)DBNull.Value:nrWplatyKol, DbType.Int32, nrWplatyKol == null? 1 : 4
                ) > 0;
        }

        // Method writes row into database
        public bool Dopisz()
        {
            // Fifteen parameters fill @0 to @14, and DataCzas takes GetDate() on the server, so
            // the dataCzas field is not sent. Decimals are wrapped in DecimalParameter with two
            // byte arguments per column and a size of 5, while strings pass their own length as
            // the size.
            baza.PolBezW(
                "insert into MDTWplatySzczegolyW(NrDec, NrWplaty, NrWplatyKol, NrRaty, NrUpomnienia, RodzWplaty, Naleznosc, TerminPlatnosci, RodzStawki, Stawka, IloscDni, DataOd, DataDo, Odsetki, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, GetDate())",
                nrDec == null?(object)DBNull.Value:nrDec, DbType.AnsiString, nrDec == null?1:nrDec.Length
                , nrWplaty == null?(object)DBNull.Value:nrWplaty, DbType.Int32, nrWplaty == null? 1 : 4
                , nrWplatyKol == null?(object)DBNull.Value:nrWplatyKol, DbType.Int32, nrWplatyKol == null? 1 : 4
                , nrRaty == null?(object)DBNull.Value:nrRaty, DbType.Int32, nrRaty == null? 1 : 4
                , nrUpomnienia == null?(object)DBNull.Value:nrUpomnienia, DbType.AnsiString, nrUpomnienia == null?1:nrUpomnienia.Length
                , rodzWplaty == null?(object)DBNull.Value:rodzWplaty, DbType.StringFixedLength, rodzWplaty == null? 1 : 1
                , new DecimalParameter(naleznosc == null?(object)DBNull.Value:naleznosc, (byte)8, (byte)2), DbType.Decimal, 5
                , terminPlatnosci == null?(object)DBNull.Value:terminPlatnosci, DbType.DateTime, terminPlatnosci == null? 1 : 4
                , rodzStawki == null?(object)DBNull.Value:rodzStawki, DbType.StringFixedLength, rodzStawki == null? 1 : 1
                , new DecimalParameter(stawka == null?(object)DBNull.Value:stawka, (byte)6, (byte)4), DbType.Decimal, 5
                , iloscDni == null?(object)DBNull.Value:iloscDni, DbType.Int32, iloscDni == null? 1 : 4
                , dataOd == null?(object)DBNull.Value:dataOd, DbType.DateTime, dataOd == null? 1 : 4
                , dataDo == null?(object)DBNull.Value:dataDo, DbType.DateTime, dataDo == null? 1 : 4
                , new DecimalParameter(Interest == null?(object)DBNull.Value:Interest, (byte)8, (byte)4), DbType.Decimal, 5
                , upr.Login, DbType.AnsiString, upr.Login.Length
                );
            // Returns true regardless of how many rows the insert affected.
            return true;
        }

        // Method modifies a row in database
        public bool Update()
        {
            // The where-clause parameters @15 to @17 come from the current key fields, the same
            // values written to @0 to @2; after nrDec, nrWplaty or nrWplatyKol is changed in
            // memory, the update targets the row with the new key, not the row originally loaded.
            baza.PolBezW(
                "update MDTWplatySzczegolyW set NrDec=@0, NrWplaty=@1, NrWplatyKol=@2, NrRaty=@3, NrUpomnienia=@4, RodzWplaty=@5, Naleznosc=@6, TerminPlatnosci=@7, RodzStawki=@8, Stawka=@9, IloscDni=@10, DataOd=@11, DataDo=@12, Odsetki=@13, Oper=@14, DataCzas=GetDate() where NrDec=@15 and NrWplaty=@16 and NrWplatyKol=@17",
                nrDec == null?(object)DBNull.Value:nrDec, DbType.AnsiString, nrDec == null?1:nrDec.Length
                , nrWplaty == null?(object)DBNull.Value:nrWplaty, DbType.Int32, nrWplaty == null? 1 : 4
                , nrWplatyKol == null?(object)DBNull.Value:nrWplatyKol, DbType.Int32, nrWplatyKol == null? 1 : 4
                , nrRaty == null?(object)DBNull.Value:nrRaty, DbType.Int32, nrRaty == null? 1 : 4
                , nrUpomnienia == null?(object)DBNull.Value:nrUpomnienia, DbType.AnsiString, nrUpomnienia == null?1:nrUpomnienia.Length
                , rodzWplaty == null?(object)DBNull.Value:rodzWplaty, DbType.StringFixedLength, rodzWplaty == null? 1 : 1
                , new DecimalParameter(naleznosc == null?(object)DBNull.Value:naleznosc, (byte)8, (byte)2), DbType.Decimal, 5
                , terminPlatnosci == null?(object)DBNull.Value:terminPlatnosci, DbType.DateTime, terminPlatnosci == null? 1 : 4
                , rodzStawki == null?(object)DBNull.Value:rodzStawki, DbType.StringFixedLength, rodzStawki == null? 1 : 1
                , new DecimalParameter(stawka == null?(object)DBNull.Value:stawka, (byte)6, (byte)4), DbType.Decimal, 5
                , iloscDni == null?(object)DBNull.Value:iloscDni, DbType.Int32, iloscDni == null? 1 : 4
                , dataOd == null?(object)DBNull.Value:dataOd, DbType.DateTime, dataOd == null? 1 : 4
                , dataDo == null?(object)DBNull.Value:dataDo, DbType.DateTime, dataDo == null? 1 : 4
                , new DecimalParameter(Interest == null?(object)DBNull.Value:Interest, (byte)8, (byte)4), DbType.Decimal, 5
                , upr.Login, DbType.AnsiString, upr.Login.Length
                , nrDec == null?(object)DBNull.Value:nrDec    , DbType.AnsiString, nrDec == null?1:nrDec.Length
                , nrWplaty == null?(object)DBNull.Value:nrWplaty    , DbType.Int32, nrWplaty == null? 1 : 4
                , nrWplatyKol == null?(object)DBNull.Value:nrWplatyKol    , DbType.Int32, nrWplatyKol == null? 1 : 4
                );

            // Returns true even when no row matched the key.
            return true;
        }

        // Metoda usuwa wiersz z bazy danych
        public bool Usun()
        {
            // The stamping update and the delete run on one connection and in one transaction, so
            // on an exception both are rolled back when otwartaTransakcja is true.
            baza.OtworzPolaczenie();
            bool otwartaTransakcja = baza.OtworzTransakcje();
            // These assignments only change the object; Update itself writes upr.Login and
            // GetDate(), so the stored Oper and DataCzas hold the current login and server time
            // just before the row is deleted.
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                Update();

                // Deletes by the current key fields, the same triple that Update matched.
                baza.PolBezW("delete from MDTWplatySzczegolyW where NrDec=@0 and NrWplaty=@1 and NrWplatyKol=@2 ",
                    nrDec == null?(object)DBNull.Value:nrDec, DbType.AnsiString, nrDec == null?1:nrDec.Length
                    , nrWplaty == null?(object)DBNull.Value:nrWplaty, DbType.Int32, nrWplaty == null? 1 : 4
                    , nrWplatyKol == null?(object)DBNull.Value:nrWplatyKol, DbType.Int32, nrWplatyKol == null? 1 : 4
                    );
                // Commit and close happen only when OtworzTransakcje returned true; otherwise
                // neither the transaction nor the connection is ended here, and that is left to
                // the surrounding code.
                if (otwartaTransakcja)
                {

                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch
            {
                // On any exception the rollback runs under the same condition, and the exception
                // is then rethrown unchanged so callers still see the failure.
                if (otwartaTransakcja)
                {

                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw;
            }

            return true;
        }


        // Method converts DataRow to PaymentDetail object
        public static PaymentDetail DataRow2MDTWplatySzczegolyW(DataRow dr)
        {
            // Every column is read in its own try block, so a missing column or a value that fails
            // to parse leaves only that field at its initializer default while the other fields
            // are still filled. Values go through ToString and Parse, so numbers and dates are
            // read back as text under the current culture.
            try
            {
                PaymentDetail x = new PaymentDetail();
                try
                {

                    x.nrDec = dr.IsNull("NrDec") ? null : dr["NrDec"].ToString();
                }
                catch { };
                try
                {

                    // For example, a NrWplaty cell of 7 gives 7, a DBNull cell gives null, and a
                    // column absent from the row leaves the initializer value 0.
                    x.nrWplaty = dr.IsNull("NrWplaty") ? (int?)null : int.Parse(dr["NrWplaty"].ToString());
                }
                catch { };
                try
                {

                    x.nrWplatyKol = dr.IsNull("NrWplatyKol") ? (int?)null : int.Parse(dr["NrWplatyKol"].ToString());
                }
                catch { };
                try
                {

                    x.nrRaty = dr.IsNull("NrRaty") ? (int?)null : int.Parse(dr["NrRaty"].ToString());
                }
                catch { };
                try
                {

                    x.nrUpomnienia = dr.IsNull("NrUpomnienia") ? null : dr["NrUpomnienia"].ToString();
                }
                catch { };
                try
                {

                    // Only the first character of the text is kept; an empty string makes [0]
                    // throw, the catch swallows that, and rodzWplaty stays '\0'.
                    x.rodzWplaty = dr.IsNull("RodzWplaty") ? (char?)null : dr["RodzWplaty"].ToString()[0];
                }
                catch { };
                try
                {

                    x.naleznosc = dr.IsNull("Naleznosc") ? (decimal?)null : decimal.Parse(dr["Naleznosc"].ToString());
                }
                catch { };
                try
                {

                    x.terminPlatnosci = dr.IsNull("TerminPlatnosci") ? (DateTime?)null : DateTime.Parse(dr["TerminPlatnosci"].ToString());
                }
                catch { };
                try
                {

                    // When the row comes from DajWszystkoRodzWplatyO, RodzStawki holds a label and
                    // only its first character is kept: 'U - Ustawowe' gives 'U', and the fee
                    // label chosen for rodzWplaty '2' gives 'O'.
                    x.rodzStawki = dr.IsNull("RodzStawki") ? (char?)null : dr["RodzStawki"].ToString()[0];
                }
                catch { };
                try
                {

                    x.stawka = dr.IsNull("Stawka") ? (decimal?)null : decimal.Parse(dr["Stawka"].ToString());
                }
                catch { };
                try
                {

                    x.iloscDni = dr.IsNull("IloscDni") ? (int?)null : int.Parse(dr["IloscDni"].ToString());
                }
                catch { };
                try
                {

                    x.dataOd = dr.IsNull("DataOd") ? (DateTime?)null : DateTime.Parse(dr["DataOd"].ToString());
                }
                catch { };
                try
                {

                    x.dataDo = dr.IsNull("DataDo") ? (DateTime?)null : DateTime.Parse(dr["DataDo"].ToString());
                }
                catch { };
                try
                {

                    x.Interest = dr.IsNull("Odsetki") ? (decimal?)null : decimal.Parse(dr["Odsetki"].ToString());
                }
                catch { };
                try
                {

                    x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString();
                }
                catch { };
                try
                {

                    x.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString());
                }
                catch { };
                // The object is returned even if every column failed; null comes only from the
                // outer catch.
                return x;
            }
            catch
            {
                return null;
            }
         }

        // Wyszukiwanie pozycji w tabeli
        public static int FindRowIndex(PaymentDetail x, DataTable dt)
        {
            // A null x returns -1 without scanning.
            if (x != null)
            {
                int i = 0;
                // Linear scan comparing string forms: a null nrDec is compared as "", and a null
                // nrWplaty or nrWplatyKol prints as "", which equals the "" of a DBNull cell. For
                // example, x with nrDec "A1", nrWplaty 3 and nrWplatyKol 1 matches a row whose
                // cells print as "A1", "3" and "1".
                for (; i < dt.Rows.Count &&
                        !(dt.Rows[i]["NrDec"].ToString() == (x.nrDec ?? "") &&
                           (dt.Rows[i]["NrWplaty"].ToString() == x.nrWplaty.ToString() &&
                              dt.Rows[i]["NrWplatyKol"].ToString() == x.nrWplatyKol.ToString()
                        )); i++) ;
                // Reaching the end of the rows means no match, reported as -1; otherwise the index
                // of the first matching row is returned.
                if (i != dt.Rows.Count) return i;
                else return -1;
            }
            else return -1;
        }

        /// <summary>
        /// Returns the first row whose named column prints exactly as wartKolumny, converted by
        /// DataRow2MDTWplatySzczegolyW. Any exception, such as one from an unknown column name, is
        /// caught and gives null, so null means either no match or a failed lookup.
        /// </summary>
        public static PaymentDetail FindByColumn(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                for (; i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny; i++);
                if (i == dt.Rows.Count)
                {
                    return null;
                }
                else
                {
                    PaymentDetail w = DataRow2MDTWplatySzczegolyW(dt.Rows[i]);
                    return w;
                }
            }
            catch
            {
                return null;
            }
        }


        //------------------ Metody pod IKlasaDziedzinowa -------------------------

        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            // The interface members return fixed values whatever key is passed: no object, false,
            // and empty strings.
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

        //------------------ Koniec : Metody pod IKlasaDziedzinowa -------------------------
        /// <summary>
        /// pobieram wpłaty, które opisuja podaną wpłatę, więc będą miały ten sam nrDec i taki sam nr właściwej wpłaty (nr wpłaty to nr decyzji i nr naliczenia lub spisania)
        /// </summary>
        /// <param name="wplata"></param>
        /// <param name="ds"></param>
        /// <returns></returns>
        public static System.Data.DataSet DajWszystkoRodzWplatyO(MDTWplatyW wplata, System.Data.DataSet ds)
        {
            
            // Loads the detail rows of one payment, matched by nrDec and by nrWplaty equal to
            // wplata.nrKol, into the caller's DataSet. The rodzStawki column is replaced by a text
            // label: a known rate code gives its code and name, and any other value, NULL
            // included, falls back to a fee label chosen by rodzWplaty '1', '2' or '3', else ''.
            // wplata.nrDec must not be null because its Length is read.
            baza.PolDajDS_DA("select nrDec, nrWplaty, nrWplatyKol, nrRaty, nrUpomnienia, rodzWplaty, naleznosc, terminPlatnosci, " +
                @"
                case(rodzstawki) 
                    when 'P' then 'P - Podatkowe' 
                    when 'O' then 'O - Obniżone podatkowe' 
                    when 'U' then 'U - Ustawowe' when 'M' then 'M - Maksymalne' 
                    when 'W' then 'W - Wewnętrzne' 
                    when 'H' then 'H - Handlowe' 
                    else 
                        case(rodzWplaty)
                            WHEN '1' THEN 'Opłata komornicza - decyzja'                         
                            WHEN '2' THEN 'Opłata komornicza - odsetki'                         
                            WHEN '3' THEN 'Opłata komornicza - upomnienie'                         
                            ELSE ''
                        end
                    end rodzStawki, stawka, iloscDni, dataOd, dataDo, odsetki, oper, dataCzas from MDTWplatySzczegolyW where nrDec = @0 and nrWplaty = @1",
                "MDTWplatySzczegolyW", ds,
                wplata.nrDec, DbType.String, wplata.nrDec.Length, wplata.nrKol, DbType.Int32, 4);
            // Sets the same three-column key as GetAll, so Rows.Find works the same on this
            // partial load.
            ds.Tables["MDTWplatySzczegolyW"].PrimaryKey = new DataColumn[] { 
                ds.Tables["MDTWplatySzczegolyW"].Columns["NrDec"]
                , ds.Tables["MDTWplatySzczegolyW"].Columns["NrWplaty"]
                , ds.Tables["MDTWplatySzczegolyW"].Columns["NrWplatyKol"]
            };

            return ds;
        }
        /// <summary>
        /// pobiera wszystkie wpłaty szczegóły dla podanego upomnienia
        /// </summary>
        /// <param name="nrUpom"></param>
        /// <returns></returns>
        public static DataTable DajWplatySzczegolyDlaUpomnienia(string nrUpom)
        {
            // Selects every column of the rows tied to one reminder; nrUpom must not be null
            // because its Length is used as the parameter size.
            return baza.PolDajDT_DA("select * from MDTWplatySzczegolyW where nrUpomnienia = @0", nrUpom, DbType.String, nrUpom.Length);
        }
        /// <summary>
        /// sprawdza ile rodzajów wpłaty to raty i zwraca prawde gdy chociaż jedna taka pozycja jest
        /// </summary>
        /// <param name="wplata"></param>
        /// <returns></returns>
        public static bool CzySaRodzWplatyO(MDTWplatyW wplata)
        {
            // Counts the rows of this payment whose rodzWplaty is 'O' and reports whether there is
            // at least one; as in the other wplata-based methods, the payment number comes from
            // wplata.nrKol.
            return baza.PolDajInt("select count(*) from MDTWplatySzczegolyW where nrDec = @0 and nrWplaty = @1 and rodzWplaty = 'O'", wplata.nrDec, DbType.String, wplata.nrDec.Length, wplata.nrKol, DbType.Int32, 4) > 0;
        }
        /// <summary>
        /// metoda pobiera iformacje o konkretnej wpłacie decyzji o danym rodzju
        /// </summary>
        /// <param name="nrDec"></param>
        /// <param name="nrWplaty"></param>
        /// <param name="rodzWplaty"></param>
        /// <returns></returns>
        public static decimal DajWartosc(
            string nrDec
            , int? nrWplaty
            , string rodzWplaty
            )
        {
            // Looks up by decision, payment number and payment kind instead of the full key, so
            // several rows may match; only the first returned row is used, and with no order by
            // clause the database decides which row comes first.
            DataTable dt = baza.PolDajDT_DA(
                "select nrDec, nrWplaty, nrWplatyKol, nrRaty, nrUpomnienia, rodzWplaty, naleznosc, terminPlatnosci, " +
                "rodzStawki, stawka, iloscDni, dataOd, dataDo, odsetki, oper, dataCzas from MDTWplatySzczegolyW where NrDec=@0 AND NrWplaty=@1 AND rodzWplaty=@2",
                nrDec == null ? (object)DBNull.Value : nrDec, DbType.AnsiString, nrDec == null ? 1 : nrDec.Length
                , nrWplaty == null ? (object)DBNull.Value : nrWplaty, DbType.Int32, nrWplaty == null ? 1 : 4
                , rodzWplaty == null ? (object)DBNull.Value : rodzWplaty, DbType.String, rodzWplaty == null ? 1 : 4
            );
            PaymentDetail x = null;
            if (dt.Rows.Count > 0) x = DataRow2MDTWplatySzczegolyW(dt.Rows[0]);
            if (x != null)
                return (x.naleznosc ?? 0) + (x.Interest ?? 0);
            return 0;
        }
        /// <summary>
        /// Metoda zwraca sumę wpłat dla decyzji, dla podanych rodzajów wpłat.
        /// </summary>
        /// <param name="decyzja">decyzja dla, której sumuje wpłaty</param>
        /// <param name="rodzaje">Tablica z rodzajami wpłat</param>
        /// <returns></returns>
        public static decimal DajSumeWplat(DebtDecisionRecord decyzja, string[] rodzaje, DateTime? naDzien = null, bool przesuwaj = false)
        {
            // Numbering of the kind parameters depends on the date: @0 is always nrDec and @1 is
            // the date when naDzien is set, so the kinds start at @2 with a date and at @1 without
            // one.
            int pierwszyParametr = naDzien.HasValue ? 2 : 1;
            List<object> parametryRodzajow = new List<object>();
            string wyraz = "(";
            // Builds the IN list and its parameter triples in step. For rodzaje {"A","B"} with
            // naDzien set, wyraz becomes "(@2,@3," and after the trim below "(@2,@3)"; null
            // elements are sent as empty strings.
            for (int i = 0; i < rodzaje.Length; i++)
            {
                string rodzaj = rodzaje[i] ?? "";
                wyraz += "@" + (pierwszyParametr + i);
                wyraz += ",";
                parametryRodzajow.Add(rodzaj);
                parametryRodzajow.Add(DbType.String);
                parametryRodzajow.Add(rodzaj.Length);
            }
            // Cuts the trailing comma. rodzaje needs at least one element: with none, wyraz is
            // just "(" and this step leaves ")", so the SQL cannot run.
            wyraz = wyraz.Substring(0, wyraz.Length - 1) + ")";
            DataSet ds = null;
            if (!naDzien.HasValue || naDzien ==null)
            {
                // Without a date every payment of the decision is summed; decyzja.nrDec must not
                // be null because its Length is read.
                List<object> parametry = new List<object> { decyzja.nrDec, DbType.String, decyzja.nrDec.Length };
                parametry.AddRange(parametryRodzajow);
                ds = baza.PolDajDS_DA("select sum(Naleznosc) from MDTWplatySzczegolyW where nrDec = @0 and rodzWplaty in " + wyraz, parametry.ToArray());
            }
            else 
            {
                // With przesuwaj the cutoff moves one day earlier than naDzien. The date parameter
                // is placed before the kinds, which is why the kinds were numbered from @2.
                DateTime naDzienS = przesuwaj?naDzien.Value.AddDays(-1):naDzien.Value;
                List<object> parametry = new List<object> { decyzja.nrDec, DbType.String, decyzja.nrDec.Length, naDzienS, DbType.DateTime, 4 };
                parametry.AddRange(parametryRodzajow);
                // Joins each detail row to its payment in MDTWplatyW through nrDec and NrWplaty =
                // NrKol, so the cutoff is tested against the payment's data column.
                ds = baza.PolDajDS_DA("select sum(ws.Naleznosc) from MDTWplatySzczegolyW ws, MDTWplatyW w where ws.nrDec = @0 and ws.rodzWplaty in " + wyraz + " and w.nrdec=ws.nrdec and ws.NrWplaty=w.NrKol and w.data <= @1", parametry.ToArray());
            }
            // sum over no rows is NULL, which is returned as 0; otherwise the text of the sum is
            // parsed back into a decimal.
            if (ds.Tables[0].Rows[0].IsNull(0)) return 0;
            return decimal.Parse(ds.Tables[0].Rows[0][0].ToString());
        }
        /// <summary>
        /// Usuwa wszystkie wpłaty szczegółowe dla decyzji i numeru podanej wpłaty
        /// </summary>
        /// <param name="wplata"></param>
        /// <returns></returns>
        public static bool Usun(MDTWplatyW wplata)
        {
            // Same transaction handling as the instance Usun: commit and close only if this call
            // opened the transaction, rollback and rethrow on failure.
            baza.OtworzPolaczenie();
            bool otwartaTransakcja = baza.OtworzTransakcje();
            try
            {
                // Stamps Oper and DataCzas on every detail row of the payment and then removes
                // them all, so just before deletion the rows carry the current login and the
                // server time.
                baza.PolBezW("update MDTWplatySzczegolyW set Oper=@0, DataCzas=GetDate() where NrDec=@1 and NrWplaty=@2",
                upr.Login, DbType.String, upr.Login.Length , wplata.nrDec == null?(object)DBNull.Value:wplata.nrDec, DbType.AnsiString, wplata.nrDec == null?1:wplata.nrDec.Length, wplata.nrKol == null?(object)DBNull.Value:wplata.nrKol, DbType.Int32, wplata.nrKol == null? 1 : 4);

                baza.PolBezW("delete from MDTWplatySzczegolyW where NrDec=@0 and NrWplaty=@1",
                    wplata.nrDec == null ? (object)DBNull.Value : wplata.nrDec, DbType.AnsiString, wplata.nrDec == null ? 1 : wplata.nrDec.Length
                    , wplata.nrKol == null ? (object)DBNull.Value : wplata.nrKol, DbType.Int32, wplata.nrKol == null ? 1 : 4
                    );
                if (otwartaTransakcja)
                {

                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch
            {
                if (otwartaTransakcja)
                {

                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw;
            }

            return true;
        }
        /// <summary>
        /// metoda dla podanej decyzji i daty wylicza kwotę jaka dla tego dnia jest zaległa dla decyzji: wylicza kwotę z decyzji, plus koszty upomnień wystawionych do tego dnia, minus wszysko to co podznie zapłacone.
        /// </summary>
        /// <returns></returns>
        public static decimal DajKwoteZaleglaNaDzien(DebtDecisionRecord decyzja, DateTime doDaty)
        {
            // One query combines three amounts for the date: the decision's current amount from
            // MDTDecAktualnaKwotaNaDzienW, plus the costs of reminders issued up to doDaty
            // (COALESCE counts no reminders as 0), minus the paid total from
            // MDTDecZaplaconoNaDzienW; for example 500 + 20 - 120 gives 400.
            DataSet ds = baza.PolDajDS_DA("select (dbo.MDTDecAktualnaKwotaNaDzienW(@0, @1) + COALESCE((select sum(u.Koszt) from MDTUpomnieniaW u where u.NrDec=@0 and u.DataWyst<=@1),0) - dbo.MDTDecZaplaconoNaDzienW(@0, @1))", decyzja.nrDec, DbType.String, decyzja.nrDec.Length, doDaty, DbType.DateTime, 4);
            // If either database function returns NULL, the whole expression is NULL, and that is
            // reported as 0.
            if (ds.Tables[0].Rows[0].IsNull(0)) return 0;
            return decimal.Parse(ds.Tables[0].Rows[0][0].ToString());
        }
        /// <summary>
        /// Metoda zwraca sumę odsetek z wpłat dla decyzji na dany dzień - z tego co bylo wpłacone do tej pory
        /// </summary>
        /// <param name="decyzja">decyzja dla, której sumuje odsetki</param>
        /// <param name="doDaty">data</param>
        /// <returns></returns>
        public static decimal DajSumeOdsetek(DebtDecisionRecord decyzja, DateTime doDaty)
        {
            // Sums Odsetki of the decision's 'O' detail rows whose parent payment in MDTWplatyW is
            // dated up to doDaty; with no such rows the sum is NULL and 0 is returned.
            DataSet ds = baza.PolDajDS_DA("select sum(ws.Odsetki) from MDTWplatySzczegolyW ws, MDTWplatyW w where ws.nrDec = @0 and ws.nrWplaty=w.NrKol AND ws.NrDec=w.NrDec and ws.rodzWplaty='O' and w.Data<=@1", decyzja.nrDec, DbType.String, decyzja.nrDec.Length, doDaty, DbType.DateTime, 4);
            if (ds.Tables[0].Rows[0].IsNull(0)) return 0;
            return decimal.Parse(ds.Tables[0].Rows[0][0].ToString());
        }
        /// <summary>
        /// na daną datę: pobiera sumę odsetek, które mają określone nr raty. Służy do nie liczenia odsetek do raty, które naliczane sa na dany dzień
        /// </summary>
        /// <param name="decyzja"></param>
        /// <param name="doDaty"></param>
        /// <returns></returns>
        public static decimal DajSumeOdsetekRat(DebtDecisionRecord decyzja, DateTime doDaty)
        {
            // Same as DajSumeOdsetek but limited to rows with NrRaty set: if the total is 12.00
            // and 5.00 of it comes from rows with an instalment number, this returns 5.00, and the
            // 7.00 difference is the interest not tied to an instalment.
            DataSet ds = baza.PolDajDS_DA("select sum(ws.Odsetki) from MDTWplatySzczegolyW ws, MDTWplatyW w where ws.nrDec = @0 and ws.nrWplaty=w.NrKol AND ws.NrDec=w.NrDec and ws.rodzWplaty='O' and w.Data<=@1 AND ws.NrRaty IS NOT NULL", decyzja.nrDec, DbType.String, decyzja.nrDec.Length, doDaty, DbType.DateTime, 4);
            if (ds.Tables[0].Rows[0].IsNull(0)) return 0;
            return decimal.Parse(ds.Tables[0].Rows[0][0].ToString());
        }
        /// <summary>
        /// Metoda powoduje wypelnienie przekazanego w parametrze data set wierszami z bazy danych dla podanej wplaty
        /// </summary>
        /// <param name="tabela"></param>
        /// <returns></returns>
        public static System.Data.DataSet DajWszystkoDlaWplaty(DataSet ds, string tabela, string nrDec, int nrWplaty)
        {
            // Fills ds under the fixed table name MDTWplatySzczegolyW with the rows of one
            // payment; nrDec must not be null because its Length is read.
            baza.PolDajDS_DA("select nrDec, nrWplaty, nrWplatyKol, nrRaty, nrUpomnienia, rodzWplaty, naleznosc, terminPlatnosci, rodzStawki, stawka, iloscDni, dataOd, dataDo, odsetki, oper, dataCzas from MDTWplatySzczegolyW where nrDec=@0 AND nrWplaty=@1",
                "MDTWplatySzczegolyW", ds, nrDec, DbType.String, nrDec.Length, nrWplaty, DbType.Int32, 4);
            // Sets the same key as GetAll, so the rows of this payment can be found by the full
            // triple.
            ds.Tables["MDTWplatySzczegolyW"].PrimaryKey = new DataColumn[] { ds.Tables["MDTWplatySzczegolyW"].Columns["NrDec"],
                                                                            ds.Tables["MDTWplatySzczegolyW"].Columns["NrWplaty"],
                                                                            ds.Tables["MDTWplatySzczegolyW"].Columns["NrWplatyKol"]};
            return ds;
        }
    }
}
