/*
 * Tests the income type dictionary. The constructor seeds two pay components, ZAS and PKU, with no
 * income type. The tests cover the listing shown by the dictionary window, blocking deletion while
 * a component points at a type, deletion that also clears PIT form assignments, and editing a
 * type's component set through a modal window that a timer operates.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Infra.KP.Slowniki;
using Xunit;

namespace Infra.Tests.KP
{
    /// <summary>
    /// Słownik rodzajów przychodów (CntrlKPSlRodzPrzy.PokazSlownik): wykaz z opisami typów, zestaw
    /// składników płacowych rodzaju, usunięcie tylko rodzaju bez składników.
    /// </summary>
    public class KPSlRodzPrzyTests : KPBaza
    {
        public KPSlRodzPrzyTests() : base("KP-SLOW-SLPRZYCH")
        {
            baza.PolBezW("insert into XSlSkPl(KodSkl, SySlowSkPl, NazwaSkr, RodzajMiaryEw) values ('ZAS', 'XSL', 'Zasadnicze', 'W')");
            baza.PolBezW("insert into XSlSkPl(KodSkl, SySlowSkPl, NazwaSkr, RodzajMiaryEw) values ('PKU', 'XSL', 'Koszty uzyskania', 'W')");
        }

        /// <summary>
        /// Builds an income type with rejestrLP 'P' and typPodatku 'Z' fixed. Only the code, name
        /// and cost fields vary.
        /// </summary>
        private static KPSlRodzPrzy Rodzaj(string kod, string nazwa, char? typKUP, string kodSklKUP)
        {
            return new KPSlRodzPrzy { kodPrzych = kod, nazwa = nazwa, rejestrLP = 'P', typKUP = typKUP, typPodatku = 'Z', kodSklKUP = kodSklKUP };
        }

        [Fact]
        public void RodzajePrzychodow_PokazSlownik_WierszeZOpisami()
        {
            CntrlKPSlRodzPrzy cntrl = CntrlKPSlRodzPrzy.DajUchwyt(upr);
            cntrl.DodajInt(Rodzaj("P01", "Wynagrodzenie ze stosunku pracy", 'S', "PKU"));
            cntrl.DodajInt(Rodzaj("C01", "Umowa zlecenia", 'P', null));

            // Rows come back ordered by code, so C01 comes before P01 even though it was added
            // second. Type 'P' shows as Procentowe and 'S' as Stałe. The cost component code PKU
            // shows as its name, and a null code shows as an empty cell.
            Assert.Equal(new[] { "C01|Umowa zlecenia|Procentowe|", "P01|Wynagrodzenie ze stosunku pracy|Stałe|Koszty uzyskania" },
                WierszeOkna<SlRodzPrzy>(typeof(CntrlKPSlRodzPrzy), "PokazSlownik", "gridRodzPrzy", "KodPrzych", "Nazwa", "TypKUPDesc", "NazwaKodSklKUP"));
            // Rodzaj never sets oper, so "JAN" is filled in along the save path.
            Assert.Equal("JAN", KPSlRodzPrzy.DajObiekt("P01").oper);
        }

        [Fact]
        public void RodzajePrzychodow_ZeSkladnikiem_NieUsuwany()
        {
            CntrlKPSlRodzPrzy cntrl = CntrlKPSlRodzPrzy.DajUchwyt(upr);
            KPSlRodzPrzy p01 = Rodzaj("P01", "Wynagrodzenie", 'S', null);
            cntrl.DodajInt(p01);
            // Pointing ZAS at P01 makes CheckDelete refuse, and GetSkladniki lists exactly that
            // component.
            baza.PolBezW("update XSlSkPl set KodPrzych = 'P01' where KodSkl = 'ZAS'");
            Assert.False(cntrl.CheckDelete(p01));
            Assert.Equal(new[] { "ZAS" }, cntrl.GetSkladniki(p01).Select(r => r.KodSkl));

            // Once no component references P01, the delete is allowed and removes it.
            baza.PolBezW("update XSlSkPl set KodPrzych = null");
            Assert.True(cntrl.CheckDelete(p01));
            cntrl.Usun(p01);
            Assert.Null(KPSlRodzPrzy.DajObiekt("P01"));
        }

        /// <summary>Usunięcie rodzaju przypisanego do pola PIT w dwóch wzorach formularza usuwa oba przypisania.</summary>
        [Fact]
        public void RodzajePrzychodow_PrzypisanyDoDwochWzorowPIT_UsuwanyZPrzypisaniami()
        {
            CntrlKPSlRodzPrzy cntrl = CntrlKPSlRodzPrzy.DajUchwyt(upr);
            KPSlRodzPrzy p01 = Rodzaj("P01", "Wynagrodzenie", 'S', null);
            cntrl.DodajInt(p01);
            baza.PolBezW("insert into KPTPrzychPIT(Rok, KodPrzych, SymbPit, NrPolaPrzych, NumerWzoru) values (2024, 'P01', 'PIT-11', '29', 25)");
            // The two assignment rows differ only in NumerWzoru. Both must be gone after the
            // delete.
            baza.PolBezW("insert into KPTPrzychPIT(Rok, KodPrzych, SymbPit, NrPolaPrzych, NumerWzoru) values (2024, 'P01', 'PIT-11', '29', 26)");

            cntrl.Usun(p01);
            Assert.Null(KPSlRodzPrzy.DajObiekt("P01"));
            Assert.Equal(0, baza.PolDajInt("select count(*) from KPTPrzychPIT where KodPrzych = 'P01'"));
        }
        [Fact]
        public void RodzajePrzychodow_ZestawSkladnikow_DodanySkladnikDostajeKodRodzaju()
        {
            CntrlKPSlRodzPrzy cntrl = CntrlKPSlRodzPrzy.DajUchwyt(upr);
            KPSlRodzPrzy p01 = Rodzaj("P01", "Wynagrodzenie", 'S', null);
            cntrl.DodajInt(p01);
            // EdycjaZestawu shows a modal window and blocks, so the timer started beforehand is
            // what clicks through it.
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                FormModyfikacjaZestawu okno = Application.OpenForms.OfType<FormModyfikacjaZestawu>().FirstOrDefault(f => f.Visible);
                if (okno == null)
                    return;
                zegar.Stop();
                // Pierwszy składnik bez rodzaju przychodu przeniesiony do zestawu, potem OK.
                ((Button)okno.Controls.Find("btnDodaj", true).Single()).PerformClick();
                ((Button)okno.Controls.Find("btnOK", true).Single()).PerformClick();
            };
            zegar.Start();
            cntrl.EdycjaZestawu(p01, null);
            // The tick handler already stopped the timer, and this disposes it after the modal
            // window returns.
            zegar.Dispose();

            Assert.Equal(1, baza.PolDajInt("select count(*) from XSlSkPl where KodPrzych = 'P01'"));
            Assert.Equal(1, baza.PolDajInt("select count(*) from XSlSkPl where KodPrzych is null"));
        }
    }
}
