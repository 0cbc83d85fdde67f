/*
 * Browses the items of one auxiliary dictionary and lets the user add, change, delete or pick one.
 * The dictionary comes from the combo, which is filled from the dictionary list. If the controller
 * already holds kodSlownika, the combo is locked to that dictionary. SetData reloads the items for
 * the selected dictionary and stores its code back in the controller. It binds both grids to one
 * BindingSource, so the lower grid follows the current item.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Standardy;

namespace CRM
{
    /// <summary>
    /// Pozycje słownika pomocniczego (CntrlCRMSlowniki.PokazSlownik, Szukaj): słownik wybiera się z wykazu
    /// (CRMWykazSlownikow), chyba że kontroler już go ma (kodSlownika, np. z wykazu słowników); pod pozycjami
    /// ich nazwy w językach. Dopisanie, zmiana i usunięcie idą przez kontroler, z uprawnieniami CRM/SLOWNIKI/WIDOK.
    /// </summary>
    public class FrmCRMSlowniki : Form
    {
        private Uprawnienia upr;
        private CntrlCRMSlowniki cntrl;
        private CRMSlowniki crmSlowniki;
        private DSCRMSlowniki ds = new DSCRMSlowniki();
        private DSCRMWykazSlownikow dsWykaz = new DSCRMWykazSlownikow();
        private ComboBox cbSlownik = new ComboBox();
        private DataGridView dgMain = new DataGridView();
        private DataGridView dgJezyki = new DataGridView();
        private BindingSource bds = new BindingSource();
        /// <summary>
        /// Visible only after Szukaj, which marks the picker mode used by OK and by the
        /// double-click handler.
        /// </summary>
        private Button btnOk = new Button();

        public FrmCRMSlowniki(Uprawnienia pUpr, CntrlCRMSlowniki pCntrl)
        {
            upr = pUpr;
            cntrl = pCntrl;
            Text = "CRM: Słowniki pomocnicze";
            ClientSize = new System.Drawing.Size(640, 460);
            StartPosition = FormStartPosition.CenterScreen;
            cbSlownik.SetBounds(10, 10, 300, 21);
            cbSlownik.DropDownStyle = ComboBoxStyle.DropDownList;
            foreach (DataGridView g in new[] { dgMain, dgJezyki })
            {
                g.ReadOnly = true;
                g.AllowUserToAddRows = g.AllowUserToDeleteRows = false;
                g.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            dgMain.SetBounds(10, 40, 620, 250);
            dgJezyki.SetBounds(10, 300, 620, 110);
            Button btnDopisz = new Button { Text = "Dopisz", Left = 300, Top = 425, Width = 75, Visible = upr.CzyUprawniony("CRM", "SLOWNIKI", "WIDOK", "NOWY") };
            Button btnZmien = new Button { Text = "Zmień", Left = 385, Top = 425, Width = 75, Visible = upr.CzyUprawniony("CRM", "SLOWNIKI", "WIDOK", "ZMIANA") };
            Button btnUsun = new Button { Text = "Usuń", Left = 470, Top = 425, Width = 75, Visible = upr.CzyUprawniony("CRM", "SLOWNIKI", "WIDOK", "USUN") };
            Button btnZamknij = new Button { Text = "Zamknij", Left = 555, Top = 425, Width = 75, DialogResult = DialogResult.Cancel };
            btnOk.Text = "OK";
            btnOk.SetBounds(215, 425, 75, 23);
            btnOk.Visible = false;
            btnDopisz.Click += delegate { Dopisz(); };
            btnZmien.Click += delegate { Zmien(); };
            btnUsun.Click += delegate { Usun(); };
            btnOk.Click += delegate { crmSlowniki = Biezacy(); Close(); };
            // In picker mode a double-click picks the row and closes; otherwise it edits the row,
            // but only if the user may change items.
            dgMain.DoubleClick += delegate { if (btnOk.Visible) { crmSlowniki = Biezacy(); Close(); } else if (btnZmien.Visible) Zmien(); };
            Controls.AddRange(new Control[] { cbSlownik, dgMain, dgJezyki, btnOk, btnDopisz, btnZmien, btnUsun, btnZamknij });
            CancelButton = btnZamknij;
            Load += delegate { Wczytaj(); };
        }

        private void Wczytaj()
        {
            dsWykaz = cntrl.GetData(dsWykaz);
            cbSlownik.DisplayMember = "Nazwa";
            cbSlownik.ValueMember = "KodSlownika";
            cbSlownik.DataSource = dsWykaz.CRMWykazSlownikow;
            // A code preset in the controller locks the combo, so the window stays on that
            // dictionary.
            if (cntrl.kodSlownika != null)
            {
                cbSlownik.SelectedValue = cntrl.kodSlownika;
                cbSlownik.Enabled = false;
            }
            // The handler is hooked after binding and preselection so those steps do not trigger
            // reloads; SetData is then called once explicitly.
            cbSlownik.SelectedIndexChanged += delegate { SetData(); };
            SetData();
        }

        private void SetData()
        {
            if (cbSlownik.SelectedValue == null) return;
            // The controller keeps the selected code, which Dopisz checks before adding.
            cntrl.kodSlownika = cbSlownik.SelectedValue.ToString();
            ds = cntrl.GetData(ds, cntrl.kodSlownika);
            bds.DataSource = ds;
            bds.DataMember = "CRMSlowniki";
            dgMain.DataSource = bds;
            dgJezyki.DataSource = bds;
            // The relation name makes this grid show only the language rows of the current item in
            // bds.
            dgJezyki.DataMember = "CRMSlowniki_CRMSlownikiJez";
        }

        internal CRMSlowniki Szukaj(IWin32Window oknoRodzica)
        {
            btnOk.Visible = true;
            ShowInTaskbar = false;
            ShowDialog(oknoRodzica);
            // Returns null when the window is closed with Zamknij, or when OK is pressed with no
            // current row.
            return crmSlowniki;
        }

        private CRMSlowniki Biezacy()
        {
            // Returns null silently. Zmien and Usun show the warning themselves, while the OK and
            // double-click paths just return null.
            if (bds.Current == null) return null;
            DSCRMSlowniki.CRMSlownikiRow r = (DSCRMSlowniki.CRMSlownikiRow)((DataRowView)bds.Current).Row;
            // The row only gives the key; the item is fetched again through the controller.
            return cntrl.DajObiekt(r.KodSlownika, r.Kod);
        }

        internal void Dopisz()
        {
            // Without a selected dictionary there is nothing to add to, so the call is ignored.
            if (cntrl.kodSlownika == null) return;
            cntrl.Dodaj(this);
            // Each action reloads the list afterwards, whether the user saved or cancelled.
            SetData();
        }

        internal void Zmien()
        {
            CRMSlowniki s = Biezacy();
            if (s == null) { OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!"); return; }
            cntrl.Modyfikuj(s, this);
            SetData();
        }

        internal void Usun()
        {
            CRMSlowniki s = Biezacy();
            if (s == null) { OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!"); return; }
            // Only a Yes answer deletes, and the list is then reloaded.
            if (MessageBox.Show(this, "Usunąć pozycję " + s.kod + "?", "Uwaga!", MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            cntrl.Usun(s);
            SetData();
        }
    }
}
