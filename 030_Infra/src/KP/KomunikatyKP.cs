/*
 * Holds the user-facing Polish messages of the KP module, grouped into the nested static classes
 * KP, KPEWOS, KPZATR and KPEKP. Fixed texts are get-only properties returning a literal, and texts
 * with variable parts are static methods that splice their arguments into the sentence. Every text
 * starts with its code and a period. Some texts rely on XKPConst.DataZerowa, StrukturyDanychKP and
 * XKPCustomFormat, and every date is rendered with ToShortDateString, so it follows the current
 * culture.
 */
using Infra.GarmeTor.XKP;
using StrukturyDanychKP = Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP
{
    public static class KomunikatyKP
    {      
        /// <remarks>
        ///<para>Tematyka</para>
        ///<para>KP - Kadry - Personalna - Moduł ogólny</para>
        /// </remarks>
        public static class KP
        {
            public static string KP001 { get { return "KP001. Nie zaznaczono zapisu w słowniku."; } }
            public static string KP002 { get { return "KP002. wolne"; } }
            /// <summary>
            /// Arguments are joined with +, so a null argument just leaves its place empty instead
            /// of throwing.
            /// </summary>
            public static string KP003(string par_nazwaobiektu) { return "KP003. Wystąpił błąd podczas przygotowania obiektu " + par_nazwaobiektu + " do dalszego przetwarzania."; }
            public static string KP004(string par_nazwaobiektu) { return "KP004. wolne " + par_nazwaobiektu + "."; }
            public static string KP005(string par_nazwaobiektu) { return "KP005. wolny " + par_nazwaobiektu + "."; }
            /// <summary>
            /// Contains a \n, so the message spans two lines when displayed.
            /// </summary>
            public static string KP006(string symbolxnagobew) { return "KP006. Nie zdefiniowano symbolu " + symbolxnagobew + " w słowniku nagłówków obiektów ewidencyjnych.\nObiekt o podanym symbolu nie może być wykorzystany w systemie."; }
            public static string KP007(string symbolxnagobew) { return "KP007. Nie można uruchomić funkcji z powodu błędu - aplikacja nie może zainicjować obiektu XNagObEw dla symbolu " + symbolxnagobew + "."; }
            public static string KP008 { get { return "KP008. Nie można uruchomić funkcji z powodu błędu - aplikacja nie może zainicjować obiektu kolekcji okresów obrachunkowych."; } }
            public static string KP009 { get { return "KP009. Nie wybrano żadnej osoby do dalszego przetwarzania."; } }
            public static string KP010 { get { return "KP010. Rodzaj umowy nie występuje w słowniku."; } }
            /// <summary>
            /// When datazmustawy equals XKPConst.DataZerowa, the date clause is dropped; opistypu X
            /// then gives "KP011. Nie występuje w słowniku podany sposób zakonczenia umowy X.", and
            /// any other date adds " dla daty zmiany ustawy " plus its short date.
            /// </summary>
            public static string KP011(string opistypu, System.DateTime datazmustawy) { return "KP011. Nie występuje w słowniku podany sposób zakonczenia umowy " + opistypu + (datazmustawy==XKPConst.DataZerowa?"":" dla daty zmiany ustawy " + datazmustawy.ToShortDateString()) + "."; }
        }

        /// <remarks>
        ///<para>Tematyka</para>
        ///<para>KPEWOS - Kadry - Personalna - Obiekty ewidencyjne - Osoby - Słownik (Ewidencja Osoby)</para>
        /// </remarks>
        public static class KPEWOS
        {
            /// <summary>
            /// Members keep KP in their names but the text starts with KPEWOS, so
            /// KomunikatyKP.KPEWOS.KP003 and KomunikatyKP.KP.KP003 are different messages; always
            /// qualify them with the nested class.
            /// </summary>
            public static string KP001(string symbolxnagobew) { return "KPEWOS001. wolny"; }
            public static string KP002(string dodatkowyopis) { return "KPEWOS002. Błąd podczas konwersji wartości (" + dodatkowyopis + ")."; }
            /// <summary>
            /// The limit arrives as a ready string, so its formatting is up to the caller.
            /// </summary>
            public static string KP003(string par_zakresdo) { return "KPEWOS003. Numer początkowy przekroczył zakres wartości numerów ewidencyjnych, wynoszący " + par_zakresdo + "."; }
            public static string KP004 { get { return "KPEWOS004. Przekroczony limit kartotek."; } }
            /// <summary>
            /// Both bounds are inserted as given: arguments 1 and 9999 end the text with "od 1 do
            /// 9999.".
            /// </summary>
            public static string KP005(string par_zakresod, string par_zakresdo) { return "KPEWOS005. Numer ewidencyjny przekroczył dopuszczalny zakres wartości od " + par_zakresod + " do " + par_zakresdo + "."; }
            public static string KP006 { get { return "KPEWOS006. Niedozwolony numer kartoteki - ograniczenie zakresu inicjowania nowych numerów."; } }
            public static string KP007 { get { return "KPEWOS007. Numer ewidencyjny został wykorzystany."; } }
            public static string KP008 { get { return "KPEWOS008. Wprowadzono nieprawidłowe dane."; } }
            public static string KP009 { get { return "KPEWOS009. Wystąpił błąd podczas zapisu danych."; } }
            public static string KP010 { get { return "KPEWOS010. Niedopasowana struktura kolekcji wybranych osób."; } }
            public static string KP011 { get { return "KPEWOS011. Nie wybrano żadnej osoby do dalszego przetwarzania."; } }
            public static string KP012 { get { return "KPEWOS012. Nie powiodła się aktualizacja kartoteki danych personalnych."; } }
            public static string KP013 { get { return "KPEWOS013. Niezainicjowany obiekt numeru ewidencyjnego XKOP."; } }
            public static string KP014 { get { return "KPEWOS014. Wczytanie informacji o kontach bankowych wybranej osoby zakończyło się niepowodzeniem."; } }
            public static string KP015 { get { return "KPEWOS015. Wystąpił błąd podczas przygotowania do dalszego przetwarzania danych o wybranym rachunku bankowym."; } }
            public static string KP016 { get { return "KPEWOS016. Wystąpił błąd podczas usuwania wybranego rachunku bankowego."; } }
            public static string KP017 { get { return "KPEWOS017. Nie wybrano rachunku bankowego do dalszego przetwarzania."; } }
        }


        /// <remarks>
        ///<para>Tematyka</para>
        ///<para>KPZATR - Kadry - Personalna - zatrudnienie - umowy</para>
        /// </remarks>
        public static class KPZATR
        {
            public static string KP001 { get { return "KPZATR001. Wczytanie informacji o zawartych umowach, dla wybranej osoby zakończyło się niepowodzeniem."; } }
            public static string KP002 { get { return "KPZATR002. Pokrywające się okresy umowy."; } }
            public static string KP003 { get { return "KPZATR003. Wystąpił błąd podczas anulowania wybranej umowy."; } }
            public static string KP004 { get { return "KPZATR004. Znajdują się umowy zakończone wybranym do usunięcia rodzajem rozwiązania umowy. Usunięcie zapisu ze słownika nie jest możliwe."; } }
            public static string KP005 { get { return "KPZATR005. Niezainicjowany obiekt umowy."; } }
            /// <summary>
            /// opisumowy is appended straight after "umowy" with no space added, so any separator
            /// must come from the argument; an empty string gives "KPZATR006. Nie wskazano umowy.".
            /// </summary>
            public static string KP006(string opisumowy) { return "KPZATR006. Nie wskazano umowy" + opisumowy + "."; }
            public static string KP007 { get { return "KPZATR007. Wczytanie informacji o historii zmian warunków zatrudnienia wybranej umowy zakończyło się niepowodzeniem."; } }
            public static string KP008 { get { return "KPZATR008. Wczytanie informacji o historii zmian warunków wynagrodzenia wybranej umowy zakończyło się niepowodzeniem."; } }
            public static string KP009 { get { return "KPZATR009. Nie wskazano zapisu w historii umowy pracownika."; } }
            /// <summary>
            /// The change date goes in as a current-culture short date.
            /// </summary>
            public static string KP010(System.DateTime datazmiany) { return "KPZATR010. Wystąpił błąd podczas usuwania zapisu z historii pracy z dnia " + datazmiany.ToShortDateString() + "."; }
            public static string KP011(string symbol, System.DateTime datazmiany) { return "KPZATR011. Wystąpił błąd podczas usuwania składnika " + symbol + " z historii wynagrodzenia z dnia " + datazmiany.ToShortDateString() + "."; }
            public static string KP012 { get { return "KPZATR012. Nie wskazano zapisu w historii wynagrodzenia pracownika."; } }
            public static string KP013 { get { return "KPZATR013. Wystąpił błąd podczas inicjowania nowej umowy."; } }
            public static string KP014 { get { return "KPZATR014. Data zmiany wykracza poza okres umowy."; } }
            public static string KP015 { get { return "KPZATR015. Wybrana osoba nie posiada żadnej umowy."; } }
            public static string KP016 { get { return "KPZATR016. Wystąpił błąd podczas obliczania bilansu limitów urlopów."; } }
            /// <summary>
            /// A null typumowy_opis is replaced by "PUSTY - NIEOKREŚLONY TYP UMOWY" and a null
            /// rodzajumowy_opis by an empty string, and an empty one drops the bracketed part.
            /// Example: A and B give "...wg rodzaju umowy: A (B).", while A and null give "...wg
            /// rodzaju umowy: A.".
            /// </summary>
            public static string KP017(System.DateTime data, string typumowy_opis, string rodzajumowy_opis) { 
                typumowy_opis = (typumowy_opis == null?"PUSTY - NIEOKREŚLONY TYP UMOWY": typumowy_opis);
                rodzajumowy_opis = (rodzajumowy_opis == null? "": rodzajumowy_opis);
                return "KPZATR017. Nie można ustalić warunków zatrudnienia na dzień " + data.ToShortDateString() + " wg rodzaju umowy: " + typumowy_opis + ((rodzajumowy_opis.Length<1)?"":" (" + rodzajumowy_opis + ")" ) + "."; 
            }
            /// <summary>
            /// Reads the Opis of ZakonczenieUmowy on every call and upper-cases it with the current
            /// culture, so the text follows that description at run time.
            /// </summary>
            public static string KP018 { get { return "KPZATR018. Zadanie obliczenia ekwiwalentu limitu absencji może zostać wykonane dla zapisu typu " + StrukturyDanychKP.TypZmianyLimityAbsencji.ZakonczenieUmowy.Opis.ToUpper() + "."; } }
            public static string KP019 { get { return "KPZATR019. Osoba nie posiada ważnej umowy w wybranym roku."; } }
            public static string KP020 { get { return "KPZATR020. Wystąpił błąd zmiany cech umowy."; } }
            public static string KP021 { get { return "KPZATR021. Nie wybrano osoby."; } }
            public static string KP022 { get { return "KPZATR022. Osoba nie posiada umowy spełniającej wybrane kryteria."; } }
            public static string KP023 { get { return "KPZATR023. Umowa zakończona – nie można zmienić cech umowy."; } }
            public static string KP024 { get { return "KPZATR024. Wcześniejsza umowa nie jest zakończona – nie można dopisać nowej umowy."; } }
        }

        /// <remarks>
        ///<para>Tematyka</para>
        ///<para>KPEKP - Kadry - Personalna - Ewidencja Koordynacji Pracy</para>
        /// </remarks>
        public static class KPEKP
        {
            public static string KP001 { get { return "KPEKP001. Błędna godzina rozpoczęcia."; } }
            public static string KP002 { get { return "KPEKP002. Błędna godzina zakończenia."; } }
            public static string KP003 { get { return "KPEKP003. Czas absencji godzinowej wykracza poza jedną dobę."; } }
            /// <summary>
            /// dodatkowy_opis must not be null, since its Length is read; empty gives "KPEKP004.
            /// Data niezgodna z wybranym rokiem.", while "od" gives "KPEKP004. Data od niezgodna z
            /// wybranym rokiem.".
            /// </summary>
            public static string KP004(string dodatkowy_opis) { return "KPEKP004. Data " + (dodatkowy_opis.Length > 0 ? dodatkowy_opis + " " : "") + "niezgodna z wybranym rokiem."; }
            /// <summary>
            /// Same insertion rule as KP004: empty leaves just "Data", and otherwise the text and a
            /// space follow it.
            /// </summary>
            public static string KP005(string dodatkowy_opis) { return "KPEKP005. Data " + (dodatkowy_opis.Length > 0 ? dodatkowy_opis + " " : "") + "poza okresem ważności umowy."; }
            /// <summary>
            /// Reads dataOd, dataDo and kodAbsencji of the given record; both dates are read
            /// through .Value, so they must hold values.
            /// </summary>
            public static string KP006(Dziedzinowa.KPAbsenc kpabsenc) { return "KPEKP006. Okres absencji pokrywa się z zarejestrowaną nieobecnością w dniach " + kpabsenc.dataOd.Value.ToShortDateString() + " do " + kpabsenc.dataDo.Value.ToShortDateString() + ", o symbolu " + kpabsenc.kodAbsencji + "."; }
            /// <summary>
            /// Times are formatted by XKPCustomFormat.ShortTime4Expression, with the start date in
            /// brackets. "(w następnym dniu)" is added only when the end date is the day right
            /// after the start date, for example a start at 22:00 on the 5th and an end at 02:00 on
            /// the 6th.
            /// </summary>
            public static string KP007(Dziedzinowa.KPAbsenc kpabsenc) { return "KPEKP007. Czas absencji pokrywa się z zarejestrowaną nieobecnością w godzinach " + Infra.GarmeTor.XKP.Pomocnicze.XKPCustomFormat.ShortTime4Expression(kpabsenc.godzRozpocz.Value) + " (" + kpabsenc.godzRozpocz.Value.ToShortDateString() + ")" + " do " + Infra.GarmeTor.XKP.Pomocnicze.XKPCustomFormat.ShortTime4Expression(kpabsenc.godzZakoncz.Value) + ((kpabsenc.godzRozpocz.Value.Date.AddDays(1) == kpabsenc.godzZakoncz.Value.Date) ? "(w następnym dniu)" : "") + ", o symbolu " + kpabsenc.kodAbsencji + "."; }
            /// <summary>
            /// A non-empty dodatkowy_opis goes on a new line with a closing period; an empty one
            /// adds nothing, and null fails when Length is read.
            /// </summary>
            public static string KP008(string dodatkowy_opis) { return "KPEKP008. Nieprawidłowa data rozpoczęcia absencji." + (dodatkowy_opis.Length > 0 ? "\n" + dodatkowy_opis + "." : ""); }
        }
    }
}
