namespace Infra.PakietPrzewozowy.Formularze
{
    /// <summary>
    /// Formularz SENT: kod formularza (np. SENT_110) i jego dokument XML w postaci bajtów UTF-8, tak jak
    /// zapisuje się go w PPTransportDokumenty (TypDokumentu, Dokument).
    /// </summary>
    public class Formularz
    {
        public Formularz(string typDokumentu, byte[] dokument)
        {
            TypDokumentu = typDokumentu;
            Dokument = dokument;
        }

        public string TypDokumentu { get; private set; }
        public byte[] Dokument { get; private set; }
    }
}
