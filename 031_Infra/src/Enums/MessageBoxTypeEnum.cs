namespace Infra.Enums
{
    /// <summary>
    /// Typy wyświetlania komunikatów
    /// </summary>
    public enum MessageBoxTypeEnum
    {
        /// <summary>
        /// Toast and MessageBox choose the display form; None shows nothing.
        /// </summary>
        Toast,
        MessageBox,
        None
    }
}
