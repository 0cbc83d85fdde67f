/*
 * Computes, checks and saves employee absences and their yearly limits, reading and writing
 * through bazaDanych and resolving other controllers from Testy.IoC at call time. Working days and
 * hours come from KPKalCzasRob, which uses the schedule row for each day and falls back to the
 * calendar row; leave measurement, usage totals, validation and the printouts all build on it.
 * KPEKP_ABS_STAN combines the granted limit (per-employee rows or the global KPLimityRok row) with
 * usage from KPDaj_GabS_Rok into remaining amounts. SPR_ABSUP_Limit checks a new or corrected
 * absence against those amounts, and KPEKP_ABS_Valid wraps it with date, collision and
 * working-hour checks. KPEKP_ABS_Zapisz validates, fills the absence row, recomputes its
 * continuity dates and then writes the row, contract suspension, time card and schedule hours
 * inside one transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.Wspolne.DostepDoDanych;
using Infra.GarmeTor.XKP.Wspolne.Model;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.KP.Dziedzinowa;
using Infra.KP.Kadry.KPEKP.DostepDoDanych;
using Infra.KP.Kadry.KPEKP.Model;
using Infra.KP.Kadry.KPEKP_ABSENC.Model;
using Infra.KP.Wspolne.Logika;
using Infra.KP.Wspolne.Model;
using Infra.Obliczenia;
using Infra.Typy;
using Infra.GarmeTor.Wspolne;
using Infra.Testy;
using Infra.KP.Kadry.KPZATR.Logika;
using System.Windows.Forms;

namespace Infra.KP.Kadry.KPEKP.Logika
{
    /// <summary>
    /// Holds no state besides the two fields set by the constructors. Every call therefore reads
    /// fresh data, and the controllers it needs (harmonogram, zatrudnienie) are taken from the IoC
    /// container inside each method.
    /// </summary>
    public class CntrlAbsencje : ICntrlAbsencje
    {

        /// <summary>
        /// Supplies upr.Login, which is stamped as the operator on every limit and absence row
        /// written here and on request acceptance; the first constructor also takes the database
        /// access from it.
        /// </summary>
        private Uprawnienia upr;
        /// <summary>
        /// All reads and writes of absences, limits, schedules and calendars go through this
        /// object; the second constructor lets a caller supply its own implementation, for example
        /// in tests.
        /// </summary>
        private IDaneAbsencje bazaDanych;

        /// <summary>
        /// Builds the default DaneAbsencje over upr.DajDostepBd(), so upr must be non-null here.
        /// </summary>
        public CntrlAbsencje(Uprawnienia upr)
        {
            this.upr = upr;
            bazaDanych = new DaneAbsencje(upr.DajDostepBd());
        }

        /// <summary>
        /// Stores both arguments as given, with no checks; later calls fail if either is null.
        /// </summary>
        public CntrlAbsencje(Uprawnienia upr, IDaneAbsencje bazaDanych)
        {
            this.upr = upr;
            this.bazaDanych = bazaDanych;
        }

        /// <summary>
        /// Splits the contract identifier into employee number, the contract type code from
        /// KPEnumRozszerzenia.DajKod and the contract number, then delegates to the main overload.
        /// </summary>
        public bool KPKalCzasRob(DateTime odDnia, DateTime doDnia, UmowaIdentyfikator umowaId, out DniGodzRobocze wynik)
        {
            return KPKalCzasRob(odDnia, doDnia, umowaId.NrEwid, KPEnumRozszerzenia.DajKod(umowaId.TypUmowy), umowaId.NrUmowy, out wynik);
        }

        /// <summary>
        /// Counts working days and sums working hours over the inclusive range odDnia..doDnia. Each
        /// day takes its schedule row (KPHarmCzP) when one exists; otherwise it takes the calendar
        /// row picked by KPJakiKalPrac, whose nominal hours are scaled by the etat fraction. A day
        /// counts only when its nominal hours are above zero. Returns false when some day has
        /// neither source, but still fills wynik with the totals of the other days.
        /// </summary>
        public bool KPKalCzasRob(DateTime odDnia, DateTime doDnia, int nrEwid, string typUmowy, string nrUmowy, out DniGodzRobocze wynik)
        {
            bool retVal = true;
            DSAbsencje ds = new DSAbsencje();
            DSAbsencje.KPHarmCzPDataTable t = ds.KPHarmCzP;
            // Schedule rows for the whole range are loaded once, and FindByDataDD then looks up
            // each day by key. The query receives the arguments before the next lines truncate
            // them to dates.
            bazaDanych.DajDaneZKPHarmCzP(t, nrEwid, typUmowy, nrUmowy, odDnia, doDnia);
            int dniRobocze = 0;
            Decimal sumaGodzin = 0;
            WymiarCzasuHMS hms = new WymiarCzasuHMS();
            WymiarEtatu etat = new WymiarEtatu();
            odDnia = odDnia.Date;
            doDnia = doDnia.Date;
            // The loop is inclusive at both ends; when doDnia is before odDnia it runs zero times,
            // giving 0 days, 0 hours and true.
            for (DateTime ddg = odDnia; ddg <= doDnia; ddg = ddg.AddDays(1))
            {
                DSAbsencje.KPHarmCzPRow rowHarm = t.FindByDataDD(ddg);
                if (rowHarm != null)
                {
                    if (rowHarm.GodzNomin > 0)
                    {
                        dniRobocze++;
                        // GodzNomin is stored in InfraSqlHM form; assigning it and reading
                        // DecimalHM turns it into the decimal form that can be summed.
                        hms.InfraSqlHM = rowHarm.GodzNomin;
                        sumaGodzin += hms.DecimalHM;
                    }
                }
                else
                {
                    // dzien nie w harmonogramie, patrzymy do kalendarza
                    DSAbsencje.KPKHPRow rowkal = KPJakiKalPrac(nrEwid, typUmowy, nrUmowy, ddg);
                    // A calendar row whose nominal hours are null is handled like a missing row
                    // and makes the result false.
                    if (rowkal != null && !rowkal.IsKPKalenDatyGodzNomNull())
                    {
                        if (rowkal.KPKalenDatyGodzNom > 0)
                        {
                            dniRobocze++;
                            hms.InfraSqlHM = rowkal.KPKalenDatyGodzNom;
                            // The etat is parsed from the calendar row's Etat string for each day,
                            // so only calendar hours are scaled, never schedule hours. Example: a
                            // calendar day with 8 nominal hours and an etat whose DecimalEtat is
                            // 0.5 adds 1 working day and 4 hours.
                            etat = etat.FromString00L00M(rowkal.Etat);
                            sumaGodzin += hms.DecimalHM * etat.DecimalEtat;
                        }
                    }
                    else
                    {
                        // Brak jakiegokolwiek harmonogramu
                        retVal = false;
                    }
                }
            }
            wynik = new DniGodzRobocze();
            wynik.DniRobocze = dniRobocze;
            // The summed decimal hours are converted back into WymiarCzasuHMS through the
            // DecimalHM setter.
            wynik.GodzinyRobocze.DecimalHM = sumaGodzin;
            return retVal;
        }


        /// <summary>
        /// Identifier-based form of the single-day calendar lookup; it converts the contract type
        /// to its code.
        /// </summary>
        public DSAbsencje.KPKHPRow KPJakiKalPrac(UmowaIdentyfikator umowaId, DateTime dataKal)
        {
            return KPJakiKalPrac(umowaId.NrEwid, KPEnumRozszerzenia.DajKod(umowaId.TypUmowy), umowaId.NrUmowy, dataKal);
        }

        /// <summary>
        /// Returns the calendar row for the contract on dataKal only when the query yields exactly
        /// one row. Zero or several rows give null, and KPKalCzasRob reads null as a day without a
        /// calendar.
        /// </summary>
        public DSAbsencje.KPKHPRow KPJakiKalPrac(int nrEwid, string typUmowy, string nrUmowy, DateTime dataKal)
        {
            DSAbsencje daneKPKHP = new DSAbsencje();
            bazaDanych.DajKalendarzZKPKHP(daneKPKHP.KPKHP, nrEwid, typUmowy, nrUmowy, dataKal);
            DSAbsencje.KPKHPRow retVal = null;
            if (daneKPKHP.KPKHP.Count == 1)
                retVal = daneKPKHP.KPKHP[0];
            return retVal;
        }

        /// <summary>
        /// Identifier-based form of the range calendar lookup.
        /// </summary>
        public DSAbsencje.KPKHPDataTable KPJakiKalPrac(UmowaIdentyfikator umowaId, bool dodajDniPoprzedzajaceUmowe, DateTime dataOd, DateTime dataDo)
        {
            return KPJakiKalPrac(umowaId.NrEwid, KPEnumRozszerzenia.DajKod(umowaId.TypUmowy), umowaId.NrUmowy, dodajDniPoprzedzajaceUmowe, dataOd, dataDo);
        }

        /// <summary>
        /// Returns every matching calendar row in a fresh DSAbsencje table, so callers never share
        /// it. The flag chooses between the query that adds days before the contract and the plain
        /// one.
        /// </summary>
        public DSAbsencje.KPKHPDataTable KPJakiKalPrac(int nrEwid, string typUmowy, string nrUmowy, bool dodajDniPoprzedzajaceUmowe, DateTime dataOd, DateTime dataDo)

        {
            DSAbsencje daneKPKHP = new DSAbsencje();

            if (dodajDniPoprzedzajaceUmowe)
                bazaDanych.DajKalendarzZKPKHPDodajDniPoprzedzajaceUmowe(daneKPKHP.KPKHP, nrEwid, typUmowy, nrUmowy, dataOd, dataDo);
            else
                bazaDanych.DajKalendarzZKPKHP(daneKPKHP.KPKHP, nrEwid, typUmowy, nrUmowy, dataOd, dataDo);

            return daneKPKHP.KPKHP;
        }

        /// <summary>
        /// Builds the year's limit state for one absence code and employee from four parts: the
        /// granted limit, the used limit, the remaining limit and the total booked on WE rows. The
        /// remaining limit is computed only when some granted limit exists. Otherwise
        /// LimitPozostaly stays null, and SPR_ABSUP_Limit then skips its per-code checks.
        /// </summary>
        public KPLimitAbsStan2 KPEKP_ABS_STAN(int rok, string kodAbsencji, int nrEwid, string podstDodat)
        {
            KPLimitPrzyslugujacyRok? limitPrzyslugujacy = KPDaj_LimitP_Rok(rok, kodAbsencji, nrEwid, podstDodat);
            if (!limitPrzyslugujacy.HasValue)
            {
                // Sprawdzamy w globalnych limitach. Dla niektórych akbencji dla każdego pracownika ten sam limit
                DSAbsencje.KPLimityRokRow lsrow = KPDaj_LimitS_Rok(rok, kodAbsencji);
                if (lsrow != null)
                {
                    limitPrzyslugujacy = new KPLimitPrzyslugujacyRok { PrzysDni = lsrow.MaxRok, PrzysGodz = WymiarCzasuHMS.FromInfraSqlHM(lsrow.MaxRok * 8) };
                }
            }
            // The year's limit rows are read once here and reused: they are passed to
            // KPDaj_GabS_Rok and searched again below for the daily norm and the WE rows.
            KPLimityAbsPrac[] limity = bazaDanych.DajLimityAbsencjiRokDlaUmowySkaldnika(nrEwid, rok, KPEnumParser.DajTypUmowyOPrace(podstDodat), kodAbsencji);
            KPLimitAbsencji wykorzystanie = KPDaj_GabS_Rok(nrEwid, rok, kodAbsencji, podstDodat, limity);
            KPLimitAbsencji? pozostaleWykorzystanie = null;
            if (limitPrzyslugujacy != null)
            {
                // Remaining days are granted plus BO days minus used days, and remaining on-demand
                // days are PrzysTel minus used LimitDniNZ. Example: PrzysDni 26, BODni 4 and 10
                // used days give LimitDni 20.
                KPLimitAbsencji limWyk = new KPLimitAbsencji
                {
                    LimitDni = limitPrzyslugujacy.Value.PrzysDni + limitPrzyslugujacy.Value.BODni - wykorzystanie.LimitDni,
                    LimitDniNZ = limitPrzyslugujacy.Value.PrzysTel - wykorzystanie.LimitDniNZ
                };
                // Remaining hours are set only when some hours were used; otherwise LimitGodzin
                // keeps the struct's default value, unless the leave-type branch below sets it.
                if (wykorzystanie.LimitGodzin.DecimalHM > 0)
                {
                    limWyk.LimitGodzin = limitPrzyslugujacy.Value.PrzysGodz - wykorzystanie.LimitGodzin;
                }
                // Dla urlopu wypoczynkowego należy wyliczyc wymiar godzinowy z normy dobowej
                if (Testy.IoC.DajObiekt<ICntrlHarmonogramy>().DajSkladnikPlac(kodAbsencji).typSkPl == TypySkladnikowPlac.SlownikA.UrlopWypoczynkowy.MaskaTypu)
                {
                    // Takes the newest limit row by dataUprawn that has a nonzero normaDob; with
                    // none, the hours from the previous step stay.
                    KPLimityAbsPrac wykGodzinWierszLimitAbs = limity.Where(limit => limit.normaDob != 0).OrderByDescending(limit => limit.dataUprawn).FirstOrDefault();
                    if (wykGodzinWierszLimitAbs != null)
                        limWyk.LimitGodzin = WymiarCzasuHMS.FromInfraSqlHM(wykGodzinWierszLimitAbs.normaDob) * limWyk.LimitDni;
                }
                pozostaleWykorzystanie = limWyk;
            }

            KPLimitAbsencji? wykorzystanieWyjaz = null;

            // Rows with akcja3 "WE" are the ones KP_URLOP_EKW writes. Their days and hours are
            // summed into LimitWykorzystanyWE, which stays null when no such row exists;
            // KP_URLOP_BO subtracts it from what carries over.
            IEnumerable<KPLimityAbsPrac> limitPrac = limity.Where(rw => rw.akcja3 == "WE");
            if (limitPrac != null && limitPrac.Count() > 0)
            {
                WymiarCzasuHMS wymiarZuzytyGodzin = WymiarCzasuHMS.Zero;
                KPLimitAbsencji limitNaWE = new KPLimitAbsencji { LimitDni = 0 };
                foreach (KPLimityAbsPrac rwWE in limitPrac)
                {
                    limitNaWE.LimitDni = limitNaWE.LimitDni + rwWE.limitDni;
                    WymiarCzasuHMS czasL = WymiarCzasuHMS.FromInfraSqlHM(rwWE.limitGodz);
                    wymiarZuzytyGodzin = wymiarZuzytyGodzin + czasL;                    
                }
                limitNaWE.LimitGodzin = wymiarZuzytyGodzin;
                wykorzystanieWyjaz=limitNaWE;
            }


            // Each of the four parts is returned unchanged, so callers can tell a missing granted
            // limit (null) from a zero one.
            return new KPLimitAbsStan2 { LimitPrzyslugujacy = limitPrzyslugujacy, LimitWykorzystany = wykorzystanie, LimitPozostaly = pozostaleWykorzystanie, LimitWykorzystanyWE = wykorzystanieWyjaz  };
        }

        /// <summary>
        /// Wyliaza okres urlopu zaległego na dzień i mdoyfikuje limity bieżące
        /// </summary>
        /// <param name="data">Dzień do którego brane są okresy w którym przepracował dane sktadnikia pracownik</param>
        /// <param name="kodAbs">Skłądnik absencji</param>
        /// <param name="nrEwid">Identyfikotr pracownika</param>
        /// <param name="podstDodat">Umowa na podst. dodatkową</param>
        /// <returns>nr umowy</returns>
        public string KP_URLOP_BO(DateTime data, string kodAbs, int nrEwid, TypUmowyOPraceEnum podstDodat)
        {
            // Returns null and writes nothing when no Pracownicza contract of the group is valid
            // on data or on the day before. Otherwise it inserts or updates the BO limit row dated
            // data, holding the previous year's remaining days and hours minus the WE amounts,
            // capped as below, and returns that contract's number.
            string retVal = null;
            ICntrlZatrudnienie czatr = Testy.IoC.DajObiekt<ICntrlZatrudnienie>();
            UmowaIdentyfikator umowaIdDoRozliczenia = czatr.DajUmoweWaznaNaDzien(nrEwid, TypUmowyEnum.Pracownicza, podstDodat, data);
            if (umowaIdDoRozliczenia == null) // nie ma uproawnien do urlopu zaleglego
                return retVal;
            // The contract must also be valid on the previous day, so a contract that starts on
            // data itself gets no BO row.
            if (czatr.DajUmoweWaznaNaDzien(umowaIdDoRozliczenia, data.AddDays(-1)) == null)
                return retVal;
            retVal = umowaIdDoRozliczenia.NrUmowy;
            // The carried-over amount comes from the state of the year before data.
            KPLimitAbsStan2 stan = KPEKP_ABS_STAN(data.Year - 1, kodAbs, nrEwid, KPEnumRozszerzenia.DajKod(podstDodat));
            // The first contract in the chain of continuous contracts decides, by its start year,
            // whether the cap below applies.
            UmowaIdentyfikator umowaPierwszaWCiagu = czatr.DajPierwszaUmoweWCiaglosci(umowaIdDoRozliczenia);
            KrotkieDaneUmowy kdu = czatr.DajUmoweKrotkieDane(umowaPierwszaWCiagu);
            Decimal hlf = 0;
            // Remaining days minus days already paid out on WE rows. Example: 12 remaining days
            // and 2 WE days leave 10 to carry over.
            Decimal pozZapl = stan.LimitPozostaly.Value.LimitDni;
            if (stan.LimitWykorzystanyWE != null)
            {
                pozZapl = pozZapl - stan.LimitWykorzystanyWE.Value.LimitDni;
            }
            WymiarCzasuHMS hlfGodz = new WymiarCzasuHMS();
            WymiarCzasuHMS pozZaplGodz = stan.LimitPozostaly.Value.LimitGodzin;
            if (stan.LimitWykorzystanyWE != null)
            {
                pozZaplGodz = pozZaplGodz - stan.LimitWykorzystanyWE.Value.LimitGodzin;
            }
            // When the contract chain began before year Y−3 (Y being data's year), the amount is
            // capped by the sum of granted rows, other than BO and WE, over years Y−1, Y−2 and
            // Y−3. Days are always capped. Hours are capped only when that hour sum is positive.
            if (kdu.DataUmowyOd.Year < data.Year - 3)
            {
                for (int i = 1; i <= 3; i++)
                {
                    KPLimityAbsPrac[] limity = bazaDanych.DajLimityAbsencjiRokDlaUmowySkaldnika(nrEwid, data.Year - i, podstDodat, kodAbs);
                    for (int j = 0; j < limity.Length; j++)
                    {
                        if ((limity[j].akcja3 != "BO") && (limity[j].akcja3 != "WE"))
                        {
                            hlf = hlf + limity[j].limitDni;
                            hlfGodz = hlfGodz + WymiarCzasuHMS.FromInfraSqlHM(limity[j].limitGodz);
                        }
                    }
                }
                pozZapl = Math.Min(pozZapl, hlf);
                if (pozZaplGodz > hlfGodz && hlfGodz.InfraSqlHM > 0)
                    pozZaplGodz = hlfGodz;
            }
            // Looks for an existing BO row for this date, group and code; only the first one found
            // is updated.
            KPLimityAbsPrac limitAbs = bazaDanych.DajLimityAbsencjiPracDlaUmowySkaldnikaAkcji(nrEwid, data, podstDodat, kodAbs, "BO").FirstOrDefault();
            if (limitAbs == null)
            {
                // New BO row: lpZapisu takes the next free number for the employee, year, group,
                // code and date. The type and number come from the contract being settled, and the
                // etat, norm and seniority fields are zero or "000/000".
                limitAbs = new KPLimityAbsPrac();
                limitAbs.nrEwid = nrEwid;
                limitAbs.rok = data.Year;
                limitAbs.podstDodat = KPEnumRozszerzenia.DajKod(podstDodat)[0];
                limitAbs.kodSkl = kodAbs;
                limitAbs.dataUprawn = data;
                limitAbs.lpZapisu = bazaDanych.DajLimityAbsPracNastepnyLpZapisu(nrEwid, data.Year, KPEnumRozszerzenia.DajKod(podstDodat), kodAbs, data);
                limitAbs.typUmowy = KPEnumRozszerzenia.DajKod(umowaIdDoRozliczenia.TypUmowy)[0];
                limitAbs.nrUmowy = umowaIdDoRozliczenia.NrUmowy;
                limitAbs.akcja3 = "BO";
                limitAbs.wymEtatu = "000/000";
                limitAbs.normaDob = WymiarCzasuHMS.Zero.InfraSqlHM;
                limitAbs.wymNabytyStaz = WymiarCzasuHMS.Zero.InfraSqlHM;
                limitAbs.wymNabytyStazEtat = WymiarCzasuHMS.Zero.InfraSqlHM;
                limitAbs.opis = "Urlop zaległy";
                limitAbs.ilMcyZatrudn = 0;
                limitAbs.wymPrzysPropDni = WymiarCzasuHMS.Zero.InfraSqlHM;
                limitAbs.limitDni = pozZapl;
                limitAbs.limitGodz = pozZaplGodz.InfraSqlHM;
                limitAbs.limitNaZadanie = 0;
                limitAbs.zapisOperatora = false;
                limitAbs.oper = upr.Login;
                limitAbs.dataCzas = DateTime.Now;
                bazaDanych.DopiszKPLimityAbsPrac(limitAbs);
            }
            else
            {
                // An existing BO row keeps its other fields; only the amounts, the on-demand days,
                // the operator flag and the operator stamp are replaced.
                limitAbs.limitDni = pozZapl;
                limitAbs.limitGodz = pozZaplGodz.InfraSqlHM;
                limitAbs.limitNaZadanie = 0;
                limitAbs.zapisOperatora = false;
                limitAbs.oper = upr.Login;
                limitAbs.dataCzas = DateTime.Now;
                bazaDanych.ModyfikujKPLimityAbsPrac(limitAbs);
            }
            return retVal;

        }

        /// <summary>
        /// Wylicza ekwiwalent za nie urlopowany urlop wypoczynkowy
        /// </summary>
        /// <param name="umowaId">Identyfikator umowy osoby zwalnianej</param>
        /// <param name="dataZwolnienia">Data zwolnienia</param>
        /// <param name="kodAbs">Typ absencji - urlop wypoczynkowy</param>
        public void KP_URLOP_EKW(UmowaIdentyfikator umowaId, DateTime dataZwolnienia, string kodAbs)
        {
            // Reads the current-year limit rows of the Podstawowa group up to dataZwolnienia and
            // orders them newest first by dataUprawn. On the same date a WE row comes before the
            // others, and a higher lpZapisu comes first.
            KPLimityAbsPrac[] wszLimityWGrupieUmow = DajLimityAbsencjiRokDlaUmowySkaldnika(umowaId.NrEwid, dataZwolnienia.Year, TypUmowyOPraceEnum.Podstawowa, kodAbs);
            wszLimityWGrupieUmow = wszLimityWGrupieUmow.Where(l => l.dataUprawn <= dataZwolnienia).Select(l => new { l, akcjaSort = (l.akcja3 == "WE") ? 0 : 1 })
                .OrderByDescending(a => a.l.dataUprawn).ThenBy(a => a.akcjaSort).ThenByDescending(a => a.l.lpZapisu)
                .Select(a => a.l).ToArray();
            // Without any limit row the equivalent cannot be computed, so it throws instead of
            // writing an empty row.
            if (wszLimityWGrupieUmow.Length == 0)
                throw new InvalidOperationException("Brak limitów");
            int index = 0;
            // When the newest row is WE, it is the existing equivalent row to update later, and
            // granted rows start at index 1. The row at index then supplies wymEtatu, normaDob and
            // podstDodat for the equivalent.
            if (wszLimityWGrupieUmow.First().akcja3 == "WE")
                index = 1;
            KPLimityAbsPrac limit = wszLimityWGrupieUmow[index];

            // indexUpr ends up just before the last WE row met in this order (the oldest one), or
            // at the last index when no further WE row exists. Rows index..indexUpr are the ones
            // summed as granted.
            int indexUpr = -1;
            for (int i = index; i < wszLimityWGrupieUmow.Length; i++)
            {
                if (wszLimityWGrupieUmow[i].akcja3 == "WE")
                    indexUpr = i - 1;
            }
            if (indexUpr == -1)
                indexUpr = wszLimityWGrupieUmow.Length - 1;

            // Collects each contract named by those rows once; Contains compares
            // UmowaIdentyfikator values, so duplicate rows of one contract add it only once.
            List<UmowaIdentyfikator> praceAbs = new List<UmowaIdentyfikator>();
            for (int i = index; i <= indexUpr; i++)
            {
                KPLimityAbsPrac limAbs = wszLimityWGrupieUmow[i];
                UmowaIdentyfikator ui = new UmowaIdentyfikator(limAbs.nrEwid, KPEnumParser.DajTypUmowy(limAbs.typUmowy.ToString()), limAbs.nrUmowy);
                if (!praceAbs.Contains(ui))
                    praceAbs.Add(ui);
            }
            List<KPAbsenc> absencje = new List<KPAbsenc>();
            // Absences are read from the first day of the dismissal year to dataZwolnienia for
            // every collected contract; rows with other codes are skipped in the loop below.
            PrzedzialCzasu okres = new PrzedzialCzasu(new DateTime(dataZwolnienia.Year, 1, 1), dataZwolnienia);
            foreach (UmowaIdentyfikator ui in praceAbs)
            {
                absencje.AddRange(DajAbsencjeWOkresie(ui, okres, true));
            }
            DniGodzUrlopowe urlopIWykorz = new DniGodzUrlopowe();
            foreach (KPAbsenc absRow in absencje)
            {
                if (absRow.kodAbsencji != kodAbs)
                    continue;
                WymiarCzasuHMS? gh = null;
                // Hourly absences pass their stored hours to KPKalCzasUrlop. Day absences pass
                // null, so their days come from the calendar divided by the daily norm. Each
                // absence's full dataOd..dataDo is passed, not clipped to okres.
                if (absRow.godzinowa.GetValueOrDefault(false))
                    gh = WymiarCzasuHMS.FromInfraSqlHM(absRow.godzRobocze.Value);
                UmowaIdentyfikator urId = new UmowaIdentyfikator((int)absRow.nrEwid, KPEnumParser.DajTypUmowy(absRow.typUmowy.Value.ToString()), absRow.nrUmowy);
                DniGodzUrlopowe dniGodzUrlop;
                KPKalCzasUrlop((DateTime)absRow.dataOd, (DateTime)absRow.dataDo, gh, urId, absRow.kodAbsencji, out dniGodzUrlop);
                urlopIWykorz.DniUrlopowe = urlopIWykorz.DniUrlopowe + dniGodzUrlop.DniUrlopowe;
                urlopIWykorz.GodzinyRobocze = urlopIWykorz.GodzinyRobocze + dniGodzUrlop.GodzinyRobocze;
            }

            // Sums the granted days of the same rows that defined the contract list.
            decimal sumDniUropow = 0;
            for (int i = index; i <= indexUpr; i++)
            {
                KPLimityAbsPrac limAbs = wszLimityWGrupieUmow[i];
                sumDniUropow = sumDniUropow + limAbs.limitDni;
            }

            KPLimityAbsPrac limekw = null;
            if (wszLimityWGrupieUmow.First().akcja3 == "WE")
                limekw = wszLimityWGrupieUmow.First();

            if (limekw == null)
            {
                limekw = new KPLimityAbsPrac();
                limekw.nrEwid = umowaId.NrEwid;
                limekw.rok = dataZwolnienia.Year;
                limekw.podstDodat = limit.podstDodat;
                limekw.kodSkl = kodAbs;
                limekw.dataUprawn = dataZwolnienia;
                limekw.lpZapisu = bazaDanych.DajLimityAbsPracNastepnyLpZapisu(umowaId.NrEwid, dataZwolnienia.Year, limekw.podstDodat.ToString(), kodAbs, dataZwolnienia);
                limekw.typUmowy = KPEnumRozszerzenia.DajKod(umowaId.TypUmowy)[0];
                limekw.nrUmowy = umowaId.NrUmowy;
                limekw.akcja3 = "WE";
                limekw.wymEtatu = limit.wymEtatu;
                limekw.normaDob = limit.normaDob;
                limekw.wymNabytyStaz = WymiarCzasuHMS.Zero.InfraSqlHM;
                limekw.wymNabytyStazEtat = WymiarCzasuHMS.Zero.InfraSqlHM;
                limekw.opis = "Ekwiwalent";
                limekw.ilMcyZatrudn = 0;
                limekw.wymPrzysPropDni = WymiarCzasuHMS.Zero.InfraSqlHM;
                // Equivalent days are granted minus used, and hours are the daily norm times those
                // days. Example: 26 granted and 18.5 used give 7.5 days; with a daily norm of 8
                // hours that is 60 hours.
                limekw.limitDni = sumDniUropow - urlopIWykorz.DniUrlopowe;
                limekw.limitGodz = (WymiarCzasuHMS.FromInfraSqlHM(limit.normaDob) * limekw.limitDni).InfraSqlHM;
                limekw.limitNaZadanie = 0;
                limekw.zapisOperatora = false;
                limekw.oper = upr.Login;
                limekw.dataCzas = DateTime.Now;
                bazaDanych.DopiszKPLimityAbsPrac(limekw);
            }
            else
            {
                // The update path refreshes the amounts, the etat and the operator stamp, and
                // keeps the row's date and lpZapisu.
                limekw.wymEtatu = limit.wymEtatu;
                limekw.limitDni = sumDniUropow - urlopIWykorz.DniUrlopowe;
                limekw.limitGodz = (WymiarCzasuHMS.FromInfraSqlHM(limit.normaDob) * limekw.limitDni).InfraSqlHM;
                limekw.zapisOperatora = false;
                limekw.oper = upr.Login;
                limekw.dataCzas = DateTime.Now;
                bazaDanych.ModyfikujKPLimityAbsPrac(limekw);
            }

        }

        /// <summary>
        /// Sums the employee's limit rows for the year and code. Rows other than BO and WE feed
        /// PrzysDni, PrzysGodz and PrzysTel, BO rows feed BODni and BOGodz, and WE rows are
        /// ignored. Returns null when there are no rows, except for codes of the UrlopOpieka type,
        /// which get a computed default.
        /// </summary>
        public KPLimitPrzyslugujacyRok? KPDaj_LimitP_Rok(int rok, string kodAbsencji, int nrEwid, string podstDodat)
        {
            WymiarCzasuHMS wCzasHMSPrzys = default(WymiarCzasuHMS);
            decimal wCzasDniPrzys = 0;
            WymiarCzasuHMS wCzasHMSPrzysBO = default(WymiarCzasuHMS);
            decimal wCzasDniPrzysBO = 0;
            decimal dniNaZadanie = 0;

            DSAbsencje ds = new DSAbsencje();
            bazaDanych.DajLimityAbsencjiPrac(ds.KPLimityAbsPrac, nrEwid, rok, kodAbsencji, podstDodat);
            string typSkladnika = bazaDanych.DajTypAbsencji(kodAbsencji);
            KPLimitPrzyslugujacyRok? przyslugiujacyLimit = null;

            if (ds.KPLimityAbsPrac.Count > 0)
            {
                foreach (DSAbsencje.KPLimityAbsPracRow limitWiersz in ds.KPLimityAbsPrac)
                {
                    if (limitWiersz.Akcja3 != "BO" && limitWiersz.Akcja3 != "WE")
                    {
                        // Hours and minutes of each row are added field by field into the running
                        // totals.
                        WymiarCzasuHMS hms = WymiarCzasuHMS.FromInfraSqlHM(limitWiersz.LimitGodz);
                        wCzasHMSPrzys.Godziny += hms.Godziny;
                        wCzasHMSPrzys.Minuty += hms.Minuty;
                        wCzasDniPrzys += limitWiersz.LimitDni;
                        dniNaZadanie += limitWiersz.LimitNaZadanie;
                    }
                    else if (limitWiersz.Akcja3 == "BO")
                    {
                        WymiarCzasuHMS hms = WymiarCzasuHMS.FromInfraSqlHM(limitWiersz.LimitGodz);
                        wCzasHMSPrzysBO.Godziny += hms.Godziny;
                        wCzasHMSPrzysBO.Minuty += hms.Minuty;
                        wCzasDniPrzysBO += limitWiersz.LimitDni;
                    }
                }

                // For components of type "W" the on-demand count is fixed at 4, whatever the rows
                // hold; SPR_ABSUP_Limit enforces the same 4-day figure.
                if (typSkladnika == "W")
                    dniNaZadanie = 4;

                przyslugiujacyLimit = new KPLimitPrzyslugujacyRok
                {
                    BODni = wCzasDniPrzysBO,
                    BOGodz = wCzasHMSPrzysBO,
                    PrzysDni = wCzasDniPrzys,
                    PrzysGodz = wCzasHMSPrzys,
                    PrzysTel = dniNaZadanie
                };
            }

            bool czyOpieka = typSkladnika == TypySkladnikowPlac.SlownikA.UrlopOpieka.MaskaTypu;
            // UrlopOpieka default: the contract is found for the first day of the year, or today
            // when none exists then. The etat is taken at the last day of the year, and the grant
            // is 2 days with 2 × 8 × DecimalEtat hours, for example 8 hours at a DecimalEtat of
            // 0.5.
            if (przyslugiujacyLimit == null && czyOpieka)
            {
                //Tylko dla opieki nad dzieckiem
                KPKUPiC kupic = KPKUPiC.DajObiektDlaDatyNrEwid(true, nrEwid, new DateTime(rok, 1, 1));
                if (kupic == null)
                    kupic = KPKUPiC.DajObiektDlaDatyNrEwid(true, nrEwid, DateTime.Today);
                string wymiarEtatuGrupaUmow = KPKHP.DajEtatPracownikaTypUmowyGrupaUmow(nrEwid, kupic.typUmowy, kupic.podstDodat, new DateTime(rok, 12, 31));
                WymiarEtatu etat = new WymiarEtatu();
                etat = etat.FromString00L00M(wymiarEtatuGrupaUmow);
                Decimal hlf = 2 * 8 * etat.DecimalEtat;
                WymiarCzasuHMS hlfGodz = new WymiarCzasuHMS();
                hlfGodz.DecimalHM = hlf;
                przyslugiujacyLimit = new KPLimitPrzyslugujacyRok
                {
                    PrzysDni = 2,
                    PrzysGodz = hlfGodz
                };
            }

            return przyslugiujacyLimit;

        }

        /// <summary>
        /// Returns the global limit row for the year and absence code only when exactly one
        /// matches; otherwise null, which KPEKP_ABS_STAN reads as no global limit.
        /// </summary>
        public DSAbsencje.KPLimityRokRow KPDaj_LimitS_Rok(int rok, string kodAbsencji)
        {
            DSAbsencje daneLimityRokWiersz = new DSAbsencje();
            bazaDanych.DajKPLimityRok(daneLimityRokWiersz.KPLimityRok, rok, kodAbsencji);
            DSAbsencje.KPLimityRokRow returnWiersz = null;
            if (daneLimityRokWiersz.KPLimityRok.Count == 1)
            {
                returnWiersz = daneLimityRokWiersz.KPLimityRok[0];
            }

            return returnWiersz;
        }

        /// <summary>
        /// Same lookup keyed by the component type's nrTablicyKP; SPR_ABSUP_Limit uses it for the
        /// shared limit of a whole type.
        /// </summary>
        public DSAbsencje.KPLimityRokRow KPDaj_LimitS_Rok(int rok, int nrTablicyKP)
        {
            DSAbsencje daneLimityRokWiersz = new DSAbsencje();
            bazaDanych.DajKPLimityRok(daneLimityRokWiersz.KPLimityRok, rok, nrTablicyKP);
            DSAbsencje.KPLimityRokRow returnWiersz = null;
            if (daneLimityRokWiersz.KPLimityRok.Count == 1)
            {
                returnWiersz = daneLimityRokWiersz.KPLimityRok[0];
            }
            return returnWiersz;
        }

        /// <summary>
        /// Loads the year's limit rows for the group and code and delegates to the overload that
        /// takes them.
        /// </summary>
        public KPLimitAbsencji KPDaj_GabS_Rok(int nrEwid, int rok, string kodAbs, string podstDodat)
        {
            KPLimityAbsPrac[] limity = bazaDanych.DajLimityAbsencjiRokDlaUmowySkaldnika(nrEwid, rok, KPEnumParser.DajTypUmowyOPrace(podstDodat), kodAbs);
            return KPDaj_GabS_Rok(nrEwid, rok, kodAbs, podstDodat, limity);
        }

        /// <summary>
        /// Sums used days and hours from the year's absence rows for the code. A row counts
        /// DniKalend when the component counts holidays (zaliczacSwieta) and DniRobocze otherwise.
        /// For leave-type codes, KPKalCzasUrlop measures the row instead, so days may be
        /// fractional. Rows with TrybUdzielenia "T" also add to LimitDniNZ.
        /// </summary>
        public KPLimitAbsencji KPDaj_GabS_Rok(int nrEwid, int rok, string kodAbs, string podstDodat, KPLimityAbsPrac[] limityAbs)
        {
            DSAbsencje ds = new DSAbsencje();
            bazaDanych.DajKPAbsenc(ds.KPAbsenc, nrEwid, rok, kodAbs, podstDodat);
            XSlSkPl skPL = Testy.IoC.DajObiekt<ICntrlHarmonogramy>().DajSkladnikPlac(kodAbs);
            decimal dniWykorzUrlopu = 0;
            decimal godzinWykorzUrlopu = 0;
            Decimal lZNZ = 0;
            foreach (DSAbsencje.KPAbsencRow absWiersz in ds.KPAbsenc)
            {
                DniGodzRobocze dniGodz = new DniGodzRobocze();

                // Day counting follows the component's zaliczacSwieta flag, which also decides
                // which count WykluczAbsencjeZLimitu gives back.
                if (skPL.zaliczacSwieta)
                    dniGodz.DniRobocze = absWiersz.DniKalend;
                else
                    dniGodz.DniRobocze = absWiersz.DniRobocze;

                // Stored hours are trusted for hourly rows and for rows that already have both
                // days and hours; other rows are recomputed from the schedule or calendar.
                if ((absWiersz.Godzinowa) ||  (absWiersz.DniRobocze > 0 && absWiersz.GodzRobocze>0))
                {
                    dniGodz.GodzinyRobocze = WymiarCzasuHMS.FromInfraSqlHM(absWiersz.GodzRobocze);
                }
                else
                {
                    DniGodzRobocze dniGodzKal;
                    KPKalCzasRob(absWiersz.DataOd, absWiersz.DataDo, nrEwid, absWiersz.TypUmowy, absWiersz.NrUmowy, out dniGodzKal);
                    if (!skPL.zaliczacSwieta)
                        dniGodz.DniRobocze = dniGodzKal.DniRobocze;
                    dniGodz.GodzinyRobocze = dniGodzKal.GodzinyRobocze;
                    // When the recomputed totals differ from the stored ones, the absence row is
                    // reloaded and saved with the new values, so computing usage can write to the
                    // database.
                    if (absWiersz.DniRobocze != dniGodzKal.DniRobocze || absWiersz.GodzRobocze != dniGodzKal.GodzinyRobocze.InfraSqlHM)
                    {
                        // aktualizacja godzin robaczych w absencji
                        KPAbsenc wiersz = bazaDanych.DajAbsencje(absWiersz.TypUmowy[0], absWiersz.NrEwid, absWiersz.NrAbsencji);
                        wiersz.dniRobocze = dniGodzKal.DniRobocze;
                        wiersz.godzRobocze = dniGodzKal.GodzinyRobocze.InfraSqlHM;
                        bazaDanych.ModyfikujAbsencje(wiersz);
                    }
                }

                // Leave-type rows are measured against the daily norm of the limit rows: hours
                // over normaDob give days. Hourly rows pass their stored hours, and day rows pass
                // null so that hours come from the calendar.
                if (skPL.typSkPl == TypySkladnikowPlac.SlownikA.UrlopWypoczynkowy.MaskaTypu)
                {
                    WymiarCzasuHMS? gh = null;
                    if (absWiersz.Godzinowa)
                        gh = WymiarCzasuHMS.FromInfraSqlHM(absWiersz.GodzRobocze);

                    UmowaIdentyfikator umowaId = new UmowaIdentyfikator(absWiersz.NrEwid, absWiersz.TypUmowy[0], absWiersz.NrUmowy);
                    DniGodzUrlopowe dniGodzUrlop;
                    KPKalCzasUrlop(absWiersz.DataOd.Date, absWiersz.DataDo.Date, gh, umowaId, absWiersz.KodAbsencji, out dniGodzUrlop);
                    dniWykorzUrlopu += dniGodzUrlop.DniUrlopowe;
                    godzinWykorzUrlopu += dniGodzUrlop.GodzinyRobocze.DecimalHM;

                }
                else
                {
                    dniWykorzUrlopu += dniGodz.DniRobocze;
                    godzinWykorzUrlopu += dniGodz.GodzinyRobocze.DecimalHM;
                }

                // On-demand usage counts dniGodz.DniRobocze, which holds calendar days when
                // holidays are counted, not the fractional leave days.
                if (absWiersz.TrybUdzielenia == "T")
                {
                    lZNZ += dniGodz.DniRobocze;
                }
            }

            // The decimal hour total is converted back into WymiarCzasuHMS for the result.
            return new KPLimitAbsencji { LimitDni = dniWykorzUrlopu, LimitGodzin = WymiarCzasuHMS.FromDecimalHM(godzinWykorzUrlopu), LimitDniNZ = lZNZ };
        }

        public void KPDaj_LimitUrlopu_Obnizenie(int rok, string kodUrlopu, int nrEwid, string podstDodat, out int retIlMcyOdlicz,
            out int retWymiarOdlicz)
        {
            // Both outputs stay 0 when the code is not in the dictionary, its type is "W", or no
            // first-entry limit row with positive wymNabytyStazEtat exists.
            retWymiarOdlicz = 0;
            retIlMcyOdlicz = 0;
            XSlSkPl xSlSkPl = XSlSkPl.DajObiekt(kodUrlopu);
            if (xSlSkPl == null || string.Equals(xSlSkPl.typSkPl, "W", StringComparison.CurrentCultureIgnoreCase))
                return;

            KPLimityAbsPrac[] limityAbs = KPLimityAbsPrac.DajLimityAbsencjiRokDlaUmowySkaldnika(nrEwid, rok, KPEnumParser.DajTypUmowyOPrace(podstDodat), kodUrlopu);
            // Only rows with lpZapisu 1 and positive wymNabytyStazEtat take part. They are sorted
            // by dataUprawn so that LastOrDefault below finds the row in force on a day.
            limityAbs = limityAbs.Where(l => l.lpZapisu == 1 && l.wymNabytyStazEtat > 0).ToArray();
            if (limityAbs == null || limityAbs.Length == 0)
                return;
            limityAbs = limityAbs.OrderBy(l => l.dataUprawn).ToArray();
            DataSet ds = new DataSet();
            XSlSkPl.DajWszystko(ds);
            // Collects the codes of dictionary 'A' components of type "B" or "Y" and sorts them so
            // that Array.BinarySearch can filter the year's absences.
            string[] symboleSkPl = ds.Tables[0].Rows.Cast<DataRow>().Select(rowSkPl => new { dataRow = rowSkPl, xSlSkPl = XSlSkPl.DataRow2XSlSkPl(rowSkPl) })
                .Where(a => a.xSlSkPl.sySlowSkPl == 'A' && (string.Equals(a.xSlSkPl.typSkPl, "B", StringComparison.CurrentCultureIgnoreCase) ||
                string.Equals(a.xSlSkPl.typSkPl, "Y", StringComparison.CurrentCultureIgnoreCase))).Select(a => a.xSlSkPl.kodSkl).ToArray();
            Array.Sort(symboleSkPl);
            DateTime poczatekRoku = new DateTime(rok, 1, 1);
            DateTime koniecRoku = new DateTime(rok, 12, 31);
            // Reads the year's absences of Pracownicza contracts in the group, keeps only those
            // codes and orders them by start date.
            KPAbsenc[] wszystkieAbsencje = bazaDanych.DajAbsencjeWOkresie(nrEwid, KPEnumRozszerzenia.DajKod(TypUmowyEnum.Pracownicza)[0],
                podstDodat[0], poczatekRoku, koniecRoku, true).Where(abs => (Array.BinarySearch(symboleSkPl, abs.kodAbsencji) >= 0)).OrderBy(a => a.dataOd.Value).ToArray();
            ICntrlZatrudnienie cz = Testy.IoC.DajObiekt<ICntrlZatrudnienie>();
            // Contracts are sorted by start, and each absence is matched with the latest contract
            // that starts on or before it.
            KrotkieDaneUmowy[] umowyPracownika = cz.DajDomyslneUmowy(null, KPEnumParser.DajTypUmowyOPrace(podstDodat), new PrzedzialCzasu(poczatekRoku, koniecRoku));
            umowyPracownika = umowyPracownika.OrderBy(u => u.DataUmowyOd).ToArray();
            // Each absence ends at the earliest of its own end, the year end and the contract's
            // end dates, ignoring nulls. The total of these inclusive day counts is divided by 30
            // as an integer. Example: absences of 45 and 20 days give 65 / 30 = 2 months, so
            // limitDniDodUrlopu is 60.
            int miesiaceDoUwzglednienia = wszystkieAbsencje.Select(abs => new { abs, umowa = umowyPracownika.LastOrDefault(u => u.DataUmowyOd <= abs.dataOd) })
                .Where(a => a.umowa != null)
                .Select(a => new { a, dataDo = Math2.Min(new DateTime?[] { a.abs.dataDo, koniecRoku, a.umowa.DataZakoncz, a.umowa.DataUmowyDo }, PorownywanieDatyNullEnum.PomijajNull).Value })
                .Sum(a => (a.dataDo - a.a.abs.dataOd.Value).Days + 1) / 30;
            int limitDniDodUrlopu = miesiaceDoUwzglednienia * 30;
            int wykorzystDniUrlopu = 0;
            int zadeklarowDodWymUrlopu = 0;
            foreach (KPAbsenc abs in wszystkieAbsencje)
            {
                // Days are taken in start order only until the 30-day multiple is used up.
                if (wykorzystDniUrlopu >= limitDniDodUrlopu)
                    break;
                KrotkieDaneUmowy umowaKoncPrzedz = umowyPracownika.LastOrDefault(u => u.DataUmowyOd <= abs.dataOd);
                // Here the start is clipped to the first day of the year, and the piece is cut so
                // that it never passes the remaining allowance.
                DateTime dataOd = Math2.Max(poczatekRoku, (DateTime)abs.dataOd);
                DateTime dataDo = Math2.Min(new DateTime?[] { abs.dataDo, koniecRoku, umowaKoncPrzedz.DataZakoncz, umowaKoncPrzedz.DataUmowyDo }, PorownywanieDatyNullEnum.PomijajNull).Value;
                int iloscDniAbs = (dataDo - dataOd).Days + 1;
                iloscDniAbs = Math.Min(limitDniDodUrlopu - wykorzystDniUrlopu, iloscDniAbs);
                dataDo = dataOd.AddDays(iloscDniAbs - 1);
                // Starts from the limit row in force on the first day and collects later rows that
                // start inside the piece.
                KPLimityAbsPrac limitAbs = limityAbs.LastOrDefault(l => l.dataUprawn <= dataOd);
                KPLimityAbsPrac[] limityOkresUwzgled = limityAbs.Where(l => l.dataUprawn <= dataDo && l.dataUprawn > limitAbs.dataUprawn).ToArray();
                DateTime czasWykorzyst = dataOd;
                // Splits the piece at each later row's dataUprawn and weights each part's days by
                // the ceiling of the wymNabytyStazEtat of the row in force at its start. Example:
                // 10 days at 26 and 20 days at 20 add 260 + 400.
                while (czasWykorzyst <= dataDo)
                {
                    DateTime koniecWiersz = dataDo;
                    int stazMcyEtat = (int)Math.Ceiling(limitAbs.wymNabytyStazEtat);
                    KPLimityAbsPrac limitAbsZmiana = limityOkresUwzgled.FirstOrDefault(l => l.dataUprawn > limitAbs.dataUprawn);
                    if (limitAbsZmiana != null)
                    {
                        koniecWiersz = limitAbsZmiana.dataUprawn.AddDays(-1);
                        limitAbs = limitAbsZmiana;
                    }
                    int dniWykor = (koniecWiersz - czasWykorzyst).Days + 1;
                    wykorzystDniUrlopu += dniWykor;
                    zadeklarowDodWymUrlopu += dniWykor * stazMcyEtat;
                    czasWykorzyst = koniecWiersz.AddDays(1);
                }
            }
            retIlMcyOdlicz = miesiaceDoUwzglednienia;
            // The weighted total is divided by 30 and then by 12 with integer division. Example:
            // 60 days weighted 26 give 1560 / 30 = 52, and 52 / 12 = 4.
            retWymiarOdlicz = zadeklarowDodWymUrlopu / 30 / 12;
        }

        public bool KPEKP_ABS_Valid(int nrEwid, string typUmowy, string nrUmowy, string kodAbs, string modul, int rok,
            TrybUdzieleniaAbsencjiEnum trybUdzielenia, CzasAbsencjiEnum czasAbsencji, DateTime odDnia,
            DateTime doDnia, WymiarCzasuHMS odGodz, WymiarCzasuHMS doGodz, int? nrAbsencji, out string[] komentarz,
            bool ponadLimit = false)
        {
            // Gathers readable messages instead of failing; only a missing or ambiguous contract
            // and code row throws. A false result always comes with at least one message in
            // komentarz.
            DSAbsencje daneAbsencje = new DSAbsencje();
            UmowaIdentyfikator umowaId = new UmowaIdentyfikator(nrEwid, KPEnumParser.DajTypUmowy(typUmowy), nrUmowy);
            bazaDanych.DajKPEKPAbsValid(daneAbsencje.KPEKPAbsValid, umowaId, kodAbs);
            // Exactly one row must describe the contract with the code's component. Zero or
            // several rows mean the contract symbol cannot be resolved.
            if (daneAbsencje.KPEKPAbsValid.Count != 1)
            {
                throw new ArgumentException("Nieprawidłowy symbol umowy.");
            }
            DSAbsencje.KPEKPAbsValidRow kpEKPAbsValidRow = daneAbsencje.KPEKPAbsValid[0];
            if (kpEKPAbsValidRow.IsXSlSkPlTypSkPlNull())
            {
                throw new ArgumentException("Nieznany kod absencji: " + kodAbs);
            }
            List<string> readerKomunikaty = new List<string>();
            // Both dates are checked against the contract start; each failure adds its own
            // message.
            if (odDnia < kpEKPAbsValidRow.KPKUPICDataUmowyOd)
            {
                readerKomunikaty.Add("Data rozpoczęcia poza terminem umowy.");
            }
            if (doDnia < kpEKPAbsValidRow.KPKUPICDataUmowyOd)
            {
                readerKomunikaty.Add("Data zakończenia poza terminem umowy");
            }
            if (kpEKPAbsValidRow.XSlSkPlTypSkPl != TypySkladnikowPlac.SlownikA.Chorobowe.MaskaTypu)
            {
                // dla choroby umowa moze sie zakonczyc w trakcie zwolnienia
                if ((!kpEKPAbsValidRow.IsKPKUPICDataZakonczNull()) || (!kpEKPAbsValidRow.IsKPKUPICDataUmowyDoNull()))
                {
                    // The end date of the contract is DataZakoncz when present, otherwise
                    // DataUmowyDo. Components of the Chorobowe type skip this check.
                    DateTime dataZweryfyk = (!kpEKPAbsValidRow.IsKPKUPICDataZakonczNull()) ? kpEKPAbsValidRow.KPKUPICDataZakoncz : kpEKPAbsValidRow.KPKUPICDataUmowyDo;
                    if (odDnia > dataZweryfyk)
                    {
                        readerKomunikaty.Add("Data rozpoczęcia poza terminem umowy");
                    }
                    if (doDnia > dataZweryfyk)
                    {
                        readerKomunikaty.Add("Data zakończenia poza terminem umowy");
                    }
                }
            }

            // sprawdzenie czy okres absencji miesci się w roku kadrowym

            if (modul == GarmeTor.XKP.XKPConst.SymbolModulu)
            {
                // The year check runs only when the caller passes the XKP module symbol;
                // KPEKP_ABS_Zapisz passes its own modul through unchanged.
                if (odDnia.Year != rok)
                    readerKomunikaty.Add("Data rozpoczęcia nezgodna z wybranym rokiem");
                if (doDnia.Year != rok)
                    readerKomunikaty.Add("Data zakończenia niezgodna z wybranym rokiem");
            }



            if (czasAbsencji == CzasAbsencjiEnum.Godzinowa)
            {
                // For hourly absences the end date and hour must fall strictly after the start;
                // equal times are rejected too.
                DateTime dataDoAbsencjiZDniIGodz = odDnia.Add(odGodz);
                if (doDnia.Add(doGodz) <= dataDoAbsencjiZDniIGodz)
                {
                    readerKomunikaty.Add("Błędna godzna zakończenia");
                }
            }

            // For day absences only the order of the two dates is checked here; hours were zeroed
            // by KPEKP_ABS_Zapisz.
            if (czasAbsencji == CzasAbsencjiEnum.DniowaWielodniowa)
            {
                if (doDnia < odDnia)
                {
                    readerKomunikaty.Add("Błędna data zakończenia");
                }
            }

            // sprawdzenie kolizji       
            IEnumerable<KPAbsenc> wszAbs = bazaDanych.DajAbsencjeWOkresie(umowaId, new PrzedzialCzasu(odDnia.Add(odGodz), doDnia.Add(doGodz)), true);
            // When a stored absence is being corrected, its own number is excluded so that it does
            // not collide with itself; only the first remaining overlap is reported.
            if (nrAbsencji != null)
            {
                wszAbs = wszAbs.Where(a => a.nrAbsencji.Value != nrAbsencji.Value);
            }


            KPAbsenc koli = wszAbs.FirstOrDefault();

            if (koli != null)
            {
                readerKomunikaty.Add(string.Format("Kolizja z okresem: {0} - {1}; {2}", ((DateTime)koli.dataOd).Add(new WymiarCzasuHMS(koli.godzRozpocz.Value)),
                    ((DateTime)koli.dataDo).Add(new WymiarCzasuHMS(koli.godzZakoncz.Value)), koli.kodAbsencji));
            }

            // ograniczenie do godzin wynikających z harmonogramu/kalendarza
            PrzedzialCzasu okresAbs = new PrzedzialCzasu(odDnia.Add(odGodz), doDnia.Add(doGodz));
            // SPR_ABSUP_Godz returns day absences unchanged, so this message can appear only for
            // hourly absences that reach outside the day's working hours.
            PrzedzialCzasu okresAbsPoPopr = SPR_ABSUP_Godz(umowaId, okresAbs, czasAbsencji);
            if (okresAbs != okresAbsPoPopr)
            {
                readerKomunikaty.Add("Okres absencji poza godzinami pracy pracownika");
            }

            // Weryfikacja limitów
            WalidacjaAbsencji limit = SPR_ABSUP_Limit(umowaId, rok, kodAbs,czasAbsencji, okresAbs, trybUdzielenia, nrAbsencji, false, ponadLimit);
            if (!limit.CzyAbsencjaPoprawna)
                readerKomunikaty.AddRange(limit.KomentarzeBlad);

            komentarz = readerKomunikaty.ToArray();
            return komentarz.Length==0;
        }

        public PrzedzialCzasu SPR_ABSUP_Godz(UmowaIdentyfikator umowaId, PrzedzialCzasu okresAbsencji, CzasAbsencjiEnum czasAbsencji)
        {
            // Day absences are returned unchanged. Hourly ones are compared with the working
            // interval of their start day from the schedule or calendar and, when not fully inside
            // it, cut to the common part.
            PrzedzialCzasu okresZatrudn = okresAbsencji;
            if (czasAbsencji == CzasAbsencjiEnum.Godzinowa)
            {
                char znRob;
                PrzedzialCzasu okresPracyZharm;
                IoC.DajObiekt<ICntrlHarmonogramy>().DajGodzineRozpIZakPracyZHarmLubKal(okresAbsencji.DataOd.Value.Date, umowaId, out znRob, out okresPracyZharm);
                if (!okresPracyZharm.Zawiera(okresAbsencji))
                    okresZatrudn = okresPracyZharm.CzescWspolna(okresAbsencji);
            }
            return okresZatrudn;
        }

        public WalidacjaAbsencji SPR_ABSUP_Limit(UmowaIdentyfikator umowaId, int rok, string kodAbs, CzasAbsencjiEnum czasAbsencji,
            PrzedzialCzasu okresAbsencji, TrybUdzieleniaAbsencjiEnum trybUdzielenia, int? nrAbsencji, bool skracajAbsencje, bool dopiszPonadLimit = false)
        {
            // Na razie dajemy kolei sprawdzanie limitu, ewentualnie skracanie absencji i weryfikacje nastepnego limitu
            WalidacjaAbsencji retVal = new WalidacjaAbsencji();

            XSlSkPl skPL = Testy.IoC.DajObiekt<ICntrlHarmonogramy>().DajSkladnikPlac(kodAbs);

            KPAbsenc aktualnaAbsencja = null;
            // A correction loads the stored row so that its own usage can be given back to the
            // limit before the new version is measured.
            if (nrAbsencji != null)
                aktualnaAbsencja = DajWierszAbsencji(umowaId.NrEwid, umowaId.TypUmowy, (int)nrAbsencji);

            // The contract's podstDodat selects which group's limit rows and absences are counted.
            string podstDodat = Testy.IoC.DajObiekt<ICntrlZatrudnienie>().DajUmowe(umowaId).podstDodat.ToString();
            KPLimitAbsStan2 stanLimitu = KPEKP_ABS_STAN(rok, kodAbs, umowaId.NrEwid, podstDodat);
            if (stanLimitu.LimitPozostaly != null)
            {
                if (aktualnaAbsencja != null)
                {
                    // Przy korekcie istniejacej absencji na limity patrzymy bez uwzgledniania tej absencji,
                    // bo weryfikowana jest jej nowa wersja.
                    stanLimitu = WykluczAbsencjeZLimitu(stanLimitu, aktualnaAbsencja, skPL.zaliczacSwieta);
                }
                var limitDozostanie = stanLimitu.LimitPozostaly.Value;
                if (czasAbsencji == CzasAbsencjiEnum.DniowaWielodniowa)
                {
                    // Components that count holidays measure the absence in calendar days,
                    // inclusive of both ends.
                    if (skPL.zaliczacSwieta)
                    {
                        int sumaZW = 0;
                        // For kodZusP "331", when the birth year is more than 50 years before rok
                        // and more than 14 days are granted, and shortening is allowed, a Yes/No
                        // message box is shown. On Yes the grant is set to 14 and the excess goes
                        // into sumaZW, which lowers the available days in the next step.
                        if ((skPL.kodZusP == "331") && ((rok - XKOP.DajObiekt("XKP", umowaId.NrEwid).dataUrodz.Year) > 50)
                            && (stanLimitu.LimitPrzyslugujacy.Value.PrzysDni > 14))
                        {
                            var limitPrzyslugujacy = stanLimitu.LimitPrzyslugujacy.Value;
                            if (skracajAbsencje)
                            {
                                if (DialogResult.Yes == MessageBox.Show("Osoba przekroczyła wiek 50 lat. Przysługuje w roku 14 dni." + Environment.NewLine + "Czy zmiejszyć okres obsencji do 14 dni?", "Zdecyduj", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                                {
                                    sumaZW = Convert.ToInt32(stanLimitu.LimitPrzyslugujacy.Value.PrzysDni - 14);
                                    stanLimitu.LimitPrzyslugujacy = new KPLimitPrzyslugujacyRok
                                    {
                                        BODni = limitPrzyslugujacy.BODni,
                                        BOGodz = limitPrzyslugujacy.BOGodz,
                                        PrzysDni = 14,
                                        PrzysGodz = limitPrzyslugujacy.PrzysGodz,
                                        PrzysTel = limitPrzyslugujacy.PrzysTel

                                    };
                                }
                            }
                        }

                        // Example: 10 days remaining, a period of 12 calendar days and sumaZW 0
                        // give −2. With shortening the end moves 2 days earlier; without it the
                        // error reports 2 days.
                        decimal wykorzystRok = limitDozostanie.LimitDni - (okresAbsencji.WyliczDlugosc().Days + 1) - sumaZW;
                        if (wykorzystRok < 0)
                        {
                            if (skracajAbsencje)
                            {
                                // Adding the negative remainder moves the end earlier. When that
                                // end falls before the start, the limit was already used up and an
                                // error is recorded instead.
                                var dataDoSkracwaierzona = okresAbsencji.DataDo.Value.AddDays((int)wykorzystRok);
                                if (okresAbsencji.DataOd.Value <= dataDoSkracwaierzona)
                                {
                                    okresAbsencji = new PrzedzialCzasu(okresAbsencji.DataOd, dataDoSkracwaierzona);
                                    retVal.CzySkroconoAbsencje = true;
                                    retVal.KomentarzeSkrot.Add("Okres absencji skrócono o " + Math.Abs(wykorzystRok).ToString() + " dni, gdyż nastąpiło przekroczenie limitu absencji");
                                }
                                else
                                {
                                    retVal.CzyAbsencjaPoprawna = false;
                                    retVal.KomentarzeBlad.Add("Wyczerpano limit absencji");
                                }
                            }
                            else
                            {
                                retVal.CzyAbsencjaPoprawna = false;
                                retVal.KomentarzeBlad.Add("Przekroczony limit absencji o " + Math.Abs(wykorzystRok).ToString() + " dni");
                            }
                        }
                    }
                    else
                    {
                        DniGodzUrlopowe dniGodz;
                        bool isCzasOK;
                        // Leave-type components are measured in norm-based days from
                        // KPKalCzasUrlop, and other components in working days from KPKalCzasRob.
                        if (skPL.typSkPl == TypySkladnikowPlac.SlownikA.UrlopWypoczynkowy.MaskaTypu)
                            isCzasOK = KPKalCzasUrlop(okresAbsencji.DataOd.Value.Date, okresAbsencji.DataDo.Value.Date, null, umowaId, kodAbs, out dniGodz);
                        else
                        {
                            DniGodzRobocze dniGodzTmp;
                            isCzasOK = KPKalCzasRob(okresAbsencji.DataOd.Value.Date, okresAbsencji.DataDo.Value.Date, umowaId, out dniGodzTmp);
                            dniGodz = new DniGodzUrlopowe { DniUrlopowe = dniGodzTmp.DniRobocze, GodzinyRobocze = dniGodzTmp.GodzinyRobocze };
                        }


                        if (isCzasOK)
                        {
                            // With dopiszPonadLimit and a complete calendar, the method returns at
                            // once with the period unchanged. The on-demand, care and type-level
                            // checks below are then skipped too.
                            if (dopiszPonadLimit)
                            {
                                retVal.OkresAbsencji = okresAbsencji;
                                return retVal;
                            }

                            decimal LimitWyk = limitDozostanie.LimitDni - dniGodz.DniUrlopowe;
                            if (LimitWyk < Decimal.Zero)
                            {
                                if (skracajAbsencje)
                                {
                                    DniGodzRobocze dniGodzKal;
                                    // The new end starts at start + remaining days − 1 and then
                                    // moves forward one day at a time while the remaining whole
                                    // hours (Godziny only) still exceed the hours covered.
                                    // Example: 3 days and 24 hours remain, but the first three
                                    // days hold only 16 hours because of free days, so the end
                                    // keeps moving until the covered hours reach 24.
                                    DateTime iteracja = okresAbsencji.DataOd.Value.AddDays(((int)limitDozostanie.LimitDni) - 1);
                                    KPKalCzasRob(okresAbsencji.DataOd.Value, iteracja, umowaId, out dniGodzKal);
                                    DateTime dataDoSkracwaierzona;

                                    if (limitDozostanie.LimitGodzin.Godziny - dniGodzKal.GodzinyRobocze.Godziny > 0)
                                    {
                                        bool czySkracamy = true;
                                        do
                                        {
                                            DateTime iteracjaDodaj1 = iteracja.AddDays(1);
                                            KPKalCzasRob(okresAbsencji.DataOd.Value, iteracjaDodaj1, umowaId, out dniGodzKal);
                                            if (limitDozostanie.LimitGodzin.Godziny - dniGodzKal.GodzinyRobocze.Godziny > 0)
                                            {
                                                iteracja = iteracjaDodaj1;
                                            }
                                            else
                                            {
                                                czySkracamy = false;
                                            }
                                        } while (czySkracamy);
                                    }

                                    dataDoSkracwaierzona = iteracja;

                                    if (okresAbsencji.DataOd.Value <= dataDoSkracwaierzona)
                                    {
                                        okresAbsencji = new PrzedzialCzasu(okresAbsencji.DataOd, dataDoSkracwaierzona);
                                        retVal.CzySkroconoAbsencje = true;
                                        retVal.KomentarzeSkrot.Add("Okres absencji skrócono o " + Math.Abs(LimitWyk).ToString() + " dni, gdyż nastąpiło przekroczenie limitu absencji");
                                    }
                                    else
                                    {
                                        retVal.CzyAbsencjaPoprawna = false;
                                        retVal.KomentarzeBlad.Add("Wyczerpano limit absencji");
                                    }


                                }
                                else
                                {
                                    retVal.CzyAbsencjaPoprawna = false;
                                    retVal.KomentarzeBlad.Add("Przekroczony limit absencji o " + Math.Abs(LimitWyk).ToString() + " dni.");
                                }
                            }
                        }
                        else
                        {
                            retVal.CzyAbsencjaPoprawna = false;
                            retVal.KomentarzeBlad.Add("Nie można zweryfikować absencji, gdyż w podanym okresie wystąpiły dni bez harmonogramu lub kalendarza");
                        }
                    }
                }
                else // godzinowa czasBsencji
                {
                    if (skPL.typSkPl == TypySkladnikowPlac.SlownikA.UrlopWypoczynkowy.MaskaTypu)
                    {
                        // Hourly leave: the length of the interval is compared with the remaining
                        // hours. Example: 3 hours remaining and an absence from 08:00 to 12:00
                        // give −1 hour; shortening moves the end to 11:00.
                        WymiarCzasuHMS wykorzystano = new WymiarCzasuHMS(okresAbsencji.WyliczDlugosc());
                        WymiarCzasuHMS dostepnyWymiar = limitDozostanie.LimitGodzin - wykorzystano;
                        if (dostepnyWymiar < WymiarCzasuHMS.Zero)
                        {
                            if (skracajAbsencje)
                            {
                                DateTime dataDoSkracwaierzona = okresAbsencji.DataDo.Value.Add(dostepnyWymiar);
                                // A strict comparison is used because an hourly absence that ends
                                // exactly at its start would have zero length.
                                if (okresAbsencji.DataOd.Value < dataDoSkracwaierzona)
                                {
                                    okresAbsencji = new PrzedzialCzasu(okresAbsencji.DataOd, dataDoSkracwaierzona);
                                    retVal.CzySkroconoAbsencje = true;
                                    retVal.KomentarzeSkrot.Add("Okres absencji skrócono o " + Math.Abs(dostepnyWymiar.InfraSqlHM).ToString() + " godzin, gdyż nastąpiło przekroczenie limitu absencji");
                                }
                                else
                                {
                                    retVal.CzyAbsencjaPoprawna = false;
                                    retVal.KomentarzeBlad.Add("Wyczerpano limit absencji");
                                }



                            }
                            else
                            {
                                retVal.CzyAbsencjaPoprawna = false;
                                retVal.KomentarzeBlad.Add("Przekroczony limit absencji o " + Math.Abs(dostepnyWymiar.InfraSqlHM).ToString() + " godzin.");
                            }
                        }
                    }
                }

                // sprawdzenie limityt opieki nad dziecmi
                if (skPL.typSkPl == TypySkladnikowPlac.SlownikA.UrlopOpieka.MaskaTypu)
                {
                    // Care absences: a new one must use the same mode (hours or days) as the first
                    // non-cancelled absence of this type already in the year.
                    KPAbsenc[] wszAbs = KPAbsenc.DajAbsencjeBezAnulowanychDlaTypuWRoku(KPEnumRozszerzenia.DajKod(umowaId.TypUmowy)[0], umowaId.NrEwid, podstDodat,
                        skPL.typSkPl, rok);
                    if (nrAbsencji == null) // przypadek nowej absencji
                    {
                        if ((wszAbs != null) && (wszAbs.Length > 0))
                        {
                            bool isGodzinowa = wszAbs[0].godzinowa.GetValueOrDefault(false);
                            if (((isGodzinowa) && (czasAbsencji == CzasAbsencjiEnum.DniowaWielodniowa)) || ((!isGodzinowa) && (czasAbsencji == CzasAbsencjiEnum.Godzinowa)))
                            {
                                retVal.CzyAbsencjaPoprawna = false;
                                retVal.KomentarzeBlad.Add("Dozwolona tylko absencja " + ((isGodzinowa) ? "w godzinach" : " w dniach"));
                            }
                        }
                    }
                    // For hourly care absences the grant is recomputed as 16 × DecimalEtat from
                    // the calendar row of the start day, and the remaining hours as that grant
                    // minus used hours. When any step in the try fails, the state from
                    // KPEKP_ABS_STAN is used unchanged.
                    if (czasAbsencji == CzasAbsencjiEnum.Godzinowa) // absencja godzinowa
                    {
                        try
                        {
                            KPLimitPrzyslugujacyRok Przyslugujaca = new KPLimitPrzyslugujacyRok();
                            WymiarCzasuHMS roboczedHMS = new WymiarCzasuHMS();
                            DSAbsencje.KPKHPRow wierszKal = KPJakiKalPrac(umowaId.NrEwid, KPEnumRozszerzenia.DajKod(umowaId.TypUmowy), umowaId.NrUmowy, (DateTime)okresAbsencji.DataOd);
                            WymiarEtatu etat = new WymiarEtatu();
                            etat = etat.FromString00L00M(wierszKal.Etat);


                            // Example: DecimalEtat 1 gives 16 hours; with 5 hours used, 11 hours
                            // remain for the check below.
                            decimal hlfDec = 16 * etat.DecimalEtat;
                            roboczedHMS.DecimalHM = hlfDec;
                            Przyslugujaca.PrzysGodz = roboczedHMS;
                            stanLimitu.LimitPrzyslugujacy = Przyslugujaca;

                            stanLimitu.LimitPozostaly = new KPLimitAbsencji { LimitGodzin = roboczedHMS - (stanLimitu.LimitWykorzystany.LimitGodzin) };
                        }
                        catch { }



                        WymiarCzasuHMS wykorzystano = new WymiarCzasuHMS(okresAbsencji.WyliczDlugosc());
                        WymiarCzasuHMS dostepnyWymiar = stanLimitu.LimitPozostaly.Value.LimitGodzin - wykorzystano;
                        if (dostepnyWymiar < WymiarCzasuHMS.Zero)
                        {
                            if (skracajAbsencje)
                            {
                                DateTime dataDoSkracwaierzona = okresAbsencji.DataDo.Value.Add(dostepnyWymiar);
                                if (okresAbsencji.DataOd.Value < dataDoSkracwaierzona)
                                {
                                    okresAbsencji = new PrzedzialCzasu(okresAbsencji.DataOd, dataDoSkracwaierzona);
                                    retVal.CzySkroconoAbsencje = true;
                                    retVal.KomentarzeSkrot.Add("Okres absencji skrócono o " + Math.Abs(dostepnyWymiar.InfraSqlHM).ToString() + " godzin, gdyż nastąpiło przekroczenie limitu absencji");
                                }
                                else
                                {
                                    retVal.CzyAbsencjaPoprawna = false;
                                    retVal.KomentarzeBlad.Add("Wyczerpano limit absencji");
                                }



                            }
                            else
                            {
                                retVal.CzyAbsencjaPoprawna = false;
                                retVal.KomentarzeBlad.Add("Przekroczony limit absencji o " + Math.Abs(dostepnyWymiar.InfraSqlHM).ToString() + " godzin.");
                            }
                        }
                    }
                }

                // weryfikacja
                if (trybUdzielenia == TrybUdzieleniaAbsencjiEnum.NaZadanie &&
                    skPL.typSkPl == TypySkladnikowPlac.SlownikA.UrlopWypoczynkowy.MaskaTypu)
                {
                    // On-demand leave: used on-demand days plus the calendar length of this
                    // absence must not exceed 4. Example: 3 used and a 2-day absence give 5, an
                    // error. This check never shortens the absence.
                    decimal d = stanLimitu.LimitWykorzystany.LimitDniNZ;
                    if (d + okresAbsencji.WyliczDlugosc().Days + 1 > 4)
                    {
                        retVal.CzyAbsencjaPoprawna = false;
                        retVal.KomentarzeBlad.Add("Przekroczony limit trybu \"na żądanie\". Limit roczny wynosi 4 dni a wykorzystano już " + ((int)stanLimitu.LimitWykorzystany.LimitDni) + " dni.");
                    }
                }
            } // limit pozastaly HasValue

            // Weryfikacja limitów typów absencji
            if (czasAbsencji == CzasAbsencjiEnum.DniowaWielodniowa)
            {
                // Type-level limit: when the component type has a nonzero nrTablicyKP and a
                // KPLimityRok row exists, the used days of every code of that type are summed and
                // compared with MaxRok. The edited absence is excluded only for its own code.
                TypSkladnikaPlacy skPlTypySkadnika = new TypSkladnikaPlacy(skPL.sySlowSkPl.ToString(), skPL.typSkPl);
                KPSlTypSkPl typSkladnikaRow = bazaDanych.DajTypSkladnikaWiersz(skPlTypySkadnika);
                if (typSkladnikaRow.nrTablicyKP != 0)
                {

                    DSAbsencje.KPLimityRokRow limitTypuAbsRow = KPDaj_LimitS_Rok(rok, typSkladnikaRow.nrTablicyKP);
                    if (limitTypuAbsRow != null)
                    {
                        KPLimitAbsencji wykorzystanoLimit = new KPLimitAbsencji { LimitDni = 0, LimitGodzin = WymiarCzasuHMS.Zero };
                        string[] skladniki = bazaDanych.DajSkladnikiODanymTypie(skPlTypySkadnika);
                        foreach (string skladnik in skladniki)
                        {
                            // A full KPEKP_ABS_STAN runs per code of the type; each run goes
                            // through KPDaj_GabS_Rok, which may save corrected absence rows.
                            var stanLimituSkladnika = KPEKP_ABS_STAN(rok, skladnik, umowaId.NrEwid, podstDodat);
                            if (skladnik == kodAbs && aktualnaAbsencja != null)
                            {
                                stanLimituSkladnika = WykluczAbsencjeZLimitu(stanLimituSkladnika, aktualnaAbsencja, skPL.zaliczacSwieta);
                            }
                            wykorzystanoLimit.LimitDni += stanLimituSkladnika.LimitWykorzystany.LimitDni;
                            wykorzystanoLimit.LimitDniNZ += stanLimituSkladnika.LimitWykorzystany.LimitDniNZ;
                        }
                        decimal limitTypuAbsPozostalo = limitTypuAbsRow.MaxRok - wykorzystanoLimit.LimitDni;
                        // Remaining type days minus the calendar length of the period, which may
                        // already be shortened above. A negative value is the overrun in days.
                        decimal wykorzystRok= limitTypuAbsPozostalo - ((decimal)(okresAbsencji.WyliczDlugosc().Days + 1));
                        if (wykorzystRok < 0)
                        {
                            if (skracajAbsencje)
                            {
                                var dataDoSkracwaierzona = okresAbsencji.DataDo.Value.AddDays((int)wykorzystRok);
                                if (okresAbsencji.DataOd.Value <= dataDoSkracwaierzona)
                                {
                                    okresAbsencji = new PrzedzialCzasu(okresAbsencji.DataOd, dataDoSkracwaierzona);
                                    retVal.CzySkroconoAbsencje = true;
                                    retVal.KomentarzeSkrot.Add("Okres absencji skrócono o " + Math.Abs(wykorzystRok).ToString() + " dni, gdyż nastąpiło przekroczenie limitu absencji dla typu absencji");
                                }
                                else
                                {
                                    retVal.CzyAbsencjaPoprawna = false;
                                    retVal.KomentarzeBlad.Add("Wyczerpano limit absencji dla typu absencji");
                                }
                            }
                            else
                            {
                                retVal.CzyAbsencjaPoprawna = false;
                                retVal.KomentarzeBlad.Add("Przekroczony limit absencji dla typu o " + Math.Abs(wykorzystRok).ToString() + " dni.");
                            }
                        }
                    }
                }
            }



            // The period returned here is what KPEKP_ABS_Valid compares and what callers that
            // allow shortening should store.
            retVal.OkresAbsencji = okresAbsencji;
            return retVal;
        }

        public KPAbsenc KPEKP_ABS_Zapisz(string modul, KPAbsenc absencja, bool aktualizujKartePracy,
            bool aktualizujHarmonogram, bool ponadLimit = false)
        {
            // Unpacks a stored absence into the full save call. The year is taken from dataOd, and
            // any zawiesza other than 'F' means suspension. nrAbsencji.Value is always passed, so
            // this overload always follows the correction path, and the nullable fields it reads
            // must be set.
            return KPEKP_ABS_Zapisz(absencja.nrEwid.Value, absencja.typUmowy.ToString(), absencja.nrUmowy,
                absencja.kodAbsencji, modul, absencja.dataOd.Value.Year, absencja.wniosekData,
                KPEnumParser.DajTrybUdzieleniaAbsencji(absencja.trybUdzielenia.ToString()),
                absencja.godzinowa.Value ? CzasAbsencjiEnum.Godzinowa : CzasAbsencjiEnum.DniowaWielodniowa,
                absencja.dataOd.Value, absencja.dataDo.Value,
                new WymiarCzasuHMS(absencja.godzRozpocz.Value), new WymiarCzasuHMS(absencja.godzZakoncz.Value),
                absencja.zawiesza.Value == 'F' ? false : true, absencja.syDokumentu, absencja.nrDokumentu
                , absencja.nrAbsencji.Value, absencja.opis10, aktualizujKartePracy, aktualizujHarmonogram, ponadLimit);
        }
        public KPAbsenc KPEKP_ABS_Zapisz(int nrEwid, string typUmowy, string nrUmowy, string kodAbs, string modul, int rok,
            DateTime? dataDok, TrybUdzieleniaAbsencjiEnum trybUdzielenia, CzasAbsencjiEnum czasAbsencji, DateTime odDnia,
            DateTime doDnia, WymiarCzasuHMS odGodz, WymiarCzasuHMS doGodz, bool zawiesza, string syDokum, string nrDokumentu,
            int? nrAbsencji, string opis10DlaChorobowego, bool aktualizujKartePracy, bool aktualizujHarmonogram,
            bool dopiszPonadLimit = false,DateTime? dataUrCzRo=default(DateTime?),char? pokrewienstwo=default(char ?),string nazwiskoImieCzR="",string podstawaPrawna="")
        {
            ICntrlHarmonogramy ch = Testy.IoC.DajObiekt<ICntrlHarmonogramy>();

            // Hourly absences always end on the start date, or on the next date when the end hour
            // is before the start hour (crossing midnight). Day absences get both hours set to
            // zero before validation and storage.
            switch (czasAbsencji)
            {
                case CzasAbsencjiEnum.Godzinowa:
                    doDnia = odDnia.Date;
                    if (doGodz < odGodz)
                    {
                        doDnia = doDnia.AddDays(1);
                    }
                    break;
                case CzasAbsencjiEnum.DniowaWielodniowa:
                    odGodz = WymiarCzasuHMS.Zero;
                    doGodz = WymiarCzasuHMS.Zero;
                    break;
                default:
                    break;
            }
            // Walidacja sposobu wykonania
            string[] komerntarz;
            // Validation runs on the normalised values, and all of its messages are joined into
            // the exception text.
            if (!KPEKP_ABS_Valid(nrEwid, typUmowy, nrUmowy, kodAbs, modul, rok, trybUdzielenia, czasAbsencji, odDnia, doDnia, odGodz, doGodz, nrAbsencji, out komerntarz,
                dopiszPonadLimit))
            {
                throw new ArgumentException("Nie można dopisać lub zmienić absencji a powodu błędów danych: " + Environment.NewLine + string.Join(Environment.NewLine, komerntarz));
            }

            KPAbsenc wierszAbsencji;
            PrzedzialCzasu[] okresyDoObslZmiany=null;
            WymiarCzasuHMS godzLosRobocze= WymiarCzasuHMS.Zero;
            DateTime? dataPocz = null;

            // Correction: the days that changed are the differences of the new and old date ranges
            // in both directions, merged by Scal. Example: old days 1–10 and new days 5–12 give
            // days 1–4 and 11–12. The old hours and old start date are kept for the schedule
            // update.
            if (nrAbsencji != null)
            {
                wierszAbsencji = bazaDanych.DajAbsencje(typUmowy[0], nrEwid, (int)nrAbsencji); 
                PrzedzialCzasu O1 = new PrzedzialCzasu(odDnia.Date, doDnia.Date);
                PrzedzialCzasu O2 = new PrzedzialCzasu(wierszAbsencji.dataOd.Value.Date, wierszAbsencji.dataDo.Value.Date);
                var O1_O2 = O1.RoznicaBezBrzeguDni(O2);
                var O2_O1 = O2.RoznicaBezBrzeguDni(O1);
                okresyDoObslZmiany = PrzedzialCzasu.Scal(O1_O2.Concat(O2_O1).ToArray());
                godzLosRobocze = WymiarCzasuHMS.FromInfraSqlHM(wierszAbsencji.godzRobocze.Value);
                dataPocz = new DateTime?(wierszAbsencji.dataOd.Value.Date);
            }
            else
            {
                // New absence: the whole range counts as changed, a new number is taken, and the
                // continuity dates start empty so that WyliczDatyCiaglasci fills them.
                okresyDoObslZmiany = new PrzedzialCzasu[] { new PrzedzialCzasu(odDnia.Date, doDnia.Date) };
                wierszAbsencji = new KPAbsenc();
                wierszAbsencji.nrEwid = nrEwid;
                wierszAbsencji.typUmowy = typUmowy[0];
                wierszAbsencji.nrUmowy = nrUmowy;
                wierszAbsencji.podstDodat = KPKUPiC.DajObiekt(typUmowy[0], nrEwid, nrUmowy).podstDodat;
                wierszAbsencji.nrAbsencji = bazaDanych.DajKolejnyNumerAbsencji(typUmowy[0], nrEwid);
                wierszAbsencji.anulowanie = false;
                wierszAbsencji.wyPrywatne = false;
                wierszAbsencji.dCiagAbsencji = null;
                wierszAbsencji.dCiagOkresZas = null;
                wierszAbsencji.dCiagPodstawy = null;
                wierszAbsencji.nrAbsAnul = 0;
            }
            
            XSlSkPl xskpl = XSlSkPl.DajObiekt(kodAbs);
            // opis10 is the lower-case mode description cut to 10 characters; components of
            // dictionary 'A' whose type starts with 'C' store the text given by the caller.
            string opis10 = KPEnumRozszerzenia.DajOpis(trybUdzielenia).ToLower();
            opis10 = opis10.Substring(0, Math.Min(opis10.Length, 10));
            if (xskpl.sySlowSkPl == 'A' && xskpl.typSkPl.ToUpper()[0] == 'C')
                wierszAbsencji.opis10 = opis10DlaChorobowego;
            else
                wierszAbsencji.opis10 = opis10;
            // Approval data and the document number are reset only for a new absence or a changed
            // document symbol. In the XKP module a WniosekUrlop document is accepted at once with
            // dataDok and the operator. Either request symbol draws the next document number for
            // the year.
            if (nrAbsencji == null || wierszAbsencji.syDokumentu != syDokum) // Gdy dokumenty sa takie same to mozna zaloyozyc, ze zachodzi forma korekty
            {
                if (modul == XKPConst.SymbolModulu && syDokum == RodzajDokumZrodl.WniosekUrlop.Symbol)
                {
                    wierszAbsencji.wniosekAkceptacja = true;
                    wierszAbsencji.wniosekDataAkcept = dataDok;
                    wierszAbsencji.wniosekOperAkcept = this.upr.Login;
                }
                else
                {
                    wierszAbsencji.wniosekAkceptacja = false;
                    wierszAbsencji.wniosekDataAkcept = null;
                    wierszAbsencji.wniosekOperAkcept = string.Empty;
                }
                if (syDokum == RodzajDokumZrodl.WniosekUrlop.Symbol || syDokum == RodzajDokumZrodl.WniosekUrlopElektroniczny.Symbol)
                    nrDokumentu = bazaDanych.DajKolejnyNrDokumentu(syDokum, rok);
            }
            else if (nrAbsencji != null && wierszAbsencji.syDokumentu == syDokum)
            {
                // Keeping the same request symbol on a correction keeps the stored document
                // number.
                if (syDokum == RodzajDokumZrodl.WniosekUrlop.Symbol ||
                    syDokum == RodzajDokumZrodl.WniosekUrlopElektroniczny.Symbol)
                    nrDokumentu = wierszAbsencji.nrDokumentu;
            }
            

            DniGodzRobocze dGD;
            // An incomplete schedule or calendar is an error outside the XKP module; inside it the
            // partial totals are stored.
            if (!KPKalCzasRob(odDnia, doDnia, nrEwid, typUmowy, nrUmowy, out dGD)
                && modul != XKPConst.SymbolModulu)
                throw new InvalidOperationException("Niekompletny kalendarz w rejestrowanym okresie");


            DateTime godzOd = odDnia.Add(odGodz);
            DateTime godzDo = doDnia.Add(doGodz);
            wierszAbsencji.kodAbsencji = kodAbs;
            wierszAbsencji.dataOd = odDnia;
            wierszAbsencji.dataDo = doDnia;
            wierszAbsencji.godzRozpocz = godzOd;
            wierszAbsencji.godzZakoncz = godzDo;
            wierszAbsencji.godzinowa = czasAbsencji == CzasAbsencjiEnum.Godzinowa;
            if ((bool)wierszAbsencji.godzinowa)
            {
                // Hourly length is end minus start, with 24 added when the end is before the
                // start. Example: 22:00 to 06:00 gives 6 + 24 − 22 = 8 hours.
                decimal lRaz = (doGodz >= odGodz) ? doGodz.DecimalHM : doGodz.DecimalHM + 24;
                decimal lZer = odGodz.DecimalHM;
                WymiarCzasuHMS rozniceGodziny = WymiarCzasuHMS.FromDecimalHM(lRaz - lZer);
                wierszAbsencji.godzRobocze = rozniceGodziny.InfraSqlHM;
                wierszAbsencji.dniKalend = 0;
                wierszAbsencji.dniRobocze = 0;
            }
            else
            {
                // Day absences store inclusive calendar days, plus working days and hours from the
                // schedule or calendar computed above.
                wierszAbsencji.dniKalend = (doDnia - odDnia).Days + 1;
                wierszAbsencji.dniRobocze = dGD.DniRobocze;
                wierszAbsencji.godzRobocze = dGD.GodzinyRobocze.InfraSqlHM;
            }
            wierszAbsencji.trybUdzielenia = KPEnumRozszerzenia.DajKod(trybUdzielenia)[0];
            wierszAbsencji.zawiesza = (zawiesza) ? 'T' : 'F';

            wierszAbsencji.lLMMDD = new WymiarCzasuLMD(odDnia, doDnia).ToString();
            wierszAbsencji.wniosekData = dataDok;
            wierszAbsencji.nrDokumentu = nrDokumentu;
            wierszAbsencji.syDokumentu = syDokum;

            wierszAbsencji.oper = upr.Login;
            wierszAbsencji.dataCzas = DateTime.Now;

            // The child-related date and relationship are set only when given; the name and
            // legal-basis fields are always overwritten, with empty strings by default.
            if (dataUrCzRo.HasValue)
            {
                wierszAbsencji.dataUrodzCzR = dataUrCzRo;
            }
            wierszAbsencji.nazwiskoImieCzR = nazwiskoImieCzR;
            if (  pokrewienstwo.HasValue)
            {
                wierszAbsencji.pokrewienstwoCzR =pokrewienstwo;
            }
            wierszAbsencji.podstawaPrawna = podstawaPrawna;
            // Continuity dates are computed before saving; the flag says whether later absences
            // also need recomputing.
            bool czyZmienilismyDateCiaglosci = WyliczDatyCiaglasci(wierszAbsencji);
            // The transaction is closed here, with isOk as the commit flag, only when this call
            // opened it; otherwise the caller's transaction decides.
            bool trans = bazaDanych.OtworzTransakcje();
            bool isOk = false;
            try
            {
                if (nrAbsencji != null)
                    bazaDanych.ModyfikujAbsencje(wierszAbsencji);
                else
                    bazaDanych.DopiszAbsencje(wierszAbsencji);

                // Continuity changes are pushed to the following absences after the row is saved,
                // so the row is in the database when they are recomputed.
                if (czyZmienilismyDateCiaglosci)
                {
                    ZastosujZmianeDatyCiaglosciAbsencji(wierszAbsencji);
                }

                // With zawiesza set, the contract is suspended for the whole period under the
                // absence code; the time card is then rebuilt only for the changed ranges.
                UmowaIdentyfikator umwId = new UmowaIdentyfikator(nrEwid, KPEnumParser.DajTypUmowy(typUmowy), nrUmowy);
                // Zawieszanie umowy
                if (zawiesza)
                    IoC.DajObiekt<ICntrlZatrudnienie>().KPZawieszenieUmowy(umwId, odDnia, doDnia, kodAbs);

                if (aktualizujKartePracy)
                {
                    foreach (var okres in okresyDoObslZmiany)
                        ch.KPEKP_CZEWID_Aktualizuj(umwId, okres.DataOd.Value, okres.DataDo.Value);
                }

                if (aktualizujHarmonogram)
                {
                    // Hourly absences: a correction first subtracts the old hours from the
                    // schedule row of the old start date, then the new hours are added to the row
                    // of the new start date.
                    if ((bool)wierszAbsencji.godzinowa)
                    {
                        if (nrAbsencji != null)
                        {
                            KPHarmCzP wierszHarmZmyw = ch.DajWierszHarmonogramu((int)wierszAbsencji.nrEwid, wierszAbsencji.typUmowy.ToString(),
                                wierszAbsencji.nrUmowy, (DateTime)dataPocz);
                            if (wierszHarmZmyw != null)
                            {
                                wierszHarmZmyw.godzAbs = (WymiarCzasuHMS.FromInfraSqlHM((decimal)wierszHarmZmyw.godzAbs) - godzLosRobocze).InfraSqlHM;
                                ch.ZapiszZmianyHarmonogramu(wierszHarmZmyw, false, false);
                            }
                        }

                        KPHarmCzP wierszHarm = ch.DajWierszHarmonogramu((int)wierszAbsencji.nrEwid, wierszAbsencji.typUmowy.ToString(),
                              wierszAbsencji.nrUmowy, ((DateTime)wierszAbsencji.dataOd).Date);
                        if (wierszHarm != null)
                        {
                            wierszHarm.godzAbs = (WymiarCzasuHMS.FromInfraSqlHM((decimal)wierszHarm.godzAbs) + WymiarCzasuHMS.FromInfraSqlHM((decimal)wierszAbsencji.godzRobocze)).InfraSqlHM;

                            ch.ZapiszZmianyHarmonogramu(wierszHarm, false, false);
                        }
                    }
                    else
                    {
                        // Day absences: each changed range is either marked in full (godzAbs equal
                        // to nominal hours and the absence number) or cleared in full, depending
                        // on whether the range overlaps the new period.
                        PrzedzialCzasu przedzialAbsencji = new PrzedzialCzasu(wierszAbsencji.dataOd.Value.Date,
                            wierszAbsencji.dataDo.Value.Date);
                        foreach (PrzedzialCzasu okres in okresyDoObslZmiany)
                        {
                            KPHarmCzP[] wierszeHarm = ch.DajWierszeHarmonogramu((int)wierszAbsencji.nrEwid, wierszAbsencji.typUmowy.ToString(),
                              wierszAbsencji.nrUmowy, okres.DataOd.Value, okres.DataDo.Value);

                            foreach (var wiersz in wierszeHarm)
                            {

                                if (okres.PrzecinaSieZ(przedzialAbsencji))
                                {
                                    wiersz.godzAbs = wiersz.godzNomin;
                                    wiersz.nrAbsencji = wierszAbsencji.nrAbsencji;

                                }
                                else
                                {
                                    wiersz.godzAbs = 0;
                                    wiersz.nrAbsencji = null;
                                }
                            }
                            ch.ZapiszZmianyHarmonogramu(wierszeHarm, false, false);
                        }
                        
                    }
                }

                // isOk is set only after all writes succeed, so an exception makes the finally
                // block close an owned transaction without commit.
                isOk = true;
            }
            finally
            {
                if (trans)
                    bazaDanych.ZamknijTransakcje(isOk);
            }

            return wierszAbsencji;
        }

        public void ZastosujZmianeDatyCiaglosciAbsencji(KPAbsenc absencja)
        {
            // Walks the absences that follow the given one's end: the same code, or type "C" when
            // the code's type starts with "C". Each one's continuity dates are recomputed and
            // saved when they change. For other types the walk stops at the first unchanged
            // absence; for "C" types it continues to the last one. Everything runs in one
            // ITransakcjaBD committed on dispose.
            using (ITransakcjaBD trans = IoC.DajObiekt<ITransakcjaBD>())
            {
                string tskl = XSlSkPl.DajTypSkPl(absencja.kodAbsencji).ToUpper();
                bool czySzukacAbsencji = true;
                bool czySzukacAbsCh = tskl.StartsWith("C");
                string typChor = ((czySzukacAbsCh) ? "C" : null);
                TypUmowyEnum typUmowy = KPEnumParser.DajTypUmowy(absencja.typUmowy.Value.ToString());
                TypUmowyOPraceEnum grupa = KPEnumParser.DajTypUmowyOPrace(absencja.podstDodat.Value.ToString());
                KPAbsenc absenc = DajNastenaAbsencjeOKodzieLubTypieBezAnulowanych(typUmowy
                    , absencja.nrEwid.Value, grupa, absencja.kodAbsencji, typChor, (DateTime)absencja.godzZakoncz);
                while (absenc != null && (czySzukacAbsCh || czySzukacAbsencji))
                {
                    czySzukacAbsencji = WyliczDatyCiaglasci(absenc);
                    if (czySzukacAbsencji)
                        absenc.Modyfikuj();
                    if (czySzukacAbsencji || czySzukacAbsCh)
                        absenc = DajNastenaAbsencjeOKodzieLubTypieBezAnulowanych(typUmowy
                            , absencja.nrEwid.Value, grupa, absencja.kodAbsencji, typChor, (DateTime)absenc.godzZakoncz);
                }
                trans.ZatwierdzPrzyDispose();
            }
        }

        public bool WyliczDatyCiaglasci(KPAbsenc absencja)
        {
            // The old values are kept to report at the end whether anything changed, which drives
            // propagation in ZastosujZmianeDatyCiaglosciAbsencji.
            DateTime? sdCA = absencja.dCiagAbsencji;
            DateTime? sdOZ = absencja.dCiagOkresZas;
            DateTime? sdPD = absencja.dCiagPodstawy;

            int nrEwid = (int)absencja.nrEwid;
            string typSkAbs = XSlSkPl.DajTypSkPl(absencja.kodAbsencji);
            DateTime dataOd = (DateTime)absencja.dataOd;
            TypUmowyOPraceEnum grupa = KPEnumParser.DajTypUmowyOPrace(absencja.podstDodat.ToString());
            TypUmowyEnum typUmowy = KPEnumParser.DajTypUmowy(absencja.typUmowy.ToString());
            KPAbsenc absPop;

            // dCiagAbsencji starts at this absence's start and moves back through earlier absences
            // of the same code. The walk continues while the absence found ends on the day before
            // dataOd, and it stops at the first one that already carries a dCiagAbsencji, taking
            // that value.
            absencja.dCiagAbsencji = absencja.dataOd;
            absPop = DajPoprzedniaAbsencjeBezAnulowanychBezBiezacej(typUmowy, nrEwid, grupa, absencja.kodAbsencji, dataOd, (int)absencja.nrAbsencji);
            while (!(absPop == null || !(((DateTime)absPop.dataDo).AddDays(1) == dataOd)))
            {
                if (absPop.dCiagAbsencji != null)
                {
                    absencja.dCiagAbsencji = absPop.dCiagAbsencji;
                    break;
                }
                absencja.dCiagAbsencji = absPop.dataOd;
                absPop = DajPoprzedniaAbsencjeBezAnulowanychBezBiezacej(typUmowy, nrEwid, grupa, absencja.kodAbsencji, (DateTime)absPop.dataOd, (int)absencja.nrAbsencji);
            }

            // obsluga choroby
            if (typSkAbs.ToUpper().StartsWith("C"))
            {
                // For type "C", dCiagOkresZas walks back through earlier "C" absences while the
                // one found ends less than 60 days before dataOd, taking the first stored value or
                // the earliest start met.
                KPAbsenc absPopCh = DajPoprzedniaAbsencjeBezAnulowanychDlaTypuBezBiezacej(typUmowy, nrEwid, grupa, "C", dataOd, (int)absencja.nrAbsencji);
                absencja.dCiagOkresZas = absencja.dataOd;
                while (!(absPopCh == null || !(((DateTime)absPopCh.dataDo).AddDays(60) > dataOd)))
                {
                    if (absPopCh.dCiagOkresZas != null)
                    {
                        absencja.dCiagOkresZas = absPopCh.dCiagOkresZas;
                        break;
                    }
                    absencja.dCiagOkresZas = absPopCh.dataOd;
                    absPopCh = DajPoprzedniaAbsencjeBezAnulowanychDlaTypuBezBiezacej(typUmowy, nrEwid, grupa, "C", (DateTime)absPopCh.dataOd, (int)absencja.nrAbsencji);
                }

                // dCiagPodstawy = dCiagAbsencji - chyba ze spelniony warunek ustalający inna podstawę
                absencja.dCiagPodstawy = absencja.dataOd;
                KPAbsenc absPopPodChor = DajPoprzedniaAbsencjeBezAnulowanychDlaTypuBezBiezacej(typUmowy, nrEwid, grupa, "C", dataOd, (int)absencja.nrAbsencji);
                // dCiagPodstawy walks back while an earlier "C" absence ends within the three
                // calendar months after its end month. Example: an absence ending in month M still
                // links when dataOd falls on or before the last day of month M+3.
                while (!(absPopPodChor == null || !(new RokMiesiac(((DateTime)absPopPodChor.dataDo)).KoniecMiesiaca.AddDays(1).AddMonths(3).AddDays(-1) >= dataOd)))
                {
                    if (absPopPodChor.dCiagPodstawy != null)
                    {
                        absencja.dCiagPodstawy = absPopPodChor.dCiagPodstawy;
                        break;
                    }
                    absencja.dCiagPodstawy = absPopPodChor.dataOd;
                    absPopPodChor = DajPoprzedniaAbsencjeBezAnulowanychDlaTypuBezBiezacej(typUmowy, nrEwid, grupa, "C", (DateTime)absPopPodChor.dataOd, (int)absencja.nrAbsencji);
                }

                // When the etat, read from the changes newest first, changed after the start of
                // the basis month and up to the end of the continuity month, the basis is reset to
                // dCiagAbsencji.
                RokMiesiac miesiacPodstawy = new RokMiesiac((DateTime)absencja.dCiagPodstawy);
                RokMiesiac miesiacAbsencji = new RokMiesiac((DateTime)absencja.dCiagAbsencji);
                ZmianaWarunkowZatrudnienia[] zmWarZtrPrac = KPKHP.DajZmianyWarunkowZatrudnienia(nrEwid, KPEnumRozszerzenia.DajKod(typUmowy)[0],
                    KPEnumRozszerzenia.DajKod(grupa)[0], miesiacAbsencji.KoniecMiesiaca);
                Array.Reverse(zmWarZtrPrac);
                string etatDataCiagAbs = zmWarZtrPrac[0].Etat;
                ZmianaWarunkowZatrudnienia nastZmWarZtrPr = zmWarZtrPrac.Where(z => z.Etat != etatDataCiagAbs).FirstOrDefault();
                if (nastZmWarZtrPr != null && nastZmWarZtrPr.DataZmianyNast != null
                    && nastZmWarZtrPr.DataZmianyNast > miesiacPodstawy.PoczatekMiesiaca && nastZmWarZtrPr.DataZmianyNast <= miesiacAbsencji.KoniecMiesiaca)
                {
                    absencja.dCiagPodstawy = absencja.dCiagAbsencji;
                }
            }
            else if (typSkAbs.ToUpper() == "W")
            {
                // For type "W", the basis is taken from the previous "W" absence when it ends on
                // or after the last day before this start that is not a holiday, Saturday or
                // Sunday. Example: a Monday start with the previous one ending on Friday links.
                absencja.dCiagOkresZas = null;
                DateTime dataNajw = ((DateTime)absencja.dataOd).Date.AddDays(-1);
                dataNajw = XSwieta.DajDateBezSwiatSobotNiedzielWstecz(dataNajw);

                KPAbsenc abswWst = DajPoprzedniaAbsencjeBezAnulowanychDlaTypuBezBiezacej(typUmowy, nrEwid, grupa, "W", dataOd, (int)absencja.nrAbsencji);
                if (!(abswWst == null || !(((DateTime)abswWst.dataDo).Date >= dataNajw)))
                {
                    absencja.dCiagPodstawy = abswWst.dCiagPodstawy;
                }
                else
                {
                    absencja.dCiagPodstawy = absencja.dCiagAbsencji;
                }
            }
            else
            {
                // Other types have no benefit-period date, and their basis equals dCiagAbsencji.
                absencja.dCiagOkresZas = null;
                absencja.dCiagPodstawy = absencja.dCiagAbsencji;
            }

            return absencja.dCiagAbsencji != sdCA || absencja.dCiagOkresZas != sdOZ || absencja.dCiagPodstawy != sdPD;
        }

        /// <summary>
        /// This and the following Daj/CzyIstnieje members delegate straight to bazaDanych and add
        /// no logic of their own.
        /// </summary>
        public KPAbsenc[] DajAbsejceDlaDnia(UmowaIdentyfikator umowaId, DateTime dataDD)
        {
            return bazaDanych.DajAbsencjeNaDzien(umowaId, dataDD);
        }

        public string DajNazweAbsencji(string kodAbsencji)
        {
            return bazaDanych.DajNazweAbsencji(kodAbsencji);
        }

        public bool CzyIstniejeAbsencjaNaDzien(UmowaIdentyfikator umowaId, DateTime dataDD)
        {
            return bazaDanych.CzyIstniejeAbsencjaNaDzien(umowaId, dataDD);
        }

        public KPAbsenc[] DajAbsencjeNaDzienOKodzie(UmowaIdentyfikator umowaId, DateTime dataDD, string kodAbs)
        {
            return bazaDanych.DajAbsencjeNaDzienOKodzie(umowaId, dataDD, kodAbs);
        }

        public PrzedzialCzasu[] DajCzasAbsencjiGodzinowychWDniu(UmowaIdentyfikator umowaId, DateTime dataDD)
        {
            return bazaDanych.DajCzasAbsencjiGodzinowychWDniu(umowaId, dataDD);
        }

        public bool CzyIstniejeAbsencjaDziennaNaDzien(UmowaIdentyfikator umowaId, DateTime dataDD)
        {
            return bazaDanych.CzyIstniejeAbsencjaDziennaNaDzien(umowaId, dataDD);
        }

        public KPAbsenc[] DajAbsencjeWOkresie(UmowaIdentyfikator umowaId, DateTime dataOd, DateTime dataDo, bool pominAnulowane)
        {
            return bazaDanych.DajAbsencjeWOkresie(umowaId, dataOd, dataDo, pominAnulowane);
        }

        public KPAbsenc[] DajAbsencjeWOkresie(UmowaIdentyfikator umowaId, PrzedzialCzasu okres, bool pominAnulowane)
        {
            return bazaDanych.DajAbsencjeWOkresie(umowaId, okres, pominAnulowane);
        }

        public KPAbsenc[] DajAbsencjeWOkresie(string kodAbs, UmowaIdentyfikator umowaId, DateTime dataOd, DateTime dataDo, bool pominAnulowane)
        {
            return bazaDanych.DajAbsencjeWOkresie(kodAbs, umowaId, dataOd, dataDo, pominAnulowane);
        }

        public KPAbsenc[] DajAbsencjeWOkresie(string kodAbs, int nrEwid, char typUmowy, char podstDodat, DateTime dataOd, DateTime dataDo, bool pominAnulowane)
        {
            return bazaDanych.DajAbsencjeWOkresie(kodAbs, nrEwid, typUmowy, podstDodat, dataOd, dataDo, pominAnulowane);
        }

        public KPAbsenc[] DajAbsencjeWOkresie(PrzedzialCzasu okres, bool pominAnulowane)
        {
            return bazaDanych.DajAbsencjeWOkresie(okres, pominAnulowane);
        }

        public KPAbsenc[] DajAbsencjeDoWyliczeniaPodstawyZasilku(int nrEwid, char typUmowy, char podstDodat, RokMiesiac rokMiesiac)
        {
            return bazaDanych.DajAbsencjeDoWyliczeniaPodstawyZasilku(nrEwid, typUmowy, podstDodat, rokMiesiac);
        }

        public KPAbsenc DajWierszAbsencji(int nrEwid, TypUmowyEnum typUmowy, int nrAbsencji)
        {
            return bazaDanych.DajWierszAbsencji(nrEwid, typUmowy, nrAbsencji);
        }

        public KPAbsenc DajWierszAbsencji(AbsencjaIdentyfikator absencjaId)
        {
            return DajWierszAbsencji(absencjaId.NrEwid, absencjaId.TypUmowy, absencjaId.NrAbsencji);
        }

        public KPAbsenc DajPoprzedniaAbsencjeBezAnulowanych(TypUmowyEnum typUmowy, int nrEwid, TypUmowyOPraceEnum podstDodat, string kodAbsencji, DateTime dataOdAbsencji)
        {
            return bazaDanych.DajPoprzedniaAbsencjeBezAnulowanych(typUmowy, nrEwid, podstDodat, kodAbsencji, dataOdAbsencji);
        }

        /// <summary>
        /// The BezBiezacej variants skip the given absence number, so WyliczDatyCiaglasci never
        /// finds the edited absence as its own predecessor.
        /// </summary>
        public KPAbsenc DajPoprzedniaAbsencjeBezAnulowanychBezBiezacej(TypUmowyEnum typUmowy, int nrEwid, TypUmowyOPraceEnum podstDodat, string kodAbsencji, DateTime dataOdAbsencji, int nrAbsencjiPomijany)
        {
            return bazaDanych.DajPoprzedniaAbsencjeBezAnulowanychBezBiezacej(typUmowy, nrEwid, podstDodat, kodAbsencji, dataOdAbsencji, nrAbsencjiPomijany);
        }

        public KPAbsenc DajPoprzedniaAbsencjeBezAnulowanychDlaTypu(TypUmowyEnum typUmowy, int nrEwid, TypUmowyOPraceEnum podstDodat, string typAbsencji, DateTime dataOdAbsencji)
        {
            return bazaDanych.DajPoprzedniaAbsencjeBezAnulowanychDlaTypu(typUmowy, nrEwid, podstDodat, typAbsencji, dataOdAbsencji);
        }

        public KPAbsenc DajPoprzedniaAbsencjeBezAnulowanychDlaTypuBezBiezacej(TypUmowyEnum typUmowy, int nrEwid, TypUmowyOPraceEnum podstDodat, string typAbsencji, DateTime dataOdAbsencji, int nrAbsencjiPomijany)
        {
            return bazaDanych.DajPoprzedniaAbsencjeBezAnulowanychDlaTypuBezBiezacej(typUmowy, nrEwid, podstDodat, typAbsencji, dataOdAbsencji, nrAbsencjiPomijany);
        }

        public KPAbsenc DajNastenaAbsencjeOKodzieLubTypieBezAnulowanych(TypUmowyEnum typUmowy, int nrEwid, TypUmowyOPraceEnum podstDodat, string kodAbsencji, string typAbsencji, DateTime dataDoAbsencji)
        {
            return bazaDanych.DajNastenaAbsencjeOKodzieLubTypieBezAnulowanych(typUmowy, nrEwid, podstDodat, kodAbsencji, typAbsencji, dataDoAbsencji);
        }

        public void UsunAbsencje(KPAbsenc absencja)
        {
            // All steps run in one ITransakcjaBD that is committed on dispose: undoing the
            // suspension, removing linked time-off pickups and schedule entries, deleting the row,
            // rebuilding the time card and recomputing the following absences.
            IDaneHarmonogramy dh = Testy.IoC.DajObiekt<IDaneHarmonogramy>();
            ICntrlHarmonogramy ch = Testy.IoC.DajObiekt<ICntrlHarmonogramy>();
            using (ITransakcjaBD trans = IoC.DajObiekt<ITransakcjaBD>())
            {
                UmowaIdentyfikator umowaId = new UmowaIdentyfikator((int)absencja.nrEwid,
                    KPEnumParser.DajTypUmowy(absencja.typUmowy.Value.ToString()), absencja.nrUmowy);
                if (absencja.zawiesza.HasValue)
                {
                    // The suspension is undone only for accepted requests, matching
                    // AkceptujAbsencje, which suspends on acceptance.
                    if (absencja.zawiesza != 'F' &&
                        absencja.wniosekAkceptacja.Value)
                        IoC.DajObiekt<ICntrlZatrudnienie>().KPCofnijZawieszenieUmowy(umowaId, (DateTime)absencja.dataOd);
                }
                // Usuwa odbior wolnego
                dh.UsunOdbiorWolnegoZwiazanyZAbsencja((int)absencja.nrEwid, KPEnumParser.DajTypUmowy(absencja.typUmowy.Value.ToString()), (int)absencja.nrAbsencji);
                // Usuwa zakodowane wejscia z karty prący
                dh.UsunAbsencjeZHarmonogramu((int)absencja.nrEwid, KPEnumParser.DajTypUmowy(absencja.typUmowy.ToString()), (int)absencja.nrAbsencji);
                bazaDanych.UsunWierszAbsencji(absencja);
                ch.KPEKP_CZEWID_Generuj(umowaId, (DateTime)absencja.dataOd, (DateTime)absencja.dataDo);
                // Continuity is recomputed after the delete, so the following absences no longer
                // find the deleted one as a predecessor.
                ZastosujZmianeDatyCiaglosciAbsencji(absencja);

                trans.ZatwierdzPrzyDispose();
            }
        }

        /// <summary>
        /// Anulowanie absencji, zgodnie z procedurami ręcznego anulowania absencji
        /// </summary>
        /// <param name="absencja">Absencja do anulowania</param>
        /// <returns>Wpis służący do anulowania absencji</returns>
        public KPAbsenc AnulujAbsence(KPAbsenc absencja)
        {
            // Whether a suspension must be undone is read before zawiesza is overwritten with 'F'
            // on the next line.
            bool toAnul = absencja.zawiesza.HasValue ? absencja.zawiesza != 'F' : false;
            absencja.zawiesza = 'F';
            absencja.anulowanie = true;
            absencja.dataAnul = DateTime.Now;

            // The cancelling entry is a copy with days and hours negated, nrAbsAnul pointing to
            // the original and a new number. Example: dniKalend 5 becomes −5, so sums over both
            // rows net to zero.
            KPAbsenc wpisNowy = new KPAbsenc(absencja);
            wpisNowy.nrAbsAnul = absencja.nrAbsencji;
            wpisNowy.dniKalend = -1 * (int)wpisNowy.dniKalend;
            wpisNowy.dniRobocze = -1 * (int)wpisNowy.dniRobocze;
            wpisNowy.godzRobocze = (-1) * (decimal)wpisNowy.godzRobocze;
            wpisNowy.opis10 = "Anulowanie";
            wpisNowy.nrAbsencji = bazaDanych.DajKolejnyNumerAbsencji((char)wpisNowy.typUmowy, (int)wpisNowy.nrEwid);

            IDaneHarmonogramy dh = IoC.DajObiekt<IDaneHarmonogramy>();
            using (ITransakcjaBD trans = IoC.DajObiekt<ITransakcjaBD>())
            {
                // Usuwa odbior wolnego
                dh.UsunOdbiorWolnegoZwiazanyZAbsencja((int)absencja.nrEwid, KPEnumParser.DajTypUmowy(absencja.typUmowy.Value.ToString()), (int)absencja.nrAbsencji);

                // The original row is kept, marked as cancelled with dataAnul, and the cancelling
                // copy is added in the same transaction.
                bazaDanych.DopiszAbsencje(wpisNowy);
                bazaDanych.ModyfikujAbsencje(absencja);

                ZastosujZmianeDatyCiaglosciAbsencji(absencja);

                if (toAnul)
                {
                    ICntrlZatrudnienie cz = IoC.DajObiekt<ICntrlZatrudnienie>();
                    UmowaIdentyfikator umowaAbs = new UmowaIdentyfikator((int)absencja.nrEwid, KPEnumParser.DajTypUmowy(absencja.typUmowy.Value.ToString()), absencja.nrUmowy);
                    cz.KPCofnijZawieszenieUmowy(umowaAbs, (DateTime)absencja.dataOd);
                }
                trans.ZatwierdzPrzyDispose();
            }
            return wpisNowy;
        }

        /// <summary>
        /// Zastosowywuje zmiany wymagane w slownikowych w trakcie akceptacji/nasracji wniosku
        /// </summary>
        /// <param name="absencja">Wereja absenccji z wnioskeim okreslajaca zachowanie w aplikacji</param>
        public void AkceptujAbsencje(KPAbsenc absencja)
        {
            // A request can be accepted only once; wniosekAkceptacja must be non-null or reading
            // Value throws.
            if (absencja.wniosekAkceptacja.Value)
            {
                throw new InvalidOperationException("Wniosek urlopowy: " + absencja.nrEwid + " " + absencja.typUmowy + " " + absencja.nrAbsencji
                    + " został już zaakceptowany. Nie można go zaakceptować ponownie.");
            }

            IDaneWspolne bazaDDanychWsp = Testy.IoC.DajObiekt<IDaneWspolne>();



            absencja.wniosekAkceptacja = true;


            absencja.wniosekOperAkcept = upr.Login;
            // The acceptance time comes from the database server's clock, not from the local
            // machine.
            absencja.wniosekDataAkcept = bazaDDanychWsp.DajDateCzasSerwera();

            bool trans = bazaDanych.OtworzTransakcje();
            bool isOk = false;
            try
            {
                bazaDanych.ModyfikujAbsencje(absencja);
                // A suspending absence suspends its contract for the whole period when it is
                // accepted; UsunAbsencje undoes this only for accepted rows.
                if (absencja.zawiesza.Value == 'T')
                {
                    ICntrlZatrudnienie cz = Testy.IoC.DajObiekt<ICntrlZatrudnienie>();
                    UmowaIdentyfikator umId = new UmowaIdentyfikator((int)absencja.nrEwid,
                       KPEnumParser.DajTypUmowy(absencja.typUmowy.Value.ToString()), absencja.nrUmowy);
                    cz.KPZawieszenieUmowy(umId, (DateTime)absencja.dataOd, (DateTime)absencja.dataDo, absencja.kodAbsencji);
                }
                isOk = true;
            }
            finally
            {
                if (trans)
                    bazaDanych.ZamknijTransakcje(isOk);
            }
        }

        public void DajDaneOAbsencjachWydruk(DSRobAbsencje.ROBAbsencjeDataTable dt,
            PrzedzialCzasu okresCzasu, string typUmowy)
        {
            // The data objects are resolved from IoC here rather than taken from bazaDanych. The
            // table is filled for the period, and then each row gets its name, clipped dates, day
            // and hour counts and organisational unit.
            IDaneAbsencje bazaDanychAbs = Testy.IoC.DajObiekt<IDaneAbsencje>();
            IDaneHarmonogramy bazaDanychHarm = Testy.IoC.DajObiekt<IDaneHarmonogramy>();
            bazaDanychAbs.DajDaneZestawienieAbsencjiWydruk(dt, (DateTime)okresCzasu.DataOd, (DateTime)okresCzasu.DataDo);
            ICntrlKPWspolne obslWspolne = Testy.IoC.DajObiekt<ICntrlKPWspolne>();
            // Employee numbers are collected so that all names can be fetched in one call.
            int[] nrEwidsy = new int[dt.Rows.Count];
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                nrEwidsy[i] = dt[i].NrEwid;
            }
            DSXKOPNazwiskoImiona ds = obslWspolne.DajNazwiskoImionaOsob("XKP", nrEwidsy);

            foreach (DSRobAbsencje.ROBAbsencjeRow rowAbs in dt.Rows)
            {
                rowAbs.NazwiskoImiona = ds.XKOP.FindBySySlowNrEwid("XKP", rowAbs.NrEwid).NazwiskoIImiona;
                // Dates are clipped to the period before any counting, so totals cover only the
                // part inside it.
                if (rowAbs.DataOd < okresCzasu.DataOd.Value)
                    rowAbs.DataOd = okresCzasu.DataOd.Value;
                if (rowAbs.DataDo > okresCzasu.DataDo.Value)
                    rowAbs.DataDo = okresCzasu.DataDo.Value;
                if (rowAbs.Godzinowa)
                {
                    rowAbs.LiczbaDniRob = 0;
                    // Hourly rows take hours as the difference of end and start times; day rows
                    // count from the schedule or calendar over the clipped range.
                    rowAbs.LiczbaGodzRob = (new WymiarCzasuHMS(rowAbs.GodzZakoncz) - new WymiarCzasuHMS(rowAbs.GodzRozpocz)).InfraSqlHM;
                }
                else
                {
                    DniGodzRobocze dgr;
                    KPKalCzasRob(rowAbs.DataOd, rowAbs.DataDo, rowAbs.NrEwid, rowAbs.TypUmowy, rowAbs.NrUmowy,
                        out dgr);
                    rowAbs.LiczbaDniRob = (short)dgr.DniRobocze;
                    rowAbs.LiczbaGodzRob = dgr.GodzinyRobocze.InfraSqlHM;
                }
                // The organisational unit is the one valid on the last day of the period, for
                // every row.
                var kom = bazaDanychHarm.DajKomorkePracownikaNaDzien(new UmowaIdentyfikator(rowAbs.NrEwid, KPEnumParser.DajTypUmowy(rowAbs.TypUmowy), rowAbs.NrUmowy), okresCzasu.DataDo.Value);
                rowAbs.Komorka=kom.Symbol ;
                rowAbs.KomorkaOpis=kom.Opis;
                if (rowAbs.Godzinowa)
                    rowAbs.LiczbaDniKal = 0;
                else
                    rowAbs.LiczbaDniKal = (short)(rowAbs.DataDo.Subtract(rowAbs.DataOd).Add(new TimeSpan(1, 0, 0, 0)).Days);
                // On-demand days equal working days for rows with TrybUdzielenia "T" and 0
                // otherwise.
                if (rowAbs.TrybUdzielenia == "T")
                    rowAbs.DniNaZadanie = rowAbs.LiczbaDniRob;
                else
                    rowAbs.DniNaZadanie = 0;

                // Every contract type other than "1" is printed as "2".
                if (rowAbs.TypUmowy != "1")
                    rowAbs.TypUmowy = "2";

            }
        }

        /// <summary>
        /// Same table filling, loaded by period exactly as in the other overload, but names are
        /// fetched for nrEwid only and every row gets the name from the first XKOP row.
        /// </summary>
        public void DajDaneOAbsencjachWydruk(DSRobAbsencje.ROBAbsencjeDataTable dt,
            PrzedzialCzasu okresCzasu, int nrEwid)
        {
            IDaneAbsencje bazaDanychAbs = Testy.IoC.DajObiekt<IDaneAbsencje>();
            IDaneHarmonogramy bazaDanychHarm = Testy.IoC.DajObiekt<IDaneHarmonogramy>();
            bazaDanychAbs.DajDaneZestawienieAbsencjiWydruk(dt, (DateTime)okresCzasu.DataOd, (DateTime)okresCzasu.DataDo);
            ICntrlKPWspolne obslWspolne = Testy.IoC.DajObiekt<ICntrlKPWspolne>();
            int[] nrEwidsy = new int[] { nrEwid };
            DSXKOPNazwiskoImiona ds = obslWspolne.DajNazwiskoImionaOsob("XKP", nrEwidsy);

            foreach (DSRobAbsencje.ROBAbsencjeRow rowAbs in dt.Rows)
            {
                rowAbs.NazwiskoImiona = ds.XKOP[0].NazwiskoIImiona;
                if (rowAbs.DataOd < okresCzasu.DataOd.Value)
                    rowAbs.DataOd = okresCzasu.DataOd.Value;
                if (rowAbs.DataDo > okresCzasu.DataDo.Value)
                    rowAbs.DataDo = okresCzasu.DataDo.Value;
                if (rowAbs.Godzinowa)
                {
                    rowAbs.LiczbaDniRob = 0;
                    rowAbs.LiczbaGodzRob = (new WymiarCzasuHMS(rowAbs.GodzZakoncz) - new WymiarCzasuHMS(rowAbs.GodzRozpocz)).InfraSqlHM;
                }
                else
                {
                    DniGodzRobocze dgr;
                    KPKalCzasRob(rowAbs.DataOd, rowAbs.DataDo, rowAbs.NrEwid, rowAbs.TypUmowy, rowAbs.NrUmowy,
                        out dgr);
                    rowAbs.LiczbaDniRob = (short)dgr.DniRobocze;
                    rowAbs.LiczbaGodzRob = dgr.GodzinyRobocze.InfraSqlHM;
                }
                var kom = bazaDanychHarm.DajKomorkePracownikaNaDzien(new UmowaIdentyfikator(rowAbs.NrEwid, KPEnumParser.DajTypUmowy(rowAbs.TypUmowy), rowAbs.NrUmowy), okresCzasu.DataDo.Value);
                rowAbs.Komorka = kom.Symbol;
                rowAbs.KomorkaOpis = kom.Opis;
                if (rowAbs.Godzinowa)
                    rowAbs.LiczbaDniKal = 0;
                else
                    rowAbs.LiczbaDniKal = (short)(rowAbs.DataDo.Subtract(rowAbs.DataOd).Add(new TimeSpan(1, 0, 0, 0)).Days);
                if (rowAbs.TrybUdzielenia == "T")
                    rowAbs.DniNaZadanie = rowAbs.LiczbaDniRob;
                else
                    rowAbs.DniNaZadanie = 0;

                if (rowAbs.TypUmowy != "1")
                    rowAbs.TypUmowy = "2";

            }
        }

        /// <summary>
        /// This and the following limit and holiday queries, up to CzyZaliczacSwietaDlaAbsencji,
        /// delegate straight to bazaDanych.
        /// </summary>
        public bool CzyIstniejaLimitAbsPrac(int nrEwid, TypUmowyOPraceEnum podstDodat, string kodAbs, int rok)
        {
            return bazaDanych.CzyIstniejaLimitAbsPrac(nrEwid, podstDodat, kodAbs, rok);
        }

        public bool CzyIstniejaLimitAbsPrac(int nrEwid, TypUmowyOPraceEnum podstDodat, string kodAbs, int rok, DateTime dataZmiany)
        {
            return bazaDanych.CzyIstniejaLimitAbsPrac(nrEwid, podstDodat, kodAbs, rok, dataZmiany);
        }

        public KPLimitAbsencji DajSumeLimitowAbsencjiPrac(int nrEwid, TypUmowyOPraceEnum podstDodat, string kodAbs, int rok)
        {
            return bazaDanych.DajSumeLimitowAbsencjiPrac(nrEwid, podstDodat, kodAbs, rok);
        }

        public KPLimitAbsencji DajSumeLimitowAbsencjiPracBezAkcji(int nrEwid, TypUmowyOPraceEnum podstDodat, string kodAbs, int rok, string[] akcjeWylaczone)
        {
            return bazaDanych.DajSumeLimitowAbsencjiPracBezAkcji(nrEwid, podstDodat, kodAbs, rok, akcjeWylaczone);
        }

        public KPLimitAbsencji DajSumeLimitowAbsencjiPracBezAkcji(int nrEwid, TypUmowyOPraceEnum podstDodat, string kodAbs, DateTime doDaty, int? lpZapisu,
            string[] akcjeWylaczone)
        {
            return bazaDanych.DajSumeLimitowAbsencjiPracBezAkcji(nrEwid, podstDodat, kodAbs, doDaty, lpZapisu, akcjeWylaczone);
        }

        public bool CzyZaliczacSwietaDlaAbsencji(string kodAbsencji)
        {
            return bazaDanych.CzyZaliczacSwietaDlaAbsencji(kodAbsencji);

        }

        /// <summary>
        /// Kalkuluje czas urlopu w okresie z odpowiednimi limitami czasowymi
        /// </summary>
        /// <param name="odDnia">Data od</param>
        /// <param name="doDnia">Data do</param>
        /// <param name="godzRobocze">Godziny robocze, jesli wykorzystuje sie urlop godzinowy a nie dzienny w najnowszych przepisach</param>
        /// <param name="umowaId">Identyfikator umowy</param>
        /// <param name="kodAbs">Klucz rozliczeniowy absencji</param>
        /// <param name="dniGodzUrlop">Wynik liczenia w zależnośći od limutu godz/dni</param>
        /// <returns>Flaga poprwneości kalkulacji, false gdy zabraknie dni harmonogomowych lub z kalendarza</returns>
        public bool KPKalCzasUrlop(DateTime odDnia, DateTime doDnia, WymiarCzasuHMS? godzRobocze, UmowaIdentyfikator umowaId, string kodAbs,
         out DniGodzUrlopowe dniGodzUrlop)
        {
            // Splits the range at the dataUprawn of limit rows with a nonzero daily norm. Each
            // part's hours, from KPKalCzasRob or from godzRobocze, are divided by the daily norm
            // of the row in force and rounded to 3 decimals. Example: 24 hours at a 6-hour norm
            // give 4.000 days.
            bool retVal = true;
            dniGodzUrlop = new DniGodzUrlopowe();
            KPKUPiC kupic = Testy.IoC.DajObiekt<ICntrlZatrudnienie>().DajUmowe(umowaId);
            KPLimityAbsPrac[] limityAbsencji = bazaDanych.DajLimityAbsencjiRokDlaUmowySkaldnika(umowaId.NrEwid, odDnia.Year, KPEnumParser.DajTypUmowyOPrace(kupic.podstDodat.ToString()), kodAbs);
            // Rows that start after doDnia cannot affect the range and are dropped; the others are
            // sorted by date for the search below.
            limityAbsencji = limityAbsencji.Where(limit => limit.normaDob != 0 && limit.dataUprawn <= doDnia).OrderBy(limit => limit.dataUprawn).ToArray();
            int indeks = 0;
            // indeks stops at the first row starting after odDnia and then steps back one, leaving
            // the last row in force on odDnia, or −1 when no row starts on or before odDnia.
            for (; indeks < limityAbsencji.Length; indeks++)
            {
                if (limityAbsencji[indeks].dataUprawn > odDnia)
                    break;
            }
            indeks--;

            if (indeks >= 0)
            {
                DateTime dataPoczPrzedz = odDnia;
                DateTime dataKonPrzedz = DateTime.MinValue;
                KPLimityAbsPrac limit = limityAbsencji[indeks];
                while (dataKonPrzedz < doDnia)
                {
                    // The next row after the current one ends the part the day before its
                    // dataUprawn; the last part ends at doDnia.
                    KPLimityAbsPrac limitAbsNast = limityAbsencji.Where(l => l.dataUprawn > limit.dataUprawn).FirstOrDefault();
                    if (limitAbsNast != null)
                        dataKonPrzedz = Math2.Min(doDnia, limitAbsNast.dataUprawn.AddDays(-1));
                    else
                        dataKonPrzedz = doDnia;

                    DniGodzRobocze dniGodz;
                    if (godzRobocze == null)
                    {
                        bool isOk = KPKalCzasRob(dataPoczPrzedz, dataKonPrzedz, umowaId, out dniGodz);
                        retVal &= isOk;
                    }
                    else
                    {
                        dniGodz.DniRobocze = 0;
                        dniGodz.GodzinyRobocze = (WymiarCzasuHMS)godzRobocze;
                    }
                    dniGodzUrlop.GodzinyRobocze += dniGodz.GodzinyRobocze;
                    dniGodzUrlop.DniUrlopowe += Math.Round(dniGodz.GodzinyRobocze.DecimalHM / WymiarCzasuHMS.FromInfraSqlHM(limit.normaDob).DecimalHM, 3);
                    limit = limitAbsNast;
                    dataPoczPrzedz = dataKonPrzedz.AddDays(1);
                }
            }
            else // w tym porzedziale nie ma limitów
            {
                // With no limit row in force on odDnia, days are the working days from the
                // calendar. For hourly use, days are the given hours over the period's hours.
                // Example: 4 hours out of 8 give 0.5 day.
                DniGodzRobocze dniGodz;
                bool isOk = KPKalCzasRob(odDnia, doDnia, umowaId, out dniGodz);
                retVal &= isOk;
                decimal dniurl = dniGodz.DniRobocze;
                if (godzRobocze != null)
                    dniurl = ((WymiarCzasuHMS)godzRobocze).DecimalHM / dniGodz.GodzinyRobocze.DecimalHM;
                dniGodzUrlop.GodzinyRobocze += dniGodz.GodzinyRobocze;
                dniGodzUrlop.DniUrlopowe += dniurl;
            }
            return retVal;
        }

        /// <summary>
        /// Zwraca czas(dni/godziny) dla wszystkich w danym okresie rozlicannych kluczem i dla danego pracownika
        /// </summary>
        /// <param name="nrEwid">Identyfikator pracownika</param>
        /// <param name="typUmowy">Typ umowy</param>
        /// <param name="grupaUmow">Grupa umów</param>
        /// <param name="kluczAbs">Klucz rozliczeniowy urlopu</param>
        /// <param name="rokMiesiac">Rok i miesiąc rozliczeniowy</param>
        /// <param name="wynik">Informacja o ilości dni/godzin w akbesncjach</param>
        /// <returns>Flaga normalnego zakonczenia, false jesli zabraklo harmonogram lub/i kalendarza</returns>
        public bool DajCzasKluczAbs(int nrEwid, TypUmowyEnum typUmowy, TypUmowyOPraceEnum grupaUmow, string kluczAbs, RokMiesiac rokMiesiac, out DniRoboczeKalendarzowe wynik)
        {
            // Clips each non-cancelled day absence of the key to the month and adds its working
            // days and inclusive calendar days. Returns false when any day lacks a schedule or
            // calendar.
            bool retVal = true;
            wynik = new DniRoboczeKalendarzowe();
            foreach (KPAbsenc absencja in bazaDanych.DajAbsencjeDlaKlucza(nrEwid, typUmowy, grupaUmow, kluczAbs,
                new PrzedzialCzasu(rokMiesiac.PoczatekMiesiaca, rokMiesiac.KoniecMiesiaca)).Where(a => !a.anulowanie.Value && !a.godzinowa.Value))
            {
                DateTime d1 = Math2.Max(rokMiesiac.PoczatekMiesiaca, (DateTime)absencja.dataOd);
                DateTime d2 = Math2.Min(rokMiesiac.KoniecMiesiaca, (DateTime)absencja.dataDo);
                DniGodzRobocze dniGodzRobocze;
                bool isOk = KPKalCzasRob(d1, d2, nrEwid, absencja.typUmowy.ToString(), absencja.nrUmowy, out dniGodzRobocze);
                retVal &= isOk;
                wynik.DniRobocze += dniGodzRobocze.DniRobocze;
                wynik.DniKalendarzowe += (d2 - d1).Days + 1;
            }

            return retVal;
        }

        /// <summary>
        /// Zwracca czas absencji w danych okresie bez weryfikacji czasu wykorzstania limitu
        /// </summary>
        /// <param name="nrEwid">Nr ewidencji pracownika</param>
        /// <param name="typUmowy">Typ umowy</param>
        /// <param name="grupaUmow">Grupa umów</param>
        /// <param name="dataOd">Data od </param>
        /// <param name="dataDo">Data do</param>
        /// <param name="wynik">Informaj ile godzin/dni przypadaclo nna wskazany okres</param>
        /// <returns>Flaga normalnego zakonczenia</returns>
        /// <remarks>Wykorzystuje harmonogram lub kalendarz pracy</remarks>
        public bool DajCzasAbsencjiWOkresie(int nrEwid, TypUmowyEnum typUmowy, TypUmowyOPraceEnum grupaUmow, DateTime dataOd, DateTime dataDo, out DniGodzRobocze wynik)
        {
            // Same as the main overload with delegations counted.
            return DajCzasAbsencjiWOkresie(nrEwid, typUmowy, grupaUmow, dataOd, dataDo, false, out wynik);
        }

        public bool DajCzasAbsencjiWOkresie(int nrEwid, TypUmowyEnum typUmowy, TypUmowyOPraceEnum grupaUmow, DateTime dataOd, DateTime dataDo, bool pominDelegacje, out DniGodzRobocze wynik)
        {
            // Hourly absences add their stored hours in full. Day absences lying wholly inside the
            // period add their stored totals. Day absences that only overlap are counted over the
            // common part from the schedule or calendar, without saving.
            bool retVal = true;
            wynik = new DniGodzRobocze();
            PrzedzialCzasu przOk = new PrzedzialCzasu(dataOd, dataDo);
            KPAbsenc[] absencje = bazaDanych.DajAbsencjeWOkresie(nrEwid, KPEnumRozszerzenia.DajKod(typUmowy)[0], KPEnumRozszerzenia.DajKod(grupaUmow)[0], dataOd, dataDo, true);
            if (pominDelegacje)
            {
                // With pominDelegacje, absences whose code belongs to the "D" components are
                // dropped before summing.
                Typy.KodOpis[] skladnikiDelegacje = XSlSkPl.DajSkladnikiOTypieLubSySlow("D", "D");
                absencje = absencje.Where(a => !skladnikiDelegacje.Any(skl => skl.Kod == a.kodAbsencji)).ToArray();
            }
            foreach (KPAbsenc absencja in absencje)
            {
                if (absencja.godzinowa.Value)
                {
                    wynik.GodzinyRobocze += WymiarCzasuHMS.FromInfraSqlHM((decimal)absencja.godzRobocze);
                }
                else
                {
                    PrzedzialCzasu przAbs = new PrzedzialCzasu((DateTime)absencja.dataOd, (DateTime)absencja.dataDo);
                    if (przOk.Zawiera(przAbs))
                    {
                        // When exactly one of stored days and hours is zero, both are recomputed
                        // and saved. Example: 3 days and 0 hours trigger it; 0 and 0 do not.
                        if (absencja.dniRobocze.Value == 0 ^ absencja.godzRobocze.Value == decimal.Zero)
                        {
                            DniGodzRobocze dniGodzRobocze;
                            bool isOk = KPKalCzasRob((DateTime)absencja.dataOd, (DateTime)absencja.dataDo,
                                (int)absencja.nrEwid, absencja.typUmowy.ToString(), absencja.nrUmowy,
                                out dniGodzRobocze);
                            retVal &= isOk;
                            absencja.dniRobocze = dniGodzRobocze.DniRobocze;
                            absencja.godzRobocze = dniGodzRobocze.GodzinyRobocze.InfraSqlHM;
                            absencja.Modyfikuj();
                        }
                        wynik.DniRobocze += (int)absencja.dniRobocze;
                        wynik.GodzinyRobocze += WymiarCzasuHMS.FromInfraSqlHM((decimal)absencja.godzRobocze);
                    }
                    else // czesc absrencji poza okresem
                    {
                        przAbs = przOk.CzescWspolna(przAbs);

                        DniGodzRobocze dniGodzRobocze;
                        bool isOk = KPKalCzasRob((DateTime)przAbs.DataOd, (DateTime)przAbs.DataDo, (int)absencja.nrEwid, absencja.typUmowy.ToString(), absencja.nrUmowy, out dniGodzRobocze);
                        retVal &= isOk;
                        wynik.DniRobocze += dniGodzRobocze.DniRobocze;
                        wynik.GodzinyRobocze += dniGodzRobocze.GodzinyRobocze;
                    }
                }
            }
            return retVal;
        }

        public KPLimityAbsPrac[] DajLimityAbsencjiPracDlaUmowySkaldnikaAkcji(int nrEwid, DateTime dataUprawn, TypUmowyOPraceEnum podstDodat, string kodAbs, string akcja)
        {
            return bazaDanych.DajLimityAbsencjiPracDlaUmowySkaldnikaAkcji(nrEwid, dataUprawn, podstDodat, kodAbs, akcja);
        }

        public KPLimityAbsPrac[] DajLimityAbsencjiRokDlaUmowySkaldnika(int nrEwid, int rok, TypUmowyOPraceEnum podstDodat, string kodAbs)
        {
            return bazaDanych.DajLimityAbsencjiRokDlaUmowySkaldnika(nrEwid, rok, podstDodat, kodAbs);
        }

        public KPLimityAbsPrac[] DajLimityAbsencjiDlaUmowySkaldnika(int nrEwid, TypUmowyOPraceEnum podstDodat, string kodAbs)
        {
            return bazaDanych.DajLimityAbsencjiDlaUmowySkaldnika(nrEwid, podstDodat, kodAbs);
        }

        public DSAbsencje DajDSKPAbsencje(KPAbsenc[] kpabsRows)
        {

            // Copies the absences into typed KPAbsenc rows; the casts of nullable fields throw
            // when a field is null, so every copied field must be set.
            DSAbsencje ds = new DSAbsencje();
            foreach (KPAbsenc wrNew in kpabsRows)
            {
                ds.KPAbsenc.AddKPAbsencRow(wrNew.typUmowy.Value.ToString(),
                    (int)wrNew.nrEwid,
                    (int)wrNew.nrAbsencji,
                    wrNew.nrUmowy,
                    wrNew.podstDodat.Value.ToString(),
                    wrNew.kodAbsencji, (DateTime)wrNew.dataOd, (DateTime)wrNew.dataDo, (bool)wrNew.godzinowa,
                    (DateTime)wrNew.godzRozpocz,
                    (DateTime)wrNew.godzZakoncz,
                    (bool)wrNew.wyPrywatne,
                    (short)wrNew.dniKalend,
                    (short)wrNew.dniRobocze,
                    (decimal)wrNew.godzRobocze,
                    (bool)wrNew.wniosekAkceptacja,
                    wrNew.trybUdzielenia.Value.ToString());
            }
            return ds;


        }

        public void NaprawdzaDajAbsencjeZlyNrUmowyWgdatyAbsencji(DateTime? dataOd, DateTime? dataDo, DSAbsencjeZlyNrUmowyWgDaty ds)
        {
            // The table is cleared first so that repeated calls do not mix rows from earlier runs.
            ds.KPAbsenc.Clear();
            bazaDanych.DajAbsencjeONiepoprawnymNrUmowyWgDatyAbs(dataOd, dataDo, ds);
        }

        public DSAbsencjeZlyNrUmowyWgDaty NaprawczaAbsencjePoprawNrUmowyWgDatyAbsencji(DateTime? dataOd, DateTime? dataDo)
        {
            // Moves each absence whose stored contract number differs from the number expected at
            // both its start and its end to that number. Its time card and schedule entries move
            // with it, all in one ITransakcjaBD committed on dispose.
            ICntrlHarmonogramy ch = IoC.DajObiekt<ICntrlHarmonogramy>();
            DSAbsencjeZlyNrUmowyWgDaty ds=new DSAbsencjeZlyNrUmowyWgDaty();
            bazaDanych.DajAbsencjeONiepoprawnymNrUmowyWgDatyAbs(dataOd, dataDo, ds);

            using (ITransakcjaBD trans = IoC.DajObiekt<ITransakcjaBD>())
            {
                foreach (var wierszAbs in ds.KPAbsenc.ToArray())
                {
                    if (!wierszAbs.IsNrUmowyWinienBycPoczAbsNull() &&
                        !wierszAbs.IsNrUmowyWinienBycKoniecAbsNull() &&
                        wierszAbs.NrUmowyWinienBycPoczAbs == wierszAbs.NrUmowyWinienBycKoniecAbs
                        && wierszAbs.NrUmowy != wierszAbs.NrUmowyWinienBycPoczAbs)
                    {
                        // The wrong contract's identifier is captured before nrUmowy is changed,
                        // because its schedule rows still have to be cleared.
                        UmowaIdentyfikator umIdBled = new UmowaIdentyfikator(wierszAbs.NrEwid, wierszAbs.TypUmowy[0], wierszAbs.NrUmowy);
                        KPAbsenc absBled = DajWierszAbsencji(wierszAbs.NrEwid, KPEnumParser.DajTypUmowy(wierszAbs.TypUmowy), wierszAbs.NrAbsencji);
                        absBled.nrUmowy = wierszAbs.NrUmowyWinienBycPoczAbs;
                        absBled.Modyfikuj();
                        UmowaIdentyfikator umIdPopr = new UmowaIdentyfikator((int)absBled.nrEwid, (char)absBled.typUmowy, absBled.nrUmowy);

                        // Both contracts' time cards are rebuilt for the absence period, so the
                        // old one drops the absence and the new one gains it.
                        ch.KPEKP_CZEWID_Aktualizuj(umIdBled, (DateTime)absBled.dataOd, (DateTime)absBled.dataDo);
                        ch.KPEKP_CZEWID_Aktualizuj(umIdPopr, (DateTime)absBled.dataOd, (DateTime)absBled.dataDo);

                        // Hourly absences move their hours from the old contract's schedule row to
                        // the new one; day absences clear the old rows and mark the new rows with
                        // nominal hours and the absence number.
                        if ((bool)absBled.godzinowa)
                        {
                            KPHarmCzP wierszHarmZmyw = ch.DajWierszHarmonogramu((int)absBled.nrEwid, absBled.typUmowy.ToString(),
                                umIdBled.NrUmowy, ((DateTime)absBled.dataOd).Date);
                            if (wierszHarmZmyw != null)
                            {
                                wierszHarmZmyw.godzAbs = (WymiarCzasuHMS.FromInfraSqlHM((decimal)wierszHarmZmyw.godzAbs) - WymiarCzasuHMS.FromInfraSqlHM((decimal)absBled.godzRobocze)).InfraSqlHM;
                                ch.ZapiszZmianyHarmonogramu(wierszHarmZmyw, false, false);
                            }
                            KPHarmCzP wierszHarm = ch.DajWierszHarmonogramu((int)absBled.nrEwid, absBled.typUmowy.ToString(),
                                  absBled.nrUmowy, ((DateTime)absBled.dataOd).Date);
                            if (wierszHarm != null)
                            {
                                wierszHarm.godzAbs = (WymiarCzasuHMS.FromInfraSqlHM((decimal)wierszHarm.godzAbs) + WymiarCzasuHMS.FromInfraSqlHM((decimal)absBled.godzRobocze)).InfraSqlHM;
                                ch.ZapiszZmianyHarmonogramu(wierszHarm, false, false);
                            }
                        }
                        else
                        {
                            KPHarmCzP[] wierszeHarmZmyw = ch.DajWierszeHarmonogramu((int)absBled.nrEwid, absBled.typUmowy.ToString(),
                              umIdBled.NrUmowy, ((DateTime)absBled.dataOd).Date, ((DateTime)absBled.dataDo).Date);
                            foreach (var wiersz in wierszeHarmZmyw)
                            {

                                wiersz.godzAbs = 0;
                                wiersz.nrAbsencji=null;
                            }
                            ch.ZapiszZmianyHarmonogramu(wierszeHarmZmyw, false, false);
                            KPHarmCzP[] wierszeHarm = ch.DajWierszeHarmonogramu((int)absBled.nrEwid, absBled.typUmowy.ToString(),
                              umIdPopr.NrUmowy, (DateTime)absBled.dataOd, (DateTime)absBled.dataDo);
                            foreach (var wiersz in wierszeHarm)
                            {

                                wiersz.godzAbs = wiersz.godzNomin;
                                wiersz.nrAbsencji = (int)absBled.nrAbsencji;
                            }
                            ch.ZapiszZmianyHarmonogramu(wierszeHarm, false, false);
                        }
                    }
                }
                trans.ZatwierdzPrzyDispose();
            }

            return ds;

        }

        /// <summary>
        /// Wyklucza absencje z limitu w celu, gdy się modyfikuje istniejącą absencję
        /// </summary>
        /// <param name="limitAbsencji">Pierwotny limit absencji</param>
        /// <param name="absencja">Absencja do wykluczenia</param>
        /// <param name="czyZaliczacSwieta">Flaga oznaczająca czy zaliczać święta</param>
        /// <returns>Limit uwzgledniający wykluczenie absencji</returns>
        private KPLimitAbsStan2 WykluczAbsencjeZLimitu(KPLimitAbsStan2 limitAbsencji, KPAbsenc absencja, bool czyZaliczacSwieta)
        {
            // Gives back one absence's usage: its days (calendar days when holidays count, working
            // days otherwise) and hours are added to the granted and remaining parts and
            // subtracted from the used part, with "T" rows also adjusting the on-demand counters.
            // Example: 2 remaining and 24 used, with a 5-day absence, become 7 and 19.
            if (czyZaliczacSwieta)
            {
                if (limitAbsencji.LimitPrzyslugujacy.HasValue)
                {
                    var lpAbs = limitAbsencji.LimitPrzyslugujacy.Value;
                    lpAbs.PrzysDni += absencja.dniKalend.Value;
                    lpAbs.PrzysGodz = lpAbs.PrzysGodz + WymiarCzasuHMS.FromInfraSqlHM(absencja.godzRobocze.Value);
                    if (absencja.trybUdzielenia.Value == 'T')
                        lpAbs.PrzysTel += absencja.dniKalend.Value;
                    limitAbsencji.LimitPrzyslugujacy = lpAbs;
                }

                // The limit parts are structs, so each is read into a local copy, changed, and
                // assigned back to the returned state.
                var lwAbs = limitAbsencji.LimitWykorzystany;
                lwAbs.LimitDni -= absencja.dniKalend.Value;
                lwAbs.LimitGodzin = lwAbs.LimitGodzin - WymiarCzasuHMS.FromInfraSqlHM(absencja.godzRobocze.Value);
                if (absencja.trybUdzielenia.Value == 'T')
                    lwAbs.LimitDniNZ -= absencja.dniKalend.Value;
                limitAbsencji.LimitWykorzystany = lwAbs;

                if (limitAbsencji.LimitPozostaly.HasValue)
                {
                    var lpAbs = limitAbsencji.LimitPozostaly.Value;
                    lpAbs.LimitDni += absencja.dniKalend.Value;
                    lpAbs.LimitGodzin = lpAbs.LimitGodzin + WymiarCzasuHMS.FromInfraSqlHM(absencja.godzRobocze.Value);
                    if (absencja.trybUdzielenia.Value == 'T')
                        lpAbs.LimitDniNZ += absencja.dniKalend.Value;
                    limitAbsencji.LimitPozostaly = lpAbs;
                }
            }
            else
            {
                if (limitAbsencji.LimitPrzyslugujacy.HasValue)
                {
                    var lpAbs = limitAbsencji.LimitPrzyslugujacy.Value;
                    lpAbs.PrzysDni += absencja.dniRobocze.Value;
                    lpAbs.PrzysGodz = lpAbs.PrzysGodz + WymiarCzasuHMS.FromInfraSqlHM(absencja.godzRobocze.Value);
                    if (absencja.trybUdzielenia.Value == 'T')
                        lpAbs.PrzysTel += absencja.dniRobocze.Value;
                    limitAbsencji.LimitPrzyslugujacy = lpAbs;
                }

                var lwAbs = limitAbsencji.LimitWykorzystany;
                lwAbs.LimitDni -= absencja.dniRobocze.Value;
                lwAbs.LimitGodzin = lwAbs.LimitGodzin - WymiarCzasuHMS.FromInfraSqlHM(absencja.godzRobocze.Value);
                if (absencja.trybUdzielenia.Value == 'T')
                    lwAbs.LimitDniNZ -= absencja.dniRobocze.Value;
                limitAbsencji.LimitWykorzystany = lwAbs;

                if (limitAbsencji.LimitPozostaly.HasValue)
                {
                    var lpAbs = limitAbsencji.LimitPozostaly.Value;
                    lpAbs.LimitDni += absencja.dniRobocze.Value;
                    lpAbs.LimitGodzin = lpAbs.LimitGodzin + WymiarCzasuHMS.FromInfraSqlHM(absencja.godzRobocze.Value);
                    if (absencja.trybUdzielenia.Value == 'T')
                        lpAbs.LimitDniNZ += absencja.dniRobocze.Value;
                    limitAbsencji.LimitPozostaly = lpAbs;
                }
            }
            return limitAbsencji;
        }

    }
}
