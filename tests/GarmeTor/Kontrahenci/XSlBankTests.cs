/*
 * Checks the bank dictionary. The menu window lists banks from the database, and a bank can be
 * changed and deleted. It also checks that a bank is found from an account number using the
 * account pattern.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Infra.GarmeTor;
using Infra.GarmeTor.FrmkXSlBank;
using Xunit;

namespace Infra.Tests.GarmeTor.Kontrahenci
{
    /// <summary>Słownik banków: okno z menu z wierszami z bazy, dopisanie, zmiana, usunięcie; rozpoznanie banku z numeru rachunku.</summary>
    public class XSlBankTests : KontrahenciBaza
    {
        /// <summary>
        /// In the pattern "XXBBBBBBBBXXXXXXXXXXXXXXXX", the eight B positions, third to tenth, hold
        /// the bank number inside a 26-digit account.
        /// </summary>
        private static XSlBank Bank(string nr, string nazwa)
        {
            return new XSlBank(nr, "PL", nazwa, "", nazwa, "XXBBBBBBBBXXXXXXXXXXXXXXXX", "", "00-950", 0, "Marszałkowska", "1", "JAN", DateTime.Now);
        }

        [Fact]
        public void SlownikBankow_OknoPokazujeBankiZBazy()
        {
            CntrlXSlBank c = CntrlXSlBank.DajUchwyt(upr);
            c.IntDodaj(Bank("10201026", "PKO BP"));
            c.IntDodaj(Bank("10501012", "ING"));

            Uruchom<FrmXSlBank>(typeof(CntrlXSlBank), "PokazSlownik", okno =>
            {
                DataGridView siatka = Kontrolki<DataGridView>(okno).First();
                Assert.Equal(2, siatka.Rows.Count);
            });

            XSlBank ing = c.DajObiekt("10501012");
            ing.nazwaSkr = "ING Bank Śląski";
            c.IntModyfikuj(ing);
            Assert.Equal("ING Bank Śląski", c.DajObiekt("10501012").nazwaSkr);
            // The bank is deleted through the handle and no longer exists.
            c.Usun(c.DajObiekt("10201026"));
            Assert.False(c.CzyIstnieje("10201026"));
        }

        [Fact]
        public void NumerBanku_ZPozycjiBWzoruKonta()
        {
            // Spaces are removed first: "12345678" against "XXBBBBXX" takes the third to sixth
            // digits, "3456".
            Assert.Equal("3456", CntrlXSlBank.WyluskanieNrBankuWgWzoruKonta("12 3456 78", "XXBBBBXX"));
            // Input of only spaces gives an empty bank number.
            Assert.Equal("", CntrlXSlBank.WyluskanieNrBankuWgWzoruKonta("  ", "XXBBBBXX"));
            CntrlXSlBank.DajUchwyt(upr).IntDodaj(Bank("10501012", "ING"));
            // Digits three to ten of this account are 10501012, which matches ING for country PL.
            Assert.Equal("10501012", CntrlXSlBank.WyszukanieBankuWgNrRach("61 1050 1012 1000 0090 3030 2010", "PL").nrBanku);
            // Here those digits are 10901012, which is not in the dictionary, so no bank is
            // returned.
            Assert.Null(CntrlXSlBank.WyszukanieBankuWgNrRach("61 1090 1012 1000 0090 3030 2010", "PL"));
        }
    }
}
