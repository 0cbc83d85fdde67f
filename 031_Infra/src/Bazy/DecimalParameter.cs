namespace Infra.Bazy
{
    /// <summary>
    /// Parametr liczbowy (Decimal) polecenia z precyzją i skalą: ta sama paczka, którą sterowniki
    /// rozpakowują dla DbType.Decimal, pod nazwą, którą podają jej moduły.
    /// </summary>
    public class DecimalParameter : Paczka
    {
        public DecimalParameter(object value, byte precision, byte scale)
            : base(value, precision, scale)
        {
        }
    }
}
