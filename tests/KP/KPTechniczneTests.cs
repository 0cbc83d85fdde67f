/*
 * Runs the technical functions and the data error report from the menu group and checks window
 * titles, grid rows, messages and database state. TytulOkna opens a window through a controller's
 * DajUchwyt and a named method, waits with a timer for the window, reads its title or rows and
 * closes it so the call can return. The MenuModifier test creates the UtilParams table, writes a
 * menu file beside the assembly, runs the alert and checks both the file and the PPK periods it
 * adds. Other tests cover a permission refusal, garbage collection on request, and an empty
 * algorithm setting.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infra.GarmeTor.XKP;
using Infra.Formy;
using Infra.KP.Alerty;
using Infra.KP.Alerty.Widok;
using Infra.Standardy;
using Infra.KP.Techniczne;
using Xunit;

namespace Infra.Tests.KP
{
    /// <summary>
    /// Funkcje techniczne kadr (CntrlTechniczne) i raport błędów danych kadrowych (CntrlKPKUPICKontrola) z grupy menu
    /// "przetwarzanie seryjne i techniczne", jak uruchamia je Infra.exe.
    /// </summary>
    public class KPTechniczneTests : KPBaza
    {
        public KPTechniczneTests() : base("HR-ADMIN-LOG", "KP-ADMIN-ALERT")
        {
        }

        /// <summary>Funkcja menu; okno T, które pokazuje, daje swój tytuł (albo odczyt: wiersze) i jest zamykane.</summary>
        private string TytulOkna<T>(Type klasa, string metoda, Func<T, IEnumerable<string>> odczyt = null) where T : Form
        {
            // Remains null if no visible window of type T ever appears, which would break the
            // Split at the caller.
            string tytul = null;
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                T okno = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (okno == null)
                    return;
                // Stopped before reading so a later Tick cannot read or close the window a second
                // time.
                zegar.Stop();
                // Rows are joined with "\n" so callers can split them back into lines.
                tytul = odczyt == null ? okno.Text : string.Join("\n", odczyt(okno));
                okno.Close();
            };
            zegar.Start();
            // DajUchwyt is invoked as a static method with a null target, taking the test
            // permissions.
            object uchwyt = klasa.GetMethod("DajUchwyt").Invoke(null, new object[] { upr });
            // An empty Type array selects the parameterless overload of the named method.
            klasa.GetMethod(metoda, new Type[0]).Invoke(uchwyt, new object[0]);
            zegar.Dispose();
            return tytul;
        }

        /// <summary>
        /// Alert MenuModifier na drugim stanowisku: jego plik menu ma jeszcze pozycje PPK w systemie FENLANIX, a okres 1
        /// skopiowało do PPK pierwsze stanowisko. Do PPK dochodzi tylko brakujący okres 2, stanowisko jest zapisane jako
        /// wykonane i użytkownik dostaje prośbę o ponowne uruchomienie.
        /// </summary>
        [Fact]
        public void MenuModifier_DrugieStanowisko_DopisujeDoPPKTylkoBrakujaceOkresy()
        {
            // The primary key allows one row per login and parameter code, so the later count of
            // KPMNUPD rows is exactly one.
            baza.PolBezW("CREATE TABLE UtilParams (Login varchar(50) NOT NULL, KodParam varchar(20) NOT NULL, Wartosc nvarchar(4000) NULL, Oper varchar(20) NULL, DataCzas datetime NULL, CONSTRAINT PK_UtilParams PRIMARY KEY (Login, KodParam))");
            // UtilParams must point at the test database and permissions before Alert writes
            // through it.
            Infra.Automaty.UtilParams.SetBaza(baza);
            Infra.Automaty.UtilParams.SetUprawnienia(upr);
            baza.PolBezW("insert into XOkresy(OkresO, DataOd, DataDo, Opis) values (2, '2025-01-01', '2025-12-31', 'Rok 2025')");
            baza.PolBezW("insert into XModuly(SymbolModulu, SymbolModuluNum, NrPrezentacji, Nazwa) values ('PPK', 31, 31, 'PPK')");
            // FENLANIX has periods 1 and 2 while PPK has only 1, so the alert should add period 2
            // alone; copying period 1 again would give "1,1,2".
            foreach (string okres in new[] { "'FENLANIX', 1", "'FENLANIX', 2", "'PPK', 1" })
                baza.PolBezW("insert into XOkresyModuly(SymbolModulu, OkresO, Status) values (" + okres + ", 'O')");
            // The file sits in the folder of the assembly holding MenuModifier.
            string plik = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(typeof(MenuModifier).Assembly.Location), "MenuModifierTest.xml");
            // The single node still names system FENLANIX, which the alert must change to PPK.
            System.IO.File.WriteAllText(plik, "<TreeNodes><Node Text=\"Uczestnicy PPK\" ClassName=\"Infra.KP.PPK.CntrlPPK\" Method=\"PokazUczestnicyPPK\" System=\"FENLANIX\" Assembly=\"kpnet.dll\" /></TreeNodes>");
            try
            {
                MenuModifier.Alert();
                Assert.Contains("System=\"PPK\"", System.IO.File.ReadAllText(plik));
            }
            finally
            {
                // Deleted in finally so a failed assert does not leave the file for the next run.
                System.IO.File.Delete(plik);
            }
            // Period numbers are joined in order, giving "1,2" when only the missing one was
            // added.
            Assert.Equal("1,2", string.Join(",", baza.PolDajDT_DA("select OkresO from XOkresyModuly where SymbolModulu = 'PPK' order by OkresO").Rows.Cast<System.Data.DataRow>().Select(r => r[0])));
            Assert.Equal(1, baza.PolDajInt("select count(*) from UtilParams where KodParam = 'KPMNUPD'"));
            Assert.Contains(komunikaty, k => k.StartsWith("Zaktualizowano menu"));
        }

        [Fact]
        public void OknaTechniczne_ZMenu()
        {
            Assert.Equal("TECHNICZNE - TEST", TytulOkna<FrmTestGrid>(typeof(CntrlTechniczne), "TestGrid"));
            Assert.Equal("Raport operacji wykonanych dla wybranych osób", TytulOkna<FrmRaportOperacjiDlaOsob>(typeof(CntrlTechniczne), "KPRaportOperacjiWykonanychDlaOsob"));
        }

        /// <summary>Okno dopisywania algorytmu otwiera się bez wybranego sposobu sumowania: nowa definicja nie bierze po cichu pierwszego.</summary>
        [Fact]
        public void DopisanieAlgorytmu_ZMenu_SposobSumowaniaNiewybrany()
        {
            // SelectedIndex -1 and a null SelectedValue concatenate to "-1|", meaning nothing is
            // selected.
            Assert.Equal("-1|", TytulOkna<FrmKPAlgorytmyDM>(typeof(Infra.KP.Slowniki.CntrlKPAlgorytmy), "TestOknaDM", okno =>
            {
                ComboBox sposob = (ComboBox)okno.Controls.Find("cmbSposobSumowania", true).Single();
                return new[] { sposob.SelectedIndex + "|" + sposob.SelectedValue };
            }));
        }

        [Fact]
        public void RaportOperacji_BezUprawnieniaLOG_Odmawia()
        {
            // ADAM gets only the alert permission, without HR-ADMIN-LOG.
            Infra.Bezpieczenstwo.Uprawnienia bezLog = Infra.Tests.Bazy.BazaTestowa.Zaloguj(baza, "ADAM", "KP-ADMIN-ALERT");
            CntrlTechniczne.DajUchwyt(bezLog).KPRaportOperacjiWykonanychDlaOsob();
            // Exactly one message is expected as the refusal.
            Assert.Single(komunikaty);
        }

        [Fact]
        public void GC_ZMenu_ZwalniaNieosiagalneObiekty()
        {
            // The array is created in a separate method so no local here keeps it reachable.
            WeakReference slaby = Nieosiagalny();
            CntrlTechniczne.DajUchwyt(upr).GCCollect();
            Assert.False(slaby.IsAlive);
        }

        /// <summary>
        /// NoInlining keeps the only strong reference inside the callee's frame, which has ended
        /// before collection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static WeakReference Nieosiagalny()
        {
            return new WeakReference(new byte[100000]);
        }

        [Fact]
        public void RaportBledow_ZMenu_OknoPokazujeBledyUmowyBezKalendarzaIEtatu()
        {
            baza.PolBezW("insert into XKOP(SySlow, NrEwid, Nazwisko, Imie1, Imie2) values ('XKP', 7, 'Kowalski', 'Jan', '')");
            // A contract starting 2023-01-01 for employee 7.
            baza.PolBezW("insert into KPKUPiC(TypUmowy, NrEwid, NrUmowy, PodstDodat, KodUmowy, DataUmowyOd, StatusZatrudn) values ('1', 7, 'U1', 'P', 'UP', '2023-01-01', 'P')");
            // Workplace, position and pay system are empty, calendar is 0 and Etat is empty, which
            // the report should flag.
            baza.PolBezW("insert into KPKHP(NrEwid, TypUmowy, NrUmowy, DataZmiany, TypZmiany, KodUmowy, Komorka, Zaklad, StanowPr, SysWynagr, MiejscePracy, Kalendarz, Etat) values (7, '1', 'U1', '2023-01-01', 'U', 'UP', 'K01', '', '', '', '', 0, '')");
            // Na pytanie "Chcesz przeglądać teraz?" odpowiedź Tak.
            OknaDialogowe.PokazOkno = (o, tekst, tytul, p, i) => { komunikaty.Add(tekst); return p == MessageBoxButtons.YesNo ? DialogResult.Yes : DialogResult.OK; };

            // Umowa bez zakładu, stanowiska, systemu płacy, kalendarza i etatu: dwa błędy umowy o pracę w oknie raportu.
            string[] bledy = TytulOkna<FrmKPKUPiCKontrola>(typeof(CntrlKPKUPICKontrola), "KPKUPIC_Kontrola_View", okno =>
            {
                InfraFlexGrid grid = (InfraFlexGrid)okno.Controls.Find("infraFlexGrid1", true).Single();
                // Rows run from Rows.Fixed to the end, skipping header rows: with Fixed 1 and
                // Count 4 that is rows 1 to 3, each as "procedure:comment", sorted.
                return Enumerable.Range(grid.Rows.Fixed, grid.Rows.Count - grid.Rows.Fixed).Select(r => grid[r, "NrProcedury"] + ":" + grid[r, "Komentarz256"]).OrderBy(w => w);
            }).Split('\n');
            // Only the first two sorted lines are checked, so further errors for this contract do
            // not fail the test.
            Assert.Equal(new[] { "1:Niekompletne dane w umowie", "2:Brak wskazania kalendarza lub etatu w umowie o pracę" }, bledy.Take(2));
        }
    }
}
