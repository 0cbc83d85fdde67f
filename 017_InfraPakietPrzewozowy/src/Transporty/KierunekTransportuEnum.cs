namespace Infra.PakietPrzewozowy.Transporty
{
    /// <summary>Kierunek transportu (kolumna Kierunek, jeden znak kodu).</summary>
    public enum KierunekTransportuEnum
    {
        Nieokreslony,
        Wychodzacy,
        Przychodzacy,
    }
}
