/*
 * Maps rows of the XTytulKonta table to objects and back, through a static database accessor and
 * permissions object that must be set by SetBaza and SetUprawnienia before any query or delete
 * runs. Static reads return the whole table as a DataSet, one object by key, or an existence flag;
 * instance methods insert, update and delete the row keyed by kodTytuluKonta. Deleting first
 * stamps the row with the current login and time through an update, then removes it inside a
 * transaction. Helpers turn DataRows into objects and scan DataTables linearly, and the interface
 * methods delegate to the static reads.
 */
using System;
using System.Linq;

using System.Data;

using Infra.Bazy;
using Infra.Standardy;
using Infra.Bezpieczenstwo;
using Infra.Formy;

namespace Infra.GarmeTor
{
    [Infra.Formy.InitDb]
    [Infra.Formy.InitUpr]
    public class XTytulKonta : IKlasaDziedzinowa
    {
        private static Infra.Bazy.DostepBd baza;
        private static Uprawnienia upr;
        public static void SetBaza(Infra.Bazy.DostepBd baza1)
        {
            baza = baza1;
        }
        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }

        public String kodTytuluKonta = "";
        public String opis = "";
        public String oper = "";
        /// <summary>
        /// Day and month are both 1, so the default of 1 January 1753 parses the same under any
        /// culture's date order.
        /// </summary>
        public DateTime dataCzas = Convert.ToDateTime("1-1-1753");
        public XTytulKonta(String kodTytuluKonta, String opis, String oper, DateTime dataCzas)
        {
            this.kodTytuluKonta = kodTytuluKonta;
            this.opis = opis;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }
        public XTytulKonta() { }


        // STANDARDOWE METODY LOGIKI - B.DANYCH

        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select kodTytuluKonta, opis, oper, dataCzas from XTytulKonta"
                , "XTytulKonta", ds);
            // DataColumnCollection falls back to case-insensitive name lookup, so this finds the
            // selected kodTytuluKonta column; the key lets callers use Rows.Find.
            ds.Tables["XTytulKonta"].PrimaryKey = new DataColumn[] {
                ds.Tables["XTytulKonta"].Columns["KodTytuluKonta"]}; 
            return ds;
        }
        public static XTytulKonta DajObiekt(String kodTytuluKonta)
        {
            // Parameters go as consecutive triples of value, DbType and size, matched in order to
            // @0, @1 and so on; a null key throws on Length here.
            DataTable dt = baza.PolDajDT_DA("select kodTytuluKonta, opis, oper, dataCzas from XTytulKonta"
                + " where KodTytuluKonta=@0",
                new object[] { kodTytuluKonta, DbType.AnsiString, kodTytuluKonta.Length }
                );
            XTytulKonta x = null;
            // With no matching row the result stays null; otherwise only the first row is mapped.
            if (dt.Rows.Count > 0)
            {
                x = DataRow2XTytulKonta(dt.Rows[0]);
            }
            return x;
        }
        public static bool CzyIstnieje(String kodTytuluKonta)
        {
            return baza.PolDajInt("select count(*) from XTytulKonta"
                + " where KodTytuluKonta=@0",
                new object[] { kodTytuluKonta, DbType.AnsiString, kodTytuluKonta.Length }
                ) > 0;
        }
        public Boolean Dopisz()
        {
                baza.PolBezW("insert into XTytulKonta(KodTytuluKonta, Opis, Oper, DataCzas)"
                + " values (@0, @1, @2, @3)",
                new object[] { kodTytuluKonta, DbType.AnsiString, kodTytuluKonta.Length,
                    opis, DbType.AnsiString, opis.Length, oper, DbType.AnsiString, oper.Length,
                    dataCzas, DbType.DateTime, 4
                });
                return true;
        }
        public Boolean Modyfikuj()
        {
                // The key is both assigned and used in the where clause, so this rewrites the
                // other columns of an existing row and can never rename it; if no row matches,
                // nothing changes and true is still returned.
                baza.PolBezW("update XTytulKonta"
                + " set KodTytuluKonta=@0, Opis=@1, Oper=@2, DataCzas=@3"
                + " where KodTytuluKonta=@4",
                new object[] { kodTytuluKonta, DbType.AnsiString, kodTytuluKonta.Length,
                    opis, DbType.AnsiString, opis.Length, oper, DbType.AnsiString, oper.Length,
                    dataCzas, DbType.DateTime, 4,
                    kodTytuluKonta, DbType.AnsiString, kodTytuluKonta.Length
                });
                return true;
        }
        public Boolean Usun()
        {
                #region Przygotowanie

            baza.OtworzPolaczenie();
            bool czyLocalteTransakcja = baza.OtworzTransakcje();
            // Overwriting the audit fields before Modyfikuj makes the update just before the
            // delete record who deleted the row and when.
            oper = upr.Login;
            dataCzas = DateTime.Now;

                #endregion

            try
            {
                #region Procedura
Modyfikuj();
baza.PolBezW("delete from XTytulKonta"
    + " where KodTytuluKonta=@0 ",
    new object[] { kodTytuluKonta, DbType.AnsiString, kodTytuluKonta.Length }
    );
                #endregion

                #region Zakończenie
    // Commit and close only when this call opened the transaction, leaving an outer caller's
    // transaction for it to finish.
    if (czyLocalteTransakcja)
    {
        baza.ZamknijTransakcje(true);
        baza.ZamknijPolaczenie();
    }
    #endregion
            }
            catch (Exception exc)
            {
                #region Wyjątki
    // On failure the update and delete are rolled back together, again only for a transaction
    // opened here, and the exception is passed on.
    if (czyLocalteTransakcja)
    {
        baza.ZamknijTransakcje(false);
        baza.ZamknijPolaczenie();
    }
    throw exc;
    #endregion
            }
            return true;
        }
        

        // METODY POMOCNICZE

        public static XTytulKonta DataRow2XTytulKonta(DataRow dr)
        {
            try
            {
                XTytulKonta x = new XTytulKonta();
                                // Each field is read in its own try, so a missing column or
                                // unparsable value leaves that field at its default instead of
                                // losing the whole object.
                                try
    {
        x.kodTytuluKonta = dr["KodTytuluKonta"].ToString();
    }
    catch { }
                                try
    {
        x.opis = dr["Opis"].ToString();
    }
    catch { }
                                try
    {
        x.oper = dr["Oper"].ToString();
    }
    catch { }
                                try
    {
        // The date is rendered to text and parsed back, so it depends on the current culture
        // formatting and parsing alike.
        x.dataCzas = DateTime.Parse(dr["DataCzas"].ToString());
    }
    catch { }
                return x;
            }
            catch { return null; }
        }

        /// <summary>
        /// Compares string forms of the key row by row; for example, with the key in the third row
        /// it returns 2, and a null object or no match gives -1.
        /// </summary>
        public static int SzukajPozWDT(XTytulKonta x, DataTable dt)
        {
            if (x != null)
            {
                int poz = 0;
                while (poz < dt.Rows.Count &&
                    dt.Rows[poz]["KodTytuluKonta"].ToString() != x.kodTytuluKonta.ToString())
                {
                    poz++;
                }
                if (poz == dt.Rows.Count)
                {
                    return -1;
                }
                return poz;
            }
            return -1;
        }

        /// <summary>
        /// Matching is exact and case-sensitive on the column's string form; an unknown column name
        /// throws and yields null, as does no match.
        /// </summary>
        public static XTytulKonta SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int poz = 0;
                while (poz < dt.Rows.Count &&
                    dt.Rows[poz][nazwaKolumny].ToString() != wartKolumny)
                {
                    poz++;
                }
                if (poz == dt.Rows.Count)
                {
                    return null;
                }
                return DataRow2XTytulKonta(dt.Rows[poz]);
            }
            catch { return null; }
        }

        // METODY INTERFEJSU

        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            return DajObiekt(klucz);
        }

        public bool I_SprawdzPoprawnosc(string klucz)
        {
            return CzyIstnieje(klucz);
        }

        public string I_PobierzOpis(string klucz)
        {
            XTytulKonta x = DajObiekt(klucz);
            // An unknown key gives an empty description rather than null.
            return x == null ? "" : x.opis;
        }

        public string I_DajKlucz()
        {
            return kodTytuluKonta;
        }

    }

}
