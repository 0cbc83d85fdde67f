using System;
using Infra.Bazy;
using Infra.Narzedzia;
using Infra.Tests.Bazy;
using SylaVan;
using Xunit;

namespace Infra.Tests.SylaVan
{
    /// <summary>
    /// Aktualizacja systemu, jak ją wywołuje LoginManager: AktualizujBaze łączy się przez FabrykaDostepu z bazą, którą
    /// ciąg połączenia SQL Servera nazywa (tu baza zastępcza o tej nazwie); zmianę struktur i dane instalacyjne
    /// sprawdza się na bazie zastępczej, na której tę zmianę wykonuje.
    /// </summary>
    public class AktualizacjaSystemuTests
    {
        [Fact]
        public void AktualizujBaze_BazaNowszaNizProgram_BladZmianyStrukturIWersjaProgramu()
        {
            AktualizacjaSystemu aktualizacja = new AktualizacjaSystemu();
            string nazwa = "Infra" + Guid.NewGuid().ToString("N");
            new SqliteDostepBd("Data Source=" + SqliteDostepBd.PlikBazy(nazwa)).Dispose();
            using (DostepBd baza = FabrykaDostepu.DajDostepBd("Data Source=localhost;Initial Catalog=" + nazwa))
            {
                baza.PolBezW("create table XWersjaDb (numer1 int NOT NULL, numer2 int NOT NULL)");
                baza.PolBezW("insert into XWersjaDb (numer1, numer2) values (@0, @1)", AnalizaBazySql.WERSJAL1, System.Data.DbType.Int32, 4, AnalizaBazySql.WERSJAL2 + 1, System.Data.DbType.Int32, 4);
            }
            try
            {
                ApplicationException ex = Assert.Throws<ApplicationException>(() => aktualizacja.AktualizujBaze("Data Source=localhost,1;Initial Catalog=" + nazwa + ";Connect Timeout=1"));

                Assert.StartsWith("Wystąpił błąd przy zmianie struktur bazy danych:", ex.Message);
                Assert.Contains("nowszej niż wersja programu", ZmianaStruktur.ostatniKomunikat);
                Assert.Equal(new Version(AnalizaBazySql.WERSJAL1, AnalizaBazySql.WERSJAL2), aktualizacja.DajWersjeBazy());
            }
            finally
            {
                foreach (string plik in new[] { "", "-wal", "-shm" })
                    System.IO.File.Delete(SqliteDostepBd.PlikBazy(nazwa) + plik);
            }
        }

        [Fact]
        public void ZmianaStruktury_PustaBaza_TabeleModulowIWersja_NowszejBazyNieZmienia()
        {
            ZmianaStruktur.pokazujKomunikaty = false;
            using (SqliteDostepBd baza = BazaTestowa.Nowa())
            {
                Assert.True(ZmianaStruktur.ZmianaStruktury(AnalizaBazySql.WERSJAL1, AnalizaBazySql.WERSJAL2, AnalizaBazySql.WERSJAL3, baza));
                int n1 = 0, n2 = 0;
                new AnalizaBazySql(baza).DajWersjeDb(ref n1, ref n2);
                Assert.Equal(new[] { AnalizaBazySql.WERSJAL1, AnalizaBazySql.WERSJAL2 }, new[] { n1, n2 });
                Assert.Equal(0, baza.PolDajInt("select count(*) from XOkresy"));
                Assert.Equal(0, baza.PolDajInt("select count(*) from XNagObEw"));

                // Dane instalacyjne tylko do pustych tabel: wersji zapisanej przez zmianę struktur nie dopisuje drugi raz.
                DaneInstalacyjne.pokazujKomunikaty = false;
                DaneInstalacyjne.ostatniKomunikat = "";
                DaneInstalacyjne.WpiszDaneInstalacyjneWszyskieOkresy(baza);
                Assert.Equal("", DaneInstalacyjne.ostatniKomunikat);
                Assert.Equal(1, baza.PolDajInt("select count(*) from XWersjaDb"));

                Assert.False(ZmianaStruktur.ZmianaStruktury(AnalizaBazySql.WERSJAL1, AnalizaBazySql.WERSJAL2 - 1, 0, baza));
                Assert.Contains("nowszej niż wersja programu", ZmianaStruktur.ostatniKomunikat);
            }
        }
    }
}
