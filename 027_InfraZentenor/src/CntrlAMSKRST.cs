/*
 * Controller for AMSKRST records: it holds the permissions object it was built with and uses it to
 * open the record forms. The dictionary form opens modally or non-modally, only after a permission
 * check. The search, add and modify dialogs return the chosen or entered object on OK and null
 * otherwise. Deleting stamps the operator and time first.
 */
using System;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using System.Windows.Forms;
using Infra.Standardy;
using System.Data;

namespace Infra.Zentenor {
  /// <summary>
  /// Klasa zarzadzajaca obiektem AMSKRST - komunikacja
  /// typu warstwa do warstwy.
  /// </summary>
  [InfraExecutable("NAM", "Klasyfikacja Środków Trwałych")]
  public class CntrlAMSKRST {

    public CntrlAMSKRST(Uprawnienia upr) {
      this.upr = upr;
    }

    public static CntrlAMSKRST DajUchwyt(Uprawnienia upr) {
      return new CntrlAMSKRST(upr);
    }

    [InfraExecutable("NAM", "Klasyfikacja Środków Trwałych")]
    [InfraPerm("NAM", "SLOW", "KRST")]
    public void PokazSlownik() {
      PokazSlownik(true, null);
    }

    public void PokazSlownik(bool modal, IWin32Window oknoRodzica, AMSKRST obiekt = null) {
      // Without this permission, only the no-permission dialog is shown and no form is created.
      if (!upr.CzyUprawniony("NAM", "SLOW", "KRST")) {
        OknaDialogowe.BrakUprawnieniaDoFunkcji();
        return;
      }
      if (modal) {
        using (FrmAMSKRST frm = new FrmAMSKRST(this, upr, obiekt)) {
          frm.ShowDialog(oknoRodzica);
        }
      }
      else {
        // The non-modal form is not disposed here because it must outlive this call.
        FrmAMSKRST frm = new FrmAMSKRST(this, upr, obiekt);
        frm.Show(oknoRodzica);
      }
    }

    public AMSKRST Szukaj(Form owner, AMSKRST obiekt = null) {
      using (FrmAMSKRST frm = new FrmAMSKRST(this, upr, obiekt)) {
        frm.Szukaj();
        if (frm.ShowDialog(owner) == DialogResult.OK)
          return frm.DaneWprowadzoneWybranyObiekt;
      }
      return null;
    }

    public void GetData(DataSet ds) {
      // Loads records for the year currently selected in the shared year chooser.
      AMSKRST.DajWszystko(WyborRoku.CntrlWyborRoku.Rok, ds);
    }

    public bool Usun(AMSKRST obiekt) {
      // The operator login and current time are stamped before deletion.
      obiekt.oper = upr.Login;
      obiekt.dataCzas = DateTime.Now;
      return obiekt.Usun();
    }

    public AMSKRST Dopisz(Form owner) {
      // A null object opens the form for a new record, whereas Modyfikuj passes the existing one.
      using (FrmAMSKRSTDM frm = new FrmAMSKRSTDM(upr, this, null)) {
        if (frm.ShowDialog(owner) == DialogResult.OK)
          return frm.DaneWprowadzoneObiekt;
      }
      return null;
    }

    public AMSKRST Modyfikuj(Form owner, AMSKRST modyfikowany) {
      using (FrmAMSKRSTDM frm = new FrmAMSKRSTDM(upr, this, modyfikowany)) {
        if (frm.ShowDialog(owner) == DialogResult.OK)
          return frm.DaneWprowadzoneObiekt;
      }
      return null;
    }

    Uprawnienia upr;
  }
}
