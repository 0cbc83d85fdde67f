/*
 * Controller for price-list items (FAPozCen). The constructor stores the user's permissions and
 * fixes a settlement period from today's date. PokazSlownik opens the item dictionary window after
 * a permission check. GetData reloads the DSCenniki dataset, and the add, edit and search methods
 * each open a new window that gets this controller back. The Int* methods and Usun pass straight
 * to the entity's own database methods. DajXTabVat returns VAT rates for the period fixed at
 * construction.
 */
using System;
using Infra.Bezpieczenstwo;
using System.Windows.Forms;
using System.Data;
using Infra.Formy;
using Infra.Standardy;
namespace Faktura
{
/// <summary>
/// Kontroler modułu faPozCen
/// </summary>
[InfraExecutable("FAKT", "FAKTURA")]
[DbVersion(2, 66)]
internal class CntrlFAPozCen
{
	public FAPozCen faPozCen;
	public string kodCennika;
	public string kodPozycjiCennikowej = "";
	public int okresO;
	#region Pomocnicze/diagnostyczne

	
	private FrmFAPozCen frmMain;
	private Uprawnienia upr;
	public CntrlFAPozCen(Uprawnienia pUpr)
	{
		upr = pUpr;
		// The period is looked up once, for the date the controller is built, and every later
		// DajXTabVat call reuses it.
		Infra.GarmeTor.XOkresy okresOD = Infra.GarmeTor.XOkresy.DajOkresDlaDaty(System.DateTime.Today, true);
		okresO = okresOD.okresO;
	} // CntrlFAPozCen()
	public static CntrlFAPozCen DajUchwyt(Uprawnienia pUpr)
	{
		return new CntrlFAPozCen(pUpr);
	} // DajUchwyt()
	#endregion Pomocnicze/diagnostyczne
	[InfraExecutable("FAKT", "FAKTURA: Pozycje cennikowe")]
	[InfraPerm("FAKT", "SLOWNIKI", "WIDOK")]
	public void PokazSlownik()
	{
		// Without the permission only the no-permission dialog appears, and frmMain stays unset.
		if (upr.CzyUprawniony("FAKT", "SLOWNIKI", "WIDOK")) 
		{
			frmMain = new FrmFAPozCen(upr, this);
			frmMain.ShowDialog();
		}
		else OknaDialogowe.BrakUprawnieniaDoFunkcji();

	} // PokazSlownik()
	#region Pobranie danych
	// odczyt wszystkich danych z bazy danych i zapamiętanie ich w zbiorze ds
	public DSCenniki GetData(DSCenniki dsCenniki, bool pTylkoPozycje)
	{
		// When pTylkoPozycje is true the FAWykCen table keeps its rows, and only FAPozCen is
		// emptied and refilled.
		if (!pTylkoPozycje) dsCenniki.FAWykCen.Clear();
		dsCenniki.FAPozCen.Clear();
		if (!pTylkoPozycje) FAWykCen.DajWszystko(dsCenniki);
        FAPozCen.DajWszystko(dsCenniki);
		foreach (DSCenniki.FAPozCenRow fxcr in dsCenniki.FAPozCen.Rows)
		{
			// Nazwa always gets four line breaks, even when parts are empty: parts "A", "B" and
			// three empty ones give "A", "B" and three blank lines.
			fxcr.Nazwa = fxcr.NazwaPozycji1 +Environment.NewLine+ fxcr.NazwaPozycji2+Environment.NewLine+
				fxcr.NazwaPozycji3+Environment.NewLine+ fxcr.NazwaPozycji4+Environment.NewLine+fxcr.NazwaPozycji5;	
		}

		return dsCenniki;
	} // public DSCenniki GetData(DSCenniki dsCenniki, bool pTylkoPozycje)

	#endregion Obsługa danych
	// Moduł odpowiedzialny za operacje na encji w relacji z bazą danych.
	#region Interface do innych metod DM

	internal void IntModyfikuj(FAPozCen ent)
	{
		ent.Modyfikuj();
	}
	internal void IntDodaj(FAPozCen ent)
	{
		ent.Dopisz();
	}

	internal bool CzyIstnieje(string pKodCennika, string pKodPozycjiCennikowej)
	{
		return FAPozCen.CzyIstnieje(pKodCennika, pKodPozycjiCennikowej);
	}

	internal FAPozCen DajObiekt(string pKodCennika, string pKodPozycjiCennikowej)
	{
		return FAPozCen.DajObiekt(pKodCennika, pKodPozycjiCennikowej);
	}

	internal void Usun(FAPozCen ent)
	{
		ent.Usun();
	}

	#endregion Jakies metody do pozyskiwania encji

	public FAPozCen Dodaj(IWin32Window oknoRodzica)
	{
		// Each call builds a fresh edit window bound to this controller, so no form state carries
		// over between calls.
		FrmFAPozCenDM frmDM = new FrmFAPozCenDM(this.upr, this);
		return frmDM.Dodaj(oknoRodzica);
	} // public FAPozCen Dodaj(IWin32Window oknoRodzica)
	
	public FAPozCen Modyfikuj(FAPozCen ent, IWin32Window oknoRodzica)
	{
		FrmFAPozCenDM frmDM = new FrmFAPozCenDM(this.upr, this);
		return frmDM.Modyfikuj(ent, oknoRodzica);
	} // public FAPozCen Modyfikuj(FAPozCen ent, IWin32Window oknoRodzica)
	
	public FAPozCen Szukaj(string pKodCennika, IWin32Window oknoRodzica)
	{
		FrmFAPozCen frmSlown = new FrmFAPozCen(this.upr, this);
		return frmSlown.Szukaj(pKodCennika, oknoRodzica);
	} // Szukaj()

	public System.Data.DataSet DajXTabVat(DataSet dsXTabVat)
	{
		// Fills the dataset with sales VAT rates valid in okresO.
		Infra.GarmeTor.XTabVat.DajWszystkoOkresSprzedaz(dsXTabVat, this.okresO);
		return dsXTabVat;
	}
}
}
