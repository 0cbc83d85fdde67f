/*
 * Maps rows of the KASARaportyObroty table, keyed by the five columns OkresO, SyRejestru,
 * NrKolejnyRK, SySlowObEw and SyAnalObEw, to objects with one public field per column, and reads,
 * inserts, updates and deletes them through a static DostepBd. Lookups build SQL with numbered @n
 * placeholders and pass each value as a triple of value (DBNull for null), DbType and size. Result
 * rows become objects through DataRow2KASARaportyObroty. The instance methods Dopisz, Modyfikuj
 * and Usun write the object's current field values, stamping Oper with the login from the static
 * Uprawnienia and DataCzas with the server clock. SetBaza and SetUprawnienia must be called first,
 * since every database call goes through baza and every write also reads upr.
 */
using System;
using System.Data;
using Infra.Formy;
using Infra.Standardy;
using Infra;
using Infra.Bazy;
using Infra.Bezpieczenstwo;

namespace Infra.Kasa
{
	/// <summary>
	/// Klasa dziedzinowa KASARaportyObroty.
	/// </summary>
	[InitDb]
	[InitUpr]
	public class KASARaportyObroty : IKlasaDziedzinowa
	{
		/// <summary>
		/// Fields mirror the table columns in select order; the first five form the key used by
		/// DajObiekt, CzyIstnieje, Modyfikuj, Usun and SzukajPozWDT.
		/// </summary>
		public int? okresO;
		public string syRejestru;
		public int? nrKolejnyRK;
		public string sySlowObEw;
		public string syAnalObEw;
		public DateTime? dataOtwarcia;
		public DateTime? dataZamkniecia;
		public string syWaluty;
		public decimal? stanPoczWn;
		public decimal? stanPoczMa;
		public decimal? obrotyWn;
		public decimal? obrotyMa;
		public int? iloscPozWn;
		public int? iloscPozMa;
		public bool? wskaznikDekretacji;
		public bool? wskaznikZamkniecia;
		public string nrDowoduFK;
		public string kasjerOtwiera;
		public string kasjerZamyka;
		public string operDekretuje;
		public DateTime? dataDekretacji;
		/// <summary>
		/// oper and dataCzas are filled when rows are read, but Dopisz and Modyfikuj do not write
		/// them and send upr.Login and GetDate() instead.
		/// </summary>
		public string oper;
		public DateTime? dataCzas;
		/// <summary>
		/// Shared by all instances and set from outside; any call that reaches baza or upr before
		/// SetBaza or SetUprawnienia throws NullReferenceException.
		/// </summary>
		private static DostepBd baza;
		private static Uprawnienia upr;
		public static void SetBaza(DostepBd baza1){baza = baza1;}
		public static void SetUprawnienia(Uprawnienia upr1){upr = upr1;}
		/// <summary>
		/// Copies all 23 values into the fields of the same name; nothing is checked and nothing is
		/// written to the database.
		/// </summary>
		public KASARaportyObroty(int? okresO,string syRejestru,int? nrKolejnyRK,string sySlowObEw,string syAnalObEw,DateTime? dataOtwarcia,DateTime? dataZamkniecia,string syWaluty,decimal? stanPoczWn,decimal? stanPoczMa,decimal? obrotyWn,decimal? obrotyMa,int? iloscPozWn,int? iloscPozMa,bool? wskaznikDekretacji,bool? wskaznikZamkniecia,string nrDowoduFK,string kasjerOtwiera,string kasjerZamyka,string operDekretuje,DateTime? dataDekretacji,string oper,DateTime? dataCzas)
		{
			this.okresO = okresO;
			this.syRejestru = syRejestru;
			this.nrKolejnyRK = nrKolejnyRK;
			this.sySlowObEw = sySlowObEw;
			this.syAnalObEw = syAnalObEw;
			this.dataOtwarcia = dataOtwarcia;
			this.dataZamkniecia = dataZamkniecia;
			this.syWaluty = syWaluty;
			this.stanPoczWn = stanPoczWn;
			this.stanPoczMa = stanPoczMa;
			this.obrotyWn = obrotyWn;
			this.obrotyMa = obrotyMa;
			this.iloscPozWn = iloscPozWn;
			this.iloscPozMa = iloscPozMa;
			this.wskaznikDekretacji = wskaznikDekretacji;
			this.wskaznikZamkniecia = wskaznikZamkniecia;
			this.nrDowoduFK = nrDowoduFK;
			this.kasjerOtwiera = kasjerOtwiera;
			this.kasjerZamyka = kasjerZamyka;
			this.operDekretuje = operDekretuje;
			this.dataDekretacji = dataDekretacji;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}

		/// <summary>
		/// Leaves every field null; DataRow2KASARaportyObroty starts from this and fills in columns
		/// one by one.
		/// </summary>
		public KASARaportyObroty()
		{
		}

		public static DataSet DajWszystko(DataSet ds)
		{
			// Unfiltered select of all 23 columns into the DataSet table named KASARaportyObroty.
			baza.PolDajDS_DA("select okresO, syRejestru, nrKolejnyRK, sySlowObEw, syAnalObEw, dataOtwarcia, dataZamkniecia, syWaluty, stanPoczWn, stanPoczMa, obrotyWn, obrotyMa, iloscPozWn, iloscPozMa, wskaznikDekretacji, wskaznikZamkniecia, nrDowoduFK, kasjerOtwiera, kasjerZamyka, operDekretuje, dataDekretacji, oper, dataCzas from KASARaportyObroty", "KASARaportyObroty", ds); 
			// Looking up a column by name in a DataColumnCollection falls back to a
			// case-insensitive match, so "OkresO" finds the column selected as okresO; the
			// five-column key lets Rows.Find work on the filled table.
			ds.Tables["KASARaportyObroty"].PrimaryKey = new DataColumn[5] {ds.Tables["KASARaportyObroty"].Columns["OkresO"], ds.Tables["KASARaportyObroty"].Columns["SyRejestru"], ds.Tables["KASARaportyObroty"].Columns["NrKolejnyRK"], ds.Tables["KASARaportyObroty"].Columns["SySlowObEw"], ds.Tables["KASARaportyObroty"].Columns["SyAnalObEw"]};
			return ds;
		}
		
		public static KASARaportyObroty DajObiekt(int? okresO,string syRejestru,int? nrKolejnyRK,string sySlowObEw,string syAnalObEw)
		{
			// A null value becomes DBNull with size 1, a string uses its Length, and Int16 or
			// Int32 use 2 or 4, so syRejestru "K1" is sent as ("K1", AnsiString, 2).
			DataTable dt = baza.PolDajDT_DA("select okresO, syRejestru, nrKolejnyRK, sySlowObEw, syAnalObEw, dataOtwarcia, dataZamkniecia, syWaluty, stanPoczWn, stanPoczMa, obrotyWn, obrotyMa, iloscPozWn, iloscPozMa, wskaznikDekretacji, wskaznikZamkniecia, nrDowoduFK, kasjerOtwiera, kasjerZamyka, operDekretuje, dataDekretacji, oper, dataCzas from KASARaportyObroty where OkresO=@0 AND SyRejestru=@1 AND NrKolejnyRK=@2 AND SySlowObEw=@3 AND SyAnalObEw=@4", 
				(object)okresO ?? DBNull.Value, DbType.Int16, okresO==null?1:2, 
				(object)syRejestru ?? DBNull.Value, DbType.AnsiString, syRejestru==null?1: syRejestru.Length, 
				(object)nrKolejnyRK ?? DBNull.Value, DbType.Int32, nrKolejnyRK==null?1:4, 
				(object)sySlowObEw ?? DBNull.Value, DbType.AnsiString, sySlowObEw==null?1: sySlowObEw.Length, 
				(object)syAnalObEw ?? DBNull.Value, DbType.AnsiString, syAnalObEw==null?1: syAnalObEw.Length); 
			// Returns null when no row matches; otherwise only the first row is converted.
			KASARaportyObroty kASARaportyObroty = null;
			if(dt.Rows.Count>0)
				kASARaportyObroty = DataRow2KASARaportyObroty(dt.Rows[0]);
			return kASARaportyObroty;
		}
		public static bool CzyIstnieje(int? okresO,string syRejestru,int? nrKolejnyRK,string sySlowObEw,string syAnalObEw)
		{
			// Counts matching rows instead of fetching them; any count above zero means the key
			// exists.
			return baza.PolDajInt("select count(*) from KASARaportyObroty where OkresO=@0 AND SyRejestru=@1 AND NrKolejnyRK=@2 AND SySlowObEw=@3 AND SyAnalObEw=@4", 
				(object)okresO ?? DBNull.Value, DbType.Int16, okresO==null?1:2, 
				(object)syRejestru ?? DBNull.Value, DbType.AnsiString, syRejestru==null?1: syRejestru.Length, 
				(object)nrKolejnyRK ?? DBNull.Value, DbType.Int32, nrKolejnyRK==null?1:4, 
				(object)sySlowObEw ?? DBNull.Value, DbType.AnsiString, sySlowObEw==null?1: sySlowObEw.Length, 
				(object)syAnalObEw ?? DBNull.Value, DbType.AnsiString, syAnalObEw==null?1: syAnalObEw.Length)>0;
		}
		public bool Dopisz()
		{
			// Placeholders @0 to @21 are bound in column order, with @21 taking upr.Login for
			// Oper, while DataCzas comes from the server's GetDate(). The order of the argument
			// triples must stay aligned with the column list.
			baza.PolBezW("insert into KASARaportyObroty(OkresO, SyRejestru, NrKolejnyRK, SySlowObEw, SyAnalObEw, DataOtwarcia, DataZamkniecia, SyWaluty, StanPoczWn, StanPoczMa, ObrotyWn, ObrotyMa, IloscPozWn, IloscPozMa, WskaznikDekretacji, WskaznikZamkniecia, NrDowoduFK, KasjerOtwiera, KasjerZamyka, OperDekretuje, DataDekretacji, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, GetDate())", 
				(object)okresO ?? DBNull.Value, DbType.Int16, okresO==null?1:2, 
				(object)syRejestru ?? DBNull.Value, DbType.AnsiString, syRejestru==null?1: syRejestru.Length, 
				(object)nrKolejnyRK ?? DBNull.Value, DbType.Int32, nrKolejnyRK==null?1:4, 
				(object)sySlowObEw ?? DBNull.Value, DbType.AnsiString, sySlowObEw==null?1: sySlowObEw.Length, 
				(object)syAnalObEw ?? DBNull.Value, DbType.AnsiString, syAnalObEw==null?1: syAnalObEw.Length, 
				(object)dataOtwarcia ?? DBNull.Value, DbType.DateTime, dataOtwarcia==null?1:4, 
				(object)dataZamkniecia ?? DBNull.Value, DbType.DateTime, dataZamkniecia==null?1:4, 
				(object)syWaluty ?? DBNull.Value, DbType.AnsiString, syWaluty==null?1: syWaluty.Length, 
				new Paczka((object)stanPoczWn ?? DBNull.Value, 15, 2), DbType.Decimal, 5, 
				new Paczka((object)stanPoczMa ?? DBNull.Value, 15, 2), DbType.Decimal, 5, 
				new Paczka((object)obrotyWn ?? DBNull.Value, 15, 2), DbType.Decimal, 5, 
				new Paczka((object)obrotyMa ?? DBNull.Value, 15, 2), DbType.Decimal, 5, 
				(object)iloscPozWn ?? DBNull.Value, DbType.Int32, iloscPozWn==null?1:4, 
				(object)iloscPozMa ?? DBNull.Value, DbType.Int32, iloscPozMa==null?1:4, 
				(object)wskaznikDekretacji ?? DBNull.Value, DbType.Boolean, wskaznikDekretacji==null?1:1, 
				(object)wskaznikZamkniecia ?? DBNull.Value, DbType.Boolean, wskaznikZamkniecia==null?1:1, 
				(object)nrDowoduFK ?? DBNull.Value, DbType.AnsiString, nrDowoduFK==null?1: nrDowoduFK.Length, 
				(object)kasjerOtwiera ?? DBNull.Value, DbType.AnsiString, kasjerOtwiera==null?1: kasjerOtwiera.Length, 
				(object)kasjerZamyka ?? DBNull.Value, DbType.AnsiString, kasjerZamyka==null?1: kasjerZamyka.Length, 
				(object)operDekretuje ?? DBNull.Value, DbType.AnsiString, operDekretuje==null?1: operDekretuje.Length, 
				(object)dataDekretacji ?? DBNull.Value, DbType.DateTime, dataDekretacji==null?1:4, 
				upr.Login, DbType.AnsiString, upr.Login.Length);
			// The result of PolBezW is not inspected, so a failure reaches the caller only if it
			// throws.
			return true;
		}
		public bool Modyfikuj()
		{
			// @0 to @21 set every column and @22 to @26 repeat the same five key fields for the
			// where clause. The key written therefore equals the key matched, so a row cannot be
			// moved to a new key through this method.
			baza.PolBezW("update KASARaportyObroty set OkresO=@0, SyRejestru=@1, NrKolejnyRK=@2, SySlowObEw=@3, SyAnalObEw=@4, DataOtwarcia=@5, DataZamkniecia=@6, SyWaluty=@7, StanPoczWn=@8, StanPoczMa=@9, ObrotyWn=@10, ObrotyMa=@11, IloscPozWn=@12, IloscPozMa=@13, WskaznikDekretacji=@14, WskaznikZamkniecia=@15, NrDowoduFK=@16, KasjerOtwiera=@17, KasjerZamyka=@18, OperDekretuje=@19, DataDekretacji=@20, Oper=@21, DataCzas=GetDate() where OkresO=@22 and SyRejestru=@23 and NrKolejnyRK=@24 and SySlowObEw=@25 and SyAnalObEw=@26", 
				(object)okresO ?? DBNull.Value, DbType.Int16, okresO==null?1:2, 
				(object)syRejestru ?? DBNull.Value, DbType.AnsiString, syRejestru==null?1: syRejestru.Length, 
				(object)nrKolejnyRK ?? DBNull.Value, DbType.Int32, nrKolejnyRK==null?1:4, 
				(object)sySlowObEw ?? DBNull.Value, DbType.AnsiString, sySlowObEw==null?1: sySlowObEw.Length, 
				(object)syAnalObEw ?? DBNull.Value, DbType.AnsiString, syAnalObEw==null?1: syAnalObEw.Length, 
				(object)dataOtwarcia ?? DBNull.Value, DbType.DateTime, dataOtwarcia==null?1:4, 
				(object)dataZamkniecia ?? DBNull.Value, DbType.DateTime, dataZamkniecia==null?1:4, 
				(object)syWaluty ?? DBNull.Value, DbType.AnsiString, syWaluty==null?1: syWaluty.Length, 
				new Paczka((object)stanPoczWn ?? DBNull.Value, 15, 2), DbType.Decimal, 5, 
				new Paczka((object)stanPoczMa ?? DBNull.Value, 15, 2), DbType.Decimal, 5, 
				new Paczka((object)obrotyWn ?? DBNull.Value, 15, 2), DbType.Decimal, 5, 
				new Paczka((object)obrotyMa ?? DBNull.Value, 15, 2), DbType.Decimal, 5, 
				(object)iloscPozWn ?? DBNull.Value, DbType.Int32, iloscPozWn==null?1:4, 
				(object)iloscPozMa ?? DBNull.Value, DbType.Int32, iloscPozMa==null?1:4, 
				(object)wskaznikDekretacji ?? DBNull.Value, DbType.Boolean, wskaznikDekretacji==null?1:1, 
				(object)wskaznikZamkniecia ?? DBNull.Value, DbType.Boolean, wskaznikZamkniecia==null?1:1, 
				(object)nrDowoduFK ?? DBNull.Value, DbType.AnsiString, nrDowoduFK==null?1: nrDowoduFK.Length, 
				(object)kasjerOtwiera ?? DBNull.Value, DbType.AnsiString, kasjerOtwiera==null?1: kasjerOtwiera.Length, 
				(object)kasjerZamyka ?? DBNull.Value, DbType.AnsiString, kasjerZamyka==null?1: kasjerZamyka.Length, 
				(object)operDekretuje ?? DBNull.Value, DbType.AnsiString, operDekretuje==null?1: operDekretuje.Length, 
				(object)dataDekretacji ?? DBNull.Value, DbType.DateTime, dataDekretacji==null?1:4, 
				upr.Login, DbType.AnsiString, upr.Login.Length, 
				(object)okresO ?? DBNull.Value, DbType.Int16, okresO==null?1:2, 
				(object)syRejestru ?? DBNull.Value, DbType.AnsiString, syRejestru==null?1: syRejestru.Length, 
				(object)nrKolejnyRK ?? DBNull.Value, DbType.Int32, nrKolejnyRK==null?1:4, 
				(object)sySlowObEw ?? DBNull.Value, DbType.AnsiString, sySlowObEw==null?1: sySlowObEw.Length, 
				(object)syAnalObEw ?? DBNull.Value, DbType.AnsiString, syAnalObEw==null?1: syAnalObEw.Length);
			// As in Dopisz, the number of rows the update touched is not checked here.
			return true;
		}
		public bool Usun()
		{
			// The update and delete run in one transaction, so the row's last Oper and DataCzas
			// stamp and its removal are committed or rolled back together.
			baza.OtworzPolaczenie();
			// Only when OtworzTransakcje returns true does this method commit or roll back and
			// close the connection; with false it calls neither ZamknijTransakcje nor
			// ZamknijPolaczenie.
			bool jest = baza.OtworzTransakcje();
			// These assignments change only the object in memory; the row's Oper and DataCzas are
			// rewritten by Modyfikuj from upr.Login and GetDate().
			oper = upr.Login; dataCzas = DateTime.Now;
			try
			{
				// Writes the current login and time onto the row just before it is deleted.
				Modyfikuj();
				
				baza.PolBezW("delete from KASARaportyObroty where OkresO=@0 and SyRejestru=@1 and NrKolejnyRK=@2 and SySlowObEw=@3 and SyAnalObEw=@4 ", 
					(object)okresO ?? DBNull.Value, DbType.Int16, okresO==null?1:2, 
					(object)syRejestru ?? DBNull.Value, DbType.AnsiString, syRejestru==null?1: syRejestru.Length, 
					(object)nrKolejnyRK ?? DBNull.Value, DbType.Int32, nrKolejnyRK==null?1:4, 
					(object)sySlowObEw ?? DBNull.Value, DbType.AnsiString, sySlowObEw==null?1: sySlowObEw.Length, 
					(object)syAnalObEw ?? DBNull.Value, DbType.AnsiString, syAnalObEw==null?1: syAnalObEw.Length);
				// Commit only after both the update and the delete have succeeded.
				if(jest) {baza.ZamknijTransakcje(true);baza.ZamknijPolaczenie();}
			}
			catch(Exception ex)
			{
				// Roll back the update together with the delete, then rethrow so the caller sees
				// the failure.
				if(jest) {baza.ZamknijTransakcje(false);baza.ZamknijPolaczenie();}
				throw ex;
			}
			return true;
		}
		/// <summary>
		/// Each assignment has its own empty catch, so a column that is missing from the row or
		/// fails to parse leaves its field null instead of stopping the conversion. Values pass
		/// through ToString and then Parse, so a Decimal cell 12.50 becomes "12.50" and then 12.50m
		/// under the same culture.
		/// </summary>
		public static KASARaportyObroty DataRow2KASARaportyObroty(DataRow dr)
		{
			try
			{
				KASARaportyObroty kASARaportyObroty = new KASARaportyObroty();
				try {kASARaportyObroty.okresO = (dr.IsNull("OkresO")?(int?)null:int.Parse(dr["OkresO"].ToString()));} catch {}
				try {kASARaportyObroty.syRejestru = dr.IsNull("SyRejestru")?null:dr["SyRejestru"].ToString();} catch {}
				try {kASARaportyObroty.nrKolejnyRK = (dr.IsNull("NrKolejnyRK")?(int?)null:int.Parse(dr["NrKolejnyRK"].ToString()));} catch {}
				try {kASARaportyObroty.sySlowObEw = dr.IsNull("SySlowObEw")?null:dr["SySlowObEw"].ToString();} catch {}
				try {kASARaportyObroty.syAnalObEw = dr.IsNull("SyAnalObEw")?null:dr["SyAnalObEw"].ToString();} catch {}
				try {kASARaportyObroty.dataOtwarcia = (dr.IsNull("DataOtwarcia")?(DateTime?)null:DateTime.Parse(dr["DataOtwarcia"].ToString()));} catch {}
				try {kASARaportyObroty.dataZamkniecia = (dr.IsNull("DataZamkniecia")?(DateTime?)null:DateTime.Parse(dr["DataZamkniecia"].ToString()));} catch {}
				try {kASARaportyObroty.syWaluty = dr.IsNull("SyWaluty")?null:dr["SyWaluty"].ToString();} catch {}
				try {kASARaportyObroty.stanPoczWn = (dr.IsNull("StanPoczWn")?(decimal?)null:decimal.Parse(dr["StanPoczWn"].ToString()));} catch {}
				try {kASARaportyObroty.stanPoczMa = (dr.IsNull("StanPoczMa")?(decimal?)null:decimal.Parse(dr["StanPoczMa"].ToString()));} catch {}
				try {kASARaportyObroty.obrotyWn = (dr.IsNull("ObrotyWn")?(decimal?)null:decimal.Parse(dr["ObrotyWn"].ToString()));} catch {}
				try {kASARaportyObroty.obrotyMa = (dr.IsNull("ObrotyMa")?(decimal?)null:decimal.Parse(dr["ObrotyMa"].ToString()));} catch {}
				try {kASARaportyObroty.iloscPozWn = (dr.IsNull("IloscPozWn")?(int?)null:int.Parse(dr["IloscPozWn"].ToString()));} catch {}
				try {kASARaportyObroty.iloscPozMa = (dr.IsNull("IloscPozMa")?(int?)null:int.Parse(dr["IloscPozMa"].ToString()));} catch {}
				// bool.Parse accepts the "True"/"False" text that a Boolean column produces; any
				// other text, such as "1", throws and leaves the flag null.
				try {kASARaportyObroty.wskaznikDekretacji = (dr.IsNull("WskaznikDekretacji")?(bool?)null:bool.Parse(dr["WskaznikDekretacji"].ToString()));} catch {}
				try {kASARaportyObroty.wskaznikZamkniecia = (dr.IsNull("WskaznikZamkniecia")?(bool?)null:bool.Parse(dr["WskaznikZamkniecia"].ToString()));} catch {}
				try {kASARaportyObroty.nrDowoduFK = dr.IsNull("NrDowoduFK")?null:dr["NrDowoduFK"].ToString();} catch {}
				try {kASARaportyObroty.kasjerOtwiera = dr.IsNull("KasjerOtwiera")?null:dr["KasjerOtwiera"].ToString();} catch {}
				try {kASARaportyObroty.kasjerZamyka = dr.IsNull("KasjerZamyka")?null:dr["KasjerZamyka"].ToString();} catch {}
				try {kASARaportyObroty.operDekretuje = dr.IsNull("OperDekretuje")?null:dr["OperDekretuje"].ToString();} catch {}
				try {kASARaportyObroty.dataDekretacji = (dr.IsNull("DataDekretacji")?(DateTime?)null:DateTime.Parse(dr["DataDekretacji"].ToString()));} catch {}
				try {kASARaportyObroty.oper = dr.IsNull("Oper")?null:dr["Oper"].ToString();} catch {}
				try {kASARaportyObroty.dataCzas = (dr.IsNull("DataCzas")?(DateTime?)null:DateTime.Parse(dr["DataCzas"].ToString()));} catch {}
				return kASARaportyObroty;
			}
			catch
			{
				// Reached only if constructing the object throws; even a null dr fails inside the
				// inner catches and yields an object with every field null.
				return null;
			}
		}
		public static int SzukajPozWDT(KASARaportyObroty x, DataTable dt)
		{
			// A null object has no position, reported as -1.
			if(x==null) return -1;
			int poz;
			 // Linear scan comparing the five key columns as text. A null string field is compared
			 // as "" and a null int? also prints as "", both matching a DBNull cell, whose
			 // ToString is "". Example: okresO 5 and nrKolejnyRK 12 match a row showing "5" and
			 // "12" if the three string parts agree too.
			 for(poz=0; poz < dt.Rows.Count && (dt.Rows[poz]["OkresO"].ToString() != x.okresO.ToString() || dt.Rows[poz]["SyRejestru"].ToString() != (x.syRejestru ?? "") || dt.Rows[poz]["NrKolejnyRK"].ToString() != x.nrKolejnyRK.ToString() || dt.Rows[poz]["SySlowObEw"].ToString() != (x.sySlowObEw ?? "") || dt.Rows[poz]["SyAnalObEw"].ToString() != (x.syAnalObEw ?? "")); poz++) ;
			// Stopping before Rows.Count means a matching row was found at index poz.
			if(poz!=dt.Rows.Count) return poz;
			return -1; // nie znaleziono
		}
		public static KASARaportyObroty SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
		{
			try
			{
				int poz;
				// Returns the first row whose named column, as text, equals wartKolumny. A null
				// table or an unknown column name throws inside the try and yields null, the same
				// as no match.
				for (poz = 0; poz < dt.Rows.Count && dt.Rows[poz][nazwaKolumny].ToString() != wartKolumny; poz++) ;
                if (poz == dt.Rows.Count) return null;
				return DataRow2KASARaportyObroty(dt.Rows[poz]);
			}
			catch
			{
				return null;
			}
		}
		/// <summary>
		/// The interface members return fixed empty results, whatever key is passed: no object,
		/// false, and empty strings.
		/// </summary>
		public IKlasaDziedzinowa I_PobierzObiekt(string klucz) {return null;}
	    public bool I_SprawdzPoprawnosc(string klucz) {return false;}
		public string I_PobierzOpis(string klucz) {return "";}
		public string I_DajKlucz() {return "";}
		
		public static DataTable DajObiekty(int? okresO, string syRejestru, int? nrKolejnyRK)
		{
			// Returns every row sharing the first three key parts, one per SySlowObEw and
			// SyAnalObEw pair, as a DataTable with no primary key set here.
			return baza.PolDajDT_DA("select okresO, syRejestru, nrKolejnyRK, sySlowObEw, syAnalObEw, dataOtwarcia, dataZamkniecia, syWaluty, stanPoczWn, stanPoczMa, obrotyWn, obrotyMa, iloscPozWn, iloscPozMa, wskaznikDekretacji, wskaznikZamkniecia, nrDowoduFK, kasjerOtwiera, kasjerZamyka, operDekretuje, dataDekretacji, oper, dataCzas from KASARaportyObroty where OkresO=@0 AND SyRejestru=@1 AND NrKolejnyRK=@2", 
				(object)okresO ?? DBNull.Value, DbType.Int16, okresO==null?1:2, 
				(object)syRejestru ?? DBNull.Value, DbType.AnsiString, syRejestru==null?1: syRejestru.Length, 
				(object)nrKolejnyRK ?? DBNull.Value, DbType.Int32, nrKolejnyRK==null?1:4); 
		}
		/// <summary>
		/// Checks every report in the same period and register with a higher NrKolejnyRK and
		/// returns false if any has wskaznikDekretacji or wskaznikZamkniecia true, otherwise true,
		/// including when there are none. Example: for report 3, reports 4 and 5 are checked; if 5
		/// is closed the result is false.
		/// </summary>
		public static bool CzyOtwartePozniejszeRaporty(int okresO, string syRejestru, int nrKolejnyRK)
		{
			// syRejestru is dereferenced for its Length, so it must not be null; the int arguments
			// are boxed as int? and are never null here.
			DataTable dt = baza.PolDajDT_DA("select * from KASARaportyObroty where OkresO=@0 AND SyRejestru=@1 AND NrKolejnyRK>@2", 
				(int?)okresO, System.Data.DbType.Int16, 16, syRejestru, System.Data.DbType.AnsiString, syRejestru.Length, 
				(int?)nrKolejnyRK, System.Data.DbType.Int32, 32);
			if(dt.Rows.Count <= 0)
				return true;
			KASARaportyObroty rap;
			bool Ok = true;
			foreach(DataRow dr in dt.Rows)
			{
				rap = KASARaportyObroty.DataRow2KASARaportyObroty(dr);
				// A flag read as null does not clear Ok, since null == true evaluates to false.
				if(rap.wskaznikDekretacji == true || rap.wskaznikZamkniecia == true)
					Ok = false;
			}
			return Ok;
		}
		public static KASARaportyObroty DajObiektNrDowFK(int okresO, string syRejestru, string nrDowoduFK)
		{
			// Finds a report by NrDowoduFK within a period and register; syRejestru and nrDowoduFK
			// must be non-null because their Length is read.
			DataTable dt = baza.PolDajDT_DA("select okresO, syRejestru, nrKolejnyRK, sySlowObEw, syAnalObEw, dataOtwarcia, dataZamkniecia, syWaluty, stanPoczWn, stanPoczMa, obrotyWn, obrotyMa, iloscPozWn, iloscPozMa, wskaznikDekretacji, wskaznikZamkniecia, nrDowoduFK, kasjerOtwiera, kasjerZamyka, operDekretuje, dataDekretacji, oper, dataCzas from KASARaportyObroty where OkresO=@0 AND SyRejestru=@1 AND NrDowoduFK=@2",
				okresO, System.Data.DbType.Int16, 16, 
				syRejestru, System.Data.DbType.AnsiString, syRejestru.Length, 
				nrDowoduFK, System.Data.DbType.AnsiString, nrDowoduFK.Length ); 
			KASARaportyObroty rap = null;
			// The query has no order by, so when several rows share nrDowoduFK, the database
			// decides which one comes first.
			if(dt.Rows.Count>0)
				rap = DataRow2KASARaportyObroty(dt.Rows[0]);
			return rap;
		}
		/// <summary>
		/// Metoda znajduje ostatni raport dla kasy - z najwyższym numerem kolejnym RK
		/// </summary>
		/// <param name="pOkresO">okres obsługi</param>
		/// <param name="pSyRejestru">symbol kasy</param>
		/// <returns></returns>
		public static KASARaportyObroty DajMaxRaport(int pOkresO, string pSyRejestru)
		{
			DataTable dt = new DataTable();
			// Ordering by NrKolejnyRk descending and taking top 1 yields the highest number: with
			// reports 1, 2 and 7 it returns 7. If several rows share 7, the query does not fix
			// which sub-key is returned.
			dt = baza.PolDajDT_DA("select top 1 * from KASARaportyObroty where OkresO=@0 and SyRejestru=@1 order by NrKolejnyRk desc", 
				pOkresO, System.Data.DbType.Int16, 16, 
				pSyRejestru, System.Data.DbType.AnsiString, pSyRejestru.Length ); 
			// Stays null when the register has no report in that period.
			KASARaportyObroty r = null;
			if(dt.Rows.Count>0)
				r = DataRow2KASARaportyObroty(dt.Rows[0]);
			return r;
		}
		/// <summary>
		/// Metoda znajduje wszystkie raporty danej kasy za okres.
		/// </summary>
		/// <param name="pOkresO">okres obsługi</param>
		/// <param name="pSyRejestru">symbol kasy</param>
		/// <returns></returns>
		public static DataSet DajWszystko(int pOkresO, string pSyRejestru, DataSet ds)
		{
			// Same table name and five-column primary key as the parameterless overload, but
			// limited to one period and register and ordered from the highest NrKolejnyRk down.
			baza.PolDajDS_DA("select * from KASARaportyObroty where OkresO=@0 and SyRejestru=@1 order by NrKolejnyRk desc","KASARaportyObroty", ds, 
				pOkresO, System.Data.DbType.Int16, 16, 
				pSyRejestru, System.Data.DbType.AnsiString, pSyRejestru.Length ); 
			ds.Tables["KASARaportyObroty"].PrimaryKey = new DataColumn[5] {ds.Tables["KASARaportyObroty"].Columns["OkresO"], ds.Tables["KASARaportyObroty"].Columns["SyRejestru"], ds.Tables["KASARaportyObroty"].Columns["NrKolejnyRK"], ds.Tables["KASARaportyObroty"].Columns["SySlowObEw"], ds.Tables["KASARaportyObroty"].Columns["SyAnalObEw"]};
			return ds;
		}
		public static DataSet DajWierszRaportuBezPodrejestrow(int? okresO, string syRejestru, int? nrKolejnyRK, DataSet ds)
		{
			// Fills the same-named table with every row of one report across its SySlowObEw and
			// SyAnalObEw values; unlike DajWszystko, it sets no primary key.
			baza.PolDajDS_DA("select * from KASARaportyObroty where OkresO=@0 AND SyRejestru=@1 AND NrKolejnyRK=@2","KASARaportyObroty", ds,
				(object)okresO ?? DBNull.Value, DbType.Int16, okresO==null?1:2, 
				(object)syRejestru ?? DBNull.Value, DbType.AnsiString, syRejestru==null?1: syRejestru.Length, 
				(object)nrKolejnyRK ?? DBNull.Value, DbType.Int32, nrKolejnyRK==null?1:4); 
			return ds;
		}

	}
}
