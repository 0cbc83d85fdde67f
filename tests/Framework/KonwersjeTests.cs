/*
 * Checks the text conversion helpers: amounts spelled in Polish words, code page translation
 * compared as Windows-1250 bytes, and string utilities for addresses, tax numbers, noun forms,
 * padding, wildcards, masks and file names.
 */
using System;
using System.Text;
using Infra.Konwersje;
using Xunit;

namespace Infra.Tests.Framework
{
    public class KonwersjeTests
    {
        [Fact]
        public void KwotaSlownie_OdmianaRzedowIGrosze()
        {
            // The integer part is spelled out and followed by the currency code, with grosze as a
            // two-digit fraction over 100. Fractions of a grosz are rounded, so 22100.005 gives
            // 01/100.
            Assert.Equal("tysiąc dwieście trzydzieści cztery PLN 56/100", KwotaSlownie.DajKwoteSlownie(1234.56m, "PLN"));
            Assert.Equal("dwa miliony pięć tysięcy jedenaście EUR 00/100", KwotaSlownie.DajKwoteSlownie(2005011m, "EUR"));
            Assert.Equal("dwadzieścia dwa tysiące sto PLN 01/100", KwotaSlownie.DajKwoteSlownie(22100.005m, "PLN"));
            Assert.Equal("zero PLN 99/100", KwotaSlownie.DajKwoteSlownie(0.99m, "PLN"));
        }

        [Fact]
        public void StronyKodowe_DajaBajtyMazowii852ILatin2WZapisieWindows1250()
        {
            // Code page 1250 maps each converted char to one byte, so the arrays compare the code
            // positions produced by WinToMaz and WinToLat. The last line checks a round trip.
            var cp1250 = Encoding.GetEncoding(1250);
            Assert.Equal(new byte[] { 0x86, 0x61, 0x90, 0x98 }, cp1250.GetBytes(Mazowia.WinToMaz("ąaĘŚ")));
            Assert.Equal(new byte[] { 0xA5, 0x88 }, cp1250.GetBytes(Mazowia.WinToMaz("ął", false)));
            Assert.Equal(new byte[] { 0xB1, 0xE6, 0xAC }, cp1250.GetBytes(Latin.WinToLat("ąćŹ")));
            Assert.Equal("Żółć x", Mazowia.MazToWin(Mazowia.WinToMaz("Żółć x")));
        }

        [Fact]
        public void Strings_AdresNipOdmianaMaski()
        {
            Assert.Equal("Kwiatowa 5/3" + Environment.NewLine + "00-950 Warszawa",
                Strings.DajAdres("Warszawa", null, "00-950", "Kwiatowa", "5", "3", "PL", null));
            Assert.Equal("Wólka 12" + Environment.NewLine + "05-800 Pruszków" + Environment.NewLine + "Niemcy",
                Strings.DajAdres("Wólka", "Pruszków", "05-800", null, "12", "", "DE", "Niemcy"));
            Assert.Equal("1234563218", Strings.DajNumerNIP("PL 123-456-32-18"));
            // With PL, the bare digits come back dashed as 3-3-2-2. For an explicit foreign
            // number, the country prefix is kept and the space removed.
            Assert.Equal("123-456-32-18", Strings.DajNumerNIP("1234563218", null, "PL", true, false));
            Assert.Equal("DE123456789", Strings.DajNumerNIP(null, "DE 123456789", "PL", true, true, ""));
            // The last three arguments are the endings for one, for 2 to 4, and for other counts.
            // So 12 takes the third ending, and 23 takes the second because it ends in 3.
            Assert.Equal("plików", Strings.OdmienSlowoWgLiczebnika(12, "plik", "", "i", "ów"));
            Assert.Equal("pliki", Strings.OdmienSlowoWgLiczebnika(23, "plik", "", "i", "ów"));
            Assert.Equal("dzień", Strings.OdmienSlowoWgLiczebnika(1, "d", "zień", "ni", "ni"));
            Assert.Equal("00042", "42".DopZerami(5));
            Assert.True(Strings.PorownajWildcard("AB*?", "abxyz", true));
            Assert.False(Strings.PorownajWildcard("AB?", "ABCD", false));
            Assert.Equal(@"\K\-00L", Strings.InfraMask2C1Mask("K-99A"));
            Assert.Equal("a_b_.xml", Strings.DajBezpiecznaNazwePliku("a/b?.xml", '_'));
        }
    }
}
