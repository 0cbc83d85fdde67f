namespace Infra.KP.PPK.PlikiWymiany.GrupaPPK_XML
{
    /// <summary>
    /// Rodzaj deklaracji uczestnika w sekcji danych deklaracji pliku GRUPA_PPK: rezygnacja z wpłat, wznowienie wpłat,
    /// zmiana wysokości składek (PlikWymiany).
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "")]
    public enum TypDeklaracji
    {
        UCZ_REZYGNACJA,
        UCZ_WZNOWIENIE,
        UCZ_ZMIANA_SKŁADKI_POD,
        UCZ_ZMIANA_SKŁADKI_DOD
    }
}
