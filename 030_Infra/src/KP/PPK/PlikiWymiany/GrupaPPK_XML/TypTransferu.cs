namespace Infra.KP.PPK.PlikiWymiany.GrupaPPK_XML
{
    /// <summary>
    /// Rodzaj transferu środków w sekcji danych transferu pliku GRUPA_PPK; program nie wypełnia tej sekcji.
    /// Jedyny rodzaj, jaki sekcja nazywa: transfer z innego rachunku PPK (NUMER_RACHUNKU_PPK_Z); XmlSerializer
    /// nie przyjmuje wyliczenia bez wartości.
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "")]
    public enum TypTransferu
    {
        PPK
    }
}
