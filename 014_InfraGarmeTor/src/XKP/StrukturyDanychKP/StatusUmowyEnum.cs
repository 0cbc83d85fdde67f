namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    /// <summary>Grupa osób wg statusu umowy (kody w KpEnumRozszerzenia.DajKod: "", P, U, T, S, O).</summary>
    public enum StatusUmowyEnum
    {
        /// <summary>Wszyscy</summary>
        Wszyscy,
        /// <summary>Pracownicy</summary>
        Pracownicy,
        /// <summary>Uczniowie</summary>
        Uczniowie,
        /// <summary>Pracownicy tymczasowi</summary>
        Tymczasowi,
        /// <summary>Stażyści</summary>
        Stazysci,
        /// <summary>Osoby obce</summary>
        OsobyObce,
        /// <summary>Wszyscy (nazwy grup osób w WewRaportMiesiecznyWarunki.DajOpisSlowny: W, P, U, T, S, O)</summary>
        wszyscy = Wszyscy,
        /// <summary>Pracownicy</summary>
        pracownicy = Pracownicy,
        /// <summary>Uczniowie</summary>
        uczniowie = Uczniowie,
        /// <summary>Tymczasowi</summary>
        tymczasowi = Tymczasowi,
        /// <summary>Stażyści</summary>
        stazysci = Stazysci,
        /// <summary>Obcy</summary>
        obcy = OsobyObce,
        /// <summary>Wszystkie umowy (raport wewnętrzny ruchu zatrudnienia)</summary>
        Wszystkie = Wszyscy,
        /// <summary>Umowy aktywne</summary>
        Aktywne,
        /// <summary>Umowy zakończone</summary>
        Zakończone,
        /// <summary>Umowy nowe</summary>
        Nowe,
        /// <summary>Umowy wyłączone z listy rejestrów</summary>
        WylaczoneZListyRejestrow,
        /// <summary>Grupy osób pod nazwami raportu miesięcznego zatrudnienia (RaportMiesiecznyWarunki.DajOpisSlowny)</summary>
        SAreg = Pracownicy,
        Tymcz = Tymczasowi,
        Staz = Stazysci,
        Obcy = OsobyObce,
        /// <summary>Stany umów o pracę raportu miesięcznego zatrudnienia (CntrlRaportyZatrudnienia): aktywne (wszystkie stany), obowiązujące, zawieszone, w stanie spoczynku, na delegacji</summary>
        Aktywny,
        Obowiazuje,
        Zawieszona,
        StanSpoczynku,
        NaDelegacji,
        /// <summary>Umowy cywilnoprawne (raport miesięczny zatrudnienia)</summary>
        Cywilnoprawna,
        /// <summary>Stany umów raportu przyjęć i zwolnień (CntrlRaportyZatrudnieniaPrzyjZwol): rozwiązane, w trakcie rozwiązania, wakat, zawieszone, cywilnoprawne</summary>
        Rozwiazane,
        Rozwiazanie,
        Wakat,
        Zawieszone,
        UmowaCywilnoprawna,
        /// <summary>Statusy zatrudnionych okna wyliczenia urlopów (OknoDanychWyliczUrlop): kodem jest pierwsza litera nazwy</summary>
        UmowaoPracę,
        /// <summary>Umowa zlecenie</summary>
        UmowaZlecenie,
        /// <summary>Umowa o dzieło</summary>
        UmowaoDzieło,
        /// <summary>Pracownicy tymczasowi</summary>
        Pracownicytymczasowi,
        /// <summary>Osoba bez umowy o pracę (CtrlKPZATR_UP po usunięciu ostatniej umowy): status 'O', jak nowa osoba w KPEWOS_N</summary>
        NieZatrudniony = OsobyObce
    }
}
