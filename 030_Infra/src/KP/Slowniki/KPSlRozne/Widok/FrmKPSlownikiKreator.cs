/*
 * A Windows Forms view showing dictionary rows from dskpSlowniki in a filterable grid bound
 * through bds. Load, row-change, create, rename and reorganize events go to the controller passed
 * to the constructor. The controller then drives the view through the API region: it reads the
 * DSKPSlowniki dataset, toggles buttons, reads the selected row and opens dialogs. The close
 * button has no handler and closes through its Cancel dialog result.
 */
using System;
using Infra.Standardy;
using System.Data;
using System.Windows.Forms;
using Infra.KP.Slowniki.KPSlRozne.Logika;
using Infra.Formy;
using Infra.KP.Slowniki.KPSlRozne.Model;
using Infra.KP.Dziedzinowa;

namespace Infra.KP.Slowniki.KPSlRozne.Widok
{
  public partial class FrmKPSlownikiKreator : Form
  {
    /// <summary>
    /// Every event handler calls this controller, so it must be non-null before Load fires.
    /// </summary>
    CntrlFrmKPSlownikiKreator cntrl;

    #region konstruktory

    public FrmKPSlownikiKreator(CntrlFrmKPSlownikiKreator cntrl)
    {
      InitializeComponent();

      // The extender is created in InitializeComponent, so this call must come after it.
      infraFormExtender.ExtendForm();

      this.cntrl = cntrl;
    }

    #endregion

    #region API

    public DSKPSlowniki DSKPSlowniki
    {
      get { return dskpSlowniki; }
    }

    public bool PrzyciskReorganizujWlaczony
    {
      get { return btnReorganizuj.Enabled; }
      set { btnReorganizuj.Enabled = value; }
    }

    public bool PrzyciskZmienNazweWlaczony
    {
      get { return btnZmienNazwe.Enabled; }
      set { btnZmienNazwe.Enabled = value; }
    }

    public KPSlowniki WybranyWiersz
    {
      get
      {
        KPSlowniki wynik = null;

        // Returns null when there is no current row, e.g. an empty or fully filtered list.
        if (bds.Current != null)
        {
          wynik = KPSlowniki.DataRow2KPSlowniki((DSKPSlowniki.KPSlownikiRow)((DataRowView)bds.Current).Row);
        }

        return wynik;
      }
    }

    public void WybierzWiersz(String symbSlow)
    {
      // Finds the row by a column-name/value pair on the symbol column.
      infraFlexGrid1._UstawNaWierszu(new String[] { dskpSlowniki.KPSlowniki.SymbSlowColumn.ColumnName, symbSlow });
    }

    public void PokazBladDodawania(Exception ex)
    {
      OknaDialogowe.DodawanieNiePowiodloSie(this, ex);
    }

    /// <summary>
    /// Wyświetla wiadomość w oknie dialogowym (MessageBox).
    /// </summary>
    public void PokazKomunikat(string tekst, string tytul)
    {
      MessageBox.Show(tekst, tytul, MessageBoxButtons.OK, MessageBoxIcon.Asterisk); 
    }

    /// <summary>
    /// Wyświetla wiadomość w oknie dialogowym (MessageBox).
    /// </summary>
    public void PokazOstrzezenie(string tytul, string tekst)
    {
      // Takes title first but passes text first to the helper.
      OknaDialogowe.AsteriskSzablon(tekst, tytul, this);
    }

    public String PokazWidokZmianyNazwy()
    {
      String wynik = null;

      FrmKPSlownikiD widok = new FrmKPSlownikiD();

      // Expects a current row, since the selected row is read without a null check.
      widok.WpisanaNazwa = WybranyWiersz.nazwa;

      if (widok.ShowDialog(this) == DialogResult.OK)
      {
        wynik = widok.WpisanaNazwa;
      }

      // The dialog is disposed on both OK and cancel; a cancel returns null.
      widok.Dispose();

      return wynik;
    }

    #endregion

    #region obsluga zdarzen formularza

    private void FrmKPSlownikiKreator_Load(object sender, EventArgs e)
    {
      cntrl.InicjalizujWidok();
    }

    private void bds_CurrentChanged(object sender, EventArgs e)
    {
      cntrl.ObsluzZadanieZmianaWiersza();
    }

    private void btnTworzNowy_Click(object sender, EventArgs e)
    {
      cntrl.ObsluzZadanieTworzNowy(this);
    }

    private void btnZmienNazwe_Click(object sender, EventArgs e)
    {
      cntrl.ObsluzZadanieZmienNazwe();
    }

    private void btnReorganizuj_Click(object sender, EventArgs e)
    {
      cntrl.ObsluzZadanieReorganizuj(this);
    }

    #endregion
  }
}
