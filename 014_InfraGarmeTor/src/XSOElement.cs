namespace Infra.GarmeTor
{
    /// <summary>
    /// Elementy kadrowe struktury organizacyjnej, które węzeł modelu (XSODef) może wskazywać.
    /// </summary>
    public enum XSOElement
    {
        Stanowisko,
        Komorka,
        Zaklad
    }
}
