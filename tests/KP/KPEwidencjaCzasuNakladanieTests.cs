/*
 * Checks how overlapping working-time records are found, using one night shift of person 7 on
 * contract U7. The constructor stores that shift. Each overlap test asks for a two-hour window on
 * 5 March through the Nakladajacy helper and asserts either the returned overlapping period or
 * null. A further test checks hourly absence lookup, which uses the same rule that touching
 * endpoints do not count.
 */
using System;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.KP.Kadry.KPEKP.DostepDoDanych;
using Infra.Typy;
using Xunit;

namespace Infra.Tests.KP
{
    /// <summary>
    /// Nakładanie się zapisów ewidencji czasu pracy (DaneHarmonogramy.DajOkresNakladajasySieEwidencjiCzasuPracy): początek i koniec
    /// zapisu to data przesunięta o godzinę w postaci H.MM (funkcje bazy KPPrzesunDateCzasOHMCzas i KPDajHMCzasZDatyCzas,
    /// jak w SQL Serverze). Osoba 7, umowa U7: zmiana nocna 4 marca 2024 od 22:00 do 6:30 dnia następnego.
    /// </summary>
    public class KPEwidencjaCzasuNakladanieTests : KPBaza
    {
        public KPEwidencjaCzasuNakladanieTests() : base()
        {
            // Hours are stored as H.MM decimals, so 22.00 and 6.30 mean 22:00 and 6:30, and the
            // record runs across midnight from 4 to 5 March.
            baza.PolBezW("insert into KPCzPEwid(NrEwid, TypUmowy, NrUmowy, LpZapisu, DataRozpPracy, GodzRozpPracy, DataZakPracy, GodzZakPracy) "
                + "values (7, '1', 'U7', 1, '2024-03-04', 22.00, '2024-03-05', 6.30)");
        }

        private PrzedzialCzasu Nakladajacy(int godzOd, int minOd, int? pomin)
        {
            // The window always lies on 5 March and lasts two hours, so 6:00 gives 6:00–8:00.
            DateTime od = new DateTime(2024, 3, 5, godzOd, minOd, 0);
            // The record number passed in pomin is left out of the check, as the last test shows
            // with record 1; null compares against the stored record.
            return new DaneHarmonogramy(baza).DajOkresNakladajasySieEwidencjiCzasuPracy(
                new UmowaIdentyfikator(7, TypUmowyEnum.UmowaOPrace, "U7"), new PrzedzialCzasu(od, od.AddHours(2)), pomin);
        }

        [Fact]
        public void ZmianaNocna_NakladaSieDoKoncaZGodzinaIMinutami()
        {
            PrzedzialCzasu okres = Nakladajacy(6, 0, null);
            // The window 6:00–8:00 overlaps the last half hour, and the whole record from 22:00 on
            // 4 March is returned, not only the overlapping part.
            Assert.Equal(new DateTime(2024, 3, 4, 22, 0, 0), okres.DataOd);
            Assert.Equal(new DateTime(2024, 3, 5, 6, 30, 0), okres.DataDo);
        }

        [Fact]
        public void AbsencjaGodzinowa_WOkresieWgGodzinRozpoczeciaIZakonczenia()
        {
            baza.PolBezW("insert into KPAbsenc(TypUmowy, NrEwid, NrAbsencji, NrUmowy, PodstDodat, KodAbsencji, DataOd, DataDo, Godzinowa, GodzRozpocz, GodzZakoncz, Anulowanie) "
                + "values ('1', 7, 1, 'U7', 'P', 'NN', '2024-03-05', '2024-03-05', 1, '1900-01-01 10:00:00', '1900-01-01 12:30:00', 0)");
            Func<int, int, int> absencje = (godz, min) => Infra.KP.Dziedzinowa.KPAbsenc.DajAbsencjeWOkresie(
                new PrzedzialCzasu(new DateTime(2024, 3, 5, godz, min, 0), new DateTime(2024, 3, 5, 14, 0, 0)), true).Length;
            // The absence ends at 12:30, so a window from 12:00 overlaps it, while one starting
            // exactly at 12:30 only touches it and finds nothing.
            Assert.Equal(1, absencje(12, 0));
            Assert.Equal(0, absencje(12, 30));
        }

        [Fact]
        public void StykNaKoncu_IPominietyZapis_NieNakladajaSie()
        {
            // A window of 6:30–8:30 starts exactly where the shift ends, so touching is not
            // overlap; leaving out record 1 leaves nothing to overlap 6:00–8:00.
            Assert.Null(Nakladajacy(6, 30, null));
            Assert.Null(Nakladajacy(6, 0, 1));
        }
    }
}
