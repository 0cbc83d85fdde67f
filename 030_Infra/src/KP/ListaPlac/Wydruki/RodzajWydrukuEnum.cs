namespace Infra.KP.ListaPlac.Wydruki
{
    /// <summary>
    /// Kind of payroll print: one list or lists cumulated, as payslips, cash list, receipt list or summary.
    /// </summary>
    public enum RodzajWydrukuEnum
    {
        PojedynczaPaski,
        PojedynczaKasowa,
        PojedynczaPokwitowaniowa,
        PojedynczaZbiorcza,
        SkumulowanaPaski,
        SkumulowanaKasowa,
        SkumulowanaPokwitowaniowa,
        ZbiorczoMiesiacPaski,
        // The payslips of one list under the name the payslip print and the controller use.
        Pojedyncza = PojedynczaPaski
    }
}
