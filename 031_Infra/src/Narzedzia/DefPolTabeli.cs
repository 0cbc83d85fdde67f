namespace Infra.Narzedzia
{
    /// <summary>
    /// Definicja kolumny tabeli: typ SQL, rozmiar (znaki), precyzja, skala i czy dopuszcza null.
    /// </summary>
    public class DefPolTabeli
    {
        public string nazwa;
        public string typ;
        public int rozmiar;
        public int precyzja;
        public int skala;
        public bool czyNull;
    }
}
