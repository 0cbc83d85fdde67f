namespace Infra.PakietPrzewozowy.Transporty
{
    /// <summary>Stan transportu (kolumna Stan); ze zgłoszenia SENT: 0 wprowadzony, 2 wysłany, 3 i 5 zakończony, 4 anulowany.</summary>
    public enum StanTransportuEnum
    {
        Nieokreslony,
        Wprowadzony,
        Wyslany,
        Zakonczony,
        Anulowany,
    }
}
