/*
 * Reads and writes rows of the CZLokaleZmiany table and maps them to and from instances of this
 * class. Each row is identified by building code, house number, unit number and the DataObowOd
 * date. All database work goes through the static baza and upr objects, so SetBaza and
 * SetUprawnienia must run before any query or write. Writes build a flat list of value, DbType and
 * size triples whose order fixes the @n placeholders, while reads turn each DataRow column back
 * into a nullable field through the Daj helpers. Usun updates and then deletes a row inside one
 * transaction, and the static Zmien and Usun methods copy or remove whole groups of rows by
 * building or unit.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;

namespace Infra.Czynsze
{
    [InitDb]
    [InitUpr]
    public class CZLokaleZmiany : IKlasaDziedzinowa
    {
        /// <summary>
        /// Select list of all 23 columns, used by DajWszystko and DajObiekt; DataRow2CZLokaleZmiany
        /// reads columns by name, so their order here does not matter to it.
        /// </summary>
        private const string Kolumny = "kodBudynku, nrDomu, nrLokalu, dataObowOd, kondygnacja, dataWprowadzDoEwidST, dataZdjeciaZEwidST, iloscIzb, powOgolem, powUzyt, powMieszkalna, powGarazy, powGrzewcza, powKomorek, cO, gaz, kanalizacja, zimnaWoda, cieplaWoda, opisLokalu, typZasobu, oper, dataCzas";

        /// <summary>
        /// Initial values matter: a column that fails to read in DataRow2CZLokaleZmiany leaves its
        /// field at this value, so for example a missing Kondygnacja column leaves kondygnacja at
        /// 0, but a missing DataWprowadzDoEwidST leaves null.
        /// </summary>
        public string kodBudynku = "";
        public string nrDomu = "";
        public string nrLokalu = "";
        public DateTime? dataObowOd = DateTime.MinValue;
        public int? kondygnacja = 0;
        public DateTime? dataWprowadzDoEwidST;
        public DateTime? dataZdjeciaZEwidST;
        public int? iloscIzb = 0;
        public decimal? powOgolem = 0m;
        public decimal? powUzyt = 0m;
        public decimal? powMieszkalna = 0m;
        public decimal? powGarazy = 0m;
        public decimal? powGrzewcza = 0m;
        public decimal? powKomorek = 0m;
        public bool? cO = false;
        public bool? gaz = false;
        public bool? kanalizacja = false;
        public bool? zimnaWoda = false;
        public bool? cieplaWoda = false;
        public string opisLokalu = "";
        public string typZasobu = "";
        public string oper = "";
        public DateTime? dataCzas = DateTime.MinValue;

        /// <summary>
        /// Shared by every instance and every static method; both stay null until the setters run,
        /// and any database call made before then throws a NullReferenceException.
        /// </summary>
        private static DostepBd baza;
        private static Uprawnienia upr;

        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }

        /// <summary>
        /// Copies every value, including oper and dataCzas, although Dopisz and Modyfikuj send the
        /// current login and the server time for those two columns instead.
        /// </summary>
        public CZLokaleZmiany(string kodBudynku, string nrDomu, string nrLokalu, DateTime? dataObowOd, int? kondygnacja, DateTime? dataWprowadzDoEwidST, DateTime? dataZdjeciaZEwidST, int? iloscIzb, decimal? powOgolem, decimal? powUzyt, decimal? powMieszkalna, decimal? powGarazy, decimal? powGrzewcza, decimal? powKomorek, bool? cO, bool? gaz, bool? kanalizacja, bool? zimnaWoda, bool? cieplaWoda, string opisLokalu, string typZasobu, string oper, DateTime? dataCzas)
        {
            this.kodBudynku = kodBudynku;
            this.nrDomu = nrDomu;
            this.nrLokalu = nrLokalu;
            this.dataObowOd = dataObowOd;
            this.kondygnacja = kondygnacja;
            this.dataWprowadzDoEwidST = dataWprowadzDoEwidST;
            this.dataZdjeciaZEwidST = dataZdjeciaZEwidST;
            this.iloscIzb = iloscIzb;
            this.powOgolem = powOgolem;
            this.powUzyt = powUzyt;
            this.powMieszkalna = powMieszkalna;
            this.powGarazy = powGarazy;
            this.powGrzewcza = powGrzewcza;
            this.powKomorek = powKomorek;
            this.cO = cO;
            this.gaz = gaz;
            this.kanalizacja = kanalizacja;
            this.zimnaWoda = zimnaWoda;
            this.cieplaWoda = cieplaWoda;
            this.opisLokalu = opisLokalu;
            this.typZasobu = typZasobu;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        public CZLokaleZmiany()
        {
        }

        /// <summary>
        /// Appends one value, type and size triple; a null string becomes DBNull with size 1,
        /// otherwise the size is the string length, so "12A" gives size 3.
        /// </summary>
        private static void DodajTekst(List<object> parametry, string wartosc, DbType typ)
        {
            parametry.Add(wartosc != null ? (object)wartosc : DBNull.Value);
            parametry.Add(typ);
            parametry.Add(wartosc == null ? 1 : wartosc.Length);
        }

        /// <summary>
        /// A date is sent with size 4, and a missing date as DBNull with size 1.
        /// </summary>
        private static void DodajDate(List<object> parametry, DateTime? wartosc)
        {
            parametry.Add(wartosc.HasValue ? (object)wartosc.Value : DBNull.Value);
            parametry.Add(DbType.DateTime);
            parametry.Add(wartosc.HasValue ? 4 : 1);
        }

        /// <summary>
        /// The int value is declared to the database as Int16 with size 2.
        /// </summary>
        private static void DodajLiczbe(List<object> parametry, int? wartosc)
        {
            parametry.Add(wartosc.HasValue ? (object)wartosc.Value : DBNull.Value);
            parametry.Add(DbType.Int16);
            parametry.Add(wartosc.HasValue ? 2 : 1);
        }

        /// <summary>
        /// The value or DBNull is wrapped in a Paczka together with the bytes 9 and 2, and the size
        /// is 5 whether or not a value is present.
        /// </summary>
        private static void DodajKwote(List<object> parametry, decimal? wartosc)
        {
            parametry.Add(new Paczka(wartosc.HasValue ? (object)wartosc.Value : DBNull.Value, (byte)9, (byte)2));
            parametry.Add(DbType.Decimal);
            parametry.Add(5);
        }

        private static void DodajFlage(List<object> parametry, bool? wartosc)
        {
            parametry.Add(wartosc.HasValue ? (object)wartosc.Value : DBNull.Value);
            parametry.Add(DbType.Boolean);
            parametry.Add(1);
        }

        private static List<object> ParametryKlucza(string kodBudynku, string nrDomu, string nrLokalu, DateTime? dataObowOd)
        {
            List<object> parametry = new List<object>();
            DodajTekst(parametry, kodBudynku, DbType.AnsiString);
            DodajTekst(parametry, nrDomu, DbType.AnsiString);
            DodajTekst(parametry, nrLokalu, DbType.AnsiString);
            DodajDate(parametry, dataObowOd);
            return parametry;
        }

        private List<object> ParametryPol()
        {
            List<object> parametry = ParametryKlucza(kodBudynku, nrDomu, nrLokalu, dataObowOd);
            DodajLiczbe(parametry, kondygnacja);
            DodajDate(parametry, dataWprowadzDoEwidST);
            DodajDate(parametry, dataZdjeciaZEwidST);
            DodajLiczbe(parametry, iloscIzb);
            DodajKwote(parametry, powOgolem);
            DodajKwote(parametry, powUzyt);
            DodajKwote(parametry, powMieszkalna);
            DodajKwote(parametry, powGarazy);
            DodajKwote(parametry, powGrzewcza);
            DodajKwote(parametry, powKomorek);
            DodajFlage(parametry, cO);
            DodajFlage(parametry, gaz);
            DodajFlage(parametry, kanalizacja);
            DodajFlage(parametry, zimnaWoda);
            DodajFlage(parametry, cieplaWoda);
            // Only the description is sent as a fixed-length string; all other texts use
            // AnsiString.
            DodajTekst(parametry, opisLokalu, DbType.AnsiStringFixedLength);
            DodajTekst(parametry, typZasobu, DbType.AnsiString);
            // The Oper column gets the login of the current user, not the oper field, so upr must
            // be set and its Login must not be null because its Length is read.
            parametry.Add(upr.Login);
            parametry.Add(DbType.AnsiString);
            parametry.Add(upr.Login.Length);
            return parametry;
        }

        /// <summary>
        /// Fills the CZLokaleZmiany table of the given DataSet with all rows and returns the same
        /// DataSet.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select " + Kolumny + " from CZLokaleZmiany", "CZLokaleZmiany", ds);
            DataTable tabela = ds.Tables["CZLokaleZmiany"];
            // The select list uses lower-case names such as kodBudynku; the DataColumnCollection
            // indexer falls back to a case-insensitive match, so these lookups still find the
            // columns.
            tabela.PrimaryKey = new DataColumn[] { tabela.Columns["KodBudynku"], tabela.Columns["NrDomu"], tabela.Columns["NrLokalu"], tabela.Columns["DataObowOd"] };
            return ds;
        }

        /// <summary>
        /// Returns only the first matching row, or null when the key has no row.
        /// </summary>
        public static CZLokaleZmiany DajObiekt(string kodBudynku, string nrDomu, string nrLokalu, DateTime? dataObowOd)
        {
            string sql = "select " + Kolumny + " from CZLokaleZmiany where KodBudynku=@0 AND NrDomu=@1 AND NrLokalu=@2 AND DataObowOd=@3";
            DataTable tabela = baza.PolDajDT_DA(sql, ParametryKlucza(kodBudynku, nrDomu, nrLokalu, dataObowOd).ToArray());
            CZLokaleZmiany wynik = null;
            if (tabela.Rows.Count > 0)
            {
                wynik = DataRow2CZLokaleZmiany(tabela.Rows[0]);
            }
            return wynik;
        }

        /// <summary>
        /// Counts the rows with this key instead of loading them.
        /// </summary>
        public static bool CzyIstnieje(string kodBudynku, string nrDomu, string nrLokalu, DateTime? dataObowOd)
        {
            string sql = "select count(*) from CZLokaleZmiany where KodBudynku=@0 AND NrDomu=@1 AND NrLokalu=@2 AND DataObowOd=@3";
            return baza.PolDajInt(sql, ParametryKlucza(kodBudynku, nrDomu, nrLokalu, dataObowOd).ToArray()) > 0;
        }

        /// <summary>
        /// Returns true unconditionally; the result does not report how many rows were written.
        /// </summary>
        public bool Dopisz()
        {
            // DataCzas is set by the server through GetDate, so only 22 placeholders are bound.
            string sql = "insert into CZLokaleZmiany(KodBudynku, NrDomu, NrLokalu, DataObowOd, Kondygnacja, DataWprowadzDoEwidST, DataZdjeciaZEwidST, IloscIzb, PowOgolem, PowUzyt, PowMieszkalna, PowGarazy, PowGrzewcza, PowKomorek, CO, Gaz, Kanalizacja, ZimnaWoda, CieplaWoda, OpisLokalu, TypZasobu, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, GetDate())";
            baza.PolBezW(sql, ParametryPol().ToArray());
            return true;
        }

        /// <summary>
        /// Since SET and WHERE use the same key fields, the key columns are rewritten with their
        /// current values; moving a row to another key takes the Zmien methods instead.
        /// </summary>
        public bool Modyfikuj()
        {
            string sql = "update CZLokaleZmiany set KodBudynku=@0, NrDomu=@1, NrLokalu=@2, DataObowOd=@3, Kondygnacja=@4, DataWprowadzDoEwidST=@5, DataZdjeciaZEwidST=@6, IloscIzb=@7, PowOgolem=@8, PowUzyt=@9, PowMieszkalna=@10, PowGarazy=@11, PowGrzewcza=@12, PowKomorek=@13, CO=@14, Gaz=@15, Kanalizacja=@16, ZimnaWoda=@17, CieplaWoda=@18, OpisLokalu=@19, TypZasobu=@20, Oper=@21, DataCzas=GetDate() where KodBudynku=@22 and NrDomu=@23 and NrLokalu=@24 and DataObowOd=@25";
            // ParametryPol fills @0 to @21 and the appended key triples fill @22 to @25 of the
            // WHERE clause.
            List<object> parametry = ParametryPol();
            parametry.AddRange(ParametryKlucza(kodBudynku, nrDomu, nrLokalu, dataObowOd));
            baza.PolBezW(sql, parametry.ToArray());
            return true;
        }

        /// <summary>
        /// Stamps the row through Modyfikuj and then deletes it, both in one transaction, so a
        /// failure in either step rolls back both when this call owns the transaction.
        /// </summary>
        public bool Usun()
        {
            baza.OtworzPolaczenie();
            // The returned flag decides whether this method commits and closes; when it is false
            // the transaction belongs to the caller and is left open for it.
            bool wlasnaTransakcja = baza.OtworzTransakcje();
            // These assignments change only the in-memory object, because Modyfikuj writes the
            // login from upr and the server time regardless of these fields.
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                Modyfikuj();
                string sql = "delete from CZLokaleZmiany where KodBudynku=@0 and NrDomu=@1 and NrLokalu=@2 and DataObowOd=@3 ";
                baza.PolBezW(sql, ParametryKlucza(kodBudynku, nrDomu, nrLokalu, dataObowOd).ToArray());
                if (wlasnaTransakcja)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception)
            {
                // Rolls back only a transaction opened here and rethrows, so a caller's outer
                // transaction sees the same exception.
                if (wlasnaTransakcja)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw;
            }
            return true;
        }

        /// <summary>
        /// The Daj helpers return null for DBNull and otherwise parse the value's ToString text, so
        /// a value whose text does not parse throws.
        /// </summary>
        private static string DajTekst(DataRow dr, string kolumna)
        {
            return dr.IsNull(kolumna) ? null : dr[kolumna].ToString();
        }

        private static DateTime? DajDate(DataRow dr, string kolumna)
        {
            // Dates go through ToString and DateTime.Parse, a round trip that relies on the
            // current culture formatting and parsing the text the same way.
            return dr.IsNull(kolumna) ? (DateTime?)null : DateTime.Parse(dr[kolumna].ToString());
        }

        private static int? DajLiczbe(DataRow dr, string kolumna)
        {
            return dr.IsNull(kolumna) ? (int?)null : int.Parse(dr[kolumna].ToString());
        }

        private static decimal? DajKwote(DataRow dr, string kolumna)
        {
            return dr.IsNull(kolumna) ? (decimal?)null : decimal.Parse(dr[kolumna].ToString());
        }

        private static bool? DajFlage(DataRow dr, string kolumna)
        {
            return dr.IsNull(kolumna) ? (bool?)null : bool.Parse(dr[kolumna].ToString());
        }

        /// <summary>
        /// Each field is read in its own try block, so one unreadable or missing column only leaves
        /// that field at its initial value while the rest are still filled; the outer catch returns
        /// null.
        /// </summary>
        public static CZLokaleZmiany DataRow2CZLokaleZmiany(DataRow dr)
        {
            try
            {
                CZLokaleZmiany wynik = new CZLokaleZmiany();
                try { wynik.kodBudynku = DajTekst(dr, "KodBudynku"); } catch { }
                try { wynik.nrDomu = DajTekst(dr, "NrDomu"); } catch { }
                try { wynik.nrLokalu = DajTekst(dr, "NrLokalu"); } catch { }
                try { wynik.dataObowOd = DajDate(dr, "DataObowOd"); } catch { }
                try { wynik.kondygnacja = DajLiczbe(dr, "Kondygnacja"); } catch { }
                try { wynik.dataWprowadzDoEwidST = DajDate(dr, "DataWprowadzDoEwidST"); } catch { }
                try { wynik.dataZdjeciaZEwidST = DajDate(dr, "DataZdjeciaZEwidST"); } catch { }
                try { wynik.iloscIzb = DajLiczbe(dr, "IloscIzb"); } catch { }
                try { wynik.powOgolem = DajKwote(dr, "PowOgolem"); } catch { }
                try { wynik.powUzyt = DajKwote(dr, "PowUzyt"); } catch { }
                try { wynik.powMieszkalna = DajKwote(dr, "PowMieszkalna"); } catch { }
                try { wynik.powGarazy = DajKwote(dr, "PowGarazy"); } catch { }
                try { wynik.powGrzewcza = DajKwote(dr, "PowGrzewcza"); } catch { }
                try { wynik.powKomorek = DajKwote(dr, "PowKomorek"); } catch { }
                try { wynik.cO = DajFlage(dr, "CO"); } catch { }
                try { wynik.gaz = DajFlage(dr, "Gaz"); } catch { }
                try { wynik.kanalizacja = DajFlage(dr, "Kanalizacja"); } catch { }
                try { wynik.zimnaWoda = DajFlage(dr, "ZimnaWoda"); } catch { }
                try { wynik.cieplaWoda = DajFlage(dr, "CieplaWoda"); } catch { }
                try { wynik.opisLokalu = DajTekst(dr, "OpisLokalu"); } catch { }
                try { wynik.typZasobu = DajTekst(dr, "TypZasobu"); } catch { }
                try { wynik.oper = DajTekst(dr, "Oper"); } catch { }
                try { wynik.dataCzas = DajDate(dr, "DataCzas"); } catch { }
                return wynik;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Linear search that returns the index of the first row whose four key columns, compared
        /// as text, equal those of x, or -1 when x is null or nothing matches.
        /// </summary>
        public static int SzukajPozWDT(CZLokaleZmiany x, DataTable dt)
        {
            if (x == null)
            {
                return -1;
            }
            int pozycja = 0;
            // ToString is called on the three text keys of x, so they must be non-null; a null
            // dataObowOd gives an empty string, which equals the text of a DBNull cell.
            while (pozycja < dt.Rows.Count
                && (dt.Rows[pozycja]["KodBudynku"].ToString() != x.kodBudynku.ToString()
                    || dt.Rows[pozycja]["NrDomu"].ToString() != x.nrDomu.ToString()
                    || dt.Rows[pozycja]["NrLokalu"].ToString() != x.nrLokalu.ToString()
                    || dt.Rows[pozycja]["DataObowOd"].ToString() != x.dataObowOd.ToString()))
            {
                pozycja++;
            }
            if (pozycja != dt.Rows.Count)
            {
                return pozycja;
            }
            return -1;
        }

        /// <summary>
        /// Returns a new object built from the first row whose named column equals the given text,
        /// or null when no row matches or the lookup throws, as with an unknown column name.
        /// </summary>
        public static CZLokaleZmiany SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int pozycja = 0;
                while (pozycja < dt.Rows.Count && dt.Rows[pozycja][nazwaKolumny].ToString() != wartKolumny)
                {
                    pozycja++;
                }
                if (pozycja == dt.Rows.Count)
                {
                    return null;
                }
                return DataRow2CZLokaleZmiany(dt.Rows[pozycja]);
            }
            catch
            {
                return null;
            }
        }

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

        /// <summary>
        /// Duplicates every row of the old building code under the new code and leaves the original
        /// rows in place; UsunKodBudynku removes rows by code.
        /// </summary>
        public static void ZmienKodBudynku(string oldKod, string newKod)
        {
            // The insert has no column list, so the select list must match the table's column
            // order; oper and dataCzas are copied unchanged rather than restamped.
            baza.PolBezW("insert into CZLokaleZmiany select @1, nrDomu, nrLokalu, dataObowOd, kondygnacja, dataWprowadzDoEwidST, dataZdjeciaZEwidST, iloscIzb, powOgolem, powUzyt, powMieszkalna, powGarazy, powGrzewcza, powKomorek, cO, gaz, kanalizacja, zimnaWoda, cieplaWoda, opisLokalu, typZasobu, oper, dataCzas from CZLokaleZmiany where KodBudynku=@0",
                new object[] { oldKod, DbType.String, oldKod.Length, newKod, DbType.String, newKod.Length });
        }

        /// <summary>
        /// Removes every row of the building, across all houses, units and dates.
        /// </summary>
        public static void UsunKodBudynku(string pKod)
        {
            baza.PolBezW("delete from CZLokaleZmiany  where KodBudynku=@0",
                new object[] { pKod, DbType.String, pKod.Length });
        }

        /// <summary>
        /// Duplicates all dated rows of one unit under the new unit number, keeping the building,
        /// house and the originals.
        /// </summary>
        public static void ZmienNrLokalu(string oldKodBudynku, string oldNrDomu, string oldNrLokalu, string newNrLokalu)
        {
            baza.PolBezW("insert into CZLokaleZmiany select KodBudynku, nrDomu, @3, dataObowOd, kondygnacja, dataWprowadzDoEwidST, dataZdjeciaZEwidST, iloscIzb, powOgolem, powUzyt, powMieszkalna, powGarazy, powGrzewcza, powKomorek, cO, gaz, kanalizacja, zimnaWoda, cieplaWoda, opisLokalu, typZasobu, oper, dataCzas from CZLokaleZmiany where KodBudynku=@0 and NrDomu=@1 and NrLokalu=@2",
                new object[] { oldKodBudynku, DbType.String, oldKodBudynku.Length, oldNrDomu, DbType.String, oldNrDomu.Length, oldNrLokalu, DbType.String, oldNrLokalu.Length, newNrLokalu, DbType.String, newNrLokalu.Length });
        }

        /// <summary>
        /// Removes every dated row of the unit, not just one DataObowOd.
        /// </summary>
        public static void UsunNrLokalu(string oldKodBudynku, string oldNrDomu, string oldNrLokalu)
        {
            baza.PolBezW("delete from CZLokaleZmiany  where KodBudynku=@0 and NrDomu=@1 and NrLokalu=@2",
                new object[] { oldKodBudynku, DbType.String, oldKodBudynku.Length, oldNrDomu, DbType.String, oldNrDomu.Length, oldNrLokalu, DbType.String, oldNrLokalu.Length });
        }
    }
}
