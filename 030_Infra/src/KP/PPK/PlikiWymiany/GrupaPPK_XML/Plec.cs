namespace Infra.KP.PPK.PlikiWymiany.GrupaPPK_XML
{
    /// <summary>
    /// Płeć uczestnika w pliku GRUPA_PPK: K - kobieta, M - mężczyzna, N - nieokreślona (PlikPPKBazowy.DajPlec).
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "")]
    public enum Plec
    {
        K,
        M,
        N
    }
}
