/*
 * Posts one month of WITD decisions into the ledger tables for a given accounting period. The
 * period's year is read from XOkresyModuly for module NFK, and only decisions issued in that year
 * and month are used. Four SQL statements run in a fixed order: debtor account descriptions,
 * document headers in FKDowNag, debit entries in FKDekrety, and settlement records in FKRDekrety.
 * Between them, the city setting picks a register symbol and a starting document number. The three
 * posting statements share the same filter, ordering and numbering, so their rows link through the
 * same DowodNr.
 */
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Drukowanie;
using Infra.Filtry;
using Infra.Logi;
using Infra.Okresy;
using Infra.Standardy;
using Infra.Wydruki;
using System;
using System.Data;
using System.Linq;

namespace Infra.Mandaty
{
    public partial class MDTDecyzjeWITD : IKlasaDziedzinowa
    {
        public static void KsiegowanieDecyzjiPo20190717(int okresO, int miesiac)
        {
            // Creates one analytic account per counterparty: '241-0570-'+SyKth when the legal form
            // is 'FZ', otherwise '241-0580-'+SyKth, under the matching parent account. DISTINCT
            // collapses a counterparty with several decisions into one row. The COUNT(*)=0 test
            // skips accounts already defined for the period. This must run before the postings,
            // which debit these accounts.
            baza.PolBezW(@"
INSERT INTO [XTPKOpis]
SELECT DISTINCT @0 [OkresO]
      ,2 [Poziom]
      ,'KC'[SySlow]
      ,case XSlKth.SyFormyPraw when 'FZ'
             then '241-0570-'+MDTDecyzjeWITD.[SyKth] 
             else '241-0580-'+MDTDecyzjeWITD.[SyKth] 
             end [Konto]
         ,XSlKth.NaSkrKth [NzKonta]
         ,XSlKth.NaKth1+' '+XSlKth.NaKth2 [NzPelnaKonta]
      ,case XSlKth.SyFormyPraw when 'FZ'
             then '241-0570' 
             else '241-0580'
             end [KontoParent]
      ,XSlKth.SyKth [Analityka]
      ,2 [StatusDopisaniaInt]
      ,1 [Ksiegowalny]
      ,'P'[TpKonta]
      ,'NN'[RdKonta]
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
             then '241-0570-'+MDTDecyzjeWITD.[SyKth] 
             else '241-0580-'+MDTDecyzjeWITD.[SyKth] 
             end) =0",okresO, DbType.Int32, 4, miesiac, DbType.Int32, 4, permissions.Login, DbType.String, permissions.Login.Length
                );

            // The city chosen here becomes @3 in the posting statements. @3 decides whether
            // document numbers come from NrPorz or from a running counter.
            string slownik = "";
            // The match is a case-insensitive substring test. Any value of parameter 50Miasto
            // without "OPOL" falls through to the Olsztyn branch.
            if (MDTParGlob.DajObiekt("50Miasto").tekstParam.ToUpper().Contains("OPOL"))
            {
                slownik = "Opole";
            }
            else
            {
                slownik = "Olsztyn";
            }

            // The prefix is used as the register symbol (SyRejestru, @4) and as the first part of
            // every DowodNr. It is also the key for filtering out earlier postings.
            string slownikPrefix = slownik == "Opole" ? "RD" : "08";
            // The value 1 is always replaced by the query below. That query returns 0 when the
            // register has no documents and no numbering entry for the month.
            int startNrDow = 1;
            // Returns the larger of two numbers: the highest DowodNrStos already in FKDowNag for
            // this register, period and month, and the stored counter in FKStosNumDok for the same
            // key. For example, last document 12 and counter 15 gives 15, so the next Olsztyn
            // document is numbered 16. Only the non-Opole branch of the later statements uses this
            // result.
            startNrDow = baza.PolDajInt(@"select (case 
       when convert(int,ISNULL((select top(1) DowodNrStos from FKDowNag where SyRejestru=@4 and OkresO=@0 and Mies=@1 order by DowodNrStos desc),0))
       < ISNULL((SELECT top(1) Numer  FROM FKStosNumDok  where okreso=@0 and miesiac=@1 and klucznumeracji=@4),0)
       then ISNULL((SELECT top(1) Numer  FROM FKStosNumDok  where okreso=@0 and miesiac=@1 and klucznumeracji=@4),0)
       else convert(int,ISNULL((select top(1) DowodNrStos from FKDowNag where SyRejestru=@4 and OkresO=@0 and Mies=@1 order by DowodNrStos desc),0))
       end)",
                 okresO, DbType.Int32, 4, miesiac, DbType.Int32, 4, permissions.Login, DbType.String, permissions.Login.Length, slownik, DbType.String, slownik.Length, slownikPrefix, DbType.String, slownikPrefix.Length
                );

            // Inserts one header per decision not yet posted. For Opole, DowodNr is prefix/MM/
            // plus NrPorz padded to four digits, e.g. RD/07/0007. Otherwise it is row_number plus
            // @5, padded to three digits, e.g. 08/07/016 for the first row when @5 is 15.
            // DowodLpDzKolWpr continues from the period's highest value. DowodTresc drops a
            // leading 'WITD.DI.0152.XIV.' or 'WITD.DI.0152.XIV' and keeps at most 30 characters. A
            // decision is skipped if FKDekrety already has a 241-05 debit in this register and
            // month whose DekretDokNr or DekretOpis equals NrDec. Because that filter reads
            // FKDekrety, this statement must run before the FKDekrety insert, or the new entries
            // would hide their own headers.
            baza.PolBezW(@"

insert into FKDowNag
SELECT @0 [OkresO]
      ,year(Datawystawienia) [Rok]
      ,month(Datawystawienia) [Mies]
      ,@4+'/'+ replace(str(MONTH(DataWystawienia),2),' ','0') +'/'
         + case when @3='Opole' then replace(str(convert(varchar(4),  NrPorz),4),' ','0') 
         else  replace(str(convert(varchar(3), row_number() over(ORDER BY convert(INT, NrPorz))) + @5,3),' ','0')
         end [DowodNr]
         ,'MDT'[SyDanych]
      ,1 [OkresStatusRej]
      ,'B'[DowodStatus]
      ,@4 [SyRejestru]
      ,'DW'[SyDokumentu]
      ,0 [DowodLpDz]
      ,ISNULL((SELECT TOP 1 DowodLpDzKolWpr FROM FKDowNag WHERE OKRESO=@0 ORDER BY CONVERT(INT, DowodLpDzKolWpr) DESC),0)+
             row_number() over(ORDER BY convert(INT, NrPorz)) [DowodLpDzKolWpr]
      ,DataWystawienia [DowodDtSporzadzenia]
      ,DataWystawienia [DowodDtOperacji]
      ,NULL [DowodDtWpisuWKsiegach]
      ,CASE WHEN SUBSTRING(NrDec,1,17)='WITD.DI.0152.XIV.' then SUBSTRING(NrDec, 18,30)
                    WHEN SUBSTRING(NrDec,1,16)='WITD.DI.0152.XIV' then SUBSTRING(NrDec, 17,30) 
                    else SUBSTRING(NrDec, 1, 30) end [DowodTresc]
      ,NrDec [DowodOpis]
      ,0 [DowodObWN]
      ,0 [DowodObMA]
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
      ,case when @3='Opole' then convert(int,  NrPorz)
         else  convert(int, row_number() over(ORDER BY convert(INT, NrPorz)) + @5)
         end [DowodNrStos]
     ,0 [BzBo]
      ,@2 [Oper]
      ,GETDATE()[DataCzas]
   FROM [MDTDecyzjeWITD]
  inner join XSlKth on XSlKth.SySlow=MDTDecyzjeWITD.SySlow and XSlKth.SyKth = MDTDecyzjeWITD.SyKth
  where month(Datawystawienia)=@1 and year(Datawystawienia) = (select top(1) rok from XOkresyModuly where Okreso=@0 and SymbolModulu='NFK')
  and (
        (select count(*) from FKDekrety 
            where FKDekrety.DekretDokNr = NrDec 
            and FKDekrety.KontoWN like '241-05%'
            and FKDekrety.OkresO=@0 
            and FKDekrety.Mies=@1 
            and FKDekrety.DowodNr like @4+'%')=0
    AND
        (select count(*) from FKDekrety 
        where FKDekrety.DekretOpis = NrDec 
        and FKDekrety.KontoWN like '241-05%'
        and FKDekrety.OkresO=@0 
        and FKDekrety.Mies=@1 
        and FKDekrety.DowodNr like @4+'%')=0
  )
  ORDER BY convert(INT, NrPorz)", okresO, DbType.Int32, 4, miesiac, DbType.Int32, 4, permissions.Login, DbType.String, permissions.Login.Length, slownik, DbType.String, slownik.Length, slownikPrefix, DbType.String, slownikPrefix.Length, startNrDow, DbType.Int32, 4);
            

            // Adds a single debit entry (position 1, entry 1) per header. It debits the
            // counterparty's 241-0570/241-0580 account with KwotaDecyzji and leaves the credit
            // side empty. DowodNr is rebuilt with the same formula and the same row_number
            // ordering as the headers. It links to the right header only while both statements
            // select the same decisions in the same NrPorz order. Within one INSERT…SELECT, the
            // duplicate check sees FKDekrety as it was before this insert.
            baza.PolBezW(@"
insert into FKDekrety
SELECT @0 [OkresO]
      ,year(Datawystawienia) [Rok]
      ,month(Datawystawienia) [Mies]
      ,@4+'/'+ replace(str(MONTH(DataWystawienia),2),' ','0') +'/'
         + case when @3='Opole' then replace(str(convert(varchar(4),  NrPorz),4),' ','0') 
         else  replace(str(convert(varchar(3), row_number() over(ORDER BY convert(INT, NrPorz))) + @5,3),' ','0')
         end [DowodNr]
         ,1 [NrPozycjiKs]
      ,1 [NrDekretu]
      ,null [DokLp]
      ,0 [DekretLpDz]
      ,CASE WHEN SUBSTRING(NrDec,1,17)='WITD.DI.0152.XIV.' then SUBSTRING(NrDec, 18,30)
                    WHEN SUBSTRING(NrDec,1,16)='WITD.DI.0152.XIV' then SUBSTRING(NrDec, 17,30) 
                    else SUBSTRING(NrDec, 1, 30) end [DekretDokNr]
      ,DataWystawienia [DekretDokDtWys]
      ,'Decyzja WITD'[DekretTresc]
      ,NrDec [DekretOpis]
      ,case XSlKth.SyFormyPraw when 'FZ'
             then '241-0570-'+MDTDecyzjeWITD.[SyKth] 
             else '241-0580-'+MDTDecyzjeWITD.[SyKth] 
             end [KontoWN]
      ,KwotaDecyzji [DekretKwotaWN]
      ,null [KontoMA]
      ,0 [DekretKwotaMA]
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
  and ((select count(*) from FKDekrety 
where FKDekrety.DekretDokNr = NrDec 
and FKDekrety.KontoWN like '241-05%'
and FKDekrety.OkresO=@0 
and FKDekrety.Mies=@1 
and FKDekrety.DowodNr like @4+'%')=0
             AND
             (select count(*) from FKDekrety 
where FKDekrety.DekretOpis = NrDec 
and FKDekrety.KontoWN like '241-05%'
and FKDekrety.OkresO=@0 
and FKDekrety.Mies=@1 
and FKDekrety.DowodNr like @4+'%')=0)
  ORDER BY convert(INT, NrPorz)", okresO, DbType.Int32, 4, miesiac, DbType.Int32, 4, permissions.Login, DbType.String, permissions.Login.Length, slownik, DbType.String, slownik.Length, slownikPrefix, DbType.String, slownikPrefix.Length, startNrDow, DbType.Int32, 4);
            

            // Opens a debit-side settlement record per entry, with status 'N' and the full amount
            // as balance in PLN at rate 1. SyRozrachTran is 'DN' when the decision has no
            // TerminPlatnosci and 'DO' when it does. NrPary uses the same shortened decision
            // number as DowodTresc. The day count comes from MDTParGlob '10TermPlatDec_' when the
            // counterparty's country is PL or unknown. Unknown includes a counterparty with no
            // matching XSlMiast row, because of the left join. Otherwise '20TermPlatZagr_' is
            // used, and an empty parameter means 0 days. DekretTermZapl is TerminPlatnosci, or
            // DataWystawienia plus those days. DekretIloscDniZapl stores the day count even when
            // TerminPlatnosci is set. KontoDataDo is the NFK module's opening date for the period,
            // or XOkresy.DataOd when that is missing. The duplicate check joins FKRDekrety to
            // FKDekrety. After the previous statement, the new entries exist but their settlement
            // rows do not, so they still pass the check.
            baza.PolBezW(@"
insert into FKRDekrety
SELECT @0 [OkresO]
      ,year(Datawystawienia) [Rok]
      ,month(Datawystawienia) [Mies]
      ,@4+'/'+ replace(str(MONTH(DataWystawienia),2),' ','0') +'/'
         + case when @3='Opole' then replace(str(convert(varchar(4),  NrPorz),4),' ','0') 
         else  replace(str(convert(varchar(3), row_number() over(ORDER BY convert(INT, NrPorz))) + @5,3),' ','0')
         end [DowodNr]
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
      ,CASE WHEN SUBSTRING(NrDec,1,17)='WITD.DI.0152.XIV.' then SUBSTRING(NrDec, 18,30)
                    WHEN SUBSTRING(NrDec,1,16)='WITD.DI.0152.XIV' then SUBSTRING(NrDec, 17,30) 
                    else SUBSTRING(NrDec, 1, 30) end [NrPary]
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
             then '241-0570-'+MDTDecyzjeWITD.[SyKth] 
             else '241-0580-'+MDTDecyzjeWITD.[SyKth] 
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
  and ((select count(*) from FKRDekrety rdek 
                    inner join FKDekrety dek 
                                  on dek.OkresO=rdek.OkresO 
                                        and dek.Rok=rdek.Rok 
                                        and dek.Mies=rdek.Mies 
                                        and dek.DowodNr=rdek.DowodNr 
                                        and dek.NrPozycjiKs=rdek.NrPozycjiKs 
                                        and dek.NrDekretu=rdek.NrDekretu
                                        and dek.OkresO=@0 
                                  and dek.mies=@1 
                                  and dek.DowodNr like @4 +'%' 
                                  and dek.DekretDokNr = NrDec 
                                  and dek.KontoWN like '241-05%' 

                                  )=0
                           AND
                    (select count(*) from FKRDekrety rdek 
                    inner join FKDekrety dek 
                                  on dek.OkresO=rdek.OkresO 
                                        and dek.Rok=rdek.Rok 
                                        and dek.Mies=rdek.Mies 
                                        and dek.DowodNr=rdek.DowodNr 
                                        and dek.NrPozycjiKs=rdek.NrPozycjiKs 
                                        and dek.NrDekretu=rdek.NrDekretu
                                        and dek.OkresO=@0 
                                  and dek.mies=@1 
                                  and dek.DowodNr like @4 +'%' 
                                  and dek.DekretOpis = NrDec
                                  and dek.KontoWN like '241-05%'
                                  )=0)
  ORDER BY convert(INT, NrPorz)", okresO, DbType.Int32, 4, miesiac, DbType.Int32, 4, permissions.Login, DbType.String, permissions.Login.Length, slownik, DbType.String, slownik.Length, slownikPrefix, DbType.String, slownikPrefix.Length, startNrDow, DbType.Int32, 4);

        }



    }
}
