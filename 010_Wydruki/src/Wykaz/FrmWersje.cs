/*
 * A read-only dialog listing the versions of one printout. The constructor has the controller fill
 * DSWersje for the module and printout symbols and binds the grid to XWydrukiWersje. It then hides
 * every data column except the version and its title, which it renames and sizes. Zamknij or Esc
 * closes it.
 */
using System.Drawing;
using System.Windows.Forms;
using Infra.Formy;

namespace Wydruki.Wykaz
{
    /// <summary>
    /// Wersje wydruku (polskie) z tytułami, do przejrzenia z wykazu wydruków.
    /// </summary>
    internal class FrmWersje : Form
    {
        private readonly InfraFlexGrid dgWersje = new InfraFlexGrid { Dock = DockStyle.Fill, AllowEditing = false };
        private readonly DSWersje ds = new DSWersje();

        internal FrmWersje(string symbolWydruku, string symbolModulu, CntrlWykazWydrukow cntrl)
        {
            Text = "Wersje wydruku " + symbolWydruku;
            ClientSize = new Size(460, 260);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            KeyPreview = true;
            Button btnZamknij = new Button { Text = "&Zamknij", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            // Added before the bottom-docked button so the Fill grid is laid out in the space the
            // button leaves.
            Controls.Add(dgWersje);
            Controls.Add(btnZamknij);
            CancelButton = btnZamknij;
            cntrl.GetDataWersje(ds, symbolModulu, symbolWydruku);
            dgWersje.DataSource = ds.XWydrukiWersje;
            foreach (C1.Win.C1FlexGrid.Column c in dgWersje.Cols)
                c.Visible = c.Index < dgWersje.Cols.Fixed || c.Name == "WersjaWydruku" || c.Name == "TytulWersji";
            dgWersje.Cols["WersjaWydruku"].Caption = "Wersja";
            dgWersje.Cols["WersjaWydruku"].Width = 80;
            dgWersje.Cols["TytulWersji"].Caption = "Tytuł wersji";
            dgWersje.Cols["TytulWersji"].Width = 330;
        }
    }
}
