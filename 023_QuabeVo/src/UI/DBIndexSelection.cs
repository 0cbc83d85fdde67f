using System;
using System.Drawing;
using System.Windows.Forms;
using QuabeVo.Database;

namespace QuabeVo.UI
{
    /// <summary>
    /// Okno wyboru klucza (indeksu) tabeli, wg którego sortować, rosnąco lub malejąco. Po OK
    /// OutputSort ma klauzulę ORDER BY klucza (ISqlTable.GetKey), po anulowaniu null.
    /// </summary>
    public class DBIndexSelection : Form
    {
        private readonly ISqlTable table;
        private readonly ListBox keys = new ListBox();
        private readonly CheckBox descending = new CheckBox();

        public DBIndexSelection(ISqlTable table)
        {
            this.table = table;
            Text = "Sortowanie wg klucza";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(360, 240);

            keys.SetBounds(10, 10, 340, 160);
            for (int i = 1; i <= table.KeyCount(); i++)
                keys.Items.Add(i + ": " + table.GetKey(i, true));
            if (keys.Items.Count > 0)
                keys.SelectedIndex = 0;
            keys.DoubleClick += (s, e) => Accept();

            descending.Text = "Malejąco";
            descending.SetBounds(10, 178, 200, 24);

            Button ok = new Button { Text = "OK", Bounds = new Rectangle(190, 205, 75, 26) };
            ok.Click += (s, e) => Accept();
            Button cancel = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(275, 205, 75, 26) };
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.AddRange(new Control[] { keys, descending, ok, cancel });
        }

        /// <summary>Wybrane sortowanie albo null, gdy nic nie wybrano.</summary>
        public string OutputSort { get; private set; }

        /// <summary>Numer wybranego klucza (1..n), 0 gdy żaden.</summary>
        public int SelectedKey
        {
            get { return keys.SelectedIndex + 1; }
            set { keys.SelectedIndex = value - 1; }
        }

        public bool Descending
        {
            get { return descending.Checked; }
            set { descending.Checked = value; }
        }

        /// <summary>Ustala OutputSort z wybranego klucza i zamyka okno.</summary>
        public void Accept()
        {
            OutputSort = SelectedKey > 0 ? table.GetKey(SelectedKey, !Descending) : null;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
