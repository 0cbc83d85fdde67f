/*
 * Shows print candidates in a grid with one editable tick column. When the dialog closes with OK,
 * it removes the DataRow of every unticked item from its table, so later printing skips that item.
 * The protected constructor builds the layout from a list of items and name/caption pairs. Derived
 * forms use it with their own columns and their own removal.
 */
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Infra.Formy;
using Infra.KP.PrzetwarzanieSeryjne.Model;

namespace Infra.KP.PrzetwarzanieSeryjne.Widok
{
    /// <summary>
    /// Lista osób, których dokumenty do umów zostaną wydrukowane: każda pozycja zaznaczona do druku; OK usuwa z danych
    /// wydruku wiersze pozycji odznaczonych, Anuluj rezygnuje z wydruku.
    /// </summary>
    internal class FrmWyborDokumentowDrukUmowy : Form
    {
        private readonly WyborDokumentuDruk[] pozycje;
        /// <summary>
        /// Protected so derived forms can show or hide columns by name.
        /// </summary>
        protected readonly InfraFlexGrid grid = new InfraFlexGrid { Name = "gridDokumenty", Dock = DockStyle.Fill };

        /// <summary>
        /// Four pairs give four data columns; Drukowac comes first and is therefore the only
        /// editable one.
        /// </summary>
        public FrmWyborDokumentowDrukUmowy(WyborDokumentuDruk[] pozycje, DataSet dane)
            : this(pozycje.Cast<object>().ToArray(), "Drukowac", "Drukować", "NrEwid", "Nr ewid.", "NazwiskoImie", "Nazwisko i imię", "DataZmiany", "Data zmiany")
        {
            this.pozycje = pozycje;
        }

        protected FrmWyborDokumentowDrukUmowy(object[] lista, params string[] kolumny)
        {
            Text = "Wybór dokumentów do wydruku";
            Size = new Size(640, 420);
            StartPosition = FormStartPosition.CenterParent;
            grid.Rows.Fixed = 1;
            grid.AutoGenerateColumns = false;
            // The grid binds to a new list holding the same item objects, so ticking changes the
            // items that UsunNiezaznaczone later reads.
            grid.DataSource = new BindingSource { DataSource = lista.ToList() };
            grid.Cols.Count = kolumny.Length / 2 + 1;
            for (int i = 0; i < kolumny.Length / 2; i++)
            {
                grid.Cols[i + 1].Name = kolumny[2 * i];
                grid.Cols[i + 1].Caption = kolumny[2 * i + 1];
                grid.Cols[i + 1].AllowEditing = i == 0;
            }
            Button btnOK = new Button { Text = "Drukuj", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            Button btnAnuluj = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            Panel panel = new Panel { Dock = DockStyle.Bottom, Height = 32, Padding = new Padding(4) };
            panel.Controls.Add(btnOK);
            panel.Controls.Add(btnAnuluj);
            Controls.Add(grid);
            Controls.Add(panel);
            AcceptButton = btnOK;
            CancelButton = btnAnuluj;
            // Removal runs only after OK; Anuluj, Esc or the window's close box leave the data
            // untouched.
            FormClosed += (s, e) => { if (DialogResult == DialogResult.OK) UsunNiezaznaczone(); };
        }

        /// <summary>Wiersze pozycji odznaczonych wypadają z danych wydruku.</summary>
        protected virtual void UsunNiezaznaczone()
        {
            // The loop walks the item array rather than the table, so removing rows does not
            // disturb it.
            foreach (WyborDokumentuDruk p in pozycje.Where(p => !p.Drukowac))
                p.DataRow.Table.Rows.Remove(p.DataRow);
        }
    }
}
