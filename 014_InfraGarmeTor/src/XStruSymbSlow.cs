/*
 * Reads and writes rows of the XStruSymbSlow table, keyed by period and symbol, through a database
 * access object and a permission object that are set once per class. Each SQL parameter is passed
 * as a triple of value, DbType and size, with DBNull and size 1 standing for a null value. Every
 * query result is turned into an object by DataRow2XStruSymbSlow. Deletes first stamp the row with
 * the current login inside a transaction.
 */
using System;
using System.Data;
using Infra.Struktura;
using Infra.Standardy;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using System.Windows.Forms;

namespace Infra.GarmeTor
{
    [InitUpr]
    [InitDb]
    public class XStruSymbSlow : IKlasaDziedzinowa
    {
        public Int32? okresO;
        public String symbol;
        public String nazwa;
        public String opis;
        public String oper;
        public DateTime? dataCzas;
        /// <summary>
        /// These are shared by all instances and must be set through SetBaza and SetUprawnienia
        /// before any query runs.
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

        public XStruSymbSlow(Int32? okresO, String symbol, String nazwa, String opis, String oper, DateTime? dataCzas)
        {
            this.okresO = okresO;
            this.symbol = symbol;
            this.nazwa = nazwa;
            this.opis = opis;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }
        public XStruSymbSlow()
        {
        }

        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select okresO, symbol, nazwa, opis, oper, dataCzas from XStruSymbSlow", "XStruSymbSlow", ds);
            // Setting OkresO and Symbol as the primary key lets callers use Rows.Find on the
            // loaded table.
            ds.Tables["XStruSymbSlow"].PrimaryKey = new DataColumn[] { ds.Tables["XStruSymbSlow"].Columns["OkresO"], ds.Tables["XStruSymbSlow"].Columns["Symbol"] };
            return ds;
        }

        public static XStruSymbSlow DajObiekt(Int32? okresO, String symbol)
        {
            DataTable dt;
            XStruSymbSlow xStruSymbSlow;
            // Only the first matching row is used, and the result is null when no row matches.
            dt = baza.PolDajDT_DA("select okresO, symbol, nazwa, opis, oper, dataCzas from XStruSymbSlow where OkresO=@0 AND Symbol=@1", okresO == null ? (object)DBNull.Value : okresO, DbType.Int16, okresO == null ? 1 : 2, symbol ?? (object)DBNull.Value, DbType.AnsiString, symbol == null ? 1 : symbol.Length);
            xStruSymbSlow = null;
            if (dt.Rows.Count > 0)
                xStruSymbSlow = DataRow2XStruSymbSlow(dt.Rows[0]);
            return xStruSymbSlow;
        }

        public static Boolean CzyIstnieje(Int32? okresO, String symbol)
        {
            Int32 ile = baza.PolDajInt("select count(*) from XStruSymbSlow where OkresO=@0 AND Symbol=@1", okresO == null ? (object)DBNull.Value : okresO, DbType.Int16, okresO == null ? 1 : 2, symbol ?? (object)DBNull.Value, DbType.AnsiString, symbol == null ? 1 : symbol.Length);
            return (ile>0);
        }

        public Boolean Dopisz()
        {
            // The operator is always the logged-in user's login, and the timestamp comes from the
            // server's GetDate(). The fields oper and dataCzas are not written.
            baza.PolBezW("insert into XStruSymbSlow(OkresO, Symbol, Nazwa, Opis, Oper, DataCzas) values (@0, @1, @2, @3, @4, GetDate())", okresO == null ? (object)DBNull.Value : okresO, DbType.Int16, okresO == null ? 1 : 2, symbol ?? (object)DBNull.Value, DbType.AnsiString, symbol == null ? 1 : symbol.Length, nazwa ?? (object)DBNull.Value, DbType.AnsiString, nazwa == null ? 1 : nazwa.Length, opis ?? (object)DBNull.Value, DbType.AnsiString, opis == null ? 1 : opis.Length, upr.Login, DbType.AnsiString, upr.Login.Length);
            return true;
        }

        public Boolean Modyfikuj()
        {
            // Both the SET and the WHERE clauses take the object's current okresO and symbol. The
            // row being updated is therefore the one with the current key, and the key columns are
            // written back with the values they already hold.
            baza.PolBezW("update XStruSymbSlow set OkresO=@0, Symbol=@1, Nazwa=@2, Opis=@3, Oper=@4, DataCzas=GetDate() where OkresO=@5 and Symbol=@6", okresO == null ? (object)DBNull.Value : okresO, DbType.Int16, okresO == null ? 1 : 2, symbol ?? (object)DBNull.Value, DbType.AnsiString, symbol == null ? 1 : symbol.Length, nazwa ?? (object)DBNull.Value, DbType.AnsiString, nazwa == null ? 1 : nazwa.Length, opis ?? (object)DBNull.Value, DbType.AnsiString, opis == null ? 1 : opis.Length, upr.Login, DbType.AnsiString, upr.Login.Length, okresO == null ? (object)DBNull.Value : okresO, DbType.Int16, okresO == null ? 1 : 2, symbol ?? (object)DBNull.Value, DbType.AnsiString, symbol == null ? 1 : symbol.Length);
            return true;
        }

        public Boolean Usun()
        {
            baza.OtworzPolaczenie();
            // Only when OtworzTransakcje reports true does this method commit or roll back and
            // close the connection. Otherwise ending them is left to whoever opened them.
            Boolean trans = baza.OtworzTransakcje();
            
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                // The update runs before the delete, so the row carries the deleting user's login
                // and a server timestamp just before it is removed, inside the same transaction.
                Modyfikuj();
                baza.PolBezW("delete from XStruSymbSlow where OkresO=@0 and Symbol=@1 ", okresO == null ? (object)DBNull.Value : okresO, DbType.Int16, okresO == null ? 1 : 2, symbol ?? (object)DBNull.Value, DbType.AnsiString, symbol == null ? 1 : symbol.Length);
                if (trans)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception e)
            {
                if (trans)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw e;
            }
            return true;
        }

        /// <summary>
        /// Each column is read in its own try block, so a missing column or a value that fails to
        /// parse leaves only that field unset while the others are still filled. A database NULL
        /// becomes an empty string for the text fields.
        /// </summary>
        public static XStruSymbSlow DataRow2XStruSymbSlow(DataRow dr)
        {
            try
            {
                XStruSymbSlow xStruSymbSlow = new XStruSymbSlow();
                try
                {
                    xStruSymbSlow.okresO = Int32.Parse(dr["OkresO"].ToString());
                }
                catch
                {
                }
                try
                {
                    xStruSymbSlow.symbol = dr["Symbol"].ToString();
                }
                catch
                {
                }
                try
                {
                    xStruSymbSlow.nazwa = dr["Nazwa"].ToString();
                }
                catch
                {
                }
                try
                {
                    xStruSymbSlow.opis = dr["Opis"].ToString();
                }
                catch
                {
                }
                try
                {
                    xStruSymbSlow.oper = dr["Oper"].ToString();
                }
                catch
                {
                }
                try
                {
                    xStruSymbSlow.dataCzas = DateTime.Parse(dr["DataCzas"].ToString());
                }
                catch
                {
                }
                return xStruSymbSlow;
            }
            catch
            {
                return null;
            }
        }

        public static Int32 SzukajPozWDT(XStruSymbSlow x, DataTable dt)
        {
            if (x != null)
            {
                Int32 i = 0;
                // Compares the key as strings, so a null okresO matches a cell that renders as an
                // empty string. Returns the first matching row index, or -1 when no row matches or
                // x is null.
                while (i < dt.Rows.Count && (dt.Rows[i]["OkresO"].ToString() != x.okresO.ToString() || dt.Rows[i]["Symbol"].ToString() != x.symbol.ToString()))
                    i++;
                if (i != dt.Rows.Count)
                    return i;
                return -1;
            }
            return -1;
        }

        /// <summary>
        /// Returns the first row whose column, as a string, equals the value, or null when none
        /// does or the column lookup throws.
        /// </summary>
        public static XStruSymbSlow SzukajPozWDTPoKolumnie(String nazwaKolumny, String wartKolumny, DataTable dt)
        {
            try
            {
                Int32 i = 0;
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)
                    i++;
                if (i == dt.Rows.Count)
                    return null;
                return DataRow2XStruSymbSlow(dt.Rows[i]);
            }
            catch
            {
                return null;
            }
        }

        #region IKlasaDziedzinowa Members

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
        /// Builds a LIKE pattern that matches symbols containing the fragment starting at character
        /// odZnaku. For example, symbol "AB" with odZnaku 3 gives "AB%", which is padded with two
        /// leading underscores to "__AB%". With odZnaku 1 nothing is padded, so the search is a
        /// plain prefix match.
        /// </summary>
        public static Boolean CzyIstniejeFragmentXStruSymbSlow(String symbol, Int32 okresO, Int32 odZnaku)
        {
            String symbolP = symbol + "%";
            symbolP = symbolP.PadLeft(symbolP.Length + (odZnaku-1), '_');

            Int32 ile = baza.PolDajInt("select count(*) from XStruSymbSlow where OkresO=@0 AND Symbol LIKE @1", okresO, DbType.Int16, 2, symbolP ?? (object)DBNull.Value, DbType.AnsiString, symbolP == null ? 1 : symbolP.Length);
            return (ile > 0);
        }


    }
}
