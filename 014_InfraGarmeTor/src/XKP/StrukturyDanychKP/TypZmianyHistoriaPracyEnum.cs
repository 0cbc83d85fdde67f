namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    /// <summary>
    /// Typ zmiany w historii pracy (kody KPEnumRozszerzenia.DajKod).
    /// </summary>
    public enum TypZmianyHistoriaPracyEnum
    {
        Umowa,
        Aneks,
        ZmianaWynagrodzenia,
        ZakonczenieUmowy,
        ZawieszenieUmowy,
        Informacja,
        Rachunek,
        Staz,
        Przemieszczenie,
        // Typy dokumentów wydruku seryjnego (CntrlPrzetwarzanieSeryjneUmowy/-Staz) pod kodami historii pracy:
        // umowa U, zmiana P, rozwiązanie Z, zaświadczenie I, tytuły (rachunki) umów cywilnoprawnych R, staż S.
        StazPracy = Staz,
        UmowaOPrace = Umowa,
        Zmiana = ZmianaWynagrodzenia,
        Rozwiazanie = ZakonczenieUmowy,
        Zaswiadczenie = Informacja,
        TytulyCivil = Rachunek,
        UmowaStaz = Staz,
        // Nazwy, którymi historię pracy zawiesza i rozpoznaje logika zatrudnienia (CntrlZatrudnienie): zawieszenie umowy
        // (kod C) i wpis zatrudnienia, czyli umowy (kod U).
        Zawieszenie = ZawieszenieUmowy,
        Zatrudnienie = Umowa
    }
}
