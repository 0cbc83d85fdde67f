namespace Infra.NFK
{
	/// <summary>
	/// Stos numeracji dowodów rejestru w miesiącu (tabela FKStosNumDok): ostatni nadany numer i wzorzec,
	/// z którego ObsDokFunkcje.FUNAutoNumerDowod składa numer dowodu.
	/// </summary>
	public class FKStosNumDok
	{
		public int okresO;
		public string syRejestru;
		public int rok;
		public int mies;
		public int numer;
		public string wzorzec;
	}
}
