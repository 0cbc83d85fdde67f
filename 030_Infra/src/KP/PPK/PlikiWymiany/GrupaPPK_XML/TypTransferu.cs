namespace Infra.KP.PPK.PlikiWymiany.GrupaPPK_XML
{
    /// <summary>
    /// Rodzaj transferu środków w sekcji danych transferu pliku GRUPA_PPK; program nie wypełnia tej sekcji,
    /// więc nie nazywa żadnego rodzaju.
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "")]
    public enum TypTransferu
    {
    }
}
