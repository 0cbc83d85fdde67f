/*
 * These tests drive the DPD integration against the DPD package service object held in serwis.
 * Private static helpers of DPD are called by reflection through Wolaj, and the public entry point
 * is called directly. Each test builds its own service client and sends the shared auth
 * credentials. The constructor logs user JAN into a fresh test database before every test, and
 * Dispose removes that test's own temporary directory. The collection attribute puts these tests
 * in the same xUnit collection as others that change process settings, so they never run in
 * parallel with them.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using DPDPackageServices;
using GarmeTor.Obszary.Dokumenty;
using Infra.KlasyBazowe;
using Infra.Tests.Bazy;
using PrzesylkiKurierskie.Integracje;
using PrzesylkiKurierskie.Obszary.Przesylki;
using Xunit;

namespace Infra.Tests.PrzesylkiKurierskie
{
    /// <summary>
    /// Integracja DPD (DPD.cs) na zastępstwie usługi DPD (stubs/DPD, adres z ustawienia DPDPackageObjServices w App.config).
    /// Przesyłki są w pamięci; zapis numerów i dokumentów w bazie idzie przez SqlClient do SQL Servera, którego tu nie ma,
    /// więc drogi kończą się na tym zapisie (paczki przesyłki czyta się też tylko z bazy).
    /// </summary>
    [Xunit.Collection("Konfiguracja procesu")]
    public class DPDTests : IDisposable
    {
        /// <summary>
        /// The field is static, so it is built once, when the class is first used, and every test
        /// in the class shares it.
        /// </summary>
        static readonly DPDService.SerwisDPD serwis = new DPDService.SerwisDPD(18086);
        /// <summary>
        /// The GUID in "N" format gives each test instance its own path. The directory is not
        /// created here; only the tests that write files create it.
        /// </summary>
        readonly string katalog = Path.Combine(Path.GetTempPath(), "dpd-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// masterFidSpecified must be true, or the generated proxy leaves masterFid out of the
        /// request.
        /// </summary>
        readonly authDataV1 auth = new authDataV1 { login = "firma", password = "haslo", masterFid = 1234, masterFidSpecified = true };

        public DPDTests()
        {
            // xUnit creates a new instance for every test, so each test gets a new database and a
            // new set of permissions.
            Infra.KlasyBazowe.Aplikacja.SetUprawnienia(BazaTestowa.Zaloguj(BazaTestowa.Nowa(), "JAN"));
        }

        public void Dispose()
        {
            // The delete is recursive and is skipped when the test never created the directory.
            if (Directory.Exists(katalog)) Directory.Delete(katalog, true);
        }

        static Task<T> Wolaj<T>(string metoda, params object[] args)
        {
            // GetMethod is looked up by name among non-public static members, and the result is
            // cast to Task<T>. An unknown name gives null, so the call fails with
            // NullReferenceException. An exception thrown synchronously inside the method arrives
            // wrapped in TargetInvocationException.
            return (Task<T>)typeof(DPD).GetMethod(metoda, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, args);
        }

        [Fact]
        public async Task KodPocztowy_PoprawnyPrzechodzi_BlednyZwracaStatusUslugi()
        {
            var sp = new DPDPackageObjServicesClient();
            // A code with a dash in the usual place passes. The shortened code fails, and the
            // service status appears as ErrorText.
            Result<bool> ok = await Wolaj<Result<bool>>("SprawdzKodPocztowy", sp, auth, "02-274", "PL");
            Result<bool> zly = await Wolaj<Result<bool>>("SprawdzKodPocztowy", sp, auth, "2-274", "PL");
            Assert.True(ok.OK);
            Assert.True(zly.HasErrors);
            Assert.Equal("WRONG_POSTAL_CODE", zly.ErrorText);
        }

        [Fact]
        public async Task EtykietySesji_PdfZListamiPrzewozowymiWKataloguKategorii()
        {
            var sp = new DPDPackageObjServicesClient();
            var paczka = new packageOpenUMLFeV3
            {
                sender = new packageAddressOpenUMLFeV1 { countryCode = "PL", postalCode = "61001" },
                receiver = new packageAddressOpenUMLFeV1 { countryCode = "PL", postalCode = "02274" },
                parcels = new[] { new parcelOpenUMLFeV1 { weight = "2" }, new parcelOpenUMLFeV1 { weight = "5" } }
            };
            // One package with two parcels is sent with ALL_OR_NOTHING. The result carries the
            // session id and a waybill for each parcel.
            var numery = (await sp.generatePackagesNumbersV4Async(new[] { paczka }, pkgNumsGenerationPolicyV1.ALL_OR_NOTHING, "PL", auth)).@return;
            // The category points at the test directory, so the label file is written where the
            // test can find it.
            var kategoria = new DokKategorie { ID = 3, KatalogSchemat = katalog, NazwaPlikuSchemat = "etykiety.pdf" };

            // Wiersz DokDokumenty zapisuje SqlClient: bez SQL Servera zapis kończy się wyjątkiem, plik już jest.
            await Assert.ThrowsAnyAsync<System.Data.Common.DbException>(() => Wolaj<Result<DokDokumenty>>("GenerateSpedLabels", sp, numery.SessionId, auth, new DokTypy { ID = 1 }, kategoria, new PKPrzesylki[0], true));

            // Single also asserts that exactly one file was written. The bytes are read as ASCII
            // so the waybill numbers can be searched as text.
            string pdf = Encoding.ASCII.GetString(File.ReadAllBytes(Directory.GetFiles(katalog).Single()));
            Assert.StartsWith("%PDF", pdf);
            Assert.All(numery.Packages[0].Parcels, p => Assert.Contains(p.Waybill, pdf));
        }

        [Fact]
        public async Task ZapisDokumentu_KataloguKategoriiNieMoznaZalozyc_PlikNaPulpicieIBlad()
        {
            // W miejscu katalogu kategorii jest plik, więc katalogu nie da się założyć; pulpit (na Mono $XDG_DESKTOP_DIR) to katalog testu.
            Directory.CreateDirectory(katalog);
            // A file named "plik" sits in the path of the category directory below, so that
            // directory cannot be created.
            File.WriteAllText(Path.Combine(katalog, "plik"), "");
            string pulpit = Environment.GetEnvironmentVariable("XDG_DESKTOP_DIR");
            // The previous value is saved on the line above and restored in finally, so later
            // tests see the same desktop setting.
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", katalog);
            try
            {
                var kategoria = new DokKategorie { ID = 3, KatalogSchemat = Path.Combine(katalog, "plik", "etykiety"), NazwaPlikuSchemat = "etykiety" };
                // The file name comes from NazwaPlikuSchemat plus the "pdf" extension, which gives
                // etykiety.pdf on the redirected desktop.
                Result<DokDokumenty> wynik = await DokDokumenty.ZapiszDokument(kategoria, new DokTypy { ID = 1 }, Encoding.ASCII.GetBytes("%PDF-1.4"), "Listy przewozowe", "Listy_przewozowe", "DP", "LP", DateTime.Today, "KRAJ", "pdf");
                Assert.True(wynik.HasErrors);
                Assert.Equal("%PDF-1.4", File.ReadAllText(Path.Combine(katalog, "etykiety.pdf")));
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", pulpit);
            }
        }

        [Fact]
        public async Task DostepnoscKuriera_GodzinyDlaKoduKrajowego_BladDlaZagranicznego()
        {
            var sp = new DPDPackageObjServicesClient();
            Result<string[]> pl = await Wolaj<Result<string[]>>("CheckCourierAvailable", sp, auth, "PL", "02274");
            Result<string[]> de = await Wolaj<Result<string[]>>("CheckCourierAvailable", sp, auth, "DE", "10115");
            // Only the PL request returns hours. The DE request comes back as an error result
            // instead.
            Assert.Contains("10:00-14:00", pl.Value);
            Assert.True(de.HasErrors);
        }

        [Fact]
        public async Task DostepnoscKuriera_BezDanychIntegracji_BladZamiastWyjatku()
        {
            // Danych firmy kurierskiej nie ma skąd wczytać (SqlClient bez SQL Servera): wynik błędu, nie wyjątek.
            Result<string[]> wynik = await DPD.SprawdzDostepnoscKuriera("PL", "02-274");
            // The failure comes back inside the Result with this fixed text, so callers do not
            // need a try block.
            Assert.True(wynik.HasErrors);
            Assert.Equal("Nie udało się pobrać danych integracji DPD", wynik.ErrorText);
        }
    }
}
