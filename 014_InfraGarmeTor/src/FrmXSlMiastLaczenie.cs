/*
 * Merges one locality into another one chosen from a grid. The constructor appends the source
 * locality's name to the title. It then loads candidate rows into a private dataset through the
 * controller's GetDatalaczenie and binds them to the grid. Połącz reads the selected row's
 * NrMiasta, loads that locality, asks for confirmation and calls PolaczMiejscowosci. The window
 * closes only when that call returns true; otherwise an error is shown and it stays open.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Standardy;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Okno łączenia miejscowości: pokazuje inne miejscowości tej samej gminy i kraju
    /// (CntrlXSlMiast.GetDatalaczenie) i przenosi wszystkie odwołania z miejscowości zaznaczonej
    /// w słowniku na wybraną tutaj, po czym miejscowość zaznaczona zostaje usunięta.
    /// </summary>
    public partial class FrmXSlMiastLaczenie : Form
    {
        private Infra.Bezpieczenstwo.Uprawnienia upr;
        private CntrlXSlMiast cntrl;
        /// <summary>
        /// The locality being merged away; set once in the constructor and used in every message.
        /// </summary>
        private XSlMiast ent;
        private DSXSlMiastLaczenie ds = new DSXSlMiastLaczenie();

        public FrmXSlMiastLaczenie(Infra.Bezpieczenstwo.Uprawnienia upr, CntrlXSlMiast cntrl, XSlMiast miasto)
        {
            InitializeComponent();
            this.upr = upr;
            this.cntrl = cntrl;
            this.ent = miasto;
            this.Text += miasto.nMiasta;
            SetData();
        }

        private void SetData()
        {
            // Clears the table first, so loading again does not add the same rows twice.
            ds.XSlMiast.Clear();
            cntrl.GetDatalaczenie(ds, ent);
            dgMain.DataSource = new BindingSource(ds, ds.XSlMiast.TableName);
        }

        private void btnPolacz_Click(object sender, EventArgs e)
        {
            // CurrentRow is null when the grid has no rows, so there is nothing to merge into.
            if (dgMain.CurrentRow == null)
            {
                OknaDialogowe.AsteriskSzablon("Nie zaznaczono miejscowości, do której dołączyć " + ent.nMiasta + ".", "Uwaga!");
                return;
            }
            // The grid is bound through a BindingSource over the typed dataset, so each bound item
            // is a DataRowView wrapping a typed XSlMiastRow.
            DSXSlMiastLaczenie.XSlMiastRow row = (DSXSlMiastLaczenie.XSlMiastRow)((DataRowView)dgMain.CurrentRow.DataBoundItem).Row;
            XSlMiast noweMiasto = cntrl.DajObiekt(row.NrMiasta);
            // A null result from the controller ends the click without a message.
            if (noweMiasto == null)
                return;
            if (OknaDialogowe.QuestionSzablon("Wszystkie odwołania do miejscowości " + ent.nMiasta + " zostaną przeniesione na " +
                noweMiasto.nMiasta + ", a miejscowość " + ent.nMiasta + " zostanie usunięta. Kontynuować?", "Łączenie miejscowości", this) != DialogResult.Yes)
                return;
            if (cntrl.PolaczMiejscowosci(ent, noweMiasto))
                this.Close();
            else
                OknaDialogowe.ErrorSzablon("Łączenie miejscowości nie powiodło się.", "Błąd", this);
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
