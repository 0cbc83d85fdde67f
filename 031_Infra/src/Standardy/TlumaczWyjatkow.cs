using System;
using System.Text.RegularExpressions;

namespace Infra.Standardy
{
    /// <summary>
    /// Przekłada wyjątek bazy danych (także opakowany w InnerException) na komunikat dla użytkownika: powtórzony
    /// klucz, naruszenie klucza obcego (tabela główna i powiązana) lub inne ograniczenie. Czyta treść komunikatu
    /// serwera SQL (i SQLite); wyjątek innego rodzaju daje RodzajBleduDanych.Nieznany.
    /// </summary>
    public static class TlumaczWyjatkow
    {
        public static TlumaczenieWyjatku DajTlumaczenie(Exception wyjatek)
        {
            for (Exception ex = wyjatek; ex != null; ex = ex.InnerException)
            {
                string msg = ex.Message ?? String.Empty;
                Match m = Regex.Match(msg, @"(?:PRIMARY KEY|UNIQUE KEY) constraint '[^']*'\. Cannot insert duplicate key in object '(?:\w+\.)?([^']+)'");
                if (!m.Success) m = Regex.Match(msg, @"UNIQUE constraint failed: (\w+)\.");
                if (m.Success)
                    return new TlumaczenieWyjatku { RodzajBledu = RodzajBleduDanych.PowtorzonyKlucz, Wiadomosc = "Taki zapis już istnieje (powtórzony klucz).", TabelaGlowna = m.Groups[1].Value };

                m = Regex.Match(msg, @"conflicted with the (FOREIGN KEY|REFERENCE) constraint ""[^""]*""\..*table ""(?:\w+\.)?([^""]+)""");
                if (m.Success)
                {
                    // Przy INSERT/UPDATE tabela z komunikatu jest tabelą główną, przy DELETE powiązaną.
                    bool wstawianie = m.Groups[1].Value == "FOREIGN KEY";
                    return new TlumaczenieWyjatku
                    {
                        RodzajBledu = RodzajBleduDanych.NaruszenieKluczaObcego,
                        Wiadomosc = wstawianie ? "Brak zapisu, do którego odwołują się dane." : "Zapis jest używany w innej tabeli.",
                        TabelaGlowna = wstawianie ? m.Groups[2].Value : null,
                        TabelaPowiazana = wstawianie ? null : m.Groups[2].Value
                    };
                }
                if (msg.Contains("FOREIGN KEY constraint failed"))
                    return new TlumaczenieWyjatku { RodzajBledu = RodzajBleduDanych.NaruszenieKluczaObcego, Wiadomosc = "Naruszenie powiązania między tabelami." };
                if (Regex.IsMatch(msg, @"conflicted with the CHECK constraint|CHECK constraint failed|Cannot insert the value NULL|NOT NULL constraint failed"))
                    return new TlumaczenieWyjatku { RodzajBledu = RodzajBleduDanych.NaruszenieOgraniczenia, Wiadomosc = "Dane naruszają ograniczenie tabeli." };
            }
            return new TlumaczenieWyjatku { RodzajBledu = RodzajBleduDanych.Nieznany };
        }
    }
}
