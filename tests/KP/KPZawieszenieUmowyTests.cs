/*
 * Tests that suspending an employment contract for an absence writes, extends, converts or deletes
 * rows in the work-history table KPKHP, and that annex rows are left alone. The constructor seeds
 * one contract with an employment row and an annex row, registers data and controller factories
 * under one object-source key, and resolves the controller from it. Each test acts through the
 * controller or through absence acceptance, then reads the result back as a compact string through
 * Wpis. Every test unregisters the object source in finally, so the next test's constructor can
 * register the key again.
 */
using System;
using System.Data;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.KP.Dziedzinowa;
using Infra.KP.Kadry.KPEKP.Logika;
using Infra.KP.Kadry.KPZATR.DostepDoDanych;
using Infra.KP.Kadry.KPZATR.Logika;
using Infra.Testy;
using Infra.Testy.ZrodlaObiektow;
using Xunit;

namespace Infra.Tests.KP
{
    /// <summary>
    /// Zawieszenie umowy na czas absencji (CntrlZatrudnienie, jak je woła akceptacja absencji zawieszającej i jej
    /// anulowanie): umowa o pracę U1 osoby 7 ma w historii pracy wpis zatrudnienia (U) 1 stycznia i aneks (A) 1 maja 2024;
    /// usługi "FENLANIX" jak w RejestracjaInstancjiIoC.
    /// </summary>
    public class KPZawieszenieUmowyTests : KPBaza
    {
        /// <summary>
        /// Resolved from the object source registered in the constructor, so it works on this
        /// test's database.
        /// </summary>
        private readonly ICntrlZatrudnienie cz;
        private readonly UmowaIdentyfikator u1 = new UmowaIdentyfikator(7, TypUmowyEnum.UmowaOPrace, "U1");

        public KPZawieszenieUmowyTests() : base()
        {
            // Contract row that the history rows below belong to; its type '1', employee 7 and
            // number 'U1' match u1.
            baza.PolBezW("insert into KPKUPiC(TypUmowy, NrEwid, NrUmowy, PodstDodat, DataUmowyOd) values ('1', 7, 'U1', 'P', '2024-01-01')");
            // The 'U' row on 1 January is the one a suspension starting that day may convert, and
            // the 'A' row on 1 May is the one that must stay untouched.
            Zmiana("2024-01-01", "U");
            Zmiana("2024-05-01", "A");
            TworzaceZrodloObiektow zo = new TworzaceZrodloObiektow();
            // Factories rather than instances, so each DajObiekt call builds a new object over the
            // test database and permission context.
            zo.RejestrujTyp<IDaneZatrudnienie>(() => new DaneZatrudnienie(baza));
            zo.RejestrujTyp<ICntrlZatrudnienie>(() => new CntrlZatrudnienie(upr));
            IoC.DodajZrodloObiektow("FENLANIX", zo);
            cz = IoC.DajObiekt<ICntrlZatrudnienie>();
        }

        /// <summary>
        /// Inserts one history row for contract U1 with a one-character change type; unit and post
        /// are fixed because the tests only inspect type and suspension columns.
        /// </summary>
        private void Zmiana(string dzien, string typZmiany)
        {
            baza.PolBezW("insert into KPKHP(NrEwid, TypUmowy, NrUmowy, DataZmiany, TypZmiany, Komorka, Etat) values (7, '1', 'U1', @0, @1, 'K01', '001/001')",
                DateTime.Parse(dzien), DbType.DateTime, 4, typZmiany, DbType.AnsiStringFixedLength, 1);
        }

        /// <summary>
        /// Builds "type:code:from-to" for the row dated dzien, with dates as MM-dd and blank when
        /// null; for example type C, code UB, 4 to 8 March gives "C:UB:03-04-03-08", and an annex
        /// without suspension gives "A::-".
        /// </summary>
        private string Wpis(string dzien)
        {
            DataTable dt = baza.PolDajDT_DA("select TypZmiany, KodZawiesz, DZawieszOd, DZawieszDo from KPKHP where NrEwid = 7 and NrUmowy = 'U1' and DataZmiany = @0",
                DateTime.Parse(dzien), DbType.DateTime, 4);
            // Null means no row exists that day, which the cancellation test uses to prove the row
            // was deleted.
            if (dt.Rows.Count == 0)
                return null;
            DataRow r = dt.Rows[0];
            return r["TypZmiany"] + ":" + r["KodZawiesz"] + ":" + (r["DZawieszOd"] is DateTime od ? od.ToString("MM-dd") : "") + "-" + (r["DZawieszDo"] is DateTime d ? d.ToString("MM-dd") : "");
        }

        [Fact]
        public void ZawieszenieUmowy_NowyWpisPrzedluzenieIZamianaWpisuZatrudnienia()
        {
            try
            {
                // The start carries 10:00, yet the row is expected under 2024-03-04, so only the
                // date part is expected to be stored.
                cz.KPZawieszenieUmowy(u1, new DateTime(2024, 3, 4, 10, 0, 0), new DateTime(2024, 3, 8), "UB");
                Assert.Equal("C:UB:03-04-03-08", Wpis("2024-03-04"));
                // Ta sama absencja od tego samego dnia przedłuża tylko zawieszenie.
                cz.KPZawieszenieUmowy(u1, new DateTime(2024, 3, 4), new DateTime(2024, 3, 15), "UB");
                Assert.Equal("C:UB:03-04-03-15", Wpis("2024-03-04"));
                // Wpis zatrudnienia z dnia początku absencji staje się zawieszeniem; aneksu zawiesić nie można.
                cz.KPZawieszenieUmowy(u1, new DateTime(2024, 1, 1), new DateTime(2024, 1, 2), "UB");
                Assert.Equal("C:UB:01-01-01-02", Wpis("2024-01-01"));
                // Suspending from the annex date must fail, and the next check proves the failed
                // call left the annex row's suspension columns empty.
                Assert.Throws<ArgumentException>(() => cz.KPZawieszenieUmowy(u1, new DateTime(2024, 5, 1), new DateTime(2024, 5, 2), "UB"));
                Assert.Equal("A::-", Wpis("2024-05-01"));
            }
            finally
            {
                // Unregistering in finally means a failed assertion cannot leave the key
                // registered for later tests.
                IoC.UsunZrodloObiektow("FENLANIX");
            }
        }

        [Fact]
        public void AkceptacjaAbsencjiZawieszajacej_ZawieszaUmoweRaz()
        {
            try
            {
                // Absence 1 of employee 7, code UB, 4 to 8 March, marked as suspending ('T') and
                // not yet accepted.
                baza.PolBezW("insert into KPAbsenc(TypUmowy, NrEwid, NrAbsencji, NrUmowy, PodstDodat, KodAbsencji, DataOd, DataDo, Godzinowa, WyPrywatne, Anulowanie, TrybUdzielenia, Zawiesza, WniosekAkceptacja) values ('1', 7, 1, 'U1', 'P', 'UB', @0, @1, 0, 0, 0, 'W', 'T', 0)",
                    new DateTime(2024, 3, 4), DbType.DateTime, 4, new DateTime(2024, 3, 8), DbType.DateTime, 4);
                CntrlAbsencje absencje = new CntrlAbsencje(upr);
                absencje.AkceptujAbsencje(KPAbsenc.DajObiekt('1', 7, 1));
                Assert.Equal("C:UB:03-04-03-08", Wpis("2024-03-04"));
                // A second acceptance of the same absence must fail, so it cannot write or extend
                // the suspension again.
                Assert.Throws<InvalidOperationException>(() => absencje.AkceptujAbsencje(KPAbsenc.DajObiekt('1', 7, 1)));
            }
            finally
            {
                IoC.UsunZrodloObiektow("FENLANIX");
            }
        }

        [Fact]
        public void CofniecieZawieszenia_UsuwaWpisZawieszeniaAInnegoNieRusza()
        {
            try
            {
                cz.KPZawieszenieUmowy(u1, new DateTime(2024, 3, 4), new DateTime(2024, 3, 8), "UB");
                // Cancelling at 12:00 on the start day still matches the row dated 4 March and
                // deletes it.
                cz.KPCofnijZawieszenieUmowy(u1, new DateTime(2024, 3, 4, 12, 0, 0));
                Assert.Null(Wpis("2024-03-04"));
                // Cancelling on the annex date fails instead of deleting the annex row; on 1 June,
                // where no row exists, it fails as well.
                Assert.Throws<ArgumentException>(() => cz.KPCofnijZawieszenieUmowy(u1, new DateTime(2024, 5, 1)));
                Assert.Throws<ArgumentException>(() => cz.KPCofnijZawieszenieUmowy(u1, new DateTime(2024, 6, 1)));
                Assert.Equal("A::-", Wpis("2024-05-01"));
            }
            finally
            {
                IoC.UsunZrodloObiektow("FENLANIX");
            }
        }
    }
}
