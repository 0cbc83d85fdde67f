using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP.Dziedzinowa
{
    /// <summary>
    /// Suma dni i godzin roboczych absencji (KPAbsenc.DajSumeDniGodzRoboczhychDlaNrEwidTrybUdzieleniaTypAbs).
    /// </summary>
    public class DniGodzRobocze
    {
        public int DniRobocze { get; set; }
        public WymiarCzasuHMS GodzinyRobocze { get; set; }
    }
}
