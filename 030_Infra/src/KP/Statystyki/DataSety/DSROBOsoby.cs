namespace Infra.KP.Statystyki.DataSety
{
	/// <summary>
	/// Wiersze imiennej statystyki średniomiesięcznej: osoba (NrEwid) w węźle struktury (Kod, adres poprzednika
	/// w Klucz) z etatem, dniami nominalnymi lub kalendarzowymi, korektą o dni choroby i dniami pracy;
	/// AdresPoprzednika (węzeł struktury na wydruku i w arkuszu) liczy tabela z Klucz.
	/// </summary>
	public partial class DSROBOsoby
	{
		public partial class ROBOsobyDataTable
		{
			/// <summary>Dodaje wiersz osoby; kolumnę liczoną AdresPoprzednika wylicza tabela.</summary>
			public ROBOsobyRow AddROBOsobyRow(string Kod, string Klucz, int NrEwid, string Nazwisko, decimal Etat, int DniNomin, decimal KorektaChor, int DniPracy)
			{
				ROBOsobyRow row = (ROBOsobyRow)NewRow();
				row.ItemArray = new object[] { Kod, Klucz, NrEwid, Nazwisko, Etat, DniNomin, KorektaChor, DniPracy };
				Rows.Add(row);
				return row;
			}
		}
	}
}
