using System;

namespace Infra.PakietPrzewozowy.Transporty
{
    /// <summary>Klasa rozszerzenia enum'a RIdPodatkowejEnum: kod zapisywany w bazie i opis dla osoby.</summary>
    public static class RIdPodatkowejEnumRozszerzenia
    {
        // Krótki kod
        public static string DajKod(this RIdPodatkowejEnum wartosc)
        {
            switch (wartosc)
            {
                case RIdPodatkowejEnum.NIP: return "NIP";
                case RIdPodatkowejEnum.VATUE: return "VATUE";
                default: throw new ArgumentException("wartosc");
            }
        }

        // Wartość dostępna do prezentowania osobie
        public static string DajOpis(this RIdPodatkowejEnum wartosc)
        {
            switch (wartosc)
            {
                case RIdPodatkowejEnum.NIP: return "Numer NIP";
                case RIdPodatkowejEnum.VATUE: return "Numer VAT UE";
                default: throw new ArgumentException("wartosc");
            }
        }
    }
}
