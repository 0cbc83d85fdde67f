/*
 * Presents and calculates how a single payment on a debt decision is split into parts, and records
 * the return of an overpayment. DajWplatySzczegolyW is not named here; DajWplatySzczegoly returns
 * a DSMDTWplatyW dataset without saving it. It fills the dataset with the decision's active
 * reminders, then walks the payment amount through reminder costs, the pre-installment interest,
 * the installments or the main amount with interest, and finally an overpayment row. When the
 * caller passes explicit amounts instead, it writes those rows directly. ZwrocNadplate writes a
 * negative payment and its detail row inside one database transaction, and every row and record is
 * stamped with the login from the shared Uprawnienia object.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infra.Automaty;
using Infra.Bezpieczenstwo;
using Infra.Mandaty;
using Infra.Mandaty.OdsetkiW;
using Infra.Standardy;

namespace Infra.Mandaty
{
    /// <summary>
    /// Kontroler odpowiadający za wplaty.
    /// </summary>
    public class CntrlMDTWplatyW
    {
        /// <summary>
        /// Permissions object shared by all methods: it supplies the login stamped on every detail
        /// row and the database access used by ZwrocNadplate, and it is passed on to the form and
        /// to CntrlOdsetkiW.
        /// </summary>
        private Uprawnienia upr;

        /// <summary>
        /// Inicjalizuje obiekt kontrolera.
        /// </summary>
        /// <param name="upr"></param>
        public CntrlMDTWplatyW(Uprawnienia upr)
        {
            // The object is stored as given; no null check is made here, so a null value only
            // fails later when a row is built or the database is opened.
            this.upr = upr;
        }

        /// <summary>
        /// Prezentuje okno z wpłatami dla przekazanej decyzji.
        /// </summary>
        /// <param name="decyzja"></param>
        /// <param name="owner"></param>
        public void Pokaz(DebtDecisionRecord decyzja, IWin32Window owner)
        {
            // The form receives this controller so it can call back into DajWplatySzczegoly and
            // ZwrocNadplate; the using block disposes it once the modal dialog closes.
            using (FrmWplatyW frm = new FrmWplatyW(decyzja, this, upr))
                frm.ShowDialog(owner);
        }

        /// <summary>
        /// Metoda zwraca tabele DS z szczegółami, jakie kwoty wpłyneły na dokumenty vs jakie naliczone kwoty
        /// Operuje zarówno na wpłacie jak i (jeżeli jest na kogoś obciążono w decyzji) wpłatach przypisanych do nie jako odpis.
        /// </summary>
        /// <param name="wplata"></param>
        /// <param name="upom"></param>
        /// <param name="decyzja"></param>
        /// <param name="kwotaDec">Kwota decyzji do uwzględnienia przekazana jako parametr</param>
        /// <param name="kwotaOds">Kwota odsetek do uwzględnienia przekazana jako parametr</param>
        /// <param name="kwotaUpom">Kwota upomnienia do uwzględnienia przekazana jako parametr</param>
        /// <param name="komDec">Kwota komornicza decyzji do uwzględnienia przekazana jako parametr</param>
        /// <param name="komOds">Kwota komornicza odsetek do uwzględnienia przekazana jako parametr</param>
        /// <param name="komUpom">Kwota komornicza upomnienia do uwzględnienia przekazana jako parametr</param>
        /// <param name="prop">Wskaźnik czy uwzględnić naliczenia poporcjonalne do zadłużenia</param>
        /// <param name="dataOd">Data od której naliczyć odsetki (wykluczyć uprzednie naliczenia i daty dialbonecji wpywającej na wyliczenie)</param>
        /// <param name="naDzien">Data na którą naliczyć odsetki (wykluczyć kolejne naliczenia)</param>
        /// <param name="niePrzesuwaj">Wskaźnik, czy odsetki przesuwać na pierwszy dzień roboczy</param>
        /// <param name="pominProg">Wskaźnik, czy pomijać w obliczeniu odsetek progi określone w parametrach</param>
        /// <param name="przesuwajDatePrzedDataWplaty">Wskaźnik, czy traktować wszystkie wpłaty chronologicznie wg nr kol, bez względu na ich daty na wyliczenie innych wpłat i odsetek</param>
        /// <param name="tylkoNaliczOdsetki">Wskaźnik, czy tylko naliczyć odsetki tym razem, bez uwzględnienia wpłaty przekazanej jako parametr. Wykorzystywane na bieżąco przy anulacji wpłat.</param>
        /// <returns></returns>
        public DSMDTWplatyW DajWplatySzczegoly(MDTWplatyW wplata, MDTUpomnieniaW upom, DebtDecisionRecord decyzja, 
            decimal kwotaDec = -1, decimal kwotaOds = -1, decimal kwotaUpom = -1,
            decimal komDec = -1, decimal komOds = -1, decimal komUpom = -1,
            bool? prop = null, DateTime? dataOd = null, DateTime? naDzien = null, 
            bool niePrzesuwaj = false, bool pominProg = false, bool przesuwajDatePrzedDataWplaty = false,
            bool tylkoNaliczOdsetki = false)
        {
            // The returned dataset holds both the reminder rows loaded below and the detail rows
            // built from this payment; nothing is written to the database by this method.
            DSMDTWplatyW ds = new DSMDTWplatyW();
            // Sum of interest up to the payment date, passed as the first argument to every
            // NaliczOdsetki call below; wplata.data must have a value or .Value throws here.
            decimal odsetki = PaymentDetail.DajSumeOdsetek(decyzja, wplata.data.Value);
            // Loads the decision's reminders active on the payment date into ds.MDTUpomnieniaW,
            // which the reminder loop below walks in the loaded order.
            MDTUpomnieniaW.DajWszystkoAktywne(decyzja, wplata.data.Value, ds);
            CntrlOdsetkiW odsetkiKontroler = new CntrlOdsetkiW(upr);
            
            // Sequence number of detail rows within this payment; it is incremented after every
            // added row so that numbers stay consecutive from zero.
            int nr = 0;

            // Part of the payment still to be assigned; each branch below subtracts what it
            // allocates, and whatever remains at the end becomes an overpayment.
            decimal kwota = wplata.kwota.Value;
            // Global parameter text stored in the interest ("O") rows.
            string parOdsetki = MDTParGlob.DajObiekt("100Odsetki").tekstParam;
            // Earlier payments of types U and 3 up to naDzien; they are used to mark reminder
            // costs that are already covered, so this payment only pays what remains open.
            decimal sumaWplat = PaymentDetail.DajSumeWplat(decyzja, new string[] { "U", "3" }, naDzien);

            #region Obciążenie upomnienia
            // Jeżeli mamy raty, to najpierw ogarniamy ewentualne raty wcześniejsze, a później w normalny sposób spłatę decyzji...

            if (kwotaDec < 0)
            {
                //odejmowanie aktywnych upomnień - najpierw od nich zaczynamy - w chronologizcnej kolejności        
                if (upom != null)
                    foreach (DSMDTWplatyW.MDTUpomnieniaWRow upkRow in ds.MDTUpomnieniaW)
                    {
                        // Reminder costs fully covered by earlier payments are consumed from
                        // sumaWplat and produce no row. Example: sumaWplat 30, costs 20 and 15,
                        // kwota 50: the first cost leaves sumaWplat 10, the second is handled in
                        // the else branch.
                        if (upkRow.Koszt <= sumaWplat)
                            sumaWplat -= upkRow.Koszt;
                        else
                        {
                            // Once the payment is used up, further open reminders are passed over
                            // without rows.
                            if (kwota > 0)
                            {
                                // Continuing the example: placimyZWplaty = min(15, 10) = 10 is
                                // covered by earlier payments and reszta = min(15 - 10, 50) = 5 is
                                // taken from this payment, leaving kwota 45 and sumaWplat 0.
                                decimal placimyZWplaty = Math.Min(upkRow.Koszt, sumaWplat);
                                decimal reszta = Math.Min(upkRow.Koszt - placimyZWplaty, kwota);
                                // The open reminder cost is taken up to what is left of kwota,
                                // so kwota does not drop below zero here.
                                kwota -= reszta;
                                // After the first partially covered reminder sumaWplat reaches
                                // zero, so every later reminder is paid fully from kwota.
                                sumaWplat -= placimyZWplaty;
                                // A "U" row for the reminder part; its date and day count come
                                // from the upom parameter (dataPlat, else dataWyst), not from the
                                // row being walked, and the day count is zero when upom has no
                                // dataPlat.
                                DSMDTWplatyW.MDTWplatySzczegolyWRow wiersz = ds.MDTWplatySzczegolyW.AddMDTWplatySzczegolyWRow(
                                    decyzja.nrDec, wplata.nrKol.Value, nr, 0, upkRow != null ? upkRow.NrUpomnienia : "", "U", reszta,
                                    upom.dataPlat.HasValue ? upom.dataPlat.Value : upom.dataWyst.Value, "", 0, (upom.dataPlat.HasValue ? wplata.data.Value.Subtract(upom.dataPlat.Value).Days : 0),
                                    DateTime.Today, DateTime.Today, 0, upr.Login, DateTime.Now);
                                // Reminder rows carry no installment number, due date or interest
                                // period, so these columns are set to null after the row is added.
                                wiersz.SetNrRatyNull();
                                wiersz.SetTerminPlatnosciNull();
                                wiersz.SetDataOdNull();
                                wiersz.SetDataDoNull();

                                if (upkRow == null)
                                    wiersz.SetNrUpomnieniaNull();

                                // Advanced only when a row was added, so skipped reminders leave
                                // no gaps in the numbering.
                                nr++;
                            }
                        }
                    }
            #endregion
            
                #region obciążenie decyzji
                // Only the part of the payment left after reminder costs reaches the decision
                // itself; with nothing left the method goes straight to the overpayment check.
                if (kwota > 0)
                {
                    // The installment path is taken only for a decision marked as paid in
                    // installments that has an installment amount and a dataRozstRaty earlier than
                    // the payment date; every other case falls through to the single main-amount
                    // path.
                    if (decyzja.wskRaty.Value && decyzja.kwotaRaty.HasValue && decyzja.dataRozstRaty.HasValue && decyzja.dataRozstRaty < wplata.data)
                    {
                        // Both options are on only when the parameter text equals true.ToString(),
                        // that is "True"; any other text turns them off.
                        bool opUwzgRatyP = MDTParGlob.DajObiekt("120RatyProp").tekstParam == true.ToString();
                        bool opPrzedRatami = MDTParGlob.DajObiekt("130PrzedRatami").tekstParam == true.ToString();
                        decimal odsetkiOdWplatyTej = 0;

                        // The pre-installment interest window starts at the changed payment
                        // deadline, raised to dataOd if that is later; .Value throws when the
                        // deadline is null.
                        DateTime dataOdTlumaczStart = decyzja.TerminPlatnosciPoZmianach(wplata.data).Value;
                        if (dataOd.HasValue && dataOd.HasValue && dataOdTlumaczStart < dataOd)
                        {
                            dataOdTlumaczStart = dataOd.Value;
                        }

                        // The window ends at dataRozstRaty, or earlier at naDzien when naDzien
                        // comes first.
                        DateTime dataDoTlumaczStart;
                        if (naDzien.HasValue && naDzien.HasValue && naDzien < decyzja.dataRozstRaty.Value)
                        {
                            dataDoTlumaczStart = naDzien.Value;
                        }
                        else
                        {
                            dataDoTlumaczStart = decyzja.dataRozstRaty.Value;
                        }

                        // Payments already made on installments; interest for the period before
                        // the installments is computed only while this is zero.
                        decimal sumaWplatRat = PaymentDetail.DajSumeWplat(decyzja, new string[] { "R" });
                        // Loads the decision's installment schedule into ds.MDTRatyW, used both
                        // here and by the installment loop below.
                        MDTRatyW.DajWszystkoDlaDecyzji(ds, decyzja.nrDec);

                        // Interest for the time before installments is counted only when the
                        // window start is before dataRozstRaty, the 130PrzedRatami option is on,
                        // the decision bears interest and no installment has been paid yet.
                        if (dataOdTlumaczStart < decyzja.dataRozstRaty.Value && opPrzedRatami && decyzja.InterestFlag.Value && sumaWplatRat == 0)
                        {
                            // First on the descending order picks the latest installment date; an
                            // empty schedule makes First throw InvalidOperationException.
                            if (dataOdTlumaczStart < ds.MDTRatyW.OrderByDescending(r => r.DataRaty).First().DataRaty)
                            {
                                // Base for this interest is the amount outstanding on
                                // dataRozstRaty minus the total reminder costs of the decision.
                                decimal korektaZadluzenia = PaymentDetail.DajKwoteZaleglaNaDzien(decyzja, decyzja.dataRozstRaty.Value) - MDTUpomnieniaW.DajSumeKosztowUpomnienia(decyzja.nrDec);
                                // tłumaczymy tylko jeżeli data startowa jest mniejsza niż któraś z rat
                                odsetkiOdWplatyTej = odsetkiKontroler.NaliczOdsetki(odsetki, korektaZadluzenia, dataOdTlumaczStart, dataDoTlumaczStart, "N", niePrzesuwaj, pominProg);
                            }
                        }
                        // The interest row records the amount in its interest column with zero in
                        // the amount column, and its day count runs from the changed deadline to
                        // dataRozstRaty; kwota is reduced by the full interest without a cap.
                        if (odsetkiOdWplatyTej > 0)
                        {
                            DSMDTWplatyW.MDTWplatySzczegolyWRow wierszOdsetek = ds.MDTWplatySzczegolyW.AddMDTWplatySzczegolyWRow(decyzja.nrDec, wplata.nrKol.Value, nr, 0, "", "O", 0, DateTime.Now,
                                parOdsetki, DebtDecisionRecord.DajStawkeOdsetekDlaDecyzji(decyzja.nrDec),
                                decyzja.dataRozstRaty.Value.Subtract(decyzja.TerminPlatnosciPoZmianach(wplata.data).Value).Days,
                                        decyzja.TerminPlatnosciPoZmianach(wplata.data).Value, decyzja.dataRozstRaty.Value, odsetkiOdWplatyTej, upr.Login, DateTime.Now);
                            wierszOdsetek.SetNrUpomnieniaNull();
                            wierszOdsetek.SetNrRatyNull();
                            nr++;
                            kwota -= odsetkiOdWplatyTej;
                        }

                        // Resets sumaWplat to earlier installment payments (optionally ordered by
                        // collection number rather than date), so installments already paid can be
                        // skipped below.
                        sumaWplat = PaymentDetail.DajSumeWplat(decyzja, new string[] { "R" }, naDzien, przesuwajDatePrzedDataWplaty); // zawsze pobieramy część decyzji traktowaną jako ratalna - czyli wszystkie wpłaty
                        // Running total of interest computed over the installments in this loop,
                        // compared below with interest already recorded.
                        decimal odsetkiNaliczone = 0;                        
                        // Interest already assigned to installment rows earlier in this loop,
                        // deducted so the same interest is not assigned twice.
                        decimal odsetkiDoOdj = 0;
                        // Installments are visited in the order the rows were loaded into the
                        // table.
                        foreach (DSMDTWplatyW.MDTRatyWRow ratyRow in ds.MDTRatyW.Rows)
                        {
                            // Installments fully covered by earlier payments are consumed from
                            // sumaWplat and skipped.
                            if (ratyRow.KwotaRaty <= sumaWplat)
                            {
                                sumaWplat -= ratyRow.KwotaRaty;
                                continue;
                            }
                            // Once the payment is used up, remaining installments produce no rows.
                            if (kwota <= 0)
                                continue;

                            // placimyZGlowna is the part of this installment covered by earlier
                            // payments and sumaNaRacie the part still open. Example: KwotaRaty
                            // 100, sumaWplat 30 gives placimyZGlowna 30 and sumaNaRacie 70.
                            decimal placimyZGlowna = Math.Min(ratyRow.KwotaRaty, sumaWplat);
                            decimal sumaNaRacie = ratyRow.KwotaRaty - placimyZGlowna;

                            #region Przelicznik proporcji
                            // prop set to null or true both allow the proportional split; only an
                            // explicit false forces the plain split.
                            if (opUwzgRatyP && prop != false)
                            {
                                decimal odsetkiDoTejRaty = 0;

                                DateTime dataOdR;

                                // Interest period for the installment runs from the later of
                                // dataOd and the installment date to the earlier of naDzien and
                                // the payment date.
                                if (dataOd.HasValue && dataOd.HasValue && dataOd > ratyRow.DataRaty)
                                {
                                    dataOdR = dataOd.Value;
                                }                                
                                else
                                {
                                    dataOdR = ratyRow.DataRaty;
                                }

                                DateTime dataDoR;
                                if (naDzien.HasValue && naDzien.HasValue && naDzien < wplata.data)
                                {
                                    dataDoR = naDzien.Value;
                                }
                                else
                                {
                                    dataDoR = wplata.data.Value;
                                }

                                // Interest is computed only when the decision is enforceable and
                                // bears interest; otherwise odsetkiDoTejRaty stays zero.
                                if (decyzja.CzyWymagalna())
                                    if (decyzja.InterestFlag.Value)
                                    {
                                        odsetkiDoTejRaty = odsetkiKontroler.NaliczOdsetki(odsetki, sumaNaRacie,
                                            dataOdR, dataDoR, "N", niePrzesuwaj, pominProg);
                                    }

                                // When the payment cannot cover principal plus interest, it is
                                // split in the ratio of the two. Example: sumaNaRacie 100,
                                // interest 20, kwota 60 gives proporcja 1.2, principal 60 / 1.2 =
                                // 50 and interest 10.
                                decimal proporcja = 1;
                                if (kwota < sumaNaRacie + odsetkiDoTejRaty)
                                    proporcja = (sumaNaRacie + odsetkiDoTejRaty) / sumaNaRacie;

                                // Without a shortfall the principal is capped at the open part and
                                // the interest is taken in full.
                                decimal placimyZGlownaNahidzie = proporcja != 1 ? Math.Round(kwota / proporcja, 2, MidpointRounding.AwayFromZero) : Math.Min(kwota, sumaNaRacie);//wyliczanie rzeczywistej zapłaty za kapitał
                                decimal placimyZOds = proporcja != 1 ? kwota - placimyZGlownaNahidzie : odsetkiDoTejRaty;//wyliczanie rzeczywistej zapłaty za odsetki
                                // The "R" row carries the principal part, the installment number
                                // and the days from the installment date to the payment date.
                                ds.MDTWplatySzczegolyW.AddMDTWplatySzczegolyWRow(decyzja.nrDec, wplata.nrKol.Value, nr, ratyRow.NrRaty, "", "R", placimyZGlownaNahidzie,
                                    ratyRow.DataRaty, "", DebtDecisionRecord.DajStawkeOdsetekDlaDecyzji(decyzja.nrDec), wplata.data.Value.Subtract(ratyRow.DataRaty).Days, ratyRow.DataRaty, wplata.data.Value, 0, upr.Login, DateTime.Now).SetNrUpomnieniaNull();
                                nr++;

                                // Dodajemy rekord odsetek tylko, jeżeli mamy kwotę do uwzględnienia
                                if (odsetkiDoTejRaty > 0)
                                {
                                    ds.MDTWplatySzczegolyW.AddMDTWplatySzczegolyWRow(decyzja.nrDec, wplata.nrKol.Value, nr, ratyRow.NrRaty, "", "O", 0,
                                        ratyRow.DataRaty, parOdsetki, DebtDecisionRecord.DajStawkeOdsetekDlaDecyzji(decyzja.nrDec), wplata.data.Value.Subtract(ratyRow.DataRaty).Days, ratyRow.DataRaty, wplata.data.Value, placimyZOds, upr.Login, DateTime.Now).SetNrUpomnieniaNull();
                                    nr++;
                                }
                                // kwota falls by both principal and interest paid on this
                                // installment.
                                kwota -= placimyZGlownaNahidzie + placimyZOds;
                                // Only the earlier-payment part is taken from sumaWplat, which
                                // after the first partly paid installment leaves it at zero.
                                sumaWplat -= placimyZGlowna;
                            }
                            #endregion
                            #region bez proporcji
                            else
                            {
                                // Plain split: interest for the installment is paid before its
                                // principal.
                                decimal odsetkiDoTejRaty = 0;

                                if (decyzja.CzyWymagalna())
                                    if (decyzja.InterestFlag.Value)
                                    {
                                        DateTime dataOdR;

                                        if (dataOd.HasValue && dataOd.HasValue && dataOd > ratyRow.DataRaty)
                                        {
                                            dataOdR = dataOd.Value;
                                        }
                                        else
                                        {
                                            dataOdR = ratyRow.DataRaty;
                                        }

                                        DateTime dataDoR;
                                        if (naDzien.HasValue && naDzien.HasValue && naDzien < wplata.data)
                                        {
                                            dataDoR = naDzien.Value;
                                        }
                                        else
                                        {
                                            dataDoR = wplata.data.Value;
                                        }

                                        // Interest is accumulated across installments, then
                                        // compared with the total from
                                        // PaymentDetail.DajSumeOdsetekRat for dataDoR; only the
                                        // excess over that total and over odsetkiDoOdj becomes
                                        // interest for this installment.
                                        odsetkiNaliczone += odsetkiKontroler.NaliczOdsetki(odsetki, sumaNaRacie,
                                           dataOdR, dataDoR, "N", niePrzesuwaj, pominProg);
                                        decimal odsetkiNaliczoneDoTejRaty = PaymentDetail.DajSumeOdsetekRat(decyzja, dataDoR);

                                        if (odsetkiNaliczone - odsetkiNaliczoneDoTejRaty > 0)
                                        {
                                            odsetkiDoTejRaty = odsetkiNaliczone - (odsetkiNaliczoneDoTejRaty + odsetkiDoOdj);
                                        }
                                    }

                                // Principal gets what is left after interest, capped at the open
                                // part and floored at zero. Example: kwota 50, interest 10,
                                // sumaNaRacie 100 gives principal 40 and interest 10.
                                decimal placimyZGlownaNahidzie = Math.Min(kwota - odsetkiDoTejRaty, sumaNaRacie);
                                if (placimyZGlownaNahidzie < 0) placimyZGlownaNahidzie = 0;
                                // Interest paid is capped by both the open part of the installment
                                // and the remaining payment, and floored at zero.
                                decimal placimyZOds = Math.Min(Math.Min(odsetkiDoTejRaty, sumaNaRacie), kwota);
                                if (placimyZOds < 0) placimyZOds = 0;

                                ds.MDTWplatySzczegolyW.AddMDTWplatySzczegolyWRow(decyzja.nrDec, wplata.nrKol.Value, nr, ratyRow.NrRaty, "", "R", placimyZGlownaNahidzie,
                                    ratyRow.DataRaty, "", DebtDecisionRecord.DajStawkeOdsetekDlaDecyzji(decyzja.nrDec), wplata.data.Value.Subtract(ratyRow.DataRaty).Days, ratyRow.DataRaty, wplata.data.Value, 0, upr.Login, DateTime.Now).SetNrUpomnieniaNull();
                                nr++;
                                if (odsetkiDoTejRaty > 0)
                                {
                                    ds.MDTWplatySzczegolyW.AddMDTWplatySzczegolyWRow(decyzja.nrDec, wplata.nrKol.Value, nr, ratyRow.NrRaty, "", "O", 0,
                                        ratyRow.DataRaty, parOdsetki, DebtDecisionRecord.DajStawkeOdsetekDlaDecyzji(decyzja.nrDec), wplata.data.Value.Subtract(ratyRow.DataRaty).Days, ratyRow.DataRaty, wplata.data.Value, placimyZOds, upr.Login, DateTime.Now).SetNrUpomnieniaNull();
                                    nr++;
                                    // Remembers the interest assigned here so the next
                                    // installment's share of the running total excludes it.
                                    odsetkiDoOdj += placimyZOds;
                                }
                                kwota -= placimyZGlownaNahidzie + placimyZOds;
                                sumaWplat -= placimyZGlowna;
                            }
                            #endregion
                        }
                    }
                    else
                    {
                        // For a decision outside the installment path, payments of types R, G and
                        // 1 all count as paid toward the main amount.
                        sumaWplat = PaymentDetail.DajSumeWplat(decyzja, new string[] { "R", "G", "1" }, naDzien, przesuwajDatePrzedDataWplaty); // dla zwykłej decyzji jeżeli są zapłacone raty, to je traktujemy jak zwykłe płatności
                        // Open part of the decision after its changed amount minus those payments.
                        decimal reszta = decyzja.KwotaDecyzjiPoZmianach() - sumaWplat; // To samo dla nieratalnej decyzji
                        decimal odsetki2 = 0;

                        DateTime dataOdR;

                        // Interest runs from the later of dataOd and the changed deadline (today
                        // when there is none) to the earlier of naDzien and the payment date.
                        if (dataOd.HasValue && dataOd.HasValue && dataOd > decyzja.TerminPlatnosciPoZmianach(wplata.data))
                        {
                            dataOdR = dataOd.Value;
                        }
                        else
                        {
                            dataOdR = decyzja.TerminPlatnosciPoZmianach(wplata.data) ?? DateTime.Today;
                        }

                        DateTime dataDoR;
                        if (naDzien.HasValue && naDzien.HasValue && naDzien < wplata.data)
                        {
                            dataDoR = naDzien.Value;
                        }
                        else
                        {
                            dataDoR = wplata.data.Value;
                        }

                        // Interest is computed only for an enforceable decision that bears
                        // interest; otherwise odsetki2 stays zero and the payment goes to the
                        // principal only.
                        if (decyzja.CzyWymagalna() && decyzja.InterestFlag.Value)
                        {
                            odsetki2 = odsetkiKontroler.NaliczOdsetki(odsetki, reszta,
                           dataOdR, dataDoR, "N", niePrzesuwaj, pominProg);
                        }


                        // Same ratio split as for installments. Example: reszta 200, interest 50,
                        // kwota 100 gives proporcja 1.25, kwotaReszty 80 and odsetki1 20.
                        decimal proporcja = 1;
                        if (kwota < reszta + odsetki2)
                            proporcja = (reszta + odsetki2) / reszta;

                        decimal kwotaReszty = proporcja != 1 ? Math.Round(kwota / proporcja, 2, MidpointRounding.AwayFromZero) : Math.Min(kwota, reszta);
                        decimal odsetki1 = proporcja != 1 ? kwota - kwotaReszty : odsetki2;

                        // A missing changed deadline is replaced by today for the row dates and
                        // day count.
                        DateTime? terminPlatnosci = decyzja.TerminPlatnosciPoZmianach(wplata.data);
                        if (!terminPlatnosci.HasValue)
                            terminPlatnosci = DateTime.Today;

                        // The "G" row records the principal part with no installment or reminder
                        // number.
                        DSMDTWplatyW.MDTWplatySzczegolyWRow wierszGlowny = ds.MDTWplatySzczegolyW.AddMDTWplatySzczegolyWRow(decyzja.nrDec, wplata.nrKol.Value, nr, 0, "", "G", kwotaReszty, terminPlatnosci.Value,
                            "", 0, wplata.data.Value.Subtract(terminPlatnosci.Value).Days, terminPlatnosci.Value, wplata.data.Value, 0,
                            upr.Login, DateTime.Now);
                        wierszGlowny.SetNrRatyNull();
                        wierszGlowny.SetNrUpomnieniaNull();
                        nr++;
                        // The interest row is written only when interest was computed, even if the
                        // split assigned it a small share.
                        if (odsetki2 > 0)
                        {
                            DSMDTWplatyW.MDTWplatySzczegolyWRow wierszOdsetek = ds.MDTWplatySzczegolyW.AddMDTWplatySzczegolyWRow(decyzja.nrDec, wplata.nrKol.Value, nr, 0, "", "O", 0,
                                terminPlatnosci.Value, parOdsetki, DebtDecisionRecord.DajStawkeOdsetekDlaDecyzji(decyzja.nrDec),
                                wplata.data.Value.Subtract(terminPlatnosci.Value).Days,
                                terminPlatnosci.Value, wplata.data.Value, odsetki1,
                                upr.Login, DateTime.Now);
                            wierszOdsetek.SetNrRatyNull();
                            wierszOdsetek.SetNrUpomnieniaNull();
                            nr++;
                        }
                        // Whatever is left after principal and interest flows to the overpayment
                        // check below.
                        kwota -= kwotaReszty + odsetki1;
                    }
                }

                //jeżeli kwota dalej jest większa od zera to jest nadpłata
                if (kwota > 0)
                {
                    DateTime? terminNadplaty = decyzja.TerminPlatnosciPoZmianach(wplata.data);
                    if (!terminNadplaty.HasValue)
                        terminNadplaty = DateTime.Today;

                    // The overpayment row keeps the decision's deadline but has no period,
                    // installment or reminder number.
                    DSMDTWplatyW.MDTWplatySzczegolyWRow wierszNadplaty = ds.MDTWplatySzczegolyW.AddMDTWplatySzczegolyWRow(decyzja.nrDec, wplata.nrKol.Value, nr, 0, "", "N", kwota,
                        terminNadplaty.Value, "", 0, 0, DateTime.Today, DateTime.Today, 0, upr.Login, DateTime.Now);
                    wierszNadplaty.SetDataOdNull();
                    wierszNadplaty.SetDataDoNull();
                    wierszNadplaty.SetNrRatyNull();
                    wierszNadplaty.SetNrUpomnieniaNull();
                    nr++;
                }
            }
            else
            #endregion
            {
                // Reached when the caller passes kwotaDec of zero or more: the amounts are taken
                // as given and each positive one becomes its own row, in the order reminder,
                // decision, interest, then types 1, 2 and 3; the defaults of -1 skip a row.
                DateTime? terminPlatnosci = decyzja.TerminPlatnosciPoZmianach(wplata.data);
                if (!terminPlatnosci.HasValue)
                    terminPlatnosci = DateTime.Today;

                DSMDTWplatyW.MDTWplatySzczegolyWRow nowyRow = null;
                //polowanie na koszt upomnienia - jak jest to dodajemy
                if (kwotaUpom > 0)
                {
                    // With no reminder object the row gets an empty number, DateTime.MinValue as
                    // date and zero days, and its number is set to null below.
                    nowyRow=ds.MDTWplatySzczegolyW.AddMDTWplatySzczegolyWRow(decyzja.nrDec, wplata.nrKol.Value, nr, 0, 
                        upom != null ? upom.nrUpomnienia : "", "U", kwotaUpom, upom != null?(upom.dataPlat.HasValue ? upom.dataPlat.Value : DateTime.Today):DateTime.MinValue, "",
                        0, (upom != null ? wplata.data.Value.Subtract(upom.dataPlat.HasValue ? upom.dataPlat.Value : DateTime.Today).Days : 0), DateTime.Today, DateTime.Today, 0,
                        upr.Login, DateTime.Now);
                    nowyRow.SetNrRatyNull();
                    nowyRow.SetTerminPlatnosciNull();
                    nowyRow.SetDataOdNull();
                    nowyRow.SetDataDoNull();
                    if (upom == null)
                    {
                        nowyRow.SetNrUpomnieniaNull();
                        nowyRow.SetTerminPlatnosciNull();
                    }
                    nr++;
                }
                if (kwotaDec > 0)
                {
                    // The decision amount is typed "R" for an installment decision and "G"
                    // otherwise.
                    nowyRow=ds.MDTWplatySzczegolyW.AddMDTWplatySzczegolyWRow(decyzja.nrDec, wplata.nrKol.Value, nr, 0, "", decyzja.wskRaty.Value ? "R" : "G",
                       kwotaDec, terminPlatnosci.Value, "", 0, wplata.data.Value.Subtract(terminPlatnosci.Value).Days, terminPlatnosci.Value, wplata.data.Value,
                       0, upr.Login, DateTime.Now);
                    nowyRow.SetNrRatyNull();
                    nowyRow.SetNrUpomnieniaNull();
                    nr++;
                }
                if (kwotaOds > 0)
                {
                    // As elsewhere, the interest amount goes into the interest column while the
                    // amount column stays zero.
                    nowyRow=ds.MDTWplatySzczegolyW.AddMDTWplatySzczegolyWRow(decyzja.nrDec, wplata.nrKol.Value, nr, 0, "", "O",
                       0, terminPlatnosci.Value,
                       parOdsetki, DebtDecisionRecord.DajStawkeOdsetekDlaDecyzji(decyzja.nrDec), wplata.data.Value.Subtract(terminPlatnosci.Value).Days, terminPlatnosci.Value,
                       wplata.data.Value, kwotaOds, upr.Login, DateTime.Now);
                    nowyRow.SetNrRatyNull();
                    nowyRow.SetNrUpomnieniaNull();
                    nr++;
                }
                if (komDec > 0)
                {
                    nowyRow=ds.MDTWplatySzczegolyW.AddMDTWplatySzczegolyWRow(decyzja.nrDec, wplata.nrKol.Value, nr, 0, "", "1",
                       komDec, terminPlatnosci.Value, "", 0, 0, terminPlatnosci.Value, wplata.data.Value,
                       0, upr.Login, DateTime.Now);
                    nowyRow.SetNrRatyNull();
                    nowyRow.SetNrUpomnieniaNull();
                    nr++;
                }
                if (komOds > 0)
                {
                    nowyRow=ds.MDTWplatySzczegolyW.AddMDTWplatySzczegolyWRow(decyzja.nrDec, wplata.nrKol.Value, nr, 0, "", "2",
                      komOds, terminPlatnosci.Value, "", 0, 0, terminPlatnosci.Value, wplata.data.Value,
                      0, upr.Login, DateTime.Now);
                    nowyRow.SetNrRatyNull();
                    nowyRow.SetNrUpomnieniaNull();
                    nr++;
                }
                if (komUpom > 0)
                {
                    nowyRow=ds.MDTWplatySzczegolyW.AddMDTWplatySzczegolyWRow(decyzja.nrDec, wplata.nrKol.Value, nr, 0, "", "3",
                        komUpom, terminPlatnosci.Value, "", 0, 0, terminPlatnosci.Value, wplata.data.Value,
                        0, upr.Login, DateTime.Now);
                    nowyRow.SetNrRatyNull();
                    nowyRow.SetNrUpomnieniaNull();
                    nr++;
                }
            }
            // The caller receives the reminder rows and all detail rows numbered from zero; saving
            // them is left to the caller.
            return ds;
        }

        /// <summary>
        /// Zwraca wybraną nadpłatę zapisując do wpłat ujemną wartość i wpisując jako zwróconą na wskazaną datę.
        /// </summary>
        /// <param name="row">Wiersz wpłaty</param>
        /// <param name="dataZwrotu">Data zwrotu</param>
        public void ZwrocNadplate(DSMDTWplatyW.MDTWplatyWRow row, DateTime dataZwrotu)
        {
            // Loads the decision so that MDTWplatyW.DajNrKol can assign the next collection number
            // to the refund record.
            DebtDecisionRecord decyzja = DebtDecisionRecord.GetByNumber(row.NrDec);
            // The refund is a payment of type "D" whose amount is the negated overpayment, dated
            // on the return date.
            MDTWplatyW wpl = new MDTWplatyW(row.NrDec, MDTWplatyW.DajNrKol(decyzja), -row.Nadplata, dataZwrotu, dataZwrotu, 0, 0, "D", upr.Login, DateTime.Now);
            // The detail row uses type 'N' and the new record's collection number and amount,
            // tying it to the refund just built.
            PaymentDetail wplSz = new PaymentDetail(row.NrDec, wpl.nrKol, 0, null, null, 'N', wpl.kwota, dataZwrotu, '\0', 0, 0, dataZwrotu, dataZwrotu, 0, upr.Login, DateTime.Today);

            // Both records are written inside one transaction on the connection opened here, so
            // either both are stored or neither.
            upr.DajDostepBd().OtworzPolaczenie();
            upr.DajDostepBd().OtworzTransakcje();
            try
            {
                wpl.Dopisz();
                wplSz.Dopisz();
                // The transaction is closed with true only after both inserts succeed, and the
                // connection is closed before the message is shown.
                upr.DajDostepBd().ZamknijTransakcje(true);
                upr.DajDostepBd().ZamknijPolaczenie();

                InfraToastNotifier.Sukces("Wprowadzono informację o zwrocie nadpłaty", "");
            }
            catch (Exception e)
            {
                // On any failure the transaction is closed with false, the connection closed and
                // the error shown in a dialog; the exception is not rethrown.
                upr.DajDostepBd().ZamknijTransakcje(false);
                upr.DajDostepBd().ZamknijPolaczenie();
                OknaDialogowe.DodawanieNiePowiodloSie(null, e);
            }
        }
    }
}
