namespace Infra.Obliczenia
{
    /// <summary>Jak Math2.Min / Math2.Max traktują wartości puste (null) porównywanych dat.</summary>
    public enum PorownywanieDatyNullEnum
    {
        /// <summary>Wartości puste są pomijane; wynik jest pusty tylko, gdy wszystkie są puste.</summary>
        PomijajNull = 0,

        /// <summary>Jak PomijajNull: null nie bierze udziału w porównaniu.</summary>
        IgnorujNull = PomijajNull
    }
}
