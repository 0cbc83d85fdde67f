/*
 * Controller for the "XZL" order dictionary. Every form and helper controller it creates receives
 * the same permission object and the firm period `CntrlXOkresy.okresFirmy`. Data reads go to
 * static `XSZlec` methods. Rules for closing, deleting and proposing dates come from contractor
 * counts and dates supplied by `CntrlXSZlecWyk`. The wizard path creates the order first, then its
 * contractors, then its materials.
 */
using System;
using Infra.Formy;
using Infra.Bezpieczenstwo;
using Infra.Formatki;
using Infra.Narzedzia;
using Infra.GarmeTor.Refleksja;
using System.Windows.Forms;
using Infra.Standardy;

namespace Infra.GarmeTor {
[InfraExecutable("Infra", "Słownik zleceń")]
[DbVersion(1, 45)]
public class CntrlXSZlec {

public const String SySlow = "XZL";   
public const String KlasaXSlKth = "Infra.GarmeTor.Counterparty";
public const String KlasaXStanKosz = "Infra.GarmeTor.XStanKosz";

public const char KategoriaKontrahentow = 'K';
  
/// <summary>
/// Permissions given to the constructor; passed on to every form and helper controller created
/// here.
/// </summary>
private Uprawnienia upr;

public CntrlXSZlec(Uprawnienia upr) {
	this.upr = upr;
}

/// <summary>
/// Metoda statyczna pobierająca uchwyt do klasy i inicjująca potrzebne dane. 
/// </summary>
public static CntrlXSZlec DajUchwyt(Uprawnienia upr) {
	// Builds a new instance on every call; nothing is cached between callers.
	return new CntrlXSZlec(upr);
}

[InfraExecutable("Infra", "Słownik zleceń")]
[InfraPerm("XX", "SLOW", "ZLEC")]
public void PokazSlownik() {
	// Repeats at run time the permission triple from the attribute; when it is missing, a dialog
	// is shown and no form opens.
	if (upr.CzyUprawniony("XX", "SLOW", "ZLEC"))
	{
		ProductionOrderForm frm = new ProductionOrderForm(upr, this, CntrlXOkresy.okresFirmy);
		frm.ShowDialog();
	}
	else
	{
		OknaDialogowe.BrakUprawnieniaDoFunkcji();
	}	
}

public XSZlec Szukaj(IWin32Window oknoRodzica) {
	// Returns null when permission is missing, so callers must handle null as well as whatever the
	// search form returns.
	if (upr.CzyUprawniony("XX", "SLOW", "ZLEC"))
	{
		FrmXSZlecCechyOgolne wf = new FrmXSZlecCechyOgolne(upr, this, CntrlXOkresy.okresFirmy);
		return wf.Szukaj(oknoRodzica);
	}
	else
	{
		OknaDialogowe.BrakUprawnieniaDoFunkcji();
		return null;
	}
}


public bool CzyIstniejeFragmentXSZlec(String syZlec, int okresO, int odZnaku) {
	return XSZlec.CzyIstniejeFragmentXSZlec(syZlec, okresO, odZnaku);
}

public int DajIloscWierszy(int okresO) {
	return XSZlec.IloscWierszy(okresO);
}

public XSZlec DajZlecenie(int okresO, String syZlec) {
	return XSZlec.DajObiekt(okresO, syZlec);
}

internal DSXSZlecMod GetData(DSXSZlecMod ds, int okresO) {
	// Clears the table before refilling, so repeated loads into the same dataset do not pile up
	// rows; the dataset passed in is returned.
	ds.XSZlec.Clear();
	XSZlec.DajWszystkoOkresOMod(ds, okresO);
	return ds;
}


internal String NzSlow(String syJezyka) {
	DictionaryHeader noe = DictionaryHeader.DajXNagObEw(SySlow);
	String nzSlow = noe.nzSlow;
	// "PL" uses the header name; any other code uses the translated name, falling back to the
	// header name when it is empty. For example, "EN" with an empty `nzSlowJez` gives
	// `noe.nzSlow`.
	if (syJezyka == "PL") {
		nzSlow = noe.nzSlow;
	} else {
		LanguageEntry noj = LanguageEntry.DajObiekt(syJezyka, SySlow);
		if (noj.nzSlowJez != "") nzSlow = noj.nzSlowJez;
		else nzSlow = noe.nzSlow;
	}
	return nzSlow;
}


internal bool CzyIstniejeStrukturaSymbolu() {
	CntrlXStruSymb cntrlXSS = new CntrlXStruSymb(upr);
	return cntrlXSS.DajStruktureSymbolu("XSZlec", CntrlXOkresy.okresFirmy.okresO) != null;
}

internal String PobierzSymbol(String syZlec, IWin32Window oknoRodzica) {
	CntrlXProcSymb cntrlXPS = new CntrlXProcSymb(upr);
	CntrlXStruSymb cntrlXSS = new CntrlXStruSymb(upr);
	CntrlRefleksja criRAM = new CntrlRefleksja(upr);
	XStruSymb ss = cntrlXSS.DajStruktureSymbolu("XSZlec", CntrlXOkresy.okresFirmy.okresO);
	int? rok = criRAM.EMATEMParGlobDajParametrRokStruSym(CntrlXOkresy.okresFirmy.okresO);
	// With no year in the global parameters, the current calendar year from `DateTime.Now` is used
	// and the user is told so.
	if (rok == null) {
		rok = DateTime.Now.Year;
		OknaDialogowe.AsteriskSzablon("W parametrach globalnych aplikacji nie jest zdefiniowany rok dla struktury symbolu. Zostanie użyty rok = " + rok);
	}
	return cntrlXPS.ZbudujSymbol(syZlec, ss, rok.Value, oknoRodzica);
}


internal bool CzyMoznaZamknacZlecenie(XSZlec zlec) {
	CntrlXSZlecWyk cntrlXSZlecWyk = new CntrlXSZlecWyk(upr);
	// Needs at least one contractor and none still open. For example, 3 contractors with 1 open
	// gives false, and an order with no contractors cannot be closed.
	return cntrlXSZlecWyk.DajLiczbeWykonawcow(zlec.okresO.Value, zlec.syZlec) > 0
			&&
			cntrlXSZlecWyk.DajLiczbeNiezamknietychWykonawcow(zlec.okresO.Value, zlec.syZlec) == 0;
}

/// <summary>
/// Deletion is allowed only for an order with no closing date that has no contractors.
/// </summary>
internal bool CzyMoznaUsunacZlecenie(XSZlec ent) {
	CntrlXSZlecWyk czxszw = new CntrlXSZlecWyk(upr);
	// `okresO` must have a value; `Nullable.Value` throws `InvalidOperationException` otherwise.
	int ilWyk = czxszw.DajLiczbeWykonawcow(ent.okresO.Value, ent.syZlec);
	return ent.dzZam == null && ilWyk == 0;
}

internal DateTime DajDateZamkniecia(XSZlec zlec) {
	// Wyświetlamy prawdopodobną datę zamknięcia na podstawie wykonawców.
	CntrlXSZlecWyk cntrlXSZlecWyk = new CntrlXSZlecWyk(upr);
	// Throws `InvalidOperationException` if no closing date can be proposed, because `.Value` is
	// read without a check.
	return cntrlXSZlecWyk.ZaproponujDateZamkniecia(zlec.okresO.Value, zlec.syZlec).Value;
}

internal DateTime? DajNajstarszaDateOtwWyk(int okresO, String syZlec) {
	CntrlXSZlecWyk cntrlXSZlecWyk = new CntrlXSZlecWyk(upr);
	return cntrlXSZlecWyk.DajNajstarszaDateOtwarciaWyk(okresO, syZlec);
}

internal XSZlec Dodaj(IWin32Window oknoRodzica) {
	DictionaryHeader noe = CntrlXNagObEw.DajUchwyt(upr).DajXNagObEw(SySlow);
	FrmXSZlecDM wf = new FrmXSZlecDM(upr, this, CntrlXOkresy.okresFirmy, noe);
	return wf.Dodaj(oknoRodzica);
}

internal XSZlec DodajPrzezKreator(IWin32Window oknoRodzica) {
	XSZlec ret = this.Dodaj(oknoRodzica);

	// Contractor and material entry open only when the order was saved; both take the new order,
	// so it must exist first.
	if (ret != null) {
		// Tworzymy obiekt do obsługi encji XSZlecWyk, XSMat.
		CntrlXSZlecWyk cntrlXSZlecWyk = new CntrlXSZlecWyk(upr);
		cntrlXSZlecWyk.Dodaj(ret, oknoRodzica);
		CntrlXSZlecMat cntrlXSZlecMat = new CntrlXSZlecMat(upr);
		cntrlXSZlecMat.Dodaj(ret, oknoRodzica);
	}
	return ret;
}

internal XSZlec Modyfikuj(XSZlec ent, IWin32Window oknoRodzica) {
	DictionaryHeader noe = CntrlXNagObEw.DajUchwyt(upr).DajXNagObEw(SySlow);
	FrmXSZlecDM wf = new FrmXSZlecDM(upr, this, CntrlXOkresy.okresFirmy, noe);
	return wf.Modyfikuj(ent, oknoRodzica);
}

internal void DodajInt(XSZlec ent) {
	ent.DopiszDataOtw();
}

internal void ModyfikujInt(XSZlec ent) {
	ent.Modyfikuj();
}

internal void Usun(XSZlec ent) { 
	ent.Usun();
	}


}
}
