using System.Data;
using System.Windows.Forms;

namespace Infra.Mandaty.DecyzjeW
{
    /// <summary>
    /// Harmonogram rat decyzji (MDTRatyW): numer, kwota i termin raty oraz ile z niej zapłacono; do odczytu.
    /// </summary>
    public class FrmRatyWView : Form
    {
        private readonly DataGridView dg = new DataGridView();

        public FrmRatyWView(string nrDec)
        {
            Text = "Raty decyzji " + nrDec;
            Width = 600;
            Height = 350;
            StartPosition = FormStartPosition.CenterParent;
            DataSet ds = new DataSet();
            MDTRatyW.DajWszystkoDlaDecyzji(ds, nrDec);
            dg.Dock = DockStyle.Fill;
            dg.ReadOnly = true;
            dg.AllowUserToAddRows = false;
            dg.DataSource = ds.Tables["MDTRatyW"];
            Controls.Add(dg);
        }
    }
}
