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
        StazPracy,
        UmowaOPrace,
        Zmiana,
        Rozwiazanie,
        Zaswiadczenie,
        TytulyCivil,
        UmowaStaz,
        // Nazwy, którymi historię pracy zawiesza i rozpoznaje logika zatrudnienia (CntrlZatrudnienie): zawieszenie umowy
        // (kod C) i wpis zatrudnienia, czyli umowy (kod U).
        Zawieszenie = ZawieszenieUmowy,
        Zatrudnienie = Umowa
    }
}
