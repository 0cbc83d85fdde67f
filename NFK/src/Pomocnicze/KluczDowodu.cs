namespace Infra.NFK.Pomocnicze
{
	/// <summary>Klucz dowodu księgowego: okres obrachunkowy, rok i miesiąc, numer dowodu.</summary>
	public class KluczDowodu
	{
		public int okresO;
		public int rok;
		public int mies;
		public string dowodNr;

		public KluczDowodu(int okresO, int rok, int mies, string dowodNr)
		{
			this.okresO = okresO;
			this.rok = rok;
			this.mies = mies;
			this.dowodNr = dowodNr;
		}
	}
}
