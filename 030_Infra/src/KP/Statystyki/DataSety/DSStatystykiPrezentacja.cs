namespace Infra.KP.Statystyki.DataSety
{
	/// <summary>
	/// Statystyka do prezentacji: klucze podstawowe z sumami ich wierszy (kolumny SumaIlosc* liczone
	/// z wierszy potomnych), wiersze klucza dodatkowego (StatystykiSuma, kolumny ogółem liczone z kobiet
	/// i mężczyzn, pełnego i niepełnego wymiaru) i suma ogólna.
	/// </summary>
	public partial class DSStatystykiPrezentacja
	{
		public partial class KluczePodstDataTable
		{
			/// <summary>Dodaje klucz podstawowy; kolumny liczone (SumaIlosc*) wylicza tabela.</summary>
			public KluczePodstRow AddKluczePodstRow(string KluczPodst, string OpisKluczPodst, string AdresPop, string KluczPodstSort)
			{
				KluczePodstRow row = (KluczePodstRow)NewRow();
				row.ItemArray = new object[] { KluczPodst, OpisKluczPodst, AdresPop, KluczPodstSort };
				Rows.Add(row);
				return row;
			}
		}

		public partial class StatystykiSumaDataTable
		{
			/// <summary>Dodaje sumy klucza dodatkowego pod kluczem podstawowym; kolumny ogółem wylicza tabela.</summary>
			public StatystykiSumaRow AddStatystykiSumaRow(decimal IloscEMlod, decimal IloscEER, decimal IloscEMNZ, decimal IloscEKNZ,
				decimal IloscEMPZ, decimal IloscEKPZ, decimal IloscOMlod, decimal IloscOER, decimal IloscOMNZ, decimal IloscOKNZ,
				decimal IloscOMPZ, decimal IloscOKPZ, string KluczDod, KluczePodstRow parentKluczePodstRow, string OpisKluczPodst,
				string OpisKluczDod, string KluczDodSort)
			{
				StatystykiSumaRow row = (StatystykiSumaRow)NewRow();
				row.ItemArray = new object[] { IloscEMlod, IloscEER, IloscEMNZ, IloscEKNZ, IloscEMPZ, IloscEKPZ, IloscOMlod, IloscOER,
					IloscOMNZ, IloscOKNZ, IloscOMPZ, IloscOKPZ, KluczDod,
					parentKluczePodstRow == null ? null : parentKluczePodstRow[0], OpisKluczPodst, OpisKluczDod, KluczDodSort };
				Rows.Add(row);
				return row;
			}
		}
	}
}
