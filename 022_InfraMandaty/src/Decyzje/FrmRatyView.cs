using System.Data;
using System.Windows.Forms;

namespace Infra.Mandaty.Decyzje
{
    /// <summary>
    /// Harmonogram rat decyzji (MDTRaty): numer, kwota i termin raty oraz ile z niej zapłacono; do odczytu.
    /// </summary>
    public class FrmRatyView : Form
    {
        private readonly DataGridView dg = new DataGridView();

        public FrmRatyView(string nrDec)
        {
            Text = "Raty decyzji " + nrDec;
            Width = 600;
            Height = 350;
            StartPosition = FormStartPosition.CenterParent;
            DataSet ds = new DataSet();
            MDTRaty.GetAllForDecision(ds, nrDec);
            dg.Dock = DockStyle.Fill;
            dg.ReadOnly = true;
            dg.AllowUserToAddRows = false;
            dg.DataSource = ds.Tables["MDTRaty"];
            Controls.Add(dg);
        }
    }
}
