/*
 * Tests the voivodeship, county and commune dictionaries through their controllers. The
 * constructor seeds two voivodeships with GUS codes 30 and 14 and one county in each (3021 and
 * 1432). It also seeds three communes: two in the first county and one in the second. Counties and
 * communes are numbered in insertion order, and the tests use those numbers as keys. The tests
 * cover the windows, adding, changing and deleting, GUS codes cascading down the hierarchy,
 * rollback of a failed cascade, and the same-name commune check.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infra.Formy;
using Infra.GarmeTor;
using Xunit;

namespace Infra.Tests.GarmeTor.Slowniki
{
    /// <summary>
    /// Województwa, powiaty i gminy: okna funkcji menu, numeracja powiatów i gmin, kody GUS
    /// (województwo 2 znaki, powiat 4, gmina 7) zmieniane w dół hierarchii razem z nadrzędnym.
    /// </summary>
    public class PodzialAdministracyjnyTests : SlownikiBaza
    {
        private readonly CntrlXSlWoj woj;
        private readonly CntrlXSlPow pow;
        private readonly CntrlXSlGmin gmin;

        public PodzialAdministracyjnyTests()
        {
            woj = (CntrlXSlWoj)Uchwyt(typeof(CntrlXSlWoj));
            pow = (CntrlXSlPow)Uchwyt(typeof(CntrlXSlPow));
            gmin = (CntrlXSlGmin)Uchwyt(typeof(CntrlXSlGmin));
            woj.IntDodaj(new XSlWoj("wielkopolskie", "", "30", "WP", "JAN", DateTime.Now));
            woj.IntDodaj(new XSlWoj("mazowieckie", "", "14", "MZ", "JAN", DateTime.Now));
            // With 0 as the number, the counties get numbers 1 and 2, which later tests read
            // through DajObiekt.
            pow.IntDodaj(new XSlPow("poznański", "WP", 0, "", "3021", "JAN", DateTime.Now));
            pow.IntDodaj(new XSlPow("warszawski zachodni", "MZ", 0, "", "1432", "JAN", DateTime.Now));
            // The fourth argument is the county number. Each commune's seven-character code starts
            // with its county's four-character code.
            gmin.IntDodaj(new XSlGmin("Swarzędz", "", 0, 1, "3021093", "JAN", DateTime.Now));
            gmin.IntDodaj(new XSlGmin("Kórnik", "", 0, 1, "3021063", "JAN", DateTime.Now));
            gmin.IntDodaj(new XSlGmin("Łomianki", "", 0, 2, "1432033", "JAN", DateTime.Now));
        }

        [Fact]
        public void Wojewodztwa_DopiszZmienZnajdzUsun()
        {
            Tuple<int, string> okno = Uruchom<FrmXSlWoj>(woj, "PokazSlownik", "SyWoj", "NWojew", "KodGus");

            Assert.Equal(2, okno.Item1);
            Assert.Equal("WP|wielkopolskie|30", okno.Item2);
            Assert.True(woj.CzyIstnieje("MZ"));
            // The second argument of IntModyfikuj is the previous GUS code; it is unchanged here,
            // so no cascade follows.
            woj.IntDodaj(new XSlWoj("lubuskie", "", "08", "LB", "JAN", DateTime.Now));
            XSlWoj lb = woj.DajObiekt("LB");
            lb.nWojew = "lubuskie (LB)";
            woj.IntModyfikuj(lb, "08");
            Assert.Equal("lubuskie (LB)", woj.DajObiekt("LB").nWojew);
            woj.Usun(lb);
            Assert.False(woj.CzyIstnieje("LB"));
        }

        /// <summary>
        /// Okno dopisywania województwa: OK przy pustych polach daje komunikat i ikony błędów przy polach, a pola
        /// zostają obok swoich etykiet; poprawione województwo się zapisuje.
        /// </summary>
        [Fact]
        public void Wojewodztwa_OknoDopisywania_PoBledziePolaObokEtykiet()
        {
            Func<Exception> blad = GdyOkno<FrmXSlWojDM>(okno =>
            {
                Button ok = (Button)okno.AcceptButton;
                // OK with empty fields must show a message and error icons and keep the window
                // open.
                ok.PerformClick();
                Label etykieta = Kontrolki(okno).OfType<Label>().Single(l => l.Text == "Nazwa:");
                InfraTextBox[] pola = Kontrolki(okno).OfType<InfraTextBox>().ToArray();
                // The text boxes are indexed in control order as symbol, name and GUS code. After
                // validation, the name box must still sit right of "Nazwa:", within one box height
                // of it vertically, and inside the client area.
                Assert.True(pola[1].Left > etykieta.Right && Math.Abs(pola[1].Top - etykieta.Top) < pola[1].Height);
                Assert.True(pola[1].Right <= okno.ClientSize.Width);
                pola[0].Text = "OP";
                pola[1].Text = "opolskie";
                pola[2].Text = "16";
                ok.PerformClick();
            });

            // Dodaj(null) opens the add window and blocks until it closes; the GdyOkno step fills
            // it in meanwhile.
            woj.Dodaj(null);

            Assert.Null(blad());
            // There is exactly one message, from the first empty OK.
            Assert.Contains("Pole Symbol jest wymagane!", komunikaty.Single());
            Assert.Equal("opolskie", woj.DajObiekt("OP").nWojew);
        }

        /// <summary>
        /// Yields every descendant depth first, each parent before its children.
        /// </summary>
        private static IEnumerable<Control> Kontrolki(Control c)
        {
            foreach (Control d in c.Controls)
            {
                yield return d;
                foreach (Control w in Kontrolki(d))
                    yield return w;
            }
        }

        [Fact]
        public void Powiaty_ZNazwaWojewodztwa_NumerPoNajwiekszym()
        {
            Tuple<int, string> okno = Uruchom<FrmXSlPow>(pow, "PokazSlownik", "NPowiat", "NWojew", "KodGus");

            Assert.Equal(2, okno.Item1);
            Assert.Equal("poznański|wielkopolskie|3021", okno.Item2);
            // Both voivodeships are loaded for the county edit data.
            Assert.Equal(2, pow.GetDataModyfikacja(new DSWojewodztwa()).XSlWoj.Count);
            Assert.Equal(2, pow.DajObiekt(2).lpPow);
            // Deleting county 1 leaves 2 as the largest number, so the next county gets 3, and
            // number 1 is not reused.
            pow.Usun(pow.DajObiekt(1));
            Assert.False(pow.CzyIstnieje(1));
            pow.IntDodaj(new XSlPow("gnieźnieński", "WP", 0, "", "3003", "JAN", DateTime.Now));
            Assert.Equal("gnieźnieński", pow.DajObiekt(3).nPowiat);
        }

        [Fact]
        public void Gminy_ZNazwaPowiatu_DopiszZmienUsun()
        {
            Tuple<int, string> okno = Uruchom<FrmXSlGmin>(gmin, "PokazSlownik", "NGmina", "NPowiat", "KodGus");

            Assert.Equal(3, okno.Item1);
            Assert.Equal("Swarzędz|poznański|3021093", okno.Item2);
            // Communes are numbered in insertion order, so Łomianki is 3.
            Assert.Equal(3, gmin.DajObiekt(3).lpGmina);
            // County number 1 is poznański.
            Assert.Equal("poznański", gmin.DajPowiat(1).nPowiat);
            XSlGmin kornik = gmin.DajObiekt(2);
            kornik.nGmina = "Kórnik (miasto i gmina)";
            gmin.IntModyfikuj(kornik);
            Assert.Equal("Kórnik (miasto i gmina)", gmin.DajObiekt(2).nGmina);
            gmin.Usun(kornik);
            Assert.False(gmin.CzyIstnieje(2));
            // Of the three seeded communes, two remain after the delete.
            Assert.Equal(2, gmin.GetData(new DSXSlGmin()).XSlGmin.Count);
        }

        [Fact]
        public void ZmianaKoduGusWojewodztwa_ZmieniaKodyPowiatowIGmin()
        {
            XSlWoj wp = woj.DajObiekt("WP");
            wp.kodGus = "31";

            // The old code 30 is passed, so the first two characters of lower codes change.
            // Example: county 3021 becomes 3121 and commune 3021093 becomes 3121093.
            woj.IntModyfikuj(wp, "30");

            Assert.Equal("31", woj.DajObiekt("WP").kodGus);
            Assert.Equal("3121", pow.DajObiekt(1).GusCode);
            Assert.Equal("3121093", gmin.DajObiekt(1).kodGus);
            Assert.Equal("3121063", gmin.DajObiekt(2).kodGus);
            // Innego województwa zmiana nie dotyka.
            Assert.Equal("1432", pow.DajObiekt(2).GusCode);
            Assert.Equal("1432033", gmin.DajObiekt(3).kodGus);
        }

        [Fact]
        public void ZmianaKoduGusPowiatu_ZmieniaKodyJegoGmin()
        {
            XSlPow poznanski = pow.DajObiekt(1);
            poznanski.GusCode = "3025";

            // Replacing the county prefix 3021 with 3025 changes only that county's communes, for
            // example 3021063 to 3025063.
            pow.IntModyfikuj(poznanski, "3021");

            Assert.Equal("3025", pow.DajObiekt(1).GusCode);
            Assert.Equal("3025093", gmin.DajObiekt(1).kodGus);
            Assert.Equal("3025063", gmin.DajObiekt(2).kodGus);
            Assert.Equal("1432033", gmin.DajObiekt(3).kodGus);
        }

        [Fact]
        public void NieudanaZmianaKoduGus_WycofujeCalosc()
        {
            // Województwo zapisane, zmiana kodów powiatów zawodzi (brak starego kodu): transakcja
            // wycofuje też zapis województwa.
            XSlWoj wp = woj.DajObiekt("WP");
            wp.kodGus = "31";

            // With no old code, the cascade fails, and the voivodeship's own change must be rolled
            // back as well.
            Assert.ThrowsAny<Exception>(() => woj.IntModyfikuj(wp, null));

            Assert.Equal("30", woj.DajObiekt("WP").kodGus);
            Assert.Equal("3021", pow.DajObiekt(1).GusCode);
            Assert.Equal("3021093", gmin.DajObiekt(1).kodGus);
        }

        [Fact]
        public void TaSamaGminaWPowiecie_BezWielkosciLiterISiebieSamej()
        {
            // Ta sama nazwa w powiecie (4 pierwsze znaki GUS), gdy 7. znak kodu jest wśród podanych.
            Assert.True(XSlGmin.CzyIstniejeWPowiecie("swarzędz", "3021000", 0, "123"));
            Assert.False(XSlGmin.CzyIstniejeWPowiecie("swarzędz", "3021000", 0, "12"));
            // Number 1 is Swarzędz itself, so the check skips it.
            Assert.False(XSlGmin.CzyIstniejeWPowiecie("Swarzędz", "3021093", 1, "3"));
            // Prefix 1432 is the other county, which has no Swarzędz.
            Assert.False(XSlGmin.CzyIstniejeWPowiecie("Swarzędz", "1432000", 0, "3"));
        }
    }
}
