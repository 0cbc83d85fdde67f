using System.Collections.Generic;

namespace Infra.Formy
{
    /// <summary>
    /// Zapamiętane położenie w siatce InfraFlexGrid (_DajPozycjeSiatki): wartości pól
    /// kluczowych bieżącego wiersza, numer wiersza, a na życzenie kolumna i przewinięcie.
    /// _PrzywrocPozycjeSiatki wraca po przeładowaniu danych na wiersz o tych samych kluczach,
    /// a gdy go już nie ma - na wiersz o tym samym numerze.
    /// </summary>
    public class PozycjaSiatki
    {
        internal readonly Dictionary<string, object> Klucze = new Dictionary<string, object>();

        /// <summary>Numer bieżącego wiersza siatki (-1 - brak).</summary>
        public int Wiersz { get; internal set; } = -1;

        /// <summary>Bieżąca kolumna (-1 - nie zapamiętano).</summary>
        public int Kolumna { get; internal set; } = -1;

        /// <summary>Pierwszy widoczny wiersz (-1 - nie zapamiętano).</summary>
        public int GornyWiersz { get; internal set; } = -1;
    }
}
