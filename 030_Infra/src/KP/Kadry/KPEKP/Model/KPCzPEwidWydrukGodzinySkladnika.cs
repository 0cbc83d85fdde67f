/*
 * Pairs a component code and name with a decimal hour count.
 */
using System;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP.Kadry.KPEKP.Model
{
    public class KPCzPEwidWydrukGodzinySkladnika
    {
        public string KodSkladnika { get; set; }
        public string NazwaSkladnika { get; set; }
        public decimal Godziny { get; set; }

        /// <summary>
        /// Null parts format as empty, so a missing name still yields "A1 - ".
        /// </summary>
        public string KodNazwaSkladnika
        {
            get
            {
                return String.Format("{0} - {1}", KodSkladnika, NazwaSkladnika);
            }
        }
    }
}
