namespace Infra.KP.PPK.PlikiWymiany.GrupaPPK_XML
{
    /// <summary>
    /// Znacznik T/N pliku GRUPA_PPK (np. UCZ_OBNIZ_SKL_POD, obniżona składka podstawowa uczestnika).
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "")]
    public enum TakNie
    {
        [System.Xml.Serialization.XmlEnum("T")]
        Tak,
        [System.Xml.Serialization.XmlEnum("N")]
        Nie
    }
}
