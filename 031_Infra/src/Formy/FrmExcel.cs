/*
 * Shows a DataView in a read-only InfraFlexGrid with Excel and Zamknij buttons. Clicking Excel, or
 * calling DoExcela directly, passes the grid to its Excel method with header cells and visible
 * columns only, and uses the form title as the sheet name. Escape closes the form through the
 * Cancel button.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Infra.Bezpieczenstwo;

namespace Infra.Formy
{
    /// <summary>
    /// Podgląd zestawienia (widoku danych) w siatce tylko do odczytu z przyciskiem przeniesienia
    /// do Excela: arkusz dostaje nagłówki i widoczne kolumny w kolejności widoku.
    /// </summary>
    public class FrmExcel : Form
    {
        private readonly Uprawnienia upr;
        private readonly InfraFlexGrid siatka = new InfraFlexGrid();
        private readonly Button btnExcel = new Button();
        private readonly Button btnZamknij = new Button();

        public FrmExcel(Uprawnienia upr, DataView dane)
        {
            this.upr = upr;
            Text = "Zestawienie";
            StartPosition = FormStartPosition.CenterParent;
            Size = new Size(800, 500);
            KeyPreview = true;

            Panel dol = new Panel { Dock = DockStyle.Bottom, Height = 36 };
            btnZamknij.Text = "Zamknij";
            btnZamknij.DialogResult = DialogResult.Cancel;
            btnZamknij.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            // The buttons are placed against the panel's starting width. The right anchor keeps
            // them at the right edge when the form is resized.
            btnZamknij.SetBounds(dol.Width - 90, 6, 80, 24);
            btnExcel.Text = "Excel";
            btnExcel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnExcel.SetBounds(dol.Width - 176, 6, 80, 24);
            btnExcel.Click += (s, e) => DoExcela();
            dol.Controls.Add(btnExcel);
            dol.Controls.Add(btnZamknij);

            siatka.Dock = DockStyle.Fill;
            siatka.AllowEditing = false;
            siatka.DataSource = dane;
            Controls.Add(siatka);
            // The grid is added before the bottom panel, so the panel is docked first and the grid
            // fills the space above it.
            Controls.Add(dol);
            CancelButton = btnZamknij;
        }

        /// <summary>Siatka z danymi zestawienia.</summary>
        public InfraFlexGrid Siatka
        {
            get { return siatka; }
        }

        /// <summary>Zapisuje zestawienie do arkusza i otwiera go; zwraca ścieżkę pliku (null - brak danych).</summary>
        public string DoExcela()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // Header cells are included and hidden rows and columns are left out. An empty
                // title gives the sheet name "Zestawienie". The grid's return value is passed
                // through unchanged.
                return siatka.Excel(FileFlags.IncludeFixedCells | FileFlags.VisibleOnly, string.IsNullOrEmpty(Text) ? "Zestawienie" : Text);
            }
            catch (Exception ex)
            {
                // On failure the error is shown and null is returned, so a null result can also
                // mean the file was not created.
                MessageBox.Show(this, "Nie udało się utworzyć arkusza: " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return null;
            }
            finally
            {
                // The wait cursor is reset in finally, whether the export succeeds or throws.
                Cursor = Cursors.Default;
            }
        }
    }
}
