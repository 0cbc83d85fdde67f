/*
 * Maps the AMRodzDz table of the SQL Server database, keyed by year and code, onto objects of this
 * class and back. All database work goes through a DostepBd held in a static field, and writes
 * stamp the login from a static Uprawnienia, so SetBaza and SetUprawnienia must run before any
 * other member is used. The static readers either fill a DataSet table that gets a two-column
 * primary key or build a single object, and DataRow2AMRodzDz turns a row into an object field by
 * field. The instance methods insert, update or delete the row matching the object's own key. Usun
 * wraps an update and a delete in one transaction when it can open one.
 */
using System;
using System.Data;

using Infra.Standardy; // Klasy dziedzinowe
using Infra.Bazy;
using Infra.Formy;  // Atrybuty oraz odmiany klas Main und Cntrl...
using Infra.Bezpieczenstwo;

namespace Infra.Zentenor
{
    [InitUpr]
    [InitDb]
    public class AMRodzDz : IKlasaDziedzinowa
    {

        #region static

        // Dostep do bazy danych serwera SQL:
        static DostepBd baza = null;
        /// <summary>
        /// This field is shared by every instance and every static reader, so a null here makes any
        /// query method throw.
        /// </summary>
        static public void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        // Uprawnienia do wykonywania operacji na silniku na bazie danych:
        static Uprawnienia upr = null;
        /// <summary>
        /// This is the source of the login that Dopisz and Modyfikuj write into Oper.
        /// </summary>
        static public void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }

        #endregion



        #region Atrybuty

        /// <summary>
        /// Together with syRoDz, this forms the key used by every WHERE clause and by the DataTable
        /// primary key.
        /// </summary>
        public int? rok = 0;

        public String syRoDz = "";
        public String naRoDz = "";

        public String opis = "";

        public String oper = "";
        /// <summary>
        /// Dopisz and Modyfikuj never send this field; the database sets DataCzas itself with
        /// GetDate().
        /// </summary>
        public DateTime? dataCzas = DateTime.MinValue;

        public AMRodzDz(int? rok,
                        String syRoDz,
                        String naRoDz,
                        String opis,
                        String oper,
                        DateTime? dataCzas)
        {
            this.rok = rok;
            this.syRoDz = syRoDz;
            this.naRoDz = naRoDz;
            this.opis = opis;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>
        /// Leaves the field initializers in place (rok 0, empty strings, DateTime.MinValue), and
        /// DataRow2AMRodzDz keeps them for any column it cannot read.
        /// </summary>
        public AMRodzDz()
        {
        }
            // Potrzebny przy "new <typ>" np. w AMRodzDzDM

        #endregion


        #region metody statyczne do pobierania z bazy danych

        static public DataSet DajWszystko(DataSet ds)
        {
            // Fills, or creates, the table named AMRodzDz inside the given DataSet with every row
            // of the database table.
            baza.PolDajDS_DA("select rok, syRoDz, naRoDz, opis, oper, dataCzas from AMRodzDz", "AMRodzDz",  ds);
            // The select returns lower-case rok and syRoDz, but the lookup still finds them
            // because DataColumnCollection falls back to a case-insensitive match. The key lets
            // callers use Rows.Find with year and code.
            ds.Tables["AMRodzDz"].PrimaryKey = new DataColumn[] { ds.Tables["AMRodzDz"].Columns["Rok"], ds.Tables["AMRodzDz"].Columns["SyRoDz"] };

            return ds;
        }

        static public AMRodzDz DajObiekt(int? rok, String syRoDz)
        {
            // Parameter sizes follow one pattern throughout: 4 for Int32, the string length for
            // AnsiString, and 1 when the value is sent as DBNull. For code "ABC" the second
            // parameter is an AnsiString of size 3.
            DataTable dt = baza.PolDajDT_DA("select rok, syRoDz, naRoDz, opis, oper, dataCzas from AMRodzDz where Rok=@0 AND SyRoDz=@1",
                                            rok==null?System.DBNull.Value:((object)rok), DbType.Int32, (rok==null?1:4),
                                            syRoDz==null?System.DBNull.Value:((object)syRoDz), DbType.AnsiString, (syRoDz==null?1:syRoDz.Length));
            AMRodzDz x = null;
            // With no matching row the method returns null, and only the first row is converted.
            if (dt.Rows.Count > 0)
                x = DataRow2AMRodzDz(dt.Rows[0]);

            return x;
        }

        static public bool CzyIstnieje(int? rok, String syRoDz)
        {
            int count = baza.PolDajInt("select count(*) from AMRodzDz where Rok=@0 AND SyRoDz=@1",
                                            rok==null?System.DBNull.Value:((object)rok), DbType.Int32, (rok==null?1:4),
                                            syRoDz==null?System.DBNull.Value:((object)syRoDz), DbType.AnsiString, (syRoDz==null?1:syRoDz.Length));
            // Any count of one or more rows counts as existing.
            return count > 0;
        }

        #endregion


        #region metody nieStatyczne: Dopisz, Modyfikuj i Usun

        public bool Dopisz()    // Potrzebne przy wprowadzeniu nowego obiektu w BelaSl CntrlSlownik.Dopisz
        {
            // Oper comes from upr.Login rather than this.oper, and DataCzas from the server clock,
            // so those two fields of the object are ignored here. The method returns true whenever
            // PolBezW returns without throwing.
            baza.PolBezW("insert into AMRodzDz(Rok, SyRoDz, NaRoDz, Opis, Oper, DataCzas) values (@0, @1, @2, @3, @4, GetDate())",
                            (this.rok==null) ? System.DBNull.Value : ((object)this.rok), DbType.Int32, (this.rok==null?1:4),
                            (this.syRoDz==null) ? System.DBNull.Value : ((object)this.syRoDz), DbType.AnsiString, (this.syRoDz==null?1:this.syRoDz.Length),
                            (this.naRoDz==null) ? System.DBNull.Value : ((object)this.naRoDz), DbType.AnsiString, (this.naRoDz==null?1:this.naRoDz.Length),
                            (this.opis==null) ? System.DBNull.Value : ((object)this.opis), DbType.AnsiString, (this.opis==null?1:this.opis.Length),
                            upr.Login, DbType.AnsiString, upr.Login.Length);
            return true;
        }

        public bool Modyfikuj() // Potrzebne przy poprawce istniejacego obiektu w BelaSl CntrlSlownik.Modyfikuj
        {
            // The WHERE clause uses the same rok and syRoDz as the SET clause. So this rewrites
            // NaRoDz, Opis, Oper and DataCzas of the existing row and cannot move the row to a new
            // key.
            baza.PolBezW("update AMRodzDz set Rok=@0, SyRoDz=@1, NaRoDz=@2, Opis=@3, Oper=@4, DataCzas=GetDate() where Rok=@5 and SyRoDz=@6",
                         (this.rok==null) ? System.DBNull.Value : ((object)this.rok), DbType.Int32, (this.rok==null?1:4),
                         (this.syRoDz==null) ? System.DBNull.Value : ((object)this.syRoDz), DbType.AnsiString, (this.syRoDz==null?1:this.syRoDz.Length),
                         (this.naRoDz==null) ? System.DBNull.Value : ((object)this.naRoDz), DbType.AnsiString, (this.naRoDz==null?1:this.naRoDz.Length),
                         (this.opis==null) ? System.DBNull.Value : ((object)this.opis), DbType.AnsiString, (this.opis==null?1:this.opis.Length),
                         upr.Login, DbType.AnsiString, upr.Login.Length,
                         (this.rok==null) ? System.DBNull.Value : ((object)this.rok), DbType.Int32, (this.rok==null?1:4),
                         (this.syRoDz==null) ? System.DBNull.Value : ((object)this.syRoDz), DbType.AnsiString, (this.syRoDz==null?1:this.syRoDz.Length));
            return true;
        }

        public bool Usun() // Potrzebne przy anulowaniu obiektu w BelaSl CntrlSlownik.Usun
        {
            baza.OtworzPolaczenie();
            // Only when this returns true does the method commit or roll back and close the
            // connection; otherwise it leaves both untouched.
            bool transakcja = baza.OtworzTransakcje();

            // These change only the object in memory, because the row receives upr.Login and
            // GetDate() through Modyfikuj.
            this.oper = upr.Login;
            this.dataCzas = DateTime.Now;
            try
            {
                // The update first writes the current login and server time into the row, inside
                // the same transaction as the delete. When the transaction is opened here, a
                // failure in either step rolls both back.
                this.Modyfikuj();
                baza.PolBezW("delete from AMRodzDz where Rok=@0 and SyRoDz=@1 ",
                         (this.rok==null) ? System.DBNull.Value : ((object)this.rok), DbType.Int32, (this.rok==null?1:4),
                         (this.syRoDz==null) ? System.DBNull.Value : ((object)this.syRoDz), DbType.AnsiString, (this.syRoDz==null?1:this.syRoDz.Length));
                if (transakcja)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception e)
            {
                if (transakcja)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                // Rethrows to the caller after any rollback.
                throw e;
            }
            // Also reached when transakcja is false, after the delete has run without a commit
            // from this method.
            return true;
        }

        #endregion

        #region statyczne metody konwersji typow

        // Konwersja DataRow2AMRodzDz
        // Szukaj DataRowu w DataSecie: X.SzukajPozWDT(AMRodzDz c, DataTable dt)
        // Szukaj DataRowu w DataSecie: X.SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        // ponizej:
        static public AMRodzDz DataRow2AMRodzDz(DataRow dr)
        {
            try
            {
                AMRodzDz x = new AMRodzDz();
                // Each field has its own try, so a missing column or an unparsable value leaves
                // that field at its default while the rest are still read. Values go through
                // ToString, so an int cell 7 becomes "7" and is then parsed back to 7.
                try { x.rok = dr.IsNull("Rok") ? (int?)null : Int32.Parse(dr["Rok"].ToString()); }
                catch { }
                try { x.syRoDz = dr.IsNull("SyRoDz") ? null : dr["SyRoDz"].ToString(); }
                catch { }
                try { x.naRoDz = dr.IsNull("NaRoDz") ? null : dr["NaRoDz"].ToString(); }
                catch { }
                try { x.opis = dr.IsNull("Opis") ? null : dr["Opis"].ToString(); }
                catch { }
                try { x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString(); }
                catch { }
                // Both the ToString and the Parse here use the current culture.
                try { x.dataCzas = dr.IsNull("DataCzas") ? (DateTime?)null : DateTime.Parse(dr["DataCzas"].ToString()); }
                catch { }

                return x;
            }
            catch
            {
                // Reached only for an exception raised outside the per-field blocks.
                return null;
            }
        }

        /// <summary>
        /// Returns the index of the first row whose Rok and SyRoDz text equal the object's, or -1
        /// for a null object or no match. For example, rok 7 and code "ABC" match a row where Rok
        /// prints as "7" and SyRoDz as "ABC".
        /// </summary>
        static public int SzukajPozWDT(AMRodzDz x, DataTable dt)
        {
            if (x != null)
            {
                int ind = 0;

                // Compares text forms, so a null rok becomes "" and matches only a row whose Rok
                // is DBNull, which also prints as "".
                while (ind < dt.Rows.Count &&
                        (dt.Rows[ind]["Rok"].ToString() != x.rok.ToString() ||
                         dt.Rows[ind]["SyRoDz"].ToString() != x.syRoDz.ToString()))
                    ind++;

                if (ind != dt.Rows.Count)
                    return ind;
                else
                    return -1;
            }
            else
                return -1;
        }

        // To uniwersalna funkcja ktorej uzywa się przy wybieraniu obiektu do wyswietlenia w TextBox
        // Uniwersalnosc polega na tym, ze zamiast indeksu i DataTable podaje się nazwę kolumny szukanej i wartosc kolumny szukanej
        // Na przyklad chcemy z DataTable dt wydobyc obiekt AMRodzDz z informacjami o towarze T43566 (identyfikatorem towaru i jest T43566)
        // wywolamy: wynik = AMRodzDz.SzukajPozWDTPoKolumnie("idTow","T43566",dt);
        static public AMRodzDz SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, System.Data.DataTable dt)
        {
            try
            {
                int ind = 0; // poczatek datatable
                // A DBNull cell prints as "", so a wartKolumny of "" finds the first row with a
                // null in that column.
                while (ind < dt.Rows.Count && dt.Rows[ind][nazwaKolumny].ToString() != wartKolumny)
                    ind++;

                if (ind == dt.Rows.Count)
                    return null;
                else
                    return AMRodzDz.DataRow2AMRodzDz(dt.Rows[ind]);
            }
            catch
            {
                // An unknown column name throws inside the loop and ends up here as null, the same
                // result as no match.
                return null;
            }
        }
        #endregion

        #region Metody klasy IKlasaDziedzinowa
        // przyszlosciowe mozliwosci zastosowań w polączeniu ze zdalnym wywoływaniem metod:
        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            // These four IKlasaDziedzinowa members return fixed values (null, false and empty
            // strings) whatever klucz is given.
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

        #region metody statyczne do pobierania z bazy danych

        // Metody wymagane ze wzgledu na to, ze klasa Jest operacyjna (GUI wyswietla dane z bazy).
        static public DataSet DajWszystko(int rok, DataSet ds)
        {
            // Works like DajWszystko(DataSet) but is limited to one year; rok is not nullable
            // here, so the parameter is always a 4-byte Int32.
            baza.PolDajDS_DA("select rok, syRoDz, naRoDz, opis, oper, dataCzas from AMRodzDz where rok=@0", "AMRodzDz", ds, rok, DbType.Int32, 4);
            ds.Tables["AMRodzDz"].PrimaryKey = new DataColumn[] { ds.Tables["AMRodzDz"].Columns["Rok"], ds.Tables["AMRodzDz"].Columns["SyRoDz"] };
            return ds;
        }
        static public DataSet DajWszystkoCOpis(int rok, DataSet ds)
        {
            // Adds a computed COpis column that joins code and name with " - ", so "ABC" and
            // "Trade" give "ABC - Trade", for display next to the other columns.
            baza.PolDajDS_DA("select rok, syRoDz, syRoDz+' - '+naRoDz as COpis, naRoDz, opis, oper, dataCzas from AMRodzDz where rok=@0", "AMRodzDz", ds, rok, DbType.Int32, 4);
            ds.Tables["AMRodzDz"].PrimaryKey = new DataColumn[] { ds.Tables["AMRodzDz"].Columns["Rok"], ds.Tables["AMRodzDz"].Columns["SyRoDz"] };
            return ds;
        }
        #endregion
    }
}
