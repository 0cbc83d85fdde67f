/*
 * Tests symbol structures through the CntrlXStruSymb handle created in the constructor. A
 * two-member structure for XSZlec is validated, saved with its members, listed, read back and then
 * deleted. The length rules are checked on member rows built by Czlon, which fixes the table, the
 * column and the '-' separator and varies only the number, the length and the function.
 */
using System;
using Infra.GarmeTor;
using Xunit;

namespace Infra.Tests.GarmeTor.ObiektyKosztowe
{
    /// <summary>Definicja struktur symboli: wykaz (funkcja menu), zapis struktury z członami, reguły długości i członów.</summary>
    public class StrukturySymboliTests : ObiektyKosztoweBaza
    {
        private readonly CntrlXStruSymb c;

        private static DSXStruSymbCzl.XStruSymbCzlRow Czlon(DSXStruSymbCzl ds, int nr, int dl, string funkcja)
        {
            return ds.XStruSymbCzl.AddXStruSymbCzlRow(1, CntrlXStruSymb.TablicaXSZlec, "SyZlec", nr, dl, funkcja, "", "", 1, "-", "A", false, "JAN", DateTime.Now);
        }

        public StrukturySymboliTests()
        {
            c = (CntrlXStruSymb)UchwytSO(typeof(CntrlXStruSymb));
        }

        [Fact]
        public void PokazSlownik_StrukturaZCzlonami()
        {
            DSXStruSymbCzl czlony = new DSXStruSymbCzl();
            Czlon(czlony, 1, 4, CntrlXStruSymbCzl.FunkcjaRok);
            Czlon(czlony, 2, 5, CntrlXStruSymbCzl.FunkcjaManualnie);
            // Lengths 4 and 5 plus one separator make 10, which matches the declared symbol length
            // with 2 members.
            Assert.True(c.CzyDanePoprawne(10, 2, czlony));
            c.DodajInt(new XStruSymb(1, CntrlXStruSymb.TablicaXSZlec, "SyZlec", "Symbol zlecenia", 10, 2, "rok-numer", "JAN", DateTime.Now), czlony);

            Tuple<int, string> okno = Uruchom<FrmXStruSymb>(c, "PokazSlownik", "Tablica", "DlugKol", "IloCzl");
            Assert.Equal(1, okno.Item1);
            Assert.Equal("XSZlec|10|2", okno.Item2);
            XStruSymb s = c.DajStruktureSymbolu(CntrlXStruSymb.TablicaXSZlec, 1);
            Assert.Equal(2, c.GetDataMetryczka(new DSXStruSymbMod(), s).XStruSymbCzl.Count);
            // Jedna tablica ma już strukturę - do wyboru zostaje druga.
            Assert.Equal(new[] { "Kartoteka indeksów asortymentowych" }, c.DajDopuszczalneTablice());
            Assert.True(c.CzyDopisywanieSymboluMozliwe());

            // Deleting the structure is expected to remove its members as well, as the empty
            // member list below shows.
            c.Usun(s);
            Assert.Null(c.DajStruktureSymbolu(CntrlXStruSymb.TablicaXSZlec, 1));
            Assert.Equal(0, c.GetData(new DSXStruSymbMod(), 1).XStruSymbCzl.Count);
        }

        /// <summary>
        /// Suma długości członów i separatorów równa długości symbolu, liczba członów jak zadeklarowana;
        /// miejsce na kolejny człon zostawia po znaku na brakujące człony i separatory.
        /// </summary>
        [Fact]
        public void DlugosciCzlonow()
        {
            DSXStruSymbCzl ds = new DSXStruSymbCzl();
            Czlon(ds, 1, 5, CntrlXStruSymbCzl.FunkcjaManualnie);
            Czlon(ds, 2, 3, CntrlXStruSymbCzl.FunkcjaManualnie);
            // Worked case: 20 characters minus 5 and 3 already used, minus 3 separators for 4
            // members, minus 1 character kept for the fourth member, leaves 8 for the third.
            Assert.Equal(8, c.WyliczMaxDlugoscCzlonu(20, 4, ds));
            // Consistent with n members needing at least 2n−1 characters: 19 fits in 20, while 21
            // needs a 21-character symbol.
            Assert.Equal(10, c.WyliczMaxIloscCzlonow(20));
            Assert.Equal(11, c.WyliczMaxIloscCzlonow(21));
            // 5 + 3 + 1 separator = 9, so only length 9 with 2 members passes; length 10 or a
            // declared count of 3 fails.
            Assert.True(c.CzyDanePoprawne(9, 2, ds));
            Assert.False(c.CzyDanePoprawne(10, 2, ds));
            Assert.False(c.CzyDanePoprawne(9, 3, ds));
            Assert.Equal(30, c.DajMaxDlugoscSymbolu("Symbol asortymentu"));
            Assert.Throws<ArgumentException>(() => c.DajStruktureSymbolu("XSlKth", 1));
        }
    }
}
