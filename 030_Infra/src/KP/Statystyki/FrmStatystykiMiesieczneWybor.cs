using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.KP.Statystyki.DataSety;

namespace Infra.KP.Statystyki
{
	/// <summary>
	/// Statystyki zatrudnienia - stany średniomiesięczne (zwykłe lub imienne, jak ustawił kontroler): naliczenia bieżącego okresu firmy (rok i miesiąc, kto i kiedy naliczył), nowe naliczenie na wybrany miesiąc, prezentacja statystyki wybranego miesiąca i usunięcie naliczenia.
	/// </summary>
	public class FrmStatystykiMiesieczneWybor : FrmStatystykiWybor
	{
		public FrmStatystykiMiesieczneWybor(Uprawnienia upr, CntrlKPStatystyki cntrl, string sySlow)
			: base(cntrl, sySlow, new DSKPStArchS(), "KPStArchS", "LpNaliczenia DESC", "Statystyki zatrudnienia - stany średniomiesięczne",
				new DataGridViewTextBoxColumn { DataPropertyName = "RokStanu", HeaderText = "Rok", Width = 60 },
				new DataGridViewTextBoxColumn { DataPropertyName = "McStanu", HeaderText = "Miesiąc", Width = 60 })
		{
		}

		protected override void Wczytaj()
		{
			cntrl.DajNaliczeniaSrednie((DSKPStArchS)ds, sySlow);
		}

		protected override bool NoweNaliczenie()
		{
			return cntrl.NoweNaliczenieMiesieczneWyborDaty(sySlow);
		}

		protected override void PokazStatystyki(DataRow naliczenie)
		{
			cntrl.PokazStatystykiMiesieczne(sySlow, ((DSKPStArchS.KPStArchSRow)naliczenie).LpNaliczenia, this);
		}

		protected override void UsunNaliczenie(DataRow naliczenie)
		{
			cntrl.UsunNaliczenieMiesieczne(sySlow, ((DSKPStArchS.KPStArchSRow)naliczenie).LpNaliczenia);
		}
	}
}
