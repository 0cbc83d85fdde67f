/*
 * Writes the planned time records for one day, reusing the schedule, calendar and night or holiday
 * helpers of this class. The caller supplies the day's working hours, norms and delegation
 * components, so only absences, start and end times, day type and entry numbers are fetched here.
 * The work period is split around hourly absences, and each remaining piece becomes its own
 * record.
 */
using System;
using System.Linq;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.GarmeTor.XKPSlowniki;
using Infra.KP.Dziedzinowa;
using Infra.KP.Kadry.KPEKP.DostepDoDanych;
using Infra.Standardy;
using Infra.Typy;
using P = Infra.GarmeTor.Wspolne.Pomocnicze;

namespace Infra.KP.Kadry.KPEKP.Logika
{
    public partial class CntrlHarmonogramy
    {
        /// <summary>
        /// Planowany zapis ewidencji czasu pracy jednego dnia (KPEKP_CZEWID_Generuj): godziny podstawowe od godziny
        /// rozpoczęcia z harmonogramu lub kalendarza przez godziny robocze dnia. Dzień z absencją całodzienną nie dostaje
        /// zapisu, absencje godzinowe wycinają swój czas; absencje o kodach delegacji liczą się jako praca.
        /// </summary>
        private void KPEKP_CZEWID_Generuj_WewGen(UmowaIdentyfikator umowaId, IRaportPostepu reporter, IDaneHarmonogramy dh,
            ICntrlAbsencje cntr, KodOpis[] skladnikiDelegacje, DateTime d, DniGodzRobocze dgr, KPKalenNorOkres knOkres,
            KPKalenNorOkres wczorKnOkres, short kalendarz, string kodGodzin)
        {
            // Progress is reported even for days that end up with no record.
            P.RaportujPostepu(reporter);
            if (dgr.GodzinyRobocze.DecimalHM <= 0)
                return;

            var absencje = cntr.DajAbsencjeWOkresie(umowaId, d, d, true)
                .Where(a => !skladnikiDelegacje.Any(s => s.Kod == a.kodAbsencji)).ToArray();
            // An absence whose hourly flag is null also stops the day, since only a flag equal to
            // true counts as hourly.
            if (absencje.Any(a => a.godzinowa != true))
                return;

            char nrZmiany;
            PrzedzialCzasu czasPracy;
            DajGodzineRozpIZakPracyZHarmLubKal(d, umowaId, dgr, knOkres, out nrZmiany, out czasPracy);
            var absencjeGodzinowe = absencje
                .Select(a => new PrzedzialCzasu(a.dataOd.Value.Date.Add(new WymiarCzasuHMS(a.godzRozpocz.Value).JakoTimeSpan()),
                                                a.dataDo.Value.Date.Add(new WymiarCzasuHMS(a.godzZakoncz.Value).JakoTimeSpan())))
                .ToArray();
            // The day type is read once and shared by every piece written for the day.
            string rodzajDnia = DajRodzajDniaZHarmLubKal(umowaId, d).Symbol;

            foreach (var okres in czasPracy.Roznica(absencjeGodzinowe))
            {
                // A new entry number is fetched for each piece, just before that piece is written.
                // Night hours use the norms passed in, so the checks for a missing night start
                // made by the public overload are not made here.
                var kpCzPEwid = new KPCzPEwid(umowaId.NrEwid, KPEnumRozszerzenia.DajKod(umowaId.TypUmowy)[0], umowaId.NrUmowy,
                    dh.DajKolejnyLPZapisuCzPEwid(umowaId),
                    KPEnumRozszerzenia.DajKod(TypZapisuEnum.Planowany)[0],
                    RodzajGodzinPracyEnum.Podstawowe.DajKod()[0],
                    d, kalendarz, rodzajDnia,
                    new WymiarCzasuHMS(okres.WyliczDlugosc()).InfraSqlHM,
                    okres.DataOd.Value.Date, okres.DataDo.Value.Date, nrZmiany,
                    new WymiarCzasuHMS(okres.DataOd.Value).InfraSqlHM, new WymiarCzasuHMS(okres.DataDo.Value).InfraSqlHM,
                    kodGodzin, false,
                    WyliczGodzinyNocne(knOkres, wczorKnOkres, okres).InfraSqlHM,
                    WyliczGodzinySwiatINiedziel(kalendarz, okres).InfraSqlHM,
                    0m, null, null, null, false, null, null, null, upr.Login, DateTime.Now);
                dh.DopiszEwidencjeCzasuPracy(kpCzPEwid);
            }
        }
    }
}
