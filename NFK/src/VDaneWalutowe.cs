using System;

namespace Infra.NFK
{
	/// <summary>
	/// Dane walutowe dekretu: waluta, data i kurs z tabeli kursów z jej jednostką przeliczeniową, oraz
	/// waluta i kurs dokumentu. Kwota w PLN = kwota w walucie * kurs / jednostka.
	/// </summary>
	public class VDaneWalutowe
	{
		public string syWaluty;
		public DateTime dataKursu;
		public decimal? kurs;
		public int jednostka;
		public string syWalutyDok;
		public decimal? kursDok;
		public int jednostkaDok;

		public VDaneWalutowe(string syWaluty, DateTime dataKursu, decimal? kurs, int jednostka, string syWalutyDok, decimal? kursDok, int jednostkaDok)
		{
			this.syWaluty = syWaluty;
			this.dataKursu = dataKursu;
			this.kurs = kurs;
			this.jednostka = jednostka;
			this.syWalutyDok = syWalutyDok;
			this.kursDok = kursDok;
			this.jednostkaDok = jednostkaDok;
		}
	}
}
