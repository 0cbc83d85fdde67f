namespace Infra.KP.Statystyki.Logika
{
	/// <summary>Jednostka, w której wykres pokazuje statystykę: osoby albo etaty.</summary>
	public enum JednostkaSumowania
	{
		Osoby, Etaty
	}
}
