namespace Wydruki.Prezentacja
{
    /// <summary>
    /// Odbiorca rozbioru filtra (FilterParser): warunki, spójniki, negacje i nawiasy w kolejności
    /// wystąpienia w filtrze.
    /// </summary>
    public abstract class FilterAnalyzer
    {
        /// <summary>Warunek na kolumnie: operator (LIKE, =, &lt;&gt;, IN, IS NULL...) i wartość bez cudzysłowów.</summary>
        public abstract void Warunek(string kolumna, string operatorPorownania, string wartosc);

        /// <summary>AND albo OR.</summary>
        public abstract void Spojnik(string spojnik);

        public abstract void Negacja();

        public abstract void OtworzNawias();

        public abstract void ZamknijNawias();
    }
}
