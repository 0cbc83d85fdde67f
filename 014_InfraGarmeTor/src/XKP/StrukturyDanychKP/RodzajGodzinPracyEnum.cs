/*
 * Lists 25 distinct kinds of work hours, numbered 0 to 24 in order, with no aliases.
 */
namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    /// <summary>
    /// Rodzaj godzin pracy.
    /// </summary>
    public enum RodzajGodzinPracyEnum
    {
        Podstawowe,
        NadliczbowePlatne,
        NadliczboweZaWolne,
        CzasGotowosci,
        NormalneGodziny,
        NadliczbowePozanormatywne,
        GodzinyGotowości,
        NadliczboweODPLATNE,
        NadliczboweNOCLEGOWE,
        NadliczboweNIEODPLATNE,
        EP1OStToP1OSPbR,
        EP1NOStToP1NOPbR,
        EP2OStToP2OSPbR,
        EP2NOStToP2NOPbR,
        Harmonogramowe,
        Gotowosci,
        Etatowanapodstawowa,
        GodzinyNadliczbowe,
        GodzinyNocne,
        CzasPracy,
        CzasPracy_CzasNormalny,
        /// <summary>
        /// noRmalne (21) and podstawowe (22) are separate members, not the same values as
        /// NormalneGodziny (4) or Podstawowe (0).
        /// </summary>
        noRmalne,
        podstawowe,
        Nieprzepracowane,
        Wolne_godziny
    }
}
