/*
 * Declares the operations that fit a C1Report to its page. They cover rotating the orientation,
 * shrinking the margins, matching the width to the page or to a model report, and scaling with
 * ParametrySkalowania.
 */
using C1.Win.C1Report;

namespace Infra.Formy
{
    /// <summary>Dopasowanie raportów do strony: obrót, marginesy, szerokość, skala.</summary>
    public interface ISkalowanieRaportow
    {
        void DostusujSzerokoscDoStrony(C1Report raport);
        void DostusujSzerokoscDoRaportu(C1Report raport, C1Report raportWzorcowy);
        void ObrocRaport(C1Report raport);
        void ObrocRaport(C1Report raport, OrientationEnum orientacja, bool dostosujSzerokosc);
        void MinimalizujMarginesy(C1Report raport, double margines);
        void MinimalizujMarginesy(C1Report raport, double lewy, double prawy, double gorny, double dolny);
        void SkalujRaport(C1Report raport, ParametrySkalowania parametry);
    }
}
