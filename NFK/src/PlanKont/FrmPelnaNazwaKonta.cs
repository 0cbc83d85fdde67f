using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infra.Formy;

namespace Infra.NFK.PlanKont
{
    /// <summary>
    /// Pełna nazwa konta: konta nadrzędne kolejnych poziomów z ich nazwami (tabela z kolumnami
    /// N, Konto, Nazwa od kontrolki konta), od syntetyki do wskazanego segmentu.
    /// </summary>
    public class FrmPelnaNazwaKonta : Form
    {
        private readonly InfraFlexGrid dgMain;
        private readonly Button btnZamknij;

        public FrmPelnaNazwaKonta(DataTable dt)
        {
            dgMain = new InfraFlexGrid();
            btnZamknij = new Button();

            dgMain.Dock = DockStyle.Fill;
            dgMain.AllowEditing = false;
            dgMain.DataSource = dt;

            btnZamknij.Text = "Zamknij";
            btnZamknij.Dock = DockStyle.Bottom;
            btnZamknij.DialogResult = DialogResult.Cancel;

            ClientSize = new Size(560, 220);
            Controls.Add(dgMain);
            Controls.Add(btnZamknij);
            CancelButton = btnZamknij;
            Text = "Pełna nazwa konta";
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
        }
    }
}
