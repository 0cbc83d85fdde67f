using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.KP.Statystyki.DataSety;

namespace Infra.KP.Statystyki
{
	/// <summary>
	/// Statystyki zatrudnienia - stany średniomiesięczne (zwykłe lub imienne, jak ustawił kontroler): naliczenia bieżącego okresu firmy (rok i miesiąc, kto i kiedy naliczył), nowe naliczenie na wybrany miesiąc, prezentacja statystyki wybranego miesiąca i usunięcie naliczenia.
	/// </summary>
	public class FrmStatystykiMiesieczneWybor : Form
	{
		private readonly Uprawnienia upr;
		private readonly CntrlKPStatystyki cntrl;
		private readonly string sySlow;

		private readonly DSKPStArchS ds = new DSKPStArchS();
		private readonly BindingSource bdsNaliczenia = new BindingSource();
		private readonly ToolStrip tsPasek = new ToolStrip();
		private readonly ToolStripButton tsbNowe = new ToolStripButton("Nowe naliczenie");
		private readonly ToolStripButton tsbPokaz = new ToolStripButton("Pokaż statystyki");
		private readonly ToolStripButton tsbUsun = new ToolStripButton("Usuń naliczenie");
		private readonly ToolStripButton tsbZamknij = new ToolStripButton("Zamknij");
		private readonly DataGridView dgvNaliczenia = new DataGridView();

		public FrmStatystykiMiesieczneWybor(Uprawnienia upr, CntrlKPStatystyki cntrl, string sySlow)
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
			bdsNaliczenia.DataMember = "KPStArchS";
			bdsNaliczenia.Sort = "LpNaliczenia DESC";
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
			dgvNaliczenia.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "RokStanu", HeaderText = "Rok", Width = 60 });
			dgvNaliczenia.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "McStanu", HeaderText = "Miesiąc", Width = 60 });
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
			Text = "Statystyki zatrudnienia - stany średniomiesięczne";
		}

		/// <summary>Naliczenia z bieżącego okresu firmy.</summary>
		private void Odswiez()
		{
			cntrl.DajNaliczeniaSrednie(ds, sySlow);
			WlaczPrzyciski();
		}

		private void WlaczPrzyciski()
		{
			tsbPokaz.Enabled = tsbUsun.Enabled = bdsNaliczenia.Current != null;
		}

		private DSKPStArchS.KPStArchSRow Biezace
		{
			get { return bdsNaliczenia.Current == null ? null : (DSKPStArchS.KPStArchSRow)((DataRowView)bdsNaliczenia.Current).Row; }
		}

		private void tsbNowe_Click(object sender, EventArgs e)
		{
			try
			{
				if (cntrl.NoweNaliczenieMiesieczneWyborDaty(sySlow))
					Odswiez();
			}
			catch (Exception ex)
			{
				OknaDialogowe.ErrorSzablon("Naliczenie statystyk nie powiodło się.", "Błąd", this, ex);
			}
		}

		private void tsbPokaz_Click(object sender, EventArgs e)
		{
			DSKPStArchS.KPStArchSRow naliczenie = Biezace;
			if (naliczenie == null)
				return;
			try
			{
				cntrl.PokazStatystykiMiesieczne(sySlow, naliczenie.LpNaliczenia, this);
			}
			catch (Exception ex)
			{
				OknaDialogowe.ErrorSzablon("Wystąpił błąd podczas wyświetlania statystyk.", "Błąd", this, ex);
			}
			Odswiez();
		}

		private void tsbUsun_Click(object sender, EventArgs e)
		{
			DSKPStArchS.KPStArchSRow naliczenie = Biezace;
			if (naliczenie == null || this.Usunac() != DialogResult.Yes)
				return;
			cntrl.UsunNaliczenieMiesieczne(sySlow, naliczenie.LpNaliczenia);
			Odswiez();
		}
	}
}
