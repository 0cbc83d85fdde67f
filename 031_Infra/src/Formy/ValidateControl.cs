namespace Infra.Formy
{
    /// <summary>
    /// Delegat zdarzenia _CustomValidation: walidacja użytkownika wywoływana przez kontrolkę
    /// w _IsOk().
    /// </summary>
    public delegate void ValidateControl(object sender, CustomValidationEventArgs e);
}
