/*
 * Converts enum values used by the personnel module into short codes and Polish display texts.
 * Each conversion is a switch with one case per handled value. Every switch except
 * NiepelnosprawnoscEnum.DajKod throws ArgumentException, naming the value, for anything it does
 * not list; that one falls back to "0". DajOpisKod works the other way: it compares a
 * Pokrewienstwo code with DajKod of each PokrewienstwoEnum value and returns the matching DajOpis.
 * OstatnioUzyte is a separate static holder for one shared string.
 */
using System;
using System.Linq;

namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    /// <summary>
    /// These are extension methods, so callers write value.DajKod() or value.DajOpis(). Many
    /// overloads share those names, and C# picks one by the enum type of the value it is called on.
    /// </summary>
    public static class KPEnumRozszerzenia
    {
        /// <summary>
        /// Zwraca kod dla podanej wartości typu TypZmianyHistoriaPracyEnum
        /// </summary>
        /// <param name="typZmiany">Typ zmiany</param>
        /// <returns>string</returns>
        public static string DajKod(this TypZmianyHistoriaPracyEnum typZmiany)
        {
            // All eight one-letter codes differ, so a stored code leads back to a single value.
            // Several are not the first letter of the name: ZmianaWynagrodzenia gives "P" and
            // ZawieszenieUmowy gives "C".
            switch (typZmiany)
            {
                case TypZmianyHistoriaPracyEnum.Umowa:
                    return "U";
                case TypZmianyHistoriaPracyEnum.Aneks:
                    return "A";
                case TypZmianyHistoriaPracyEnum.ZmianaWynagrodzenia:
                    return "P";
                case TypZmianyHistoriaPracyEnum.ZakonczenieUmowy:
                    return "Z";
                case TypZmianyHistoriaPracyEnum.ZawieszenieUmowy:
                    return "C";
                case TypZmianyHistoriaPracyEnum.Informacja:
                    return "I";
                case TypZmianyHistoriaPracyEnum.Rachunek:
                    return "R";
                case TypZmianyHistoriaPracyEnum.Staz:
                    return "S";
                default:
                    throw new ArgumentException("Nieokreślony kod dla typu zmiany: " + typZmiany.ToString());
            }
        }

        /// <summary>
        /// Zwraca kod NKC dla podanej wartości typu TypZmianyHistoriaPracyEnum
        /// </summary>
        /// <param name="typZmiany">Typ zmiany</param>
        /// <returns>string</returns>
        public static string DajKodNKCDOK(this TypZmianyHistoriaPracyEnum typZmiany)
        {
            // Five values get the same code as in DajKod. Umowa, ZakonczenieUmowy and Rachunek get
            // an extra C here: "UC", "ZC" and "RC" instead of "U", "Z" and "R". The two code sets
            // cannot be swapped for each other.
            switch (typZmiany)
            {
                case TypZmianyHistoriaPracyEnum.Umowa:
                    return "UC";
                case TypZmianyHistoriaPracyEnum.Aneks:
                    return "A";
                case TypZmianyHistoriaPracyEnum.ZmianaWynagrodzenia:
                    return "P";
                case TypZmianyHistoriaPracyEnum.ZakonczenieUmowy:
                    return "ZC";
                case TypZmianyHistoriaPracyEnum.ZawieszenieUmowy:
                    return "C";
                case TypZmianyHistoriaPracyEnum.Informacja:
                    return "I";
                case TypZmianyHistoriaPracyEnum.Rachunek:
                    return "RC";
                case TypZmianyHistoriaPracyEnum.Staz:
                    return "S";
                default:
                    throw new ArgumentException("Nieokreślony kod dla typu zmiany: " + typZmiany.ToString());
            }
        }

        /// <summary>
        /// Zwraca opis dla podanej wartości typu TypZmianyHistoriaPracyEnum
        /// </summary>
        /// <param name="typZmiany">Typ zmiany</param>
        /// <returns>string</returns>
        public static string DajOpis(this TypZmianyHistoriaPracyEnum typZmiany)
        {
            // Display names with spaces and Polish letters, for the same eight values that DajKod
            // handles. For example, ZakonczenieUmowy gives "Zakończenie umowy".
            switch (typZmiany)
            {
                case TypZmianyHistoriaPracyEnum.Umowa:
                    return "Umowa";
                case TypZmianyHistoriaPracyEnum.Aneks:
                    return "Aneks";
                case TypZmianyHistoriaPracyEnum.ZmianaWynagrodzenia:
                    return "Zmiana wynagrodzenia";
                case TypZmianyHistoriaPracyEnum.ZakonczenieUmowy:
                    return "Zakończenie umowy";
                case TypZmianyHistoriaPracyEnum.ZawieszenieUmowy:
                    return "Zawieszenie umowy";
                case TypZmianyHistoriaPracyEnum.Informacja:
                    return "Informacja";
                case TypZmianyHistoriaPracyEnum.Rachunek:
                    return "Rachunek";
                case TypZmianyHistoriaPracyEnum.Staz:
                    return "Staż";
                default:
                    throw new ArgumentException("Nieokreślony opis dla typu zmiany: " + typZmiany.ToString());
            }
        }

        /// <summary>
        /// Zwraca opis dla podanej wartości typu TypUmowyEnum
        /// </summary>
        /// <param name="typUmowy">Typ umowy</param>
        /// <returns>string</returns>
        public static string DajOpis(this TypUmowyEnum typUmowy)
        {
            // DajKod and DajKodLiterowy below handle the same five values. A new TypUmowyEnum
            // member needs a case in all three, or each of them throws for it.
            switch (typUmowy)
            {
                case TypUmowyEnum.UmowaOPrace:
                    return "Umowa o pracę";
                case TypUmowyEnum.UmowaZlecenie:
                    return "Umowa zlecenia";
                case TypUmowyEnum.UmowaODzielo:
                    return "Umowa o dzieło";
                case TypUmowyEnum.Inne:
                    return "Inne";
                case TypUmowyEnum.UmowaCywilnoprawna:
                    return "Umowa cywilnoprawna";
                default:
                    throw new ArgumentException("Nieokreślony opis dla typu umowy: " + typUmowy.ToString());
            }
        }

        /// <summary>
        /// Zwraca kod dla podanej wartości typu TypUmowyEnum
        /// </summary>
        /// <param name="typUmowy">Typ umowy</param>
        /// <returns>string</returns>
        public static string DajKod(this TypUmowyEnum typUmowy)
        {
            // Returns the digit strings "1" to "5" written into the switch. They do not come from
            // the enum's underlying numbers, so reordering the enum leaves them unchanged.
            switch (typUmowy)
            {
                case TypUmowyEnum.UmowaOPrace:
                    return "1";
                case TypUmowyEnum.UmowaZlecenie:
                    return "2";
                case TypUmowyEnum.UmowaODzielo:
                    return "3";
                case TypUmowyEnum.Inne:
                    return "4";
                case TypUmowyEnum.UmowaCywilnoprawna:
                    return "5";
                default:
                    throw new ArgumentException("Nieokreślony kod dla typu umowy: " + typUmowy.ToString());
            }
        }

        /// <summary>
        /// Zwraca kod dla podanej wartości typu TypUmowyEnum
        /// </summary>
        /// <param name="typUmowy">Typ umowy</param>
        /// <returns>string</returns>
        public static string DajKodLiterowy(this TypUmowyEnum typUmowy)
        {
            switch (typUmowy)
            {
                case TypUmowyEnum.UmowaOPrace:
                    return "1";
                case TypUmowyEnum.UmowaZlecenie:
                    return "Z";
                case TypUmowyEnum.UmowaODzielo:
                    return "D";
                case TypUmowyEnum.Inne:
                    return "I";
                case TypUmowyEnum.UmowaCywilnoprawna:
                    return "P";
                default:
                    throw new ArgumentException("Nieokreślony kod dla typu umowy: " + typUmowy.ToString());
            }
        }

        /// <summary>
        /// Zwraca kod dla podanej wartości typu TrybNaukiEnum
        /// </summary>
        /// <param name="trybNauki">Tryb nauki</param>
        /// <returns>string</returns>
        public static string DajKod(this TrybNaukiEnum trybNauki)
        {
            // Nieokreslone maps to a single space, not an empty string, so every code here is one
            // character long. TypSzkolyEnum.Nieokreslona, by contrast, gets "".
            switch (trybNauki)
            {
                case TrybNaukiEnum.Dzienne:
                    return "D";
                case TrybNaukiEnum.Wieczorowe:
                    return "W";
                case TrybNaukiEnum.Zaoczne:
                    return "Z";
                case TrybNaukiEnum.Nieokreslone:
                    return " ";
                default:
                    throw new ArgumentException("Nieokreślony kod dla trybu nauki: " + trybNauki.ToString());
            }
        }

        /// <summary>
        /// Zwraca kod dla podanej wartości typu TypSzkolyEnum
        /// </summary>
        /// <param name="typSzkoly">Typ szkoly</param>
        /// <returns>string</returns>
        public static string DajKod(this TypSzkolyEnum typSzkoly)
        {
            // These codes are short display words, not letters. Podstawowa is shortened to
            // "Podst.", while Srednia and Wyzsza give the same full word as their DajOpis.
            // Nieokreslona gives an empty string.
            switch (typSzkoly)
            {
                case TypSzkolyEnum.Podstawowa:
                    return "Podst.";
                case TypSzkolyEnum.Srednia:
                    return "Średnia";
                case TypSzkolyEnum.Wyzsza:
                    return "Wyższa";
                case TypSzkolyEnum.Nieokreslona:
                    return "";
                default:
                    throw new ArgumentException("Nieokreślony kod dla typu szkoły: " + typSzkoly.ToString());
            }
        }

        /// <summary>
        /// Zwraca opis dla podanej wartości typu TypSzkolyEnum
        /// </summary>
        /// <param name="typSzkoly">Typ szkoly</param>
        /// <returns>string</returns>
        public static string DajOpis(this TypSzkolyEnum typSzkoly)
        {
            // Differs from DajKod only for Podstawowa and Nieokreslona, which give the full texts
            // "Podstawowa" and "Nieokreślona" instead of "Podst." and "".
            switch (typSzkoly)
            {
                case TypSzkolyEnum.Podstawowa:
                    return "Podstawowa";
                case TypSzkolyEnum.Srednia:
                    return "Średnia";
                case TypSzkolyEnum.Wyzsza:
                    return "Wyższa";
                case TypSzkolyEnum.Nieokreslona:
                    return "Nieokreślona";
                default:
                    throw new ArgumentException("Nieokreślony opis dla typu szkoły: " + typSzkoly.ToString());
            }
        }
        /// <summary>
        /// Zwraca kod dla podanej wartości typu RodzajWyksztalceniaEnum
        /// </summary>
        /// <param name="rodzaj">Rodzaj wyksztalcenia</param>
        /// <returns>string</returns>
        public static string DajKod(this RodzajWyksztalceniaEnum rodzaj)
        {
            // Two values only, "G" and "R". Any other RodzajWyksztalceniaEnum value throws.
            switch (rodzaj)
            {
                case RodzajWyksztalceniaEnum.Glowne:
                    return "G";
                case RodzajWyksztalceniaEnum.Rownolegle:
                    return "R";
                default:
                    throw new ArgumentException("Nieokreślony kod dla rodzaju wykształcenia: " + rodzaj.ToString());
            }
        }

        /// <summary>
        /// Zwraca opis dla podanej wartości typu RodzajWyksztalceniaEnum
        /// </summary>
        /// <param name="rodzaj">Rodzaj wyksztalcenia</param>
        /// <returns>string</returns>
        public static string DajOpis(this RodzajWyksztalceniaEnum rodzaj)
        {
            // Display texts for the same two values as the codes: "G" goes with "Główne", "R" with
            // "Równoległe".
            switch (rodzaj)
            {
                case RodzajWyksztalceniaEnum.Glowne:
                    return "Główne";
                case RodzajWyksztalceniaEnum.Rownolegle:
                    return "Równoległe";
                default:
                    throw new ArgumentException("Nieokreślony opis dla rodzaju wykształcenia: " + rodzaj.ToString());
            }
        }
        /// <summary>
        /// Zwraca kod dla podanej wartości typu RodzajNagrodyEnum
        /// </summary>
        /// <param name="rodzaj">Rodzaj nagrody</param>
        /// <returns>char</returns>
        public static char DajKod(this RodzajNagrodyEnum rodzaj)
        {
            // Unlike the other DajKod overloads this one returns a char. A caller that needs a
            // string code must convert 'P' or 'I' itself.
            switch (rodzaj)
            {
                case RodzajNagrodyEnum.Pieniezna:
                    return 'P';
                case RodzajNagrodyEnum.Inna:
                    return 'I';
                default:
                    throw new ArgumentException("Nieokreślony kod dla rodzaju nagrody: " + rodzaj.ToString());
            }
        }

        /// <summary>
        /// Zwraca opis dla podanej wartości typu RodzajNagrodyEnum
        /// </summary>
        /// <param name="rodzaj">Rodzaj nagrody</param>
        /// <returns>string</returns>
        public static string DajOpis(this RodzajNagrodyEnum rodzaj)
        {
            // Texts for the same two values as the char code: 'P' goes with "Pieniężna", 'I' with
            // "Inna".
            switch (rodzaj)
            {
                case RodzajNagrodyEnum.Pieniezna:
                    return "Pieniężna";
                case RodzajNagrodyEnum.Inna:
                    return "Inna";
                default:
                    throw new ArgumentException("Nieokreślony opis dla rodzaju wykształcenia: " + rodzaj.ToString());
            }
        }

        /// <summary>
        /// Zwraca kod dla podanej wartości typu StatusMiesiacaEnum
        /// </summary>
        /// <param name="status">Statys miesiaca.</param>
        /// <returns>string</returns>
        public static string DajKod(this StatusMiesiacaEnum status)
        {
            // OtwartyPonownie has the only two-letter code, "OZ", and Wszystkie gives no letter at
            // all. Because "O" is a prefix of "OZ", a test like StartsWith("O") matches both
            // Otwarty and OtwartyPonownie.
            switch (status)
            {
                case StatusMiesiacaEnum.Otwarty:
                    return "O";
                case StatusMiesiacaEnum.OtwartyPonownie:
                    return "OZ";
                case StatusMiesiacaEnum.Zamkniety:
                    return "Z";
                case StatusMiesiacaEnum.Wszystkie:
                    return "";
                default:
                    throw new ArgumentException("Nieokreślony opis dla statusu miesiaca: " + status.ToString());
            }
        }
        
        /// <summary>
        /// Zwraca kod dla podanej wartości typu TypUmowyOPraceEnum
        /// </summary>
        /// <param name="typUmowy">Typ umowy o pracę</param>
        /// <returns>string</returns>
        public static string DajKod(this TypUmowyOPraceEnum typUmowy)
        {
            // One letter per kind: "P" for Podstawowa, "D" for Dodatkowa. Any other value throws.
            switch (typUmowy)
            {
                case TypUmowyOPraceEnum.Podstawowa:
                    return "P";
                case TypUmowyOPraceEnum.Dodatkowa:
                    return "D";
                default:
                    throw new ArgumentException("Nieokreślony kod dla typ umowy o pracę: " + typUmowy.ToString());
            }
        }

        /// <summary>
        /// Zwraca opis dla podanej wartości typu TypUmowyOPraceEnum
        /// </summary>
        /// <param name="typUmowy">Typ umowy o pracę</param>
        /// <returns>string</returns>
        public static string DajOpis(this TypUmowyOPraceEnum typUmowy)
        {
            // Texts for the same two values as DajKod: "P" goes with "Podstawowa", "D" with
            // "Dodatkowa".
            switch (typUmowy)
            {
                case TypUmowyOPraceEnum.Podstawowa:
                    return "Podstawowa";
                case TypUmowyOPraceEnum.Dodatkowa:
                    return "Dodatkowa";
                default:
                    throw new ArgumentException("Nieokreślony opis dla typ umowy o pracę: " + typUmowy.ToString());
            }
        }

        /// <summary>
        /// Zwraca kod dla podanej wartości typu CzasAbsencjiEnum
        /// </summary>
        /// <param name="czas">Czas</param>
        /// <returns>string</returns>
        public static string Dajkod(this CzasAbsencjiEnum czas)
        {
            // This overload is named Dajkod, with a lower-case k. C# names are case-sensitive, so
            // a call written czas.DajKod() does not bind to it.
            switch (czas)
            {
                case CzasAbsencjiEnum.Godzinowa:
                    return "G";
                case CzasAbsencjiEnum.Dzienna:
                    return "D";
                default:
                    throw new ArgumentException("Nieokreślony kod dla czasu absencji: " + czas.ToString());
            }
        }

        /// <summary>
        /// Zwraca kod dla podanej wartości typu TrybUdzieleniaAbsencjiEnum
        /// </summary>
        /// <param name="tryb">Tryb udzielenia</param>
        /// <returns>string</returns>
        public static string DajKod(this TrybUdzieleniaAbsencjiEnum tryb)
        {
            // Zadanie gets "T", not "Z". Nieokreslony gets a single space, so every code here
            // stays one character long.
            switch (tryb)
            {
                case TrybUdzieleniaAbsencjiEnum.Wniosek:
                    return "W";
                case TrybUdzieleniaAbsencjiEnum.Zadanie:
                    return "T";
                case TrybUdzieleniaAbsencjiEnum.Plan:
                    return "P";
                case TrybUdzieleniaAbsencjiEnum.Oddelegowanie:
                    return "O";
                case TrybUdzieleniaAbsencjiEnum.Nieokreslony:
                    return " ";
                default:
                    throw new ArgumentException("Nieokreślony kod dla trybu udzielenia absencji: " + tryb.ToString());
            }
        }

        /// <summary>
        /// Zwraca opis dla podanej wartości typu TrybUdzieleniaAbsencjiEnum
        /// </summary>
        /// <param name="tryb">Tryb udzielenia</param>
        /// <returns>string</returns>
        public static string DajOpis(this TrybUdzieleniaAbsencjiEnum tryb)
        {
            // Nieokreslony gives an empty text here, while DajKod gives it a single space. Zadanie
            // is shown as "Żądanie".
            switch (tryb)
            {
                case TrybUdzieleniaAbsencjiEnum.Wniosek:
                    return "Wniosek";
                case TrybUdzieleniaAbsencjiEnum.Zadanie:
                    return "Żądanie";
                case TrybUdzieleniaAbsencjiEnum.Plan:
                    return "Plan";
                case TrybUdzieleniaAbsencjiEnum.Oddelegowanie:
                    return "Oddelegowanie";
                case TrybUdzieleniaAbsencjiEnum.Nieokreslony:
                    return "";
                default:
                    throw new ArgumentException("Nieokreślony opis dla trybu udzielenia absencji: " + tryb.ToString());
            }
        }

        /// <summary>
        /// Zwraca kod dla podanej wartości typu EUslugiRaportAkcjaEnum
        /// </summary>
        /// <param name="akcja">akcja raportu</param>
        /// <returns>string</returns>
        public static string DajKod(this EUslugiRaportAkcjaEnum akcja)
        {
            // "U" for creating an account and "S" for deleting one. No other action is handled.
            switch (akcja)
            {
                case EUslugiRaportAkcjaEnum.UtworzenieKonta:
                    return "U";
                case EUslugiRaportAkcjaEnum.SkasowanieKonta:
                    return "S";
                default:
                    throw new ArgumentException("Nieokreślony kod dla akcji raportu: " + akcja.ToString());
            }
        }

        /// <summary>
        /// Zwraca opis dla podanej wartości typu EUslugiRaportAkcjaEnum
        /// </summary>
        /// <param name="akcja">akcja raportu</param>
        /// <returns>string</returns>
        public static string DajOpis(this EUslugiRaportAkcjaEnum akcja)
        {
            // Texts for the same two actions as DajKod, which codes them "U" and "S".
            switch (akcja)
            {
                case EUslugiRaportAkcjaEnum.UtworzenieKonta:
                    return "Utworzenie konta";
                case EUslugiRaportAkcjaEnum.SkasowanieKonta:
                    return "Skasowanie konta";
                default:
                    throw new ArgumentException("Nieokreślony opis dla akcji raportu: " + akcja.ToString());
            }
        }

        /// <summary>
        /// Zwraca kod dla podanej wartości typu StatusUmowyEnum.
        /// </summary>
        /// <param name="status">Status umowy.</param>
        /// <returns>string</returns>
        public static string DajKod(this StatusUmowyEnum status)
        {
            // Wszyscy gives String.Empty, and the other five statuses one letter each. For
            // example, Stazysci gives "S" and OsobyObce gives "O".
            switch (status)
            {
                case StatusUmowyEnum.Wszyscy:
                    return String.Empty;
                case StatusUmowyEnum.Pracownicy:
                    return "P";
                case StatusUmowyEnum.Uczniowie:
                    return "U";
                case StatusUmowyEnum.Tymczasowi:
                    return "T";
                case StatusUmowyEnum.Stazysci:
                    return "S";
                case StatusUmowyEnum.OsobyObce:
                    return "O";
                default:
                    throw new ArgumentException("Nieokreślony kod dla statusu umowy: " + status.ToString());
            }
        }

        /// <summary>
        /// Zwraca opis dla podanej wartości typu StatusUmowyEnum.
        /// </summary>
        /// <param name="status">Status umowy.</param>
        /// <returns>string</returns>
        public static string DajOpis(this StatusUmowyEnum status)
        {
            // Wszyscy has the visible text "Wszyscy" here, although DajKod gives it an empty code.
            switch (status)
            {
                case StatusUmowyEnum.Wszyscy:
                    return "Wszyscy";
                case StatusUmowyEnum.Pracownicy:
                    return "Pracownicy";
                case StatusUmowyEnum.Uczniowie:
                    return "Uczniowie";
                case StatusUmowyEnum.Tymczasowi:
                    return "Tymczasowi";
                case StatusUmowyEnum.Stazysci:
                    return "Stażyści";
                case StatusUmowyEnum.OsobyObce:
                    return "Osoby obce";
                default:
                    throw new ArgumentException("Nieokreślony opis dla statusu umowy: " + status.ToString());
            }
        }

        /// <summary>
        /// Zwraca kod dla podanej wartości typu TypZapisuEnum
        /// </summary>
        /// <param name="typZapisu">Typ zapisu</param>
        /// <returns>string</returns>
        public static string DajKod(this TypZapisuEnum typZapisu)
        {
            // The digit strings "0" and "1" are written into the switch; they do not come from the
            // enum's numeric values.
            switch (typZapisu)
            {
                case TypZapisuEnum.ModyfikacjaUzytkownika:
                    return "0";
                case TypZapisuEnum.Generowanie:
                    return "1";
                default:
                    throw new ArgumentException("Nieokreślony kod dla typu zapisu: " + typZapisu.ToString());
            }
        }

        /// <summary>
        /// Zwraca kod dla podanej wartości typu RodzajGodzinPracyEnum
        /// </summary>
        /// <param name="rodzajGodzin">Rodzaj godzin</param>
        /// <returns>string</returns>
        public static string DajKod(this RodzajGodzinPracyEnum rodzajGodzin)
        {
            // The codes are the strings "0" to "3" in case order. For example, CzasGotowosci gives
            // "3".
            switch (rodzajGodzin)
            {
                case RodzajGodzinPracyEnum.Podstawowe:
                    return "0";
                case RodzajGodzinPracyEnum.NadliczbowePlatne:
                    return "1";
                case RodzajGodzinPracyEnum.NadliczboweZaWolne:
                    return "2";
                case RodzajGodzinPracyEnum.CzasGotowosci:
                    return "3";
                default:
                    throw new ArgumentException("Nieokreślony kod dla rodzaju godzin pracy: " + rodzajGodzin.ToString());
            }
        }

        /// <summary>
        /// Zwraca opis dla podanej wartości typu RodzajGodzinPracyEnum
        /// </summary>
        /// <param name="rodzajGodzin">Rodzaj godzin</param>
        /// <returns>string</returns>
        public static string DajOpis(this RodzajGodzinPracyEnum rodzajGodzin)
        {
            // Texts for the four kinds that DajKod codes "0" to "3".
            switch (rodzajGodzin)
            {
                case RodzajGodzinPracyEnum.Podstawowe:
                    return "Podstawowe";
                case RodzajGodzinPracyEnum.NadliczbowePlatne:
                    return "Nadliczbowe płatne";
                case RodzajGodzinPracyEnum.NadliczboweZaWolne:
                    return "Nadliczbowe za wolne";
                case RodzajGodzinPracyEnum.CzasGotowosci:
                    return "Czas gotowości";
                default:
                    throw new ArgumentException("Nieokreślony opis dla rodzaju godzin pracy: " + rodzajGodzin.ToString());
            }
        }

        /// <summary>
        /// Zwraca kod dla podanej wartości typu TypZapisuOdbiorWolnego
        /// </summary>
        /// <param name="odbiorWolnego">Zapis odbioru wolnego</param>
        /// <returns>string</returns>
        public static string DajKod(this TypZapisuOdbiorWolnego odbiorWolnego)
        {
            // Only BO and CzEwidDoAbs are handled, giving "0" and "2". No value maps to "1", and
            // any other value throws.
            switch (odbiorWolnego)
            {
                case TypZapisuOdbiorWolnego.BO:
                    return "0";
                case TypZapisuOdbiorWolnego.CzEwidDoAbs:
                    return "2";
                default:
                    throw new ArgumentException("Nieokreślony kod dla typu odbioru wolnego: " + odbiorWolnego.ToString());
            }
        }

        /// <summary>
        /// Zwraca kod dla podanej wartości typu PoziomSumEnum
        /// </summary>
        /// <param name="poziomSum">Poziom sum</param>
        /// <returns>string</returns>
        public static string DajKod(this PoziomSumEnum poziomSum)
        {
            // "1" for the grand total and "2" for totals by organisational unit. Any other value
            // throws.
            switch (poziomSum)
            {
                case PoziomSumEnum.Ogolem:
                    return "1";
                case PoziomSumEnum.WgKomorekOrg:
                    return "2";
                default:
                    throw new ArgumentException("Nieokreślony kod dla poziomu sum: " + poziomSum.ToString());
            }
        }

        /// <summary>
        /// Zwraca opis dla podanej wartości typu PoziomSumEnum
        /// </summary>
        /// <param name="poziomSum">Poziom sum</param>
        /// <returns>string</returns>
        public static string DajOpis(this PoziomSumEnum poziomSum)
        {
            // Texts for the same two levels that DajKod codes "1" and "2".
            switch (poziomSum)
            {
                case PoziomSumEnum.Ogolem:
                    return "Ogółem";
                case PoziomSumEnum.WgKomorekOrg:
                    return "Wg komórek organizacyjnych";
                default:
                    throw new ArgumentException("Nieokreślony opis dla poziomu sum: " + poziomSum.ToString());
            }
        }

        /// <summary>
        /// Zwraca opis dla podanej wartości typu UporzadkowanieOsobEnum
        /// </summary>
        /// <param name="uporzadkowanie">Uporządkowanie osób</param>
        /// <returns>string</returns>
        public static string DajOpis(this UporzadkowanieOsobEnum uporzadkowanie)
        {
            // Only a description exists for UporzadkowanieOsobEnum; this class has no DajKod
            // overload for it.
            switch (uporzadkowanie)
            {
                case UporzadkowanieOsobEnum.Alfabetycznie:
                    return "Alfabetycznie";
                case UporzadkowanieOsobEnum.NrEwid:
                    return "Wg numeru ewidencyjnego";
                default:
                    throw new ArgumentException("Nieokreślony opis dla uporzadkowania osob: " + uporzadkowanie.ToString());
            }
        }

        /// <summary>
        /// Two-digit codes grouped by their first digit. 0 is the spouse, 1 a child, 2 a
        /// grandchild, 3 parents and step-parents, 4 grandparents, 5 adopting persons and 6 other
        /// relatives; "99" covers everyone else. The leading zero is part of the code: malzonek is
        /// "01", not "1".
        /// </summary>
        public static string DajKod(this PokrewienstwoEnum pokrew)
        {
            switch (pokrew)
            {
                case PokrewienstwoEnum.malzonek: return "01";
                case PokrewienstwoEnum.dziecko: return "11";
                case PokrewienstwoEnum.wnuk: return "21";
                case PokrewienstwoEnum.matka: return "30";
                case PokrewienstwoEnum.ojciec: return "31";
                case PokrewienstwoEnum.macocha: return "32";
                case PokrewienstwoEnum.ojczym: return "33";
                case PokrewienstwoEnum.babka: return "40";
                case PokrewienstwoEnum.dziadek: return "41";
                case PokrewienstwoEnum.osobyprzysposabiajace: return "50";
                case PokrewienstwoEnum.innikrewni: return "60";
                case PokrewienstwoEnum.pozostaleosoby: return "99";
                default:
                    throw new ArgumentException("Nieokreślony kod dla pokrewieństwa: " + pokrew.ToString());
            }
        }

        /// <summary>
        /// Looks up a description by code. For each PokrewienstwoEnum value it compares DajKod()
        /// with pokrew.Kod as strings and returns the first match's DajOpis. For example, "31"
        /// returns "Ojciec", while "1" or "07" match nothing and return "".
        /// </summary>
        public static string DajOpisKod(this Pokrewienstwo pokrew)
        {
            // Enum.GetValues lists every enum member, and foreach casts each boxed value back to
            // PokrewienstwoEnum. If a member has no case in DajKod, the loop throws
            // ArgumentException when it reaches that member, before any later match.
            foreach (PokrewienstwoEnum p in Enum.GetValues(typeof(PokrewienstwoEnum)).Cast<object>().ToArray())
            {
                if (p.DajKod() == pokrew.Kod)
                    return p.DajOpis();
            }
            // Reached when no member's code equals pokrew.Kod.
            return "";
        }

        /// <summary>
        /// Long descriptions for the twelve relations. DajOpisKod also returns these texts for a
        /// matching code.
        /// </summary>
        public static string DajOpis(this PokrewienstwoEnum pokrew)
        {
            switch (pokrew)
            {
                case PokrewienstwoEnum.malzonek: return "Małżonek";
                case PokrewienstwoEnum.dziecko: return "Dziecko własne, przysposobione lub dziecko drugiego małżonka";
                case PokrewienstwoEnum.wnuk: return "Wnuk lub dziecko obce przyjęte na wychowanie";
                case PokrewienstwoEnum.matka: return "Matka";
                case PokrewienstwoEnum.ojciec: return "Ojciec";
                case PokrewienstwoEnum.macocha: return "Macocha";
                case PokrewienstwoEnum.ojczym: return "Ojczym";
                case PokrewienstwoEnum.babka: return "Babcia";
                case PokrewienstwoEnum.dziadek: return "Dziadek";
                case PokrewienstwoEnum.osobyprzysposabiajace: return "Osoby przysposabiające osoby ubezpieczone";
                case PokrewienstwoEnum.innikrewni: return "Inni krewni wstępni pozostający we wspólnym gosp. dom. nie objęci obow. ubezp.";
                case PokrewienstwoEnum.pozostaleosoby: return "Pozostałe osoby";
                default:
                    throw new ArgumentException("Nieokreślony opis dla dla pokrewieństwa: " + pokrew.ToString());
            }
        }

        /// <summary>
        /// Only a description exists for WariantRaportuEnum. It covers three values, and any other
        /// value throws.
        /// </summary>
        public static string DajOpis(this WariantRaportuEnum wariantRaportu)
        {
            switch (wariantRaportu)
            {
                case WariantRaportuEnum.Zbiorczy:
                    return "Zbiorczy";
                case WariantRaportuEnum.Imienny:
                    return "Imienny";
                case WariantRaportuEnum.Statystyka:
                    return "Statystyka";
                default:
                    throw new ArgumentException("Nieokreślony opis dla wariantu raportu: " + wariantRaportu.ToString());
            }
        }

        /// <summary>
        /// Codes "0" to "4" for the degrees of disability, from none to a ruling issued before age
        /// 16.
        /// </summary>
        public static string DajKod(this NiepelnosprawnoscEnum stopien)
        {
            switch (stopien)
            {
                case NiepelnosprawnoscEnum.brak: return "0";
                case NiepelnosprawnoscEnum.lekki: return "1";
                case NiepelnosprawnoscEnum.umiarkowany: return "2";
                case NiepelnosprawnoscEnum.znaczny: return "3";
                case NiepelnosprawnoscEnum.orzeczenieDo16RZ: return "4";
                // The only switch here with no exception: an unlisted value gets "0", the same
                // code as brak.
                default: return "0";
            }
        }

        /// <summary>
        /// Unlike DajKod, this throws for an unlisted value. A value that DajKod quietly turns into
        /// "0" can still fail here.
        /// </summary>
        public static string DajOpis(this NiepelnosprawnoscEnum stopien)
        {
            switch (stopien)
            {
                case NiepelnosprawnoscEnum.brak: return "Nie posiada orzeczenia o niepełnosprawności";
                case NiepelnosprawnoscEnum.lekki: return "Stopień lekki";
                case NiepelnosprawnoscEnum.umiarkowany: return "Stopień umiarkowany";
                case NiepelnosprawnoscEnum.znaczny: return "Stopień znaczny";
                case NiepelnosprawnoscEnum.orzeczenieDo16RZ: return "Orzecz. o niep. wydane osobom do 16 r. ż.";
                default:
                    throw new ArgumentException("Nieokreślony opis dla stopnia niepełnosprawności: " + stopien.ToString());
            }
        }
    }

    /// <summary>
    /// One "last used" position-type symbol kept for the whole process. Every set overwrites the
    /// previous value for all readers.
    /// </summary>
    public static class OstatnioUzyte
    {
        /// <summary>
        /// Starts as a single space, not an empty string, until something sets it.
        /// </summary>
        private static string symbolRodzajuStanowiska = " ";
        public static string SymbolRodzajuStanowiska 
        { 
            get { return symbolRodzajuStanowiska; } 
            set { symbolRodzajuStanowiska = value; } 
        }
    }
}
