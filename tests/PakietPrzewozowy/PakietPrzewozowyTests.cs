using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.GarmeTor;
using Infra.PakietPrzewozowy;
using Infra.PakietPrzewozowy.Transporty;
using Infra.Standardy;
using Infra.Tests.Bazy;
using Xunit;

namespace Infra.Tests.PakietPrzewozowy
{
    /// <summary>
    /// INFRA Pakiet Przewozowy (PakietPrzewozowy.dll) za logowaniem, na bazie zastępczej z tabelami
    /// okresów, GarmeTor.dll i modułu; okres firmy 1 (rok 2024).
    /// </summary>
    public class PakietPrzewozowyTests : IDisposable
    {
        private readonly SqliteDostepBd baza = BazaTestowa.Nowa("012_Infra/schema.sql", "014_InfraGarmeTor/schema.sql", "017_InfraPakietPrzewozowy/schema.sql");
        private readonly Uprawnienia upr;
        private readonly List<string> komunikaty = new List<string>();
        private readonly Func<IWin32Window, string, string, MessageBoxButtons, MessageBoxIcon, DialogResult> oryginal = OknaDialogowe.PokazOkno;

        public PakietPrzewozowyTests()
        {
            upr = BazaTestowa.Zaloguj(baza, "JAN", "XX-PAR-WYKAZ", "PP-PAR-WYKAZ", "PP-TRANS-TRANS");
            BazaTestowa.Przygotuj(typeof(PPParGlob).Assembly, upr);
            BazaTestowa.Przygotuj(typeof(CntrlXSlMiast).Assembly, upr);
            BazaTestowa.Przygotuj(typeof(CntrlXOkresy).Assembly, upr);
            CntrlXOkresy.okresFirmy = new Infra.GarmeTor.XOkresy(1, new DateTime(2024, 1, 1), new DateTime(2024, 12, 31), "Rok 2024", "JAN", DateTime.Now, "JAN", DateTime.Now);
            CntrlXOkresy.okresFirmy.Dodaj();
            OknaDialogowe.PokazOkno = (o, tekst, tytul, p, i) => { komunikaty.Add(tekst); return DialogResult.OK; };
        }

        public void Dispose()
        {
            OknaDialogowe.PokazOkno = oryginal;
            CntrlXOkresy.okresFirmy = null;
            baza.Dispose();
        }

        private static PPParGlob Parametr(int okres, string sy, string tekst)
        {
            return new PPParGlob(okres, sy, 'T', "Parametr " + sy, "SENT", "SENT", tekst, "", "", "", true, "JAN", DateTime.Now);
        }

        /// <summary>"Parametry modułu INFRA Pakiet Przewozowy": okno parametrów z parametrami modułu okresu firmy w swojej siatce.</summary>
        [Fact]
        public void PokazSlownik_OknoZParametramiOkresuFirmy()
        {
            Parametr(1, "SENT10Login", "jan.sent").Dopisz();
            Parametr(1, "AdZalMiasto", "Łódź").Dopisz();
            Parametr(2, "SENT10Login", "inny okres").Dopisz();
            List<string> wiersze = new List<string>();
            Exception blad = null;
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                FrmXParGlob okno = Application.OpenForms.OfType<FrmXParGlob>().FirstOrDefault(f => f.Visible);
                if (okno == null)
                    return;
                zegar.Stop();
                try
                {
                    InfraFlexGrid siatka = (InfraFlexGrid)okno.Controls.Find("dgMain", true).Single();
                    foreach (DSXParGlob.XParGlobRow w in (DSXParGlob.XParGlobDataTable)siatka.DataSource)
                        wiersze.Add(w.SyParam + "=" + w.TekstParam);
                }
                catch (Exception ex) { blad = ex; }
                okno.Close();
            };
            zegar.Start();

            object cntrl = typeof(CntrlPPParGlob).GetMethod("DajUchwyt").Invoke(null, new object[] { upr });
            typeof(CntrlPPParGlob).GetMethod("PokazSlownik", new Type[0]).Invoke(cntrl, new object[0]);
            zegar.Dispose();

            Assert.Null(blad);
            Assert.Equal(new[] { "AdZalMiasto=Łódź", "SENT10Login=jan.sent" }, wiersze.OrderBy(w => w).ToArray());
            Assert.Empty(komunikaty);
        }

        /// <summary>Zapis parametrów zmienia każdy wiersz zbioru w jego okresie.</summary>
        [Fact]
        public void Zapis_ZmieniaParametryOkresu()
        {
            Parametr(1, "SENT20Imie", "Jan").Dopisz();
            Parametr(1, "SENT21Nazwisko", "Nowak").Dopisz();
            CntrlPPParGlob cntrl = CntrlPPParGlob.DajUchwyt(upr);
            DSXParGlob ds = new DSXParGlob();
            cntrl.GetData(ds);
            ds.XParGlob.FindByOkresOSyParam(1, "SENT21Nazwisko").TekstParam = "Kowalski";

            cntrl.Zapis(ds);

            Assert.Equal("Kowalski", PPParGlob.DajObiekt(1, "SENT21Nazwisko").tekstParam);
            Assert.Equal("Jan", PPParGlob.DajObiekt(1, "SENT20Imie").tekstParam);
            Assert.Empty(komunikaty);
        }

        /// <summary>
        /// Dokumenty transportu: kolejny numer w transporcie, a bez treści dokumentu znaczniki wysyłki
        /// (niewysłany bez błędu) i odpowiedzi (wysłany, na który nie przyszedł dokument z jego numerem).
        /// </summary>
        [Fact]
        public void DokumentyTransportu_NumeracjaIZnacznikiWysylkiIOdpowiedzi()
        {
            PPAdresy adres = new PPAdresy(null, "PL", "Polna", "1", "", "Łódź", "90-001", "JAN", DateTime.Now);
            adres.Dopisz();
            Assert.Equal("Łódź", PPAdresy.DajObiekt(adres.idAdresu).miejscowosc);
            Assert.Equal(0, PPTransportDokumenty.DajOstatniIdDokumentuTransportu(5));
            byte[] xml = System.Text.Encoding.UTF8.GetBytes("<SENT_100/>");
            new PPTransportDokumenty(5, 1, "R1", "", "SENT_100", xml, new DateTime(2024, 3, 1), null, false, "JAN", DateTime.Now).Dopisz();
            new PPTransportDokumenty(5, 2, "", "R1", "SENT_110", xml, null, new DateTime(2024, 3, 2), false, "JAN", DateTime.Now).Dopisz();
            new PPTransportDokumenty(5, 3, "R2", "", "SENT_102", xml, new DateTime(2024, 3, 3), null, false, "JAN", DateTime.Now).Dopisz();
            new PPTransportDokumenty(5, 4, "", "", "SENT_102", xml, null, null, false, "JAN", DateTime.Now).Dopisz();
            new PPTransportDokumenty(6, 1, "R9", "", "SENT_100", xml, new DateTime(2024, 3, 1), null, false, "JAN", DateTime.Now).Dopisz();

            Assert.Equal(4, PPTransportDokumenty.DajOstatniIdDokumentuTransportu(5));
            DSTransporty ds = new DSTransporty();
            PPTransportDokumenty.DajWszystkoBezDokumentow(5, ds);
            Assert.Equal(new[] { "1:0:0", "2:-:-", "3:1:0", "4:-:1" }, ds.PPTransportDokumenty.OrderBy(d => d.IdDokumentu)
                .Select(d => d.IdDokumentu + ":" + (d.IsCzyBrakOdpowiedziNull() ? "-" : d.CzyBrakOdpowiedzi.ToString()) + ":" + (d.IsCzyBrakWysylkiNull() ? "-" : d.CzyBrakWysylki.ToString())).ToArray());
            Assert.True(ds.PPTransportDokumenty.All(d => d.IsDokumentNull()));
            Assert.True(PPTransportDokumenty.CzyIstniejaDokumenty(5, new[] { "SENT_110", "SENT_500" }));
            Assert.False(PPTransportDokumenty.CzyIstniejaDokumenty(6, new[] { "SENT_110", "SENT_500" }));
        }
    }
}
