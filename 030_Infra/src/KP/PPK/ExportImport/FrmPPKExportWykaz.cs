/*
 * Lists the PPK event rows passed on in exports and lets the user return reported events to the
 * pending state. The three filter inputs, optionally pre-filled from the public properties before
 * the form loads, feed OdswiezDane, which checks them and has cntrl fill the ds dataset that the
 * grid shows through bds. Each restore copies a row, clears its reported flag, export number and
 * export date, and passes the original and the copy to cntrl before the list is reloaded.
 */
using System;
using System.Windows.Forms;
using Infra.Formy;

namespace Infra.KP.PPK.ExportImport
{
  public partial class FrmPPKExportWykaz : Form
  {
    private readonly CntrlPPK cntrl;
    private readonly Infra.Bezpieczenstwo.Uprawnienia upr;

    public FrmPPKExportWykaz(Infra.Bezpieczenstwo.Uprawnienia upr, CntrlPPK cntrl)
    {
      InitializeComponent();
      this.cntrl = cntrl;
      this.upr = upr;
      this.infraFormExtender1.ExtendForm();
    }

    /// <summary>
    /// Set these before the form is shown; Load copies them into the inputs and loads data at once
    /// only when the number is given or both dates are.
    /// </summary>
    public int? DaneWprowadzoneNrEksportu { get; set; }
    public DateTime? DaneWprowadzoneDataEksportuOd { get; set; }
    public DateTime? DaneWprowadzoneDataEksportuDo { get; set; }

    /// <summary>
    /// Null when the binding source has no current row, for example when the list is empty.
    /// </summary>
    private DSPPK.KPKOP_PPKRow WybranyWiersz
    {
      get
      {
        DSPPK.KPKOP_PPKRow row = null;
        if (bds.Current != null)
          row = (DSPPK.KPKOP_PPKRow)((System.Data.DataRowView)bds.Current).Row;

        return row;
      }
    }

    private void OdswiezDane()
    {
      // An export number of 0 counts as empty, and a date filter needs both ends; with no number
      // and only the start date filled, the user gets a message and nothing is loaded.
      if (txtNumerEksportu.ValueIsDbNull || (int)txtNumerEksportu.Value == 0)
      {
        if (ideDataEksportuOd.ValueIsDbNull || ideDataEksportuDo.ValueIsDbNull)
        {
          MessageBox.Show(this, "Proszę wypełnić numer eksportu i / lub datę eksportu",
            "Uzupełnij kryteria wyboru", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
          return;
        }
      }

      // The grid position is saved here and restored in finally, so the selection is kept after a
      // reload even when the fetch throws.
      var pozycja = this.dg._DajPozycjeSiatki();
      try
      {
        int? nrEksport = null;
        DateTime? dEksportOd = null;
        DateTime? dEksportDo = null;

        if (!txtNumerEksportu.ValueIsDbNull)
        {
          nrEksport = (int)txtNumerEksportu.Value;
          // A 0 typed by the user is sent as null, which leaves the export number out of the
          // filter.
          if (nrEksport == 0)
            nrEksport = null;
        }

        if (!ideDataEksportuOd.ValueIsDbNull)
        {
          dEksportOd = (DateTime)ideDataEksportuOd.Value;
        }

        if (!ideDataEksportuDo.ValueIsDbNull)
        {
          dEksportDo = (DateTime)ideDataEksportuDo.Value;
        }

        // The query is limited to the PPK id of the active company.
        XFirmaCechyPPK firmaPPK = XFirmaCechyPPK.DajObiektAktywny();
        this.cntrl.DajZdarzeniaDlaEksportu(firmaPPK.idPPK, nrEksport, dEksportOd, dEksportDo, this.ds);
      }
      finally
      {
        this.dg._PrzywrocPozycjeSiatki(pozycja);
      }
    }

    private void WlaczWylaczPrzyciski()
    {
      // Disabled first, so that a missing row or one that is not reported leaves the button off.
      this.btnPrzywrocZdarzenie.Enabled = false;
      DSPPK.KPKOP_PPKRow row = this.WybranyWiersz;
      if ((row != null) && row.Zgloszono)
      {
        this.btnPrzywrocZdarzenie.Enabled = true;
        return;
      }
    }

    private void PrzywrocZdarzenie(DSPPK.KPKOP_PPKRow ppkRow)
    {
      KPKOP_PPK ppk = KPKOP_PPK.DataRow2KPKOP_PPK(ppkRow);
      // The unchanged original and the edited clone are both passed to ModyfikujWpisPPK.
      KPKOP_PPK kopia = (KPKOP_PPK) ppk.Clone();

      kopia.zgloszono = false;
      kopia.nrEksportu = 0;
      kopia.dataEksportu = null;

      this.cntrl.ModyfikujWpisPPK(ppk, kopia);
    }


    private void FrmPPKExportWykaz_Load(object sender, EventArgs e)
    {
      try
      {
        if (DaneWprowadzoneNrEksportu != null)
          txtNumerEksportu.Value = DaneWprowadzoneNrEksportu.Value;

        if (DaneWprowadzoneDataEksportuOd != null)
          ideDataEksportuOd.Value = DaneWprowadzoneDataEksportuOd.Value;

        if (DaneWprowadzoneDataEksportuDo != null)
          ideDataEksportuDo.Value = DaneWprowadzoneDataEksportuDo.Value;

        if ((DaneWprowadzoneNrEksportu != null) ||
            ((DaneWprowadzoneDataEksportuOd != null) &&
             (DaneWprowadzoneDataEksportuDo != null)))
          this.OdswiezDane();
      }
      catch (Exception ex)
      {
        Infra.Standardy.OknaDialogowe.ErrorWLoad(ex);
      }
    }

    private void bds_CurrentChanged(object sender, EventArgs e)
    {
      this.WlaczWylaczPrzyciski();
    }

    private void btnPokazDane_Click(object sender, EventArgs e)
    {
      this.OdswiezDane();
    }

    private void btnPrzywrocWszystkie_Click(object sender, EventArgs e)
    {
      DialogResult dr = MessageBox.Show(this,
        "Czy przywrócić wszystkie wyświetlone zdarzenia do zgłoszenia do PPK?",
        "Przywracanie zdarzeń do zgłoszenia",
        MessageBoxButtons.YesNo,
        MessageBoxIcon.Question,
        MessageBoxDefaultButton.Button2);
      // An exception stops the loop, so rows handled before it stay restored; the reload below
      // runs either way.
      if ((dr == DialogResult.OK) || (dr == DialogResult.Yes))
      {
        try
        {
          foreach (DSPPK.KPKOP_PPKRow row in ds.KPKOP_PPK)
          {
            if (row.Zgloszono)
              PrzywrocZdarzenie(row);
          }
        }
        catch (Exception ex)
        {
          Infra.Standardy.OknaDialogowe.ErrorSzablon("Wystąpił błąd - nie wszystkie wiersze mogły zostać przywrócone",
                  "Błąd", this, ex);
        }

        try
        {
          this.OdswiezDane();
        }
        catch (Exception ex)
        {
          Infra.Standardy.OknaDialogowe.ErrorSzablon(this, ex);
        }
      }
    }

    private void btnPrzywrocZdarzenie_Click(object sender, EventArgs e)
    {
      var ppkRow = this.WybranyWiersz;
      // After the message the method still goes on, and the null check inside try makes it return
      // without restoring.
      if (ppkRow == null)
        Infra.Standardy.OknaDialogowe.
          AsteriskSzablon("Nie wybrano pozycji", "Przywracanie zdarzenia", this);
      try
      {
        if (ppkRow == null)
          return;
        
        PrzywrocZdarzenie(ppkRow);
        OdswiezDane();
      }
      catch (Exception ex)
      {
        Infra.Standardy.OknaDialogowe.ErrorSzablon(this, ex);
      }
    }    
  }
}
