namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    /// <summary>
    /// Typ umowy. Wartość liczbowa to cyfra zapisywana w kolumnach TypUmowy ('1' - umowa o pracę ...),
    /// zgodnie z KpEnumRozszerzenia.DajKod i TypUmowy.Symbol.
    /// </summary>
    public enum TypUmowyEnum
    {
        /// <summary>Typ jeszcze nie wybrany (poprzednie warunki okien raportów zatrudnienia)</summary>
        Nieokreslony = 0,
        Null = Nieokreslony,
        /// <summary>Umowa o pracę</summary>
        UmowaOPrace = 1,
        /// <summary>Umowa zlecenie</summary>
        UmowaZlecenie = 2,
        /// <summary>Umowa o dzieło</summary>
        UmowaODzielo = 3,
        /// <summary>Inne umowy</summary>
        Inne = 4,
        /// <summary>Umowa cywilnoprawna</summary>
        UmowaCywilnoprawna = 5,
        /// <summary>Słownik rodzajów umów o pracę: typ umowy o pracę</summary>
        RodzajeUmowOPrace = UmowaOPrace,
        /// <summary>Słownik rodzajów umów cywilnoprawnych (wszystkie typy poza umową o pracę): pod typem umowy zlecenie</summary>
        RodzajeUmowCywilnoprawnych = UmowaZlecenie,
        /// <summary>Umowa zlecenie</summary>
        Zlecenie = UmowaZlecenie,
        /// <summary>Umowa o pracę (limity absencji, KPZATR_LIMITYABS)</summary>
        OPrace = UmowaOPrace,
        /// <summary>Składniki stałe, zasiłki (CntrlKPPla): umowa o pracę (UoP, Typ1) i umowy cywilnoprawne (UmowaCW, UZ, Typ3: typy inne niż '1')</summary>
        UoP = UmowaOPrace,
        UZ = UmowaZlecenie,
        UmowaCW = UmowaZlecenie,
        Typ1 = UmowaOPrace,
        Typ3 = UmowaODzielo,
        /// <summary>Umowa o pracę (etat): absencje z wniosków urlopowych e-usługi (Import.EInfra.CntrlEInfra)</summary>
        KodEtatu = UmowaOPrace,
        /// <summary>Umowa o pracę (zatrudnienie): umowa z uprawnieniami zawodowymi (alert CntrlKPKUPICKontrola)</summary>
        Zatrudnienie = UmowaOPrace,
        /// <summary>Umowa o pracę (karta czasu pracy, CntrlFrmRenreDor)</summary>
        PrawaPracyOPrace = UmowaOPrace,
        /// <summary>Filtr umów: umowy o pracę (typ '1')</summary>
        cpl = UmowaOPrace,
        /// <summary>Zestawy dokumentów do umów cywilnoprawnych (FrmKPZDokU): umowa o dzieło</summary>
        UmowaUPiD = UmowaODzielo,
        /// <summary>Zestawy dokumentów do umów cywilnoprawnych: umowa zlecenie</summary>
        UmowaUZlecenie = UmowaZlecenie,
        /// <summary>Zestawy dokumentów do umów cywilnoprawnych: umowa cywilnoprawna (o robotę)</summary>
        UmowaORobote = UmowaCywilnoprawna,
        /// <summary>Zestawy dokumentów do umów cywilnoprawnych: inna umowa cywilnoprawna</summary>
        Inna = Inne,
        /// <summary>Umowa pracownicza (o pracę): prawo do urlopu wypoczynkowego (CntrlAbsencje)</summary>
        Pracownicza = UmowaOPrace,
        /// <summary>Umowy o pracę podstawowe (raport ruchu zatrudnienia: typ '1' z PodstDodat 'P')</summary>
        Podstawowa = UmowaOPrace,
        /// <summary>Umowa o pracę: podstawy algorytmu 8 z rejestru list płac P (CntrlKPAlgorytmy)</summary>
        umowaOPrace = UmowaOPrace,
        // e-ZLA (ImportZUS): the contract an absence is assigned to, employment first, then a student's mandate.
        Umowa_o_prace = UmowaOPrace,
        Umowa_zlecenie_stud = UmowaZlecenie,
        /// <summary>Umowy u poprzednich pracodawców (KPObcyPrac): sposoby ich rozwiązania są te umów o pracę</summary>
        Obca = UmowaOPrace,
        /// <summary>Umowa o pracę: wymiary kalendarzy umów listy płac (CntrlListaPlac)</summary>
        O_prace = UmowaOPrace,
        /// <summary>Zakładka wzorców list płac rejestru C (umowy cywilnoprawne)</summary>
        TypUmowyURW = UmowaCywilnoprawna,
        /// <summary>Zakładka wzorców list płac rejestru P (umowy o pracę)</summary>
        TypUmowyUOP = UmowaOPrace,
        /// <summary>Umowa o pracę: rejestr list płac P, zasiłki liczone też dla grupy nowych umów (CntrlKPPla)</summary>
        Umowa = UmowaOPrace,
        /// <summary>Raporty zatrudnienia: umowy o pracę (etat) i cywilnoprawne</summary>
        Etat = UmowaOPrace,
        Cywilne = UmowaCywilnoprawna,
        UmowaCywilnoPrawna = UmowaCywilnoprawna,
        /// <summary>Umowy cywilnoprawne rejestru list płac C (kartoteka zarobkowa, FrmPlaZarobki)</summary>
        Cywiln = UmowaCywilnoprawna,
        /// <summary>Przetwarzanie seryjne dokumentów do umów: umowa o pracę, trzy rodzaje cywilnoprawne i wartość
        /// "wszystkie cywilnoprawne" (TYMCZASOWA = Cywilnoprawne = PracaCywilnoPrawna), którą CntrlPrzetwarzanieSeryjne
        /// rozwija w zlecenie, dzieło i inną; Aneks, UPZ, UPO: dokumenty akceptacji do umowy o pracę</summary>
        PRACA = UmowaOPrace,
        PracaPodstawowa = UmowaOPrace,
        ZLECENIE = UmowaZlecenie,
        O_DZIELO = UmowaODzielo,
        Dzielo = UmowaODzielo,
        INNA = Inne,
        InnaCivil = Inne,
        TYMCZASOWA = UmowaCywilnoprawna,
        Cywilnoprawne = UmowaCywilnoprawna,
        PracaCywilnoPrawna = UmowaCywilnoprawna,
        Aneks = UmowaOPrace,
        UPZ = UmowaOPrace,
        UPO = UmowaOPrace
    }
}
