/*
 * Builds, in the in-memory table ds.RobRCZA, the working rows for an employer contribution report
 * (RCA) covering one period, from the contracts loaded into ds.KPKUPiCUZUS and the payroll lists
 * loaded into ds.KPWyplatyRejestr. Each contract is first filtered by period, payroll presence,
 * plant and the contribution dictionary, then filled through UzupelnijRobRCZA (variant '1') or
 * UzupelnijRobRCZA_wariant2 (variants '2' and '3'). Variant '1' keeps one row per person, ZUS code
 * and month; variant '2' keeps one row per person, code and payroll list, then drops lists whose
 * contributions sum to zero; variant '3' merges each person's rows per list. Component totals are
 * then added for variant '3', and FEP amounts for variants other than '1' when the global
 * parameter GFKZUSFEP is set. The datasets are cleared at the start, so results never carry rows
 * over from an earlier call.
 */
using Infra.Petla;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Infra.Formy;
using Infra.KP.Dziedzinowa;
using Infra.KP.ListaPlac;
using Infra.KP.Slowniki;
using Infra.Kola.Narzedzia;
using Infra.Typy;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP;
using Infra.Kola;
using Infra.Drukarka;
using Wydruki;

namespace Infra.KP.ExportZUS
{
    partial class CntrlExpZus
    {
        /// <summary>
        /// Tworzy RCA-1 na bazie tabeli KPKupicUZUS
        /// </summary>
        /// <param name="parSyZak">Symbol zakładu</param>
        /// <param name="parOkresOd">okres; czyli data, dzień rozpoczcia</param>
        private bool KPEXPZUS_DRUK_DRA(string parSyZak, DateTime parOkresOd, DateTime parOkresDo, char parWariant, bool parWgMiesiaca, bool parKwotyNal,out bool czyFEP)
        {  
            int vNrEwid;
            XKOP vXKOP = null;
            string vKodUB,vStatusUB, lsTypUmowy, lsNrUmowy;
            // ZUS code that replaces a contract's own code on rows whose period was stretched to
            // the printed range, and that variant '1' compares against to skip a contract; it is
            // also copied into the instance field of the same name.
            string kodZusUMZAK = "300000";
            this.kodZusUMZAK = kodZusUMZAK;
#region Wyjasnienia
/*
Warianty: 1 - rca pracodawcy (RCA-1)
          2 - rca w tym fundusz emerytur pomostowych (RCA-2)
          3 - rca z podziałem na listy płac (RCA-L)
        */
#endregion
            Dictionary<string, decimal> l_SumujSklOkr_pomostowe = new Dictionary<string, decimal>();
            // Defaults to false and becomes true only in variants other than '1', and only when
            // the GFKZUSFEP global parameter is non-blank.
            czyFEP = false;//sprawdzamy czy istanieje parametr w parametrach globalnych
                    try
                    {
                        // All four working tables and their change state are reset, so rows,
                        // payroll lists or components from an earlier call cannot leak into this
                        // report.
                        ds.KPKUPiCUZUS.Clear();
                        ds.RobRCZA.Clear();
                        ds.KPWyplatyRejestr.Clear();
                        ds.KpWyplatySkladniki.Clear();
                        ds.AcceptChanges();
                        Infra.KP.Dziedzinowa.KPKUPiC.DajNajdawniejszaDateZakonczeniaUmowyPrzedData(parOkresOd);
                        // Fills ds.KPKUPiCUZUS with the contracts that the rest of the method
                        // walks; every RobRCZA row starts from one of these contracts.
                        Infra.KP.Dziedzinowa.KPKUPiCUZUS.DajUmowyZaOkresDo_ExportZusRaportyRCA2(ds, parOkresDo, false, null);
                        KPSlSklZUS xKPSlSklZUS1;
                        KPSlSklZUS xKPSlSklZUS3;
                        KPSlSklZUS xKPSlSklZUS4;
                        KPSlSklZUS xKPSlSklZUS5;
                        KPSlSklZUS xKPSlSklZUS6;
                        // Payroll lists for both registers, 'P' and 'C', are loaded for the month
                        // of parOkresOd; parWgMiesiaca picks the loader keyed by the accounting
                        // month (McObrach) instead of the default one.
                        if(!parWgMiesiaca)
                        {
                            Infra.KP.Dziedzinowa.KPWyplatyRejestr.DajListyPlacDlaRejestruMcaWyplatyBezListy0RCA('P', new RokMiesiac(parOkresOd.Year, parOkresOd.Month),ds.KPWyplatyRejestr);
                            Infra.KP.Dziedzinowa.KPWyplatyRejestr.DajListyPlacDlaRejestruMcaWyplatyBezListy0RCA('C', new RokMiesiac(parOkresOd.Year, parOkresOd.Month), ds.KPWyplatyRejestr);
                        }
                        else
                        {
                            Infra.KP.Dziedzinowa.KPWyplatyRejestr.DajListyPlacDlaRejestruMcaWyplatyBezListy0RCA_McObrach('P',new RokMiesiac(parOkresOd.Year,parOkresOd.Month),ds.KPWyplatyRejestr);
                            Infra.KP.Dziedzinowa.KPWyplatyRejestr.DajListyPlacDlaRejestruMcaWyplatyBezListy0RCA_McObrach('C',new RokMiesiac(parOkresOd.Year,parOkresOd.Month),ds.KPWyplatyRejestr);
                        }

                        //19.07.2012 wplywa na kody dodatkowe zus
                        if (ds.KPWyplatyRejestr.Count > 0)
                            DopiszBrakujaceOsobyWystepujaceNaListach(false);
                        //koniec wplywa na kody dodatkowe zus 19.07.2012
                        //parametry dla opodatkowania płac żołnierzy
                        #region zmiana sposobu zebrania skladników dla zołnierza
                        string sDodatki = "" ;
                        // Component codes used only by variant '3': sDodatki holds the
                        // comma-separated codes whose values go to WyplatyZUS, and sZasMar holds
                        // the single code whose values also go to WyplatyWypadkowe.
                        string sZasMar = "";
                        string[] sDodatki_Table = sDodatki.Split(',');
                        if (parWariant == '3')
                        {
                            // The code list comes back with a leading comma, which is trimmed
                            // before splitting; for example ",A,B" becomes "A,B" and then
                            // ["A","B"].
                            sDodatki = Infra.GarmeTor.XSlSkPl.DajKodySkladnikow("Z", "200", "330").TrimStart(',');
                            if (sDodatki.Length > 0)
                                sDodatki_Table = sDodatki.Split(',');
                            sZasMar = XSlSkPl.DajKodySkladnikow("Z", "314", "314").TrimStart(',');//314-Wynagrodzenie za pracę w warunkach szczególnego narażenia na zdrowie żołnierzy zawodowych
                        }
                        #endregion
                        // Set per contract when a contract that ended before the period is still
                        // reported; it is reset at the top of each iteration so the flag never
                        // carries over to the next contract.
                        bool okres_Do_Spoza_Zakresu_ZakresuDrukowania = false;
                        foreach (DSExportZus.KPKUPiCUZUSRow p_rowKPKupicUZus in ds.KPKUPiCUZUS)
                        {
                            okres_Do_Spoza_Zakresu_ZakresuDrukowania = false;
                            vNrEwid = p_rowKPKupicUZus.NrEwid;
                            // A contract that ended before the period starts is kept only if the
                            // person still appears on a payroll list of the matching register ('P'
                            // for contract type "1", 'C' for the rest); otherwise the loop moves
                            // on.
                            if (!p_rowKPKupicUZus.IsOkresDoNull() && p_rowKPKupicUZus.OkresDo < parOkresOd)
                            {
                                bool czy_jest_na_liscie = false;
                                System.Data.DataTable t_dtkpwosob;
                                string s_RejestrLP = p_rowKPKupicUZus.TypUmowy == "1" ? "P" : "C";
                                foreach (DSExportZus.KPWyplatyRejestrRow ggg in ds.KPWyplatyRejestr)
                                {
                                    // Only lists from the register that matches the contract type
                                    // are checked.
                                    if (ggg.RejestrLP != s_RejestrLP)
                                        continue;
                                    t_dtkpwosob = KPWyplatyOsoby.DajWierszeRejestrRokMcNrEwidNrListy(ggg.RejestrLP[0], ggg.RokObrach, ggg.McObrach, p_rowKPKupicUZus.NrEwid, ggg.NrListy);
                                    if (t_dtkpwosob.Rows.Count > 0)
                                    {
                                        // For a type "1" contract, any row for the person on the
                                        // list is enough; other types must match the contract
                                        // number on the payout, or be found as a separate contract
                                        // through DajWierszeNrEwid.
                                        if (p_rowKPKupicUZus.TypUmowy == "1")
                                        {
                                            czy_jest_na_liscie = true;
                                        }
                                        else
                                        {
                                            czy_jest_na_liscie = t_dtkpwosob.AsEnumerable().Where(r_ => Infra.KP.Dziedzinowa.KPWyplatyOsoby.DataRow2KPWyplatyOsoby(r_).nrUmowyWyplaty == p_rowKPKupicUZus.NrUmowy).Count() > 0;
                                            if (czy_jest_na_liscie == false)
                                            {
                                                //19.05.2010 - zrobione, bo istnieją umowy, od których były dopłaty ppe zakończone, a nie generowały się w rca, bo program sprawdza wplaty(na 100%), jakie wpłynęły w tamtym mc. 
                                                if (ds.KPKUPiCUZUS.AsEnumerable().Where(r_ => r_.NrUmowy == t_dtkpwosob.Rows[0]["NrUmowyWyplaty"].ToString()).Count() > 0)
                                                    break;
                                                czy_jest_na_liscie = Infra.KP.Dziedzinowa.KPKUPiCUZUS.DajWierszeNrEwid(p_rowKPKupicUZus.TypUmowy[0], vNrEwid, t_dtkpwosob.Rows[0]["NrUmowyWyplaty"].ToString(), true).Rows.Count > 0;
                                            }
                                        }
                                        if (czy_jest_na_liscie == true)
                                            break;
                                    }
                                }
                                // Fallback search by person and month of parOkresOd, without a
                                // list number, using the same type rules as above.
                                if (czy_jest_na_liscie == false)
                                {
                                    t_dtkpwosob = KPWyplatyOsoby.DajWierszeRejestrRokMcNrEwid(s_RejestrLP == "P" ? 'P' : 'C', parOkresOd.Year, parOkresOd.Month, p_rowKPKupicUZus.NrEwid);
                                    if (t_dtkpwosob.Rows.Count > 0)
                                    {
                                        if (p_rowKPKupicUZus.TypUmowy == "1")
                                        {
                                            czy_jest_na_liscie = true;
                                        }
                                        else
                                        {
                                            czy_jest_na_liscie = t_dtkpwosob.AsEnumerable().Where(r_ => Infra.KP.Dziedzinowa.KPWyplatyOsoby.DataRow2KPWyplatyOsoby(r_).nrUmowyWyplaty == p_rowKPKupicUZus.NrUmowy).Count() > 0;
                                            if (czy_jest_na_liscie == false)
                                                czy_jest_na_liscie = Infra.KP.Dziedzinowa.KPKUPiCUZUS.DajWierszeNrEwid(p_rowKPKupicUZus.TypUmowy[0], vNrEwid, t_dtkpwosob.Rows[0]["NrUmowyWyplaty"].ToString(), true).Rows.Count > 0;
                                        }
                                    }
                                }
                                // A finished contract with no payout in the period is left out of
                                // the report.
                                if (czy_jest_na_liscie == false)
                                    continue;
                                if (p_rowKPKupicUZus.OkresDo < parOkresOd)//o ile oczywiście əw warunek nie zmodyfikuje ds.KPKUPiCUZUS
                                {
                                    {
                                        // Only contracts whose UbPodstDodat is "P" go on from
                                        // here; all other finished contracts are dropped.
                                        if (p_rowKPKupicUZus.UbPodstDodat != "P")
                                            continue;
                                        // When no record exists for this contract and ZUS code at
                                        // parOkresOd, the row is flagged and its period is
                                        // stretched to the printed range; the flag later swaps its
                                        // code for kodZusUMZAK.
                                        if (!Infra.KP.Dziedzinowa.KPKUPiCUZUS.CzyIstnieje(p_rowKPKupicUZus.TypUmowy[0], p_rowKPKupicUZus.NrEwid, p_rowKPKupicUZus.NrUmowy, p_rowKPKupicUZus.KodUbZUS, parOkresOd))
                                        {
                                            okres_Do_Spoza_Zakresu_ZakresuDrukowania = true;
                                            p_rowKPKupicUZus.OkresOd = parOkresOd; p_rowKPKupicUZus.OkresDo = parOkresDo;
                                        }
                                    }
                                }
                            }
                            vKodUB = p_rowKPKupicUZus.KodUbZUS;
                            vStatusUB = p_rowKPKupicUZus.StatusUb;
                            lsTypUmowy = p_rowKPKupicUZus.TypUmowy;
                            lsNrUmowy = p_rowKPKupicUZus.NrUmowy;
                            #region Ew zmiana zaklad z rejestru
                            #region nie tylko zaklad, brakowało jeszcze właściwego prac lub uop
                            // With a plant symbol given, a contract is skipped when its latest KHP
                            // record before parOkresDo names another plant; a missing record keeps
                            // the contract, and an empty symbol keeps every contract.
                            if (parSyZak != "")
                            {
                                var o_khp = Infra.KP.Dziedzinowa.KPKHP.DajObiektOstatniPrzedDataTylkoUA(vNrEwid, lsTypUmowy[0], lsNrUmowy,parOkresDo);
                                if (o_khp != null && parSyZak != o_khp.zaklad)
                                {
                                    continue;
                                }
                            }
                            #endregion
                            #endregion

                            #region Otwieranie tabeli sklZUS dla Pracodawców

                            // The dictionary is read for five contribution kinds (OZ, OC, OE, OR,
                            // OW) for this code and status; a missing entry leaves its flag false.
                            xKPSlSklZUS1 = Infra.KP.Slowniki.KPSlSklZUS.DajObiektDataZmianyMax(p_rowKPKupicUZus.KodUbZUS, p_rowKPKupicUZus.StatusUb[0], "OZ", parOkresOd);
                            bool I_Pracodaw = false;
                            bool C_Pracodaw = false;
                            bool E_Pracodaw = false;
                            bool W_Pracodaw = false;
                            bool R_Pracodaw = false;
                            // For OZ only the insured-person duty counts; for the other four kinds
                            // either the insured or the payer duty being anything other than 'N'
                            // sets the flag.
                            if (xKPSlSklZUS1 != null && xKPSlSklZUS1.obowUbezp != 'N')
                                I_Pracodaw = true;

                            xKPSlSklZUS3 = Infra.KP.Slowniki.KPSlSklZUS.DajObiektDataZmianyMax(p_rowKPKupicUZus.KodUbZUS, p_rowKPKupicUZus.StatusUb[0], "OC", parOkresOd);
                            if (xKPSlSklZUS3 != null && (xKPSlSklZUS3.obowUbezp != 'N' || xKPSlSklZUS3.obowPlatnik != 'N'))
                                C_Pracodaw = true;

                            xKPSlSklZUS4 = Infra.KP.Slowniki.KPSlSklZUS.DajObiektDataZmianyMax(p_rowKPKupicUZus.KodUbZUS, p_rowKPKupicUZus.StatusUb[0], "OE", parOkresOd);
                            if (xKPSlSklZUS4 != null && (xKPSlSklZUS4.obowUbezp != 'N' || xKPSlSklZUS4.obowPlatnik != 'N'))
                                E_Pracodaw = true;

                            xKPSlSklZUS5 = Infra.KP.Slowniki.KPSlSklZUS.DajObiektDataZmianyMax(p_rowKPKupicUZus.KodUbZUS, p_rowKPKupicUZus.StatusUb[0], "OR", parOkresOd);
                            if (xKPSlSklZUS5 != null && (xKPSlSklZUS5.obowUbezp != 'N' || xKPSlSklZUS5.obowPlatnik != 'N'))
                                R_Pracodaw = true;

                            xKPSlSklZUS6 = Infra.KP.Slowniki.KPSlSklZUS.DajObiektDataZmianyMax(p_rowKPKupicUZus.KodUbZUS, p_rowKPKupicUZus.StatusUb[0], "OW", parOkresOd);
                            if (xKPSlSklZUS6 != null && (xKPSlSklZUS6.obowUbezp != 'N' || xKPSlSklZUS6.obowPlatnik != 'N'))
                                W_Pracodaw = true;

                            #endregion

                            // A contract goes on when it owes at least one contribution kind, or
                            // when UbPodstDodat is not "P" whatever the dictionary says.
                            if (I_Pracodaw || C_Pracodaw || E_Pracodaw || W_Pracodaw || R_Pracodaw ||
                                p_rowKPKupicUZus.UbPodstDodat != "P")
                            {
                                vKodUB = p_rowKPKupicUZus.KodUbZUS;
                                // In variant '1', a contract carrying code kodZusUMZAK is skipped
                                // when SprawdzCzyJestInnaWaznaUmowaWDataSet finds another valid
                                // contract for it in the dataset.
                                if (vKodUB == kodZusUMZAK && parWariant == '1'  && SprawdzCzyJestInnaWaznaUmowaWDataSet(p_rowKPKupicUZus) == true)//zmiana ponieważ od tego momentu os. Z KZ będą się zgadzać dla FP/RCA2 i FP/RCA1
                                    continue;

                                // The O1 and O2 entries are passed to the fill methods as they
                                // are, without the duty checks applied to the other five kinds.
                                KPSlSklZUS xKPSlSklZUS_o1 = Infra.KP.Slowniki.KPSlSklZUS.DajObiektDataZmianyMax(p_rowKPKupicUZus.KodUbZUS, p_rowKPKupicUZus.StatusUb[0], "O1", parOkresOd);
                                KPSlSklZUS xKPSlSklZUS_o2 = Infra.KP.Slowniki.KPSlSklZUS.DajObiektDataZmianyMax(p_rowKPKupicUZus.KodUbZUS, p_rowKPKupicUZus.StatusUb[0], "O2", parOkresOd);
                                vXKOP = XKOP.DajObiekt("XKP", p_rowKPKupicUZus.NrEwid);
                                if (parWariant == '1')
                                {
                                    #region Tworzenie rekordu wg umów - WARIANT 1
                                    // Variant '1' keys rows by person, ZUS code and month, with an
                                    // empty register and list 0, so a second contract of the same
                                    // person with the same code adds no second row.
                                    if (ds.RobRCZA.FindByNrEwidKodUbZUSRejestrLPRokObrachMcObrachNrListy(vNrEwid, vKodUB, "", (short)parOkresOd.Year, (short)parOkresOd.Month, 0) == null)
                                    {
                                        DSExportZus.RobRCZARow ggd = ds.RobRCZA.NewRobRCZARow();
                                        KPKUPiCUZUS kuz=KPKUPiCUZUS.DataRow2KPKUPiCUZUS(p_rowKPKupicUZus);
                                        // The seven fill calls share one new row, one per
                                        // dictionary entry, with identical remaining arguments.
                                        UzupelnijRobRCZA(xKPSlSklZUS1, ggd, vNrEwid, lsTypUmowy, lsNrUmowy, vKodUB, vStatusUB, parOkresOd, kuz, false, true, false, false, false, false, 3);
                                        UzupelnijRobRCZA(xKPSlSklZUS3, ggd, vNrEwid, lsTypUmowy, lsNrUmowy, vKodUB, vStatusUB, parOkresOd, kuz, false, true, false, false, false, false, 3);
                                        UzupelnijRobRCZA(xKPSlSklZUS4, ggd, vNrEwid, lsTypUmowy, lsNrUmowy, vKodUB, vStatusUB, parOkresOd, kuz, false, true, false, false, false, false, 3);
                                        UzupelnijRobRCZA(xKPSlSklZUS5, ggd, vNrEwid, lsTypUmowy, lsNrUmowy, vKodUB, vStatusUB, parOkresOd, kuz, false, true, false, false, false, false, 3);
                                        UzupelnijRobRCZA(xKPSlSklZUS6, ggd, vNrEwid, lsTypUmowy, lsNrUmowy, vKodUB, vStatusUB, parOkresOd, kuz, false, true, false, false, false, false, 3);
                                        UzupelnijRobRCZA(xKPSlSklZUS_o1, ggd, vNrEwid, lsTypUmowy, lsNrUmowy, vKodUB, vStatusUB, parOkresOd, kuz, false, true, false, false, false, false, 3);
                                        UzupelnijRobRCZA(xKPSlSklZUS_o2, ggd, vNrEwid, lsTypUmowy, lsNrUmowy, vKodUB, vStatusUB, parOkresOd, kuz, false, true, false, false, false, false, 3);
                                        #region 
                                        // A contract whose period was stretched above is reported
                                        // under kodZusUMZAK rather than its own code.
                                        if (okres_Do_Spoza_Zakresu_ZakresuDrukowania)
                                            ggd.KodUbZUS = kodZusUMZAK;
                                        else
                                            ggd.KodUbZUS = vKodUB;
                                        ggd.RejestrLP = "";
                                        ggd.NrListy = 0;
                                        ggd.RokObrach = (short)parOkresOd.Year;
                                        ggd.McObrach = (short)parOkresOd.Month;
                                        ggd.Zaklad = parSyZak;
                                        ggd.NrEwid = vNrEwid;
                                        ggd.Nazwisko = vXKOP.nazwisko;
                                        ggd.Imie1 = vXKOP.imie1;
                                        ds.RobRCZA.AddRobRCZARow(ggd);//dopisywanie do pamięci tj. do kolekcji DataSetu
                                        #endregion
                                    }//koniec - odpowiada za wyodrębnienie rekordów kolejnych tj. unikalnych kodów z numerem listy płac
                                    #endregion
                                }
                                else
                                {
                                    // Variants '2' and '3': one RobRCZA row is built for each
                                    // payroll list on which the person has payouts.
                                    CntrlListaPlac listaplc=new CntrlListaPlac(upr);
                                    #region Tworzenie rekordów

                                    foreach (DSExportZus.KPWyplatyRejestrRow p_rowKPWyplaty in ds.KPWyplatyRejestr)
                                    {
                                        string s_TypUmowy = lsTypUmowy;
                                        string zm_typ_umowy = "";
                                        DataTable dtkpwosob = Infra.KP.Dziedzinowa.KPWyplatyOsoby.DajWierszeRejestrRokMcNrEwidNrListy(p_rowKPWyplaty.RejestrLP[0], 
                                            p_rowKPWyplaty.RokObrach, p_rowKPWyplaty.McObrach, vNrEwid, p_rowKPWyplaty.NrListy);
                                        if (dtkpwosob != null && dtkpwosob.Rows.Count > 0)
                                        {
                                            // A type "1" contract on a 'C' list handles that list
                                            // only when the person has no other contract type in
                                            // the dataset; it then also fills with types "2" to
                                            // "9". Otherwise the list is left to that other
                                            // contract.
                                            if (s_TypUmowy == "1" && p_rowKPWyplaty.RejestrLP[0] == 'C')
                                            {
                                                if (!ds.KPKUPiCUZUS.Any(r => r.TypUmowy != "1" && r.NrEwid == vNrEwid))
                                                    zm_typ_umowy = "TAK";
                                                else
                                                    continue;
                                            }
                                            else if (s_TypUmowy != "1" && p_rowKPWyplaty.RejestrLP[0] == 'P')
                                            {
                                                if (!ds.KPKUPiCUZUS.Any(r => r.TypUmowy == "1" && r.NrEwid == vNrEwid))
                                                    s_TypUmowy = "1";
                                                else
                                                    continue;
                                            }
                                            // One row per list is shared by the fill calls for
                                            // every payout row of the person on that list.
                                            DSExportZus.RobRCZARow hh = ds.RobRCZA.NewRobRCZARow();
                                            KPKUPiCUZUS kuz = KPKUPiCUZUS.DataRow2KPKUPiCUZUS(p_rowKPKupicUZus);
                                            for (int y1 = 0; y1 < dtkpwosob.Rows.Count; y1++)
                                            {
                                                #region czy jest takiej umowy na this.ds.KPKUPiCUZUS
                                                string t_nrumwyp = dtkpwosob.Rows[y1]["NrUmowyWyplaty"].ToString();
                                                // A payout row whose contract number belongs to
                                                // another of this person's contracts in the dataset
                                                // is skipped, so that contract's own pass fills it
                                                // and it is not counted twice.
                                                if (lsNrUmowy != t_nrumwyp && ds.KPKUPiCUZUS.Any(r => r.NrUmowy == t_nrumwyp && r.NrEwid == vNrEwid))
                                                    continue;
                                                #endregion
                                                KPWyplatyOsoby rkpw = Infra.KP.Dziedzinowa.KPWyplatyOsoby.DataRow2KPWyplatyOsoby(dtkpwosob.Rows[y1]);
                                                UzupelnijRobRCZA_wariant2(xKPSlSklZUS1, hh, vNrEwid, s_TypUmowy, lsNrUmowy, vKodUB, vStatusUB, parOkresOd, kuz, p_rowKPWyplaty,listaplc,rkpw);
                                                UzupelnijRobRCZA_wariant2(xKPSlSklZUS3, hh, vNrEwid, s_TypUmowy, lsNrUmowy, vKodUB, vStatusUB, parOkresOd, kuz, p_rowKPWyplaty, listaplc, rkpw);
                                                UzupelnijRobRCZA_wariant2(xKPSlSklZUS4, hh, vNrEwid, s_TypUmowy, lsNrUmowy, vKodUB, vStatusUB, parOkresOd, kuz, p_rowKPWyplaty, listaplc, rkpw);
                                                UzupelnijRobRCZA_wariant2(xKPSlSklZUS5, hh, vNrEwid, s_TypUmowy, lsNrUmowy, vKodUB, vStatusUB, parOkresOd, kuz, p_rowKPWyplaty, listaplc, rkpw);
                                                UzupelnijRobRCZA_wariant2(xKPSlSklZUS6, hh, vNrEwid, s_TypUmowy, lsNrUmowy, vKodUB, vStatusUB, parOkresOd, kuz, p_rowKPWyplaty, listaplc, rkpw);
                                                UzupelnijRobRCZA_wariant2(xKPSlSklZUS_o1, hh, vNrEwid, s_TypUmowy, lsNrUmowy, vKodUB, vStatusUB, parOkresOd, kuz, p_rowKPWyplaty, listaplc, rkpw);
                                                UzupelnijRobRCZA_wariant2(xKPSlSklZUS_o2, hh, vNrEwid, s_TypUmowy, lsNrUmowy, vKodUB, vStatusUB, parOkresOd, kuz, p_rowKPWyplaty, listaplc, rkpw);
                                                if (zm_typ_umowy != "")
                                                {
                                                    // Runs with contract types "2" through "9", eight
                                                    // values in all, so a type "1" contract standing
                                                    // alone on a 'C' list also picks up those types'
                                                    // amounts.
                                                    for (int g_fff = 2; g_fff < 10;g_fff++)
                                                    {
                                                        UzupelnijRobRCZA_wariant2(xKPSlSklZUS1, hh, vNrEwid, g_fff.ToString(), lsNrUmowy, vKodUB, vStatusUB, parOkresOd, kuz, p_rowKPWyplaty, listaplc, rkpw);
                                                        UzupelnijRobRCZA_wariant2(xKPSlSklZUS3, hh, vNrEwid, g_fff.ToString(), lsNrUmowy, vKodUB, vStatusUB, parOkresOd, kuz, p_rowKPWyplaty, listaplc, rkpw);
                                                        UzupelnijRobRCZA_wariant2(xKPSlSklZUS4, hh, vNrEwid, g_fff.ToString(), lsNrUmowy, vKodUB, vStatusUB, parOkresOd, kuz, p_rowKPWyplaty, listaplc, rkpw);
                                                        UzupelnijRobRCZA_wariant2(xKPSlSklZUS5, hh, vNrEwid, g_fff.ToString(), lsNrUmowy, vKodUB, vStatusUB, parOkresOd, kuz, p_rowKPWyplaty, listaplc, rkpw);
                                                        UzupelnijRobRCZA_wariant2(xKPSlSklZUS6, hh, vNrEwid, g_fff.ToString(), lsNrUmowy, vKodUB, vStatusUB, parOkresOd, kuz, p_rowKPWyplaty, listaplc, rkpw);
                                                        UzupelnijRobRCZA_wariant2(xKPSlSklZUS_o1, hh, vNrEwid, g_fff.ToString(), lsNrUmowy, vKodUB, vStatusUB, parOkresOd, kuz, p_rowKPWyplaty, listaplc, rkpw);
                                                        UzupelnijRobRCZA_wariant2(xKPSlSklZUS_o2, hh, vNrEwid, g_fff.ToString(), lsNrUmowy, vKodUB, vStatusUB, parOkresOd, kuz, p_rowKPWyplaty, listaplc, rkpw);
                                                    }
                                                }
                                            }
                                            if (okres_Do_Spoza_Zakresu_ZakresuDrukowania)
                                                hh.KodUbZUS = kodZusUMZAK;
                                            else
                                                hh.KodUbZUS = vKodUB;
                                            // The list identity fields make up, with NrEwid and
                                            // KodUbZUS, the key used to find this row again.
                                            hh.RejestrLP = p_rowKPWyplaty.RejestrLP;
                                            hh.NrListy = p_rowKPWyplaty.NrListy;
                                            hh.TytulListy = p_rowKPWyplaty.TytulListy;
                                            hh.DataWyplaty = p_rowKPWyplaty.DataWyplaty;
                                            hh.RokObrach = p_rowKPWyplaty.RokObrach;
                                            hh.McObrach = p_rowKPWyplaty.McObrach;
                                            hh.NrEwid = vNrEwid; hh.Zaklad = parSyZak;
                                            bool wezhh_jest = false;
                                            #region Lista płac wg miesiąca obrachunkowego
                                            // Variant '3' blanks the ZUS code, so the key is
                                            // person plus list; if a row with that key already
                                            // exists, the new amounts are added into it instead.
                                            if (parWariant == '3')
                                            {
                                                hh.KodUbZUS = "";
                                                {//jeżeli wprowadze zmiany trzeba zmienic w kolejnych sekcjach organizujących dane dla RCAL
                                                    if (ds.RobRCZA.FindByNrEwidKodUbZUSRejestrLPRokObrachMcObrachNrListy(hh.NrEwid, "", hh.RejestrLP, hh.RokObrach, hh.McObrach, hh.NrListy) == null)
                                                    {
                                                        hh.KodUbZUS = "";
                                                    }
                                                    else
                                                    {
                                                        wezhh_jest = true;
                                                    }
                                                }
                                            }
                                            else
                                            {//łączenie
                                                // Variant '2' tags the row with a list key made by
                                                // plain concatenation, for example register "P",
                                                // year 2000, month 3 and list 12 give "P2000312". It
                                                // also sums the row's payer and insured amounts per
                                                // key, so lists whose total stays 0 can be removed
                                                // later.
                                                hh.NrListy_RRML = hh.RejestrLP + hh.RokObrach + hh.McObrach + hh.NrListy;
                                                decimal v = 0;
                                                decimal vaaa = 0;
                                                vaaa += hh.O1_Pl;
                                                vaaa += hh.O2_Pl;
                                                vaaa += hh.OC_Pl;
                                                vaaa += hh.OE_Pl;
                                                vaaa += hh.OR_Pl;
                                                vaaa += hh.OW_Pl;
                                                vaaa += hh.OZ_Pl;
                                                vaaa += hh.OC_Ub;
                                                vaaa += hh.OE_Ub;
                                                vaaa += hh.OR_Ub;
                                                vaaa += hh.OW_Ub;
                                                vaaa += hh.OZ_Ub;
                                                if (l_SumujSklOkr_pomostowe.TryGetValue(hh.NrListy_RRML, out v) == false)
                                                   l_SumujSklOkr_pomostowe.Add(hh.NrListy_RRML, vaaa);
                                                else
                                                    l_SumujSklOkr_pomostowe[hh.NrListy_RRML] += vaaa;
                                            }
                                            #endregion
                                            hh.Nazwisko = vXKOP.nazwisko;
                                            hh.Imie1 = vXKOP.imie1;
                                            // Adding a row whose primary key (the FindBy key)
                                            // already exists throws, and the catch below discards
                                            // that row.
                                            try
                                            {
                                                if (wezhh_jest == false)
                                                    ds.RobRCZA.AddRobRCZARow(hh);
                                                else
                                                {
                                                    // The existing row keyed by person, an empty code
                                                    // and the list receives this row's payer, insured
                                                    // and base amounts.
                                                    DSExportZus.RobRCZARow hide = ds.RobRCZA.FindByNrEwidKodUbZUSRejestrLPRokObrachMcObrachNrListy(vNrEwid, "",
                                                     p_rowKPWyplaty.RejestrLP, p_rowKPWyplaty.RokObrach, p_rowKPWyplaty.McObrach, p_rowKPWyplaty.NrListy);
                                                    if (hide != null)
                                                    {
                                                        hide.O1_Pl += hh.O1_Pl;
                                                        hide.O2_Pl += hh.O2_Pl;
                                                        hide.OC_Pl += hh.OC_Pl;
                                                        hide.OE_Pl += hh.OE_Pl;
                                                        hide.OR_Pl += hh.OR_Pl;
                                                        hide.OW_Pl += hh.OW_Pl;
                                                        hide.OZ_Pl += hh.OZ_Pl;
                                                        hide.OC_Ub += hh.OC_Ub;
                                                        hide.OE_Ub += hh.OE_Ub;
                                                        hide.OR_Ub += hh.OR_Ub;
                                                        hide.OW_Ub += hh.OW_Ub;
                                                        hide.OZ_Ub += hh.OZ_Ub;
                                                        hide.O1_Podst += hh.O1_Podst;
                                                        hide.O2_Podst += hh.O2_Podst;
                                                        hide.OC_Podst += hh.OC_Podst;
                                                        hide.OE_Podst += hh.OE_Podst;
                                                        hide.OR_Podst += hh.OR_Podst;
                                                        hide.OW_Podst += hh.OW_Podst;
                                                        hide.OZ_Podst += hh.OZ_Podst;
                                                        // The merged row is marked Unchanged after the
                                                        // additions.
                                                        hide.AcceptChanges();
                                                    }
                                                }
                                            }
                                            catch (Exception ex)
                                            {
                                                ex.ToString();
                                            }
                                        }//koniec - odpowiada za wyodrębnienie rekordów kolejnych tj. unikalnych kodów z numerem listy płac
                                    }
                                    #endregion

                                }
                            }
                        }//koniec - odpowiada za przejscie po rekordach, które zostały wyodrebnione (tabela tymczasowa KPKupicUZUS)
                        // Variant '3' only: components with the sDodatki codes are loaded for
                        // every list, then each is added to the person's merged row for that list.
                        if (parWariant == '3')
                        {
                            #region Zsumowanie składników
                            foreach (DSExportZus.KPWyplatyRejestrRow KPWyplaty in ds.KPWyplatyRejestr)
                            {
                                foreach (var x in sDodatki_Table)
                                {
                                    // One load call is made per list and code, and each call fills
                                    // ds.KpWyplatySkladniki.
                                    Infra.KP.Dziedzinowa.KPWyplatySkladniki.DajWszystkoOkresORokMiesRejestrLPNrListyKodSkl(ds, KPWyplaty.OkresO, KPWyplaty.RokObrach, KPWyplaty.McObrach, KPWyplaty.RejestrLP[0],
                                        KPWyplaty.NrListy, x);
                                }
                            }
                            foreach (DSExportZus.KpWyplatySkladnikiRow kpws in ds.KpWyplatySkladniki)
                            {
                                DSExportZus.RobRCZARow hide = ds.RobRCZA.FindByNrEwidKodUbZUSRejestrLPRokObrachMcObrachNrListy(kpws.NrEwid, "", kpws.RejestrLP,
                                        kpws.RokObrach, kpws.McObrach, kpws.NrListy);
                                // Components for a person or list with no merged row are ignored.
                                if (hide != null)
                                {
                                    hide.WyplatyZUS += kpws.WartoscBilansowa;
                                    // The sZasMar code also counts toward WyplatyWypadkowe, but
                                    // only when parKwotyNal is true and the code is non-empty.
                                    if (sZasMar != "" && kpws.KodSkPl == sZasMar && parKwotyNal == true)
                                    {
                                        hide.WyplatyWypadkowe += kpws.WartoscBilansowa;
                                    }
                                }
                            }
                            #endregion
                        }


                        // Variant '2': every row of a list whose summed contributions are exactly
                        // 0 is deleted, and the deletions are committed with AcceptChanges.
                        if (parWariant == '2')
                        {
                            #region Zapis pamięci do PTYMCZAS
                            // poniżej listy płac które nie zawierają należności za dany okres(nie powinny printować dla rca)
                            List<string> s_ListySredniaZeZL = new List<string>();
                            // dopuszczalna jest sytuacja, że rejest zawiera dwa wyplaty
                            s_ListySredniaZeZL = l_SumujSklOkr_pomostowe.Where(d => d.Value == 0).Select(d => d.Key).ToList();
                            if (s_ListySredniaZeZL.Count > 0)
                            {
                                s_ListySredniaZeZL.ForEach(l =>
                                    ds.RobRCZA.Where(rw => rw.NrListy_RRML == l).ToList().ForEach(ro =>
                                    {
                                        ro.Delete();
                                    })
                                );
                                ds.AcceptChanges();
                            }
                        }
                        #endregion
                        // Variants '2' and '3': the GFKZUSFEP global parameter holds the component
                        // code used for FEP; when it is blank, no FEP amounts are added.
                        if (parWariant != '1')
                        {
                            string eee = Infra.GarmeTor.XKP.Dziedzinowa.KPParGlob.DajWartosc(0, "GFKZUSFEP");
                            if (eee.Trim() != "")
                            {
                                czyFEP = true;
                                // Cleared so that components loaded for variant '3' above are not
                                // added again as FEP.
                                ds.KpWyplatySkladniki.Clear();
                                foreach (DSExportZus.KPWyplatyRejestrRow KPWyplaty in ds.KPWyplatyRejestr)
                                {
                                    Infra.KP.Dziedzinowa.KPWyplatySkladniki.DajWszystkoOkresORokMiesRejestrLPNrListyKodSklBezAnulowanychAbsencji(ds, KPWyplaty.OkresO,
                                        KPWyplaty.RokObrach, KPWyplaty.McObrach, KPWyplaty.RejestrLP[0], KPWyplaty.NrListy, eee);
                                }
                                foreach (DSExportZus.KpWyplatySkladnikiRow kpws in ds.KpWyplatySkladniki)
                                {
                                    // Variant '3' finds the merged row by its key with an empty
                                    // code; other variants filter on person and list only,
                                    // ignoring the ZUS code.
                                    if (parWariant == '3')
                                    {// jeżeli wprowadze zmiany trzeba zmienic w kolejnych sekcjach organizujących dane dla RCAL
                                        DSExportZus.RobRCZARow hide = ds.RobRCZA.FindByNrEwidKodUbZUSRejestrLPRokObrachMcObrachNrListy(kpws.NrEwid, "", kpws.RejestrLP,
                                            kpws.RokObrach, kpws.McObrach, kpws.NrListy);
                                        if (hide != null)
                                        {
                                            hide.FEP += kpws.WartoscBilansowa;
                                        }
                                    }
                                    else
                                    {
                                        try
                                        {
                                            // Only the numeric fields are left unquoted in the
                                            // filter; RejestrLP is quoted as text.
                                            string eeedhj = "Nrewid=" + kpws.NrEwid + " AND rejestrLP='" + kpws.RejestrLP + "' AND rokobrach=" + kpws.RokObrach
                                                + " AND McObrach=" + kpws.McObrach + " AND nrListy = " + kpws.NrListy + "";
                                            // The FEP amount goes to the first matching row; when
                                            // no row matches, indexing throws and the empty catch
                                            // skips that component.
                                            DSExportZus.RobRCZARow ggggf = (DSExportZus.RobRCZARow)ds.RobRCZA.Select(eeedhj)[0];
                                            ggggf.FEP += kpws.WartoscBilansowa;
                                        }
                                        catch { }
                                    }
                                }
                            }
                        }
                    }
                    catch
                    {
                        throw;                    
                    }
                // The method returns only true; every exception is rethrown to the caller.
                return true;
        }
    }
}
