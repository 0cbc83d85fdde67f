using System.Text;

namespace Infra.Konwersje
{
    /// <summary>
    /// Zamiana polskich liter na kody stron DOS: Mazowia albo CP852. Wynik jest tekstem, którego znaki
    /// zapisane w stronie Windows-1250 (Encoding.Default polskiego systemu) dają bajty strony docelowej.
    /// </summary>
    public static class Mazowia
    {
        private const string Polskie = "ąćęłńóśźżĄĆĘŁŃÓŚŹŻ";
        private static readonly byte[] KodyMazowia = { 0x86, 0x8D, 0x91, 0x92, 0xA4, 0xA2, 0x9E, 0xA6, 0xA7, 0x8F, 0x95, 0x90, 0x9C, 0xA5, 0xA3, 0x98, 0xA0, 0xA1 };
        private static readonly byte[] Kody852 = { 0xA5, 0x86, 0xA9, 0x88, 0xE4, 0xA2, 0x98, 0xAB, 0xBE, 0xA4, 0x8F, 0xA8, 0x9D, 0xE3, 0xE0, 0x97, 0x8D, 0xBD };

        public static string WinToMaz(string tekst)
        {
            return WinToMaz(tekst, true);
        }

        /// <summary>Zamiana odwrotna: tekst w stronie Mazowia odczytany jako Windows-1250 na polskie litery.</summary>
        public static string MazToWin(string tekst)
        {
            return StronaKodowa.Przywroc(tekst, Polskie, KodyMazowia);
        }

        /// <summary>Zamiana na stronę Mazowia (mazowia = true) albo CP852 (mazowia = false).</summary>
        public static string WinToMaz(string tekst, bool mazowia)
        {
            return StronaKodowa.Zamien(tekst, Polskie, mazowia ? KodyMazowia : Kody852);
        }
    }
}
