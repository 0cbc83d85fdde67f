/*
 * Tests ICntrlHarmonogramy, resolved from IoC against fixture rows. It covers generating time
 * records from the calendar and the schedule, building February print data, and looking up shift
 * numbers. The constructor inserts the contract, calendar days, the norm period, one schedule day
 * and one absence, then passes permissions to RejestracjaInstancjiIoC before any resolution
 * happens. Each test resolves the controller inside try and removes the "FENLANIX" object source
 * in finally, so a failed assertion does not leave it registered for the next test. Ewidencja
 * reads KPCzPEwid back as comparable strings.
 */
using System;
using System.Data;
using System.Linq;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.KP.Kadry.KPEKP.Logika;
using Infra.KP.Konfiguracja;
using Infra.Testy;
using Xunit;

namespace Infra.Tests.KP
{
    /// <summary>
    /// Generowanie ewidencji czasu pracy z harmonogramu i kalendarza (CntrlHarmonogramy.KPEKP_CZEWID_Generuj, usługi
    /// z RejestracjaInstancjiIoC): osoba 7 na umowie o pracę U1 na pełny etat, kalendarz 1 z 8 godzinami od 7:00 w dni
    /// robocze tygodnia 5-9 lutego 2024, 6 lutego harmonogram od 6:00, 8 lutego urlop całodzienny.
    /// </summary>
    public class KPHarmonogramyTests : KPBaza
    {
        /// <summary>
        /// The contract key passed to every controller call: employee 7, employment contract,
        /// number U1.
        /// </summary>
        private static readonly UmowaIdentyfikator Umowa = new UmowaIdentyfikator(7, TypUmowyEnum.UmowaOPrace, "U1");

        public KPHarmonogramyTests() : base()
        {
            Wstaw("insert into KPKHP(NrEwid, TypUmowy, NrUmowy, DataZmiany, TypZmiany, Kalendarz, Etat) values (7, '1', 'U1', @0, 'U', 1, '001/001')", "2024-01-01");
            Wstaw("insert into KPKUPiC(TypUmowy, NrEwid, NrUmowy, PodstDodat, DataUmowyOd) values ('1', 7, 'U1', 'P', @0)", "2024-01-01");
            // Days 5-9 are working days ('R') with 8 nominal hours, and days 10-11 are 'S' with 0.
            // For example, d = 10 builds "'S', 0)" with date 2024-02-10.
            for (int d = 5; d <= 11; d++)
                Wstaw("insert into KPKalenDaty(NrKal, DataDD, RodzajDnia, GodzNom) values (1, @0, '" + (d <= 9 ? "R', 8.00" : "S', 0") + ")", "2024-02-" + d.ToString("00"));
            // Norm period 2 of 2024 covers 1-29 February. GRoz1Zm at 07:00 is where the generated
            // 7.00-15.00 records come from. ND1-ND5 are 8 and ND6-ND7 are 0.
            Wstaw("insert into KPKalenNorOkres(NrKal, Rok, OkresNormy, OkresNOd, OkresNDo, IlGodzPrzerw, GRoz1Zm, GrozNoc, ND1, ND2, ND3, ND4, ND5, ND6, ND7)"
                + " values (1, 2024, 2, @0, '2024-02-29', 0, '1900-01-01 07:00:00', '1900-01-01 22:00:00', 8, 8, 8, 8, 8, 0, 0)", "2024-02-01");
            // This schedule row replaces the calendar for 6 February with shift '2' starting at
            // 06:00, which yields 6.00-14.00.
            Wstaw("insert into KPHarmCzP(TypUmowy, NrEwid, NrUmowy, DataDD, NrKal, GodzNomin, RodzajDnia, PlanNrZmiany, PlanRozpPracy, PlanGodzPrzerwy) values ('1', 7, 'U1', @0, 1, 8.00, 'R', '2', '1900-01-01 06:00:00', 0)", "2024-02-06");
            // A one-day, non-hourly, non-cancelled 'UW' absence. @0 is used for both DataOd and
            // DataDo.
            Wstaw("insert into KPAbsenc(TypUmowy, NrEwid, NrAbsencji, NrUmowy, PodstDodat, KodAbsencji, DataOd, DataDo, Godzinowa, Anulowanie) values ('1', 7, 1, 'U1', 'P', 'UW', @0, @0, 0, 0)", "2024-02-08");
            RejestracjaInstancjiIoC.SetUprawnienia(upr);
        }

        private void Wstaw(string sql, string data)
        {
            // Binds the single date as DateTime with size 4 to every @0 in the statement.
            baza.PolBezW(sql, DateTime.Parse(data), DbType.DateTime, 4);
        }

        private string[] Ewidencja()
        {
            DataTable dt = baza.PolDajDT_DA("select DataDD, TypZapisu, NrZmiany, GodzRozpPracy, GodzZakPracy, CzasPracy from KPCzPEwid order by DataDD");
            // Invariant culture keeps '.' as the decimal mark on any machine, so hours read as
            // "7.00-15.00|8.00".
            return dt.Rows.Cast<DataRow>().Select(r => string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:dd}|{1}|{2}|{3:0.00}-{4:0.00}|{5:0.00}",
                r["DataDD"], r["TypZapisu"], r["NrZmiany"], r["GodzRozpPracy"], r["GodzZakPracy"], r["CzasPracy"])).ToArray();
        }

        [Fact]
        public void Generowanie_DniRoboczeTygodnia_BezUrlopuIWolnych_PonownieZastepujeZapisy()
        {
            try
            {
                ICntrlHarmonogramy cntrl = IoC.DajObiekt<ICntrlHarmonogramy>();
                cntrl.KPEKP_CZEWID_Generuj(Umowa, new DateTime(2024, 2, 5), new DateTime(2024, 2, 11), "G0", null);
                string[] pierwsze = Ewidencja();
                // An identical second run over the same week.
                cntrl.KPEKP_CZEWID_Generuj(Umowa, new DateTime(2024, 2, 5), new DateTime(2024, 2, 11), "G0", null);

                // Zapisy wygenerowane (typ "1"), 8 godzin od 7:00, 6 lutego wg harmonogramu od 6:00 na 2. zmianie;
                // 8 lutego (urlop) i weekend bez zapisu.
                Assert.Equal(new[] { "05|1|1|7.00-15.00|8.00", "06|1|2|6.00-14.00|8.00", "07|1|1|7.00-15.00|8.00", "09|1|1|7.00-15.00|8.00" }, pierwsze);
                // Matching the first result proves that regeneration replaces the records instead
                // of adding duplicates.
                Assert.Equal(pierwsze, Ewidencja());
            }
            finally
            {
                IoC.UsunZrodloObiektow("FENLANIX");
            }
        }

        /// <summary>Wydruk ewidencji za luty: dzień z godzinami pracy ma jeden wiersz z godzinami harmonogramu, nie drugi z tego samego zapisu ewidencji.</summary>
        [Fact]
        public void WydrukEwidencji_DzienZGodzinami_JedenWiersz()
        {
            // Every KPKUPiC row, here only U1, gets code 'UP' before the print data is built.
            baza.PolBezW("update KPKUPiC set KodUmowy = 'UP'");
            try
            {
                ICntrlHarmonogramy cntrl = IoC.DajObiekt<ICntrlHarmonogramy>();
                cntrl.KPEKP_CZEWID_Generuj(Umowa, new DateTime(2024, 2, 5), new DateTime(2024, 2, 11), "G0", null);
                // A fresh typed table is filled first by DajDaneEwidencjaCzasuPracy and then
                // passed to the print method, so the two calls must run in this order.
                var ewidencja = new Infra.KP.Kadry.KPEKP.Model.DSHarmonogramy().KPCzPEwid;
                cntrl.DajDaneEwidencjaCzasuPracy(ewidencja, Umowa, new Infra.Typy.RokMiesiac(2024, 2));
                var wydruk = cntrl.DajDaneDoWydrukuKPCzPEwid(Umowa, new Infra.Typy.RokMiesiac(2024, 2), ewidencja);
                // Zapis z kodem godzin podstawowych: 8 godzin pracy wg harmonogramu, nie nadliczbowych.
                var dzien = Assert.Single(wydruk, w => w.DataDD == new DateTime(2024, 2, 5));
                // "8|" means 8 schedule hours and an empty overtime field. Assert.Single also
                // proves that 5 February yields only one row.
                Assert.Equal("8|", dzien.GodzPracyHarm + "|" + dzien.GodzPracyNadl);
            }
            finally
            {
                IoC.UsunZrodloObiektow("FENLANIX");
            }
        }

        [Fact]
        public void NrZmiany_DzienHarmonogramuBezNumeruZmiany_PierwszaZmiana()
        {
            // A Saturday schedule row with no PlanNrZmiany.
            Wstaw("insert into KPHarmCzP(TypUmowy, NrEwid, NrUmowy, DataDD, NrKal, GodzNomin, RodzajDnia) values ('1', 7, 'U1', @0, 1, 0, 'W')", "2024-02-10");
            try
            {
                ICntrlHarmonogramy cntrl = IoC.DajObiekt<ICntrlHarmonogramy>();
                // 6 February takes shift '2' from the constructor's schedule row.
                Assert.Equal(2, cntrl.DajNrZmiany(Umowa, new DateTime(2024, 2, 6)));
                // With no shift number stored, the lookup returns 1.
                Assert.Equal(1, cntrl.DajNrZmiany(Umowa, new DateTime(2024, 2, 10)));
            }
            finally
            {
                IoC.UsunZrodloObiektow("FENLANIX");
            }
        }
    }
}
