/*
 * Reads and writes rows of the FAGNumer table. A row is keyed by Rok and Numer, and also holds
 * DataNumeru, Naklad, AktualnyStan, Oper and DataCzas. It follows the same pattern as FAGCeny:
 * static database and permission fields must be set before use, and parameters are bound as value,
 * DbType and size triples with null mapped to DBNull. Besides the single-row and whole-table
 * reads, it can load rows newest-first by DataNumeru, either all of them or one year's worth.
 * WyczyscAktualnyStan resets AktualnyStan back to Naklad in bulk.
 */
using System;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using System.Data;
using Infra.Wyspy;
using Infra.Formy;
using System.Windows.Forms;
using Infra.Standardy;

namespace Faktura.FendaRo
{
    [InitDb]
    [InitUpr]
    public class FAGNumer : IKlasaDziedzinowa
    {
        static private DostepBd baza;
        static private Uprawnienia upr;
        static public void SetBaza(DostepBd baza1) { baza = baza1; }
        static public void SetUprawnienia(Uprawnienia upr1) { upr = upr1; }

        /// <summary>
        /// These initializers serve as the defaults of the empty constructor, and DataRow2FAGNumer
        /// keeps them for columns it cannot read.
        /// </summary>
        public int? rok = 0;
        public int? numer = 0;
        public DateTime? dataNumeru = DateTime.MinValue;
        public int? naklad = 0;
        public int? aktualnyStan = 0;
        public string oper = "";
        public DateTime? dataCzas = DateTime.MinValue;

        /* inne */

        public FAGNumer(int? rok, int? numer, DateTime? dataNumeru, int? naklad, int? aktualnyStan, string oper, DateTime? dataCzas)
        {
            this.rok = rok;
            this.numer = numer;
            this.dataNumeru = dataNumeru;
            this.naklad = naklad;
            this.aktualnyStan = aktualnyStan;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        public FAGNumer()
        {
        }

        static public DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select rok, numer, dataNumeru, naklad, aktualnyStan, oper, dataCzas " +
            "from FAGNumer", "FAGNumer", ds);
            // The key lookup names Rok and Numer, while the select returns rok and numer, so it
            // relies on the case-insensitive column lookup. It throws if the loaded rows contain
            // duplicate or null keys.
            ds.Tables["FAGNumer"].PrimaryKey = new DataColumn[]
            {
                ds.Tables["FAGNumer"].Columns["Rok"],
                ds.Tables["FAGNumer"].Columns["Numer"]
            };

            return ds;
        }

        static public FAGNumer DajObiekt(int? rok, int? numer)
        {
            DataTable dt = baza.PolDajDT_DA("select rok, numer, dataNumeru, naklad, aktualnyStan, oper, dataCzas " +
          "from FAGNumer " +
                                            "where Rok=@0 AND Numer=@1",
                                            rok.HasValue == false ? (object)DBNull.Value : rok, DbType.Int32, rok.HasValue == false ? 1 : 4,
                                            numer.HasValue == false ? (object)DBNull.Value : numer, DbType.Int32, numer.HasValue == false ? 1 : 4);
            FAGNumer ob = null;
            if (dt.Rows.Count > 0)
                ob = DataRow2FAGNumer(dt.Rows[0]);
            return ob;
        }

        static public bool CzyIstnieje(int? rok, int? numer)
        {
            int l = baza.PolDajInt("select count(*) " +
           "from FAGNumer " +
                                    "where Rok=@0 AND Numer=@1",
                                    rok.HasValue == false ? (object)DBNull.Value : rok, DbType.Int32, rok.HasValue == false ? 1 : 4,
                                    numer.HasValue == false ? (object)DBNull.Value : numer, DbType.Int32, numer.HasValue == false ? 1 : 4);
            return l > 0;
        }

        public bool Dopisz()
        {
            // Oper is bound from upr.Login and DataCzas is set by the server's GetDate(). The oper
            // and dataCzas fields are never sent.
            baza.PolBezW("insert into FAGNumer" +
                "(Rok, Numer, DataNumeru, Naklad, AktualnyStan, Oper, DataCzas)" +
                          " values (@0, @1, @2, @3, @4, @5, GetDate())",
                          rok.HasValue == false ? (object)DBNull.Value : rok, DbType.Int32, rok.HasValue == false ? 1 : 4,
                          numer.HasValue == false ? (object)DBNull.Value : numer, DbType.Int32, numer.HasValue == false ? 1 : 4,
                          dataNumeru.HasValue == false ? (object)DBNull.Value : dataNumeru, DbType.DateTime, dataNumeru.HasValue == false ? 1 : 4,
                          naklad.HasValue == false ? (object)DBNull.Value : naklad, DbType.Int32, naklad.HasValue == false ? 1 : 4,
                          aktualnyStan.HasValue == false ? (object)DBNull.Value : aktualnyStan, DbType.Int32, aktualnyStan.HasValue == false ? 1 : 4,
                          upr.Login, DbType.AnsiString, upr.Login.Length);
            return true;
        }

        public bool Modyfikuj()
        {
            // The key is both set and matched from the same fields, so an update cannot move a row
            // to a new Rok or Numer. It rewrites DataNumeru, Naklad, AktualnyStan and the stamp.
            baza.PolBezW("update FAGNumer " +
                                                    "set Rok=@0, Numer=@1, DataNumeru=@2, Naklad=@3, AktualnyStan=@4, Oper=@5, DataCzas=GetDate() " +
                                                    "where Rok=@6 and Numer=@7",
                                                    rok.HasValue == false ? (object)DBNull.Value : rok, DbType.Int32, rok.HasValue == false ? 1 : 4,
                                                    numer.HasValue == false ? (object)DBNull.Value : numer, DbType.Int32, numer.HasValue == false ? 1 : 4,
                                                    dataNumeru.HasValue == false ? (object)DBNull.Value : dataNumeru, DbType.DateTime, dataNumeru.HasValue == false ? 1 : 4,
                                                    naklad.HasValue == false ? (object)DBNull.Value : naklad, DbType.Int32, naklad.HasValue == false ? 1 : 4,
                                                    aktualnyStan.HasValue == false ? (object)DBNull.Value : aktualnyStan, DbType.Int32, aktualnyStan.HasValue == false ? 1 : 4,
                                                    upr.Login, DbType.AnsiString, upr.Login.Length,
                                                    rok.HasValue == false ? (object)DBNull.Value : rok, DbType.Int32, rok.HasValue == false ? 1 : 4,
                                                    numer.HasValue == false ? (object)DBNull.Value : numer, DbType.Int32, numer.HasValue == false ? 1 : 4);
            return true;
        }

        public bool Usun()
        {
            baza.OtworzPolaczenie();
            // The commit and close below run only when lok is true. Otherwise the caller's
            // transaction decides the outcome.
            bool lok = baza.OtworzTransakcje();
            oper = upr.Login;
            dataCzas = DateTime.Now;

            try
            {
                // Records the deleting login and server time on the row inside the transaction
                // before removing it.
                Modyfikuj();
                baza.PolBezW("delete from FAGNumer " +
                                     "where Rok=@0 and Numer=@1 ",
                                     rok.HasValue == false ? (object)DBNull.Value : rok, DbType.Int32, rok.HasValue == false ? 1 : 4,
                                     numer.HasValue == false ? (object)DBNull.Value : numer, DbType.Int32, numer.HasValue == false ? 1 : 4);

                if (lok)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception ex)
            {
                // The rollback happens only when this call owns the transaction, and the exception
                // is passed on either way.
                if (lok)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw ex;
            }
            return true;
        }

        static public FAGNumer DataRow2FAGNumer(DataRow dr)
        {
            try
            {
                FAGNumer t = new FAGNumer();

                // Each column is parsed inside its own try. A parse failure keeps the field
                // initializer's value, while a database null gives null.
                try { t.rok = dr.IsNull("Rok") ? new Nullable<int>() : int.Parse(dr["Rok"].ToString()); }
                catch { }
                try { t.numer = dr.IsNull("Numer") ? new Nullable<int>() : int.Parse(dr["Numer"].ToString()); }
                catch { }
                try { t.dataNumeru = dr.IsNull("DataNumeru") ? new Nullable<DateTime>() : DateTime.Parse(dr["DataNumeru"].ToString()); }
                catch { }
                try { t.naklad = dr.IsNull("Naklad") ? new Nullable<int>() : int.Parse(dr["Naklad"].ToString()); }
                catch { }
                try { t.aktualnyStan = dr.IsNull("AktualnyStan") ? new Nullable<int>() : int.Parse(dr["AktualnyStan"].ToString()); }
                catch { }
                try { t.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); }
                catch { }
                try { t.dataCzas = dr.IsNull("DataCzas") ? new Nullable<DateTime>() : DateTime.Parse(dr["DataCzas"].ToString()); }
                catch { }
                return t;
            }
            catch { return null; }
        }

        /// <summary>
        /// Returns the index of the first row whose Rok and Numer strings match x. A null x or no
        /// match gives -1, and a null rok or numer on x matches a DBNull cell.
        /// </summary>
        static public int SzukajPozWDT(FAGNumer x, DataTable dt)
        {
            if (x == null) return -1;

            int i = 0;
            while (i < dt.Rows.Count &&
                 !(dt.Rows[i]["Rok"].ToString() == x.rok.ToString() &&
                   dt.Rows[i]["Numer"].ToString() == x.numer.ToString()))
                i++;
            if (i != dt.Rows.Count)
                return i;
            else
                return -1;
        }

        static public FAGNumer SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                // The comparison uses ToString of the cell. For DataNumeru, wartKolumny must
                // therefore be written in the current culture's date format.
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)
                    i++;
                if (i == dt.Rows.Count)
                    return null;
                else
                    return DataRow2FAGNumer(dt.Rows[i]);
            }
            catch { return null; }
        }

        #region Obsluga interfejsu IKlasaDziedzinowa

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
        /// Unlike DajWszystko, this sets no primary key on the filled table.
        /// </summary>
        static public DataSet DajWszystkoMalejąco(DataSet ds)
        {
            baza.PolDajDS_DA("select rok, numer, dataNumeru, naklad, aktualnyStan, oper, dataCzas " +
            "from FAGNumer order by dataNumeru desc", "FAGNumer", ds);
            return ds;
        }

        static public DataSet DajWszystkoRokMalejąco(int pRok, DataSet ds)
        {
            // The year is bound with size 32, while the other int parameters in this file use 4.
            baza.PolDajDS_DA("select * from FAGNumer where Rok=@0 order by dataNumeru desc", "FAGNumer", ds, pRok, DbType.Int32, 32);
            return ds;
        }

        /// <summary>
        /// Sets AktualnyStan equal to Naklad. A pRok of 0 or less leaves out the WHERE clause and
        /// resets every row, while a pRok of 5 touches only rows where Rok is 5.
        /// </summary>
        static public void WyczyscAktualnyStan(int pRok)
        {
            string zap = "update FAGNumer set aktualnyStan=naklad ";
            if (pRok > 0)
                zap += " where rok=@0";
            // The parameter is bound even when the query has no @0 placeholder.
            baza.PolBezW(zap, pRok, DbType.Int32, 32);
        }

    }
}
