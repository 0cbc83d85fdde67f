/*
 * Maps rows of the KPWyplatyRaport table to objects and back, reading and writing through a static
 * database accessor and taking the operator login from a static permissions object; both must be
 * supplied through SetBaza and SetUprawnienia before any query or write runs. Single rows are
 * identified by a five-part key (register, year, month, list number and save time), which
 * DajObiekt, CzyIstnieje, Modyfikuj and Usun put in their WHERE clauses. Reads either fill a
 * DataSet table or turn a DataRow into an instance through DataRow2KPWyplatyRaport, which
 * DajObiekt and the column search reuse. Dopisz and Modyfikuj stamp Oper with the current login
 * and DataCzas with the server clock, and Usun runs that update and then a delete inside one
 * transaction.
 */
using System;
using System.Data;
using System.Data.Common;
using Infra;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Komunikaty;
using Narzedzia;
using Infra.KP.MethodExtensions;


namespace Infra.KP.Dziedzinowa {
    [InitDb]
    [InitUpr]
    public class KPWyplatyRaport : Infra.Standardy.IKlasaDziedzinowa
    {
        /// <summary>
        /// Shared by every instance and static method; until SetBaza has run, any query here fails
        /// with a NullReferenceException.
        /// </summary>
        static private DostepBd baza;
        /// <summary>
        /// Its Login is what Dopisz and Modyfikuj write into Oper, and its length sets that
        /// parameter's size.
        /// </summary>
        static private Uprawnienia upr;

        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }

        #region DEKLARACJE POL


        /// <summary>
        /// The first five fields form the row key used by lookups, update and delete; the rest are
        /// plain data.
        /// </summary>
        public char? rejestrLP;
        public int? rokObrach;
        public int? mcObrach;
        public int? nrListy;
        public DateTime? dataZapisu;
        public int? nrBledu;
        public string komentarz;
        public int? nrEwid;
        public decimal? wartosc;
        /// <summary>
        /// oper and dataCzas are filled on reads only: writes take the login from upr and the time
        /// from the server's GetDate, not from these fields.
        /// </summary>
        public string oper;
        public DateTime? dataCzas;

        #endregion

        #region KONSTRUKTORY

        public KPWyplatyRaport(char? rejestrLP, int? rokObrach, int? mcObrach, int? nrListy, DateTime? dataZapisu, int? nrBledu, String komentarz, int? nrEwid, decimal? wartosc, String oper, DateTime? dataCzas)
        {
            this.rejestrLP = rejestrLP;
            this.rokObrach = rokObrach;
            this.mcObrach = mcObrach;
            this.nrListy = nrListy;
            this.dataZapisu = dataZapisu;
            this.nrBledu = nrBledu;
            this.komentarz = komentarz;
            this.nrEwid = nrEwid;
            this.wartosc = wartosc;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        public KPWyplatyRaport()
        {
        }
        #endregion

        #region POBIERANIE OBIEKTOW

        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select rejestrLP, rokObrach, mcObrach, nrListy, dataZapisu, nrBledu, komentarz, nrEwid, wartosc, oper, dataCzas from KPWyplatyRaport",
                "KPWyplatyRaport", ds);
            // Columns are looked up by name without regard to case, so "RejestrLP" finds the
            // selected "rejestrLP". Setting the key throws if the loaded rows hold duplicate or
            // null values in these five columns.
            ds.Tables["KPWyplatyRaport"].PrimaryKey = new DataColumn[] { ds.Tables["KPWyplatyRaport"].Columns["RejestrLP"], ds.Tables["KPWyplatyRaport"].Columns["RokObrach"], ds.Tables["KPWyplatyRaport"].Columns["McObrach"], ds.Tables["KPWyplatyRaport"].Columns["NrListy"], ds.Tables["KPWyplatyRaport"].Columns["DataZapisu"] };

            return ds;
        }

        public static KPWyplatyRaport DajObiekt(char? rejestrLP, int? rokObrach, int? mcObrach, int? nrListy, DateTime? dataZapisu)
        {
            // Each parameter is a value, DbType and size triple; a null part goes as DBNull with
            // size 1, otherwise with its byte width (2 for Int16, 4 for DateTime). Under standard
            // SQL null comparison a null key part matches no row, so the result is then null.
            DataTable
                dt = baza.PolDajDT_DA("select rejestrLP, rokObrach, mcObrach, nrListy, dataZapisu, nrBledu, komentarz, nrEwid, wartosc, oper, dataCzas from KPWyplatyRaport where RejestrLP=@0 AND RokObrach=@1 AND McObrach=@2 AND NrListy=@3 AND DataZapisu=@4",
                    (rejestrLP.HasValue ? (object)rejestrLP : DBNull.Value), DbType.StringFixedLength, (rejestrLP == null ? 1 : 1), (rokObrach.HasValue ? (object)rokObrach : DBNull.Value), DbType.Int16, (rokObrach == null ? 1 : 2), (mcObrach.HasValue ? (object)mcObrach : DBNull.Value), DbType.Int16, (mcObrach == null ? 1 : 2), (nrListy.HasValue ? (object)nrListy : DBNull.Value), DbType.Int16, (nrListy == null ? 1 : 2), (dataZapisu.HasValue ? (object)dataZapisu : DBNull.Value), DbType.DateTime, (dataZapisu == null ? 1 : 4));
            KPWyplatyRaport res = null;
            // Only the first row is used; with no match the method returns null rather than
            // throwing.
            if (dt.Rows.Count > 0)
            {
                res = DataRow2KPWyplatyRaport(dt.Rows[0]);
            }
            return res;
        }

        public static bool CzyIstnieje
            (char? rejestrLP, int? rokObrach, int? mcObrach, int? nrListy, DateTime? dataZapisu)
        {
            // Same key parameters as DajObiekt; true when at least one row matches.
            return baza.PolDajInt
                ("select count(*) from KPWyplatyRaport where RejestrLP=@0 AND RokObrach=@1 AND McObrach=@2 AND NrListy=@3 AND DataZapisu=@4", (rejestrLP.HasValue ? (object)rejestrLP : DBNull.Value), DbType.StringFixedLength, (rejestrLP == null ? 1 : 1), (rokObrach.HasValue ? (object)rokObrach : DBNull.Value), DbType.Int16, (rokObrach == null ? 1 : 2), (mcObrach.HasValue ? (object)mcObrach : DBNull.Value), DbType.Int16, (mcObrach == null ? 1 : 2), (nrListy.HasValue ? (object)nrListy : DBNull.Value), DbType.Int16, (nrListy == null ? 1 : 2), (dataZapisu.HasValue ? (object)dataZapisu : DBNull.Value), DbType.DateTime, (dataZapisu == null ? 1 : 4)) > 0;
        }

        #endregion
        #region METODY OPERUJACE NA BAZIE DANYCH

        public bool Dopisz()
        {
            // Ten parameters fill @0 to @9, and DataCzas comes from the server clock. komentarz is
            // sized by its length, or 1 when null. wartosc is wrapped in a Paczka with size 5.
            baza.PolBezW("insert into KPWyplatyRaport(RejestrLP, RokObrach, McObrach, NrListy, DataZapisu, NrBledu, Komentarz, NrEwid, Wartosc, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, GetDate())",
            (rejestrLP.HasValue ? (object)rejestrLP : DBNull.Value), DbType.StringFixedLength, (rejestrLP == null ? 1 : 1), (rokObrach.HasValue ? (object)rokObrach : DBNull.Value), DbType.Int16, (rokObrach == null ? 1 : 2), (mcObrach.HasValue ? (object)mcObrach : DBNull.Value), DbType.Int16, (mcObrach == null ? 1 : 2), (nrListy.HasValue ? (object)nrListy : DBNull.Value), DbType.Int16, (nrListy == null ? 1 : 2), (dataZapisu.HasValue ? (object)dataZapisu : DBNull.Value), DbType.DateTime, (dataZapisu == null ? 1 : 4), (nrBledu.HasValue ? (object)nrBledu : DBNull.Value), DbType.Int16, (nrBledu == null ? 1 : 2), (komentarz != null ? komentarz : (object)DBNull.Value), DbType.AnsiString, (komentarz == null ? 1 : komentarz.Length), (nrEwid.HasValue ? (object)nrEwid : DBNull.Value), DbType.Int32, (nrEwid == null ? 1 : 4), new Paczka((wartosc.HasValue ? (object)wartosc : DBNull.Value), 10, 2), DbType.Decimal, 5, upr.Login, DbType.AnsiString, upr.Login.Length);
            // Returns true whenever PolBezW returns, so the result does not report whether a row
            // was written.
            return true;
        }

        public bool Modyfikuj()
        {
            // The key is written back to the same values it is matched on (@10 to @14 repeat @0 to
            // @4), so this method cannot move a row to a new key; to change a key, delete and
            // insert instead.
            baza.PolBezW("update KPWyplatyRaport set RejestrLP=@0, RokObrach=@1, McObrach=@2, NrListy=@3, DataZapisu=@4, NrBledu=@5, Komentarz=@6, NrEwid=@7, Wartosc=@8, Oper=@9, DataCzas=GetDate() where RejestrLP=@10 and RokObrach=@11 and McObrach=@12 and NrListy=@13 and DataZapisu=@14",
            (rejestrLP.HasValue ? (object)rejestrLP : DBNull.Value), DbType.StringFixedLength, (rejestrLP == null ? 1 : 1), (rokObrach.HasValue ? (object)rokObrach : DBNull.Value), DbType.Int16, (rokObrach == null ? 1 : 2), (mcObrach.HasValue ? (object)mcObrach : DBNull.Value), DbType.Int16, (mcObrach == null ? 1 : 2), (nrListy.HasValue ? (object)nrListy : DBNull.Value), DbType.Int16, (nrListy == null ? 1 : 2), (dataZapisu.HasValue ? (object)dataZapisu : DBNull.Value), DbType.DateTime, (dataZapisu == null ? 1 : 4), (nrBledu.HasValue ? (object)nrBledu : DBNull.Value), DbType.Int16, (nrBledu == null ? 1 : 2), (komentarz != null ? komentarz : (object)DBNull.Value), DbType.AnsiString, (komentarz == null ? 1 : komentarz.Length), (nrEwid.HasValue ? (object)nrEwid : DBNull.Value), DbType.Int32, (nrEwid == null ? 1 : 4), new Paczka((wartosc.HasValue ? (object)wartosc : DBNull.Value), 10, 2), DbType.Decimal, 5, upr.Login, DbType.AnsiString, upr.Login.Length, (rejestrLP.HasValue ? (object)rejestrLP : DBNull.Value), DbType.StringFixedLength, (rejestrLP == null ? 1 : 1), (rokObrach.HasValue ? (object)rokObrach : DBNull.Value), DbType.Int16, (rokObrach == null ? 1 : 2), (mcObrach.HasValue ? (object)mcObrach : DBNull.Value), DbType.Int16, (mcObrach == null ? 1 : 2), (nrListy.HasValue ? (object)nrListy : DBNull.Value), DbType.Int16, (nrListy == null ? 1 : 2), (dataZapisu.HasValue ? (object)dataZapisu : DBNull.Value), DbType.DateTime, (dataZapisu == null ? 1 : 4));
            return true;
        }

        public bool Usun()
        {
            baza.OtworzPolaczenie();
            // kon tells whether this call should end the transaction; only then does it commit or
            // roll back and close the connection.
            bool kon = baza.OtworzTransakcje();
            // These fields only mirror, in memory, the Oper and DataCzas values that Modyfikuj
            // writes to the row.
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                // The update runs first, inside the same transaction as the delete, so the row
                // carries this login and time just before it is removed.
                Modyfikuj();
                baza.PolBezW("delete from KPWyplatyRaport where RejestrLP=@0 and RokObrach=@1 and McObrach=@2 and NrListy=@3 and DataZapisu=@4 ", (rejestrLP.HasValue ? (object)rejestrLP : DBNull.Value), DbType.StringFixedLength, (rejestrLP == null ? 1 : 1), (rokObrach.HasValue ? (object)rokObrach : DBNull.Value), DbType.Int16, (rokObrach == null ? 1 : 2), (mcObrach.HasValue ? (object)mcObrach : DBNull.Value), DbType.Int16, (mcObrach == null ? 1 : 2), (nrListy.HasValue ? (object)nrListy : DBNull.Value), DbType.Int16, (nrListy == null ? 1 : 2), (dataZapisu.HasValue ? (object)dataZapisu : DBNull.Value), DbType.DateTime, (dataZapisu == null ? 1 : 4));
                if (kon)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception msg)
            {
                // On any failure the transaction is rolled back when owned, and the exception is
                // rethrown to the caller.
                if (kon)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw msg;
            }
            return true;
        }

        #endregion
        #region METODY STATYCZNE POMOCNICZE

        /// <summary>
        /// Each field is read in its own try block, so a value that cannot be parsed leaves just
        /// that field null and the rest still load. Most values go through ToString and Parse, so
        /// date and decimal parsing follow the current culture; DataZapisu keeps its full value.
        /// </summary>
        public static KPWyplatyRaport DataRow2KPWyplatyRaport(System.Data.DataRow dr)
        {
            try
            {
                KPWyplatyRaport koresp = new KPWyplatyRaport();
                // Only the first character of RejestrLP is kept; an empty string throws here and
                // is caught, leaving rejestrLP null.
                try
                { koresp.rejestrLP = (!dr.IsNull("RejestrLP") ? (char?)dr["RejestrLP"].ToString()[0] : (char?)null); }
                catch { }
                try
                { koresp.rokObrach = (!dr.IsNull("RokObrach") ? (int?)int.Parse(dr["RokObrach"].ToString()) : (int?)null); }
                catch { }
                try
                { koresp.mcObrach = (!dr.IsNull("McObrach") ? (int?)int.Parse(dr["McObrach"].ToString()) : (int?)null); }
                catch { }
                try
                { koresp.nrListy = (!dr.IsNull("NrListy") ? (int?)int.Parse(dr["NrListy"].ToString()) : (int?)null); }
                catch { }
                try
                { koresp.dataZapisu = (!dr.IsNull("DataZapisu") ? (DateTime?)Convert.ToDateTime(dr["DataZapisu"]) : (DateTime?)null); }
                catch { }
                try
                { koresp.nrBledu = (!dr.IsNull("NrBledu") ? (int?)int.Parse(dr["NrBledu"].ToString()) : (int?)null); }
                catch { }
                try
                { koresp.komentarz = (!dr.IsNull("Komentarz") ? (string)dr["Komentarz"].ToString() : (string)null); }
                catch { }
                try
                { koresp.nrEwid = (!dr.IsNull("NrEwid") ? (int?)int.Parse(dr["NrEwid"].ToString()) : (int?)null); }
                catch { }

                try
                { koresp.wartosc = (!dr.IsNull("Wartosc") ? (decimal?)decimal.Parse(dr["Wartosc"].ToString()) : (decimal?)null); }
                catch { }
                try
                { koresp.oper = (!dr.IsNull("Oper") ? (string)dr["Oper"].ToString() : (string)null); }
                catch { }
                // DateTime.ToString drops fractions of a second, so a stored 12:00:00.500 comes
                // back as 12:00:00.
                try
                { koresp.dataCzas = (!dr.IsNull("DataCzas") ? (DateTime?)DateTime.Parse(dr["DataCzas"].ToString()) : (DateTime?)null); }
                catch { }

                return koresp;
            }
            catch { return null; }
        }

        public static int SzukajPozWDT(KPWyplatyRaport x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                // Values are compared as text, and a null field and a DBNull cell both give "", so
                // they count as equal. DataZapisu is compared by its ToString form, which has no
                // fractions of a second, so rows differing only in milliseconds match the first
                // one.
                for (; (i < dt.Rows.Count) && ((dt.Rows[i]["RejestrLP"].ToString() != x.rejestrLP.ToString()) || (dt.Rows[i]["RokObrach"].ToString() != x.rokObrach.ToString()) || (dt.Rows[i]["McObrach"].ToString() != x.mcObrach.ToString()) || (dt.Rows[i]["NrListy"].ToString() != x.nrListy.ToString()) || (dt.Rows[i]["DataZapisu"].ToString() != x.dataZapisu.ToString())); i++) ;
                // Reaching the end of the table means no match, reported as -1, the same as for a
                // null x.
                if (i != dt.Rows.Count)
                {
                    return i;
                }
                else { return -1; }
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// Returns the first matching row as an object, not its position. An unknown column name
        /// throws inside the loop and yields null, the same as no match.
        /// </summary>
        public static KPWyplatyRaport SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                for (; (i < dt.Rows.Count) && ((dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)); i++) ;
                if (i == dt.Rows.Count)
                {
                    return null;
                }
                else { return DataRow2KPWyplatyRaport(dt.Rows[i]); }
            }
            catch
            {
                return null;
            }
        }

        #endregion

        #region IKlasaDziedzinowa Members

        /// <summary>
        /// These members return fixed values and ignore klucz.
        /// </summary>
        public Infra.Standardy.IKlasaDziedzinowa I_PobierzObiekt(string klucz)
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


        #region

        /// <summary>
        /// Metoda umożliwia pobranie danych dla listy płac.
        /// </summary>
        public static void DajWszystkoDlaListyPlac(
            char rejestrLP,
            Infra.Typy.RokMiesiac rokMiesiac,
            int nrListy,
            DataSet ds)
        {

            // The left join keeps report rows that have no XKop person with SySlow 'XKP', giving
            // them an empty name. The name is surname, then a space and first name; when Imie1 is
            // null, ' ' + Imie1 is null, so only the surname remains. Rows are ordered newest
            // DataZapisu first, then by NrEwid ascending. Identyfikator is selected but has no
            // field in this class.
            string resQuery =
            @"SELECT
	Rap.RejestrLP, Rap.RokObrach, Rap.McObrach, Rap.NrListy, Rap.DataZapisu, Rap.Identyfikator, Rap.NrBledu, Rap.Komentarz, Rap.NrEwid, Rap.Wartosc, Rap.Oper, Rap.DataCzas, COALESCE(XK.Nazwisko, '') + COALESCE(' ' + XK.Imie1, '') XKOPNazwiskoImie
FROM
	KPWyplatyRaport Rap
LEFT OUTER JOIN XKop XK
	ON	Rap.NrEwid = XK.NrEwid
	AND	XK.SySlow = 'XKP'
WHERE
	Rap.RejestrLP = @0
	AND	Rap.RokObrach = @1
	AND	Rap.McObrach = @2
	AND	NrListy = @3
ORDER BY
	Rap.DataZapisu DESC, NrEwid ASC
            ";

            // rokMiesiac supplies @1 and @2. The rows go into the same table name as DajWszystko,
            // but no primary key is set here.
            baza.PolDajDS_DA(resQuery, "KPWyplatyRaport", ds,
                rejestrLP, DbType.AnsiStringFixedLength, 1,
                rokMiesiac.Rok, DbType.Int16, 2,
                rokMiesiac.Miesiac, DbType.Int16, 2,
                nrListy, DbType.Int16, 2);
        }

        public static int DajLiczbeZapisowOBledachListyIOperatora(char rejestrLP, int rokObrach, int mcObrach, int nrListy, string oper)
        {
            // Rows whose NrBledu is null fail the "<> 0" test as well, so only rows with a nonzero
            // error number are counted.
            const string query =
            @"SELECT
	COUNT(*)
FROM
	KPWyplatyRaport
WHERE
	NrBledu <> 0
    AND RejestrLP = @0
	AND	RokObrach = @1
	AND	McObrach = @2
	AND	NrListy = @3
	AND	Oper = @4";

            // oper must not be null, because its Length sizes the last parameter before the query
            // is sent.
            return baza.PolDajInt(query, rejestrLP, DbType.AnsiStringFixedLength, 1,
                rokObrach, DbType.Int16, 2,
                mcObrach, DbType.Int16, 2,
                nrListy, DbType.Int16, 2,
                oper, DbType.AnsiString, oper.Length);
        }
        #endregion
    }
}
