/*
 * Works out one employee's payroll components on a payroll list and returns a month-end balance.
 * It first reads the employment record and logs any missing data to the list report. For register
 * 'P' it then counts calendar working days and hours for the payout month and the settlement
 * month. These counts are stored as named symbols in a working table. Components are then
 * evaluated in ascending calculation order: each one gets its own DRN/GRN values, may be
 * recomputed by KPOBLICZ_ALGORYTM, and is always passed to KPOBLICZ_Obsluga_Skladnika. Small
 * helpers append, read and overwrite symbol rows.
 */
using System;
using System.Data;
using System.Linq;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Interfejsy;
using Infra.KP.Dziedzinowa;
using Infra.KP.Kadry.KPEKP.Logika;
using Infra.KP.Kadry.KPZATR.Logika;
using Infra.KP.Wspolne.Model;
using Infra.Model;
using Infra.Testy;
using Infra.Typy;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.GarmeTor.XKPSlowniki;

namespace Infra.KP.ListaPlac
{
public partial class CntrlListaPlac
    {

    /// <summary>
    /// Returns the balance produced by the last KPOBLICZ_Obsluga_Skladnika call, or 0 when no
    /// component is processed. Values computed here are written back into robSkladniki, so later
    /// components can see earlier results through that shared table.
    /// </summary>
    public decimal KPOblicz_Proc(char pRejestr, int pOkresO, int pRok, int pMiesiac, int pNrListy, int pNrEwid, 
        char pTypUmowy, string pNrUmowyWyplaty, DateTime pDataWyplaty, int pKolejnoscObliczStart, 
        string pTrybObliczen, DataTable robSumaPotracen, DataTable robSkladniki)
    {
        // An empty or null component table ends the method before any employment or calendar data
        // is read.
        if (robSkladniki == null || robSkladniki.Rows.Count == 0)   return 0;

        int nrEwidId = pNrEwid;
        char typUmowy = pTypUmowy;
        string nrUmowy = pNrUmowyWyplaty;
        // The cut-off is the last day of the given month: month + 1 of day 1, minus one day. For
        // month 2 of a leap year this gives the 29th.
        KPKHP khp = KPKHP.DajObiektOstatniPrzedDataTylkoUA(nrEwidId, typUmowy, nrUmowy,
            new DateTime(pRok, pMiesiac, 1).AddMonths(1).AddDays(-1) );
        WymiarEtatu etat = default(WymiarEtatu).FromString00L00M(khp.etat);
        KPKHP khp_P = KPKHP.DajObiektOstatniPrzedDataTylkoP(nrEwidId, typUmowy, nrUmowy,
            new DateTime(pRok, pMiesiac, 1).AddMonths(1).AddDays(-1));
        string sysWynagr = "";
        // The pay system comes from the more recently changed of the two employment records. The
        // khp record wins only when the khp_P record is missing or strictly older, so on equal
        // change dates khp_P is used.
        if (khp_P == null || khp.dataZmiany > khp_P.dataZmiany)
            sysWynagr = khp.sysWynagr;
        else sysWynagr = khp_P.sysWynagr;
        // The podstDodat code of this contract is the contract type used below for every contract
        // and absence lookup.
        char typUmowyPodczas = KPKUPiC.DajObiekt(pTypUmowy, pNrEwid, pNrUmowyWyplaty).podstDodat;
        if(pNrListy != 999)  // jezeli lista symulacyjna to nie obsluguj braku danych przez system wynagradzania i braku daty poczatku
        {
            // Report codes 1, 2 and 3 are separate entries. The missing-post check applies only to
            // register 'P', while the other two apply to any register.
            if (sysWynagr == null || sysWynagr.Length == 0)
                KPLPRaport_Zapisz(pRejestr, pRok, pMiesiac, pNrListy, 1, "Nieznany system wynagradzania w umowie o pracę");
            if (khp.miejsceWypl == null || khp.miejsceWypl.Length == 0)
                KPLPRaport_Zapisz(pRejestr, pRok, pMiesiac, pNrListy, 2, "Nieznane miejsce wypłaty w umowie o pracę");
            if (etat.DecimalEtat == decimal.Zero && pRejestr == 'P')
                KPLPRaport_Zapisz(pRejestr, pRok, pMiesiac, pNrListy, 3, "Brak etatu w umowie o pracę");
        }

        int kolObliczStart = pKolejnoscObliczStart;
        DataTable robSumaKlucza = null;

        // For registers other than 'P' every count and dimension below stays zero, so all calendar
        // symbols are written as 0.
        decimal dniWLiscieR = 0;
        decimal dniWLiscieN = 0;
        decimal dniwMieciacu = 0;
        DniGodzRobocze wymiarKalWLiscieR = new DniGodzRobocze()
        {
            DniRobocze = 0,
            GodzinyRobocze = WymiarCzasuHMS.Zero,
        };
        DniGodzRobocze wymiarKalWLiscieR_zPomnAbs = new DniGodzRobocze()
        {
            DniRobocze = 0,
            GodzinyRobocze = WymiarCzasuHMS.Zero,
        };
        DniGodzRobocze wymiarKalWLiscieN = new DniGodzRobocze()
        {
            DniRobocze = 0,
            GodzinyRobocze = WymiarCzasuHMS.Zero,
        };
        DniGodzRobocze wymiarKalWLiscieN_zPomnAbs = new DniGodzRobocze()
        {
            DniRobocze = 0,
            GodzinyRobocze = WymiarCzasuHMS.Zero,
        };
        DniGodzRobocze wymiarDniWMiesiacu = new DniGodzRobocze()
        {
            DniRobocze = 0,
            GodzinyRobocze = WymiarCzasuHMS.Zero,
        };
        DniGodzRobocze wymiarKalWLiscieN_Pomocn = new DniGodzRobocze()
        {
            DniRobocze = 0,
            GodzinyRobocze = WymiarCzasuHMS.Zero,
        };
        DniGodzRobocze wymiarAbsencjiO = new DniGodzRobocze()
        {
            DniRobocze = 0,
            GodzinyRobocze = WymiarCzasuHMS.Zero,
        };
        DniGodzRobocze wymiarAbsencji = new DniGodzRobocze()
        {
            DniRobocze = 0,
            GodzinyRobocze = WymiarCzasuHMS.Zero,
        };
        if (pRejestr == 'P')
        {
            // The settlement month is taken from the first component row only. dataWylicz is its
            // last day, so dniDoKoncaMC is that month's length, e.g. 30 for a 30-day month.
            DateTime dataWylicz = new DateTime(int.Parse(robSkladniki.Rows[0]["RokObrach"].ToString()), int.Parse(robSkladniki.Rows[0]["McObrach"].ToString()), 1).AddMonths(1).AddDays(-1);
            DateTime dataWyliczPocz = new DateTime(dataWylicz.Year, dataWylicz.Month, 1);
            int dniDoKoncaMC = dataWylicz.Day;
            CntrlAbsencje cnAbs = new CntrlAbsencje(upr);
            var cntrlUmowy = IoC.DajObiekt<ICntrlZatrudnienie>();
            var miesiacWyplaty = new RokMiesiac(pDataWyplaty);
            PrzedzialCzasu okresWyplaty = miesiacWyplaty.JakoPrzedzialCzasu();
            
            // Lists every employment contract of the chosen type that overlaps the payout month,
            // which is the calendar month of pDataWyplaty.
            var listaUmow = cntrlUmowy.DajWykazUmowKrotkieDane(pNrEwid, 
                okresWyplaty,
                KPEnumParser.DajTypUmowyOPrace(typUmowyPodczas.ToString()),
                TypUmowyEnum.O_prace);

            //wymiary kalednarzy c.d. dla listy właściwej ---------------------------
            foreach (var umowa in listaUmow)
            {
                // A contract with no termination date and no end date is treated as open-ended by
                // using DateTime.MaxValue as its end.
                PrzedzialCzasu okresUmowy = new PrzedzialCzasu(umowa.DataUmowyOd, umowa.DataZakoncz ?? umowa.DataUmowyDo ?? DateTime.MaxValue);
                // Each contract is clipped to the month, and that part's working days and hours
                // are added to the payout-month totals, so several contracts in one month add up.
                var przedzialAkt = okresUmowy.CzescWspolna(okresWyplaty);
                cnAbs.KPKalCzasRob(przedzialAkt.DataOd.Value, przedzialAkt.DataDo.Value,
                    umowa.DajIdentyfikator(), out var wymiarTmp);
                wymiarKalWLiscieR.DniRobocze += wymiarTmp.DniRobocze;
                wymiarKalWLiscieR.GodzinyRobocze += wymiarTmp.GodzinyRobocze;
            }

            //wymiar kalendarza dla absencji
            cnAbs.DajCzasAbsencjiWOkresie(pNrEwid, KPEnumParser.DajTypUmowy(pTypUmowy.ToString()), 
                KPEnumParser.DajTypUmowyOPrace(typUmowyPodczas.ToString()), 
                miesiacWyplaty.PoczatekMiesiaca, miesiacWyplaty.KoniecMiesiaca, out wymiarAbsencji);

            //dni i godziny z kalendarza w okresach bez umowy
            var okresyUmow = listaUmow.Select(umowa => new PrzedzialCzasu(umowa.DataUmowyOd,
                umowa.DataZakoncz ?? umowa.DataUmowyDo ?? DateTime.MaxValue)).ToArray();
            // The totals that include days without a contract start from the contract-period
            // totals. Calendar days in gaps between contracts are added on top of them.
            wymiarKalWLiscieR_zPomnAbs = wymiarKalWLiscieR;
            // Each gap is a part of the payout month that no contract covers.
            foreach (var przerwa in okresWyplaty.RoznicaBezBrzeguDni(okresyUmow))
            {
                DateTime dzienDoKal;
                // The gap needs a calendar, so it borrows the one from the adjacent day inside a
                // contract. A gap starting on the 1st uses the day after it ends, and any other
                // gap uses the day before it starts. For example, a contract starting on the 10th
                // gives a gap from the 1st to the 9th that uses the 10th.
                if (przerwa.DataOd.Value == miesiacWyplaty.PoczatekMiesiaca)
                    dzienDoKal = przerwa.DataDo.Value.AddDays(1);
                else dzienDoKal = przerwa.DataOd.Value.AddDays(-1);

                // If no contract covers the adjacent day, the gap adds nothing.
                KrotkieDaneUmowy umowaDlaDnia = null;
                if (listaUmow != null)
                    umowaDlaDnia = listaUmow
                        .Select(umowa => new
                        {
                            umowa,
                            okresUmowy = new PrzedzialCzasu(umowa.DataUmowyOd, umowa.DataZakoncz ?? umowa.DataUmowyDo ?? DateTime.MaxValue)
                        })
                        .Where(a => a.okresUmowy.Zawiera(dzienDoKal))
                        .Select(a => a.umowa)
                        .FirstOrDefault();
                if (umowaDlaDnia != null)
                {
                    var kal = cnAbs.KPJakiKalPrac(pNrEwid, pTypUmowy.ToString(), umowaDlaDnia.NrUmowy, dzienDoKal);
                    DataTable dDT = KPKalenDaty.DajWierszeZaOkres(kal.Kalendarz, przerwa.DataOd.Value, przerwa.DataDo.Value);
                    for (int i = 0; i < dDT.Rows.Count; i++)
                    {
                        // A calendar day counts as a working day only when its nominal hours are
                        // non-zero. Hours are added for every row, and zero rows add nothing.
                        if ((decimal)dDT.Rows[i]["GodzNom"] != decimal.Zero)
                        {
                            wymiarKalWLiscieR_zPomnAbs.DniRobocze++;
                        }
                        // GodzNom is held in the database hour-minute decimal form and is
                        // converted before it is added.
                        WymiarCzasuHMS wymiarGodz = WymiarCzasuHMS.FromInfraSqlHM((decimal)dDT.Rows[i]["GodzNom"]);
                        wymiarKalWLiscieR_zPomnAbs.GodzinyRobocze = wymiarKalWLiscieR_zPomnAbs.GodzinyRobocze.Dodaj(wymiarGodz);
                    }
                }
            }

            //wymiary kalednarzy c.d. dla listy obrachunkowej --------------------
            PrzedzialCzasu okresObrach = new PrzedzialCzasu(dataWyliczPocz, dataWylicz);
            // Repeats the contract, absence and gap counting for the settlement month that was
            // read from the components.
            var listaUmow2 = cntrlUmowy.DajWykazUmowKrotkieDane(pNrEwid, 
                okresObrach,
                KPEnumParser.DajTypUmowyOPrace(typUmowyPodczas.ToString()),
                TypUmowyEnum.O_prace);
            foreach (var umowa in listaUmow2)
            {
                PrzedzialCzasu okresUmowy = new PrzedzialCzasu(umowa.DataUmowyOd, umowa.DataZakoncz ?? umowa.DataUmowyDo ?? DateTime.MaxValue);
                
                var przedzialAkt = okresUmowy.CzescWspolna(okresObrach);
                cnAbs.KPKalCzasRob(przedzialAkt.DataOd.Value, przedzialAkt.DataDo.Value,
                    umowa.DajIdentyfikator(), out var wymiarTmp);
                wymiarKalWLiscieN.DniRobocze += wymiarTmp.DniRobocze;
                wymiarKalWLiscieN.GodzinyRobocze += wymiarTmp.GodzinyRobocze;
            }

            //wymiar kalendarza dla absencji
            var miesiacOd = new RokMiesiac(dataWylicz);
            cnAbs.DajCzasAbsencjiWOkresie(pNrEwid, KPEnumParser.DajTypUmowy(pTypUmowy.ToString()), 
                KPEnumParser.DajTypUmowyOPrace(typUmowyPodczas.ToString()), 
                miesiacOd.PoczatekMiesiaca, miesiacOd.KoniecMiesiaca, true, out wymiarAbsencjiO);

            //dni i godziny z kalendarza w okresach bez umowy
            var okresyUmow2 = listaUmow2.Select(umowa => new PrzedzialCzasu(umowa.DataUmowyOd,
                umowa.DataZakoncz ?? umowa.DataUmowyDo ?? DateTime.MaxValue)).ToArray();
            wymiarKalWLiscieN_zPomnAbs = wymiarKalWLiscieN;
            foreach (var przerwa in okresObrach.RoznicaBezBrzeguDni(okresyUmow2))
            {
                DateTime dzienDoKal;
                // The gap is anchored to the first day of the settlement month rather than the
                // payout month.
                if (przerwa.DataOd.Value == miesiacOd.PoczatekMiesiaca)
                    dzienDoKal = przerwa.DataDo.Value.AddDays(1);
                else dzienDoKal = przerwa.DataOd.Value.AddDays(-1);

                KrotkieDaneUmowy umowaDlaDnia = null;
                if (listaUmow2 != null)
                    umowaDlaDnia = listaUmow2
                        .Select(umowa => new
                        {
                            umowa,
                            okresUmowy = new PrzedzialCzasu(umowa.DataUmowyOd, umowa.DataZakoncz ?? umowa.DataUmowyDo ?? DateTime.MaxValue)
                        })
                        .Where(a => a.okresUmowy.Zawiera(dzienDoKal))
                        .Select(a => a.umowa)
                        .FirstOrDefault();
                if (umowaDlaDnia != null)
                {
                    var kal = cnAbs.KPJakiKalPrac(pNrEwid, pTypUmowy.ToString(), umowaDlaDnia.NrUmowy, dzienDoKal);
                    DataTable dDT = KPKalenDaty.DajWierszeZaOkres(kal.Kalendarz, przerwa.DataOd.Value, przerwa.DataDo.Value);
                    for (int i = 0; i < dDT.Rows.Count; i++)
                    {
                        if ((decimal)dDT.Rows[i]["GodzNom"] != decimal.Zero)
                        {
                            wymiarKalWLiscieN_zPomnAbs.DniRobocze++;
                        }
                        WymiarCzasuHMS wymiarGodz = WymiarCzasuHMS.FromInfraSqlHM((decimal)dDT.Rows[i]["GodzNom"]);
                        wymiarKalWLiscieN_zPomnAbs.GodzinyRobocze = wymiarKalWLiscieN_zPomnAbs.GodzinyRobocze.Dodaj(wymiarGodz);
                    }
                }
            }

            //wymiar dni roboczych w miesiącu
            DateTime dataPoczMiesiaca = new RokMiesiac(dataWylicz).PoczatekMiesiaca;
            DateTime dataKoncMiesiaca = new RokMiesiac(dataWylicz).KoniecMiesiaca;
            
            // The nominal month counts Monday to Friday days that are not holidays, at 8 hours
            // each. For example, 22 weekdays with 1 holiday give 21 days and 168 hours.
            var swieta = XSwieta.DajSwietaZOkresu(dataPoczMiesiaca, dataKoncMiesiaca);
            for (DateTime d = dataPoczMiesiaca; d <= dataKoncMiesiaca; d = d.AddDays(1))
            {
                if ((d.DayOfWeek != DayOfWeek.Saturday && d.DayOfWeek != DayOfWeek.Sunday) &&
                    swieta.Contains(d) == false)
                {
                    wymiarDniWMiesiacu.DniRobocze++;
                    wymiarDniWMiesiacu.GodzinyRobocze = wymiarDniWMiesiacu.GodzinyRobocze.Dodaj(new WymiarCzasuHMS(8, 0, 0));
                }
            }

            // DKW receives the number of days in the payout month, for example 31.
            dniWLiscieR = new DateTime(pDataWyplaty.Year, pDataWyplaty.Month, 1).AddMonths(1).AddDays(-1).Day;
            dniWLiscieN = dniDoKoncaMC;
            // DKN and DKO hold the same value, the length of the settlement month.
            dniwMieciacu = dniWLiscieN;
            // DNN starts equal to DNO. Components that start mid-month get their own count through
            // DRN/GRN instead.
            wymiarKalWLiscieN_Pomocn = wymiarKalWLiscieN_zPomnAbs;
        }
        // DRW/GRW and DRO/GRO become working time net of absence. The DNx/GNx symbols are read
        // from the _zPomnAbs totals taken before this step.
        wymiarKalWLiscieR.DniRobocze -= wymiarAbsencji.DniRobocze;
        wymiarKalWLiscieR.GodzinyRobocze -= wymiarAbsencji.GodzinyRobocze;
        wymiarKalWLiscieN.DniRobocze -= wymiarAbsencjiO.DniRobocze;
        wymiarKalWLiscieN.GodzinyRobocze -= wymiarAbsencjiO.GodzinyRobocze;
        
        // Every symbol is appended once. The Rows.Find lookups used later rely on the table having
        // a primary key on which these symbol strings can be found.
        DataTable robSymbole = ROBSymbole();
        //symbole stałe
        DopiszROBSymbole(robSymbole, "DKW", dniWLiscieR);
        DopiszROBSymbole(robSymbole, "DKO", dniWLiscieN);
        DopiszROBSymbole(robSymbole, "DKN", dniwMieciacu);
        DopiszROBSymbole(robSymbole, "DRW", wymiarKalWLiscieR.DniRobocze);
        DopiszROBSymbole(robSymbole, "DRO", wymiarKalWLiscieN.DniRobocze);
        DopiszROBSymbole(robSymbole, "GRW", wymiarKalWLiscieR.GodzinyRobocze.DecimalHM);
        DopiszROBSymbole(robSymbole, "GRO", wymiarKalWLiscieN.GodzinyRobocze.DecimalHM);

        DopiszROBSymbole(robSymbole, "DNW", wymiarKalWLiscieR_zPomnAbs.DniRobocze);
        DopiszROBSymbole(robSymbole, "DNO", wymiarKalWLiscieN_zPomnAbs.DniRobocze);
        DopiszROBSymbole(robSymbole, "DNN", wymiarKalWLiscieN_Pomocn.DniRobocze);
        DopiszROBSymbole(robSymbole, "GNW", wymiarKalWLiscieR_zPomnAbs.GodzinyRobocze.DecimalHM);
        DopiszROBSymbole(robSymbole, "GNO", wymiarKalWLiscieN_zPomnAbs.GodzinyRobocze.DecimalHM);
        DopiszROBSymbole(robSymbole, "GNN", wymiarKalWLiscieN_Pomocn.GodzinyRobocze.DecimalHM);
        DopiszROBSymbole(robSymbole, "WE", etat.DecimalEtat);

        //symbole zmienne wyliczane odrębnie
        DopiszROBSymbole(robSymbole, "DRN", 0);   // będzie zapisane w pętli
        DopiszROBSymbole(robSymbole, "GRN", 0);   // będzie zapisane w pętli
        DopiszROBSymbole(robSymbole, "DAW", wymiarAbsencji.DniRobocze);
        DopiszROBSymbole(robSymbole, "DAO", wymiarAbsencjiO.DniRobocze);
        DopiszROBSymbole(robSymbole, "GAW", wymiarAbsencji.GodzinyRobocze.DecimalHM);
        DopiszROBSymbole(robSymbole, "GAO", wymiarAbsencjiO.GodzinyRobocze.DecimalHM);
        DopiszROBSymbole(robSymbole, "NGO", wymiarDniWMiesiacu.GodzinyRobocze.DecimalHM);

        robSumaKlucza = ROBSumaKlucza();
        // Sorting DefaultView does not reorder Rows, and the loops below index Rows directly.
        // Ordering therefore comes from the outer loop, and rows sharing an order value are
        // visited in stored row order.
        robSkladniki.DefaultView.Sort = "KolejnoscObliczania, IdPozycjiLP";
        decimal wartoscSkladLP,
                wartoscSkladWalLP = 0;
        decimal wartoscSkladBilansowa = 0;
        decimal saldoNaKoniecMiesiaca = 0;
        // Components whose calculation order is negative or above this dictionary maximum are
        // never matched and are never processed.
        int kolObliczMax = XSlSkPl.DajMaxKolejnoscObliczenia();

        // Each order value scans the whole table, so the work grows with (max order + 1) × row
        // count.
        for (int obliczKolKol = 0; obliczKolKol <= kolObliczMax; obliczKolKol++)
        {
            for (int pozycjaDoKolejnosci = 0; pozycjaDoKolejnosci < robSkladniki.Rows.Count; pozycjaDoKolejnosci++)
            {
                KPWyplatySkladniki skl = KPWyplatySkladniki.DataRow2KPWyplatySkladniki(robSkladniki.Rows[pozycjaDoKolejnosci]);
                string symbolSkladnika = skl.kodSkPl;
                if (skl.kolejnoscObliczania == obliczKolKol)
                {
                    //zliczenie dni robocze w liście pomocniczej bez wynagrodzenia
                    DniGodzRobocze wymiarKalWLiscieN2 = new DniGodzRobocze()
                    {
                        DniRobocze = 0,
                        GodzinyRobocze = WymiarCzasuHMS.Zero,
                    };
                    // Month 0 means the value is due for a quarter or a year. Quarter q maps to
                    // month 3q, so quarter 2 gives month 6, and quarter 0 gives month 12.
                    int m = skl.mcNalezny.Value;
                    if (m == 0)
                    {
                        if (skl.kwartalNalezny.Value == 0)
                            m = 12;
                        else
                            m = skl.kwartalNalezny.Value * 3;
                    }
                    // Subtracting one day from the first of the due month plus 1 ms gives just
                    // after the end of the previous month. If the contract started before that,
                    // counting starts on the 1st; otherwise it starts on the contract start date,
                    // e.g. the 15th.
                    DateTime ddd = new DateTime(skl.rokNalezny.Value, m, 1).AddMilliseconds(1);
                    DateTime dataOd;
                    if (ddd.AddDays(-1) > KPKUPiC.DajObiekt(pTypUmowy, pNrEwid, pNrUmowyWyplaty).dataUmowyOd)
                        dataOd = new DateTime(skl.rokNalezny.Value, m, 1);
                    else dataOd = KPKUPiC.DajObiekt(pTypUmowy, pNrEwid, pNrUmowyWyplaty).dataUmowyOd;
                    // Starts from the settlement-month totals net of absence.
                    wymiarKalWLiscieN2 = wymiarKalWLiscieN;
                    // When counting starts mid-month, days from the 1st up to dataOd are looked up
                    // in this contract's calendar and added.
                    if (dataOd.Day > 1)
                    {
                        var cnAbs = new CntrlAbsencje(upr);
                        var kal = cnAbs.KPJakiKalPrac(pNrEwid, pTypUmowy.ToString(), pNrUmowyWyplaty, dataOd);

                        DataTable dDT = KPKalenDaty.DajWierszeZaOkres(kal.Kalendarz,
                            new DateTime(dataOd.Year, dataOd.Month, 1), dataOd);
                        for (int i = 0; i < dDT.Rows.Count; i++)
                        {
                            if ((decimal)dDT.Rows[i]["GodzNom"] != decimal.Zero)
                            {
                                    wymiarKalWLiscieN2.DniRobocze++;
                            }
                            WymiarCzasuHMS wymiarGodz = WymiarCzasuHMS.FromInfraSqlHM((decimal)dDT.Rows[i]["GodzNom"]);
                            wymiarKalWLiscieN2.GodzinyRobocze = wymiarKalWLiscieN2.GodzinyRobocze.Dodaj(wymiarGodz);
                        }
                    }
                    // Writes this component's own DRN/GRN so that KPOBLICZ_ALGORYTM sees values
                    // matching its due period.
                    robSymbole.Rows[robSymbole.Rows.IndexOf(robSymbole.Rows.Find("DRN"))]["Wartosc"] = wymiarKalWLiscieN2.DniRobocze;
                    robSymbole.Rows[robSymbole.Rows.IndexOf(robSymbole.Rows.Find("GRN"))]["Wartosc"] = wymiarKalWLiscieN2.GodzinyRobocze.DecimalHM;
                    // Only components whose order is above the start order and whose origin code
                    // is "19" are recomputed. All others keep the values stored in their row.
                    if (skl.kolejnoscObliczania > kolObliczStart && skl.pochodzenieEtap == "19")
                    {

                        KPOBLICZ_ALGORYTM(skl, sysWynagr, robSymbole, pDataWyplaty, robSkladniki, out wartoscSkladLP,
                            out wartoscSkladWalLP, out wartoscSkladBilansowa);
                        skl.wartoscLP = wartoscSkladLP;
                        skl.wartoscBilansowa = wartoscSkladBilansowa;
                        skl.wartoscWalutyLP = wartoscSkladWalLP;
                        // A recomputed component is tagged with the calculation mode. Its new
                        // values are written back into the row so later components and the caller
                        // see them.
                        skl.pochodzenieEtap = pTrybObliczen;
                        robSkladniki.Rows[pozycjaDoKolejnosci]["WartoscLP"] = skl.wartoscLP.Value;
                        robSkladniki.Rows[pozycjaDoKolejnosci]["WartoscBilansowa"] = skl.wartoscBilansowa.Value;
                        robSkladniki.Rows[pozycjaDoKolejnosci]["WartoscWalutyLP"] = skl.wartoscWalutyLP.Value;
                        robSkladniki.Rows[pozycjaDoKolejnosci]["PochodzenieEtap"] = skl.pochodzenieEtap;
                    }
                    // These reads use Nullable.Value, which throws if the component row has no
                    // value in these fields.
                    wartoscSkladLP = skl.wartoscLP.Value;
                    wartoscSkladWalLP = skl.wartoscWalutyLP.Value;
                    wartoscSkladBilansowa = skl.wartoscBilansowa.Value;

                    // Every matched component is handled, recomputed or not. The balance output is
                    // overwritten on each call, so only the last one is returned.
                    KPOBLICZ_Obsluga_Skladnika(skl, pRejestr, pRok, pMiesiac, pNrListy, pNrEwid, symbolSkladnika, wartoscSkladLP, wartoscSkladWalLP,
                        wartoscSkladBilansowa, skl.idPozycjiLP.Value, robSumaKlucza, robSkladniki, robSumaPotracen, sysWynagr, out saldoNaKoniecMiesiaca);

                }
            }
        }
        // The returned balance comes from the component with the highest order and, within that
        // order, the last row in the table.
        return saldoNaKoniecMiesiaca;
    }

    /// <summary>
    /// Appends a row without checking for an existing symbol. Overwriting an existing one goes
    /// through RobSymbolePodstawWartosc.
    /// </summary>
    public void DopiszROBSymbole(DataTable pRobSymbole, string pSymbol, decimal pWartosc)
    {
        DataRow r = pRobSymbole.NewRow();
        r["Symbol"] = pSymbol;
        r["Wartosc"] = pWartosc;
        pRobSymbole.Rows.Add(r);
    }

    // transitional
    public decimal RobSymboleDajWartosc(DataTable pRobSymbole, string pSymbol)
    {
        // A missing symbol makes Find return null and IndexOf return -1, so indexing throws. That
        // exception, a lookup failure, or a value that is not a decimal is caught and gives 0.
        decimal x = 0;
        try
        {
            x = (decimal)pRobSymbole.Rows[pRobSymbole.Rows.IndexOf(pRobSymbole.Rows.Find(pSymbol))]["Wartosc"];  // przejściowe
        }
        catch
        {
            x = 0;
            return x;
        }
        return x;   
    }

    /// <summary>
    /// Overwrites an existing symbol's value. It returns without change when the symbol is absent
    /// or the lookup throws, and it never adds a new row.
    /// </summary>
    public void RobSymbolePodstawWartosc(DataTable pRobSymbole, string pSymbol, decimal pWartosc)
    {
        int itKlucz;
        try
        {
            itKlucz = pRobSymbole.Rows.IndexOf(pRobSymbole.Rows.Find(pSymbol));
        }
        catch
        {
            return;
        }

        if (itKlucz < 0)
            return;
        pRobSymbole.Rows[itKlucz]["Wartosc"] = pWartosc;
        return;
    }   // z XOkresyKP

}   // class
}   // namespace
