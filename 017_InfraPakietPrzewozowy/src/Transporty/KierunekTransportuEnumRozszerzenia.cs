/*
 * Extension methods giving each transport direction its one-letter stored code (N, W, P) and its
 * Polish display text. KierunekTransportuEnumParser inverts DajKod, so changing a code here also
 * changes what the parser accepts, and codes already stored under the old letter stop parsing.
 */
using System;

namespace Infra.PakietPrzewozowy.Transporty
{
    /// <summary>Klasa rozszerzenia enum'a KierunekTransportuEnum: kod zapisywany w bazie i opis dla osoby.</summary>
    public static class KierunekTransportuEnumRozszerzenia
    {
        // Krótki kod
        public static string DajKod(this KierunekTransportuEnum wartosc)
        {
            switch (wartosc)
            {
                case KierunekTransportuEnum.Nieokreslony: return "N";
                case KierunekTransportuEnum.Wychodzacy: return "W";
                case KierunekTransportuEnum.Przychodzacy: return "P";
                // Reached only by a value outside the three members, such as an integer cast to
                // the enum.
                default: throw new ArgumentException("wartosc");
            }
        }

        // Wartość dostępna do prezentowania osobie
        public static string DajOpis(this KierunekTransportuEnum wartosc)
        {
            switch (wartosc)
            {
                case KierunekTransportuEnum.Nieokreslony: return "Nieokreślony";
                case KierunekTransportuEnum.Wychodzacy: return "Wychodzący";
                case KierunekTransportuEnum.Przychodzacy: return "Przychodzący";
                default: throw new ArgumentException("wartosc");
            }
        }
    }
}
