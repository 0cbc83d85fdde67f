using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Standardy;

namespace Infra.KP.Slowniki
{
    /// <summary>
    /// Słownik tytułów ubezpieczenia ZUS: tytuły (dopisanie, zmiana, usunięcie przez CntrlKPSLTytUZUS)
    /// i pod nimi składki oraz definicje składek wybranego tytułu (UCSLTytUzusKonf). W trybie innym
    /// niż 0 (wybór) OK zwraca wybrany tytuł w row.
    /// </summary>
    public class SLTytUzus : Form
    {
        private readonly CntrlKPSLTytUZUS cntrl;
        private readonly int tryb;
        private readonly KPSLTYTUZUSDataSet ds = new KPSLTYTUZUSDataSet();
        private readonly BindingSource bsTYT = new BindingSource();
        internal readonly DataGridView dgTytuly = new DataGridView();
        internal readonly UCSLTytUzusKonf ucKonf = new UCSLTytUzusKonf();
        internal readonly Button btnDopisz = new Button();
        internal readonly Button btnZmien = new Button();
        internal readonly Button btnUsun = new Button();
        internal readonly Button btnOK = new Button();
        private readonly Button btnZamknij = new Button();

        public KPSLTYTUZUSDataSet.KPSlTytUZUSRow row;

        public SLTytUzus(CntrlKPSLTytUZUS cntrl, int tryb, Uprawnienia upr)
        {
            this.cntrl = cntrl;
            this.tryb = tryb;
            Text = "Słownik tytułów ubezpieczenia ZUS";
            Size = new Size(900, 640);
            StartPosition = FormStartPosition.CenterParent;

            dgTytuly.Dock = DockStyle.Fill;
            dgTytuly.ReadOnly = true;
            dgTytuly.AllowUserToAddRows = false;
            dgTytuly.RowHeadersVisible = false;
            dgTytuly.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgTytuly.MultiSelect = false;
            dgTytuly.AutoGenerateColumns = false;
            dgTytuly.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "KodUbZUS", HeaderText = "Kod", Width = 80 });
            dgTytuly.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Nazwa", HeaderText = "Nazwa tytułu ubezpieczenia", Width = 700 });
            ucKonf.Dock = DockStyle.Fill;
            SplitContainer split = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal, SplitterDistance = 220 };
            split.Panel1.Controls.Add(dgTytuly);
            split.Panel2.Controls.Add(ucKonf);

            FlowLayoutPanel przyciski = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            btnZamknij.Text = "Zamknij";
            btnZamknij.DialogResult = DialogResult.Cancel;
            btnOK.Text = "Wybierz";
            btnOK.Visible = tryb != 0;
            btnUsun.Text = "Usuń";
            btnZmien.Text = "Zmień";
            btnDopisz.Text = "Dopisz";
            przyciski.Controls.AddRange(new Control[] { btnZamknij, btnOK, btnUsun, btnZmien, btnDopisz });
            Controls.Add(split);
            Controls.Add(przyciski);
            CancelButton = btnZamknij;

            btnDopisz.Click += (s, e) => { cntrl.CntrlDopisz(this); Odswiez(); };
            btnZmien.Click += (s, e) => { if (Wybrany != null) { cntrl.CntrlZmien(Wybrany.KodUbZUS, this); Odswiez(); } };
            btnUsun.Click += (s, e) =>
            {
                if (Wybrany == null || OknaDialogowe.Usunac(this) != DialogResult.Yes) return;
                cntrl.CntrlUsun(Wybrany.KodUbZUS);
                Odswiez();
            };
            btnOK.Click += (s, e) =>
            {
                if (Wybrany == null) return;
                row = Wybrany;
                DialogResult = DialogResult.OK;
                Close();
            };

            // The title list and both parts below it share one DataSet, filled by the title controller.
            cntrl.dsKPSLTYTUZUS = ds;
            CntrlKPSlSklZUS cntrlSkl = CntrlKPSlSklZUS.DajUchwyt(upr);
            cntrlSkl.dsKPSLTYTUZUS = ds;
            CntrlKPSlTytUZUSDef cntrlDef = CntrlKPSlTytUZUSDef.DajUchwyt(upr);
            cntrlDef.dsKPSLTYTUZUS = ds;
            Load += (s, e) =>
            {
                Odswiez();
                bsTYT.DataSource = ds;
                bsTYT.DataMember = ds.KPSlTytUZUS.TableName;
                dgTytuly.DataSource = bsTYT;
                ucKonf.UstawDS(bsTYT, cntrlSkl, cntrlDef);
            };
        }

        private KPSLTYTUZUSDataSet.KPSlTytUZUSRow Wybrany
        {
            get
            {
                DataRowView r = bsTYT.Current as DataRowView;
                return r == null ? null : (KPSLTYTUZUSDataSet.KPSlTytUZUSRow)r.Row;
            }
        }

        private void Odswiez()
        {
            cntrl.OdswiezDS();
        }
    }
}
