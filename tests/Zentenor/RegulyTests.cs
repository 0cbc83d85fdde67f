/*
 * Checks insurance and cost-distributor rules through their numbers: insured value times rate, a
 * premium split over the policy months, a rounding correction, and weight-based percentages. The
 * policy tests seed AMPolisy and assets, drive FrmUbezpieczenia through GdyOkno and Uruchom, and
 * then read AMNKaSTraPolisy, AMNKaSTraBAPolisy and AMNKaSTraPolisaNaMce directly. The weight tests
 * either fill a DSWskaznik in memory and call ObliczUdzialProcent, or use the Dopisz, Zmien and
 * Usun methods that recompute stored percentages. The last two tests load one month's indicator
 * rows with DajDaneAMDefKontPodzial and check the joined asset, policy and classification columns.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Infra.Zentenor;
using Infra.Zentenor.RozdzielnikKosztow;
using Infra.Zentenor.RozdzielnikKosztow.Wskaznik;
using Infra.Zentenor.Ubezpieczenia;
using Xunit;

namespace Infra.Tests.Zentenor
{
    /// <summary>Wartość odtworzeniowa i sumy ubezpieczenia, wskaźniki rozdzielnika kosztów i ich zaokrąglenia.</summary>
    public class RegulyTests : ZentenorBaza
    {
        [Fact]
        public void Ubezpieczenie_WartoscOdtworzeniowaRazyStawka_SkladkaRozliczonaNaMiesiace()
        {
            Srodek("AMNKaSTra", 1, "B/1", "Hala", 1, 100000m, 150000m, 10000m, false);
            Srodek("AMNKaSTra", 4, "M/1", "Tokarka", 1, 20000m, 0m, 0m, false);
            // The seventh Srodek value is what DajPierwszaWartoscPuste111NieZero returns: 150000
            // for B/1, and 0 for M/1, where it was set to 0.
            Assert.Equal(150000m, AMNKaSTra.DajPierwszaWartoscPuste111NieZero(2024, 3, 1, "B/1"));
            Assert.Equal(0m, AMNKaSTra.DajPierwszaWartoscPuste111NieZero(2024, 3, 4, "M/1"));
            // Polisa na wartość odtworzeniową, stawka 0,5% dla całej polisy, marzec-kwiecień 2024, składka 100.
            baza.PolBezW("insert into AMPolisy(Numer, DataOd, DataDo, Nazwa, Skladka, WskWartUbepieczenia, WskStawki, WartoscStawki) values ('P/1', '2024-03-01', '2024-04-30', 'Mienie', 100, 'O', 'P', 0.5)");
            Func<Exception> blad = GdyOkno<FrmUbezpieczenia>(okno =>
            {
                // One click assigns only the currently selected asset row. The rows asserted below
                // carry 150000, so that row is B/1.
                Kontrolki<Button>(okno).First(b => b.Text == "Przypisz do polisy").PerformClick();
                Kontrolki<Button>(okno).First(b => b.Text == "&Zapisz").PerformClick();
            });
            Uruchom(typeof(CntrlUbezpieczenia), "Pokaz");
            Assert.Null(blad());
            Assert.Empty(komunikaty);

            // Przypisanie w każdym miesiącu polisy: 150000 × 0,5% = 750.
            Assert.Equal(new[] { "3|150000|750", "4|150000|750" }, baza.PolDajDT_DA("select Miesiac, WartoscUbezpieczenia, WartoscUbRazyStawka from AMNKaSTraPolisy where NumerPolisy='P/1' order by Miesiac")
                .Rows.Cast<System.Data.DataRow>().Select(r => r[0] + "|" + Convert.ToDecimal(r[1]).ToString("0.##") + "|" + Convert.ToDecimal(r[2]).ToString("0.##")).ToArray());
            // Składka po dniach: marzec 31/61 (50,82), kwiecień reszta (49,18); razem 100.
            AMNKaSTra hala = AMNKaSTra.DajObiekt(2024, 3, 1, "B/1");
            // The object is the March record, so the result is March's share only, not the whole
            // premium of 100.
            Assert.Equal(50.82m, AMNKaSTraPolisaNaMce.SumujPolisy(hala));
            // The whole-policy sum proves the rounded monthly shares still add up exactly to the
            // premium.
            Assert.Equal(100m, Convert.ToDecimal(baza.PolDajDT_DA("select sum(Skladka) from AMNKaSTraPolisaNaMce where NumerPolisy='P/1'").Rows[0][0]));
            // Expected 750 is one month's 150000 × 0.5%, not the 1500 of both assigned months.
            Assert.Equal(750m, new CntrlAMPolisy(upr).DajSumeSkladekSTPolisy(AMPolisy.DajObiekt("P/1")));
        }

        [Fact]
        public void Ubezpieczenie_SrodekBezZentenor_PrzypisanieWeWlasnejTabeli()
        {
            // Środek bez obsługi ZENTENOR (AMNKaSTraBA) na polisę marzec-kwiecień, która miała już takie przypisanie innego środka.
            Srodek("AMNKaSTraBA", 4, "M/1", "Tokarka", 1, 20000m, 0m, 0m, false);
            baza.PolBezW("insert into AMPolisy(Numer, DataOd, DataDo, Nazwa, Skladka, WskWartUbepieczenia, WskStawki, WartoscStawki) values ('P/3', '2024-03-01', '2024-04-30', 'OC', 10, 'K', 'P', 1)");
            // An earlier April assignment of M/2 exists; after the save, only M/1 rows remain for
            // P/3, so saving replaced the policy's previous assignments rather than adding to
            // them.
            baza.PolBezW("insert into AMNKaSTraBAPolisy(Rok, Miesiac, KRST, NrInw, NumerPolisy) values (2024, 4, 4, 'M/2', 'P/3')");
            Func<Exception> blad = GdyOkno<FrmUbezpieczenia>(okno =>
            {
                Kontrolki<Button>(okno).First(b => b.Text == "Przypisz do polisy").PerformClick();
                Kontrolki<Button>(okno).First(b => b.Text == "&Zapisz").PerformClick();
            });
            Uruchom(typeof(CntrlUbezpieczenia), "Pokaz");
            Assert.Null(blad());

            Assert.Equal(new[] { "3|M/1", "4|M/1" }, baza.PolDajDT_DA("select Miesiac, NrInw from AMNKaSTraBAPolisy where NumerPolisy='P/3' order by Miesiac, NrInw")
                .Rows.Cast<System.Data.DataRow>().Select(r => r[0] + "|" + r[1]).ToArray());
            // A BA asset's assignment must not appear in the ZENTENOR assignment table.
            Assert.Equal(0, baza.PolDajInt("select count(*) from AMNKaSTraPolisy"));
        }

        [Fact]
        public void RozliczeniePolisy_ZaokraglenieMiesiacaNaSrodkuONajwiekszejWartosci()
        {
            baza.PolBezW("insert into AMPolisy(Numer, DataOd, DataDo, Nazwa, Skladka, WskWartUbepieczenia, WskStawki, WartoscStawki) values ('P/2', '2024-01-01', '2024-01-31', 'OC', 10, 'K', 'S', 1)");
            // A and B get 10/3 and C gets 20/3, held as 3.3333 and 6.6667 in WartoscUbRazyStawka.
            foreach (string[] s in new[] { new[] { "A", "1" }, new[] { "B", "1" }, new[] { "C", "2" } })
                baza.PolBezW("insert into AMNKaSTraPolisy(Rok, Miesiac, KRST, NrInw, NumerPolisy, WskWartUbepieczenia, WartoscUbezpieczenia, WartoscStawki, WartoscUbRazyStawka) values (2024, 1, 1, @0, 'P/2', 'K', 100, 1, @1)",
                    s[0], System.Data.DbType.AnsiString, 1, new Infra.Bazy.Paczka(decimal.Parse(s[1]) * 10m / 3m, 12, 4), System.Data.DbType.Decimal, 9);

            // Fills AMNKaSTraPolisaNaMce for January; the whole rounding remainder goes to one
            // asset, C, the one with the largest value.
            new CntrlAMPolisy(upr).RozliczPolise(AMPolisy.DajObiekt("P/2"));

            // 3,3333 / 3,3333 / 6,6667 -> 3,33 / 3,33 / 6,67 = 13,33; miesiąc ma 10: różnica -3,33 na C.
            Assert.Equal(new[] { "A|3.33", "B|3.33", "C|3.34" }, baza.PolDajDT_DA("select NrInw, Skladka from AMNKaSTraPolisaNaMce where NumerPolisy='P/2' order by NrInw")
                .Rows.Cast<System.Data.DataRow>().Select(r => r[0] + "|" + Convert.ToDecimal(r[1]).ToString("0.00", System.Globalization.CultureInfo.InvariantCulture)).ToArray());
        }

        [Fact]
        public void Wskazniki_ProcentZWagSrodkaZaokraglanyOsobno_KontrolaSumyWag()
        {
            CntrlRozdzielnikKosztow c = CntrlRozdzielnikKosztow.DajUchwyt(upr);
            DSWskaznik ds = new DSWskaznik();
            int nr = 1;
            // There are three B/1 rows with weight 1 and two M/1 rows with weight 2; nr++ gives
            // each row its own NrKol.
            foreach (object[] w in new[] { new object[] { 1, "B/1", 1m }, new object[] { 1, "B/1", 1m }, new object[] { 1, "B/1", 1m }, new object[] { 4, "M/1", 2m }, new object[] { 4, "M/1", 2m } })
                ds.AMDefKontPodzial.AddAMDefKontPodzialRow(2024, 3, (int)w[0], (string)w[1], nr++, "500", "", (decimal)w[2], 0m, "JAN", DateTime.Now, "", "", false, false);

            // Each percent is the row's weight divided by its asset's weight sum. B/1 gives 1/3 →
            // 33.33 per row, with the 0.01 shortfall left as is, and M/1 gives 2/4 → 50.
            c.ObliczUdzialProcent(ds);

            Assert.Equal(new[] { 33.33m, 33.33m, 33.33m, 50m, 50m }, ds.AMDefKontPodzial.Select(r => r.UdzialProcent).ToArray());
            // Checked against 3, B/1 (sum 3) passes and only M/1 (sum 4) is reported, with the
            // entry beginning "KRST - NrInw: ".
            string[] bledne = c.KontrolujSumeWartosciDlaSrodkowTrwalych(3m, ds);
            Assert.Single(bledne);
            Assert.StartsWith("4 - M/1: ", bledne[0]);
            // Grupa o sumie wag 0 dzieli przez zero.
            ds.AMDefKontPodzial[3].UdzialWartosc = 0m;
            ds.AMDefKontPodzial[4].UdzialWartosc = 0m;
            Assert.Throws<DivideByZeroException>(() => c.ObliczUdzialProcent(ds));
        }

        // Procenty w bazie (UPDATE ... FROM z OUTER APPLY) po każdym dopisaniu, zmianie i usunięciu wskaźnika środka.
        [Fact]
        public void WskaznikiWBazie_ProcentZWagPrzeliczanyPoKazdejZmianie()
        {
            CntrlRozdzielnikKosztow c = CntrlRozdzielnikKosztow.DajUchwyt(upr);
            Func<string> procenty = () => string.Join(";", baza.PolDajDT_DA("select NrInw, NrKol, UdzialProcent from AMDefKontPodzial order by NrInw, NrKol")
                .Rows.Cast<System.Data.DataRow>().Select(r => r[0] + "/" + r[1] + "=" + Convert.ToDecimal(r[2]).ToString("0.##", System.Globalization.CultureInfo.InvariantCulture)));
            // NrKol is passed as null and comes back as 1, 2, 3 per asset in the order of adding,
            // which the later DajObiekt lookups depend on.
            c.DopiszAMDefKontPodzial(new AMDefKontPodzial(2024, 3, 1, "B/1", null, "500", "", 300m, 0m, null, null));
            c.DopiszAMDefKontPodzial(new AMDefKontPodzial(2024, 3, 1, "B/1", null, "501", "", 100m, 0m, null, null));
            c.DopiszAMDefKontPodzial(new AMDefKontPodzial(2024, 3, 4, "M/1", null, "500", "", 1m, 0m, null, null));
            // B/1 weights of 300 and 100 give 300/400 = 75 and 25; M/1 alone gets 100.
            Assert.Equal("B/1/1=75;B/1/2=25;M/1/1=100", procenty());

            c.DopiszAMDefKontPodzial(new AMDefKontPodzial(2024, 3, 1, "B/1", null, "502", "", 100m, 0m, null, null));
            // A third B/1 row of 100 raises the sum to 500, giving 60, 20 and 20, while M/1 is
            // untouched.
            Assert.Equal("B/1/1=60;B/1/2=20;B/1/3=20;M/1/1=100", procenty());
            AMDefKontPodzial druga = AMDefKontPodzial.DajObiekt(2024, 3, 1, "B/1", 2);
            druga.udzialWartosc = 0m;
            c.ZmienAMDefKontPodzial(druga);
            // Weight 0 on row 2 leaves a sum of 400, giving 300/400 = 75, 0, and 100/400 = 25.
            Assert.Equal("B/1/1=75;B/1/2=0;B/1/3=25;M/1/1=100", procenty());
            c.UsunAMDefKontPodzial(AMDefKontPodzial.DajObiekt(2024, 3, 1, "B/1", 1));
            // After both deletions, only row 2, with weight 0, is left for B/1; unlike
            // ObliczUdzialProcent above, this stored path gives 0.
            c.UsunAMDefKontPodzial(AMDefKontPodzial.DajObiekt(2024, 3, 1, "B/1", 3));
            // Suma wag 0: procent 0, bez dzielenia przez zero.
            Assert.Equal("B/1/2=0;M/1/1=100", procenty());
        }

        [Fact]
        public void WskaznikiMiesiaca_AmortyzacjaIPolisaZKartotekiMiesiacaBilansu()
        {
            Srodek("AMNKaSTra", 1, "B/1", "Hala", 1, 100000m, 0m, 10000m, false);
            Srodek("AMNKaSTra", 4, "M/1", "Tokarka", 1, 20000m, 0m, 20000m, false);
            baza.PolBezW("insert into AMNKaSTraPolisy(Rok, Miesiac, KRST, NrInw, NumerPolisy) values (2024, 12, 4, 'M/1', 'P/1')");
            baza.PolBezW("insert into AMDefKontPodzial(Rok, Mies, KRST, NrInw, NrKol, MPKSKUP, UdzialWartosc, UdzialProcent) values (2024, 12, 1, 'B/1', 1, '500', 1, 100)");
            baza.PolBezW("insert into AMDefKontPodzial(Rok, Mies, KRST, NrInw, NrKol, MPKSKUP, UdzialWartosc, UdzialProcent) values (2024, 12, 4, 'M/1', 1, '501', 1, 100)");
            DSWskaznik ds = new DSWskaznik();

            // Grudzień: kartoteka z marca (ostatni miesiąc, jaki ma), polisy z grudnia (OUTER APPLY).
            CntrlRozdzielnikKosztow.DajUchwyt(upr).DajDaneAMDefKontPodzial(new Infra.Typy.RokMiesiac(2024, 12), ds);

            // B/1 is amortised (10000 of 100000) and has no policy; M/1 is fully written off, so
            // it is not amortised, but it has the December policy.
            Assert.Equal(new[] { "B/1|Hala|True|False", "M/1|Tokarka|False|True" }, ds.AMDefKontPodzial.OrderBy(r => r.NrInw)
                .Select(r => r.NrInw + "|" + r.AMNKaSTraNazwa + "|" + r.AMNKaSTraCzyAmortyzacja + "|" + r.AMNKaSTraPolisyCzyPolisa).ToArray());
        }

        // Nazwa klasyfikacji (KRST) każdego wiersza ze słownika AMSKRST po KRST wiersza.
        [Fact]
        public void WskaznikiMiesiaca_NazwaKlasyfikacjiZKRSTWiersza()
        {
            baza.PolBezW("insert into AMSKRST(Rok, KRST, Nazwa1) values (2024, 1, 'Budynki')");
            baza.PolBezW("insert into AMSKRST(Rok, KRST, Nazwa1) values (2024, 4, 'Maszyny')");
            Srodek("AMNKaSTra", 1, "B/1", "Hala", 1, 100000m, 0m, 10000m, false);
            Srodek("AMNKaSTra", 4, "M/1", "Tokarka", 1, 20000m, 0m, 0m, false);
            baza.PolBezW("insert into AMDefKontPodzial(Rok, Mies, KRST, NrInw, NrKol, MPKSKUP, UdzialWartosc, UdzialProcent) values (2024, 3, 1, 'B/1', 1, '500', 1, 100)");
            baza.PolBezW("insert into AMDefKontPodzial(Rok, Mies, KRST, NrInw, NrKol, MPKSKUP, UdzialWartosc, UdzialProcent) values (2024, 3, 4, 'M/1', 1, '501', 1, 100)");
            DSWskaznik ds = new DSWskaznik();

            CntrlRozdzielnikKosztow.DajUchwyt(upr).DajDaneAMDefKontPodzial(new Infra.Typy.RokMiesiac(2024, 3), ds);

            Assert.Equal(new[] { "B/1|Budynki", "M/1|Maszyny" }, ds.AMDefKontPodzial.OrderBy(r => r.NrInw).Select(r => r.NrInw + "|" + r.AMKRSTNazwa).ToArray());
        }
    }
}
