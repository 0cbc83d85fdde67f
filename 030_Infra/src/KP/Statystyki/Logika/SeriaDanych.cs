namespace Infra.KP.Statystyki.Logika
{
	/// <summary>Serie danych wykresu statystyki: etat i płeć, płeć, etat albo jedna seria na klucz kryterium podstawowego (tylko wykres kołowy).</summary>
	public enum SeriaDanych
	{
		EtatIPlec, Plec, Etat, KrytPodst
	}
}
