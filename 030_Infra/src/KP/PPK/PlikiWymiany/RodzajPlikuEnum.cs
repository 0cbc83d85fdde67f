namespace Infra.KP.PPK.PlikiWymiany
{
    /// <summary>
    /// Rodzaj plików wymiany z instytucją PPK (WynikiKonstrukcjiPlikow.RodzajPlikow): zdarzenia uczestników
    /// (zgłoszenia, deklaracje, rezygnacje) albo składki i ich korekty.
    /// </summary>
    public enum RodzajPlikuEnum
    {
        Zdarzenia,
        Skladki
    }
}
