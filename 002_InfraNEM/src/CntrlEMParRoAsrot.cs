/*
 * Controller for the parameter dictionary that checks the EM/SLOW/PARROASORT permission before
 * opening a browse or search form, and sends reads and writes on to EMParRoAsort. PokazSlownik and
 * Szukaj build FrmEMParRoAsort from the company's current period and the XNagObEw header fetched
 * by SySlow. Dodaj and Modyfikuj build FrmEMParRoAsortDM. Every form built here receives the
 * Uprawnienia object given at construction and this controller instance.
 */
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.NEM;
using Infra.Standardy;
using Infra.GarmeTor;

namespace Infra.NEM
{
	 // The accounting period is the XOkresy class; OkresObrachunkowy is its name here.
	 using OkresObrachunkowy = Infra.GarmeTor.XOkresy;

	 [InfraExecutable("Infra", "Słownik parametrów rodzajów asortymentów")]
	 [DbVersion(1, 22)]
	public class CntrlEMParRoAsrot
	{
  	 private Uprawnienia upr;
  	 /// <summary>
  	 /// Key passed to XNagObEw.DajXNagObEw and XNagObEwJez.DajObiekt to fetch this dictionary's
  	 /// header records.
  	 /// </summary>
  	 public const string SySlow = "XPA";

   	 public static CntrlEMParRoAsrot DajUchwyt(Uprawnienia upr)
   	 {
      	return new CntrlEMParRoAsrot(upr);
   	 }
	 public CntrlEMParRoAsrot(Uprawnienia upr)
  	 {
     	this.upr = upr;
   	 }

   	 [InfraExecutable("Infra","Słownik parametrów rodzajów asortymentów")]
   	 [InfraPerm("EM","SLOW","PARROASORT")]
   	 public void PokazSlownik()
   	 {
      	if (upr.CzyUprawniony("EM","SLOW","PARROASORT") == true)
      	{
      	 OkresObrachunkowy okres = CntrlXOkresy.okresFirmy;
      	 XNagObEw nagOb = XNagObEw.DajXNagObEw(CntrlEMParRoAsrot.SySlow);
      	 // ShowDialog blocks until the form closes, and the using block then disposes it.
      	 using (FrmEMParRoAsort frm = new FrmEMParRoAsort(upr, this, okres, nagOb))
      	 {
      	  frm.ShowDialog();
      	 }
      	}
      	else
        	OknaDialogowe.BrakUprawnieniaDoFunkcji();
   	 }

  	 public EMParRoAsort Szukaj(IWin32Window oknoRodzica)
  	 {
  	  if (upr.CzyUprawniony("EM","SLOW","PARROASORT") == true)
  	  {
   	  OkresObrachunkowy okres = CntrlXOkresy.okresFirmy;
   	  XNagObEw nagOb = XNagObEw.DajXNagObEw(CntrlEMParRoAsrot.SySlow);
   	  FrmEMParRoAsort frm = new FrmEMParRoAsort(upr, this, okres, nagOb);
   	  return frm.Szukaj(oknoRodzica);
  	  }
  	  else
  	  {
   	  // Without the permission the caller gets null, so callers of Szukaj must handle a null
   	  // result.
   	  OknaDialogowe.BrakUprawnieniaDoFunkcji();
   	  return null;
  	  }
   	 }

	
     internal DSEMParRoAsort GetData(DSEMParRoAsort ds, int okresO)
     {
        // The DataSet is cleared first so rows loaded for an earlier period do not stay next to
        // the new ones; DajWszystkoDlaOkresu returns the same DataSet it was given, so the cast
        // yields ds.
        ds.Clear();
        return (EMParRoAsort.DajWszystkoDlaOkresu(ds, okresO) as DSEMParRoAsort);
     }



     /// <summary>
     /// For "PL" the header's own name is returned; for any other language code the translated name
     /// is used unless it is empty, e.g. "EN" with an empty nzSlowJez falls back to nagOb.nzSlow.
     /// </summary>
     internal string NzSlow(string syJezyka)
     {
  	  XNagObEw nagOb = XNagObEw.DajXNagObEw(CntrlEMParRoAsrot.SySlow);
  	  string nz = nagOb.nzSlow;
  	  if (syJezyka == "PL")
  	  {
   	  nz = nagOb.nzSlow;
  	  }
  	  else
  	  {
      	XNagObEwJez nagObJez;
      	nagObJez = XNagObEwJez.DajObiekt(syJezyka, CntrlEMParRoAsrot.SySlow);
      	if (nagObJez.nzSlowJez != "")
      	{
         	 nz = nagObJez.nzSlowJez;
      	}
      	else
      	{
         	 nz = nagOb.nzSlow;
      	}
  	  }
  	  return nz;
     }
  
     /// <summary>
     /// These write straight through the entity's Dopisz, Modyfikuj and Usun without opening a
     /// form.
     /// </summary>
     internal void DodajInt(EMParRoAsort ent)
     {
        ent.Dopisz();
     }

     internal void ModyfikujInt(EMParRoAsort ent)
     {
        ent.Modyfikuj();
     }
     /// <summary>
     /// Add and edit both open FrmEMParRoAsortDM; the entity returned is whatever the form's Dodaj
     /// or Modyfikuj returns.
     /// </summary>
     internal EMParRoAsort Dodaj(IWin32Window oknoRodzica)
     {
     	XNagObEw nagOb = XNagObEw.DajXNagObEw(CntrlEMParRoAsrot.SySlow);
   	 FrmEMParRoAsortDM frm = new FrmEMParRoAsortDM(upr, this, nagOb); 
     	return frm.Dodaj(oknoRodzica);
     }

     internal EMParRoAsort Modyfikuj(EMParRoAsort ent, IWin32Window oknoRodzica)
     {
     	XNagObEw nagOb = XNagObEw.DajXNagObEw(CntrlEMParRoAsrot.SySlow);
   	 FrmEMParRoAsortDM frm = new FrmEMParRoAsortDM(upr, this, nagOb); 
     	return frm.Modyfikuj(ent,oknoRodzica);
     }
     internal void Usun(EMParRoAsort ent)
     {
        ent.Usun();
     }

	}
	
}
