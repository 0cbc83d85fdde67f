/*
 * Maps rows of the CRMZalacznikiPliki table to and from objects of this class. Each row is keyed
 * by the pair IdZalacznika and Lp and holds a file name, its bytes, and the operator and time of
 * the last change. Static helpers read rows into DataSets or single objects through the shared
 * baza, and instance methods insert, update or delete the row matching the object's current key.
 * SetBaza must run before any database method, and SetUprawnienia before any write, because
 * upr.Login is stored as the operator. Every method here that turns a row into an object goes
 * through DataRow2CRMZalacznikiPliki.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Bledy;
using Infra.Formy;
using OfiSys;
using USCLang;

namespace CRM
{

    [InitDb]
    [InitUpr]
        
    public class CRMZalacznikiPliki : IKlasaDziedzinowa
    {
        #region Wlasciwosci
        
        public Int32? idZalacznika;
        public Int32? lp;
        public String plikNazwa;
        public Byte[] plik;
        public String oper;
        public DateTime? dataCzas;

        #endregion Wlasciwosci

        #region Konstruktory

        /// <summary>
        /// Shared by every instance and static method; it is null until SetBaza runs, so any
        /// database call made before that throws NullReferenceException.
        /// </summary>
        static DostepBd baza;
        /// <summary>
        /// Supplies the login written to Oper on every insert, update and renumbering, so it must
        /// be set before any of them.
        /// </summary>
        static Uprawnienia upr;

        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }

        public CRMZalacznikiPliki(System.Int32? idZalacznika, System.Int32? lp, String plikNazwa, Byte[] plik, String oper, System.DateTime? dataCzas)
        {
            this.idZalacznika = idZalacznika;
            this.lp = lp;
            this.plikNazwa = plikNazwa;
            this.plik = plik;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        public CRMZalacznikiPliki()
        {
        }

        #endregion Konstruktory

        #region operacje na DataSet

        public static DataSet DajWszystko(DataSet ds)
        {
            // Fills the table named CRMZalacznikiPliki in ds; the composite primary key set next
            // names capitalised columns, which still resolve against the lower-case query columns
            // because DataColumnCollection falls back to a case-insensitive match.
            baza.PolDajDS_DA("select idZalacznika, lp, plikNazwa, plik, oper, dataCzas from CRMZalacznikiPliki", "CRMZalacznikiPliki", ds);
            //klucz podstawowy (lista kolumn)
            ds.Tables["CRMZalacznikiPliki"].PrimaryKey = new DataColumn[] { ds.Tables["CRMZalacznikiPliki"].Columns["IdZalacznika"], ds.Tables["CRMZalacznikiPliki"].Columns["Lp"]};
            return ds;
        }

        /// <summary>
        /// Returns the row with the given key as an object, or null when no row comes back. Each
        /// SQL parameter is passed as a value, DbType and length triple: a null argument becomes
        /// DBNull.Value with length 1, and an Int32 gets length 4.
        /// </summary>
        public static CRMZalacznikiPliki DajObiekt(System.Int32? idZalacznika, System.Int32? lp)
        {
            //klucz podstawowy (lista kolumn)
            DataTable dt = baza.PolDajDT_DA("select idZalacznika, lp, plikNazwa, plik, oper, dataCzas from CRMZalacznikiPliki where IdZalacznika=@0 AND Lp=@1", new Object[] { idZalacznika != null ? (object)idZalacznika : DBNull.Value, System.Data.DbType.Int32, idZalacznika != null ? 4: 1, lp != null ? (object)lp : DBNull.Value, System.Data.DbType.Int32, lp != null ? 4: 1, });
            CRMZalacznikiPliki o = null;
            if (dt.Rows.Count > 0)
            {
                o = CRMZalacznikiPliki.DataRow2CRMZalacznikiPliki(dt.Rows[0]);
            }
            return o;
        }

        /// <summary>
        /// Counts the rows with the key and reports true for one or more, without loading the file
        /// bytes.
        /// </summary>
        public static bool CzyIstnieje(System.Int32? idZalacznika, System.Int32? lp)
        {
            //klucz podstawowy (lista kolumn)
            Int32 licznik;
            licznik = baza.PolDajInt("select count(*) from CRMZalacznikiPliki where IdZalacznika=@0 AND Lp=@1", new Object[] { idZalacznika != null ? (object)idZalacznika : DBNull.Value, System.Data.DbType.Int32, idZalacznika != null ? 4: 1, lp != null ? (object)lp : DBNull.Value, System.Data.DbType.Int32, lp != null ? 4: 1, });
            return (licznik>0);
        }

        //wstawia dane z obiektu do bazy danych
        public bool Dopisz()
        {
            // Oper is taken from upr.Login and DataCzas from the server's GetDate(), so the
            // object's oper and dataCzas fields are not written; string and binary lengths come
            // from the values themselves, e.g. a 3-byte file is sent with length 3.
            baza.PolBezW("insert into CRMZalacznikiPliki(IdZalacznika, Lp, PlikNazwa, Plik, Oper, DataCzas) values (@0, @1, @2, @3, @4, GetDate())", new Object[] { idZalacznika != null ? (object)idZalacznika : DBNull.Value, System.Data.DbType.Int32, idZalacznika != null ? 4: 1, lp != null ? (object)lp : DBNull.Value, System.Data.DbType.Int32, lp != null ? 4: 1, plikNazwa != null ? (object)plikNazwa : DBNull.Value, System.Data.DbType.AnsiString, plikNazwa != null ? plikNazwa.Length : 1, plik != null ? (object)plik : DBNull.Value, System.Data.DbType.Binary, plik != null ? plik.Length : 1, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length});
            // Returns true unconditionally; the method has no false path of its own.
            return true;
        }

        //aktualizuje dane w bazie danych na podstawie wartosci obiektu
        public bool Modyfikuj()
        {
            // The SET and WHERE clauses get the same idZalacznika and lp, so the key columns are
            // rewritten with their current values and only name, bytes, operator and timestamp
            // change; an existing row's key cannot be moved through this method.
            baza.PolBezW("update CRMZalacznikiPliki set IdZalacznika=@0, Lp=@1, PlikNazwa=@2, Plik=@3, Oper=@4, DataCzas=GetDate() where IdZalacznika=@5 and Lp=@6", new Object[] { idZalacznika != null ? (object)idZalacznika : DBNull.Value, System.Data.DbType.Int32, idZalacznika != null ? 4: 1, lp != null ? (object)lp : DBNull.Value, System.Data.DbType.Int32, lp != null ? 4: 1, plikNazwa != null ? (object)plikNazwa : DBNull.Value, System.Data.DbType.AnsiString, plikNazwa != null ? plikNazwa.Length : 1, plik != null ? (object)plik : DBNull.Value, System.Data.DbType.Binary, plik != null ? plik.Length : 1, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length, idZalacznika != null ? (object)idZalacznika : DBNull.Value, System.Data.DbType.Int32, idZalacznika != null ? 4: 1, lp != null ? (object)lp : DBNull.Value, System.Data.DbType.Int32, lp != null ? 4: 1});
            return true;
        }

        //usuwa dane z bazy danych na podstawie wartosci obiektu
        public Boolean Usun()
        {
            baza.OtworzPolaczenie();
            // tr decides whether this call commits or rolls back and closes the connection; when
            // OtworzTransakcje returns false, both are left to the caller.
            bool tr = baza.OtworzTransakcje();

            // These assignments only touch the object; Modyfikuj below writes upr.Login and
            // GetDate() to the row directly.
            oper = upr.Login;
            dataCzas = DateTime.Now;

            try
            {
                // Stamps the row with the current operator and time before deleting it, inside the
                // same transaction, so both steps are committed or rolled back together when this
                // call owns the transaction.
                Modyfikuj();
                baza.PolBezW("delete from CRMZalacznikiPliki where IdZalacznika=@0 and Lp=@1 ", new Object[] { idZalacznika != null ? (object)idZalacznika : DBNull.Value, System.Data.DbType.Int32, idZalacznika != null ? 4: 1, lp != null ? (object)lp : DBNull.Value, System.Data.DbType.Int32, lp != null ? 4: 1 });
                if (tr)
                {
                   baza.ZamknijTransakcje(true);
                   baza.ZamknijPolaczenie();
                }
            }
            catch (Exception ex)
            {
                // Rolls back only when this call opened the transaction, then rethrows so the
                // caller still sees the failure.
                if (tr)
                {
                   baza.ZamknijTransakcje(false);
                   baza.ZamknijPolaczenie();
                }
    		    throw ex;
            };
            return true;
        }

        /// <summary>
        /// Copies one DataRow into a new object. Each column is read in its own try block, so a
        /// missing or unparsable column leaves only that field null while the rest are still
        /// filled. Integers and the date go through ToString and Parse in the current culture.
        /// Returns null only if creating the object itself fails.
        /// </summary>
        public static CRMZalacznikiPliki DataRow2CRMZalacznikiPliki(DataRow dr)
        {
            try
            {
                CRMZalacznikiPliki o = new CRMZalacznikiPliki();
                //IdZalacznika = idZalacznika
                try 
                {
                    o.idZalacznika = dr.IsNull("IdZalacznika") ? (System.Int32?)null : System.Int32.Parse(dr["IdZalacznika"].ToString());
                }
                catch {};
                //Lp = lp
                try 
                {
                    o.lp = dr.IsNull("Lp") ? (System.Int32?)null : System.Int32.Parse(dr["Lp"].ToString());
                }
                catch {};
                //PlikNazwa = plikNazwa
                try 
                {
                    o.plikNazwa = dr.IsNull("PlikNazwa") ? null : dr["PlikNazwa"].ToString();
                }
                catch {};
                //Plik = plik
                try 
                {
                    // The cell is cast directly, so it must already hold a byte array; any other
                    // type is swallowed and leaves plik null.
                    o.plik = dr.IsNull("Plik") ? null : (byte[])dr["Plik"];
                }
                catch {};
                //Oper = oper
                try 
                {
                    o.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString();
                }
                catch {};
                //DataCzas = dataCzas
                try 
                {
                    o.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString());
                }
                catch {};
                return o;
            }
            catch
            {
                return null;
            }
        }

        // wyszukuje pozycje w tabeli
        public static int SzukajPozWDT(CRMZalacznikiPliki x, DataTable dt)
        {
            // sprawdzenie czy istnieje obiekt
            if (x != null)
            {
                // Linear scan that compares key values as strings, e.g. x with idZalacznika 7 and
                // lp 2 stops at the first row whose cells print as 7 and 2.
                System.Int32 i = 0;
                while ((i < dt.Rows.Count) && ((dt.Rows[i]["IdZalacznika"].ToString() != x.idZalacznika.ToString()) || (dt.Rows[i]["Lp"].ToString() != x.lp.ToString() )))
                    i++;
                // Reaching the end means no row matched, which is reported as -1, the same as a
                // null x.
                if (i != dt.Rows.Count)
                {
                    return i;
                }
                else
                    return -1;
            }
            else
                return -1;
        }

        // wyszukuje pozycje w tabeli
        public static CRMZalacznikiPliki SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                System.Int32 i = 0;
                // Stops at the first row whose named column, compared as text, equals wartKolumny;
                // an unknown column name throws inside and comes back as null, the same as no
                // match.
                while ((i < dt.Rows.Count) && (dt.Rows[i][nazwaKolumny].ToString() != wartKolumny))
                    i++;
                if (i != dt.Rows.Count)
                {
                    return CRMZalacznikiPliki.DataRow2CRMZalacznikiPliki(dt.Rows[i]);
                }
                else
                    return null;
            }
            catch
            {
                return null;
            }
        }

        #endregion operacje na DataSet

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

        #endregion

        #region IKlasaDziedzinowa Members


        public string I_DajKlucz()
        {
            return "";
        }

        #endregion

        public static DataSet DajWszystkoDlaZalacznika(int? idZalacznika, DataSet ds)
        {
            // Unlike DajWszystko, this selects every column with *, so the table gets whatever
            // columns the database table has; the key columns are then looked up by name.
            baza.PolDajDS_DA("select * from CRMZalacznikiPliki where IdZalacznika=@0", "CRMZalacznikiPliki", ds , 
                new object[] { idZalacznika != null ? (object)idZalacznika : DBNull.Value, System.Data.DbType.Int32, idZalacznika != null ? 4 : 1 });

            //klucz podstawowy (lista kolumn)
            ds.Tables["CRMZalacznikiPliki"].PrimaryKey = new DataColumn[] { ds.Tables["CRMZalacznikiPliki"].Columns["IdZalacznika"], ds.Tables["CRMZalacznikiPliki"].Columns["Lp"] };
            return ds;
        }

        public static int DajIloscPlikow(int? idZalacznika)
        {
            // Number of file rows stored for one attachment.
            return baza.PolDajInt("select count(*) from CRMZalacznikiPliki where IdZalacznika=@0", new Object[] { idZalacznika != null ? (object)idZalacznika : DBNull.Value, System.Data.DbType.Int32, idZalacznika != null ? 4 : 1 });
        }

        public static CRMZalacznikiPliki DajObiektPierwszy(int? idZalacznika)
        {
            // Ordered by Lp, so the first row is the file with the lowest number; the result is
            // null when the attachment has no files.
            DataTable dt = baza.PolDajDT_DA("select * from CRMZalacznikiPliki where IdZalacznika=@0 order by Lp", new Object[] { idZalacznika != null ? (object)idZalacznika : DBNull.Value, System.Data.DbType.Int32, idZalacznika != null ? 4 : 1 });
            CRMZalacznikiPliki o = null;
            if (dt.Rows.Count > 0)
            {
                o = CRMZalacznikiPliki.DataRow2CRMZalacznikiPliki(dt.Rows[0]);
            }
            return o;
        }

        /// <summary>
        /// Renumbers the files of one attachment to 1..n in ascending lp order. For
        /// example, lp 2, 5, 7 become 1, 2, 3. Each row is located by its old lp.
        /// </summary>
        public static void Przenumeruj(int pIdZalacznika)
        {
            DataSet ds = new DataSet();
            // Loads the attachment's rows before the transaction opens; because the DataSet is
            // new, its only table is the one read back as Tables[0] below.
            ds = DajWszystkoDlaZalacznika(pIdZalacznika, ds);
            baza.OtworzPolaczenie();
            baza.OtworzTransakcje();
            try
            {
                // An empty filter with sort Lp gives the rows in ascending old lp. When the old
                // numbers are distinct and at least 1, the i-th of them is at least i+1, so each
                // update moves a row down to a number no later row still holds.
                DataRow[] wiersze = ds.Tables[0].Select("", "Lp");
                for (int i = 0; i < wiersze.Length; i++)
                {
                    CRMZalacznikiPliki X = DataRow2CRMZalacznikiPliki(wiersze[i]);
                    // Sets Lp to the row's position plus one and stamps the operator and time,
                    // finding the row by the old lp read into the DataSet.
                    baza.PolBezW("update CRMZalacznikiPliki set Lp=@0, Oper=@1, DataCzas=GetDate() where IdZalacznika=@2 and Lp=@3", new Object[] { ((Convert.ToInt32(i)) + 1), System.Data.DbType.Int32, 32, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length, pIdZalacznika, System.Data.DbType.Int32, 32, X.lp.Value, System.Data.DbType.Int32, 32 });
                }
                baza.ZamknijTransakcje(true);
                baza.ZamknijPolaczenie();
            }
            catch
            {
                // Any failure rolls the whole renumbering back and closes the connection; the
                // exception is not rethrown, and the method then returns normally.
                baza.ZamknijTransakcje(false);
                baza.ZamknijPolaczenie();
            }
        }
        
    }


}
