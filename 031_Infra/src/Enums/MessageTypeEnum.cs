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
        None,
        // Names the WPF windows' view models give the same results.
        Info = Information,
        Exclamation = Warning,
        MsgNone = None,
        Neutral = None,
        General,
        Other,
        Unknown,
        Wykonano
    }
}
