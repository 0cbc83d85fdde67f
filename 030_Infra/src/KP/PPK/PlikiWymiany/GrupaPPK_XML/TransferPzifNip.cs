namespace Infra.KP.PPK.PlikiWymiany.GrupaPPK_XML
{
    /// <summary>
    /// NIP instytucji (PZIF) wypłacającej środki w sekcji danych transferu pliku GRUPA_PPK; program nie wypełnia
    /// tej sekcji, więc typ nie ma pól.
    /// </summary>
    [System.Serializable]
    [System.Xml.Serialization.XmlType(Namespace = "")]
    public class TransferPzifNip
    {
    }
}
