/*
 * Shows the user dictionaries and their entries as a two-level tree and leaves every decision to
 * the controller. Load calls the controller's InicjalizujWidok, and OdswiezDrzewoSlownikow turns
 * the exposed DSKPSlowniki data set into nodes. The controller reads the selection through
 * WybranySymbSlow, WybranyKod and WybranaNazwa, and it answers through the label text, the OK
 * switch and the warning methods. Top nodes carry KPSlownikiRow tags and their children
 * KPSlRozneRow tags, which the selection properties rely on. Selection changes, rebuilds, Dopisz
 * and OK all go to the controller.
 */
namespace Infra.KP.Slowniki.KPSlRozne.Widok
{
    using Infra.KP.Slowniki.KPSlRozne.Logika;
    using Infra.KP.Slowniki.KPSlRozne.Model;
    using Infra.Standardy;
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// The user dictionaries of one mask as a tree (dictionary, its entries): choosing an entry's name (OK)
    /// or adding a typed name to the chosen dictionary, through CntrlFrmKPSlRozneTree.
    /// </summary>
    public class FrmKPSlRozneTree : Form
    {
        private readonly CntrlFrmKPSlRozneTree cntrl;
        private readonly DSKPSlowniki dskpSlowniki = new DSKPSlowniki();

        private readonly TreeView drzewo = new TreeView { Name = "drzewo" };
        private readonly Label lblSlownik = new Label { Name = "lblSlownik" };
        private readonly TextBox txtDopisz = new TextBox { Name = "txtDopisz" };
        private readonly Button btnDopisz = new Button { Name = "btnDopisz" };
        private readonly Button btnOK = new Button { Name = "btnOK" };
        private readonly Button btnAnuluj = new Button { Name = "btnAnuluj" };

        public FrmKPSlRozneTree(CntrlFrmKPSlRozneTree cntrl)
        {
            this.cntrl = cntrl;
            Text = "Wybór ze słowników użytkownika";
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MinimizeBox = false;
            ClientSize = new System.Drawing.Size(460, 420);

            drzewo.SetBounds(8, 8, 444, 300);
            drzewo.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // Keeps the selected node highlighted while focus is in the text box or on a button.
            drzewo.HideSelection = false;
            drzewo.AfterSelect += drzewo_AfterSelect;
            drzewo.NodeMouseDoubleClick += drzewo_NodeMouseDoubleClick;
            Controls.Add(drzewo);

            lblSlownik.SetBounds(8, 316, 444, 18);
            lblSlownik.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Controls.Add(lblSlownik);
            txtDopisz.SetBounds(8, 338, 350, 20);
            txtDopisz.MaxLength = 100;
            txtDopisz.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Controls.Add(txtDopisz);
            btnDopisz.Text = "&Dopisz";
            btnDopisz.SetBounds(366, 336, 86, 25);
            btnDopisz.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnDopisz.Click += (s, e) => cntrl.ObsluzZadanieDopisz(this);
            Controls.Add(btnDopisz);

            btnOK.Text = "OK";
            btnOK.SetBounds(276, 386, 86, 25);
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            // OK starts disabled, and only WlaczonyPrzyciskOk turns it on.
            btnOK.Enabled = false;
            btnOK.Click += (s, e) => cntrl.ObsluzZadanieOK();
            btnAnuluj.Text = "Anuluj";
            btnAnuluj.SetBounds(366, 386, 86, 25);
            btnAnuluj.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnAnuluj.DialogResult = DialogResult.Cancel;
            Controls.Add(btnOK);
            Controls.Add(btnAnuluj);
            CancelButton = btnAnuluj;

            Load += (s, e) => cntrl.InicjalizujWidok();
        }

        public DSKPSlowniki DSKPSlowniki
        {
            get { return dskpSlowniki; }
        }

        public string TekstDoDopisania
        {
            get { return txtDopisz.Text; }
            set { txtDopisz.Text = value; }
        }

        public string NazwaWybranegoSlownika
        {
            // Write-only; the shown text gets the prefix "Słownik: ".
            set { lblSlownik.Text = "Słownik: " + value; }
        }

        public bool WlaczonyPrzyciskOk
        {
            set { btnOK.Enabled = value; }
        }

        /// <summary>The dictionary of the selected node (a dictionary or one of its entries), or null.</summary>
        public string WybranySymbSlow
        {
            get
            {
                // An entry node gives its row's dictionary symbol. Any other node is cast to a
                // dictionary row, so every top node must carry a KPSlownikiRow tag.
                TreeNode w = drzewo.SelectedNode;
                if (w == null) return null;
                DSKPSlowniki.KPSlRozneRow poz = w.Tag as DSKPSlowniki.KPSlRozneRow;
                return poz != null ? poz.SymbSlow : ((DSKPSlowniki.KPSlownikiRow)w.Tag).SymbSlow;
            }
        }

        /// <summary>The code of the selected entry, or null when no entry is selected.</summary>
        public string WybranyKod
        {
            get
            {
                // Null on dictionary nodes and when nothing is selected, so callers can tell an
                // entry from a dictionary.
                DSKPSlowniki.KPSlRozneRow poz = drzewo.SelectedNode == null ? null : drzewo.SelectedNode.Tag as DSKPSlowniki.KPSlRozneRow;
                return poz == null ? null : poz.Kod;
            }
        }

        public string WybranaNazwa
        {
            get
            {
                DSKPSlowniki.KPSlRozneRow poz = drzewo.SelectedNode == null ? null : drzewo.SelectedNode.Tag as DSKPSlowniki.KPSlRozneRow;
                return poz == null ? null : poz.Nazwa;
            }
        }

        public void OdswiezDrzewoSlownikow()
        {
            // BeginUpdate and EndUpdate hold back repainting until all nodes are added.
            drzewo.BeginUpdate();
            drzewo.Nodes.Clear();
            // Dictionaries are listed by name; one without a name is shown by its symbol.
            foreach (DSKPSlowniki.KPSlownikiRow slownik in dskpSlowniki.KPSlowniki.Select("", dskpSlowniki.KPSlowniki.NazwaColumn.ColumnName))
            {
                TreeNode wezel = drzewo.Nodes.Add(slownik.IsNazwaNull() ? slownik.SymbSlow : slownik.Nazwa);
                wezel.Tag = slownik;
                foreach (DSKPSlowniki.KPSlRozneRow poz in dskpSlowniki.KPSlRozne.Select(
                    dskpSlowniki.KPSlRozne.SymbSlowColumn.ColumnName + " = '" + slownik.SymbSlow.Replace("'", "''") + "'",
                    dskpSlowniki.KPSlRozne.NazwaColumn.ColumnName))
                {
                    wezel.Nodes.Add(poz.IsNazwaNull() ? poz.Kod : poz.Nazwa).Tag = poz;
                }
            }
            drzewo.EndUpdate();
            // Clearing removed the old selection, so the controller is called to bring the label
            // and the OK state in line with the new tree.
            cntrl.ObsluzZadanieZmianaWiersza();
        }

        /// <summary>Selects the first entry of that name (nothing for an empty name).</summary>
        public void ZaznaczWierszONazwie(string nazwa)
        {
            if (string.IsNullOrEmpty(nazwa)) return;
            // Each entry's name is compared with the trimmed argument exactly, case included,
            // walking dictionaries in tree order. Setting SelectedNode raises AfterSelect, which
            // reaches the controller.
            foreach (TreeNode slownik in drzewo.Nodes)
                foreach (TreeNode poz in slownik.Nodes)
                    if (((DSKPSlowniki.KPSlRozneRow)poz.Tag).Nazwa == nazwa.Trim())
                    {
                        drzewo.SelectedNode = poz;
                        return;
                    }
        }

        public void PokazOstrzezenie(string tekst, string tytul)
        {
            OknaDialogowe.WarningSzablon(tekst, tytul, this);
        }

        public void PokazBladDodawania(Exception err)
        {
            OknaDialogowe.DodawanieNiePowiodloSie(this, err);
        }

        private void drzewo_AfterSelect(object sender, TreeViewEventArgs e)
        {
            cntrl.ObsluzZadanieZmianaWiersza();
        }

        private void drzewo_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Only a double click that leaves an entry selected confirms; on a dictionary node it
            // does nothing here.
            if (WybranyKod != null) cntrl.ObsluzZadanieOK();
        }
    }
}
