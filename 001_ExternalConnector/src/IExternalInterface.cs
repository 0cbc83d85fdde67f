/*
 * Contract shared by the remote object and its client proxy. All parameters and results are
 * strings or bools, so calls cross the TCP remoting channel without custom types.
 */
namespace ExternalConnector
{
    public interface IExternalInterface
    {
        bool isAlive();
        void Kill();

        bool CzyOstatnieKonto(string konto);
        bool CzyPoprawneKonto(string konto, string okres);
        string WczytajKonto(string tytul, string konto);
        string WczytajKonto(string tytul, string konto, bool tylkoKoncowe);

        bool Ksieguj(string oper);
        bool Ksieguj(string okres, string oper);

        string WybierzKontrahenta(string sySlow, string sykth);
        void SlownikKontrahentow(string sySlow);

        string ZentenorEdycjaAMDefKontPodzial();
    }
}
