/*
 * Builds an INF-DP version 8 request object by hand, serialises it to XML and validates it against
 * the infdp8.xsd schema loaded from the library's resources. Wniosek fills every element of the
 * request and varies only the reporting period and the paid subsidy amount, so each test isolates
 * the effect of those two formats. Formularz does the serialisation and wraps the document
 * together with a validator. The tests then call Waliduj and inspect the returned error array. No
 * database is involved.
 */
using System;
using Infra.KP.PFRON.EksportSodir;
using Infra.KP.XSDSchematy.PFRON.Sodir;
using Infra.Xml;
using Xunit;

namespace Infra.Tests.KPWymiana
{
    using Parametry = Infra.KP.XSDSchematy.PFRON.Sodir.Parametry;

    /// <summary>
    /// Formularze SODiR (kpnet.dll, PFRON/EksportSodir): wniosek INF-DP zapisany przez XmlCreator jak w
    /// InfDP_8.CntrlFormularz i sprawdzany przez FormularzOgolny.Waliduj ze schematem infdp8.xsd z zasobów biblioteki.
    /// </summary>
    public class SodirFormularzTests
    {
        /// <summary>
        /// okres goes into all three period fields (document, information and wage period), while
        /// kwota goes only into kwDofWyplata.
        /// </summary>
        private static wniosek Wniosek(string okres, string kwota)
        {
            // Every disability-share field is zero except normUmiarkowany, which holds the
            // half-time 0,500.
            string z = "0,000";
            return new wniosek
            {
                idWnioskuGlownego = "",
                pytanie = new pytanie
                {
                    kanal = "3", login = "", bilet = "",
                    parametry = new Parametry
                    {
                        dokument = new Dokument
                        {
                            czyOdrzucic = "N", czyZmienicStan = "T", idStanu = "0", idTypu = "5", okresSprawozdawczy = okres,
                            sposobWymiany = "E", wersjaTypu = "8", idPracodawcy = "", idOddzialu = "", idDokumentuTemp = "", idDokumentuGlownegoTemp = "",
                            podpisy = new Podpisy { podpis = new Podpis { podpis = "" } },
                            tresc = new Tresc
                            {
                                daneInformacji = new DaneInformacji { nrKolejny = "1", nrPfron = "12345", okresSprawozdawczy = okres, rodzajInformacji = "Z", okresSprawozdawczyWynagrodzenie = okres },
                                metrykaPracownika = new MetrykaPracownika
                                {
                                    daneEwidencyjne = new DaneEwidencyjnePracownika { imie1 = "Jan", imie2 = "", nazwisko = "Kowalski", nip = "", nrDowodu = "", pesel = "80010112345" },
                                    adresPracownika = new MetrykaPracownikaAdresPracownika { adres = new AdresPracownika { kodPocztowy = "00-001", miejscowosc = "Warszawa", nrDomu = "1", nrLokalu = "", poczta = "Warszawa", powiat = "", ulica = "Polna" } },
                                    infNiepelnospr = new InfNiepelnospr
                                    {
                                        chronLekki = z, chronUmiarkowany = z, chronZnaczny = z, chronSLekki = z, chronSUmiarkowany = z, chronSZnaczny = z,
                                        normLekki = z, normUmiarkowany = "0,500", normZnaczny = z, normSLekki = z, normSUmiarkowany = z, normSZnaczny = z,
                                        chronLekkiEmeryt = z, chronUmiarkowanyEmeryt = z, chronZnacznyEmeryt = z, chronSLekkiEmeryt = z, chronSUmiarkowanyEmeryt = z, chronSZnacznyEmeryt = z,
                                        normLekkiEmeryt = z, normUmiarkowanyEmeryt = z, normZnacznyEmeryt = z, normSLekkiEmeryt = z, normSUmiarkowanyEmeryt = z, normSZnacznyEmeryt = z
                                    },
                                    pomocPubliczna = new PomocPubliczna { kwota = "0,00" },
                                    zatrudnienie = new Zatrudnienie
                                    {
                                        okresZatrOdDnia = new DateTime(2020, 1, 1), stanowiPomocPubliczna = "T", pracWykDzG = "T", efektZachety = "T", wynMinimalne = "",
                                        kwUstalona = "1200,00", kosztyPlacy = "4800,00", pomniejszenia = "0,00", limitKosztowPlacy = "3600,00", kwDofWyplata = kwota
                                    }
                                }
                            }
                        }
                    }
                }
            };
        }

        /// <summary>
        /// The document name follows the infdp8_MM-RRRR_PESEL pattern. The validator loads
        /// infdp8.xsd from the resources of the assembly that defines XSD.
        /// </summary>
        private static FormularzOgolny Formularz(wniosek w)
        {
            return new FormularzOgolny(new XmlCreator<wniosek>(false).Create(w), "infdp8_03-2020_80010112345",
                new XmlValidator(new ResourcesXmlResolver(typeof(XSD)), "infdp8.xsd"));
        }

        /// <summary>Wniosek w formacie, jaki pisze eksport (okres MM-RRRR, kwoty z przecinkiem), przechodzi walidację.</summary>
        [Fact]
        public void Waliduj_WniosekJakZEksportu_BezBledow()
        {
            string[] bledy;
            Assert.True(Formularz(Wniosek("03-2020", "600,00")).Waliduj(out bledy));
            // A successful validation still sets bledy, to an empty array rather than null.
            Assert.Empty(bledy);
        }

        /// <summary>Okres w innym formacie i kwota z kropką: walidacja zwraca błędy (plik i tak zostaje zapisany przez okno).</summary>
        [Fact]
        public void Waliduj_ZlyOkresIKwota_Bledy()
        {
            string[] bledy;
            Assert.False(Formularz(Wniosek("2020-03", "600.00")).Waliduj(out bledy));
            // Only a lower bound is checked: the bad period is written into three elements and the
            // bad amount into one, so the test does not fix the exact number of errors.
            Assert.True(bledy.Length >= 2);
        }
    }
}
