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
        None,
        // Names the WPF windows' view models give the same results.
        Ok,
        OK,
        OkOnly,
        Cancel,
        Default,
        Information,
        Unknown
    }
}
