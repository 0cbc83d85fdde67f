/*
 * Maps rows of the CZLokatorzy table, keyed by KodBudynku, NrDomu, NrLokalu and LpLokatora, to
 * objects of this class, and runs the table's reads, inserts, updates, deletes and report queries.
 * Every database call goes through the static baza, and every write stamps Oper with upr.Login, so
 * SetBaza and SetUprawnienia must run before any other member is used. Reads either fill a named
 * DataTable in a caller's DataSet or turn a row into an object through DataRow2CZLokatorzy.
 * SzukajPozWDT and SzukajPozWDTPoKolumnie then search tables that are already loaded. Parameters
 * are passed as flat arrays of (value, DbType, size) triples, with null strings sent as DBNull and
 * a size of 1.
 */
using System;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using Infralib;
using Infra.Bazy;
using Infra.Bladzik;
using Infra.Widgets;
using Infra.Alarm;
using Infra.Bezpieczenstwo;
using Infra.Formy;


namespace Infra.Czynsze
{
    /// <summary>
    /// Each public field maps one-to-one to a CZLokatorzy column of the same name. The instance
    /// methods Dopisz, Modyfikuj, Usun and DajAdresLokalu use the four key fields to address the
    /// row.
    /// </summary>
    [InitDb]
    [InitUpr]
	public class CZLokatorzy: Infra.Standardy.IKlasaDziedzinowa
	{
        public string kodBudynku;
        public string nrDomu;
        public string nrLokalu;
        public int? lpLokatora;
        public string kodFormyWlasnosci;
        public string wlascicielSySlow;
        public string wlascicielSyKth;
        public string najemcaSySlow;
        public string najemcaSyKth;
        public DateTime? dataZasiedlenia;
        public DateTime? dataWykupu;
        public DateTime? dataZwolnienia;
        public DateTime? dataUmowy;
        public decimal? kwotaKaucji;
        public DateTime? dataWplatyKaucji;
        public string branza;
        public decimal? procentWspolwlasnosci;
        public string nrUmowy;
        public string nrKsiegiWieczystej;
        public string platnikWlascicielNajemca;
        public string cenyNettoBrutto;
        public string oper;
        public DateTime? dataCzas;
        /// <summary>
        /// Shared by all instances and all static methods. Until SetBaza is called, any query fails
        /// with a NullReferenceException.
        /// </summary>
        private static DostepBd baza;
        /// <summary>
        /// Supplies Login, which is written as Oper by Dopisz and Modyfikuj and copied into oper by
        /// Usun. Dopisz and Modyfikuj also read upr.Login.Length, so upr and its Login must be
        /// non-null.
        /// </summary>
        private static Uprawnienia upr;

        public static void SetBaza(Infra.Bazy.DostepBd baza1) { baza = baza1; }
        public static void SetUprawnienia(Uprawnienia upr1) { upr = upr1; }

        /// <summary>
        /// The defaults set first are all overwritten by the arguments below, so the object ends up
        /// holding exactly what was passed, nulls included.
        /// </summary>
        public CZLokatorzy(
				string kodBudynku
				, string nrDomu
				, string nrLokalu
				, int? lpLokatora
				, string kodFormyWlasnosci
				, string wlascicielSySlow
				, string wlascicielSyKth
				, string najemcaSySlow
				, string najemcaSyKth
				, DateTime? dataZasiedlenia
				, DateTime? dataWykupu
				, DateTime? dataZwolnienia
                , DateTime? dataUmowy
				, decimal? kwotaKaucji
				, DateTime? dataWplatyKaucji
				, string branza
				, decimal? procentWspolwlasnosci
				, string nrUmowy
				, string nrKsiegiWieczystej
				, string platnikWlascicielNajemca
				, string cenyNettoBrutto
				, string oper
				, DateTime? dataCzas
			   )
		{
			this.kodBudynku = "";
			this.nrDomu = "";
			this.nrLokalu = "";
			this.lpLokatora = 0;
			this.kodFormyWlasnosci = "";
			this.kwotaKaucji = (decimal)0;
			this.branza = "";
			this.procentWspolwlasnosci = (decimal)0;
			this.nrUmowy = "";
			this.nrKsiegiWieczystej = "";
			this.platnikWlascicielNajemca = "";
			this.cenyNettoBrutto = "";
			this.oper = "";
			this.dataCzas = DateTime.MinValue;
			
			this.kodBudynku = kodBudynku;
			this.nrDomu = nrDomu;
			this.nrLokalu = nrLokalu;
			this.lpLokatora = lpLokatora;
			this.kodFormyWlasnosci = kodFormyWlasnosci;
			this.wlascicielSySlow = wlascicielSySlow;
			this.wlascicielSyKth = wlascicielSyKth;
			this.najemcaSySlow = najemcaSySlow;
			this.najemcaSyKth = najemcaSyKth;
			this.dataZasiedlenia = dataZasiedlenia;
			this.dataWykupu = dataWykupu;
            this.dataZwolnienia = dataZwolnienia;
            this.dataUmowy = dataUmowy;
			this.kwotaKaucji = kwotaKaucji;
			this.dataWplatyKaucji = dataWplatyKaucji;
			this.branza = branza;
			this.procentWspolwlasnosci = procentWspolwlasnosci;
			this.nrUmowy = nrUmowy;
			this.nrKsiegiWieczystej = nrKsiegiWieczystej;
			this.platnikWlascicielNajemca = platnikWlascicielNajemca;
			this.cenyNettoBrutto = cenyNettoBrutto;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}


		/// <summary>
		/// Strings start as empty rather than null, lpLokatora and the two decimals start at 0, and
		/// dataCzas starts at DateTime.MinValue. The nullable dates other than dataCzas stay null.
		/// DataRow2CZLokatorzy relies on these values for any column it cannot read.
		/// </summary>
		public CZLokatorzy()
		{
			kodBudynku = "";
			nrDomu = "";
			nrLokalu = "";
			lpLokatora = 0;
			kodFormyWlasnosci = "";
			kwotaKaucji = (decimal)0;
			branza = "";
			procentWspolwlasnosci = (decimal)0;
			nrUmowy = "";
			nrKsiegiWieczystej = "";
			platnikWlascicielNajemca = "";
			cenyNettoBrutto = "";
			oper = "";
			dataCzas = DateTime.MinValue;
		}

		
		/// <summary>
		/// Fills or refreshes the "CZLokatorzy" table of ds with every row, then makes the four key
		/// columns its PrimaryKey so Rows.Find works and duplicate keys are rejected.
		/// </summary>
		public static DataSet DajWszystko(DataSet ds)
		{
			baza.PolDajDS_DA(
@"select kodBudynku, nrDomu, nrLokalu, lpLokatora, kodFormyWlasnosci, wlascicielSySlow, wlascicielSyKth, najemcaSySlow, najemcaSyKth, dataZasiedlenia, dataWykupu, dataZwolnienia, dataUmowy, kwotaKaucji, dataWplatyKaucji, branza, procentWspolwlasnosci, nrUmowy, nrKsiegiWieczystej, platnikWlascicielNajemca, cenyNettoBrutto, oper, dataCzas from CZLokatorzy"
					, "CZLokatorzy", ds);
			// The select returns lower-case column names. The lookups by "KodBudynku" and the
			// others still resolve because DataColumnCollection falls back to a case-insensitive
			// match. Setting the key throws if the loaded rows already contain a duplicate key.
			ds.Tables["CZLokatorzy"].PrimaryKey = new DataColumn[]{ds.Tables["CZLokatorzy"].Columns["KodBudynku"], ds.Tables["CZLokatorzy"].Columns["NrDomu"], ds.Tables["CZLokatorzy"].Columns["NrLokalu"], ds.Tables["CZLokatorzy"].Columns["LpLokatora"]};
			return ds;
		}

        
        /// <summary>
        /// Returns null when no row matches, otherwise the first returned row converted by
        /// DataRow2CZLokatorzy. A null key part is sent as DBNull, and "= NULL" matches nothing in
        /// SQL, so such a call yields null.
        /// </summary>
        public static CZLokatorzy DajObiekt(string kodBudynku, string nrDomu, string nrLokalu, int? lpLokatora)
        {
            DataTable dt = baza.PolDajDT_DA("select kodBudynku, nrDomu, nrLokalu, lpLokatora, kodFormyWlasnosci, wlascicielSySlow, wlascicielSyKth, najemcaSySlow, najemcaSyKth, dataZasiedlenia, dataWykupu, dataZwolnienia, dataUmowy, kwotaKaucji, dataWplatyKaucji, branza, procentWspolwlasnosci, nrUmowy, nrKsiegiWieczystej, platnikWlascicielNajemca, cenyNettoBrutto, oper, dataCzas from CZLokatorzy where KodBudynku=@0 AND NrDomu=@1 AND NrLokalu=@2 AND LpLokatora=@3"
                                , new object[]{(object)kodBudynku ?? DBNull.Value, DbType.AnsiString,(kodBudynku==null) ? (short)1 : kodBudynku.Length, (object)nrDomu ?? DBNull.Value, DbType.AnsiString,(nrDomu==null) ? (short)1 : nrDomu.Length, (object)nrLokalu ?? DBNull.Value, DbType.AnsiString,(nrLokalu==null) ? (short)1 : nrLokalu.Length, (!lpLokatora.HasValue) ? DBNull.Value : (object)lpLokatora, DbType.Int16, (!lpLokatora.HasValue) ? 1 : 2} );
            CZLokatorzy ret = null;
            if (dt.Rows.Count > 0)
            {
                ret = DataRow2CZLokatorzy(dt.Rows[0]);
            }
            return ret;
        }


		/// <summary>
		/// Counts the rows with the full key and reports whether there is at least one, without
		/// loading any column data.
		/// </summary>
		public static bool CzyIstnieje(string kodBudynku, string nrDomu, string nrLokalu, int? lpLokatora)
		{
            return 0 < baza.PolDajInt("select count(*) from CZLokatorzy where KodBudynku=@0 AND NrDomu=@1 AND NrLokalu=@2 AND LpLokatora=@3"
					, new object[]{(object)kodBudynku ?? DBNull.Value, DbType.AnsiString,(kodBudynku==null) ? (short)1 : kodBudynku.Length, (object)nrDomu ?? DBNull.Value, DbType.AnsiString,(nrDomu==null) ? (short)1 : nrDomu.Length, (object)nrLokalu ?? DBNull.Value, DbType.AnsiString,(nrLokalu==null) ? (short)1 : nrLokalu.Length, (!lpLokatora.HasValue) ? DBNull.Value : (object)lpLokatora, DbType.Int16, (!lpLokatora.HasValue) ? 1 : 2} );
		}


		/// <summary>
		/// Inserts the object as a new row. The result is true whatever the statement did, so a
		/// failure only shows if PolBezW raises it.
		/// </summary>
		public bool Dopisz()
		{
			// The values list has 22 parameters (@0..@21). DataCzas is filled by the server's
			// GetDate(), so the dataCzas field is never sent. Oper takes upr.Login rather than the
			// oper field. The decimals go in wrapped in Paczka with the pairs 8,2 and 16,2 and a
			// size of 5. Dates use size 4, the Int16 key uses size 2, and a null value uses size
			// 1.
			baza.PolBezW(
@"insert into CZLokatorzy(KodBudynku, NrDomu, NrLokalu, LpLokatora, KodFormyWlasnosci, WlascicielSySlow, WlascicielSyKth, NajemcaSySlow, NajemcaSyKth, DataZasiedlenia, DataWykupu, DataZwolnienia, DataUmowy, KwotaKaucji, DataWplatyKaucji, Branza, ProcentWspolwlasnosci, NrUmowy, NrKsiegiWieczystej, PlatnikWlascicielNajemca, CenyNettoBrutto, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, GetDate())"
				, new object[]{(object)kodBudynku ?? DBNull.Value, DbType.AnsiString,(kodBudynku==null) ? (short)1 : kodBudynku.Length, (object)nrDomu ?? DBNull.Value, DbType.AnsiString,(nrDomu==null) ? (short)1 : nrDomu.Length, (object)nrLokalu ?? DBNull.Value, DbType.AnsiString,(nrLokalu==null) ? (short)1 : nrLokalu.Length, (!lpLokatora.HasValue) ? DBNull.Value : (object)lpLokatora, DbType.Int16, (!lpLokatora.HasValue) ? 1 : 2, (object)kodFormyWlasnosci ?? DBNull.Value, DbType.AnsiString,(kodFormyWlasnosci==null) ? (short)1 : kodFormyWlasnosci.Length, (object)wlascicielSySlow ?? DBNull.Value, DbType.AnsiString,(wlascicielSySlow==null) ? (short)1 : wlascicielSySlow.Length, (object)wlascicielSyKth ?? DBNull.Value, DbType.AnsiString,(wlascicielSyKth==null) ? (short)1 : wlascicielSyKth.Length, (object)najemcaSySlow ?? DBNull.Value, DbType.AnsiString,(najemcaSySlow==null) ? (short)1 : najemcaSySlow.Length, (object)najemcaSyKth ?? DBNull.Value, DbType.AnsiString,(najemcaSyKth==null) ? (short)1 : najemcaSyKth.Length, (!dataZasiedlenia.HasValue) ? DBNull.Value : (object)dataZasiedlenia, DbType.DateTime, (!dataZasiedlenia.HasValue) ? 1 : 4, (!dataWykupu.HasValue) ? DBNull.Value : (object)dataWykupu, DbType.DateTime, (!dataWykupu.HasValue) ? 1 : 4, (!dataZwolnienia.HasValue) ? DBNull.Value : (object)dataZwolnienia, DbType.DateTime, (!dataZwolnienia.HasValue) ? 1 : 4, (!dataUmowy.HasValue) ? DBNull.Value : (object)dataUmowy, DbType.DateTime, (!dataUmowy.HasValue) ? 1 : 4, new Paczka((!kwotaKaucji.HasValue) ? DBNull.Value : (object)kwotaKaucji, 8, 2), DbType.Decimal, 5, (!dataWplatyKaucji.HasValue) ? DBNull.Value : (object)dataWplatyKaucji, DbType.DateTime, (!dataWplatyKaucji.HasValue) ? 1 : 4, (object)branza ?? DBNull.Value, DbType.AnsiString,(branza==null) ? (short)1 : branza.Length, new Paczka((!procentWspolwlasnosci.HasValue) ? DBNull.Value : (object)procentWspolwlasnosci, 16, 2), DbType.Decimal, 5, (object)nrUmowy ?? DBNull.Value, DbType.AnsiString,(nrUmowy==null) ? (short)1 : nrUmowy.Length, (object)nrKsiegiWieczystej ?? DBNull.Value, DbType.AnsiString,(nrKsiegiWieczystej==null) ? (short)1 : nrKsiegiWieczystej.Length, (object)platnikWlascicielNajemca ?? DBNull.Value, DbType.AnsiString,(platnikWlascicielNajemca==null) ? (short)1 : platnikWlascicielNajemca.Length, (object)cenyNettoBrutto ?? DBNull.Value, DbType.AnsiString,(cenyNettoBrutto==null) ? (short)1 : cenyNettoBrutto.Length, upr.Login, DbType.AnsiString, upr.Login.Length} );
			return true;
		}


		 
		public bool Modyfikuj()
		{
			baza.PolBezW(
@"update CZLokatorzy set KodBudynku=@0, NrDomu=@1, NrLokalu=@2, LpLokatora=@3, KodFormyWlasnosci=@4, WlascicielSySlow=@5, WlascicielSyKth=@6, NajemcaSySlow=@7, NajemcaSyKth=@8, DataZasiedlenia=@9, DataWykupu=@10, DataZwolnienia=@11, DataUmowy=@12, KwotaKaucji=@13, DataWplatyKaucji=@14, Branza=@15, ProcentWspolwlasnosci=@16, NrUmowy=@17, NrKsiegiWieczystej=@18, PlatnikWlascicielNajemca=@19, CenyNettoBrutto=@20, Oper=@21, DataCzas=GetDate() where KodBudynku=@22 and NrDomu=@23 and NrLokalu=@24 and LpLokatora=@25"
				, new object[]{(object)kodBudynku ?? DBNull.Value, DbType.AnsiString,(kodBudynku==null) ? (short)1 : kodBudynku.Length, (object)nrDomu ?? DBNull.Value, DbType.AnsiString,(nrDomu==null) ? (short)1 : nrDomu.Length, (object)nrLokalu ?? DBNull.Value, DbType.AnsiString,(nrLokalu==null) ? (short)1 : nrLokalu.Length, (!lpLokatora.HasValue) ? DBNull.Value : (object)lpLokatora, DbType.Int16, (!lpLokatora.HasValue) ? 1 : 2, (object)kodFormyWlasnosci ?? DBNull.Value, DbType.AnsiString,(kodFormyWlasnosci==null) ? (short)1 : kodFormyWlasnosci.Length, (object)wlascicielSySlow ?? DBNull.Value, DbType.AnsiString,(wlascicielSySlow==null) ? (short)1 : wlascicielSySlow.Length, (object)wlascicielSyKth ?? DBNull.Value, DbType.AnsiString,(wlascicielSyKth==null) ? (short)1 : wlascicielSyKth.Length, (object)najemcaSySlow ?? DBNull.Value, DbType.AnsiString,(najemcaSySlow==null) ? (short)1 : najemcaSySlow.Length, (object)najemcaSyKth ?? DBNull.Value, DbType.AnsiString,(najemcaSyKth==null) ? (short)1 : najemcaSyKth.Length, (!dataZasiedlenia.HasValue) ? DBNull.Value : (object)dataZasiedlenia, DbType.DateTime, (!dataZasiedlenia.HasValue) ? 1 : 4, (!dataWykupu.HasValue) ? DBNull.Value : (object)dataWykupu, DbType.DateTime, (!dataWykupu.HasValue) ? 1 : 4, (!dataZwolnienia.HasValue) ? DBNull.Value : (object)dataZwolnienia, DbType.DateTime, (!dataZwolnienia.HasValue) ? 1 : 4, (!dataUmowy.HasValue) ? DBNull.Value : (object)dataUmowy, DbType.DateTime, (!dataUmowy.HasValue) ? 1 : 4, new Paczka((!kwotaKaucji.HasValue) ? DBNull.Value : (object)kwotaKaucji, 8, 2), DbType.Decimal, 5, (!dataWplatyKaucji.HasValue) ? DBNull.Value : (object)dataWplatyKaucji, DbType.DateTime, (!dataWplatyKaucji.HasValue) ? 1 : 4, (object)branza ?? DBNull.Value, DbType.AnsiString,(branza==null) ? (short)1 : branza.Length, new Paczka((!procentWspolwlasnosci.HasValue) ? DBNull.Value : (object)procentWspolwlasnosci, 16, 2), DbType.Decimal, 5, (object)nrUmowy ?? DBNull.Value, DbType.AnsiString,(nrUmowy==null) ? (short)1 : nrUmowy.Length, (object)nrKsiegiWieczystej ?? DBNull.Value, DbType.AnsiString,(nrKsiegiWieczystej==null) ? (short)1 : nrKsiegiWieczystej.Length, (object)platnikWlascicielNajemca ?? DBNull.Value, DbType.AnsiString,(platnikWlascicielNajemca==null) ? (short)1 : platnikWlascicielNajemca.Length, (object)cenyNettoBrutto ?? DBNull.Value, DbType.AnsiString,(cenyNettoBrutto==null) ? (short)1 : cenyNettoBrutto.Length, upr.Login, DbType.AnsiString, upr.Login.Length, (object)kodBudynku ?? DBNull.Value, DbType.AnsiString,(kodBudynku==null) ? (short)1 : kodBudynku.Length, (object)nrDomu ?? DBNull.Value, DbType.AnsiString,(nrDomu==null) ? (short)1 : nrDomu.Length, (object)nrLokalu ?? DBNull.Value, DbType.AnsiString,(nrLokalu==null) ? (short)1 : nrLokalu.Length, (!lpLokatora.HasValue) ? DBNull.Value : (object)lpLokatora, DbType.Int16, (!lpLokatora.HasValue) ? 1 : 2} );
			return true;
		}
		
			
		/// <summary>
		/// Updates the row first, which stamps Oper and DataCzas, and then deletes it, both inside
		/// one transaction when this call is the one that opened it.
		/// </summary>
		public bool Usun()
        {
            baza.OtworzPolaczenie();
            // OtworzTransakcje reports whether this call began the transaction. Only then does
            // Usun commit or roll back and close the connection. When a caller already holds a
            // transaction, finishing it stays with that caller.
            bool czyTransakcja = baza.OtworzTransakcje();
            // Stamps the object's fields. The row itself is stamped by Modyfikuj below, which
            // sends upr.Login and the server time.
            oper = upr.Login;
            dataCzas = DateTime.Now;
            try
            {
                Modyfikuj();
                baza.PolBezW(
@"delete from CZLokatorzy where KodBudynku=@0 and NrDomu=@1 and NrLokalu=@2 and LpLokatora=@3 "
					, new object[]{(object)kodBudynku ?? DBNull.Value, DbType.AnsiString,(kodBudynku==null) ? (short)1 : kodBudynku.Length, (object)nrDomu ?? DBNull.Value, DbType.AnsiString,(nrDomu==null) ? (short)1 : nrDomu.Length, (object)nrLokalu ?? DBNull.Value, DbType.AnsiString,(nrLokalu==null) ? (short)1 : nrLokalu.Length, (!lpLokatora.HasValue) ? DBNull.Value : (object)lpLokatora, DbType.Int16, (!lpLokatora.HasValue) ? 1 : 2} );
                if (czyTransakcja)
                {
                    baza.ZamknijTransakcje(true);
                    baza.ZamknijPolaczenie();
                }
            }
            catch (Exception e)
            {
                // On any failure the transaction this call opened is rolled back, so the update
                // and the delete both disappear, and the exception is passed on.
                if (czyTransakcja)
                {
                    baza.ZamknijTransakcje(false);
                    baza.ZamknijPolaczenie();
                }
                throw e;
            }
			return true;
		}


        /// <summary>
        /// Builds an object from one row by reading each column by name inside its own try. A
        /// missing or unparsable column leaves the parameterless-constructor default, for example
        /// "" or 0, instead of aborting the rest. A DBNull column becomes null, even for the key
        /// strings.
        /// </summary>
        public static CZLokatorzy DataRow2CZLokatorzy(DataRow dr)
        {
            try
            {
                CZLokatorzy n = new CZLokatorzy();

                try { n.kodBudynku = (dr.IsNull("KodBudynku")) ? null : dr["KodBudynku"].ToString(); }
                catch { }
                try { n.nrDomu = (dr.IsNull("NrDomu")) ? null : dr["NrDomu"].ToString(); }
                catch { }
                try { n.nrLokalu = (dr.IsNull("NrLokalu")) ? null : dr["NrLokalu"].ToString(); }
                catch { }
                // Numbers and dates are converted through ToString and Parse, so they go through a
                // text form in the current culture rather than being cast from the stored type.
                try { n.lpLokatora = (dr.IsNull("LpLokatora")) ? (int?)null : int.Parse("" + dr["LpLokatora"].ToString()); }
                catch { }
                try { n.kodFormyWlasnosci = (dr.IsNull("KodFormyWlasnosci")) ? null : dr["KodFormyWlasnosci"].ToString(); }
                catch { }
                try { n.wlascicielSySlow = (dr.IsNull("WlascicielSySlow")) ? null : dr["WlascicielSySlow"].ToString(); }
                catch { }
                try { n.wlascicielSyKth = (dr.IsNull("WlascicielSyKth")) ? null : dr["WlascicielSyKth"].ToString(); }
                catch { }
                try { n.najemcaSySlow = (dr.IsNull("NajemcaSySlow")) ? null : dr["NajemcaSySlow"].ToString(); }
                catch { }
                try { n.najemcaSyKth = (dr.IsNull("NajemcaSyKth")) ? null : dr["NajemcaSyKth"].ToString(); }
                catch { }
                try { n.dataZasiedlenia = (dr.IsNull("DataZasiedlenia")) ? (DateTime?)null : DateTime.Parse("" + dr["DataZasiedlenia"].ToString()); }
                catch { }
                try { n.dataWykupu = (dr.IsNull("DataWykupu")) ? (DateTime?)null : DateTime.Parse("" + dr["DataWykupu"].ToString()); }
                catch { }
                try { n.dataZwolnienia = (dr.IsNull("DataZwolnienia")) ? (DateTime?)null : DateTime.Parse("" + dr["DataZwolnienia"].ToString()); }
                catch { }
                try { n.dataUmowy = (dr.IsNull("DataUmowy")) ? (DateTime?)null : DateTime.Parse("" + dr["DataUmowy"].ToString()); }
                catch { }
                try { n.kwotaKaucji = (dr.IsNull("KwotaKaucji")) ? (decimal?)null : decimal.Parse("" + dr["KwotaKaucji"].ToString()); }
                catch { }
                try { n.dataWplatyKaucji = (dr.IsNull("DataWplatyKaucji")) ? (DateTime?)null : DateTime.Parse("" + dr["DataWplatyKaucji"].ToString()); }
                catch { }
                try { n.branza = (dr.IsNull("Branza")) ? null : dr["Branza"].ToString(); }
                catch { }
                try { n.procentWspolwlasnosci = (dr.IsNull("ProcentWspolwlasnosci")) ? (decimal?)null : decimal.Parse("" + dr["ProcentWspolwlasnosci"].ToString()); }
                catch { }
                try { n.nrUmowy = (dr.IsNull("NrUmowy")) ? null : dr["NrUmowy"].ToString(); }
                catch { }
                try { n.nrKsiegiWieczystej = (dr.IsNull("NrKsiegiWieczystej")) ? null : dr["NrKsiegiWieczystej"].ToString(); }
                catch { }
                try { n.platnikWlascicielNajemca = (dr.IsNull("PlatnikWlascicielNajemca")) ? null : dr["PlatnikWlascicielNajemca"].ToString(); }
                catch { }
                try { n.cenyNettoBrutto = (dr.IsNull("CenyNettoBrutto")) ? null : dr["CenyNettoBrutto"].ToString(); }
                catch { }
                try { n.oper = (dr.IsNull("Oper")) ? null : dr["Oper"].ToString(); }
                catch { }
                try { n.dataCzas = (dr.IsNull("DataCzas")) ? (DateTime?)null : DateTime.Parse("" + dr["DataCzas"].ToString()); }
                catch { }

                return n;
            }
            catch
            {
                return null;
            }
        }


        /// <summary>
        /// Linear search of dt for the row whose four key columns, compared as text, equal those of
        /// x. Returns the row index, or -1 when x is null or nothing matches. A null lpLokatora
        /// prints as "", which equals a DBNull cell's text, so such a row can still be found. A
        /// null key string on x throws when ToString is called on it.
        /// </summary>
        public static int SzukajPozWDT(CZLokatorzy x, DataTable dt)
        {
            if (x != null)
            {
                int i = 0;
                while (i < dt.Rows.Count && !(dt.Rows[i]["KodBudynku"].ToString() == x.kodBudynku.ToString() && dt.Rows[i]["NrDomu"].ToString() == x.nrDomu.ToString() && dt.Rows[i]["NrLokalu"].ToString() == x.nrLokalu.ToString() && dt.Rows[i]["LpLokatora"].ToString() == x.lpLokatora.ToString())) i++;
                if (i != dt.Rows.Count) return i; else return -1;
            }
            else return -1;
        }


        /// <summary>
        /// Returns the first row whose given column, as text, equals wartKolumny, converted to an
        /// object. Returns null when nothing matches or when anything throws, including a column
        /// name not in dt. DBNull prints as "", so passing "" matches empty and null cells alike.
        /// </summary>
        public static CZLokatorzy SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
        {
            try
            {
                int i = 0;
                while (i < dt.Rows.Count && !(dt.Rows[i][nazwaKolumny].ToString() == wartKolumny)) i++;
                if (i == dt.Rows.Count) return null;
                else return DataRow2CZLokatorzy(dt.Rows[i]);
            }
            catch { return null;}

        }
        /// <summary>
        /// The interface members below return fixed values: null, false and "", whatever klucz is.
        /// </summary>
        public Infra.Standardy.IKlasaDziedzinowa I_PobierzObiekt(string klucz) { return null; }

        public bool I_SprawdzPoprawnosc(string klucz) { return false; }

        public string I_PobierzOpis(string klucz) { return ""; }

        public string I_DajKlucz() { return ""; }

        /// <summary>
        /// Builds the unit's address text from the city, street, house number and an optional
        /// "/NrLokalu". For example, city "A", street "B", house "5" and unit "3" give "A, B 5/3",
        /// and unit "" gives "A, B 5". A missing city only drops the "A, " prefix. With the default
        /// null-concatenation setting of SQL Server, a missing street makes the whole value NULL.
        /// </summary>
        public string DajAdresLokalu()
        {
            string query = @"select coalesce(miasto.NMiasta+', ','') + ulica.Ulica + ' ' + lokator.NrDomu + 
                                            case lokator.NrLokalu when '' then '' else '/' + lokator.NrLokalu end AdresLokalu
                        from CZLokatorzy as lokator
                            LEFT OUTER JOIN
       	                        CZBudynki as budynek ON budynek.KodBudynku=lokator.KodBudynku
                            LEFT OUTER JOIN
       	                        XSlMiast as miasto ON miasto.NrMiasta = budynek.KodMiasta
                            LEFT OUTER JOIN
                                CZSlUlic as ulica on ulica.KodMiasta=budynek.KodMiasta and ulica.KodUlicy=budynek.KodUlicy
                        where lokator.KodBudynku=@0 and lokator.NrDomu=@1 and lokator.NrLokalu=@2 and lokator.LpLokatora=@3";
            // The key strings are read with .Length before the query runs, so a null key field
            // throws here.
            return baza.PolDajStr(query, kodBudynku, DbType.String, kodBudynku.Length, nrDomu, DbType.String, nrDomu.Length, nrLokalu, DbType.String, nrLokalu.Length, lpLokatora, DbType.Int16, 16);
        }


        /// <summary>
        /// Loads the rows of one building and house number, ordered by NrLokalu then LpLokatora,
        /// into the "CZLokatorzy" table of ds. Each row gets three display columns. Platnik is the
        /// first label for PlatnikWlascicielNajemca 'W' and the second for any other value, NULL
        /// included. WlascicielNazwa and NajemcaNazwa come from XSlKth, or "" when no row matches.
        /// </summary>
        public static DataSet DajWszystkoDoGridaCZLokatorzy(string pKodBudynku, string pNrDomu, DataSet ds)
        {
            
            string query = @"select lokatorzy.*, 
                           	case when PlatnikWlascicielNajemca='W' then 'Właściciel' else 'Najemca' end Platnik,
                            coalesce(wlasciciel.NaSkrKth,'') WlascicielNazwa,
                            coalesce(najemca.NaSkrKth,'') NajemcaNazwa
                        from CZLokatorzy as lokatorzy
                            LEFT OUTER JOIN
       	                        XSlKth as wlasciciel ON lokatorzy.WlascicielSySlow = wlasciciel.SySlow and lokatorzy.WlascicielSyKth = wlasciciel.SyKth
                            LEFT OUTER JOIN
       	                        XSlKth as najemca ON lokatorzy.NajemcaSySlow = najemca.SySlow and lokatorzy.NajemcaSyKth = najemca.SyKth
                        where lokatorzy.KodBudynku=@0 and lokatorzy.NrDomu=@1 order by lokatorzy.NrLokalu, lokatorzy.LpLokatora";
            baza.PolDajDS_DA(query, "CZLokatorzy", ds, pKodBudynku, DbType.AnsiString, pKodBudynku.Length, pNrDomu, DbType.AnsiString, pNrDomu.Length);
            return ds;

        }


        /// <summary>
        /// Returns the highest LpLokatora in use for the unit, for example 3 when rows 1, 2 and 3
        /// exist. Whatever exception the query throws, the method returns 0 instead.
        /// </summary>
        public static int DajOstatniLPLokatora(string kodBudynku, string nrDomu, string nrLokalu)
        {
            int temp = 0;
            try
            {
                temp = baza.PolDajInt("select max(lpLokatora) from CZLokatorzy where KodBudynku=@0 AND NrDomu=@1 AND NrLokalu=@2"
                           , new object[]{(object)kodBudynku ?? DBNull.Value, DbType.AnsiString, (kodBudynku == null) ? (short)1 : kodBudynku.Length, (object)nrDomu ?? DBNull.Value, DbType.AnsiString, (nrDomu == null) ? (short)1 : nrDomu.Length, (object)nrLokalu ?? DBNull.Value, DbType.AnsiString, (nrLokalu == null) ? (short)1 : nrLokalu.Length });
            }
            catch
            {
                temp = 0;
            }
            return temp;
        }

        /// <summary>
        /// Selects the rows still active after pData, meaning DataZwolnienia is null or later than
        /// pData. DataZasiedlenia is not checked, so rows with a future DataZasiedlenia are also
        /// returned.
        /// </summary>
        public static DataSet DajWszystkoDlaDaty(DateTime pData, DataSet ds)
        {

            string query = @"select * from CZLokatorzy
                        where DataZwolnienia is null or DataZwolnienia > @0";
            baza.PolDajDS_DA(query, "CZLokatorzy", ds, pData, DbType.DateTime, 10);
            return ds;

        }

        /// <summary>
        /// Returns the first row for the given counterparty pair that has a DataZasiedlenia and no
        /// DataZwolnienia, or null if there is none. With several matches the query has no ORDER
        /// BY, so the database decides which row comes first. Both arguments must be non-null
        /// because their Length is read.
        /// </summary>
        public static CZLokatorzy DajDlaNajemcy(string pSySlow, string pSyKth)
        {
            DataTable dt = new DataTable();
            dt = baza.PolDajDT_DA("select * from CZLokatorzy where NajemcaSySlow=@0 and NajemcaSyKth=@1 and DataZwolnienia is null and not (DataZasiedlenia is null)",
                new object[] { pSySlow, DbType.String, pSySlow.Length, pSyKth, DbType.String, pSyKth.Length });
            if (dt.Rows.Count > 0)
            {
                return DataRow2CZLokatorzy(dt.Rows[0]);
            }
            return null;
        }


        /// <summary>
        /// Same activity filter as DajWszystkoDlaDaty, plus at least one CZWymiary row for the same
        /// key must have DataZmianyWymiaru on or before pData. Rows whose every CZWymiary change is
        /// dated later are left out.
        /// </summary>
        public static DataSet DajWszystkoDlaDatyGdySaNaliczenia(DateTime pData, DataSet ds)
        {

            string query = @"select * from CZLokatorzy l
                        where (DataZwolnienia is null or DataZwolnienia > @0) 
                              and exists (select * from CZWymiary w where w.KodBudynku=l.KodBudynku AND w.NrDomu=l.NrDomu 
                                                                      AND w.NrLokalu=l.NrLokalu AND w.LpLokatora=l.LpLokatora AND w.DataZmianyWymiaru<=@0)";
            baza.PolDajDS_DA(query, "CZLokatorzy", ds, pData, DbType.DateTime, 10);
            return ds;

        }


        /// <summary>
        /// Adds a filter on CZLokale.TypZasobu by exact equality to
        /// DajWszystkoDlaDatyGdySaNaliczenia. Because that condition sits in WHERE, rows without a
        /// matching CZLokale row are dropped despite the LEFT OUTER JOIN. The select * returns the
        /// columns of both tables.
        /// </summary>
        public static DataSet DajWszystkoDlaDatyITypuLokaluGdySaNaliczenia(DateTime pData, string pTypLokalu, DataSet ds)
        {

            string query = @"select * from CZLokatorzy lokatorzy
                            LEFT OUTER JOIN
       	                        CZLokale as lokale ON lokatorzy.KodBudynku = lokale.KodBudynku and lokatorzy.NrDomu = lokale.NrDomu and
                                                      lokatorzy.NrLokalu = lokale.NrLokalu
                        where (DataZwolnienia is null or DataZwolnienia > @0) and lokale.TypZasobu = @1
                                and exists(select* from CZWymiary w where w.KodBudynku=lokatorzy.KodBudynku AND w.NrDomu=lokatorzy.NrDomu
                                                            AND w.NrLokalu=lokatorzy.NrLokalu AND w.LpLokatora=lokatorzy.LpLokatora 
                                                            AND w.DataZmianyWymiaru<=@0)";
            baza.PolDajDS_DA(query, "CZLokatorzy", ds, pData, DbType.DateTime, 10, pTypLokalu, DbType.String, pTypLokalu.Length);
            return ds;

        }



        /// <summary>
        /// Fills report table tabela, which must already exist in ds because it is cleared first.
        /// Each row is one unit and counterparty in which each component's gross value of the
        /// latest change at or before the current month's end is listed, followed by a total, the
        /// 'Czynsz ogółem' row. CZWymiary rows with TypSkladnika 'B' are left out. kodTypu is
        /// matched with LIKE, so it may hold wildcards. A negative nrMiasta or kodUlicy leaves that
        /// filter out of the SQL, although all three parameters are always passed.
        /// </summary>
        public static DataSet DajDaneWydruk01(DataSet ds, string tabela, int nrMiasta, int kodUlicy, string kodTypu, bool skladniki)
        {
            ds.Tables[tabela].Clear();
            // ROLLUP(LpLokatora, KodSkladnika) adds subtotal rows where KodSkladnika is NULL and
            // top rows where both are NULL. GROUPING(LpLokatora) = 1 marks the top rows, which get
            // Adres, TypZasobu, the payer text and SUM of the values. Detail rows get 'w tym' and
            // MAX of the value. With skladniki, detail rows and top rows are kept and only the
            // per-LpLokatora subtotals are dropped. Without it, only the top rows remain. The
            // payer text uses the NajemcaSy columns when PlatnikWlascicielNajemca is 'N' and the
            // WlascicielSy columns otherwise.
            string query = @"SELECT x.* FROM 
(SELECT 
m.NrMiasta,
m.NMiasta,
b.KodBudynku,
b.KodUlicy,
l.NrDomu, 
l.NrLokalu,
TypZasobu = CASE GROUPING(l.LpLokatora) WHEN 0 THEN '' ELSE lok.TypZasobu END,
Adres = CASE GROUPING(l.LpLokatora) WHEN 0 THEN '' ELSE u.Ulica+' '+l.NrDomu+(CASE(l.NrLokalu) WHEN '' THEN '' WHEN '-' THEN '' ELSE '/'+l.NrLokalu END) END,
kth.NaSkrKth,
l.LpLokatora,
w.KodSkladnika,
lokator = CASE GROUPING(l.LpLokatora) WHEN 0 THEN 'w tym' ELSE MIN(CONVERT(VARCHAR, CASE PlatnikWlascicielNajemca WHEN 'N' THEN kth.SyKth ELSE kthP.SyKth END))+'-'+MIN(CASE PlatnikWlascicielNajemca WHEN 'N' THEN kth.NaSkrKth ELSE kthP.NaSkrKth END) END,
NazwaSkladnika = CASE GROUPING(l.LpLokatora) WHEN 1 THEN 'Czynsz ogółem' ELSE MIN(s.NazwaSkladnika) END,
WartoscBrutto = CASE GROUPING(l.LpLokatora) WHEN 0 THEN MAX(w.WartoscBrutto) ELSE SUM(w.WartoscBrutto) END
FROM
	CZLokatorzy l INNER JOIN
	CZBudynki b 
		ON l.KodBudynku=b.KodBudynku INNER JOIN
	XSlMiast m 
		ON b.KodMiasta=m.NrMiasta INNER JOIN
	CZSlUlic u 
		ON b.KodUlicy=u.KodUlicy AND b.KodMiasta=u.KodMiasta INNER JOIN
	CZLokale lok 
		ON lok.KodBudynku=l.KodBudynku AND lok.NrDomu=l.NrDomu AND lok.NrLokalu=l.NrLokalu LEFT OUTER JOIN
	XSlKth kth 
		ON kth.SySlow=l.NajemcaSySlow AND kth.SyKth=l.NajemcaSyKth LEFT OUTER JOIN
	XSlKth kthP 
		ON kthP.SySlow=l.WlascicielSySlow AND kthP.SyKth=l.WlascicielSyKth INNER JOIN
	CZWymiary w 
		ON w.KodBudynku=l.KodBudynku AND w.NrDomu=l.NrDomu AND w.NrLokalu=l.NrLokalu AND w.LpLokatora=l.LpLokatora INNER JOIN
	CZSkladniki s ON w.KodSkladnika=s.KodSkladnika
WHERE
    w.TypSkladnika<>'B' AND 
	w.DataZmianyWymiaru = (SELECT MAX(wym.DataZmianyWymiaru) FROM CZWymiary wym WHERE wym.KodBudynku=l.KodBudynku AND wym.NrDomu=l.NrDomu AND wym.NrLokalu=l.NrLokalu AND wym.LpLokatora=l.LpLokatora AND wym.DataZmianyWymiaru<=EOMONTH(GetDate())) AND
	lok.TypZasobu like @0" + (nrMiasta >= 0 ? " AND b.KodMiasta=@1" : "") + (kodUlicy >= 0 ? " AND b.KodUlicy=@2" : "") + @" AND (l.DataZasiedlenia IS NULL OR
	l.DataZasiedlenia<=EOMONTH(GetDate())) AND
	(l.DataZwolnienia IS NULL OR l.DataZwolnienia>EOMONTH(GetDate()))
GROUP BY m.NrMiasta, m.NMiasta, b.KodBudynku, b.KodUlicy, u.Ulica, l.NrDomu, l.NrLokalu, lok.TypZasobu, kth.NaSkrKth, ROLLUP(l.LpLokatora, w.KodSkladnika) ) x" + (skladniki ? " WHERE (x.KodSkladnika IS NOT NULL AND LpLokatora IS NOT NULL) OR (LpLokatora IS NULL AND KodSkladnika IS NULL)" : " WHERE (LpLokatora IS NULL AND KodSkladnika IS NULL)") + " ORDER BY NrMiasta, KodUlicy, KodBudynku, NrDomu, NrLokalu, NaSkrKth, LpLokatora";

            baza.PolDajDS_DA(query, tabela, ds, kodTypu, DbType.String , kodTypu.Length, nrMiasta, DbType.Int32, 4, kodUlicy, DbType.Int32, 4);
            return ds;
        }

        /// <summary>
        /// Fills report table tabela, which must exist in ds, with one row per CZLokatorzy row that
        /// overlaps the current month. DataZasiedlenia must be empty or no later than the month's
        /// last day, and DataZwolnienia empty or after its first day. For a call made on the 15th,
        /// a row released on the 10th is kept and one released on the 1st is not. Osoby is the
        /// latest IloscOsob dated on or before the first day of the month, taken for one LpLokatora
        /// of the unit. The LIKE and the optional city and street filters work as in
        /// DajDaneWydruk01.
        /// </summary>
        public static DataSet DajDaneWydruk02(DataSet ds, string tabela, int nrMiasta, int kodUlicy, string kodTypu)
        {
            ds.Tables[tabela].Clear();
            string query = @"SELECT 
m.NrMiasta,
m.NMiasta,
lok.TypZasobu,
Adres = u.Ulica+' '+l.NrDomu+(CASE(l.NrLokalu) WHEN '' THEN '' WHEN '-' THEN '' ELSE '/'+l.NrLokalu END),
lokator = CONVERT(VARCHAR, CASE PlatnikWlascicielNajemca WHEN 'N' THEN kth.SyKth ELSE kthP.SyKth END)+'-'+CASE PlatnikWlascicielNajemca WHEN 'N' THEN kth.NaSkrKth ELSE kthP.NaSkrKth END,
l.DataZasiedlenia,
l.DataZwolnienia,
(SELECT Top(1) lz.IloscOsob FROM CZLokatorzyZmiany lz WHERE lz.KodBudynku=l.KodBudynku AND lz.NrDomu=l.NrDomu AND lz.NrLokalu=l.NrLokalu AND lz.LpLokatora=(SELECT top(1) lok.LpLokatora FROM CZLokatorzy lok WHERE lok.KodBudynku=l.KodBudynku AND lok.NrDomu=l.NrDomu AND lok.NrLokalu=l.NrLokalu) AND lz.DataObowOd<=DATEADD(DAY, 1, EOMONTH(GetDate(), -1)) ORDER BY lz.DataObowOd desc) Osoby,
lok.PowUzyt
FROM
	CZLokatorzy l INNER JOIN
	CZBudynki b 
		ON l.KodBudynku=b.KodBudynku INNER JOIN
	XSlMiast m 
		ON b.KodMiasta=m.NrMiasta INNER JOIN
	CZSlUlic u 
		ON b.KodUlicy=u.KodUlicy AND b.KodMiasta=u.KodMiasta INNER JOIN
	CZLokale lok 
		ON lok.KodBudynku=l.KodBudynku AND lok.NrDomu=l.NrDomu AND lok.NrLokalu=l.NrLokalu LEFT OUTER JOIN
	XSlKth kth 
		ON kth.SySlow=l.NajemcaSySlow AND kth.SyKth=l.NajemcaSyKth LEFT OUTER JOIN
	XSlKth kthP 
		ON kthP.SySlow=l.WlascicielSySlow AND kthP.SyKth=l.WlascicielSyKth
WHERE
	(l.DataZasiedlenia IS NULL OR
	l.DataZasiedlenia<=EOMONTH(GetDate())) AND
	(l.DataZwolnienia IS NULL OR l.DataZwolnienia>DATEADD(DAY, 1, EOMONTH(GetDate(), -1))) 
	AND lok.TypZasobu like @0" + (nrMiasta >= 0 ? " AND b.KodMiasta=@1" : "") + (kodUlicy >= 0 ? " AND b.KodUlicy=@2" : "");

            baza.PolDajDS_DA(query, tabela, ds, kodTypu, DbType.String, kodTypu.Length, nrMiasta, DbType.Int32, 4, kodUlicy, DbType.Int32, 4);
            return ds;
        }



        /// <summary>
        /// Copies every row of building oldKod under newKod, keeping all other columns, Oper and
        /// DataCzas included. The original rows remain until they are deleted, for example by
        /// UsunKodBudynku. If a copy's key already exists, whether the insert fails is up to the
        /// table's constraints.
        /// </summary>
        public static void ZmienKodBudynku(string oldKod, string newKod)
        {
            baza.PolBezW("insert into CZLokatorzy (kodBudynku, nrDomu, nrLokalu, lpLokatora, kodFormyWlasnosci, wlascicielSySlow, wlascicielSyKth, najemcaSySlow, najemcaSyKth, dataZasiedlenia, dataWykupu, dataZwolnienia, dataUmowy, kwotaKaucji, dataWplatyKaucji, branza, procentWspolwlasnosci, nrUmowy, nrKsiegiWieczystej, platnikWlascicielNajemca, cenyNettoBrutto, oper, dataCzas) select @1, nrDomu, nrLokalu, lpLokatora, kodFormyWlasnosci, wlascicielSySlow, wlascicielSyKth, najemcaSySlow, najemcaSyKth, dataZasiedlenia, dataWykupu, dataZwolnienia, dataUmowy, kwotaKaucji, dataWplatyKaucji, branza, procentWspolwlasnosci, nrUmowy, nrKsiegiWieczystej, platnikWlascicielNajemca, cenyNettoBrutto, oper, dataCzas from CZLokatorzy where KodBudynku=@0",
                new object[] { oldKod, DbType.String, oldKod.Length, newKod, DbType.String, newKod.Length });
        }

        /// <summary>
        /// Deletes every row of the building in one statement, whatever the unit or LpLokatora.
        /// </summary>
        public static void UsunKodBudynku(string pKod)
        {
            baza.PolBezW("delete from CZLokatorzy  where KodBudynku=@0",
                new object[] { pKod, DbType.String, pKod.Length });
        }

        /// <summary>
        /// Copies every LpLokatora row of one unit to newNrLokalu under the same building and
        /// house, keeping the remaining columns and stamps. The old unit's rows stay until
        /// UsunNrLokalu or another delete removes them.
        /// </summary>
        public static void ZmienNrLokalu(string oldKodBudynku, string oldNrDomu, string oldNrLokalu, string newNrLokalu)
        {
            baza.PolBezW("insert into CZLokatorzy (kodBudynku, nrDomu, nrLokalu, lpLokatora, kodFormyWlasnosci, wlascicielSySlow, wlascicielSyKth, najemcaSySlow, najemcaSyKth, dataZasiedlenia, dataWykupu, dataZwolnienia, dataUmowy, kwotaKaucji, dataWplatyKaucji, branza, procentWspolwlasnosci, nrUmowy, nrKsiegiWieczystej, platnikWlascicielNajemca, cenyNettoBrutto, oper, dataCzas) select KodBudynku, nrDomu, @3, lpLokatora, kodFormyWlasnosci, wlascicielSySlow, wlascicielSyKth, najemcaSySlow, najemcaSyKth, dataZasiedlenia, dataWykupu, dataZwolnienia, dataUmowy, kwotaKaucji, dataWplatyKaucji, branza, procentWspolwlasnosci, nrUmowy, nrKsiegiWieczystej, platnikWlascicielNajemca, cenyNettoBrutto, oper, dataCzas from CZLokatorzy where KodBudynku=@0 and NrDomu=@1 and NrLokalu=@2",
                new object[] { oldKodBudynku, DbType.String, oldKodBudynku.Length, oldNrDomu, DbType.String, oldNrDomu.Length, oldNrLokalu, DbType.String, oldNrLokalu.Length, newNrLokalu, DbType.String, newNrLokalu.Length });
        }


        /// <summary>
        /// Deletes all rows of the given unit, every LpLokatora included.
        /// </summary>
        public static void UsunNrLokalu(string oldKodBudynku, string oldNrDomu, string oldNrLokalu)
        {
            baza.PolBezW("delete from CZLokatorzy  where KodBudynku=@0 and NrDomu=@1 and NrLokalu=@2",
                new object[] { oldKodBudynku, DbType.String, oldKodBudynku.Length, oldNrDomu, DbType.String, oldNrDomu.Length, oldNrLokalu, DbType.String, oldNrLokalu.Length });
        }

        /// <summary>
        /// Loads the unreleased rows whose NajemcaSySlow equals pSySlow and whose counterparty has
        /// an XSlKthInfo entry with SyInfo '901KluczObcy'. Info1War and Info2War of that entry are
        /// used as SySlow and SyKth to fetch NajemcaNazwaNew. All joins are inner, so a row without
        /// that entry or without a matching counterparty on either side is left out.
        /// </summary>
        public static DataSet DajDanePrzerzut(string pSySlow, DataSet ds)
        {
            string query = @"
select CZLokatorzy.*, XSlKthInfo.Info1War, XSlKthInfo.Info2War, XSlKth.NaSkrKth as NajemcaNazwa, XSlKthNew.NaSkrKth as NajemcaNazwaNew 
from CZLokatorzy
INNER JOIN XSlKthInfo ON CZLokatorzy.NajemcaSySlow=XSlKthInfo.SySlow and CZLokatorzy.NajemcaSyKth=XSlKthInfo.SyKth and XSlKthInfo.SyInfo='901KluczObcy'
inner join XSlKth ON CZLokatorzy.NajemcaSySlow=XSlKth.SySlow and CZLokatorzy.NajemcaSyKth=XSlKth.SyKth
inner join XSlKth XSlKthNew ON XSlKthInfo.Info1War=XSlKthNew.SySlow and XSlKthInfo.Info2War=XSlKthNew.SyKth
where CZLokatorzy.DataZwolnienia is null and CZLokatorzy.NajemcaSySlow=@0
";
            baza.PolDajDS_DA(query, "CZLokatorzy", ds, pSySlow, DbType.String, pSySlow.Length);
            return ds;
        }
    }
}
