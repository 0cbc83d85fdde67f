/*
 * Contract with one call that returns a StatusAkcji describing an action.
 */
namespace LoginManagerServiceContracts
{

    public interface IPostepAkcji
    {
        StatusAkcji OczekujZmianyStatusu();
    }
}
