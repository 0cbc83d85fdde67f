/*
 * Builds the timesheet printout summary that splits an employee's hours into absence, work and
 * readiness payroll components, each with its own total. The first pass groups the input rows by
 * component code and classifies each group against three component lists fetched through
 * IDaneHarmonogramy. The second pass groups rows by hours kind and adds second-shift, third-shift,
 * night, Sunday/holiday and days-off hours into work components. It looks those components up
 * through the KPTPowEKPLp settings of four RodzajGodzinPracyEnum kinds. The second pass must run
 * after the first, because it merges hours into work entries that the first pass may already have
 * created.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.KP.Dziedzinowa;
using Infra.KP.Kadry.KPEKP.DostepDoDanych;
using Infra.KP.Kadry.KPEKP.Model;
using Infra.KP.Slowniki.KPTPowEKPLp.Logika;

namespace Infra.KP.Kadry.KPEKP.Logika
{
    public partial class CntrlHarmonogramy : ICntrlHarmonogramy 
    {

        /// <summary>
        /// Returns a new result with each category sorted by component code and each total equal to
        /// the sum of that category's entries. An empty input array yields three empty arrays and
        /// zero totals. All hour arithmetic sums the DecimalHM form of each value and converts back
        /// to InfraSqlHM only when storing.
        /// </summary>
        public KPCzPEwidWydrukZestawienieWgSklanikow WyliczGodzinyPracySkladnikowKPCzpEwidWydruk(KPCzPEwidWydrukDanePracy[] danePracy)
        {
            KPCzPEwidWydrukZestawienieWgSklanikow result = new KPCzPEwidWydrukZestawienieWgSklanikow();

            var skladnikiAbsencji = new List<KPCzPEwidWydrukGodzinySkladnika>();
            var skladnikiPracy = new List<KPCzPEwidWydrukGodzinySkladnika>();
            var skladnikiGotowosci = new List<KPCzPEwidWydrukGodzinySkladnika>();

            WymiarCzasuHMS sumaGodzinAbsencji = WymiarCzasuHMS.Zero;
            WymiarCzasuHMS sumaGodzinPracy = WymiarCzasuHMS.Zero;
            WymiarCzasuHMS sumaGodzinGotowosci = WymiarCzasuHMS.Zero;

            // Both collaborators are resolved from the IoC container on every call rather than
            // injected.
            var kontrpracyHarmonogramy =
                Infra.Testy.IoC.DajObiekt<ICntrlKPTPowEKPLp>();
            var daneHarmonogramy =
                Infra.Testy.IoC.DajObiekt<IDaneHarmonogramy>();


            //skladniki absencji
            SymbolOpis[] list = daneHarmonogramy.DajSkladnikiPlac(TypySkladnikowPlac.SlownikA.Absencja);
            //skladniki pracy
            SymbolOpis[] listPraca = daneHarmonogramy.DajSkladnikiPlac(TypySkladnikowPlac.SlownikE.EwidCzasuPracy);
            //skladniki gotowości
            var typSkladnikaGotowosci = new TypSkladnikaPlacy("E", "E3");
            SymbolOpis[] listGotowosc = daneHarmonogramy.DajSkladnikiPlac(typSkladnikaGotowosci);

            // Maps each hours-kind code to its settings record, and the second loop reads it by
            // the row's RodzajGodzin. Add throws if two of the four kinds return the same DajKod
            // value.
            var dictParam = new Dictionary<string, KPTPowEKPLp>();

            var logPrac1Ogol = kontrpracyHarmonogramy.DajKPTPowEKPLp(RodzajGodzinPracyEnum.EP1OStToP1OSPbR);
            dictParam.Add(RodzajGodzinPracyEnum.EP1OStToP1OSPbR.DajKod(), logPrac1Ogol);
            var logPrac1N = kontrpracyHarmonogramy.DajKPTPowEKPLp(RodzajGodzinPracyEnum.EP1NOStToP1NOPbR);
            dictParam.Add(RodzajGodzinPracyEnum.EP1NOStToP1NOPbR.DajKod(), logPrac1N);
            var logPrac2Ogol = kontrpracyHarmonogramy.DajKPTPowEKPLp(RodzajGodzinPracyEnum.EP2OStToP2OSPbR);
            dictParam.Add(RodzajGodzinPracyEnum.EP2OStToP2OSPbR.DajKod(), logPrac2Ogol);
            var logPrac2N = kontrpracyHarmonogramy.DajKPTPowEKPLp(RodzajGodzinPracyEnum.EP2NOStToP2NOPbR);
            dictParam.Add(RodzajGodzinPracyEnum.EP2NOStToP2NOPbR.DajKod(), logPrac2N);

            // Rows with a null or empty KodGodzin are dropped, and the rest are grouped so that
            // each code yields at most one entry in the first pass. For example, three rows with
            // code X become one group whose hours are summed.
            foreach (var skladnik in danePracy.Where(dp => !String.IsNullOrEmpty(dp.KodGodzin)).GroupBy(dp => dp.KodGodzin).Select(grupaDanych => new { skladnik = grupaDanych.Key, DanePracy = grupaDanych.AsEnumerable() }))
            {
                // Absence takes priority: a code found in the absence list is never checked
                // against the work or readiness lists.
                SymbolOpis s = list.FirstOrDefault(clm => clm.Symbol == skladnik.skladnik);
                if (s != null)
                {
                    // Only CzasAbsencji is summed here, and rows where it is null are skipped. An
                    // empty selection sums to 0, so the entry is still added, with zero hours.
                    WymiarCzasuHMS czasAbsencji = WymiarCzasuHMS.FromDecimalHM(skladnik.DanePracy.Where(dp => dp.CzasAbsencji.HasValue).Select(dp => WymiarCzasuHMS.FromInfraSqlHM(dp.CzasAbsencji.Value).DecimalHM).Sum());

                    KPCzPEwidWydrukGodzinySkladnika godzAbs = new KPCzPEwidWydrukGodzinySkladnika()
                    {
                        KodSkladnika = s.Symbol,
                        NazwaSkladnika = s.Opis,
                        Godziny = czasAbsencji.InfraSqlHM
                    };
                    skladnikiAbsencji.Add(godzAbs);
                    sumaGodzinAbsencji += czasAbsencji;
                }
                else
                {
                    // A code that is in neither the absence list nor the work list is ignored
                    // entirely. This holds even if the code appears in the readiness list, since
                    // that list is consulted only inside this branch.
                    SymbolOpis skl = listPraca.FirstOrDefault(clm => clm.Symbol == skladnik.skladnik);
                    if (skl != null)
                    {
                        // A work code that is also a readiness code is reported under readiness
                        // and summed from GodzGotowosci instead of working hours.
                        if (listGotowosc.Any(clm => clm.Symbol == skladnik.skladnik))
                        {
                            WymiarCzasuHMS czasGotowosci = WymiarCzasuHMS.FromDecimalHM(skladnik.DanePracy.Where(dp => dp.GodzGotowosci.HasValue).Select(dp => WymiarCzasuHMS.FromInfraSqlHM(dp.GodzGotowosci.Value).DecimalHM).DefaultIfEmpty(0).Sum());

                            KPCzPEwidWydrukGodzinySkladnika godzGot = new KPCzPEwidWydrukGodzinySkladnika()
                            {
                                KodSkladnika = skl.Symbol,
                                NazwaSkladnika = skl.Opis,
                                Godziny = czasGotowosci.InfraSqlHM
                            };
                            skladnikiGotowosci.Add(godzGot);
                            sumaGodzinGotowosci += czasGotowosci;

                        }
                        else
                        {
                            // Rows count if either scheduled or overtime hours are present, and a
                            // missing side is taken as 0. For example, a row with GodzPracyHarm
                            // set and GodzPracyNadl null contributes only its scheduled hours.
                            WymiarCzasuHMS czasPracy = WymiarCzasuHMS.FromDecimalHM(skladnik.DanePracy.Where(dp => dp.GodzPracyHarm.HasValue || dp.GodzPracyNadl.HasValue).Select(dp => new { dp, godzPracy = WymiarCzasuHMS.FromInfraSqlHM((dp.GodzPracyHarm ?? 0)) + WymiarCzasuHMS.FromInfraSqlHM((dp.GodzPracyNadl ?? 0)) }).Select(a => a.godzPracy.DecimalHM).Sum());


                            KPCzPEwidWydrukGodzinySkladnika godzPr = new KPCzPEwidWydrukGodzinySkladnika()
                            {
                                KodSkladnika = skl.Symbol,
                                NazwaSkladnika = skl.Opis,
                                Godziny = czasPracy.InfraSqlHM
                            };
                            skladnikiPracy.Add(godzPr);
                            sumaGodzinPracy += czasPracy;
                        }
                    }
                }
            }

            // Second pass: it excludes rows of the EP2NOStToP2NOPbR kind and rows where none of
            // the five extra-hour fields is set, then groups the rest by RodzajGodzin.
            foreach (var grupaRodzGodz in danePracy.Where(dp => dp.RodzajGodzin != RodzajGodzinPracyEnum.EP2NOStToP2NOPbR.DajKod() && (dp.Godz2ZmBezNocy != null || dp.Godz3ZmBezNocy != null || dp.GodzNocne != null || dp.GodzSWiN != null || dp.GodzDniWolne != null)).GroupBy(dp => dp.RodzajGodzin).Select(grupaRodzGodz => new { RodzajGodzin = grupaRodzGodz.Key, DanePracy = grupaRodzGodz.AsEnumerable() }))
            {
                // The indexer throws KeyNotFoundException for a RodzajGodzin that is not one of
                // the four codes added above.
                KPTPowEKPLp logPrac = dictParam[grupaRodzGodz.RodzajGodzin];

                // If a settings record was stored as null, all five extra-hour blocks for that
                // group are skipped.
                if (logPrac != null)
                {
                    // Each block below follows the same pattern. It reads a component code from
                    // the settings, sums one extra-hour field over the group and, when the sum is
                    // positive, adds it to the matching work entry. The amount is counted into the
                    // work total as well.
                    string kodSkl = logPrac.KodGodz2ZM;
                    if (!string.IsNullOrEmpty(kodSkl))
                    {
                        decimal roznica = grupaRodzGodz.DanePracy.Where(dp => dp.Godz2ZmBezNocy != null).Select(dp => new { dp, godz2Zm = WymiarCzasuHMS.FromInfraSqlHM((dp.Godz2ZmBezNocy ?? 0)) }).Select(a => a.godz2Zm.DecimalHM).Sum();
                        // A zero or negative sum creates no entry and leaves the totals unchanged.
                        if (roznica > 0)
                        {
                            WymiarCzasuHMS wymRoznica = WymiarCzasuHMS.FromDecimalHM(roznica);
                            // The lookup reuses a work entry that the first pass or an earlier
                            // block already created for this code, so the same code never appears
                            // twice in the work list.
                            KPCzPEwidWydrukGodzinySkladnika godzGot = skladnikiPracy.FirstOrDefault(gs => gs.KodSkladnika == kodSkl);
                            if (godzGot == null)
                            {
                                // A new entry takes its symbol and description from
                                // DajSkladnikPlacSkrot. Godziny is left at its default, and the
                                // next statement reads that default back before adding to it.
                                SymbolOpis skl = daneHarmonogramy.DajSkladnikPlacSkrot(kodSkl);
                                godzGot = new KPCzPEwidWydrukGodzinySkladnika();
                                godzGot.KodSkladnika = skl.Symbol; godzGot.NazwaSkladnika = skl.Opis;
                                skladnikiPracy.Add(godzGot);
                            }
                            // The stored value is converted to WymiarCzasuHMS, incremented and
                            // converted back, so repeated additions across groups accumulate in
                            // one entry.
                            godzGot.Godziny = (WymiarCzasuHMS.FromInfraSqlHM(godzGot.Godziny) + wymRoznica).InfraSqlHM;
                            sumaGodzinPracy += wymRoznica;
                        }

                    }

                    // Third-shift hours come from Godz3ZmBezNocy and go to the component named by
                    // KodGodz3Zm.
                    kodSkl = logPrac.KodGodz3Zm;
                    if (!string.IsNullOrEmpty(kodSkl))
                    {
                        decimal roznica = grupaRodzGodz.DanePracy.Where(dp => dp.Godz3ZmBezNocy != null).Select(dp => new { dp, godz3Zm = WymiarCzasuHMS.FromInfraSqlHM((dp.Godz3ZmBezNocy ?? 0)) }).Select(a => a.godz3Zm.DecimalHM).Sum();
                        if (roznica > 0)
                        {
                            WymiarCzasuHMS wymRoznica = WymiarCzasuHMS.FromDecimalHM(roznica);
                            KPCzPEwidWydrukGodzinySkladnika godzGot = skladnikiPracy.FirstOrDefault(gs => gs.KodSkladnika == kodSkl);
                            if (godzGot == null)
                            {
                                SymbolOpis skl = daneHarmonogramy.DajSkladnikPlacSkrot(kodSkl);
                                godzGot = new KPCzPEwidWydrukGodzinySkladnika();
                                godzGot.KodSkladnika = skl.Symbol; godzGot.NazwaSkladnika = skl.Opis;
                                skladnikiPracy.Add(godzGot);
                            }
                            godzGot.Godziny = (WymiarCzasuHMS.FromInfraSqlHM(godzGot.Godziny) + wymRoznica).InfraSqlHM;
                            sumaGodzinPracy += wymRoznica;
                        }
                    }

                    kodSkl = logPrac.KodGodz3Zm;
                    if (!string.IsNullOrEmpty(kodSkl))
                    {
                        decimal roznica = grupaRodzGodz.DanePracy.Where(dp => dp.GodzNocne != null).Select(dp => new { dp, godzNoc = WymiarCzasuHMS.FromInfraSqlHM((dp.GodzNocne ?? 0)) }).Select(a => a.godzNoc.DecimalHM).Sum();
                        if (roznica > 0)
                        {
                            WymiarCzasuHMS wymRoznica = WymiarCzasuHMS.FromDecimalHM(roznica);
                            KPCzPEwidWydrukGodzinySkladnika godzGot = skladnikiPracy.FirstOrDefault(gs => gs.KodSkladnika == kodSkl);
                            if (godzGot == null)
                            {
                                SymbolOpis skl = daneHarmonogramy.DajSkladnikPlacSkrot(kodSkl);
                                godzGot = new KPCzPEwidWydrukGodzinySkladnika();
                                godzGot.KodSkladnika = skl.Symbol; godzGot.NazwaSkladnika = skl.Opis;
                                skladnikiPracy.Add(godzGot);
                            }
                            godzGot.Godziny = (WymiarCzasuHMS.FromInfraSqlHM(godzGot.Godziny) + wymRoznica).InfraSqlHM;
                            sumaGodzinPracy += wymRoznica;
                        }
                    }

                    
                    // Sunday and holiday hours come from GodzSWiN and go to the component named by
                    // KodGodzSIN.
                    kodSkl = logPrac.KodGodzSIN;
                    if (!string.IsNullOrEmpty(kodSkl))
                    {
                        decimal roznica = grupaRodzGodz.DanePracy.Where(dp => dp.GodzSWiN != null).Select(dp => new { dp, godzSWiN = WymiarCzasuHMS.FromInfraSqlHM((dp.GodzSWiN ?? 0)) }).Select(a => a.godzSWiN.DecimalHM).Sum();
                        if (roznica > 0)
                        {
                            WymiarCzasuHMS wymRoznica = WymiarCzasuHMS.FromDecimalHM(roznica);
                            KPCzPEwidWydrukGodzinySkladnika godzGot = skladnikiPracy.FirstOrDefault(gs => gs.KodSkladnika == kodSkl);
                            if (godzGot == null)
                            {
                                SymbolOpis skl = daneHarmonogramy.DajSkladnikPlacSkrot(kodSkl);
                                godzGot = new KPCzPEwidWydrukGodzinySkladnika();
                                godzGot.KodSkladnika = skl.Symbol; godzGot.NazwaSkladnika = skl.Opis;
                                skladnikiPracy.Add(godzGot);
                            }
                            godzGot.Godziny = (WymiarCzasuHMS.FromInfraSqlHM(godzGot.Godziny) + wymRoznica).InfraSqlHM;
                            sumaGodzinPracy += wymRoznica;
                        }
                    }


                    // Days-off hours come from GodzDniWolne and go to the component named by
                    // KodGodzWolne.
                    kodSkl = logPrac.KodGodzWolne;
                    if (!string.IsNullOrEmpty(kodSkl))
                    {
                        decimal roznica = grupaRodzGodz.DanePracy.Where(dp => dp.GodzDniWolne !=  null).Select(dp => new { dp, godzWolne = WymiarCzasuHMS.FromInfraSqlHM((dp.GodzDniWolne ?? 0)) }).Select(a => a.godzWolne.DecimalHM).Sum();
                        if (roznica > 0)
                        {
                            WymiarCzasuHMS wymRoznica = WymiarCzasuHMS.FromDecimalHM(roznica);
                            KPCzPEwidWydrukGodzinySkladnika godzGot = skladnikiPracy.FirstOrDefault(gs => gs.KodSkladnika == kodSkl);
                            if (godzGot == null)
                            {
                                SymbolOpis skl = daneHarmonogramy.DajSkladnikPlacSkrot(kodSkl);
                                godzGot = new KPCzPEwidWydrukGodzinySkladnika();
                                godzGot.KodSkladnika = skl.Symbol; godzGot.NazwaSkladnika = skl.Opis;
                                skladnikiPracy.Add(godzGot);
                            }
                            godzGot.Godziny = (WymiarCzasuHMS.FromInfraSqlHM(godzGot.Godziny) + wymRoznica).InfraSqlHM;
                            sumaGodzinPracy += wymRoznica;
                        }
                    }
                }

            }


            // Sorting happens only here, so entries appended in the second pass end up in code
            // order with the rest.
            result.SkladnikiAbsencji = skladnikiAbsencji.OrderBy(s => s.KodSkladnika).ToArray();
            result.SumaGodzinAbsencji = sumaGodzinAbsencji.InfraSqlHM;            
            result.SkladnikiPracy = skladnikiPracy.OrderBy(s => s.KodSkladnika).ToArray();
            result.SumaGodzinPracy = sumaGodzinPracy.InfraSqlHM;
            result.SkladnikiGotowosci = skladnikiGotowosci.OrderBy(s => s.KodSkladnika).ToArray();
            result.SumaGodzinGotowosci = sumaGodzinGotowosci.InfraSqlHM;
            return result;
        }
    }
}
