/*
 * Maps rows of the XSlWoj table to objects with six public fields, keyed by the symbol syWoj. The
 * static members share one DostepBd and one Uprawnienia that must be injected through SetBaza and
 * SetUprawnienia before any query runs. Every query goes through baza with positional parameters
 * @0, @1 and so on, each passed as value, DbType and length. Reads fill DataSets or DataTables and
 * turn rows into objects through DataRow2XSlWoj, while writes send the instance's current field
 * values. The IKlasaDziedzinowa members expose lookup, existence check, description and key
 * through the same static queries.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Serwisy;
using Infra.Formy;
using Infra.Standardy;
using Infra.Okresy;
using Infra.Narzedzia;
using Infra.Slowniki;

namespace Infra.GarmeTor
{
    /// <summary>Słownik XSlWoj; lokalna nazwa tabeli - XSlWoj</summary>
    [Infra.Formy.InitDb()]
    [Infra.Formy.InitUpr()]
    public class XSlWoj : IKlasaDziedzinowa
    {
// NIE USUWAĆ! ...................................................
        private static DostepBd baza;
        private static Uprawnienia upr;

        /// <summary>
        /// The reference is static, so it is shared by all instances; any query run before this is
        /// set dereferences null.
        /// </summary>
        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }
        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }

        // Pola i ich inicjowanie .................................
        public string	nWojew = "";
	public string	status = "";
	public string	kodGus = "";
	public string	syWoj = "";
	public string	oper = "";
	public DateTime	dataCzas = Convert.ToDateTime("1-1-1753");

        // Konstruktor ............................................
        public XSlWoj(string nWojew, string status, string kodGus, string syWoj, string oper, DateTime dataCzas)
        {
            this.nWojew = nWojew;
	this.status = status;
	this.kodGus = kodGus;
	this.syWoj = syWoj;
	this.oper = oper;
	this.dataCzas = dataCzas;
        }

        // Domyślny konstruktor .................................
        public XSlWoj() { }

        // Statics - czytające ................................
        /// <summary>Daje cały słownik w x.DajWszystko(ds) </summary>
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA("select nWojew, status, kodGus, syWoj, oper, dataCzas from XSlWoj", "XSlWoj", ds);
            // Column lookup by name in a DataTable ignores case when there is no exact match, so
            // "SyWoj" finds the selected syWoj column; setting the key throws if the loaded rows
            // repeat a symbol.
            ds.Tables["XSlWoj"].PrimaryKey = new DataColumn[] { ds.Tables["XSlWoj"].Columns["SyWoj"] }; return ds;
        }

	public static DataSet DajWszystkoNazwaSymbol(DataSet ds)
        {
            baza.PolDajDS_DA("select NWojew, SyWoj from XSlWoj", "XSlWoj", ds);
            ds.Tables["XSlWoj"].PrimaryKey = new DataColumn[] { ds.Tables["XSlWoj"].Columns["SyWoj"] }; return ds;
        }

        /// <summary>Daje XSlWoj: x = XSlWoj.DajObiekt(klucz) </summary>
        public static XSlWoj DajObiekt(string syWoj)
        {
            // The parameter size is taken from syWoj.Length, so a null key throws before any SQL
            // is sent.
            DataTable dt = baza.PolDajDT_DA("select nWojew, status, kodGus, syWoj, oper, dataCzas from XSlWoj where SyWoj=@0",
                                               syWoj, System.Data.DbType.AnsiString, syWoj.Length);
            // Only the first matching row is used; no match yields null rather than an exception.
            XSlWoj pdob = null; if (dt.Rows.Count > 0) { pdob = DataRow2XSlWoj(dt.Rows[0]); }
            return pdob;
        }

        /// <summary>Sprawdza czy obiekt o przekazanym kluczu istnieje w bazie danych: XSlWoj.CzyIstnieje(klucz) </summary>
        public static bool CzyIstnieje(string syWoj)
        {
            return baza.PolDajInt("select count(*) from XSlWoj where SyWoj=@0", syWoj, System.Data.DbType.AnsiString, syWoj.Length) > 0;
        }

        // Metody dostępu ......................................
        /// <summary>Wstawia nowy obiekt na serwer SQL: x.Dopisz() </summary>
        public bool Dopisz()
        {
            // All six fields are sent as they stand; unlike Usun, oper and dataCzas are not
            // stamped here, and a null string field throws on .Length. The method returns true
            // whenever PolBezW returns.
            baza.PolBezW("insert into XSlWoj(NWojew, Status, KodGus, SyWoj, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5)", nWojew, System.Data.DbType.AnsiString, nWojew.Length, status, System.Data.DbType.AnsiString, status.Length, kodGus, System.Data.DbType.AnsiString, kodGus.Length, syWoj, System.Data.DbType.AnsiString, syWoj.Length, oper, System.Data.DbType.AnsiString, oper.Length, dataCzas, System.Data.DbType.DateTime, 4);
            return true;
        }

        /// <summary>Modyfikuje obiekt na serwerze SQL na podstawie jego aktualnego stanu: x.Modyfikuj() </summary>
        public bool Modyfikuj()
        {
            // The WHERE clause reuses the current syWoj as @6, the same value as @3, so the row is
            // found by the symbol it already has and the key itself cannot be changed through this
            // method.
            baza.PolBezW("update XSlWoj set NWojew=@0, Status=@1, KodGus=@2, SyWoj=@3, Oper=@4, DataCzas=@5 where SyWoj=@6", nWojew, System.Data.DbType.AnsiString, nWojew.Length, status, System.Data.DbType.AnsiString, status.Length, kodGus, System.Data.DbType.AnsiString, kodGus.Length, syWoj, System.Data.DbType.AnsiString, syWoj.Length, oper, System.Data.DbType.AnsiString, oper.Length, dataCzas, System.Data.DbType.DateTime, 4, syWoj, System.Data.DbType.AnsiString, syWoj.Length);
            return true;
        }

        /// <summary>Usuwa obiektu z serwera SQL na podstawie jego aktualnego stanu: x.Usun() </summary>
        public bool Usun()
        {


            baza.OtworzPolaczenie();
            bool jestTransakcja = baza.OtworzTransakcje();
            // The update runs before the delete, in the same transaction, so the row carries the
            // deleting login and time at the moment it is removed.
            oper = upr.Login;
            dataCzas = System.DateTime.Now;
            try
            {
                Modyfikuj();
                baza.PolBezW("delete from XSlWoj where SyWoj=@0 ", syWoj, System.Data.DbType.AnsiString, syWoj.Length);
                // Commit and closing the connection run only when OtworzTransakcje returned true.
                if (jestTransakcja) { baza.ZamknijTransakcje(true); baza.ZamknijPolaczenie(); }
            }
            catch (Exception ex)
            {
                // The rollback happens before the exception is passed on to the caller.
                if (jestTransakcja) { baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie(); }
                throw ex;
            }
            return true;
        }

        // Stats .................................................
        public static XSlWoj DataRow2XSlWoj(DataRow dr)
        {
            // Each field is read in its own try, so a missing column or bad value leaves that
            // field at its initial value; a row from DajWszystkoNazwaSymbol fills only nWojew and
            // syWoj, leaving status, kodGus and oper empty and dataCzas at its default.
            try
            {
                XSlWoj pdok = new XSlWoj();
                try { pdok.nWojew = dr["NWojew"].ToString(); }
		catch { }
		try { pdok.status = dr["Status"].ToString(); }
		catch { }
		try { pdok.kodGus = dr["KodGus"].ToString(); }
		catch { }
		try { pdok.syWoj = dr["SyWoj"].ToString(); }
		catch { }
		try { pdok.oper = dr["Oper"].ToString(); }
		catch { }
		// A DBNull date gives an empty string, which DateTime.Parse rejects, so the default date
		// is kept.
		try { pdok.dataCzas = DateTime.Parse(dr["DataCzas"].ToString()); }
		catch { }

                return pdok;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>Szuka w tablicy w poz wiersza obiektu, zwraca -1 gdy nie znajdzie</summary>
        public static int SzukajPozWDT(XSlWoj x, DataTable dt)
        {
            if (x != null)
            {
                int pz = 0;
                // Linear scan comparing the text of each SyWoj cell; with 3 rows and no match pz
                // ends at 3, equal to Rows.Count, so -1 is returned.
                for (; (pz < dt.Rows.Count) && (dt.Rows[pz]["SyWoj"].ToString() != x.syWoj.ToString()); pz++)
                    ;
                if (pz != dt.Rows.Count) { return pz; } else { return -1; }
            }
            else { return -1; }
        }

        public static XSlWoj SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {

            try
            {
                int pz = 0;
                // A column name missing from dt throws inside the loop and is caught, giving null
                // just as when no row matches.
                for (; (pz < dt.Rows.Count) && (dt.Rows[pz][nazwaKolumny].ToString() != wartKolumny); pz++)
                    ;
                if (pz == dt.Rows.Count) return null;
                else return DataRow2XSlWoj(dt.Rows[pz]);
            }
            catch
            { return null; }
        }

        #region IKlasaDziedzinowa Members

        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            // Returns null when no row has the key.
            return DajObiekt(klucz);

        }

        public bool I_SprawdzPoprawnosc(string klucz)
        {
            return CzyIstnieje(klucz);
        }

        public string I_PobierzOpis(string klucz)
        {
            // Returns an empty description when no entry has the key, since DajObiekt returns
            // null.
            XSlWoj x = DajObiekt(klucz);
            return x != null ? x.nWojew : "";
        }

        public string I_DajKlucz()
        {
            // Unlike the other interface members, this one reads the instance's own state instead
            // of querying.
            return syWoj;
        }
        #endregion

        public static XSlWoj DajObiektNazwa(string nazwa)
        {
            // Names are not the key, so several rows may match; the query has no ORDER BY, and the
            // first row returned is used.
            DataTable dt = baza.PolDajDT_DA("select nWojew, status, kodGus, syWoj, oper, dataCzas from XSlWoj where nWojew=@0",
                                               nazwa, System.Data.DbType.AnsiString, nazwa.Length);
            XSlWoj pdob = null;
            if (dt.Rows.Count > 0) 
                pdob = DataRow2XSlWoj(dt.Rows[0]);
            return pdob;
        }
    }
}
