using System;
using System.IO;
using System.Linq;
using System.Text;
using Infra.GarmeTor;
using Infra.KP.Eksport.Navision.Logika;
using Infra.Tests.KP;
using Xunit;

namespace Infra.Tests.KPWymiana
{
    /// <summary>
    /// Eksport rozdzielnika kosztów listy płac do Navision (kpnet.dll, Eksport/Navision): plik KP2NAVI.TXT
    /// w katalogu DIR_FK_txt z wierszy XKPRozdKo, które zapisuje przekazanie listy płac do FK.
    /// </summary>
    public class EksportNavisionTests : KPBaza
    {
        private readonly string katalog = Path.Combine(Path.GetTempPath(), "kpnavi_" + Guid.NewGuid().ToString("N"));

        private void Rozdzielnik(int nrEwid, string konto, decimal podst, decimal? koszt)
        {
            new XKPRozdKo(1, 'P', "2024/03/0001", "0000002", 2024, 3, 1, nrEwid, "U1", konto, "", "", 'I', '9',
                podst, 0, 0, 1, 0, koszt, "R:0000002", "", "", "", "", upr.Login, DateTime.Now).Dopisz();
        }

        /// <summary>
        /// Konto kosztów dwóch osób daje jeden wiersz księgi z sumą (wartość listy + koszt), każdy wiersz ma
        /// wiersz MPK o tym samym numerze (10000, 20000); datą jest data wypłaty listy.
        /// </summary>
        [Fact]
        public void Eksport_SumaNaKonto_WierszeKsiegiIMPK()
        {
            Directory.CreateDirectory(katalog);
            baza.PolBezW("update KPParGlob set TekstParam = @0 where SyParam = 'DIR_FK_txt'", katalog, System.Data.DbType.AnsiString, katalog.Length);
            baza.PolBezW("insert into KPWyplatyRejestr(OkresO, RejestrLP, RokObrach, McObrach, NrListy, DataWyplaty) values (1, 'P', 2024, 3, 1, '2024-04-05')");
            Rozdzielnik(1, "401-01-402010", 1000m, 200m);
            Rozdzielnik(2, "401-01-402010", 500m, 100m);
            Rozdzielnik(2, "402-02-402020", 300m, 0m);

            new CntrlNavision(upr).EksportXKPRozdKo(2024, 3, 1);

            string[] linie = File.ReadAllLines(Path.Combine(katalog, "KP2NAVI.TXT"), Encoding.GetEncoding(852));
            int pusta = Array.IndexOf(linie, "");
            string[] ksiega = linie.Take(pusta).ToArray();
            string[] mpk = linie.Skip(pusta + 1).ToArray();
            Assert.Equal(2, ksiega.Length);
            Assert.Equal(2, mpk.Length);
            string wiersz = ksiega.Single(l => l.Contains("|402010|"));
            string nr = wiersz.Split('|')[2];
            Assert.Equal("OGÓLNE|PK /03/2024|" + nr + "|20240405|Wynagrodzenie za mc 03/2024|Konto K/G|402010|Konto K/G||1800,00|1800,00|1800,00|1800,00|0,00|401-01|LP", wiersz);
            Assert.Contains("81|OGÓLNE|LP|" + nr + "|MPK|401-01", mpk);
            Assert.Contains(ksiega, l => l.Contains("|402020|") && l.Contains("|300,00|") && l.EndsWith("|402-02|LP"));
            Assert.Equal(new[] { "10000", "20000" }, ksiega.Select(l => l.Split('|')[2]).OrderBy(s => s));
        }

        /// <summary>Wiersz bez kosztu (NULL) wnosi do sumy konta swoją wartość listy.</summary>
        [Fact]
        public void Eksport_WierszBezKosztu_WartoscListyWSumie()
        {
            Directory.CreateDirectory(katalog);
            baza.PolBezW("update KPParGlob set TekstParam = @0 where SyParam = 'DIR_FK_txt'", katalog, System.Data.DbType.AnsiString, katalog.Length);
            baza.PolBezW("insert into KPWyplatyRejestr(OkresO, RejestrLP, RokObrach, McObrach, NrListy, DataWyplaty) values (1, 'P', 2024, 3, 1, '2024-04-05')");
            Rozdzielnik(1, "401-01-402010", 1000m, 200m);
            Rozdzielnik(2, "401-01-402010", 500m, null);

            new CntrlNavision(upr).EksportXKPRozdKo(2024, 3, 1);

            string wiersz = File.ReadAllLines(Path.Combine(katalog, "KP2NAVI.TXT"), Encoding.GetEncoding(852)).First();
            Assert.Contains("|1700,00|1700,00|1700,00|1700,00|", wiersz);
        }

        /// <summary>Bez katalogu eksportu w parametrach KP eksport kończy się komunikatem i nie pisze pliku.</summary>
        [Fact]
        public void Eksport_BezKatalogu_Komunikat()
        {
            baza.PolBezW("insert into KPWyplatyRejestr(OkresO, RejestrLP, RokObrach, McObrach, NrListy, DataWyplaty) values (1, 'P', 2024, 3, 1, '2024-04-05')");
            Rozdzielnik(1, "401-01-402010", 1000m, 200m);

            new CntrlNavision(upr).EksportXKPRozdKo(2024, 3, 1);

            Assert.Contains(komunikaty, k => k.StartsWith("Katalog eksportu nie istnieje"));
        }
    }
}
