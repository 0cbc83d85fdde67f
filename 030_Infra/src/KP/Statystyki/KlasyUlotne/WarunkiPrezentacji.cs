using Infra.KP.Statystyki.DataSety;

namespace Infra.KP.Statystyki.KlasyUlotne
{
	/// <summary>
	/// Warunki ostatniej prezentacji statystyki w oknie warunków (pozycje list wyboru, przedziały wieku, tylko kody),
	/// przywracane przy ponownym pokazaniu okna.
	/// </summary>
	public class WarunkiPrezentacji
	{
		public int StatusZatrudnionychIndex;
		public int JednostkaSumowaniaIndex;
		public int KryteriumPodstawoweIndex;
		public int ModelSOIndex;
		public int KryteriumDodatkoweIndex;
		public DSPrzedzialWieku PrzedzialyWieku;
		public bool TylkoKody;
	}
}
