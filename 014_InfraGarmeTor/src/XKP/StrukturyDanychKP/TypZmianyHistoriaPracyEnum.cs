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
        Zawieszenie,
        Zatrudnienie,
        Przemieszczenie,
        StazPracy,
        UmowaOPrace,
        Zmiana,
        Rozwiazanie,
        Zaswiadczenie,
        TytulyCivil,
        UmowaStaz
    }
}
