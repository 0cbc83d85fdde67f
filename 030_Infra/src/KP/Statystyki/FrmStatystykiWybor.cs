/*
 * An abstract window that lists statistics calculations from one table of a DataSet supplied by
 * the derived class. The constructor builds a toolbar and a read-only, single-selection grid bound
 * through bdsNaliczenia, then calls Odswiez. Odswiez runs the abstract Wczytaj and sets the button
 * state. All data work goes through four hooks: Wczytaj fills ds, NoweNaliczenie creates a
 * calculation, and PokazStatystyki and UsunNaliczenie act on the row under the cursor.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Standardy;

namespace Infra.KP.Statystyki
{
	/// <summary>
	/// Wspólne okno naliczeń statystyk zatrudnienia bieżącego okresu firmy (FrmStatystykiDzienneWybor,
	/// FrmStatystykiMiesieczneWybor): lista naliczeń (okres stanu, kto i kiedy naliczył), nowe naliczenie,
	/// prezentacja statystyki wybranego naliczenia i jego usunięcie; co i jak, mówią okna pochodne.
	/// </summary>
	public abstract class FrmStatystykiWybor : Form
	{
		/// <summary>
		/// These are set before Odswiez runs in the constructor, so the hooks can already use them
		/// even though the derived constructor body has not run yet.
		/// </summary>
		protected readonly CntrlKPStatystyki cntrl;
		protected readonly string sySlow;
		protected readonly DataSet ds;

		private readonly BindingSource bdsNaliczenia = new BindingSource();
		private readonly ToolStrip tsPasek = new ToolStrip();
		private readonly ToolStripButton tsbNowe = new ToolStripButton("Nowe naliczenie");
		private readonly ToolStripButton tsbPokaz = new ToolStripButton("Pokaż statystyki");
		private readonly ToolStripButton tsbUsun = new ToolStripButton("Usuń naliczenie");
		private readonly ToolStripButton tsbZamknij = new ToolStripButton("Zamknij");
		private readonly DataGridView dgvNaliczenia = new DataGridView();

		protected FrmStatystykiWybor(CntrlKPStatystyki cntrl, string sySlow, DataSet ds, string tabela, string sortowanie,
			string tytul, params DataGridViewColumn[] kolumnyOkresu)
		{
			this.cntrl = cntrl;
			this.sySlow = sySlow;
			this.ds = ds;

			tsPasek.Items.AddRange(new ToolStripItem[] { tsbNowe, tsbPokaz, tsbUsun, new ToolStripSeparator(), tsbZamknij });
			tsbNowe.Click += tsbNowe_Click;
			tsbPokaz.Click += tsbPokaz_Click;
			tsbUsun.Click += tsbUsun_Click;
			tsbZamknij.Click += (s, e) => Close();

			// DataMember must name a table of ds. Sort takes a DataView sort string, so "DataStanu
			// DESC", for example, puts the newest day first.
			bdsNaliczenia.DataSource = ds;
			bdsNaliczenia.DataMember = tabela;
			bdsNaliczenia.Sort = sortowanie;
			// Moving the cursor, or reloading to an empty table, re-evaluates whether Pokaż and
			// Usuń are usable.
			bdsNaliczenia.CurrentChanged += (s, e) => WlaczPrzyciski();

			dgvNaliczenia.Name = "dgvNaliczenia";
			dgvNaliczenia.Dock = DockStyle.Fill;
			// Only the given columns appear. Each DataPropertyName must match a column of the
			// bound table.
			dgvNaliczenia.AutoGenerateColumns = false;
			dgvNaliczenia.ReadOnly = true;
			dgvNaliczenia.AllowUserToAddRows = false;
			dgvNaliczenia.AllowUserToDeleteRows = false;
			dgvNaliczenia.MultiSelect = false;
			dgvNaliczenia.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			dgvNaliczenia.RowHeadersVisible = false;
			// Period columns come first: one DataStanu column for daily data, RokStanu and McStanu
			// for monthly data.
			dgvNaliczenia.Columns.AddRange(kolumnyOkresu);
			dgvNaliczenia.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Oper", HeaderText = "Operator", Width = 100 });
			dgvNaliczenia.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "DataCzas", HeaderText = "Data naliczenia", Width = 140 });
			dgvNaliczenia.DataSource = bdsNaliczenia;
			// A header double-click reports RowIndex -1, so only real rows open statistics.
			dgvNaliczenia.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) tsbPokaz_Click(s, e); };

			ClientSize = new System.Drawing.Size(460, 320);
			Controls.Add(dgvNaliczenia);
			Controls.Add(tsPasek);
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = false;
			ShowInTaskbar = false;
			Text = tytul;
			// This is a virtual call from the base constructor, so Wczytaj must rely only on
			// fields assigned above.
			Odswiez();
		}

		/// <summary>Wczytuje naliczenia bieżącego okresu firmy do ds.</summary>
		protected abstract void Wczytaj();

		/// <summary>Nowe naliczenie (z wyborem daty); true, gdy naliczono.</summary>
		protected abstract bool NoweNaliczenie();

		protected abstract void PokazStatystyki(DataRow naliczenie);

		protected abstract void UsunNaliczenie(DataRow naliczenie);

		/// <summary>Naliczenia z bieżącego okresu firmy.</summary>
		private void Odswiez()
		{
			Wczytaj();
			WlaczPrzyciski();
		}

		private void WlaczPrzyciski()
		{
			tsbPokaz.Enabled = tsbUsun.Enabled = bdsNaliczenia.Current != null;
		}

		private DataRow Biezace
		{
			// Because the source is a DataTable, Current is a DataRowView. Its Row is what the
			// derived hooks cast to their typed row.
			get { return bdsNaliczenia.Current == null ? null : ((DataRowView)bdsNaliczenia.Current).Row; }
		}

		private void tsbNowe_Click(object sender, EventArgs e)
		{
			try
			{
				// When the hook returns false, the list is left as it was.
				if (NoweNaliczenie())
					Odswiez();
			}
			catch (Exception ex)
			{
				OknaDialogowe.ErrorSzablon("Naliczenie statystyk nie powiodło się.", "Błąd", this, ex);
			}
		}

		private void tsbPokaz_Click(object sender, EventArgs e)
		{
			DataRow naliczenie = Biezace;
			if (naliczenie == null)
				return;
			try
			{
				PokazStatystyki(naliczenie);
			}
			catch (Exception ex)
			{
				OknaDialogowe.ErrorSzablon("Wystąpił błąd podczas wyświetlania statystyk.", "Błąd", this, ex);
			}
			// The list is reloaded even when the presentation failed.
			Odswiez();
		}

		private void tsbUsun_Click(object sender, EventArgs e)
		{
			DataRow naliczenie = Biezace;
			// Only a DialogResult.Yes answer from Usunac goes on to delete.
			if (naliczenie == null || this.Usunac() != DialogResult.Yes)
				return;
			UsunNaliczenie(naliczenie);
			Odswiez();
		}
	}
}
