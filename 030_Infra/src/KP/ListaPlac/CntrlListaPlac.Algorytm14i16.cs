/*
 * Computes two payroll algorithm results for one pay item of a payroll list. KPAlgorytm14_Oblicz
 * builds a cumulative contribution base for the payment month from the rows in robSkladniki and
 * stored lists. When an additional-base parameter exists, it also counts the employee's lists in
 * the other register ('P' or 'C') with the same ZUS code, checks the year-to-date base against a
 * yearly limit, derives the contribution, and may add or update an excess row in the same
 * DataTable. KPAlgorytm16_Oblicz sums a keyed base from the working rows plus one chosen period
 * aggregate and returns it negated. Both load settings through KPAlgorytmy.DajObiekt, scale by
 * pWartWaga, round through KPAlg_ZaokrWyniku, and, when kontrolujWynik is set and the result is
 * non-zero, pass it by ref through KPAlg_KontrolujWynik_T and then KPAlg_KontrolujWynik_S.
 */
using System;
using System.Collections.Generic;
using Infra.Bezpieczenstwo;
using Infra.Dane.Slowniki;
using Infra.Formy;
using Infra.KP.Dziedzinowa;
using Infra.KP.Slowniki;
using Infra.Oprogramowanie;
using Infra.Typy;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.Dziedzinowa;
using Infra.GarmeTor.XKPSlowniki;
using System.Data;
using System.IO;
using System.Linq;

namespace Infra.KP.ListaPlac
{
  public partial class CntrlListaPlac
  {
    #region algorytmy
    /// <summary>licz algorytm 14 - podstawa składki przekraczająca 30-krotność</summary>
    public decimal KPAlgorytm14_Oblicz(int pIdAlgorytmu, decimal pWartPocz, KPWyplatySkladniki pKPWS, DateTime pDataWyplaty, decimal pWartWaga, DataTable robSkladniki)
    {
      // The log file is deleted once it exceeds 10,000,000 bytes, so the appends below start a
      // fresh file instead of growing without bound.
      FileInfo plik = new FileInfo(@"c:\temp\LogAlgorytm14.txt");
      if (plik.Exists && (plik.Length > 10000000))
        plik.Delete();

      decimal ret = decimal.One;
      KPAlgorytmy kpa = KPAlgorytmy.DajObiekt(pIdAlgorytmu);
      if ((bool)kpa.sklPodstawyJestMnoznikiem)
        ret = pWartPocz;

      try
      {
        // Each log append sits in an empty catch, so a missing directory or locked file never
        // interrupts the calculation; every log write below follows the same pattern.
        File.AppendAllText(@"c:\temp\LogAlgorytm14.txt", Environment.NewLine + DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss") +
            " NrEwid=" + pKPWS.nrEwid.Value.ToString() +
            " RodzSkladki=" + pKPWS.kodSkPl +
            " WartPocz=" + pWartPocz.ToString() +
            " Mies/RokObrach=" + pKPWS.mcObrach.ToString() + "/" + pKPWS.rokObrach.ToString() +
            " DataWyplaty=" + pDataWyplaty.ToString("yyyy-MM-dd") +
            " NrListy=" + pKPWS.nrListy.Value.ToString() +
            Environment.NewLine);
      }
      catch { }

      //  pobierz etap listy wypłaty bieżącej
      KPWyplatyRejestr rejWyp = KPWyplatyRejestr.DajObiektBezOkresu(pKPWS.rejestrLP, pKPWS.rokObrach, pKPWS.mcObrach, pKPWS.nrListy);
      // The list stage is stored as text; a missing register entry or a non-numeric stage both
      // yield 0, which keeps the etapLPBiez >= 20 branch below from running.
      int etapLPBiez;
      try
      {
        if (rejWyp != null)
          etapLPBiez = int.Parse(rejWyp.etap);
        else
          etapLPBiez = 0;
      }
      catch
      {
        etapLPBiez = 0;
      }
      //  pobierz etap listy wypłaty bieżącej    

      //  oblicz podstawę składki bieżącej - F147.21
      decimal podstS_Bieznej = SK_OB(kpa.wart_Par1, 'B', robSkladniki);
      try
      {
        File.AppendAllText(@"c:\temp\LogAlgorytm14.txt", "                     Klucz podstawy wymiaru składki=" + kpa.wart_Par1 + " Składnik przekr. 30-krotności=" + kpa.wart_Par2 + " Etap listy=" + pKPWS.pochodzenieEtap + Environment.NewLine +
          "                     Podstawa składki bieżącej listy=" + podstS_Bieznej.ToString("n2") + Environment.NewLine);
      }
      catch { }
      //  oblicz podstawę składki bieżącej - F147.21

      decimal podstSkl_MK = SK_MK(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value, new RokMiesiac(pDataWyplaty.Year, pDataWyplaty.Month), kpa.wart_Par1, 'B', null);
      decimal spodDod = 0m;

      //  sprawdzenie, czy wypłata została FIZYCZNIE wypłacona w kilku umowach
      DataTable dtBieznaCnf = KPWyplatyOsoby.DajWierszeRejestrRokMcNrEwidNrListy('C', pKPWS.rokObrach, pKPWS.mcObrach, pKPWS.nrEwid, pKPWS.nrListy.Value);
      // True when register 'C' holds more than one row for this employee, accounting year/month
      // and list number; it later replaces the cumulative base with podstSkl_MK alone and sets the
      // already-booked amount wynikLP to 0.
      bool vieleUmowRej = ((dtBieznaCnf != null) && (dtBieznaCnf.Rows.Count > 1));

      // At stage 20 or above, the part returned by SK_LP_PodstDodat for this list and podstDodat
      // is subtracted before the in-memory base is added back; at lower stages spodDod stays 0.
      if (etapLPBiez >= 20)        //  jeżeli etap listy bieżącej >= 20, odejmij wartość już wyznaczonej podstawy składki
        spodDod = SK_LP_PodstDodat(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value, new RokMiesiac(pKPWS.rokObrach.Value, pKPWS.mcObrach.Value), pKPWS.nrListy.Value, kpa.wart_Par1, 'B', pKPWS.podstDodat.Value);

      // Example: podstSkl_MK 12,000, spodDod 3,000 and podstS_Bieznej 3,500 give podstSklNar
      // 12,500.
      decimal podstSklNar = podstSkl_MK - spodDod + podstS_Bieznej;
      try
      {
        File.AppendAllText(@"c:\temp\LogAlgorytm14.txt",
          "                     Podstawa narastająca z rejestru=" + pKPWS.rejestrLP.Value + " za m-c wypłaty=" + podstSklNar.ToString("n2") + Environment.NewLine);
      }
      catch { }
      if (vieleUmowRej)
      {
        // With several 'C' rows, both the in-memory base and the stage-20 subtraction are dropped
        // from the cumulative base.
        podstSklNar = podstSkl_MK;
        try
        {
          File.AppendAllText(@"c:\temp\LogAlgorytm14.txt", "                     Podstawa narastająca po kor.(wieleUmowRejC)=" + podstSklNar.ToString("n2") + Environment.NewLine);
        }
        catch { }
      }

      decimal skl_MK_dwieUmowy = 0m;
      //  sprwdzenie, czy zdefiniowany jest składnik 'podstawa dodatkowa' oraz DZ1- i drugi, powiązany rejestr

      string typSklPodst = GarmeTor.XSlSkPl.DajObiekt(kpa.kodSklPodstawy).typSkPl;
      // kpPodstDodat needs a global parameter of kind 'S' named GFOBL for the base key, and a base
      // component whose type is not O1, O2 or O4. When it is false, kwPrzekr and skl_MK_dwieUmowy
      // stay 0, so the other-register and limit logic does not change the result.
      bool kpPodstDodat = GarmeTor.XKP.Dziedzinowa.KPParGlob.CzyIstnieje('S', "GFOBL", kpa.wart_Par1) &&
        ((typSklPodst != "O1") && (typSklPodst != "O2") && (typSklPodst != "O4"));

      // kuz is the newest KPKUPiCUZUS entry fetched with "P" for the item's contract.
      // Other-register rows count only when their own newest entry has the same kodUbZUS, and a
      // null kuz means nothing is added.
      KPKUPiCUZUS kuz = KPKUPiCUZUS.DajObiektNajmłodszyDlaUmoway(pKPWS.typUmowy, pKPWS.nrEwid, pKPWS.nrUmowy, "P");
      if (kpPodstDodat)
      {
        //  wiele umów tego samego pracownika w jednym etacie
        if (pKPWS.rejestrLP == 'P')
        {
          // For a 'P' item, every 'C' row of the employee in the payment's calendar month is
          // considered.
          DataTable dtBieznaUmowy = KPWyplatyOsoby.DajWierszeRejestrRokMcNrEwid('C', pDataWyplaty.Year, pDataWyplaty.Month, pKPWS.nrEwid);
          List<string> listaP = new List<string>();
          foreach (DataRow dr in dtBieznaUmowy.Rows)
          {
            KPWyplatyOsoby biezWyp = KPWyplatyOsoby.DataRow2KPWyplatyOsoby(dr);
            ListaIdentyfikator lidBiez = new ListaIdentyfikator
            {
              RokOb = biezWyp.rokObrach.Value,
              McOb = biezWyp.mcObrach.Value,
              NrListy = biezWyp.nrListy.Value,
            };
            // Rows are deduplicated by the text of their list identifier (year, month, list
            // number), so each 'C' list contributes at most once even when it has several rows for
            // the employee.
            if (listaP.Contains(lidBiez.ToString()))
              continue;
            else
              listaP.Add(lidBiez.ToString());
            KPKUPiC umowaBiezUmo = KPKUPiC.DajObiekt(biezWyp.typUmowy.Value, pKPWS.nrEwid.Value, biezWyp.nrUmowyWyplaty);
            // Only contracts with statusZatrudn "P" and a matching ZUS code contribute. Their base
            // under wart_Par1 is added to podstSklNar, and their booked amount of the current
            // component goes into skl_MK_dwieUmowy, which later counts as already taken.
            if (umowaBiezUmo != null && umowaBiezUmo.statusZatrudn == "P")
            {
              KPKUPiCUZUS uzusBiezUmo = KPKUPiCUZUS.DajObiektNajmłodszyDlaUmoway(umowaBiezUmo.typUmowy, pKPWS.nrEwid.Value, umowaBiezUmo.nrUmowy, "P");
              if (uzusBiezUmo != null)
              {
                if (kuz != null && kuz.kodUbZUS == uzusBiezUmo.kodUbZUS)
                {
                  //  add do 'podstSklNar' kwoty z LP
                  podstSklNar += SK_LP(pKPWS.nrEwid.Value, 'C',
                    new RokMiesiac(biezWyp.rokObrach.Value, biezWyp.mcObrach.Value), biezWyp.nrListy.Value, kpa.wart_Par1, 'B');

                  skl_MK_dwieUmowy += SS_LP(pKPWS.nrEwid.Value, 'C',
                    new RokMiesiac(biezWyp.rokObrach.Value, biezWyp.mcObrach.Value), biezWyp.nrListy.Value, pKPWS.kodSkPl, 'B');
                }
              }
            }
          }
        }
        else if (pKPWS.rejestrLP == 'C')
        {
          // For a 'C' item the check runs the other way over register 'P' rows. Here the status
          // test is on the item's own contract, and rows are not deduplicated, so a list with
          // several rows of the employee is added once per row.
          KPKUPiC umowaBiezUmoC = KPKUPiC.DajObiekt(pKPWS.typUmowy.Value, pKPWS.nrEwid.Value, pKPWS.nrUmowyWyplaty);
          if (umowaBiezUmoC != null)
          {
            DataRow[] wierszeP = KPWyplatyOsoby.DajWierszeRejestrRokMcNrEwid('P', pDataWyplaty.Year, pDataWyplaty.Month, pKPWS.nrEwid).Select();
            foreach (DataRow dr in wierszeP)
            {
              KPWyplatyOsoby biezWyp = KPWyplatyOsoby.DataRow2KPWyplatyOsoby(dr);
              if (umowaBiezUmoC != null && umowaBiezUmoC.statusZatrudn == "P")
              {
                KPKUPiCUZUS uzusP = KPKUPiCUZUS.DajObiektNajmłodszyDlaUmoway(biezWyp.typUmowy.Value, pKPWS.nrEwid.Value, biezWyp.nrUmowyWyplaty, "P");
                if (uzusP != null)
                {
                  if (kuz != null && kuz.kodUbZUS == uzusP.kodUbZUS)
                  {
                    //  add do 'podstSklNar' kwoty z LP
                    podstSklNar += SK_LP(pKPWS.nrEwid.Value, 'P',
                      new RokMiesiac(biezWyp.rokObrach.Value, biezWyp.mcObrach.Value), biezWyp.nrListy.Value, kpa.wart_Par1, 'B');
                    skl_MK_dwieUmowy += SS_LP(pKPWS.nrEwid.Value, 'P',
                      new RokMiesiac(biezWyp.rokObrach.Value, biezWyp.mcObrach.Value), biezWyp.nrListy.Value, pKPWS.kodSkPl, 'B');
                  }
                }
              }
            }
          }
        }
      }
      try
      {
        File.AppendAllText(@"c:\temp\LogAlgorytm14.txt", "                     Podstawa narastająca z rejestrów P i C za mc wyplaty=" + podstSklNar.ToString("n2") + Environment.NewLine);
      }
      catch { }

      bool kpNdo15roku = typSklPodst == "OE" || typSklPodst == "OR";

      // kpMaxDwaUmowy is 14 only when the base component type is OE or OR and kpPodstDodat holds,
      // otherwise 0. It selects the yearly limit row and gates both the year-to-date sum and the
      // declaration override below.
      int kpMaxDwaUmowy = kpNdo15roku && kpPodstDodat ? 14 : 0;

      decimal kwPrzekr = decimal.Zero;
      /// - zasila F147 poz.8 - obniżenie podstawy najniższej bieżąca + 30-krotność z LP; SKŁADNIK PRZEKRACZAJĄCY 30-KROTNOŚĆ
      KPKOPOswiadczRok pracMLW = KPKOPOswiadczRok.DajObiekt(pKPWS.nrEwid.Value, '2', pDataWyplaty.Year);

      decimal skl_K_P_DW_PD = 0;
      // pracMLW is the employee's yearly declaration of kind '2' for the payment year. When it is
      // missing or its text is "0", the year-to-date base is built for the limit check; otherwise
      // skl_K_P_DW_PD stays 0.
      if (pracMLW == null || pracMLW.tekst == "0")
      {
        if (kpMaxDwaUmowy > 0)
        {
          // The year-to-date base combines both registers' yearly sums for the key, corrected like
          // the monthly base by removing spodDod and adding the in-memory base. It also adds both
          // registers' yearly sums for every other base key of the same component type.
          skl_K_P_DW_PD += SK_RK(pKPWS.nrEwid.Value, 'P', pDataWyplaty.Year, kpa.wart_Par1, 'B');
          skl_K_P_DW_PD += SK_RK(pKPWS.nrEwid.Value, 'C', pDataWyplaty.Year, kpa.wart_Par1, 'B');
          skl_K_P_DW_PD = skl_K_P_DW_PD - spodDod + podstS_Bieznej;

          // Distinct stops a key shared by several definitions from being summed twice, and the
          // algorithm's own key is skipped because it was already added above.
          foreach (string kom in KPSlTytUZUSDef.DajObiektyDlaTypuSkladki(typSklPodst).Select(k => k.kluczPodstawy).Distinct())
          {
            if (kom != kpa.wart_Par1)
            {
              skl_K_P_DW_PD += SK_RK(pKPWS.nrEwid.Value, 'P', pDataWyplaty.Year, kom, 'B');
              skl_K_P_DW_PD += SK_RK(pKPWS.nrEwid.Value, 'C', pDataWyplaty.Year, kom, 'B');
            }
          }
        }
      }

      decimal przekrLimNaRokBiezacy = decimal.Zero;
      // The limit row is looked up with kpMaxDwaUmowy and the first day of the payment month;
      // without one, the yearly limit stays 0 and no excess is computed.
      KPLimityRok limR = KPLimityRok.DajObiektNajnowszyDoDatyMinLP(kpMaxDwaUmowy, new DateTime(pDataWyplaty.Year, pDataWyplaty.Month, 1));
      if (limR != null)
        przekrLimNaRokBiezacy = limR.maxRok;

      // kwPrzekr is zero or negative: the part of the year-to-date base above the limit. Example:
      // limit 250,000 and year-to-date base 262,000 give min(-12,000, 0) = -12,000, while a base
      // of 240,000 gives 0.
      kwPrzekr = przekrLimNaRokBiezacy > 0 ?
        Math.Min(przekrLimNaRokBiezacy - skl_K_P_DW_PD, 0) :
        decimal.Zero;

      // With a declaration whose text is not "0", the whole in-memory base counts as excess, so
      // the bases used below drop by podstS_Bieznej.
      if (pracMLW != null && pracMLW.tekst != "0" && kpMaxDwaUmowy > 0)
        kwPrzekr = -podstS_Bieznej;

      try
      {
        File.AppendAllText(@"c:\temp\LogAlgorytm14.txt", "                     Kwota przekroczenia 30-krotności=" + kwPrzekr.ToString("n2") + Environment.NewLine);
      }
      catch { }

      if (!kpPodstDodat)
      {
        // Without the additional base, the result is pWartPocz percent of the in-memory base,
        // weighted and rounded. Example: rate 9.76, base 5,000 and weight 1 give 488.00.
        ret = pWartPocz * (podstS_Bieznej / 100m);
        ret *= pWartWaga;
        ret = KPAlg_ZaokrWyniku(kpa.kodSkladn, ret);
      }
      else
      {
        // wynikBO is the contribution on this list alone after the excess, and podstaDoSkladki is
        // the contribution on the month's cumulative base after the excess. Both are weighted, but
        // only the latter is rounded here.
        decimal wynikBO = pWartPocz * (podstS_Bieznej + kwPrzekr) / 100m;
        decimal podstaDoSkladki = pWartPocz * (podstSklNar + kwPrzekr) / 100m;

        podstaDoSkladki *= pWartWaga;
        wynikBO *= pWartWaga;
        try
        {
          File.AppendAllText(@"c:\temp\LogAlgorytm14.txt", "                     Podstawa skladki obniżona o kwotę przekrocz=" + (podstSklNar + kwPrzekr).ToString("n2") +
              Environment.NewLine + "                     Składka należna za m-c wypłaty=" + podstaDoSkladki.ToString("n2") + Environment.NewLine);
        }
        catch { }
        podstaDoSkladki = KPAlg_ZaokrWyniku(kpa.kodSkladn, podstaDoSkladki);

        // wynikBierzLP is the component amount already stored for the employee's register in the
        // payment month, and wynikLP is this list's share of it, which is backed out so the list
        // is not counted twice. typUmowy '1' uses the overload taking podstDodat.
        decimal wynikBierzLP = SS_MK(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value, new RokMiesiac(pDataWyplaty.Year, pDataWyplaty.Month), kpa.kodSkladn, 'B', null);
        decimal wynikLP;
        if (pKPWS.typUmowy.Value == '1')
          wynikLP = SS_LP(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value,
            new RokMiesiac(pKPWS.rokObrach.Value, pKPWS.mcObrach.Value), pKPWS.nrListy.Value, kpa.kodSkladn, 'B', pKPWS.podstDodat.Value); // Składki już zabukowane
        else if (vieleUmowRej)
          wynikLP = 0;
        else
          wynikLP = SS_LP(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value,
            new RokMiesiac(pKPWS.rokObrach.Value, pKPWS.mcObrach.Value), pKPWS.nrListy.Value, kpa.kodSkladn, 'B'); // Składki już zabukowane

        // Due contribution minus what other lists already took, with the other register's amount
        // counted as taken. Example: due 1,200, stored 900 of which this list 300, other register
        // 100 gives 1,200 - (900 + 100 - 300) = 600.
        ret = podstaDoSkladki - (wynikBierzLP + skl_MK_dwieUmowy - wynikLP);
        try
        {
          File.AppendAllText(@"c:\temp\LogAlgorytm14.txt", "                     ssmk=" + wynikBierzLP.ToString() + " sslp=" + wynikLP.ToString() +
               " Wartość składki drugi rejestr=" + skl_MK_dwieUmowy.ToString() + " Ret wynik=" + ret.ToString("n2") + Environment.NewLine);
        }
        catch { }

        // If the cumulative result differs from the current-list percentage by more than 0.01,
        // wynikBO replaces it. A zero in-memory base skips this test, so the cumulative value
        // stands.
        if ((podstS_Bieznej != decimal.Zero) && (Math.Abs(ret - wynikBO) > 0.01m))
        {
          //  jeżeli wyznaczenie procentowe jest niezgodne z wartością wynikową, przypisać wartość aby usunąć 'cegiełki'
          ret = wynikBO;
          try
          {
            File.AppendAllText(@"c:\temp\LogAlgorytm14.txt", "                     WynikBO=" + wynikBO.ToString() + " Ret Wynik=" + ret.ToString() +
              " Różnica > 0,01 więc Ret wynik=" + ret.ToString("n2") + Environment.NewLine);
          }
          catch { }
        }
      }

      try
      {
        File.AppendAllText(@"c:\temp\LogAlgorytm14.txt", "                     Ret wynik przed zaokrągleniem i 'KontrolujWynik'=" + ret.ToString("n2") + Environment.NewLine);
      }
      catch { }

      // Rounds both branches once more, since wynikBO reaches here unrounded. The control steps
      // then adjust ret in place, T before S.
      ret = KPAlg_ZaokrWyniku(kpa.kodSkladn, ret);

      /// - korekta końcówek
      if (kpa.kontrolujWynik.Value && ret != decimal.Zero)
      {
        // Both calls take ret by ref: T gets the component's control period and payment date, and
        // S gets the sklZakresuWyniku component and the in-memory rows.
        KPAlg_KontrolujWynik_T(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value, new RokMiesiac(pKPWS.rokObrach.Value, pKPWS.mcObrach.Value), pDataWyplaty, kpa.kodSkladn, kpa.okresKontrolny.Value, pKPWS.nrListy.Value, ref ret);
        KPAlg_KontrolujWynik_S(kpa.sklZakresuWyniku, pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value, new RokMiesiac(pKPWS.rokObrach.Value, pKPWS.mcObrach.Value), pKPWS.nrListy.Value, ref ret, robSkladniki);
      }
      /// - korekta końcówek
      try
      {
        File.AppendAllText(@"c:\temp\LogAlgorytm14.txt", "                     Ret wynik po zaokrągleniu i 'KontrolujWynik'=" + ret.ToString("n2") + Environment.NewLine);
      }
      catch { }

      // Only a real excess (negative kwPrzekr) with an excess component code in wart_Par2 writes a
      // row, and the amount is written as the negative kwPrzekr.
      if (kwPrzekr < decimal.Zero && kpa.wart_Par2.Length > 0)
      {
        // dodanie do składnika składki przekr.30-krotności
        bool czySkladJest = false;
        int pozSkladJest = -1;
        // The loop stops at the first match. The month of the row is compared with mcObrach of
        // the current item.
        for (int i = 0; i < robSkladniki.Rows.Count && !czySkladJest; i++)
        {
          KPWyplatySkladniki wierszTmp = KPWyplatySkladniki.DataRow2KPWyplatySkladniki(robSkladniki.Rows[i]);
          // A match needs the same period, register, accounting year and month, list, employee,
          // contract number and type, and the component code from wart_Par2.
          if (wierszTmp.okresO.Value == pKPWS.okresO.Value && wierszTmp.rejestrLP.Value == pKPWS.rejestrLP.Value
             && wierszTmp.rokObrach.Value == pKPWS.rokObrach.Value && wierszTmp.mcObrach.Value == pKPWS.mcObrach.Value
             && wierszTmp.nrListy.Value == pKPWS.nrListy.Value && wierszTmp.nrEwid.Value == pKPWS.nrEwid.Value
             && wierszTmp.nrUmowy == pKPWS.nrUmowy && wierszTmp.typUmowy.Value == pKPWS.typUmowy.Value
             && wierszTmp.kodSkPl == kpa.wart_Par2)
          {
            czySkladJest = true;
            pozSkladJest = i;
          }
        }

        if (!czySkladJest)
        {
          // doadanie wiersza w W_LP_DFV
          DataRow wiersz = robSkladniki.NewRow();
          wiersz["DataCzas"] = DateTime.Now;
          wiersz["DniRobAbsencji"] = 0;
          wiersz["GodzRobAbsencji"] = 0;

          // The new position id is one above the highest IdPozycjiLP in the table, or 1 when the
          // table is empty; every existing value must parse as an int or this throws.
          int maxIndLP = 0;
          for (int i = 0; i < robSkladniki.Rows.Count; i++)
          {
            int idPozWiersza = int.Parse(robSkladniki.Rows[i]["IdPozycjiLP"].ToString());
            if (idPozWiersza > maxIndLP)
              maxIndLP = idPozWiersza;
          }
          maxIndLP += 1;
          wiersz["IdPozycjiLP"] = maxIndLP;
          // The number of days in the accounting month, taken as the first of the next month minus
          // one day; for example, April gives 30.
          wiersz["IloscDniPracy"] = new DateTime(pKPWS.rokObrach.Value, pKPWS.mcObrach.Value, 1).AddMonths(1).AddDays(-1).Day;
          wiersz["IndeksK"] = pKPWS.indeksK.Value;
          wiersz["KodSkPl"] = kpa.wart_Par2;
          wiersz["KolejnoscObliczania"] = GarmeTor.XSlSkPl.DajObiekt(kpa.wart_Par2).kolejnoscOblicz;
          wiersz["KolejnoscPotracania"] = 0;
          wiersz["KursDoWalutyBilansowej"] = 1;
          try
          {
            // The currency amount is filled only when the list currency is PLN, and other
            // currencies get rate and amount 0. If the register lookup throws, for example on a
            // null result, the row falls back to the PLN values.
            if (KPWyplatyRejestr.DajObiekt(pKPWS.okresO.Value, pKPWS.rejestrLP.Value, pKPWS.rokObrach.Value, pKPWS.mcObrach.Value, pKPWS.nrListy.Value).syWaluty == "PLN")
            {
              wiersz["KursDoWalutyLp"] = 1;
              wiersz["WartoscWalutyLP"] = kwPrzekr;
            }
            else
            {
              wiersz["KursDoWalutyLp"] = 0;
              wiersz["WartoscWalutyLP"] = 0;
            }
          }
          catch
          {
            wiersz["KursDoWalutyLp"] = 1;
            wiersz["WartoscWalutyLP"] = kwPrzekr;
          }
          wiersz["KwartalNalezny"] = pKPWS.kwartalNalezny.Value;
          wiersz["McNalezny"] = pKPWS.mcObrach.Value;
          wiersz["McObrach"] = pKPWS.mcObrach.Value;
          wiersz["NrAbsencji"] = DBNull.Value;
          wiersz["NrDokumZrodlo"] = "";
          wiersz["NrEwid"] = pKPWS.nrEwid.Value;
          wiersz["Nrlisty"] = pKPWS.nrListy.Value;
          wiersz["NrUmowy"] = pKPWS.nrUmowy;
          wiersz["NrUmowyWyplaty"] = pKPWS.nrUmowyWyplaty;
          wiersz["NrZasilku"] = DBNull.Value;
          wiersz["OkresO"] = pKPWS.okresO.Value;
          wiersz["Oper"] = upr.Login;
          wiersz["OpisPzycji"] = "Przekroczenie";
          // Keeps the item's stage when it is 20 or 21 and writes "20" otherwise; a non-numeric
          // stage throws here.
          wiersz["PochodzenieEtap"] = int.Parse(pKPWS.pochodzenieEtap) == 20 || int.Parse(pKPWS.pochodzenieEtap) == 21 ? pKPWS.pochodzenieEtap : "20";
          wiersz["PodstDodat"] = pKPWS.podstDodat.Value;
          wiersz["RejestrLP"] = pKPWS.rejestrLP.Value;
          wiersz["RokNalezny"] = pKPWS.rokObrach.Value;
          wiersz["RokObrach"] = pKPWS.rokObrach.Value;
          wiersz["SymbDokPlac"] = "";
          wiersz["SyWaluty"] = "PLN";
          wiersz["TypUmowy"] = pKPWS.typUmowy.Value;
          wiersz["WartoscBilansowa"] = kwPrzekr;
          wiersz["WartoscLP"] = kwPrzekr;

          robSkladniki.Rows.Add(wiersz);
        }
        else
        {
          // An existing excess row is relabelled and overwritten with the new amount. Here a
          // failing register lookup propagates to the caller instead of falling back.
          robSkladniki.Rows[pozSkladJest]["OpisPzycji"] = "Korekta system";
          robSkladniki.Rows[pozSkladJest]["WartoscLP"] = kwPrzekr;
          robSkladniki.Rows[pozSkladJest]["WartoscBilansowa"] = kwPrzekr;
          if (KPWyplatyRejestr.DajObiekt(pKPWS.okresO.Value, pKPWS.rejestrLP.Value, pKPWS.rokObrach.Value, pKPWS.mcObrach.Value, pKPWS.nrListy.Value).syWaluty == "PLN")
          {
            robSkladniki.Rows[pozSkladJest]["KursDoWalutyLP"] = 1;
            robSkladniki.Rows[pozSkladJest]["WartoscWalutyLP"] = kwPrzekr;
          }
          else
          {
            robSkladniki.Rows[pozSkladJest]["KursDoWalutyLP"] = 0;
            robSkladniki.Rows[pozSkladJest]["WartoscWalutyLP"] = 0;
          }
        }
      }

      // Only the rounded and controlled contribution is returned; the excess reaches the caller
      // solely through the changed robSkladniki.
      return ret;
    }

    /// <summary>licz algorytm 16 - ujemna wartość podstawy wg klucza</summary>
    public decimal KPAlgorytm16_Oblicz(int pIdAlgorytmu, decimal pWartPocz, KPWyplatySkladniki pKPWS, DateTime pDataWyplaty, decimal pWartWaga, DataTable pRobSkladniki)
    {
      // ret starts at 1, or at pWartPocz when the base component is a multiplier, and is then
      // multiplied by the keyed base and the weight.
      decimal ret = decimal.One;
      KPAlgorytmy kpa = KPAlgorytmy.DajObiekt(pIdAlgorytmu);
      if ((bool)kpa.sklPodstawyJestMnoznikiem)
        ret = pWartPocz;

      string par = kpa.wart_Par1.Trim();
      // An empty key makes the base 1, so the result is the start value times the weight.
      // Otherwise the base starts at 0 and stays 0 unless wart_Par2 begins with "T" or "N".
      decimal wynikDaneRob = (decimal)(par.Length > 0 ? 0 : 1);
      if (wynikDaneRob == decimal.Zero)
      {
        // "T" sums through the SK_ helpers with 'B' and "N" through the SKA_ helpers without it.
        // Both start from the in-memory rows and add one stored aggregate chosen by
        // sposobSumowania ('O' accounting month, 'W' payment month, 'N' due month); any other mode
        // adds nothing.
        if (kpa.wart_Par2.StartsWith("T", StringComparison.Ordinal))
        {
          wynikDaneRob = SK_OB(par, 'B', pRobSkladniki);

          if (kpa.sposobSumowania.Value == 'O')
            wynikDaneRob += SK_MO(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value,
                            new RokMiesiac(pKPWS.rokObrach.Value, pKPWS.mcObrach.Value), par, 'B', pKPWS.nrListy.Value);
          else if ((int?)kpa.sposobSumowania == Convert.ToInt32('W'))
            wynikDaneRob += SK_MK(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value,
                                new RokMiesiac(pDataWyplaty.Year, pDataWyplaty.Month), par, 'B', pKPWS.nrListy.Value);
          else if ((int?)kpa.sposobSumowania == Convert.ToInt32('N'))
            wynikDaneRob += SK_MN(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value,
                                new RokMiesiac(pKPWS.rokNalezny.Value, pKPWS.mcNalezny.Value), par, 'B', pKPWS.nrListy.Value);
        }
        else if (kpa.wart_Par2.StartsWith("N", StringComparison.Ordinal))
        {
          wynikDaneRob = SKA_OB(par, pRobSkladniki);
          if (kpa.sposobSumowania.Value == 'O')
            wynikDaneRob += SKA_MO(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value,
                            new RokMiesiac(pKPWS.rokObrach.Value, pKPWS.mcObrach.Value), par, pKPWS.nrListy.Value);
          else if ((int?)kpa.sposobSumowania == Convert.ToInt32('W'))
            wynikDaneRob += SKA_MK(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value,
                                new RokMiesiac(pDataWyplaty.Year, pDataWyplaty.Month), par, pKPWS.nrListy.Value);
          else if ((int?)kpa.sposobSumowania == Convert.ToInt32('N'))
            wynikDaneRob += SKA_MN(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value,
                                new RokMiesiac(pKPWS.rokNalezny.Value, pKPWS.mcNalezny.Value), par, pKPWS.nrListy.Value);
        }
      }
      // Example: multiplier start 1.5, base 2,000 and weight 1 give 3,000 before rounding.
      ret *= wynikDaneRob;
      ret *= pWartWaga;
      ret = KPAlg_ZaokrWyniku(kpa.kodSkladn, ret);

      if (kpa.kontrolujWynik.Value && ret != decimal.Zero)
      {
        KPAlg_KontrolujWynik_T(pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value, new RokMiesiac(pKPWS.rokObrach.Value, pKPWS.mcObrach.Value), pDataWyplaty, kpa.kodSkladn, kpa.okresKontrolny.Value, pKPWS.nrListy.Value, ref ret);
        KPAlg_KontrolujWynik_S(kpa.sklZakresuWyniku, pKPWS.nrEwid.Value, pKPWS.rejestrLP.Value, new RokMiesiac(pKPWS.rokObrach.Value, pKPWS.mcObrach.Value), pKPWS.nrListy.Value, ref ret, pRobSkladniki);
      }

      // The sign flips only after the control steps, so they work on the positive value and the
      // caller receives it negated; the example above returns -3,000.
      return -ret;
    }
    #endregion algorytmy
  }
}
