/*
 * Checks how DaneAbsencje matches absences against contract dates for person 7. The constructor
 * seeds two employment contracts, one absence code of type URL and four absences, then builds
 * DaneAbsencje on the seeded database. One test reads absences whose dates point at another
 * contract, with and without a lower date bound. The other reads the contract dates and component
 * type that absence validation works from.
 */
using System;
using System.Linq;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.KP.Kadry.KPEKP.DostepDoDanych;
using Infra.KP.Kadry.KPEKP.Model;
using Xunit;

namespace Infra.Tests.KP
{
    /// <summary>
    /// Absencje a daty umów (DaneAbsencje): osoba 7 ma umowę o pracę U1 od 1 stycznia do 31 marca 2024 i U2 od 1 kwietnia
    /// 2024 bez końca; absencja musi leżeć w dniach umowy, na której stoi.
    /// </summary>
    public class KPAbsencjeTests : KPBaza
    {
        /// <summary>
        /// Built last in the constructor, so its queries see every seeded row.
        /// </summary>
        private readonly DaneAbsencje dane;

        public KPAbsencjeTests() : base()
        {
            baza.PolBezW("insert into KPKUPiC(TypUmowy, NrEwid, NrUmowy, PodstDodat, DataUmowyOd, DataUmowyDo) values ('1', 7, 'U1', 'P', '2024-01-01', '2024-03-31')");
            // With no DataUmowyDo, U2 has no end date, which the second test reads back as null.
            baza.PolBezW("insert into KPKUPiC(TypUmowy, NrEwid, NrUmowy, PodstDodat, DataUmowyOd) values ('1', 7, 'U2', 'P', '2024-04-01')");
            // Links absence code UW to component type URL, which both tests expect to see in their
            // result rows.
            baza.PolBezW("insert into XSlSkPl(KodSkl, SySlowSkPl, TypSkPl) values ('UW', 'XSP', 'URL')");
            // Absence 1 lies wholly inside U1 and is not reported. Absence 2 is booked on U1 but
            // lies wholly inside U2. Absence 3 spans both contracts. Absence 4 lies inside its own
            // U2.
            Absencja(1, "U1", "2024-02-05", "2024-02-06");
            Absencja(2, "U1", "2024-04-10", "2024-04-12");
            Absencja(3, "U1", "2024-03-29", "2024-04-02");
            Absencja(4, "U2", "2024-04-15", "2024-04-15");
            dane = new DaneAbsencje(baza);
        }

        private void Absencja(int nr, string umowa, string od, string doDnia)
        {
            baza.PolBezW("insert into KPAbsenc(TypUmowy, NrEwid, NrAbsencji, NrUmowy, PodstDodat, KodAbsencji, DataOd, DataDo, Anulowanie) values ('1', 7, @0, @1, 'P', 'UW', @2, @3, 0)",
                nr, System.Data.DbType.Int32, 4, umowa, System.Data.DbType.AnsiString, umowa.Length,
                DateTime.Parse(od), System.Data.DbType.DateTime, 4, DateTime.Parse(doDnia), System.Data.DbType.DateTime, 4);
        }

        [Fact]
        public void AbsencjePozaDatamiUmowy_PodajaUmowyPoczatkuIKonca()
        {
            DSAbsencjeZlyNrUmowyWgDaty ds = new DSAbsencjeZlyNrUmowyWgDaty();
            dane.DajAbsencjeONiepoprawnymNrUmowyWgDatyAbs(null, null, ds);
            // Each row reads as number:contract at start-contract at end:type, so absence 3 gives
            // U1-U2. Sorting makes the check independent of row order.
            Assert.Equal(new[] { "2:U2-U2:URL", "3:U1-U2:URL" },
                ds.KPAbsenc.OrderBy(w => w.NrAbsencji).Select(w => w.NrAbsencji + ":" + w.NrUmowyWinienBycPoczAbs + "-" + w.NrUmowyWinienBycKoniecAbs + ":" + w.TypAbsencji));

            ds = new DSAbsencjeZlyNrUmowyWgDaty();
            // Absence 3 starts on 29 March, so a 1 April lower bound drops it even though it runs
            // into April.
            dane.DajAbsencjeONiepoprawnymNrUmowyWgDatyAbs(new DateTime(2024, 4, 1), null, ds);
            Assert.Equal(new[] { 2 }, ds.KPAbsenc.Select(w => w.NrAbsencji));
        }

        [Fact]
        public void DatyUmowyDoSprawdzeniaAbsencji_ZamknietaIOtwarta()
        {
            DSAbsencje ds = new DSAbsencje();
            dane.DajKPEKPAbsValid(ds.KPEKPAbsValid, new UmowaIdentyfikator(7, TypUmowyEnum.UmowaOPrace, "U1"), "UW");
            // Both calls append to the same table, so the asserts read row 0 as U1 and row 1 as
            // U2, in call order.
            dane.DajKPEKPAbsValid(ds.KPEKPAbsValid, new UmowaIdentyfikator(7, TypUmowyEnum.UmowaOPrace, "U2"), "UW");
            Assert.Equal(new DateTime(2024, 3, 31), ds.KPEKPAbsValid[0].KPKUPICDataUmowyDo);
            Assert.True(ds.KPEKPAbsValid[1].IsKPKUPICDataUmowyDoNull());
            Assert.Equal(new DateTime(2024, 4, 1), ds.KPEKPAbsValid[1].KPKUPICDataUmowyOd);
            Assert.Equal("URL", ds.KPEKPAbsValid[1].XSlSkPlTypSkPl);
        }
    }
}
