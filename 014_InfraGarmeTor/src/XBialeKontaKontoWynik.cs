/*
 * Plain record for one Data, Nip, KontoBakowe and WynikSprawdzenia row, filled by
 * XBialeKontaRaport's result queries.
 */
using System;

namespace Infra.GarmeTor {
    public class XBialeKontaKontoWynik {
        public DateTime Data {
            get; set;
        }
        public string Nip { get; set; }
        public string KontoBakowe { get; set; }
        public string WynikSprawdzenia { get; set; }
    }
}
