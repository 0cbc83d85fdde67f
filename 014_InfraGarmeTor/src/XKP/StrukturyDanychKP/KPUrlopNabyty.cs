using System;

namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    /// <summary>
    /// Wymiar urlopu nabyty ze stażu na dzień zmiany (CtrlKPZATR_LIMITYABS.Oblicz_KP_URLOP_NABYTY): tablica i rodzaj stażu,
    /// staż (lata.miesiące), wymiar dla pełnego etatu i dla etatu umowy, następny próg stażu i dzień jego osiągnięcia.
    /// </summary>
    public struct KPUrlopNabyty
    {
        public int NrTablicySt;
        public int RodzStazu;
        public string WymEtatu;
        public decimal Staz;
        public decimal WymNabytyStaz;
        public decimal WymNabytyEtat;
        public decimal StazNast;
        public DateTime StazNastData;
    }
}
