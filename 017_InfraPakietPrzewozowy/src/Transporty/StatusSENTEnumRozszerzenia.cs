/*
 * Extension methods giving each SENT declaration status a short code and a Polish description for
 * the user. The descriptions name the SENT messages that lead to each status: SENT_100 sent or
 * confirmed, SENT_102 missing, sent or confirmed by SENT_112, and an error reported by SENT_500.
 * Both methods cover all eight members and throw ArgumentException for any other value.
 */
using System;

namespace Infra.PakietPrzewozowy.Transporty
{
    /// <summary>Klasa rozszerzenia enum'a StatusSENTEnum: kod zapisywany w bazie i opis dla osoby.</summary>
    public static class StatusSENTEnumRozszerzenia
    {
        // Krótki kod
        public static string DajKod(this StatusSENTEnum wartosc)
        {
            switch (wartosc)
            {
                // The unknown status is coded as a single question mark; every other code is
                // letters or letters with a message number.
                case StatusSENTEnum.Nieznany: return "?";
                case StatusSENTEnum.NieZgloszono: return "NZ";
                case StatusSENTEnum.WyslanoSent100: return "W100";
                case StatusSENTEnum.PotwierdzonoSent100: return "P100";
                case StatusSENTEnum.NieWyslanoSent102: return "NW102";
                case StatusSENTEnum.NiePotwierdzonoSent102: return "NP102";
                case StatusSENTEnum.PotwierdzonoSent102: return "P102";
                case StatusSENTEnum.Bledny: return "B";
                // Reached only by a value outside the eight members, such as an integer cast to
                // the enum.
                default: throw new ArgumentException("wartosc");
            }
        }

        // Wartość dostępna do prezentowania osobie
        public static string DajOpis(this StatusSENTEnum wartosc)
        {
            switch (wartosc)
            {
                case StatusSENTEnum.Nieznany: return "Nieznany";
                case StatusSENTEnum.NieZgloszono: return "Nie zgłoszono (brak SENT_100)";
                case StatusSENTEnum.WyslanoSent100: return "Wysłano SENT_100, brak odpowiedzi";
                case StatusSENTEnum.PotwierdzonoSent100: return "Zgłoszenie zarejestrowane (numer SENT nadany)";
                case StatusSENTEnum.NieWyslanoSent102: return "Nie wysłano uzupełnienia przewoźnika SENT_102";
                case StatusSENTEnum.NiePotwierdzonoSent102: return "Wysłano SENT_102, brak potwierdzenia";
                case StatusSENTEnum.PotwierdzonoSent102: return "SENT_102 potwierdzony (SENT_112)";
                case StatusSENTEnum.Bledny: return "Błąd zgłoszenia (SENT_500)";
                default: throw new ArgumentException("wartosc");
            }
        }
    }
}
