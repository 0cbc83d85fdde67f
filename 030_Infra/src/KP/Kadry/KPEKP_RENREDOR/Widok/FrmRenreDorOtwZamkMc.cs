/*
 * A form that lists people for one month and lets the user open or close their schedules in bulk.
 * The constructor adds an in-memory "Wybor" checkbox column, and the Load handler fills the table
 * through CntrlHarmonogramy and fills in the month and year in the captions. Both buttons collect
 * the ticked rows through WybraneWiersze, ask for confirmation, run the work inside a modal
 * progress dialog and reload the table afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.KP.Kadry.KPEKP.Model;
using Infra.Standardy;

namespace Infra.KP.Kadry.KPEKP_RENREDOR.Widok
{
  public partial class FrmRenreDorOtwZamkMc : Form
  {
    public FrmRenreDorOtwZamkMc(Uprawnienia upr, WarunkiAkcjiGrupowej warunki)
    {
      InitializeComponent();
      infraFormExtender1.ExtendForm();

      this.upr = upr;
      this.logika = new Infra.KP.Kadry.KPEKP.Logika.CntrlHarmonogramy(upr);
      this.warunki = warunki;

      // The selection column is not part of the loaded data and exists only in this table. It must
      // be added before the Load handler fills the table, so that every row gets false instead of
      // DBNull and the (bool) cast in WybraneWiersze cannot fail.
      var colWybor = new System.Data.DataColumn(KolumnaWybor, typeof(bool));
      colWybor.DefaultValue = false;
      colWybor.AllowDBNull = false;
      this.ds.RenreDorOtwZamkMC.Columns.Add(colWybor);
    }

    public Infra.KP.Kadry.KPEKP.Model.DSHarmonogramy.RenreDorOtwZamkMCRow[] WybraneWiersze
    {
      get
      {
        List<Infra.KP.Kadry.KPEKP.Model.DSHarmonogramy.RenreDorOtwZamkMCRow> wiersze = new List<Infra.KP.Kadry.KPEKP.Model.DSHarmonogramy.RenreDorOtwZamkMCRow>();
        // Counting starts at Rows.Fixed, because the grid has two fixed header rows that are not
        // bound to data.
        for (int i = dgOsoby.Rows.Fixed; i < dgOsoby.Rows.Count; i++)
        {
          C1.Win.C1FlexGrid.Row wiersz = dgOsoby.Rows[i];
          if ((bool)wiersz[KolumnaWybor])
          {
            // Each grid row is bound to a DataRowView, and the typed row is taken back from it, so
            // callers get the actual dataset rows.
            wiersze.Add((Infra.KP.Kadry.KPEKP.Model.DSHarmonogramy.RenreDorOtwZamkMCRow)((System.Data.DataRowView)wiersz.DataSource).Row);
          }
        }
        return wiersze.ToArray();
      }
    }

    private void OdswiezDane()
    {
      // The table is cleared first so that rows from an earlier load are not duplicated when the
      // logic fills it again.
      this.ds.RenreDorOtwZamkMC.Clear();
      this.logika.DajOsobyDoOtwarciaZamknieciaHarmonogramu(this.ds.RenreDorOtwZamkMC, this.warunki);
    }

    private void FrmRenreDorGenerujMc_Load(object sender, EventArgs e)
    {
      OdswiezDane();
      // The designer texts hold {0}/{1} placeholders. They are filled with month, then year, so
      // for example March 2024 shows as 3/2024.
      this.Text = string.Format(this.Text, this.warunki.RokMiesiac.Miesiac, this.warunki.RokMiesiac.Rok);
      this.lblInformacja.Text = string.Format(this.lblInformacja.Text, this.warunki.RokMiesiac.Miesiac, this.warunki.RokMiesiac.Rok);
    }

    private void btnZaznaczWszystko_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      for (int i = this.dgOsoby.Rows.Fixed; i < this.dgOsoby.Rows.Count; i++)
      {
        this.dgOsoby.Rows[i][KolumnaWybor] = true;
      }
    }

    private void btnOtworzHarmonogram_Click(object sender, EventArgs e)
    {
      var wybraneWiersze = this.WybraneWiersze;
      // One employee may have several rows, for example one per contract, so Distinct leaves one
      // id per person. These ids are used later to preselect people in the edit window.
      var idPracownikow = wybraneWiersze.Select(r => (int)r.NrEwid).Distinct().ToArray();

      if (wybraneWiersze.Length == 0)
      {
        OknaDialogowe.AsteriskSzablon("Nie wybrano żadnej osoby.", "Otwarcie harmonogramu", this);
        return;
      }

      // Only Yes goes ahead. No and Cancel both leave the form unchanged.
      if (MessageBox.Show("Czy otworzyć harmonogram dla wybranych osób?", "Otwieranie harmonogramu", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
      {
        RaportPostepuDialog dialog = new RaportPostepuDialog();
        dialog.InformacjaFormat = "Otwieranie harmonogramów, proszę czekać...";
        dialog.InformacjaPoczatkowa = dialog.InformacjaFormat;
        dialog.Text = "Otwieranie harmonogramów";
        dialog.StylPaskaPostepu = ProgressBarStyle.Marquee;
        dialog.MoznaAnulowac = false;
        // The work runs inside the dialog. Any failure is reported through dialog.Blad instead of
        // reaching this handler, which is why Blad is checked after ShowDialog returns.
        dialog.Logika = (IRaportPostepu reporter) =>
        {
          this.logika.OtworzHarmonogramDlaOsob(wybraneWiersze, this.warunki.RokMiesiac);
          return null;
        };

        this.UseWaitCursor = true;
        dialog.ShowDialog(this);
        this.UseWaitCursor = false;

        if (dialog.Blad != null)
        {
          OknaDialogowe.ErrorSzablon("Wystąpił błąd podczas otwierania harmonogramu. Zmiany nie zostały wprowadzone.", "Błąd", this, dialog.Blad);
        }
        else
        {
          // Reloading clears the table and moves the binding position, so the current row is saved
          // first and restored afterwards.
          int pozycja = this.bds.Position;
          OdswiezDane();
          this.bds.Position = pozycja;

          if (MessageBox.Show(this, "Harmonogramy zostały założone dla wybranych osób. Czy chcesz je teraz poprawić?",
            "Otwarcie harmonogramów", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
          {
            // This opens the edit window with the same employees already selected, so the
            // schedules that were just opened can be corrected straight away.
            Infra.KP.Kadry.KPZATR.CtrlKPZATR ctrl = KPZATR.CtrlKPZATR.DajUchwyt(this.upr);
            ctrl.WybierzOsoby(idPracownikow);

            new CntrlFrmRenreDor(ctrl, this.upr, this.warunki).OtwarcieOknaDoEdycji(this); 
          }
        }
        dialog.Dispose();
      }
    }

    private void btnZamknijHarmonogram_Click(object sender, EventArgs e)
    {
      var wybraneWiersze = this.WybraneWiersze;
      if (wybraneWiersze.Length == 0)
      {
        OknaDialogowe.AsteriskSzablon("Nie wybrano żadnej osoby.", "Zamknięcie harmonogramu", this);
        return;
      }

      if (MessageBox.Show("Czy zamknąć harmonogram dla wybranych osób?", "Zamykanie harmonogramu", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
      {
        // Only rows whose closed flag is set and false are sent. Rows that are already closed, or
        // that have no flag, are skipped, so the array can be empty even when rows were ticked.
        var wierszeDoZamkniecia = wybraneWiersze.Where(wiersz => !wiersz.IsKPHarmCzPZamknietyNull() && wiersz.KPHarmCzPZamkniety == false)
          .Select(wiersz => new Infra.GarmeTor.XKP.StrukturyDanychKP.UmowaIdentyfikator(wiersz.NrEwid, Infra.GarmeTor.XKP.KPEnumParser.DajTypUmowy(wiersz.TypUmowy), wiersz.NrUmowy)).ToArray();

        RaportPostepuDialog dialog = new RaportPostepuDialog();
        dialog.InformacjaFormat = "Zamykanie harmonogramów, proszę czekać...";
        dialog.InformacjaPoczatkowa = dialog.InformacjaFormat;
        dialog.Text = "Zamykanie harmonogramów";
        dialog.StylPaskaPostepu = ProgressBarStyle.Marquee;
        dialog.MoznaAnulowac = false;
        dialog.Logika = (IRaportPostepu reporter) =>
        {
          this.logika.ZamknijHarmonogramDlaOsob(wierszeDoZamkniecia, this.warunki.RokMiesiac);
          return null;
        };

        this.UseWaitCursor = true;
        dialog.ShowDialog(this);
        this.UseWaitCursor = false;

        if (dialog.Blad != null)
        {
          OknaDialogowe.ErrorSzablon("Wystąpił błąd podczas zamykania harmonogramu. Zmiany nie zostały wprowadzone.", "Błąd", this, dialog.Blad);
        }
        else
        {
          int pozycja = this.bds.Position;
          OdswiezDane();
          this.bds.Position = pozycja;
        }
        dialog.Dispose();
      }
    }
  }
}
