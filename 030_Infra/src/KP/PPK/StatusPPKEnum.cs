namespace Infra.KP.PPK
{
    /// <summary>
    /// Stan uczestnika PPK wynikający z ostatniego zdarzenia (CntrlPPK.DajStatusWgZdarzenia).
    /// </summary>
    public enum StatusPPKEnum
    {
        Nieokreslony,
        OczekujeNaRejestracje,
        Aktywny,
        Odmowa,
        Rezygnacja,
        KoniecZatrudnienia
    }
}
