/*
 * Returns the smaller or larger of two WymiarCzasuHMS values using the type's own comparison
 * operators, with ties going to w1, and takes the absolute value by round-tripping through
 * DecimalHM.
 */
using System;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.GarmeTor.Wspolne
{
    public static class MathX
    {
        public static WymiarCzasuHMS Min(WymiarCzasuHMS w1, WymiarCzasuHMS w2)
        {
            return w1 <= w2 ? w1 : w2;
        }

        public static WymiarCzasuHMS Max(WymiarCzasuHMS w1, WymiarCzasuHMS w2)
        {
            return w1 >= w2 ? w1 : w2;
        }

        public static WymiarCzasuHMS Abs(WymiarCzasuHMS w)
        {
            return WymiarCzasuHMS.FromDecimalHM(Math.Abs(w.DecimalHM));
        }
    }
}
