/*
 * Splits one payment on a decision into detail rows in a DSMDTWplaty dataset, and records refunds
 * of overpayments. The rows cover reminder costs "U", instalments "R", principal "G", interest
 * "O", fees "1"/"2"/"3" and leftover surplus "N". DajWplatySzczegoly first loads reminders, and in
 * the instalment path also instalments, into the same dataset. Earlier payments are matched
 * against those items in row order, and only what they leave unpaid takes new money. With the
 * default kwotaDec the amount goes to costs, then interest and instalments or principal, then
 * surplus; otherwise each caller-given amount becomes its own row. ZwrocNadplate writes a negative
 * payment and its detail row inside one database transaction.
 */
using System;
using System.Linq;
using Null = Infra.Stale.Null;
using System.Data.SqlClient;
using System.Windows.Forms;
using Infra.UI.Pola;
using Infra.UI.Kontrolki;
using Infra.UI.Dialogi;
using Infra.Standardy;
using Infra.Operacje;
using Infra.Bezpieczenstwo;
using Infra.Repozytorium.Dane;

namespace Infra.Mandaty
{
    /// <summary>
    /// Builds payment breakdowns for a decision and writes overpayment refunds, using the
    /// permissions object for the login, database access and the interest calculator.
    /// </summary>
    public class CntrlMDTWplaty
    {
        /// <summary>
        /// Used for the login written into every detail row, for DajDostepBd in ZwrocNadplate and
        /// as the constructor argument of CntrlOdsetki.
        /// </summary>
        private Uprawnienia upr;        

        public CntrlMDTWplaty(Uprawnienia upr)
        {
            this.upr = upr;
        }

        /// <summary>
        /// Shows FrmWplaty modally over owner and passes it this controller and upr; the using
        /// block disposes the form once the dialog closes.
        /// </summary>
        public void Pokaz(MDTDecyzje decyzja, IWin32Window owner)
        {
            using (FrmWplaty f = new FrmWplaty(decyzja, this, upr))
            {
                f.ShowDialog(owner);
            }
        }
        /// <summary>
        /// With kwotaDec below zero (the default -1) the whole payment is spread automatically; any
        /// value of zero or more selects explicit mode, where only amounts above zero produce rows.
        /// dataOd can only move an interest start date later, and naDzien can only move an interest
        /// end date earlier. A prop of false turns off the proportional split even when the global
        /// flag is set. wplata.data and wplata.kwota must have values, or .Value throws. The
        /// dataset is returned unsaved.
        /// </summary>
        public DSMDTWplaty DajWplatySzczegoly(MDTWplaty wplata, MDTUpomnienia upom,MDTDecyzje decyzja, decimal kwotaDec = -1, decimal kwotaOds = -1, decimal kwotaUpom = -1, decimal komDec = -1, decimal komOds = -1, decimal komUpom = -1, bool? prop = null, DateTime? dataOd = null, DateTime? naDzien = null, bool niePrzesuwaj = false, bool pominProg = false, bool przesuwajDatePrzedDataWplaty=false,bool tylkoNaliczOdsetki=false)
        {
            DSMDTWplaty ds = new DSMDTWplaty();
            // Computed once at the payment date and passed as the first argument to every
            // NaliczOdsetki call below.
            decimal sumaOdsetek = MDTWplatySzczegoly.DajSumeOdsetek(decyzja,wplata.data.Value);
            // Fills ds.MDTUpomnienia with the reminders active on the payment date; the cost loop
            // below walks those rows.
            MDTUpomnienia.DajWszystkoAktywne(decyzja, wplata.data.Value, ds);
            Odsetki.CntrlOdsetki c = new Odsetki.CntrlOdsetki(upr);

            // Detail row number, post-incremented at each insert, so the first row gets 0 and the
            // rows keep their insertion order.
            int nrWplSzcz = 0;
            //wartość wpłaty
            decimal kwotaWplaty = wplata.kwota.Value;
            //rodzaj odsetek
            string rodzajOds = MDTParGlob.DajObiekt("100Odsetki").tekstParam;
            
            //szczegóły tabela pomocnicza do generowania kwitu
            decimal sumaWplat=MDTWplatySzczegoly.DajSumeWplat(decyzja,new string[] { "U", "3" }, naDzien);

            // Automatic mode. Each later step runs only while kwotaWplaty is above zero, so costs
            // are served first and any remainder reaches the surplus row at the end.
            if (kwotaDec < 0)//wpłata dowolna, prowadzi do rat lub bezpośrednio 
            {
                //koszty upom.
                if (upom != null)
                {
                    // Earlier U and 3 payments (sumaWplat) absorb reminder costs in row order.
                    // Example: costs 10 and 15, sumaWplat 12, payment 20: the first cost leaves
                    // sumaWplat 2; the second gives wplKosztUpo 2 and doDoplKosztUpo min(13, 20) =
                    // 13, leaving 7 of the payment.
                    foreach (DSMDTWplaty.MDTUpomnieniaRow dr in ds.MDTUpomnienia.Rows)
                    {
                        if (dr.Koszt <= sumaWplat)
                            sumaWplat -= dr.Koszt;
                        else
                        {
                            // A reminder that earlier payments did not cover gets no row once the
                            // new payment is used up.
                            if (kwotaWplaty > 0)
                            {
                                decimal wplKosztUpo = Math.Min(dr.Koszt, sumaWplat);
                                decimal doDoplKosztUpo = Math.Min(dr.Koszt - wplKosztUpo, kwotaWplaty);

                                // The outstanding part of the cost is deducted up to what is left
                                // of the payment, so kwotaWplaty does not go negative here.
                                kwotaWplaty -= doDoplKosztUpo;
                                sumaWplat -= wplKosztUpo;

                                // Overdue days count from the dataPlat of the upom argument, not
                                // of the reminder row, and are 0 when it has no dataPlat.
                                DSMDTWplaty.MDTWplatySzczegolyRow szcz = ds.MDTWplatySzczegoly.AddMDTWplatySzczegolyRow(decyzja.nrDec, wplata.nrKol.Value, nrWplSzcz++, 0, dr != null ? dr.NrUpomnienia : "", "U", doDoplKosztUpo, upom.dataPlat.HasValue ? upom.dataPlat.Value : upom.dataWyst.Value, "", 0, (upom.dataPlat.HasValue ? (wplata.data.Value.Subtract(upom.dataPlat.Value)).Days : 0), DateTime.Today, DateTime.Today, decimal.Zero, upr.Login, DateTime.Now);
                                // Clears the instalment, due date and period columns, which do not
                                // apply to a reminder cost.
                                szcz.SetNrRatyNull();
                                szcz.SetTerminPlatnosciNull();
                                szcz.SetDataOdNull();
                                szcz.SetDataDoNull();
                                if (dr == null)
                                    szcz.SetNrUpomnieniaNull();
                            }
                            
                        }
                    }
                }
                //właściwa zapłata - odsetki, raty...
                if (kwotaWplaty > 0)
                {
                    //odraczamy zalegla
                    if (decyzja.wskRaty.Value && decyzja.kwotaRaty.HasValue && decyzja.dataRozstRaty.HasValue && decyzja.dataRozstRaty < wplata.data)
                    {
                        // Both global flags are on only when their text equals bool.TrueString
                        // ("True") exactly, case included.
                        bool prop3 = MDTParGlob.DajObiekt("120RatyProp").tekstParam == bool.TrueString;
                        bool przedRatami = MDTParGlob.DajObiekt("130PrzedRatami").tekstParam == bool.TrueString;
                        decimal doZaplOds = 0;

                        // Interest start for the amount overdue before the plan: the due date
                        // after changes, moved to dataOd when that is later.
                        DateTime odDo = decyzja.TerminPlatnosciPoZmianach(wplata.data).Value;
                        if (dataOd != null && dataOd != null && odDo < dataOd) odDo = dataOd.Value;

                        // Interest end: the instalment plan date, or naDzien when that is earlier.
                        DateTime naDzienOds = naDzien != null && naDzien != null && naDzien < decyzja.dataRozstRaty.Value ? naDzien.Value : decyzja.dataRozstRaty.Value;

                        // Instalment payments with no date limit; zero means nothing has been paid
                        // toward the plan yet.
                        decimal wplatyRaty = MDTWplatySzczegoly.DajSumeWplat(decyzja, new string[] { "R" });

                        // Loads the decision's instalments into ds.MDTRaty; both the last-date
                        // lookup and the instalment loop below read these rows.
                        MDTRaty.GetAllForDecision(ds, decyzja.nrDec);

                        // Interest from the original due date up to the plan date is charged only
                        // when that due date is before the plan, the 130PrzedRatami flag and the
                        // decision's interest flag are set, and no instalment has been paid.
                        if (odDo < decyzja.dataRozstRaty && przedRatami && decyzja.wskOdsetki.Value && wplatyRaty == 0)//odsetki cały czas od pierwotnej daty
                        {
                            // Takes the latest instalment date; First throws if the decision has
                            // no instalment rows.
                            DateTime dataRaty = ds.MDTRaty.OrderByDescending((r) => r.DataRaty).First().DataRaty;
                            if (odDo < dataRaty)
                            {
                                // The base is the amount overdue on the plan date, without
                                // reminder costs.
                                var zalegla = MDTWplatySzczegoly.DajKwoteZaleglaNaDzien(decyzja, decyzja.dataRozstRaty.Value) - MDTUpomnienia.DajSumeKosztowUpomnienia(decyzja.nrDec);

                                doZaplOds = c.NaliczOdsetki(sumaOdsetek, zalegla, odDo, naDzienOds, "N", niePrzesuwaj, pominProg);
                            }
                        }

                        

                        // The interest row has an amount of zero and carries the interest in its
                        // own column; its days run from the changed due date to the plan date.
                        if (doZaplOds > 0)//dopłata odsetek
                        {
                            DSMDTWplaty.MDTWplatySzczegolyRow szcz = ds.MDTWplatySzczegoly.AddMDTWplatySzczegolyRow(decyzja.nrDec, wplata.nrKol.Value, nrWplSzcz++, 0, "", "O", decimal.Zero, DateTime.Now, rodzajOds, MDTDecyzje.DajStawkeOdsetekDlaDecyzji(decyzja.nrDec), decyzja.dataRozstRaty.Value.Subtract( decyzja.TerminPlatnosciPoZmianach(wplata.data).Value).Days, decyzja.TerminPlatnosciPoZmianach(wplata.data).Value, decyzja.dataRozstRaty.Value, doZaplOds, upr.Login, DateTime.Now);
                            szcz.SetNrUpomnieniaNull();
                            szcz.SetNrRatyNull();
                            kwotaWplaty -= doZaplOds;
                        }

                        // Replaces the U/3 total used for reminders with earlier R payments,
                        // limited to naDzien, before it is matched against instalments.
                        sumaWplat = MDTWplatySzczegoly.DajSumeWplat(decyzja, new string[] { "R" }, naDzien,przesuwajDatePrzedDataWplaty);

                        // Running interest over all instalments walked so far, used by the
                        // non-proportional path.
                        decimal sumaDlaOds = 0;//sumaryczne odsetki, zmienna ustawiona tak aby naliczyć wszystko dla pierwszej raty
                        // Interest already assigned to instalments in this call; it is subtracted
                        // below so the same cumulative interest is not assigned twice.
                        decimal sumaRozdzielonychOds = 0;
                        foreach (DSMDTWplaty.MDTRatyRow dr in ds.MDTRaty.Rows)
                        {
                            

                            // Earlier payments cover whole instalments in row order, as with
                            // reminder costs.
                            if (dr.KwotaRaty <= sumaWplat)
                                sumaWplat -= dr.KwotaRaty;
                            else
                            {
                                if (kwotaWplaty > 0)
                                {

                                    decimal wplKosztUpo = Math.Min(dr.KwotaRaty, sumaWplat);
                                    // The unpaid part of this instalment, not yet capped by what
                                    // is left of the payment.
                                    decimal doDoplKosztUpo = dr.KwotaRaty - wplKosztUpo;

                                    //procent kwoty ratalnej niezapłacony                                                
                                    if (prop3 && (prop == null || (prop == true && prop3)))
                                    {
                                        // Proportional path, taken when 120RatyProp is set and
                                        // prop is not false: the payment is split between the
                                        // instalment and its own interest in the ratio of what
                                        // each still owes.
                                        decimal doZapOdsRaty = 0;

                                        // Interest on an instalment starts at its due date, or at
                                        // dataOd when that is later.
                                        if (dataOd != null && dataOd != null && dataOd > dr.DataRaty)
                                            odDo = dataOd.Value;
                                        else
                                            odDo = dr.DataRaty;

                                        if (naDzien != null && naDzien != null && naDzien < wplata.data)
                                            naDzienOds = naDzien.Value;
                                        else
                                            naDzienOds = wplata.data.Value;

                                        if (decyzja.CzyWymagalna() && decyzja.wskOdsetki.Value)
                                        {
                                            doZapOdsRaty = c.NaliczOdsetki(sumaOdsetek, doDoplKosztUpo, odDo, naDzienOds,"N", niePrzesuwaj, pominProg);
                                        }
                                        // Example: 100 unpaid, 10 interest, 55 paid: ratCal = 110
                                        // / 100 = 1.1, instalment 55 / 1.1 = 50, interest 55 - 50
                                        // = 5. With 110 or more paid, ratCal stays 1, so the
                                        // instalment gets 100 and the interest 10 in full.
                                        decimal ratCal = 1;

                                        if (kwotaWplaty < (doDoplKosztUpo + doZapOdsRaty))
                                            ratCal = (doDoplKosztUpo + doZapOdsRaty) / doDoplKosztUpo;

                                        decimal wplRat = ratCal != 1 ? Math.Round(kwotaWplaty / ratCal, 2, MidpointRounding.AwayFromZero)
                                            : Math.Min(kwotaWplaty, doDoplKosztUpo);
                                        decimal wplOds = ratCal != 1 ? kwotaWplaty - wplRat
                                            : doZapOdsRaty;

                                        // Instalment row; the days column counts from the
                                        // instalment date to the payment date.
                                        ds.MDTWplatySzczegoly.AddMDTWplatySzczegolyRow(decyzja.nrDec, wplata.nrKol.Value, nrWplSzcz++, dr.NrRaty, "",
                                            "R", wplRat, dr.DataRaty, "", MDTDecyzje.DajStawkeOdsetekDlaDecyzji(decyzja.nrDec), wplata.data.Value.Subtract(dr.DataRaty).Days,
                                            dr.DataRaty, wplata.data.Value, decimal.Zero, upr.Login, DateTime.Now).SetNrUpomnieniaNull();

                                        // The interest row is written only when some interest was
                                        // calculated; its amount column is zero and its interest
                                        // column holds wplOds.
                                        if (doZapOdsRaty > 0)
                                            ds.MDTWplatySzczegoly.AddMDTWplatySzczegolyRow(decyzja.nrDec, wplata.nrKol.Value, nrWplSzcz++, dr.NrRaty, "", "O", decimal.Zero,
                                                dr.DataRaty, rodzajOds, MDTDecyzje.DajStawkeOdsetekDlaDecyzji(decyzja.nrDec), wplata.data.Value.Subtract(dr.DataRaty).Days,
                                                dr.DataRaty, wplata.data.Value, wplOds, upr.Login, DateTime.Now).SetNrUpomnieniaNull();

                                        kwotaWplaty = kwotaWplaty - (wplRat + wplOds);
                                        sumaWplat = sumaWplat - wplKosztUpo;

                                        // Skips the non-proportional assignment for this
                                        // instalment.
                                        continue;
                                    }

                                    //przypisanie odsetek od danej raty
                                    decimal doZaplOdsRatyNadplata = 0;

                                    // Non-proportional path: interest is served before the
                                    // instalment and follows cumulative totals rather than a
                                    // per-instalment ratio.
                                    if (decyzja.CzyWymagalna() && decyzja.wskOdsetki.Value)
                                    {
                                        if (dataOd != null && dataOd != null && dataOd > dr.DataRaty)
                                            odDo = dataOd.Value;
                                        else
                                            odDo = dr.DataRaty;

                                        if (naDzien != null && naDzien != null && naDzien < wplata.data)
                                            naDzienOds = naDzien.Value;
                                        else
                                            naDzienOds = wplata.data.Value;

                                        sumaDlaOds += c.NaliczOdsetki(sumaOdsetek, doDoplKosztUpo, odDo, naDzienOds,
                                            "N", niePrzesuwaj, pominProg);//odsetki za zwłokę od raty (obliczona do daty wpłaty z uwzgl. rat poprz.

                                        // Total instalment interest already paid up to the
                                        // interest end date.
                                        decimal sumaOdsdBierzacej = MDTWplatySzczegoly.DajSumeOdsetekRat(decyzja,naDzienOds);//suma wszystkich wpłaconych odsetek rat

                                        // Example: cumulative interest 30, paid earlier 10,
                                        // assigned in this call 5: 15 is due here. When cumulative
                                        // interest does not exceed what was paid, nothing is due.
                                        if ((sumaDlaOds - sumaOdsdBierzacej) > 0)
                                        {
                                            doZaplOdsRatyNadplata = sumaDlaOds - (sumaOdsdBierzacej + sumaRozdzielonychOds); 
                                        }
                                    }

                                    // The instalment gets what remains after the due interest, up
                                    // to its unpaid part, and never less than zero. Example: 50
                                    // paid, 15 interest, 100 unpaid gives 35.
                                    decimal wplacRata = Math.Min(kwotaWplaty - doZaplOdsRatyNadplata, doDoplKosztUpo);

                                    if (wplacRata < 0) wplacRata = 0;

                                    // The interest assigned is capped by the unpaid instalment and
                                    // by what is left of the payment, and is at least zero.
                                    decimal wplacOdsetki = Math.Min(Math.Min(doZaplOdsRatyNadplata, doDoplKosztUpo), kwotaWplaty);

                                    if (wplacOdsetki < 0) wplacOdsetki = 0;

                                    ds.MDTWplatySzczegoly.AddMDTWplatySzczegolyRow(decyzja.nrDec, wplata.nrKol.Value, nrWplSzcz++, dr.NrRaty, "",
                                        "R", wplacRata, dr.DataRaty, "", MDTDecyzje.DajStawkeOdsetekDlaDecyzji(decyzja.nrDec), wplata.data.Value.Subtract(dr.DataRaty).Days,
                                        dr.DataRaty, wplata.data.Value, decimal.Zero, upr.Login, DateTime.Now).SetNrUpomnieniaNull();

                                    if (doZaplOdsRatyNadplata > 0)
                                    {
                                        ds.MDTWplatySzczegoly.AddMDTWplatySzczegolyRow(decyzja.nrDec, wplata.nrKol.Value, nrWplSzcz++, dr.NrRaty, "", "O", decimal.Zero,
                                            dr.DataRaty, rodzajOds, MDTDecyzje.DajStawkeOdsetekDlaDecyzji(decyzja.nrDec), wplata.data.Value.Subtract(dr.DataRaty).Days,
                                            dr.DataRaty, wplata.data.Value, wplacOdsetki, upr.Login, DateTime.Now).SetNrUpomnieniaNull();
                                        // Counted so the next instalment's cumulative interest
                                        // excludes it.
                                        sumaRozdzielonychOds += wplacOdsetki;
                                    }

                                    //wplacRata ma końcową wersję
                                    kwotaWplaty = kwotaWplaty - (wplacRata + wplacOdsetki);
                                    // Removes the part of earlier payments matched to this
                                    // instalment.
                                    sumaWplat = sumaWplat - wplKosztUpo;

                                }
                            }
                        }
                    }
                    else//brak rat dowolna wpłata
                    {
                        
                            // Without an active instalment plan, earlier R, G and 1 payments are
                            // taken off the decision amount after changes to give the overdue
                            // principal.
                            sumaWplat = MDTWplatySzczegoly.DajSumeWplat(decyzja, new string[] { "R", "G", "1" }, naDzien, przesuwajDatePrzedDataWplaty);

                            //tworzymy kwitek - żeby wiedzieć ile przypisać do odsetek                    
                            decimal zaleglaSuma = decyzja.KwotaDecyzjiPoZmianach() - sumaWplat;

                            // Stays zero unless the decision is due and carries interest.
                            decimal doZapOdsKwit = 0;

                            DateTime odDo;
                            // Interest start: the due date after changes, moved to dataOd when
                            // later, or today when there is no due date.
                            if (dataOd != null && dataOd != null && dataOd > decyzja.TerminPlatnosciPoZmianach(wplata.data))
                                odDo = dataOd.Value;
                            else
                                odDo = decyzja.TerminPlatnosciPoZmianach(wplata.data) ?? DateTime.Today;

                            DateTime naDzienOds;
                            // Interest end: the payment date, or naDzien when that is earlier.
                            if (naDzien != null && naDzien != null && naDzien < wplata.data)
                                naDzienOds = naDzien.Value;
                            else
                                naDzienOds = wplata.data.Value;
                            
                            if (decyzja.CzyWymagalna() && decyzja.wskOdsetki.Value)
                            {
                                doZapOdsKwit = c.NaliczOdsetki(sumaOdsetek, zaleglaSuma, odDo, naDzienOds,"N", niePrzesuwaj, pominProg);
                            }

                            // Same proportional split as for instalments. Example: 200 owed, 20
                            // interest, 110 paid gives ratCal 1.1, principal 100 and interest 10.
                            decimal ratCal = 1;

                            if (kwotaWplaty < (zaleglaSuma + doZapOdsKwit))
                            ratCal = (zaleglaSuma + doZapOdsKwit) / zaleglaSuma;

                            decimal wplatyNaGlowna = ratCal != 1 ? Math.Round(kwotaWplaty / ratCal, 2, MidpointRounding.AwayFromZero)
                                : Math.Min(kwotaWplaty, zaleglaSuma);
                            decimal wplatyNaOds = ratCal != 1 ? kwotaWplaty - wplatyNaGlowna
                                : doZapOdsKwit;
                            // The due date after changes, or today when there is none, fills the
                            // date and period columns of both rows.
                            DateTime? doDo = decyzja.TerminPlatnosciPoZmianach(wplata.data);
                            if (doDo == null) doDo = DateTime.Today;

                            // The principal row is written even when its amount is zero.
                            DSMDTWplaty.MDTWplatySzczegolyRow szczGlowna = ds.MDTWplatySzczegoly.AddMDTWplatySzczegolyRow(decyzja.nrDec, wplata.nrKol.Value, nrWplSzcz++, 0, "", "G", wplatyNaGlowna, doDo.Value, "", 0, wplata.data.Value.Subtract(doDo.Value).Days, doDo.Value, wplata.data.Value, decimal.Zero, upr.Login, DateTime.Now);
                            szczGlowna.SetNrRatyNull();
                            szczGlowna.SetNrUpomnieniaNull();

                            // The interest row is written only when interest was calculated, with
                            // its amount in the interest column.
                            if (doZapOdsKwit > 0)
                            {
                                DSMDTWplaty.MDTWplatySzczegolyRow szczOds = ds.MDTWplatySzczegoly.AddMDTWplatySzczegolyRow(decyzja.nrDec, wplata.nrKol.Value, nrWplSzcz++, 0, "", "O", decimal.Zero, doDo.Value, rodzajOds, MDTDecyzje.DajStawkeOdsetekDlaDecyzji(decyzja.nrDec), wplata.data.Value.Subtract(doDo.Value).Days, doDo.Value, wplata.data.Value, wplatyNaOds, upr.Login, DateTime.Now);
                                szczOds.SetNrRatyNull();
                                szczOds.SetNrUpomnieniaNull();
                            }

                            // What is left after principal and interest goes on to the surplus
                            // step.
                            kwotaWplaty -= (wplatyNaGlowna + wplatyNaOds);

                    }
                }
                // Przyspieszenie - nadpłata w wysokości przyspieszenia - do tabeli MDTWplatySzczeg.
                if (kwotaWplaty > 0)
                {
                    // Any remainder becomes one surplus row "N", dated by the changed due date or
                    // today; its period columns are cleared afterwards.
                    DateTime? doDo = decyzja.TerminPlatnosciPoZmianach(wplata.data);
                    if (doDo == null) doDo = DateTime.Today;
                    DSMDTWplaty.MDTWplatySzczegolyRow szcz = ds.MDTWplatySzczegoly.AddMDTWplatySzczegolyRow(decyzja.nrDec, wplata.nrKol.Value, nrWplSzcz++, 0, "", "N", kwotaWplaty, doDo.Value,  "", 0, 0, DateTime.Today, DateTime.Today, decimal.Zero, upr.Login, DateTime.Now);
                    szcz.SetDataOdNull();
                    szcz.SetDataDoNull();
                    szcz.SetNrRatyNull();
                    szcz.SetNrUpomnieniaNull();
                }
            }
            else //przypisanie wybranych kwot na poszczególne konta
            {
                // Despite its name, this holds the due date after changes, with today as the
                // fallback; it dates every explicit row.
                DateTime? naDzien2 = decyzja.TerminPlatnosciPoZmianach(wplata.data);
                if (naDzien2 == null) naDzien2 = DateTime.Today;

                DSMDTWplaty.MDTWplatySzczegolyRow dr = null;

                // Without a reminder object the row gets an empty number and DateTime.MinValue,
                // both then set to null.
                if (kwotaUpom > decimal.Zero)//wedlug MDTUpomnienia              
                {
                    dr = ds.MDTWplatySzczegoly.AddMDTWplatySzczegolyRow(decyzja.nrDec, wplata.nrKol.Value, nrWplSzcz++, 0, upom != null ? upom.nrUpomnienia : "", "U", kwotaUpom, upom != null ? (upom.dataPlat.HasValue ? upom.dataPlat.Value : DateTime.Today) : DateTime.MinValue, "", decimal.Zero, upom != null ? wplata.data.Value.Subtract(upom.dataPlat.HasValue ? upom.dataPlat.Value : DateTime.Today).Days : 0, DateTime.Today, DateTime.Today, decimal.Zero, upr.Login, DateTime.Now);
                    dr.SetNrRatyNull();
                    dr.SetTerminPlatnosciNull();
                    dr.SetDataOdNull();
                    dr.SetDataDoNull();
                    if (upom == null)
                    {
                        dr.SetNrUpomnieniaNull();
                        dr.SetTerminPlatnosciNull();
                    }
                }
                // Principal goes in as an instalment row when the decision is on instalments,
                // otherwise as a principal row.
                if (kwotaDec > decimal.Zero)//wedlug MDTDecyzje
                {
                    dr = ds.MDTWplatySzczegoly.AddMDTWplatySzczegolyRow(decyzja.nrDec, wplata.nrKol.Value, nrWplSzcz++, 0, "", decyzja.wskRaty.Value ? "R" : "G", kwotaDec, naDzien2.Value, "", decimal.Zero, wplata.data.Value.Subtract(naDzien2.Value).Days, naDzien2.Value, wplata.data.Value, decimal.Zero, upr.Login, DateTime.Now);
                    dr.SetNrRatyNull();
                    dr.SetNrUpomnieniaNull();
                }
                // Interest is written with a zero amount and the value in the interest column,
                // matching the automatic path.
                if (kwotaOds > decimal.Zero)//wedlug MDTDecyzje
                {
                    dr = ds.MDTWplatySzczegoly.AddMDTWplatySzczegolyRow(decyzja.nrDec, wplata.nrKol.Value, nrWplSzcz++, 0, "", "O", decimal.Zero, naDzien2.Value, rodzajOds, MDTDecyzje.DajStawkeOdsetekDlaDecyzji(decyzja.nrDec), wplata.data.Value.Subtract(naDzien2.Value).Days, naDzien2.Value, wplata.data.Value, kwotaOds, upr.Login, DateTime.Now);
                    dr.SetNrRatyNull();
                    dr.SetNrUpomnieniaNull();
                }
                // Fee rows "1", "2" and "3" carry no interest rate and zero overdue days.
                if (komDec > decimal.Zero)//wedlug MDTDecyzje
                {
                    dr = ds.MDTWplatySzczegoly.AddMDTWplatySzczegolyRow(decyzja.nrDec, wplata.nrKol.Value, nrWplSzcz++, 0, "", "1", komDec, naDzien2.Value, "", decimal.Zero, 0, naDzien2.Value, wplata.data.Value, decimal.Zero, upr.Login, DateTime.Now);
                    dr.SetNrRatyNull();
                    dr.SetNrUpomnieniaNull();
                }
                if (komOds > decimal.Zero)//wedlug MDTDecyzje
                {
                    dr = ds.MDTWplatySzczegoly.AddMDTWplatySzczegolyRow(decyzja.nrDec, wplata.nrKol.Value, nrWplSzcz++, 0, "", "2", komOds, naDzien2.Value, "", decimal.Zero, 0, naDzien2.Value, wplata.data.Value, decimal.Zero, upr.Login, DateTime.Now);
                    dr.SetNrRatyNull();
                    dr.SetNrUpomnieniaNull();
                }
                if (komUpom > decimal.Zero)//wedlug MDTDecyzje
                {
                    dr = ds.MDTWplatySzczegoly.AddMDTWplatySzczegolyRow(decyzja.nrDec, wplata.nrKol.Value, nrWplSzcz++, 0, "", "3", komUpom, naDzien2.Value, "", decimal.Zero, 0, naDzien2.Value, wplata.data.Value, decimal.Zero, upr.Login, DateTime.Now);
                    dr.SetNrRatyNull();
                    dr.SetNrUpomnieniaNull();
                }
            }
            // Only the in-memory dataset holds the rows; saving them is left to the caller.
            return ds;
        }

        /// <summary>
        /// Refunds row.Nadplata as a new payment of type "D" with a negative amount and the next
        /// number from DajNrKol, plus one "N" detail row with the same negative amount.
        /// </summary>
        public void ZwrocNadplate(DSMDTWplaty.MDTWplatyRow row, DateTime dataZwrotu)
        {
            MDTDecyzje dec = MDTDecyzje.DajObiekt(row.NrDec);
            MDTWplaty wpl = new MDTWplaty(row.NrDec, MDTWplaty.DajNrKol(dec), -row.Nadplata, dataZwrotu, dataZwrotu, decimal.Zero, decimal.Zero, "D", upr.Login, DateTime.Now);
            MDTWplatySzczegoly szcz = new MDTWplatySzczegoly(row.NrDec, wpl.nrKol, 0, null, null, 'N', wpl.kwota, dataZwrotu, '\0', 0, 0, dataZwrotu, dataZwrotu, decimal.Zero, upr.Login, DateTime.Today);
            // The connection and transaction are opened before either insert, so both rows are
            // committed together or rolled back together.
            upr.DajDostepBd().OtworzPolaczenie();
            upr.DajDostepBd().OtworzTransakcje();
            try
            {
                wpl.Dopisz();
                szcz.Dopisz();
                // Commits and closes before the success toast is shown.
                upr.DajDostepBd().ZamknijTransakcje(true);
                upr.DajDostepBd().ZamknijPolaczenie();
                Automaty.InfraToastNotifier.Sukces("Wprowadzono informację o zwrocie nadpłaty", "");
            }
            catch (Exception ex)
            {
                // Rolls back both inserts, closes the connection and shows the failure dialog with
                // the exception.
                upr.DajDostepBd().ZamknijTransakcje(false);
                upr.DajDostepBd().ZamknijPolaczenie();
                OknaDialogowe.DodawanieNiePowiodloSie(null, ex);
            }
        }
    }
}
