/*
 * Tests the CAS label functions from Infra.Labels.dll on a SQLite test database with the Infra and
 * label schemas. The constructor logs in, prepares the label and GarmeTor classes, stores period
 * 1, and writes three label functions in two groups. Only the W-type function carries an
 * expression, built over the other two codes. The tests open the functions window and read the
 * dataset behind it, fill the group list, and read account selections through
 * CntrlZarzadzanieRaportami.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor;
using Infra.Labels;
using Infra.NFK.ZarzadzanieRaportami;
using Infra.Standardy;
using Infra.Tests.Bazy;
using Xunit;

namespace Infra.Tests.Labels
{
    /// <summary>Funkcje etykiet CAS (Infra.Labels.dll) za logowaniem, na bazie zastępczej.</summary>
    public class LabelFunctionsTests : IDisposable
    {
        private readonly SqliteDostepBd baza = BazaTestowa.Nowa("012_Infra/schema.sql", "003_InfraLabels/schema.sql");
        private readonly Uprawnienia upr;

        public LabelFunctionsTests()
        {
            upr = BazaTestowa.Zaloguj(baza, "JAN", "*-*-*");
            BazaTestowa.Przygotuj(typeof(LabelFunctionsController).Assembly, upr);
            BazaTestowa.Przygotuj(typeof(CntrlXOkresy).Assembly, upr);
            CntrlXOkresy.okresFirmy = new Infra.GarmeTor.XOkresy(1, new DateTime(2024, 1, 1), new DateTime(2024, 12, 31), "Rok 2024", "JAN", DateTime.Now, "JAN", DateTime.Now);
            CntrlXOkresy.okresFirmy.Dodaj();
            // Each triple is group, code and type; the type's first character is passed as a char,
            // and only type W gets the expression "A1 + A2".
            foreach (string[] f in new[] { new[] { "BIL", "A1", "O" }, new[] { "BIL", "A2", "R" }, new[] { "RZIS", "P1", "W" } })
                new FKEtykietyFunkcjeWyk(1, f[0], f[1], "Funkcja " + f[1], f[2][0], 2, null, null, null, null, null, null, null, null, null, null, null, null, null,
                    f[2] == "W" ? "A1 + A2" : null, "JAN", DateTime.Now, "JAN", DateTime.Now).Dopisz();
        }

        public void Dispose()
        {
            // The period is static, so clearing it keeps it from leaking into other tests.
            CntrlXOkresy.okresFirmy = null;
            baza.Dispose();
        }

        [Fact]
        public void PokazSlownik_OknoFunkcjiZWierszamiZBazy()
        {
            LabelFunctionsDataSet wOknie = null;
            Timer zegar = new Timer { Interval = 50 };
            // PokazSlownik does not return until its window closes, so this tick, running on the
            // window's message loop, reads the data and closes the window.
            zegar.Tick += (s, e) =>
            {
                LabelFunctionsForm okno = Application.OpenForms.OfType<LabelFunctionsForm>().FirstOrDefault(f => f.Visible);
                // Until the window is visible the tick returns and the timer keeps polling.
                if (okno == null)
                    return;
                // Stopping first prevents a later tick from handling the closing window again.
                zegar.Stop();
                // The window's dataset sits in a private field, read before Close so the rows it
                // showed are kept.
                wOknie = (LabelFunctionsDataSet)typeof(LabelFunctionsForm).GetField("ds", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(okno);
                okno.Close();
            };
            zegar.Start();

            object uchwyt = typeof(LabelFunctionsController).GetMethod("DajUchwyt").Invoke(null, new object[] { upr });
            // The empty type array selects the parameterless PokazSlownik overload.
            typeof(LabelFunctionsController).GetMethod("PokazSlownik", new Type[0]).Invoke(uchwyt, new object[0]);

            Assert.NotNull(wOknie);
            Assert.Equal(new[] { "A1", "A2", "P1" }, wOknie.FKEtykietyFunkcjeWyk.Select(r => r.KodFunkcjiEtykiet).OrderBy(k => k).ToArray());
            // The row is found by period, group and code; P1 in RZIS holds the expression.
            Assert.Equal("A1 + A2", wOknie.FKEtykietyFunkcjeWyk.FindByOkresOGrupaEtykietKodFunkcjiEtykiet(1, "RZIS", "P1").Wyrazenie);
        }

        [Fact]
        public void Grupy_RozneGrupyFunkcjiWKolejnosci()
        {
            DSFKEtykietyWykDM ds = new DSFKEtykietyWykDM();
            ds.Grupy.FillGrupy();
            // A second fill must not duplicate groups: three functions give exactly BIL and RZIS,
            // in that order.
            ds.Grupy.FillGrupy();

            Assert.Equal(new[] { "BIL", "RZIS" }, ds.Grupy.Select(g => g.Symbol).ToArray());
        }

        [Fact]
        public void Wybory_PubliczneIPrywatneOperatora()
        {
            // An empty operator marks a public selection; the next two belong to the logged-in
            // operator and to another operator.
            baza.PolBezW("insert into FKWyborKontWyk(OkresO, Operator, WyborKontSymbDef, WyborKontNzDef) values (1, '', 'AKT', 'Aktywa')");
            baza.PolBezW("insert into FKWyborKontWyk(OkresO, Operator, WyborKontSymbDef, WyborKontNzDef) values (1, 'JAN', 'MOJE', 'Moje konta')");
            baza.PolBezW("insert into FKWyborKontWyk(OkresO, Operator, WyborKontSymbDef, WyborKontNzDef) values (1, 'EWA', 'EWY', 'Konta Ewy')");
            // The definitions are inserted in reverse order, so the expected order shows they are
            // read by number: 1 (mask, +) comes before 2 (range, -).
            baza.PolBezW("insert into FKWyborKontDef(OkresO, Operator, WyborKontSymbDef, WyborKontLpDef, WyborKontRodzDef, WyborKontDzialanie, WyborKontPrzedzOd, WyborKontPrzedzDo) values (1, '', 'AKT', 2, 'P', '-', '080', '089')");
            baza.PolBezW("insert into FKWyborKontDef(OkresO, Operator, WyborKontSymbDef, WyborKontLpDef, WyborKontRodzDef, WyborKontDzialanie, WyborKontKluczMaska) values (1, '', 'AKT', 1, 'M', '+', '0*')");
            CntrlZarzadzanieRaportami cntrl = new CntrlZarzadzanieRaportami(upr);

            DataTable wybory = cntrl.DajWyboryDoWskazania(CntrlZarzadzanieRaportami.RodzajWyboru.Kont);
            DSWybKont ds = cntrl.DajWyborKontDefinicje(new DSWybKont(), "AKT", false);

            // The public selection gets prefix G and the logged-in operator's own selection P; the
            // other operator's selection is not listed.
            Assert.Equal(new[] { "G|AKT", "P|MOJE" }, wybory.Rows.Cast<DataRow>().Select(r => (string)r["Kod"]).ToArray());
            Assert.Equal("Moje konta", cntrl.DajWybKontWykaz("MOJE", true).wyborKontNzDef);
            // With false, the operator's own MOJE is not found and the call throws.
            Assert.Throws<InvalidOperationException>(() => cntrl.DajWybKontWykaz("MOJE", false));
            // The sign + reads as Dołącz and - as Wyłącz, and type M reads as Maska konta and P as
            // Przedział kont.
            Assert.Equal(new[] { "Dołącz Maska konta", "Wyłącz Przedział kont" },
                ds.FKWyborKontDef.Select(r => r.WyborKontDzialanieOpis + " " + r.WyborKontRodzDefOpis).ToArray());
        }
    }
}
