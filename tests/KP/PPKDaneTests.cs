/*
 * Tests PPK data access against the test database and the PPK export entries of the menu. One test
 * reads kpnet.xml for the methods bound to CntrlExportImport, invokes each by reflection and
 * records, through a timer, the windows they open. The others insert institution,
 * participant-event and contribution rows with each entity's Dopisz and read them back through the
 * static lookups the payroll and the export use.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Infra.KP.PPK;
using Infra.Tests.Bazy;
using Xunit;

namespace Infra.Tests.KP
{
    /// <summary>
    /// Dane PPK na bazie zastępczej: instytucja PPK, którą bierze lista płac (XFirmaCechyPPK.DajObiektAktywny),
    /// ostatnie zdarzenie uczestnika (KPKOP_PPK.DajOstatniaZmiane) i składki czytane do eksportu w DSPPK.
    /// </summary>
    public class PPKDaneTests : KPBaza
    {
        private static void Instytucja(string id, bool aktywna)
        {
            new XFirmaCechyPPK { idPPK = id, nazwaPPK = "Fundusz " + id, aktywny = aktywna }.Dopisz();
        }

        private static void Zdarzenie(int nrEwid, DateTime data, string zdarzenie, bool zgloszono)
        {
            // Every event is written under the same institution id the lookups below query.
            new KPKOP_PPK { nrEwid = nrEwid, idPPK = "PKO", dataPrzystapieniaZmiany = data, zdarzenie = zdarzenie, zgloszono = zgloszono }.Dopisz();
        }

        [Fact]
        public void EksportPPK_FunkcjeMenuZKpnetXml_BezInstytucjiKomunikat_SkladkiOtwierajaOkno()
        {
            XDocument menu = XDocument.Load(Path.Combine(BazaTestowa.Repo, "030_Infra/kpnet.xml"));
            // Nodes are matched by the full class name, and the expected array also fixes the
            // order in which they appear in the file.
            string[] funkcje = menu.Descendants("Node").Where(n => (string)n.Attribute("ClassName") == typeof(CntrlExportImport).FullName)
                .Select(n => (string)n.Attribute("Method")).ToArray();
            Assert.Equal(new[] { "PPK_Zgloszenie", "PPK_Skladki" }, funkcje);
            // Bez instytucji PPK zgłoszenia kończą się komunikatem programu (MessageBox "PPK"); składki otwierają swoje okno.
            var okna = new List<string>();
            var zamkniete = new HashSet<Form>();
            using (Timer zegar = new Timer { Interval = 50 })
            {
                zegar.Tick += (s, e) =>
                {
                    Form okno = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                    // Add returns false for a form already handled, so each window is recorded
                    // once even while its posted close is still pending.
                    if (okno != null && zamkniete.Add(okno))
                    {
                        okna.Add(okno.GetType().Name + ":" + okno.Text);
                        // Close is posted, so the window closes after this tick returns.
                        okno.BeginInvoke((Action)okno.Close);
                    }
                };
                zegar.Start();
                foreach (string metoda in funkcje)
                {
                    // DajUchwyt is static, so it is invoked with a null target, and the menu
                    // method is then called on the returned handle with no arguments.
                    object uchwyt = typeof(CntrlExportImport).GetMethod("DajUchwyt").Invoke(null, new object[] { upr });
                    typeof(CntrlExportImport).GetMethod(metoda).Invoke(uchwyt, new object[0]);
                }
            }
            // No institution is seeded here, so the first window is expected to be the "PPK"
            // message box and the second the contribution export window.
            Assert.Equal(2, okna.Count);
            Assert.Equal("MessageBoxForm:PPK", okna[0]);
            Assert.StartsWith("FrmPPKExportSkladek:", okna[1]);
        }

        [Fact]
        public void InstytucjaAktywna_OstatnieZdarzenie_NiezgloszonePrzedZgloszonymTegoDnia()
        {
            // With one inactive and one active institution, the active lookup is expected to
            // return the active one.
            Instytucja("PEK", false);
            Instytucja("PKO", true);
            Assert.Equal("PKO", XFirmaCechyPPK.DajObiektAktywny().idPPK);

            Zdarzenie(7, new DateTime(2024, 1, 10), "REJESTRACJA", true);
            Zdarzenie(7, new DateTime(2024, 3, 1), "ZMIANADEKLARACJI", true);
            // Two events share 1 March; the unreported one is expected as the last change, and
            // employee 8, with no events, gets null.
            Zdarzenie(7, new DateTime(2024, 3, 1), "REZYGNACJA", false);
            KPKOP_PPK ostatnie = KPKOP_PPK.DajOstatniaZmiane(7, "PKO");
            Assert.Equal("REZYGNACJA", ostatnie.zdarzenie);
            Assert.False(ostatnie.zgloszono.Value);
            Assert.Null(KPKOP_PPK.DajOstatniaZmiane(8, "PKO"));
        }

        [Fact]
        public void SkladkiPPK_DoEksportuCzytaneWgRejestruDoDSPPK()
        {
            // The two rows differ only in register and in the additional employee contribution:
            // 25.50 for P and 0 for C.
            foreach (char rejestr in new[] { 'P', 'C' })
                new PPKSkladki
                {
                    idPPK = "PKO", nrEwid = 7, rok = 2024, mies = 3, skladkaPodZak = 60.00m, skladkaPodUcz = 80.00m,
                    skladkaDodZak = 0, skladkaDodUcz = rejestr == 'P' ? 25.50m : 0, podstawaSkladek = 4000.00m,
                    dataPrzekazaniaPliku = new DateTime(2024, 4, 10), podstSkladkaObnizona = '0', rejestrLP = rejestr
                }.Dopisz();

            DSPPK ds = new DSPPK();
            // Reading register P must fill ds with just the P row, recognisable by its 25.50.
            PPKSkladki.DajWszystkoDlaIdPPKRokMiesiacRejestrLp("PKO", 2024, 3, 'P', ds);
            DSPPK.PPKSkladkiRow skladka = Assert.Single(ds.PPKSkladki);
            Assert.Equal(7, skladka.NrEwid);
            Assert.Equal(25.50m, skladka.SkladkaDodUcz);
            Assert.Equal(4000.00m, skladka.PodstawaSkladek);
            // The char '0' comes back as the string "0" in the dataset column.
            Assert.Equal("0", skladka.PodstSkladkaObnizona);
        }
    }
}
