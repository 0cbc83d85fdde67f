namespace Infra.GarmeTor.XKP.Kontrolki
{
	/// <summary>
	/// Opis składników przedziału lat/miesięcy/dni w <see cref="PresentationYMD"/>: bez opisu,
	/// krótki albo długi ("lata", "miesiące", "dni" przed składnikami).
	/// </summary>
	public enum YMD_DescriptionEnum
	{
		empty,
		shortYMD,
		longYMD,
		/// <summary>Bez opisu (to samo co empty).</summary>
		Brak = empty,
		/// <summary>Składniki z opisami (to samo co longYMD).</summary>
		Opisowy = longYMD
	}
}
