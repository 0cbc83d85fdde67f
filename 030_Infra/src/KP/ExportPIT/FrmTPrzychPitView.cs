/*
 * Shows the controller's RobRodzPrzych table in a grid, in a dialog titled after the form passed
 * via Xslformularze. The change button turns on grid editing and swaps itself for OK, which closes
 * the dialog with an OK result.
 */
using System;
using System.Windows.Forms;
using Infra.GarmeTor;
using Infra.Bezpieczenstwo;

namespace Infra.KP.ExportPIT
{
  public partial class FrmTPrzychPitView : Form
  {
    Uprawnienia upr;
    XSlFormularzePodatkowe xslform;
    CntrlExpPit cntrl;

    public XSlFormularzePodatkowe Xslformularze
    {
      set { xslform = value; }
    }
    public FrmTPrzychPitView(Uprawnienia up, CntrlExpPit cnt)
    {
      InitializeComponent();
      upr = up;
      cntrl = cnt;
      // The designer's dataset is replaced by the controller's, so grid edits land in the shared
      // data.
      dsExportPit1 = cntrl.DsExportPIT;
      bs.DataSource = dsExportPit1;
      // Mono's BindingSource drops the designer's DataMember when the DataSource changes.
      bs.DataMember = dsExportPit1.RobRodzPrzych.TableName;
    }
    public DialogResult PokazDefinicje(IWin32Window oknoRodzica)
    {
      // Xslformularze must be set before this call, or building the title throws.
      this.Text = "Definiowanie formularza " + xslform.symbDeklaracji + " (" + xslform.numerWzoru.ToString() + ")";
      return ShowDialog(oknoRodzica);
    }

    private void btnZmien_Click(object sender, EventArgs e)
    {
      btnOK.Visible = true;
      btnZmien.Visible = false;
      fxGridFormularze.AllowEditing = true;
    }

  }   // class
}   // namespace
