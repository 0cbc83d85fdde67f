/*
 * Edits one AMRodzWNP record in a dialog, either a new one or the one passed to the constructor.
 * When the form is shown, it fills its fields from that record, or for a new record it sets the
 * year from WyborRoku.CntrlWyborRoku.Rok. On OK, the validated field values are copied into the
 * record, which is then inserted or modified. On success the record is exposed through
 * DaneWprowadzoneObiekt and the dialog closes with OK.
 */
using Infra.Automaty;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;
using System;
using System.Linq;
using System.Windows.Forms;

namespace Infra.Zentenor
{
  public partial class FrmAMRodzWNPDM : Form
  {
    private AMRodzWNP Obiekt { get; set; }
    public AMRodzWNP DaneWprowadzoneObiekt { get; set; }

    Infra.Bezpieczenstwo.Uprawnienia upr;

    private CntrlAMRodzWNP cntrl;

    public FrmAMRodzWNPDM(Infra.Bezpieczenstwo.Uprawnienia upr, CntrlAMRodzWNP cntrl, AMRodzWNP modyfikowany = null)
    {
      InitializeComponent();
      this.cntrl = cntrl;
      this.upr = upr;
      Obiekt = modyfikowany;
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
      if (InfraFormExtender.Validate(this))
      {
        AMRodzWNP z = Obiekt ?? new AMRodzWNP();
        // Snapshot taken before the fields are overwritten; if Modyfikuj throws, it goes with z to
        // KopiaPol.Przepisz to put back the earlier values.
        var poprz = KopiaPol.Kopia(z);

        z.rok = (int)ineRok.Value;
        // ineMinIl is disabled, so its value comes only from a loaded record or from the group
        // picked in pskGrupa_OnSzukajClick.
        z.minIloMies = (int)ineMinIl.Value;
        z.iloMies = (int)ineIl.Value;
        z.syRodzWNP = txtSymbol.Text;
        z.syGrWNP = pskGrupa.Text;
        z.naRodzWNP = txtNazwa.Text;
        z.opis = txtOpis1.Text;
        z.oper = upr.Login;
        z.dataCzas = DateTime.Now;
        if (Obiekt == null)
        {
          try
          {
            z.Dopisz();
          }
          catch (Exception exc)
          {
            OknaDialogowe.DodawanieNiePowiodloSie(this, exc);
            // The dialog stays open and DaneWprowadzoneObiekt is not set, so the user can correct
            // the input and press OK again.
            return ;
          }
        }
        else
        {
          try
          {
            z.Modyfikuj();
          }
          catch (Exception exc)
          {
            KopiaPol.Przepisz(poprz, z);
            OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, exc);
            return ;
          }
        }
        DaneWprowadzoneObiekt = z;
        DialogResult = DialogResult.OK;
        Close();
      }
    }

    private void btnAnuluj_Click(object sender, EventArgs e)
    {
      DaneWprowadzoneObiekt = null;
      DialogResult = DialogResult.Cancel;
      Close();
    }

    private void FrmAMRodzWNPDM_Shown(object sender, EventArgs e)
    {
      if (Obiekt != null)
      {
        ineRok.Value = Obiekt.rok;
        ineMinIl.Value = Obiekt.minIloMies;
        ineIl.Value = Obiekt.iloMies;
        txtSymbol.Text = Obiekt.syRodzWNP;
        pskGrupa.Text = Obiekt.syGrWNP;
        txtNazwa.Text = Obiekt.naRodzWNP;
        txtOpis1.Text = Obiekt.opis;
        // In edit mode year, symbol and group cannot change; only the month count, name and
        // description stay editable.
        ineRok.ReadOnly = true;
        ineRok.TabStop = false;
        txtSymbol.TabStop = false;
        txtSymbol.ReadOnly = true;
        pskGrupa.ReadOnly = true;
        pskGrupa.TabStop = false;
        txtNazwa.Select();
        this.Text = this.Text + "modyfikacja";
      }
      else
      {
        ineRok.Value = WyborRoku.CntrlWyborRoku.Rok;
        // A new record's year is fixed to the globally chosen year.
        ineRok.ReadOnly = true;
        ineRok.TabStop = false;
        txtSymbol.Select();
        this.Text = this.Text + "dopisywanie";
      }
    }

    private void ineRok_TextChanged(object sender, EventArgs e)
    {
      // Setting ineRok.Value in the Shown handler fires this too, so the group control gets the
      // year from the start.
      pskGrupa.CzlonPrzed = ineRok.Text;
    }

    private void pskGrupa_OnSzukajClick(object sender, EventArgs args)
    {
      CntrlAMSGrpWNP cntrlGrupa = new CntrlAMSGrpWNP(upr);
      AMSGrpWNP wybrana = cntrlGrupa.Szukaj(this, pskGrupa.Wartosc as AMSGrpWNP);
      if (wybrana != null)
      {
        // For example, with form year 2023, picking a 2022 group only shows an error toast and
        // leaves group and minimum months unchanged.
        if ((int)ineRok.Value == wybrana.rok)
        {
          pskGrupa.Text = wybrana.syGrWNP;
          ineMinIl.Value = wybrana.minIloMies.Value;
        }
        else
        {
          InfraToastNotifier.Blad("Wybrana grupa z innego roku niż rodzaj", "");
        }
      }
    }

  }
}
