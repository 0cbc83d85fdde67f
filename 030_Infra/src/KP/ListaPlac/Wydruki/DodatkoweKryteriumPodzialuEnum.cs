namespace Infra.KP.ListaPlac.Wydruki
{
    /// <summary>
    /// Extra grouping used when a payroll list is printed.
    /// </summary>
    public enum DodatkoweKryteriumPodzialuEnum
    {
        Alfabetycznie,
        // Tylko alfabetycznie: bez dodatkowego kryterium podziału (nazwa, pod którą czytają je wydruki).
        Brak = Alfabetycznie,
        WgStrukturyOrg,
        WgGrupZatrudnienia,
        WgStanowiskKosztow
    }
}
