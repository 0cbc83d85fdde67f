using Infra.KP.Statystyki.KlasyUlotne;

namespace Infra.KP.Statystyki.DataSety
{
	public partial class DSDaneSumowanieDzienne
	{
		/// <summary>Wiersz naliczenia dziennego (KPStZatrD) jako dane do sumowania statystyki.</summary>
		public partial class KPStZatrDRow : IDaneDoSumowania
		{
		}
	}
}
