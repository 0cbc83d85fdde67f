namespace Infra.KP.ListaPlac.Wydruki
{
    /// <summary>
    /// Payment method the printed people are chosen by: any, cash or bank transfer.
    /// </summary>
    public enum SposobWyplatyEnum
    {
        Dowolny,
        Gotowka,
        Przelew,
        // Any method, as the controller names it.
        Wszyscy = Dowolny
    }
}
