namespace Infra.Narzedzia
{
    /// <summary>
    /// Definicja kolumny tabeli: typ SQL, rozmiar (znaki), precyzja, skala, czy dopuszcza null i czy jest kolumną IDENTITY.
    /// </summary>
    public class DefPolTabeli
    {
        public string nazwa;
        public string typ;
        public int rozmiar;
        public int precyzja;
        public int skala;
        public bool czyNull;
        /// <summary>1 dla kolumny IDENTITY (wartości nadaje baza), inaczej 0.</summary>
        public int isIdentity;
    }
}
