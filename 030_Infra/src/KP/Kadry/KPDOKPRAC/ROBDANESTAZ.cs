/*
 * Builds one object of working values from a KPUPStaz record and a date. The steps run in a fixed
 * order. LICZSTAZ gives the value robStaz. LICZWYMIARST then turns robStaz into a current wymiar
 * and the stazMin and stazMax bounds around it. Those bounds, added to dataCiagl, give two dates.
 * A second LICZWYMIARST call at stazMax gives the next wymiar.
 */
using System;

namespace Infra.KP.Kadry.KPDOKPRAC
{
    public class ROBDANESTAZ
    {
        public int rodzStazu;
        public decimal robStaz;
        public int robNrTStaz;
        public decimal robWymiarS;
        public decimal robStazNast;
        public decimal robStazPop;
        public DateTime robDataZm;
        public DateTime robDataOstZm;
        public decimal robWymiarNast;

        /// <summary>
        /// dataUpr must have a value, because .Value on an empty nullable throws
        /// InvalidOperationException before any field is set.
        /// </summary>
        public ROBDANESTAZ(Dziedzinowa.KPUPStaz staz, DateTime? dataUpr)
        {
            // Staż
            robStaz = Dziedzinowa.KPUPStaz.LICZSTAZ(staz, dataUpr.Value);
            robNrTStaz = staz.nrTablicySt;
            rodzStazu = staz.rodzStazu;

            // Wymiar
            GarmeTor.XKPSlowniki.KPStazTWymiary sTd = Dziedzinowa.KPUPStaz.LICZWYMIARST(staz, robStaz);
            robWymiarS = sTd.wymiar;
            robStazNast = sTd.stazMax;
            robStazPop = sTd.stazMin;

            // Dane staży
            GarmeTor.XKP.StrukturyDanychKP.WymiarCzasuLMD lmd = default(GarmeTor.XKP.StrukturyDanychKP.WymiarCzasuLMD);
            // The single lmd value is reused. Setting WymiarLM and then reading Lata and Miesiace
            // gives the years and months that are added to dataCiagl.
            lmd.WymiarLM = sTd.stazMax;
            robDataZm = staz.dataCiagl.AddYears(lmd.Lata).AddMonths(lmd.Miesiace);

            lmd.WymiarLM = sTd.stazMin;
            robDataOstZm = staz.dataCiagl.AddYears(lmd.Lata).AddMonths(lmd.Miesiace);

            // If the lookup at the upper bound throws, the next wymiar falls back to the current
            // one, and the constructor still completes.
            try
            {
                GarmeTor.XKPSlowniki.KPStazTWymiary sT2d = Dziedzinowa.KPUPStaz.LICZWYMIARST(staz, robStazNast);
                robWymiarNast = sT2d.wymiar;
            }
            catch
            {
                robWymiarNast = robWymiarS;
            }
        }
    }
}
