namespace Infra.Standardy
{
    /// <summary>Parametr globalny modułu odczytywany przez inne moduły (także przez refleksję).</summary>
    public interface IParametr
    {
        /// <summary>Parametr o podanym symbolu w okresie okresO.</summary>
        IParametr DajParametr(int okresO, string parametr);

        /// <summary>Wartość parametru jako tekst.</summary>
        string DajWartosc();
    }
}
