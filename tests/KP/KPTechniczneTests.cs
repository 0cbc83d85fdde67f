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
            string tytul = null;
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                T okno = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (okno == null)
                    return;
                zegar.Stop();
                tytul = odczyt == null ? okno.Text : string.Join("\n", odczyt(okno));
                okno.Close();
            };
            zegar.Start();
            object uchwyt = klasa.GetMethod("DajUchwyt").Invoke(null, new object[] { upr });
            klasa.GetMethod(metoda, new Type[0]).Invoke(uchwyt, new object[0]);
            zegar.Dispose();
            return tytul;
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
            Assert.Equal("-1|", TytulOkna<FrmKPAlgorytmyDM>(typeof(Infra.KP.Slowniki.CntrlKPAlgorytmy), "TestOknaDM", okno =>
            {
                ComboBox sposob = (ComboBox)okno.Controls.Find("cmbSposobSumowania", true).Single();
                return new[] { sposob.SelectedIndex + "|" + sposob.SelectedValue };
            }));
        }

        [Fact]
        public void RaportOperacji_BezUprawnieniaLOG_Odmawia()
        {
            Infra.Bezpieczenstwo.Uprawnienia bezLog = Infra.Tests.Bazy.BazaTestowa.Zaloguj(baza, "ADAM", "KP-ADMIN-ALERT");
            CntrlTechniczne.DajUchwyt(bezLog).KPRaportOperacjiWykonanychDlaOsob();
            Assert.Single(komunikaty);
        }

        [Fact]
        public void GC_ZMenu_ZwalniaNieosiagalneObiekty()
        {
            WeakReference slaby = Nieosiagalny();
            CntrlTechniczne.DajUchwyt(upr).GCCollect();
            Assert.False(slaby.IsAlive);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static WeakReference Nieosiagalny()
        {
            return new WeakReference(new byte[100000]);
        }

        [Fact]
        public void RaportBledow_ZMenu_OknoPokazujeBledyUmowyBezKalendarzaIEtatu()
        {
            baza.PolBezW("insert into XKOP(SySlow, NrEwid, Nazwisko, Imie1, Imie2) values ('XKP', 7, 'Kowalski', 'Jan', '')");
            baza.PolBezW("insert into KPKUPiC(TypUmowy, NrEwid, NrUmowy, PodstDodat, KodUmowy, DataUmowyOd, StatusZatrudn) values ('1', 7, 'U1', 'P', 'UP', '2023-01-01', 'P')");
            baza.PolBezW("insert into KPKHP(NrEwid, TypUmowy, NrUmowy, DataZmiany, TypZmiany, KodUmowy, Komorka, Zaklad, StanowPr, SysWynagr, MiejscePracy, Kalendarz, Etat) values (7, '1', 'U1', '2023-01-01', 'U', 'UP', 'K01', '', '', '', '', 0, '')");
            // Na pytanie "Chcesz przeglądać teraz?" odpowiedź Tak.
            OknaDialogowe.PokazOkno = (o, tekst, tytul, p, i) => { komunikaty.Add(tekst); return p == MessageBoxButtons.YesNo ? DialogResult.Yes : DialogResult.OK; };

            // Umowa bez zakładu, stanowiska, systemu płacy, kalendarza i etatu: dwa błędy umowy o pracę w oknie raportu.
            string[] bledy = TytulOkna<FrmKPKUPiCKontrola>(typeof(CntrlKPKUPICKontrola), "KPKUPIC_Kontrola_View", okno =>
            {
                InfraFlexGrid grid = (InfraFlexGrid)okno.Controls.Find("infraFlexGrid1", true).Single();
                return Enumerable.Range(grid.Rows.Fixed, grid.Rows.Count - grid.Rows.Fixed).Select(r => grid[r, "NrProcedury"] + ":" + grid[r, "Komentarz256"]).OrderBy(w => w);
            }).Split('\n');
            Assert.Equal(new[] { "1:Niekompletne dane w umowie", "2:Brak wskazania kalendarza lub etatu w umowie o pracę" }, bledy.Take(2));
        }
    }
}
