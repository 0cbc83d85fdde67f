namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    /// <summary>
    /// Umowa o pracę podstawowa lub dodatkowa. Wartość to znak zapisywany w kolumnach PodstDodat
    /// ('P' / 'D'), równy pierwszej literze nazwy (TypUmowyOPrace.Symbol).
    /// </summary>
    public enum TypUmowyOPraceEnum
    {
        /// <summary>Umowa podstawowa</summary>
        Podstawowa = 'P',
        /// <summary>Umowa dodatkowa</summary>
        Dodatkowa = 'D',
        /// <summary>Umowy podstawowe (grupa umów raportu wewnętrznego ruchu zatrudnienia)</summary>
        Podstawowe = Podstawowa,
        /// <summary>Umowy dodatkowe</summary>
        Dodatkowe = Dodatkowa,
        /// <summary>Wszystkie umowy o pracę: podstawowe i dodatkowe</summary>
        Wszystkie = 'W',
        /// <summary>Umowy o pracę</summary>
        UmowyOPrace = 'U',
        /// <summary>Tylko umowa o pracę, gdy osoba nie ma umów do wyboru (plan urlopów, FrmPlanUrlopow: bez edycji)</summary>
        TylkoUmowaOPrace = 'T'
    }
}
