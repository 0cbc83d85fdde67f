/*
 * Identifies one absence by three values: record number, contract type and absence number. Two
 * instances with the same three values are equal and hash alike, so either can serve as a
 * dictionary key.
 */
namespace Infra.KP.Dziedzinowa
{
	using Infra.GarmeTor.XKP.StrukturyDanychKP;

	public class AbsencjaIdentyfikator
	{
		public AbsencjaIdentyfikator() {}

		public AbsencjaIdentyfikator(int nrEwid, TypUmowyEnum typUmowy, int nrAbsencji)
		{
			this.NrEwid = nrEwid;
			this.TypUmowy = typUmowy;
			this.NrAbsencji = nrAbsencji;
		}

		public int NrEwid { get; set; }
		public TypUmowyEnum TypUmowy { get; set; }
		public int NrAbsencji { get; set; }

		public override bool Equals(object obj)
		{
			var tmp = obj as AbsencjaIdentyfikator;

			return tmp != null &&
				tmp.NrEwid == this.NrEwid &&
				tmp.TypUmowy == this.TypUmowy &&
				tmp.NrAbsencji == this.NrAbsencji;
		}

		public override int GetHashCode()
		{
			// Summing the hashes is order-blind, so (1, T, 2) and (2, T, 1) collide. That is
			// harmless, because Equals still tells them apart.
			return this.NrEwid.GetHashCode() + this.TypUmowy.GetHashCode() + this.NrAbsencji.GetHashCode();
		}

		public override string ToString()
		{
			return string.Format("({0}, {1}, {2})", this.NrEwid, this.TypUmowy, this.NrAbsencji);
		}
	}
}
