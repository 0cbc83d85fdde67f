/*
 * Checks how DropDownButton routes a plain click. With a default action set, PerformClick raises
 * CommandClick with that action's index instead of Click. Without one, only Click fires. A default
 * action whose menu item is disabled raises nothing. In the command texts, & marks an access key
 * as in WinForms menus.
 */
using System;
using System.Collections.Generic;
using Infra.Formy;
using Xunit;

namespace Infra.Tests.Formy
{
    /// <summary>DropDownButton: kliknięcie wykonuje akcję domyślną albo działa jak zwykły przycisk.</summary>
    public class DropDownButtonTests
    {
        [Fact]
        public void Klikniecie_ZAkcjaDomyslna_WywolujeCommandClickZJejNumerem()
        {
            using (var btn = new DropDownButton())
            {
                btn.Commands = new[] { "Oblicz &wypłatę", "Oblicz &przelewy" };
                // Index 1 picks the second command, so CommandClick must report Akcja 1.
                btn.AkcjaDomyslna = 1;
                var akcje = new List<int>();
                int klikniecia = 0;
                btn.CommandClick += (s, a) => akcje.Add(a.Akcja);
                btn.Click += (s, e) => klikniecia++;

                btn.PerformClick();

                Assert.Equal(new[] { 1 }, akcje);
                // Click must not fire when the default action is taken.
                Assert.Equal(0, klikniecia);
            }
        }

        [Fact]
        public void Klikniecie_BezAkcjiDomyslnej_DzialaJakPrzycisk()
        {
            using (var btn = new DropDownButton())
            {
                // AkcjaDomyslna keeps its initial value, which this test expects to behave as
                // having no default action.
                btn.Commands = new[] { "Zamknięcie wstępne", "Zamknięcie końcowe" };
                int akcje = 0, klikniecia = 0;
                btn.CommandClick += (s, a) => akcje++;
                btn.Click += (s, e) => klikniecia++;

                btn.PerformClick();

                Assert.Equal(0, akcje);
                Assert.Equal(1, klikniecia);
            }
        }

        [Fact]
        public void WylaczonaAkcjaDomyslna_NieJestWykonywana()
        {
            using (var btn = new DropDownButton())
            {
                btn.Commands = new[] { "Ponowne otwarcie miesiąca", "Nadanie statusu nieaktywny" };
                btn.AkcjaDomyslna = 0;
                // Disabling the item that is also the default suppresses the action, while item 1
                // stays enabled.
                btn.SetMenuItemEnabled(0, false);
                int akcje = 0;
                btn.CommandClick += (s, a) => akcje++;

                btn.PerformClick();

                Assert.Equal(0, akcje);
                Assert.False(btn.CzyPozycjaDostepna(0));
                Assert.True(btn.CzyPozycjaDostepna(1));
            }
        }
    }
}
