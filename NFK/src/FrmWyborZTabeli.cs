using System.Data;
using System.Windows.Forms;

namespace Infra.NFK
{
	/// <summary>
	/// Okno wyboru wiersza z tabeli (wybór schematu dekretacji, dokumentów do rozliczenia, edycja kont
	/// rejestrów): siatka na tabeli i przyciski OK / Anuluj. Kolumny tylkoDoOdczytu nie są edytowalne.
	/// </summary>
	internal class FrmWyborZTabeli : Form
	{
		public DataGridView dg = new DataGridView();

		public FrmWyborZTabeli(string tytul, DataTable dt, params string[] edytowalne)
		{
			Text = tytul;
			Width = 640;
			Height = 420;
			StartPosition = FormStartPosition.CenterParent;
			dg.Dock = DockStyle.Fill;
			dg.AllowUserToAddRows = false;
			dg.AllowUserToDeleteRows = false;
			dg.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			dg.MultiSelect = false;
			dg.DataSource = dt;
			dg.DataBindingComplete += (s, e) =>
			{
				foreach (DataGridViewColumn c in dg.Columns)
					c.ReadOnly = System.Array.IndexOf(edytowalne, c.DataPropertyName) < 0;
			};
			Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
			Button anuluj = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
			Panel p = new Panel { Dock = DockStyle.Bottom, Height = 30 };
			p.Controls.Add(ok);
			p.Controls.Add(anuluj);
			Controls.Add(dg);
			Controls.Add(p);
			AcceptButton = ok;
			CancelButton = anuluj;
			dg.CellDoubleClick += (s, e) => { if (edytowalne.Length == 0 && e.RowIndex >= 0) { DialogResult = DialogResult.OK; } };
		}

		/// <summary>Wiersz tabeli pod kursorem albo null.</summary>
		public DataRow Biezacy
		{
			get
			{
				if (dg.CurrentRow == null) return null;
				DataRowView v = dg.CurrentRow.DataBoundItem as DataRowView;
				return v == null ? null : v.Row;
			}
		}
	}
}
