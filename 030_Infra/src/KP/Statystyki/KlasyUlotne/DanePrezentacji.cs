using System;

namespace Infra.KP.Statystyki.KlasyUlotne
{
	/// <summary>
	/// Warunki, z którymi prezentowana jest statystyka zatrudnienia (nagłówek, stan na, kryteria, jednostka
	/// i status sumowania, okres naliczenia), przekazywane z okna warunków do wydruku, wykresu i arkusza Excel.
	/// </summary>
	public class DanePrezentacji
	{
		public string Naglowek;
		public string StanNaOpis;
		public string StanNaWartosc;
		public string KryteriumPodstawoweNazwa;
		public string KryteriumDodatkoweNazwa;
		/// <summary>Kod jednostki sumowania: "O" osoby, "E" etaty.</summary>
		public string JednostkaSumowania;
		public string StatusZatrudnionych;
		public string MetodaSumowania;
		public bool TylkoKody;
		public bool UzywanyModelStruktury;
		public OkresSumowaniaEnum OkresSumowania;
		/// <summary>Dzień naliczenia statystyki dziennej.</summary>
		public DateTime? DzienNaliczenia;
		/// <summary>Rok i miesiąc naliczenia statystyki miesięcznej.</summary>
		public int? RokNaliczenia;
		public int? MiesiacNaliczenia;
		/// <summary>Daty punktów pomiarowych statystyki punktowej.</summary>
		public DateTime[] DatyNaliczenia;
	}
}
