/*
 * Reads and writes rows of the KPObcyPrac table, where each row is an employee's period of work
 * for another employer, keyed by NrEwid and LpZapisu. The static query methods fill DataSets or
 * DataTables, or return counts and names, through one shared DostepBd, and DataRow2KPObcyPrac
 * turns a row back into an object. Instance methods insert, update or delete the row matching the
 * object's own key and stamp it with the login from the shared Uprawnienia. SetBaza, and for
 * writes SetUprawnienia, must be called before any other member, since every query and write goes
 * through those static fields. Parameters are passed to DostepBd as flat arrays of value, DbType
 * and size triples, one triple per @n placeholder in order.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Data;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using Infra.GarmeTor.XKP.XKOPEWOS;
using Infra.GarmeTor.XKP;

namespace Infra.KP.Dziedzinowa
{
    [InitDb]
    [InitUpr]
    public class KPObcyPrac : IKlasaDziedzinowa
    {
        /// <summary>
        /// Public fields mirror the table's columns one to one; nrEwid and lpZapisu together form
        /// the key used by every lookup, update and delete, and a null field is written as a
        /// database NULL.
        /// </summary>
        public int? nrEwid;
        public int? lpZapisu;
        public DateTime? dzZatrOd;
        public DateTime? dzZatrDo;
        public string nZaklad;
        public string kodZwoln;
        public string lLMMDD;
        public string stPracy;
        public string etat;
        public string kodZawodu;
        public string syKraj;
        public string oper;
        public DateTime? dataCzas;

        #region "DV* UstawKlase*"
        #region "DataCzysc"
        /// <summary>
        /// Shared by all instances and threads of this class; it stays null until SetBaza is
        /// called, so any query before that fails with a NullReferenceException.
        /// </summary>
        static DostepBd baza;
        static Uprawnienia upr;
        #endregion
        #endregion

        public static XKOPEWOSDataSet DajWszystkoXKOPEWOSDataSet(XKOPEWOSDataSet ds, int nrEwid)
        {
            // The contract name comes from the KPSlZUmowy version with TypUmowy '1' whose
            // DataZmUstawy is the latest one not after the period's end; if DzZatrDo is NULL the
            // subquery's MAX finds nothing, so the name column stays NULL rather than dropping the
            // row.
            string sql = "SELECT Obcy.nrEwid, Obcy.lpZapisu, Obcy.dzZatrOd, Obcy.dzZatrDo, Obcy.nZaklad, Obcy.kodZwoln, Obcy.lLMMDD, Obcy.stPracy, Obcy.etat, Obcy.kodZawodu, Obcy.oper, Obcy.dataCzas, SlZUm.Nazwa KPSlZUmowyNazwaKodZwoln, SlKodZawodu.Nazwa KPSlRozneNazwaKodZawodu, Obcy.SyKraj, XPanstwa.NaPL XPanstwaNaPl\r\nFROM KPObcyPrac Obcy\r\nLEFT OUTER JOIN KPSlZUmowy SlZUm ON\r\n\t\tObcy.KodZwoln = SlZUm.Kod\r\n\tAND\tSlZUm.TypUmowy = '1'\r\n\tAND\tSlZUm.DataZmUstawy =\r\n\t\t\t(SELECT MAX(WewZUm.DataZmUstawy)\r\n\t\t\t FROM\tKPSlZUmowy WewZUm\r\n\t\t\t WHERE\tWewZUm.Kod = SlZUm.Kod\r\n\t\t\t\tAND\tWewZUm.TypUmowy = SlZUm.TypUmowy\r\n\t\t\t\tAND\tWewZUm.DataZmUstawy <= Obcy.DzZatrDo)\r\nLEFT OUTER JOIN KPSlRozne SlKodZawodu\r\n\t\tON SlKodZawodu.Kod = Obcy.KodZawodu\r\n\t\tAND SlKodZawodu.SymbSlow = @1\r\nLEFT OUTER JOIN XPanstwa\r\n    ON  Obcy.SyKraj = XPanstwa.SyKraj\r\nWHERE Obcy.NrEwid = @0\r\nORDER BY    Obcy.dzZatrOd, Obcy.nZaklad";
            string symbSlow = XKPConst.KPSlRozneSymbSlowKodZawodu;
            // Two triples: @0 is the employee number as a 4-byte Int32, @1 the dictionary symbol
            // as an AnsiString sized to its own length.
            baza.PolDajDS_DA(sql, ds.KPObcyPrac.TableName, ds, new object[] { nrEwid, DbType.Int32, 4, symbSlow, DbType.AnsiString, symbSlow.Length });
            return ds;
        }

        public static string[] DajNazwyObcychPracodawcow()
        {
            string sql = "SELECT DISTINCT NZaklad\r\nFROM KPObcyPrac";
            DataTable dt = baza.PolDajDT_DA(sql);
            string[] result = new string[dt.Rows.Count];
            for (int i = 0; i < result.Length; i++) {
                // Each DISTINCT value is read as a string, so a NULL NZaklad in the table
                // comes back as an empty name.
                result[i] = dt.Rows[i][0] as string ?? "";
            }
            return result;
        }

        public static string[] DajNazwyObcychStanowiskPracy()
        {
            string sql = "SELECT DISTINCT StPracy\r\nFROM KPObcyPrac";
            DataTable dt = baza.PolDajDT_DA(sql);
            string[] result = new string[dt.Rows.Count];
            for (int i = 0; i < result.Length; i++) {
                // As with employer names, a NULL StPracy value comes back as an empty name.
                result[i] = dt.Rows[i][0] as string ?? "";
            }
            return result;
        }

        public static int DajKolejnyLpZapisu(int nrEwid)
        {
            // COALESCE makes an employee with no rows start at 1; with existing LpZapisu values 1,
            // 2 and 5 the result is 6, so gaps are never reused.
            string sql = "SELECT\tCOALESCE(MAX(LpZapisu), 0) + 1\r\nFROM\tKPObcyPrac\r\nWHERE\tNrEwid = @0";
            return baza.PolDajInt(sql, new object[] { nrEwid, DbType.Int32, 4 });
        }

        /// <summary>
		/// Pobiera wszystkie rekordy z tabeli obcych pracodawców KPKPPRAC dla wybranego pracownika. 
		/// Dla każdego rekordu określamy także dane odpowiednich umów (klucz unikatowy z tabeli KPSlZUmowy, 
		/// na podstawie kodu i samej nazwy), które to mają wpływ na późniejsze obliczenia stanowiące o tym, 
		/// czy dany staż pracy zalicza sie w okresie Urlopowym lub Emerytalnym.
		/// Dana funkcja wykorzystywana jest w programie KPNet, a dokładniej w modułach KPObcePracodawcyAgent oraz 
		/// ModKPObcePracodawcy.
        /// </summary>
        /// <param name="nrewid"> nrewid - numer wewnętrzny pracownika </param>
        /// <returns> Wektor danych </returns>
		public static DataTable DajKPKPPRAC(int nrewid)
		{
			// Unlike DajWszystkoXKOPEWOSDataSet, the contract name here ignores TypUmowy and takes
			// the newest version strictly before DzZatrDo; a NULL end date is replaced by a fixed
			// cast constant so open periods still get a name.
			return baza.PolDajDT_DA(
					  "SELECT t.*, t1.Nazwa as KodZawoduNazwa, "
					+ "(SELECT TOP (1) Nazwa "
					+ "FROM KPSlZUmowy "
					+ "WHERE (Kod = t.KodZwoln) AND (DataZmUstawy < ISNULL(t.DzZatrDo, CAST(999999 AS DateTime))) "
					+ "ORDER BY DataZmUstawy DESC) AS KodZwolnNazwa "
					+ "from KPObcyPrac as t "
					+ "LEFT OUTER JOIN KPSlRozne AS t1 ON t1.SymbSlow = '103' AND t.KodZawodu = t1.Kod "
					+ "WHERE (t.NrEwid = @0) "
					+ "ORDER BY DzZatrOd, DzZatrDo",
					new object[] { nrewid, DbType.Int32, 4 });
		}

        /// <summary>
		/// Pobiera wszystkie pola rekordów obcych pracodawców KPKPPRAC z tabel KPObcyPrac i KPObcyPracStaz,
		/// dla ustalonego pracownika o numerze Ewidencyjnym przekazanym jako parametr funkcji i dla ustalonego rodzaju stażu
		/// przekazanym jako parametr funkcji i dla wszystkich dat OD mniejszych lub równych przekazanej dacie.
		/// Warunek Zalicz = '1' OR Zalicz = 'T' OR Zalicz = 'Y' eliminuje staż, który do obliczeń jest uznany jako nie zaliczany;
		/// dotyczy funkcji tworzonych i wykorzystywanych w KPNet.
        /// </summary>
		/// <param name="nrEwid">nrEwid - numer pracownika</param>
		/// <param name="dataOd">dataOd - data od</param>
		/// <param name="rodzStazu">rodzStaz - Rodzaj stażu</param>
		/// <param name="ds">ds - dataset dla którego tworzona jest ta instancja</param>
        /// <returns> Data set napełniony rekordami obcych pracodawców KPKPPRAC </returns>
		public static DataSet DajWszystkoNrEwidDataOdRodzStazuKPObcyPracZaliczTrue(int nrEwid, DateTime dataOd, int rodzStazu, DataSet ds)
		{
            // The inner join keeps only records that have a KPObcyPracStaz row of the given kind
            // marked as counted; records started after dataOd are left out, and the triples follow
            // the placeholder order @0 kind, @1 date, @2 employee.
            baza.PolDajDS_DA("select o.nrEwid, o.lpZapisu, o.dzZatrOd, o.dzZatrDo, o.nZaklad, o.kodZwoln, o.lLMMDD, o.stPracy, o.etat, o.kodZawodu, o.syKraj, o.oper, o.dataCzas " +
							 "from KPObcyPrac o, KPObcyPracStaz s " +
							 "where o.LpZapisu=s.LpZapisu and o.NrEwid=s.NrEwid and s.RodzStazu=@0 and (s.Zalicz='1' OR s.Zalicz='T' OR s.Zalicz='Y') and o.DzZatrOd<=@1 and o.NrEwid=@2", "KPObcyPrac", ds, new object[] { rodzStazu, DbType.Int32, 4, dataOd, DbType.DateTime, 4, nrEwid, DbType.Int32, 4 });
			// Setting the key after the fill lets callers use Rows.Find with (NrEwid, LpZapisu) on
			// the returned table.
			ds.Tables["KPObcyPrac"].PrimaryKey = new DataColumn[] { ds.Tables["KPObcyPrac"].Columns["NrEwid"], ds.Tables["KPObcyPrac"].Columns["LpZapisu"] };
			return ds;
		}

		/// <summary>
		/// Sprawdza czy istnieje rekord obcy pracodawków KPKPPRAC, zawierający wskazane daty czasowe, dla wskazanego numeru Ewidencyjnego
		/// pracownika. 
		/// Sprawdzenie realizowane jest na podstawie FLR69 warunek dodatkowy, dotyczy KPNet.
		/// </summary>
		/// <param name="nrEwid">nrEwid - numer pracownika</param>
		/// <param name="dataOd">dataOd</param>
		/// <param name="dataDo">dataDo</param>
		/// <returns></returns>
		public static bool CzyIstniejeObiektZawierajacyDaty(int? nrEwid, DateTime dataOd, DateTime dataDo)
		{
			// True only when a single record covers the whole range, starting on or before dataOd
			// and ending on or after dataDo; a record whose dzZatrDo is NULL never matches, and a
			// null nrEwid compares as NULL, so the result is false.
			return baza.PolDajInt("select count(*) from KPObcyPrac where NrEwid=@0 AND dzZatrOd<=@1 and dzZatrDo>=@2", new object[] { (nrEwid.HasValue ? (object) nrEwid : DBNull.Value), DbType.Int32, (nrEwid.HasValue ? 4 : 1), dataOd, DbType.DateTime, 4, dataDo, DbType.DateTime, 4 }) > 0;
		}

        /// <summary>
        /// Must run before any query method because all of them read the static baza field.
        /// </summary>
        static public void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }

        /// <summary>
        /// Must run before Dopisz, Modyfikuj or Usun, which read upr.Login for the Oper column.
        /// </summary>
        static public void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }

        public KPObcyPrac(
            int? nrEwid,
            int? lpZapisu,
            DateTime? dzZatrOd,
            DateTime? dzZatrDo,
            string nZaklad,
            string kodZwoln,
            string lLMMDD,
            string stPracy,
            string etat,
            string kodZawodu,
            string syKraj,
            string oper,
            DateTime? dataCzas
        ){
            this.nrEwid = nrEwid;
            this.lpZapisu = lpZapisu;
            this.dzZatrOd = dzZatrOd;
            this.dzZatrDo = dzZatrDo;
            this.nZaklad = nZaklad;
            this.kodZwoln = kodZwoln;
            this.lLMMDD = lLMMDD;
            this.stPracy = stPracy;
            this.etat = etat;
            this.kodZawodu = kodZawodu;
            this.syKraj = syKraj;
            this.oper = oper;
            this.dataCzas = dataCzas;
        }

        /// <summary>
        /// Used by DataRow2KPObcyPrac, which fills the fields one by one.
        /// </summary>
        public KPObcyPrac() { }


        /**********************************************************************************************************/
        public static DataSet DajWszystko(DataSet ds)
        {
            baza.PolDajDS_DA(
				"select nrEwid, lpZapisu, dzZatrOd, dzZatrDo, nZaklad, kodZwoln, lLMMDD, stPracy, etat, kodZawodu, syKraj, oper, dataCzas "+
				"from KPObcyPrac",
                "KPObcyPrac", ds
			);
            // Same key as in DajWszystkoNrEwidDataOdRodzStazuKPObcyPracZaliczTrue, so Rows.Find
            // works on the loaded table.
            ds.Tables["KPObcyPrac"].PrimaryKey = new DataColumn[] {
				ds.Tables["KPObcyPrac"].Columns["NrEwid"], ds.Tables["KPObcyPrac"].Columns["LpZapisu"]
			};
            return ds;

        }
        /// <summary>
        /// Returns null when no row has this key; a null key part is sent as NULL, which never
        /// matches in the WHERE clause.
        /// </summary>
        public static KPObcyPrac DajObiekt(int? nrEwid, int? lpZapisu)
        {
            DataTable dt = baza.PolDajDT_DA("select nrEwid, lpZapisu, dzZatrOd, dzZatrDo, nZaklad, kodZwoln, lLMMDD, stPracy, etat, kodZawodu, syKraj, oper, dataCzas "+
"from KPObcyPrac where NrEwid=@0 AND LpZapisu=@1"
				, new object[] { nrEwid.HasValue ? (object) nrEwid : DBNull.Value, DbType.Int32, nrEwid.HasValue ? 4 : 1
            , lpZapisu.HasValue ? (object) lpZapisu : DBNull.Value, DbType.Int32, lpZapisu.HasValue ? 4 : 1});
            KPObcyPrac result = null;
            // Only the first row is read, which is enough since the key identifies at most one row
            // in the table.
            if (dt.Rows.Count > 0) {
                result = DataRow2KPObcyPrac(dt.Rows[0]);
            }
            return result;

        }
        /// <summary>
        /// Uses the same key matching as DajObiekt, but returns only whether a row exists.
        /// </summary>
        public static bool CzyIstnieje(int? nrEwid, int? lpZapisu)
        {
            return baza.PolDajInt("select count(*) from KPObcyPrac where NrEwid=@0 AND LpZapisu=@1"
				, new object[] { nrEwid.HasValue ? (object) nrEwid : DBNull.Value, DbType.Int32, nrEwid.HasValue ? 4 : 1
            , lpZapisu.HasValue ? (object) lpZapisu : DBNull.Value, DbType.Int32, lpZapisu.HasValue ? 4 : 1}) > 0;
        }
        /// <summary>
        /// Thirteen columns take twelve parameters: Oper always comes from upr.Login, not the oper
        /// field, and DataCzas from the server clock, not the dataCzas field; the method returns
        /// true whenever PolBezW returns without throwing.
        /// </summary>
        public bool Dopisz()
        {
			 baza.PolBezW("insert into KPObcyPrac(NrEwid, LpZapisu, DzZatrOd, DzZatrDo, NZaklad, KodZwoln, LLMMDD, StPracy, Etat, KodZawodu, SyKraj, Oper, DataCzas) "+
"values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, GetDate())"
				, new object[] { nrEwid.HasValue ? (object) nrEwid : DBNull.Value, DbType.Int32, nrEwid.HasValue ? 4 : 1
            , lpZapisu.HasValue ? (object) lpZapisu : DBNull.Value, DbType.Int32, lpZapisu.HasValue ? 4 : 1
            , dzZatrOd.HasValue ? (object) dzZatrOd : DBNull.Value, DbType.DateTime, dzZatrOd.HasValue ? 4 : 1
            , dzZatrDo.HasValue ? (object) dzZatrDo : DBNull.Value, DbType.DateTime, dzZatrDo.HasValue ? 4 : 1
            , (nZaklad != null)? (object) nZaklad : DBNull.Value, DbType.AnsiString, nZaklad == null ? 1 : nZaklad.Length
            , (kodZwoln != null)? (object) kodZwoln : DBNull.Value, DbType.AnsiString, kodZwoln == null ? 1 : kodZwoln.Length
            , (lLMMDD != null)? (object) lLMMDD : DBNull.Value, DbType.AnsiString, lLMMDD == null ? 1 : lLMMDD.Length
            , (stPracy != null)? (object) stPracy : DBNull.Value, DbType.AnsiString, stPracy == null ? 1 : stPracy.Length
            , (etat != null)? (object) etat : DBNull.Value, DbType.AnsiString, etat == null ? 1 : etat.Length
            , (kodZawodu != null)? (object) kodZawodu : DBNull.Value, DbType.AnsiString, kodZawodu == null ? 1 : kodZawodu.Length
            , (syKraj != null)? (object) syKraj : DBNull.Value, DbType.AnsiString, syKraj == null ? 1 : syKraj.Length
            , upr.Login, DbType.AnsiString, upr.Login.Length
            });
            return true;

        }
        public bool Modyfikuj()
        {
             // The SET values @0 and @1 equal the WHERE values @12 and @13, both taken from the
             // current fields, so this cannot move a row to another key; it still returns true
             // when no row matched.
             baza.PolBezW("update KPObcyPrac set NrEwid=@0, LpZapisu=@1, DzZatrOd=@2, DzZatrDo=@3, NZaklad=@4, KodZwoln=@5, LLMMDD=@6, StPracy=@7, Etat=@8, KodZawodu=@9, SyKraj=@10, Oper=@11, DataCzas=GetDate() "+
"where NrEwid=@12 and LpZapisu=@13"
				, new object[] { nrEwid.HasValue ? (object) nrEwid : DBNull.Value, DbType.Int32, nrEwid.HasValue ? 4 : 1
            , lpZapisu.HasValue ? (object) lpZapisu : DBNull.Value, DbType.Int32, lpZapisu.HasValue ? 4 : 1
            , dzZatrOd.HasValue ? (object) dzZatrOd : DBNull.Value, DbType.DateTime, dzZatrOd.HasValue ? 4 : 1
            , dzZatrDo.HasValue ? (object) dzZatrDo : DBNull.Value, DbType.DateTime, dzZatrDo.HasValue ? 4 : 1
            , (nZaklad != null)? (object) nZaklad : DBNull.Value, DbType.AnsiString, nZaklad == null ? 1 : nZaklad.Length
            , (kodZwoln != null)? (object) kodZwoln : DBNull.Value, DbType.AnsiString, kodZwoln == null ? 1 : kodZwoln.Length
            , (lLMMDD != null)? (object) lLMMDD : DBNull.Value, DbType.AnsiString, lLMMDD == null ? 1 : lLMMDD.Length
            , (stPracy != null)? (object) stPracy : DBNull.Value, DbType.AnsiString, stPracy == null ? 1 : stPracy.Length
            , (etat != null)? (object) etat : DBNull.Value, DbType.AnsiString, etat == null ? 1 : etat.Length
            , (kodZawodu != null)? (object) kodZawodu : DBNull.Value, DbType.AnsiString, kodZawodu == null ? 1 : kodZawodu.Length
            , (syKraj != null)? (object) syKraj : DBNull.Value, DbType.AnsiString, syKraj == null ? 1 : syKraj.Length
            , upr.Login, DbType.AnsiString, upr.Login.Length
            , nrEwid.HasValue ? (object) nrEwid : DBNull.Value, DbType.Int32, nrEwid.HasValue ? 4 : 1
            , lpZapisu.HasValue ? (object) lpZapisu : DBNull.Value, DbType.Int32, lpZapisu.HasValue ? 4 : 1            });
            return true;

        }
        /// <summary>
        /// Opens a connection and transaction; przerwana decides whether this call also closes
        /// them, so when it is false the transaction is left for whoever opened it.
        /// </summary>
        public bool Usun()
        {
            baza.OtworzPolaczenie();
            bool przerwana = baza.OtworzTransakcje();
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try {
                // Stamps the row with the current login and server time inside the same
                // transaction before it is deleted.
                Modyfikuj();
                baza.PolBezW("delete from KPObcyPrac where NrEwid=@0 and LpZapisu=@1 "
					, new object[] { nrEwid.HasValue ? (object) nrEwid : DBNull.Value, DbType.Int32, nrEwid.HasValue ? 4 : 1
            , lpZapisu.HasValue ? (object) lpZapisu : DBNull.Value, DbType.Int32, lpZapisu.HasValue ? 4 : 1});
                // After success ZamknijTransakcje gets true; in the handler below it gets false,
                // so an exception in either statement rolls back both the update and the delete.
                if (przerwana) { baza.ZamknijTransakcje(true); baza.ZamknijPolaczenie(); }
            } catch(Exception ex) {
                if (przerwana) {baza.ZamknijTransakcje(false);baza.ZamknijPolaczenie();}
                // Rethrowing keeps the original stack trace.
                throw;
            }
            return true;
        }
        /// <summary>
        /// Each field is read in its own handler, so a missing column or an unparsable value leaves
        /// just that field null; this lets rows from queries with fewer or extra columns, such as
        /// DajKPKPPRAC, still be turned into objects.
        /// </summary>
        static public KPObcyPrac DataRow2KPObcyPrac(DataRow dr)
        {
            KPObcyPrac result = new KPObcyPrac();
            try {
            // Numbers and dates are read by going through ToString and Parse, so dates depend on
            // the current culture reading back its own format.
            try { result.nrEwid = dr.IsNull("NrEwid") ? (int?) null : int.Parse(dr["NrEwid"].ToString()); } catch{}
            try { result.lpZapisu = dr.IsNull("LpZapisu") ? (int?) null : int.Parse(dr["LpZapisu"].ToString()); } catch{}
            try { result.dzZatrOd = dr.IsNull("DzZatrOd") ? (DateTime?) null : DateTime.Parse(dr["DzZatrOd"].ToString()); } catch{}
            try { result.dzZatrDo = dr.IsNull("DzZatrDo") ? (DateTime?) null : DateTime.Parse(dr["DzZatrDo"].ToString()); } catch{}
            try { result.nZaklad = dr.IsNull("NZaklad") ? (string) null : dr["NZaklad"].ToString(); } catch{}
            try { result.kodZwoln = dr.IsNull("KodZwoln") ? (string) null : dr["KodZwoln"].ToString(); } catch{}
            try { result.lLMMDD = dr.IsNull("LLMMDD") ? (string) null : dr["LLMMDD"].ToString(); } catch{}
            try { result.stPracy = dr.IsNull("StPracy") ? (string) null : dr["StPracy"].ToString(); } catch{}
            try { result.etat = dr.IsNull("Etat") ? (string) null : dr["Etat"].ToString(); } catch{}
            try { result.kodZawodu = dr.IsNull("KodZawodu") ? (string) null : dr["KodZawodu"].ToString(); } catch{}
            try { result.syKraj = dr.IsNull("SyKraj") ? (string) null : dr["SyKraj"].ToString(); } catch{}
            try { result.oper = dr.IsNull("Oper") ? (string) null : dr["Oper"].ToString(); } catch{}
            try { result.dataCzas = dr.IsNull("DataCzas") ? (DateTime?) null : DateTime.Parse(dr["DataCzas"].ToString()); } catch{}
            return result;
            } catch{}
            // Reached only if something outside the per-field handlers throws.
            return null;
        }
        /// <summary>
        /// Linear scan comparing the string forms of both key parts; for keys (5,1) and (5,2) in
        /// the table, an object with (5,2) gives index 1, and a null x or no match gives -1.
        /// </summary>
        public static int SzukajPozWDT(KPObcyPrac x, DataTable dt)
        {
            if (x != null) {
                int i=0;
                // A null nrEwid or lpZapisu prints as an empty string, which also matches a DBNull
                // cell.
                for(; i<dt.Rows.Count && (
dt.Rows[i]["NrEwid"].ToString() != x.nrEwid.ToString() || dt.Rows[i]["LpZapisu"].ToString() != x.lpZapisu.ToString()
); i++);
                return i == dt.Rows.Count ? -1 : i;
            }
            return -1;
        }
        /// <summary>
        /// Returns the first row whose column text equals wartKolumny, as an object; an unknown
        /// column name throws inside the try, so null means either no match or a bad column.
        /// </summary>
        public static KPObcyPrac SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try {
                int i=0;
                while(i<dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) { i++; }
                return i == dt.Rows.Count ? null : DataRow2KPObcyPrac(dt.Rows[i]);
            } catch { return null; }
        }
        #region "IKlasaDziedzinowa Members"

        /// <summary>
        /// All four interface members return fixed values without reading the object's fields:
        /// null, false and empty strings.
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
