using System;

namespace Infra.Bezpieczenstwo.Dane
{
    /// <summary>
    /// Licencjobiorca systemu INFRA: identyfikator licencji i kontrahent ("słownik-symbol").
    /// </summary>
    [Serializable]
    public class DaneLicencjiInfra
    {
        public string IdLicencji { get; set; }
        public string IdKth { get; set; }
        public string NazwaKth { get; set; }
    }
}
