/*
 * Maps rows of the AMRodzWNP table, keyed by year and symbol, to objects and back. It works
 * through a database accessor and a permissions object held in static fields, which SetBaza and
 * SetUprawnienia must fill first. The static loaders fill a DataSet table with all rows or with
 * one year's rows and give it a primary key on Rok and SyRodzWNP, while DajObiekt and CzyIstnieje
 * query a single key. Instances write themselves with Dopisz and Modyfikuj, stamping the login and
 * server time, and Usun runs an update followed by a delete inside a transaction.
 * DataRow2AMRodzWNP turns a row into an object, and the search helpers scan a DataTable in memory.
 */
using System;
using System.Data;

using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Dane;
using Infra.Formy;
using Infra.Standardy;

namespace Infra.Zentenor
{
    [InitDb]
    [InitUpr]
    public class AMRodzWNP: IKlasaDziedzinowa
    {   
        /// <summary>
        /// Shared by every static and instance method; SetBaza must run before any query or write,
        /// since none of them checks it for null.
        /// </summary>
        private static DostepBd baza;
        /// <summary>
        /// Its Login is written as Oper by Dopisz and Modyfikuj and stamped by Usun, so
        /// SetUprawnienia must run before any of those.
        /// </summary>
        private static Uprawnienia upr;

        /// <summary>
        /// Loads only one year's rows into the table named AMRodzWNP inside ds and returns the same
        /// ds, then sets a two-column key (Rok, SyRodzWNP) so Rows.Find can take a year and a
        /// symbol; the key names differ in case from the select aliases and still resolve because
        /// DataColumnCollection falls back to a case-insensitive lookup.
        /// </summary>
        public static DataSet DajWszystko(int rok, DataSet ds)
        {
            baza.PolDajDS_DA("select rok, syRodzWNP, naRodzWNP, syGrWNP, iloMies, minIloMies, opis, oper, dataCzas from AMRodzWNP where rok=@0", "AMRodzWNP", ds,
                rok, DbType.Int32, 4
                );

            //definicja klucza podstawowego
            ds.Tables["AMRodzWNP"].PrimaryKey = new DataColumn[] 
            { ds.Tables["AMRodzWNP"].Columns["Rok"],
            ds.Tables["AMRodzWNP"].Columns["SyRodzWNP"]
            };

            return ds;
        }

        /// <summary>
        /// Same year filter and key as above, plus a COpis column built in SQL as symbol, ' - ',
        /// name, so symbol 'X1' with name 'Abc' gives 'X1 - Abc'.
        /// </summary>
        public static DataSet DajWszystkoCOpis(int rok, DataSet ds)
        {
            baza.PolDajDS_DA("select rok, syRodzWNP, syRodzWNP+' - '+naRodzWNP as COpis, naRodzWNP, syGrWNP, iloMies, minIloMies, opis, oper, dataCzas from AMRodzWNP where rok=@0", "AMRodzWNP", ds,
                rok, DbType.Int32, 4
                );

            //definicja klucza podstawowego
            ds.Tables["AMRodzWNP"].PrimaryKey = new DataColumn[] 
            { ds.Tables["AMRodzWNP"].Columns["Rok"],
            ds.Tables["AMRodzWNP"].Columns["SyRodzWNP"]
            };

            return ds;
        }

 
        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }

        /// <summary>
        /// These defaults (0, empty strings, DateTime.MinValue) stay in place for any column
        /// DataRow2AMRodzWNP cannot read, and the parameterless constructor keeps them.
        /// </summary>
        public Nullable<int> rok = new Nullable<int>(0);
        public string syRodzWNP = "";
        public string naRodzWNP = "";
        public string syGrWNP = "";
        public Nullable<int> iloMies = new Nullable<int>(0);
        public Nullable<int> minIloMies = new Nullable<int>(0);
        public string opis = "";
        public string oper = "";
        public Nullable<DateTime> dataCzas = new Nullable<DateTime>(DateTime.MinValue);

        public AMRodzWNP(Nullable<int> rok, string syRodzWNP, string naRodzWNP, string syGrWNP, Nullable<int> iloMies, Nullable<int> minIloMies, string opis, string oper, Nullable<DateTime> dataCzas)
        {
            this.rok = rok;
            this.syRodzWNP = syRodzWNP;
            this.naRodzWNP = naRodzWNP;
            this.syGrWNP = syGrWNP;
            this.iloMies = iloMies;
            this.minIloMies = minIloMies;
            this.opis = opis;
            this.oper = oper;
            this.dataCzas = dataCzas;

        }

        public AMRodzWNP()
        {
        }

        //dataset bedzie zwykle zawieral wszystkie obiekty
        public static DataSet DajWszystko(DataSet ds)
        {
            // Reads every year with no filter and sets the same two-column key as the
            // year-filtered loads.
            baza.PolDajDS_DA("select rok, syRodzWNP, naRodzWNP, syGrWNP, iloMies, minIloMies, opis, oper, dataCzas from AMRodzWNP", "AMRodzWNP", ds);

            //definicja klucza podstawowego
            ds.Tables["AMRodzWNP"].PrimaryKey = new DataColumn[] 
            { ds.Tables["AMRodzWNP"].Columns["Rok"],
            ds.Tables["AMRodzWNP"].Columns["SyRodzWNP"]
            };

            return ds;
        }

        /// <summary>
        /// Returns the first matching row mapped through DataRow2AMRodzWNP, or null when no row
        /// matches.
        /// </summary>
        public static AMRodzWNP DajObiekt(Nullable<int> rok, string syRodzWNP)
        {
            // Each parameter goes in as value, DbType, size: a null becomes DBNull with size 1, an
            // int has size 4, and a string has its length, so symbol 'AB' is sent as an AnsiString
            // of size 2.
            DataTable dt = baza.PolDajDT_DA("select rok, syRodzWNP, naRodzWNP, syGrWNP, iloMies, minIloMies, opis, oper, dataCzas from AMRodzWNP where Rok=@0 AND SyRodzWNP=@1"
                , rok == null ? DBNull.Value : (object)rok, DbType.Int32, rok == null ? 1 : 4, (object)syRodzWNP ?? DBNull.Value, DbType.AnsiString, syRodzWNP == null ? 1 : syRodzWNP.Length
                );

            AMRodzWNP o = null;

            if (dt.Rows.Count > 0)
            {
                o = DataRow2AMRodzWNP(dt.Rows[0]);
            }

            return o;
        }

        public static bool CzyIstnieje(Nullable<int> rok, string syRodzWNP)
        {
            // Counts matching rows, so one or more gives true.
            int ile = baza.PolDajInt("select count(*) from AMRodzWNP where Rok=@0 AND SyRodzWNP=@1"
                , rok == null ? DBNull.Value : (object)rok, DbType.Int32, rok == null ? 1 : 4, (object)syRodzWNP ?? DBNull.Value, DbType.AnsiString, syRodzWNP == null ? 1 : syRodzWNP.Length);
            return ile > 0;
        }

        /// <summary>
        /// Oper comes from upr.Login and DataCzas from the server's GetDate(), so the object's oper
        /// and dataCzas fields are not sent; true is returned once PolBezW returns.
        /// </summary>
        public bool Dopisz()
        {
            baza.PolBezW("insert into AMRodzWNP(Rok, SyRodzWNP, NaRodzWNP, SyGrWNP, IloMies, MinIloMies, Opis, Oper, DataCzas) values "
           + "(@0, @1, @2, @3, @4, @5, @6, @7, GetDate())"
                , rok == null ? DBNull.Value : (object)rok, DbType.Int32, rok == null ? 1 : 4, (object)syRodzWNP ?? DBNull.Value, DbType.AnsiString, syRodzWNP == null ? 1 : syRodzWNP.Length, (object)naRodzWNP ?? DBNull.Value, DbType.AnsiString, naRodzWNP == null ? 1 : naRodzWNP.Length
                , (object)syGrWNP ?? DBNull.Value, DbType.AnsiString, syGrWNP == null ? 1 : syGrWNP.Length, iloMies == null ? DBNull.Value : (object)iloMies, DbType.Int32, iloMies == null ? 1 : 4, minIloMies == null ? DBNull.Value : (object)minIloMies, DbType.Int32, minIloMies == null ? 1 : 4, (object)opis ?? DBNull.Value, DbType.AnsiString, opis == null ? 1 : opis.Length
                , upr.Login, DbType.AnsiString, upr.Login.Length
            );

            return true;
        }

        public bool Modyfikuj()
        {
            // The WHERE uses the same rok and syRodzWNP as the SET, so the key columns keep their
            // values and the row written is the one whose key equals the object's current key;
            // true is returned whether or not a row matched.
            baza.PolBezW("update AMRodzWNP set "
                + "Rok=@0, SyRodzWNP=@1, NaRodzWNP=@2, SyGrWNP=@3, IloMies=@4, MinIloMies=@5, Opis=@6, Oper=@7, DataCzas=GetDate() where Rok=@8 and SyRodzWNP=@9"
                , rok == null ? DBNull.Value : (object)rok, DbType.Int32, rok == null ? 1 : 4, (object)syRodzWNP ?? DBNull.Value, DbType.AnsiString, syRodzWNP == null ? 1 : syRodzWNP.Length, (object)naRodzWNP ?? DBNull.Value, DbType.AnsiString, naRodzWNP == null ? 1 : naRodzWNP.Length
                , (object)syGrWNP ?? DBNull.Value, DbType.AnsiString, syGrWNP == null ? 1 : syGrWNP.Length, iloMies == null ? DBNull.Value : (object)iloMies, DbType.Int32, iloMies == null ? 1 : 4, minIloMies == null ? DBNull.Value : (object)minIloMies, DbType.Int32, minIloMies == null ? 1 : 4, (object)opis ?? DBNull.Value, DbType.AnsiString, opis == null ? 1 : opis.Length
                , upr.Login, DbType.AnsiString, upr.Login.Length
                , rok == null ? DBNull.Value : (object)rok, DbType.Int32, rok == null ? 1 : 4, (object)syRodzWNP ?? DBNull.Value, DbType.AnsiString, syRodzWNP == null ? 1 : syRodzWNP.Length
            );

            return true;
        }

        public bool Usun()
        {
            // Opens the connection and a transaction so that the update and the delete below
            // succeed or fail together.
            baza.OtworzPolaczenie();
            // Only when this flag is true does the method commit or roll back and close the
            // connection; when it is false, ending them is left to the code that opened them.
            bool czyPiarwszaTransakcja = baza.OtworzTransakcje();

            this.oper = upr.Login;
            this.dataCzas = DateTime.Now;
            try
            {
                // The update runs first, so Oper and DataCzas are rewritten with the current login
                // and server time before the row is deleted in the same transaction.
                this.Modyfikuj();

                baza.PolBezW("delete from AMRodzWNP where Rok=@0 and SyRodzWNP=@1 "
                , rok == null ? DBNull.Value : (object)rok, DbType.Int32, rok == null ? 1 : 4, (object)syRodzWNP ?? DBNull.Value, DbType.AnsiString, syRodzWNP == null ? 1 : syRodzWNP.Length);

                if (czyPiarwszaTransakcja)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception ex)
            {
                if (czyPiarwszaTransakcja)
                {
                    // Rolls back both the update and the delete before the exception is rethrown.
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw ex;
            }

            return true;
        }

        /// <summary>
        /// Each column is read in its own try, so a missing column or an unparsable value leaves
        /// that field at its declared default (a Rok of 'x' leaves rok at 0), while a null column
        /// gives null.
        /// </summary>
        public static AMRodzWNP DataRow2AMRodzWNP(DataRow dr)
        {
            try
            {
                AMRodzWNP u = new AMRodzWNP();
                Nullable<int> ni;

                // Values are parsed from their string form, so a Rok of 2023 goes through '2023'
                // and back to an int.
                try { u.rok = dr.IsNull("Rok") ? ni = null : ni = Int32.Parse(dr["Rok"].ToString()); }
                catch { }

                try { u.syRodzWNP = dr.IsNull("SyRodzWNP") ? null : dr["SyRodzWNP"].ToString(); }
                catch { }

                try { u.naRodzWNP = dr.IsNull("NaRodzWNP") ? null : dr["NaRodzWNP"].ToString(); }
                catch { }

                try { u.syGrWNP = dr.IsNull("SyGrWNP") ? null : dr["SyGrWNP"].ToString(); }
                catch { }

                try { u.iloMies = dr.IsNull("IloMies") ? ni = null : ni = Int32.Parse(dr["IloMies"].ToString()); }
                catch { }

                try { u.minIloMies = dr.IsNull("MinIloMies") ? ni = null : ni = Int32.Parse(dr["MinIloMies"].ToString()); }
                catch { }

                try { u.opis = dr.IsNull("Opis") ? null : dr["Opis"].ToString(); }
                catch { }

                try { u.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); }
                catch { }

                // Round-trips through the current culture's default date string, which drops
                // milliseconds.
                try { u.dataCzas = dr.IsNull("DataCzas") ? null : (DateTime?)DateTime.Parse(dr["DataCzas"].ToString()); }
                catch { }

                return u;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Linear scan for the index of the first row whose Rok and SyRodzWNP, compared as strings,
        /// equal those of x; a null x or no match gives -1.
        /// </summary>
        public static int SzukajPozWDT(AMRodzWNP x, DataTable dt)
        {
            if (x != null)
            {
                int poz = 0;
                for (poz = 0; poz < dt.Rows.Count; poz++)
                    if (dt.Rows[poz]["Rok"].ToString() == x.rok.ToString()
                        && dt.Rows[poz]["SyRodzWNP"].ToString() == x.syRodzWNP.ToString()
                        ) break;
                // poz equals Rows.Count only when the loop ran to the end without a break.
                if (poz == dt.Rows.Count)
                    return -1;
                else return poz;
            }
            else return -1;
        }

        /// <summary>
        /// Returns the first row whose named column, compared as a string, equals wartKolumny,
        /// mapped to an object; it gives null when nothing matches or on any exception, such as an
        /// unknown column name.
        /// </summary>
        public static AMRodzWNP SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int poz = 0;
                for (poz = 0; poz < dt.Rows.Count; poz++)
                    if (dt.Rows[poz][nazwaKolumny].ToString() == wartKolumny)
                        break;
                if (poz == dt.Rows.Count)
                {
                    return null;
                }
                else return DataRow2AMRodzWNP(dt.Rows[poz]);
            }
            catch
            {
                return null;
            }
        }
        #region implementacja IKlasaDziedzinowa
        /// <summary>
        /// All four interface members return fixed values whatever the key: null, false and empty
        /// strings.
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
