/*
 * Shows a table prepared by the caller, read-only, in a single tab titled pTytul, with a button
 * that closes the window.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Faktura
{
    /// <summary>
    /// Podgląd rozrachunków kontrahenta (należności albo dokumenty nierozrachowane) w zakładce
    /// o podanym tytule; tabela przychodzi gotowa od kontrolera.
    /// </summary>
    public class FrmNierozrachowane : Form
    {
        private Uprawnienia upr;

        public FrmNierozrachowane(Uprawnienia pUpr, string pTytul, DataTable pTabela)
        {
            upr = pUpr;
            Text = "Rozrachunki kontrahenta";
            ClientSize = new Size(900, 480);
            StartPosition = FormStartPosition.CenterParent;
            // The tab control holds only one page, and its caption is the only place where the
            // passed title appears.
            TabControl tab = new TabControl { Dock = DockStyle.Fill };
            TabPage strona = new TabPage(pTytul);
            // Bound directly to the caller's table, so the columns and their order come from that
            // table.
            DataGridView dg = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false, DataSource = pTabela };
            strona.Controls.Add(dg);
            tab.TabPages.Add(strona);
            Button btnZamknij = new Button { Text = "Zamknij", Dock = DockStyle.Bottom, Height = 28, DialogResult = DialogResult.Cancel };
            Controls.Add(tab);
            Controls.Add(btnZamknij);
            CancelButton = btnZamknij;
        }
    }
}
