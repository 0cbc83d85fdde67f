/*
 * Contract for running a method named by DLL, class and method strings with three string
 * arguments. Run returns nothing, so its outcome is read afterwards through GetBoolResult or
 * GetStringResult.
 */
namespace ExternalConnector
{
    public interface IRunMethodInvoker
    {
        #region "Methods"
        #region "Public Methods"
        void Run(
               string poZalogowaniuUruchomDLL,
               string poZalogowaniuUruchomKlasa,
               string poZalogowaniuUruchomMetoda,
               string poZalogowaniuUruchomArg1,
               string poZalogowaniuUruchomArg2,
               string poZalogowaniuUruchomArg3);

        bool GetBoolResult();
        string GetStringResult();
        #endregion
        #endregion
        void Kill();
    }
}
