namespace Infra.KP.Statystyki.Logika
{
	/// <summary>Rodzaj wykresu statystyki zatrudnienia.</summary>
	public enum TypWykresu
	{
		Slupkowy, Kolowy
	}
}
