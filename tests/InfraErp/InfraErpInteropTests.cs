/*
 * Calls InfraErpInterop the way an external program does, with that program's own keys and login.
 * XDG_CONFIG_HOME points at an empty temporary folder, so no connection file is found. The tests
 * then expect -1 from the invoice functions, InvalidOperationException about ConnectionString from
 * the counterparty functions, and a single period message from DopiszKth. A connection file with a
 * plain second line still gives no connection. HelloERP is checked by its window. The key lookups
 * those functions rely on are checked on separate SQLite databases. Dispose restores the
 * environment variable, the dialog delegate and the static period, then deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Faktura;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor;
using Infra.Standardy;
using Infra.Tests.Bazy;
using InfraErp;
using Xunit;

namespace Infra.Tests.InfraErp
{
    /// <summary>
    /// InfraErpInterop tak, jak go woła program zewnętrzny (swoje klucze rs..., swój login). Połączenie z bazą każda funkcja
    /// bierze z pliku InfraErp.dll.ini w ApplicationData (słownik kontrahentów, potem połączenie zaszyfrowane ukrytym kluczem,
    /// którego tu nie ma), a połączenie to SQL Server (FabrykaDostepu): funkcje dochodzą do połączenia i tam stają.
    /// Zapis i odczyt po kluczach programu zewnętrznego, na których stoją, sprawdza się na bazie zastępczej.
    /// </summary>
    public class InfraErpInteropTests : IDisposable
    {
        /// <summary>
        /// A unique folder per test instance, so tests cannot see each other's InfraErp.dll.ini.
        /// </summary>
        private readonly string katalog = Path.Combine(Path.GetTempPath(), "infraerp-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The previous value, null when unset, is kept for Dispose.
        /// </summary>
        private readonly string xdg = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
        private readonly List<string> komunikaty = new List<string>();
        private readonly Func<IWin32Window, string, string, MessageBoxButtons, MessageBoxIcon, DialogResult> oryginal = OknaDialogowe.PokazOkno;
        private readonly InfraErpInterop erp = new InfraErpInterop();

        public InfraErpInteropTests()
        {
            // ApplicationData na Mono to $XDG_CONFIG_HOME: tu bez pliku InfraErp.dll.ini, o ile test go nie zapisze.
            Directory.CreateDirectory(katalog);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", katalog);
            OknaDialogowe.PokazOkno = (o, tekst, tytul, p, i) => { komunikaty.Add(tekst); return DialogResult.OK; };
            // The static period may still be set by another test class; it is cleared so DopiszKth
            // finds no period.
            CntrlXOkresy.okresFirmy = null;
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", xdg);
            OknaDialogowe.PokazOkno = oryginal;
            CntrlXOkresy.okresFirmy = null;
            // Deleted recursively, including an ini file a test may have written.
            Directory.Delete(katalog, true);
        }

        [Theory]
        [InlineData("DopiszFakturaNaglowek")]
        [InlineData("ModyfikujFakturaNaglowek")]
        [InlineData("DopiszFakturaPozycja")]
        [InlineData("DopiszFakturaPozycjaWRejestrze")]
        [InlineData("UsunFaktura")]
        [InlineData("SprawdzFaktura")]
        [InlineData("SprawdzPozycja")]
        public void Faktury_BezPolaczenia_MinusJeden(string funkcja)
        {
            // Maps each InlineData name to its call, so every function is its own theory case;
            // DopiszFakturaPozycjaWRejestrze is the overload that takes the register and invoice
            // number instead of the header key.
            Dictionary<string, Func<int>> wywolania = new Dictionary<string, Func<int>>
            {
                { "DopiszFakturaNaglowek", () => erp.DopiszFakturaNaglowek(501, "FV", 7, 2024, 3, "05-03-2024", "05-03-2024", "19-03-2024", 12300, 11, 12, "ANNA", "Lokal 4", "", 1, "Czynsze") },
                { "ModyfikujFakturaNaglowek", () => erp.ModyfikujFakturaNaglowek(501, "FV", 7, 2024, 3, "05-03-2024", "05-03-2024", "26-03-2024", 12300, 11, 12, "ANNA", "Lokal 4", "", 1, "Czynsze") },
                { "DopiszFakturaPozycja", () => erp.DopiszFakturaPozycja(501, 9001, 2300, 10000, 10000, 100000, "szt.", "Czynsz za marzec", 23, "ANNA", 1, "Czynsze") },
                { "DopiszFakturaPozycjaWRejestrze", () => erp.DopiszFakturaPozycja(9001, "FV", 7, 2024, 3, 2300, 10000, 10000, 100000, "szt.", "Czynsz za marzec", 23, "ANNA", 1, "Czynsze") },
                { "UsunFaktura", () => erp.UsunFaktura(501, 9001, "ANNA") },
                { "SprawdzFaktura", () => erp.SprawdzFaktura(501) },
                { "SprawdzPozycja", () => erp.SprawdzPozycja(9001) },
            };
            // Without a connection, every listed function is expected to return -1.
            Assert.Equal(-1, wywolania[funkcja]());
        }

        [Fact]
        public void DopiszKth_BezPliku_KomunikatOkresuIMinusJeden()
        {
            // Bez pliku nie ma słownika kontrahentów (-1); wcześniej okres startowy: bazy nie ma, więc okresów też.
            Assert.Equal("-1", erp.DopiszKth(11, "", "Hurtownia", "Nowak", "ul. Polna 1", "45-001 Opole", "754-000-11-22", "", "ANNA"));
            // Exactly one dialog, the one about the missing first accounting period, is expected
            // before the -1.
            Assert.Single(komunikaty);
            Assert.StartsWith("Nie zdefiniowany pierwszy okres obrachunkowy firmy", komunikaty[0]);
        }

        [Theory]
        [InlineData("SprawdzKth")]
        [InlineData("ModyfikujKth")]
        [InlineData("UsunKth")]
        public void Kontrahenci_BezPolaczenia_BladPolaczenia(string funkcja)
        {
            Dictionary<string, Action> wywolania = new Dictionary<string, Action>
            {
                { "SprawdzKth", () => erp.SprawdzKth(11) },
                { "ModyfikujKth", () => erp.ModyfikujKth(11, "K%000011", "ANNA") },
                { "UsunKth", () => erp.UsunKth(11, "K%000011", "ANNA") },
            };
            // These three throw instead of returning a code, and the message names
            // ConnectionString.
            InvalidOperationException ex = Assert.Throws<InvalidOperationException>(wywolania[funkcja]);
            Assert.Contains("ConnectionString", ex.Message);
        }

        [Fact]
        public void PlikPolaczenia_WierszNieszyfrowanyUkrytymKluczem_NieDajePolaczenia()
        {
            // Pierwszy wiersz (słownik) jest czytany, drugiego bez ukrytego klucza nie da się odczytać: połączenie puste.
            File.WriteAllLines(Path.Combine(katalog, "InfraErp.dll.ini"), new[] { "K", "Data Source=localhost;Initial Catalog=Infra" });
            // With the same file, DopiszKth throws while SprawdzFaktura still returns -1.
            Assert.Throws<InvalidOperationException>(() => erp.DopiszKth(11, "", "Hurtownia", "Nowak", "", "", "754-000-11-22", "", "ANNA"));
            Assert.Equal(-1, erp.SprawdzFaktura(501));
        }

        [Fact]
        public void HelloERP_OknoPowitania()
        {
            string okno = null;
            // Polls every 50 ms for any visible form, records its type name and closes it so
            // HelloERP can return.
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible);
                if (f == null)
                    return;
                zegar.Stop();
                okno = f.GetType().Name;
                f.Close();
            };
            zegar.Start();
            // HelloERP returns only after its window has been closed by the timer.
            Assert.True(erp.HelloERP());
            zegar.Dispose();
            // The greeting is expected to be shown as a MessageBoxForm.
            Assert.Equal("MessageBoxForm", okno);
        }

        [Fact]
        public void KluczKontrahentaZewnetrznego_DopisanieZmianaUsuniecie()
        {
            // A separate database with only the InfraErp schema, disposed at the end of the block.
            using (SqliteDostepBd baza = BazaTestowa.Nowa("015_InfraErp/schema.sql"))
            {
                // The database and rights are set through static setters, so they stay set after
                // this test.
                XSlKthExtId.SetBaza(baza);
                XSlKthExtId.SetUprawnienia(BazaTestowa.Zaloguj(baza, "RSAANNA"));
                // Jak DopiszKth: klucz programu zewnętrznego (rs_ID) w ExtId1; po nim szukają pozostałe funkcje.
                new XSlKthExtId("K", "000011", "11", "", "", "", "RSAANNA", DateTime.Now).Dopisz();
                // Looks the row up by external key 11 with second argument 1.
                XSlKthExtId s = XSlKthExtId.DajObiekt("11", 1);
                // Joining the dictionary and symbol with % gives K%000011, the form ModyfikujKth
                // and UsunKth take.
                Assert.Equal("K%000011", s.sySlow + "%" + s.syKth);
                Assert.Null(XSlKthExtId.DajObiekt("12", 1));
                // Kontrahent już powiązany dostaje nowy klucz (DopiszKth, gdy wiersz jest), UsunKth usuwa powiązanie.
                s.extId1 = "12";
                s.Modyfikuj();
                // Once extId1 is 12, key 11 no longer finds the row.
                Assert.Null(XSlKthExtId.DajObiekt("11", 1));
                // Delete goes by dictionary and symbol, not by the external key.
                XSlKthExtId.DajObiekt("K", "000011").Usun();
                Assert.Equal(0, baza.PolDajInt("select count(*) from XSlKthExtId"));
            }
        }

        [Fact]
        public void KluczeFakturyZewnetrznej_NaglowekIPozycjaPoKluczu()
        {
            using (SqliteDostepBd baza = BazaTestowa.Nowa("010_Wydruki/schema.sql", "007_Faktura/schema.sql"))
            {
                Uprawnienia upr = BazaTestowa.Zaloguj(baza, "RSAANNA");
                FAFaktNagDodInfo.SetBaza(baza); FAFaktNagDodInfo.SetUprawnienia(upr);
                FAFaktPozDodInfo.SetBaza(baza); FAFaktPozDodInfo.SetUprawnienia(upr);
                // Jak DopiszFakturaNaglowek i DopiszFakturaPozycja: nagłówek i pozycja faktury, klucz nagłówka w CzynszKlucz, opis w CzynszAdres, klucz pozycji w KluczInfo.
                baza.PolBezW("insert into FAFaktNag(RejestrFaktur, NrFaktury, RokSprzedazy, MiesiacSprzedazy) values ('FV', 7, 2024, 3)");
                baza.PolBezW("insert into FAFaktPoz(RejestrFaktur, NrFaktury, RokSprzedazy, MiesiacSprzedazy, Lp) values ('FV', 7, 2024, 3, 1)");
                new FAFaktNagDodInfo { rejestrFaktur = "FV", nrFaktury = 7, rokSprzedazy = 2024, miesiacSprzedazy = 3, rozliczonaZaliczka = false, czynszKlucz = "501", czynszAdres = "Lokal 4", oper = "RSAANNA", dataCzas = DateTime.Now }.Dopisz();
                new FAFaktPozDodInfo { rejestrFaktur = "FV", nrFaktury = 7, rokSprzedazy = 2024, miesiacSprzedazy = 3, lp = 1, lpZal = 0, nrFakturyZal = 0, rokSprzedazyZal = 0, miesiacSprzedazyZal = 0, rejestrFakturZal = "", rozliczonaZaliczka = false, kluczInfo = "9001", oper = "RSAANNA", dataCzas = DateTime.Now }.Dopisz();

                // The header is found by czynszKlucz 501.
                FAFaktNagDodInfo n = FAFaktNagDodInfo.DajObiekt("501");
                Assert.Equal("FV 7 2024 3 Lokal 4", n.rejestrFaktur + " " + n.nrFaktury + " " + n.rokSprzedazy + " " + n.miesiacSprzedazy + " " + n.czynszAdres);
                // The position is found by kluczInfo 9001 and has lp 1.
                Assert.Equal(1, FAFaktPozDodInfo.DajObiekt("9001").lp);
                // Nieznany klucz: SprawdzFaktura i SprawdzPozycja dają 0, UsunFaktura i DopiszFakturaPozycja -2.
                Assert.Null(FAFaktNagDodInfo.DajObiekt("502"));
                Assert.Null(FAFaktPozDodInfo.DajObiekt("9002"));
            }
        }
    }
}
