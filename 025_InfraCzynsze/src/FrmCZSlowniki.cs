/*
 * Browser for the special dictionaries: a combo of dictionary kinds filters one grid of all items,
 * and the add, change and delete buttons exist only for rights the user holds. The selected kind
 * is kept in cntrl.typ, the same field FrmCZSlownikiDM reads, and every action reloads the data
 * through DajDane. Szukaj shows the hidden OK button and returns the picked item, or null after
 * Zamknij or closing the window.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Standardy;

namespace Infra.Czynsze
{
    /// <summary>
    /// Słowniki specjalne czynszów (CZSlowniki): wybór rodzaju słownika (WykazSlownikow), jego pozycje,
    /// dopisanie, zmiana i usunięcie pozycji przez CntrlCZSlowniki; w trybie szukania OK zwraca
    /// pozycję. Okno napisane z wywołań kontrolera: ten plik nie był w pierwszym commicie.
    /// </summary>
    public class FrmCZSlowniki : Form
    {
        private Uprawnienia upr;
        private CntrlCZSlowniki cntrl;
        private DSCZSlowniki ds = new DSCZSlowniki();
        private ComboBox cbxSlownik = new ComboBox();
        private DataGridView dgMain = new DataGridView();
        private FlowLayoutPanel pnl = new FlowLayoutPanel();
        private Button btnOK;
        private CZSlowniki wynik;

        internal FrmCZSlowniki(Uprawnienia pUpr, CntrlCZSlowniki pCntrl)
        {
            upr = pUpr;
            cntrl = pCntrl;
            Text = "Czynsze: Słowniki specjalne";
            ClientSize = new Size(600, 400);
            cbxSlownik.SetBounds(8, 8, 400, 24);
            cbxSlownik.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxSlownik.SelectedIndexChanged += (s, e) => Filtruj();
            dgMain.Name = "dgMain";
            dgMain.SetBounds(8, 40, 584, 312);
            dgMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgMain.ReadOnly = true;
            dgMain.AllowUserToAddRows = false;
            dgMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            pnl.SetBounds(8, 360, 584, 34);
            pnl.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // Buttons go into the flow panel in creation order, so OK and Zamknij always come
            // after whichever edit buttons are permitted.
            if (upr.CzyUprawniony("CZYNSZE", "SLOWNIKI", "WIDOK", "NOWY")) Przycisk("Dopisz", Dopisz);
            if (upr.CzyUprawniony("CZYNSZE", "SLOWNIKI", "WIDOK", "ZMIANA")) Przycisk("Zmień", Zmien);
            if (upr.CzyUprawniony("CZYNSZE", "SLOWNIKI", "WIDOK", "USUN")) Przycisk("Usuń", Usun);
            // OK returns Biezacy, which is null when no row is current.
            btnOK = Przycisk("OK", () => { wynik = Biezacy(); Close(); });
            btnOK.Visible = false;
            Przycisk("Zamknij", Close);
            Controls.AddRange(new Control[] { cbxSlownik, dgMain, pnl });
            Shown += (s, e) => DajDane();
        }

        private Button Przycisk(string tekst, Action akcja)
        {
            Button b = new Button();
            b.Text = tekst;
            b.Click += (s, e) => akcja();
            pnl.Controls.Add(b);
            return b;
        }

        internal CZSlowniki Szukaj(IWin32Window oknoRodzica)
        {
            btnOK.Visible = true;
            ShowDialog(oknoRodzica);
            return wynik;
        }

        private void DajDane()
        {
            // The kind is captured before the data and binding are replaced, so the same kind
            // stays selected after a reload; on the first load nothing is selected yet and
            // cntrl.typ is used.
            object wybrany = cbxSlownik.SelectedValue ?? cntrl.typ;
            cntrl.DajDane(ds);
            cbxSlownik.DataSource = ds.WykazSlownikow;
            cbxSlownik.DisplayMember = "Nazwa";
            cbxSlownik.ValueMember = "Typ";
            if (wybrany != null)
                cbxSlownik.SelectedValue = wybrany;
            // The grid shows the table's DefaultView, so the RowFilter set in Filtruj narrows the
            // grid without reloading.
            dgMain.DataSource = ds.CZSlowniki.DefaultView;
            Filtruj();
        }

        private void Filtruj()
        {
            // Without a selected kind, the previous filter and cntrl.typ stay as they are.
            if (cbxSlownik.SelectedValue == null)
                return;
            cntrl.typ = cbxSlownik.SelectedValue.ToString();
            // Single quotes are doubled so the kind stays one string literal in the filter
            // expression; for example, a'b becomes Typ = 'a''b'.
            ds.CZSlowniki.DefaultView.RowFilter = "Typ = '" + cntrl.typ.Replace("'", "''") + "'";
        }

        private CZSlowniki Biezacy()
        {
            if (dgMain.CurrentRow == null)
                return null;
            // The row behind the grid line supplies Typ and Kod, and the item is fetched anew by
            // that key instead of being built from the row.
            DataRow r = ((DataRowView)dgMain.CurrentRow.DataBoundItem).Row;
            return CZSlowniki.DajObiekt(r["Typ"].ToString(), r["Kod"].ToString());
        }

        private void Dopisz()
        {
            cntrl.Dodaj(this);
            DajDane();
        }

        private void Zmien()
        {
            CZSlowniki c = Biezacy();
            if (c == null)
                return;
            cntrl.Modyfikuj(c, this);
            DajDane();
        }

        private void Usun()
        {
            CZSlowniki c = Biezacy();
            // Deletes only after the user answers Yes, then reloads so the grid drops the item.
            if (c == null || OknaDialogowe.Usunac(this) != DialogResult.Yes)
                return;
            c.Usun();
            DajDane();
        }
    }
}
