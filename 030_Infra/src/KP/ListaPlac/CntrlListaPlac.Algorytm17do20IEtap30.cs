/*
 * Computes three payroll algorithms and drives the stage-30 pass over a payroll list. Algorithm 17
 * scales a base value by a day count summed from components. Algorithm 18 turns a net target into
 * a gross amount: it estimates the gross value, then steps it by a cent until the simulated net
 * matches. Algorithm 20 adds a current or previous-month component sum to a signed value and moves
 * any negative remainder onto the base component row. Every algorithm takes its parameters from
 * the KPAlgorytmy record for its id. The stage-30 entry validates the list and global settings,
 * then runs the per-employee loop inside a non-cancellable progress dialog.
 */
using System;
using System.Linq;
using System.Data;
using Infra.Exceptions;
using Infra.Standardy;
using Infra.Pamiec;
using Infra.KP.Dziedzinowa;
using Infra.KP.Slowniki;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP.Dziedzinowa;
using Infra.Typy;
using Infra.Formy;
using System.Windows.Forms;

namespace Infra.KP.ListaPlac
{
  public partial class CntrlListaPlac
  {
    #region         Algorytm 17   'Algorytm 17 - Suma z batona
    /// <summary>
    /// Returns the negated result. wynik starts at 1, or at pWartPocz when the base is a
    /// multiplier. With a component code in wart_Par1, the day count comes from the working rows
    /// plus a sum picked by sposobSumowania. A count below the length of the accounting month
    /// scales wynik by count/30. For example, 3000 with 15 days in a 31-day month gives 1500, which
    /// is returned as -1500 for weight 1 before rounding.
    /// </summary>
    public decimal KPAlgorytm17_Oblicz(int pIdAlgorytmu, decimal pWartPocz, KPWyplatySkladniki pKPWS, DateTime pDataWyplaty, decimal pWartWaga, DataTable pRobSkladniki)
    {
      decimal wynik = 1;
      KPAlgorytmy KPAlg = KPAlgorytmy.DajObiekt(pIdAlgorytmu);

      if (KPAlg.sklPodstawyJestMnoznikiem.Value) wynik = pWartPocz;

      string kodSkladn = KPAlg.wart_Par1;
      // Zero marks that a component code is present. With an empty code liczbaDni stays 1 and the
      // whole day-count block is skipped.
      decimal liczbaDni = kodSkladn.Length > 0 ? 0 : 1;

      if (liczbaDni == 0)    //Jesli brak skladnika przejdz do przypisania zaokraglenia do wyniku - nie ma liczenia
      {
        liczbaDni = SK_OB(kodSkladn, 'B', pRobSkladniki);

        // Any sposobSumowania other than O, W or N adds nothing, so only the working-row count is
        // used.
        if (KPAlg.sposobSumowania.Value == 'O')  //Zmienilem tutaj by zawsze bralo pod uwage biezacy okres wyplaty - wynika to z tego
          liczbaDni += SK_MO(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value, new RokMiesiac(pKPWS.rokObrach.Value, pKPWS.mcObrach.Value),    //Lista biezaca biorace pod uwage Brutto
                              kodSkladn, 'B', pKPWS.nrListy.Value, null);
        else if (KPAlg.sposobSumowania.Value == 'W')
          liczbaDni += SK_MK(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value, new RokMiesiac(pDataWyplaty.Year, pDataWyplaty.Month),     // Bilansowanie w obrebie miesiaca kalendarzowego
                              kodSkladn, 'B', null);
        else if (KPAlg.sposobSumowania.Value == 'N')
          liczbaDni += SK_MN(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value, new RokMiesiac(pKPWS.rokNalezny.Value, pKPWS.mcNalezny.Value),     // Bilansowanie wynagrod. za miesiac, z ktorego jest wyplata
                              kodSkladn, 'B', null);

        RokMiesiac romiac = new RokMiesiac(pKPWS.rokObrach.Value, pKPWS.mcObrach.Value);
        // The month length is compared but the divisor is a fixed 30. In February a count of 27
        // gives 0.9, while 28 leaves wynik whole.
        if (liczbaDni < romiac.LiczbaDni)
          wynik *= liczbaDni / 30;
      }

      // The weight is applied after day scaling and before rounding, so both controls see the
      // weighted, rounded value.
      wynik = wynik * pWartWaga;  //30.03.2009 - wprowadzam mechanizm wagi składnikowej
      wynik = KPAlg_ZaokrWyniku(KPAlg.kodSkladn, wynik);

      // Controls run only for a non-zero result. The time check runs first, then the
      // component-range check, and either may change wynik through ref before the sign is flipped.
      if (KPAlg.kontrolujWynik.Value && wynik != 0)
      {
        KPAlg_KontrolujWynik_T(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value,    //Kontrola wyników w czasie          
                                new RokMiesiac(pKPWS.rokObrach.Value, pKPWS.mcObrach.Value), pDataWyplaty,
                                KPAlg.kodSkladn, KPAlg.okresKontrolny.Value, pKPWS.nrListy.Value, ref wynik);

        KPAlg_KontrolujWynik_S(KPAlg.sklZakresuWyniku, pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value,    //Kontrola wyników - na skladnikach
                                new RokMiesiac(pKPWS.rokObrach.Value, pKPWS.mcObrach.Value), pKPWS.nrListy.Value, ref wynik, pRobSkladniki);
      }

      return (-wynik);
    }
    #endregion


    #region         Algorytm 18   'Algorytm 18 - Netto, kwota zroznicowana
    /// <summary>
    /// Grosses up pWartPocz. Parameter 1 switches on the percentage deductions read from the
    /// working rows, parameter 2 the income-type values, and parameter 3 the KUP-based variant. A
    /// closed-form estimate is then refined one cent at a time until the simulated net lies within
    /// half a cent of pWartPocz. The result is rounded away from zero to 2 places and then passed
    /// to KPAlg_ZaokrWyniku.
    /// </summary>
    public decimal KPAlgorytm18_Oblicz(int pIdAlgorytmu, decimal pWartPocz, KPWyplatySkladniki pKPWS, DateTime pDataWyplaty, decimal pWartWaga, DataTable pRobSkladniki)
    {
      decimal wynik = 0;
      decimal SklUbezp = 0;
      decimal SklPUbezp = 0;
      decimal SklPPodat = 0;
      decimal SklPPodatKUP = 0;
      decimal SklSuma = 0;
      decimal SklPoSuma = 0;
      decimal SklPrzDoliczona = 0;
      KPWyplatySkladniki rwsDet = null;
      KPAlgorytmy KPAlg = KPAlgorytmy.DajObiekt(pIdAlgorytmu);

      if (KPAlg.sklPodstawyJestMnoznikiem.Value) wynik = pWartPocz;

      bool exitLoop = false;
      string par1 = KPAlg.wart_Par1;
      // Each scan takes the first row with a U-prefixed code whose dictionary entry matches a type
      // and table number, then stops. A second matching row is therefore ignored. The first three
      // scans add to SklUbezp and the fourth sets SklSuma.
      if (par1 == "T")
      {
        for (int i = 0; i < pRobSkladniki.Rows.Count && exitLoop == false; i++)
        {
          rwsDet = KPWyplatySkladniki.DataRow2KPWyplatySkladniki(pRobSkladniki.Rows[i]);
          if (rwsDet.kodSkPl.Substring(0, 1) == "U")
          {
            XSlSkPl skladnik = XSlSkPl.DajObiekt(rwsDet.kodSkPl);
            if (skladnik != null && skladnik.typSkPl == "OE" && skladnik.nrTablicyKP == 6)
            {
              SklUbezp += rwsDet.wartoscLP.Value;
              exitLoop = true;
            }
          }
        }

        rwsDet = null; exitLoop = false;
        for (int i = 0; i < pRobSkladniki.Rows.Count && exitLoop == false; i++)
        {
          rwsDet = KPWyplatySkladniki.DataRow2KPWyplatySkladniki(pRobSkladniki.Rows[i]);
          if (rwsDet.kodSkPl.Substring(0, 1) == "U")
          {
            XSlSkPl skladnik = XSlSkPl.DajObiekt(rwsDet.kodSkPl);
            if (skladnik != null && skladnik.typSkPl == "OR" && skladnik.nrTablicyKP == 8)
            {
              SklUbezp += rwsDet.wartoscLP.Value;
              exitLoop = true;
            }
          }
        }
        // The cap covers only the first two matches. For example, 9.76 + 2 becomes 11.26, and a
        // later OC value of 2.45 still raises the total to 13.71.
        if (SklUbezp > 11.26M) SklUbezp = 11.26M;

        rwsDet = null; exitLoop = false;
        for (int i = 0; i < pRobSkladniki.Rows.Count && exitLoop == false; i++)
        {
          rwsDet = KPWyplatySkladniki.DataRow2KPWyplatySkladniki(pRobSkladniki.Rows[i]);
          if (rwsDet.kodSkPl.Substring(0, 1) == "U")
          {
            XSlSkPl skladnik = XSlSkPl.DajObiekt(rwsDet.kodSkPl);
            if (skladnik != null && skladnik.typSkPl == "OC" && skladnik.nrTablicyKP == 5)
            {
              SklUbezp += rwsDet.wartoscLP.Value;
              exitLoop = true;
            }
          }
        }

        rwsDet = null; exitLoop = false;
        for (int i = 0; i < pRobSkladniki.Rows.Count && exitLoop == false; i++)
        {
          rwsDet = KPWyplatySkladniki.DataRow2KPWyplatySkladniki(pRobSkladniki.Rows[i]);
          if (rwsDet.kodSkPl.Substring(0, 1) == "U")
          {
            XSlSkPl skladnik = XSlSkPl.DajObiekt(rwsDet.kodSkPl);
            if (skladnik != null && skladnik.typSkPl == "OZ" && skladnik.nrTablicyKP == 11)
            {
              SklSuma = rwsDet.wartoscLP.Value;
              exitLoop = true;
            }
          }
        }
      }

      string par2 = KPAlg.wart_Par2;
      string par3 = KPAlg.wart_Par3;
      string sPrzUlgaKodSkl = "", sPrzUlgaProcKUP = "", sPrzUlgaKodSklKUP = "", sPrzUlgaKodSzczegDoliczaj = "";
      char sPrzUlgaKodCechy = ' ';
      if (par2 == "T")
      {
        // The percentages come from the income type of the component being calculated, not from
        // the scanned rows.
        string skladnPrzych = XSlSkPl.DajKodPrzych(pKPWS.kodSkPl);
        KPSlRodzPrzy rwsPrzych = null;
        rwsPrzych = KPSlRodzPrzy.DajObiekt(skladnPrzych);
        if (rwsPrzych != null)
        {
          sPrzUlgaKodSkl = rwsPrzych.sklProcPodatku;
          sPrzUlgaProcKUP = rwsPrzych.sklProcKUP;
          sPrzUlgaKodSklKUP = rwsPrzych.kodSklKUP;
          // The GFSULGA parameter text is used as a component code for SklPoSuma. KPLPEtap30_Ster
          // refuses to run when this parameter is undefined.
          sPrzUlgaKodSzczegDoliczaj = Infra.GarmeTor.XKP.Dziedzinowa.KPParGlob.DajObiekt(0, "GFSULGA").tekstParam.Trim();
          sPrzUlgaKodCechy = rwsPrzych.typKUP.Value;
          if (sPrzUlgaKodSkl != null && sPrzUlgaKodSkl.Length > 0) SklPUbezp = SS_OB(sPrzUlgaKodSkl, 'B', pRobSkladniki);
          if (sPrzUlgaProcKUP != null && sPrzUlgaProcKUP.Length > 0) SklPPodat = SS_OB(sPrzUlgaProcKUP, 'B', pRobSkladniki);
          // The KUP amount and SklPoSuma are read only for type S with parameter 3 set to T;
          // otherwise both stay 0.
          if (par3 == "T" && sPrzUlgaKodCechy == 'S')
          {
            if (sPrzUlgaKodSklKUP != null && sPrzUlgaKodSklKUP.Length > 0) SklPPodatKUP = SS_OB(sPrzUlgaKodSklKUP, 'B', pRobSkladniki);
            else SklPPodatKUP = 0;
            SklPoSuma = SS_OB(sPrzUlgaKodSzczegDoliczaj, 'B', pRobSkladniki);
          }
        }

        // SklPrzDoliczona is looked up only when parameter 2 is T.
        rwsDet = null; exitLoop = false;
        for (int i = 0; i < pRobSkladniki.Rows.Count && exitLoop == false; i++)
        {
          rwsDet = KPWyplatySkladniki.DataRow2KPWyplatySkladniki(pRobSkladniki.Rows[i]);
          if (rwsDet.kodSkPl.Substring(0, 1) == "U")
          {
            XSlSkPl skladnik = XSlSkPl.DajObiekt(rwsDet.kodSkPl);
            if (skladnik != null && skladnik.typSkPl == "O3" && skladnik.nrTablicyKP == 15)
            {
              SklPrzDoliczona = rwsDet.wartoscLP.Value;
              exitLoop = true;
            }
          }
        }
      }

      decimal wyplWstepna = 0;
      // With both parameters N the estimate equals the target. The loop then finds no deductions
      // and ends on its first pass. The last four branches cover parameter 1 T with parameter 2 T,
      // and any other values.
      if (par1 == "N" && par2 == "N")
      {
        wyplWstepna = pWartPocz;
      }
      else if (par1 == "T" && par2 == "N")
      {
        // Example: target 1000 with SklUbezp 10 and SklSuma 9 gives 1000/0.9/0.91 = 1221.0012.
        wyplWstepna = pWartPocz * 100 / (100 - SklUbezp) * 100 / (100 - SklSuma);
      }
      else if (par1 == "N" && par2 == "T")
      {
        if (sPrzUlgaKodCechy == 'B' || (sPrzUlgaKodCechy == 'S' && par3 == "N"))
        {
          wyplWstepna = pWartPocz * 100 / (100 - SklPUbezp);
        }
        else if (sPrzUlgaKodCechy == 'P')
        {
          wyplWstepna = pWartPocz * 100 / (100 - SklPUbezp * (100 - SklPPodat) / 100);
        }
        else if (sPrzUlgaKodCechy == 'S' && par3 == "T" && SklPUbezp * (pWartPocz - SklPPodatKUP / 100) <= SklPoSuma)
        {
          wyplWstepna = pWartPocz;
        }
        else
        {
          wyplWstepna = (pWartPocz - SklPoSuma - SklPUbezp * SklPPodatKUP / 100) * 100 / (100 - SklPUbezp);
        }
      }
      else if (sPrzUlgaKodCechy == 'B' || (sPrzUlgaKodCechy == 'S' && par3 == "N"))
      {
        wyplWstepna = pWartPocz * 100 / (100 - SklUbezp) * 100 / (100 - SklPUbezp - SklSuma + SklPrzDoliczona);
      }
      else if (sPrzUlgaKodCechy == 'P')
      {
        wyplWstepna = pWartPocz * 100 / (100 - SklUbezp) * 100 / (100 - SklPUbezp * (100 - SklPPodat) / (100 - SklSuma + SklPrzDoliczona));
      }
      else if (sPrzUlgaKodCechy == 'S' && par3 == "T" && (SklPUbezp - (100 - SklUbezp) * SklPrzDoliczona / 100) * pWartPocz / 100 <= SklPUbezp * SklPPodatKUP / 100 + SklPoSuma)
      {
        wyplWstepna = pWartPocz * 100 / (100 - SklUbezp) * 100 / (100 - SklSuma + SklPrzDoliczona);
      }
      else
      {
        wyplWstepna = (pWartPocz - SklPoSuma - SklPUbezp * SklPPodatKUP / 100) * 100 / (100 - SklUbezp) * 100 / (100 - SklPUbezp - SklSuma + SklPrzDoliczona);
      }


      //now we need to run some iterations
      bool done = false;
      bool up = false;
      bool down = false;
      decimal resNetto = 0M;

      // Each pass simulates the deductions on the current estimate and compares the resulting net
      // with pWartPocz.
      while (!done)
      {
        decimal tmpSklSuma = 0;
        decimal tmpSklPPodatKUP = 0;
        decimal tmpSklPrzUlgaKwota = 0;

        if (par1 == "T")
        {
          tmpSklSuma = Math.Round(wyplWstepna * SklUbezp / 100, 2);
          // The second percentage applies to the value left after the first deduction. Continuing
          // the example: 122.10 + 98.90 = 221.00, so the net is 1000.0012 and the loop stops at
          // once, returning 1221.00.
          tmpSklSuma = tmpSklSuma + Math.Round(((wyplWstepna - tmpSklSuma) * SklSuma / 100), 2);
        }

        if (par2 == "T")
        {
          if (sPrzUlgaKodCechy == 'P')
          {
            // For type P the KUP amount is recalculated on every pass from the current estimate,
            // overwriting the value read earlier.
            SklPPodatKUP = wyplWstepna * (100 - SklUbezp) * SklPPodat / 10000;
          }
          tmpSklPrzUlgaKwota = Math.Round(wyplWstepna * (100 - SklUbezp) / 100 - SklPPodatKUP, 0);
          // Negative intermediate amounts are floored at zero, so small estimates produce no tax
          // part.
          if (tmpSklPrzUlgaKwota < 0) tmpSklPrzUlgaKwota = 0;
          tmpSklPPodatKUP = Math.Round(SklPUbezp * tmpSklPrzUlgaKwota / 100 - SklPoSuma - SklPrzDoliczona * (100 - SklUbezp) * wyplWstepna / 10000, 0);
          if (tmpSklPPodatKUP < 0) tmpSklPPodatKUP = 0;
        }

        resNetto = wyplWstepna - tmpSklSuma - tmpSklPPodatKUP;

        // The tolerance is half a cent. The estimate keeps its unrounded fraction until the final
        // rounding.
        done = Math.Abs(resNetto - pWartPocz) < 0.005M;
        if (!done)
        {
          // The first miss fixes the direction, and later misses keep stepping 0.01 that way. When
          // the net crosses to the other side, the loop stops on the current estimate, which is
          // the first one past the target.
          if (resNetto < pWartPocz)   //Leci w gore
          {
            if (!up && !down)
            {
              up = true;
              wyplWstepna += 0.01M;
            }
            else if (down)
            {
              done = true;
            }
            else
            {
              wyplWstepna += 0.01M;
            }
          }
          else                       //Leci w doł
          {
            if (!up && !down)
            {
              down = true;
              wyplWstepna -= 0.01M;
            }
            else if (up)
            {
              done = true;
            }
            else
            {
              wyplWstepna -= 0.01M;
            }
          }
        }

      }   //while

      wynik = wyplWstepna;
      // The rounding is applied only to the final estimate, never inside the loop.
      wynik = Math.Round(wynik, 2, MidpointRounding.AwayFromZero);
      wynik = KPAlg_ZaokrWyniku(KPAlg.kodSkladn, wynik);
      return wynik;
    }
    #endregion

    #region         Algorytm 20   'Algorytm 20 - WariablnaBaza
    /// <summary>
    /// Adds the current component sum, or the previous month's sum when the current one is zero, to
    /// a signed pWartPocz. A negative outcome in the -1 direction is written onto the base
    /// component row and 0 is returned.
    /// </summary>
    public decimal KPAlgorytm20_Oblicz(int pIdAlgorytmu, decimal pWartPocz, KPWyplatySkladniki pKPWS, DateTime pDataWyplaty, decimal pWartWaga, DataTable pRobSkladniki)
    {
      decimal wynik = 0;
      KPAlgorytmy KPAlg = KPAlgorytmy.DajObiekt(pIdAlgorytmu);

      string kodSkladn = KPAlg.wart_Par1;
      string kierunk = KPAlg.wart_Par2;
      // An empty direction counts as -1. Any value other than "-1" makes pWartPocz positive and
      // disables the correction.
      if (kierunk.Length == 0) kierunk = "-1";

      RokMiesiac rokMcPopr = new RokMiesiac();
      // The previous month wraps January to December of the prior year.
      if (pKPWS.mcObrach > 1)
        rokMcPopr = new RokMiesiac(pKPWS.rokObrach.Value, pKPWS.mcObrach.Value - 1);
      else
        rokMcPopr = new RokMiesiac(pKPWS.rokObrach.Value - 1, 12);

      // A negative current sum is clamped to 0, which triggers the previous-month fallback. That
      // fallback sums KPAlg.kodSkladn, not wart_Par1.
      decimal sumaBiezByPopr = Math.Max(0M, SS_OB(kodSkladn, 'B', pRobSkladniki));
      wynik = ((kierunk == "-1" ? -1 : 1) * (decimal)pWartPocz);
      wynik += sumaBiezByPopr == 0M ?
                SS_MO(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value, rokMcPopr, KPAlg.kodSkladn, 'B', 0) : sumaBiezByPopr;

      // Example: pWartPocz 500, a current sum of 0 and a previous-month sum of 300 give -200. The
      // base row is then reduced by 200 and 0 is returned.
      if (wynik < 0 && kierunk == "-1")
      {
        decimal kwotaKorekt = wynik;

        wynik = 0;
        // If the base row is missing, no correction is made, but 0 is still returned.
        KPWyplatySkladniki rwskl = KPWyplatySkladniki.DajObiekt(pKPWS.okresO.Value, pKPWS.rejestrLP.Value, pKPWS.rokObrach.Value, pKPWS.mcObrach.Value, pKPWS.nrListy.Value, pKPWS.nrEwid.Value, pKPWS.nrUmowy, KPAlg.kodSklPodstawy);
        if (rwskl != null)
        {
          // The same amount is added to all three value fields. The row is marked with origin "0",
          // the operator and the time, saved, and recorded in the stage-30 report together with
          // the amount.
          rwskl.wartoscLP = rwskl.wartoscLP + kwotaKorekt;
          rwskl.wartoscBilansowa = rwskl.wartoscBilansowa + kwotaKorekt;
          rwskl.wartoscWalutyLP = rwskl.wartoscWalutyLP + kwotaKorekt;
          rwskl.pochodzenieEtap = "0";
          rwskl.oper = upr.Login;
          rwskl.dataCzas = DateTime.Now;
          rwskl.Modyfikuj();
          KPLPRaport_Zapisz(pKPWS.rejestrLP.Value, pKPWS.rokObrach.Value, pKPWS.mcObrach.Value, pKPWS.nrListy.Value, 30, "Dokonano korekty raty", pKPWS.nrEwid.Value, kwotaKorekt);
        }
      }
      return wynik;
    }
    #endregion

    #region    -----Wyliczenie kwot wolnych od potracen
    /// <summary>
    /// Runs KPLPEtap30_Ster as the dialog's work, passing the dialog as the progress reporter.
    /// </summary>
    public void KPLPEtap30_Start(char pRejestr, int pOkres, int pRok, int pMiesiac, int pNrListy, DateTime pDataWyplaty, IWin32Window oknoRodzica)
    {
      RaportPostepuDialog raprtPostepu = new RaportPostepuDialog();
      raprtPostepu.InformacjaFormat = "Sprawdzenie list płac (wykonano kroków: {1} z {2})";
      raprtPostepu.Text = "Sprawdzenie list płac";
      raprtPostepu.InformacjaPoczatkowa = "Sprawdzenia list płac, proszę czekać...";
      raprtPostepu.MoznaAnulowac = false;
      raprtPostepu.Logika = ((IRaportPostepu pReporter) =>
      {
        KPLPEtap30_Ster(pRejestr, pOkres, pRok, pMiesiac, pNrListy, pDataWyplaty, pReporter);
        return null;
      });
      raprtPostepu.ShowDialog(oknoRodzica);
      // An Abort result is treated as failure, and the dialog's Blad is shown.
      if (raprtPostepu.DialogResult == DialogResult.Abort)
      {
        OknaDialogowe.ErrorSzablon("Wystąpił bład podczas sprawdzania list płac.", "Sprawdzenie list płac", raprtPostepu.Blad);
      }
    }

    /// <summary>
    /// Validates the list and global settings, then calculates deduction-free amounts for each
    /// employee on the list.
    /// </summary>
    public void KPLPEtap30_Ster(char pRejestr, int pOkres, int pRok, int pMiesiac, int pNrListy, DateTime pDataWyplaty, IRaportPostepu raporter)
    {
      KPWyplatyRejestr rwFirmy = KPWyplatyRejestr.DajObiekt(pOkres, pRejestr, pRok, pMiesiac, pNrListy);

      // A list past stage 30 or with a closing operator is refused.
      if (System.Convert.ToInt32(rwFirmy.etap) > 30 || rwFirmy.operZamyka.Length > 0)
      {
        OknaDialogowe.ErrorSzablon("Lista zostala juz wypłacona");
        return;
      }

      // Each failed check returns before RaportPoczatekPracy, so the reporter gets neither a start
      // nor an end.
      if (XSlSkPl.DajMaxKolejnoscPotracania() == 0)
      {
        OknaDialogowe.ErrorSzablon("Żaden składnik w słowniku płac nie ma wypełnionej kolejności potrącania");
        return;
      }
      if (Infra.GarmeTor.XKP.Dziedzinowa.KPParGlob.DajWartosc(0, "GFSULGA") == null)
      {
        MessageBox.Show("Brak definicji parametru 'GFSULGA'", "Brak parametrów", MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }

      // Only PLN as the balance currency is accepted.
      if (XFirmaCechy.DajWaluteBilansowa(pOkres) != "PLN")
      {
        MessageBox.Show("Przeliczenie dla waluty bilansowej innej niż PLN jest niemożliwe", "Waluta bilansowa", MessageBoxButtons.OK, MessageBoxIcon.Error);
        return;
      }

      DataTable odczyt = KPWyplatyOsoby.DajWiersze(pOkres, pRejestr, pRok, pMiesiac, pNrListy);
      if (raporter != null) raporter.RaportPoczatekPracy(odczyt.Rows.Count);

      // A single connection stays open for the whole per-employee loop and is closed after it. If
      // an employee calculation throws, the connection is still closed.
      upr.DajDostepBd().OtworzPolaczenie();
      try
      {
      for (int i = 0; i < odczyt.Rows.Count; i++)
      {
        KPWyplatyOsoby rwWiersz = KPWyplatyOsoby.DataRow2KPWyplatyOsoby(odczyt.Rows[i]);
        // Each employee row supplies its own number, contract type, podsDodat and payout contract.
        KPLPEtap30_KwotyWolneOdPotr(pRejestr, pOkres, pRok, pMiesiac, pNrListy, rwWiersz.nrEwid.Value, rwWiersz.typUmowy.Value, rwWiersz.podsDodat.Value, pDataWyplaty, rwWiersz.nrUmowyWyplaty);
        if (raporter != null) raporter.RaportPostep(1);
      }
      }
      finally
      {
      upr.DajDostepBd().ZamknijPolaczenie();
      }
      // The end is reported only after the loop completes; an exception skips this call even
      // though the connection is closed.
      if (raporter != null) raporter.RaportKoniecPracy();
    }
    #endregion-----(End)Wyliczenie kwot wolnych od potracen    
  }
}
