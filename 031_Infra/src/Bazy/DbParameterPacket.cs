namespace Infra.Bazy
{
    /// <summary>
    /// Paczka pod nazwą, pod którą podają ją klasy dziedzinowe: wartość parametru liczbowego
    /// (Decimal, Double, Single) z precyzją i skalą. Sterowniki czytają ją jak każdą Paczkę.
    /// </summary>
    public class DbParameterPacket : Paczka
    {
        public DbParameterPacket(object value, byte precision, byte scale)
            : base(value, precision, scale)
        {
        }
    }
}
