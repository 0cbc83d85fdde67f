/*
 * Checks operator restrictions on dictionary symbols through CntrlXSlowOperator.CzyUprawniony. The
 * test first asks the controller with no rules at all, then writes two rules through Regula and
 * asks the same controller again. The assertions expect that the first matching rule decides, that
 * a symbol matched by no rule is refused, and that other operators and other actions stay
 * unrestricted.
 */
using System;
using Infra.GarmeTor;
using Xunit;

namespace Infra.Tests.GarmeTor.Zlecenia
{
    /// <summary>Ograniczenia operatorów do słowników: pierwsza pasująca reguła (wg priorytetu) rozstrzyga.</summary>
    public class OperatorzyTests : ZleceniaBaza
    {
        private void Regula(int lp, string kod, string od, string @do, bool dozwolone)
        {
            new XSlowOperator("ADAM", "XZL", "XSZlec", kod, 1, lp, od, @do, false, dozwolone, new DateTime(2000, 1, 1), new DateTime(2100, 1, 1), "Wybor", lp, "JAN", DateTime.Now).Dopisz();
        }

        [Fact]
        public void CzyUprawniony_BezRegulWolno_PotemPierwszaPasujacaRegula()
        {
            CntrlXSlowOperator cntrl = new CntrlXSlowOperator(upr);
            DateTime dzis = new DateTime(2024, 6, 1);
            // With no rule stored yet, ADAM may pick K.
            Assert.True(cntrl.CzyUprawniony("XSZlec", "XZL", "ADAM", "Wybor", "K", dzis));

            Regula(1, "Z", "", "", true);
            Regula(2, "", "A", "M", false);

            // K is not Z but falls in rule 2's range A–M, which refuses it.
            Assert.False(cntrl.CzyUprawniony("XSZlec", "XZL", "ADAM", "Wybor", "K", dzis));
            // Lowercase z is expected to pass, so it has to count as a match for rule 1's code Z;
            // an unmatched symbol would be refused.
            Assert.True(cntrl.CzyUprawniony("XSZlec", "XZL", "ADAM", "Wybor", "z", dzis));
            // Symbol poza regułami: gdy reguły są, domyślnie nie wolno.
            Assert.False(cntrl.CzyUprawniony("XSZlec", "XZL", "ADAM", "Wybor", "P", dzis));
            // Inny operator i inne działanie - bez ograniczeń.
            Assert.True(cntrl.CzyUprawniony("XSZlec", "XZL", "EWA", "Wybor", "K", dzis));
            Assert.True(cntrl.CzyUprawniony("XSZlec", "XZL", "ADAM", "Zmien", "K", dzis));
        }
    }
}
