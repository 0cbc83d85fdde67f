/*
 * Holds four identifying values in a struct. ToString writes them as one '|'-separated string and
 * GetParse reads that string back. Set fills all four fields at once, and Reset clears them to
 * empty strings, zero and a space.
 */
using System;

using System.Propel.ObiektyDomenowe;
using System.Propel.ObiektyDomenowe.DP;
using Infra.Typy;

namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    public struct OsobaUmowaIdentyfikator
    {
        string sySlow;
        int nrEwid;
        char typUmowy;
        string nrUmowy;

        public string SySlow { get { return this.sySlow; } }
        public int NrEwid { get { return this.nrEwid; } }
        public char TypUmowy { get { return this.typUmowy; } }
        public string NrUmowy { get { return this.nrUmowy; } }

        public void Set(string syslow, int nrewid, char typumowy, string nrumowy)
        {
            this.sySlow = syslow;
            this.nrEwid = nrewid;
            this.typUmowy = typumowy;
            this.nrUmowy = nrumowy;
        }

        public void Reset()
        {
            this.sySlow = "";
            this.nrEwid = 0;
            this.typUmowy = ' ';
            this.nrUmowy = "";
        }

        public override string ToString()
        {
            return string.Concat(this.sySlow, "|", this.nrEwid.ToString(), "|", this.typUmowy.ToString(), "|", this.nrUmowy);
        }
        /// <summary>
        /// Example: "AB|12|P|N1" gives sySlow AB, nrEwid 12, typUmowy 'P' and nrUmowy N1; segments
        /// after the fourth are ignored, so a value that contains '|' does not round-trip through
        /// ToString.
        /// </summary>
        public bool GetParse(string identyfikator)
        {
            // Resetting first means every false return leaves the struct cleared, with no values
            // left from an earlier parse.
            this.Reset();
            if (identyfikator == null)
                return false;
            string[] parsed = identyfikator.Split('|', '|', '|');
            if (parsed.Length < 4)
                return false;
            try
            {
                this.sySlow = parsed[0];
                // A second segment that is not numeric leaves nrEwid at 0, and the parse still
                // returns true.
                int.TryParse(parsed[1], out this.nrEwid);
                // An empty third segment makes parsed[2][0] throw, which the catch turns into a
                // reset and a false result.
                this.typUmowy = parsed[2][0];
                this.nrUmowy = parsed[3];
            }
            catch
            {
                this.Reset();
                return false;
            }
            return true;
        }
    }
}
