/*
 * Drop-down for InfraKthCombo. When it opens, it builds the grid columns from the owner's column
 * flags, fills the search box with the owner's text and filters the owner's Katalog. Every edit of
 * the search box filters again into widoczni, which is also the grid's data source, so a row index
 * maps straight to a Kontrahent. Enter or a double click closes the drop-down only when a row is
 * selected, and the PostChanges handler then writes that Kontrahent into the owner's Value.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1Input;
using Infra.Standardy.KatalogKth;

namespace Infra.Formy
{
    /// <summary>
    /// Lista rozwijana InfraKthCombo: pole szukania i tabela kontrahentów z katalogu pola.
    /// Wpisany tekst zawęża tabelę (symbol, nazwy, NIP, adres, e-mail zawierają tekst); Enter lub
    /// podwójne kliknięcie wybiera kontrahenta, Escape zamyka bez zmiany.
    /// </summary>
    public class InfraKthComboForm : DropDownForm
    {
        private readonly TextBox txtSzukaj;
        private readonly DataGridView lista;
        /// <summary>
        /// Bound as the grid's DataSource and used to map row indexes back to counterparties, so it
        /// is replaced together with the binding in Filtruj.
        /// </summary>
        private List<Kontrahent> widoczni = new List<Kontrahent>();

        public InfraKthComboForm()
        {
            Size = new Size(500, 260);
            txtSzukaj = new TextBox();
            txtSzukaj.Dock = DockStyle.Top;
            txtSzukaj.TextChanged += delegate { Filtruj(); };
            txtSzukaj.KeyDown += Szukaj_KeyDown;

            lista = new DataGridView();
            lista.Dock = DockStyle.Fill;
            lista.ReadOnly = true;
            lista.AllowUserToAddRows = false;
            lista.AllowUserToDeleteRows = false;
            lista.RowHeadersVisible = false;
            lista.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            lista.MultiSelect = false;
            lista.AutoGenerateColumns = false;
            lista.CellDoubleClick += delegate { Zatwierdz(); };
            lista.KeyDown += Lista_KeyDown;

            Controls.Add(lista);
            Controls.Add(txtSzukaj);
            FocusControl = txtSzukaj;
            Open += delegate { Otworz(); };
            PostChanges += delegate { Przepisz(); };
        }

        private InfraKthCombo Pole
        {
            // Null when the owner is not an InfraKthCombo; the list is then empty and nothing is
            // written back.
            get { return OwnerControl as InfraKthCombo; }
        }

        private void Otworz()
        {
            InfraKthCombo pole = Pole;
            // Columns are rebuilt on each opening so changed column flags apply.
            // AutoGenerateColumns is off, so only these columns appear, each bound by property
            // name.
            lista.Columns.Clear();
            if (pole != null && pole._PokazKolumneSySlow) DodajKolumne("SySlow", "Słownik", 50);
            DodajKolumne("SyKth", "Symbol", 80);
            DodajKolumne("NazwaSkr", "Nazwa skrócona", 150);
            DodajKolumne("NIP", "NIP", 90);
            DodajKolumne("Adres", "Adres", 200);
            if (pole != null && pole._PokazKolumneEMail) DodajKolumne("AdresyEMail", "E-mail", 150);
            // Assigning the text raises TextChanged only if it differs, so Filtruj is also called
            // directly to refresh the grid on every opening.
            txtSzukaj.Text = pole != null ? pole.Text : "";
            Filtruj();
            txtSzukaj.SelectAll();
        }

        private void DodajKolumne(string pole, string naglowek, int szerokosc)
        {
            DataGridViewTextBoxColumn c = new DataGridViewTextBoxColumn();
            c.DataPropertyName = pole;
            c.HeaderText = naglowek;
            c.Width = szerokosc;
            lista.Columns.Add(c);
        }

        /// <summary>Kontrahenci katalogu pasujący do tekstu szukania.</summary>
        internal static List<Kontrahent> Pasujacy(IEnumerable<Kontrahent> katalog, string tekst)
        {
            // Case-insensitive substring search over six fields after trimming; empty text keeps
            // every entry. For example, "123" matches a NIP containing 123 as well as a symbol
            // "K123".
            string t = (tekst ?? "").Trim().ToUpperInvariant();
            List<Kontrahent> wynik = new List<Kontrahent>();
            foreach (Kontrahent k in katalog)
            {
                if (t.Length == 0 || Zawiera(k.SyKth, t) || Zawiera(k.NazwaSkr, t) || Zawiera(k.NazwaPelna, t)
                    || Zawiera(k.NIP, t) || Zawiera(k.Adres, t) || Zawiera(k.AdresyEMail, t))
                    wynik.Add(k);
            }
            return wynik;
        }

        private static bool Zawiera(string pole, string tekst)
        {
            return pole != null && pole.ToUpperInvariant().Contains(tekst);
        }

        private void Filtruj()
        {
            InfraKthCombo pole = Pole;
            widoczni = Pasujacy(pole != null ? pole.Katalog : new Kontrahent[0], txtSzukaj.Text);
            lista.DataSource = widoczni;
            // The first match is preselected, so Enter right after typing picks it.
            if (lista.Rows.Count > 0) lista.Rows[0].Selected = true;
        }

        private Kontrahent Zaznaczony
        {
            get
            {
                // The current row comes first and the selected row is the fallback; each index is
                // checked against widoczni, so a row outside the list yields null.
                if (lista.CurrentRow != null && lista.CurrentRow.Index < widoczni.Count) return widoczni[lista.CurrentRow.Index];
                return lista.SelectedRows.Count > 0 && lista.SelectedRows[0].Index < widoczni.Count ? widoczni[lista.SelectedRows[0].Index] : null;
            }
        }

        private void Zatwierdz()
        {
            // With no selected counterparty the key or click does nothing and the list stays open.
            if (Zaznaczony != null) CloseDropDown(true);
        }

        private void Przepisz()
        {
            InfraKthCombo pole = Pole;
            Kontrahent k = Zaznaczony;
            // Value is written only when there is a selection; the owner's OnValueChanged then
            // sets its text to the symbol.
            if (pole != null && k != null) pole.Value = k;
        }

        private void Szukaj_KeyDown(object sender, KeyEventArgs e)
        {
            // Down moves focus into the grid only when there are rows to move to.
            if (e.KeyCode == Keys.Down && lista.Rows.Count > 0)
            {
                lista.Focus();
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Enter)
            {
                Zatwierdz();
                // SuppressKeyPress keeps the handled Enter from being passed on as a key press.
                e.Handled = e.SuppressKeyPress = true;
            }
        }

        private void Lista_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                Zatwierdz();
                e.Handled = e.SuppressKeyPress = true;
            }
        }
    }
}
