namespace Infra.KP.ListaPlac.Wydruki
{
    /// <summary>
    /// Which month the lists of a cumulated print are summed by: the accounting month or the month of payment.
    /// </summary>
    public enum OkresSumowaniaJakoEnum
    {
        MiesiacObrachunkowy,
        MiesiacWyplaty,
        // The same two values under the names the controller and the prints use.
        McObrach = MiesiacObrachunkowy,
        Obrachunkowy = MiesiacObrachunkowy,
        KalendarzowaNaObrachunkowa = MiesiacObrachunkowy,
        McWyplata = MiesiacWyplaty
    }
}
