namespace Infra.PakietPrzewozowy.Transporty
{
    /// <summary>Rodzaj identyfikatora podatkowego podmiotu (kolumna RdIdPodatkowej).</summary>
    public enum RIdPodatkowejEnum
    {
        NIP,
        VATUE,
    }
}
