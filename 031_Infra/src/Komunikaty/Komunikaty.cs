using System.Windows.Forms;
using Infra.Enums;
using Infra.Events;
using Infra.Standardy;

namespace Infra.Komunikaty
{
    /// <summary>
    /// Pokazuje w oknie WinForms komunikat niesiony przez wynik okna (DMFormResultEventArgs)
    /// standardowym oknem dialogowym odpowiadającym rodzajowi komunikatu.
    /// </summary>
    public static class Komunikaty
    {
        /// <summary>
        /// Odpowiedź użytkownika; bez komunikatu (MessageBoxTypeEnum.None / MessageTypeEnum.None
        /// albo pusty tekst) nic nie jest pokazywane i wynikiem jest DialogResult.None.
        /// </summary>
        public static DialogResult PokazKomunikat(DMFormResultEventArgs e, IWin32Window owner)
        {
            if (e == null || e.MessageBoxType == MessageBoxTypeEnum.None || string.IsNullOrEmpty(e.Message))
                return DialogResult.None;
            switch (e.MessageType)
            {
                case MessageTypeEnum.Error:
                    return OknaDialogowe.ErrorSzablon(e.Message, "Błąd", owner);
                case MessageTypeEnum.Warning:
                    return OknaDialogowe.WarningSzablon(e.Message, "Uwaga", owner);
                case MessageTypeEnum.Question:
                    return OknaDialogowe.QuestionSzablon(e.Message, "Pytanie", owner);
                case MessageTypeEnum.Information:
                case MessageTypeEnum.Confirmation:
                    return OknaDialogowe.AsteriskSzablon(e.Message, "Informacja", owner);
                default:
                    return DialogResult.None;
            }
        }
    }
}
