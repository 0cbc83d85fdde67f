/*
 * Runs the controller's import from the SQL Magic database from a modal window and lets the
 * controller write its progress into the two labels it receives.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Faktura
{
    /// <summary>
    /// Okno importu z bazy SQL Magic: przycisk uruchamia CntrlImportZMagica.Importuj, a dwie etykiety
    /// pokazują ślad importu (bieżącą tabelę i licznik wierszy).
    /// </summary>
    internal class FrmImportZMagicaSlad : Form
    {
        private CntrlImportZMagica cntrl;
        private Label lblTabela;
        private Label lblLicznik;
        private Button btnImportuj;
        private Button btnZamknij;

        public FrmImportZMagicaSlad(CntrlImportZMagica pCntrl)
        {
            cntrl = pCntrl;
            Text = "Import danych z bazy SQL Magic";
            ClientSize = new Size(460, 130);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            lblTabela = new Label { Location = new Point(12, 12), Size = new Size(436, 20), Text = "" };
            lblLicznik = new Label { Location = new Point(12, 40), Size = new Size(436, 20), Text = "" };
            btnImportuj = new Button { Location = new Point(264, 90), Size = new Size(90, 27), Text = "Importuj" };
            btnZamknij = new Button { Location = new Point(358, 90), Size = new Size(90, 27), Text = "Zamknij", DialogResult = DialogResult.Cancel };
            btnImportuj.Click += btnImportuj_Click;
            Controls.AddRange(new Control[] { lblTabela, lblLicznik, btnImportuj, btnZamknij });
            CancelButton = btnZamknij;
        }

        /// <summary>
        /// Shown modally, without an owner window.
        /// </summary>
        public void Pokaz()
        {
            ShowDialog();
        }

        private void btnImportuj_Click(object sender, EventArgs e)
        {
            // The button is disabled before the import and never re-enabled, so the import runs at
            // most once each time the window is opened.
            btnImportuj.Enabled = false;
            Cursor = Cursors.WaitCursor;
            try
            {
                // Runs on the UI thread; the controller updates the labels itself while it works.
                cntrl.Importuj(lblTabela, lblLicznik);
            }
            finally
            {
                // The cursor is restored even when Importuj throws; in that case the exception
                // propagates and the completion message is skipped.
                Cursor = Cursors.Default;
            }
            // Reached only when Importuj returns normally; the window stays open until the user
            // clicks Zamknij.
            MessageBox.Show("Import zakończony", "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
