namespace Infra.NFK.OkresyObrachunkowe
{
	/// <summary>
	/// Tabela modułu kopiowana przy otwarciu okresu obrachunkowego z poprzedniego okresu; moduł (np. Kasa)
	/// wie, jak skopiować swoje wiersze.
	/// </summary>
	public abstract class TabelaDoKopiowania
	{
		public abstract string Nazwa { get; }

		/// <summary>Kopiuje wiersze z okresu poprzOkr do okres; liczba skopiowanych, błędy w wyjatek ("" gdy żadnych).</summary>
		public abstract int KopiujTabele(int poprzOkr, int okres, out string wyjatek);

		public override string ToString()
		{
			return Nazwa;
		}
	}
}
