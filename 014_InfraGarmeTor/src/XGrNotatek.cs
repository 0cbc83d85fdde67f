/*
 * Maps a note group, made of a code, a name, the last operator and a timestamp, to rows of the
 * XGrNotatek table. It reads, checks, inserts, updates and deletes through a static DostepBd.
 * SetBaza and SetUprawnienia must run before any database method; Dopisz, Modyfikuj and Usun also
 * read the login from the static permissions. Every string parameter is passed as a value,
 * DbType.AnsiString and a length, and null becomes DBNull with length 1.
 */
using System;
using System.Linq;
using Infra.Standardy;
using System.Data.OleDb;
using System.Data;
using System.Windows.Forms;

using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;

namespace Infra.GarmeTor
{
    [InitDb]
    [InitUpr]
    public class XGrNotatek : IKlasaDziedzinowa
    {
        public string grNotatek;
        public string naGrNotatek;
        public string oper;
        public DateTime? dataCzas;

        /// <summary>
        /// Shared by all instances and static methods. Until SetBaza assigns it, every query
        /// dereferences null.
        /// </summary>
        static DostepBd baza;

        static Uprawnienia upr;

        /// <summary>
        /// Ustawia odwołanie do bazy danych zgodnie ze standardem Infra (obiekt DostepBd)
        /// </summary>
        /// <param name="baza1">Odowołanie do bazy danych</param>
        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        /// <summary>
        /// Służy do przekazania uchwytu do uprawnień użytkownika.
        /// </summary>
        /// <param name="upr1">Uchwyt do uprawnień</param>
        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }

        public XGrNotatek(string grNotatek, string naGrNotatek, string oper, DateTime? dataCzas)
        {
            this.grNotatek = grNotatek;
            this.naGrNotatek = naGrNotatek;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        public XGrNotatek()
        {
        }

        public static DataSet DajWszystko(DataSet ds)
        {
            // Fills the caller's data set under the table name "XGrNotatek". Setting the primary
            // key lets DataRowCollection.Find locate rows by code, and the column lookup ignores
            // case.
            baza.PolDajDS_DA("select grNotatek, naGrNotatek, oper, dataCzas from XGrNotatek", "XGrNotatek", ds);
            ds.Tables["XGrNotatek"].PrimaryKey = new DataColumn[] { ds.Tables["XGrNotatek"].Columns["GrNotatek"] };
            return ds;
        }

        public static XGrNotatek DajObiekt(string grNotatek)
        {
            // Only the first matching row is mapped. If no row matches, the result is null.
            DataTable dt = baza.PolDajDT_DA("select grNotatek, naGrNotatek, oper, dataCzas from XGrNotatek where GrNotatek=@0", grNotatek == null ? (object)DBNull.Value : grNotatek, DbType.AnsiString, grNotatek == null ? 1 : grNotatek.Length);
            XGrNotatek ret = null;
            if (dt.Rows.Count > 0)
                ret = DataRow2XGrNotatek(dt.Rows[0]);
            return ret;
        }

        public static bool CzyIstnieje(string grNotatek)
        {
            // For example, "K1" is sent with length 2, and the group exists when the count is
            // above zero.
            return baza.PolDajInt("select count(*) from XGrNotatek where GrNotatek=@0", grNotatek == null ? (object)DBNull.Value : grNotatek, DbType.AnsiString, grNotatek == null ? 1 : grNotatek.Length) > 0;
        }

        public bool Dopisz()
        {
            // Oper comes from upr.Login and DataCzas from the server's GetDate(). The object's
            // oper and dataCzas fields are not written.
            baza.PolBezW("insert into XGrNotatek(GrNotatek, NaGrNotatek, Oper, DataCzas) values (@0, @1, @2, GetDate())", grNotatek == null ? (object)DBNull.Value : grNotatek, DbType.AnsiString, grNotatek == null ? 1 : grNotatek.Length, naGrNotatek == null ? (object)DBNull.Value : naGrNotatek, DbType.AnsiString, naGrNotatek == null ? 1 : naGrNotatek.Length, upr.Login, DbType.AnsiString, upr.Login.Length);
            return true;
        }

        public bool Modyfikuj()
        {
            // The WHERE clause uses the object's own grNotatek, so this updates the name, operator
            // and time but cannot rename the code.
            baza.PolBezW("update XGrNotatek set GrNotatek=@0, NaGrNotatek=@1, Oper=@2, DataCzas=GetDate() where GrNotatek=@3", grNotatek == null ? (object)DBNull.Value : grNotatek, DbType.AnsiString, grNotatek == null ? 1 : grNotatek.Length, naGrNotatek == null ? (object)DBNull.Value : naGrNotatek, DbType.AnsiString, naGrNotatek == null ? 1 : naGrNotatek.Length, upr.Login, DbType.AnsiString, upr.Login.Length, grNotatek == null ? (object)DBNull.Value : grNotatek, DbType.AnsiString, grNotatek == null ? 1 : grNotatek.Length);
            return true;
        }

        public bool Usun()
        {
            baza.OtworzPolaczenie();
            // If no new transaction is opened here (tran false), this method neither commits,
            // rolls back nor closes, leaving that to the surrounding code.
            bool tran = baza.OtworzTransakcje();
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                // The row is first updated to record the current login and server time, then
                // deleted in the same transaction.
                Modyfikuj();
                baza.PolBezW("delete from XGrNotatek where GrNotatek=@0 ", grNotatek == null ? (object)DBNull.Value : grNotatek, DbType.AnsiString, grNotatek == null ? 1 : grNotatek.Length);
                if (tran)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }

            }
            catch (Exception ex)
            {
                if (tran)
                {
                    // Rolls back both the update and the delete, then rethrows to the caller.
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw ex;
            }
            return true;
        }

        /// <summary>
        /// Each column sits in its own try, so a missing column or a bad value leaves only that
        /// field at its default. A DBNull DataCzas converts to an empty string, which fails
        /// DateTime.Parse and leaves dataCzas null. Parsing uses the current culture.
        /// </summary>
        public static XGrNotatek DataRow2XGrNotatek(DataRow dr)
        {
            try
            {
                XGrNotatek ret = new XGrNotatek();
                try
                {
                    ret.grNotatek = (dr["GrNotatek"].ToString());
                }
                catch { }
                try
                {
                    ret.naGrNotatek = (dr["NaGrNotatek"].ToString());
                }
                catch { }
                try
                {
                    ret.oper = (dr["Oper"].ToString());
                }
                catch { }
                try
                {
                    ret.dataCzas = (DateTime.Parse(dr["DataCzas"].ToString()));
                }
                catch { }

                return ret;
            }
            catch { }
            return null;
        }

        public static int SzukajPozWDT(XGrNotatek x, DataTable dt)
        {
            if (x != null)
            {
                int i;
                // Linear scan on the code's text. For example, with rows "A" and "B" and
                // x.grNotatek "B", the loop stops at 1. A full pass means no match and gives -1.
                for (i = 0; i < dt.Rows.Count && dt.Rows[i]["GrNotatek"].ToString() != x.grNotatek; i++) ;
                if (i != dt.Rows.Count)
                    return i;
                else
                    return -1;
            }
            else return -1;
        }

        public static XGrNotatek SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i;
                // A column name not in the table throws inside the try and gives null, the same as
                // no match.
                for (i = 0; i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny; i++) ;
                if (i == dt.Rows.Count)
                    return null;
                else
                    return XGrNotatek.DataRow2XGrNotatek(dt.Rows[i]);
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
    }
}
