/*
 * Maps rows of the CZWymiary table to objects with one public field per column, and offers static
 * queries plus instance insert, update and delete against that table. All database work goes
 * through the static DostepBd given to SetBaza, and writes stamp the login of the Uprawnienia
 * given to SetUprawnienia, so both setters must run before any other member. A row is identified
 * by seven columns: building code, house number, flat number, tenant number, change date,
 * component type and component code. Every single-row read, update and delete filters on all
 * seven. Rows that come back from the database become objects through DataRow2CZWymiary, which the
 * lookup and date methods reuse. Bulk helpers work on a whole tenant, flat or building, and the
 * renaming helpers copy rows under a new key while separate delete methods remove the old rows.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Infra.Bezpieczenstwo;
using Infra.Tablice;
using Infra.Bazy;
using Infra.Obsluga;
using Infra.Standardy;

namespace Infra.Czynsze
{
	/// <summary>
	/// One instance holds one CZWymiary row. The static members share a single connection object
	/// and a single permission object across all instances.
	/// </summary>
	[Infra.Formy.InitDb]
	[Infra.Formy.InitUpr]
	public class CZWymiary : IKlasaDziedzinowa
	{
		
        
        
        /// <summary>
        /// The fields from kodBudynku through kodSkladnika form the row key. DajObiekt,
        /// CzyIstnieje, Modyfikuj, Usun and SzukajPozWDT all match on exactly these seven values.
        /// </summary>
        public string kodBudynku;
        public string nrDomu;
        public string nrLokalu;
        public int? lpLokatora;
        public DateTime? dataZmianyWymiaru;
        public char? typSkladnika;
        public string kodSkladnika;
        public bool? czyJest;
        public decimal? procCeny;
        public decimal? cenaNetto;
        public decimal? cenaBrutto;
        public decimal? ilosc;
        public decimal? wartoscNetto;
        public decimal? wartoscBrutto;
        public DateTime? dataWaznosciSkladnika;
        public DateTime? dataUmowyDecyzji;
        public string nrUmowyDecyzji;
        public decimal? kwotaUmowyOgolem;
        public int? ilMcySplaty;
        public DateTime? odDnia;
        public int? dzienPlatnosci;
        public string sySlowPlatnika;
        public string syKthPlatnika;
        /// <summary>
        /// oper and dataCzas are only filled when reading. Dopisz and Modyfikuj send upr.Login and
        /// the server's GetDate() instead of these two fields.
        /// </summary>
        public string oper;
        public DateTime? dataCzas;
        


        /// <summary>
        /// Static, so every instance and every static method uses whatever connection SetBaza last
        /// stored. Calling any query before SetBaza makes it null.
        /// </summary>
        static DostepBd baza;
        static Uprawnienia upr;

        /// <summary>
        /// Must be called once before any read or write, because every method dereferences baza
        /// without a check.
        /// </summary>
        public static void SetBaza(DostepBd baza1)
        {
            baza = baza1;
        }
        /// <summary>
        /// Must be called before Dopisz, Modyfikuj or Usun, which read upr.Login for the Oper
        /// column.
        /// </summary>
        public static void SetUprawnienia(Uprawnienia upr1)
        {
            upr = upr1;
        }
        //--------------------------------------------------

        public CZWymiary( string kodBudynku, string nrDomu, string nrLokalu, int? lpLokatora, DateTime? dataZmianyWymiaru, char? typSkladnika, string kodSkladnika, bool? czyJest, decimal? procCeny, decimal? cenaNetto, decimal? cenaBrutto, decimal? ilosc, decimal? wartoscNetto, decimal? wartoscBrutto, DateTime? dataWaznosciSkladnika, DateTime? dataUmowyDecyzji, string nrUmowyDecyzji, decimal? kwotaUmowyOgolem, int? ilMcySplaty, DateTime? odDnia, int? dzienPlatnosci, string sySlowPlatnika, string syKthPlatnika, string oper, DateTime? dataCzas)
        {
            // The defaults set here are all overwritten just below by the parameters. A null
            // argument therefore leaves its field null rather than "" or 0.
            this.kodBudynku = "";
            this.nrDomu = "";
            this.nrLokalu = "";
            this.lpLokatora = 0;
            this.dataZmianyWymiaru = DateTime.MinValue;
            this.typSkladnika = '\0';
            this.kodSkladnika = "";
            this.czyJest = false;
            this.procCeny = 0;
            this.cenaNetto = 0;
            this.cenaBrutto = 0;
            this.ilosc = 0;
            this.wartoscNetto = 0;
            this.wartoscBrutto = 0;
            this.nrUmowyDecyzji = "";
            this.kwotaUmowyOgolem = 0;
            this.ilMcySplaty = 0;
            this.dzienPlatnosci = 0;
            this.oper = "";
            this.dataCzas = DateTime.MinValue;

            this.kodBudynku = kodBudynku;
            this.nrDomu = nrDomu;
            this.nrLokalu = nrLokalu;
            this.lpLokatora = lpLokatora;
            this.dataZmianyWymiaru = dataZmianyWymiaru;
            this.typSkladnika = typSkladnika;
            this.kodSkladnika = kodSkladnika;
            this.czyJest = czyJest;
            this.procCeny = procCeny;
            this.cenaNetto = cenaNetto;
            this.cenaBrutto = cenaBrutto;
            this.ilosc = ilosc;
            this.wartoscNetto = wartoscNetto;
            this.wartoscBrutto = wartoscBrutto;
            this.dataWaznosciSkladnika = dataWaznosciSkladnika;
            this.dataUmowyDecyzji = dataUmowyDecyzji;
            this.nrUmowyDecyzji = nrUmowyDecyzji;
            this.kwotaUmowyOgolem = kwotaUmowyOgolem;
            this.ilMcySplaty = ilMcySplaty;
            this.odDnia = odDnia;
            this.dzienPlatnosci = dzienPlatnosci;
            this.sySlowPlatnika = sySlowPlatnika;
            this.syKthPlatnika = syKthPlatnika;
            this.oper = oper;
            this.dataCzas = dataCzas;
            
        }
        /// <summary>
        /// Only the twenty listed fields get defaults. dataWaznosciSkladnika, dataUmowyDecyzji,
        /// odDnia, sySlowPlatnika and syKthPlatnika stay null. DataRow2CZWymiary relies on these
        /// defaults when a column fails to parse.
        /// </summary>
        public CZWymiary()
        {
            this.kodBudynku = "";
            this.nrDomu = "";
            this.nrLokalu = "";
            this.lpLokatora = 0;
            this.dataZmianyWymiaru = DateTime.MinValue;
            this.typSkladnika = '\0';
            this.kodSkladnika = "";
            this.czyJest = false;
            this.procCeny = 0;
            this.cenaNetto = 0;
            this.cenaBrutto = 0;
            this.ilosc = 0;
            this.wartoscNetto = 0;
            this.wartoscBrutto = 0;
            this.nrUmowyDecyzji = "";
            this.kwotaUmowyOgolem = 0;
            this.ilMcySplaty = 0;
            this.dzienPlatnosci = 0;
            this.oper = "";
            this.dataCzas = DateTime.MinValue;

        }
        //---------------------------------------------------

        public static DataSet DajWszystko(DataSet ds)
        {
            // Loads every row with no filter, so the table in ds grows with the whole CZWymiary
            // table.
            string sql = "select kodBudynku, nrDomu, nrLokalu, lpLokatora, dataZmianyWymiaru, typSkladnika, kodSkladnika, czyJest, procCeny, cenaNetto, cenaBrutto, ilosc, wartoscNetto, wartoscBrutto, dataWaznosciSkladnika, dataUmowyDecyzji, nrUmowyDecyzji, kwotaUmowyOgolem, ilMcySplaty, odDnia, dzienPlatnosci, sySlowPlatnika, syKthPlatnika, oper, dataCzas from CZWymiary";
            baza.PolDajDS_DA(sql, "CZWymiary", ds);
            // Sets the seven-column key on the loaded table so rows can be found by key. The
            // column lookup by name falls back to a case-insensitive match, so "KodBudynku" finds
            // the selected kodBudynku column.
            ds.Tables["CZWymiary"].PrimaryKey = new DataColumn[] { ds.Tables["CZWymiary"].Columns["KodBudynku"], ds.Tables["CZWymiary"].Columns["NrDomu"], ds.Tables["CZWymiary"].Columns["NrLokalu"], ds.Tables["CZWymiary"].Columns["LpLokatora"], ds.Tables["CZWymiary"].Columns["DataZmianyWymiaru"], ds.Tables["CZWymiary"].Columns["TypSkladnika"], ds.Tables["CZWymiary"].Columns["KodSkladnika"] };
            return ds;
        }

        /// <summary>
        /// Returns the row whose seven key values equal the arguments, or null when no row matches.
        /// </summary>
        public static CZWymiary DajObiekt( string kodBudynku, string nrDomu, string nrLokalu, int? lpLokatora, DateTime? dataZmianyWymiaru, char? typSkladnika, string kodSkladnika)
        {
            
            string sql = "select kodBudynku, nrDomu, nrLokalu, lpLokatora, dataZmianyWymiaru, typSkladnika, kodSkladnika, czyJest, procCeny, cenaNetto, cenaBrutto, ilosc, wartoscNetto, wartoscBrutto, dataWaznosciSkladnika, dataUmowyDecyzji, nrUmowyDecyzji, kwotaUmowyOgolem, ilMcySplaty, odDnia, dzienPlatnosci, sySlowPlatnika, syKthPlatnika, oper, dataCzas from CZWymiary where KodBudynku=@0 AND NrDomu=@1 AND NrLokalu=@2 AND LpLokatora=@3 AND DataZmianyWymiaru=@4 AND TypSkladnika=@5 AND KodSkladnika=@6";
            // Each parameter is passed as a triple of value, DbType and size. A string's size is
            // its length (for example "A12" gives 3). A null becomes DBNull with size 1. Int16
            // uses 2 and DateTime uses 4.
            DataTable dt = baza.PolDajDT_DA(sql,  kodBudynku ??   (object)DBNull.Value, DbType.AnsiString,  kodBudynku == null ? 1 : kodBudynku.Length, nrDomu ??   (object)DBNull.Value, DbType.AnsiString,  nrDomu == null ? 1 : nrDomu.Length, nrLokalu ??   (object)DBNull.Value, DbType.AnsiString,  nrLokalu == null ? 1 : nrLokalu.Length,  lpLokatora ??   (object)DBNull.Value, DbType.Int16, lpLokatora == null ? 1 : 2,  dataZmianyWymiaru ??   (object)DBNull.Value, DbType.DateTime, dataZmianyWymiaru == null ? 1 : 4,  typSkladnika ??   (object)DBNull.Value, DbType.StringFixedLength, typSkladnika == null ? 1 : 1, kodSkladnika ??   (object)DBNull.Value, DbType.AnsiString,  kodSkladnika == null ? 1 : kodSkladnika.Length);
            CZWymiary czWymiaryNew = null;
            // Only the first row is used. The key filter matches at most one row if the seven
            // columns are unique.
            if (dt.Rows.Count > 0) {czWymiaryNew = DataRow2CZWymiary(dt.Rows[0]);}
            return czWymiaryNew;
        }

		/// <summary>
		/// Counts rows with the given seven-column key and reports true when the count is above
		/// zero. The parameters are built the same way as in DajObiekt.
		/// </summary>
		public static bool CzyIstnieje( string kodBudynku, string nrDomu, string nrLokalu, int? lpLokatora, DateTime? dataZmianyWymiaru, char? typSkladnika, string kodSkladnika)
		{
			string sql = "select count(*) from CZWymiary where KodBudynku=@0 AND NrDomu=@1 AND NrLokalu=@2 AND LpLokatora=@3 AND DataZmianyWymiaru=@4 AND TypSkladnika=@5 AND KodSkladnika=@6";
            return baza.PolDajInt(sql,  kodBudynku ??   (object)DBNull.Value, DbType.AnsiString,  kodBudynku == null ? 1 : kodBudynku.Length, nrDomu ??   (object)DBNull.Value, DbType.AnsiString,  nrDomu == null ? 1 : nrDomu.Length, nrLokalu ??   (object)DBNull.Value, DbType.AnsiString,  nrLokalu == null ? 1 : nrLokalu.Length,  lpLokatora ??   (object)DBNull.Value, DbType.Int16, lpLokatora == null ? 1 : 2,  dataZmianyWymiaru ??   (object)DBNull.Value, DbType.DateTime, dataZmianyWymiaru == null ? 1 : 4,  typSkladnika ??   (object)DBNull.Value, DbType.StringFixedLength,typSkladnika == null ? 1 : 1, kodSkladnika ??   (object)DBNull.Value, DbType.AnsiString,  kodSkladnika == null ? 1 : kodSkladnika.Length) > 0; 
		}

		
		/// <summary>
		/// Inserts this object as a new row. The return value is always true and carries no outcome
		/// of the insert.
		/// </summary>
		public bool Dopisz()
		{
			// The statement has 24 parameters, @0 to @23. @23 is the login, and DataCzas comes
			// from the server clock through GetDate().
			string sql = "insert into CZWymiary(KodBudynku, NrDomu, NrLokalu, LpLokatora, DataZmianyWymiaru, TypSkladnika, KodSkladnika, CzyJest, ProcCeny, CenaNetto, CenaBrutto, Ilosc, WartoscNetto, WartoscBrutto, DataWaznosciSkladnika, DataUmowyDecyzji, NrUmowyDecyzji, KwotaUmowyOgolem, IlMcySplaty, OdDnia, DzienPlatnosci, SySlowPlatnika, SyKthPlatnika, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22, @23, GetDate())";
            // Parameters must stay in column order. Each decimal is wrapped in a Paczka with two
            // numbers (for example 9 and 2 for the prices, 11 and 5 for the quantity) and sent as
            // DbType.Decimal with size 5. The last triple is upr.Login.
            baza.PolBezW(sql, kodBudynku ??   (object)DBNull.Value, DbType.AnsiString,  kodBudynku == null ? 1 : kodBudynku.Length, nrDomu ??   (object)DBNull.Value, DbType.AnsiString,  nrDomu == null ? 1 : nrDomu.Length, nrLokalu ??   (object)DBNull.Value, DbType.AnsiString,  nrLokalu == null ? 1 : nrLokalu.Length,  lpLokatora ??   (object)DBNull.Value, DbType.Int16, lpLokatora == null ? 1 : 2,  dataZmianyWymiaru ??   (object)DBNull.Value, DbType.DateTime, dataZmianyWymiaru == null ? 1 : 4,  typSkladnika ??   (object)DBNull.Value, DbType.StringFixedLength,typSkladnika == null ? 1 : 1,kodSkladnika ??   (object)DBNull.Value, DbType.AnsiString,  kodSkladnika == null ? 1 : kodSkladnika.Length,  czyJest ??   (object)DBNull.Value,DbType.Boolean,  czyJest == null ? 1 : 1, new Paczka(procCeny ?? (object)DBNull.Value, 7, 4), DbType.Decimal, 5, new Paczka(cenaNetto ?? (object)DBNull.Value, 9, 2), DbType.Decimal, 5, new Paczka(cenaBrutto ?? (object)DBNull.Value, 9, 2), DbType.Decimal, 5, new Paczka(ilosc ?? (object)DBNull.Value, 11, 5), DbType.Decimal, 5, new Paczka(wartoscNetto ?? (object)DBNull.Value, 9, 2), DbType.Decimal, 5, new Paczka(wartoscBrutto ?? (object)DBNull.Value, 9, 2), DbType.Decimal, 5,  dataWaznosciSkladnika ??   (object)DBNull.Value, DbType.DateTime, dataWaznosciSkladnika == null ? 1 : 4,  dataUmowyDecyzji ??   (object)DBNull.Value, DbType.DateTime, dataUmowyDecyzji == null ? 1 : 4, nrUmowyDecyzji ??   (object)DBNull.Value, DbType.AnsiString,  nrUmowyDecyzji == null ? 1 : nrUmowyDecyzji.Length, new Paczka(kwotaUmowyOgolem ?? (object)DBNull.Value, 16, 2), DbType.Decimal, 5,  ilMcySplaty ??   (object)DBNull.Value, DbType.Int16, ilMcySplaty == null ? 1 : 2,  odDnia ??   (object)DBNull.Value, DbType.DateTime, odDnia == null ? 1 : 4,  dzienPlatnosci ??   (object)DBNull.Value, DbType.Int16, dzienPlatnosci == null ? 1 : 2, sySlowPlatnika ??   (object)DBNull.Value, DbType.AnsiString,  sySlowPlatnika == null ? 1 : sySlowPlatnika.Length, syKthPlatnika ??   (object)DBNull.Value, DbType.AnsiString,  syKthPlatnika == null ? 1 : syKthPlatnika.Length, upr.Login, DbType.AnsiString, upr.Login.Length );
            return true;
		}

		/// <summary>
		/// Updates the row whose key equals this object's current seven key fields. Always returns
		/// true.
		/// </summary>
		public bool Modyfikuj()
		{
			// The SET list rewrites the key columns with the same values used in the WHERE clause.
			// If a key field is changed on the object before this call, the WHERE clause looks for
			// the new key, and the original row is not moved.
			string sql = "update CZWymiary set KodBudynku=@0, NrDomu=@1, NrLokalu=@2, LpLokatora=@3, DataZmianyWymiaru=@4, TypSkladnika=@5, KodSkladnika=@6, CzyJest=@7, ProcCeny=@8, CenaNetto=@9, CenaBrutto=@10, Ilosc=@11, WartoscNetto=@12, WartoscBrutto=@13, DataWaznosciSkladnika=@14, DataUmowyDecyzji=@15, NrUmowyDecyzji=@16, KwotaUmowyOgolem=@17, IlMcySplaty=@18, OdDnia=@19, DzienPlatnosci=@20, SySlowPlatnika=@21, SyKthPlatnika=@22, Oper=@23, DataCzas=GetDate() where KodBudynku=@24 and NrDomu=@25 and NrLokalu=@26 and LpLokatora=@27 and DataZmianyWymiaru=@28 and TypSkladnika=@29 and KodSkladnika=@30";

            // The first 24 triples match @0 to @23 exactly as in Dopisz. The last seven repeat the
            // key fields for @24 to @30 in the WHERE clause.
            baza.PolBezW(sql, kodBudynku ??   (object)DBNull.Value, DbType.AnsiString,  kodBudynku == null ? 1 : kodBudynku.Length, nrDomu ??   (object)DBNull.Value, DbType.AnsiString,  nrDomu == null ? 1 : nrDomu.Length, nrLokalu ??   (object)DBNull.Value, DbType.AnsiString,  nrLokalu == null ? 1 : nrLokalu.Length,  lpLokatora ??   (object)DBNull.Value, DbType.Int16, lpLokatora == null ? 1 : 2,  dataZmianyWymiaru ??   (object)DBNull.Value, DbType.DateTime, dataZmianyWymiaru == null ? 1 : 4,  typSkladnika ??   (object)DBNull.Value, DbType.StringFixedLength,typSkladnika == null ? 1 : 1, kodSkladnika ??   (object)DBNull.Value, DbType.AnsiString,  kodSkladnika == null ? 1 : kodSkladnika.Length,  czyJest ??   (object)DBNull.Value,DbType.Boolean,  czyJest == null ? 1 : 1, new Paczka(procCeny ?? (object)DBNull.Value, 7, 4), DbType.Decimal, 5, new Paczka(cenaNetto ?? (object)DBNull.Value, 9, 2), DbType.Decimal, 5, new Paczka(cenaBrutto ?? (object)DBNull.Value, 9, 2), DbType.Decimal, 5, new Paczka(ilosc ?? (object)DBNull.Value, 11, 5), DbType.Decimal, 5, new Paczka(wartoscNetto ?? (object)DBNull.Value, 9, 2), DbType.Decimal, 5, new Paczka(wartoscBrutto ?? (object)DBNull.Value, 9, 2), DbType.Decimal, 5,  dataWaznosciSkladnika ??   (object)DBNull.Value, DbType.DateTime, dataWaznosciSkladnika == null ? 1 : 4,  dataUmowyDecyzji ??   (object)DBNull.Value, DbType.DateTime, dataUmowyDecyzji == null ? 1 : 4, nrUmowyDecyzji ??   (object)DBNull.Value, DbType.AnsiString,  nrUmowyDecyzji == null ? 1 : nrUmowyDecyzji.Length, new Paczka(kwotaUmowyOgolem ?? (object)DBNull.Value, 16, 2), DbType.Decimal, 5,  ilMcySplaty ??   (object)DBNull.Value, DbType.Int16, ilMcySplaty == null ? 1 : 2,  odDnia ??   (object)DBNull.Value, DbType.DateTime, odDnia == null ? 1 : 4,  dzienPlatnosci ??   (object)DBNull.Value, DbType.Int16, dzienPlatnosci == null ? 1 : 2, sySlowPlatnika ??   (object)DBNull.Value, DbType.AnsiString,  sySlowPlatnika == null ? 1 : sySlowPlatnika.Length, syKthPlatnika ??   (object)DBNull.Value, DbType.AnsiString,  syKthPlatnika == null ? 1 : syKthPlatnika.Length, upr.Login, DbType.AnsiString, upr.Login.Length, kodBudynku ??   (object)DBNull.Value, DbType.AnsiString,  kodBudynku == null ? 1 : kodBudynku.Length, nrDomu ??   (object)DBNull.Value, DbType.AnsiString,  nrDomu == null ? 1 : nrDomu.Length, nrLokalu ??   (object)DBNull.Value, DbType.AnsiString,  nrLokalu == null ? 1 : nrLokalu.Length,  lpLokatora ??   (object)DBNull.Value, DbType.Int16, lpLokatora == null ? 1 : 2,  dataZmianyWymiaru ??   (object)DBNull.Value, DbType.DateTime, dataZmianyWymiaru == null ? 1 : 4,  typSkladnika ??   (object)DBNull.Value, DbType.StringFixedLength,typSkladnika == null ? 1 : 1, kodSkladnika ??   (object)DBNull.Value, DbType.AnsiString, kodSkladnika == null ? 1 : kodSkladnika.Length);
            return true; 
		}
       
		/// <summary>
		/// Deletes this object's row. First it rewrites the row through Modyfikuj so that Oper and
		/// DataCzas carry the current login and time just before the delete.
		/// </summary>
		public bool Usun()
		{  
            // OtworzTransakcje reports whether this call opened the transaction. Only in that case
            // does this method commit or roll back and close the connection. Otherwise the outer
            // caller keeps ownership.
            baza.OtworzPolaczenie();
            bool istTransakcja = baza.OtworzTransakcje();
            // These assignments update the object in memory. The database values come from
            // upr.Login and GetDate() inside Modyfikuj.
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                // The update runs before the delete, and both run between OtworzTransakcje and
                // ZamknijTransakcje. If the delete fails, the rollback below also undoes the
                // stamping.
                Modyfikuj();
                string sql = "delete from CZWymiary where KodBudynku=@0 and NrDomu=@1 and NrLokalu=@2 and LpLokatora=@3 and DataZmianyWymiaru=@4 and TypSkladnika=@5 and KodSkladnika=@6 ";
                baza.PolBezW(sql, kodBudynku ??   (object)DBNull.Value, DbType.AnsiString,  kodBudynku == null ? 1 : kodBudynku.Length, nrDomu ??   (object)DBNull.Value, DbType.AnsiString,  nrDomu == null ? 1 : nrDomu.Length, nrLokalu ??   (object)DBNull.Value, DbType.AnsiString,  nrLokalu == null ? 1 : nrLokalu.Length,  lpLokatora ??   (object)DBNull.Value, DbType.Int16, lpLokatora == null ? 1 : 2,  dataZmianyWymiaru ??   (object)DBNull.Value, DbType.DateTime, dataZmianyWymiaru == null ? 1 : 4,  typSkladnika ??   (object)DBNull.Value, DbType.StringFixedLength,typSkladnika == null ? 1 : 1, kodSkladnika ??   (object)DBNull.Value, DbType.AnsiString, kodSkladnika == null ? 1 : kodSkladnika.Length);

                // Commits only when this call opened the transaction. This keeps nested use inside
                // a larger transaction intact.
                if (istTransakcja)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception e)
            {
                // On any failure the transaction is rolled back if it was opened here, and the
                // exception is rethrown to the caller.
                if (istTransakcja)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw e;
            }

            return true;
		}

		/// <summary>
		/// Builds an object from a DataRow. Each column is read in its own try block, so a missing
		/// or unparsable column leaves that field at the default from the parameterless
		/// constructor, and the other columns are still read.
		/// </summary>
		public static CZWymiary DataRow2CZWymiary(DataRow  dr)
		{
			// The outer catch only returns null if building the object itself throws. Per-column
			// errors never reach it.
			try 
			{
				CZWymiary czWymiaryNew = new CZWymiary();
				// A database null becomes a C# null here, which differs from the constructor's ""
				// default.
				try {czWymiaryNew.kodBudynku=  dr.IsNull("KodBudynku") ? (string) null : dr["KodBudynku"].ToString();}  catch{}
				try {czWymiaryNew.nrDomu=  dr.IsNull("NrDomu") ? (string) null : dr["NrDomu"].ToString();}  catch{}
				try {czWymiaryNew.nrLokalu=  dr.IsNull("NrLokalu") ? (string) null : dr["NrLokalu"].ToString();}  catch{}
				// Numeric and date columns are read by converting the cell to text and parsing it
				// back with the current culture's rules.
				try {czWymiaryNew.lpLokatora=  dr.IsNull("LpLokatora") ? (int?) null : int.Parse(dr["LpLokatora"].ToString());}  catch{}
				try {czWymiaryNew.dataZmianyWymiaru=  dr.IsNull("DataZmianyWymiaru") ? (DateTime?) null : DateTime.Parse(dr["DataZmianyWymiaru"].ToString());}  catch{}
				// Keeps only the first character of the column's text. An empty string throws
				// inside the try, so the field stays '\0'.
				try {czWymiaryNew.typSkladnika=  dr.IsNull("TypSkladnika") ? (char?) null : dr["TypSkladnika"].ToString()[0];}  catch{}
				try {czWymiaryNew.kodSkladnika=  dr.IsNull("KodSkladnika") ? (string) null : dr["KodSkladnika"].ToString();}  catch{}
				// bool.Parse accepts the "True"/"False" text that a boolean cell produces through
				// ToString.
				try {czWymiaryNew.czyJest=  dr.IsNull("CzyJest") ? (bool?) null : bool.Parse(dr["CzyJest"].ToString());}  catch{}
				try {czWymiaryNew.procCeny=  dr.IsNull("ProcCeny") ? (decimal?) null : decimal.Parse(dr["ProcCeny"].ToString());}  catch{}
				try {czWymiaryNew.cenaNetto=  dr.IsNull("CenaNetto") ? (decimal?) null : decimal.Parse(dr["CenaNetto"].ToString());}  catch{}
				try {czWymiaryNew.cenaBrutto=  dr.IsNull("CenaBrutto") ? (decimal?) null : decimal.Parse(dr["CenaBrutto"].ToString());}  catch{}
				try {czWymiaryNew.ilosc=  dr.IsNull("Ilosc") ? (decimal?) null : decimal.Parse(dr["Ilosc"].ToString());}  catch{}
				try {czWymiaryNew.wartoscNetto=  dr.IsNull("WartoscNetto") ? (decimal?) null : decimal.Parse(dr["WartoscNetto"].ToString());}  catch{}
				try {czWymiaryNew.wartoscBrutto=  dr.IsNull("WartoscBrutto") ? (decimal?) null : decimal.Parse(dr["WartoscBrutto"].ToString());}  catch{}
				try {czWymiaryNew.dataWaznosciSkladnika=  dr.IsNull("DataWaznosciSkladnika") ? (DateTime?) null : DateTime.Parse(dr["DataWaznosciSkladnika"].ToString());}  catch{}
				try {czWymiaryNew.dataUmowyDecyzji=  dr.IsNull("DataUmowyDecyzji") ? (DateTime?) null : DateTime.Parse(dr["DataUmowyDecyzji"].ToString());}  catch{}
				try {czWymiaryNew.nrUmowyDecyzji=  dr.IsNull("NrUmowyDecyzji") ? (string) null : dr["NrUmowyDecyzji"].ToString();}  catch{}
				try {czWymiaryNew.kwotaUmowyOgolem=  dr.IsNull("KwotaUmowyOgolem") ? (decimal?) null : decimal.Parse(dr["KwotaUmowyOgolem"].ToString());}  catch{}
				try {czWymiaryNew.ilMcySplaty=  dr.IsNull("IlMcySplaty") ? (int?) null : int.Parse(dr["IlMcySplaty"].ToString());}  catch{}
				try {czWymiaryNew.odDnia=  dr.IsNull("OdDnia") ? (DateTime?) null : DateTime.Parse(dr["OdDnia"].ToString());}  catch{}
				try {czWymiaryNew.dzienPlatnosci=  dr.IsNull("DzienPlatnosci") ? (int?) null : int.Parse(dr["DzienPlatnosci"].ToString());}  catch{}
				try {czWymiaryNew.sySlowPlatnika=  dr.IsNull("SySlowPlatnika") ? (string) null : dr["SySlowPlatnika"].ToString();}  catch{}
				try {czWymiaryNew.syKthPlatnika=  dr.IsNull("SyKthPlatnika") ? (string) null : dr["SyKthPlatnika"].ToString();}  catch{}
				try {czWymiaryNew.oper=  dr.IsNull("Oper") ? (string) null : dr["Oper"].ToString();}  catch{}
				// A parse failure here leaves dataCzas at DateTime.MinValue rather than null.
				try {czWymiaryNew.dataCzas=  dr.IsNull("DataCzas") ? (DateTime?) null : DateTime.Parse(dr["DataCzas"].ToString());}  catch{}

				return czWymiaryNew;
			}
			catch {return null;}
		}

		/// <summary>
		/// Returns the index of the first row in dt whose seven key columns match x, -1 when none
		/// matches, and -1 for a null x.
		/// </summary>
		public static int SzukajPozWDT(CZWymiary x, DataTable dt)
		{
			if (x == null) return -1;
			int i=0; 
			// Compares as text. A DBNull cell and a null nullable field both give "", so a null
			// key part matches a null cell. kodBudynku, nrDomu, nrLokalu and kodSkladnika must be
			// non-null, because ToString is called on them directly.
			while (i < dt.Rows.Count && (dt.Rows[i]["KodBudynku"].ToString() != x.kodBudynku.ToString() || dt.Rows[i]["NrDomu"].ToString() != x.nrDomu.ToString() || dt.Rows[i]["NrLokalu"].ToString() != x.nrLokalu.ToString() || dt.Rows[i]["LpLokatora"].ToString() != x.lpLokatora.ToString() || dt.Rows[i]["DataZmianyWymiaru"].ToString() != x.dataZmianyWymiaru.ToString() || dt.Rows[i]["TypSkladnika"].ToString() != x.typSkladnika.ToString() || dt.Rows[i]["KodSkladnika"].ToString() != x.kodSkladnika.ToString())) {i++;}
			// If the loop ran past the last row, i equals Rows.Count and no match was found.
			if (i != dt.Rows.Count) return i;
			else return -1;
		}
		/// <summary>
		/// Linear search for the first row whose named column, as text, equals wartKolumny. It
		/// returns that row as an object, or null if nothing matches.
		/// </summary>
		public static CZWymiary SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
		{
			try
			{
				int i=0; 
				// An unknown column name makes the row indexer throw. The catch below turns that
				// into null, just like "not found".
				while ( i < dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString() != wartKolumny) {i++;}
				if ( i == dt.Rows.Count ) return null;
				return DataRow2CZWymiary(dt.Rows[i]);
			}
			catch {return null;}
		}

        #region klasyPochodne
                                      //IKlasaDziedzinowa

        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {return null;}


        public bool I_SprawdzPoprawnosc(string klucz)
        { return false; }


        public string I_PobierzOpis(string klucz)
        { return ""; }


        public string I_DajKlucz()
        { return ""; }

        #endregion


        /// <summary>
        /// Fills table pTabela in ds with the distinct change dates for one tenant, newest first.
        /// The caller picks the table name, so several date lists can sit in one DataSet.
        /// </summary>
        public static DataSet DajDatyZmiany(string pKodBudynku, string pNrDomu, string pNrLokalu, int pLpLokatora, DataSet ds, string pTabela = "DatyLokatora")
        {
            string sql = "select distinct DataZmianyWymiaru from CZWymiary where KodBudynku=@0 and NrDomu=@1 and NrLokalu=@2 and LpLokatora=@3 order by DataZmianyWymiaru desc";

            // These helpers send the key strings as DbType.String (not AnsiString) and size 16 for
            // the Int16 tenant number. Null strings are not handled because .Length is called
            // directly.
            baza.PolDajDS_DA(sql, pTabela, ds, pKodBudynku, DbType.String, pKodBudynku.Length, pNrDomu, DbType.String, pNrDomu.Length, pNrLokalu, DbType.String, pNrLokalu.Length, pLpLokatora, DbType.Int16, 16);
            return ds;
        }

        /// <summary>
        /// True when the tenant has at least one component row for exactly this change date.
        /// </summary>
        public static bool CzyIstniejeData(string pKodBudynku, string pNrDomu, string pNrLokalu, int pLpLokatora, DateTime pDataZmiany)
        {
            string sql = "select count(*) from CZWymiary where KodBudynku=@0 and NrDomu=@1 and NrLokalu=@2 and LpLokatora=@3 and DataZmianyWymiaru=@4";
            return baza.PolDajInt(sql, pKodBudynku, DbType.String, pKodBudynku.Length, pNrDomu, DbType.String, pNrDomu.Length, pNrLokalu, DbType.String, pNrLokalu.Length, pLpLokatora, DbType.Int16, 16, pDataZmiany, DbType.DateTime, 10) > 0;
        }
        /// <summary>
        /// True when the tenant has any rows at all, whatever the date.
        /// </summary>
        public static bool CzyIstniejeDlaLokatora(string pKodBudynku, string pNrDomu, string pNrLokalu, int pLpLokatora)
        {
            string sql = "select count(*) from CZWymiary where KodBudynku=@0 and NrDomu=@1 and NrLokalu=@2 and LpLokatora=@3";
            return baza.PolDajInt(sql, pKodBudynku, DbType.String, pKodBudynku.Length, pNrDomu, DbType.String, pNrDomu.Length, pNrLokalu, DbType.String, pNrLokalu.Length, pLpLokatora, DbType.Int16, 16) > 0;
        }
        /// <summary>
        /// Deletes every row of one tenant in a single statement. Unlike Usun, no Oper or DataCzas
        /// is written before the delete.
        /// </summary>
        public static void UsunDlaLokatora(string kodBudynku, string nrDomu, string nrLokalu, short lpLokatora)
        {
            baza.PolBezW("delete from CZWymiary where KodBudynku=@0 and NrDomu=@1 and NrLokalu=@2 and LpLokatora=@3",
            kodBudynku, DbType.AnsiString, kodBudynku.Length, nrDomu, DbType.AnsiString, nrDomu.Length, nrLokalu, DbType.AnsiString, nrLokalu.Length, lpLokatora, DbType.Int16, 16);
        }
        /// <summary>
        /// Narrows UsunDlaLokatora to the rows of one change date. Other dates of the same tenant
        /// are kept.
        /// </summary>
        public static void UsunDlaLokatoraDaty(string kodBudynku, string nrDomu, string nrLokalu, short lpLokatora, DateTime dataZmianyWymiaru)
        {
            //usuwanie rekordów bez oper i dataczas
            baza.PolBezW("delete from CZWymiary where KodBudynku=@0 and NrDomu=@1 and NrLokalu=@2 and LpLokatora=@3 and DataZmianyWymiaru=@4 ",
            kodBudynku, DbType.AnsiString, kodBudynku.Length, nrDomu, DbType.AnsiString, nrDomu.Length, nrLokalu, DbType.AnsiString, nrLokalu.Length, lpLokatora, DbType.Int16, 16, dataZmianyWymiaru, DbType.DateTime, 10);
        }

        /// <summary>
        /// Loads one tenant's components for one change date into table "CZWymiary" of ds. Each row
        /// is joined with its CZSkladniki entry and gets an extra VAT column.
        /// </summary>
        public static DataSet DajDlaLokatoraDaty(string kodBudynku, string nrDomu, string nrLokalu, short lpLokatora, DateTime dataZmianyWymiaru, DataSet ds)
        {
            // VAT is gross minus net, for example 123.00 - 100.00 = 23.00. It is NULL when either
            // value is NULL. The left join keeps rows whose component code has no CZSkladniki
            // entry, and coalesce turns the missing descriptive columns into empty strings.
            string sql =
                    @"select wymiary.*, wymiary.WartoscBrutto-wymiary.WartoscNetto VAT,
                            coalesce(skladniki.GrupaOplatDoFaktury,'') GrupaOplatDofaktury,
                            coalesce(skladniki.GrupaOplatDoZawiad,'') GrupaOplatDoZawiad,
                            coalesce(skladniki.NazwaSkladnika,'') Nazwa,
                            coalesce(skladniki.JMiary,'') JMiary,
                            coalesce(skladniki.PozVat, '') PozVat
                        from CZWymiary as wymiary
                            LEFT OUTER JOIN
       	                        CZSkladniki as skladniki ON wymiary.KodSkladnika = skladniki.KodSkladnika
                        where wymiary.KodBudynku=@0 and wymiary.NrDomu=@1 and wymiary.NrLokalu=@2 and 
                              wymiary.LpLokatora=@3 and wymiary.DataZmianyWymiaru=@4
                        order by wymiary.NrLokalu, wymiary.LpLokatora";

            // Date parameters in these helpers are sent with size 10, and the Int16 tenant number
            // with size 16.
            baza.PolDajDS_DA(sql, "CZWymiary", ds, kodBudynku, DbType.AnsiString, kodBudynku.Length, nrDomu, DbType.AnsiString, nrDomu.Length, nrLokalu, DbType.AnsiString, nrLokalu.Length, lpLokatora, DbType.Int16, 16, dataZmianyWymiaru, DbType.DateTime, 10);

            return ds;
        }

        /// <summary>
        /// Returns the latest change date that is on or before the given date, or DateTime.MinValue
        /// if there is none. With change dates D1 &lt; D2 &lt; D3 and an argument between D2 and
        /// D3, the result is D2.
        /// </summary>
        public static DateTime DajOstDateNieWiekszaNizData(string kodBudynku, string nrDomu, string nrLokalu, short lpLokatora, DateTime dataZmianyWymiaru)
        {
            DataSet ds = new DataSet();
            // top(1) combined with descending order keeps only the newest qualifying row. The
            // other columns are read but only the date is returned.
            string sql = @"select top(1) *
                        from CZWymiary
                        where KodBudynku=@0 and NrDomu=@1 and NrLokalu=@2 and LpLokatora=@3 and DataZmianyWymiaru<=@4
                        order by DataZmianyWymiaru desc";
            baza.PolDajDS_DA(sql, "CZWymiary", ds, kodBudynku, DbType.AnsiString, kodBudynku.Length, nrDomu, DbType.AnsiString, nrDomu.Length, nrLokalu, DbType.AnsiString, nrLokalu.Length, lpLokatora, DbType.Int16, 16, dataZmianyWymiaru, DbType.DateTime, 10);

            DateTime dat = DateTime.MinValue;
            // The row goes through DataRow2CZWymiary, and the date is taken from its
            // dataZmianyWymiaru field.
            if (ds.Tables["CZWymiary"].Rows.Count > 0) dat = DataRow2CZWymiary(ds.Tables["CZWymiary"].Rows[0]).dataZmianyWymiaru.Value;
            return dat;
        }
        /// <summary>
        /// Returns the earliest change date of the tenant, or DateTime.MinValue when the tenant has
        /// no rows, because the query sorts ascending.
        /// </summary>
        public static DateTime DajPierwszaDate(string kodBudynku, string nrDomu, string nrLokalu, short lpLokatora)
        {
            DataSet ds = new DataSet();
            string sql = @"select top(1) *
                        from CZWymiary
                        where KodBudynku=@0 and NrDomu=@1 and NrLokalu=@2 and LpLokatora=@3 
                        order by DataZmianyWymiaru";
            baza.PolDajDS_DA(sql, "CZWymiary", ds, kodBudynku, DbType.AnsiString, kodBudynku.Length, nrDomu, DbType.AnsiString, nrDomu.Length, nrLokalu, DbType.AnsiString, nrLokalu.Length, lpLokatora, DbType.Int16, 16);

            DateTime dat = DateTime.MinValue;
            if (ds.Tables["CZWymiary"].Rows.Count > 0) 
                dat = DataRow2CZWymiary(ds.Tables["CZWymiary"].Rows[0]).dataZmianyWymiaru.Value;
            return dat;
        }
        /// <summary>
        /// Same as DajPierwszaDate but sorted descending, so it returns the newest change date. It
        /// also gives DateTime.MinValue when there are no rows.
        /// </summary>
        public static DateTime DajOstatniaDate(string kodBudynku, string nrDomu, string nrLokalu, short lpLokatora)
        {
            DataSet ds = new DataSet();
            string sql = @"select top(1) *
                        from CZWymiary
                        where KodBudynku=@0 and NrDomu=@1 and NrLokalu=@2 and LpLokatora=@3 
                        order by DataZmianyWymiaru desc";
            baza.PolDajDS_DA(sql, "CZWymiary", ds, kodBudynku, DbType.AnsiString, kodBudynku.Length, nrDomu, DbType.AnsiString, nrDomu.Length, nrLokalu, DbType.AnsiString, nrLokalu.Length, lpLokatora, DbType.Int16, 16);

            DateTime dat = DateTime.MinValue;
            if (ds.Tables["CZWymiary"].Rows.Count > 0) 
                dat = DataRow2CZWymiary(ds.Tables["CZWymiary"].Rows[0]).dataZmianyWymiaru.Value;
            return dat;
        }

        /// <summary>
        /// Copies every row of building oldKod under building code newKod, keeping all other
        /// columns, including the stored Oper and DataCzas. The old rows remain until
        /// UsunKodBudynku removes them.
        /// </summary>
        public static void ZmienKodBudynku(string oldKod, string newKod)
        {
            // @0 is the old code used in the filter, and @1 is the new code placed in the first
            // selected column. The select list must follow the table's column order, because the
            // insert names no columns.
            baza.PolBezW("insert into CZWymiary select @1, nrDomu, nrLokalu, lpLokatora, dataZmianyWymiaru, typSkladnika, kodSkladnika, czyJest, procCeny, cenaNetto, cenaBrutto, ilosc, wartoscNetto, wartoscBrutto, dataWaznosciSkladnika, dataUmowyDecyzji, nrUmowyDecyzji, kwotaUmowyOgolem, ilMcySplaty, odDnia, dzienPlatnosci, sySlowPlatnika, syKthPlatnika, oper, dataCzas from CZWymiary where KodBudynku=@0", 
                                 oldKod, DbType.String, oldKod.Length, newKod, DbType.String, newKod.Length);
        }
        /// <summary>
        /// Deletes all rows of one building code. After ZmienKodBudynku, this removes the rows that
        /// were copied.
        /// </summary>
        public static void UsunKodBudynku(string pKod)
        {
            baza.PolBezW(@"delete from CZWymiary  where KodBudynku=@0", pKod, DbType.String, pKod.Length);
        }

        /// <summary>
        /// Copies the rows of one flat under flat number newNrLokalu, keeping building, house and
        /// all other columns. The old rows stay until UsunNrLokalu runs.
        /// </summary>
        public static void ZmienNrLokalu(string oldKodBudynku, string oldNrDomu, string oldNrLokalu, string newNrLokalu)
        {
            // Parameters @0 to @2 select the source flat, and @3 supplies the new flat number in
            // the third column of the insert.
            baza.PolBezW("insert into CZWymiary select kodBudynku, nrDomu, @3, lpLokatora, dataZmianyWymiaru, typSkladnika, kodSkladnika, czyJest, procCeny, cenaNetto, cenaBrutto, ilosc, wartoscNetto, wartoscBrutto, dataWaznosciSkladnika, dataUmowyDecyzji, nrUmowyDecyzji, kwotaUmowyOgolem, ilMcySplaty, odDnia, dzienPlatnosci, sySlowPlatnika, syKthPlatnika, oper, dataCzas from CZWymiary where KodBudynku=@0 and NrDomu=@1 and NrLokalu=@2",
                                 oldKodBudynku, DbType.String, oldKodBudynku.Length, oldNrDomu, DbType.String, oldNrDomu.Length, oldNrLokalu, DbType.String, oldNrLokalu.Length, newNrLokalu, DbType.String, newNrLokalu.Length);
        }
        /// <summary>
        /// Deletes every row of one flat, across all tenants and dates.
        /// </summary>
        public static void UsunNrLokalu(string oldKodBudynku, string oldNrDomu, string oldNrLokalu)
        {
            baza.PolBezW(@"delete from CZWymiary  where KodBudynku=@0 and NrDomu=@1 and NrLokalu=@2",
                    oldKodBudynku, DbType.String, oldKodBudynku.Length, oldNrDomu, DbType.String, oldNrDomu.Length, oldNrLokalu, DbType.String, oldNrLokalu.Length);
        }

        /// <summary>
        /// Loads, across all buildings and tenants, the rows of one component code on one exact
        /// change date into table "CZWymiary" of ds.
        /// </summary>
        public static DataSet DajDlaDatySkladnika(DateTime dataZmianyWymiaru, string pSkladnik, DataSet ds)          
        {
            string sql = "select * from CZWymiary where DataZmianyWymiaru = @0 and KodSkladnika=@1";
            baza.PolDajDS_DA(sql, "CZWymiary", ds, dataZmianyWymiaru, DbType.DateTime, 10, pSkladnik, DbType.String, pSkladnik.Length);
            return ds;
        }
    
    }

}
