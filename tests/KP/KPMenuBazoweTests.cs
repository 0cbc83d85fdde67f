/*
 * Enumerates menu functions from kpnet.xml whose class sits in one of the base namespace prefixes,
 * and runs each one the way the menu would: reflection fetches a handle via the static DajUchwyt
 * and calls the parameterless menu method. That call blocks while the window is shown, so a
 * WinForms timer polls for the visible form, records evidence of data from it, and closes it so
 * the call can return. The constructor seeds the substitute database with dictionary rows the
 * windows can load. A second test drives the list-selection window and then the persons window of
 * the chosen list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infra.Tests.Bazy;
using Xunit;

namespace Infra.Tests.KP
{
    /// <summary>
    /// Funkcje kpnet.xml, których klasa leży w folderach bazowych kpnet.dll (GarmeTor i bazowe foldery src/KP),
    /// wołane jak w Infra.exe za logowaniem: każda otwiera okno z wierszami z bazy zastępczej
    /// (funkcje Alerty i Techniczne, z własnymi uprawnieniami i bez okna, sprawdza KPTechniczneTests).
    /// </summary>
    public class KPMenuBazoweTests : KPBaza
    {
        /// <summary>
        /// Prefixes are matched with StartsWith against ClassName; the trailing dot keeps
        /// "Infra.KP.Dziedzinowa." from also matching a namespace such as "Infra.KP.DziedzinowaX",
        /// so each folder is listed explicitly.
        /// </summary>
        private static readonly string[] folderyBazowe = { "Infra.GarmeTor.", "Infra.KP.Dziedzinowa.", "Infra.KP.DziedzinowePS.", "Infra.KP.Slowniki.",
            "Infra.KP.Komponent.", "Infra.KP.Wspolne.", "Infra.KP.Bazowe.", "Infra.KP.Bezpieczenstwo.", "Infra.KP.Diagnostyczne.",
            "Infra.KP.Exceptions.", "Infra.KP.Konfiguracja.", "Infra.KP.Kontekst.", "Infra.KP.Ogolne.", "Infra.KP.OkresyObrachunkowe.",
            "Infra.KP.Properties.", "Infra.KP.StrukturyOrganizacyjne." };

        /// <summary>Okna bez wierszy w tym teście, i dlaczego.</summary>
        private static readonly Dictionary<string, string> oknaBezWierszy = new Dictionary<string, string>
        {
            { "FrmKPTPowEKPLp", "pola składników (C1Combo) nie pokazują tu zapisanego KodGodz0; zapis i odczyt: KPTPowEKPLpTests" },
            { "FrmKPAlgorytmyDM", "okno dopisywania algorytmu (CntrlKPAlgorytmy.TestOknaDM) otwiera się puste" },
        };

        /// <summary>
        /// The strings are handed unchanged to the KPBaza constructor; the same upr and komunikaty
        /// from KPBaza are used by both tests.
        /// </summary>
        public KPMenuBazoweTests() : base("KP-SLKADRY-ORGANIZ", "KP-SLOWNIKI-SLUMOWY", "KP-SLOW-SLPRZYCH", "KP-SLOWNIKI-ROZNE-WYBOR", "KP-SLOWNIKI-SLTYTUZUS",
            "KP-SZABLONYPLAC-DEF", "KP-NAPRAWCZE-ABSENCJE", "KP-EKP-PLACE", "KP-SLOWNIKI-ROZNE-KREATOR", "KP-ADMIN-OKRESO", "XX-XKOP-LISTA")
        {
            BazaTestowa.FolderProgramuJakInfraExe();
            // The header symbols XSK, XSW and XSS are the SySlow values used by the KPSlKOrg,
            // KPSlSysPl and KPSlStPr inserts below, so these calls come first.
            Naglowek("XSK", "Komórki organizacyjne", 10);
            Naglowek("XSW", "Systemy płacy", 10);
            Naglowek("XSS", "Stanowiska służbowe", 10);
            // Lista osobowa (kategoria O): okno wyboru listy funkcji "Obsługa list osobowych".
            baza.PolBezW("insert into XNagObEw(SySlow, Kategoria, NzSlow) values ('L01', 'O', 'Lista osobowa administracji')");
            // Statements run one by one in this order: XSlSkPl defines component GN before
            // KPTPowEKPLp and KPAlgorytmy refer to it, and KPSlAlgorytm defines algorithm 1 before
            // KPAlgorytmy uses it. The KPSlZUmowy statement selects from a union of four literals,
            // writing one Z1 row for each contract type '1' to '4'.
            foreach (string sql in new[] {
                "insert into KPSlKOrg(SySlow, Kod, Nazwa, NazwaSkr) values ('XSK', 'K01', 'Dział kadr', 'Kadry')",
                "insert into KPSlStPr(SySlow, Kod, Nazwa, NazwaSkr) values ('XSS', 'S01', 'Kierownik', 'Kier')",
                "insert into KPSlSysPl(SySlow, Kod, NazwaSkr, RodzajStawki) values ('XSW', 'W01', 'Czasowy', 'M')",
                "insert into KPSlUmowy(TypUmowy, Kod, Nazwa) values ('1', 'UP1', 'Na czas nieokreślony')",
                "insert into KPSlUmowy(TypUmowy, Kod, Nazwa) values ('2', 'UZ1', 'Zlecenie')",
                "insert into KPSlZUmowy(TypUmowy, Kod, DataZmUstawy, Nazwa) select x.t, 'Z1', '2024-01-01', 'Porozumienie stron' from (select '1' t union select '2' union select '3' union select '4') x",
                "insert into KPSlMWyp(NrMWyp, NazwaSkr) values ('01', 'Kasa')",
                "insert into XSlSkPl(KodSkl, SySlowSkPl, NazwaSkr, TypSkPl) values ('GN', 'E', 'Godziny normowane', 'E0')",
                "insert into KPTPowEKPLp(RodzajGodzin, KodGodz0) values ('0', 'GN')",
                "insert into KPSlTypSkPl(SySlowSkPl, TypSkPl, NazwaSkr) values ('E', 'E0', 'Ewidencja czasu')",
                "insert into KPSlAlgorytm(NrAlgorytmu, NazwaAlgorytmu) values (1, 'Stawka razy ilość')",
                "insert into KPAlgorytmy(IdAlgorytmu, KodSkladn, KodSklPodstawy, NrAlgorytmu, Aktywny) values (1, 'GN', 'GN', 1, 1)",
                "insert into KPOkresySprawozdawcze(OkresO, Rok, Mies, SymbolModulu, Status) values (1, 2024, 1, 'FENLANIX', 'O')",
                "insert into KPSzablonyDokPlac(SymbolSzablonu, NazwaSzablonu, CzyDokument) values ('S1', 'Lista miesięczna', 1)",
                "insert into KPSlRodzPrzy(KodPrzych, Nazwa) values ('P01', 'Stosunek pracy')",
                "insert into KPSlTytUZUS(KodUbZUS, Nazwa, Oper, DataCzas) values ('011000', 'Pracownik', 'JAN', '2024-01-01')",
                "insert into KPSlowniki(SymbSlow, Nazwa, TypKoduDostepu) values ('501', 'Języki', 'K')",
                "insert into KPKUPiC(TypUmowy, NrEwid, NrUmowy, PodstDodat, DataUmowyOd) values ('1', 7, 'U1', 'P', '2024-01-01')" })
                baza.PolBezW(sql);
        }

        /// <summary>
        /// Yields one [ClassName, Method] pair per Node element; the &amp;&amp; evaluates the
        /// Assembly test first, so ClassName is read only for kpnet.dll nodes.
        /// </summary>
        public static IEnumerable<object[]> FunkcjeMenu()
        {
            return System.Xml.Linq.XDocument.Load(System.IO.Path.Combine(BazaTestowa.Repo, "030_Infra/kpnet.xml"))
                .Descendants("Node").Where(n => (string)n.Attribute("Assembly") == "kpnet.dll" && folderyBazowe.Any(f => ((string)n.Attribute("ClassName")).StartsWith(f)))
                .Select(n => new object[] { (string)n.Attribute("ClassName"), (string)n.Attribute("Method") });
        }

        /// <summary>
        /// One case runs per menu node returned by FunkcjeMenu.
        /// </summary>
        [Theory]
        [MemberData(nameof(FunkcjeMenu))]
        public void FunkcjaMenu_OtwieraOknoZWierszamiZBazy(string klasa, string metoda)
        {
            // Both strings are written only inside the tick handler; wiersze stays null when no
            // table, grid or bound field showed data.
            string okno = null, wiersze = null;
            Exception blad = null;
            // A System.Windows.Forms timer ticks only while this thread pumps messages, which
            // happens during the blocking menu call below.
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                // Until a visible form exists the tick returns and is retried 50 ms later.
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(o => o.Visible);
                if (f == null)
                    return;
                // Stopped and disposed first so the handler inspects only the first visible form
                // and does not fire again while it is closing.
                zegar.Stop();
                zegar.Dispose();
                try
                {
                    // The type walk climbs from the form's class to just below Form; DeclaredOnly
                    // makes each level yield only its own fields, so no DataSet is counted twice.
                    // Each non-empty table adds "name=count ", e.g. "KPSlKOrg=1 ".
                    okno = f.GetType().Name;
                    // Wiersze zbiorów danych okna (pola DataSet okna i jego klas bazowych) jego siatek i pól.
                    for (Type t = f.GetType(); t != typeof(Form); t = t.BaseType)
                        foreach (System.Reflection.FieldInfo p in t.GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly))
                            if (typeof(System.Data.DataSet).IsAssignableFrom(p.FieldType) && p.GetValue(f) != null)
                                foreach (System.Data.DataTable dt in ((System.Data.DataSet)p.GetValue(f)).Tables)
                                    if (dt.Rows.Count > 0)
                                        wiersze += dt.TableName + "=" + dt.Rows.Count + " ";
                    // A grid counts only if it holds a row other than the new-row placeholder.
                    foreach (DataGridView g in Wszystkie(f).OfType<DataGridView>())
                        if (g.Rows.Cast<DataGridViewRow>().Any(r => !r.IsNewRow))
                            wiersze += g.Name + " ";
                    // Okno jednego zapisu: pola związane z danymi pokazują wartości.
                    foreach (Control c in Wszystkie(f).Where(c => !(c is DataGridView) && c.DataBindings.Count > 0 && c.Text != ""))
                        wiersze += c.Name + " ";
                }
                catch (Exception ex) { blad = ex; }
                // Close runs after the try, so the window closes and the menu call returns even
                // when inspection threw; the exception is asserted after the call.
                f.Close();
            };
            zegar.Start();
            // The true argument makes an unknown class name throw rather than return null, failing
            // the case with the name in the message.
            Type typ = typeof(Infra.KP.Slowniki.KPSlKOrg).Assembly.GetType(klasa, true);
            object uchwyt = typ.GetMethod("DajUchwyt").Invoke(null, new object[] { upr });
            // Without this the timer would keep ticking after the assertion below fails.
            if (uchwyt == null)
                zegar.Dispose();
            Assert.True(uchwyt != null, "DajUchwyt: null " + string.Join(" | ", komunikaty));
            // The empty Type array selects the parameterless overload of the menu method.
            typ.GetMethod(metoda, new Type[0]).Invoke(uchwyt, new object[0]);
            // Disposed again for the path where no visible form appeared and the tick never
            // disposed it.
            zegar.Dispose();
            Assert.Null(blad);
            Assert.True(okno != null, "brak okna " + string.Join(" | ", komunikaty));
            Assert.True(komunikaty.Count == 0, string.Join(" | ", komunikaty));
            // Passes when any data was found or the window is exempt; the earlier assertion
            // guarantees okno is not null when ContainsKey is reached.
            Assert.True(wiersze != null || oknaBezWierszy.ContainsKey(okno), okno + " bez wierszy");
        }

        [Fact]
        public void ListyOsobowe_ZMenu_ListaLP1_OknoOsobListy()
        {
            // Adds list LP1 of category O, whose name "Lista płac 1" the persons window is
            // expected to show as its title.
            baza.PolBezW("insert into XNagObEw(SySlow, Kategoria, CechaKat, LpPrezentacji, NzSlow, KlasaDanych, NzKlasyDanych, TypSymb, DlSymbInst, DlSymbUzyt, CzySymbWgStrukt, KonstrukcjaWykazu, Opis, ZakresOd, ZakresDo, NrAuto, PodzOkresy, Tabela, SymbolModulu, Akceptacja, UdostepnioneFK, OperA, DataCzasA, Obraz, Oper, DataCzas)"
                + " values ('LP1', 'O', 'S', 2, 'Lista płac 1', '', '', 'N', 7, 7, 0, 'T', '', '1', '9999', 0, 0, '', 'KP', 1, 0, 'JAN', '2024-01-01', '9999999', 'JAN', '2024-01-01')");
            baza.PolBezW("insert into XKOP(SySlow, NrEwid, Status, Nazwisko, Imie1, Imie2) values ('LP1', 1, 'P', 'Nowak', 'Anna', '')");
            baza.PolBezW("insert into XKOP(SySlow, NrEwid, Status, Nazwisko, Imie1, Imie2) values ('LP1', 2, 'P', 'Kowalski', 'Jan', '')");
            string[] wiersze = null;
            string tytul = null;
            // Wybór listy LP1 i OK, potem okno osób tej listy.
            KPKadryMenuOkna.Obsluz<Form>(w =>
            {
                ListBox lista = Wszystkie(w).OfType<ListBox>().Single();
                // FindString gives the index of the first item starting with "LP1", and selecting
                // it before AcceptButton makes OK confirm that list.
                lista.SelectedIndex = lista.FindString("LP1");
                ((Button)w.AcceptButton).PerformClick();
            }, null, false, f => f is Infra.GarmeTor.FrmXNagObEwWyborSySlow);
            KPKadryMenuOkna.Obsluz<Infra.GarmeTor.OKPEWOS.OknoWyborOsobOKPEWOSPar>(okno =>
            {
                tytul = okno.Text;
                wiersze = KPKadryMenuOkna.Wiersze(okno, "gridOknoWyboruKP", "NrEwid", "Nazwisko", "Imie1");
            }, () => Infra.GarmeTor.OKPEWOS.CntrlOKPEWOSParWywolanieMenu.DajUchwyt(upr).XSLKOP());
            Assert.Empty(komunikaty);
            Assert.Equal("Lista płac 1", tytul);
            // Rows come as "NrEwid|Nazwisko|Imie1"; number 2 precedes number 1, so the grid is not
            // ordered by NrEwid.
            Assert.Equal(new[] { "2|Kowalski|Jan", "1|Nowak|Anna" }, wiersze);
        }
    }
}
