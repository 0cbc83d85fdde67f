/*
 * Event data reporting how a form finished: a WindowResultEnum result plus an optional message,
 * how to show it (toast or message box) and its kind. The static factories preset common
 * combinations. Errors, warnings, information and questions all use the Message result and differ
 * only in display mode and MessageType. Success uses OK with Confirmation, and Cancel carries no
 * message.
 */
using Infra.Enums;
using System;

namespace Infra.Events
{

    public partial class DMFormResultEventArgs : EventArgs
    {
        public WindowResultEnum Result { get; set; }
        public MessageBoxTypeEnum MessageBoxType { get; set; }
        public MessageTypeEnum MessageType { get; set; }
        public string Message { get; set; }

        /// <summary>
        /// Without the optional arguments, the event has no display mode, no message type and an
        /// empty message.
        /// </summary>
        public DMFormResultEventArgs(WindowResultEnum windowResult, MessageBoxTypeEnum messageBoxType = MessageBoxTypeEnum.None, MessageTypeEnum messageType = MessageTypeEnum.None, string message = "")
        {
            Result = windowResult;
            MessageBoxType = messageBoxType;
            MessageType = messageType;
            Message = message;
        }

        public static DMFormResultEventArgs GeneralErrorToast(string komunikat)
        {
            return new DMFormResultEventArgs(WindowResultEnum.Message, MessageBoxTypeEnum.Toast, MessageTypeEnum.Error, komunikat);
        }


        public static DMFormResultEventArgs GeneralErrorMessageBox(string komunikat)
        {
            return new DMFormResultEventArgs(WindowResultEnum.Message, MessageBoxTypeEnum.MessageBox, MessageTypeEnum.Error, komunikat);
        }

        public static DMFormResultEventArgs SuccessToast(string komunikat)
        {
            return new DMFormResultEventArgs(WindowResultEnum.OK, MessageBoxTypeEnum.Toast, MessageTypeEnum.Confirmation, komunikat);
        }

        public static DMFormResultEventArgs Cancel()
        {
            return new DMFormResultEventArgs(WindowResultEnum.Cancel, MessageBoxTypeEnum.None, MessageTypeEnum.None, "");
        }

        /// <summary>
        /// This differs from GeneralErrorMessageBox only in MessageType, so handlers tell the two
        /// apart by that property.
        /// </summary>
        public static DMFormResultEventArgs Question(string komunikat)
        {
            return new DMFormResultEventArgs(WindowResultEnum.Message, MessageBoxTypeEnum.MessageBox, MessageTypeEnum.Question, komunikat);
        }

        public static DMFormResultEventArgs GeneralWarningToast(string komunikat)
        {
            return new DMFormResultEventArgs(WindowResultEnum.Message, MessageBoxTypeEnum.Toast, MessageTypeEnum.Warning, komunikat);
        }

        public static DMFormResultEventArgs GeneralInformationToast(string komunikat)
        {
            return new DMFormResultEventArgs(WindowResultEnum.Message, MessageBoxTypeEnum.Toast, MessageTypeEnum.Information,komunikat);
        }
    }
}
