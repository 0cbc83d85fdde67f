/*
 * Checks every function in the module's menu file. Each entry is resolved to a class in the module
 * assembly, its description is matched against the InfraExecutable attribute, and the function is
 * run through Uruchom the way the menu runs it. The constructor fills the base with one row per
 * module table, plus the parameters the windows read, so that list windows have data. For each
 * function, a timer catches the first visible form, records its type, whether its grid has rows
 * and any main menu that falls outside the window, and then closes it. Dialog messages are
 * collected instead of shown, and the ordered results are compared with the expected list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Infra.Formy;
using Infra.Mandaty;
using Infra.Tests.Bazy;
using Infra.Xml;
using Xunit;

namespace Infra.Tests.Mandaty
{
    /// <summary>
    /// Menu8_Mandaty.xml (menu modułu obok Infra.exe): każda z 37 funkcji przez DajUchwyt(upr) i metodę z menu
    /// otwiera swoje okno; okna wykazów pokazują wiersze z bazy zastępczej (po jednym wierszu każdej tabeli).
    /// </summary>
    public class MenuTests : MandatyBaza
    {
        public MenuTests()
        {
            // These are global parameters the windows read. 100ProgFK_ starts as MDT and is
            // rewritten for each function in the loop below.
            foreach (string[] p in new[] { new[] { "900COVID19_", "False" }, new[] { "05NumDec", "False" }, new[] { "05NumDec_", "False" }, new[] { "10NumWITD_", "WITD" },
                new[] { "80WspDluz", "False" }, new[] { "50Miasto", "KRAKÓW" }, new[] { "01MagicWord", "False" },
                new[] { "100ProgFK_", "MDT" }, new[] { "10NumWITD", "WITD" }, new[] { "160PropOds", "False" }, new[] { "10TermPlatDec_", "14" } })
                baza.PolBezW("insert into MDTParGlob(SyParam, Typ, NaParam, TekstParam, Aktywna) values (@0, 'T', @0, @1, 1)",
                    p[0], System.Data.DbType.AnsiString, p[0].Length, p[1], System.Data.DbType.AnsiString, p[1].Length);
            // The empty suffix, W and WITD select the three table families, for example
            // MDTDluznicy, MDTDluznicyW and MDTDluznicyWITD. Each family gets one debtor with
            // symbol 1 and one deposit that points to it.
            foreach (string t in new[] { "", "W", "WITD" })
            {
                baza.PolBezW("insert into MDTDluznicy" + t + "(Symbol, NzSkr, RodzPlat, Nz1, Nz2, Nz3, Poczta, Oper) values (1, 'KOWALSKI', '0', 'Jan', 'Kowalski', '', 'KRAKÓW', 'JAN')");
                baza.PolBezW("insert into MDTKaucje" + t + "(Decyzja, NumerProtokolu, Kwota, Dluznik, Oper) values ('D/1', 'P-1', 500, 1, 'JAN')");
            }
            // Going thirty days back keeps the recent decisions within the last year, whatever day
            // the test runs.
            DateTime d = DateTime.Today.AddDays(-30);
            // GITD: z ostatniego roku i z okresu pandemii (pierwsza zakładka okna COVID-19).
            foreach (DateTime w in new[] { d, new DateTime(2020, 3, 20) })
                new MDTDecyzje(1, "GITD/" + w.Year, "1", w, w, w.AddDays(2), w.AddDays(16), 1000m, null, "12 3456", false, null, null, null, null, null, null, null, false, null, null, null, null, false, false,
                    null, null, null, null, false, null, null, null, null, true, null, null, "JAN", DateTime.Now).Dopisz();
            // The W family has a single recent decision, W/1, which the W reminder below refers
            // to.
            new DebtDecisionRecord(1, "W/1", "1", d, d, d.AddDays(2), d.AddDays(16), 1000m, null, "12 3456", false, null, null, null, null, null, null, null, false, null, null, null, null, null, false, false,
                null, null, null, null, false, null, null, null, null, true, null, null, null, "JAN", DateTime.Now).Dopisz(false);
            // WITD: jedna z ostatniego roku, jedna z okresu firmy (2024, księgowanie), jedna z okresu pandemii (COVID-19).
            foreach (DateTime w in new[] { d, new DateTime(2024, 3, 1), new DateTime(2020, 3, 20) })
                new MDTDecyzjeWITD(1, null, null, "WITD/" + w.Year, "1", w, w, w.AddDays(2), w.AddDays(16), 1000m, null, "12 3456", false, null, null, null, null, null, null, null, false, null, null, null, null, false, false,
                    null, null, null, null, false, null, null, null, null, true, null, null, "JAN", DateTime.Now).Dopisz();
            // Each pair is a table suffix and a decision number inserted above. Every reminder
            // table therefore gets one reminder, U/1, dated five days ago.
            foreach (string[] u in new[] { new[] { "", "GITD/" + d.Year }, new[] { "W", "W/1" }, new[] { "WITD", "WITD/" + d.Year } })
                baza.PolBezW("insert into MDTUpomnienia" + u[0] + "(NrUpomnienia, DataWyst, DataOtrz, DataPlat, NrDec, Koszt, Aktywne) values ('U/1', @0, @0, @0, @1, 11.60, 1)",
                    DateTime.Today.AddDays(-5), System.Data.DbType.DateTime, 4, u[1], System.Data.DbType.AnsiString, u[1].Length);
            baza.PolBezW("insert into MDTZarzDrog(IDPodm, PodmZarz, Oper) values (1, 'GDDKiA Oddział Kraków', 'JAN')");
            // One form record, so the forms window has a row to show.
            new MDTFormularze("TW-1", new DateTime(2020, 7, 3), "Tytuł wykonawczy", "tw1(4).pdf", new byte[] { 37, 80, 68, 70 }, "JAN", DateTime.Now).Dopisz();
            // A statutory rate starting in 2023 gives the interest rate windows a row.
            Stawka(new DateTime(2023, 1, 1), 10m);
            // Wykazy kaucji drukuje okno wydruków Wydruki.dll (język i wydruki są w schematach).
            BazaTestowa.Przygotuj(typeof(global::Wydruki.Podstawy.XWydrukiWykJez).Assembly, upr);
        }

        /// <summary>
        /// Okno każdej funkcji i co pokazuje: "wiersze" (wykaz z wierszami z bazy), "pusty" (wykaz, który wypełnia
        /// dopiero wczytany arkusz: ImportTests) albo "bez wykazu" (okno pól: odsetki jednej decyzji, wybór okresu
        /// wykazu tytułów, potwierdzenie naprawy terminów). Wzorce upomnień (dokumenty modułu DOK) bez odblokowania
        /// 01MagicWord są zablokowane (odblokowane: WzorceUpomnienTests).
        /// </summary>
        [Fact]
        public void Menu_KazdaFunkcjaOtwieraOknoZWierszamiZBazy()
        {
            // Xml2TreeView parses the menu file into the TreeView. Its second-level nodes carry a
            // MethodInfoClass in Tag.
            TreeView drzewo = new TreeView();
            new Xml2TreeView(System.Text.Encoding.UTF8, typeof(global::Infra.MethodInfoClass)).ReadXML(Path.Combine(BazaTestowa.Repo, "022_InfraMandaty/Resources/Menu8_Mandaty.xml"), drzewo);
            // Only group nodes and their direct function nodes are read, so any node nested deeper
            // would not be tested.
            var funkcje = drzewo.Nodes.Cast<TreeNode>().SelectMany(g => g.Nodes.Cast<TreeNode>()).Select(n => (global::Infra.MethodInfoClass)n.Tag).ToList();
            var wyniki = new List<string>();
            foreach (global::Infra.MethodInfoClass f in funkcje)
            {
                // GetType with throwOnError set to true fails the test at once if a class name is
                // not in the module assembly.
                Type klasa = typeof(MDTParGlob).Assembly.GetType(f.ClassName, true);
                Assert.Equal("Mandaty.dll", f.Assembly);
                // The menu description must equal the opis of exactly one InfraExecutable
                // attribute on the parameterless method; Single throws if there is none or more
                // than one.
                Assert.Equal(f.Description, ((InfraExecutable)klasa.GetMethod(f.Method, new Type[0]).GetCustomAttributes(typeof(InfraExecutable), false).Single()).opis);
                // Księgowanie działa tylko z modułem FK (100ProgFK_ INFRA); pozostałe: dłużnicy ze słowników modułu.
                baza.PolBezW("update MDTParGlob set TekstParam = @0 where SyParam = '100ProgFK_'", klasa == typeof(Infra.Mandaty.Ksiegowanie.CntrlKsiegowanie) ? "INFRA" : "MDT", System.Data.DbType.AnsiString, 5);
                // Stays empty when no form appears, so the result line then holds only the method
                // name and any messages.
                string okno = "";
                // A new timer is created for each function. WinForms timer ticks are dispatched by
                // the message loop, which a modal window keeps running.
                Timer zegar = new Timer { Interval = 50 };
                zegar.Tick += (s, e) =>
                {
                    // Takes the first visible form of any type, so no other visible form may be
                    // open at this point.
                    Form frm = Application.OpenForms.OfType<Form>().FirstOrDefault(o => o.Visible);
                    if (frm == null)
                        return;
                    zegar.Stop();
                    // WierszeWykazu returns the row count of the first grid found, 0 for an empty
                    // grid and -1 when there is no grid. So 1 becomes " wiersze", 0 becomes "
                    // pusty" and -1 becomes " bez wykazu".
                    int w = WierszeWykazu(frm);
                    // Menu okna (np. wydruków kalkulatorów odsetek) w oknie, nie pod panelem dat.
                    okno = frm.GetType().Name + (w > 0 ? " wiersze" : w == 0 ? " pusty" : " bez wykazu") + string.Concat(frm.MainMenuStrip != null && frm.MainMenuStrip.Name != "" ? Poza(frm, frm.MainMenuStrip.Name) : new string[0]);
                    frm.Close();
                };
                // Messages from the previous function are cleared so that each result shows only
                // its own.
                komunikaty.Clear();
                zegar.Start();
                Uruchom(klasa, f.Method);
                // Disposing the timer after Uruchom also stops it when no window appeared, as with
                // the locked template functions that only show a message.
                zegar.Dispose();
                // Only the text before the first full stop of each message is kept.
                wyniki.Add(f.Method + ": " + okno + string.Join("", komunikaty.Select(k => k.Split('.')[0])));
            }
            // The expected list follows menu order. Repeated entries such as PokazSlownik or
            // Wydruk come from different classes that share a method name.
            Assert.Equal(new[]
            {
                "PokazSlownik: FrmDecyzje wiersze",
                "PokazOdsetki: FrmOdsetkiDecyzjiWITD bez wykazu", "PokazRaport: FrmRaportTytulyWybor bez wykazu", "PokazSlownik: FrmDecyzjeWITD wiersze",
                "PokazOdsetki: FrmOdsetkiDecyzjiW bez wykazu", "PokazSlownik: FrmDecyzjeW wiersze",
                "PokazSlownik: FrmImport pusty", "PokazSlownikC: FrmImportCalosciowy pusty",
                "AktTermPlatDec: FrmKsiegowanieDec wiersze", "WystawioneDec: FrmKsiegowanieDec wiersze",
                "PokazSlownik: FrmMDTDluznicy wiersze", "PokazSlownik: FrmMDTDluznicyWITD wiersze", "PokazSlownik: FrmMDTFormularze wiersze",
                "PokazSlownik: FrmMDTKaucje wiersze", "Wydruk: FrmWyborUstawien bez wykazu",
                "PokazSlownik: FrmMDTKaucjeW wiersze", "Wydruk: FrmWyborUstawien bez wykazu", "PokazSlownik: FrmMDTParGlob wiersze",
                "EdytujWzorzec: Funkcja edytowalnych upomnień zablokowana", "EdytujWzorzecBO: Funkcja edytowalnych upomnień zablokowana",
                "PokazSlownik: FrmMDTUpomnienia wiersze", "WydrukNiedostarczonych: FrmWyborOkresu bez wykazu",
                "EdytujWzorzec: Funkcja edytowalnych upomnień zablokowana", "PokazSlownik: FrmMDTUpomnieniaW wiersze", "WydrukNiedostarczonych: FrmWyborOkresu bez wykazu",
                "EdytujWzorzec: Funkcja edytowalnych upomnień zablokowana", "PokazSlownik: FrmMDTUpomnieniaWITD wiersze", "WydrukNiedostarczonych: FrmWyborOkresu bez wykazu",
                "PokazSlownik: FrmMDTZarzDrog wiersze", "PokazSlownik: FrmOdsetki wiersze", "PokazSlownik: FrmOdsetkiW wiersze", "PokazSlownik: FrmOdsetkiWITD wiersze",
                "PokazSlownik: FrmCOVID19 wiersze", "PokazSlownikNaprawa: FrmNaprawTerminyPlatnosci bez wykazu",
                "PokazSlownik: FrmMDTDluznicyW wiersze", "PokazSlownik: FrmMDTKaucjeWITD wiersze", "Wydruk: FrmWyborUstawien bez wykazu",
            }, wyniki);
        }
    }
}
