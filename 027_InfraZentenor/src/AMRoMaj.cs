/*
 * Maps rows of the AMRoMaj table, keyed by year plus symbol, to objects and back. All methods go
 * through the static DostepBd set by SetBaza, and the write methods also read the operator from
 * the Uprawnienia set by SetUprawnienia, so both setters must run before use. Reads either fill a
 * DataSet table named "AMRoMaj" with a two-column primary key, or turn one DataRow into an object
 * through DataRow2AMRoMaj. Usun runs Modyfikuj and then the delete inside one transaction, so the
 * operator stamp is written just before the row goes.
 */
using System;
using System.Linq;
using System.Data;

using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using System.Windows.Forms;
using Infra.Standardy;

namespace Infra.Zentenor
{
    [InitDb]
    [InitUpr]
    public class AMRoMaj : IKlasaDziedzinowa
    {
        /// <summary>
        /// Shared by every instance and every static method; until the setters run, these are null
        /// and any database call throws NullReferenceException.
        /// </summary>
        static DostepBd baza;
        static Uprawnienia upr;

        public static void SetBaza(DostepBd baza1) { baza = baza1; }
        public static void SetUprawnienia(Uprawnienia upr1) { upr = upr1; }

        /// <summary>
        /// Defaults left in place by the parameterless constructor and by DataRow2AMRoMaj when a
        /// column cannot be read; a null field is sent to the database as DBNull.
        /// </summary>
        public int? rok = 0;
        public string syRoMaj = "";
        public string naRoMaj = "";
        public string syGrRoMaj = "";
        public string opis = "";
        public string oper = "";
        public DateTime? dataCzas = DateTime.MinValue;

        //Konstruktor
        public AMRoMaj(int? rok, string syRoMaj, string naRoMaj, string syGrRoMaj, string opis, string oper, DateTime? dataCzas)
        {
            this.rok = rok;
            this.syRoMaj = syRoMaj;
            this.naRoMaj = naRoMaj;
            this.syGrRoMaj = syGrRoMaj;
            this.opis = opis;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }
        public AMRoMaj() {
        }

        //Metody statyczne

        //Pobranie wszystkich obiektów do zbioru danych
        public static DataSet DajWszystko(DataSet ds)
        {
            // The table is filled under the name "AMRoMaj", which the next statement relies on
            // when it looks the table up.
            baza.PolDajDS_DA("select rok, syRoMaj, naRoMaj, syGrRoMaj, opis, oper, dataCzas from AMRoMaj",
                "AMRoMaj", ds);
            // A key of Rok plus SyRoMaj lets callers use Rows.Find on the pair; Columns lookup
            // ignores case, so "Rok" finds the selected column rok.
            ds.Tables["AMRoMaj"].PrimaryKey = new DataColumn[] { 
                ds.Tables["AMRoMaj"].Columns["Rok"], ds.Tables["AMRoMaj"].Columns["SyRoMaj"] };
            return ds;
        }

        //Pobranie jednego obiektu
        public static AMRoMaj DajObiekt(int? rok, string syRoMaj)
        {
            // Each parameter is a triple of value, DbType and size: null becomes DBNull with size
            // 1, an int takes size 4, and a string takes its length, so rok 2024 and syRoMaj "AB"
            // give (2024, Int32, 4) and ("AB", AnsiString, 2).
            DataTable dt = baza.PolDajDT_DA("select rok, syRoMaj, naRoMaj, syGrRoMaj, opis, oper, dataCzas from AMRoMaj where Rok=@0 AND SyRoMaj=@1",
                (rok == null ? (object)DBNull.Value : rok), DbType.Int32, (rok == null ? 1 : 4), (syRoMaj == null ? (object)DBNull.Value : syRoMaj), DbType.AnsiString, (syRoMaj == null ? 1 : syRoMaj.Length));
            AMRoMaj x = null;
            // Only the first row is used; with no match the method returns null.
            if (dt.Rows.Count > 0)
            {
                x = DataRow2AMRoMaj(dt.Rows[0]);
            }
            return x;
        }

        //Kontrola istnienia obiektu 
        public static bool CzyIstnieje(int? rok, string syRoMaj)
        {
            // True when at least one row has this key pair.
            return baza.PolDajInt("select count(*) from AMRoMaj where Rok=@0 AND SyRoMaj=@1",
                (rok == null ? (object)DBNull.Value : rok), DbType.Int32, (rok == null ? 1 : 4), (syRoMaj == null ? (object)DBNull.Value : syRoMaj), DbType.AnsiString, (syRoMaj == null ? 1 : syRoMaj.Length)) > 0;
        }

        //Metody instancji 

        //Dopisanie obiektu do bazy
        public Boolean Dopisz()
        {
            // Oper is taken from upr.Login rather than the oper field, and DataCzas is set by
            // GetDate() on the server, so the dataCzas field is never sent.
            baza.PolBezW("insert into AMRoMaj(Rok, SyRoMaj, NaRoMaj, SyGrRoMaj, Opis, Oper, DataCzas) values "
                            + "(@0, @1, @2, @3, @4, @5, GetDate())",
                (rok == null ? (object)DBNull.Value : rok), DbType.Int32, (rok == null ? 1 : 4), (syRoMaj == null ? (object)DBNull.Value : syRoMaj), DbType.AnsiString, (syRoMaj == null ? 1 : syRoMaj.Length), 
                (naRoMaj == null ? (object)DBNull.Value : naRoMaj), DbType.AnsiString, (naRoMaj == null ? 1 : naRoMaj.Length), 
                (syGrRoMaj == null ? (object)DBNull.Value : syGrRoMaj), DbType.AnsiString, (syGrRoMaj == null ? 1 : syGrRoMaj.Length),
                (opis == null ? (object)DBNull.Value : opis), DbType.AnsiString, (opis == null ? 1 : opis.Length),
                upr.Login, DbType.AnsiString, upr.Login.Length);
            return true;
        }

        //Aktualizacja obiektu
        public Boolean Modyfikuj()
        {
            // The WHERE clause reuses the current rok and syRoMaj, so the row is found by the
            // object's present key and this method cannot move a row to a new key.
            baza.PolBezW("update AMRoMaj set Rok=@0, SyRoMaj=@1, NaRoMaj=@2, SyGrRoMaj=@3, Opis=@4, Oper=@5, DataCzas=GetDate() where Rok=@6 and SyRoMaj=@7",
                (rok == null ? (object)DBNull.Value : rok), DbType.Int32, (rok == null ? 1 : 4), (syRoMaj == null ? (object)DBNull.Value : syRoMaj), DbType.String, (syRoMaj == null ? 1 : syRoMaj.Length), 
                (naRoMaj == null ? (object)DBNull.Value : naRoMaj), DbType.String,(naRoMaj == null ? 1 : naRoMaj.Length), 
                (syGrRoMaj == null ? (object)DBNull.Value : syGrRoMaj), DbType.String, (syGrRoMaj == null ? 1 : syGrRoMaj.Length),
                (opis == null ? (object)DBNull.Value : opis), DbType.String, (opis == null ? 1 : opis.Length),
                upr.Login, DbType.String, upr.Login.Length,
                (rok == null ? (object)DBNull.Value : rok), DbType.Int32, (rok == null ? 1 : 4), (syRoMaj == null ? (object)DBNull.Value : syRoMaj), DbType.String, (syRoMaj == null ? 1 : syRoMaj.Length));
            return true;
        }
        public Boolean Usun()
        {
            // Transaction and connection are closed only when OtworzTransakcje returned true,
            // meaning this call opened them.
            baza.OtworzPolaczenie();
            bool tr = baza.OtworzTransakcje();
            this.oper = upr.Login;
            this.dataCzas = DateTime.Now;
            try
            {
                // The update stamps Oper and DataCzas on the row before the delete, in the same
                // transaction.
                Modyfikuj();
                baza.PolBezW("delete from AMRoMaj where Rok=@0 and SyRoMaj=@1 ", 
                                (rok == null ? (object)DBNull.Value : rok), DbType.Int32, (rok == null ? 1 : 4), (syRoMaj == null ? (object)DBNull.Value : syRoMaj), DbType.AnsiString, (syRoMaj == null ? 1 : syRoMaj.Length));
                if (tr==true) { baza.ZamknijTransakcje(true); baza.ZamknijPolaczenie(); }
            }
            catch (Exception ex) 
            {
                // On any failure the transaction is rolled back, when this call owns it, and the
                // exception is thrown on.
                if (tr==true) { baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie(); }
                throw ex; 
            }
            return true;
        }
       
        /// <summary>
        /// Each column is read in its own try, so a missing or unparsable column leaves that field
        /// at its default instead of stopping the rest; DBNull gives null, and a Rok value of 2024
        /// goes through "2024" and int.Parse back to 2024.
        /// </summary>
        public static AMRoMaj DataRow2AMRoMaj(DataRow dr)
        {
            try
            {
                AMRoMaj x = new AMRoMaj();
                try
                {
                    x.rok = dr.IsNull("Rok") ? null : (int?) int.Parse(dr["Rok"].ToString());
                }
                catch { }
                try
                {
                    x.syRoMaj = (dr.IsNull("SyRoMaj") ? null : dr["SyRoMaj"].ToString());
                }
                catch { }
                try
                {
                    x.naRoMaj = (dr.IsNull("NaRoMaj") ? null : dr["NaRoMaj"].ToString());
                }
                catch { }
                try
                {
                    x.syGrRoMaj = (dr.IsNull("SyGrRoMaj") ? null : dr["SyGrRoMaj"].ToString());
                }
                catch { }
                try
                {
                    x.opis = (dr.IsNull("Opis") ? null : dr["Opis"].ToString());
                }
                catch { }
                try
                {
                    x.oper = (dr.IsNull("Oper") ? null : dr["Oper"].ToString());
                }
                catch { }
                try
                {
                    // The date is parsed back from its string form using the current culture.
                    x.dataCzas = dr.IsNull("DataCzas") ? null : (DateTime?) DateTime.Parse(dr["DataCzas"].ToString());
                }
                catch { }
                return x;
            }
            catch { return null; }
        }

        /// <summary>
        /// Linear scan comparing string forms of Rok and SyRoMaj with ordinal equality; returns the
        /// first matching row index, or -1 for no match or a null object.
        /// </summary>
        public static int SzukajPozWDT(AMRoMaj x, System.Data.DataTable dt)
        {
            if (x != null)
            {
                int i;
                for (i = 0; i < dt.Rows.Count && (dt.Rows[i]["Rok"].ToString() != x.rok.ToString() || dt.Rows[i]["SyRoMaj"].ToString() != x.syRoMaj.ToString()); i++) ;
                if (i != dt.Rows.Count) return i; else return -1;
            }
            else return -1;
        }

        /// <summary>
        /// Returns the first row whose column, as a string, equals wartKolumny, converted to an
        /// object; no match or any exception, such as an unknown column name, gives null.
        /// </summary>
        public static AMRoMaj SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, System.Data.DataTable dt)
        {
            try
            {
                int i;
                for (i = 0; i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny; i++) ;
                if (i == dt.Rows.Count) return null; else return AMRoMaj.DataRow2AMRoMaj(dt.Rows[i]);
            }
            catch
            {
                return null;
            }
        }

        #region IKlasaDziedzinowa Members

        /// <summary>
        /// For any key, these interface members return the fixed values null, false and empty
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

        #endregion

        #region IKlasaDziedzinowa Members


        public string I_DajKlucz()
        {
            return "";
        }

        #endregion
        
        /// <summary>
        /// Same as the unfiltered DajWszystko, but only rows of the given year are loaded.
        /// </summary>
        public static DataSet DajWszystko(int rok, DataSet ds)
        {
            baza.PolDajDS_DA("select rok, syRoMaj, naRoMaj, syGrRoMaj, opis, oper, dataCzas from AMRoMaj where rok=@0",
                "AMRoMaj", ds, rok, DbType.Int32, 4);
            ds.Tables["AMRoMaj"].PrimaryKey = new DataColumn[] {
                ds.Tables["AMRoMaj"].Columns["Rok"], ds.Tables["AMRoMaj"].Columns["SyRoMaj"] };
            return ds;
        }

        public static DataSet DajWszystkoCOpis(int rok, DataSet ds)
        {
            // Adds a computed COpis column joining symbol and name, so "AB" and "Name" give "AB -
            // Name".
            baza.PolDajDS_DA("select rok, syRoMaj, syRoMaj+' - '+naRoMaj as COpis, naRoMaj, syGrRoMaj, opis, oper, dataCzas from AMRoMaj where rok=@0",
                "AMRoMaj", ds, rok, DbType.Int32, 4);
            ds.Tables["AMRoMaj"].PrimaryKey = new DataColumn[] { 
                ds.Tables["AMRoMaj"].Columns["Rok"], ds.Tables["AMRoMaj"].Columns["SyRoMaj"] };
            return ds;
        }
    }
}
