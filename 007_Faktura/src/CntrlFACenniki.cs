/*
 * Thin controller over FAWykCen price lists. GetData refills the dataset table, while IntDodaj,
 * IntModyfikuj and Usun call the entity's own persistence. Dodaj and Modyfikuj open FrmFaWykCenDM
 * and pass this controller so the dialog can call back into it.
 */
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Faktura
{
/// <summary>
/// Kontroler słownika cenników (FAWykCen): okno FrmFAWykCen i jego okno dopisania/zmiany FrmFaWykCenDM.
/// </summary>
internal class CntrlFACenniki
{
	private Uprawnienia upr;
	public CntrlFACenniki(Uprawnienia pUpr)
	{
		upr = pUpr;
	}
	public static CntrlFACenniki DajUchwyt(Uprawnienia pUpr)
	{
		return new CntrlFACenniki(pUpr);
	}

	// odczyt wszystkich cenników z bazy danych do zbioru ds
	public DSCenniki GetData(DSCenniki dsCenniki)
	{
		// Clearing first stops rows from an earlier load from mixing with the fresh read.
		dsCenniki.FAWykCen.Clear();
		FAWykCen.DajWszystko(dsCenniki);
		return dsCenniki;
	}

	internal void IntModyfikuj(FAWykCen ent)
	{
		ent.Modyfikuj();
	}
	internal void IntDodaj(FAWykCen ent)
	{
		ent.Dopisz();
	}
	internal FAWykCen DajObiekt(string pKodCennika)
	{
		return FAWykCen.DajObiekt(pKodCennika);
	}
	internal void Usun(FAWykCen ent)
	{
		ent.Usun();
	}

	public FAWykCen Dodaj(IWin32Window oknoRodzica)
	{
		FrmFaWykCenDM frmDM = new FrmFaWykCenDM(this.upr, this);
		return frmDM.Dodaj(oknoRodzica);
	}
	public FAWykCen Modyfikuj(FAWykCen ent, IWin32Window oknoRodzica)
	{
		FrmFaWykCenDM frmDM = new FrmFaWykCenDM(this.upr, this);
		return frmDM.Modyfikuj(ent, oknoRodzica);
	}
}
}
