/*
 * Plain data holder with no logic; an unset NrAbsencji, GRoz1Zm or RodzajDnia stays null, while
 * the numeric properties default to zero.
 */
#region Using

using System;

#endregion

namespace Infra.KP.Kadry.KPEKP.Model
{
    public class DaneHarmZKalen
    {
        public decimal GodzNom { get; set; }
        public decimal GodzAbsencji { get; set; }
        public string RodzajDnia { get; set; }
        public short NrKalendarza { get; set; }
        public int? NrAbsencji { get; set; }
        public short OkresR { get; set; }
        public DateTime? GRoz1Zm { get; set; }
        public decimal IlGodzPrzerw { get; set; }
    }
}
