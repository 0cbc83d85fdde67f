namespace Infra.GarmeTor
{
    /// <summary>
    /// Klasyfikacja PKD (wiersz XPKD) pod nazwą, którą znają moduły (InfraErp); w GarmeTor ten sam obiekt
    /// nosi nazwę ActivityClassification. Dostęp do bazy i uprawnienia są wspólne (SetBaza/SetUprawnienia
    /// dziedziczone).
    /// </summary>
    public class XPKD : ActivityClassification
    {
    }
}
