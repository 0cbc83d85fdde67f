namespace Infra.Formy
{
    /// <summary>Parametry SkalowanieRaportow.SkalujRaport.</summary>
    public class ParametrySkalowania
    {
        /// <summary>Współczynnik (np. 0,9 - zmniejszenie o 10%).</summary>
        public double WspolczynnikSkalowania { get; set; } = 1.0;

        /// <summary>Czy skalować wysokości i położenia pionowe.</summary>
        public bool SkalujWPionie { get; set; }

        /// <summary>Czy skalować czcionki.</summary>
        public bool SkalujCzcionke { get; set; }

        /// <summary>Czy skalować także podraporty pól.</summary>
        public bool SkalowacPodraporty { get; set; }
    }
}
