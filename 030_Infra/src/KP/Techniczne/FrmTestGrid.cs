using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;

namespace Infra.KP.Techniczne
{
    /// <summary>
    /// Okno funkcji technicznej "TECHNICZNE - TEST" (CntrlTechniczne.TestGrid): siatka modułu w oknie modalnym.
    /// Nic w kodzie nie mówi, jakie dane okno pokazuje (wywołanie podaje tylko uprawnienia), więc siatka jest pusta.
    /// </summary>
    public class FrmTestGrid : Form
    {
        private readonly Uprawnienia upr;
        private readonly InfraFlexGrid grid = new InfraFlexGrid { Name = "gridTest", Dock = DockStyle.Fill };

        public FrmTestGrid(Uprawnienia upr)
        {
            this.upr = upr;
            Text = "TECHNICZNE - TEST";
            Size = new Size(600, 400);
            StartPosition = FormStartPosition.CenterParent;
            grid.Rows.Fixed = 1;
            Controls.Add(grid);
        }
    }
}
