namespace Infra.Standardy
{
    /// <summary>
    /// Standard klasy dziedzinowej: obiekt wskazywany kluczem tekstowym (np. w pamięci podręcznej,
    /// tabelach przeglądu, kontrolkach wyboru). Klucz tworzy I_DajKlucz, pozostałe metody go odczytują.
    /// </summary>
    public interface IKlasaDziedzinowa
    {
        /// <summary>Obiekt klasy odpowiadający kluczowi lub null, jeżeli nie znaleziono.</summary>
        IKlasaDziedzinowa I_PobierzObiekt(string klucz);

        /// <summary>true, jeżeli obiekt o podanym kluczu wciąż istnieje w systemie.</summary>
        bool I_SprawdzPoprawnosc(string klucz);

        /// <summary>Opis obiektu o podanym kluczu.</summary>
        string I_PobierzOpis(string klucz);

        /// <summary>Klucz instancji - serializacja danych potrzebnych do jej odnalezienia.</summary>
        string I_DajKlucz();
    }
}
