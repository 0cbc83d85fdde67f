namespace Infra.Formy
{
    /// <summary>
    /// Parametry skalowania raportu (SkalowanieRaportow.SkalujRaport): współczynnik, czy skalować
    /// czcionki, czy położenie i wysokość pól oraz sekcji (w pionie), czy także podraporty.
    /// </summary>
    public class ParametrySkalowania
    {
        public double WspolczynnikSkalowania { get; set; } = 1.0;

        public bool SkalujCzcionke { get; set; }

        public bool SkalujWPionie { get; set; }

        public bool SkalowacPodraporty { get; set; }
    }
}
