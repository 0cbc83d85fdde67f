/*
 * Identifies a contract by NrEwid, TypUmowy and NrUmowy. Equality and hashing compare these three
 * values, so separate instances with the same content are equal. ToString lists the three values
 * in parentheses.
 */
using Infra.Typy;

namespace Infra.GarmeTor.XKP.StrukturyDanychKP
{
    public class UmowaIdentyfikator
    {
        public UmowaIdentyfikator() { }
        public UmowaIdentyfikator(int nrEwid, TypUmowyEnum typUmowy, string nrUmowy)
        {
            this.NrEwid = nrEwid;
            this.TypUmowy = typUmowy;
            this.NrUmowy = nrUmowy;
        }

        /// <summary>
        /// The char form is turned into a TypUmowyEnum by passing its one-character string to
        /// KPEnumParser.DajTypUmowy, and then the main constructor runs.
        /// </summary>
        public UmowaIdentyfikator(int nrEwid, char typUmowy, string nrUmowy)
            : this(nrEwid, KPEnumParser.DajTypUmowy(typUmowy.ToString()), nrUmowy)
        { }

        public int NrEwid { get; set; }
        public TypUmowyEnum TypUmowy { get; set; }
        public string NrUmowy { get; set; }

        public override bool Equals(object obj)
        {
            UmowaIdentyfikator other = obj as UmowaIdentyfikator;
            return other != null
                && other.NrEwid == this.NrEwid
                && other.TypUmowy == this.TypUmowy
                && other.NrUmowy == this.NrUmowy;
        }

        public override int GetHashCode()
        {
            // A null NrUmowy adds 0 to the hash, which stays consistent with Equals, where two
            // null NrUmowy values are equal.
            return this.NrEwid.GetHashCode() + this.TypUmowy.GetHashCode() + (this.NrUmowy != null ? this.NrUmowy.GetHashCode() : 0);
        }

        public override string ToString()
        {
            return string.Format("({0}, {1}, {2})", this.NrEwid, this.TypUmowy, this.NrUmowy);
        }
    }
}
