using System.Data;
using System.Windows.Forms;

namespace Infra.Mandaty.DecyzjeWITD
{
    /// <summary>
    /// Harmonogram rat decyzji (MDTRatyWITD): numer, kwota i termin raty oraz ile z niej zapłacono; do odczytu.
    /// </summary>
    public class FrmRatyWITDView : Form
    {
        private readonly DataGridView dg = new DataGridView();

        public FrmRatyWITDView(string nrDec)
        {
            Text = "Raty decyzji " + nrDec;
            Width = 600;
            Height = 350;
            StartPosition = FormStartPosition.CenterParent;
            DataSet ds = new DataSet();
            MDTRatyWITD.DajWszystkoDlaDecyzji(ds, nrDec);
            dg.Dock = DockStyle.Fill;
            dg.ReadOnly = true;
            dg.AllowUserToAddRows = false;
            dg.DataSource = ds.Tables["MDTRatyWITD"];
            Controls.Add(dg);
        }
    }
}
