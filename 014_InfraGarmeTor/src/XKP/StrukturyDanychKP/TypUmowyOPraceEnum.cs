namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    /// <summary>
    /// Umowa o pracę podstawowa lub dodatkowa. Wartość to znak zapisywany w kolumnach PodstDodat
    /// ('P' / 'D'), TypUmowyOPrace.Symbol.
    /// </summary>
    public enum TypUmowyOPraceEnum
    {
        /// <summary>Umowa podstawowa</summary>
        Podstawowa = 'P',
        /// <summary>Umowa dodatkowa</summary>
        Dodatkowa = 'D',
        /// <summary>Grupa umów okien składników stałych i zasiłków (CntrlKPPla): podstawowe (Zwykla, EtatForm, Zlecenie, podstawowa) i dodatkowe (UmowaForm, Pelnomocnictwo, dodatkowa)</summary>
        Zwykla = Podstawowa,
        EtatForm = Podstawowa,
        UmowaForm = Dodatkowa,
        Zlecenie = Podstawowa,
        Pelnomocnictwo = Dodatkowa,
        podstawowa = Podstawowa,
        dodatkowa = Dodatkowa,
        /// <summary>Grupy obliczenia zasiłków (CntrlKPPla.PokazZbioroweObliczanieKPPlaZasilki): umowy o pracę liczone w obu,
        /// pozostałe umowy w grupie Umowa, jak okno zasiłków czyta je pod "dodatkowa"</summary>
        Nowe = Podstawowa,
        Umowa = Dodatkowa,
        /// <summary>Umowy podstawowe (grupa umów raportu wewnętrznego ruchu zatrudnienia)</summary>
        Podstawowe = Podstawowa,
        /// <summary>Umowy dodatkowe</summary>
        Dodatkowe = Dodatkowa,
        /// <summary>Grupy umów okna raportu wewnętrznego ruchu zatrudnienia (CntrlRaportyZatrudnieniaWewnetrzne): zapytanie
        /// i nagłówek raportu znają tylko umowy podstawowe i dodatkowe</summary>
        Wszystkie = Podstawowa,
        UmowyOPrace = Dodatkowa,
        /// <summary>Umowa o pracę zgłaszana do PPK (data zatrudnienia w rejestracji uczestnika): umowa podstawowa</summary>
        AnyDimona = Podstawowa,
        /// <summary>Tylko umowa o pracę, gdy osoba nie ma umów do wyboru (plan urlopów, FrmPlanUrlopow: bez edycji)</summary>
        TylkoUmowaOPrace = 'T',
        /// <summary>Podstawa dodatku stażowego wydruku seryjnego (pierwsza proponowana) i grupy umów rocznej karty pracy
        /// ('P' umowa podstawowa, 'D' dodatkowa: KPKUPiC.PodstDodat)</summary>
        Wybor = Podstawowa,
        StazWakacyjny = Dodatkowa,
        UmowaUPrace = Podstawowa,
        UmowaUZlecenie = Dodatkowa
    }
}
