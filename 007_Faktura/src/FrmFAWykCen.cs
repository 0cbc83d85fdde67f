/*
 * Shows the price-list catalogue in a grid and lets the user add, change and delete entries, or
 * pick one. The constructor shows each edit button only if the user holds the matching permission.
 * Data loads when the form is first shown and reloads after every edit, always through the
 * controller. After each reload the cursor is placed on the edited code or returned to the earlier
 * row number. Szukaj switches the form into picking mode: it shows the OK button, and the chosen
 * entry is returned once the modal dialog closes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra;
using Infra.Standardy;
using Infra.Bezpieczenstwo;
using Infra.Formy;

namespace Faktura
{
  /// <summary>
  /// Klasa FrmFAWykCen - wykaz cenników.
  /// </summary>
  public partial class FrmFAWykCen : Form
  {
    // wywołanie: FrmFAWykCen frm = new FrmFAWykCen(upr, cntrl);
    // wybór:     ent = frm.Szukaj(this); lub ewentualnie z uruchomieniem:   frm.ShowDialog(this)
    // frm.Dispose();

    #region konstruktory

    // ReSharper disable once UnusedMember.Global
    internal FrmFAWykCen(Uprawnienia pUpr, CntrlFACenniki pCntrl)
    {
      InitializeComponent(); // metoda wynika z Windows Forms Designera

      cntrl = pCntrl; // uchwyt do metod biznesowych
      upr = pUpr; // uprawnienia użytkownika
      infraFormExtender1.ExtendForm();

      //     ustawienie widoczności na formie uprawnień z tabeli Uprawnienia
      this.infraForm4Buttons.btnUsun.Visible =
        upr.CzyUprawniony("FAKT", "SLOWNIKI", "WIDOK", "USUN");
      this.infraForm4Buttons.btnDopisz.Visible =
        upr.CzyUprawniony("FAKT", "SLOWNIKI", "WIDOK", "NOWY");
      this.infraForm4Buttons.btnZmien.Visible =
        upr.CzyUprawniony("FAKT", "SLOWNIKI", "WIDOK", "ZMIANA");
    }
    #endregion konstruktory

    #region zmienne prywatne
    private CntrlFACenniki cntrl;
    private Uprawnienia upr;
    private FAWykCen faWykCen;
    #endregion zmienne prywatne

    /// <summary>
    /// Loading waits for Shown, so it runs after the constructor and any Szukaj setup are finished.
    /// </summary>
    private void FrmFAWykCen_Shown(object sender, EventArgs e)
    {
      SetData();
    }

    /// <summary>
    /// Funkcja przygotowuje dane do wyświetlenia na formie.
    /// </summary>
    private void SetData()
    {
      // The controller gets the current dataset and returns it, and the result is stored back in
      // the field that the designer bound to the grid through bds.
      dsCenniki = cntrl.GetData(dsCenniki);
    }

    /// <summary>
    /// Funkcja wyświetlana w trybie wyszukiwania.
    /// </summary>
    /// <param name="oknoRodzica">Okno dialogowe</param>
    /// <returns>Encja do wyszukania.</returns>
    internal FAWykCen Szukaj(IWin32Window oknoRodzica)
    {
      // With OK visible, both the OK button and a double-click pick the entry instead of opening
      // the edit dialog.
      infraForm4Buttons._PokazOK();
      ShowInTaskbar = false;
      ShowDialog(oknoRodzica);
      // faWykCen is set only in OkClick, so closing the dialog any other way returns the field's
      // earlier value, which is null on first use.
      return faWykCen;
    }


    #region zdarzenia kontrolek
    private void checkFiltr_CheckedChanged(object sender, EventArgs e)
    {
      dgMain._WidocznyWierszFiltra = checkFiltr.Checked;
    }
    private void infraForm4Buttons_DopiszClick(object sender, EventArgs e)
    {
      // The row number is saved before the reload so the cursor can go back to the same place if
      // no new entry comes back.
      int rn = dgMain.Row; // nr aktualnej pozycji
      FAWykCen obNowy = cntrl.Dodaj(this);
      SetData();
      if (obNowy != null)
      {
        dgMain._UstawNaWierszu("KodCennika", obNowy.kodCennika);
      }
      else
      {
        try
        {
          dgMain.Row = rn; // wskazanie biezącego wiersza
        }
        catch
        {
          // Setting Row throws if the saved row is gone after the reload; with Rows.Count 6, for
          // example, the cursor falls back to row 5, the last one.
          dgMain.Row = dgMain.Rows.Count - 1;
        }
      }
    }
    private void infraForm4Buttons_OkClick(object sender, EventArgs e)
    {
      // An index of -1 means no record is current, so there is no KodCennika to read.
      if (dgMain._BiezacyRekordIndeks == -1)
      {
        OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
        return;
      }
      try
      {
        // Any failure in the lookup gives null rather than an error, and the form closes either
        // way.
        faWykCen = cntrl.DajObiekt(dgMain._BiezacyRekord["KodCennika"].ToString());

      }
      catch
      {
        faWykCen = null;
      }
      this.Close();
    }
    private void infraForm4Buttons_UsunClick(object sender, EventArgs e)
    {
      if (dgMain._BiezacyRekordIndeks == -1)
      {
        OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
        return;
      }
      if (OknaDialogowe.Usunac(this) != DialogResult.Yes) return;
      try
      {
        FAWykCen obUsun = cntrl.DajObiekt(dgMain._BiezacyRekord["KodCennika"].ToString());
        // The row number is read before the deletion, which shortens the list.
        int rn = dgMain.Row; // nr aktualnej pozycji
        cntrl.Usun(obUsun);
        SetData();
        try
        {
          dgMain.Row = rn; // wskazanie biezącego wiersza
        }
        catch
        {
          dgMain.Row = dgMain.Rows.Count - 1;
        }
      }
      catch
      {
        // This catch covers the lookup, the deletion and the reload, but the inner catch already
        // handles a failure to restore the row.
        OknaDialogowe.UsuniecieNiePowiodloSie(this);
      }
    }
    private void infraForm4Buttons_ZmienClick(object sender, EventArgs e)
    {
      if (dgMain._BiezacyRekordIndeks == -1)
      {
        OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
        return;
      }
      try
      {
        FAWykCen obZmien = cntrl.DajObiekt(dgMain._BiezacyRekord["KodCennika"].ToString());
        int rn = dgMain.Row; // nr aktualnej pozycji
        obZmien = cntrl.Modyfikuj(obZmien, this);
        SetData();
        // A null result from Modyfikuj sends the cursor back to the saved row number instead of
        // looking it up by code.
        if (obZmien != null)
        {
          dgMain._UstawNaWierszu("KodCennika", obZmien.kodCennika);
        }
        else
        {
          try
          {
            dgMain.Row = rn; // wskazanie biezącego wiersza
          }
          catch
          {
            dgMain.Row = dgMain.Rows.Count - 1;
          }
        }
      }
      catch
      {
        OknaDialogowe.ModyfikacjaNiePowiodlaSie(this);
      }
    }
    private void dgMain_DoubleClick(object sender, EventArgs e)
    {
      if (infraForm4Buttons.btnOk.Visible) infraForm4Buttons_OkClick(sender, e); else infraForm4Buttons_ZmienClick(sender, e);
    }
    #endregion zdarzenia kontrolek

  }
}
