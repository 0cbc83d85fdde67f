/*
 * Posts a month's WITD decisions into ledger tables, fills report datasets and rebuilds the debtor
 * view the report reads. KsiegowanieDecyzji runs four INSERT…SELECT statements through
 * baza.PolBezW in a fixed order: account descriptions, document headers, postings, then settlement
 * pairs. Each statement checks for rows that were already posted, so a rerun for the same period
 * skips decisions it has already handled. GetDataRaportTytuly fills two tables of one dataset from
 * a single shared filter text. The interface members use the decision number as the object key.
 */
using System;
using System.Data;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Linq;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formularze;

using Infra.Standardy;
using Infra.Mandaty.DecyzjeWITD;
using Infra.Formy;

namespace Infra.Mandaty
{
	public partial class MDTDecyzjeWITD : IKlasaDziedzinowa
	{
		public static void KsiegowanieDecyzji(int okresO, int miesiac)
		{
			// One analytic account is created per counterparty, under one of two parents chosen by
			// SyFormyPraw. For SyKth 'K12' with form 'FZ' the account is '221-0570-K12' with
			// parent '221-0570'; any other form, NULL included, gives the '221-0580' pair.
			// DISTINCT merges several decisions of one counterparty into a single row, and the
			// COUNT(*)=0 test skips accounts the period already holds.
			baza.PolBezW(@"
INSERT INTO [XTPKOpis]
SELECT DISTINCT @0 [OkresO]
      ,2 [Poziom]
      ,'KC'[SySlow]
      ,case XSlKth.SyFormyPraw when 'FZ'
		then '221-0570-'+MDTDecyzjeWITD.[SyKth] 
		else '221-0580-'+MDTDecyzjeWITD.[SyKth] 
		end [Konto]
	  ,XSlKth.NaSkrKth [NzKonta]
	  ,XSlKth.NaKth1+' '+XSlKth.NaKth2 [NzPelnaKonta]
      ,case XSlKth.SyFormyPraw when 'FZ'
		then '221-0570' 
		else '221-0580'
		end [KontoParent]
      ,XSlKth.SyKth [Analityka]
      ,2 [StatusDopisaniaInt]
      ,1 [Ksiegowalny]
      ,'B'[TpKonta]
      ,'AP'[RdKonta]
      ,'WM'[StronaSalda]
      ,'B'[TypSalda]
      ,'D'[JakieSaldo]
      ,0 [Walutowe]
      ,'G'[KartotekaRozr]
      ,1 [Rozrachunkowe]
      ,'R' [RodzRozrach]
      ,0 [Blokada]
      ,''[Komentarz512]
      ,@2 [OperZaloz]
      ,GETDATE() [DataCzasZaloz]
      ,''[Nieczynne]
      ,@2 [Oper]
      ,GETDATE() [DataCzas]
  FROM [MDTDecyzjeWITD]
  inner join XSlKth on XSlKth.SySlow=MDTDecyzjeWITD.SySlow and XSlKth.SyKth = MDTDecyzjeWITD.SyKth
  where month(Datawystawienia)=@1 and year(Datawystawienia) = (select top(1) rok from XOkresyModuly where Okreso=@0 and SymbolModulu='NFK')
  and (select COUNT(*) from XTPKOpis where Okreso=@0 and Konto= case XSlKth.SyFormyPraw when 'FZ'
		then '221-0570-'+MDTDecyzjeWITD.[SyKth] 
		else '221-0580-'+MDTDecyzjeWITD.[SyKth] 
		end) =0",okresO,System.Data.DbType.Int32,4,miesiac,System.Data.DbType.Int32,4,permissions.Login,System.Data.DbType.String,permissions.Login.Length);
			
			int l_lastDowodNrStos = 1;
			// Any exception from the lookup is discarded, and the value stays at 1.
			try
			{
				// The descending order with top(1) returns the highest DowodNrStos in register
				// 'rd' for the period.
				l_lastDowodNrStos = baza.PolDajInt(@"select top(1) DowodNrStos from FKDowNag where SyRejestru='rd' and OkresO=@0 order by DowodNrStos desc", okresO, System.Data.DbType.Int32, 4);
			}
			catch { }

			//----------------------------dowody-----------------------
			baza.PolBezW(@"
insert into FKDowNag
SELECT @0 [OkresO]
      ,year(Datawystawienia) [Rok]
      ,month(Datawystawienia) [Mies]
      ,'RD/'+ replace(str(MONTH(DataWystawienia),2),' ','0') +'/'
	  + replace(str(convert(varchar(4),  NrPorz),4),' ','0') [DowodNr]
	  ,'MDT'[SyDanych]
      ,1 [OkresStatusRej]
      ,'B'[DowodStatus]
      ,'RD'[SyRejestru]
      ,'DW'[SyDokumentu]
      ,0 [DowodLpDz]
      ,ISNULL((SELECT TOP 1 DowodLpDzKolWpr FROM FKDowNag WHERE OKRESO=@0 ORDER BY CONVERT(INT, DowodLpDzKolWpr) DESC),0)+
		row_number() over(ORDER BY convert(INT, NrPorz)) [DowodLpDzKolWpr]
      ,DataWystawienia [DowodDtSporzadzenia]
      ,DataWystawienia [DowodDtOperacji]
      ,NULL [DowodDtWpisuWKsiegach]
      ,NrDec [DowodTresc]
      ,'' [DowodOpis]
      ,KwotaDecyzji [DowodObWN]
      ,KwotaDecyzji [DowodObMA]
      ,@2 [OperRejestrujacy]
      ,GETDATE() [DowodDtrejestracji]
      ,'' [OperZatwierdzajacy]
      ,NULL [DowodDtZatwierdzenia]
      ,'' [OperKsiegujacy]
      ,NULL [DowodDtKsiegowania]
      ,0 [TrybEdycji]
      ,''[OperEdycji]
      ,NULL [DowodDtEdycji]
      ,0 [Korekta]
      ,NULL [DowKorOkresO]
      ,NULL [DowKorMies]
      ,NULL [DowKorRok]
      ,NULL [DowKorDowodNr]
      , convert(INT, NrPorz) [DowodNrStos]
      ,0 [BzBo]
      ,@2 [Oper]
      ,GETDATE()[DataCzas]
   FROM [MDTDecyzjeWITD]
  where month(Datawystawienia)=@1 and year(Datawystawienia) = (select top(1) rok from XOkresyModuly where Okreso=@0 and SymbolModulu='NFK')
	and (select count(*) from FKDekrety where FKDekrety.DekretDokNr = NrDec and OkresO=@0 and mies=@1 and DowodNr like 'RD%')=0
  ORDER BY convert(INT, NrPorz)", okresO, System.Data.DbType.Int32, 4, miesiac, System.Data.DbType.Int32, 4, permissions.Login, System.Data.DbType.String, permissions.Login.Length, l_lastDowodNrStos, System.Data.DbType.Int32, 4);
			//-------------------dekrety
			baza.PolBezW(@"
insert into FKDekrety
SELECT @0 [OkresO]
      ,year(Datawystawienia) [Rok]
      ,month(Datawystawienia) [Mies]
	  ,'RD/'+ replace(str(MONTH(DataWystawienia),2),' ','0') +'/'
	  + replace(str(convert(varchar(4), NrPorz),4),' ','0') [DowodNr]
      ,1 [NrPozycjiKs]
      ,1 [NrDekretu]
      ,null [DokLp]
      ,0 [DekretLpDz]
      ,NrDec [DekretDokNr]
      ,DataWystawienia [DekretDokDtWys]
      ,'Decyzja WITD'[DekretTresc]
      ,'' [DekretOpis]
      ,case XSlKth.SyFormyPraw when 'FZ'
		then '221-0570-'+MDTDecyzjeWITD.[SyKth] 
		else '221-0580-'+MDTDecyzjeWITD.[SyKth] 
		end [KontoWN]
      ,KwotaDecyzji [DekretKwotaWN]
      ,case XSlKth.SyFormyPraw when 'FZ'
		then '720-0570-0001' 
		else '720-0580-0001' 
		end [KontoMA]
      ,KwotaDecyzji [DekretKwotaMA]
      ,null [DekretySySchematu]
      ,''[PodatekWN]
      ,null [DataZobPodWN]
      ,'' [PodatekMA]
      ,null [DataZobPodMA]
      ,''[RKursowaWN]
      ,''[RKursowaMA]
      ,@2 [OperZaloz]
      ,getdate()[DataCzasZaloz]
      ,@2 [Oper]
      ,getdate()[DataCzas]
  FROM [MDTDecyzjeWITD]
    inner join XSlKth on XSlKth.SySlow=MDTDecyzjeWITD.SySlow and XSlKth.SyKth = MDTDecyzjeWITD.SyKth
  where month(Datawystawienia)=@1 and year(Datawystawienia) = (select top(1) rok from XOkresyModuly where Okreso=@0 and SymbolModulu='NFK')
  and (select count(*) from FKDekrety where FKDekrety.DekretDokNr = NrDec and OkresO=@0 and mies=@1 and DowodNr like 'RD%')=0
  ORDER BY convert(INT, NrPorz)", okresO, System.Data.DbType.Int32, 4, miesiac, System.Data.DbType.Int32, 4, permissions.Login, System.Data.DbType.String, permissions.Login.Length, l_lastDowodNrStos, System.Data.DbType.Int32, 4);
			//---------------pary--------------------------------
			baza.PolBezW(@"
insert into FKRDekrety
SELECT @0 [OkresO]
      ,year(Datawystawienia) [Rok]
      ,month(Datawystawienia) [Mies]
	  ,'RD/'+ replace(str(MONTH(DataWystawienia),2),' ','0') +'/'
	  + replace(str(convert(varchar(4), NrPorz),4),' ','0') [DowodNr]
      ,1[NrPozycjiKs]
      ,1[NrDekretu]
      ,'WN'[ZStrony]
      ,1 [NrPozycjiRozr]
      ,''[RodzOperRozr]
      ,'N'[StatusR]
      ,KwotaDecyzji [SaldoRozlWN]
      ,0 [SaldoRozlMA]
      ,KwotaDecyzji [SaldoRozlWalWN]
      ,0 [SaldoRozlWalMA]
      ,'N'[StatusWalR]
      ,'PLN'[SyWalRozl]
      ,1 [KursRozl]
      ,1 [KursJednPrzelRozl]
      ,null [DataKursuRozl]
      ,null [TKursuOkresO]
      ,null [TKursuBank]
      ,'' [TKursuNz]
      ,case when TerminPlatnosci is null then 'DN' else 'DO' end [SyRozrachTran]
      ,NrDec [NrPary]
      ,0 [NrParyArchiwum]
      ,0 [RozlZatwierdzone]
      ,ISNULL(TerminPlatnosci, DATEADD(DAY,  
	    case when (XSlMiast.SyKraj ='PL' OR XSlMiast.SyKraj IS NULL) 
			then (SELECT CASE WHEN TEKSTPARAM='' THEN 0 ELSE [TekstParam] END
				  FROM [MDTParGlob]  where [SyParam]='10TermPlatDec_')--44 DNI
			else (SELECT CASE WHEN TEKSTPARAM='' THEN 0 ELSE [TekstParam] END
				  FROM [MDTParGlob]  where [SyParam]='20TermPlatZagr_') --37 DNI
		end, DataWystawienia)) [DekretTermZapl]
      ,case when (XSlMiast.SyKraj ='PL' OR XSlMiast.SyKraj IS NULL) 
			then (SELECT CASE WHEN TEKSTPARAM='' THEN 0 ELSE [TekstParam] END
				  FROM [MDTParGlob]  where [SyParam]='10TermPlatDec_')--44 DNI
			else (SELECT CASE WHEN TEKSTPARAM='' THEN 0 ELSE [TekstParam] END
				  FROM [MDTParGlob]  where [SyParam]='20TermPlatZagr_') --37 DNI
		end [DekretIloscDniZapl]
      ,null [DekretDtZaplaty]
      ,'' [RKursowa]
      ,0 [WskNotyOds]
      ,''[NrNoty]
      ,0 [WskPrzelewu]
      ,''[NrPrzelewu]
      ,0 [Archiwum]
      ,case XSlKth.SyFormyPraw when 'FZ'
		then '221-0570-'+MDTDecyzjeWITD.[SyKth] 
		else '221-0580-'+MDTDecyzjeWITD.[SyKth] 
		end [OstatnieKonto]
      ,null [ArchiwumDataOd]
      ,@0 [OstatniOkresO]
      ,ISNULL((Select top(1)DataOtw FROM XOkresyModuly where XOkresyModuly.OkresO=@0 and XOkresyModuly.SymbolModulu='NFK')
				,(Select DataOd from XOKresy where XOkresy.OkresO=@0)) [KontoDataDo]
      ,@2 [OperZaloz]
      ,getdate()[DataCzasZaloz]
      ,@2 [Oper]
      ,getdate()[DataCzas]
  FROM [MDTDecyzjeWITD]
  inner join XSlKth on XSlKth.SySlow=MDTDecyzjeWITD.SySlow and XSlKth.SyKth = MDTDecyzjeWITD.SyKth
  left outer join XSlMiast on XSlMiast.NrMiasta=XSlKth.IdMiejscowosc
  where month(Datawystawienia)=@1 and year(Datawystawienia) = (select top(1) rok from XOkresyModuly where Okreso=@0 and SymbolModulu='NFK')
  and (select count(*) from FKRDekrety rdek 
			inner join FKDekrety dek 
					on dek.OkresO=rdek.OkresO 
						and dek.Rok=rdek.Rok 
						and dek.Mies=rdek.Mies 
						and dek.DowodNr=rdek.DowodNr 
						and dek.NrPozycjiKs=rdek.NrPozycjiKs 
						and dek.NrDekretu=rdek.NrDekretu
						and dek.OkresO=@0 
					and dek.mies=@1 
					and dek.DowodNr like 'RD%' 
					and dek.DekretDokNr = NrDec 
					)=0
  ORDER BY convert(INT, NrPorz)", okresO, System.Data.DbType.Int32, 4, miesiac, System.Data.DbType.Int32, 4, permissions.Login, System.Data.DbType.String, permissions.Login.Length, l_lastDowodNrStos, System.Data.DbType.Int32, 4);

		}

		/// <summary>
		/// Fills the "Decyzje" and "Korespondencja" tables of ds. Each decision gets an amount due,
		/// DoZaplaty, which is the current amount minus the amount paid plus reminder costs. A
		/// missing reminder sum counts as 0, so a decision of 500 with 200 paid and no reminders
		/// gives 300. When tylkoNierozliczone is set, only rows with DoZaplaty above zero are kept.
		/// </summary>
		public static void GetDataRaportTytuly( string nrDec, DateTime? dataOd, DateTime? dataDo, bool tylkoNierozliczone, DSRaportTytuly ds )
		{
			// The text is built without a leading SELECT so both queries below can reuse it. The
			// first half takes the title held on the decision row itself (WskTytul=1). The second
			// half takes further titles from MDTKolejneTytulyWITD, and UNION drops rows that are
			// exact duplicates. Date conditions are added only for dates that are given. The
			// decision filter is added only when nrDec has a nonzero length, so an empty nrDec
			// lists every decision.
			string l_query = @"
from (select 
	decyzje.NrTyt, 
	dluznicy.Symbol, 
	decyzje.NrDec, 
	decyzje.KwotaTytul,
	(dbo.MDTDecAktualnaKwotaWITD(decyzje.NrDec) - dbo.MDTDecZaplaconoWITD(decyzje.NrDec) + COALESCE((select sum(u.Koszt) from MDTUpomnieniaWITD u where u.NrDec=decyzje.NrDec), 0)) DoZaplaty,
	(select Max(w.Data) from MDTWplatyWITD w where w.NrDec=decyzje.NrDec) DataOstWplaty,
	decyzje.DataUmorzenia,
	decyzje.DataSkutCzyn
from GetMDTDluznicyWITD dluznicy inner join MDTDecyzjeWITD decyzje on decyzje.Dluznik=dluznicy.Symbol 
where decyzje.WskTytul=1" + (dataOd.HasValue ? " AND decyzje.DataTytul>=@1" : "") + (dataDo.HasValue ? " AND decyzje.DataTytul<=@2" : "") + (Convert.ToBoolean(nrDec.Length) ? " AND decyzje.NrDec=@0" : "") + @"
UNION
select 
	tytuly.NrTyt, 
	dluznicy.Symbol, 
	decyzje.NrDec, 
	tytuly.KwotaTytul,
	(dbo.MDTDecAktualnaKwotaWITD(decyzje.NrDec) - dbo.MDTDecZaplaconoWITD(decyzje.NrDec) + COALESCE((select sum(u.Koszt) from MDTUpomnieniaWITD u where u.NrDec=decyzje.NrDec), 0)) DoZaplaty,
	(select Max(w.Data) from MDTWplatyWITD w where w.NrDec=decyzje.NrDec) DataOstWplaty,
	decyzje.DataUmorzenia,
	decyzje.DataSkutCzyn
from GetMDTDluznicyWITD dluznicy inner join MDTDecyzjeWITD decyzje on decyzje.Dluznik=dluznicy.Symbol, MDTKolejneTytulyWITD tytuly
where tytuly.NrDec=decyzje.NrDec" + (dataOd.HasValue ? " AND tytuly.DataTytul>=@1" : "") + (dataDo.HasValue ? " AND tytuly.DataTytul<=@2" : "") + (Convert.ToBoolean(nrDec.Length) ? " AND tytuly.NrDec=@0" : "") + @"
) tab" + (tylkoNierozliczone ? " WHERE DoZaplaty>0" : "");
			// Sorts the report rows by title number.
			string l_sql = @"
select tab.*
" + l_query + @"
order by NrTyt";

			// @0 is always nrDec. When only one date is given, `??` puts that same date into both
			// @1 and @2, and only the placeholder for the given date appears in the SQL. For
			// example, with only dataDo set, both parameters carry dataDo and the text contains
			// just the condition with @2.
			if ( (dataOd.HasValue) || (dataDo.HasValue) )
				baza.PolDajDS_DA( l_sql, "Decyzje", ds, nrDec, System.Data.DbType.String, nrDec.Length, dataOd ?? dataDo, System.Data.DbType.DateTime, 4, dataDo ?? dataOd, System.Data.DbType.DateTime, 4 );
			else
				baza.PolDajDS_DA( l_sql, "Decyzje", ds, nrDec, System.Data.DbType.String, nrDec.Length );
				
			// Reusing l_query limits the correspondence to the decisions in the report, with the
			// same date, number and unsettled filters. For that reason it needs the same parameter
			// set.
			l_sql = @"select * from MDTKorespondencjaWITD koresp where koresp.NrDec in (select tab.NrDec " + l_query + @")";

			if ( (dataOd.HasValue) || (dataDo.HasValue) )
				baza.PolDajDS_DA( l_sql, "Korespondencja", ds, nrDec, System.Data.DbType.String, nrDec.Length, dataOd ?? dataDo, System.Data.DbType.DateTime, 4, dataDo ?? dataOd, System.Data.DbType.DateTime, 4 );
			else
				baza.PolDajDS_DA( l_sql, "Korespondencja", ds, nrDec, System.Data.DbType.String, nrDec.Length );

		}
		/// <summary>
		/// Returns decisions whose payment, appeal or court deadline fell after 30 March 2020,
		/// where the triggering event happened before 24 May 2020. The dates are bound as
		/// parameters. The constant Modyfikuj column is set to 1 on every returned row.
		/// </summary>
		public static DataSet ZnajdzCOVID19( DataSet ds )
		{
			// A row with a NULL deadline date fails its condition, because a comparison with NULL
			// is not true.
			return baza.PolDajDS_DA( @"select 1 Modyfikuj,* from MDTDecyzjeWITD d
where
(d.DataWystawienia<@0 and d.TerminPlatnosci>@1)
or
(d.DataRozstGITD IS NOT NULL and d.DataRozstGITD<@0 and d.DataGITD>@1)
or
(d.DataRozstSad IS NOT NULL and d.DataRozstSad<@0 and d.DataSad>@1)", "Decyzje", ds, new DateTime( 2020, 5, 24 ), System.Data.DbType.DateTime, 4, new DateTime( 2020, 3, 30 ), System.Data.DbType.DateTime, 4 );
		}

		/// <summary>
		/// Drops the view and then creates it again, each step in its own try block.
		/// </summary>
		public static void RecreateView_GetMDTDluznicyWITD()
		{
			// The drop is allowed to fail, for example when the view does not yet exist, so that
			// creation still runs.
			try
			{
				baza.PolBezW( @"drop view GetMDTDluznicyWITD" );
			}
			catch
			{

			}
			// A failed creation is swallowed as well; the caller gets no signal either way.
			try
			{
				// Rows tagged 'd' come from XSlKth, limited to the dictionary named by parameter
				// '110SySlow_'. Rows tagged 'dw' come from MDTDluznicyWITD. The outer WHERE keeps
				// the 'd' rows when parameter '100ProgFK_' is 'INFRA' and the 'dw' rows otherwise.
				// For 'd' rows an empty NIP is replaced by PESEL. The view's RodzPlat column
				// carries the inner SyFormyPraw value; for 'dw' rows that is '' when Poczta is
				// 'ZAGRANICA', else 'OF' when RodzPlat is 0, else 'PNBOF'.
				baza.PolBezW( @"CREATE VIEW GetMDTDluznicyWITD
AS
SELECT Symbol, NIP, NzSkr, SyFormyPraw RodzPlat, NrUS, NrMiasta, Nz1, Nz2, Nz3, Ulica, NrDomu, NrLokalu, Kod, Poczta, Regon, SySlow, SyAnal, Oper, DataCzas
FROM
(SELECT 
       SyKth Symbol, 
	   (CASE d.NIP WHEN '' THEN d.PESEL ELSE d.NIP END) NIP, 
	   d.NaSkrKth NzSkr, 
	   CASE(d.SyKraj) WHEN 'PL' THEN CONVERT(VARCHAR, x.OsobaPrawna) ELSE '-' END RodzPlat,
	   d.SyFormyPraw,
	   NULL NrUS,
	   d.IdMiejscowosc NrMiasta,
	   d.NaKTH1 Nz1,
	   d.NaKTH2 Nz2,
	   d.NaKTH3 Nz3, 
	   d.Ulica,
	   d.NrDomu,
	   d.NrLokalu,
	   d.KodPoczt Kod,
	   CASE(d.SyKraj) WHEN 'PL' THEN mp.NMiasta ELSE 'ZAGRANICA' END Poczta,
	   d.Regon,
	   d.SySlow,
	   d.SyKth SyAnal,
	   d.Oper,
	   d.DataCzas,
	   'd' tabela
FROM XSlKth d LEFT OUTER JOIN XFormyPrawne x ON d.SyFormyPraw=x.SyFormyPraw LEFT OUTER JOIN XSlMiast mp ON d.IdPocztaMiejsc=mp.NrMiasta WHERE d.SySlow=(SELECT p.TekstParam FROM MDTPARGLOB p WHERE p.SyParam='110SySlow_')
UNION
SELECT
       dw.Symbol, 
	   dw.NIP, 
	   dw.NzSkr, 
	   dw.RodzPlat, 
	   (CASE dw.Poczta WHEN 'ZAGRANICA' THEN '' ELSE
	   (CASE dw.RodzPlat WHEN 0 THEN 'OF' ELSE 'PNBOF' END)
	   END) SyFormyPraw,
	   dw.NrUS, 
	   dw.NrMiasta, 
	   dw.Nz1, 
	   dw.Nz2, 
	   dw.Nz3, 
	   dw.Ulica, 
	   dw.NrDomu, 
	   dw.NrLokalu, 
	   dw.Kod, 
	   dw.Poczta, 
	   dw.Regon, 
	   dw.SySlow, 
	   dw.SyAnal,
	   dw.Oper, 
	   dw.DataCzas, 
	   'dw' tabela
FROM MDTDluznicyWITD dw) t
WHERE t.tabela = (CASE (SELECT TekstParam FROM MDTParGlob WHERE SyParam='100ProgFK_') WHEN 'INFRA' THEN 'd' ELSE 'dw' END)" );
			}
			catch
			{

			}
		}

		#region IKlasaDziedzinowa Members
		/// <summary>
		/// The key is a decision number, and loading is done by FindByDecisionNumber.
		/// </summary>
		public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
		{
			return FindByDecisionNumber( klucz );
		}
		/// <summary>
		/// The check is only whether a decision with this number exists.
		/// </summary>
		public bool I_SprawdzPoprawnosc(string klucz)
		{
			return CzyIstnieje( klucz );
		}
		/// <summary>
		/// The description is the decision number read back from the loaded object.
		/// </summary>
		public string I_PobierzOpis(string klucz)
		{
			return FindByDecisionNumber( klucz ).nrDec;

		}
		/// <summary>
		/// Returns nrDec, the key that I_PobierzObiekt accepts.
		/// </summary>
		public string I_DajKlucz()
		{
			return nrDec;
		}

		#endregion
	}
}
