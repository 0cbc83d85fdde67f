namespace Infra.Formy
{
    /// <summary>
    /// Gdzie kontrolka słownikowa (ProstySlownikKontrolka) pokazuje opis wartości i komunikat
    /// błędu względem pola edycji. Kilka nazw ma to samo znaczenie (np. Prawa, Prawo, PoPrawej).
    /// </summary>
    public enum StronaWyswietlania
    {
        /// <summary>Po prawej stronie pola.</summary>
        Prawa = 0,
        /// <summary>Po lewej stronie pola.</summary>
        Lewa = 1,
        /// <summary>Pod polem.</summary>
        Dol = 2,
        /// <summary>Nad polem, skrócony do szerokości pola.</summary>
        SkroconaGora = 3,
        /// <summary>Nad polem.</summary>
        Gora = 7,
        /// <summary>Tylko ikona (opis w podpowiedzi).</summary>
        Ikona = 4,
        /// <summary>Po prawej; przy braku miejsca pod polem.</summary>
        PrawaCzyPoNab = 5,
        /// <summary>Przed polem (po lewej).</summary>
        Przod = 6,
        /// <summary>Jak Prawa.</summary>
        Prawo = Prawa,
        /// <summary>Jak Prawa.</summary>
        PoPrawej = Prawa,
        /// <summary>Jak Prawa.</summary>
        P = Prawa,
        /// <summary>Jak Prawa.</summary>
        OpisPolaPoPrawej = Prawa,
        /// <summary>Jak Prawa (etykieta za polem).</summary>
        EtykietaPrawa = Prawa,
        /// <summary>Jak Prawa (za polem).</summary>
        Sufiks = Prawa,
        /// <summary>Jak Ikona (komunikat w podpowiedzi).</summary>
        Menu = Ikona,
        /// <summary>Jak Lewa (w miejscu nazwy).</summary>
        Nazwa = Lewa,
        /// <summary>Jak Lewa.</summary>
        Lewo = Lewa,
        /// <summary>Jak Lewa.</summary>
        LewaStrona = Lewa,
        /// <summary>Jak Lewa (w miejscu nazwy pola).</summary>
        NazwaPola = Lewa,
        /// <summary>Jak Dol.</summary>
        Pod = Dol
    }
}
