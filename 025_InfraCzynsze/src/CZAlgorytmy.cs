/*
 * Stores and reads rows of the CZAlgorytmy table, each holding an algorithm number, a function
 * description, an operator login and a timestamp. Every database call goes through one static
 * DostepBd, and the operator login comes from one static Uprawnienia. SetBaza and SetUprawnienia
 * must therefore run before any other member is used. Query results become objects through
 * DataRow2CZAlgorytmy, and the search helpers scan DataTables that have already been loaded.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;

namespace Infra.Czynsze
{
    [InitDb()]
    [InitUpr()]    
    public class CZAlgorytmy : Infra.Standardy.IKlasaDziedzinowa
    {
        #region Zmiene stayczne
        /// <summary>
        /// Shared by all instances. Every query and write method dereferences it, so it must be set
        /// first.
        /// </summary>
        static DostepBd baza;
        /// <summary>
        /// Its Login is written into Oper on insert and update.
        /// </summary>
        static Uprawnienia upr;
        public static void SetBaza(DostepBd baza1){
            baza=baza1;
        }

        public static void SetUprawnienia(Uprawnienia upr1){
            upr=upr1;
        }
        #endregion

        /// <summary>
        /// These defaults stay in place when DataRow2CZAlgorytmy cannot parse a column.
        /// </summary>
        public int? nrAlgorytmu = 0;
        public string opisFunkcji = "";
        public string oper = "";
        public DateTime? dataCzas = DateTime.MinValue;
        public CZAlgorytmy(int? nrAlgorytmu, string opisFunkcji, string oper, DateTime? dataCzas)
        {
            this.nrAlgorytmu = nrAlgorytmu;
            this.opisFunkcji = opisFunkcji;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        public CZAlgorytmy()
        {
        }

        public static DataSet DajWszystko(DataSet ds)
        {

            baza.PolDajDS_DA("select nrAlgorytmu, opisFunkcji, oper, dataCzas from CZAlgorytmy",
                "CZAlgorytmy", ds);

            // The key makes Rows.Find work by algorithm number. The column lookup is
            // case-insensitive, so "NrAlgorytmu" matches the selected "nrAlgorytmu".
            ds.Tables["CZAlgorytmy"].PrimaryKey = new DataColumn[] { ds.Tables["CZAlgorytmy"].Columns["NrAlgorytmu"] };

            return ds;
        }

        public static CZAlgorytmy DajObiekt(int? nrAlgorytmu)
        {
            // Parameters are passed as value, DbType, size triples. For example, 7 is sent as (7,
            // Int16, 2), while null is sent as (DBNull, Int16, 1).
            DataTable dt = baza.PolDajDT_DA("select nrAlgorytmu, opisFunkcji, oper, dataCzas from CZAlgorytmy where NrAlgorytmu=@0",
                                            (nrAlgorytmu == null) ? (object)DBNull.Value : (object)nrAlgorytmu,
                                            DbType.Int16, (nrAlgorytmu == null) ? 1 : 2);

            CZAlgorytmy x = null;
            // When no row matches, the method returns null. Only the first row is read.
            if (dt.Rows.Count > 0)
            {
                x = DataRow2CZAlgorytmy(dt.Rows[0]);
            }
            return x;
        }

        public static bool CzyIstnieje(int? nrAlgorytmu)
        {
            int ile = (int)baza.PolDajInt("select count(*) from CZAlgorytmy where NrAlgorytmu=@0",
                                          (nrAlgorytmu == null) ? (object)DBNull.Value : (object)nrAlgorytmu,
                                          DbType.Int16, (nrAlgorytmu == null) ? 1 : 2);
            return (ile > 0);
        }

        public bool Dopisz()
        {
            // Oper is taken from upr.Login and DataCzas from the server's GetDate(), so the
            // instance's oper and dataCzas fields are not written. The string size is the actual
            // length, with 1 used for null.
            baza.PolBezW("insert into CZAlgorytmy(NrAlgorytmu, OpisFunkcji, Oper, DataCzas) values (@0, @1, @2, GetDate())",
                          (nrAlgorytmu == null) ? (object)DBNull.Value : (object)nrAlgorytmu, 
                          DbType.Int16, (nrAlgorytmu == null) ? 1 : 2, 
                          (opisFunkcji == null) ? (object)DBNull.Value : (object)opisFunkcji, 
                          DbType.AnsiString, (opisFunkcji == null) ? 1 : opisFunkcji.Length,
                          upr.Login, DbType.AnsiString, upr.Login.Length);
            return true;
        }

        public bool Modyfikuj()
        {
            // The WHERE clause reuses the same number as the SET clause, so this update cannot
            // change a row's key. It only rewrites the description and restamps Oper and DataCzas.
            baza.PolBezW("update CZAlgorytmy set NrAlgorytmu=@0, OpisFunkcji=@1, Oper=@2, DataCzas=GetDate() where NrAlgorytmu=@3",
                          (nrAlgorytmu == null) ? (object)DBNull.Value : (object)nrAlgorytmu, 
                          DbType.Int16, (nrAlgorytmu == null) ? 1 : 2,
                          (opisFunkcji == null) ? (object)DBNull.Value : (object)opisFunkcji,
                          DbType.AnsiString, (opisFunkcji == null) ? 1 : opisFunkcji.Length,
                          upr.Login, DbType.AnsiString, upr.Login.Length,
                          (nrAlgorytmu == null) ? (object)DBNull.Value : (object)nrAlgorytmu, 
                          DbType.Int16, (nrAlgorytmu == null) ? 1 : 2);
            return true;
        }

        public bool Usun()
        {
            baza.OtworzPolaczenie();
            // Commit or rollback and closing the connection happen only when this call reports
            // that it opened the transaction. Otherwise they are left to whoever opened it.
            bool transakcja=baza.OtworzTransakcje();
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                // Restamps the row with the current login and server time before deleting it,
                // inside the same transaction.
                this.Modyfikuj();
                baza.PolBezW("delete from CZAlgorytmy where NrAlgorytmu=@0 ",
                              (nrAlgorytmu == null) ? (object)DBNull.Value : (object)nrAlgorytmu, DbType.Int16, (nrAlgorytmu == null) ? 1 : 2);
                if (transakcja)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception ex)
            {
                if (transakcja)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                // After a rollback, the exception is rethrown to the caller.
                throw ex;
            }
            return true;
        }

        public static CZAlgorytmy DataRow2CZAlgorytmy(DataRow dr)
        {
            try
            {
                CZAlgorytmy x = new CZAlgorytmy();
                // Each column is parsed in its own try block, so one bad value leaves only that
                // field at its default. For example, an unparsable DataCzas stays
                // DateTime.MinValue while the other fields still load.
                try { x.nrAlgorytmu = (dr.IsNull("NrAlgorytmu") ? (int?)null : Int32.Parse(dr["NrAlgorytmu"].ToString())); } catch { } // zmiana na liczbę
                try { x.opisFunkcji = (dr.IsNull("OpisFunkcji") ? (string)null : dr["OpisFunkcji"].ToString()); } catch { }
                try { x.oper = (dr.IsNull("Oper") ? (string)null : dr["Oper"].ToString()); } catch { }
                try { x.dataCzas = (dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString())); } catch { }
                return x;
            }
            catch { return null; }
        }

        public static int SzukajPozWDT(CZAlgorytmy x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                while (i < dt.Rows.Count)
                {
                    // Values are compared as strings. A null nrAlgorytmu becomes "", which matches
                    // a DBNull cell. For example, x.nrAlgorytmu 3 against rows "1" and "3" returns
                    // 1.
                    if (dt.Rows[i]["NrAlgorytmu"].ToString() == x.nrAlgorytmu.ToString()) break;
                    i++;
                }
                // The method returns -1 for a null x or when no row matches.
                if (i != dt.Rows.Count) return i; else return -1;
            }
            else return -1;
        }

        public static CZAlgorytmy SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                while (i < dt.Rows.Count)
                {
                    // A column name that does not exist throws here, and the catch turns that into
                    // null.
                    if (dt.Rows[i][nazwaKolumny].ToString() == wartKolumny) break;
                    i++;
                }
                if (i != dt.Rows.Count) return DataRow2CZAlgorytmy(dt.Rows[i]); else return null;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// These interface members are stubs that return null, false or "" whatever key is passed.
        /// </summary>
        public Infra.Standardy.IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            return null;
        }

        public bool I_SprawdzPoprawnosc(String klucz)
        {
            return false;
        }

        public String I_PobierzOpis(String klucz)
        {
            return "";
        }

        public String I_DajKlucz()
        {
            return "";
        }

    }
}
