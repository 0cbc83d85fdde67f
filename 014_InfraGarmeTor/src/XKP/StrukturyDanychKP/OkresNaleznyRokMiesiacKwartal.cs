/*
 * Holds an optional year, month and quarter; each may be null on its own, and nothing checks them
 * against each other.
 */
using System.Propel.ObiektyDomenowe;
using System.Propel.ObiektyDomenowe.DP;

using Infra.Typy;

namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    public class OkresNaleznyRokMiesiacKwartal
    {
        public int? Rok { get; set; }
        public int? Miesiac { get; set; }
        public int? Kwartal { get; set; }
    }
}
