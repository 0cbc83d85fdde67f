/*
 * Builds working-time balance data for printouts from rows of a balance data table, in four
 * shapes: per organisational unit, per employee, per employee within each unit, and an overtime
 * summary per month. Each public builder applies the same calendar, status and unit filters, then
 * groups the rows at one or more nested levels. The first three fold each month group into one
 * object through SumujDaneBilCzPWydruk, and SumujZbiorDanychBilCzPWydruk adds such month objects
 * into a total. Output order follows the first appearance of each grouping key in the input rows.
 */
using Infra.KP.Kadry.KPEKP.Model;
using static Infra.KP.Kadry.KPEKP.Model.DSHarmonogramy;
using Infra.KP.Slowniki;
using Infra.KP.Wspolne.Logika;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Infra.KP.Kadry.KPEKP.Logika {
    public partial class CntrlHarmonogramy : ICntrlHarmonogramy {
        /// <summary>
        /// Podstawowy wariant wyliczania bilansów czasu pracy wg komórek organizacyjnych.
        /// </summary>
        /// <param name="parametry">Parametry filtrowania i odczytu danych.</param>
        /// <param name="dane">Bufor roboczy z którego należy pobrać dane.</param>
        public BilCzPWydrukKomorkaDane[] WyliczDaneOBilansieCzasuPracyWydrukWgKomStat(ParametryWydrukuBilansu parametry, KPCzPBilansDataTable dane) {
            List<BilCzPWydrukKomorkaDane> wynik_ = new List<BilCzPWydrukKomorkaDane>();
            // The calendar number filter always applies. The status filter is skipped when
            // StatusOsob is Wszyscy, and the unit filter is skipped when Komorka is null. An empty
            // result returns an empty array, not null.
            var poFiltrze_ = dane.Cast<KPCzPBilansRow>().Where(row => row.NrKal == parametry.NrKal);
            if (parametry.StatusOsob != StatusUmowyEnum.Wszyscy)
                poFiltrze_ = poFiltrze_.Where(d => d.KPKUPiCStatusZatrudn == parametry.StatusOsob.DajKod());
            if (parametry.Komorka != null)
                poFiltrze_ = poFiltrze_.Where(d => d.KPKHPKomorka == parametry.Komorka.Symbol);

            // Built once per call from the unit lookup service. ToDictionary throws if the lookup
            // returns the same code twice, and the short name becomes the label printed for the
            // unit.
            Dictionary<string, SymbolOpis> komorki_ = Testy.IoC.DajObiekt<ICntrlKPWspolne>().DajKomorkiOrganizacyjne(XKPConst.SymbolSlKOrg)
                .ToDictionary(k => k.kod, k => new SymbolOpis(k.kod, k.nazwaSkr));

            foreach (var wKomorce_ in poFiltrze_.GroupBy(d => d.KPKHPKomorka)) {
                BilCzPWydrukKomorkaDane daneKomorki_ = new BilCzPWydrukKomorkaDane();
                // The indexer needs every unit symbol found in the rows to exist in the lookup; a
                // missing symbol ends the whole call with KeyNotFoundException instead of skipping
                // that unit.
                daneKomorki_.Komorka = komorki_[wKomorce_.Key];
                List<BilCzPWydrukDane> daneBilans_ = new List<BilCzPWydrukDane>();
                // OkresR is part of the key, so rows with the same Rok and Miesiac but two OkresR
                // values produce two separate month entries.
                foreach (var wRokuMies_ in wKomorce_.GroupBy(d => new { d.Rok, d.Miesiac, d.OkresR })) {
                    BilCzPWydrukDane daneBilansRokMies_ = new BilCzPWydrukDane();
                    daneBilansRokMies_.RokMiesiac = new Infra.Typy.RokMiesiac { Rok = wRokuMies_.Key.Rok, Miesiac = wRokuMies_.Key.Miesiac };
                    daneBilansRokMies_.OkresR = wRokuMies_.Key.OkresR;

                    foreach (var z in wRokuMies_) {
                        // The helper adds into the object passed in, which is why a new month
                        // object is created for each group before the loop.
                        SumujDaneBilCzPWydruk(daneBilansRokMies_, z);
                    }

                    daneBilans_.Add(daneBilansRokMies_);
                }
                daneKomorki_.DaneWKomorce = daneBilans_.ToArray();
                wynik_.Add(daneKomorki_);
            }

            return wynik_.ToArray();
        }

        /// <summary>
        /// Wyliczenie bilansu statystycznego z rozbiciem na pracowników.
        /// </summary>
        public BilCzPWydrukPracDane[] WyliczDaneOBilansieCzasuPracyWydrukOgolemImienny(ParametryWydrukuBilansu parametry, KPCzPBilansDataTable dane) {
            List<BilCzPWydrukPracDane> wynik_ = new List<BilCzPWydrukPracDane>();
            // The filters are deferred and only run when GroupBy enumerates the rows, so
            // StatusOsob.DajKod() is evaluated once per row rather than once per call.
            var poFiltrze_ = dane.Cast<KPCzPBilansRow>().Where(row => row.NrKal == parametry.NrKal);
            if (parametry.StatusOsob != StatusUmowyEnum.Wszyscy)
                poFiltrze_ = poFiltrze_.Where(d => d.KPKUPiCStatusZatrudn == parametry.StatusOsob.DajKod());
            if (parametry.Komorka != null)
                poFiltrze_ = poFiltrze_.Where(d => d.KPKHPKomorka == parametry.Komorka.Symbol);

            // NrEwid is part of the key, so two people with identical names but different numbers
            // stay separate; one number stored with differently spelled names would also split
            // into two entries.
            foreach (var wPracowniku_ in poFiltrze_.GroupBy(d => new { d.XKOPNazwisko, d.XKOPImie1, d.XKOPImie2, d.NrEwid })) {
                BilCzPWydrukPracDane daneBilansPrac_ = new BilCzPWydrukPracDane();
                // Trim only removes spaces at the ends, e.g. surname "A", first name "B" and an
                // empty second name give "A B ", printed as "A B"; an empty first name with a
                // second name leaves a double space inside.
                daneBilansPrac_.NazwiskoImie = (wPracowniku_.Key.XKOPNazwisko + ' ' + wPracowniku_.Key.XKOPImie1 + ' ' + wPracowniku_.Key.XKOPImie2).Trim();
                daneBilansPrac_.NrEwid = wPracowniku_.Key.NrEwid;
                List<BilCzPWydrukDane> daneBilans_ = new List<BilCzPWydrukDane>();
                foreach (var wRokuMies_ in wPracowniku_.GroupBy(d => new { d.Rok, d.Miesiac, d.OkresR })) {
                    BilCzPWydrukDane daneBilansRokMies_ = new BilCzPWydrukDane();
                    daneBilansRokMies_.RokMiesiac = new Infra.Typy.RokMiesiac { Rok = wRokuMies_.Key.Rok, Miesiac = wRokuMies_.Key.Miesiac };
                    daneBilansRokMies_.OkresR = wRokuMies_.Key.OkresR;

                    foreach (var z in wRokuMies_) {
                        SumujDaneBilCzPWydruk(daneBilansRokMies_, z);
                    }
                    // The work period runs from the earliest start to the latest end among the
                    // month's rows, so rows covering days 1–10 and 20–31 give 1–31, with the gap
                    // included.
                    daneBilansRokMies_.OkresPracy = new Infra.Typy.PrzedzialCzasu(wRokuMies_.Min(g => g.OkresPracyOd), wRokuMies_.Max(g => g.OkresPracyDo));

                    daneBilans_.Add(daneBilansRokMies_);
                }
                daneBilansPrac_.DaneDlaPracownika = daneBilans_.ToArray();
                wynik_.Add(daneBilansPrac_);
            }

            return wynik_.ToArray();
        }

        /// <summary>
        /// Wyliczenie danych dla wydruku bilansu, wg pracownikow w komórkach organizacyjnych.
        /// </summary>
        public BilCzPWydrukKomorkaPracDane[] WyliczDaneOBilansieCzasuPracyWydrukWgKomImienny(ParametryWydrukuBilansu parametry, KPCzPBilansDataTable dane) {
            List<BilCzPWydrukKomorkaPracDane> wynik_ = new List<BilCzPWydrukKomorkaPracDane>();
            var poFiltrze_ = dane.Cast<KPCzPBilansRow>().Where(row => row.NrKal == parametry.NrKal);
            if (parametry.StatusOsob != StatusUmowyEnum.Wszyscy)
                poFiltrze_ = poFiltrze_.Where(d => d.KPKUPiCStatusZatrudn == parametry.StatusOsob.DajKod());
            if (parametry.Komorka != null)
                poFiltrze_ = poFiltrze_.Where(d => d.KPKHPKomorka == parametry.Komorka.Symbol);

            Dictionary<string, SymbolOpis> komorki_ = Testy.IoC.DajObiekt<ICntrlKPWspolne>().DajKomorkiOrganizacyjne(XKPConst.SymbolSlKOrg)
                .ToDictionary(k => k.kod, k => new SymbolOpis(k.kod, k.nazwaSkr));

            // Same unit grouping as the per-unit builder, with an employee level added inside; an
            // employee whose rows carry two unit symbols appears under both units.
            foreach (var wKomorce_ in poFiltrze_.GroupBy(d => d.KPKHPKomorka)) {
                BilCzPWydrukKomorkaPracDane daneKomorki_ = new BilCzPWydrukKomorkaPracDane();
                daneKomorki_.Komorka = komorki_[wKomorce_.Key];

                List<BilCzPWydrukPracDane> daneBilansPrac_ = new List<BilCzPWydrukPracDane>();
                foreach (var wPracowniku_ in wKomorce_.GroupBy(d => new { d.XKOPNazwisko, d.XKOPImie1, d.XKOPImie2, d.NrEwid })) {
                    // The doubled underscore separates this single employee object from the list
                    // daneBilansPrac_ that collects them for the unit.
                    BilCzPWydrukPracDane daneBilansPrac__ = new BilCzPWydrukPracDane();
                    daneBilansPrac__.NazwiskoImie = (wPracowniku_.Key.XKOPNazwisko + ' ' + wPracowniku_.Key.XKOPImie1 + ' ' + wPracowniku_.Key.XKOPImie2).Trim();
                    daneBilansPrac__.NrEwid = wPracowniku_.Key.NrEwid;
                    List<BilCzPWydrukDane> daneBilans_ = new List<BilCzPWydrukDane>();
                    foreach (var wRokuMies_ in wPracowniku_.GroupBy(d => new { d.Rok, d.Miesiac, d.OkresR })) {
                        BilCzPWydrukDane daneBilansRokMies_ = new BilCzPWydrukDane();
                        daneBilansRokMies_.RokMiesiac = new Infra.Typy.RokMiesiac { Rok = wRokuMies_.Key.Rok, Miesiac = wRokuMies_.Key.Miesiac };
                        daneBilansRokMies_.OkresR = wRokuMies_.Key.OkresR;

                        foreach (var z in wRokuMies_) {
                            SumujDaneBilCzPWydruk(daneBilansRokMies_, z);
                        }
                        daneBilansRokMies_.OkresPracy = new Infra.Typy.PrzedzialCzasu(wRokuMies_.Min(g => g.OkresPracyOd), wRokuMies_.Max(g => g.OkresPracyDo));

                        daneBilans_.Add(daneBilansRokMies_);
                    }
                    daneBilansPrac__.DaneDlaPracownika = daneBilans_.ToArray();
                    daneBilansPrac_.Add(daneBilansPrac__);
                }
                daneKomorki_.DanePracWKomorce = daneBilansPrac_.ToArray();
                wynik_.Add(daneKomorki_);
            }

            return wynik_.ToArray();
        }

        /// <summary>
        /// Converts each stored hour value with FromInfraSqlHM and adds it to the running totals of
        /// one month object; it never resets them, so callers pass a fresh object per group.
        /// </summary>
        private void SumujDaneBilCzPWydruk(BilCzPWydrukDane daneBilCzP, KPCzPBilansRow bilansRow) {
            daneBilCzP.GodzNomPrac += WymiarCzasuHMS.FromInfraSqlHM(bilansRow.GodzNomMC);
            // Total hours worked are normal hours plus paid overtime plus overtime taken as time
            // off at either party's request, e.g. 160 + 4 + 2 + 3 gives 169. The employer-request
            // overtime is also added on its own into GodzNadlWnZak below, so it appears in both
            // totals.
            daneBilCzP.GodzPrzepracOgolem += WymiarCzasuHMS.FromInfraSqlHM(bilansRow.GodzPracyH) + WymiarCzasuHMS.FromInfraSqlHM(bilansRow.GodzNadlPlatne) + WymiarCzasuHMS.FromInfraSqlHM(bilansRow.GodzNadlZaWolneWnPrac) + WymiarCzasuHMS.FromInfraSqlHM(bilansRow.GodzNadlZaWolneWnZak);
            daneBilCzP.GodzPrzepracNadlPlatne += WymiarCzasuHMS.FromInfraSqlHM(bilansRow.GodzNadlPlatne);
            daneBilCzP.GodzAbsenc += WymiarCzasuHMS.FromInfraSqlHM(bilansRow.GodzAbsencji);
            daneBilCzP.GodzNieuspr += WymiarCzasuHMS.FromInfraSqlHM(bilansRow.CustGodzAbsNieuspr);
            daneBilCzP.BilansOkresu += WymiarCzasuHMS.FromInfraSqlHM(bilansRow.GodzBZOR);
            daneBilCzP.BilansNormyTyg += WymiarCzasuHMS.FromInfraSqlHM(bilansRow.GodzBZORNT);
            daneBilCzP.GodzNadlWnZak += WymiarCzasuHMS.FromInfraSqlHM(bilansRow.GodzNadlZaWolneWnZak);
        }

        /// <summary>
        /// Bardzo prosta metoda do sumowania wszystkich elementów kolekcji.
        /// </summary>
        public BilCzPWydrukDane SumujZbiorDanychBilCzPWydruk(IEnumerable<BilCzPWydrukDane> dane) {
            // On an empty collection the new, never-added-to object is returned as the total.
            BilCzPWydrukDane suma_ = new BilCzPWydrukDane();
            foreach (var d in dane) {
                suma_.GodzNomPrac += d.GodzNomPrac;
                suma_.GodzPrzepracOgolem += d.GodzPrzepracOgolem;
                suma_.GodzPrzepracNadlPlatne += d.GodzPrzepracNadlPlatne;
                suma_.GodzAbsenc += d.GodzAbsenc;
                suma_.GodzNieuspr += d.GodzNieuspr;
                suma_.BilansOkresu += d.BilansOkresu;
                suma_.BilansNormyTyg += d.BilansNormyTyg;
                suma_.GodzNadlWnZak += d.GodzNadlWnZak;
            }
            return suma_;
        }

        /// <summary>
        /// Overtime summary grouped only by year, month and settlement period, with no unit or
        /// employee level; per-row sums are delegated to SumujDaneBilGodzNadlWydruk.
        /// </summary>
        public BilGodzNadlWydrukDane[] WyliczDaneOBilansieGodzNadlWydrukOgolemStat(ParametryWydrukuBilansu parametry, KPCzPBilansDataTable dane) {
            List<BilGodzNadlWydrukDane> wynik_ = new List<BilGodzNadlWydrukDane>();
            var poFiltrze_ = dane.Cast<KPCzPBilansRow>().Where(row => row.NrKal == parametry.NrKal);
            if (parametry.StatusOsob != StatusUmowyEnum.Wszyscy)
                poFiltrze_ = poFiltrze_.Where(d => d.KPKUPiCStatusZatrudn == parametry.StatusOsob.DajKod());
            if (parametry.Komorka != null)
                poFiltrze_ = poFiltrze_.Where(d => d.KPKHPKomorka == parametry.Komorka.Symbol);

            // Keeps only rows where at least one of the four overtime and time-off values is
            // non-zero, so all-zero rows do not create months and do not affect the open or closed
            // status.
            poFiltrze_ = poFiltrze_.Where(d => d.GodzNadlZaWolneWnPrac != 0 || d.GodzNadlZaWolneWnZak != 0 || d.GodzNadlZaWolnePrzel != 0 || d.GodzWolneZaNadl != 0);

            foreach (var wRokuMies_ in poFiltrze_.GroupBy(d => new { d.Rok, d.Miesiac, d.OkresR })) {
                BilGodzNadlWydrukDane daneBilansRokMies_ = new BilGodzNadlWydrukDane();
                daneBilansRokMies_.RokMiesiac = new Infra.Typy.RokMiesiac { Rok = wRokuMies_.Key.Rok, Miesiac = wRokuMies_.Key.Miesiac };
                daneBilansRokMies_.OkresR = wRokuMies_.Key.OkresR;
                // A month is reported as open when any of its remaining rows is not closed; it is
                // reported as closed only when every row is closed.
                daneBilansRokMies_.OkresRStatus = wRokuMies_.Any(r => r.Zamkniety == false) ? "Otw." : "Zamkn.";

                foreach (var z in wRokuMies_) {
                    SumujDaneBilGodzNadlWydruk(daneBilansRokMies_, z);
                }

                wynik_.Add(daneBilansRokMies_);
            }
            return wynik_.ToArray();
        }
    }
}
