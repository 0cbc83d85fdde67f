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
        Message,
        // Ok, RB_BtnOK and DialogResultTrue, as Tak, are the yes to a question (Komunikaty.PokazKomunikat):
        // the view models read them only after a question.
        Ok = Yes,
        RB_BtnOK = Yes,
        DialogResultTrue = Yes,
        Tak = Yes,
        Canceled = Cancel,
        Anulowano = Cancel,
        RB_BtnCancel = Cancel,
        DialogResultCancel = Cancel,
        // The WPF windows (034, 032) read a save as Accepted / Save / Close / Success and a cancel as Refused / Anuluj.
        Accepted = OK,
        Save = OK,
        Close = OK,
        Refused = Cancel,
        Anuluj = Cancel,
        Success = OK
    }
}
