using System;
using System.Windows.Forms;
using Infra;
using Infra.Standardy;
using Infra.Formy;
using Exceptions;
using Infra.Bezpieczenstwo;

namespace Faktura
{
  /// <summary>
  /// Klasa FrmFaWykCenDM - dodawanie i modyfikacja cenników
  /// </summary>
  public partial class FrmFaWykCenDM : Form
  {
    // wywołanie dodawania: FrmFaWykCenDM frm = new FrmFaWykCenDM(upr, cntrl);
    //                  wybór: ent = frm.Dodaj(this);
    // wywołanie modyfikacji: FrmFaWykCenDM frm = new FrmFaWykCenDM(upr, cntrl);
    //                    wybór: ent = frm.Modyfikuj(ent, this);

    /// <summary>
    /// Konstruktor inicjujący formę.
    /// </summary>
    internal FrmFaWykCenDM(Uprawnienia pUpr, CntrlFACenniki pCntrl)
    {
      InitializeComponent(); // metoda wynika z Windows Forms Designera
      upr = pUpr;
      cntrl = pCntrl; // uchwyt do metod biznesowych
      ifeExtender.ExtendForm();
    }

    #region zmienne prywatne
    private Uprawnienia upr;
    private CntrlFACenniki cntrl;
    private FAWykCen faWykCen;
    private Boolean modyfikacja;
    #endregion zmienne prywatne

    private void FrmFaWykCenDM_Shown(object sender, EventArgs e)
    {
      // In edit mode the code is shown but locked, because it identifies the price list; only the
      // name may change.
      if (modyfikacja)
      {
        tbxKodCennika.Text = faWykCen.kodCennika;
        tbxKodCennika.Enabled = false;
        tbxNazwa.Text = faWykCen.nazwa;

        tbxNazwa.Focus();
        tbxNazwa.SelectAll();
      }
    }

    /// <summary>
    /// Funkcja wyświetlana w trybie dodawania.
    /// </summary>
    /// <param name="oknoRodzica">Okno dialogowe.</param>
    /// <returns>Obiekt do wyszukania.</returns>
    internal FAWykCen Dodaj(IWin32Window oknoRodzica)
    {
      // The mode flag must be set before ShowDialog, because the Shown handler reads it.
      Text += " - Dopisywanie";
      modyfikacja = false;
      ShowDialog(oknoRodzica);
      // Returns null if the user left without saving, since faWykCen is only set on a successful
      // OK.
      return faWykCen;
    }
    /// <summary>
    /// Funkcja wyświetlana w trybie modyfikacji.
    /// </summary>
    /// <param name="pEnt">Encja do modyfikacji.</param>
    /// <param name="oknoRodzica">Okno dialogowe.</param>
    /// <returns>Encja wybrana przez użytkownika.</returns>
    internal FAWykCen Modyfikuj(FAWykCen pEnt, IWin32Window oknoRodzica)
    {
      faWykCen = pEnt;
      Text += " - Modyfikacja";
      modyfikacja = true;
      ShowDialog(oknoRodzica);
      // Returns the same object passed in, with its name changed only if OK succeeded.
      return faWykCen;
    }

    private void btnOk_Click(object sender, EventArgs e)
    {
      if (!InfraFormExtender.Validate(this))
      {
        return;
      }
      // Duplicate codes are checked only when adding, since the code cannot change during editing.
      if (!modyfikacja && FAWykCen.CzyIstnieje(tbxKodCennika.Text))
      {
        OknaDialogowe.AsteriskSzablon("Taki cennik już jest w słowniku", "Błąd");
        tbxKodCennika.Focus();
        return;
      }
      // The name is rejected when it is only whitespace.
      if (string.IsNullOrWhiteSpace(tbxNazwa.Text))
      {
        OknaDialogowe.AsteriskSzablon("Brak nazwy słownika", "Błąd");
        tbxNazwa.Focus();
        return;
      }
      if (modyfikacja)
      {
        faWykCen.nazwa = tbxNazwa.Text;
        cntrl.IntModyfikuj(faWykCen);
      }
      else
      {
        faWykCen = new FAWykCen();
        faWykCen.kodCennika = tbxKodCennika.Text;
        // New price lists always start with a maximum discount of zero.
        faWykCen.maxUpust = 0m;
        faWykCen.nazwa = tbxNazwa.Text;
        cntrl.IntDodaj(faWykCen);
      }
      // The form closes only after a successful save; every failed check returns and keeps it
      // open.
      this.Close();
    }
    private void btnAnuluj_Click(object sender, EventArgs e)
    {
      Close(); // opuszczenie formy bez zapisania danych
    }
    private void tbxKodCennika_Enter(object sender, EventArgs e)
    {
      tbxKodCennika.SelectAll();
    }
    private void tbxNazwa_Enter(object sender, EventArgs e)
    {
      tbxNazwa.SelectAll();
    }
  }
}
