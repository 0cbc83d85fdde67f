/*
 * Lets the user tick which rent components belong to the controller's current group, then saves
 * the choice on each component. The controller fills the list at construction. On OK, each listed
 * component is loaded by its code, and the invoice, notice or cost group field matching the group
 * type is set to the group symbol when ticked or cleared when not. The component is then saved.
 */
using System;
using System.Windows.Forms;

namespace Infra.Czynsze
{
  public partial class FrmCZGrupySkladnikowSkladniki : Form
  {
    Infra.Bezpieczenstwo.Uprawnienia upr;
    CntrlCZGrupySkladnikow cntrl;

    internal FrmCZGrupySkladnikowSkladniki(
      Infra.Bezpieczenstwo.Uprawnienia pUpr
      , CntrlCZGrupySkladnikow pCntrl
    )
    {
      InitializeComponent();
      upr = pUpr;
      cntrl = pCntrl;
      this.infraFormExtender1.ExtendForm();
      // cntrl.czGrupySkladnikow must already be set, since its name goes into the title.
      this.Text = "Składniki czynszu przydzielone do grupy " + cntrl.czGrupySkladnikow.nzGrupy;
      // The controller fills the list box and returns it, and the field takes that returned
      // instance.
      this.clbSkladniki = cntrl.DajPrzydzieloneSkladniki(this.clbSkladniki);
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
      CZSkladniki ent;
      string kod;
      for (int i = 0; i < this.clbSkladniki.Items.Count; i++)
      {
        // The component code is the first three characters of the item text, trimmed, so "12 Woda"
        // gives "12". Every item text must be at least three characters long, or Substring throws.
        kod = this.clbSkladniki.Items[i].ToString().Substring(0, 3).Trim();
        ent = CZSkladniki.DajObiekt(kod);
        if (cntrl.czGrupySkladnikow.typGrupy.Value == 'F')
        {
          if (this.clbSkladniki.CheckedItems.Contains(this.clbSkladniki.Items[i]))
            ent.grupaOplatDoFaktury = cntrl.czGrupySkladnikow.grupaSkladnikow;
          else
            ent.grupaOplatDoFaktury = "";
        }
        else if (cntrl.czGrupySkladnikow.typGrupy.Value == 'Z')
        {
          if (this.clbSkladniki.CheckedItems.Contains(this.clbSkladniki.Items[i]))
            ent.grupaOplatDoZawiad = cntrl.czGrupySkladnikow.grupaSkladnikow;
          else
            ent.grupaOplatDoZawiad = "";
        }
        else if (cntrl.czGrupySkladnikow.typGrupy.Value == 'K')
        {
          if (this.clbSkladniki.CheckedItems.Contains(this.clbSkladniki.Items[i]))
            ent.grupaOplatDoKosztow = cntrl.czGrupySkladnikow.grupaSkladnikow;
          else
            ent.grupaOplatDoKosztow = "";
        }
        // Every listed component is saved, ticked or not. For a type other than F, Z or K, none of
        // the three fields changes, but the component is still saved.
        ent.Modyfikuj();
      }
      this.Close();
    }

    //--------------------------------------------------------------------------

  }
}
