/*
 * A read-only dialog listing the languages of one printout. The constructor has the controller
 * fill DSTlumaczenia for the module and printout symbols. It then binds the grid to XWydrukiWykJez
 * and renames and sizes the SyJezyka and Nazwa columns. Zamknij or Esc closes it.
 */
using System.Drawing;
using System.Windows.Forms;
using Infra.Formy;

namespace Wydruki.Wykaz
{
    /// <summary>
    /// Języki, w których wydruk ma teksty, do przejrzenia z wykazu wydruków.
    /// </summary>
    internal class FrmTlumaczenia : Form
    {
        private readonly InfraFlexGrid dgJezyki = new InfraFlexGrid { Dock = DockStyle.Fill, AllowEditing = false };
        private readonly DSTlumaczenia ds = new DSTlumaczenia();

        internal FrmTlumaczenia(string symbolWydruku, string symbolModulu, CntrlWykazWydrukow cntrl)
        {
            Text = "Tłumaczenia wydruku " + symbolWydruku;
            ClientSize = new Size(360, 220);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            Button btnZamknij = new Button { Text = "&Zamknij", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            // The grid is added before the button. WinForms docks the later-added, bottom-docked
            // button first, and the Fill grid then takes only the remaining space.
            Controls.Add(dgJezyki);
            Controls.Add(btnZamknij);
            CancelButton = btnZamknij;
            // Data is loaded before binding, and the Cols lookups below need the bound table to
            // contain SyJezyka and Nazwa.
            cntrl.GetDataTlumaczenia(ds, symbolModulu, symbolWydruku);
            dgJezyki.DataSource = ds.XWydrukiWykJez;
            dgJezyki.Cols["SyJezyka"].Caption = "Symbol";
            dgJezyki.Cols["SyJezyka"].Width = 70;
            dgJezyki.Cols["Nazwa"].Caption = "Język";
            dgJezyki.Cols["Nazwa"].Width = 250;
        }
    }
}
