/*
 * Builds the absence pay components for one employee contract on one payroll list, using the
 * absences and benefits of the due month rather than the payroll month. The first loop filters the
 * employee's absences by register and pay template. For each one it sums what earlier components
 * with the same absence number already settled, and writes new components for what remains. Day
 * absences are split into unsettled sub-periods, while hourly absences are valued as a fraction of
 * that day's working time. The second part filters sickness and maternity benefit rows the same
 * way, then either adds a component and stamps the benefit with this list, or copies onto the
 * benefit the list and month of a component that already matches its period.
 */
namespace Infra.KP.ListaPlac
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using Infra.Bezpieczenstwo;
    using Infra.Formy;
    using Infra.KP.Kadry.KPEKP.Logika;
    using Infra.KP.Dziedzinowa;
    using Infra.Typy;
    using Infra.GarmeTor;
    using Infra.GarmeTor.XKP;
    using Infra.GarmeTor.XKP.StrukturyDanychKP;

    public partial class CntrlListaPlac
    {
        /// <summary>Wypłaty działu specjalnego - Etap 10. Przetwarzanie zasiłków; TYLKO WYNAGRODZENIE CHOROBOWE!</summary>
        /// <param name="pNrListy">Bieżący nr listy płac</param>
        /// <param name="pWzorzec">Stosowany wzorzec umowy</param>
        /// <param name="pPoprzedniMies">Czy działamy na poprzednim miesiącu (reklamacja?)</param>
        private void KPLPEtap10_Absencje(char pRejestr, Int32 pOkres, Int32 pRok, Int32 pMiesiac, Int32 pNrListy, Int32 pNrEwid, Char pTypUmowy, String pNrUmowyWyplaty, Int32 pRokNalezny, Int32 pMiesiacNalezny, String pWzorzec, Boolean pPoprzedniMies, String pNrUmowyUmowy, Char pPodstDodat)
        {
            // Used only to recheck each whole day absence against the contract's working-time
            // calendar; the sub-period calculations below create their own CntrlAbsencje
            // instances.
            CntrlAbsencje CA = new CntrlAbsencje(upr);
            DateTime dataFirstMonthDNLP = new DateTime(pRok, pMiesiac, 1);
            // First day plus one month minus one day gives the month's last day: month 2 yields
            // the 28th or 29th, month 12 rolls into January and back to the 31st.
            DateTime dataLastMonthDNLP = new DateTime(pRok, pMiesiac, 1).AddMonths(1).AddDays(-1);
            // The due-month range selects both the absences and the benefits, and clips each
            // absence period, so a correction list for an earlier due month picks up that month's
            // data.
            DateTime dataFirstNalezna = new DateTime(pRokNalezny, pMiesiacNalezny, 1);
            DateTime dataLastNalezna = new DateTime(pRokNalezny, pMiesiacNalezny, 1).AddMonths(1).AddDays(-1);

            KPKHP oUmWyp = KPKHP.DajObiektOstatniPrzedDataTylkoUA(pNrEwid, pTypUmowy, pNrUmowyUmowy, dataLastMonthDNLP);
            KPWyplatyRejestr oRejestrWyplat = KPWyplatyRejestr.DajObiekt(pOkres, pRejestr, pRok, pMiesiac, pNrListy);
            KPWyplatyWzorce oWyplatyWzorce = KPWyplatyWzorce.DajObiekt(pWzorzec);
            // Stored unchanged on every component written by this method.
            Int32 nrZSAvel = SzukajXIndeksK(pRok, pMiesiac, pNrEwid, pTypUmowy, pNrUmowyWyplaty);
            UmowaIdentyfikator umowaFiltr = new UmowaIdentyfikator(pNrEwid, (TypUmowyEnum)Int32.Parse(pTypUmowy.ToString()), pNrUmowyUmowy);
            KPAbsenc[] arrKPAbsenc = KPAbsenc.DajAbsencjeWOkresie(pNrEwid, pTypUmowy, pPodstDodat, dataFirstNalezna, dataLastNalezna, false);//data NALEZNOŚCI bo tworzymy listę płac na podstawie daty należności nie OdDo!!!
            // sumDniObrach is reused. It first holds the total already settled for one absence,
            // and later the value of one sub-period being written.
            Decimal sumDniObrach = 0, wartoscDni = 0;
            for (Int32 i = 0; i < arrKPAbsenc.Length; i++)
            {
                Char typUmowyAbs = (Char)arrKPAbsenc[i].typUmowy;
                // Register 'P' takes only absences on contract type '1'; every other register
                // takes only absences on other contract types.
                if ((pRejestr == 'P' && typUmowyAbs == '1') || (pRejestr != 'P' && typUmowyAbs != '1'))
                {
                    XSlSkPl oSlSkPl = XSlSkPl.DajObiekt(arrKPAbsenc[i].kodAbsencji);
                    // Register 'C' skips the template check and registers other than 'C' and 'P'
                    // skip every absence. 'P' needs template jakZSA 49, or 50 with the absence
                    // code listed among the template's components.
                    if (pRejestr != 'C')
                    {
                        if (pRejestr != 'P')
                            continue;

                        if (!(oWyplatyWzorce.jakZSA == 49))
                        {
                            if (!(oWyplatyWzorce.jakZSA == 50 && KPWyplatyWzorceSkladniki.CzyIstnieje(pWzorzec, arrKPAbsenc[i].kodAbsencji)))
                                continue;
                        }
                    }

                    // Absences with no pay-component dictionary entry, or whose entry type starts
                    // with "C", produce nothing here; for these only the benefit part below can
                    // write components.
                    if (oSlSkPl != null && oSlSkPl.typSkPl.Substring(0, 1) != "C")
                    { //SKŁADNIKI PŁACOWE - GODZIN I DNI
                        if ((Boolean)arrKPAbsenc[i].godzinowa == false)
                        {
                            // The consistency check runs only for non-cancelled absences when not
                            // working on the previous month; anulowanie and the dates are read
                            // with .Value, so a null there throws.
                            if (!pPoprzedniMies && !arrKPAbsenc[i].anulowanie.Value)
                            {     //WYKRYWAMY DNI USTAWOWO WOLNE

                                UmowaIdentyfikator umowa = new UmowaIdentyfikator((Int32)arrKPAbsenc[i].nrEwid, (Char)arrKPAbsenc[i].typUmowy, arrKPAbsenc[i].nrUmowy);
                                DniGodzRobocze czasRobocyUmowy;
                                CA.KPKalCzasRob(arrKPAbsenc[i].dataOd.Value, arrKPAbsenc[i].dataDo.Value, umowa, out czasRobocyUmowy);

                                // The calendar is recomputed for the whole absence and compared
                                // with the stored working days and hours. Any mismatch writes a
                                // report entry of kind 5, a day off when the calendar gives zero
                                // hours, otherwise a request to check the hours. Processing
                                // continues either way.
                                if (czasRobocyUmowy.DniRobocze != arrKPAbsenc[i].dniRobocze || czasRobocyUmowy.GodzinyRobocze != WymiarCzasuHMS.FromInfraSqlHM(arrKPAbsenc[i].godzRobocze.Value))
                                {
                                    if (czasRobocyUmowy.GodzinyRobocze == WymiarCzasuHMS.Zero)
                                    {
                                        KPLPRaport_Zapisz(pRejestr, pRok, pMiesiac, pNrListy, 5, "Wystąpiła absencja w dniu wolnym: " + arrKPAbsenc[i].dataOd.Value.ToShortDateString(), pNrEwid, czasRobocyUmowy.GodzinyRobocze.InfraSqlHM);
                                    }
                                    else
                                        KPLPRaport_Zapisz(pRejestr, pRok, pMiesiac, pNrListy, 5, "Absencja w dniu " + arrKPAbsenc[i].dataOd.Value.ToShortDateString() + ": sprawdź godz.robocze", pNrEwid, czasRobocyUmowy.DniRobocze);
                                }
                            }

                            //Badamy czy część jakiejś absencji nie wystąpiła w miesiącu wyliczenia list

                            PrzedzialCzasu pozadanyOkresNaleznosci = new PrzedzialCzasu(arrKPAbsenc[i].dataOd, arrKPAbsenc[i].dataDo);
                            // Clips the absence to the due month: an absence from the 25th of the
                            // previous month to the 10th becomes the 1st to the 10th.
                            pozadanyOkresNaleznosci = pozadanyOkresNaleznosci.CzescWspolna(new PrzedzialCzasu(dataFirstNalezna, dataLastNalezna));

                            sumDniObrach = 0;
                            // The target value is for the whole absence, not the clipped part. It
                            // is calendar days when the component counts holidays, otherwise
                            // working days, and it is compared with everything settled so far on
                            // any list.
                            if (oSlSkPl.zaliczacSwieta == true)
                                wartoscDni = arrKPAbsenc[i].dniKalend.Value;
                            else
                                wartoscDni = arrKPAbsenc[i].dniRobocze.Value;

                            // Earlier components for the same register, employee, contract type,
                            // absence code and number; their WartoscLP values are summed and their
                            // OkresAbsOd–OkresAbsDo periods are later excluded.
                            DataTable dtArchiwum = KPWyplatySkladniki.DajWierszeRejestrNrEwidTypUmowyPodstDodatKodSklNrAbsencji(pRejestr, pNrEwid, pTypUmowy, arrKPAbsenc[i].podstDodat.Value, arrKPAbsenc[i].kodAbsencji, arrKPAbsenc[i].nrAbsencji.Value);
                            sumDniObrach = 0;
                            List<PrzedzialCzasu> listaOkresowDotychczasowych = new List<PrzedzialCzasu>();
                            for (Int32 p = 0; p < dtArchiwum.Rows.Count; p++)
                            {
                                sumDniObrach += (Decimal)dtArchiwum.Rows[p]["WartoscLP"];
                                listaOkresowDotychczasowych.Add
                                    (new PrzedzialCzasu
                                        ((DateTime)dtArchiwum.Rows[p]["OkresAbsOd"], (DateTime)dtArchiwum.Rows[p]["OkresAbsDo"]));
                            }

                            // If the settled total already equals the absence value, for example
                            // 10 working days against archive rows summing to 10, nothing is
                            // written for this absence.
                            if (wartoscDni != sumDniObrach)
                            {
                                // Each interval returned for the clipped period against the
                                // already-settled periods gets a separate component.
                                PrzedzialCzasu[] czescNiezliczona = pozadanyOkresNaleznosci.RoznicaBezBrzeguDni(listaOkresowDotychczasowych.ToArray());

                                for (Int32 c = 0; c < czescNiezliczona.Length; c++)
                                {
                                    PrzedzialCzasu pCzasArch = czescNiezliczona[c];

                                    CntrlAbsencje CA2 = new CntrlAbsencje(upr);
                                    DniGodzRobocze czasRobocyUmowy;
                                    CA2.KPKalCzasRob(pCzasArch.DataOd.Value, pCzasArch.DataDo.Value, pNrEwid, ((Char)arrKPAbsenc[i].typUmowy).ToString(), arrKPAbsenc[i].nrUmowy, out czasRobocyUmowy);

                                    // Calendar-day components take the inclusive interval length,
                                    // so the 1st to the 10th gives 9 + 1 = 10; otherwise the
                                    // working days the calendar finds inside the interval are
                                    // used.
                                    if (oSlSkPl.zaliczacSwieta == true)
                                        sumDniObrach = (Decimal)(pCzasArch.WyliczDlugosc().Days + 1);
                                    else
                                        sumDniObrach = (Decimal)czasRobocyUmowy.DniRobocze;


                                    // A cancelled absence is written with a negative count, so 5
                                    // days become -5 and offset what was settled before.
                                    if (arrKPAbsenc[i].anulowanie == true)
                                        sumDniObrach = -sumDniObrach;

                                    KPKUPiC oPrac = KPKUPiC.DajObiekt(pTypUmowy, pNrEwid, pNrUmowyUmowy);
                                    // The highest position on the list is read again before every
                                    // insert, so inserts made in one run get consecutive positions
                                    // and must be written one at a time.
                                    Int32 maxLP = KPWyplatySkladniki.DajMaxIdPozycjiLP(pOkres, pRejestr, pRok, pMiesiac, pNrListy);
                                    // Marked with source "10" and the text "Anulowany" when
                                    // cancelled, the component also records the interval's dates,
                                    // its working days and hours, and the due year and month.
                                    KPWyplatySkladniki oWyplSkladniki = new KPWyplatySkladniki(pOkres, pRejestr, pRok, pMiesiac, pNrListy, (maxLP + 1), pNrEwid, pNrUmowyWyplaty, arrKPAbsenc[i].typUmowy, pNrUmowyUmowy,
                                        oPrac.podstDodat, arrKPAbsenc[i].kodAbsencji, arrKPAbsenc[i].anulowanie == true ? "Anulowany" : "", sumDniObrach, arrKPAbsenc[i].nrAbsencji, null, pCzasArch.DataOd.Value, pCzasArch.DataDo.Value,
                                         pRokNalezny, pMiesiacNalezny, 0, null, 0, 0, 0, 0, arrKPAbsenc[i].syDokumentu, arrKPAbsenc[i].nrDokumentu, "10", 0, 0, 0, czasRobocyUmowy.DniRobocze, czasRobocyUmowy.GodzinyRobocze.DecimalHM, nrZSAvel, upr.Login, DateTime.Now);

                                    oWyplSkladniki.DopiszAutoLP();
                                }
                            }
                        }//End if (bool)arrKPAbsenc[i].godzinowa == false)
                        else
                        {
                            // Hourly absences sum the settled values without subtracting any
                            // periods, because the whole absence is handled as a single value.
                            DataTable dtArchiwum = KPWyplatySkladniki.DajWierszeRejestrNrEwidTypUmowyPodstDodatKodSklNrAbsencji(pRejestr, pNrEwid, pTypUmowy, arrKPAbsenc[i].podstDodat.Value, arrKPAbsenc[i].kodAbsencji, arrKPAbsenc[i].nrAbsencji.Value);
                            sumDniObrach = 0;
                            for (Int32 t = 0; t < dtArchiwum.Rows.Count; t++)
                            {
                                sumDniObrach += (Decimal)dtArchiwum.Rows[t]["WartoscLP"];
                            }

                            DniGodzRobocze czasRobocyUmowy;
                            CntrlAbsencje CA2 = new CntrlAbsencje(upr);



                            // The calendar is read for dataOd alone, as both start and end, so an
                            // hourly absence is valued against the working time of its first day.
                            CA2.KPKalCzasRob(arrKPAbsenc[i].dataOd.Value, arrKPAbsenc[i].dataOd.Value,
                                pNrEwid, "" + ((Char)arrKPAbsenc[i].typUmowy), arrKPAbsenc[i].nrUmowy, out czasRobocyUmowy);

                            WymiarCzasuHMS czasRobocyAbsencji = WymiarCzasuHMS.FromInfraSqlHM(arrKPAbsenc[i].godzRobocze.Value);
                            // Here only an absence with non-zero hours on a day with zero contract
                            // hours is reported; a mismatch of hours on a working day is not.
                            if (!pPoprzedniMies && !arrKPAbsenc[i].anulowanie.Value)
                            {
                                //WYKRYWAMY DNI USTAWOWO WOLNE
                                if (czasRobocyUmowy.GodzinyRobocze == WymiarCzasuHMS.Zero && czasRobocyAbsencji != WymiarCzasuHMS.Zero)
                                {
                                    KPLPRaport_Zapisz(pRejestr, pRok, pMiesiac, pNrListy, 5, "Wystąpiła absencja w dniu wolnym: " + arrKPAbsenc[i].dataOd.Value.ToShortDateString(), pNrEwid, czasRobocyUmowy.GodzinyRobocze.InfraSqlHM);
                                }
                            }

                            Decimal sumaDniRobStala;
                            // On a day with zero contract hours the value is 0 instead of dividing
                            // by zero.
                            if (czasRobocyUmowy.GodzinyRobocze.DecimalHM != 0)
                            {
                                // Absence time divided by the day's working time, rounded to 4
                                // places: DecimalHM values of 4 and 8 give 0.5000.
                                sumaDniRobStala = Math.Round(czasRobocyAbsencji.DecimalHM / czasRobocyUmowy.GodzinyRobocze.DecimalHM, 4, MidpointRounding.AwayFromZero);
                            }
                            else
                            {
                                sumaDniRobStala = 0;
                            }

                            if (arrKPAbsenc[i].anulowanie == true)
                                sumaDniRobStala = -sumaDniRobStala;

                            // The full fraction, not the difference, is written whenever the
                            // settled total differs. With 0 settled, 0.5 is written; with 0.5
                            // already settled, nothing is.
                            if (sumDniObrach != sumaDniRobStala)
                            {
                                KPKUPiC oPrac = KPKUPiC.DajObiekt(pTypUmowy, pNrEwid, pNrUmowyUmowy);
                                Int32 maxLP = KPWyplatySkladniki.DajMaxIdPozycjiLP(pOkres, pRejestr, pRok, pMiesiac, pNrListy);
                                // For hourly absences the period fields carry godzRozpocz and
                                // godzZakoncz instead of dates, and sumaDniRobStala is also passed
                                // as the working-day figure.
                                KPWyplatySkladniki oWyplSkladniki = new KPWyplatySkladniki(pOkres, pRejestr, pRok, pMiesiac, pNrListy, (maxLP + 1), pNrEwid, pNrUmowyWyplaty, arrKPAbsenc[i].typUmowy, pNrUmowyUmowy,
                                   oPrac.podstDodat, arrKPAbsenc[i].kodAbsencji, arrKPAbsenc[i].anulowanie == true ? "Anulowany" : "", sumaDniRobStala, arrKPAbsenc[i].nrAbsencji, null, arrKPAbsenc[i].godzRozpocz.Value, arrKPAbsenc[i].godzZakoncz.Value,
                                    pRokNalezny, pMiesiacNalezny, 0, null, 0, 0, 0, 0, arrKPAbsenc[i].syDokumentu, arrKPAbsenc[i].nrDokumentu, "10", 0, 0, 0, sumaDniRobStala, WymiarCzasuHMS.FromInfraSqlHM(arrKPAbsenc[i].godzRobocze.Value).DecimalHM, nrZSAvel, upr.Login, DateTime.Now);
                                oWyplSkladniki.DopiszAutoLP();
                            }
                        }
                    }
                }
            }

            //chorobowe i macierzyńskie
            DataTable zasilki = KPZasChor.DajWierszeWOkresie(pNrEwid, dataFirstNalezna, dataLastNalezna);

            // The loop runs backwards because rows are removed from the table inside it; going
            // forward would skip the row after each removal.
            for (Int32 o = zasilki.Rows.Count - 1; o >= 0; o--)
            {
                DataRow drZasChor = zasilki.Rows[o];
                Int32 ctrlRokMc;
                // A RokMcLPAbs that does not parse as an integer, including an empty value, drops
                // the row.
                if (!Int32.TryParse(drZasChor["RokMcLPAbs"].ToString(), out ctrlRokMc))
                {
                    zasilki.Rows.Remove(drZasChor);
                    continue;
                }

                // Correction rows never reach the loop that writes components.
                if ((Boolean)drZasChor["CzyKorekta"] == true)
                {
                    zasilki.Rows.Remove(drZasChor);
                    continue;
                }

                // Same register and contract-type pairing as for absences: register 'P' keeps only
                // type '1', other registers keep only other types.
                if (!(pRejestr == 'P' && drZasChor["TypUmowy"].ToString()[0] == '1') && !(pRejestr != 'P' && drZasChor["TypUmowy"].ToString()[0] != '1'))
                {
                    zasilki.Rows.Remove(drZasChor);
                    continue;
                }

                // A benefit outside the due month is kept only when it is stamped with the current
                // payroll year and month (year × 100 + month, so month 3 gives year·100 + 3) and
                // its NrListyAbs is 0.
                if (!(dataFirstNalezna <= (DateTime)drZasChor["OkrZasDo"] && dataLastNalezna >= (DateTime)drZasChor["OkrZasOd"]))
                {
                    if (pRok * 100 + pMiesiac != ctrlRokMc || Int32.Parse(drZasChor["NrListyAbs"].ToString()) != 0)
                    {
                        zasilki.Rows.Remove(drZasChor);
                        continue;
                    }
                }

                // Same template rule as for absences, with the code taken from the absence the
                // benefit points to.
                if (!(pRejestr == 'C'))
                {
                    if (pRejestr == 'P')
                    {
                        if (!(oWyplatyWzorce.jakZSA == 49))
                            if (!(oWyplatyWzorce.jakZSA == 50 && KPWyplatyWzorceSkladniki.CzyIstnieje(pWzorzec, KPAbsenc.DajObiekt((Char)drZasChor["TypUmowy"].ToString()[0], pNrEwid, Int32.Parse(drZasChor["NrAbsencji"].ToString())).kodAbsencji)))
                            {
                                zasilki.Rows.Remove(drZasChor);
                                continue;
                            }
                    }
                    else
                    {
                        zasilki.Rows.Remove(drZasChor);
                        continue;
                    }
                }

                // Only benefits on the exact contract number and type of the current contract
                // remain.
                if (drZasChor["NrUmowy"].ToString() != pNrUmowyUmowy || ((String)drZasChor["TypUmowy"])[0] != pTypUmowy)
                { 
                    zasilki.Rows.Remove(drZasChor);
                    continue;
                }
            }

            // Only rows that survived the filtering remain, so this pass can go forward by index.
            for (Int32 x = 0; x < zasilki.Rows.Count; x++)
            {
                DataRow dr = zasilki.Rows[x];
                KPAbsenc kpabs = KPAbsenc.DajObiekt(
                    (Char)dr["TypUmowy"].ToString()[0], (Int32)pNrEwid, Int32.Parse(dr["NrAbsencji"].ToString()));
                String ktoryKod = kpabs.kodAbsencji;
                // The absence behind the benefit must also belong to the current contract number.
                if (kpabs.nrUmowy != pNrUmowyUmowy)
                {
                    continue;
                }
                // The first check looks for a component by benefit number, the second by absence
                // code and benefit period. When both find one, neither branch runs and the benefit
                // is left as it is.
                Boolean czyIstniejeZasilek = KPWyplatySkladniki.CzyIstniejeAbsencja((Int32)pNrEwid,
                    (Char)dr["TypUmowy"].ToString()[0], Int32.Parse(dr["NrAbsencji"].ToString()),
                    Int32.Parse(dr["NrZasilku"].ToString()), ktoryKod);
                Boolean czyIstniejeZasilekJakCzem = KPWyplatySkladniki.CzyIstniejeAbsencja((Int32)pNrEwid,
                    (Char)dr["TypUmowy"].ToString()[0], Int32.Parse(dr["NrAbsencji"].ToString()), ktoryKod,
                    (DateTime)dr["OkrZasOd"], (DateTime)dr["OkrZasDo"]);
                // Not paid by either check, so a component is added. Its register is the current
                // one, and its day count is the inclusive period length: 3–9 Mar gives 6 + 1 = 7.
                if (czyIstniejeZasilek == false && czyIstniejeZasilekJakCzem == false)
                {
                    Int32 maxLP1 = KPWyplatySkladniki.DajMaxIdPozycjiLP(pOkres, pRejestr, pRok, pMiesiac, pNrListy);
                    WymiarCzasuHMS godziny = WymiarCzasuHMS.FromInfraSqlHM(kpabs.godzRobocze.Value);

                    CntrlAbsencje CA2 = new CntrlAbsencje(upr);
                    DniGodzRobocze czasRobocyUmowy;
                    CA2.KPKalCzasRob((DateTime)dr["OkrZasOd"], (DateTime)dr["OkrZasDo"],
                        (Int32)pNrEwid, dr["TypUmowy"].ToString(), (String)pNrUmowyUmowy, out czasRobocyUmowy);

                    // The day count uses the inclusive period, and the working days and hours come
                    // from the calendar over the full benefit period.
                    KPWyplatySkladniki oWyplSkladniki = new KPWyplatySkladniki(pOkres, pRejestr, pRok, pMiesiac, pNrListy, (maxLP1 + 1), pNrEwid, pNrUmowyWyplaty, 
                        (Char)dr["TypUmowy"].ToString()[0], pNrUmowyUmowy, 
                        (Char)dr["PodstDodat"].ToString()[0], ktoryKod, "", (Boolean)dr["CzyKorekta"] == true ? Int32.Parse(dr["DniKorekty"].ToString())
                        : ((DateTime)dr["OkrZasDo"] - (DateTime)dr["OkrZasOd"]).Days + 1,
                    Int32.Parse(dr["NrAbsencji"].ToString()), Int32.Parse(dr["NrZasilku"].ToString()),
                    (DateTime)dr["OkrZasOd"], (DateTime)dr["OkrZasDo"], pRokNalezny, pMiesiacNalezny,
                    0, null, 0, 0, 0, 0, "", kpabs.nrDokumentu, "10", 0, 0, 0, czasRobocyUmowy.DniRobocze, czasRobocyUmowy.GodzinyRobocze.DecimalHM, nrZSAvel, upr.Login, DateTime.Now);
                    oWyplSkladniki.DopiszAutoLP();

                    // Stamping the benefit with this list and year × 100 + month lets the filter
                    // above keep it on later runs for the same payroll month.
                    KPZasChor zaswdd = KPZasChor.DataRow2KPZasChor(dr);
                    zaswdd.nrListyAbs = pNrListy;
                    zaswdd.rokMcLPAbs = pRok * 100 + pMiesiac + "";
                    zaswdd.Modyfikuj();
                }
                else if (czyIstniejeZasilek == false && czyIstniejeZasilekJakCzem == true)
                {
                    // A component matching the period exists without the benefit number, so the
                    // benefit takes that component's list number and settlement month instead of a
                    // new component being written.
                    KPZasChor oZasilek = KPZasChor.DataRow2KPZasChor(dr);
                    KPWyplatySkladniki wyplSkl = KPWyplatySkladniki.DajObiektDlaZasilku(pNrEwid, (Char)dr["TypUmowy"].ToString()[0], Int32.Parse(dr["NrAbsencji"].ToString()), ktoryKod, (DateTime)dr["OkrZasOd"], (DateTime)dr["OkrZasDo"]);
                    oZasilek.nrListyAbs = wyplSkl.nrListy.Value;
                    Nullable<Int32> rokObrach = wyplSkl.rokObrach;
                    // If rokObrach is null the product is null and ToString gives an empty string,
                    // which the filter above would later treat as unparsable.
                    oZasilek.rokMcLPAbs = (rokObrach * 100 + wyplSkl.mcObrach).ToString();
                    oZasilek.Modyfikuj();
                }
            }
        }
    }
}
