/*
 * Reads and writes rows of the CRMSlowniki table, where each entry is keyed by the pair
 * kodSlownika and kod and carries a name, the operator's login and a timestamp. Everything goes
 * through the static baza and upr objects, so SetBaza and SetUprawnienia must run before any query
 * or write. Instance methods act on the object's own fields, and static methods load whole sets or
 * single rows. Usun wraps an update and a delete in one transaction. DataRow2CRMSlowniki turns
 * rows back into objects for the lookup helpers.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;

namespace CRM
{
    [InitDb]
    [InitUpr]
    public class CRMSlowniki : IKlasaDziedzinowa
    {
        public string kodSlownika;
        public string kod;
        public string nazwa;
        public string oper;
        public DateTime? dataCzas;
        /// <summary>
        /// Shared by every instance; it stays null until SetBaza is called.
        /// </summary>
        private static DostepBd baza;
        /// <summary>
        /// Supplies upr.Login, which writes store in the Oper column.
        /// </summary>
        private static Uprawnienia upr;

        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }

        public CRMSlowniki(string kodSlownika, string kod, string nazwa, string oper, DateTime? dataCzas)
        {
            this.kodSlownika = kodSlownika;
            this.kod = kod;
            this.nazwa = nazwa;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        public CRMSlowniki()
        {
        }

        public static DataSet DajWszystko(DataSet ds)
        {
            // The column names are selected in lower case, while the key lookup below uses
            // "KodSlownika" and "Kod". DataColumnCollection falls back to a case-insensitive name
            // match, so both columns are found.
            baza.PolDajDS_DA("select kodSlownika, kod, nazwa, oper, dataCzas from CRMSlowniki", "CRMSlowniki", ds);
            // The two-column key lets callers find or merge rows by kodSlownika plus kod.
            ds.Tables["CRMSlowniki"].PrimaryKey = new DataColumn[] { ds.Tables["CRMSlowniki"].Columns["KodSlownika"], ds.Tables["CRMSlowniki"].Columns["Kod"] };
            return ds;
        }

        public static CRMSlowniki DajObiekt(string kodSlownika, string kod)
        {
            string sql = "select kodSlownika, kod, nazwa, oper, dataCzas from CRMSlowniki where KodSlownika=@0 AND Kod=@1";
            // Parameters come in triples of value, DbType and length. A null value becomes DBNull
            // with a length of 1, so the length is never taken from a null string.
            object[] parametry = new object[]
            {
                (object)kodSlownika ?? DBNull.Value, DbType.AnsiString, kodSlownika == null ? 1 : kodSlownika.Length,
                (object)kod ?? DBNull.Value, DbType.AnsiString, kod == null ? 1 : kod.Length
            };
            DataTable dt = baza.PolDajDT_DA(sql, parametry);
            CRMSlowniki wynik = null;
            // If no row matches, the result stays null. If several rows match, only the first is
            // used.
            if (dt.Rows.Count > 0)
            {
                wynik = DataRow2CRMSlowniki(dt.Rows[0]);
            }
            return wynik;
        }

        public static bool CzyIstnieje(string kodSlownika, string kod)
        {
            string sql = "select count(*) from CRMSlowniki where KodSlownika=@0 AND Kod=@1";
            object[] parametry = new object[]
            {
                (object)kodSlownika ?? DBNull.Value, DbType.AnsiString, kodSlownika == null ? 1 : kodSlownika.Length,
                (object)kod ?? DBNull.Value, DbType.AnsiString, kod == null ? 1 : kod.Length
            };
            // The result is true for any count above zero.
            return baza.PolDajInt(sql, parametry) > 0;
        }

        public bool Dopisz()
        {
            // DataCzas comes from the server's GetDate(), and Oper comes from the current login.
            // The oper and dataCzas fields of this object are not written by this method.
            string sql = "insert into CRMSlowniki(KodSlownika, Kod, Nazwa, Oper, DataCzas) values (@0, @1, @2, @3, GetDate())";
            object[] parametry = new object[]
            {
                (object)kodSlownika ?? DBNull.Value, DbType.AnsiString, kodSlownika == null ? 1 : kodSlownika.Length,
                (object)kod ?? DBNull.Value, DbType.AnsiString, kod == null ? 1 : kod.Length,
                (object)nazwa ?? DBNull.Value, DbType.AnsiString, nazwa == null ? 1 : nazwa.Length,
                upr.Login, DbType.AnsiString, upr.Login.Length
            };
            // The result is always true: a failed write shows up only as whatever PolBezW throws.
            baza.PolBezW(sql, parametry);
            return true;
        }

        public bool Modyfikuj()
        {
            // The WHERE clause uses the same current kodSlownika and kod as the SET clause, so the
            // key columns are written back unchanged. Only Nazwa, Oper and DataCzas actually
            // change.
            string sql = "update CRMSlowniki set KodSlownika=@0, Kod=@1, Nazwa=@2, Oper=@3, DataCzas=GetDate() where KodSlownika=@4 and Kod=@5";
            object[] parametry = new object[]
            {
                (object)kodSlownika ?? DBNull.Value, DbType.AnsiString, kodSlownika == null ? 1 : kodSlownika.Length,
                (object)kod ?? DBNull.Value, DbType.AnsiString, kod == null ? 1 : kod.Length,
                (object)nazwa ?? DBNull.Value, DbType.AnsiString, nazwa == null ? 1 : nazwa.Length,
                upr.Login, DbType.AnsiString, upr.Login.Length,
                (object)kodSlownika ?? DBNull.Value, DbType.AnsiString, kodSlownika == null ? 1 : kodSlownika.Length,
                (object)kod ?? DBNull.Value, DbType.AnsiString, kod == null ? 1 : kod.Length
            };
            baza.PolBezW(sql, parametry);
            return true;
        }

        public bool Usun()
        {
            // Only when OtworzTransakcje returns true does this method itself commit or roll back
            // and close the connection. Otherwise it leaves those steps to whoever opened the
            // transaction.
            baza.OtworzPolaczenie();
            bool transakcja = baza.OtworzTransakcje();
            // These fields are set only on this object. The update below writes upr.Login and the
            // server time itself.
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                // The row is first stamped with the deleting login and time, then deleted in the
                // same transaction.
                Modyfikuj();
                string sql = "delete from CRMSlowniki where KodSlownika=@0 and Kod=@1 ";
                object[] parametry = new object[]
                {
                    (object)kodSlownika ?? DBNull.Value, DbType.AnsiString, kodSlownika == null ? 1 : kodSlownika.Length,
                    (object)kod ?? DBNull.Value, DbType.AnsiString, kod == null ? 1 : kod.Length
                };
                baza.PolBezW(sql, parametry);
                if (transakcja)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception)
            {
                if (transakcja)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                // The exception is rethrown after rollback, so callers still see the failure.
                throw;
            }
            return true;
        }

        public static CRMSlowniki DataRow2CRMSlowniki(DataRow dr)
        {
            // Each column is read in its own try, so a missing or unreadable column leaves just
            // that field at its default, and the others are still filled. For example, a row
            // without an Oper column still yields kodSlownika, kod, nazwa and dataCzas.
            try
            {
                CRMSlowniki obiekt = new CRMSlowniki();
                try
                {
                    obiekt.kodSlownika = dr.IsNull("KodSlownika") ? null : dr["KodSlownika"].ToString();
                }
                catch
                {
                }
                try
                {
                    obiekt.kod = dr.IsNull("Kod") ? null : dr["Kod"].ToString();
                }
                catch
                {
                }
                try
                {
                    obiekt.nazwa = dr.IsNull("Nazwa") ? null : dr["Nazwa"].ToString();
                }
                catch
                {
                }
                try
                {
                    obiekt.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString();
                }
                catch
                {
                }
                try
                {
                    // The value goes through its string form and back, so the parse depends on the
                    // current culture's date format. If the parse fails, dataCzas stays null.
                    obiekt.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString());
                }
                catch
                {
                }
                return obiekt;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Does a linear scan for the first row whose KodSlownika and Kod both equal x's values,
        /// compared as strings. It returns that row's index, or -1 when there is no match or x is
        /// null. It expects both key fields of x to be set.
        /// </summary>
        public static int SzukajPozWDT(CRMSlowniki x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                for (; i < dt.Rows.Count && (dt.Rows[i]["KodSlownika"].ToString() != x.kodSlownika.ToString() || dt.Rows[i]["Kod"].ToString() != x.kod.ToString()); i++)
                {
                }
                if (i != dt.Rows.Count)
                {
                    return i;
                }
                return -1;
            }
            return -1;
        }

        /// <summary>
        /// Returns the first row whose named column, as a string, equals wartKolumny, converted to
        /// an object. It returns null when nothing matches or when any step throws, such as an
        /// unknown column name.
        /// </summary>
        public static CRMSlowniki SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                for (; i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny; i++)
                {
                }
                if (i == dt.Rows.Count)
                {
                    return null;
                }
                return DataRow2CRMSlowniki(dt.Rows[i]);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// The IKlasaDziedzinowa members below return fixed values: null, false, and "" twice.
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

        public static DataSet DajWszystkoDlaSlownika(DataSet ds, string pKodSlownika)
        {
            // Here pKodSlownika must not be null, because its Length is read directly. The rows
            // come back ordered by Kod.
            baza.PolDajDS_DA("select * from CRMSlowniki where KodSlownika=@0 order by Kod", "CRMSlowniki", ds, new object[] { pKodSlownika, DbType.AnsiString, pKodSlownika.Length });
            ds.Tables["CRMSlowniki"].PrimaryKey = new DataColumn[] { ds.Tables["CRMSlowniki"].Columns["KodSlownika"], ds.Tables["CRMSlowniki"].Columns["Kod"] };
            return ds;
        }
    }
}
