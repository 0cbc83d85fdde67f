using C1.Win.C1Report;

namespace Infra.Formy
{
    /// <summary>
    /// Wybór parametrów automatycznego skalowania raportu przed jego wygenerowaniem; null - bez
    /// skalowania.
    /// </summary>
    public delegate ParametrySkalowania WyborParametrowCallback(C1Report raport);
}
