/*
 * Plain struct of per-day values. Init resets only Kalendarz, NrUmowy and WymEtatu; Data, TypUmowy
 * and PodstDodat keep their current values.
 */
using System;

namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    public struct WarZatrudNaDzien
    {
        public DateTime Data;
        public string NrUmowy;
        public char TypUmowy;
        public char PodstDodat;
        public int Kalendarz;
        public string WymEtatu;
        public WarZatrudNaDzien Init()
        {
            this.Kalendarz = 0;
            this.NrUmowy = this.WymEtatu = "";
            return this;
        }
    }
}
