/*
 * Splits one payment made against a decision into detail rows, each tagged with a component code,
 * and records refunds of overpaid amounts. DajWplatySzczegoly has two modes. In the automatic mode
 * it spreads the payment in order: unpaid reminder costs, then instalments or the whole decision
 * amount with their interest, then any remainder. In the manual mode, chosen when kwotaDec is zero
 * or more, it writes rows for amounts the caller supplies. The rows go into a new DSMDTWplatyWITD,
 * which also holds the reminders and instalments loaded along the way. ZwrocNadplate writes a
 * negative payment and its detail inside one transaction, and Pokaz opens the payments window
 * bound to this controller.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Wydruki;
using NFK.oWspolneObiekty;
using ETw.CWP;
using Infra.Mandaty.OdsetkiWITD;

namespace Infra.Mandaty
{
    public class CntrlMDTWplatyWITD
    {
        /// <summary>
        /// Permissions object handed to the form and to CntrlOdsetkiWITD. Its Login is stamped on
        /// every detail row, and its DajDostepBd supplies the connection and transaction used by
        /// ZwrocNadplate.
        /// </summary>
        Bezpieczenstwo.Uprawnienia upr;
        public CntrlMDTWplatyWITD(Bezpieczenstwo.Uprawnienia upr)
        {
            this.upr = upr;
        }
        /// <summary>
        /// Shows the payments window modally for one decision. The form receives this controller so
        /// it can call back into it, and the using block disposes the form once the dialog closes.
        /// </summary>
        public void Pokaz(MDTDecyzjeWITD decyzja, IWin32Window owner)
        {
            using (FrmWplatyWITD form = new FrmWplatyWITD(decyzja,this,upr))
            {
                form.ShowDialog(owner);
            }
        }
        /// <summary>
        /// The default kwotaDec of -1 selects the automatic split, and the other five amount
        /// arguments only matter in the manual mode. prop, dataOd and naDzien narrow the interest
        /// periods, while niePrzesuwaj and pominProg go to NaliczOdsetki unchanged.
        /// tylkoNaliczOdsetki suppresses the U, R, G and N rows but still lets their amounts reduce
        /// kwota and advance kol. As a result, the interest rows keep the positions and amounts
        /// they would have in a full split.
        /// </summary>
        public DSMDTWplatyWITD DajWplatySzczegoly(MDTWplatyWITD wplata, MDTUpomnieniaWITD upom, MDTDecyzjeWITD decyzja
            , decimal kwotaDec = -1, decimal kwotaOds = -1, decimal kwotaUpom = -1, decimal komDec = -1, decimal komOds = -1, decimal komUpom = -1
            , bool? prop = null, DateTime? dataOd = null, DateTime? naDzien = null, bool niePrzesuwaj = false, bool pominProg = false, bool przesuwajDatePrzedDataWplaty = false, bool tylkoNaliczOdsetki = false)
        {
            // Progress checkpoint, overwritten as the code passes each step, so the catch block
            // can report roughly where an exception came from when diagnostics are on.
            int line = 0;
            DSMDTWplatyWITD wynik = new DSMDTWplatyWITD();
            try
            {
            // Interest already settled on the decision as of the payment date. It is passed as the
            // first argument to every NaliczOdsetki call below.
            decimal sumaOdsetekZero = MDTWplatySzczegolyWITD.DajSumeOdsetek(decyzja, wplata.data.Value);
            // Fills wynik.MDTUpomnieniaWITD, and the automatic reminder loop walks those rows
            // rather than the upom argument. wplata.data and wplata.kwota must have values, since
            // Nullable.Value throws on an empty one.
            MDTUpomnieniaWITD.DajWszystkoAktywne(decyzja, wplata.data.Value, wynik);
                OdsetkiWITD.CntrlOdsetkiWITD odsCntrl = new OdsetkiWITD.CntrlOdsetkiWITD(upr);
                line = 38;
            // Sequence number of the detail rows in the order they are produced. It advances even
            // when tylkoNaliczOdsetki skips writing a row.
            int kol = 0;
            // Part of the payment not yet assigned. Each step subtracts what it assigns, and the
            // remainder becomes the N row.
            decimal kwota = wplata.kwota.Value;
                line = 43;
                // Account text from a global parameter. It is written only into interest (O) rows.
                string kontoOdsetki = MDTParGlob.DajObiekt("100Odsetki").tekstParam;
            // Earlier payments of kinds U and 3 up to naDzien. The reminder loop uses this as a
            // pool that covers reminder costs in row order before any new money is used.
            decimal sumaU =   MDTWplatySzczegolyWITD.DajSumeWplat(decyzja, new string[] { "U", "3" },naDzien,false);
            // Only a negative kwotaDec gives the automatic split. A kwotaDec of exactly 0 still
            // selects the manual branch, which then writes no R or G row.
            if (kwotaDec < 0)
            {
                // The reminder loop runs only when an upom is passed, because the rows it writes
                // take their dates from upom.
                if (upom != null)
                {
                        line = 52;
                        foreach (DSMDTWplatyWITD.MDTUpomnieniaWITDRow upomnienie in wynik.MDTUpomnieniaWITD.Rows)
                    {
                        // A reminder fully covered by the pool is skipped and consumes that much
                        // of it. Example: pool 40 and two costs of 30. The first is skipped,
                        // leaving 10. For the second, 10 counts as paid and min(20, kwota) is
                        // charged to this payment.
                        if (upomnienie.Koszt <= sumaU)
                        {
                                line = 57;
                            sumaU -= upomnienie.Koszt;
                        }
                        else if(kwota>0)
                        {
                                line = 62;
                            // Koszt exceeds sumaU here, so this equals sumaU, the part already
                            // paid. After this reminder the pool is zero, so any later reminder is
                            // charged in full, up to what is left of kwota.
                            decimal kwotaDlaSkladnika = Math.Min(upomnienie.Koszt, sumaU);
                            decimal kwotaDoUiszczenia = Math.Min(upomnienie.Koszt - kwotaDlaSkladnika, kwota);
                            // The uncovered reminder cost is taken up to what is left of kwota,
                            // so kwota does not drop below zero here.
                            kwota -= kwotaDoUiszczenia;
                            sumaU -= kwotaDlaSkladnika;
                            if (!tylkoNaliczOdsetki)
                            {
                                // Term and days overdue come from the upom argument, not from the
                                // loop row, so every reminder row gets the same dates. Without
                                // dataPlat the term is dataWyst and the days count is 0.
                                DSMDTWplatyWITD.MDTWplatySzczegolyWITDRow wierszU = wynik.MDTWplatySzczegolyWITD.AddMDTWplatySzczegolyWITDRow(decyzja.nrDec, wplata.nrKol.Value, kol, 0, upomnienie==null?"":upomnienie.NrUpomnienia, "U", kwotaDoUiszczenia
                                    , upom.dataPlat.HasValue? upom.dataPlat.Value: upom.dataWyst.Value, ""
                                    , 0, upom.dataPlat.HasValue?(wplata.data.Value - upom.dataPlat.Value).Days:0
                                    , DateTime.Today, DateTime.Today, 0, upr.Login, DateTime.Now);
                                // Reminder rows carry no instalment number, term or period, so
                                // these calls clear the columns the Add call filled.
                                wierszU.SetNrRatyNull();
                                wierszU.SetTerminPlatnosciNull();
                                wierszU.SetDataOdNull();
                                wierszU.SetDataDoNull();
                                if (upomnienie == null)
                                    wierszU.SetNrUpomnieniaNull();
                            }
                            kol++;
                        }
                    }
                }
                    line = 96;
                // Instalments or the whole amount are reached only while money remains after the
                // reminders. When reminders take everything, no further rows are produced.
                if (kwota > 0)
                {
                    // Instalment mode needs the instalment flag, an instalment amount and a
                    // settlement date earlier than the payment date. Otherwise the decision is
                    // handled as one amount in the else branch. wskRaty.Value throws if the flag
                    // is null.
                    if (decyzja.wskRaty.Value && decyzja.kwotaRaty.HasValue && decyzja.dataRozstRaty.HasValue && decyzja.dataRozstRaty < wplata.data)
                    {
                        // Both global switches count as on only when their text equals "True". The
                        // first selects the proportional instalment path, and the second allows
                        // interest for the time before instalments were granted.
                        bool pokazujOdsetkiPrzedRatami = MDTParGlob.DajObiekt("120RatyProp_").tekstParam == bool.TrueString;
                        bool naliczaOdsetkiPrzedRatami = MDTParGlob.DajObiekt("130PrzedRatami_").tekstParam == bool.TrueString;
                        line = 102;
                        decimal sumaOdsetekPrzedRaty = 0;
                            // Interest before instalments runs from the due date, moved to dataOd
                            // if that is later, up to the settlement date, or naDzien if that is
                            // earlier.
                            DateTime dataOdOdsetek = decyzja.TerminPlatnosciPoZmianach(wplata.data).Value;
                            if (dataOd.HasValue && dataOd.HasValue && dataOdOdsetek < dataOd.Value)
                                dataOdOdsetek = dataOd.Value;
                            DateTime dataDo = (naDzien.HasValue && naDzien.HasValue && naDzien.Value < decyzja.dataRozstRaty.Value)? naDzien.Value: decyzja.dataRozstRaty.Value;
                            line = 118;
                            MDTRatyWITD.DajWszystkoDlaDecyzji(wynik, decyzja.nrDec);
                            decimal wplatyRaty = MDTWplatySzczegolyWITD.DajSumeWplat(decyzja, new string[] { "R" });
                            // Pre-instalment interest is charged only while no R payments exist,
                            // both flags allow it, and the start lies before the settlement date
                            // and before the last instalment date. First needs at least one
                            // instalment row from DajWszystkoDlaDecyzji, but the && chain only
                            // reaches it after the earlier conditions pass.
                            if (dataOdOdsetek < decyzja.dataRozstRaty.Value && naliczaOdsetkiPrzedRatami && decyzja.InterestIndicator.Value && 
                                wplatyRaty == 0 &&
                                dataOdOdsetek < wynik.MDTRatyWITD.OrderByDescending(r => r.DataRaty).First().DataRaty
                                )
                                {
                                // Interest base is the amount overdue on the settlement date less
                                // all reminder costs of the decision.
                                decimal kwotaDoOdsetek = MDTWplatySzczegolyWITD.DajKwoteZaleglaNaDzien(decyzja, decyzja.dataRozstRaty.Value) - MDTUpomnieniaWITD.DajSumeKosztowUpomnienia(decyzja.nrDec);
                                sumaOdsetekPrzedRaty = odsCntrl.NaliczOdsetki(sumaOdsetekZero, kwotaDoOdsetek, dataOdOdsetek, dataDo, "N", niePrzesuwaj ,pominProg);
                            }
                            line = 125;
                            // The interest row keeps 0 in the main amount column and carries the
                            // interest in the later amount argument. Its days count runs from the
                            // due date to the settlement date. kwota is reduced by the whole
                            // interest.
                            if (sumaOdsetekPrzedRaty > 0)
                        {
                                line = 130;
                            DSMDTWplatyWITD.MDTWplatySzczegolyWITDRow wierszO = wynik.MDTWplatySzczegolyWITD.AddMDTWplatySzczegolyWITDRow(decyzja.nrDec, wplata.nrKol.Value, kol
                                    , 0, "", "O", 0, DateTime.Now, kontoOdsetki, MDTDecyzjeWITD.DajStawkeOdsetekDlaDecyzji(decyzja.nrDec), (decyzja.dataRozstRaty.Value - decyzja.TerminPlatnosciPoZmianach(wplata.data).Value).Days
                                    , decyzja.TerminPlatnosciPoZmianach(wplata.data).Value, decyzja.dataRozstRaty.Value
                                    , sumaOdsetekPrzedRaty, upr.Login, DateTime.Now);
                            wierszO.SetNrUpomnieniaNull();
                            wierszO.SetNrRatyNull();
                            kol++;
                            kwota -= sumaOdsetekPrzedRaty;
                            line = 154;
                        }
                            line = 156;
                        // The pool is reset to earlier R payments up to naDzien. It covers
                        // instalments in row order, the same way the reminder pool did.
                        sumaU = MDTWplatySzczegolyWITD.DajSumeWplat(decyzja, new string[] { "R" }, naDzien, przesuwajDatePrzedDataWplaty);
                        // Interest assigned to instalments within this call. It is subtracted so
                        // the same interest is not charged twice across instalments.
                        decimal sumaOdsetekWplatyRat = 0;
                        // Running total of interest due on the unpaid instalments seen so far in
                        // the loop.
                        decimal doOplacenieOdsetkiRatNalezneOdWplatPoWymagalnosci = 0;
                            line = 161;
                        foreach (DSMDTWplatyWITD.MDTRatyWITDRow rata in wynik.MDTRatyWITD.Rows)
                        {
                                line = 164;
                            // Instalments fully paid earlier are skipped. The first partly covered
                            // one is charged only its unpaid rest (kwotaDoUiszczenia), and later
                            // ones are charged in full.
                            if (rata.KwotaRaty <= sumaU)
                            {
                                sumaU -= rata.KwotaRaty;
                            }
                            else if (kwota > 0)
                            {
                                    line = 170;
                                decimal kwotaDlaSkladnika = Math.Min(rata.KwotaRaty, sumaU);
                                decimal kwotaDoUiszczenia = rata.KwotaRaty - kwotaDlaSkladnika;
                                    line = 174;
                                // Proportional path: used when the switch is on and prop is null
                                // or true. An explicit false sends the instalment to the
                                // interest-first path below.
                                if (pokazujOdsetkiPrzedRatami && (prop.HasValue==false || (prop.HasValue == true && prop == true)))
                                {
                                    decimal odsetkiRaty = 0;
                                    // Interest on the unpaid rest runs from the instalment date,
                                    // or a later dataOd, to the payment date, or an earlier
                                    // naDzien. It is computed only for a decision whose
                                    // CzyWymagalna is true and whose interest indicator is set.
                                    DateTime dataOdRataProp = (dataOd.HasValue && dataOd.HasValue && dataOd.Value > rata.DataRaty) ? dataOd.Value:rata.DataRaty;
                                    DateTime dataDoRataProp = (naDzien.HasValue && naDzien.HasValue && naDzien.Value < wplata.data.Value) ? naDzien.Value : wplata.data.Value;
                                    if (decyzja.CzyWymagalna()&&decyzja.InterestIndicator.Value)
                                        odsetkiRaty = odsCntrl.NaliczOdsetki(sumaOdsetekZero, kwotaDoUiszczenia, dataOdRataProp, dataDoRataProp, "N", niePrzesuwaj, pominProg);
                                    //o ile za poprzednie raty zostala oplacona kwota zbyt mała na zamknie za poprzednie raty
                                    //dla tej raty jej odsetki przesuwaj na te nalezne do rozstrzygnecia
                                        line = 198;
                                    // When the money left cannot cover both parts, it is split in
                                    // their ratio. Example: due 100, interest 10, kwota 55 gives
                                    // factor 1.1, instalment 50.00 and interest 5.00. With kwota
                                    // 200, the instalment gets 100 and the interest 10, leaving 90
                                    // for the next instalment.
                                    decimal mnoznikOdsetekDoSplaty = 1;
                                    if (kwota < kwotaDoUiszczenia + odsetkiRaty)
                                        mnoznikOdsetekDoSplaty = (kwotaDoUiszczenia+ odsetkiRaty)/kwotaDoUiszczenia;
                                        line = 205;
                                    decimal splataRaty = mnoznikOdsetekDoSplaty != 1 ? Math.Round(kwota / mnoznikOdsetekDoSplaty, 2, MidpointRounding.AwayFromZero) : Math.Min(kwota, kwotaDoUiszczenia);
                                    decimal splataOdsetekRaty = mnoznikOdsetekDoSplaty != 1 ? kwota - splataRaty : odsetkiRaty;
                                    if (!tylkoNaliczOdsetki)
                                        wynik.MDTWplatySzczegolyWITD.AddMDTWplatySzczegolyWITDRow(decyzja.nrDec, wplata.nrKol.Value, kol, rata.NrRaty, "", "R", splataRaty
                                    , rata.DataRaty, "", MDTDecyzjeWITD.DajStawkeOdsetekDlaDecyzji(decyzja.nrDec), (wplata.data.Value - rata.DataRaty).Days, rata.DataRaty
                                    , wplata.data.Value, 0, upr.Login, DateTime.Now).SetNrUpomnieniaNull();
                                    // kol advances even when the R row was not written.
                                    kol++;
                                        line = 228;
                                    // The interest row is added only for positive interest. Its
                                    // paid share goes in the later amount argument, with 0 in the
                                    // main amount column.
                                    if (odsetkiRaty > 0)
                                    {
                                        wynik.MDTWplatySzczegolyWITD.AddMDTWplatySzczegolyWITDRow(decyzja.nrDec, wplata.nrKol.Value, kol, rata.NrRaty, "", "O", 0
                                    , rata.DataRaty, kontoOdsetki, MDTDecyzjeWITD.DajStawkeOdsetekDlaDecyzji(decyzja.nrDec), (wplata.data.Value - rata.DataRaty).Days, rata.DataRaty
                                    , wplata.data.Value, splataOdsetekRaty, upr.Login, DateTime.Now).SetNrUpomnieniaNull();
                                        kol++;
                                    }
                                        line = 251;
                                    kwota -= splataRaty + splataOdsetekRaty;
                                    sumaU -= kwotaDlaSkladnika;
                                    // Skips the interest-first path for this instalment and moves
                                    // to the next one.
                                    continue;
                                }
                                    line = 257;
                                // Interest-first path: outstanding interest is taken from the
                                // money first, and the instalment gets what is left.
                                decimal odsetkiRatyPoTerminie = 0;
                                //odsetki od raty wylicz przed zapisem płatności normalnej raty, 
                                // aby można ja było skorygować jeżeli kwota jest mniejsza niż komponenty do zapisania na raty i odsetki od raty poprzedniej
                                if (decyzja.CzyWymagalna() && decyzja.InterestIndicator.Value)
                                {
                                    DateTime dataOdRata = (dataOd.HasValue && dataOd.HasValue && dataOd.Value > rata.DataRaty) ? dataOd.Value : rata.DataRaty;
                                    DateTime dataDoRata = (naDzien.HasValue && naDzien.HasValue && naDzien.Value < wplata.data) ? naDzien.Value : wplata.data.Value;
                                    line = 277;
                                    // Interest accumulates over the instalments. What is
                                    // outstanding equals the total less interest already paid on
                                    // instalments up to dataDoRata and less interest assigned
                                    // earlier in this loop. Example: the first instalment accrues
                                    // 8 and gets 3; the second accrues 5, so its row shows 13 − 3
                                    // = 10, carrying over the unpaid 5.
                                    doOplacenieOdsetkiRatNalezneOdWplatPoWymagalnosci += odsCntrl.NaliczOdsetki(sumaOdsetekZero, kwotaDoUiszczenia, dataOdRata, dataDoRata, "N", niePrzesuwaj,pominProg);
                                    decimal wplacczoneOdsetkiRaty = MDTWplatySzczegolyWITD.DajSumeOdsetekRat(decyzja, dataDoRata);
                                    if (doOplacenieOdsetkiRatNalezneOdWplatPoWymagalnosci - wplacczoneOdsetkiRaty > 0)
                                        odsetkiRatyPoTerminie = doOplacenieOdsetkiRatNalezneOdWplatPoWymagalnosci - (wplacczoneOdsetkiRaty + sumaOdsetekWplatyRat);
                                }//if (decyzja.CzyWymagalna())
                                    line = 285;
                                // The instalment share is the money left after interest, capped at
                                // the unpaid rest and floored at 0. Example: due 100, interest 8,
                                // kwota 50 gives instalment 42 and interest 8. With kwota 5, the
                                // instalment gets 0 and the interest 5.
                                decimal splataRatyPoBlokadzie = Math.Min(kwota - odsetkiRatyPoTerminie, kwotaDoUiszczenia);
                                if (splataRatyPoBlokadzie < 0)
                                    splataRatyPoBlokadzie = 0;
                                // This caps the interest part at the instalment amount and at the
                                // money left, so together with the line above the two parts never
                                // exceed kwota.
                                decimal splataOdsetekPoBlokadzie = Math.Min(Math.Min(odsetkiRatyPoTerminie, kwotaDoUiszczenia), kwota);
                                if (splataOdsetekPoBlokadzie < 0)
                                    splataOdsetekPoBlokadzie = 0;
                                // The R row is written even when its share is 0.
                                if (!tylkoNaliczOdsetki)
                                    wynik.MDTWplatySzczegolyWITD.AddMDTWplatySzczegolyWITDRow(decyzja.nrDec, wplata.nrKol.Value, kol, rata.NrRaty, "", "R", splataRatyPoBlokadzie
                                    , rata.DataRaty, "", MDTDecyzjeWITD.DajStawkeOdsetekDlaDecyzji(decyzja.nrDec), (wplata.data.Value - rata.DataRaty).Days, rata.DataRaty
                                    , wplata.data.Value, 0, upr.Login, DateTime.Now).SetNrUpomnieniaNull();
                                kol++;
                                line = 310;
                                if (odsetkiRatyPoTerminie > 0)
                                {
                                    wynik.MDTWplatySzczegolyWITD.AddMDTWplatySzczegolyWITDRow(decyzja.nrDec, wplata.nrKol.Value, kol, rata.NrRaty, "", "O", 0
                                    , rata.DataRaty, kontoOdsetki, MDTDecyzjeWITD.DajStawkeOdsetekDlaDecyzji(decyzja.nrDec), (wplata.data.Value - rata.DataRaty).Days, rata.DataRaty
                                    , wplata.data.Value, splataOdsetekPoBlokadzie, upr.Login, DateTime.Now).SetNrUpomnieniaNull();
                                    kol++;
                                    // Recording the paid interest here lets the next instalment's
                                    // calculation exclude it.
                                    sumaOdsetekWplatyRat += splataOdsetekPoBlokadzie;
                                }
                                line = 334;
                                kwota -= splataRatyPoBlokadzie + splataOdsetekPoBlokadzie;
                                // Only the covered part is taken from the pool, so the pool is
                                // empty after the first partly covered instalment.
                                sumaU -= kwotaDlaSkladnika;
                            }
                        }
                    }
                    else
                    {
                        // Whole-amount mode: the amount due is the decision amount after changes,
                        // less earlier payments of kinds R, G and 1 up to naDzien.
                        decimal sumaU1 =   MDTWplatySzczegolyWITD.DajSumeWplat(decyzja, new string[] { "R", "G", "1" }, naDzien, przesuwajDatePrzedDataWplaty);
                        decimal kwotaDoUiszczenia = decyzja.KwotaDecyzjiPoZmianach() - sumaU1;
                            line = 344;
                        decimal odsetki = 0;
                            // Interest starts at the due date, falling back to today when there is
                            // none, or at dataOd if that is later. It ends at the payment date or
                            // an earlier naDzien.
                            DateTime dataOdOdsetek = (dataOd.HasValue && dataOd.HasValue && dataOd.Value > decyzja.TerminPlatnosciPoZmianach(wplata.data)) ? dataOd.Value : decyzja.TerminPlatnosciPoZmianach(wplata.data) ?? DateTime.Today;
                            line = 356;
                            DateTime dataDo = (naDzien.HasValue && naDzien.HasValue && naDzien.Value < wplata.data.Value) ? naDzien.Value : wplata.data.Value;
                            line = 364;
                        if (decyzja.CzyWymagalna() && decyzja.InterestIndicator.Value)
                                {
                                line = 366;
                                // With the diagnostics switch on, a failure in the interest
                                // calculation is first shown in a dialog. In both cases the
                                // exception goes on to the outer catch.
                                try
                                {
                                    odsetki = odsCntrl.NaliczOdsetki(sumaOdsetekZero, kwotaDoUiszczenia, dataOdOdsetek, dataDo, "N", niePrzesuwaj, pominProg);
                                }
                                catch (Exception ex)
                                {
                                    if (MDTParGlob.DajObiekt("10KomDiag").tekstParam == bool.TrueString)
                                    {
                                        Standardy.OknaDialogowe.ErrorSzablon("Naliczanie odsetek", ex);
                                        throw ex;
                                    }
                                    throw;
                            }
                        }
                            line = 370;
                        // Same ratio split as the proportional instalment path. Example: due 200,
                        // interest 20, kwota 110 gives factor 1.1, amount 100.00 and interest
                        // 10.00.
                        decimal mnoznikOdsetekDoSplaty = 1;
                        //ponizej poinformuj o niedopłacie
                        if (kwota < kwotaDoUiszczenia + odsetki)
                            mnoznikOdsetekDoSplaty = (kwotaDoUiszczenia + odsetki) / kwotaDoUiszczenia;
                        decimal splataKwoty = mnoznikOdsetekDoSplaty != 1 ? Math.Round(kwota / mnoznikOdsetekDoSplaty, 2, MidpointRounding.AwayFromZero) : Math.Min(kwota, kwotaDoUiszczenia);
                        decimal splataOdsetek = mnoznikOdsetekDoSplaty != 1 ? kwota - splataKwoty : odsetki;
                        // Falls back to today when the decision has no due date. The value serves
                        // as the row term, the period start and the base for the days count.
                        DateTime? dataR = decyzja.TerminPlatnosciPoZmianach(wplata.data);
                        dataR = dataR.HasValue ? dataR : DateTime.Today;
                        line = 358;
                        if (!tylkoNaliczOdsetki)
                        {
                            DSMDTWplatyWITD.MDTWplatySzczegolyWITDRow wierszG = wynik.MDTWplatySzczegolyWITD.AddMDTWplatySzczegolyWITDRow(decyzja.nrDec, wplata.nrKol.Value, kol, 0
                            , "", "G", splataKwoty, dataR.Value, "", 0, (wplata.data.Value - dataR.Value).Days
                            , dataR.Value, wplata.data.Value, 0, upr.Login, DateTime.Now);
                            wierszG.SetNrRatyNull();
                            wierszG.SetNrUpomnieniaNull();
                        }
                        kol++;
                        line = 406;
                        // The interest row appears only for positive interest, with the paid share
                        // in the later amount argument.
                        if (odsetki > 0)
                        {
                              DSMDTWplatyWITD.MDTWplatySzczegolyWITDRow wierszOdsetek = wynik.MDTWplatySzczegolyWITD.AddMDTWplatySzczegolyWITDRow(decyzja.nrDec, wplata.nrKol.Value, kol, 0
                              , "", "O", 0
                              , dataR.Value, kontoOdsetki, MDTDecyzjeWITD.DajStawkeOdsetekDlaDecyzji(decyzja.nrDec), (wplata.data.Value - dataR.Value).Days
                              , dataR.Value, wplata.data.Value, splataOdsetek, upr.Login, DateTime.Now);
                              wierszOdsetek.SetNrRatyNull();
                              wierszOdsetek.SetNrUpomnieniaNull();
                              kol++;
                        }
                        kwota -= splataKwoty + splataOdsetek;
                    }
                            line = 432;
                        line = 434;
                    // Whatever is left after all components goes into a single N row with no
                    // period and no days count. It is only reached inside the outer kwota check.
                    if (kwota > 0)
                    {
                        line = 437;
                        DateTime? dataR = decyzja.TerminPlatnosciPoZmianach(wplata.data);
                        dataR = dataR.HasValue ? dataR : DateTime.Today;
                        if (!tylkoNaliczOdsetki)
                        {
                            DSMDTWplatyWITD.MDTWplatySzczegolyWITDRow wierszN = wynik.MDTWplatySzczegolyWITD.AddMDTWplatySzczegolyWITDRow(decyzja.nrDec, wplata.nrKol.Value, kol, 0
                                , "", "N", kwota, dataR.Value, "", 0, 0
                                , DateTime.Today, DateTime.Today, 0, upr.Login, DateTime.Now);
                            wierszN.SetDataOdNull();
                            wierszN.SetDataDoNull();
                            wierszN.SetNrRatyNull();
                            wierszN.SetNrUpomnieniaNull();
                        }
                        kol++;
                            line = 465;
                    }
                }
            }
            else
            {
                    line = 470;
                // Manual mode: each positive amount argument becomes one row, in the fixed order
                // U, R or G, O, 1, 2, 3. Zero and negative amounts are skipped. No interest is
                // computed, and the amounts are not compared with the payment amount.
                DateTime? dataR = decyzja.TerminPlatnosciPoZmianach(wplata.data);
                dataR = dataR.HasValue ? dataR : DateTime.Today;
                DSMDTWplatyWITD.MDTWplatySzczegolyWITDRow noweR= null;
                    line = 477;
                // The reminder row takes upom's number and payment date, or today when dataPlat is
                // missing. With no upom, the date is MinValue, the days count is 0 and the number
                // and term are cleared.
                if (kwotaUpom > 0)
                    {
                        line = 480;
                    noweR = wynik.MDTWplatySzczegolyWITD.AddMDTWplatySzczegolyWITDRow(decyzja.nrDec, wplata.nrKol.Value, kol, 0, upom == null ? "" : upom.nrUpomnienia, "U", kwotaUpom
                        , upom == null ? DateTime.MinValue : (upom.dataPlat.HasValue ? upom.dataPlat.Value : DateTime.Today), ""
                        , 0, upom == null ? 0 : (wplata.data.Value - (upom.dataPlat.HasValue ? upom.dataPlat.Value : DateTime.Today)).Days
                        , DateTime.Today, DateTime.Today, 0, upr.Login, DateTime.Now);
                    noweR.SetNrRatyNull();
                    noweR.SetTerminPlatnosciNull();
                    noweR.SetDataOdNull();
                    noweR.SetDataDoNull();
                            line = 502;
                    if (upom == null)
                    {
                        noweR.SetNrUpomnieniaNull();
                        noweR.SetTerminPlatnosciNull();
                    }
                    kol++;
                }
                if (kwotaDec > 0)
                    {
                        line = 512;
                    // The code follows the decision's instalment flag. NrRaty is cleared, so the
                    // row is not tied to any one instalment.
                    noweR = wynik.MDTWplatySzczegolyWITD.AddMDTWplatySzczegolyWITDRow(decyzja.nrDec, wplata.nrKol.Value, kol, 0, "", (decyzja.wskRaty.Value ? "R" : "G"), kwotaDec
                        , dataR.Value, "", 0, (wplata.data.Value - dataR.Value).Days
                        , dataR.Value, wplata.data.Value, 0, upr.Login, DateTime.Now);
                    noweR.SetNrRatyNull();
                    noweR.SetNrUpomnieniaNull();
                    kol++;
                        line = 533;
                }
                if (kwotaOds > 0)
                    {
                        line = 537;
                    // As in the automatic mode, the interest goes in the later amount argument
                    // with 0 in the main amount column.
                    noweR = wynik.MDTWplatySzczegolyWITD.AddMDTWplatySzczegolyWITDRow(decyzja.nrDec, wplata.nrKol.Value, kol, 0, "", "O", 0
                        , dataR.Value, kontoOdsetki, MDTDecyzjeWITD.DajStawkeOdsetekDlaDecyzji(decyzja.nrDec), (wplata.data.Value - dataR.Value).Days
                        , dataR.Value, wplata.data.Value, kwotaOds, upr.Login, DateTime.Now);
                    noweR.SetNrRatyNull();
                    noweR.SetNrUpomnieniaNull();
                    kol++;
                }
                if (komDec > 0)
                {
                        line = 561;
                    // Codes 1, 2 and 3 are written with a zero days count and no interest rate,
                    // each keeping its given amount.
                    noweR = wynik.MDTWplatySzczegolyWITD.AddMDTWplatySzczegolyWITDRow(decyzja.nrDec, wplata.nrKol.Value, kol, 0, "", "1", komDec
                        , dataR.Value, "", 0, 0
                        , dataR.Value, wplata.data.Value, 0, upr.Login, DateTime.Now);
                    noweR.SetNrRatyNull();
                    noweR.SetNrUpomnieniaNull();
                    kol++;
                }
                if (komOds > 0)
                {
                        line = 585;
                    noweR = wynik.MDTWplatySzczegolyWITD.AddMDTWplatySzczegolyWITDRow(decyzja.nrDec, wplata.nrKol.Value, kol, 0, "", "2", komOds
                        , dataR.Value, "", 0, 0
                        , dataR.Value, wplata.data.Value, 0, upr.Login, DateTime.Now);
                    noweR.SetNrRatyNull();
                    noweR.SetNrUpomnieniaNull();
                    kol++;
                }
                if (komUpom > 0)
                {
                        line = 609;
                    noweR = wynik.MDTWplatySzczegolyWITD.AddMDTWplatySzczegolyWITDRow(decyzja.nrDec, wplata.nrKol.Value, kol, 0, "", "3", komUpom
                        , dataR.Value, "", 0, 0
                        , dataR.Value, wplata.data.Value, 0, upr.Login, DateTime.Now);
                    noweR.SetNrRatyNull();
                    noweR.SetNrUpomnieniaNull();
                    kol++;
                }
            }
            }//try
            catch (Exception ex1)
            {
                // Errors are passed on to the caller. With diagnostics on, the message shows the
                // last recorded checkpoint in line.
                if (MDTParGlob.DajObiekt("10KomDiag").tekstParam == bool.TrueString)
                {
                    Standardy.OknaDialogowe.ErrorSzablon($"Linia {line}", ex1);
                    throw ex1;
                }
                throw;
            }
            // Besides the detail rows, wynik holds the reminders loaded at the start and, in
            // instalment mode, the instalments.
            return wynik;
        }
        /// <summary>
        /// Records the refund of an overpayment as a new payment of kind D for minus row.Nadplata,
        /// numbered by DajNrKol for the decision. A single N detail row carries the same negative
        /// amount, with dataZwrotu as its term and both ends of its period.
        /// </summary>
        public void ZwrocNadplate(DSMDTWplatyWITD.MDTWplatyWITDRow row, DateTime dataZwrotu)
        {
            var decyzja = MDTDecyzjeWITD.FindByDecisionNumber(row.NrDec);
            MDTWplatyWITD zwrotWplaty = new MDTWplatyWITD(row.NrDec, MDTWplatyWITD.DajNrKol(decyzja),
                -row.Nadplata, dataZwrotu, dataZwrotu, 0, 0, "D", upr.Login, DateTime.Now);
            MDTWplatySzczegolyWITD szczWplaty = new MDTWplatySzczegolyWITD(row.NrDec, zwrotWplaty.nrKol, 0, null, null
                , 'N', zwrotWplaty.kwota, dataZwrotu, '\0', 0, 0, dataZwrotu, dataZwrotu, 0, upr.Login, DateTime.Today);
            // The two inserts run between OtworzTransakcje and ZamknijTransakcje. The transaction
            // is closed with true after both succeed and with false when either throws.
            upr.DajDostepBd().OtworzPolaczenie();
            upr.DajDostepBd().OtworzTransakcje();
            try
            {
                // The detail row carries zwrotWplaty.nrKol, so both rows share the number obtained
                // above.
                zwrotWplaty.Dopisz();
                szczWplaty.Dopisz();
                upr.DajDostepBd().ZamknijTransakcje(true);
                upr.DajDostepBd().ZamknijPolaczenie();
                Automaty.InfraToastNotifier.Sukces("Wprowadzono informację o zwrocie nadpłaty", "");
            }
            catch(Exception ex)
            {
                // A failure is rolled back and shown in a dialog but not rethrown, so the caller
                // returns normally in both cases.
                upr.DajDostepBd().ZamknijTransakcje(false);
                upr.DajDostepBd().ZamknijPolaczenie();
                Standardy.OknaDialogowe.DodawanieNiePowiodloSie(null, ex);
            }
        }
    }
}
