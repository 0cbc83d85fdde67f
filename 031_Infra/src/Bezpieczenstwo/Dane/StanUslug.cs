using System;

namespace Infra.Bezpieczenstwo.Dane
{
    /// <summary>
    /// Stan jednej usługi zarządcy licencji.
    /// </summary>
    [Serializable]
    public class StanUslug
    {
        public string NazwaUslugi { get; set; }
        public string Stan { get; set; }
        public string CechyUslugi { get; set; }
        public string DaneDodatkowe { get; set; }
    }
}
