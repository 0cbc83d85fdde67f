/*
 * Window that browses payroll templates of the employment (P) and civil-law (C) registers and
 * shows the components of the template under the cursor. The caller can also let the user pick a
 * template or delete one. The tab strip only chooses the register: a tab change re-filters one
 * binding source over the templates table. Every change of that source's current row reloads the
 * components grid. Data are fetched on Load and again after a delete. After OK the caller reads
 * WybranyObiekt.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor.XKP.StrukturyDanychKP;
using Infra.KP.Dziedzinowa;
using Infra.Standardy;

namespace Infra.KP.ListaPlac.Wzorce
{
    /// <summary>
    /// Wzorce list płac na dwóch zakładkach: umów o pracę (rejestr P) i cywilnoprawnych (rejestr C),
    /// ze składnikami wybranego wzorca; wybór wzorca (OK) i jego usunięcie.
    /// </summary>
    public class FrmKPSlWzorce : Form
    {
        private readonly CntrlListaPlac cntrl;
        private readonly DSKPWzorce ds = new DSKPWzorce();
        internal readonly TabControl tabRejestry = new TabControl();
        private readonly TabPage tabUOP = new TabPage("Umowy o pracę");
        private readonly TabPage tabURW = new TabPage("Umowy cywilnoprawne");
        internal readonly DataGridView dgWzorce = new DataGridView();
        internal readonly DataGridView dgSkladniki = new DataGridView();
        private readonly BindingSource bsWzorce = new BindingSource();
        internal readonly Button btnOK = new Button();
        internal readonly Button btnUsun = new Button();
        private readonly Button btnZamknij = new Button();
        private bool pokazTylkoAktywnaZakladka;

        public FrmKPSlWzorce(Uprawnienia upr, CntrlListaPlac cntrl)
        {
            this.cntrl = cntrl;
            Text = "Wzorce list płac";
            Size = new Size(820, 560);
            StartPosition = FormStartPosition.CenterParent;
            tabRejestry.TabPages.Add(tabUOP);
            tabRejestry.TabPages.Add(tabURW);
            tabRejestry.Dock = DockStyle.Top;
            // At 26 pixels high the control shows just the tab headers. The pages stay empty, and
            // the grids live in the split container below.
            tabRejestry.Height = 26;
            foreach (DataGridView dg in new[] { dgWzorce, dgSkladniki })
            {
                dg.ReadOnly = true;
                dg.AllowUserToAddRows = false;
                dg.RowHeadersVisible = false;
                dg.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                dg.MultiSelect = false;
                dg.Dock = DockStyle.Fill;
            }
            SplitContainer split = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal, SplitterDistance = 260 };
            split.Panel1.Controls.Add(dgWzorce);
            split.Panel2.Controls.Add(dgSkladniki);
            FlowLayoutPanel przyciski = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            btnZamknij.Text = "Zamknij";
            btnZamknij.DialogResult = DialogResult.Cancel;
            btnOK.Text = "OK";
            btnOK.Visible = false;
            btnUsun.Text = "Usuń";
            przyciski.Controls.AddRange(new Control[] { btnZamknij, btnOK, btnUsun });
            // Docking is laid out from the last-added control backwards. The tab strip and button
            // panel therefore claim the top and bottom edges first, and the split container, added
            // first, fills the space between them.
            Controls.Add(split);
            Controls.Add(tabRejestry);
            Controls.Add(przyciski);
            CancelButton = btnZamknij;

            // Closes with DialogResult.OK only when a template row is current; otherwise it warns
            // and keeps the window open.
            btnOK.Click += (s, e) =>
            {
                if (WybranyObiekt == null)
                {
                    OknaDialogowe.AsteriskSzablon("Nie wybrano pozycji", "Uwaga", this);
                    return;
                }
                DialogResult = DialogResult.OK;
                Close();
            };
            btnUsun.Click += (s, e) => Usun();
            tabRejestry.SelectedIndexChanged += (s, e) => Filtruj();
            bsWzorce.CurrentChanged += (s, e) => PokazSkladniki();
            // Loading waits for Load, so a tab chosen through AktywnaZakladka before showing is
            // the one the first filter uses.
            Load += (s, e) => Odswiez();
        }

        public bool PrzyciskOKWidoczny
        {
            get { return btnOK.Visible; }
            set { btnOK.Visible = value; }
        }

        public bool PrzyciskiPozostaleWidoczne
        {
            get { return btnUsun.Visible; }
            set { btnUsun.Visible = value; }
        }

        /// <summary>Zakładka otwarta na starcie: TypUmowyURW - umowy cywilnoprawne, każda inna - umowy o pracę.</summary>
        public TypUmowyEnum AktywnaZakladka
        {
            // Reports the URW type only for the civil-law tab; any other state, including no
            // selected tab, reads as UOP.
            get { return tabRejestry.SelectedTab == tabURW ? TypUmowyEnum.TypUmowyURW : TypUmowyEnum.TypUmowyUOP; }
            set
            {
                tabRejestry.SelectedTab = value == TypUmowyEnum.TypUmowyURW ? tabURW : tabUOP;
                UkryjNieaktywna();
            }
        }

        /// <summary>Pokazuje tylko zakładkę AktywnaZakladka (wzorców drugiego rejestru nie można wybrać).</summary>
        public bool PokazTylkoAktywnaZakladke
        {
            get { return pokazTylkoAktywnaZakladka; }
            set
            {
                pokazTylkoAktywnaZakladka = value;
                UkryjNieaktywna();
            }
        }

        /// <summary>Wzorzec wybrany w siatce (null, gdy brak).</summary>
        public KPWyplatyWzorce WybranyObiekt
        {
            get
            {
                DataRowView r = bsWzorce.Current as DataRowView;
                // Returns null when the filter leaves no rows or nothing is current.
                return r == null ? null : KPWyplatyWzorce.DataRow2KPWyplatyWzorce(r.Row);
            }
        }

        private char Rejestr
        {
            // Register code for the filter: C for the civil-law tab, otherwise P, the same split
            // as AktywnaZakladka.
            get { return tabRejestry.SelectedTab == tabURW ? 'C' : 'P'; }
        }

        private void UkryjNieaktywna()
        {
            if (!pokazTylkoAktywnaZakladka)
                return;
            // Falls back to the employment tab when nothing is selected. Nothing here adds removed
            // pages back, so turning the option off later does not restore them. The active tab
            // has to be chosen before the option is turned on.
            TabPage aktywna = tabRejestry.SelectedTab ?? tabUOP;
            foreach (TabPage t in new[] { tabUOP, tabURW })
                if (t != aktywna && tabRejestry.TabPages.Contains(t))
                    tabRejestry.TabPages.Remove(t);
        }

        private void Odswiez()
        {
            cntrl.PobierzDaneWzorce(ds);
            bsWzorce.DataSource = ds.KPWyplatyWzorce;
            dgWzorce.DataSource = bsWzorce;
            Filtruj();
        }

        private void Filtruj()
        {
            // On the employment tab this yields the filter RejestrLP = 'P', so the binding source
            // shows only that register's templates.
            bsWzorce.Filter = "RejestrLP = '" + Rejestr + "'";
            PokazSkladniki();
        }

        private void PokazSkladniki()
        {
            KPWyplatyWzorce w = WybranyObiekt;
            // Old components are cleared first, so with no current template the lower grid ends up
            // empty rather than showing the previous template's rows.
            ds.KPWyplatyWzorceSkladniki.Clear();
            if (w != null)
                cntrl.PobierzDaneWzorceSkladniki(ds, w.wzorzecLP);
            dgSkladniki.DataSource = ds.KPWyplatyWzorceSkladniki;
        }

        private void Usun()
        {
            KPWyplatyWzorce w = WybranyObiekt;
            if (w == null)
            {
                OknaDialogowe.AsteriskSzablon("Nie wybrano pozycji", "Uwaga", this);
                return;
            }
            if (MessageBox.Show(this, "Czy usunąć wzorzec " + w.wzorzecLP + "?", "Zdecyduj", MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            // After the controller deletes the template, the dataset is fetched again and the
            // register filter reapplied.
            cntrl.UsunWzorzec(w);
            Odswiez();
        }
    }
}
