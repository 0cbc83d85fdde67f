namespace Infra.KP.PPK.PlikiWymiany.GrupaPPK_XML
{
    /// <summary>
    /// Rodzaj dokumentu tożsamości w pliku GRUPA_PPK: D - dowód osobisty, P - paszport, K - karta stałego pobytu
    /// (kody pliku, na które PlikPPKBazowy przekłada DO, PASS i KSP kadr).
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "")]
    public enum TypDokumentuTozsamosci
    {
        D,
        P,
        K
    }
}
