/*
 * Modal dialog for adding or editing a rent component group, which is identified by a one-letter
 * type and a symbol and carries a name. Dodaj and Modyfikuj set the mode, show the dialog and
 * return the czGrupySkladnikow field. OK runs the form extender's validation, then Sprawdz, then
 * Zapisz, and closes only when the save did not fail. In edit mode the type and symbol are locked
 * and only the name is saved.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Standardy;

namespace Infra.Czynsze
{
  public partial class FrmCZGrupySkladnikowDM : Form
  {
    Infra.Bezpieczenstwo.Uprawnienia upr;
    CntrlCZGrupySkladnikow cntrl;
    CZGrupySkladnikow czGrupySkladnikow;
    /// <summary>
    /// Set only by Modyfikuj. It decides which checks Sprawdz skips and whether Zapisz updates or
    /// inserts.
    /// </summary>
    bool modyfikacja;
    /// <summary>
    /// Set by Zapisz when the save throws, which keeps the dialog open.
    /// </summary>
    bool bladZapisu;

    internal FrmCZGrupySkladnikowDM(
      Infra.Bezpieczenstwo.Uprawnienia pUpr
      , CntrlCZGrupySkladnikow pCntrl
    )
    {
      InitializeComponent();
      upr = pUpr;
      cntrl = pCntrl;
      this.infraFormExtender1.ExtendForm();
      // The type list is a fixed in-memory table (F for invoices, K for costs, Z for notices). The
      // stored value is the one-letter code, and F is preselected.
      DataTable tblTemp = new DataTable("CZGrupySkladnikow");
      tblTemp.Columns.Add("Typ",typeof(string));
      tblTemp.Columns.Add("Opis",typeof(string));
      tblTemp.Rows.Add(new Object[] { "F", "Do faktury" });
      tblTemp.Rows.Add(new Object[] { "K", "Do kosztów" });
      tblTemp.Rows.Add(new Object[] { "Z", "Do zawiadomień" });
      this.cbxTypGrupy.DataSource = tblTemp;
      this.cbxTypGrupy.DisplayMember = "Opis";
      this.cbxTypGrupy.ValueMember = "Typ";
      this.cbxTypGrupy.SelectedValue = "F";
    }


    internal CZGrupySkladnikow Dodaj(IWin32Window oknoRodzica)
    {
      this.Text += " - Dopisywanie";
      this.cbxTypGrupy.Select();
      this.ShowDialog(oknoRodzica);
      // czGrupySkladnikow is assigned only after a successful insert, so closing with Anuluj or
      // after a failed save returns null.
      return czGrupySkladnikow;
    }


    internal CZGrupySkladnikow Modyfikuj(CZGrupySkladnikow pEnt, IWin32Window oknoRodzica)
    {
      czGrupySkladnikow = pEnt;
      this.Text += " - Modyfikacja";
      modyfikacja = true;
      // typGrupy is a nullable char; its Value, e.g. 'K', becomes the string "K" to match the
      // combo's value column.
      this.cbxTypGrupy.SelectedValue = czGrupySkladnikow.typGrupy.Value.ToString();
      this.tbxGrupa.Text = czGrupySkladnikow.grupaSkladnikow;
      this.tbxNazwaGrupy.Text = czGrupySkladnikow.nzGrupy;
      this.cbxTypGrupy.Enabled = false;
      this.tbxGrupa.Enabled = false;
      this.tbxNazwaGrupy.Select();
      this.ShowDialog(oknoRodzica);
      // Returns the same object that was passed in; after a successful save, its name holds the
      // new text.
      return czGrupySkladnikow;
    }

    //==========================================================================
    //==========================================================================
    //==========================================================================

    private void btnAnuluj_Click(object sender, EventArgs e)
    {
      this.Close();
    }


    private void btnOK_Click(object sender, EventArgs e)
    {
      if (!this.infraFormExtender1.Validate())
        return;
      if (!Sprawdz())
        return;
      // Reset before each attempt so that an earlier failure does not block a later successful
      // save.
      bladZapisu = false;
      Zapisz();
      if (bladZapisu)
        return;
      this.Close();
    }

    //--------------------------------------------------------------------------

    private bool Sprawdz()
    {
      if (!modyfikacja)
      {
        if (this.cbxTypGrupy.SelectedIndex == -1)
        {
          MessageBox.Show("Wybierz typ grupy", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
          return false;
        }
        if (string.IsNullOrWhiteSpace(this.tbxGrupa.Text))
        {
          MessageBox.Show("Brak symbolu grupy", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
          return false;
        }
        {
          // Duplicates are looked up by the first character of the selected type value and the
          // symbol as typed, e.g. ('F', "AB"). The symbol box is upper-case and limited to two
          // characters.
          if (CZGrupySkladnikow.CzyIstnieje(this.cbxTypGrupy.SelectedValue.ToString()[0], this.tbxGrupa.Text))
          {
            MessageBox.Show("Taka grupa już istnieje", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return false;
          }
        }
      }
      // The name is required in both modes, because it is the only field that can be edited while
      // modifying.
      if (string.IsNullOrWhiteSpace(this.tbxNazwaGrupy.Text))
      {
        MessageBox.Show("Brak nazwy grupy", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
        return false;
      }
      return true;
    }

    //--------------------------------------------------------------------------

    private void Zapisz()
    {
      CZGrupySkladnikow tabOb = new CZGrupySkladnikow();
      if (modyfikacja)
      {
        // The name is set on the caller's object before saving and put back if saving fails.
        tabOb = czGrupySkladnikow;
      }
      else
      {
        tabOb.typGrupy = this.cbxTypGrupy.SelectedValue.ToString()[0];
        tabOb.grupaSkladnikow = this.tbxGrupa.Text;
      }
      // The old name is kept so the catch block can put it back on the object.
      string staraNazwa = tabOb.nzGrupy;
      tabOb.nzGrupy = this.tbxNazwaGrupy.Text;
      try
      {
        if (modyfikacja)
          tabOb.Modyfikuj();
        else
        {
          tabOb.Dopisz();
          // Assigned only after Dopisz returns, so a failed insert leaves the result null.
          czGrupySkladnikow = tabOb;
        }
      }
      catch
      {
        // The failure is reported and the dialog stays open.
        tabOb.nzGrupy = staraNazwa;
        MessageBox.Show("Aktualizacja nie powiodła się", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
        bladZapisu = true;
      }
    }

  }
}
