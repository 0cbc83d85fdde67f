namespace Infra.PakietPrzewozowy.Transporty
{
    /// <summary>Stan zgłoszenia SENT transportu wg jego dokumentów. Kolejność ma znaczenie: od WyslanoSent100 w górę zgłoszenie uznaje się za wysłane (CntrlTransporty.CzyStatusSentPorawnyWStanie).</summary>
    public enum StatusSENTEnum
    {
        Nieznany,
        NieZgloszono,
        WyslanoSent100,
        PotwierdzonoSent100,
        NieWyslanoSent102,
        NiePotwierdzonoSent102,
        PotwierdzonoSent102,
        Bledny,
    }
}
