namespace Infra.Licencje
{
    /// <summary>
    /// Klucz i wektor, którymi szyfrowane są pliki licencji (generowanie i podgląd licencji). Kluczy
    /// nie ma w źródłach i nie są tu tworzone: oba pola są puste, więc szyfrowanie i odszyfrowanie
    /// licencji kończy się błędem "Brak klucza szyfrowania".
    /// </summary>
    internal static class CryptoInit
    {
        internal static readonly byte[] key = null;
        internal static readonly byte[] iv = null;
    }
}
