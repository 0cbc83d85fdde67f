/*
 * Maps rows of the EMKAIM table, keyed by the pair OkresO and SyMat, to EMKAIM objects and writes
 * them back. Static methods read through the shared static baza: they fill DataSets, load one
 * object, and run existence or count queries. Instance methods insert, update or delete the
 * object's own row and stamp it with upr.Login and the database server's GetDate(). SetBaza, and
 * for writes SetUprawnienia, must run before any of these calls. DataRow2EMKAIM turns filled rows
 * into objects, the SzukajPoz methods search tables that are already loaded, and the I_ methods
 * answer IKlasaDziedzinowa lookups by SyMat within the company's current period.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Bazy;
using Infra.GarmeTor;
using Infra.Formy;
using Infra.Teksty;
using Infra.Raporty;
using Infra.Standardy;

namespace Infra.NEM
{
	[InitDb]
	[InitUpr]
	public class EMKAIM : IKlasaDziedzinowa
	{
		/// <summary>
		/// Each public field mirrors one EMKAIM column, in the table's column order. Value-type
		/// columns are nullable so that a database NULL can be held as null, and the write methods
		/// send null back as DBNull.Value.
		/// </summary>
		public Int32? okresO;
		public String syMat;
		public String naMat;
		public String syRoAs;
		public String syGrAsort;
		public String syTypAs;
		public String syJeMi;
		public String jeMi2;
		public String jeMi3;
		public Decimal? jeMiW;
		public Decimal? przel2;
		public Decimal? przel3;
		public String pozVat;
		public Double? procVat;
		public Double? procAkcyzy;
		public String pKWiU;
		public String nrKatal;
		public String norma;
		public String gatunek;
		public String opisAs;
		public String status;
		public Boolean? aktywny;
		public String operOtw;
		public DateTime? dataCzasOtw;
		public String oper;
		public DateTime? dataCzas;

		/// <summary>
		/// The connection is shared by every instance and every static method. Until SetBaza has
		/// been called, any query here throws NullReferenceException.
		/// </summary>
		private static DostepBd baza;
		/// <summary>
		/// Only Login is read. The insert, update and delete paths take its Length, so a null Login
		/// makes those calls throw before any SQL runs.
		/// </summary>
		private static Uprawnienia upr;

		public static void SetBaza(DostepBd baza1) { baza = baza1; }
		public static void SetUprawnienia (Uprawnienia upr1) { upr = upr1; }

		/// <summary>
		/// Assigns all 26 fields in the same order as the table columns, so positional callers must
		/// follow that order exactly.
		/// </summary>
		public EMKAIM(Int32? okresO, String syMat, String naMat, String syRoAs, String syGrAsort, String syTypAs, String syJeMi, String jeMi2, String jeMi3, Decimal? jeMiW, Decimal? przel2, Decimal? przel3, String pozVat, Double? procVat, Double? procAkcyzy, String pKWiU, String nrKatal, String norma, String gatunek, String opisAs, String status, Boolean? aktywny, String operOtw, DateTime? dataCzasOtw, String oper, DateTime? dataCzas)
		{
			this.okresO = okresO;
			this.syMat = syMat;
			this.naMat = naMat;
			this.syRoAs = syRoAs;
			this.syGrAsort = syGrAsort;
			this.syTypAs = syTypAs;
			this.syJeMi = syJeMi;
			this.jeMi2 = jeMi2;
			this.jeMi3 = jeMi3;
			this.jeMiW = jeMiW;
			this.przel2 = przel2;
			this.przel3 = przel3;
			this.pozVat = pozVat;
			this.procVat = procVat;
			this.procAkcyzy = procAkcyzy;
			this.pKWiU = pKWiU;
			this.nrKatal = nrKatal;
			this.norma = norma;
			this.gatunek = gatunek;
			this.opisAs = opisAs;
			this.status = status;
			this.aktywny = aktywny;
			this.operOtw = operOtw;
			this.dataCzasOtw = dataCzasOtw;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}

		/// <summary>
		/// Leaves every field null. DataRow2EMKAIM fills the fields it can parse after constructing
		/// through this.
		/// </summary>
		public EMKAIM() { }

		/// <summary>
		/// Fills or merges the whole table, across every period, into ds under the table name
		/// "EMKAIM".
		/// </summary>
		public static DataSet DajWszystko(DataSet ds)
		{
            baza.PolDajDS_DA("select okresO, syMat, naMat, syRoAs, syGrAsort, syTypAs, syJeMi, jeMi2, jeMi3, jeMiW, przel2, przel3, pozVat, procVat, procAkcyzy, pKWiU, nrKatal, norma, gatunek, opisAs, status, aktywny, operOtw, dataCzasOtw, oper, dataCzas from EMKAIM", "EMKAIM", ds);
            // The column lookups find "okresO" and "syMat" because DataColumnCollection matches
            // names case-insensitively when no exact-case match exists. Setting the key enables
            // Rows.Find on the pair and throws if the filled table already holds a duplicate pair.
            ds.Tables["EMKAIM"].PrimaryKey = new System.Data.DataColumn[] { ds.Tables["EMKAIM"].Columns["OkresO"], ds.Tables["EMKAIM"].Columns["SyMat"] };
            return ds;
        }

        /// <summary>
        /// Returns the first matching row as an object, or null when nothing matches. Each
        /// parameter is passed as a value, DbType and size triple, and a null value becomes
        /// DBNull.Value with size 1. Because the SQL uses "=", a null key matches no row.
        /// </summary>
        public static EMKAIM DajObiekt(Int32? okresO, String syMat)
		{
            DataTable dt = baza.PolDajDT_DA("select okresO, syMat, naMat, syRoAs, syGrAsort, syTypAs, syJeMi, jeMi2, jeMi3, jeMiW, przel2, przel3, pozVat, procVat, procAkcyzy, pKWiU, nrKatal, norma, gatunek, opisAs, status, aktywny, operOtw, dataCzasOtw, oper, dataCzas from EMKAIM where OkresO=@0 AND SyMat=@1", (okresO != null ? (object)okresO : DBNull.Value), System.Data.DbType.Int16, (okresO != null ? 2 : 1), (syMat != null ? (object)syMat : DBNull.Value), System.Data.DbType.AnsiString, (syMat != null ? syMat.Length : 1));
            EMKAIM x = null;
            if (dt.Rows.Count > 0) x = DataRow2EMKAIM(dt.Rows[0]);
            return x;
        }

        /// <summary>
        /// Uses the same parameter triples as DajObiekt, but only counts the rows. Any count above
        /// zero gives true.
        /// </summary>
        public static Boolean CzyIstnieje(Int32? okresO, String syMat)
		{
            return baza.PolDajInt("select count(*) from EMKAIM where OkresO=@0 AND SyMat=@1", (okresO != null ? (object)okresO : DBNull.Value), System.Data.DbType.Int16, (okresO != null ? 2 : 1), (syMat != null ? (object)syMat : DBNull.Value), System.Data.DbType.AnsiString, (syMat != null ? syMat.Length : 1)) > 0;
        }

        public Boolean Dopisz()
        {
            // Decimal and floating values are wrapped in Paczka together with a number pair, and
            // each is sent with size 5. String sizes are the current text length, so an empty
            // string gets size 0 and a null string gets size 1.
            baza.PolBezW("insert into EMKAIM(OkresO, SyMat, NaMat, SyRoAs, SyGrAsort, SyTypAs, SyJeMi, JeMi2, JeMi3, JeMiW, Przel2, Przel3, PozVat, ProcVat, ProcAkcyzy, PKWiU, NrKatal, Norma, Gatunek, OpisAs, Status, Aktywny, OperOtw, DataCzasOtw, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22, @23, @24, GetDate())", (okresO != null ? (object)okresO : DBNull.Value), System.Data.DbType.Int16, (okresO != null ? 2 : 1), (syMat != null ? (object)syMat : DBNull.Value), System.Data.DbType.AnsiString, (syMat != null ? syMat.Length : 1), (naMat != null ? (object)naMat : DBNull.Value), System.Data.DbType.AnsiString, (naMat != null ? naMat.Length : 1), (syRoAs != null ? (object)syRoAs : DBNull.Value), System.Data.DbType.AnsiString, (syRoAs != null ? syRoAs.Length : 1), (syGrAsort != null ? (object)syGrAsort : DBNull.Value), System.Data.DbType.AnsiString, (syGrAsort != null ? syGrAsort.Length : 1), (syTypAs != null ? (object)syTypAs : DBNull.Value), System.Data.DbType.AnsiString, (syTypAs != null ? syTypAs.Length : 1), (syJeMi != null ? (object)syJeMi : DBNull.Value), System.Data.DbType.AnsiString, (syJeMi != null ? syJeMi.Length : 1), (jeMi2 != null ? (object)jeMi2 : DBNull.Value), System.Data.DbType.AnsiString, (jeMi2 != null ? jeMi2.Length : 1), (jeMi3 != null ? (object)jeMi3 : DBNull.Value), System.Data.DbType.AnsiString, (jeMi3 != null ? jeMi3.Length : 1), new Paczka((jeMiW != null ? (object)jeMiW : DBNull.Value), 8, 3), System.Data.DbType.Decimal, 5, new Paczka((przel2 != null ? (object)przel2 : DBNull.Value), 7, 3), System.Data.DbType.Decimal, 5, new Paczka((przel3 != null ? (object)przel3 : DBNull.Value), 7, 3), System.Data.DbType.Decimal, 5, (pozVat != null ? (object)pozVat : DBNull.Value), System.Data.DbType.AnsiString, (pozVat != null ? pozVat.Length : 1), new Paczka((procVat != null ? (object)procVat : DBNull.Value), 24, 0), System.Data.DbType.Single, 5, new Paczka((procAkcyzy != null ? (object)procAkcyzy : DBNull.Value), 24, 0), System.Data.DbType.Single, 5, (pKWiU != null ? (object)pKWiU : DBNull.Value), System.Data.DbType.AnsiString, (pKWiU != null ? pKWiU.Length : 1), (nrKatal != null ? (object)nrKatal : DBNull.Value), System.Data.DbType.AnsiString, (nrKatal != null ? nrKatal.Length : 1), (norma != null ? (object)norma : DBNull.Value), System.Data.DbType.AnsiString, (norma != null ? norma.Length : 1), (gatunek != null ? (object)gatunek : DBNull.Value), System.Data.DbType.AnsiString, (gatunek != null ? gatunek.Length : 1), (opisAs != null ? (object)opisAs : DBNull.Value), System.Data.DbType.AnsiString, (opisAs != null ? opisAs.Length : 1), (status != null ? (object)status : DBNull.Value), System.Data.DbType.AnsiString, (status != null ? status.Length : 1), (aktywny != null ? (object)aktywny : DBNull.Value), System.Data.DbType.Boolean, (aktywny != null ? 1 : 1), (operOtw != null ? (object)operOtw : DBNull.Value), System.Data.DbType.AnsiString, (operOtw != null ? operOtw.Length : 1), (dataCzasOtw != null ? (object)dataCzasOtw : DBNull.Value), System.Data.DbType.DateTime, (dataCzasOtw != null ? 4 : 1), upr.Login, System.Data.DbType.AnsiString, upr.Login.Length);
            return true;
        }

        public Boolean Modyfikuj()
        {
            baza.PolBezW("update EMKAIM set OkresO=@0, SyMat=@1, NaMat=@2, SyRoAs=@3, SyGrAsort=@4, SyTypAs=@5, SyJeMi=@6, JeMi2=@7, JeMi3=@8, JeMiW=@9, Przel2=@10, Przel3=@11, PozVat=@12, ProcVat=@13, ProcAkcyzy=@14, PKWiU=@15, NrKatal=@16, Norma=@17, Gatunek=@18, OpisAs=@19, Status=@20, Aktywny=@21, OperOtw=@22, DataCzasOtw=@23, Oper=@24, DataCzas=GetDate() where OkresO=@25 and SyMat=@26", (okresO != null ? (object)okresO : DBNull.Value), System.Data.DbType.Int16, (okresO != null ? 2 : 1), (syMat != null ? (object)syMat : DBNull.Value), System.Data.DbType.AnsiString, (syMat != null ? syMat.Length : 1), (naMat != null ? (object)naMat : DBNull.Value), System.Data.DbType.AnsiString, (naMat != null ? naMat.Length : 1), (syRoAs != null ? (object)syRoAs : DBNull.Value), System.Data.DbType.AnsiString, (syRoAs != null ? syRoAs.Length : 1), (syGrAsort != null ? (object)syGrAsort : DBNull.Value), System.Data.DbType.AnsiString, (syGrAsort != null ? syGrAsort.Length : 1), (syTypAs != null ? (object)syTypAs : DBNull.Value), System.Data.DbType.AnsiString, (syTypAs != null ? syTypAs.Length : 1), (syJeMi != null ? (object)syJeMi : DBNull.Value), System.Data.DbType.AnsiString, (syJeMi != null ? syJeMi.Length : 1), (jeMi2 != null ? (object)jeMi2 : DBNull.Value), System.Data.DbType.AnsiString, (jeMi2 != null ? jeMi2.Length : 1), (jeMi3 != null ? (object)jeMi3 : DBNull.Value), System.Data.DbType.AnsiString, (jeMi3 != null ? jeMi3.Length : 1), new Paczka((jeMiW != null ? (object)jeMiW : DBNull.Value), 8, 3), System.Data.DbType.Decimal, 5, new Paczka((przel2 != null ? (object)przel2 : DBNull.Value), 7, 3), System.Data.DbType.Decimal, 5, new Paczka((przel3 != null ? (object)przel3 : DBNull.Value), 7, 3), System.Data.DbType.Decimal, 5, (pozVat != null ? (object)pozVat : DBNull.Value), System.Data.DbType.AnsiString, (pozVat != null ? pozVat.Length : 1), new Paczka((procVat != null ? (object)procVat : DBNull.Value), 24, 0), System.Data.DbType.Single, 5, new Paczka((procAkcyzy != null ? (object)procAkcyzy : DBNull.Value), 24, 0), System.Data.DbType.Single, 5, (pKWiU != null ? (object)pKWiU : DBNull.Value), System.Data.DbType.AnsiString, (pKWiU != null ? pKWiU.Length : 1), (nrKatal != null ? (object)nrKatal : DBNull.Value), System.Data.DbType.AnsiString, (nrKatal != null ? nrKatal.Length : 1), (norma != null ? (object)norma : DBNull.Value), System.Data.DbType.AnsiString, (norma != null ? norma.Length : 1), (gatunek != null ? (object)gatunek : DBNull.Value), System.Data.DbType.AnsiString, (gatunek != null ? gatunek.Length : 1), (opisAs != null ? (object)opisAs : DBNull.Value), System.Data.DbType.AnsiString, (opisAs != null ? opisAs.Length : 1), (status != null ? (object)status : DBNull.Value), System.Data.DbType.AnsiString, (status != null ? status.Length : 1), (aktywny != null ? (object)aktywny : DBNull.Value), System.Data.DbType.Boolean, (aktywny != null ? 1 : 1), (operOtw != null ? (object)operOtw : DBNull.Value), System.Data.DbType.AnsiString, (operOtw != null ? operOtw.Length : 1), (dataCzasOtw != null ? (object)dataCzasOtw : DBNull.Value), System.Data.DbType.DateTime, (dataCzasOtw != null ? 4 : 1), upr.Login, System.Data.DbType.AnsiString, upr.Login.Length, (okresO != null ? (object)okresO : DBNull.Value), System.Data.DbType.Int16, (okresO != null ? 2 : 1), (syMat != null ? (object)syMat : DBNull.Value), System.Data.DbType.AnsiString, (syMat != null ? syMat.Length : 1));
            return true;
        }

        /// <summary>
        /// Updates the row first and then deletes it, inside one transaction, so both statements
        /// succeed or fail together.
        /// </summary>
        public Boolean Usun()
		{
            // The connection is opened here. This method closes it only when it also owns the
            // transaction.
            baza.OtworzPolaczenie();
            // tn tells whether this call started the transaction. When it is false, the method
            // neither commits, rolls back nor closes, and leaves that to whoever opened the
            // transaction.
            Boolean tn = baza.OtworzTransakcje();
            // These assignments change only the in-memory object. Modyfikuj sends upr.Login and
            // GetDate() itself.
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                // Modyfikuj must run before the delete inside the same transaction, so that the
                // update and the removal commit together or roll back together.
                Modyfikuj();
                baza.PolBezW("delete from EMKAIM where OkresO=@0 and SyMat=@1 ", (okresO != null ? (object)okresO : DBNull.Value), System.Data.DbType.Int16, (okresO != null ? 2 : 1), (syMat != null ? (object)syMat : DBNull.Value), System.Data.DbType.AnsiString, (syMat != null ? syMat.Length : 1));
                if (tn) { baza.ZamknijTransakcje(true); baza.ZamknijPolaczenie(); }
            }
            catch (Exception e)
            {
                // On failure the method rolls back only a transaction it owns, then rethrows so
                // the caller still sees the error.
                if (tn) { baza.ZamknijTransakcje(false); baza.ZamknijPolaczenie(); }
                throw e;
            }
            return true;
        }

        /// <summary>
        /// Every field is parsed in its own try block, so one bad or missing column leaves only
        /// that field at null and the rest still load. DBNull.ToString() gives "". For string
        /// columns that means a database NULL becomes "" rather than null. For numeric, boolean and
        /// date columns, Parse("") throws and the field stays null.
        /// </summary>
        public static EMKAIM DataRow2EMKAIM(DataRow dr)
		{
		    try
            {
                EMKAIM x = new EMKAIM();
                // Int32.Parse reads the text form of the column. For example, 2023 gives 2023, and
                // DBNull gives "" and leaves okresO null.
                try { x.okresO = Int32.Parse(dr["OkresO"].ToString()); } catch { }
                try { x.syMat = dr["SyMat"].ToString(); } catch { }
                try { x.naMat = dr["NaMat"].ToString(); } catch { }
                try { x.syRoAs = dr["SyRoAs"].ToString(); } catch { }
                try { x.syGrAsort = dr["SyGrAsort"].ToString(); } catch { }
                try { x.syTypAs = dr["SyTypAs"].ToString(); } catch { }
                try { x.syJeMi = dr["SyJeMi"].ToString(); } catch { }
                try { x.jeMi2 = dr["JeMi2"].ToString(); } catch { }
                try { x.jeMi3 = dr["JeMi3"].ToString(); } catch { }
                // Decimal.Parse and Double.Parse use the current culture. A value is read back
                // only if its ToString text, made under that same culture, parses again.
                try { x.jeMiW = Decimal.Parse(dr["JeMiW"].ToString()); } catch { }
                try { x.przel2 = Decimal.Parse(dr["Przel2"].ToString()); } catch { }
                try { x.przel3 = Decimal.Parse(dr["Przel3"].ToString()); } catch { }
                try { x.pozVat = dr["PozVat"].ToString(); } catch { }
                try { x.procVat = Double.Parse(dr["ProcVat"].ToString()); } catch { }
                try { x.procAkcyzy = Double.Parse(dr["ProcAkcyzy"].ToString()); } catch { }
                try { x.pKWiU = dr["PKWiU"].ToString(); } catch { }
                try { x.nrKatal = dr["NrKatal"].ToString(); } catch { }
                try { x.norma = dr["Norma"].ToString(); } catch { }
                try { x.gatunek = dr["Gatunek"].ToString(); } catch { }
                try { x.opisAs = dr["OpisAs"].ToString(); } catch { }
                try { x.status = dr["Status"].ToString(); } catch { }
                // Boolean.Parse accepts "True" or "False", which is the ToString form of a bit
                // column. A NULL gives "", which throws and leaves aktywny null.
                try { x.aktywny = Boolean.Parse(dr["Aktywny"].ToString()); } catch { }
                try { x.operOtw = dr["OperOtw"].ToString(); } catch { }
                // DateTime.Parse re-reads the culture-formatted text of the date value. Any
                // fractional seconds that ToString drops are not restored.
                try { x.dataCzasOtw = DateTime.Parse(dr["DataCzasOtw"].ToString()); } catch { }
                try { x.oper = dr["Oper"].ToString(); } catch { }
                try { x.dataCzas = DateTime.Parse(dr["DataCzas"].ToString()); } catch { }
                return x;
            }
            catch { return null; }
        }

        /// <summary>
        /// A linear scan over a table that is already loaded. It returns the index of the first row
        /// matching both key parts, -1 when there is no match, and -1 when x is null.
        /// </summary>
        public static int SzukajPozWDT (EMKAIM x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                // Compares by string form; a null okresO gives "" and matches only rows whose
                // OkresO is DBNull. A null syMat compares as empty text.
                while (i < dt.Rows.Count && (dt.Rows[i]["OkresO"].ToString() != x.okresO.ToString() || dt.Rows[i]["SyMat"].ToString() != (x.syMat ?? "")))
                    i++;
                // When the loop runs past the last row, i equals Rows.Count, and that is the
                // not-found case.
                if (i != dt.Rows.Count)
                {
                    return i;
                }
                return -1;
            }
            return -1;
        }

        /// <summary>
        /// Returns the first row whose named column has exactly wartKolumny as its string text,
        /// converted to an object, or null when there is no such row. An unknown column name throws
        /// inside the try and also gives null, so a null result cannot tell "no match" apart from
        /// "bad column". Cells holding DBNull compare as "".
        /// </summary>
        public static EMKAIM SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                while (i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny)
                    i++;
                if (i == dt.Rows.Count)
                {
                    return null;
                }
                return DataRow2EMKAIM(dt.Rows[i]);
            }
            catch
            {
                return null;
            }
        }

		/// <summary>
		/// The lookup key is SyMat alone. The period always comes from
		/// CntrlXOkresy.okresFirmy.okresO, so a symbol that exists only in another period returns
		/// null here.
		/// </summary>
		public IKlasaDziedzinowa I_PobierzObiekt(String klucz) { return EMKAIM.DajObiekt(CntrlXOkresy.okresFirmy.okresO, klucz); }

		/// <summary>
		/// This is an existence check within the company's current period. It builds no object.
		/// </summary>
		public Boolean I_SprawdzPoprawnosc(String klucz) { return EMKAIM.CzyIstnieje(CntrlXOkresy.okresFirmy.okresO, klucz); }

		/// <summary>
		/// Returns null when the key does not exist.
		/// </summary>
		public String I_PobierzOpis(String klucz) { EMKAIM ent = EMKAIM.DajObiekt(CntrlXOkresy.okresFirmy.okresO, klucz); return ent == null ? null : ent.naMat; }

		/// <summary>
		/// Returns syMat only, not the period, which matches how the I_ lookups above take a single
		/// key string.
		/// </summary>
		public String I_DajKlucz() { return syMat; }

		public Boolean DopiszDataOtw()
        {
            baza.PolBezW("insert into EMKAIM(OkresO, SyMat, NaMat, SyRoAs, SyGrAsort, SyTypAs, SyJeMi, JeMi2, JeMi3, JeMiW, Przel2, Przel3, PozVat, ProcVat, ProcAkcyzy, PKWiU, NrKatal, Norma, Gatunek, OpisAs, Status, Aktywny, OperOtw, DataCzasOtw, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22, GetDate(), @23, GetDate())", (okresO != null ? (object)okresO : DBNull.Value), System.Data.DbType.Int16, (okresO != null ? 2 : 1), (syMat != null ? (object)syMat : DBNull.Value), System.Data.DbType.AnsiString, (syMat != null ? syMat.Length : 1), (naMat != null ? (object)naMat : DBNull.Value), System.Data.DbType.AnsiString, (naMat != null ? naMat.Length : 1), (syRoAs != null ? (object)syRoAs : DBNull.Value), System.Data.DbType.AnsiString, (syRoAs != null ? syRoAs.Length : 1), (syGrAsort != null ? (object)syGrAsort : DBNull.Value), System.Data.DbType.AnsiString, (syGrAsort != null ? syGrAsort.Length : 1), (syTypAs != null ? (object)syTypAs : DBNull.Value), System.Data.DbType.AnsiString, (syTypAs != null ? syTypAs.Length : 1), (syJeMi != null ? (object)syJeMi : DBNull.Value), System.Data.DbType.AnsiString, (syJeMi != null ? syJeMi.Length : 1), (jeMi2 != null ? (object)jeMi2 : DBNull.Value), System.Data.DbType.AnsiString, (jeMi2 != null ? jeMi2.Length : 1), (jeMi3 != null ? (object)jeMi3 : DBNull.Value), System.Data.DbType.AnsiString, (jeMi3 != null ? jeMi3.Length : 1), new Paczka((jeMiW != null ? (object)jeMiW : DBNull.Value), 8, 3), System.Data.DbType.Decimal, 5, new Paczka((przel2 != null ? (object)przel2 : DBNull.Value), 7, 3), System.Data.DbType.Decimal, 5, new Paczka((przel3 != null ? (object)przel3 : DBNull.Value), 7, 3), System.Data.DbType.Decimal, 5, (pozVat != null ? (object)pozVat : DBNull.Value), System.Data.DbType.AnsiString, (pozVat != null ? pozVat.Length : 1), new Paczka((procVat != null ? (object)procVat : DBNull.Value), 24, 0), System.Data.DbType.Single, 5, new Paczka((procAkcyzy != null ? (object)procAkcyzy : DBNull.Value), 24, 0), System.Data.DbType.Single, 5, (pKWiU != null ? (object)pKWiU : DBNull.Value), System.Data.DbType.AnsiString, (pKWiU != null ? pKWiU.Length : 1), (nrKatal != null ? (object)nrKatal : DBNull.Value), System.Data.DbType.AnsiString, (nrKatal != null ? nrKatal.Length : 1), (norma != null ? (object)norma : DBNull.Value), System.Data.DbType.AnsiString, (norma != null ? norma.Length : 1), (gatunek != null ? (object)gatunek : DBNull.Value), System.Data.DbType.AnsiString, (gatunek != null ? gatunek.Length : 1), (opisAs != null ? (object)opisAs : DBNull.Value), System.Data.DbType.AnsiString, (opisAs != null ? opisAs.Length : 1), (status != null ? (object)status : DBNull.Value), System.Data.DbType.AnsiString, (status != null ? status.Length : 1), (aktywny != null ? (object)aktywny : DBNull.Value), System.Data.DbType.Boolean, (aktywny != null ? 1 : 1), upr.Login, System.Data.DbType.AnsiString, upr.Login.Length, upr.Login, System.Data.DbType.AnsiString, upr.Login.Length);
            return true;
        }

        public static Boolean CzySymbolJednostkiWystepuje(int okresO, string syJedn)
        {
            return baza.PolDajInt("select count(*) from EMKAIM where OkresO=@0 AND (SyJeMi=@1 OR jeMi2=@1 OR jeMi3=@1)", okresO, System.Data.DbType.Int16, 2, (syJedn != null ? (object)syJedn : DBNull.Value), System.Data.DbType.AnsiString, (syJedn != null ? syJedn.Length : 1)) > 0;
        }
        
        /// <summary>
        /// Counts the rows of one period. A period with no rows gives 0.
        /// </summary>
        public static int IloscWierszy(int okresO)
        {
            return baza.PolDajInt("select count(*) from EMKAIM where OkresO=@0", okresO, System.Data.DbType.Int16, 2);
        }

        /// <summary>
        /// Reports whether any row of the period uses the given SyRoAs. A null symbol is sent as
        /// DBNull and the "=" comparison then matches nothing.
        /// </summary>
        public static Boolean CzySymbolRodzajuAsortymentuWystepuje(int okresO, string syRoAs)
        {
            return baza.PolDajInt("select count(*) from EMKAIM where OkresO=@0 AND SyRoAs=@1", okresO, System.Data.DbType.Int16, 2, (syRoAs != null ? (object)syRoAs : DBNull.Value), System.Data.DbType.AnsiString, (syRoAs != null ? syRoAs.Length : 1)) > 0;
        }

        /// <summary>
        /// Fills one period joined to ISKAIM, adding opisIS, syCN and two computed columns.
        /// czyOpisany is 1 when at least one of opisAs, nrKatal, norma or gatunek is non-empty and
        /// non-NULL, and 0 otherwise. pkwiuOpis splits PKWiU into five dotted pairs: for example
        /// "1234567890" gives "12.34.56.78.90". The pieces line up only for a 10-character value,
        /// so "123456" gives "12.12.12.34.56". An empty PKWiU gives "". A NULL PKWiU fails the = ''
        /// test and, through the NULL concatenation, gives NULL. ORDER BY aktywny DESC lists rows
        /// with 1 first.
        /// </summary>
        public static DataSet DajWszystkoMod(DataSet ds, int okresO)
        {
            baza.PolDajDS_DA(@"select K.okresO, K.syMat, K.naMat, K.syRoAs, K.syGrAsort, K.syTypAs, K.syJeMi, K.jeMi2, K.jeMi3, K.jeMiW, K.przel2, K.przel3, K.pozVat, K.procVat, K.procAkcyzy, K.pKWiU, K.nrKatal, K.norma, K.gatunek, K.opisAs, K.status, K.aktywny, K.operOtw, K.dataCzasOtw, K.oper, K.dataCzas, I.opisIS, I.syCN, CASE WHEN ((K.opisAS <> '' AND K.opisAS IS NOT NULL) OR (nrKatal <> '' AND K.nrKatal IS NOT NULL) OR (K.norma <> '' AND K.norma IS NOT NULL) OR (K.gatunek <> '' AND K.gatunek IS NOT NULL)) THEN 1 ELSE 0 END as czyOpisany, CASE WHEN K.pkwiu = '' THEN '' ELSE LEFT(K.pkwiu, 2) + '.' + LEFT(RIGHT(K.pkwiu, 8), 2) + '.' + LEFT(RIGHT(K.pkwiu, 6), 2) + '.' + LEFT(RIGHT(K.pkwiu, 4), 2) + '.' + RIGHT(K.pkwiu, 2) END as pkwiuOpis
                               from EMKAIM K LEFT OUTER JOIN ISKAIM I ON K.okresO = I.okresO AND K.syMat = I.syMat
                               WHERE K.okresO = @0
                               ORDER BY K.aktywny DESC", "EMKAIM", ds, okresO, System.Data.DbType.Int16, 2);
            // The left join keeps the EMKAIM key unique only while ISKAIM has at most one row per
            // period and symbol. Otherwise setting this key throws on the duplicate pair.
            ds.Tables["EMKAIM"].PrimaryKey = new System.Data.DataColumn[] { ds.Tables["EMKAIM"].Columns["OkresO"], ds.Tables["EMKAIM"].Columns["SyMat"] };
            return ds;
        }
        
        /// <summary>
        /// Loads one material with its lookup names for a detail view. ISKAIM, the range, group and
        /// type tables, and the parent range (through RA.syParRoAs) are matched within the same
        /// period. ISCN and the four XJeMiary joins are matched by symbol only. Every join is a
        /// left join, so missing lookups give NULL names instead of dropping the row. syMat must be
        /// non-null, because its Length is read when the parameters are built.
        /// </summary>
        public static DataSet DajDaneMetryczka(DataSet ds, int okresO, string syMat)
        {
            baza.PolDajDS_DA(@"select K.okresO, K.syMat, K.naMat, K.syRoAs, K.syGrAsort, K.syTypAs, K.syJeMi, K.jeMi2, K.jeMi3, K.jeMiW, K.przel2, K.przel3, K.pozVat, K.procVat, K.procAkcyzy, K.pKWiU, K.nrKatal, K.norma, K.gatunek, K.opisAs, K.status, K.aktywny, K.operOtw, K.dataCzasOtw, K.oper, K.dataCzas, I.opisIS, I.syCN, PA.syParRoAs, PA.naParRoAs, RA.naRoAs, GA.naGrAsort, TA.naTypAs, JM1.naJeMi AS naJeMi1, JM2.naJeMi AS naJeMi2, JM3.naJeMi AS naJeMi3, JM4.naJeMi AS naJeMiISCN, CN.naSkroc AS naSkrocISCN, CN.syJeMi AS syJeMiISCN
                               from EMKAIM K LEFT OUTER JOIN ISKAIM I ON K.okresO = I.okresO AND K.syMat = I.syMat
                                             LEFT OUTER JOIN EMRoAsort RA ON K.syRoAs = RA.syRoAs AND K.okresO = RA.okresO 
                                             LEFT OUTER JOIN EMGrAsort GA ON K.syGrAsort = GA.syGrAsort AND K.okresO = GA.okresO 
                                             LEFT OUTER JOIN EMTypyAsort TA ON K.syTypAs = TA.syTypAs AND K.okresO = TA.okresO
                                             LEFT OUTER JOIN ISCN CN ON I.syCN = CN.syCN
                                             LEFT OUTER JOIN EMParRoAsort PA ON RA.syParRoAs = PA.syParRoAs AND K.okresO = PA.okresO 
                                             LEFT OUTER JOIN XJeMiary JM1 ON K.syJeMi = JM1.syJeMi
                                             LEFT OUTER JOIN XJeMiary JM2 ON K.jeMi2 = JM2.syJeMi
                                             LEFT OUTER JOIN XJeMiary JM3 ON K.jeMi3 = JM3.syJeMi
                                             LEFT OUTER JOIN XJeMiary JM4 ON CN.syJeMi = JM4.syJeMi
                               WHERE K.okresO = @0 AND K.syMat = @1
                               ORDER BY K.aktywny DESC", "EMKAIM", ds, okresO, System.Data.DbType.Int16, 2, syMat, System.Data.DbType.AnsiString, syMat.Length);
            // Sets the same key as the other fills. Duplicate matches in any joined table would
            // repeat the row and make this assignment throw.
            ds.Tables["EMKAIM"].PrimaryKey = new System.Data.DataColumn[] { ds.Tables["EMKAIM"].Columns["OkresO"], ds.Tables["EMKAIM"].Columns["SyMat"] };
            return ds;
        }
    }
}
