namespace Infra.KP.ListaPlac.Wydruki
{
    /// <summary>
    /// Extra grouping used when a payroll list is printed.
    /// </summary>
    public enum DodatkoweKryteriumPodzialuEnum
    {
        Alfabetycznie,
        WgStrukturyOrg,
        WgGrupZatrudnienia,
        WgStanowiskKosztow
    }
}
