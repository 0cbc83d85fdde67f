using System;

namespace Infra.KP.Statystyki.KlasyUlotne
{
	/// <summary>
	/// Wiersz danych o zatrudnionym, z którego CntrlKPStatystyki wyznacza klucze sumowania
	/// i aktualizuje sumy statystyki (wiersze naliczeń dziennych i miesięcznych).
	/// </summary>
	public interface IDaneDoSumowania
	{
		int LpPrez { get; }
		string TypUmowy { get; }
		int Wiek { get; }
		string KodUmowy { get; }
		string KodZwoln { get; }
		string Zaklad { get; }
		string Komorka { get; }
		string StanowPr { get; }
		string RodzStanPr { get; }
		string SysWynagr { get; }
		string MiejsceWyplaty { get; }
		string KodZawiesz { get; }
		string KodInwal { get; }
		string KodWykszt { get; }
		string KodWyksztGUS { get; }
		string KodZawodu { get; }
		string KodZawoduGUS { get; }
		string StatusUmowy { get; }
		DateTime DataStanu { get; }
		string Plec { get; }
		string EmRen { get; }
		string AdresPop { get; }
	}
}
