/*
 * Holds one row of the HBDyspozycjePrzelewu table as an object with nullable fields. Static
 * methods read rows into a DataSet, a DataTable or an object, and instance methods insert, update
 * or delete the row keyed by okresO, system and nrPrzelewu. All database work goes through the
 * static baza, and writes take the operator name from the static upr, so SetBaza and
 * SetUprawnienia have to run before anything else. Each query value is passed as a triple: the
 * value or DBNull.Value, a DbType, and a size. DataRow2HBDyspozycjePrzelewu turns a row into an
 * object, and the DajNrKolejny methods hand out the next number as the stored maximum plus one.
 */
namespace Infra.GarmeTor
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using System.Data;
	using System.Data.OleDb;
	using Infra.Standardy;
	using Infra.Bezpieczenstwo;
	using Infra.Bazy;
    using Infra.Formy;

    /// <summary>
    /// Each field matches one table column of the same name; okresO, system and nrPrzelewu together
    /// form the key used by every lookup, update and delete.
    /// </summary>
    [InitDb, InitUpr]
	public class HBDyspozycjePrzelewu: IKlasaDziedzinowa
	{
		//pola klasy
		public int? okresO;
		public string system;
		public string kontoNasze;
		public string bankNasz;
		public int? nrPrzelewu;
		public DateTime? dataWyst;
		public string sySlow;
		public string syKth;
		public string kontoKth;
		public string kthBank;
		/// <summary>
		/// Written through a DbParameterPacket built with 16 and 2, as is kwotaReal, while
		/// kwotaNetto and kwotaVAT use 12 and 2.
		/// </summary>
		public decimal? kwota;
		public decimal? kwotaReal;
		public string tytulem;
		public DateTime? terminZaplaty;
		/// <summary>
		/// DajNieprzekazane reads rows where Status is not 1 and DajWszystkoPrzegladDyspozycji
		/// reads those where it is 1.
		/// </summary>
		public bool? status;
		public string kodProgWys;
		/// <summary>
		/// DajNrKolejnyWysylki numbers these per okresO across all systems, unlike nrPrzelewu,
		/// which is numbered per okresO and system.
		/// </summary>
		public int? nrWysylki;
		public bool? wskFK;
		public bool? kontoBledne;
		public bool? skopiowany;
		public string klasyfikBudzet;
		public bool? wskSP;
		public string nrDokumentu;
		public decimal? kwotaNetto;
		public decimal? kwotaVAT;
		public string operDysp;
		public DateTime? dataCzasDysp;
		public string operWysylki;
		public DateTime? dataCzasWysylki;
		/// <summary>
		/// Dopisz and Modyfikuj never send this field or dataCzas; the row gets upr.Login and the
		/// server's GetDate() instead.
		/// </summary>
		public string oper;
		public DateTime? dataCzas;

		/// <summary>
		/// Shared by every instance and null until SetBaza runs, so any query before that throws
		/// NullReferenceException.
		/// </summary>
		private static DostepBd baza;
		/// <summary>
		/// Read through upr.Login by Dopisz, Modyfikuj and Usun, so it must be set before any
		/// write.
		/// </summary>
		private static Uprawnienia upr;

		public static void SetBaza(DostepBd baza1)
		{
			// Replaces the accessor for all later calls from every instance.
			baza = baza1;
		}

		public static void SetUprawnienia(Uprawnienia upr1)
		{
			upr = upr1;
		}

		//konstruktor
		public HBDyspozycjePrzelewu(int? okresO, string system, string kontoNasze, string bankNasz, int? nrPrzelewu, DateTime? dataWyst, string sySlow, string syKth, string kontoKth, string kthBank, decimal? kwota, decimal? kwotaReal, string tytulem, DateTime? terminZaplaty, bool? status, string kodProgWys, int? nrWysylki, bool? wskFK, bool? kontoBledne, bool? skopiowany, string klasyfikBudzet, bool? wskSP, string nrDokumentu, decimal? kwotaNetto, decimal? kwotaVAT, string operDysp, DateTime? dataCzasDysp, string operWysylki, DateTime? dataCzasWysylki, string oper, DateTime? dataCzas)
		{
			this.okresO = okresO;
			this.system = system;
			this.kontoNasze = kontoNasze;
			this.bankNasz = bankNasz;
			this.nrPrzelewu = nrPrzelewu;
			this.dataWyst = dataWyst;
			this.sySlow = sySlow;
			this.syKth = syKth;
			this.kontoKth = kontoKth;
			this.kthBank = kthBank;
			this.kwota = kwota;
			this.kwotaReal = kwotaReal;
			this.tytulem = tytulem;
			this.terminZaplaty = terminZaplaty;
			this.status = status;
			this.kodProgWys = kodProgWys;
			this.nrWysylki = nrWysylki;
			this.wskFK = wskFK;
			this.kontoBledne = kontoBledne;
			this.skopiowany = skopiowany;
			this.klasyfikBudzet = klasyfikBudzet;
			this.wskSP = wskSP;
			this.nrDokumentu = nrDokumentu;
			this.kwotaNetto = kwotaNetto;
			this.kwotaVAT = kwotaVAT;
			this.operDysp = operDysp;
			this.dataCzasDysp = dataCzasDysp;
			this.operWysylki = operWysylki;
			this.dataCzasWysylki = dataCzasWysylki;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}

		//konstruktor domyślny
		public HBDyspozycjePrzelewu()
		{
		}

		/// <summary>
		/// Loads every row into the table named HBDyspozycjePrzelewu in ds and returns the same ds.
		/// </summary>
		public static DataSet DajWszystko(DataSet ds)
		{
			baza.PolDajDS_DA("select okresO, system, kontoNasze, bankNasz, nrPrzelewu, dataWyst, sySlow, syKth, kontoKth, kthBank, kwota, kwotaReal, tytulem, terminZaplaty, status, kodProgWys, nrWysylki, wskFK, kontoBledne, skopiowany, klasyfikBudzet, wskSP, nrDokumentu, kwotaNetto, kwotaVAT, operDysp, dataCzasDysp, operWysylki, dataCzasWysylki, oper, dataCzas from HBDyspozycjePrzelewu", "HBDyspozycjePrzelewu", ds);
			// The three-column key lets callers use Rows.Find on the table; "OkresO" still finds
			// the column selected as "okresO" because DataColumnCollection falls back to a
			// case-insensitive name match.
			ds.Tables["HBDyspozycjePrzelewu"].PrimaryKey = new DataColumn[] {ds.Tables["HBDyspozycjePrzelewu"].Columns["OkresO"],ds.Tables["HBDyspozycjePrzelewu"].Columns["System"],ds.Tables["HBDyspozycjePrzelewu"].Columns["NrPrzelewu"]};
			return ds;
		}

		public static HBDyspozycjePrzelewu DajObiekt(int? okresO, string system, int? nrPrzelewu)
		{

			// Sizes follow the type: 2 for the Int16 okresO, 4 for the Int32 nrPrzelewu, the
			// string length for system (so "FK" is sent with size 2), and 1 for any null value.
			DataTable dt = baza.PolDajDT_DA("select okresO, system, kontoNasze, bankNasz, nrPrzelewu, dataWyst, sySlow, syKth, kontoKth, kthBank, kwota, kwotaReal, tytulem, terminZaplaty, status, kodProgWys, nrWysylki, wskFK, kontoBledne, skopiowany, klasyfikBudzet, wskSP, nrDokumentu, kwotaNetto, kwotaVAT, operDysp, dataCzasDysp, operWysylki, dataCzasWysylki, oper, dataCzas from HBDyspozycjePrzelewu where OkresO=@0 AND System=@1 AND NrPrzelewu=@2", okresO==null?DBNull.Value:(object)okresO, DbType.Int16, okresO==null ? 1 : 2, system==null?DBNull.Value:(object)system, DbType.AnsiString, system==null ? 1 : system.Length, nrPrzelewu==null?DBNull.Value:(object)nrPrzelewu, DbType.Int32, nrPrzelewu==null ? 1 : 4);
			HBDyspozycjePrzelewu X=null;
			// Only the first matching row is used; with no match the method returns null.
			if (dt.Rows.Count>0)
				X = DataRow2HBDyspozycjePrzelewu(dt.Rows[0]);
			return X;
		}

		public static bool CzyIstnieje(int? okresO, string system, int? nrPrzelewu)
		{

			// True when at least one row matches the three key values.
			return baza.PolDajInt("select count(*) from HBDyspozycjePrzelewu where OkresO=@0 AND System=@1 AND NrPrzelewu=@2", okresO==null?DBNull.Value:(object)okresO, DbType.Int16, okresO==null ? 1 : 2, system==null?DBNull.Value:(object)system, DbType.AnsiString, system==null ? 1 : system.Length, nrPrzelewu==null?DBNull.Value:(object)nrPrzelewu, DbType.Int32, nrPrzelewu==null ? 1 : 4)>0;
		}

		public bool Dopisz()
		{

			// Thirty parameters fill @0 to @29: the fields in column order, with @29 set to
			// upr.Login for Oper, while DataCzas takes the server time from GetDate(). The method
			// returns true on every path that returns at all.
			baza.PolBezW("insert into HBDyspozycjePrzelewu(OkresO, System, KontoNasze, BankNasz, NrPrzelewu, DataWyst, SySlow, SyKth, KontoKth, KthBank, Kwota, KwotaReal, Tytulem, TerminZaplaty, Status, KodProgWys, NrWysylki, WskFK, KontoBledne, Skopiowany, KlasyfikBudzet, WskSP, NrDokumentu, KwotaNetto, KwotaVAT, OperDysp, DataCzasDysp, OperWysylki, DataCzasWysylki, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22, @23, @24, @25, @26, @27, @28, @29, GetDate())", okresO==null?DBNull.Value:(object)okresO, DbType.Int16, okresO==null ? 1 : 2, system==null?DBNull.Value:(object)system, DbType.AnsiString, system==null ? 1 : system.Length, kontoNasze==null?DBNull.Value:(object)kontoNasze, DbType.AnsiString, kontoNasze==null ? 1 : kontoNasze.Length, bankNasz==null?DBNull.Value:(object)bankNasz, DbType.AnsiString, bankNasz==null ? 1 : bankNasz.Length, nrPrzelewu==null?DBNull.Value:(object)nrPrzelewu, DbType.Int32, nrPrzelewu==null ? 1 : 4, dataWyst==null?DBNull.Value:(object)dataWyst, DbType.DateTime, dataWyst==null ? 1 : 4, sySlow==null?DBNull.Value:(object)sySlow, DbType.AnsiString, sySlow==null ? 1 : sySlow.Length, syKth==null?DBNull.Value:(object)syKth, DbType.AnsiString, syKth==null ? 1 : syKth.Length, kontoKth==null?DBNull.Value:(object)kontoKth, DbType.AnsiString, kontoKth==null ? 1 : kontoKth.Length, kthBank==null?DBNull.Value:(object)kthBank, DbType.AnsiString, kthBank==null ? 1 : kthBank.Length, new DbParameterPacket(kwota==null?DBNull.Value:(object)kwota, 16, 2), DbType.Decimal, 5, new DbParameterPacket(kwotaReal==null?DBNull.Value:(object)kwotaReal, 16, 2), DbType.Decimal, 5, tytulem==null?DBNull.Value:(object)tytulem, DbType.AnsiString, tytulem==null ? 1 : tytulem.Length, terminZaplaty==null?DBNull.Value:(object)terminZaplaty, DbType.DateTime, terminZaplaty==null ? 1 : 4, status==null?DBNull.Value:(object)status, DbType.Boolean, status==null ? 1 : 1, kodProgWys==null?DBNull.Value:(object)kodProgWys, DbType.AnsiString, kodProgWys==null ? 1 : kodProgWys.Length, nrWysylki==null?DBNull.Value:(object)nrWysylki, DbType.Int32, nrWysylki==null ? 1 : 4, wskFK==null?DBNull.Value:(object)wskFK, DbType.Boolean, wskFK==null ? 1 : 1, kontoBledne==null?DBNull.Value:(object)kontoBledne, DbType.Boolean, kontoBledne==null ? 1 : 1, skopiowany==null?DBNull.Value:(object)skopiowany, DbType.Boolean, skopiowany==null ? 1 : 1, klasyfikBudzet==null?DBNull.Value:(object)klasyfikBudzet, DbType.AnsiString, klasyfikBudzet==null ? 1 : klasyfikBudzet.Length, wskSP==null?DBNull.Value:(object)wskSP, DbType.Boolean, wskSP==null ? 1 : 1, nrDokumentu==null?DBNull.Value:(object)nrDokumentu, DbType.AnsiString, nrDokumentu==null ? 1 : nrDokumentu.Length, new DbParameterPacket(kwotaNetto==null?DBNull.Value:(object)kwotaNetto, 12, 2), DbType.Decimal, 5, new DbParameterPacket(kwotaVAT==null?DBNull.Value:(object)kwotaVAT, 12, 2), DbType.Decimal, 5, operDysp==null?DBNull.Value:(object)operDysp, DbType.AnsiString, operDysp==null ? 1 : operDysp.Length, dataCzasDysp==null?DBNull.Value:(object)dataCzasDysp, DbType.DateTime, dataCzasDysp==null ? 1 : 4, operWysylki==null?DBNull.Value:(object)operWysylki, DbType.AnsiString, operWysylki==null ? 1 : operWysylki.Length, dataCzasWysylki==null?DBNull.Value:(object)dataCzasWysylki, DbType.DateTime, dataCzasWysylki==null ? 1 : 4, upr.Login, DbType.AnsiString, upr.Login.Length);
			return true;
		}

		public bool Modyfikuj()
		{
			// The SET list writes the key columns too, but @30 to @32 carry the same three key
			// fields, so the row is found by its current key and the key cannot change through
			// this call. When no row matches, nothing is updated and the result is still true.
			baza.PolBezW("update HBDyspozycjePrzelewu set OkresO=@0, System=@1, KontoNasze=@2, BankNasz=@3, NrPrzelewu=@4, DataWyst=@5, SySlow=@6, SyKth=@7, KontoKth=@8, KthBank=@9, Kwota=@10, KwotaReal=@11, Tytulem=@12, TerminZaplaty=@13, Status=@14, KodProgWys=@15, NrWysylki=@16, WskFK=@17, KontoBledne=@18, Skopiowany=@19, KlasyfikBudzet=@20, WskSP=@21, NrDokumentu=@22, KwotaNetto=@23, KwotaVAT=@24, OperDysp=@25, DataCzasDysp=@26, OperWysylki=@27, DataCzasWysylki=@28, Oper=@29, DataCzas=GetDate() where OkresO=@30 and System=@31 and NrPrzelewu=@32", okresO==null?DBNull.Value:(object)okresO, DbType.Int16, okresO==null ? 1 : 2, system==null?DBNull.Value:(object)system, DbType.AnsiString, system==null ? 1 : system.Length, kontoNasze==null?DBNull.Value:(object)kontoNasze, DbType.AnsiString, kontoNasze==null ? 1 : kontoNasze.Length, bankNasz==null?DBNull.Value:(object)bankNasz, DbType.AnsiString, bankNasz==null ? 1 : bankNasz.Length, nrPrzelewu==null?DBNull.Value:(object)nrPrzelewu, DbType.Int32, nrPrzelewu==null ? 1 : 4, dataWyst==null?DBNull.Value:(object)dataWyst, DbType.DateTime, dataWyst==null ? 1 : 4, sySlow==null?DBNull.Value:(object)sySlow, DbType.AnsiString, sySlow==null ? 1 : sySlow.Length, syKth==null?DBNull.Value:(object)syKth, DbType.AnsiString, syKth==null ? 1 : syKth.Length, kontoKth==null?DBNull.Value:(object)kontoKth, DbType.AnsiString, kontoKth==null ? 1 : kontoKth.Length, kthBank==null?DBNull.Value:(object)kthBank, DbType.AnsiString, kthBank==null ? 1 : kthBank.Length, new DbParameterPacket(kwota==null?DBNull.Value:(object)kwota, 16, 2), DbType.Decimal, 5, new DbParameterPacket(kwotaReal==null?DBNull.Value:(object)kwotaReal, 16, 2), DbType.Decimal, 5, tytulem==null?DBNull.Value:(object)tytulem, DbType.AnsiString, tytulem==null ? 1 : tytulem.Length, terminZaplaty==null?DBNull.Value:(object)terminZaplaty, DbType.DateTime, terminZaplaty==null ? 1 : 4, status==null?DBNull.Value:(object)status, DbType.Boolean, status==null ? 1 : 1, kodProgWys==null?DBNull.Value:(object)kodProgWys, DbType.AnsiString, kodProgWys==null ? 1 : kodProgWys.Length, nrWysylki==null?DBNull.Value:(object)nrWysylki, DbType.Int32, nrWysylki==null ? 1 : 4, wskFK==null?DBNull.Value:(object)wskFK, DbType.Boolean, wskFK==null ? 1 : 1, kontoBledne==null?DBNull.Value:(object)kontoBledne, DbType.Boolean, kontoBledne==null ? 1 : 1, skopiowany==null?DBNull.Value:(object)skopiowany, DbType.Boolean, skopiowany==null ? 1 : 1, klasyfikBudzet==null?DBNull.Value:(object)klasyfikBudzet, DbType.AnsiString, klasyfikBudzet==null ? 1 : klasyfikBudzet.Length, wskSP==null?DBNull.Value:(object)wskSP, DbType.Boolean, wskSP==null ? 1 : 1, nrDokumentu==null?DBNull.Value:(object)nrDokumentu, DbType.AnsiString, nrDokumentu==null ? 1 : nrDokumentu.Length, new DbParameterPacket(kwotaNetto==null?DBNull.Value:(object)kwotaNetto, 12, 2), DbType.Decimal, 5, new DbParameterPacket(kwotaVAT==null?DBNull.Value:(object)kwotaVAT, 12, 2), DbType.Decimal, 5, operDysp==null?DBNull.Value:(object)operDysp, DbType.AnsiString, operDysp==null ? 1 : operDysp.Length, dataCzasDysp==null?DBNull.Value:(object)dataCzasDysp, DbType.DateTime, dataCzasDysp==null ? 1 : 4, operWysylki==null?DBNull.Value:(object)operWysylki, DbType.AnsiString, operWysylki==null ? 1 : operWysylki.Length, dataCzasWysylki==null?DBNull.Value:(object)dataCzasWysylki, DbType.DateTime, dataCzasWysylki==null ? 1 : 4, upr.Login, DbType.AnsiString, upr.Login.Length, okresO==null?DBNull.Value:(object)okresO, DbType.Int16, okresO==null ? 1 : 2, system==null?DBNull.Value:(object)system, DbType.AnsiString, system==null ? 1 : system.Length, nrPrzelewu==null?DBNull.Value:(object)nrPrzelewu, DbType.Int32, nrPrzelewu==null ? 1 : 4);
			return true;
		}

		public bool Usun()
		{
			// The update and the delete below share this connection and transaction, so they take
			// effect together or not at all.
			baza.OtworzPolaczenie();
			// Commit, rollback and closing the connection below happen only when this returned
			// true.
			bool czyTran=baza.OtworzTransakcje();
			// These two assignments change only the object; the Modyfikuj call stamps the row with
			// upr.Login and GetDate() on its own.
			oper = upr.Login;
			dataCzas =DateTime.Now;
			try
			{
			// Rewriting the row just before deleting it means the last state written carries the
			// deleting operator's login in Oper and the current server time in DataCzas.
			Modyfikuj();
			baza.PolBezW("delete from HBDyspozycjePrzelewu where OkresO=@0 and System=@1 and NrPrzelewu=@2 ", okresO==null?DBNull.Value:(object)okresO, DbType.Int16, okresO==null ? 1 : 2, system==null?DBNull.Value:(object)system, DbType.AnsiString, system==null ? 1 : system.Length, nrPrzelewu==null?DBNull.Value:(object)nrPrzelewu, DbType.Int32, nrPrzelewu==null ? 1 : 4);
			if (czyTran)
			{
				// Commits the update and the delete together.
				baza.ZamknijTransakcje(true);
				baza.ZamknijPolaczenie();
			}
			}
			catch (Exception ex)
			{
				if (czyTran)
				{
					// Rolls back both statements when either one fails, then lets the exception
					// reach the caller.
					baza.ZamknijTransakcje(false);
					baza.ZamknijPolaczenie();
				}
				throw ex;
			}
			return true;
		}

		/// <summary>
		/// Each column is read through its string form inside its own try, so a missing column or a
		/// value that fails to parse leaves just that field null while the rest are still filled.
		/// For example, a table without a KwotaReal column makes IsNull throw ArgumentException,
		/// which is caught, and kwotaReal stays null. The outer catch returns null only if creating
		/// the object fails.
		/// </summary>
		public static HBDyspozycjePrzelewu DataRow2HBDyspozycjePrzelewu(DataRow dr)
		{

			try
			{
				HBDyspozycjePrzelewu x = new HBDyspozycjePrzelewu();
				// An Int16 cell turns into a string such as "12" and then goes through int.Parse
				// back to 12.
				try {x.okresO = dr.IsNull("OkresO")?null:(int?)int.Parse(dr["OkresO"].ToString());} catch {}
				try {x.system = dr.IsNull("System")?null:dr["System"].ToString();} catch {}
				try {x.kontoNasze = dr.IsNull("KontoNasze")?null:dr["KontoNasze"].ToString();} catch {}
				try {x.bankNasz = dr.IsNull("BankNasz")?null:dr["BankNasz"].ToString();} catch {}
				try {x.nrPrzelewu = dr.IsNull("NrPrzelewu")?null:(int?)int.Parse(dr["NrPrzelewu"].ToString());} catch {}
				try {x.dataWyst = dr.IsNull("DataWyst")?null:(DateTime?)DateTime.Parse(dr["DataWyst"].ToString());} catch {}
				try {x.sySlow = dr.IsNull("SySlow")?null:dr["SySlow"].ToString();} catch {}
				try {x.syKth = dr.IsNull("SyKth")?null:dr["SyKth"].ToString();} catch {}
				try {x.kontoKth = dr.IsNull("KontoKth")?null:dr["KontoKth"].ToString();} catch {}
				try {x.kthBank = dr.IsNull("KthBank")?null:dr["KthBank"].ToString();} catch {}
				// ToString and decimal.Parse both use the current culture, so the decimal
				// separator matches in both directions.
				try {x.kwota = dr.IsNull("Kwota")?null:(decimal?)decimal.Parse(dr["Kwota"].ToString());} catch {}
				try {x.kwotaReal = dr.IsNull("KwotaReal")?null:(decimal?)decimal.Parse(dr["KwotaReal"].ToString());} catch {}
				try {x.tytulem = dr.IsNull("Tytulem")?null:dr["Tytulem"].ToString();} catch {}
				try {x.terminZaplaty = dr.IsNull("TerminZaplaty")?null:(DateTime?)DateTime.Parse(dr["TerminZaplaty"].ToString());} catch {}
				// bool.Parse accepts the "True" or "False" produced by a Boolean cell; a numeric
				// cell holding 1 gives "1", fails to parse and leaves the field null.
				try {x.status = dr.IsNull("Status")?null:(bool?)bool.Parse(dr["Status"].ToString());} catch {}
				try {x.kodProgWys = dr.IsNull("KodProgWys")?null:dr["KodProgWys"].ToString();} catch {}
				try {x.nrWysylki = dr.IsNull("NrWysylki")?null:(int?)int.Parse(dr["NrWysylki"].ToString());} catch {}
				try {x.wskFK = dr.IsNull("WskFK")?null:(bool?)bool.Parse(dr["WskFK"].ToString());} catch {}
				try {x.kontoBledne = dr.IsNull("KontoBledne")?null:(bool?)bool.Parse(dr["KontoBledne"].ToString());} catch {}
				try {x.skopiowany = dr.IsNull("Skopiowany")?null:(bool?)bool.Parse(dr["Skopiowany"].ToString());} catch {}
				try {x.klasyfikBudzet = dr.IsNull("KlasyfikBudzet")?null:dr["KlasyfikBudzet"].ToString();} catch {}
				try {x.wskSP = dr.IsNull("WskSP")?null:(bool?)bool.Parse(dr["WskSP"].ToString());} catch {}
				try {x.nrDokumentu = dr.IsNull("NrDokumentu")?null:dr["NrDokumentu"].ToString();} catch {}
				try {x.kwotaNetto = dr.IsNull("KwotaNetto")?null:(decimal?)decimal.Parse(dr["KwotaNetto"].ToString());} catch {}
				try {x.kwotaVAT = dr.IsNull("KwotaVAT")?null:(decimal?)decimal.Parse(dr["KwotaVAT"].ToString());} catch {}
				try {x.operDysp = dr.IsNull("OperDysp")?null:dr["OperDysp"].ToString();} catch {}
				try {x.dataCzasDysp = dr.IsNull("DataCzasDysp")?null:(DateTime?)DateTime.Parse(dr["DataCzasDysp"].ToString());} catch {}
				try {x.operWysylki = dr.IsNull("OperWysylki")?null:dr["OperWysylki"].ToString();} catch {}
				try {x.dataCzasWysylki = dr.IsNull("DataCzasWysylki")?null:(DateTime?)DateTime.Parse(dr["DataCzasWysylki"].ToString());} catch {}
				try {x.oper = dr.IsNull("Oper")?null:dr["Oper"].ToString();} catch {}
				try {x.dataCzas = dr.IsNull("DataCzas")?null:(DateTime?)DateTime.Parse(dr["DataCzas"].ToString());} catch {}
				return x;}
			catch
			{return null;}
		}
		/// <summary>
		/// Returns the index of the first row whose three key columns match x as strings, or -1
		/// when none match or x is null.
		/// </summary>
		public static int SzukajPozWDT(HBDyspozycjePrzelewu x, DataTable dt)
		{ if (x!=null)
			{ int i;
				// The loop body is empty; the condition does all the work. A null okresO or
				// nrPrzelewu becomes "" and so matches a DBNull cell, whose ToString is also "",
				// but a null system never equals "" and so matches no row.
				for (i=0;i<dt.Rows.Count && !(dt.Rows[i]["OkresO"].ToString()== x.okresO.ToString() && dt.Rows[i]["System"].ToString()== x.system && dt.Rows[i]["NrPrzelewu"].ToString()== x.nrPrzelewu.ToString()) ;i++);
				if (i!=dt.Rows.Count)
					return i;
				else
					return -1;
			}
		else
			return -1;
		}
		/// <summary>
		/// Returns the first row whose named column equals wartKolumny as a string, converted to an
		/// object, or null. An unknown column name or a null dt throws inside the try and also
		/// gives null.
		/// </summary>
		public static HBDyspozycjePrzelewu SzukajPozWDTPoKolumnie(string nazwaKolumny, string wartKolumny, DataTable dt)
		{ try
			{ int i;
				// Comparison is ordinal and case-sensitive on the cell's ToString, so a DBNull
				// cell matches only "".
				for (i=0;i<dt.Rows.Count && dt.Rows[i][nazwaKolumny].ToString()!= wartKolumny ;i++);
				if (i!=dt.Rows.Count)
					return DataRow2HBDyspozycjePrzelewu(dt.Rows[i]);
				else
					return null;
			}
		catch
			{ return null; }
		}
		/// <summary>
		/// The IKlasaDziedzinowa members here return fixed values whatever klucz is: null for the
		/// object, false for the check, and empty strings for the description and the key.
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

        /// <summary>
        /// Metoda zwraca kolejny numer przelewu dla podanego okresu i systemu
        /// trzeba pamiętać ze zapis przelewu z danym nrem musi byc slurzony
        /// = zapobiegnie to podwaniu nrów!
        /// </summary>
        public static int DajNrKolejnyPrzelewu(int okresO, string system)
        {
            // This 1 is returned when the query throws, because the catch below is empty.
            int nrN = 1;
            try
            {
                // MAX covers only rows with the same okresO and system; okresO is sent as Int16
                // with size 2.
                int nrS = baza.PolDajInt("select MAX(NrPrzelewu) from HBDyspozycjePrzelewu where OkresO=@0 AND System=@1 ",
                    okresO, DbType.Int16, 2,
                    system == null ? DBNull.Value : (object)system, DbType.AnsiString, system == null ? 1 : system.Length);
                // Next number is the largest stored one plus one, so a stored maximum of 41 gives
                // 42.
                nrN = nrS + 1;
                return nrN;
            }
            catch
            {
            }
            return nrN;
        }

        /// <summary>
        /// Metoda zwraca kolejny numer wysłki dla podanego okresu
        /// trzeba pamiętać ze zapis przelewu z danym nrem musi byc slurzony
        /// = zapobiegnie to podwaniu nrów!
        /// </summary>
        public static int DajNrKolejnyWysylki(int okresO)
        {
            int nrN = 1;
            try
            {
                // Unlike the transfer number, the maximum here is taken over the whole period,
                // across all systems.
                int nrS = baza.PolDajInt("select MAX(nrWysylki) from HBDyspozycjePrzelewu where OkresO=@0  ",
                    okresO, DbType.Int16, 2);
                // A stored maximum of 7 gives dispatch number 8; if the query throws, the result
                // stays 1.
                nrN = nrS + 1;
                return nrN;
            }
            catch
            {
            }
            return nrN;
        }

        /// <summary>
        /// Dajemy dyspozycje przelewów do przekazania w systemie
        /// </summary>
        public static DataSet DajNieprzekazane(string kontoNasze, DataSet ds, List<string> lstZaznacz)
        {
            // Eight extra columns come back as empty strings, so the returned table carries them
            // next to the stored columns. The Status filter also leaves out rows whose Status is
            // NULL, since NOT applied to an unknown comparison is still unknown.
            string sqlSelect = @"SELECT 
                            okresO, system, kontoNasze, bankNasz, nrPrzelewu, dataWyst, sySlow, syKth, kontoKth, kthBank, kwota, kwotaReal, tytulem, terminZaplaty, status, kodProgWys, nrWysylki, wskFK, kontoBledne, skopiowany, klasyfikBudzet, wskSP, nrDokumentu, kwotaNetto, kwotaVAT, operDysp, dataCzasDysp, operWysylki, dataCzasWysylki, oper, dataCzas, 
                            '' as NazwaKTH1, '' as NazwaKTH2, '' as AdresKTH1, '' as AdresKTH2, '' as NazwaNasza1, '' as NazwaNasza2, '' as NazwaNasza3, '' as NazwaNasza4
                            FROM HBDyspozycjePrzelewu 
                            WHERE (kontonasze = @0 )and (NOT (Status = 1) )";
            // Rows go into the table named HBDyspozycjePrzelewu in the given ds, filtered by
            // kontoNasze; a null account is sent as DBNull.
            baza.PolDajDS_DA(sqlSelect, "HBDyspozycjePrzelewu", ds,
                    kontoNasze == null ? DBNull.Value : (object)kontoNasze, DbType.AnsiString, kontoNasze == null ? 1 : kontoNasze.Length
                    );
            // Sets the same three-column key as DajWszystko, so Rows.Find and SzukajPozWDT-style
            // lookups work on the result.
            ds.Tables["HBDyspozycjePrzelewu"].PrimaryKey = new DataColumn[] { ds.Tables["HBDyspozycjePrzelewu"].Columns["OkresO"], ds.Tables["HBDyspozycjePrzelewu"].Columns["System"], ds.Tables["HBDyspozycjePrzelewu"].Columns["NrPrzelewu"] };
            return ds;
        }

        /// <summary>
        /// Klonuj dane dyspozycji - tylko nagłówek
        /// </summary>
        public static HBDyspozycjePrzelewu Klonuj(HBDyspozycjePrzelewu in_)
        {
            // Copies only the account, bank and counterparty fields plus okresO and system.
            // nrPrzelewu, amounts, dates, flags and operator fields stay null, so the clone needs
            // its own number, for example from DajNrKolejnyPrzelewu, before it is stored. A null
            // in_ throws NullReferenceException.
            return new HBDyspozycjePrzelewu()
            {
                system = in_.system,
                okresO = in_.okresO,
                sySlow = in_.sySlow,
                kontoNasze = in_.kontoNasze,
                bankNasz = in_.bankNasz,
                kodProgWys = in_.kodProgWys,
                syKth = in_.syKth,
                kontoKth = in_.kontoKth,
                kthBank = in_.kthBank
            };
        }

        /// <summary>
        /// Fills ds with the period's rows whose Status is 1 and returns nothing; unlike the other
        /// loaders, it sets no primary key.
        /// </summary>
        public static void DajWszystkoPrzegladDyspozycji(int okresO, DataSet ds)
        {
            // NzSkr takes the short name from XSlKth matched on SySlow and SyKth. When that join
            // finds no row or the name is NULL, it falls back to XKOP matched on SySlow and
            // NrEwid.
            string sqlSelect = @"SELECT	P.*, COALESCE(K.NaSkrKth, X.NazwaSkr) NzSkr
FROM	HBDyspozycjePrzelewu P
LEFT OUTER JOIN XSlKth K
	ON  P.SySlow = K.SySlow
	AND P.SyKth = K.SyKth
LEFT OUTER JOIN XKOP X
	ON P.SySlow = X.SySlow
	AND P.SyKth = X.NrEwid
WHERE	P.OkresO = @0
    AND P.Status = 1";
            // okresO is sent here as Int32 with size 4, where the other queries send it as Int16
            // with size 2.
            baza.PolDajDS_DA(sqlSelect, "HBDyspozycjePrzelewu", ds, okresO, DbType.Int32, 4);
        }
    }
}
