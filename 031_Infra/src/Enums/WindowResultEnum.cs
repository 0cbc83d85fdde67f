namespace Infra.Enums
{
    /// <summary>
    /// Wynik zamknięcia  DMForm
    /// </summary>
    public enum WindowResultEnum
    {
        /// <summary>
        /// Message marks a close that carries messages rather than a user choice.
        /// </summary>
        OK,
        Cancel,
        Yes,
        No,
        None,
        Message
    }
}
