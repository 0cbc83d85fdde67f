using System.Windows.Forms;
using Infra.KP.Statystyki.DataSety;

namespace Infra.KP.Statystyki.Prezentacja
{
	/// <summary>
	/// Sposób prezentacji policzonej statystyki zatrudnienia (wydruk, wykres, arkusz Excel),
	/// wybrany w oknie warunków prezentacji i wywoływany przez CntrlKPStatystyki.
	/// </summary>
	public interface IStatystykiPrezentacja
	{
		void Pokaz(DSStatystykiPrezentacja statystyki, IWin32Window oknoRodzica);
	}
}
