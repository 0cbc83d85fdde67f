using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.KP.Statystyki.DataSety;

namespace Infra.KP.Statystyki
{
	/// <summary>
	/// Statystyki zatrudnienia - stany dzienne: naliczenia bieżącego okresu firmy (dzień stanu, kto i kiedy naliczył), nowe naliczenie na wybrany dzień, prezentacja statystyki wybranego dnia i usunięcie naliczenia.
	/// </summary>
	public class FrmStatystykiDzienneWybor : FrmStatystykiWybor
	{
		public FrmStatystykiDzienneWybor(Uprawnienia upr, CntrlKPStatystyki cntrl, string sySlow)
			: base(cntrl, sySlow, new DSKPStArchD(), "KPStArchD", "DataStanu DESC", "Statystyki zatrudnienia - stany dzienne",
				new DataGridViewTextBoxColumn { DataPropertyName = "DataStanu", HeaderText = "Stan na dzień", Width = 120, DefaultCellStyle = { Format = "d" } })
		{
		}

		protected override void Wczytaj()
		{
			cntrl.DajNaliczeniaDzienne((DSKPStArchD)ds, sySlow);
		}

		protected override bool NoweNaliczenie()
		{
			return cntrl.NoweNaliczenieDzienneWyborDaty(sySlow);
		}

		protected override void PokazStatystyki(DataRow naliczenie)
		{
			cntrl.PokazStatystykiDzienne(sySlow, ((DSKPStArchD.KPStArchDRow)naliczenie).DataStanu, this);
		}

		protected override void UsunNaliczenie(DataRow naliczenie)
		{
			cntrl.UsunNaliczenieDzienne(sySlow, ((DSKPStArchD.KPStArchDRow)naliczenie).DataStanu);
		}
	}
}
