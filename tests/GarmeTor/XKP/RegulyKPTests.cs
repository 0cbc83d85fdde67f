/*
 * Checks rules for payroll calendars, work-time norms, limits and export. Tests that need a
 * database start with NowaBaza, which builds a fresh substitute database from three schema
 * scripts, logs in with full rights and prepares the library's classes, so their static methods
 * are called below without a connection. The Kalendarz helper inserts calendar headers with raw
 * SQL. The other tests need no database: they check hour-and-minute arithmetic, period lengths in
 * years, months and days, absence-limit balances and the export text. A second class checks how a
 * relation between a source table and a target table marks which source rows are already on the
 * target list.
 */
using System;
using System.Data;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor.EInfra.Eksport;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.Kalendarze.DostepDoDanych;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.GarmeTor.XKPSlowniki;
using Infra.Tests.Bazy;
using Xunit;

namespace Infra.Tests.GarmeTor.XKP
{
    /// <summary>
    /// Reguły kalendarzy płac, norm czasu pracy, limitów i eksportu do e-usługi (GarmeTor.dll, podfoldery
    /// XKP, XKPSlowniki, EInfra) na bazie zastępczej, z klasami przygotowanymi jak w SystemPrepare.
    /// </summary>
    public class RegulyKPTests
    {
        /// <summary>
        /// Each call builds a separate database, so no test sees rows from another; tests that run
        /// no raw SQL ignore the returned object.
        /// </summary>
        private static DostepBd NowaBaza()
        {
            DostepBd baza = BazaTestowa.Nowa("012_Infra/schema.sql", "010_Wydruki/schema.sql", "014_InfraGarmeTor/schema.sql");
            Uprawnienia upr = BazaTestowa.Zaloguj(baza, "JAN", "*-*-*");
            // Przygotuj is applied to the whole assembly that contains KPSlKalen.
            BazaTestowa.Przygotuj(typeof(KPSlKalen).Assembly, upr);
            return baza;
        }

        private static void Kalendarz(DostepBd baza, int nr, bool wzor, DateTime? od)
        {
            baza.PolBezW("insert into KPSlKalen(NrKal, Wzor, NazwaSkr, SystemCzasuPracy, OdDnia, Oper, DataCzas) values (@0, @1, @2, 'N', @3, 'JAN', @4)",
                nr, DbType.Int16, 2, wzor, DbType.Boolean, 1, "K" + nr, DbType.AnsiString, 3,
                od.HasValue ? (object)od.Value : DBNull.Value, DbType.DateTime, 8, DateTime.Now, DbType.DateTime, 8);
        }

        [Fact]
        public void KalendarzWzorcowyRokuToNajpozniejszyWzorZaczetyDoPoczatkuRoku()
        {
            DostepBd baza = NowaBaza();
            Kalendarz(baza, 1, true, new DateTime(2020, 1, 1));
            Kalendarz(baza, 2, true, new DateTime(2024, 1, 1));
            Kalendarz(baza, 3, false, new DateTime(2024, 6, 1));

            // Template 1 starts earliest and template 2 later, while calendar 3 starts after both
            // but is not a template. The later year gets 2, the newest template begun by that
            // year's start; the earlier year gets 1, the only template begun by then; a year
            // before both gets null.
            Assert.Equal(2, KPSlKalen.DajObiektWzorcowy(2025).nrKal);
            Assert.Equal(1, KPSlKalen.DajObiektWzorcowy(2023).nrKal);
            Assert.Null(KPSlKalen.DajObiektWzorcowy(2019));
        }

        [Fact]
        public void GodzinyNominalneDniaCzytaneJakoGodzinyIMinuty()
        {
            DostepBd baza = NowaBaza();
            Kalendarz(baza, 1, true, null);
            // GodzNom is stored as hours.minutes, so 7.30 means 7 h 30 min, which is 7.5 in
            // decimal hours.
            baza.PolBezW("insert into KPKalenDaty(NrKal, DataDD, RodzajDnia, GodzNom, TypZapisu) values (1, @0, 'R', 7.30, 'G')",
                new DateTime(2025, 3, 3), DbType.DateTime, 8);
            DaneKalendarze dane = new DaneKalendarze(baza);

            WymiarCzasuHMS dzien = dane.DajGodzNomZKPKalenDaty(new DateTime(2025, 3, 3), 1);
            Assert.Equal(7, dzien.Godziny);
            Assert.Equal(30, dzien.Minuty);
            Assert.Equal(7.5m, dzien.DecimalHM);
            // A day with no calendar row gives zero hours rather than null or an exception.
            Assert.Equal(0m, dane.DajGodzNomZKPKalenDaty(new DateTime(2025, 3, 4), 1).DecimalHM);
        }

        [Fact]
        public void NormyRoczneKalendarzaZapisaneIOdczytane()
        {
            // The returned database is not needed; the call is made so that the classes are
            // prepared.
            NowaBaza();
            KPKalenNorRok norma = new KPKalenNorRok
            {
                nrKal = 1, rok = 2025, dlugoscOkresuRoz = 3, jednOkresuRoz = 'M',
                srNorDobPelnyWym = 8m, srNorTygPelnyWym = 40m, maxNorDobPelnyWym = 12m, maxNorTygPelnyWym = 48m,
                odpoczynekDob = 11m, odpoczynekTyg = 35m, wolnyDT = 6, cyklDniRob = 5, cyklDniWolne = 2, oper = "JAN"
            };
            // Dopisz reports success with true.
            Assert.True(norma.Dopisz());

            KPKalenNorRok odczyt = KPKalenNorRok.DajObiekt(1, 2025);
            Assert.Equal(3, odczyt.dlugoscOkresuRoz);
            Assert.Equal('M', odczyt.jednOkresuRoz);
            Assert.Equal(40m, odczyt.srNorTygPelnyWym);
            Assert.Equal(11m, odczyt.odpoczynekDob);
            Assert.Equal(5, odczyt.cyklDniRob);
            Assert.True(KPKalenNorRok.CzyIstnieje(1, 2025));
            // Existence is keyed by calendar and year, so another year of the same calendar is not
            // found.
            Assert.False(KPKalenNorRok.CzyIstnieje(1, 2024));
        }

        [Fact]
        public void LimityRoczneToDwunastokrotnoscNajnowszychMiesiecznychRoku()
        {
            DostepBd baza = NowaBaza();
            // All rows go into limit table 7, and the values are bound in the same triple form.
            string sql = "insert into KPLimityMc(NrTablicyKP, DataZmiany, Lp, CzyPrzedzial, Kateg, Stopa, MinMc, MaxMc) values (7, @0, @1, 1, '', @2, @3, @4)";
            // This is the only row at the first change date: rate 0.12, monthly maximum 1000.
            baza.PolBezW(sql, new DateTime(2025, 1, 1), DbType.DateTime, 8, 1, DbType.Int16, 2, new DbParameterPacket(0.12m, 14, 4), DbType.Decimal, 9, new DbParameterPacket(0m, 14, 4), DbType.Decimal, 9, new DbParameterPacket(1000m, 14, 4), DbType.Decimal, 9);
            baza.PolBezW(sql, new DateTime(2025, 6, 1), DbType.DateTime, 8, 1, DbType.Int16, 2, new DbParameterPacket(0.17m, 14, 4), DbType.Decimal, 9, new DbParameterPacket(0m, 14, 4), DbType.Decimal, 9, new DbParameterPacket(1500m, 14, 4), DbType.Decimal, 9);
            // The later change date has two rows: Lp 1 with rate 0.17 up to 1500, and Lp 2 with
            // rate 0.32 from 1500.
            baza.PolBezW(sql, new DateTime(2025, 6, 1), DbType.DateTime, 8, 2, DbType.Int16, 2, new DbParameterPacket(0.32m, 14, 4), DbType.Decimal, 9, new DbParameterPacket(1500m, 14, 4), DbType.Decimal, 9, new DbParameterPacket(9999m, 14, 4), DbType.Decimal, 9);

            // The yearly rows are built from the newest monthly set in the year, and the amounts
            // are multiplied by 12.
            KPLimityRok.InitDataZmiany_ROKwgMC(7, new DateTime(2025, 1, 1), "JAN", DateTime.Now);

            DataTable roczne = baza.PolDajDT_DA("select * from KPLimityRok where NrTablicyKP=7 and DataZmiany=@0 order by Lp",
                new DateTime(2025, 1, 1), DbType.DateTime, 8);
            Assert.Equal(2, roczne.Rows.Count);
            KPLimityRok pierwszy = KPLimityRok.DataRow2KPLimityRok(roczne.Rows[0]);
            // 1500 × 12 = 18000 for the first row, which keeps rate 0.17; the earlier 0.12 row is
            // not used.
            Assert.Equal(18000m, pierwszy.maxRok);
            Assert.Equal(0.17m, pierwszy.stopa);
            // The second row's monthly minimum of 1500 also becomes 18000.
            Assert.Equal(18000m, KPLimityRok.DataRow2KPLimityRok(roczne.Rows[1]).minRok);
        }

        [Fact]
        public void CzasGodzinyMinutyZZapisuBazyISumowanie()
        {
            // 7.45 in the database's hours.minutes form is 7 h 45 min, which is 7.75 decimal
            // hours, while 0.5 read as decimal hours is 30 min.
            WymiarCzasuHMS a = WymiarCzasuHMS.FromInfraSqlHM(7.45m);
            WymiarCzasuHMS b = WymiarCzasuHMS.FromDecimalHM(0.5m);

            Assert.Equal(7.75m, a.DecimalHM);
            // 7 h 45 min plus 30 min carries into the hours: 8 h 15 min. The difference is 7 h 15
            // min, which is 7.25.
            WymiarCzasuHMS suma = a + b;
            Assert.Equal(8, suma.Godziny);
            Assert.Equal(15, suma.Minuty);
            Assert.True(a > b);
            Assert.Equal(7.25m, (a - b).DecimalHM);
        }

        [Fact]
        public void CzasZTekstuZMinutamiPonizejDziesieciu()
        {
            // The decimal mark is taken from the current culture, so the same text parses on any
            // machine.
            string separator = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            // With true as the second argument, "05" after the mark is read as 5 minutes, not 50.
            WymiarCzasuHMS czas = WymiarCzasuHMS.FromHMString("7" + separator + "05", true);
            Assert.Equal(7, czas.Godziny);
            Assert.Equal(5, czas.Minuty);
        }

        [Fact]
        public void OkresLMDDoKoncaMiesiacaPozyczaDniTegoMiesiaca()
        {
            // 15.01-14.03 to dwa miesiące, 15.03-31.03 to 17 dni.
            WymiarCzasuLMD okres = Infra.GarmeTor.XKP.Pomocnicze.PrzeksztalceniaLMD.ObliczenieLMD(new DateTime(2024, 1, 15), new DateTime(2024, 3, 31));
            // The three parts are compared in the order years, months, days.
            Assert.Equal(new[] { 0, 2, 17 }, new[] { okres.Lata, okres.Miesiace, okres.Dni });
        }

        [Fact]
        public void PozostalyLimitAbsencjiZPrzyslugujacegoZalegloIWykorzystanego()
        {
            KPLimitAbsStan stan = new KPLimitAbsStan();
            stan.Przyslugujacy.LimitPrzyslDni = 20m;
            stan.Przyslugujacy.LimitPrzyslGodziny = WymiarCzasuHMS.FromDecimalHM(160m);
            stan.Zalegly.LimitZalegDni = 6m;
            stan.Wykorzystany.LimitWykorzDni = 10m;
            stan.Wykorzystany.LimitWykorzGodziny = WymiarCzasuHMS.FromDecimalHM(80.5m);

            // Days: 20 due plus 6 overdue minus 10 used gives 16. Hours: 160 minus 80.5 gives
            // 79.5, since no overdue hours were set.
            Assert.Equal(16m, stan.LimitPozostDni);
            Assert.Equal(79.5m, stan.LimitPozostGodziny.DecimalHM);
            Assert.False(stan.CzyZerowyLimitNabyty);

            KPLimitAbsStan bezLimitu = new KPLimitAbsStan();
            bezLimitu.Wykorzystany.LimitWykorzDni = 3m;
            // With nothing due and 3 days used, the remainder is 0, not -3, and the zero-limit
            // flag is set.
            Assert.Equal(0m, bezLimitu.LimitPozostDni);
            Assert.True(bezLimitu.CzyZerowyLimitNabyty);
        }

        [Fact]
        public void OsobaDopisanaZPieciocyfrowymNumeremMiejscowosciIPocztyKorespondencji()
        {
            NowaBaza();
            // Five-digit numbers for the correspondence city and post office must come back
            // unchanged after saving.
            new XKOP(1, "KOP") { nazwisko = "Nowak", adKNrMiasta = 12345, adNrKPoczta = 23456 }.Dopisz();

            XKOPBase odczyt = XKOPBase.DajObiekt("KOP", 1);
            Assert.Equal(12345, odczyt.adKNrMiasta);
            Assert.Equal(23456, odczyt.adNrKPoczta);
        }

        [Fact]
        public void EksportTablicyDoEUslugi()
        {
            DataTable dt = new DataTable("XKOP");
            dt.Columns.Add("NrEwid", typeof(int));
            dt.Columns.Add("Nazwisko", typeof(string));
            dt.Columns.Add("Aktywny", typeof(bool));
            dt.Columns.Add("Stawka", typeof(decimal));
            dt.Columns.Add("Od", typeof(DateTime));
            dt.Rows.Add(5, "O'Neil", true, 12.5m, new DateTime(2024, 3, 5, 10, 0, 0));
            dt.Rows.Add(6, null, false, DBNull.Value, DBNull.Value);

            TablicaEksport t = new FormaterTablicy().DajTabliceDoEksportu(dt, "DELETE XKOP");

            // The export text is split on Environment.NewLine, the line break the formatter is
            // expected to use.
            string[] wiersze = t.Dane.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            Assert.Equal("XKOP", t.Nazwa);
            // The first line is the command passed in, and the second line holds the column names.
            Assert.Equal("DELETE XKOP", wiersze[0]);
            Assert.Equal("NrEwid,Nazwisko,Aktywny,Stawka,Od", wiersze[1]);
            // Strings are quoted with a doubled apostrophe, booleans become 1 and 0, decimals use
            // a dot, and DateTime is written as a quoted date without the time.
            Assert.Equal("5,'O''Neil',1,12.5,'2024/03/05'", wiersze[2]);
            // Null and DBNull both become the word null.
            Assert.Equal("6,null,0,null,null", wiersze[3]);

            dt.Columns.Add("Id", typeof(Guid));
            // A Guid column has no export format, so building the data throws
            // NotSupportedException.
            Assert.Throws<NotSupportedException>(() => new FormaterTablicy().DajDaneTablicyDoEksportu(dt));
        }
    }
}

namespace Infra.Tests.GarmeTor.XKP
{
    using Infra.GarmeTor.XKP.Ogolne;

    /// <summary>Lista zarządzana w ManageListContentForm: element przeniesiony na listę docelową znika ze źródłowej.</summary>
    public class ListaElementowTests
    {
        [Fact]
        public void ElementNaLiscieDocelowejJestOznaczonyWZrodlowej()
        {
            // UstawWlasciwosci runs before the hand-built SOURCE and TARGET tables are added to
            // the set.
            LISTCONTENTDataSet ds = new LISTCONTENTDataSet();
            ds.UstawWlasciwosci();
            DataTable zrodlo = new DataTable("SOURCE");
            zrodlo.Columns.Add("KodSkl", typeof(string));
            zrodlo.Columns.Add("NazwaSkr", typeof(string));
            zrodlo.Rows.Add("A1", "Płaca zasadnicza");
            zrodlo.Rows.Add("B2", "Premia");
            DataTable cel = new DataTable("TARGET");
            cel.Columns.Add("KodSkl", typeof(string));
            cel.Columns.Add("Nazwa", typeof(string));
            cel.Rows.Add("B2", "Premia");
            ds.Tables.Add(zrodlo);
            ds.Tables.Add(cel);
            // The source flag must be false by default, so that a source row with no match counts
            // as missing from the target.
            zrodlo.Columns.Add(new DataColumn("_symbolintarget", typeof(bool)) { DefaultValue = false });
            cel.Columns.Add("_symbolin", typeof(bool)).DefaultValue = false;
            // The relation links source and target by KodSkl.
            ds.Relations.Add("SOURCE_TARGET", zrodlo.Columns["KodSkl"], cel.Columns["KodSkl"]);
            ds.AcceptChanges();

            // At first only A1 is not on the target; B2 already is.
            Assert.Equal(new[] { "A1" }, Kody(zrodlo.Select("not _symbolintarget")));

            // ItemArray copies the values by position, so the source code, short name and flag go
            // into the target's code, name and _symbolin.
            cel.Rows.Add(zrodlo.Rows[0].ItemArray);
            // The test expects that adding A1 to the target sets its source flag, so no unflagged
            // source row is left.
            Assert.Empty(zrodlo.Select("not _symbolintarget"));

            cel.Select("KodSkl='B2'")[0].Delete();
            // After B2 is deleted from the target, its source flag must drop back to false.
            Assert.Equal(new[] { "B2" }, Kody(zrodlo.Select("not _symbolintarget")));
        }

        private static string[] Kody(DataRow[] wiersze)
        {
            // Turns the selected rows into their codes, so whole arrays can be compared.
            return Array.ConvertAll(wiersze, w => (string)w["KodSkl"]);
        }
    }
}
