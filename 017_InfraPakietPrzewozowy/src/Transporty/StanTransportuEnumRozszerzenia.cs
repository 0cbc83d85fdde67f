/*
 * Extension methods giving each transport state a short stored code (N, WP, WY, ZA, AN) and its
 * Polish display text. StanTransportuEnumParser inverts DajKod, and a new outgoing transport is
 * given the code of Wprowadzony, so these codes must stay in step with the data already stored.
 */
using System;

namespace Infra.PakietPrzewozowy.Transporty
{
    /// <summary>Klasa rozszerzenia enum'a StanTransportuEnum: kod zapisywany w bazie i opis dla osoby.</summary>
    public static class StanTransportuEnumRozszerzenia
    {
        // Krótki kod
        public static string DajKod(this StanTransportuEnum wartosc)
        {
            switch (wartosc)
            {
                case StanTransportuEnum.Nieokreslony: return "N";
                case StanTransportuEnum.Wprowadzony: return "WP";
                case StanTransportuEnum.Wyslany: return "WY";
                case StanTransportuEnum.Zakonczony: return "ZA";
                case StanTransportuEnum.Anulowany: return "AN";
                // Reached only by a value outside the five members, such as an integer cast to the
                // enum.
                default: throw new ArgumentException("wartosc");
            }
        }

        // Wartość dostępna do prezentowania osobie
        public static string DajOpis(this StanTransportuEnum wartosc)
        {
            switch (wartosc)
            {
                case StanTransportuEnum.Nieokreslony: return "Nieokreślony";
                case StanTransportuEnum.Wprowadzony: return "Wprowadzony";
                case StanTransportuEnum.Wyslany: return "Wysłany";
                case StanTransportuEnum.Zakonczony: return "Zakończony";
                case StanTransportuEnum.Anulowany: return "Anulowany";
                default: throw new ArgumentException("wartosc");
            }
        }
    }
}
