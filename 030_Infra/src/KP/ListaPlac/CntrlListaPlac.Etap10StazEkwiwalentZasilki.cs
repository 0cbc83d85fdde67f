/*
 * Posts payroll-line components to one list for one employee and contract: seniority amounts, the
 * leave equivalent, sickness benefits and bills. Each posting method works out amounts and writes
 * them as KPWyplatySkladniki rows stamped with pochodzenieEtap "10" and the index from
 * SzukajXIndeksK. The seniority and leave-equivalent methods update the list's existing row for a
 * component code through Modyfikuj, or insert one through DopiszAutoLP. Posted benefit rows are
 * stamped with the list number and payroll year-month. Processed bills are flagged through their
 * own Modyfikuj.
 */
using System;
using System.Collections.Generic;
using Infra.KP.Dziedzinowa;
using System.Data;
using Infra.KP.Kadry;
using Infra.KP.Kadry.KPZATR;
using Infra.Typy;
using Infra.GarmeTor;

namespace Infra.KP.ListaPlac
{
    public partial class CntrlListaPlac
    {
    /// <summary>
    /// Loops over the seniority header rows and gets each component's value as of the last day of
    /// the due month. Only a strictly positive value is posted, so zero or negative values leave
    /// any line already on the list unchanged.
    /// </summary>
    private void KPLPEtap10_Staz(System.Char pRejestr, System.Int32 pOkres, System.Int32 pRok, System.Int32 pMiesiac,
                                System.Int32 pNrListy, System.Int32 pNrEwid, System.Char pTypUmowy, System.String pNrUmowyWyplaty,
                                System.Int32 pRokNalezny, System.Int32 pMiesiacNalezny, System.Char pPodstDodat)
    {
      System.DateTime dataOd = new System.DateTime(pRok, pMiesiac, 1);
      System.DateTime dataDo = new System.DateTime(pRok, pMiesiac, 1).AddMonths(1).AddDays(-1);
      System.DateTime dataNalezna = new System.DateTime(pRokNalezny, pMiesiacNalezny, 1);
      // The last day of the due month: the first of the month plus one month minus one day, so due
      // month 2 in a leap year ends on day 29.
      System.DateTime dataNaleznaDo = new System.DateTime(pRokNalezny, pMiesiacNalezny, 1).AddMonths(1).AddDays(-1);
      System.Int32 indexK = SzukajXIndeksK(pRok, pMiesiac, pNrEwid, pTypUmowy, pNrUmowyWyplaty);
      foreach (DataRow dr in Infra.GarmeTor.XKPSlowniki.KPStazNaglowki.DajWszystkoDlaKodSklTakiZeSySlowSkPlNieA().Rows)
      {
        Infra.GarmeTor.XKPSlowniki.KPStazNaglowki lStazN = Infra.GarmeTor.XKPSlowniki.KPStazNaglowki.DataRow2KPStazNaglowki(dr);
        System.Decimal wartoscStaz;
        // The amount comes back through the out parameter.
        CtrlKPZATR_STAZ.KPSkladniki_Daj_Staz(true, lStazN.kodSkl, pNrEwid, pTypUmowy, pNrUmowyWyplaty, dataNaleznaDo, out wartoscStaz);
        if (wartoscStaz > 0)
        {
          // Looks for a line already on this list for the same employee, contract and component
          // code. Null means none exists yet and a new one is built below.
          KPWyplatySkladniki lWyplata = KPWyplatySkladniki.DajObiekt(pOkres, pRejestr, pRok, pMiesiac, pNrListy, "", pNrEwid, pNrUmowyWyplaty, lStazN.kodSkl);
          if (lWyplata != null)
          {
            lWyplata.typUmowy = pTypUmowy;
            lWyplata.nrUmowy = pNrUmowyWyplaty;
            lWyplata.podstDodat = pPodstDodat;
            lWyplata.nrAbsencji = null;
            lWyplata.nrZasilku = null;
            lWyplata.rokNalezny = pRokNalezny;
            lWyplata.mcNalezny = pMiesiacNalezny;
            lWyplata.kwartalNalezny = 0;
            lWyplata.syWaluty = null;
            lWyplata.okresAbsOd = null;
            lWyplata.okresAbsDo = null;
            lWyplata.wartoscLP = wartoscStaz;
            lWyplata.symbDokPlac = "";
            lWyplata.nrDokumZrodlo = "";
            lWyplata.pochodzenieEtap = "10";
            lWyplata.kolejnoscObliczania = 0;
            lWyplata.kolejnoscPotracania = 0;
            lWyplata.iloscDniPracy = 0;
            lWyplata.dniRobAbsencji = 0;
            lWyplata.godzRobAbsencji = 0;
            lWyplata.indeksK = indexK;
            lWyplata.wartoscBilansowa = 0.0M;
            lWyplata.wartoscWalutyLP = 0;
            // Only the fields set above are rewritten, so the found line keeps its key values and
            // the fresh seniority amount replaces the old one.
            lWyplata.Modyfikuj();
          }
          else
          {
            // The new line takes all its key fields from the parameters. Both nrUmowy and
            // nrUmowyWyplaty get the payout contract number.
            lWyplata = new KPWyplatySkladniki();
            lWyplata.dataCzas = DateTime.Today;
            lWyplata.dniRobAbsencji = 0;
            lWyplata.godzRobAbsencji = 0;
            lWyplata.idPozycjiLP = 0;
            lWyplata.iloscDniPracy = 0;
            lWyplata.indeksK = indexK;
            lWyplata.kodSkPl = lStazN.kodSkl;
            lWyplata.kolejnoscObliczania = 0;
            lWyplata.kolejnoscPotracania = 0;
            lWyplata.kursDoWalutyBilansowej = 0;
            lWyplata.kursDoWalutyLP = 0;
            lWyplata.kwartalNalezny = 0;
            lWyplata.mcNalezny = pMiesiacNalezny;
            lWyplata.mcObrach = pMiesiac;
            lWyplata.nrAbsencji = null;
            lWyplata.nrDokumZrodlo = "";
            lWyplata.nrEwid = pNrEwid;
            lWyplata.nrListy = pNrListy;
            lWyplata.nrUmowy = pNrUmowyWyplaty;
            lWyplata.nrUmowyWyplaty = pNrUmowyWyplaty;
            lWyplata.nrZasilku = null;
            lWyplata.okresAbsDo = null;
            lWyplata.okresAbsOd = null;
            lWyplata.okresO = pOkres;
            lWyplata.oper = "";
            lWyplata.opisPzycji = "";
            lWyplata.pochodzenieEtap = "10";
            lWyplata.podstDodat = pPodstDodat;
            lWyplata.rejestrLP = pRejestr;
            lWyplata.rokNalezny = pRokNalezny;
            lWyplata.rokObrach = pRok;
            lWyplata.symbDokPlac = "";
            lWyplata.syWaluty = null;
            lWyplata.typUmowy = pTypUmowy;
            lWyplata.wartoscBilansowa = 0.0M;
            lWyplata.wartoscLP = wartoscStaz;
            lWyplata.wartoscWalutyLP = 0.0M;
            lWyplata.DopiszAutoLP();
          }
        }
      }
    }

    /// <summary>
    /// Posts a leave-equivalent amount for component pKodSkladnika, but only when a "WE" limit
    /// whose entitlement falls in the payroll month exists for this contract's podstDodat. The
    /// amount is the summed limit reduced by SS_MN1 minus SS_OB1. For example, a limit of 10 with
    /// SS_MN1 giving 4 and SS_OB1 giving 1 posts 10 − (4 − 1) = 7. Any non-zero result is posted,
    /// negative ones included.
    /// </summary>
    private void KPLPEtap10_EkwiwalentUrlop(System.Char pRejestr, System.Int32 pOkres, System.Int32 pRok, System.Int32 pMiesiac,
                                            System.Int32 pNrListy, System.Int32 pNrEwid, System.Char pTypUmowy, System.String pNrUmowyWyplaty,
                                            System.Int32 pRokNalezny, System.Int32 pMiesiacNalezny, System.String pKodSkladnika)
    {
      System.Int32 indexK = SzukajXIndeksK(pRok, pMiesiac, pNrEwid, pTypUmowy, pNrUmowyWyplaty);
      // podstDodat is read from the contract record rather than passed in, and it drives both the
      // limit filter and the posted line.
      System.Char podstDodat = KPKUPiC.DajObiekt(pTypUmowy, pNrEwid, pNrUmowyWyplaty).podstDodat;
      System.Decimal limitWysUrlopu = 0;
      System.Decimal iloscEkwUrlopu = 0;
      System.Decimal sumaOdebrEkwUrlopu = 0;
      System.DateTime dataUprawnieniaE = System.DateTime.MinValue;
      DataSet dsLimityAbs = new DataSet();
      dsLimityAbs = KPLimityAbsPrac.DajWszystkoNrEwidTypUmowyRokAkcja(pNrEwid, pRok, pTypUmowy, "WE", dsLimityAbs);
      bool wyst = false;
      for (int i = 0; i < dsLimityAbs.Tables[0].Rows.Count; i++)
      {
        KPLimityAbsPrac limitAbsPrac = KPLimityAbsPrac.DataRow2KPLimityAbsPrac(dsLimityAbs.Tables[0].Rows[i]);
        if (limitAbsPrac.podstDodat == podstDodat)
        {
          // Only the month of the entitlement date is compared. The year is whatever the limit
          // query returns for pRok.
          if (limitAbsPrac.dataUprawn.Month == pMiesiac)
          {
            wyst = true;
            limitWysUrlopu = limitWysUrlopu + limitAbsPrac.limitDni;
            // When several limits match, their days add up and the entitlement date of the last
            // matching row is kept.
            dataUprawnieniaE = limitAbsPrac.dataUprawn;
          }
        }
      }
      // Without a matching limit nothing is posted, and an existing line for this component is
      // left as it is.
      if (wyst == false)
        return;
      DataTable dsSkladniki = KPWyplatySkladniki.DajWierszeOkresRejestrRokMiesNrEwidNrListyNrUmowu(pOkres, pRejestr,
                          pRok, pMiesiac, pNrEwid, pNrListy, pNrUmowyWyplaty);
      // Every KodSkPl value is trimmed in place before the table reaches SS_OB1.
      dsSkladniki.PrimaryKey = new DataColumn[] { dsSkladniki.Columns["IdPozycjiLP"] };
      for (int i = 0; i < dsSkladniki.Rows.Count; i++)
      {
        dsSkladniki.Rows[i]["KodSkPl"] = dsSkladniki.Rows[i]["KodSkPl"].ToString().Trim ();
      }
      sumaOdebrEkwUrlopu = SS_MN1(pNrEwid, pRejestr, new RokMiesiac (pRok, pMiesiac), pKodSkladnika, 'B', podstDodat);
      iloscEkwUrlopu = SS_OB1(pKodSkladnika, 'B', podstDodat, dsSkladniki);
      // SS_MN1 minus SS_OB1 is subtracted from the limit. With SS_MN1 3 and SS_OB1 3 the full
      // limit is posted.
      limitWysUrlopu = limitWysUrlopu - (sumaOdebrEkwUrlopu - iloscEkwUrlopu);
      if (limitWysUrlopu != 0)
      {
        KPWyplatySkladniki lWyplata = KPWyplatySkladniki.DajObiekt(pOkres, pRejestr, pRok, pMiesiac, pNrListy, "", pNrEwid, pNrUmowyWyplaty, pKodSkladnika);
        if (lWyplata != null)
        {
          lWyplata.typUmowy = pTypUmowy;
          lWyplata.nrUmowy = pNrUmowyWyplaty;
          lWyplata.podstDodat = podstDodat;
          lWyplata.nrAbsencji = null;
          lWyplata.nrZasilku = null;
          lWyplata.rokNalezny = pRokNalezny;
          lWyplata.mcNalezny = pMiesiacNalezny;
          lWyplata.kwartalNalezny = 0;
          lWyplata.syWaluty = null;
          // Both ends of the absence period are set to the single entitlement date.
          lWyplata.okresAbsOd = dataUprawnieniaE;
          lWyplata.okresAbsDo = dataUprawnieniaE;
          lWyplata.wartoscLP = limitWysUrlopu;
          lWyplata.symbDokPlac = "WE";
          // The source document number is code/year/month, with the month padded to two digits, so
          // month 3 becomes "03".
          lWyplata.nrDokumZrodlo = pKodSkladnika + "/" + pRok.ToString() + "/" + pMiesiac.ToString("0#");
          lWyplata.pochodzenieEtap = "10";
          lWyplata.kolejnoscObliczania = 0;
          lWyplata.kolejnoscPotracania = 0;
          lWyplata.iloscDniPracy = 0;
          lWyplata.dniRobAbsencji = 0;
          lWyplata.godzRobAbsencji = 0;
          lWyplata.indeksK = indexK;
          lWyplata.wartoscBilansowa = 0.0M;
          lWyplata.wartoscWalutyLP = 0;
          lWyplata.Modyfikuj();
        }
        else
        {
          lWyplata = new KPWyplatySkladniki();
          lWyplata.dataCzas = DateTime.Today;
          lWyplata.dniRobAbsencji = 0;
          lWyplata.godzRobAbsencji = 0;
          lWyplata.idPozycjiLP = 0;
          lWyplata.iloscDniPracy = 0;
          lWyplata.indeksK = indexK;
          lWyplata.kodSkPl = pKodSkladnika;
          lWyplata.kolejnoscObliczania = 0;
          lWyplata.kolejnoscPotracania = 0;
          lWyplata.kursDoWalutyBilansowej = 0;
          lWyplata.kursDoWalutyLP = 0;
          lWyplata.kwartalNalezny = 0;
          lWyplata.mcNalezny = pMiesiacNalezny;
          lWyplata.mcObrach = pMiesiac;
          lWyplata.nrAbsencji = null;
          lWyplata.nrDokumZrodlo = pKodSkladnika + "/" + pRok.ToString() + "/" + pMiesiac.ToString("0#");
          lWyplata.nrEwid = pNrEwid;
          lWyplata.nrListy = pNrListy;
          lWyplata.nrUmowy = pNrUmowyWyplaty;
          lWyplata.nrUmowyWyplaty = pNrUmowyWyplaty;
          lWyplata.nrZasilku = null;
          lWyplata.okresAbsDo = dataUprawnieniaE;
          lWyplata.okresAbsOd = dataUprawnieniaE;
          lWyplata.okresO = pOkres;
          lWyplata.oper = "";
          lWyplata.opisPzycji = "";
          lWyplata.pochodzenieEtap = "10";
          lWyplata.podstDodat = podstDodat;
          lWyplata.rejestrLP = pRejestr;
          lWyplata.rokNalezny = pRokNalezny;
          lWyplata.rokObrach = pRok;
          lWyplata.symbDokPlac = "WE";
          lWyplata.syWaluty = null;
          lWyplata.typUmowy = pTypUmowy;
          lWyplata.wartoscBilansowa = 0.0M;
          lWyplata.wartoscLP = limitWysUrlopu;
          lWyplata.wartoscWalutyLP = 0.0M;
          lWyplata.DopiszAutoLP();
        }
      }
    }

    /// <summary>
    /// Loads the sickness-benefit rows that touch the due month and drops those that don't belong
    /// on this list. It then posts each remaining benefit whose absence is on pNrUmowyUmowy and
    /// hasn't been posted before. Each posted benefit row is stamped with this list.
    /// </summary>
    private void KPLPEtap10_Zasilki(System.Char pRejestr, System.Int32 pOkres, System.Int32 pRok, System.Int32 pMiesiac,
                                    System.Int32 pNrListy, System.Int32 pNrEwid, System.Char pTypUmowy, System.String pNrUmowyWyplaty,
                                    System.Int32 pRokNalezny, System.Int32 pMiesiacNalezny, System.String pWzorzec, System.String pNrUmowyUmowy)
    {
      int kursWaluty = 1;
      System.DateTime dataOd = new System.DateTime(pRok, pMiesiac, 1);
      System.DateTime dataDo = new System.DateTime(pRok, pMiesiac, 1).AddMonths(1).AddDays(-1);
      System.DateTime dataNalezna = new System.DateTime(pRokNalezny, pMiesiacNalezny, 1);
      System.DateTime dataNaleznaDo = new System.DateTime(pRokNalezny, pMiesiacNalezny, 1).AddMonths(1).AddDays(-1);
      KPKHP lHist = KPKHP.DajObiektOstatniPrzedDataTylkoUA(pNrEwid, pTypUmowy, pNrUmowyUmowy, dataDo);
      KPWyplatyRejestr lRejestr = KPWyplatyRejestr.DajObiekt(pOkres, pRejestr, pRok, pMiesiac, pNrListy);
      KPWyplatyWzorce lWzorceL = KPWyplatyWzorce.DajObiekt(pWzorzec);
      System.Int32 indexK = SzukajXIndeksK(pRok, pMiesiac, pNrEwid, pTypUmowy, pNrUmowyWyplaty);
      DataTable tZasilki = KPZasChor.DajWierszeWOkresie(pNrEwid, dataNalezna, dataNaleznaDo);
      // Runs backwards because rows are removed from the table inside the loop.
      for (int i = tZasilki.Rows.Count - 1; i >= 0; i--)
      {
        System.Data.DataRow rZas = tZasilki.Rows[i];
        int rokMcOkr = int.Parse(rZas["RokMcLPZas"].ToString());
        // A row is kept only if register 'P' meets a contract type starting with '1', or another
        // register meets any other type. For example, register 'P' drops type '2'.
        if (!(pRejestr == 'P' && rZas["TypUmowy"].ToString()[0] == '1') &&
          !(pRejestr != 'P' && rZas["TypUmowy"].ToString()[0] != '1'))
        {
          tZasilki.Rows.Remove(rZas);
          continue;
        }
        // A row stays if its benefit period overlaps the due month, or if it is unassigned
        // (NrListyZas 0) and its RokMcLPZas equals year*100+month. Year Y and month 7 give
        // Y*100+7.
        if (!(dataNalezna <= (DateTime)rZas["OkrZasDo"] && dataNaleznaDo >= (DateTime)rZas["OkrZasOd"]) &&
          !(pRok * 100 + pMiesiac == rokMcOkr && int.Parse(rZas["NrListyZas"].ToString()) == 0))
        {
          tZasilki.Rows.Remove(rZas);
          continue;
        }
        // Register 'C' keeps every row that passed the checks above. Register 'P' keeps rows when
        // the template's jakZSZ is '1', or when it is '2' and the template lists the benefit code.
        // Any other register drops all rows here.
        if (pRejestr != 'C')
        {
          bool zostaw = false;
          if (pRejestr == 'P')
          {
            if (lWzorceL.jakZSZ == '1')
              zostaw = true;
            else if (lWzorceL.jakZSZ == '2' && KPWyplatyWzorceSkladniki.CzyIstnieje(pWzorzec, rZas["KodZasilku"].ToString()))
              zostaw = true;
          }
          if (!zostaw)
            tZasilki.Rows.Remove(rZas);
        }
      }

      // The table now holds only rows meant for this list, so each one is posted in turn.
      for (int i = 0; i < tZasilki.Rows.Count; i++)
      {
        System.Data.DataRow rZasilki = tZasilki.Rows[i];
        KPAbsenc lAbsenc = KPAbsenc.DajObiekt(rZasilki["TypUmowy"].ToString()[0], pNrEwid, int.Parse(rZasilki["NrAbsencji"].ToString()));
        // Benefits whose absence belongs to another contract are skipped.
        if (lAbsenc.nrUmowy != pNrUmowyUmowy)
          continue;
        // Skips a benefit already posted for this absence, benefit number and code, so running the
        // stage again adds no duplicate line.
        if (KPWyplatySkladniki.CzyIstnieje(pNrEwid, rZasilki["TypUmowy"].ToString()[0], int.Parse(rZasilki["NrAbsencji"].ToString()),
          int.Parse(rZasilki["NrZasilku"].ToString()), rZasilki["KodZasilku"].ToString()))
        {
          continue;
        }
        // The new line is built with this list's register and always with currency "PLN",
        // whatever currency this list has.
        KPWyplatySkladniki lWyplata = new KPWyplatySkladniki(pOkres, pRejestr, pRok, pMiesiac, pNrListy, 0, pNrEwid, pNrUmowyWyplaty,
          rZasilki["TypUmowy"].ToString()[0], pNrUmowyUmowy, rZasilki["PodstDodat"].ToString()[0],
          rZasilki["KodZasilku"].ToString(), "", (decimal)rZasilki["KwotaZasilku"], int.Parse(rZasilki["NrAbsencji"].ToString()),
          int.Parse(rZasilki["NrZasilku"].ToString()), (DateTime)rZasilki["OkrZasOd"],
          (DateTime)rZasilki["OkrZasDo"], pRokNalezny, pMiesiacNalezny, 0, "PLN", 0, 0, 0, 0.0M,
          lAbsenc.syDokumentu, lAbsenc.nrDokumentu, "10", 0, 0, 0, 0.0M, 0.0M, indexK, upr.Login, DateTime.Now);
        // Correction benefits are marked by the line description.
        if ((bool)rZasilki["CzyKorekta"] == true)
        {
          lWyplata.opisPzycji = "korekta";
        }
        // The line's currency is compared with the register's. When they are equal, the
        // list-currency value equals the amount at rate kursWaluty (1). Otherwise both are zeroed
        // before KPLPOblicz_WyplatyWaluty runs with the balance currency for the line's period.
        if (lWyplata.syWaluty == KPWyplatyRejestr.DajObiekt(pOkres, pRejestr, pRok, pMiesiac, pNrListy).syWaluty)
        {
          lWyplata.wartoscWalutyLP = lWyplata.wartoscLP;
          lWyplata.kursDoWalutyLP = kursWaluty;
        }
        else
        {
          lWyplata.wartoscWalutyLP = 0.0M;
          lWyplata.kursDoWalutyLP = 0.0M;
        }
        //wyplaty skladniki waluty
        KPLPOblicz_WyplatyWaluty(XFirmaCechy.DajWaluteBilansowa(lWyplata.okresO.Value), lWyplata,
          KPWyplatyRejestr.DajObiekt(lWyplata.okresO.Value, lWyplata.rejestrLP.Value, lWyplata.rokObrach.Value, lWyplata.mcObrach.Value, lWyplata.nrListy.Value));
        //wyplaty skladniki waluty end
        lWyplata.DopiszAutoLP();

        // After the insert, the benefit row gets this list's number and the year-month text. Month
        // 7 of year Y gives Y*100+7 as a string. Because NrListyZas is then non-zero, a later run
        // picks the row up only through the period-overlap test.
        KPZasChor lZasilki = KPZasChor.DataRow2KPZasChor(rZasilki);
        lZasilki.nrListyZas = pNrListy;
        int rokMcOkr = pRok * 100 + pMiesiac;
        lZasilki.rokMcLPZas = rokMcOkr.ToString();
        lZasilki.Modyfikuj();
      }
    }

    /// <summary>
    /// Collects the bills dated within the payroll month for this contract and returns at once when
    /// there are none. Each bill goes to KPLPEtap10_RachSkl with the shared indexK.
    /// </summary>
    private void KPLPEtap10_Rachunki(System.Char pRejestr, System.Int32 pOkres, System.Int32 pRok, System.Int32 pMiesiac,
                                     System.Int32 pNrListy, System.Int32 pNrEwid, System.Char pTypUmowy, System.String pNrUmowy,
                                     System.Char pPodstDodat, System.String pWzorzec)
    {
      System.DateTime dataOd = new System.DateTime(pRok, pMiesiac, 1);
      System.DateTime dataDo = new System.DateTime(pRok, pMiesiac, 1).AddMonths(1).AddDays(-1);
      KPKHP lHist = KPKHP.DajObiektOstatniPrzedDataTylkoUA(pNrEwid, pTypUmowy, pNrUmowy, dataDo);
      KPWyplatyRejestr lRejestr = KPWyplatyRejestr.DajObiekt(pOkres, pRejestr, pRok, pMiesiac, pNrListy);
      System.Int32 indexK = SzukajXIndeksK(pRok, pMiesiac, pNrEwid, pTypUmowy, pNrUmowy);
      KPUCRachunki[] rachunkiPracownika = KPUCRachunki.DajRachunkiPracownikaDlaOkresu(pNrEwid, pTypUmowy, pNrUmowy, dataOd, dataDo);
      if (rachunkiPracownika.Length == 0)
      {
        return;
      }
      for (int i = 0; i < rachunkiPracownika.Length; i++)
      {
        // The bill's components are posted first. Only then is the bill flagged as paid, with
        // operator and timestamp.
        KPLPEtap10_RachSkl(pRejestr, pOkres, pRok, pMiesiac, pNrListy, pNrEwid, pTypUmowy, pNrUmowy, 
          pPodstDodat, indexK, rachunkiPracownika[i]);
        rachunkiPracownika[i].wskWyplaty = true;
        rachunkiPracownika[i].oper = upr.Login;
        rachunkiPracownika[i].dataCzas = System.DateTime.Now;
        // nrRachunku and dataRachunku are read through .Value, so both must be set on every bill
        // returned, or the call throws.
        rachunkiPracownika[i].Modyfikuj(rachunkiPracownika[i].nrRachunku.Value, rachunkiPracownika[i].dataRachunku.Value);
      }
    }
    }
}
