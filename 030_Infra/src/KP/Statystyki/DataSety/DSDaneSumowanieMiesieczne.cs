using System;
using Infra.KP.Statystyki.KlasyUlotne;

namespace Infra.KP.Statystyki.DataSety
{
	public partial class DSDaneSumowanieMiesieczne
	{
		/// <summary>
		/// Wiersz naliczenia miesięcznego (KPStZatrS) jako dane do sumowania statystyki; tabela nazywa
		/// rodzaj stanowiska RodzStanowPr, miejsce wypłaty MiejsceWypl, a stan wiersza obowiązuje od DataZmiany.
		/// </summary>
		public partial class KPStZatrSRow : IDaneDoSumowania
		{
			string IDaneDoSumowania.RodzStanPr { get { return RodzStanowPr; } }
			string IDaneDoSumowania.MiejsceWyplaty { get { return MiejsceWypl; } }
			DateTime IDaneDoSumowania.DataStanu { get { return DataZmiany; } }
		}
	}
}
