namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    /// <summary>
    /// Suma dni i godzin roboczych absencji (KPAbsenc.DajSumeDniGodzRoboczhychDlaNrEwidTrybUdzieleniaTypAbs).
    /// </summary>
    public struct DniGodzRobocze
    {
        public int DniRobocze;
        public WymiarCzasuHMS GodzinyRobocze;
    }
}
