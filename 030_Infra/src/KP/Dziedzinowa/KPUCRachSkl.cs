/*
 * Maps rows of the KPUCRachSkl table to objects and back, and runs the queries that other code
 * needs over the components of one bill. Every database method goes through the shared baza set by
 * SetBaza, and each write takes the operator from the shared upr set by SetUprawnienia, so SetBaza
 * must run before any query and SetUprawnienia before any write. Single rows are matched on eight
 * key columns, while the bill-level queries filter only by the contract fields and the bill
 * number. Rows come back as DataSet or DataTable objects, or are turned into objects one at a time
 * by DataRow2KPUCRachSkl. Both deleting methods commit or roll back only a transaction that they
 * opened themselves.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Infra.Bazy;
using Infra.Standardy;

namespace Infra.KP.Dziedzinowa
{
     [Infra.Formy.InitDb]
     [Infra.Formy.InitUpr]
    public class KPUCRachSkl : Infra.Standardy.IKlasaDziedzinowa
    {

		/// <summary>
		/// nrEwid, typUmowy, nrUmowy, dataRachunku, nrRachunku, dataZmiany, kodSkladn and
		/// idSkPlPary together form the key that the single-row queries, the update and the delete
		/// match on; a null in any of them is sent to the database as DBNull.
		/// </summary>
		public int? nrEwid;
		public char? typUmowy;
		public string nrUmowy;
		public DateTime? dataRachunku;
		public int? nrRachunku;
		public DateTime? dataZmiany;
		public string kodSkladn;
		public string idSkPlPary;
		public string kodKluczaWzor;
		public string kodSklPodstawy;
		public decimal? kwotaBazowa;
		public decimal? procPodstawy;
		public decimal? ilosc;
		public decimal? wartosc;
		public int? nrTabeliProc;
		public char? metoda;
		public string kodSklProgIlosc;
		public DateTime? dataWazn;
		public string kateg;
		public string waluta;
		public string pochodzenieEtap;
		public int? okresO;
		public int? indeksK;
		/// <summary>
		/// The writes do not send oper or dataCzas: Dopisz and Modyfikuj take the login from upr
		/// and the time from the server's GetDate().
		/// </summary>
		public string oper;
		public DateTime? dataCzas;

		/// <summary>
		/// These are static, so one connection wrapper and one permission object serve all
		/// instances. Until the setters run they are null, and any call that uses them throws
		/// NullReferenceException.
		/// </summary>
		private static Infra.Bazy.DostepBd baza;
		private static Infra.Bezpieczenstwo.Uprawnienia upr;

		/// <summary>
		/// Replaces the connection wrapper for every object of this class, including objects that
		/// already exist.
		/// </summary>
		public static void SetBaza(Infra.Bazy.DostepBd baza1)
		{
			baza = baza1;
		}

		public static void SetUprawnienia(Infra.Bezpieczenstwo.Uprawnienia upr1)
		{
			upr = upr1;
		}

		/// <summary>
		/// Copies each argument into the field of the same name without checking it; nothing
		/// touches the database until Dopisz, Modyfikuj or Usun is called.
		/// </summary>
		public KPUCRachSkl(int? nrEwid, char? typUmowy, string nrUmowy, DateTime? dataRachunku, 
				int? nrRachunku, DateTime? dataZmiany, string kodSkladn, string idSkPlPary, 
				string kodKluczaWzor, string kodSklPodstawy, decimal? kwotaBazowa, decimal? procPodstawy, 
				decimal? ilosc, decimal? wartosc, int? nrTabeliProc, char? metoda, 
				string kodSklProgIlosc, DateTime? dataWazn, string kateg, string waluta, 
				string pochodzenieEtap, int? okresO, int? indeksK, string oper, 
				DateTime? dataCzas)
		{	
			this.nrEwid = nrEwid;
			this.typUmowy = typUmowy;
			this.nrUmowy = nrUmowy;
			this.dataRachunku = dataRachunku;
			this.nrRachunku = nrRachunku;
			this.dataZmiany = dataZmiany;
			this.kodSkladn = kodSkladn;
			this.idSkPlPary = idSkPlPary;
			this.kodKluczaWzor = kodKluczaWzor;
			this.kodSklPodstawy = kodSklPodstawy;
			this.kwotaBazowa = kwotaBazowa;
			this.procPodstawy = procPodstawy;
			this.ilosc = ilosc;
			this.wartosc = wartosc;
			this.nrTabeliProc = nrTabeliProc;
			this.metoda = metoda;
			this.kodSklProgIlosc = kodSklProgIlosc;
			this.dataWazn = dataWazn;
			this.kateg = kateg;
			this.waluta = waluta;
			this.pochodzenieEtap = pochodzenieEtap;
			this.okresO = okresO;
			this.indeksK = indeksK;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}

		/// <summary>
		/// Used by DataRow2KPUCRachSkl, which fills the fields one by one after construction.
		/// </summary>
		public KPUCRachSkl()
		{
		}

		/// <summary>
		/// Loads all rows into ds under the table name KPUCRachSkl, then sets the eight-column
		/// primary key so that callers can use Rows.Find with the same key that DajObiekt uses.
		/// </summary>
		public static DataSet DajWszystko(DataSet ds)
		{
			baza.PolDajDS_DA(@"select nrEwid, typUmowy, nrUmowy, dataRachunku, nrRachunku, dataZmiany, kodSkladn, idSkPlPary, kodKluczaWzor, kodSklPodstawy, kwotaBazowa, procPodstawy, ilosc, wartosc, nrTabeliProc, metoda, kodSklProgIlosc, dataWazn, kateg, waluta, pochodzenieEtap, okresO, indeksK, oper, dataCzas from KPUCRachSkl", 
				"KPUCRachSkl", ds);
			// The select names its columns in lower camel case, but the DataColumnCollection
			// indexer falls back to a case-insensitive match, so "NrEwid" finds nrEwid. Setting
			// the key throws if the loaded rows hold duplicates or nulls in these eight columns.
			ds.Tables["KPUCRachSkl"].PrimaryKey = new DataColumn[] { ds.Tables["KPUCRachSkl"].Columns["NrEwid"], ds.Tables["KPUCRachSkl"].Columns["TypUmowy"], ds.Tables["KPUCRachSkl"].Columns["NrUmowy"], ds.Tables["KPUCRachSkl"].Columns["NrRachunku"], ds.Tables["KPUCRachSkl"].Columns["DataRachunku"], ds.Tables["KPUCRachSkl"].Columns["DataZmiany"], ds.Tables["KPUCRachSkl"].Columns["KodSkladn"], ds.Tables["KPUCRachSkl"].Columns["IdSkPlPary"] };
			return ds;
		}

		/// <summary>
		/// Each key part is passed as a triple of value, DbType and size: a null becomes DBNull
		/// with size 1, a string uses its length and a number a fixed size. Because the where
		/// clause uses '=', a key part sent as DBNull matches no row under the usual SQL null
		/// rules. Returns the first matching row converted by DataRow2KPUCRachSkl, or null when
		/// none matches.
		/// </summary>
		public static KPUCRachSkl DajObiekt(int? nrEwid, char? typUmowy, string nrUmowy, DateTime? dataRachunku, 
				int? nrRachunku, DateTime? dataZmiany, string kodSkladn, string idSkPlPary)
		{
			// The placeholders follow the where clause, with NrRachunku before DataRachunku, and
			// the arguments are given in that same order.
			var t = baza.PolDajDT_DA(
				@"select nrEwid, typUmowy, nrUmowy, dataRachunku, nrRachunku, dataZmiany, kodSkladn, idSkPlPary, kodKluczaWzor, kodSklPodstawy, kwotaBazowa, procPodstawy, ilosc, wartosc, nrTabeliProc, metoda, kodSklProgIlosc, dataWazn, kateg, waluta, pochodzenieEtap, okresO, indeksK, oper, dataCzas from KPUCRachSkl where NrEwid=@0 AND TypUmowy=@1 AND NrUmowy=@2 AND NrRachunku=@3 AND DataRachunku=@4 AND DataZmiany=@5 AND KodSkladn=@6 AND IdSkPlPary=@7", 
				(object) nrEwid ?? DBNull.Value, DbType.Int32, nrEwid == null ? 1 : 4, 
				(object) typUmowy ?? DBNull.Value, DbType.StringFixedLength, 1, 
				nrUmowy ?? (object)DBNull.Value, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, 
				(object) nrRachunku ?? DBNull.Value, DbType.Int16, nrRachunku == null ? 1 : 2, 
				(object) dataRachunku ?? DBNull.Value, DbType.DateTime, dataRachunku == null ? 1 : 4, 
				(object) dataZmiany ?? DBNull.Value, DbType.DateTime, dataZmiany == null ? 1 : 4, 
				kodSkladn ?? (object)DBNull.Value, DbType.AnsiString, kodSkladn == null ? 1 : kodSkladn.Length, 
				idSkPlPary ?? (object)DBNull.Value, DbType.AnsiString, idSkPlPary == null ? 1 : idSkPlPary.Length);
			KPUCRachSkl e = null;
			if (t.Rows.Count > 0)
			{
				e = DataRow2KPUCRachSkl(t.Rows[0]);
			}
			return e;
		}

		/// <summary>
		/// Counts the rows that have the same eight-part key and reports whether there is at least
		/// one. It binds parameters in the same order as DajObiekt, so the two methods agree on
		/// which rows match.
		/// </summary>
		public static bool CzyIstnieje(int? nrEwid, char? typUmowy, string nrUmowy, DateTime? dataRachunku, 
				int? nrRachunku, DateTime? dataZmiany, string kodSkladn, string idSkPlPary)
		{
			return baza.PolDajInt(@"select count(*) from KPUCRachSkl where NrEwid=@0 AND TypUmowy=@1 AND NrUmowy=@2 AND NrRachunku=@3 AND DataRachunku=@4 AND DataZmiany=@5 AND KodSkladn=@6 AND IdSkPlPary=@7", 
				(object) nrEwid ?? DBNull.Value, DbType.Int32, nrEwid == null ? 1 : 4, 
				(object) typUmowy ?? DBNull.Value, DbType.StringFixedLength, 1, 
				nrUmowy ?? (object)DBNull.Value, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, 
				(object) nrRachunku ?? DBNull.Value, DbType.Int16, nrRachunku == null ? 1 : 2, 
				(object) dataRachunku ?? DBNull.Value, DbType.DateTime, dataRachunku == null ? 1 : 4, 
				(object) dataZmiany ?? DBNull.Value, DbType.DateTime, dataZmiany == null ? 1 : 4, 
				kodSkladn ?? (object)DBNull.Value, DbType.AnsiString, kodSkladn == null ? 1 : kodSkladn.Length, 
				idSkPlPary ?? (object)DBNull.Value, DbType.AnsiString, idSkPlPary == null ? 1 : idSkPlPary.Length) > 0;
		}

		/// <summary>
		/// Inserts the current field values as a new row. Returns true whenever PolBezW returns, so
		/// a database error reaches the caller as an exception rather than as false.
		/// </summary>
		public bool Dopisz()
		{
			// Here the placeholders follow the insert's column list, with DataRachunku before
			// NrRachunku, which is why the argument order differs from the selects. Each decimal
			// is wrapped in a Paczka together with two numbers that differ from column to column.
			baza.PolBezW(@"insert into KPUCRachSkl(NrEwid, TypUmowy, NrUmowy, DataRachunku, NrRachunku, DataZmiany, KodSkladn, IdSkPlPary, KodKluczaWzor, KodSklPodstawy, KwotaBazowa, ProcPodstawy, Ilosc, Wartosc, NrTabeliProc, Metoda, KodSklProgIlosc, DataWazn, Kateg, Waluta, PochodzenieEtap, OkresO, IndeksK, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22, @23, GetDate())", 
				(object) nrEwid ?? DBNull.Value, DbType.Int32, nrEwid == null ? 1 : 4, 
				(object) typUmowy ?? DBNull.Value, DbType.StringFixedLength, 1, 
				nrUmowy ?? (object)DBNull.Value, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, 
				(object) dataRachunku ?? DBNull.Value, DbType.DateTime, dataRachunku == null ? 1 : 4, 
				(object) nrRachunku ?? DBNull.Value, DbType.Int16, nrRachunku == null ? 1 : 2, 
				(object) dataZmiany ?? DBNull.Value, DbType.DateTime, dataZmiany == null ? 1 : 4, 
				kodSkladn ?? (object)DBNull.Value, DbType.AnsiString, kodSkladn == null ? 1 : kodSkladn.Length, 
				idSkPlPary ?? (object)DBNull.Value, DbType.AnsiString, idSkPlPary == null ? 1 : idSkPlPary.Length, 
				kodKluczaWzor ?? (object)DBNull.Value, DbType.AnsiString, kodKluczaWzor == null ? 1 : kodKluczaWzor.Length, 
				kodSklPodstawy ?? (object)DBNull.Value, DbType.AnsiString, kodSklPodstawy == null ? 1 : kodSklPodstawy.Length, 
				new Paczka(kwotaBazowa ?? (object)DBNull.Value, 6, 2), DbType.Decimal, 5, 
				new Paczka(procPodstawy ?? (object)DBNull.Value, 6, 2), DbType.Decimal, 5, 
				new Paczka(ilosc ?? (object)DBNull.Value, 10, 3), DbType.Decimal, 5, 
				new Paczka(wartosc ?? (object)DBNull.Value, 10, 2), DbType.Decimal, 5, 
				(object) nrTabeliProc ?? DBNull.Value, DbType.Int16, nrTabeliProc == null ? 1 : 2, 
				(object) metoda ?? DBNull.Value, DbType.StringFixedLength, 1, 
				kodSklProgIlosc ?? (object)DBNull.Value, DbType.AnsiString, kodSklProgIlosc == null ? 1 : kodSklProgIlosc.Length, 
				(object) dataWazn ?? DBNull.Value, DbType.DateTime, dataWazn == null ? 1 : 4, 
				kateg ?? (object)DBNull.Value, DbType.AnsiString, kateg == null ? 1 : kateg.Length, 
				waluta ?? (object)DBNull.Value, DbType.AnsiString, waluta == null ? 1 : waluta.Length, 
				pochodzenieEtap ?? (object)DBNull.Value, DbType.AnsiString, pochodzenieEtap == null ? 1 : pochodzenieEtap.Length, 
				(object) okresO ?? DBNull.Value, DbType.Int16, okresO == null ? 1 : 2, 
				(object) indeksK ?? DBNull.Value, DbType.Int32, indeksK == null ? 1 : 4, 
				upr.Login, DbType.AnsiString, upr.Login.Length);
			return true;
		}

		/// <summary>
		/// Rewrites every column of the row whose key equals the current key fields. The key
		/// columns are set to the same values they are matched on, so changing a key field before
		/// this call leaves the where clause matching no row with the old key. Oper and DataCzas
		/// come from upr.Login and GetDate(), as in Dopisz.
		/// </summary>
		public bool Modyfikuj()
		{
			// Arguments @0 to @23 feed the set list in insert order, and @24 to @31 repeat the key
			// in where-clause order, with NrRachunku before DataRachunku.
			baza.PolBezW(@"update KPUCRachSkl set NrEwid=@0, TypUmowy=@1, NrUmowy=@2, DataRachunku=@3, NrRachunku=@4, DataZmiany=@5, KodSkladn=@6, IdSkPlPary=@7, KodKluczaWzor=@8, KodSklPodstawy=@9, KwotaBazowa=@10, ProcPodstawy=@11, Ilosc=@12, Wartosc=@13, NrTabeliProc=@14, Metoda=@15, KodSklProgIlosc=@16, DataWazn=@17, Kateg=@18, Waluta=@19, PochodzenieEtap=@20, OkresO=@21, IndeksK=@22, Oper=@23, DataCzas=GetDate() where NrEwid=@24 and TypUmowy=@25 and NrUmowy=@26 and NrRachunku=@27 and DataRachunku=@28 and DataZmiany=@29 and KodSkladn=@30 and IdSkPlPary=@31", 
				(object) nrEwid ?? DBNull.Value, DbType.Int32, nrEwid == null ? 1 : 4, 
				(object) typUmowy ?? DBNull.Value, DbType.StringFixedLength, 1, 
				nrUmowy ?? (object)DBNull.Value, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, 
				(object) dataRachunku ?? DBNull.Value, DbType.DateTime, dataRachunku == null ? 1 : 4, 
				(object) nrRachunku ?? DBNull.Value, DbType.Int16, nrRachunku == null ? 1 : 2, 
				(object) dataZmiany ?? DBNull.Value, DbType.DateTime, dataZmiany == null ? 1 : 4, 
				kodSkladn ?? (object)DBNull.Value, DbType.AnsiString, kodSkladn == null ? 1 : kodSkladn.Length, 
				idSkPlPary ?? (object)DBNull.Value, DbType.AnsiString, idSkPlPary == null ? 1 : idSkPlPary.Length, 
				kodKluczaWzor ?? (object)DBNull.Value, DbType.AnsiString, kodKluczaWzor == null ? 1 : kodKluczaWzor.Length, 
				kodSklPodstawy ?? (object)DBNull.Value, DbType.AnsiString, kodSklPodstawy == null ? 1 : kodSklPodstawy.Length, 
				new Paczka(kwotaBazowa ?? (object)DBNull.Value, 6, 2), DbType.Decimal, 5, 
				new Paczka(procPodstawy ?? (object)DBNull.Value, 6, 2), DbType.Decimal, 5, 
				new Paczka(ilosc ?? (object)DBNull.Value, 10, 3), DbType.Decimal, 5, 
				new Paczka(wartosc ?? (object)DBNull.Value, 10, 2), DbType.Decimal, 5, 
				(object) nrTabeliProc ?? DBNull.Value, DbType.Int16, nrTabeliProc == null ? 1 : 2, 
				(object) metoda ?? DBNull.Value, DbType.StringFixedLength, 1, 
				kodSklProgIlosc ?? (object)DBNull.Value, DbType.AnsiString, kodSklProgIlosc == null ? 1 : kodSklProgIlosc.Length, 
				(object) dataWazn ?? DBNull.Value, DbType.DateTime, dataWazn == null ? 1 : 4, 
				kateg ?? (object)DBNull.Value, DbType.AnsiString, kateg == null ? 1 : kateg.Length, 
				waluta ?? (object)DBNull.Value, DbType.AnsiString, waluta == null ? 1 : waluta.Length, 
				pochodzenieEtap ?? (object)DBNull.Value, DbType.AnsiString, pochodzenieEtap == null ? 1 : pochodzenieEtap.Length, 
				(object) okresO ?? DBNull.Value, DbType.Int16, okresO == null ? 1 : 2, 
				(object) indeksK ?? DBNull.Value, DbType.Int32, indeksK == null ? 1 : 4, 
				upr.Login, DbType.AnsiString, upr.Login.Length, 
				(object) nrEwid ?? DBNull.Value, DbType.Int32, nrEwid == null ? 1 : 4, 
				(object) typUmowy ?? DBNull.Value, DbType.StringFixedLength, 1, 
				nrUmowy ?? (object)DBNull.Value, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, 
				(object) nrRachunku ?? DBNull.Value, DbType.Int16, nrRachunku == null ? 1 : 2, 
				(object) dataRachunku ?? DBNull.Value, DbType.DateTime, dataRachunku == null ? 1 : 4, 
				(object) dataZmiany ?? DBNull.Value, DbType.DateTime, dataZmiany == null ? 1 : 4, 
				kodSkladn ?? (object)DBNull.Value, DbType.AnsiString, kodSkladn == null ? 1 : kodSkladn.Length, 
				idSkPlPary ?? (object)DBNull.Value, DbType.AnsiString, idSkPlPary == null ? 1 : idSkPlPary.Length);
			return true;
		}

		/// <summary>
		/// Deletes this object's row inside a transaction. OtworzTransakcje reports whether this
		/// call started the transaction; only in that case does this method commit or roll back and
		/// close the connection, and an outer transaction is left to whoever owns it.
		/// </summary>
		public bool Usun()
		{
			baza.OtworzPolaczenie();
			bool oTranWlasna = baza.OtworzTransakcje();
			// These assignments change only the object in memory; the update below takes its
			// values from upr.Login and GetDate() directly.
			oper = upr.Login;
			dataCzas = DateTime.Now;
			try
			{
				// The update runs first so that the row carries the deleting login and the server
				// time just before it is removed. Both statements share the transaction, so when
				// this method owns it, a failed delete also undoes the stamp.
				Modyfikuj();
				baza.PolBezW(@"delete from KPUCRachSkl where NrEwid=@0 and TypUmowy=@1 and NrUmowy=@2 and NrRachunku=@3 and DataRachunku=@4 and DataZmiany=@5 and KodSkladn=@6 and IdSkPlPary=@7 ", 
					(object) nrEwid ?? DBNull.Value, DbType.Int32, nrEwid == null ? 1 : 4, 
					(object) typUmowy ?? DBNull.Value, DbType.StringFixedLength, 1, 
					nrUmowy ?? (object)DBNull.Value, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, 
					(object) nrRachunku ?? DBNull.Value, DbType.Int16, nrRachunku == null ? 1 : 2, 
					(object) dataRachunku ?? DBNull.Value, DbType.DateTime, dataRachunku == null ? 1 : 4, 
					(object) dataZmiany ?? DBNull.Value, DbType.DateTime, dataZmiany == null ? 1 : 4, 
					kodSkladn ?? (object)DBNull.Value, DbType.AnsiString, kodSkladn == null ? 1 : kodSkladn.Length, 
					idSkPlPary ?? (object)DBNull.Value, DbType.AnsiString, idSkPlPary == null ? 1 : idSkPlPary.Length);
				if (oTranWlasna)
				{
					baza.ZamknijTransakcje(true);
					baza.ZamknijPolaczenie();
				}
			}
			catch (Exception e)
			{
				// After the rollback the exception is thrown again, so callers never get false
				// from this method.
				if (oTranWlasna)
				{
					baza.ZamknijTransakcje(false);
					baza.ZamknijPolaczenie();
				}
				throw e;
			}
			return true;
		}

		/// <summary>
		/// Builds an object from a row by column name. Each field is read in its own try block with
		/// an empty catch, so a missing column, an unparseable value or empty text leaves only that
		/// field null and the other fields are still filled. This lets the method take rows from
		/// select *, from the full column list, or from the joined listing. The outer catch returns
		/// null.
		/// </summary>
		public static KPUCRachSkl DataRow2KPUCRachSkl(DataRow dr)
		{
			try
			{
				var x = new KPUCRachSkl();
				try {
					// Values pass through ToString and back through Parse, so numbers and dates
					// are read in the current culture; a DataRachunku value, for example, becomes
					// text in that culture's format and DateTime.Parse reads it back in the same
					// format.
					x.nrEwid = dr.IsNull("NrEwid") ? (int?) null : int.Parse(dr["NrEwid"].ToString());
				} 
				catch {}
				try {
					// Only the first character of the text is kept. An empty string throws
					// IndexOutOfRangeException, which the catch swallows and leaves typUmowy null;
					// Metoda is read the same way.
					x.typUmowy = dr.IsNull("TypUmowy") ? (char?) null : dr["TypUmowy"].ToString()[0];
				} 
				catch {}
				try {
					x.nrUmowy = dr.IsNull("NrUmowy") ? null : dr["NrUmowy"].ToString();
				} 
				catch {}
				try {
					x.dataRachunku = dr.IsNull("DataRachunku") ? (DateTime?) null : DateTime.Parse(dr["DataRachunku"].ToString());
				} 
				catch {}
				try {
					x.nrRachunku = dr.IsNull("NrRachunku") ? (int?) null : int.Parse(dr["NrRachunku"].ToString());
				} 
				catch {}
				try {
					x.dataZmiany = dr.IsNull("DataZmiany") ? (DateTime?) null : DateTime.Parse(dr["DataZmiany"].ToString());
				} 
				catch {}
				try {
					x.kodSkladn = dr.IsNull("KodSkladn") ? null : dr["KodSkladn"].ToString();
				} 
				catch {}
				try {
					x.idSkPlPary = dr.IsNull("IdSkPlPary") ? null : dr["IdSkPlPary"].ToString();
				} 
				catch {}
				try {
					x.kodKluczaWzor = dr.IsNull("KodKluczaWzor") ? null : dr["KodKluczaWzor"].ToString();
				} 
				catch {}
				try {
					x.kodSklPodstawy = dr.IsNull("KodSklPodstawy") ? null : dr["KodSklPodstawy"].ToString();
				} 
				catch {}
				try {
					x.kwotaBazowa = dr.IsNull("KwotaBazowa") ? (decimal?) null : decimal.Parse(dr["KwotaBazowa"].ToString());
				} 
				catch {}
				try {
					x.procPodstawy = dr.IsNull("ProcPodstawy") ? (decimal?) null : decimal.Parse(dr["ProcPodstawy"].ToString());
				} 
				catch {}
				try {
					x.ilosc = dr.IsNull("Ilosc") ? (decimal?) null : decimal.Parse(dr["Ilosc"].ToString());
				} 
				catch {}
				try {
					x.wartosc = dr.IsNull("Wartosc") ? (decimal?) null : decimal.Parse(dr["Wartosc"].ToString());
				} 
				catch {}
				try {
					x.nrTabeliProc = dr.IsNull("NrTabeliProc") ? (int?) null : int.Parse(dr["NrTabeliProc"].ToString());
				} 
				catch {}
				try {
					x.metoda = dr.IsNull("Metoda") ? (char?) null : dr["Metoda"].ToString()[0];
				} 
				catch {}
				try {
					x.kodSklProgIlosc = dr.IsNull("KodSklProgIlosc") ? null : dr["KodSklProgIlosc"].ToString();
				} 
				catch {}
				try {
					x.dataWazn = dr.IsNull("DataWazn") ? (DateTime?) null : DateTime.Parse(dr["DataWazn"].ToString());
				} 
				catch {}
				try {
					x.kateg = dr.IsNull("Kateg") ? null : dr["Kateg"].ToString();
				} 
				catch {}
				try {
					x.waluta = dr.IsNull("Waluta") ? null : dr["Waluta"].ToString();
				} 
				catch {}
				try {
					x.pochodzenieEtap = dr.IsNull("PochodzenieEtap") ? null : dr["PochodzenieEtap"].ToString();
				} 
				catch {}
				try {
					x.okresO = dr.IsNull("OkresO") ? (int?) null : int.Parse(dr["OkresO"].ToString());
				} 
				catch {}
				try {
					x.indeksK = dr.IsNull("IndeksK") ? (int?) null : int.Parse(dr["IndeksK"].ToString());
				} 
				catch {}
				try {
					x.oper = dr.IsNull("Oper") ? null : dr["Oper"].ToString();
				} 
				catch {}
				try {
					x.dataCzas = dr.IsNull("DataCzas") ? (DateTime?) null : DateTime.Parse(dr["DataCzas"].ToString());
				} 
				catch {}
				return x;
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Returns the index of the first row in dt whose eight key columns, compared as strings,
		/// equal the key of x, or -1 when x is null or no row matches. Both sides turn null into an
		/// empty string: DBNull and a nullable with no value both print as "", and null strings are
		/// replaced by "". For example, x.nrEwid 12 matches a cell holding 12 because both print
		/// "12". Dates match only when both print alike in the current culture, time part included.
		/// </summary>
		public static int SzukajPozWDT(KPUCRachSkl x, DataTable dt)
		{
			if (x == null)
				return -1;
			int i;
			// The loop body is empty. All the work is in the condition, which stops at the first
			// row where none of the eight comparisons differs.
			for (i = 0; i < dt.Rows.Count && (dt.Rows[i]["NrEwid"].ToString() != x.nrEwid.ToString() || dt.Rows[i]["TypUmowy"].ToString() != x.typUmowy.ToString() || dt.Rows[i]["NrUmowy"].ToString() != (x.nrUmowy ?? "") || dt.Rows[i]["NrRachunku"].ToString() != x.nrRachunku.ToString() || dt.Rows[i]["DataRachunku"].ToString() != x.dataRachunku.ToString() || dt.Rows[i]["DataZmiany"].ToString() != x.dataZmiany.ToString() || dt.Rows[i]["KodSkladn"].ToString() != (x.kodSkladn ?? "") || dt.Rows[i]["IdSkPlPary"].ToString() != (x.idSkPlPary ?? "")); i++);
			if (i != dt.Rows.Count)
				return i;
			return -1;
		}

		/// <summary>
		/// Converts the first row whose named column, as text, equals wartKolumny. Returns null
		/// when no row matches and also when anything throws, for example for an unknown column
		/// name.
		/// </summary>
		public static KPUCRachSkl SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
		{
			try
			{
				int i;
				for (i = 0; i < dt.Rows.Count && (dt.Rows[i][nazwaKolumny].ToString() != wartKolumny); i++);
				if (i == dt.Rows.Count)
					return null;
				return DataRow2KPUCRachSkl(dt.Rows[i]);
			}
			catch
			{
				return null;
			}
		}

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
		
		/// <summary>
		/// Reads all components of one bill by five key parts, without DataZmiany, KodSkladn and
		/// IdSkPlPary. They come back in the order the database yields them, since the query has no
		/// order by. pNrUmowy.Length needs a non-null contract number, and an element may be null
		/// if DataRow2KPUCRachSkl returns null for its row.
		/// </summary>
		public static KPUCRachSkl[] DajRachSklDlaPozycjiKPUCRachunki(int pNrEwid, char pTypUmowy, string pNrUmowy, DateTime pDataRachunku, int pNrRachunku)
		{
			var data = baza.PolDajDT_DA(@"select * from KPUCRachSkl where NrEwid=@0 and TypUmowy=@1 and NrUmowy=@2 and DataRachunku=@3 and NrRachunku=@4 ", pNrEwid, DbType.Int32, 32, pTypUmowy, DbType.StringFixedLength, 1, pNrUmowy, DbType.AnsiString, pNrUmowy.Length, pDataRachunku, DbType.DateTime, 10, pNrRachunku, DbType.Int16, 16);
			List<KPUCRachSkl> list = new List<KPUCRachSkl>();
			foreach(DataRow dr in data.Rows)
			{
				list.Add(DataRow2KPUCRachSkl(dr));
			}
			return list.ToArray();
		}		
	
		/// <summary>
		/// Looks up a row by contract, bill number and component code, without the dates or
		/// IdSkPlPary, so several rows can match. The first row returned is used, and with no order
		/// by the query itself does not fix which one that is.
		/// </summary>
		public static KPUCRachSkl DajObiekt(int? nrEwid, char? typUmowy, string nrUmowy, int? nrRachunku, string kodSkladn)
		{
			var t = baza.PolDajDT_DA(
				@"select nrEwid, typUmowy, nrUmowy, dataRachunku, nrRachunku, dataZmiany, kodSkladn, idSkPlPary, kodKluczaWzor, kodSklPodstawy, kwotaBazowa, procPodstawy, ilosc, wartosc, nrTabeliProc, metoda, kodSklProgIlosc, dataWazn, kateg, waluta, pochodzenieEtap, okresO, indeksK, oper, dataCzas from KPUCRachSkl where NrEwid=@0 AND TypUmowy=@1 AND NrUmowy=@2 AND NrRachunku=@3 AND KodSkladn=@4", 
				(object) nrEwid ?? DBNull.Value, DbType.Int32, nrEwid == null ? 1 : 4, 
				(object) typUmowy ?? DBNull.Value, DbType.StringFixedLength, 1, 
				nrUmowy ?? (object)DBNull.Value, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, 
				(object) nrRachunku ?? DBNull.Value, DbType.Int16, nrRachunku == null ? 1 : 2, 
				kodSkladn ?? (object)DBNull.Value, DbType.AnsiString, kodSkladn == null ? 1 : kodSkladn.Length);
			KPUCRachSkl e = null;
			if (t.Rows.Count > 0)
			{
				e = DataRow2KPUCRachSkl(t.Rows[0]);
			}
			return e;
		}
		
		/// <summary>
		/// Sums wartosc only over components assigned to key '0000002', which the listing query
		/// labels Brutto. SUM over no rows gives DBNull, so Convert throws. The empty catch then
		/// returns 0; database errors are passed on to the caller.
		/// </summary>
		public static decimal DajSumeBruttoDlaRachunku(int? nrEwid, char? typUmowy, string nrUmowy, int? nrRachunku)
		{
			decimal rezultat = 0;
			try
			{
				// The filter has no DataRachunku, so components of bills that share a number but
				// differ in date all add to the sum. An aggregate without group by returns exactly
				// one row, so Rows[0][0] exists even when no component matches.
				rezultat = Convert.ToDecimal(baza.PolDajDT_DA(@"select SUM(r.wartosc)
                                                       from KPUCRachSkl r, KPOpisKlZal o
                                                       where o.KodKlucza='0000002' and r.KodSkladn=o.KodSkl and r.NrEwid=@0 AND r.TypUmowy=@1 AND r.NrUmowy=@2 AND r.NrRachunku=@3", 
				(object) nrEwid ?? DBNull.Value, DbType.Int32, nrEwid == null ? 1 : 4, 
				(object) typUmowy ?? DBNull.Value, DbType.StringFixedLength, 1, 
				nrUmowy ?? (object)DBNull.Value, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, 
				(object) nrRachunku ?? DBNull.Value, DbType.Int16, nrRachunku == null ? 1 : 2).Rows[0][0]);
			}
			catch(InvalidCastException){}
			return rezultat;
		}

		/// <summary>
		/// Removes all components of the given bill, selected by five parts of its key, in a
		/// transaction owned the same way as in Usun. The update first stamps Oper and DataCzas on
		/// those rows with the deleting login and the server time, and then the delete removes
		/// them. When this method opened the transaction, a failure rolls back both steps, and the
		/// exception is thrown again.
		/// </summary>
		public static bool UsunSkladnikiRachunku(KPUCRachunki rachunek)
		{
			baza.OtworzPolaczenie();
			bool oTranWlasna = baza.OtworzTransakcje();
			try
			{
				// The login is the sixth argument, so it binds to @5 even though it comes first in
				// the set list; unlike in Dopisz, a null login is sent here as DBNull.
				baza.PolBezW(@"update KPUCRachSkl set Oper=@5, DataCzas=GetDate() where NrEwid=@0 and TypUmowy=@1 and NrUmowy=@2 and NrRachunku=@3 and DataRachunku=@4", 
					(object) rachunek.nrEwid ?? DBNull.Value, DbType.Int32, rachunek.nrEwid == null ? 1 : 4, 
					(object) rachunek.typUmowy ?? DBNull.Value, DbType.StringFixedLength, 1, 
					rachunek.nrUmowy ?? (object)DBNull.Value, DbType.AnsiString, rachunek.nrUmowy == null ? 1 : rachunek.nrUmowy.Length, 
					(object) rachunek.nrRachunku ?? DBNull.Value, DbType.Int16, rachunek.nrRachunku == null ? 1 : 2, 
					(object) rachunek.dataRachunku ?? DBNull.Value, DbType.DateTime, rachunek.dataRachunku == null ? 1 : 4, 
					upr.Login ?? (object)DBNull.Value, DbType.AnsiString, upr.Login == null ? 1 : upr.Login.Length);
				baza.PolBezW(@"delete from KPUCRachSkl where NrEwid=@0 and TypUmowy=@1 and NrUmowy=@2 and NrRachunku=@3 and DataRachunku=@4", 
					(object) rachunek.nrEwid ?? DBNull.Value, DbType.Int32, rachunek.nrEwid == null ? 1 : 4, 
					(object) rachunek.typUmowy ?? DBNull.Value, DbType.StringFixedLength, 1, 
					rachunek.nrUmowy ?? (object)DBNull.Value, DbType.AnsiString, rachunek.nrUmowy == null ? 1 : rachunek.nrUmowy.Length, 
					(object) rachunek.nrRachunku ?? DBNull.Value, DbType.Int16, rachunek.nrRachunku == null ? 1 : 2, 
					(object) rachunek.dataRachunku ?? DBNull.Value, DbType.DateTime, rachunek.dataRachunku == null ? 1 : 4);
				if (oTranWlasna)
				{
					baza.ZamknijTransakcje(true);
					baza.ZamknijPolaczenie();
				}
			}
			catch (Exception e)
			{
				if (oTranWlasna)
				{
					baza.ZamknijTransakcje(false);
					baza.ZamknijPolaczenie();
				}
				throw e;
			}
			return true;
		}

		public static DataSet DajWszystkoSkladnikiRachunku(DataSet ds, int? nrEwid, char? typUmowy, 
						string nrUmowy, int? nrRachunku)
		{
			// Loads the bill's components joined with their dictionary entry in XSlSkPl and,
			// through the outer join, with any of five group keys in KPOpisKlZal. LpPrez sets the
			// order: components with no group get 0 and come first, then informational (1), Brutto
			// (2), Dodatki (3) and Potrącenia (4), and Opis carries the matching label. A
			// component whose code is missing from XSlSkPl is dropped by the where clause. As in
			// DajSumeBruttoDlaRachunku, there is no DataRachunku filter.
			baza.PolDajDS_DA(@"select 
case o.KodKlucza when '0000002' then 2 when '0000003' then 4 when '0000004' then 3 when '0000001' then 1 when '0000005' then 1 else 0 end as LpPrez, 
r.nrEwid, 
r.typUmowy, 
r.nrUmowy, 
r.dataRachunku, 
r.nrRachunku, 
r.dataZmiany, 
r.kodSkladn, 
s.NazwaSkr as NzSkladnika, 
o.KodKlucza, 
r.idSkPlPary, 
r.kodKluczaWzor, 
r.kodSklPodstawy, 
r.kwotaBazowa, 
r.procPodstawy, 
r.ilosc, 
r.wartosc, 
r.nrTabeliProc, 
r.metoda, 
r.kodSklProgIlosc, 
r.dataWazn, 
r.kateg, 
r.waluta, 
r.pochodzenieEtap, 
r.okresO, 
r.indeksK, 
r.oper, 
r.dataCzas,
case o.KodKlucza when '0000002' then 'Brutto' when '0000003' then 'Potrącenia' when '0000004' then 'Dodatki' when '0000001' then 'Informacyjne' when '0000005' then 'Informacyjne' else '' end as Opis
from KPUCRachSkl r, 
XSlSkPl s left outer join 
KPOpisKlZal o 
on s.KodSkl=o.KodSkl and o.KodKlucza in ('0000001', '0000002', '0000003', '0000004', '0000005') where r.kodSkladn=s.KodSkl 
and r.NrEwid=@0 and r.TypUmowy=@1 and r.NrUmowy=@2 and r.NrRachunku=@3
order by LpPrez", "KPUCRachSkl", ds,
			(object) nrEwid ?? DBNull.Value, DbType.Int32, nrEwid == null ? 1 : 4, 
			(object) typUmowy ?? DBNull.Value, DbType.StringFixedLength, 1, 
			nrUmowy ?? (object)DBNull.Value, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, 
			(object) nrRachunku ?? DBNull.Value, DbType.Int16, nrRachunku == null ? 1 : 2);

			// This key has six columns, without DataZmiany and IdSkPlPary, so the loaded rows must
			// be unique on those six. A component code listed under two of the five group keys
			// would yield two rows and make this assignment throw.
			ds.Tables["KPUCRachSkl"].PrimaryKey = new DataColumn[] { ds.Tables["KPUCRachSkl"].Columns["NrEwid"], ds.Tables["KPUCRachSkl"].Columns["TypUmowy"], ds.Tables["KPUCRachSkl"].Columns["NrUmowy"], ds.Tables["KPUCRachSkl"].Columns["NrRachunku"], ds.Tables["KPUCRachSkl"].Columns["DataRachunku"], ds.Tables["KPUCRachSkl"].Columns["KodSkladn"] };

			return ds;
		}

		public static DataTable DajWszystkoSkladnikiRachunkuDoWyliczen(int? nrEwid, char? typUmowy, 
										string nrUmowy, int? nrRachunku, int nrListy, 
										int rok, int miesiac)
		{
			// nrDokumZrodlo is read from the parent KPUCRachunki row with the same five key parts,
			// and the two ordering columns are read from XSlSkPl by component code. Each of these
			// subqueries must find at most one row, or SQL Server rejects the statement.
			var ds = baza.PolDajDS_DA(@"select 
OkresO, 
convert(char(1), 'C') as RejestrLP, 
@0 as RokObrach, 
@1 as McObrach, 
@2 as NrListy, 
ROW_NUMBER() OVER (ORDER BY NrEwid) as IdPozycjiLP, 
NrEwid, 
NrUmowy as NrUmowyWyplaty, 
TypUmowy, 
NrUmowy, 
'D' as PodstDodat, 
KodSkladn as KodSkPl, 
convert(varchar(15), Kateg) as OpisPzycji, 
convert(decimal(16,4), Wartosc) as WartoscLP, 
convert(int, null) as NrAbsencji, 
convert(int, null) as NrZasilku, 
convert(datetime, null) as OkresAbsOd, 
convert(datetime, null) as OkresAbsDo, 
@3 as RokNalezny, 
@4 as McNalezny, 
0 as KwartalNalezny, 
Waluta as SyWaluty, 
convert(decimal(10,5), 0) as KursDoWalutyBilansowej, 
convert(decimal(16,2), 0) as WartoscBilansowa, 
convert(decimal(10,5), 0) as KursDoWalutyLP, 
convert(decimal(16,2), 0) as WartoscWalutyLP, 
convert(varchar(6), 'UCR') as symbDokPlac, 
(select NrDokumZrodlo from KPUCRachunki where KPUCRachunki.NrEwid=KPUCRachSkl.NrEwid and KPUCRachunki.TypUmowy=KPUCRachSkl.TypUmowy and KPUCRachunki.NrUmowy=KPUCRachSkl.NrUmowy and KPUCRachunki.DataRachunku=KPUCRachSkl.DataRachunku and KPUCRachunki.NrRachunku=KPUCRachSkl.NrRachunku) as nrDokumZrodlo, 
PochodzenieEtap, 
(select KolejnoscOblicz from XSlSkPl where KodSkl=KodSkladn) as KolejnoscObliczania, 
(select KolejnoscPotrac from XSlSkPl where KodSkl=KodSkladn) as KolejnoscPotracania, 
0 as IloscDniPracy, 
convert(decimal(7,4), 0) as DniRobAbsencji, 
convert(decimal(8,4), 0) as GodzRobAbsencji, 
IndeksK, 
Oper, 
DataCzas 
FROM KPUCRachSkl where NrEwid=@5 and TypUmowy=@6 and NrUmowy=@7 and nrRachunku=@8", "KPWyplatySkladniki",
			rok, DbType.Int32, 4, 
			miesiac, DbType.Int32, 4, 
			nrListy, DbType.Int32, 4, 
			rok, DbType.Int32, 4, 
			miesiac, DbType.Int32, 4, 
			(object) nrEwid ?? DBNull.Value, DbType.Int32, nrEwid == null ? 1 : 4, 
			(object) typUmowy ?? DBNull.Value, DbType.StringFixedLength, 1, 
			nrUmowy ?? (object)DBNull.Value, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, 
			(object) nrRachunku ?? DBNull.Value, DbType.Int16, nrRachunku == null ? 1 : 2);

			// ROW_NUMBER numbers the selected rows 1, 2, 3 and so on without gaps, so IdPozycjiLP
			// is unique and can serve as the key; three components get keys 1, 2 and 3. Every row
			// has the same NrEwid, so the numbering does not follow any particular column.
			ds.Tables["KPWyplatySkladniki"].PrimaryKey = new DataColumn[] { ds.Tables["KPWyplatySkladniki"].Columns["IdPozycjiLP"] };

			return ds.Tables["KPWyplatySkladniki"];
		}

		/// <summary>
		/// Returns the bill's currency code as taken from its components. Empty codes are left out,
		/// and NULL codes are too, since NULL&lt;&gt;'' is never true in SQL. If the components
		/// carry different codes, distinct yields more than one row.
		/// </summary>
		public static string DajSymbolWalutyRachunku(int? nrEwid, char? typUmowy, string nrUmowy, int? nrRachunku)
		{
			return baza.PolDajStr(@"select distinct Waluta from KPUCRachSkl where Waluta<>'' and NrEwid=@0 and TypUmowy=@1 and NrUmowy=@2 and nrRachunku=@3", 
				(object) nrEwid ?? DBNull.Value, DbType.Int32, nrEwid == null ? 1 : 4, 
				(object) typUmowy ?? DBNull.Value, DbType.StringFixedLength, 1, 
				nrUmowy ?? (object)DBNull.Value, DbType.AnsiString, nrUmowy == null ? 1 : nrUmowy.Length, 
				(object) nrRachunku ?? DBNull.Value, DbType.Int16, nrRachunku == null ? 1 : 2);
		}
	}
}
