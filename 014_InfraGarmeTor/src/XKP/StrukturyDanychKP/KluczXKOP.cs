/*
 * Identifies a record by the pair SySlow and NrEwid, with Equals and GetHashCode overridden so
 * that separate instances holding the same pair act as one key in hashed collections.
 */
using System;

namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    public class KluczXKOP : IKluczXKOP
    {
        public KluczXKOP()
        {
        }

        public KluczXKOP(String sySlow, Int32 nrEwid)
        {
            this.SySlow = sySlow;
            this.NrEwid = nrEwid;
        }

        #region Implementation of IKluczXKOP

        public String SySlow { get; set; }
        public Int32 NrEwid { get; set; }

        public override bool Equals(object obj)
        {
            // The as cast also accepts subclasses; SySlow is compared ordinally, and two null
            // SySlow values count as equal.
            KluczXKOP other = obj as KluczXKOP;
            return other != null
                && other.SySlow == this.SySlow && other.NrEwid == this.NrEwid;
        }

        public override int GetHashCode()
        {
            return this.SySlow.GetHashCode() + this.NrEwid.GetHashCode();
        }

        #endregion
    }
}
