/*
 * Writes, deletes and reads rows of the MDTDecyzjeWITD table through the shared baza helper,
 * matching rows by NrDec. Modyfikuj rewrites every column of one row, and Usun runs it inside a
 * transaction just before deleting that row. DataRow2MDTDecyzjeWITD turns a fetched DataRow back
 * into an object, and the two lookup methods search a DataTable already in memory. The remaining
 * static methods run their own queries: a list of decisions whose deadlines can be corrected, the
 * interest rate for one decision, a table-wide account number update, and a debtor filter fragment
 * for SQL.
 */
#pragma warning disable 1591

namespace Infra.Mandaty
{
	using System;
	using System.Data;
	using Infra;
	using Infra.Bazy;
	using Infra.Bezpieczenstwo;
	using Infra.NarzedziaXml;
	using Infra.Formy;
	using Infra.Standardy;
	using C1.Win.C1FlexGrid;



	// 
	// Ten plik zawiera definicję klasy MDTDecyzjeWITD 
	//
	// Zawiera metody:
	//
	// Modyfikuj() -- zapis obiektu (objekt musi istniec w bazie)
	// Usun() -- usuwanie obiektu objekt musi istniec w bazie)
	// 



    public partial class MDTDecyzjeWITD : IKlasaDziedzinowa
    {
		#region Class MDTDecyzjeWITD implementation

		/// <summary>
		/// Updates the row whose NrDec equals the object's nrDec, so this method cannot change the
		/// key itself. Each value is passed as a triple of value, DbType and size. Null values
		/// become DBNull with size 1, strings take their length, dates take 4, flags take 1, and
		/// decimals are wrapped in DecimalParameter with 8 and 2 and size 5. Oper is taken from
		/// permissions.Login and DataCzas from the server's GetDate(), not from the object's own
		/// fields.
		/// </summary>
		public bool Modyfikuj()
		{ baza.PolBezW(
            @"update MDTDecyzjeWITD set Dluznik=@0, SySlow=@1, SyKth=@2, NrDec=@3, NrPorz=@4, DataWystawienia=@5, DataWprowadzenia=@6, DataOtrzymania=@7, TerminPlatnosci=@8, KwotaDecyzji=@9, NrPary=@10, NrKonta=@11, WskGITD=@12, DataWplGITD=@13, DataRozstGITD=@14, DataGITD=@15, DataOtrzGITD=@16, WynikGITD=@17, NrDecGITD=@18, KwotaGITD=@19, WskSad=@20, DataRozstSad=@21, DataSad=@22, WynikSad=@23, KwotaSad=@24, WskWstrzymaj=@25, WskRaty=@26, DataWplywuRaty=@27, DataRozstRaty=@28, WynikRaty=@29, KwotaRaty=@30, WskTytul=@31, KwotaTytul=@32, DataTytul=@33, NrTyt=@34, Uwagi=@35, WskOdsetki=@36, DataUmorzenia=@37, DataSkutCzyn=@38, Oper=@39, DataCzas=GetDate() where NrDec=@40",
Debtor.HasValue?(object)Debtor:DBNull.Value,System.Data.DbType.Int32,Debtor.HasValue?4:1,
 sySlow != null?(object)sySlow:DBNull.Value,System.Data.DbType.AnsiString,							sySlow == null?1:sySlow.Length,
 KthCode != null?(object)KthCode:DBNull.Value,System.Data.DbType.AnsiString,							KthCode == null?1:KthCode.Length,
 nrDec != null?(object)nrDec:DBNull.Value,System.Data.DbType.AnsiString,							nrDec == null?1:nrDec.Length,
 OrderNumber != null?(object)OrderNumber:DBNull.Value,System.Data.DbType.AnsiString,							OrderNumber == null?1:OrderNumber.Length,
dataWystawienia.HasValue?(object)dataWystawienia:DBNull.Value,System.Data.DbType.DateTime,dataWystawienia.HasValue?4:1,
dataWprowadzenia.HasValue?(object)dataWprowadzenia:DBNull.Value,System.Data.DbType.DateTime,dataWprowadzenia.HasValue?4:1,
dataOtrzymania.HasValue?(object)dataOtrzymania:DBNull.Value,System.Data.DbType.DateTime,dataOtrzymania.HasValue?4:1,
terminPlatnosci.HasValue?(object)terminPlatnosci:DBNull.Value,System.Data.DbType.DateTime,terminPlatnosci.HasValue?4:1,
new DecimalParameter(DecisionAmount.HasValue?(object)DecisionAmount:DBNull.Value,8,2),System.Data.DbType.Decimal,5,
 nrPary != null?(object)nrPary:DBNull.Value,System.Data.DbType.AnsiString,							nrPary == null?1:nrPary.Length,
 nrKonta != null?(object)nrKonta:DBNull.Value,System.Data.DbType.AnsiString,							nrKonta == null?1:nrKonta.Length,
wskGITD.HasValue?(object)wskGITD:DBNull.Value,System.Data.DbType.Boolean,wskGITD.HasValue?1:1,
dataWplGITD.HasValue?(object)dataWplGITD:DBNull.Value,System.Data.DbType.DateTime,dataWplGITD.HasValue?4:1,
dataRozstGITD.HasValue?(object)dataRozstGITD:DBNull.Value,System.Data.DbType.DateTime,dataRozstGITD.HasValue?4:1,
dataGITD.HasValue?(object)dataGITD:DBNull.Value,System.Data.DbType.DateTime,dataGITD.HasValue?4:1,
dataOtrzGITD.HasValue?(object)dataOtrzGITD:DBNull.Value,System.Data.DbType.DateTime,dataOtrzGITD.HasValue?4:1,
 wynikGITD != null?(object)wynikGITD:DBNull.Value,System.Data.DbType.AnsiString,							wynikGITD == null?1:wynikGITD.Length,
 nrDecGITD != null?(object)nrDecGITD:DBNull.Value,System.Data.DbType.AnsiString,							nrDecGITD == null?1:nrDecGITD.Length,
new DecimalParameter(kwotaGITD.HasValue?(object)kwotaGITD:DBNull.Value,8,2),System.Data.DbType.Decimal,5,
CourtIndicator.HasValue?(object)CourtIndicator:DBNull.Value,System.Data.DbType.Boolean,CourtIndicator.HasValue?1:1,
dataRozstSad.HasValue?(object)dataRozstSad:DBNull.Value,System.Data.DbType.DateTime,dataRozstSad.HasValue?4:1,
dataSad.HasValue?(object)dataSad:DBNull.Value,System.Data.DbType.DateTime,dataSad.HasValue?4:1,
 CourtResult != null?(object)CourtResult:DBNull.Value,System.Data.DbType.AnsiString,							CourtResult == null?1:CourtResult.Length,
new DecimalParameter(CourtAmount.HasValue?(object)CourtAmount:DBNull.Value,8,2),System.Data.DbType.Decimal,5,
SuspendIndicator.HasValue?(object)SuspendIndicator:DBNull.Value,System.Data.DbType.Boolean,SuspendIndicator.HasValue?1:1,
wskRaty.HasValue?(object)wskRaty:DBNull.Value,System.Data.DbType.Boolean,wskRaty.HasValue?1:1,
dataWplywuRaty.HasValue?(object)dataWplywuRaty:DBNull.Value,System.Data.DbType.DateTime,dataWplywuRaty.HasValue?4:1,
dataRozstRaty.HasValue?(object)dataRozstRaty:DBNull.Value,System.Data.DbType.DateTime,dataRozstRaty.HasValue?4:1,
 wynikRaty != null?(object)wynikRaty:DBNull.Value,System.Data.DbType.AnsiString,							wynikRaty == null?1:wynikRaty.Length,
new DecimalParameter(kwotaRaty.HasValue?(object)kwotaRaty:DBNull.Value,8,2),System.Data.DbType.Decimal,5,
wskTytul.HasValue?(object)wskTytul:DBNull.Value,System.Data.DbType.Boolean,wskTytul.HasValue?1:1,
new DecimalParameter(kwotaTytul.HasValue?(object)kwotaTytul:DBNull.Value,8,2),System.Data.DbType.Decimal,5,
dataTytul.HasValue?(object)dataTytul:DBNull.Value,System.Data.DbType.DateTime,dataTytul.HasValue?4:1,
 TitleNumber != null?(object)TitleNumber:DBNull.Value,System.Data.DbType.AnsiString,							TitleNumber == null?1:TitleNumber.Length,
 Remarks != null?(object)Remarks:DBNull.Value,System.Data.DbType.AnsiString,							Remarks == null?1:Remarks.Length,
InterestIndicator.HasValue?(object)InterestIndicator:DBNull.Value,System.Data.DbType.Boolean,InterestIndicator.HasValue?1:1,
dataUmorzenia.HasValue?(object)dataUmorzenia:DBNull.Value,System.Data.DbType.DateTime,dataUmorzenia.HasValue?4:1,
dataSkutCzyn.HasValue?(object)dataSkutCzyn:DBNull.Value,System.Data.DbType.DateTime,dataSkutCzyn.HasValue?4:1,
permissions.Login,System.Data.DbType.AnsiString,permissions.Login.Length,
 nrDec != null?(object)nrDec:DBNull.Value,System.Data.DbType.AnsiString,							nrDec == null?1:nrDec.Length
 );

			// Returns true once PolBezW comes back; any database error is thrown out of the method
			// instead.
			return true;
		}

		/// <summary>
		/// Deletes the row matching nrDec and returns true, or rethrows the first failure after
		/// rolling back.
		/// </summary>
		public bool Usun()
		{ 
			baza.OtworzPolaczenie();
			// iTrans records what OtworzTransakcje returned, and the commit or rollback below runs
			// only when it is true; when it is false, neither the transaction nor the connection
			// is closed here.
			bool iTrans = baza.OtworzTransakcje();

			// These fields are set on the object, but Modyfikuj sends permissions.Login and
			// GetDate() on its own, so the stored row does not read them.
			this.oper = permissions.Login;
			this.dataCzas = DateTime.Now;

			try
			{
				// Rewriting the row first, in the same transaction, stamps Oper and DataCzas with
				// this login and the server time right before the delete; if the delete then
				// fails, the rollback undoes this update too.
				this.Modyfikuj();

				baza.PolBezW(
	            @"delete from MDTDecyzjeWITD where NrDec=@0 ",
	 nrDec != null?(object)nrDec:DBNull.Value,System.Data.DbType.AnsiString,					nrDec == null?1:nrDec.Length
				);

				// Commits only here, after both statements have succeeded.
				if (iTrans)
				 { baza.ZamknijTransakcje(true);
				   baza.ZamknijPolaczenie(); 
				 }
			}
			catch (Exception e)
			{ if (iTrans)
				 { baza.ZamknijTransakcje(false);
				   // Rolls back the update and the delete together, then closes the connection.
				   baza.ZamknijPolaczenie();
				 }
				throw e;
			}

			return true;
		}


		/// <summary>
		/// Builds an object from one row by reading each column in its own try block, so a missing
		/// column or a value that fails to parse leaves just that field at its value after
		/// construction and the rest still load. Numbers, dates and flags are turned into text and
		/// parsed back with the current culture, so a bit column shows as "True" or "False" and
		/// bool.Parse reads it again. DBNull cells become null.
		/// </summary>
		public static MDTDecyzjeWITD DataRow2MDTDecyzjeWITD(DataRow dr)
		{
			try
			{
				// The outer catch can only be reached from here, since every assignment below
				// catches its own errors; in that case the method returns null.
				MDTDecyzjeWITD x = new MDTDecyzjeWITD();

				// A non-numeric value makes int.Parse throw, and the empty catch leaves Debtor
				// unset.
				try { x.Debtor = (int?)(dr.IsNull("Dluznik")? (int?)null:
                   int.Parse(dr["Dluznik"].ToString())); } catch{}

				try { x.sySlow = dr.IsNull("SySlow")? null: dr["SySlow"].ToString(); } catch{}

				try { x.KthCode = dr.IsNull("SyKth")? null: dr["SyKth"].ToString(); } catch{}

				try { x.nrDec = dr.IsNull("NrDec")? null: dr["NrDec"].ToString(); } catch{}

				try { x.OrderNumber = dr.IsNull("NrPorz")? null: dr["NrPorz"].ToString(); } catch{}

				try { x.dataWystawienia = (DateTime?)(dr.IsNull("DataWystawienia")? (DateTime?)null:
                   DateTime.Parse(dr["DataWystawienia"].ToString())); } catch{}

				try { x.dataWprowadzenia = (DateTime?)(dr.IsNull("DataWprowadzenia")? (DateTime?)null:
                   DateTime.Parse(dr["DataWprowadzenia"].ToString())); } catch{}

				try { x.dataOtrzymania = (DateTime?)(dr.IsNull("DataOtrzymania")? (DateTime?)null:
                   DateTime.Parse(dr["DataOtrzymania"].ToString())); } catch{}

				try { x.terminPlatnosci = (DateTime?)(dr.IsNull("TerminPlatnosci")? (DateTime?)null:
                   DateTime.Parse(dr["TerminPlatnosci"].ToString())); } catch{}

				try { x.DecisionAmount = (decimal?)(dr.IsNull("KwotaDecyzji")? (decimal?)null:
                   decimal.Parse(dr["KwotaDecyzji"].ToString())); } catch{}

				try { x.nrPary = dr.IsNull("NrPary")? null: dr["NrPary"].ToString(); } catch{}

				try { x.nrKonta = dr.IsNull("NrKonta")? null: dr["NrKonta"].ToString(); } catch{}

				try { x.wskGITD = (bool?)(dr.IsNull("WskGITD")? (bool?)null:
                   bool.Parse(dr["WskGITD"].ToString())); } catch{}

				try { x.dataWplGITD = (DateTime?)(dr.IsNull("DataWplGITD")? (DateTime?)null:
                   DateTime.Parse(dr["DataWplGITD"].ToString())); } catch{}

				try { x.dataRozstGITD = (DateTime?)(dr.IsNull("DataRozstGITD")? (DateTime?)null:
                   DateTime.Parse(dr["DataRozstGITD"].ToString())); } catch{}

				try { x.dataGITD = (DateTime?)(dr.IsNull("DataGITD")? (DateTime?)null:
                   DateTime.Parse(dr["DataGITD"].ToString())); } catch{}

				try { x.dataOtrzGITD = (DateTime?)(dr.IsNull("DataOtrzGITD")? (DateTime?)null:
                   DateTime.Parse(dr["DataOtrzGITD"].ToString())); } catch{}

				try { x.wynikGITD = dr.IsNull("WynikGITD")? null: dr["WynikGITD"].ToString(); } catch{}

				try { x.nrDecGITD = dr.IsNull("NrDecGITD")? null: dr["NrDecGITD"].ToString(); } catch{}

				try { x.kwotaGITD = (decimal?)(dr.IsNull("KwotaGITD")? (decimal?)null:
                   decimal.Parse(dr["KwotaGITD"].ToString())); } catch{}

				try { x.CourtIndicator = (bool?)(dr.IsNull("WskSad")? (bool?)null:
                   bool.Parse(dr["WskSad"].ToString())); } catch{}

				try { x.dataRozstSad = (DateTime?)(dr.IsNull("DataRozstSad")? (DateTime?)null:
                   DateTime.Parse(dr["DataRozstSad"].ToString())); } catch{}

				try { x.dataSad = (DateTime?)(dr.IsNull("DataSad")? (DateTime?)null:
                   DateTime.Parse(dr["DataSad"].ToString())); } catch{}

				try { x.CourtResult = dr.IsNull("WynikSad")? null: dr["WynikSad"].ToString(); } catch{}

				try { x.CourtAmount = (decimal?)(dr.IsNull("KwotaSad")? (decimal?)null:
                   decimal.Parse(dr["KwotaSad"].ToString())); } catch{}

				try { x.SuspendIndicator = (bool?)(dr.IsNull("WskWstrzymaj")? (bool?)null:
                   bool.Parse(dr["WskWstrzymaj"].ToString())); } catch{}

				try { x.wskRaty = (bool?)(dr.IsNull("WskRaty")? (bool?)null:
                   bool.Parse(dr["WskRaty"].ToString())); } catch{}

				try { x.dataWplywuRaty = (DateTime?)(dr.IsNull("DataWplywuRaty")? (DateTime?)null:
                   DateTime.Parse(dr["DataWplywuRaty"].ToString())); } catch{}

				try { x.dataRozstRaty = (DateTime?)(dr.IsNull("DataRozstRaty")? (DateTime?)null:
                   DateTime.Parse(dr["DataRozstRaty"].ToString())); } catch{}

				try { x.wynikRaty = dr.IsNull("WynikRaty")? null: dr["WynikRaty"].ToString(); } catch{}

				try { x.kwotaRaty = (decimal?)(dr.IsNull("KwotaRaty")? (decimal?)null:
                   decimal.Parse(dr["KwotaRaty"].ToString())); } catch{}

				try { x.wskTytul = (bool?)(dr.IsNull("WskTytul")? (bool?)null:
                   bool.Parse(dr["WskTytul"].ToString())); } catch{}

				try { x.kwotaTytul = (decimal?)(dr.IsNull("KwotaTytul")? (decimal?)null:
                   decimal.Parse(dr["KwotaTytul"].ToString())); } catch{}

				try { x.dataTytul = (DateTime?)(dr.IsNull("DataTytul")? (DateTime?)null:
                   DateTime.Parse(dr["DataTytul"].ToString())); } catch{}

				try { x.TitleNumber = dr.IsNull("NrTyt")? null: dr["NrTyt"].ToString(); } catch{}

				try { x.Remarks = dr.IsNull("Uwagi")? null: dr["Uwagi"].ToString(); } catch{}

				try { x.InterestIndicator = (bool?)(dr.IsNull("WskOdsetki")? (bool?)null:
                   bool.Parse(dr["WskOdsetki"].ToString())); } catch{}

				try { x.dataUmorzenia = (DateTime?)(dr.IsNull("DataUmorzenia")? (DateTime?)null:
                   DateTime.Parse(dr["DataUmorzenia"].ToString())); } catch{}

				try { x.dataSkutCzyn = (DateTime?)(dr.IsNull("DataSkutCzyn")? (DateTime?)null:
                   DateTime.Parse(dr["DataSkutCzyn"].ToString())); } catch{}

				// Oper and DataCzas are read back here, although Modyfikuj never writes them from
				// these fields.
				try { x.oper = dr.IsNull("Oper")? null: dr["Oper"].ToString(); } catch{}

				try { x.dataCzas = (DateTime?)(dr.IsNull("DataCzas")? (DateTime?)null:
                   DateTime.Parse(dr["DataCzas"].ToString())); } catch{}

				return x;
			}
			catch
			{}
            return null;
		}

		/// <summary>
		/// Returns the index of the first row whose NrDec text equals x.nrDec, or -1 when x is null
		/// or nothing matches.
		/// </summary>
		public static int SzukajPozWDT(MDTDecyzjeWITD x,DataTable dt)
		{
			if(x != null)
			{
				int iLoop=0;
				// The loop stops at the first match, so with duplicate NrDec values the lowest
				// index wins; the string comparison is ordinal and case-sensitive.
				for(;iLoop<dt.Rows.Count;iLoop++)
					if(dt.Rows[iLoop]["NrDec"].ToString() == x.nrDec)
						break;

				// iLoop reaches Rows.Count only when no break happened. For example, 3 rows and no
				// match leave iLoop at 3, so the method returns -1.
				if(iLoop==dt.Rows.Count)
					return -1;
				else
					return iLoop;
			}
            return -1;
		}

		/// <summary>
		/// Finds the first row whose nazwaKolumny cell, as text, equals wartKolumny and converts it
		/// with DataRow2MDTDecyzjeWITD. It returns null when nothing matches, or when the lookup
		/// throws, for example on an unknown column name.
		/// </summary>
		public static MDTDecyzjeWITD SzukajPozWDTPoKolumnie(
            String nazwaKolumny, string wartKolumny, DataTable dt) {
			try {
				int iLoop=0;
				for(;iLoop<dt.Rows.Count;iLoop++)
					if(dt.Rows[iLoop][nazwaKolumny].ToString() == wartKolumny)
						break;

				// As above, the loop only runs to the end when no row matched.
				if(iLoop==dt.Rows.Count)
					return null;
				else
                    return DataRow2MDTDecyzjeWITD(dt.Rows[iLoop]);
			}
			catch
			{}
            return null;
		}

		/// <summary>
		/// Fills a table named "Decyzje" in the caller's DataSet and returns that same DataSet.
		/// Wybrana starts at 0 for each row, and the three Nowy... columns start as NULL for the
		/// new deadlines to be entered later. Only decisions issued in a year after 2018 are
		/// listed; rows with a NULL DataWystawienia fail the comparison and are left out.
		/// </summary>
		public static DataSet DajDecyzjeDoPoprawyTerminow(DataSet ds)
		{
			baza.PolDajDS_DA(@"select 0 Wybrana, 
    NrDec,
    Dluznik,
	DataWystawienia, 
	DataOtrzymania DataDoreczeniaDec, 
	TerminPlatnosci TerminPlatnosciDec, 
	NULL NowyTerminPlatnosciDec,
	DataOtrzGITD DataDoreczeniaGITD,
	DataGITD TerminPlatnosciGITD,
	NULL NowyTerminPlatnosciGITD,
	DataRozstSad DataDoreczeniaSad,
	DataSad TerminPlatnosciSad,
	NULL NowyTerminPlatnosciSad
FROM MDTDecyzjeWITD where DATEPART(YEAR, DataWystawienia)>2018"
													,"Decyzje",ds);
            return ds;
		}

		/// <summary>
		/// Returns the interest rate in force on the decision's reference date, or zero when
		/// anything fails. This covers a null nrDec, no matching rate or a value that does not
		/// parse.
		/// </summary>
		public static decimal DajStawkeOdsetekDlaDecyzji(string nrDec)
		{ 
		   try 
		   {
			   // The reference date is dataRozstGITD when nrDecGITD is a non-empty string,
			   // otherwise DataWystawienia; a NULL nrDecGITD makes the comparison unknown, so the
			   // CASE falls to DataWystawienia. Only rates of the kind stored in MDTParGlob under
			   // '100Odsetki' are used. DataOd must be earlier than the reference date plus one
			   // day, and no earlier than the latest such DataOd. Example: with rates starting on
			   // days 1 and 10 and a reference on day 10, the bound is day 11, the latest start
			   // below it is day 10, and that rate is returned. The same nrDec is passed twice,
			   // once for @0 and once for @1. With no ORDER BY, Rows[0] is whichever row the
			   // server returns first.
			   return decimal.Parse(baza.PolDajDT_DA(@"select stawka from XSlOdsetek xOds
		WHERE DataOd<DATEADD(dd,1,(select case 
						when ec.nrDecGITD<>'' then dataRozstGITD
						else ec.DataWystawienia
						end NrDec 
					from MDTDecyzjeWITD ec where ec.NrDec=@0)) 
		and DataOd>=(select top(1) DataOd from XSlOdsetek 
						where DataOd<DATEADD(dd,1,(select case 
													when ec.nrDecGITD<>'' then dataRozstGITD
													else ec.DataWystawienia
													end NrDec 
												from MDTDecyzjeWITD ec where ec.NrDec=@1)) 
							and RodzajStawek=(SELECT TekstParam from MDTParGlob where SyParam='100Odsetki')
						order by DataOd desc)
		and RodzajStawek=(SELECT TekstParam from MDTParGlob where SyParam='100Odsetki')",nrDec
			 ,System.Data.DbType.String,nrDec.Length
			 ,nrDec
			 ,System.Data.DbType.String,nrDec.Length
					).Rows[0][0].ToString());
		   }
		   catch
		   {
			   // Any exception, including an empty result hitting Rows[0], ends here as zero
			   // rather than an error.
			   return decimal.Zero;
		   }
		}

		public static void ZmienNumerKonta(string nrKonta)
		{ 
			// The statement has no WHERE clause, so every row in the table gets this account
			// number. A null nrKonta throws when Length is read, before anything reaches the
			// database.
			baza.PolBezW(@"update MDTDecyzjeWITD set nrKonta=@0", nrKonta, DbType.String, nrKonta.Length);
		}



		/// <summary>
		/// Returns an SQL fragment that filters debtors by the Poczta column of a table aliased l.
		/// Each non-empty result starts with " AND", so it must be appended after an existing WHERE
		/// condition.
		/// </summary>
		private static string KlauzulaDluznicy(int dluzRodzaj)
		{
			switch(dluzRodzaj)
			{
				case repinfo.RepInfoSelektFrmDecWITD.Dluznicy.Wszyscy:
					// Wszyscy adds no condition, and any value not listed also falls through to
					// the empty string at default.
					return "";
				case repinfo.RepInfoSelektFrmDecWITD.Dluznicy.Krajowi:
					// Domestic debtors are those whose Poczta is anything other than the literal
					// 'ZAGRANICA'; rows with a NULL Poczta match neither this nor the next
					// condition.
					return " AND l.Poczta<>'ZAGRANICA'";
				case repinfo.RepInfoSelektFrmDecWITD.Dluznicy.Zagraniczni:
					return " AND l.Poczta='ZAGRANICA'";
				default:
					return "";
			}
		}
		#endregion
	}
}
