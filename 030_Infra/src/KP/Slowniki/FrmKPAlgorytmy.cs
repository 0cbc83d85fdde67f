/*
 * Shows a two-pane calculation tree. The left grid lists salary components from ds.XSlSkPl sorted
 * by calculation order, and the right grid shows ds.AlgorytmySkladnika filtered to the selected
 * component's code. Adding, changing and deleting go through the FrmKPAlgorytmyDM dialog or a
 * confirmation and then the controller. After each of these, Odswiez has the controller refill the
 * dataset and reselects the component that was worked on. ArgumentException from the controller is
 * shown as an error message, while other exceptions leave the handler.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.KP.Techniczne;
using Infra.Standardy;

namespace Infra.KP.Slowniki
{
    /// <summary>
    /// Drzewo obliczeń: składniki płacowe w kolejności obliczania (z ich składnikiem podstawy) i
    /// algorytmy wybranego składnika; dopisanie, zmiana i usunięcie algorytmu przez kontroler.
    /// </summary>
    public class FrmKPAlgorytmy : Form
    {
        private readonly Uprawnienia upr;
        private readonly CntrlKPAlgorytmy cntrl;
        /// <summary>
        /// This single dataset lives as long as the form and is refilled by the controller on each
        /// refresh.
        /// </summary>
        private readonly DSKPAlgorytmy ds = new DSKPAlgorytmy();
        private readonly DataGridView dgSkladniki = new DataGridView();
        private readonly DataGridView dgAlgorytmy = new DataGridView();
        private readonly BindingSource bsSkladniki = new BindingSource();
        private readonly BindingSource bsAlgorytmy = new BindingSource();
        internal readonly Button btnDopisz = new Button();
        internal readonly Button btnZmien = new Button();
        internal readonly Button btnUsun = new Button();
        private readonly Button btnZamknij = new Button();

        public FrmKPAlgorytmy(Uprawnienia upr, CntrlKPAlgorytmy cntrl)
        {
            this.upr = upr;
            this.cntrl = cntrl;
            Text = "Algorytmy KP - drzewo obliczeń";
            Size = new Size(980, 560);
            StartPosition = FormStartPosition.CenterScreen;

            foreach (DataGridView dg in new[] { dgSkladniki, dgAlgorytmy })
            {
                dg.ReadOnly = true;
                dg.AllowUserToAddRows = false;
                dg.AllowUserToDeleteRows = false;
                dg.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                dg.MultiSelect = false;
                dg.RowHeadersVisible = false;
                dg.Dock = DockStyle.Fill;
            }
            SplitContainer split = new SplitContainer { Dock = DockStyle.Fill, SplitterDistance = 480 };
            split.Panel1.Controls.Add(dgSkladniki);
            split.Panel2.Controls.Add(dgAlgorytmy);

            // Right-to-left flow puts the first added button at the right edge, so from left to
            // right the buttons read Dopisz, Zmień, Usuń, Zamknij.
            FlowLayoutPanel przyciski = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            btnZamknij.Text = "Zamknij";
            btnUsun.Text = "Usuń";
            btnZmien.Text = "Zmień";
            btnDopisz.Text = "Dopisz";
            przyciski.Controls.AddRange(new Control[] { btnZamknij, btnUsun, btnZmien, btnDopisz });
            Controls.Add(split);
            Controls.Add(przyciski);

            btnZamknij.Click += (s, e) => Close();
            btnDopisz.Click += (s, e) => Dopisz();
            btnZmien.Click += (s, e) => Zmien();
            btnUsun.Click += (s, e) => Usun();
            dgAlgorytmy.DoubleClick += (s, e) => Zmien();
            // The first load passes null, so no component is searched for and the binding source
            // starts on its first row.
            Load += (s, e) => Odswiez(null);
        }

        /// <summary>Kod składnika wybranego w lewej siatce (null, gdy brak).</summary>
        internal string WybranySkladnik
        {
            get
            {
                DataRowView r = bsSkladniki.Current as DataRowView;
                // Null is returned both with no current row and for a row whose KodSkl is DBNull,
                // and either case empties the right grid.
                return r == null || r.Row.IsNull("KodSkl") ? null : r["KodSkl"].ToString();
            }
        }

        /// <summary>Algorytm wybrany w prawej siatce (null, gdy brak).</summary>
        internal KPAlgorytmy WybranyAlgorytm
        {
            get
            {
                DataRowView r = bsAlgorytmy.Current as DataRowView;
                // The algorithm is reloaded by IdAlgorytmu through KPAlgorytmy.DajObiekt instead
                // of being read from the grid row. The (int) cast requires the column to hold an
                // Int32.
                return r == null || r.Row.IsNull("IdAlgorytmu") ? null : KPAlgorytmy.DajObiekt((int)r["IdAlgorytmu"]);
            }
        }

        private void Odswiez(string kodSkladnika)
        {
            cntrl.DajDaneKPAlgorytmy(ds);
            ds.XSlSkPl.DefaultView.Sort = "KolejnoscOblicz, KodSkl";
            bsSkladniki.DataSource = ds.XSlSkPl.DefaultView;
            dgSkladniki.DataSource = bsSkladniki;
            bsAlgorytmy.DataSource = ds.AlgorytmySkladnika;
            dgAlgorytmy.DataSource = bsAlgorytmy;
            // Removing the handler before adding it keeps exactly one subscription however many
            // refreshes run; otherwise each refresh would add another call to FiltrujAlgorytmy.
            bsSkladniki.CurrentChanged -= bsSkladniki_CurrentChanged;
            bsSkladniki.CurrentChanged += bsSkladniki_CurrentChanged;
            if (kodSkladnika != null)
            {
                // Find searches the sorted view and returns -1 when the component is no longer
                // listed, in which case the position stays where it is.
                int poz = bsSkladniki.Find("KodSkl", kodSkladnika);
                if (poz >= 0) bsSkladniki.Position = poz;
            }
            // The filter is called directly so the right grid is refreshed even when the position
            // does not change and CurrentChanged is not raised.
            FiltrujAlgorytmy();
        }

        private void bsSkladniki_CurrentChanged(object sender, EventArgs e)
        {
            FiltrujAlgorytmy();
        }

        private void FiltrujAlgorytmy()
        {
            string kod = WybranySkladnik;
            // "1 = 0" matches no row, so the right grid is empty without a component. Quotes are
            // doubled to keep the code inside the filter literal; for example, A'B gives KodSkladn
            // = 'A''B'.
            bsAlgorytmy.Filter = kod == null ? "1 = 0" : "KodSkladn = '" + kod.Replace("'", "''") + "'";
        }

        private void Dopisz()
        {
            string kod = WybranySkladnik;
            if (kod == null)
            {
                OknaDialogowe.AsteriskSzablon("Nie wybrano składnika", "Uwaga");
                return;
            }
            using (FrmKPAlgorytmyDM frm = new FrmKPAlgorytmyDM(upr, cntrl, kod))
            {
                if (frm.ShowDialog(this) != DialogResult.OK)
                    return;
                // Only ArgumentException is caught and shown; any other exception leaves the
                // method before the refresh.
                try
                {
                    cntrl.DopiszAlgorytm(frm.DaneWprowadzone);
                }
                catch (ArgumentException ex)
                {
                    OknaDialogowe.ErrorSzablon(ex.Message);
                }
            }
            // The refresh is reached after a save or a reported ArgumentException, but not after
            // Cancel, which returns earlier.
            Odswiez(kod);
        }

        private void Zmien()
        {
            KPAlgorytmy alg = WybranyAlgorytm;
            if (alg == null)
            {
                OknaDialogowe.AsteriskSzablon("Nie wybrano pozycji", "Uwaga");
                return;
            }
            // The initializer sets DaneWprowadzone after the constructor has run, so the dialog
            // opens with the loaded algorithm.
            using (FrmKPAlgorytmyDM frm = new FrmKPAlgorytmyDM(upr, cntrl, alg.kodSkladn) { DaneWprowadzone = alg })
            {
                if (frm.ShowDialog(this) != DialogResult.OK)
                    return;
                try
                {
                    cntrl.ZmienAlgorytm(frm.DaneWprowadzone);
                }
                catch (ArgumentException ex)
                {
                    OknaDialogowe.ErrorSzablon(ex.Message);
                }
            }
            Odswiez(alg.kodSkladn);
        }

        private void Usun()
        {
            KPAlgorytmy alg = WybranyAlgorytm;
            if (alg == null)
            {
                OknaDialogowe.AsteriskSzablon("Nie wybrano pozycji", "Uwaga");
                return;
            }
            // Any answer other than Yes returns without deleting or refreshing.
            if (MessageBox.Show(this, "Czy usunąć algorytm nr " + alg.nrAlgorytmu + " składnika " + alg.kodSkladn + "?", "Zdecyduj",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            try
            {
                cntrl.UsunAlgorytm(alg);
            }
            catch (ArgumentException ex)
            {
                OknaDialogowe.ErrorSzablon(ex.Message);
            }
            // The component is reselected by the code read before deletion, so the left grid stays
            // on the same component.
            Odswiez(alg.kodSkladn);
        }
    }
}
