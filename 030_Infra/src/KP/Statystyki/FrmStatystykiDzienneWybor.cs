using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.KP.Statystyki.DataSety;

namespace Infra.KP.Statystyki
{
	/// <summary>
	/// Statystyki zatrudnienia - stany dzienne: naliczenia bieżącego okresu firmy (dzień stanu, kto i kiedy naliczył), nowe naliczenie na wybrany dzień, prezentacja statystyki wybranego dnia i usunięcie naliczenia.
	/// </summary>
	public class FrmStatystykiDzienneWybor : Form
	{
		private readonly Uprawnienia upr;
		private readonly CntrlKPStatystyki cntrl;
		private readonly string sySlow;

		private readonly DSKPStArchD ds = new DSKPStArchD();
		private readonly BindingSource bdsNaliczenia = new BindingSource();
		private readonly ToolStrip tsPasek = new ToolStrip();
		private readonly ToolStripButton tsbNowe = new ToolStripButton("Nowe naliczenie");
		private readonly ToolStripButton tsbPokaz = new ToolStripButton("Pokaż statystyki");
		private readonly ToolStripButton tsbUsun = new ToolStripButton("Usuń naliczenie");
		private readonly ToolStripButton tsbZamknij = new ToolStripButton("Zamknij");
		private readonly DataGridView dgvNaliczenia = new DataGridView();

		public FrmStatystykiDzienneWybor(Uprawnienia upr, CntrlKPStatystyki cntrl, string sySlow)
		{
			this.upr = upr;
			this.cntrl = cntrl;
			this.sySlow = sySlow;
			InitializeComponent();
			Odswiez();
		}

		private void InitializeComponent()
		{
			tsPasek.Items.AddRange(new ToolStripItem[] { tsbNowe, tsbPokaz, tsbUsun, new ToolStripSeparator(), tsbZamknij });
			tsbNowe.Click += tsbNowe_Click;
			tsbPokaz.Click += tsbPokaz_Click;
			tsbUsun.Click += tsbUsun_Click;
			tsbZamknij.Click += (s, e) => Close();

			bdsNaliczenia.DataSource = ds;
			bdsNaliczenia.DataMember = "KPStArchD";
			bdsNaliczenia.Sort = "DataStanu DESC";
			bdsNaliczenia.CurrentChanged += (s, e) => WlaczPrzyciski();

			dgvNaliczenia.Name = "dgvNaliczenia";
			dgvNaliczenia.Dock = DockStyle.Fill;
			dgvNaliczenia.AutoGenerateColumns = false;
			dgvNaliczenia.ReadOnly = true;
			dgvNaliczenia.AllowUserToAddRows = false;
			dgvNaliczenia.AllowUserToDeleteRows = false;
			dgvNaliczenia.MultiSelect = false;
			dgvNaliczenia.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			dgvNaliczenia.RowHeadersVisible = false;
			dgvNaliczenia.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "DataStanu", HeaderText = "Stan na dzień", Width = 120, DefaultCellStyle = { Format = "d" } });
			dgvNaliczenia.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Oper", HeaderText = "Operator", Width = 100 });
			dgvNaliczenia.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "DataCzas", HeaderText = "Data naliczenia", Width = 140 });
			dgvNaliczenia.DataSource = bdsNaliczenia;
			dgvNaliczenia.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) tsbPokaz_Click(s, e); };

			ClientSize = new System.Drawing.Size(460, 320);
			Controls.Add(dgvNaliczenia);
			Controls.Add(tsPasek);
			StartPosition = FormStartPosition.CenterParent;
			MinimizeBox = false;
			ShowInTaskbar = false;
			Text = "Statystyki zatrudnienia - stany dzienne";
		}

		/// <summary>Naliczenia z bieżącego okresu firmy.</summary>
		private void Odswiez()
		{
			cntrl.DajNaliczeniaDzienne(ds, sySlow);
			WlaczPrzyciski();
		}

		private void WlaczPrzyciski()
		{
			tsbPokaz.Enabled = tsbUsun.Enabled = bdsNaliczenia.Current != null;
		}

		private DSKPStArchD.KPStArchDRow Biezace
		{
			get { return bdsNaliczenia.Current == null ? null : (DSKPStArchD.KPStArchDRow)((DataRowView)bdsNaliczenia.Current).Row; }
		}

		private void tsbNowe_Click(object sender, EventArgs e)
		{
			try
			{
				if (cntrl.NoweNaliczenieDzienneWyborDaty(sySlow))
					Odswiez();
			}
			catch (Exception ex)
			{
				OknaDialogowe.ErrorSzablon("Naliczenie statystyk nie powiodło się.", "Błąd", this, ex);
			}
		}

		private void tsbPokaz_Click(object sender, EventArgs e)
		{
			DSKPStArchD.KPStArchDRow naliczenie = Biezace;
			if (naliczenie == null)
				return;
			try
			{
				cntrl.PokazStatystykiDzienne(sySlow, naliczenie.DataStanu, this);
			}
			catch (Exception ex)
			{
				OknaDialogowe.ErrorSzablon("Wystąpił błąd podczas wyświetlania statystyk.", "Błąd", this, ex);
			}
			Odswiez();
		}

		private void tsbUsun_Click(object sender, EventArgs e)
		{
			DSKPStArchD.KPStArchDRow naliczenie = Biezace;
			if (naliczenie == null || this.Usunac() != DialogResult.Yes)
				return;
			cntrl.UsunNaliczenieDzienne(sySlow, naliczenie.DataStanu);
			Odswiez();
		}
	}
}
