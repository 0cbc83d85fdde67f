namespace Infra.KP.RaportyZatrudnienia.Model
{
    /// <summary>
    /// Zakres zmian raportu miesięcznego zatrudnienia (RaportMiesiecznyWarunki.ZakresZamian): wszystkie zmiany umów,
    /// czy tylko zmiany osób w ewidencji zatrudnionych (wtedy raport podaje też umowy zawarte po zakończonej i
    /// zakończone przed przedłużoną: ruchy E i F).
    /// </summary>
    public enum ZakresZmianEnum
    {
        WszystkieZmianyUmow,
        TylkoZmianyOsobWEwidencjiZatrudnionych
    }
}
