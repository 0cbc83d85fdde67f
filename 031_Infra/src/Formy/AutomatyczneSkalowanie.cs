using C1.Win.C1Report;

namespace Infra.Formy
{
    /// <summary>
    /// Automatyczne skalowanie raportu przy jego pokazaniu: parametry podaje wybór (callback),
    /// a skaluje podane skalowanie. Bez wyboru albo gdy wybór da null, raport zostaje bez zmian.
    /// </summary>
    public class AutomatyczneSkalowanie
    {
        /// <summary>Parametry użyte przy skalowaniu; null, gdy raport nie był skalowany.</summary>
        public ParametrySkalowania Parametry { get; private set; }

        public AutomatyczneSkalowanie(C1Report raport, ISkalowanieRaportow skalowanie, WyborParametrowCallback wyborParametrow)
        {
            if (raport == null || skalowanie == null || wyborParametrow == null)
                return;
            Parametry = wyborParametrow(raport);
            if (Parametry != null)
                skalowanie.SkalujRaport(raport, Parametry);
        }
    }
}
