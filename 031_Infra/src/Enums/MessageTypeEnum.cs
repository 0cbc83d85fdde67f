namespace Infra.Enums
{
    /// <summary>
    /// Typy komunikatów
    /// </summary>
    public enum MessageTypeEnum
    {
        /// <summary>
        /// Severity or kind of a message shown to the user.
        /// </summary>
        Error,
        Warning,
        Information,
        Confirmation,
        Question,
        None
    }
}
