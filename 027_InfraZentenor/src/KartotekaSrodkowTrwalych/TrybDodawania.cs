namespace Infra.Zentenor.KartotekaSrodkowTrwalych
{
    /// <summary>Jak okno środka trwałego go wprowadza: nowy bez obsługi ZENTENOR, przychód całkowity lub częściowy w ZENTENOR, albo zmiana.</summary>
    public enum TrybDodawania
    {
        BezObslugiZentenor,
        PrzychodCalkowity,
        PrzychodCzesciowy,
        Modyfikacja
    }
}
