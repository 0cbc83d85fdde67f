using System;

namespace Infra.KP.Statystyki.KlasyUlotne
{
	/// <summary>
	/// Sumy jednej komórki statystyki zatrudnienia (klucz podstawowy i dodatkowy): liczba osób (O)
	/// i etatów (E) kobiet (K) i mężczyzn (M) w pełnym (PZ) i niepełnym (NZ) wymiarze, emerytów
	/// i rencistów (ER) oraz młodocianych (Mlod).
	/// </summary>
	public class StatystykiSuma
	{
		public string KluczPodst;
		public string KluczDod;
		public string OpisKluczPodst;
		public string OpisKluczDod;
		public string AdresPop;

		public decimal IloscOKPZ;
		public decimal IloscEKPZ;
		public decimal IloscOKNZ;
		public decimal IloscEKNZ;
		public decimal IloscOMPZ;
		public decimal IloscEMPZ;
		public decimal IloscOMNZ;
		public decimal IloscEMNZ;
		public decimal IloscOER;
		public decimal IloscEER;
		public decimal IloscOMlod;
		public decimal IloscEMlod;
	}
}
