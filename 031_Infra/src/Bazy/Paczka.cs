namespace Infra.Bazy
{
    /// <summary>
    /// Wartość parametru liczbowego (Decimal, Double, Single) z jego precyzją i skalą.
    /// </summary>
    public class Paczka
    {
        public object value;
        public byte precision;
        public byte scale;

        public Paczka(object value, byte precision, byte scale)
        {
            this.value = value;
            this.precision = precision;
            this.scale = scale;
        }
    }
}
