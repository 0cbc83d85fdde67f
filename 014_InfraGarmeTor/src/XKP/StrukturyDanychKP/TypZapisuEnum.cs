namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    /// <summary>
    /// Typ zapisu czasu pracy: zapis użytkownika (kod "0") albo wygenerowany (kod "1"). Zapis planowany z harmonogramu,
    /// który generowanie karty usuwa i zapisuje na nowo, i zapis "Z", po którym poznaje się kartę wygenerowaną
    /// w miesiącu, to zapisy wygenerowane; zapis częściowy wpisany w oknie dnia to zapis użytkownika.
    /// </summary>
    public enum TypZapisuEnum
    {
        ModyfikacjaUzytkownika,
        Generowanie,
        Czescowy = ModyfikacjaUzytkownika,
        Planowany = Generowanie,
        Z = Generowanie
    }
}
