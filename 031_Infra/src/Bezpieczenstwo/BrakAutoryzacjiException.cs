using System;

namespace Infra.Bezpieczenstwo
{
    /// <summary>
    /// Operacja nie została autoryzowana przez zarządcę licencji. Każde utworzenie wyjątku
    /// zapala flagę BrakAutoryzacjiOccured, którą diagnostyka aplikacji głównej zgłasza i gasi.
    /// </summary>
    [Serializable]
    public class BrakAutoryzacjiException : Exception
    {
        public static bool BrakAutoryzacjiOccured;

        public BrakAutoryzacjiException(string message) : base(message)
        {
            BrakAutoryzacjiOccured = true;
        }
    }
}
