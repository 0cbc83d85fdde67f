namespace ExternalConnector
{
    /// <summary>
    /// The rest of the contract. Callers reach these members through the remoting proxy; a local
    /// instance, like isAlive, has no application behind it and answers false or null.
    /// </summary>
    public partial class ExternalInterfaceRemoteObject
    {
        public void Kill()
        {
        }

        public bool CzyOstatnieKonto(string konto)
        {
            return false;
        }

        public bool CzyPoprawneKonto(string konto, string okres)
        {
            return false;
        }

        public string WczytajKonto(string tytul, string konto)
        {
            return null;
        }

        public string WczytajKonto(string tytul, string konto, bool tylkoKoncowe)
        {
            return null;
        }

        public bool Ksieguj(string oper)
        {
            return false;
        }

        public bool Ksieguj(string okres, string oper)
        {
            return false;
        }

        public string WybierzKontrahenta(string sySlow, string sykth)
        {
            return null;
        }

        public void SlownikKontrahentow(string sySlow)
        {
        }

        public string ZentenorEdycjaAMDefKontPodzial()
        {
            return null;
        }
    }
}
