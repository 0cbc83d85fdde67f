/*
 * Maps the XMediaKategorie table to an entity with load, existence check, insert, update and
 * delete, plus helpers that turn DataRows into entities and search DataTables. Database access and
 * the operator login come from static fields that SetBaza and SetUprawnienia must fill before any
 * query method is used. Writes take the operator from that login and the timestamp from the
 * database's GetDate, not from the entity's own oper and dataCzas fields.
 */
using System;
using System.Data;
using Infra.Standardy;
using Infra.Bazy;

namespace Infra.GarmeTor
{
    [Infra.Formy.InitDb]
    [Infra.Formy.InitUpr]
    /// <summary>
    /// Reprezentuje słownik XMediaKategorie.
    /// </summary>
    public class XMediaKategorie : IKlasaDziedzinowa
    {
        /// <summary>
        /// Shared by every instance and null until SetBaza runs, so each database method depends on
        /// that call having happened first.
        /// </summary>
        static private DostepBd baza;
        static private Infra.Bezpieczenstwo.Uprawnienia upr;

        static public void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        static public void SetUprawnienia(Infra.Bezpieczenstwo.Uprawnienia upr1)
        {
            upr = upr1;
        }


        public string kategoriaM;
        public string opis;
        public string oper;
        public DateTime? dataCzas;

        public XMediaKategorie(
            string kategoriaM,
            string opis,
            string oper,
            DateTime? dataCzas
            )
        {
            this.kategoriaM = kategoriaM;
            this.opis = opis;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        public XMediaKategorie()
        {
        }

        /// <summary>
        /// Fills the XMediaKategorie table of ds, keys it by KategoriaM so that rows can be found
        /// by category, and returns the same dataset.
        /// </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA(
                @"select kategoriaM, opis, oper, dataCzas from XMediaKategorie",
                "XMediaKategorie", 
                ds
                );

            ds.Tables["XMediaKategorie"].PrimaryKey = new DataColumn[] { ds.Tables["XMediaKategorie"].Columns["KategoriaM"] };

            return ds;
        }

        static public XMediaKategorie DajObiekt(string kategoriaM)
        {
            // Each string parameter is sent as AnsiString with its length as the size, and null
            // becomes DBNull with size 1. Every query below follows the same pattern.
            DataTable dt
                = baza.PolDajDT_DA(
                    @"select kategoriaM, opis, oper, dataCzas from XMediaKategorie where KategoriaM=@0",
                    (kategoriaM == null) ? System.DBNull.Value : (object)kategoriaM,
                    DbType.AnsiString,
                    (kategoriaM == null) ? 1 : kategoriaM.Length
                    );
            XMediaKategorie ent = null;
            // Returns the first matching row as an entity, or null when none matches.
            if (dt.Rows.Count > 0)
                ent = DataRow2XMediaKategorie(dt.Rows[0]);

            return ent;
        }

        public static bool CzyIstnieje(string kategoriaM)
        {
            return
                baza.PolDajInt(
                    @"select count(*) from XMediaKategorie where KategoriaM=@0",
                    (kategoriaM == null) ? System.DBNull.Value : (object)kategoriaM,
                    DbType.AnsiString,
                    (kategoriaM == null) ? 1 : kategoriaM.Length
                ) > 0;
        }


        public bool Dopisz()
        {
            // The entity's oper and dataCzas fields are not used here: the login comes from the
            // static permissions and the time from GetDate.
            baza.PolBezW(
                @"insert into XMediaKategorie(KategoriaM, Opis, Oper, DataCzas) values (@0, @1, @2, GetDate())",
                (kategoriaM == null) ? System.DBNull.Value : (object)kategoriaM,
                DbType.AnsiString,
                (kategoriaM == null) ? 1 : kategoriaM.Length,
                (opis == null) ? System.DBNull.Value : (object)opis,
                DbType.AnsiString,
                (opis == null) ? 1 : opis.Length,
                upr.Login,
                DbType.AnsiString,
                upr.Login.Length
                );

            return true;
        }


        public bool Modyfikuj()
        {
            // KategoriaM is both the new value and the WHERE key, so this changes the description,
            // operator and time of an existing category but cannot rename it.
            baza.PolBezW(
                @"update XMediaKategorie set KategoriaM=@0, Opis=@1, Oper=@2, DataCzas=GetDate() where KategoriaM=@3",
                (kategoriaM == null) ? System.DBNull.Value : (object)kategoriaM,
                DbType.AnsiString,
                (kategoriaM == null) ? 1 : kategoriaM.Length,
                (opis == null) ? System.DBNull.Value : (object)opis,
                DbType.AnsiString,
                (opis == null) ? 1 : opis.Length,
                upr.Login,
                DbType.AnsiString,
                upr.Login.Length,
                (kategoriaM == null) ? System.DBNull.Value : (object)kategoriaM,
                DbType.AnsiString,
                (kategoriaM == null) ? 1 : kategoriaM.Length
                );

            return true;
        }

        public bool Usun()
        {
            bool czyTransakcja = false;

            baza.OtworzPolaczenie();
            // When OtworzTransakcje returns false, committing, rolling back and closing the
            // connection are left to whoever opened the transaction.
            czyTransakcja = baza.OtworzTransakcje();

            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                // Updating first stamps the deleting operator and time on the row, inside the same
                // transaction, just before it is deleted.
                this.Modyfikuj();

                baza.PolBezW(
                    @"delete from XMediaKategorie where KategoriaM=@0 ",
                    (kategoriaM == null) ? System.DBNull.Value : (object)kategoriaM,
                    DbType.AnsiString,
                    (kategoriaM == null) ? 1 : kategoriaM.Length
                );

                if (czyTransakcja)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception exc)
            {
                if (czyTransakcja)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw exc;
            }
            return true;
        }

        public static XMediaKategorie DataRow2XMediaKategorie(DataRow dr)
        {
            try
            {
                XMediaKategorie ent = new XMediaKategorie();

                // Each column is read in its own try, so a missing column or bad value leaves only
                // that field at its default. For example, a DBNull DataCzas gives an empty string,
                // DateTime.Parse throws, and dataCzas stays null.
                try { ent.kategoriaM = dr["KategoriaM"].ToString(); }
                catch { };
                try { ent.opis = dr["Opis"].ToString(); }
                catch { };
                try { ent.oper = dr["Oper"].ToString(); }
                catch { };
                try { ent.dataCzas = DateTime.Parse(dr["DataCzas"].ToString()); }
                catch { };

                return ent;
            }
            catch
            {
                return null;
            }
        }

        public static int SzukajPozWDT(XMediaKategorie x, DataTable dt)
        {
            if (x == null)
                return -1;
            int i = 0;
            // Linear scan comparing KategoriaM as strings. Returns the row index, or -1 for a null
            // entity or when nothing matches.
            while ((i < dt.Rows.Count) && (dt.Rows[i]["KategoriaM"].ToString() != x.kategoriaM.ToString()))
                i++;
            if (i == dt.Rows.Count)
                return -1;
            else
                return i;
        }

        public static XMediaKategorie SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                // Any exception, such as an unknown column name, yields null, the same result as
                // no match.
                while ((i < dt.Rows.Count) && (dt.Rows[i][nazwaKolumny].ToString() != wartKolumny))
                    i++;
                if (i == dt.Rows.Count)
                    return null;
                else
                    return DataRow2XMediaKategorie(dt.Rows[i]);
            }
            catch
            {
                return null;
            }
        }



        #region IKlasaDziedzinowa Members

        /// <summary>
        /// The interface members return fixed values and never consult the key.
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
