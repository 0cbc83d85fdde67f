using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using QuabeVo.Database;

namespace QuabeVo.UI
{
    /// <summary>
    /// Okno wyboru kolumn do sortowania: lewa lista to kolumny tabeli, prawa to kolumny sortowania
    /// w kolejności (z kierunkiem). Po OK OutputSort ma klauzulę ORDER BY, po anulowaniu lub przy
    /// pustej liście null.
    /// </summary>
    public class DBSimpleSortSelection : Form
    {
        private readonly ListBox available = new ListBox();
        private readonly ListBox chosen = new ListBox();
        private readonly CheckBox descending = new CheckBox();

        public DBSimpleSortSelection(ISqlTable table)
            : this(table, null)
        {
        }

        /// <param name="presetColumns">kolumny, od których zaczyna się lista sortowania (rosnąco)</param>
        public DBSimpleSortSelection(ISqlTable table, List<SqlColumn> presetColumns)
        {
            Text = "Sortowanie wg kolumn";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(480, 270);

            available.SetBounds(10, 10, 190, 200);
            chosen.SetBounds(280, 10, 190, 200);
            foreach (SqlColumn column in table.GetStructure())
                available.Items.Add(column);
            if (presetColumns != null)
                foreach (SqlColumn column in presetColumns)
                    chosen.Items.Add(new SqlColumnView(column, true));
            available.DoubleClick += (s, e) => AddSelected();
            chosen.DoubleClick += (s, e) => RemoveSelected();
            chosen.Format += (s, e) =>
            {
                SqlColumnView view = (SqlColumnView)e.ListItem;
                e.Value = view.Column + (view.Ascending ? "" : " (malejąco)");
            };

            Button add = new Button { Text = ">", Bounds = new Rectangle(210, 60, 60, 26) };
            add.Click += (s, e) => AddSelected();
            Button remove = new Button { Text = "<", Bounds = new Rectangle(210, 100, 60, 26) };
            remove.Click += (s, e) => RemoveSelected();
            descending.Text = "Malejąco";
            descending.SetBounds(10, 215, 200, 24);

            Button ok = new Button { Text = "OK", Bounds = new Rectangle(310, 238, 75, 26) };
            ok.Click += (s, e) => Accept();
            Button cancel = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(395, 238, 75, 26) };
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.AddRange(new Control[] { available, chosen, add, remove, descending, ok, cancel });
        }

        /// <summary>Wybrane sortowanie albo null.</summary>
        public string OutputSort { get; private set; }

        /// <summary>Dokłada zaznaczoną kolumnę tabeli na koniec sortowania (kierunek wg pola "Malejąco").</summary>
        public void AddSelected()
        {
            SqlColumn column = available.SelectedItem as SqlColumn;
            if (column != null)
                chosen.Items.Add(new SqlColumnView(column, !descending.Checked));
        }

        public void RemoveSelected()
        {
            if (chosen.SelectedIndex >= 0)
                chosen.Items.RemoveAt(chosen.SelectedIndex);
        }

        /// <summary>Ustala OutputSort z listy sortowania i zamyka okno.</summary>
        public void Accept()
        {
            List<SqlColumnView> views = new List<SqlColumnView>();
            foreach (SqlColumnView view in chosen.Items)
                views.Add(view);
            string sort = SqlColumnView.ToSQLString(views);
            OutputSort = sort.Length > 0 ? sort : null;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
