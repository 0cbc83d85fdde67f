/*
 * Opens the AMSTyp dictionary forms for one user: FrmAMSTyp to browse or pick a type and
 * FrmAMSTypDM to add or edit one. It passes itself and the user's Uprawnienia to the forms, so
 * GetData loads the types for the year chosen in CntrlWyborRoku and Usun stamps the login before
 * deleting.
 */
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Rodzaje;

namespace Infra.Zentenor
{
 /// <summary>
 /// Sterownik słownika typów obiektów
 /// </summary>
 [InfraExecutable("NAM", "Słownik typów obiektów")]
 public class CntrlAMSTyp
 {
  Uprawnienia upr;

  public CntrlAMSTyp(Uprawnienia upr)
  {
   this.upr = upr;
  }

  public static CntrlAMSTyp DajUchwyt(Uprawnienia upr)
  {
   return new CntrlAMSTyp(upr);
  }

  /// <summary>
  /// Uruchamia formatkę słownika typów obiektów
  /// </summary>
  [InfraExecutable("NAM", "Słownik typów obiektów")]
  [InfraPerm("NAM", "SLOW", "STYP")]
  public void PokazSlownik()
  {
   PokazSlownik(true, null, null);
  }

  public void PokazSlownik(bool modal, System.Windows.Forms.IWin32Window oknoRodzica, AMSTyp obiekt = null)
  {
   // The NAM/SLOW/STYP right is checked before any form opens; without it a message is shown and
   // nothing opens.
   if (!upr.CzyUprawniony("NAM", "SLOW", "STYP"))
   {
    Infra.Standardy.OknaDialogowe.BrakUprawnieniaDoFunkcji();
    return;
   }
   // A modal form is disposed by using once it closes, while a modeless one is left open because
   // Show returns at once.
   if (modal)
   {
    using (FrmAMSTyp form = new FrmAMSTyp(this, upr, obiekt))
    {
     form.ShowDialog(oknoRodzica);
    }
   }
   else
   {
    FrmAMSTyp form = new FrmAMSTyp(this, upr, obiekt);
    form.Show(oknoRodzica);
   }
  }

  public AMSTyp Szukaj(System.Windows.Forms.Form owner, AMSTyp obiekt = null)
  {
   using (FrmAMSTyp form = new FrmAMSTyp(this, upr, obiekt))
   {
    // Szukaj is called on the form before it is shown, and the chosen object is returned only when
    // the dialog ends with OK.
    form.Szukaj();
    if (form.ShowDialog(owner) == System.Windows.Forms.DialogResult.OK)
     return form.DaneWprowadzoneWybranyObiekt;
    return null;
   }
  }

  public void GetData(System.Data.DataSet ds)
  {
   AMSTyp.DajWszystko(WyborRoku.CntrlWyborRoku.Rok, ds);
  }

  public bool Usun(AMSTyp obiekt)
  {
   // AMSTyp.Usun sets these two fields again before the row is rewritten and deleted.
   obiekt.oper = upr.Login;
   obiekt.dataCzas = System.DateTime.Now;
   return obiekt.Usun();
  }

  public AMSTyp Dopisz(System.Windows.Forms.Form owner)
  {
   // Passing null opens the form empty; cancelling returns null.
   using (FrmAMSTypDM form = new FrmAMSTypDM(upr, this, null))
   {
    if (form.ShowDialog(owner) == System.Windows.Forms.DialogResult.OK)
     return form.DaneWprowadzoneObiekt;
    return null;
   }
  }

  public AMSTyp Modyfikuj(System.Windows.Forms.Form owner, AMSTyp modyfikowany)
  {
   using (FrmAMSTypDM form = new FrmAMSTypDM(upr, this, modyfikowany))
   {
    if (form.ShowDialog(owner) == System.Windows.Forms.DialogResult.OK)
     return form.DaneWprowadzoneObiekt;
    return null;
   }
  }
 }
}
