/*
 * Maps rows of the HBWBImpDet table to objects with one public field per column, keyed by the four
 * columns Rok, KontoKlucz, ImpNrWB and InfraLpWB. All database work goes through the static
 * DostepBd and Uprawnienia objects, so SetBaza and SetUprawnienia must run before any query or
 * write. Readers either fill a DataSet table named HBWBImpDet and give it that four-column primary
 * key, or turn one DataRow into an object through DataRow2HBWBImpDet. Dopisz and Update stamp each
 * row with the current login and the server time. Usun first rewrites the row through Update and
 * then deletes it, inside a transaction that it closes only if it opened it. Two readers join
 * header, counterparty and register tables to add display columns beside the raw detail columns.
 */
using System;
using System.Data;
using Infra.Formy;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Typy;
using System.Collections.Generic;

namespace Infra.GarmeTor
{
	[InitDb]
	[InitUpr]
	public class BankImportDetail : IKlasaDziedzinowa
	{
		/// <summary>
		/// Year, kontoKlucz, ImportWbNumber and infraLpWB form the key that every lookup, update
		/// and delete matches on. Year is stored in column Rok and ImportWbNumber in column
		/// ImpNrWB, so SQL and DataRow code use those column names.
		/// </summary>
		public int? Year;
		public string kontoKlucz;
		public long? ImportWbNumber;
		public int? infraLpWB;
		public DateTime? impDataWaluty;
		public string impOpisOperacji;
		public string impRefKlienta;
		public string impRefBanku;
		public string impBankKTH;
		public string impRachKTH;
		/// <summary>
		/// ImportKthName1, ImportKthName2 and ImportKthPostalCode map to columns ImpNazwaKth1,
		/// ImpNazwaKth2 and ImpKodPocztowyKth. Keep this pairing in mind when editing the SQL
		/// strings or DataRow2HBWBImpDet.
		/// </summary>
		public string ImportKthName1;
		public string ImportKthName2;
		public string ImportKthPostalCode;
		public string impMiastoKth;
		public string impUlicaKth;
		public string impTresc1;
		public string impTresc2;
		/// <summary>
		/// ImportDetail1 to ImportDetail6 map in order to columns ImpSzczeg1 to ImpSzczeg6.
		/// </summary>
		public string ImportDetail1;
		public string ImportDetail2;
		public string ImportDetail3;
		public string ImportDetail4;
		public string ImportDetail5;
		public string ImportDetail6;
		public string impKodOperacjiKlucz;
		public string impNazwaOper;
		public string impKodTranSWIFT;
		public int? impKodTranBanku;
		/// <summary>
		/// The char? fields (impStrona, infraJakKth, infraStatus) are written as one-character
		/// fixed-length strings. When read back, each keeps only the first character of the column
		/// text.
		/// </summary>
		public char? impStrona;
		/// <summary>
		/// ImportAmountPln maps to column ImpKwotaPLN and ImportAmountCurrency to ImpKwotaWAL. Both
		/// go to the database wrapped in a DbParameterPacket rather than as a bare value.
		/// </summary>
		public decimal? ImportAmountPln;
		public decimal? impKurs;
		public decimal? ImportAmountCurrency;
		public decimal? impJednPrzel;
		public bool? impBledy;
		public string impBledyInfo;
		public char? infraJakKth;
		public string sySlow;
		/// <summary>
		/// SyKthCode maps to column SyKth. The joined readers use the same column to match
		/// counterparty records.
		/// </summary>
		public string SyKthCode;
		public int? infraOkresPrzelewu;
		public string infraSystemPrzelewu;
		/// <summary>
		/// infraNrPrzelewu is a float, written with DbType.Single and read back through float.Parse
		/// of the column text.
		/// </summary>
		public float? infraNrPrzelewu;
		public string infraAlgKth;
		public bool? infraWeryfKth;
		public string infraAlgPary;
		public bool? infraWeryfPary;
		public string infraNrPary;
		public string infraRodzDokRozrach;
		public string infraSchemat;
		public int? okresO;
		public string kontoKsiegowe;
		public char? infraStatus;
		public bool? infraAnulowany;
		/// <summary>
		/// Dopisz and Update do not read oper or dataCzas. They write upr.Login into Oper and the
		/// server's GetDate() into DataCzas, so these fields only reflect the database after a
		/// reload or after Usun sets them.
		/// </summary>
		public string oper;
		public DateTime? dataCzas;
		/// <summary>
		/// Shared by every instance and every static method; it stays null until SetBaza is called,
		/// and any query before that fails on a null reference.
		/// </summary>
		static DostepBd baza;
		/// <summary>
		/// Only its Login property is read, by Dopisz, Update and Usun, to stamp the Oper column.
		/// Writes therefore need SetUprawnienia called first with a non-null Login.
		/// </summary>
		static Uprawnienia upr;
		public static void SetBaza(DostepBd baza1)
		{
			baza = baza1;
		}
		public static void SetUprawnienia(Uprawnienia upr1)
		{
			upr = upr1;
		}
		/// <summary>
		/// Parameters follow the column order of the table's select list and carry the column names
		/// (impNrWB, impNazwaKth1, impSzczeg1, impKwotaPLN, syKth and so on). Each is copied
		/// unchanged into the matching field.
		/// </summary>
		public BankImportDetail(int? rok, string kontoKlucz, long? impNrWB, int? infraLpWB, DateTime? impDataWaluty, string impOpisOperacji, string impRefKlienta, string impRefBanku, string impBankKTH, string impRachKTH, string impNazwaKth1, string impNazwaKth2, string impKodPocztowyKth, string impMiastoKth, string impUlicaKth, string impTresc1, string impTresc2, string impSzczeg1, string impSzczeg2, string impSzczeg3, string impSzczeg4, string impSzczeg5, string impSzczeg6, string impKodOperacjiKlucz, string impNazwaOper, string impKodTranSWIFT, int? impKodTranBanku, char? impStrona, decimal? impKwotaPLN, decimal? impKurs, decimal? impKwotaWAL, decimal? impJednPrzel, bool? impBledy, string impBledyInfo, char? infraJakKth, string sySlow, string syKth, int? infraOkresPrzelewu, string infraSystemPrzelewu, float? infraNrPrzelewu, string infraAlgKth, bool? infraWeryfKth, string infraAlgPary, bool? infraWeryfPary, string infraNrPary, string infraRodzDokRozrach, string infraSchemat, int? okresO, string kontoKsiegowe, char? infraStatus, bool? infraAnulowany, string oper, DateTime? dataCzas)
		{
			this.Year = rok;
			this.kontoKlucz = kontoKlucz;
			this.ImportWbNumber = impNrWB;
			this.infraLpWB = infraLpWB;
			this.impDataWaluty = impDataWaluty;
			this.impOpisOperacji = impOpisOperacji;
			this.impRefKlienta = impRefKlienta;
			this.impRefBanku = impRefBanku;
			this.impBankKTH = impBankKTH;
			this.impRachKTH = impRachKTH;
			this.ImportKthName1 = impNazwaKth1;
			this.ImportKthName2 = impNazwaKth2;
			this.ImportKthPostalCode = impKodPocztowyKth;
			this.impMiastoKth = impMiastoKth;
			this.impUlicaKth = impUlicaKth;
			this.impTresc1 = impTresc1;
			this.impTresc2 = impTresc2;
			this.ImportDetail1 = impSzczeg1;
			this.ImportDetail2 = impSzczeg2;
			this.ImportDetail3 = impSzczeg3;
			this.ImportDetail4 = impSzczeg4;
			this.ImportDetail5 = impSzczeg5;
			this.ImportDetail6 = impSzczeg6;
			this.impKodOperacjiKlucz = impKodOperacjiKlucz;
			this.impNazwaOper = impNazwaOper;
			this.impKodTranSWIFT = impKodTranSWIFT;
			this.impKodTranBanku = impKodTranBanku;
			this.impStrona = impStrona;
			this.ImportAmountPln = impKwotaPLN;
			this.impKurs = impKurs;
			this.ImportAmountCurrency = impKwotaWAL;
			this.impJednPrzel = impJednPrzel;
			this.impBledy = impBledy;
			this.impBledyInfo = impBledyInfo;
			this.infraJakKth = infraJakKth;
			this.sySlow = sySlow;
			this.SyKthCode = syKth;
			this.infraOkresPrzelewu = infraOkresPrzelewu;
			this.infraSystemPrzelewu = infraSystemPrzelewu;
			this.infraNrPrzelewu = infraNrPrzelewu;
			this.infraAlgKth = infraAlgKth;
			this.infraWeryfKth = infraWeryfKth;
			this.infraAlgPary = infraAlgPary;
			this.infraWeryfPary = infraWeryfPary;
			this.infraNrPary = infraNrPary;
			this.infraRodzDokRozrach = infraRodzDokRozrach;
			this.infraSchemat = infraSchemat;
			this.okresO = okresO;
			this.kontoKsiegowe = kontoKsiegowe;
			this.infraStatus = infraStatus;
			this.infraAnulowany = infraAnulowany;
			this.oper = oper;
			this.dataCzas = dataCzas;
		}
		/// <summary>
		/// Leaves every field null; DataRow2HBWBImpDet uses it before filling fields one by one.
		/// </summary>
		public BankImportDetail()
		{
		}
		/// <summary>
		/// Loads every row of HBWBImpDet, with no filter, into a table of that name inside the
		/// caller's DataSet and returns the same DataSet.
		/// </summary>
		public static DataSet GetAll(DataSet ds)
		{
			// The select names columns in lower camel case, yet the key lookup below asks for
			// "Rok" and "KontoKlucz". DataColumnCollection falls back to a case-insensitive name
			// match, so both refer to the same columns.
			baza.PolDajDS_DA("select rok, kontoKlucz, impNrWB, infraLpWB, impDataWaluty, impOpisOperacji, impRefKlienta, impRefBanku, impBankKTH, impRachKTH, impNazwaKth1, impNazwaKth2, impKodPocztowyKth, impMiastoKth, impUlicaKth, impTresc1, impTresc2, impSzczeg1, impSzczeg2, impSzczeg3, impSzczeg4, impSzczeg5, impSzczeg6, impKodOperacjiKlucz, impNazwaOper, impKodTranSWIFT, impKodTranBanku, impStrona, impKwotaPLN, impKurs, impKwotaWAL, impJednPrzel, impBledy, impBledyInfo, infraJakKth, sySlow, syKth, infraOkresPrzelewu, infraSystemPrzelewu, infraNrPrzelewu, infraAlgKth, infraWeryfKth, infraAlgPary, infraWeryfPary, infraNrPary, infraRodzDokRozrach, infraSchemat, okresO, kontoKsiegowe, infraStatus, infraAnulowany, oper, dataCzas from HBWBImpDet", "HBWBImpDet", ds);
			// With the four-column primary key set, callers can use Rows.Find with the key values.
			// Setting it fails if the loaded rows repeat a key combination or hold nulls in a key
			// column.
			ds.Tables["HBWBImpDet"].PrimaryKey = new DataColumn[] {
				ds.Tables["HBWBImpDet"].Columns["Rok"],
				ds.Tables["HBWBImpDet"].Columns["KontoKlucz"],
				ds.Tables["HBWBImpDet"].Columns["ImpNrWB"],
				ds.Tables["HBWBImpDet"].Columns["InfraLpWB"]
			};
			return ds;
		}
		/// <summary>
		/// Returns the object for the row matching all four key values, or null when no row
		/// matches.
		/// </summary>
		public static BankImportDetail GetByKey(int? rok, string kontoKlucz, long? impNrWB, int? infraLpWB)
		{
			DostepBd baza1 = baza;
			string cmdstr = "select rok, kontoKlucz, impNrWB, infraLpWB, impDataWaluty, impOpisOperacji, impRefKlienta, impRefBanku, impBankKTH, impRachKTH, impNazwaKth1, impNazwaKth2, impKodPocztowyKth, impMiastoKth, impUlicaKth, impTresc1, impTresc2, impSzczeg1, impSzczeg2, impSzczeg3, impSzczeg4, impSzczeg5, impSzczeg6, impKodOperacjiKlucz, impNazwaOper, impKodTranSWIFT, impKodTranBanku, impStrona, impKwotaPLN, impKurs, impKwotaWAL, impJednPrzel, impBledy, impBledyInfo, infraJakKth, sySlow, syKth, infraOkresPrzelewu, infraSystemPrzelewu, infraNrPrzelewu, infraAlgKth, infraWeryfKth, infraAlgPary, infraWeryfPary, infraNrPary, infraRodzDokRozrach, infraSchemat, okresO, kontoKsiegowe, infraStatus, infraAnulowany, oper, dataCzas from HBWBImpDet where Rok=@0 AND KontoKlucz=@1 AND ImpNrWB=@2 AND InfraLpWB=@3";
			// Each @n placeholder takes three consecutive slots: pars[3n] holds the value,
			// pars[3n+1] the DbType and pars[3n+2] a size. Four placeholders @0 to @3 therefore
			// need 12 slots.
			object[] pars = new object[12];
			// A null key part is sent as DBNull.Value with size 1. In SQL, Rok=NULL matches
			// nothing, so a null key part yields null from this method.
			pars[0] = (rok == null) ? DBNull.Value : (object)rok;
			pars[1] = DbType.Int16;
			pars[2] = (rok == null) ? 1 : 2;
			// For strings the size slot is the string length; for example, a kontoKlucz of
			// "130-01" gives 6, and null gives DBNull with size 1.
			pars[3] = ((object)kontoKlucz ?? DBNull.Value);
			pars[4] = DbType.AnsiString;
			pars[5] = ((kontoKlucz == null) ? 1 : kontoKlucz.Length);
			pars[6] = (impNrWB == null) ? DBNull.Value : (object)impNrWB;
			pars[7] = DbType.Int64;
			// Numeric sizes follow the DbType width: 2 for Int16, 8 for Int64.
			pars[8] = (impNrWB == null) ? 1 : 8;
			pars[9] = (infraLpWB == null) ? DBNull.Value : (object)infraLpWB;
			pars[10] = DbType.Int16;
			pars[11] = (infraLpWB == null) ? 1 : 2;
			// PolDajDT_DA returns the result as a DataTable. Only its first row is converted,
			// since a full key can match at most one row once the key is unique.
			DataTable table = baza1.PolDajDT_DA(cmdstr, pars);
			BankImportDetail x = null;
			if (table.Rows.Count > 0)
			{
				x = DataRow2HBWBImpDet(table.Rows[0]);
			}
			return x;
		}
		/// <summary>
		/// Checks for a row with the given key by counting matches instead of loading columns. The
		/// same parameter layout as GetByKey applies, so null key parts never match.
		/// </summary>
		public static bool CzyIstnieje(int? rok, string kontoKlucz, long? impNrWB, int? infraLpWB)
		{
			DostepBd baza1 = baza;
			string cmdstr = "select count(*) from HBWBImpDet where Rok=@0 AND KontoKlucz=@1 AND ImpNrWB=@2 AND InfraLpWB=@3";
			object[] pars = new object[12];
			pars[0] = (rok == null) ? DBNull.Value : (object)rok;
			pars[1] = DbType.Int16;
			pars[2] = (rok == null) ? 1 : 2;
			pars[3] = ((object)kontoKlucz ?? DBNull.Value);
			pars[4] = DbType.AnsiString;
			pars[5] = ((kontoKlucz == null) ? 1 : kontoKlucz.Length);
			pars[6] = (impNrWB == null) ? DBNull.Value : (object)impNrWB;
			pars[7] = DbType.Int64;
			pars[8] = (impNrWB == null) ? 1 : 8;
			pars[9] = (infraLpWB == null) ? DBNull.Value : (object)infraLpWB;
			pars[10] = DbType.Int16;
			pars[11] = (infraLpWB == null) ? 1 : 2;
			// True for any count above zero.
			return baza1.PolDajInt(cmdstr, pars) > 0;
		}
		/// <summary>
		/// Inserts the current object as a new row. The key fields must be set and must not already
		/// exist, or the database rejects the insert.
		/// </summary>
		public bool Dopisz()
		{
			DostepBd baza1 = baza;
			// The insert names 53 columns but binds only @0 to @51; the last column, DataCzas,
			// takes the server's GetDate() rather than the dataCzas field.
			string cmdstr = "insert into HBWBImpDet(Rok, KontoKlucz, ImpNrWB, InfraLpWB, ImpDataWaluty, ImpOpisOperacji, ImpRefKlienta, ImpRefBanku, ImpBankKTH, ImpRachKTH, ImpNazwaKth1, ImpNazwaKth2, ImpKodPocztowyKth, ImpMiastoKth, ImpUlicaKth, ImpTresc1, ImpTresc2, ImpSzczeg1, ImpSzczeg2, ImpSzczeg3, ImpSzczeg4, ImpSzczeg5, ImpSzczeg6, ImpKodOperacjiKlucz, ImpNazwaOper, ImpKodTranSWIFT, ImpKodTranBanku, ImpStrona, ImpKwotaPLN, ImpKurs, ImpKwotaWAL, ImpJednPrzel, ImpBledy, ImpBledyInfo, InfraJakKth, SySlow, SyKth, InfraOkresPrzelewu, InfraSystemPrzelewu, InfraNrPrzelewu, InfraAlgKth, InfraWeryfKth, InfraAlgPary, InfraWeryfPary, InfraNrPary, InfraRodzDokRozrach, InfraSchemat, OkresO, KontoKsiegowe, InfraStatus, InfraAnulowany, Oper, DataCzas) values (@0, @1, @2, @3, @4, @5, @6, @7, @8, @9, @10, @11, @12, @13, @14, @15, @16, @17, @18, @19, @20, @21, @22, @23, @24, @25, @26, @27, @28, @29, @30, @31, @32, @33, @34, @35, @36, @37, @38, @39, @40, @41, @42, @43, @44, @45, @46, @47, @48, @49, @50, @51, GetDate())";
			// 52 placeholders times 3 slots gives 156 entries. Adding a column means adding three
			// slots and renumbering every placeholder after it.
			object[] pars = new object[156];
			pars[0] = (Year == null) ? DBNull.Value : (object)Year;
			pars[1] = DbType.Int16;
			pars[2] = (Year == null) ? 1 : 2;
			pars[3] = ((object)kontoKlucz ?? DBNull.Value);
			pars[4] = DbType.AnsiString;
			pars[5] = ((kontoKlucz == null) ? 1 : kontoKlucz.Length);
			pars[6] = (ImportWbNumber == null) ? DBNull.Value : (object)ImportWbNumber;
			pars[7] = DbType.Int64;
			pars[8] = (ImportWbNumber == null) ? 1 : 8;
			pars[9] = (infraLpWB == null) ? DBNull.Value : (object)infraLpWB;
			pars[10] = DbType.Int16;
			pars[11] = (infraLpWB == null) ? 1 : 2;
			pars[12] = (impDataWaluty == null) ? DBNull.Value : (object)impDataWaluty;
			pars[13] = DbType.DateTime;
			// DateTime values use 4 as their size slot, the same whether the field is set or not
			// apart from the null case.
			pars[14] = (impDataWaluty == null) ? 1 : 4;
			pars[15] = ((object)impOpisOperacji ?? DBNull.Value);
			pars[16] = DbType.AnsiString;
			pars[17] = ((impOpisOperacji == null) ? 1 : impOpisOperacji.Length);
			pars[18] = ((object)impRefKlienta ?? DBNull.Value);
			pars[19] = DbType.AnsiString;
			pars[20] = ((impRefKlienta == null) ? 1 : impRefKlienta.Length);
			pars[21] = ((object)impRefBanku ?? DBNull.Value);
			pars[22] = DbType.AnsiString;
			pars[23] = ((impRefBanku == null) ? 1 : impRefBanku.Length);
			pars[24] = ((object)impBankKTH ?? DBNull.Value);
			pars[25] = DbType.AnsiString;
			pars[26] = ((impBankKTH == null) ? 1 : impBankKTH.Length);
			pars[27] = ((object)impRachKTH ?? DBNull.Value);
			pars[28] = DbType.AnsiString;
			pars[29] = ((impRachKTH == null) ? 1 : impRachKTH.Length);
			pars[30] = ((object)ImportKthName1 ?? DBNull.Value);
			pars[31] = DbType.AnsiString;
			pars[32] = ((ImportKthName1 == null) ? 1 : ImportKthName1.Length);
			pars[33] = ((object)ImportKthName2 ?? DBNull.Value);
			pars[34] = DbType.AnsiString;
			pars[35] = ((ImportKthName2 == null) ? 1 : ImportKthName2.Length);
			pars[36] = ((object)ImportKthPostalCode ?? DBNull.Value);
			pars[37] = DbType.AnsiString;
			pars[38] = ((ImportKthPostalCode == null) ? 1 : ImportKthPostalCode.Length);
			pars[39] = ((object)impMiastoKth ?? DBNull.Value);
			pars[40] = DbType.AnsiString;
			pars[41] = ((impMiastoKth == null) ? 1 : impMiastoKth.Length);
			pars[42] = ((object)impUlicaKth ?? DBNull.Value);
			pars[43] = DbType.AnsiString;
			pars[44] = ((impUlicaKth == null) ? 1 : impUlicaKth.Length);
			pars[45] = ((object)impTresc1 ?? DBNull.Value);
			pars[46] = DbType.AnsiString;
			pars[47] = ((impTresc1 == null) ? 1 : impTresc1.Length);
			pars[48] = ((object)impTresc2 ?? DBNull.Value);
			pars[49] = DbType.AnsiString;
			pars[50] = ((impTresc2 == null) ? 1 : impTresc2.Length);
			pars[51] = ((object)ImportDetail1 ?? DBNull.Value);
			pars[52] = DbType.AnsiString;
			pars[53] = ((ImportDetail1 == null) ? 1 : ImportDetail1.Length);
			pars[54] = ((object)ImportDetail2 ?? DBNull.Value);
			pars[55] = DbType.AnsiString;
			pars[56] = ((ImportDetail2 == null) ? 1 : ImportDetail2.Length);
			pars[57] = ((object)ImportDetail3 ?? DBNull.Value);
			pars[58] = DbType.AnsiString;
			pars[59] = ((ImportDetail3 == null) ? 1 : ImportDetail3.Length);
			pars[60] = ((object)ImportDetail4 ?? DBNull.Value);
			pars[61] = DbType.AnsiString;
			pars[62] = ((ImportDetail4 == null) ? 1 : ImportDetail4.Length);
			pars[63] = ((object)ImportDetail5 ?? DBNull.Value);
			pars[64] = DbType.AnsiString;
			pars[65] = ((ImportDetail5 == null) ? 1 : ImportDetail5.Length);
			pars[66] = ((object)ImportDetail6 ?? DBNull.Value);
			pars[67] = DbType.AnsiString;
			pars[68] = ((ImportDetail6 == null) ? 1 : ImportDetail6.Length);
			pars[69] = ((object)impKodOperacjiKlucz ?? DBNull.Value);
			pars[70] = DbType.AnsiString;
			pars[71] = ((impKodOperacjiKlucz == null) ? 1 : impKodOperacjiKlucz.Length);
			pars[72] = ((object)impNazwaOper ?? DBNull.Value);
			pars[73] = DbType.AnsiString;
			pars[74] = ((impNazwaOper == null) ? 1 : impNazwaOper.Length);
			pars[75] = ((object)impKodTranSWIFT ?? DBNull.Value);
			pars[76] = DbType.AnsiString;
			pars[77] = ((impKodTranSWIFT == null) ? 1 : impKodTranSWIFT.Length);
			pars[78] = (impKodTranBanku == null) ? DBNull.Value : (object)impKodTranBanku;
			pars[79] = DbType.Int16;
			pars[80] = (impKodTranBanku == null) ? 1 : 2;
			pars[81] = (impStrona == null) ? DBNull.Value : (object)impStrona;
			pars[82] = DbType.StringFixedLength;
			// Both branches give 1, so one-character fields always declare size 1 whether null or
			// not.
			pars[83] = (impStrona == null) ? 1 : 1;
			// Decimal values are wrapped in a DbParameterPacket that carries the value, or DBNull,
			// together with two fixed numbers. The size slot after it is the constant 5, not a
			// length.
			pars[84] = ((ImportAmountPln == null) ? new DbParameterPacket(DBNull.Value, 12, 2) : new DbParameterPacket(ImportAmountPln, 12, 2));
			pars[85] = DbType.Decimal;
			pars[86] = 5;
			pars[87] = ((impKurs == null) ? new DbParameterPacket(DBNull.Value, 12, 6) : new DbParameterPacket(impKurs, 12, 6));
			pars[88] = DbType.Decimal;
			pars[89] = 5;
			pars[90] = ((ImportAmountCurrency == null) ? new DbParameterPacket(DBNull.Value, 12, 2) : new DbParameterPacket(ImportAmountCurrency, 12, 2));
			pars[91] = DbType.Decimal;
			pars[92] = 5;
			pars[93] = ((impJednPrzel == null) ? new DbParameterPacket(DBNull.Value, 12, 6) : new DbParameterPacket(impJednPrzel, 12, 6));
			pars[94] = DbType.Decimal;
			pars[95] = 5;
			pars[96] = (impBledy == null) ? DBNull.Value : (object)impBledy;
			pars[97] = DbType.Boolean;
			pars[98] = (impBledy == null) ? 1 : 1;
			pars[99] = ((object)impBledyInfo ?? DBNull.Value);
			pars[100] = DbType.AnsiString;
			pars[101] = ((impBledyInfo == null) ? 1 : impBledyInfo.Length);
			pars[102] = (infraJakKth == null) ? DBNull.Value : (object)infraJakKth;
			pars[103] = DbType.StringFixedLength;
			pars[104] = (infraJakKth == null) ? 1 : 1;
			pars[105] = ((object)sySlow ?? DBNull.Value);
			pars[106] = DbType.AnsiString;
			pars[107] = ((sySlow == null) ? 1 : sySlow.Length);
			pars[108] = ((object)SyKthCode ?? DBNull.Value);
			pars[109] = DbType.AnsiString;
			pars[110] = ((SyKthCode == null) ? 1 : SyKthCode.Length);
			pars[111] = (infraOkresPrzelewu == null) ? DBNull.Value : (object)infraOkresPrzelewu;
			pars[112] = DbType.Int16;
			pars[113] = (infraOkresPrzelewu == null) ? 1 : 2;
			pars[114] = ((object)infraSystemPrzelewu ?? DBNull.Value);
			pars[115] = DbType.AnsiString;
			pars[116] = ((infraSystemPrzelewu == null) ? 1 : infraSystemPrzelewu.Length);
			// The float number is wrapped the same way, with its own pair of fixed numbers and
			// DbType.Single.
			pars[117] = ((infraNrPrzelewu == null) ? new DbParameterPacket(DBNull.Value, 53, 0) : new DbParameterPacket(infraNrPrzelewu, 53, 0));
			pars[118] = DbType.Single;
			pars[119] = 5;
			pars[120] = ((object)infraAlgKth ?? DBNull.Value);
			pars[121] = DbType.AnsiString;
			pars[122] = ((infraAlgKth == null) ? 1 : infraAlgKth.Length);
			pars[123] = (infraWeryfKth == null) ? DBNull.Value : (object)infraWeryfKth;
			pars[124] = DbType.Boolean;
			pars[125] = (infraWeryfKth == null) ? 1 : 1;
			pars[126] = ((object)infraAlgPary ?? DBNull.Value);
			pars[127] = DbType.AnsiString;
			pars[128] = ((infraAlgPary == null) ? 1 : infraAlgPary.Length);
			pars[129] = (infraWeryfPary == null) ? DBNull.Value : (object)infraWeryfPary;
			pars[130] = DbType.Boolean;
			pars[131] = (infraWeryfPary == null) ? 1 : 1;
			pars[132] = ((object)infraNrPary ?? DBNull.Value);
			pars[133] = DbType.AnsiString;
			pars[134] = ((infraNrPary == null) ? 1 : infraNrPary.Length);
			pars[135] = ((object)infraRodzDokRozrach ?? DBNull.Value);
			pars[136] = DbType.AnsiString;
			pars[137] = ((infraRodzDokRozrach == null) ? 1 : infraRodzDokRozrach.Length);
			pars[138] = ((object)infraSchemat ?? DBNull.Value);
			pars[139] = DbType.AnsiString;
			pars[140] = ((infraSchemat == null) ? 1 : infraSchemat.Length);
			pars[141] = (okresO == null) ? DBNull.Value : (object)okresO;
			pars[142] = DbType.Int16;
			pars[143] = (okresO == null) ? 1 : 2;
			pars[144] = ((object)kontoKsiegowe ?? DBNull.Value);
			pars[145] = DbType.AnsiString;
			pars[146] = ((kontoKsiegowe == null) ? 1 : kontoKsiegowe.Length);
			pars[147] = (infraStatus == null) ? DBNull.Value : (object)infraStatus;
			pars[148] = DbType.StringFixedLength;
			pars[149] = (infraStatus == null) ? 1 : 1;
			pars[150] = (infraAnulowany == null) ? DBNull.Value : (object)infraAnulowany;
			pars[151] = DbType.Boolean;
			pars[152] = (infraAnulowany == null) ? 1 : 1;
			// Placeholder @51 (Oper) sits at slots 153 to 155 (51 × 3 = 153) and always takes
			// upr.Login, not the oper field.
			pars[153] = (upr.Login);
			pars[154] = DbType.AnsiString;
			pars[155] = (upr.Login.Length);
			// The method returns true once PolBezW returns; any failure can only surface as an
			// exception from that call.
			baza1.PolBezW(cmdstr, pars);
			return true;
		}
		/// <summary>
		/// Rewrites every column of the row whose key equals the object's current key fields. Oper
		/// and DataCzas are restamped with the login and server time.
		/// </summary>
		public bool Update()
		{
			DostepBd baza1 = baza;
			// The set list also assigns the four key columns from the same fields used in the
			// where clause, so the key stays as it is. If a key field is changed in memory, the
			// where clause targets the new key, and the old row is left untouched.
			string cmdstr = "update HBWBImpDet set Rok=@0, KontoKlucz=@1, ImpNrWB=@2, InfraLpWB=@3, ImpDataWaluty=@4, ImpOpisOperacji=@5, ImpRefKlienta=@6, ImpRefBanku=@7, ImpBankKTH=@8, ImpRachKTH=@9, ImpNazwaKth1=@10, ImpNazwaKth2=@11, ImpKodPocztowyKth=@12, ImpMiastoKth=@13, ImpUlicaKth=@14, ImpTresc1=@15, ImpTresc2=@16, ImpSzczeg1=@17, ImpSzczeg2=@18, ImpSzczeg3=@19, ImpSzczeg4=@20, ImpSzczeg5=@21, ImpSzczeg6=@22, ImpKodOperacjiKlucz=@23, ImpNazwaOper=@24, ImpKodTranSWIFT=@25, ImpKodTranBanku=@26, ImpStrona=@27, ImpKwotaPLN=@28, ImpKurs=@29, ImpKwotaWAL=@30, ImpJednPrzel=@31, ImpBledy=@32, ImpBledyInfo=@33, InfraJakKth=@34, SySlow=@35, SyKth=@36, InfraOkresPrzelewu=@37, InfraSystemPrzelewu=@38, InfraNrPrzelewu=@39, InfraAlgKth=@40, InfraWeryfKth=@41, InfraAlgPary=@42, InfraWeryfPary=@43, InfraNrPary=@44, InfraRodzDokRozrach=@45, InfraSchemat=@46, OkresO=@47, KontoKsiegowe=@48, InfraStatus=@49, InfraAnulowany=@50, Oper=@51, DataCzas=GetDate() where Rok=@52 and KontoKlucz=@53 and ImpNrWB=@54 and InfraLpWB=@55";
			// 56 placeholders: @0 to @51 for the set list plus @52 to @55 for the where clause,
			// times 3 slots, gives 168 entries.
			object[] pars = new object[168];
			pars[0] = (Year == null) ? DBNull.Value : (object)Year;
			pars[1] = DbType.Int16;
			pars[2] = (Year == null) ? 1 : 2;
			pars[3] = ((object)kontoKlucz ?? DBNull.Value);
			pars[4] = DbType.AnsiString;
			pars[5] = ((kontoKlucz == null) ? 1 : kontoKlucz.Length);
			pars[6] = (ImportWbNumber == null) ? DBNull.Value : (object)ImportWbNumber;
			pars[7] = DbType.Int64;
			pars[8] = (ImportWbNumber == null) ? 1 : 8;
			pars[9] = (infraLpWB == null) ? DBNull.Value : (object)infraLpWB;
			pars[10] = DbType.Int16;
			pars[11] = (infraLpWB == null) ? 1 : 2;
			pars[12] = (impDataWaluty == null) ? DBNull.Value : (object)impDataWaluty;
			pars[13] = DbType.DateTime;
			pars[14] = (impDataWaluty == null) ? 1 : 4;
			pars[15] = ((object)impOpisOperacji ?? DBNull.Value);
			pars[16] = DbType.AnsiString;
			pars[17] = ((impOpisOperacji == null) ? 1 : impOpisOperacji.Length);
			pars[18] = ((object)impRefKlienta ?? DBNull.Value);
			pars[19] = DbType.AnsiString;
			pars[20] = ((impRefKlienta == null) ? 1 : impRefKlienta.Length);
			pars[21] = ((object)impRefBanku ?? DBNull.Value);
			pars[22] = DbType.AnsiString;
			pars[23] = ((impRefBanku == null) ? 1 : impRefBanku.Length);
			pars[24] = ((object)impBankKTH ?? DBNull.Value);
			pars[25] = DbType.AnsiString;
			pars[26] = ((impBankKTH == null) ? 1 : impBankKTH.Length);
			pars[27] = ((object)impRachKTH ?? DBNull.Value);
			pars[28] = DbType.AnsiString;
			pars[29] = ((impRachKTH == null) ? 1 : impRachKTH.Length);
			pars[30] = ((object)ImportKthName1 ?? DBNull.Value);
			pars[31] = DbType.AnsiString;
			pars[32] = ((ImportKthName1 == null) ? 1 : ImportKthName1.Length);
			pars[33] = ((object)ImportKthName2 ?? DBNull.Value);
			pars[34] = DbType.AnsiString;
			pars[35] = ((ImportKthName2 == null) ? 1 : ImportKthName2.Length);
			pars[36] = ((object)ImportKthPostalCode ?? DBNull.Value);
			pars[37] = DbType.AnsiString;
			pars[38] = ((ImportKthPostalCode == null) ? 1 : ImportKthPostalCode.Length);
			pars[39] = ((object)impMiastoKth ?? DBNull.Value);
			pars[40] = DbType.AnsiString;
			pars[41] = ((impMiastoKth == null) ? 1 : impMiastoKth.Length);
			pars[42] = ((object)impUlicaKth ?? DBNull.Value);
			pars[43] = DbType.AnsiString;
			pars[44] = ((impUlicaKth == null) ? 1 : impUlicaKth.Length);
			pars[45] = ((object)impTresc1 ?? DBNull.Value);
			pars[46] = DbType.AnsiString;
			pars[47] = ((impTresc1 == null) ? 1 : impTresc1.Length);
			pars[48] = ((object)impTresc2 ?? DBNull.Value);
			pars[49] = DbType.AnsiString;
			pars[50] = ((impTresc2 == null) ? 1 : impTresc2.Length);
			pars[51] = ((object)ImportDetail1 ?? DBNull.Value);
			pars[52] = DbType.AnsiString;
			pars[53] = ((ImportDetail1 == null) ? 1 : ImportDetail1.Length);
			pars[54] = ((object)ImportDetail2 ?? DBNull.Value);
			pars[55] = DbType.AnsiString;
			pars[56] = ((ImportDetail2 == null) ? 1 : ImportDetail2.Length);
			pars[57] = ((object)ImportDetail3 ?? DBNull.Value);
			pars[58] = DbType.AnsiString;
			pars[59] = ((ImportDetail3 == null) ? 1 : ImportDetail3.Length);
			pars[60] = ((object)ImportDetail4 ?? DBNull.Value);
			pars[61] = DbType.AnsiString;
			pars[62] = ((ImportDetail4 == null) ? 1 : ImportDetail4.Length);
			pars[63] = ((object)ImportDetail5 ?? DBNull.Value);
			pars[64] = DbType.AnsiString;
			pars[65] = ((ImportDetail5 == null) ? 1 : ImportDetail5.Length);
			pars[66] = ((object)ImportDetail6 ?? DBNull.Value);
			pars[67] = DbType.AnsiString;
			pars[68] = ((ImportDetail6 == null) ? 1 : ImportDetail6.Length);
			pars[69] = ((object)impKodOperacjiKlucz ?? DBNull.Value);
			pars[70] = DbType.AnsiString;
			pars[71] = ((impKodOperacjiKlucz == null) ? 1 : impKodOperacjiKlucz.Length);
			pars[72] = ((object)impNazwaOper ?? DBNull.Value);
			pars[73] = DbType.AnsiString;
			pars[74] = ((impNazwaOper == null) ? 1 : impNazwaOper.Length);
			pars[75] = ((object)impKodTranSWIFT ?? DBNull.Value);
			pars[76] = DbType.AnsiString;
			pars[77] = ((impKodTranSWIFT == null) ? 1 : impKodTranSWIFT.Length);
			pars[78] = (impKodTranBanku == null) ? DBNull.Value : (object)impKodTranBanku;
			pars[79] = DbType.Int16;
			pars[80] = (impKodTranBanku == null) ? 1 : 2;
			pars[81] = (impStrona == null) ? DBNull.Value : (object)impStrona;
			pars[82] = DbType.StringFixedLength;
			pars[83] = (impStrona == null) ? 1 : 1;
			pars[84] = ((ImportAmountPln == null) ? new DbParameterPacket(DBNull.Value, 12, 2) : new DbParameterPacket(ImportAmountPln, 12, 2));
			pars[85] = DbType.Decimal;
			pars[86] = 5;
			pars[87] = ((impKurs == null) ? new DbParameterPacket(DBNull.Value, 12, 6) : new DbParameterPacket(impKurs, 12, 6));
			pars[88] = DbType.Decimal;
			pars[89] = 5;
			pars[90] = ((ImportAmountCurrency == null) ? new DbParameterPacket(DBNull.Value, 12, 2) : new DbParameterPacket(ImportAmountCurrency, 12, 2));
			pars[91] = DbType.Decimal;
			pars[92] = 5;
			pars[93] = ((impJednPrzel == null) ? new DbParameterPacket(DBNull.Value, 12, 6) : new DbParameterPacket(impJednPrzel, 12, 6));
			pars[94] = DbType.Decimal;
			pars[95] = 5;
			pars[96] = (impBledy == null) ? DBNull.Value : (object)impBledy;
			pars[97] = DbType.Boolean;
			pars[98] = (impBledy == null) ? 1 : 1;
			pars[99] = ((object)impBledyInfo ?? DBNull.Value);
			pars[100] = DbType.AnsiString;
			pars[101] = ((impBledyInfo == null) ? 1 : impBledyInfo.Length);
			pars[102] = (infraJakKth == null) ? DBNull.Value : (object)infraJakKth;
			pars[103] = DbType.StringFixedLength;
			pars[104] = (infraJakKth == null) ? 1 : 1;
			pars[105] = ((object)sySlow ?? DBNull.Value);
			pars[106] = DbType.AnsiString;
			pars[107] = ((sySlow == null) ? 1 : sySlow.Length);
			pars[108] = ((object)SyKthCode ?? DBNull.Value);
			pars[109] = DbType.AnsiString;
			pars[110] = ((SyKthCode == null) ? 1 : SyKthCode.Length);
			pars[111] = (infraOkresPrzelewu == null) ? DBNull.Value : (object)infraOkresPrzelewu;
			pars[112] = DbType.Int16;
			pars[113] = (infraOkresPrzelewu == null) ? 1 : 2;
			pars[114] = ((object)infraSystemPrzelewu ?? DBNull.Value);
			pars[115] = DbType.AnsiString;
			pars[116] = ((infraSystemPrzelewu == null) ? 1 : infraSystemPrzelewu.Length);
			pars[117] = ((infraNrPrzelewu == null) ? new DbParameterPacket(DBNull.Value, 53, 0) : new DbParameterPacket(infraNrPrzelewu, 53, 0));
			pars[118] = DbType.Single;
			pars[119] = 5;
			pars[120] = ((object)infraAlgKth ?? DBNull.Value);
			pars[121] = DbType.AnsiString;
			pars[122] = ((infraAlgKth == null) ? 1 : infraAlgKth.Length);
			pars[123] = (infraWeryfKth == null) ? DBNull.Value : (object)infraWeryfKth;
			pars[124] = DbType.Boolean;
			pars[125] = (infraWeryfKth == null) ? 1 : 1;
			pars[126] = ((object)infraAlgPary ?? DBNull.Value);
			pars[127] = DbType.AnsiString;
			pars[128] = ((infraAlgPary == null) ? 1 : infraAlgPary.Length);
			pars[129] = (infraWeryfPary == null) ? DBNull.Value : (object)infraWeryfPary;
			pars[130] = DbType.Boolean;
			pars[131] = (infraWeryfPary == null) ? 1 : 1;
			pars[132] = ((object)infraNrPary ?? DBNull.Value);
			pars[133] = DbType.AnsiString;
			pars[134] = ((infraNrPary == null) ? 1 : infraNrPary.Length);
			pars[135] = ((object)infraRodzDokRozrach ?? DBNull.Value);
			pars[136] = DbType.AnsiString;
			pars[137] = ((infraRodzDokRozrach == null) ? 1 : infraRodzDokRozrach.Length);
			pars[138] = ((object)infraSchemat ?? DBNull.Value);
			pars[139] = DbType.AnsiString;
			pars[140] = ((infraSchemat == null) ? 1 : infraSchemat.Length);
			pars[141] = (okresO == null) ? DBNull.Value : (object)okresO;
			pars[142] = DbType.Int16;
			pars[143] = (okresO == null) ? 1 : 2;
			pars[144] = ((object)kontoKsiegowe ?? DBNull.Value);
			pars[145] = DbType.AnsiString;
			pars[146] = ((kontoKsiegowe == null) ? 1 : kontoKsiegowe.Length);
			pars[147] = (infraStatus == null) ? DBNull.Value : (object)infraStatus;
			pars[148] = DbType.StringFixedLength;
			pars[149] = (infraStatus == null) ? 1 : 1;
			pars[150] = (infraAnulowany == null) ? DBNull.Value : (object)infraAnulowany;
			pars[151] = DbType.Boolean;
			pars[152] = (infraAnulowany == null) ? 1 : 1;
			pars[153] = (upr.Login);
			pars[154] = DbType.AnsiString;
			pars[155] = (upr.Login.Length);
			// Slots 156 to 167 repeat the four key values for the where placeholders @52 to @55
			// (52 × 3 = 156).
			pars[156] = (Year == null) ? DBNull.Value : (object)Year;
			pars[157] = DbType.Int16;
			pars[158] = (Year == null) ? 1 : 2;
			pars[159] = ((object)kontoKlucz ?? DBNull.Value);
			pars[160] = DbType.AnsiString;
			pars[161] = ((kontoKlucz == null) ? 1 : kontoKlucz.Length);
			pars[162] = (ImportWbNumber == null) ? DBNull.Value : (object)ImportWbNumber;
			pars[163] = DbType.Int64;
			pars[164] = (ImportWbNumber == null) ? 1 : 8;
			pars[165] = (infraLpWB == null) ? DBNull.Value : (object)infraLpWB;
			pars[166] = DbType.Int16;
			pars[167] = (infraLpWB == null) ? 1 : 2;
			// No check is made of how many rows changed, so updating a key that has no row still
			// returns true.
			baza1.PolBezW(cmdstr, pars);
			return true;
		}
		/// <summary>
		/// Deletes the row with the object's key. It first rewrites the row through Update, so the
		/// row holds the deleting login and a fresh server timestamp when the delete runs; both
		/// steps share one transaction.
		/// </summary>
		public bool Usun()
		{
			// The connection and transaction are opened on the shared baza object, so any outer
			// transaction already open there also covers this update and delete.
			baza.OtworzPolaczenie();
			// A true result means this call started the transaction. Only then does this method
			// commit or roll back and close the connection; otherwise the outer owner stays in
			// charge.
			bool freshTransaction = baza.OtworzTransakcje();
			// Sets the in-memory oper and dataCzas to the same kind of values Update writes, so
			// the object matches the row it removed.
			oper = (upr.Login);
			dataCzas = new DateTime?(DateTime.Now);
			try
			{
				// If Update throws, the delete never runs, and the catch below rolls back when
				// this call owns the transaction.
				this.Update();
				DostepBd baza1 = baza;
				string cmdstr = "delete from HBWBImpDet where Rok=@0 and KontoKlucz=@1 and ImpNrWB=@2 and InfraLpWB=@3 ";
				object[] pars = new object[12];
				pars[0] = (Year == null) ? DBNull.Value : (object)Year;
				pars[1] = DbType.Int16;
				pars[2] = (Year == null) ? 1 : 2;
				pars[3] = ((object)kontoKlucz ?? DBNull.Value);
				pars[4] = DbType.AnsiString;
				pars[5] = ((kontoKlucz == null) ? 1 : kontoKlucz.Length);
				pars[6] = (ImportWbNumber == null) ? DBNull.Value : (object)ImportWbNumber;
				pars[7] = DbType.Int64;
				pars[8] = (ImportWbNumber == null) ? 1 : 8;
				pars[9] = (infraLpWB == null) ? DBNull.Value : (object)infraLpWB;
				pars[10] = DbType.Int16;
				pars[11] = (infraLpWB == null) ? 1 : 2;
				baza1.PolBezW(cmdstr, pars);
				// Commit and close happen only for a transaction this method opened; a nested call
				// leaves the commit to its caller.
				if (freshTransaction)
				{
					baza.ZamknijTransakcje(true);
					baza.ZamknijPolaczenie();
				}
			}
			catch (Exception ex)
			{
				// On failure a self-opened transaction is rolled back, undoing the Update as well,
				// before the exception is passed on.
				if (freshTransaction)
				{
					baza.ZamknijTransakcje(false);
					baza.ZamknijPolaczenie();
				}
				// Every exception reaches the caller; the method never returns false.
				throw ex;
			}
			return true;
		}
		/// <summary>
		/// Builds an object from a DataRow that has the HBWBImpDet columns. Each field is filled in
		/// its own try block, so a missing column or an unparsable value leaves only that field
		/// null and the rest still load.
		/// </summary>
		public static BankImportDetail DataRow2HBWBImpDet(DataRow dr)
		{
			BankImportDetail x;
			try
			{
				x = new BankImportDetail();
				try
				{
					// Integers are read by parsing the column's text. A DBNull cell gives null. A
					// value that does not parse as int throws inside the block and leaves Year
					// null without stopping the other fields.
					x.Year = ((!dr.IsNull("Rok")) ? new int?(int.Parse(dr["Rok"].ToString())) : null);
				}
				catch
				{
				}
				try
				{
					x.kontoKlucz = (dr.IsNull("KontoKlucz") ? null : dr["KontoKlucz"].ToString());
				}
				catch
				{
				}
				try
				{
					x.ImportWbNumber = ((!dr.IsNull("ImpNrWB")) ? new long?(long.Parse(dr["ImpNrWB"].ToString())) : null);
				}
				catch
				{
				}
				try
				{
					x.infraLpWB = ((!dr.IsNull("InfraLpWB")) ? new int?(int.Parse(dr["InfraLpWB"].ToString())) : null);
				}
				catch
				{
				}
				try
				{
					// Dates round-trip through ToString and DateTime.Parse under the current
					// culture. Both steps use the same culture, so a value formatted on this
					// machine parses back.
					x.impDataWaluty = ((!dr.IsNull("ImpDataWaluty")) ? new DateTime?(DateTime.Parse(dr["ImpDataWaluty"].ToString())) : null);
				}
				catch
				{
				}
				try
				{
					x.impOpisOperacji = (dr.IsNull("ImpOpisOperacji") ? null : dr["ImpOpisOperacji"].ToString());
				}
				catch
				{
				}
				try
				{
					x.impRefKlienta = (dr.IsNull("ImpRefKlienta") ? null : dr["ImpRefKlienta"].ToString());
				}
				catch
				{
				}
				try
				{
					x.impRefBanku = (dr.IsNull("ImpRefBanku") ? null : dr["ImpRefBanku"].ToString());
				}
				catch
				{
				}
				try
				{
					x.impBankKTH = (dr.IsNull("ImpBankKTH") ? null : dr["ImpBankKTH"].ToString());
				}
				catch
				{
				}
				try
				{
					x.impRachKTH = (dr.IsNull("ImpRachKTH") ? null : dr["ImpRachKTH"].ToString());
				}
				catch
				{
				}
				try
				{
					x.ImportKthName1 = (dr.IsNull("ImpNazwaKth1") ? null : dr["ImpNazwaKth1"].ToString());
				}
				catch
				{
				}
				try
				{
					x.ImportKthName2 = (dr.IsNull("ImpNazwaKth2") ? null : dr["ImpNazwaKth2"].ToString());
				}
				catch
				{
				}
				try
				{
					x.ImportKthPostalCode = (dr.IsNull("ImpKodPocztowyKth") ? null : dr["ImpKodPocztowyKth"].ToString());
				}
				catch
				{
				}
				try
				{
					x.impMiastoKth = (dr.IsNull("ImpMiastoKth") ? null : dr["ImpMiastoKth"].ToString());
				}
				catch
				{
				}
				try
				{
					x.impUlicaKth = (dr.IsNull("ImpUlicaKth") ? null : dr["ImpUlicaKth"].ToString());
				}
				catch
				{
				}
				try
				{
					x.impTresc1 = (dr.IsNull("ImpTresc1") ? null : dr["ImpTresc1"].ToString());
				}
				catch
				{
				}
				try
				{
					x.impTresc2 = (dr.IsNull("ImpTresc2") ? null : dr["ImpTresc2"].ToString());
				}
				catch
				{
				}
				try
				{
					x.ImportDetail1 = (dr.IsNull("ImpSzczeg1") ? null : dr["ImpSzczeg1"].ToString());
				}
				catch
				{
				}
				try
				{
					x.ImportDetail2 = (dr.IsNull("ImpSzczeg2") ? null : dr["ImpSzczeg2"].ToString());
				}
				catch
				{
				}
				try
				{
					x.ImportDetail3 = (dr.IsNull("ImpSzczeg3") ? null : dr["ImpSzczeg3"].ToString());
				}
				catch
				{
				}
				try
				{
					x.ImportDetail4 = (dr.IsNull("ImpSzczeg4") ? null : dr["ImpSzczeg4"].ToString());
				}
				catch
				{
				}
				try
				{
					x.ImportDetail5 = (dr.IsNull("ImpSzczeg5") ? null : dr["ImpSzczeg5"].ToString());
				}
				catch
				{
				}
				try
				{
					x.ImportDetail6 = (dr.IsNull("ImpSzczeg6") ? null : dr["ImpSzczeg6"].ToString());
				}
				catch
				{
				}
				try
				{
					x.impKodOperacjiKlucz = (dr.IsNull("ImpKodOperacjiKlucz") ? null : dr["ImpKodOperacjiKlucz"].ToString());
				}
				catch
				{
				}
				try
				{
					x.impNazwaOper = (dr.IsNull("ImpNazwaOper") ? null : dr["ImpNazwaOper"].ToString());
				}
				catch
				{
				}
				try
				{
					x.impKodTranSWIFT = (dr.IsNull("ImpKodTranSWIFT") ? null : dr["ImpKodTranSWIFT"].ToString());
				}
				catch
				{
				}
				try
				{
					x.impKodTranBanku = ((!dr.IsNull("ImpKodTranBanku")) ? new int?(int.Parse(dr["ImpKodTranBanku"].ToString())) : null);
				}
				catch
				{
				}
				try
				{
					// Only the first character of the text is kept; for example, "W" gives 'W'. An
					// empty string throws on index 0, is caught, and leaves the field null.
					x.impStrona = ((!dr.IsNull("ImpStrona")) ? new char?(dr["ImpStrona"].ToString()[0]) : null);
				}
				catch
				{
				}
				try
				{
					// Decimals also round-trip through text under the current culture, so amounts
					// keep their full scale, for example "1234.50" back to 1234.50.
					x.ImportAmountPln = ((!dr.IsNull("ImpKwotaPLN")) ? new decimal?(decimal.Parse(dr["ImpKwotaPLN"].ToString())) : null);
				}
				catch
				{
				}
				try
				{
					x.impKurs = ((!dr.IsNull("ImpKurs")) ? new decimal?(decimal.Parse(dr["ImpKurs"].ToString())) : null);
				}
				catch
				{
				}
				try
				{
					x.ImportAmountCurrency = ((!dr.IsNull("ImpKwotaWAL")) ? new decimal?(decimal.Parse(dr["ImpKwotaWAL"].ToString())) : null);
				}
				catch
				{
				}
				try
				{
					x.impJednPrzel = ((!dr.IsNull("ImpJednPrzel")) ? new decimal?(decimal.Parse(dr["ImpJednPrzel"].ToString())) : null);
				}
				catch
				{
				}
				try
				{
					// bool.Parse accepts the "True" and "False" text that a boolean column
					// produces. A column holding 1 or 0 as numbers would not parse and the field
					// would stay null.
					x.impBledy = ((!dr.IsNull("ImpBledy")) ? new bool?(bool.Parse(dr["ImpBledy"].ToString())) : null);
				}
				catch
				{
				}
				try
				{
					x.impBledyInfo = (dr.IsNull("ImpBledyInfo") ? null : dr["ImpBledyInfo"].ToString());
				}
				catch
				{
				}
				try
				{
					x.infraJakKth = ((!dr.IsNull("InfraJakKth")) ? new char?(dr["InfraJakKth"].ToString()[0]) : null);
				}
				catch
				{
				}
				try
				{
					x.sySlow = (dr.IsNull("SySlow") ? null : dr["SySlow"].ToString());
				}
				catch
				{
				}
				try
				{
					x.SyKthCode = (dr.IsNull("SyKth") ? null : dr["SyKth"].ToString());
				}
				catch
				{
				}
				try
				{
					x.infraOkresPrzelewu = ((!dr.IsNull("InfraOkresPrzelewu")) ? new int?(int.Parse(dr["InfraOkresPrzelewu"].ToString())) : null);
				}
				catch
				{
				}
				try
				{
					x.infraSystemPrzelewu = (dr.IsNull("InfraSystemPrzelewu") ? null : dr["InfraSystemPrzelewu"].ToString());
				}
				catch
				{
				}
				try
				{
					x.infraNrPrzelewu = ((!dr.IsNull("InfraNrPrzelewu")) ? new float?(float.Parse(dr["InfraNrPrzelewu"].ToString())) : null);
				}
				catch
				{
				}
				try
				{
					x.infraAlgKth = (dr.IsNull("InfraAlgKth") ? null : dr["InfraAlgKth"].ToString());
				}
				catch
				{
				}
				try
				{
					x.infraWeryfKth = ((!dr.IsNull("InfraWeryfKth")) ? new bool?(bool.Parse(dr["InfraWeryfKth"].ToString())) : null);
				}
				catch
				{
				}
				try
				{
					x.infraAlgPary = (dr.IsNull("InfraAlgPary") ? null : dr["InfraAlgPary"].ToString());
				}
				catch
				{
				}
				try
				{
					x.infraWeryfPary = ((!dr.IsNull("InfraWeryfPary")) ? new bool?(bool.Parse(dr["InfraWeryfPary"].ToString())) : null);
				}
				catch
				{
				}
				try
				{
					x.infraNrPary = (dr.IsNull("InfraNrPary") ? null : dr["InfraNrPary"].ToString());
				}
				catch
				{
				}
				try
				{
					x.infraRodzDokRozrach = (dr.IsNull("InfraRodzDokRozrach") ? null : dr["InfraRodzDokRozrach"].ToString());
				}
				catch
				{
				}
				try
				{
					x.infraSchemat = (dr.IsNull("InfraSchemat") ? null : dr["InfraSchemat"].ToString());
				}
				catch
				{
				}
				try
				{
					x.okresO = ((!dr.IsNull("OkresO")) ? new int?(int.Parse(dr["OkresO"].ToString())) : null);
				}
				catch
				{
				}
				try
				{
					x.kontoKsiegowe = (dr.IsNull("KontoKsiegowe") ? null : dr["KontoKsiegowe"].ToString());
				}
				catch
				{
				}
				try
				{
					x.infraStatus = ((!dr.IsNull("InfraStatus")) ? new char?(dr["InfraStatus"].ToString()[0]) : null);
				}
				catch
				{
				}
				try
				{
					x.infraAnulowany = ((!dr.IsNull("InfraAnulowany")) ? new bool?(bool.Parse(dr["InfraAnulowany"].ToString())) : null);
				}
				catch
				{
				}
				try
				{
					x.oper = (dr.IsNull("Oper") ? null : dr["Oper"].ToString());
				}
				catch
				{
				}
				try
				{
					x.dataCzas = ((!dr.IsNull("DataCzas")) ? new DateTime?(DateTime.Parse(dr["DataCzas"].ToString())) : null);
				}
				catch
				{
				}
				// Reached whenever the object was created, even if every field block failed; such
				// an object has all fields null.
				return x;
			}
			catch
			{
			}
			// Only reached when something outside the per-field blocks throws, in which case the
			// caller gets null instead of an exception.
			return null;
		}
		/// <summary>
		/// Returns the index of the row in dt whose four key columns match x, or -1 when x is null
		/// or no row matches.
		/// </summary>
		public static int FindRowIndex(BankImportDetail x, DataTable dt)
		{
			if (x != null)
			{
				int r;
				for (r = 0; r < dt.Rows.Count; r++)
				{
					// Matching compares text forms. A null nullable field gives "", and a DBNull
					// cell also gives "", so a null key part matches an empty cell. The method
					// calls ToString on kontoKlucz, so it must not be null.
					if (dt.Rows[r]["Rok"].ToString() == x.Year.ToString() && dt.Rows[r]["KontoKlucz"].ToString() == x.kontoKlucz.ToString() && dt.Rows[r]["ImpNrWB"].ToString() == x.ImportWbNumber.ToString() && dt.Rows[r]["InfraLpWB"].ToString() == x.infraLpWB.ToString())
					{
						break;
					}
				}
				// The loop leaves r equal to Rows.Count only when no row broke out early, which
				// separates "not found" from a match at the last index.
				if (r != dt.Rows.Count)
				{
					return r;
				}
			}
			return -1;
		}
		/// <summary>
		/// Returns the first row of dt whose named column, as text, equals wartKolumny exactly,
		/// converted through DataRow2HBWBImpDet. It returns null when no row matches.
		/// </summary>
		public static BankImportDetail FindByColumn(string nazwaKolumny, string wartKolumny, DataTable dt)
		{
			try
			{
				int i;
				for (i = 0; i < dt.Rows.Count; i++)
				{
					// Comparison is ordinal and case-sensitive on the cell's ToString text; a
					// DBNull cell compares as "", so passing "" finds the first empty cell.
					if (dt.Rows[i][nazwaKolumny].ToString() == wartKolumny)
					{
						break;
					}
				}
				// Falling off the loop means no match; a DataTable with no rows also lands here
				// and returns null.
				if (i == dt.Rows.Count)
				{
					return null;
				}
				// An unknown column name throws inside the loop. The catch below turns that, like
				// any conversion failure, into a null result.
				return BankImportDetail.DataRow2HBWBImpDet(dt.Rows[i]);
			}
			catch
			{
			}
			return null;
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
		public string I_DajKlucz() { return GetKey(); }
		public string GetKey()
		{
			return "";
		}
        /// <summary>
        /// Loads only the rows for one year and one account into the HBWBImpDet table of the
        /// caller's DataSet. The account is required, since its Length is read to build the
        /// parameter.
        /// </summary>
        public static DataSet GetAllForYearAndAccount(int rok, string kontoklucz, DataSet ds)
        {
            // The year goes in as Int32 with size 4 and the account as DbType.String with its
            // length. Other methods use Int16 and AnsiString for these columns.
            baza.PolDajDS_DA("select rok, kontoKlucz, impNrWB, infraLpWB, impDataWaluty, impOpisOperacji, impRefKlienta, impRefBanku, impBankKTH, impRachKTH, impNazwaKth1, impNazwaKth2, impKodPocztowyKth, impMiastoKth, impUlicaKth, impTresc1, impTresc2, impSzczeg1, impSzczeg2, impSzczeg3, impSzczeg4, impSzczeg5, impSzczeg6, impKodOperacjiKlucz, impNazwaOper, impKodTranSWIFT, impKodTranBanku, impStrona, impKwotaPLN, impKurs, impKwotaWAL, impJednPrzel, impBledy, impBledyInfo, infraJakKth, sySlow, syKth, infraOkresPrzelewu, infraSystemPrzelewu, infraNrPrzelewu, infraAlgKth, infraWeryfKth, infraAlgPary, infraWeryfPary, infraNrPary, infraRodzDokRozrach, infraSchemat,okresO, kontoKsiegowe , infraStatus, infraAnulowany, oper, dataCzas from HBWBImpDet where rok = @0 and kontoklucz = @1", "HBWBImpDet", ds,
                new object[] { rok, System.Data.DbType.Int32, 4, kontoklucz, System.Data.DbType.String, kontoklucz.Length });
            // Sets the same four-column primary key as GetAll, so rows loaded by either method can
            // be looked up with Rows.Find.
            ds.Tables["HBWBImpDet"].PrimaryKey = new DataColumn[]
            {
                ds.Tables["HBWBImpDet"].Columns["Rok"],
                ds.Tables["HBWBImpDet"].Columns["KontoKlucz"],
                ds.Tables["HBWBImpDet"].Columns["ImpNrWB"],
                ds.Tables["HBWBImpDet"].Columns["InfraLpWB"]
            };
            return ds;
        }
        /// <summary>
        /// Loads the detail rows of one header (year, account, number) and adds columns for a
        /// counterparty name, a flag, a cleaned NIP, a country code and a register check result.
        /// The extra columns sit beside the raw columns in the HBWBImpDet table.
        /// </summary>
        public static DataSet DajWszystkoDlaNaglowka(int rok, string kontoklucz, long impNrWB, DataSet ds)
        {
            // XNagObEw is matched on SySlow to get Kategoria. With 'K' the name and NIP come from
            // XSlKth; with 'O', or when SySlow is 'XKP', they come from XKOP matched on NrEwid.
            // COALESCE shows whichever name was found. The NIP has dashes and spaces removed, for
            // example "123-45 67" gives "1234567", and an empty result becomes NULL. OUTER APPLY
            // takes at most one XBialeKontaRaport row for the header's ImpDataWB, the row's
            // ImpRachKTH and that NIP, and only when an XSlKth row matched. The inner join to
            // HBWBImpNag drops detail rows that have no header.
            var sql = @"SELECT	det.rok, det.kontoKlucz, det.impNrWB, det.infraLpWB, det.impDataWaluty, det.impOpisOperacji, det.impRefKlienta, det.impRefBanku, det.impBankKTH, det.impRachKTH, det.impNazwaKth1, det.impNazwaKth2, det.impKodPocztowyKth, det.impMiastoKth, det.impUlicaKth, det.impTresc1, det.impTresc2, det.impSzczeg1, det.impSzczeg2, det.impSzczeg3, det.impSzczeg4, det.impSzczeg5, det.impSzczeg6, det.impKodOperacjiKlucz, det.impNazwaOper, det.impKodTranSWIFT, det.impKodTranBanku, det.impStrona, det.impKwotaPLN, det.impKurs, impKwotaWAL, det.impJednPrzel, det.impBledy, det.impBledyInfo, det.infraJakKth, det.sySlow, det.syKth, det.infraOkresPrzelewu, det.infraSystemPrzelewu, det.infraNrPrzelewu, det.infraAlgKth, det.infraWeryfKth, det.infraAlgPary, det.infraWeryfPary, det.infraNrPary, det.infraRodzDokRozrach, det.infraSchemat,det.okresO,det.kontoKsiegowe, det.infraStatus, det.infraAnulowany, det.oper, det.dataCzas, COALESCE(kth.NaSkrKth, xkop.NazwaSkr) XSlKthXKopNazwaSkr, CASE WHEN nagObEw.Kategoria = 'K' THEN 1 ELSE 0 END CzyXSlKth, CASE WHEN REPLACE(REPLACE(kth.NIP, '-', ''), ' ', '') <> '' THEN REPLACE(REPLACE(kth.NIP, '-', ''), ' ', '') END XSlKthNIP, kth.SyKraj XSlKthSyKraj, BialeKonto.WynikSprawdzenia XBialeKontaRaportWynikSprawdzenia
FROM	HBWBImpDet det
LEFT OUTER JOIN XNagObEw nagObEw
	ON	nagObEw.SySlow = det.SySlow
LEFT OUTER JOIN	XSlKth kth
	ON	kth.SySlow = det.SySlow
	AND	kth.SyKth = det.SyKth
	AND	nagObEw.Kategoria = 'K'
LEFT OUTER JOIN	XKOP xkop
	ON	xkop.SySlow = det.SySlow
	AND	xkop.NrEwid = det.SyKth
	AND	(nagObEw.Kategoria = 'O'
		OR det.SySlow = 'XKP')
INNER JOIN HBWBImpNag N
	ON	det.Rok = N.Rok
	AND	det.KontoKlucz = N.KontoKlucz
	AND	det.ImpNrWB = N.ImpNrWb
OUTER APPLY
(
	SELECT	TOP(1) *
	FROM	XBialeKontaRaport R
	WHERE	Kth.SySlow IS NOT NULL
		AND R.Data = N.ImpDataWB
		AND	R.KontoBankowe = det.ImpRachKTH
		AND	R.NIP = CASE WHEN REPLACE(REPLACE(Kth.NIP, '-', ''), ' ', '') <> '' THEN REPLACE(REPLACE(Kth.NIP, '-', ''), ' ', '') ELSE '' END
) BialeKonto
WHERE	det.rok = @0 
	AND	det.kontoklucz = @1 
	AND	det.impNrWB = @2";

            // Three placeholders, nine slots: year as Int32, account as String with its length,
            // header number as Int64 with size 8.
            baza.PolDajDS_DA(sql, "HBWBImpDet", ds,
                new object[] { rok, System.Data.DbType.Int32, 4, kontoklucz, System.Data.DbType.String, kontoklucz.Length, impNrWB, System.Data.DbType.Int64, 8 });
            // Keeps the same key as the other loaders. Any join that returned two rows for one
            // detail line would make setting the key fail.
            ds.Tables["HBWBImpDet"].PrimaryKey = new DataColumn[]
            {
                ds.Tables["HBWBImpDet"].Columns["Rok"],
                ds.Tables["HBWBImpDet"].Columns["KontoKlucz"],
                ds.Tables["HBWBImpDet"].Columns["ImpNrWB"],
                ds.Tables["HBWBImpDet"].Columns["InfraLpWB"]
            };
            return ds;
        }
        /// <summary>
        /// Loads detail rows for one period (column OkresO) and account, with the counterparty name
        /// column. When tylkoNieZadekretowane is true, it keeps only rows whose header has a null
        /// FKNrDowodu.
        /// </summary>
        public static DataSet DajWszystkoDlaOkresuIKonta(int okresO, string kontoklucz, bool tylkoNieZadekretowane, DataSet ds)
        {
            // The filter (@2 = 0 OR nag.FKNrDowodu IS NULL) passes every row when the flag is
            // false. When the flag is true, only rows whose header FKNrDowodu is NULL remain.
            var sql = @"SELECT	det.rok, det.kontoKlucz, det.impNrWB, det.infraLpWB, det.impDataWaluty, det.impOpisOperacji, det.impRefKlienta, det.impRefBanku, det.impBankKTH, det.impRachKTH, det.impNazwaKth1, det.impNazwaKth2, det.impKodPocztowyKth, det.impMiastoKth, det.impUlicaKth, det.impTresc1, det.impTresc2, det.impSzczeg1, det.impSzczeg2, det.impSzczeg3, det.impSzczeg4, det.impSzczeg5, det.impSzczeg6, det.impKodOperacjiKlucz, det.impNazwaOper, det.impKodTranSWIFT, det.impKodTranBanku, det.impStrona, det.impKwotaPLN, det.impKurs, impKwotaWAL, det.impJednPrzel, det.impBledy, det.impBledyInfo, det.infraJakKth, det.sySlow, det.syKth, det.infraOkresPrzelewu, det.infraSystemPrzelewu, det.infraNrPrzelewu, det.infraAlgKth, det.infraWeryfKth, det.infraAlgPary, det.infraWeryfPary, det.infraNrPary, det.infraRodzDokRozrach, det.infraSchemat,det.okresO,det.kontoKsiegowe, det.infraStatus, det.infraAnulowany, det.oper, det.dataCzas, COALESCE(kth.NaSkrKth, xkop.NazwaSkr) XSlKthXKopNazwaSkr
FROM	HBWBImpDet det
LEFT OUTER JOIN XNagObEw nagObEw
	ON	nagObEw.SySlow = det.SySlow
LEFT OUTER JOIN	XSlKth kth
	ON	kth.SySlow = det.SySlow
	AND	kth.SyKth = det.SyKth
	AND	nagObEw.Kategoria = 'K'
LEFT OUTER JOIN	XKOP xkop
	ON	xkop.SySlow = det.SySlow
	AND	xkop.NrEwid = det.SyKth
	AND	(nagObEw.Kategoria = 'O'
		OR det.SySlow = 'XKP')
INNER JOIN HBWBImpNag nag
    ON  nag.rok = det.rok
    AND nag.kontoKlucz = det.kontoKlucz
    AND nag.impNrWB = det.impNrWB
WHERE	det.OkresO = @0 
	AND	det.KontoKlucz = @1
    AND (@2 = 0
        OR nag.FKNrDowodu IS NULL)";

            // The flag is bound as DbType.Boolean with size 1 and compared against 0 in SQL, so
            // false binds as 0 and disables the header filter.
            baza.PolDajDS_DA(sql, "HBWBImpDet", ds,
                new object[] { okresO, System.Data.DbType.Int32, 4, kontoklucz, System.Data.DbType.String, kontoklucz.Length, tylkoNieZadekretowane, System.Data.DbType.Boolean, 1 });
            ds.Tables["HBWBImpDet"].PrimaryKey = new DataColumn[]
            {
                ds.Tables["HBWBImpDet"].Columns["Rok"],
                ds.Tables["HBWBImpDet"].Columns["KontoKlucz"],
                ds.Tables["HBWBImpDet"].Columns["ImpNrWB"],
                ds.Tables["HBWBImpDet"].Columns["InfraLpWB"]
            };
            return ds;
        }

        /// <summary>
        /// Lists the distinct operation code and description pairs found on the detail rows of one
        /// account. Each pair becomes a KodOpis, with null kept where the column is NULL.
        /// </summary>
        public static KodOpis[] DajOperacjeDlaKonta(string kontoKlucz)
        {
            // DISTINCT applies to the pair, so one code with two different descriptions yields two
            // entries.
            var sql = @"SELECT	DISTINCT ImpKodOperacjiKlucz, ImpOpisOperacji
FROM	HBWBImpDet
WHERE	KontoKlucz = @0";

            var result = new List<KodOpis>();
            // The reader is disposed by the using block once all rows are read. The account must
            // be non-null because its Length is read.
            using (var dr = baza.PolDajDataReader(sql, new object[] { kontoKlucz, DbType.AnsiString, kontoKlucz.Length }))
                while (dr.Read())
                    result.Add(new KodOpis(dr.IsDBNull(0) ? null : dr.GetString(0), dr.IsDBNull(1) ? null : dr.GetString(1)));

            // The array follows the reader's order; the query has no ORDER BY, so callers should
            // not rely on any order.
            return result.ToArray();
        }

        /// <summary>
        /// Lists the distinct ImpStrona values, as strings, used by one account and operation code.
        /// Both arguments must be non-null because their lengths are bound as sizes.
        /// </summary>
        public static string[] DajStronyDlaOperacji(string kontoKlucz, string kodOperacji)
        {
            var sql = @"SELECT	DISTINCT ImpStrona
FROM	HBWBImpDet
WHERE	KontoKlucz = @0
    AND ImpKodOperacjiKlucz = @1";

            var result = new List<string>();
            // Both values are bound as AnsiString with their own lengths, matching how Dopisz and
            // Update bind these columns.
            using (var dr = baza.PolDajDataReader(sql, new object[] { kontoKlucz, DbType.AnsiString, kontoKlucz.Length, kodOperacji, DbType.AnsiString, kodOperacji.Length }))
                while (dr.Read())
                    result.Add(dr.GetString(0));

            return result.ToArray();
        }
    }
}
