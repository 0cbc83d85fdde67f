/*
 * Reads and writes rows of the CRMProduktyPar table and maps them to and from instances of the
 * class. Each row is identified by the trio KodGrupy, KodProduktu and Kod. The static database
 * handle and permissions object are shared by every instance. SetBaza and SetUprawnienia must set
 * them before any query or write, since the data methods dereference them. Reads come back as a
 * DataTable, a DataSet or an object built by DataRow2CRMProduktyPar. Writes go through Dopisz,
 * Modyfikuj and Usun, which stamp the row with the current login and the server clock, while two
 * helpers search an already loaded DataTable in memory.
 */
using System;
using System.Data;
using System.Linq;
using System.Data.SqlClient;
// Infra
using System.Windows.Forms;
using Infra;
using Infra.Bazy;
using Infra.Delegaty;
using Infra.Bezpieczenstwo;
using Infra.Zasoby;
using Infra.Logi;
using Infra.Standardy;
using Infra.Tekst;
using Infra.Importy;
using Infra.Eksporty;
using Infra.Formy;
using GarmeTorUI;
using CRMObsluga;

namespace CRM
{
    /// <summary>
    /// Each instance mirrors one table row; kodGrupy, kodProduktu and kod together form the key
    /// that DajObiekt, Modyfikuj, Usun and SzukajPozWDT match on.
    /// </summary>
    [InitDb, InitUpr]
    public class CRMProduktyPar : IKlasaDziedzinowa
    {
        //Generated -------------------------------

        public string kodGrupy;
        public string kodProduktu;
        public string kod;
        /// <summary>
        /// Orders the rows returned by DajParametryProduktu and serves as its upper-bound filter.
        /// </summary>
        public int? lpPrezentacji;
        public string nazwa;
        /// <summary>
        /// typ and typWartosci are sent as one-character fixed-length strings; reading keeps only
        /// the first character of the stored text.
        /// </summary>
        public char? typ;
        public string kodSlownika;
        public string wyrazenie;
        public char? typWartosci;
        public short? precyzja;

        /// <summary>
        /// oper and dataCzas are filled when reading, but the writes ignore these fields and use
        /// upr.Login and the server's GetDate() instead.
        /// </summary>
        public string oper;
        public DateTime? dataCzas;

        /// <summary>
        /// Shared by all instances and static methods; it stays null until SetBaza runs, so any
        /// data call before that throws.
        /// </summary>
        static DostepBd baza;
        static Uprawnienia upr;

        /// <summary>
        /// Returns the product's parameters whose LpPrezentacji does not exceed pMaxLpPrezentacji,
        /// in presentation order; for example, a maximum of 3 keeps rows numbered 1 to 3. Both code
        /// arguments must be non-null because their Length is read to size the parameters.
        /// </summary>
        public static DataTable DajParametryProduktu(string pKodGrupy, string pKodProduktu, int pMaxLpPrezentacji)
        {
            // Parameters are passed as triples of value, DbType and size, bound to @0, @1 and @2
            // in order.
            return baza.PolDajDT_DA(@"select * from CRMProduktyPar where KodGrupy=@0 and KodProduktu=@1 and LpPrezentacji<=@2 order by LpPrezentacji",
                                    pKodGrupy, DbType.AnsiString, pKodGrupy.Length,
                                    pKodProduktu, DbType.AnsiString, pKodProduktu.Length,
                                    pMaxLpPrezentacji, DbType.Int32, 321 ); 
        }

        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }

        public CRMProduktyPar(
            string kodGrupy,
            string kodProduktu,
            string kod,
            int? lpPrezentacji,
            string nazwa,
            char? typ,
            string kodSlownika,
            string wyrazenie,
            char? typWartosci,
            short? precyzja,
            string oper,
            DateTime? dataCzas
        )
        {
            this.kodGrupy = kodGrupy;
            this.kodProduktu = kodProduktu;
            this.kod = kod;
            this.lpPrezentacji = lpPrezentacji;
            this.nazwa = nazwa;
            this.typ = typ;
            this.kodSlownika = kodSlownika;
            this.wyrazenie = wyrazenie;
            this.typWartosci = typWartosci;
            this.precyzja = precyzja;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        public CRMProduktyPar() { }

        /// <summary>
        /// Fills the caller's DataSet with the whole table under the name CRMProduktyPar and
        /// returns that same DataSet.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA(@"select * from CRMProduktyPar", "CRMProduktyPar", ds);
            // Setting the three-column primary key lets callers locate a row with Rows.Find on the
            // group, product and code values.
            ds.Tables["CRMProduktyPar"].PrimaryKey = new DataColumn[3] { ds.Tables["CRMProduktyPar"].Columns["KodGrupy"], ds.Tables["CRMProduktyPar"].Columns["KodProduktu"], ds.Tables["CRMProduktyPar"].Columns["Kod"] };
            return ds;
        }

        /// <summary>
        /// Returns the row with the given key as an object, or null when no row matches.
        /// </summary>
        public static CRMProduktyPar DajObiekt(string kodGrupy, string kodProduktu, string kod)
        {
            // A null argument is sent as DBNull with size 1, and other strings are sized to their
            // own length; every query below follows the same pattern.
            DataTable dt = baza.PolDajDT_DA(@"select * from CRMProduktyPar where KodGrupy=@0 AND KodProduktu=@1 AND Kod=@2", kodGrupy == null ? DBNull.Value : (object)kodGrupy, DbType.AnsiString, kodGrupy == null ? 1 : kodGrupy.Length, kodProduktu == null ? DBNull.Value : (object)kodProduktu, DbType.AnsiString, kodProduktu == null ? 1 : kodProduktu.Length, kod == null ? DBNull.Value : (object)kod, DbType.AnsiString, kod == null ? 1 : kod.Length);
            CRMProduktyPar obiekt = null;
            if (dt.Rows.Count > 0)
                obiekt = DataRow2CRMProduktyPar(dt.Rows[0]);
            return obiekt;
        }

        /// <summary>
        /// True when at least one row has the given key.
        /// </summary>
        public static bool CzyIstnieje(string kodGrupy, string kodProduktu, string kod)
        {
            return baza.PolDajInt(@"select count(*) from CRMProduktyPar where KodGrupy=@0 AND KodProduktu=@1 AND Kod=@2", kodGrupy == null ? DBNull.Value : (object)kodGrupy, DbType.AnsiString, kodGrupy == null ? 1 : kodGrupy.Length, kodProduktu == null ? DBNull.Value : (object)kodProduktu, DbType.AnsiString, kodProduktu == null ? 1 : kodProduktu.Length, kod == null ? DBNull.Value : (object)kod, DbType.AnsiString, kod == null ? 1 : kod.Length) > 0;
        }

        /// <summary>
        /// Inserts the current field values as a new row, taking Oper from upr.Login and DataCzas
        /// from the server clock rather than from the object. Returns true whenever the call
        /// completes.
        /// </summary>
        public bool Dopisz()
        {
            // Int32 and Int16 values use sizes 32 and 16, the character fields size 1, and nulls
            // are sent as DBNull with size 1.
            baza.PolBezW(@"insert into CRMProduktyPar(KodGrupy, KodProduktu, Kod, LpPrezentacji, Nazwa, Typ, KodSlownika, Wyrazenie, TypWartosci, Precyzja, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, GetDate())", kodGrupy == null ? DBNull.Value : (object)kodGrupy, DbType.AnsiString, kodGrupy == null ? 1 : kodGrupy.Length, kodProduktu == null ? DBNull.Value : (object)kodProduktu, DbType.AnsiString, kodProduktu == null ? 1 : kodProduktu.Length, kod == null ? DBNull.Value : (object)kod, DbType.AnsiString, kod == null ? 1 : kod.Length, lpPrezentacji == null ? DBNull.Value : (object)lpPrezentacji, DbType.Int32, lpPrezentacji == null ? 1 : 32, nazwa == null ? DBNull.Value : (object)nazwa, DbType.AnsiString, nazwa == null ? 1 : nazwa.Length, typ == null ? DBNull.Value : (object)typ, DbType.StringFixedLength, typ == null ? 1 : 1 , kodSlownika == null ? DBNull.Value : (object)kodSlownika, DbType.AnsiString, kodSlownika == null ? 1 : kodSlownika.Length, wyrazenie == null ? DBNull.Value : (object)wyrazenie, DbType.AnsiString, wyrazenie == null ? 1 : wyrazenie.Length, typWartosci == null ? DBNull.Value : (object)typWartosci, DbType.StringFixedLength, typWartosci == null ? 1 : 1 , precyzja == null ? DBNull.Value : (object)precyzja, DbType.Int16, precyzja == null ? 1 : 16 , upr.Login, DbType.AnsiString, upr.Login.Length);
            return true;
        }

        /// <summary>
        /// Overwrites every column of the row whose key equals the object's current key fields,
        /// stamping it with the login and the server time.
        /// </summary>
        public bool Modyfikuj()
        {
            // The WHERE clause reuses the same kodGrupy, kodProduktu and kod as the SET list, so
            // the key columns are written back unchanged. Assigning new key values to the object
            // therefore retargets the update at a different row rather than renaming this one.
            baza.PolBezW(@"update CRMProduktyPar set KodGrupy=@0, KodProduktu=@1, Kod=@2, LpPrezentacji=@3, Nazwa=@4, Typ=@5, KodSlownika=@6, Wyrazenie=@7, TypWartosci=@8, Precyzja=@9, Oper=@10, DataCzas=GetDate() where KodGrupy=@11 and KodProduktu=@12 and Kod=@13", kodGrupy == null ? DBNull.Value : (object)kodGrupy, DbType.AnsiString, kodGrupy == null ? 1 : kodGrupy.Length, kodProduktu == null ? DBNull.Value : (object)kodProduktu, DbType.AnsiString, kodProduktu == null ? 1 : kodProduktu.Length, kod == null ? DBNull.Value : (object)kod, DbType.AnsiString, kod == null ? 1 : kod.Length, lpPrezentacji == null ? DBNull.Value : (object)lpPrezentacji, DbType.Int32, lpPrezentacji == null ? 1 : 32, nazwa == null ? DBNull.Value : (object)nazwa, DbType.AnsiString, nazwa == null ? 1 : nazwa.Length, typ == null ? DBNull.Value : (object)typ, DbType.StringFixedLength, typ == null ? 1 : 1 , kodSlownika == null ? DBNull.Value : (object)kodSlownika, DbType.AnsiString, kodSlownika == null ? 1 : kodSlownika.Length, wyrazenie == null ? DBNull.Value : (object)wyrazenie, DbType.AnsiString, wyrazenie == null ? 1 : wyrazenie.Length, typWartosci == null ? DBNull.Value : (object)typWartosci, DbType.StringFixedLength, typWartosci == null ? 1 : 1 , precyzja == null ? DBNull.Value : (object)precyzja, DbType.Int16, precyzja == null ? 1 : 16 , upr.Login, DbType.AnsiString, upr.Login.Length, kodGrupy == null ? DBNull.Value : (object)kodGrupy, DbType.AnsiString, kodGrupy == null ? 1 : kodGrupy.Length, kodProduktu == null ? DBNull.Value : (object)kodProduktu, DbType.AnsiString, kodProduktu == null ? 1 : kodProduktu.Length, kod == null ? DBNull.Value : (object)kod, DbType.AnsiString, kod == null ? 1 : kod.Length);
            return true;
        }

        /// <summary>
        /// Deletes the row with the object's key after first stamping it with the current login and
        /// time through Modyfikuj. When this call opens the transaction, both statements run inside
        /// it.
        /// </summary>
        public bool Usun()
        {
            baza.OtworzPolaczenie();
            // A true result means this call owns the transaction and must commit or roll back and
            // then close. With false, that is left to whoever opened it.
            bool transakcja = baza.OtworzTransakcje();
            // These assignments update only the object; the stamp written to the row still comes
            // from upr.Login and GetDate() inside Modyfikuj.
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                // Must run before the delete, since afterwards no row with this key remains to
                // update.
                Modyfikuj();
                baza.PolBezW(@"delete from CRMProduktyPar where KodGrupy=@0 and KodProduktu=@1 and Kod=@2 ", kodGrupy == null ? DBNull.Value : (object)kodGrupy, DbType.AnsiString, kodGrupy == null ? 1 : kodGrupy.Length, kodProduktu == null ? DBNull.Value : (object)kodProduktu, DbType.AnsiString, kodProduktu == null ? 1 : kodProduktu.Length, kod == null ? DBNull.Value : (object)kod, DbType.AnsiString, kod == null ? 1 : kod.Length);
                if (transakcja)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception e)
            {
                if (transakcja)
                {
                    // Rolls back both the stamp and the delete, then rethrows so the caller sees
                    // the failure.
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw e;
            }
            return true;
        }

        //Koniec generated ---------------------------

        public static CRMProduktyPar DataRow2CRMProduktyPar(DataRow dr)
        {
            // Builds an object from a row by column name. Each column is read in its own try, so a
            // missing column or an unparsable value leaves just that field null while the rest
            // still load.
            try
            {
                CRMProduktyPar obiekt = new CRMProduktyPar();
                try
                {
                    obiekt.kodGrupy = dr.IsNull("KodGrupy") ? (string)null : dr["KodGrupy"].ToString();
                }
                catch { }
                try
                {
                    obiekt.kodProduktu = dr.IsNull("KodProduktu") ? (string)null : dr["KodProduktu"].ToString();
                }
                catch { }
                try
                {
                    obiekt.kod = dr.IsNull("Kod") ? (string)null : dr["Kod"].ToString();
                }
                catch { }
                try
                {
                    // Goes through ToString and int.Parse, so a cell holding 5 becomes 5, while
                    // text that int.Parse rejects leaves the field null.
                    obiekt.lpPrezentacji = dr.IsNull("LpPrezentacji") ? (int?)null : int.Parse(dr["LpPrezentacji"].ToString());
                }
                catch { }
                try
                {
                    obiekt.nazwa = dr.IsNull("Nazwa") ? (string)null : dr["Nazwa"].ToString();
                }
                catch { }
                try
                {
                    // Takes the first character, so "AB" gives 'A'; an empty string throws inside
                    // the try and leaves typ null.
                    obiekt.typ = dr.IsNull("Typ") ? (char?)null : dr["Typ"].ToString()[0];
                }
                catch { }
                try
                {
                    obiekt.kodSlownika = dr.IsNull("KodSlownika") ? (string)null : dr["KodSlownika"].ToString();
                }
                catch { }
                try
                {
                    obiekt.wyrazenie = dr.IsNull("Wyrazenie") ? (string)null : dr["Wyrazenie"].ToString();
                }
                catch { }
                try
                {
                    obiekt.typWartosci = dr.IsNull("TypWartosci") ? (char?)null : dr["TypWartosci"].ToString()[0];
                }
                catch { }
                try
                {
                    obiekt.precyzja = dr.IsNull("Precyzja") ? (short?)null : short.Parse(dr["Precyzja"].ToString());
                }
                catch { }
                try
                {
                    obiekt.oper = dr.IsNull("Oper") ? (string)null : dr["Oper"].ToString();
                }
                catch { }
                try
                {
                    // Parses the text form of the value with the current culture, so the round
                    // trip through ToString depends on that culture.
                    obiekt.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString());
                }
                catch { }
                return obiekt;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns the index of the first row whose three key columns, compared as strings, equal
        /// those of x, or -1 when x is null or no row matches. The key fields of x must be
        /// non-null, since ToString is called on them.
        /// </summary>
        public static int SzukajPozWDT(CRMProduktyPar x, DataTable dt)
        {
            if (x != null)
            {
                int poz = 0;
                // The loop body is empty because all the work is in the condition, which stops at
                // the first row where all three columns match or at the end of the table.
                for (; poz < dt.Rows.Count &&
                        (dt.Rows[poz]["KodGrupy"].ToString() != x.kodGrupy.ToString() ||
                        dt.Rows[poz]["KodProduktu"].ToString() != x.kodProduktu.ToString() ||
                        dt.Rows[poz]["Kod"].ToString() != x.kod.ToString()) ; poz++)
                {  }
                // poz equals Rows.Count only when the scan ran past the last row.
                if (poz != dt.Rows.Count)
                    return poz;
                else
                    return -1;
            }
            else
                return -1;
        }

        // zwraca 1-szy element o podanej wartości w danej kolumnie datatable
        // input: nazwaKolumny - np. "kod"
        //        wartKolumny - np. "01"
        //        dt - nazwa datatable'a
        public static CRMProduktyPar SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            // Any error, such as an unknown column name, is swallowed and yields null.
            try
            {
                int poz = 0;
                // The comparison is exact and case-sensitive on the cell's string form. A DBNull
                // cell reads as an empty string, so passing "" also matches null cells.
                for (; poz < dt.Rows.Count &&
                        dt.Rows[poz][nazwaKolumny].ToString() != wartKolumny; poz++) { }
                if (poz != dt.Rows.Count)
                    return DataRow2CRMProduktyPar(dt.Rows[poz]);
                else
                    return null;
            }
            catch { return null; }
        }

        #region IKlasaDziedzinowa Members

        /// <summary>
        /// The interface members return fixed values whatever key is passed: no object, false, and
        /// empty strings.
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
    }

}
