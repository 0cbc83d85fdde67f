using C1.Win.C1Report;

namespace Infra.Formy
{
    /// <summary>
    /// Skalowanie i obracanie raportów C1Report przed wygenerowaniem.
    /// </summary>
    public interface ISkalowanieRaportow
    {
        /// <summary>Skaluje czcionki i (lub) pionowy układ raportu.</summary>
        void SkalujRaport(C1Report raport, ParametrySkalowania parametry);

        /// <summary>Ustawia orientację strony; rozciagnijPola - pola zajmują nową szerokość strony.</summary>
        void ObrocRaport(C1Report raport, OrientationEnum orientacja, bool rozciagnijPola);
    }
}
