/*
 * Rebuilds the month's special-working-conditions records from source 'S'. It deletes the month's
 * existing records and loads the position-condition dictionary, keeping entries that overlap the
 * month. It then walks the employee rows of the monthly "XKP" statistics, recalculating them first
 * if needed. For every employee whose position has a matching condition, it trims the overlap
 * period by qualifying absences and writes one record per remaining sub-period. It returns the
 * number of records written.
 */
using C1.C1Excel;
using Infra.Bezpieczenstwo;
using Infra.Formatki.DSKPHarmonogramy;
using Infra.Formatki.DSKPHarmonogramy.KBrakiPrczTableAdapters;
using Infra.Formatki.FrmKPAdmHarmonogramy;
using Infra.KP.Dziedzinowa;
using Infra.KP.Kadry.KPEKP.Logika;
using Infra.KP.Kadry.KPEKP.Model;
using static Infra.KP.Kadry.KPEKP.Model.DSHarmonogramy;
using Infra.KP.Slowniki;
using Infra.KP.Statystyki;
using Infra.Testy;
using Infra.Typy;
using Infra.Wydruki;
using Infra.GarmeTor.Wspolne;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.GarmeTor.XKPSlowniki;
using Infralib;
using System;
using System.Data;
using System.Linq;

namespace Infra.KP.Kadry.KPEKP.Logika
{
    public partial class CntrlHarmonogramy : ICntrlHarmonogramy
    {
        public int KPKOPWarunkiSzcezgolne_WyliczS(int rok, int mc, string kluczOdlicz)
        {
            int odliczeniaRazem = 0;
            using (ITransakcjaBD p = IoC.DajObiekt<ITransakcjaBD>())
            {
                char zrodloDanych = 'S';
                // Clearing the month and source first means a rerun replaces earlier results
                // instead of adding duplicates.
                KPKOPWarunkiSzczegolne.UsunNaliczenieDlaRokMcZrodloDanych(rok, mc, zrodloDanych);
                DSKPSlWarSzczeg_StanowSl dsWarunkiSzczSl = new DSKPSlWarSzczeg_StanowSl();
                KPSlWarSzczeg_StanowSl.DajWszystkoStanowiskaPr(dsWarunkiSzczSl, zrodloDanych);
                RokMiesiac rokMc = new RokMiesiac(rok, mc);

                // Conditions with no end date count as open-ended. The lookup is keyed by position
                // code, so one position can carry several conditions.
                var warunkiWOkrSlowStanMap = dsWarunkiSzczSl.KPSlWarSzczeg_StanowSl
                    .Select(warunek => new { warunek = warunek, okresWarunku = new PrzedzialCzasu(warunek.OdDnia, warunek.IsDoDniaNull() ? (DateTime?)null : warunek.DoDnia) })
                    .Where(a => a.okresWarunku.PrzecinaSieZ(rokMc.JakoPrzedzialCzasu()))
                    .Select(a => a.warunek)
                    .ToLookup(r => r.KodStPr, r => r);

                // With no overlapping conditions the method only deletes the old records and
                // returns 0.
                if (warunkiWOkrSlowStanMap.Count > 0)
                {
                    new DSKPSlKlZal();
                    KPSlKlZal.DajDlaKlucza(kluczOdlicz);
                    var skladnikiOdlicz = KPOpisKlZal.DajKodySkladnikowDlaKlZal(kluczOdlicz);
                    ICntrlAbsencje cntrlAbsencje = IoC.DajObiekt<ICntrlAbsencje>();
                    CntrlKPStatystyki cntrlRozlicz = new CntrlKPStatystyki(upr);
                    // The statistics are recalculated when they are missing or out of date, so
                    // employee rows reflect current data.
                    if (!cntrlRozlicz.CzyIstniejeNaliczenieMiesieczne("XKP", rok, mc) || !cntrlRozlicz.CzyNaliczenieMiesieczneJestAktualne("XKP", rok, mc))
                    {
                        cntrlRozlicz.PrzeliczNaliczenieMiesieczne("XKP", rok, mc);
                    }
                    foreach (var prac in cntrlRozlicz.DajWierszeMiesieczne("XKP", rok, mc, null, true).KPStZatrS)
                    {

                        // Employees whose position has no condition in the month are skipped.
                        if (warunkiWOkrSlowStanMap.Contains(prac.StanowPr))
                        {
                            foreach (DSKPSlWarSzczeg_StanowSl.KPSlWarSzczeg_StanowSlRow warunek in warunkiWOkrSlowStanMap[prac.StanowPr])
                            {
                                var sklSl = KPSlRozne.DajObiekt(warunek.SymbSlow, warunek.Kod);
                                DateTime dniaRozlicz = prac.DataZmiany;
                                // The settlement period spans DniEtatoPrac days from DataZmiany
                                // inclusive, e.g. 1 March with 31 days ends on 31 March.
                                DateTime dniaRozliczDo = dniaRozlicz.AddDays((int)prac.DniEtatoPrac - 1);
                                PrzedzialCzasu okresWarunku = new PrzedzialCzasu(warunek.OdDnia, warunek.IsDoDniaNull() ? (DateTime?)null : warunek.DoDnia);
                                PrzedzialCzasu rozliczOkres = new PrzedzialCzasu(dniaRozlicz, dniaRozliczDo);
                                var okresWspolnyRozOdlPracNowego = rozliczOkres.CzescWspolna(okresWarunku);
                                // Only full-day absences whose code is among the key's components
                                // are taken, with their dates cut to whole days.
                                var absencjeOdlPrac = cntrlAbsencje.DajAbsencjeWOkresie(new UmowaIdentyfikator(prac.NrEwid, prac.TypUmowy[0], prac.NrUmowy), new PrzedzialCzasu(dniaRozlicz, dniaRozliczDo), true)
                                    .Where(abs => abs.godzinowa.Value == false && skladnikiOdlicz.Contains(abs.kodAbsencji))
                                    .Select(abs => new PrzedzialCzasu(abs.dataOd.Value.Date, abs.dataDo.Value.Date))
                                    .ToArray();
                                // Each sub-period of the condition overlap left after removing
                                // those absences becomes a separate record.
                                foreach (var okresOdliczenia in okresWspolnyRozOdlPracNowego.RoznicaBezBrzeguDni(absencjeOdlPrac))
                                {
                                    KPKOPWarunkiSzczegolne odl = new KPKOPWarunkiSzczegolne(prac.NrEwid, rok, prac.PodstDodat[0]
                                        , okresOdliczenia.DataOd.Value
                                        , prac.NrUmowy
                                        , prac.TypUmowy[0]
                                        , okresOdliczenia.DataDo.Value
                                        , prac.StanowPr
                                        , warunek.Kod
                                        , sklSl.kodZus
                                        , okresOdliczenia.WyliczDlugosc().Days + 1
                                        , sklSl.opis.Length > 80 ? sklSl.opis.Substring(0, 80) : sklSl.opis
                                        , warunek.MetodaObliczDni[0]
                                        , upr.Login, DateTime.Now);
                                    odl.Dopisz();
                                    odliczeniaRazem++;
                                }
                            }
                        }
                    }
                }

                // The commit call comes after all deletions and inserts, so it is reached only
                // when no step above has thrown.
                p.ZatwierdzPrzyDispose();
            }
            return odliczeniaRazem;
        }
    }
}
