namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    /// <summary>
    /// Sposób liczenia czasu absencji.
    /// </summary>
    public enum CzasAbsencjiEnum
    {
        Dzienna,
        Godzinowa,
        GodzinyCalkowite,
        Zakładowa,
        Dniowa,
        DniowaWielodniowa,
        CalyRozpoczetyPrzedzial
    }
}
