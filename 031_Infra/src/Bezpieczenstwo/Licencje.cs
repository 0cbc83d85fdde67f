using System.Collections.Generic;

namespace Infra.Bezpieczenstwo
{
    /// <summary>
    /// Systemy licencjonowane w bieżącej sesji i dostawca logowania aplikacji głównej.
    /// </summary>
    public static class Licencje
    {
        public static List<string> licencje = new List<string>();
        public static IApplicationLoginProvider loginProvider;
    }
}
