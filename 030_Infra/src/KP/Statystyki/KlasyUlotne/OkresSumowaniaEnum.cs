namespace Infra.KP.Statystyki.KlasyUlotne
{
	/// <summary>Okres, za który liczona jest prezentowana statystyka zatrudnienia.</summary>
	public enum OkresSumowaniaEnum
	{
		Dzienne,
		Miesieczne,
		Punktowe
	}
}
