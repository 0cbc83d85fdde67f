using System;

namespace Infra.KP.Statystyki.KlasyUlotne
{
	/// <summary>
	/// Dane do sumowania samego punktu pomiarowego statystyki punktowej: niesie tylko datę stanu,
	/// z której CntrlKPStatystyki wyznacza klucz dodatkowy (kryterium "Data pomiaru") i jego opis
	/// dla dat, w których klucz podstawowy nie miał osób.
	/// </summary>
	public class StanyPunktoweOpisKluczHelper : IDaneDoSumowania
	{
		private readonly DateTime dataStanu;

		public StanyPunktoweOpisKluczHelper(DateTime dataStanu)
		{
			this.dataStanu = dataStanu;
		}

		public DateTime DataStanu { get { return dataStanu; } }
		public int LpPrez { get { return 0; } }
		public string TypUmowy { get { return null; } }
		public int Wiek { get { return 0; } }
		public string KodUmowy { get { return null; } }
		public string KodZwoln { get { return null; } }
		public string Zaklad { get { return null; } }
		public string Komorka { get { return null; } }
		public string StanowPr { get { return null; } }
		public string RodzStanPr { get { return null; } }
		public string SysWynagr { get { return null; } }
		public string MiejsceWyplaty { get { return null; } }
		public string KodZawiesz { get { return null; } }
		public string KodInwal { get { return null; } }
		public string KodWykszt { get { return null; } }
		public string KodWyksztGUS { get { return null; } }
		public string KodZawodu { get { return null; } }
		public string KodZawoduGUS { get { return null; } }
		public string StatusUmowy { get { return null; } }
		public string Plec { get { return null; } }
		public string EmRen { get { return null; } }
		public string AdresPop { get { return null; } }
	}
}
