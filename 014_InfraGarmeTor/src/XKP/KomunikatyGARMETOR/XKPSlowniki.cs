/*
 * Returns the messages of the calendar and limit dictionaries. Texts that need values join them
 * into fixed Polish sentences and print dates as yyyy-MM-dd; the other texts are read-only
 * properties.
 */
using System;

namespace Infra.GarmeTor.XKP.KomunikatyGARMETOR
{
    /// <summary>
    /// Komunikaty słowników kadrowo-płacowych (kalendarze, limity).
    /// </summary>
    public static class XKPSlowniki
    {
        /// <summary>
        /// nrKal is an object, so whatever is passed prints through its ToString and a null prints
        /// as nothing. Only data is formatted.
        /// </summary>
        public static string XKPSL001(object nrKal, DateTime data) { return "Kalendarz nr " + nrKal + " jest zdefiniowany do dnia " + data.ToString("yyyy-MM-dd") + "; nie można go zmienić ani usunąć."; }
        public static string XKPSL002 { get { return "Data końca kalendarza jest niepoprawna."; } }
        public static string XKPSL003 { get { return "Definicja kalendarza została usunięta."; } }
        public static string XKPSL004 { get { return "Cykl musi mieć co najmniej jeden dzień roboczy lub wolny."; } }
        public static string XKPSL005 { get { return "Brak okresów norm w podanym przedziale; sumy nie zostały przeliczone."; } }
        public static string XKPSL006 { get { return "Nieokreślona tablica limitów dla roku."; } }
        public static string XKPSL007(DateTime dataUmowyOd) { return "Brak zdefiniowanego kalendarza obejmującego dzień " + dataUmowyOd.ToString("yyyy-MM-dd") + "."; }
    }
}
