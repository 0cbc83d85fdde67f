/*
 * Five plain values, day counts as Int32 and hour amounts as Decimal, with no logic.
 */
using System;
using Infra.Typy;

namespace Infra.KP.Kadry.KPEKP.Model
{
    public class WskaznikiHarmonogramu
    {
        public Int32 DniRobocze { get; set; }
        public Decimal GodzRobocze { get; set; }
        public Int32 DniRobNorma { get; set; }
        public Decimal GodzRobNorma { get; set; }
        public Decimal GodzAbsencji { get; set; }
    }
}
