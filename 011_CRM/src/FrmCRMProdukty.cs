/*
 * Browses the products of one product group and lets the user pick one for the caller. Wczytaj
 * fills the group list, then SetData loads the products of the selected group. SetData also
 * records that group code in the controller for Dopisz and the product window. It binds both grids
 * to one BindingSource, so the lower grid shows the language names of the current product. Szukaj
 * turns the window into a picker locked to a given group and returns the product chosen with OK.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Standardy;

namespace CRM
{
    /// <summary>
    /// Słownik produktów (CntrlCRMProdukty.PokazSlownik, Szukaj): grupa produktów z listy (CRMGrupyProduktow), jej
    /// produkty ze stawką VAT, pod nimi nazwy produktu w językach. Grupę wybraną tu czyta okno produktu
    /// (kontroler: kodGrupyProduktu); dopisanie, zmiana i usunięcie idą przez kontroler.
    /// </summary>
    public class FrmCRMProdukty : Form
    {
        private Uprawnienia upr;
        private CntrlCRMProdukty cntrl;
        private CRMProdukty crmProdukt;
        private DSCRMGrupyProduktow dsGrupy = new DSCRMGrupyProduktow();
        private DSCRMProdukty ds = new DSCRMProdukty();
        private ComboBox cbGrupa = new ComboBox();
        private DataGridView dgMain = new DataGridView();
        private DataGridView dgJezyki = new DataGridView();
        private BindingSource bds = new BindingSource();
        private Button btnOk = new Button();
        /// <summary>
        /// Set only by Szukaj, before ShowDialog, so Wczytaj, which runs on Load, already sees it.
        /// </summary>
        private string kodGrupySzukaj;

        public FrmCRMProdukty(Uprawnienia pUpr, CntrlCRMProdukty pCntrl)
        {
            upr = pUpr;
            cntrl = pCntrl;
            Text = "CRM: Słownik produktów";
            ClientSize = new System.Drawing.Size(700, 460);
            StartPosition = FormStartPosition.CenterScreen;
            cbGrupa.SetBounds(10, 10, 300, 21);
            cbGrupa.DropDownStyle = ComboBoxStyle.DropDownList;
            foreach (DataGridView g in new[] { dgMain, dgJezyki })
            {
                g.ReadOnly = true;
                g.AllowUserToAddRows = g.AllowUserToDeleteRows = false;
                g.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
            dgMain.SetBounds(10, 40, 680, 250);
            dgJezyki.SetBounds(10, 300, 680, 110);
            // Each edit button is shown only when the user has the matching SLOWNIKI permission.
            Button btnDopisz = new Button { Text = "Dopisz", Left = 360, Top = 425, Width = 75, Visible = upr.CzyUprawniony("CRM", "SLOWNIKI", "WIDOK", "NOWY") };
            Button btnZmien = new Button { Text = "Zmień", Left = 445, Top = 425, Width = 75, Visible = upr.CzyUprawniony("CRM", "SLOWNIKI", "WIDOK", "ZMIANA") };
            Button btnUsun = new Button { Text = "Usuń", Left = 530, Top = 425, Width = 75, Visible = upr.CzyUprawniony("CRM", "SLOWNIKI", "WIDOK", "USUN") };
            Button btnZamknij = new Button { Text = "Zamknij", Left = 615, Top = 425, Width = 75, DialogResult = DialogResult.Cancel };
            btnOk.Text = "OK";
            btnOk.SetBounds(275, 425, 75, 23);
            // OK exists only in picker mode, where Szukaj makes it visible.
            btnOk.Visible = false;
            // With no group selected the click does nothing; after the controller call the list is
            // reloaded.
            btnDopisz.Click += delegate { if (cntrl.kodGrupyProduktu != null) { cntrl.Dodaj(this); SetData(); } };
            btnZmien.Click += delegate { CRMProdukty p = Biezacy(); if (p != null) { cntrl.Modyfikuj(p, this); SetData(); } };
            btnUsun.Click += delegate { Usun(); };
            // Biezacy returns null when there is no current row, so OK then closes and returns
            // null. Closing with Zamknij also leaves crmProdukt null.
            btnOk.Click += delegate { crmProdukt = Biezacy(); Close(); };
            Controls.AddRange(new Control[] { cbGrupa, dgMain, dgJezyki, btnOk, btnDopisz, btnZmien, btnUsun, btnZamknij });
            CancelButton = btnZamknij;
            Load += delegate { Wczytaj(); };
        }

        private void Wczytaj()
        {
            dsGrupy = cntrl.GetData(dsGrupy);
            cbGrupa.DisplayMember = "Nazwa";
            cbGrupa.ValueMember = "Kod";
            cbGrupa.DataSource = dsGrupy.CRMGrupyProduktow;
            if (kodGrupySzukaj != null)
            {
                // Selecting by value and disabling the combo keeps the window on the group the
                // caller asked for.
                cbGrupa.SelectedValue = kodGrupySzukaj;
                cbGrupa.Enabled = false;
            }
            // The handler is subscribed after the data source and selection are set, so binding
            // does not trigger extra loads. The explicit SetData below does the first load.
            cbGrupa.SelectedIndexChanged += delegate { SetData(); };
            SetData();
        }

        private void SetData()
        {
            // With no groups or no selection, nothing is loaded and the grids keep their previous
            // binding.
            if (cbGrupa.SelectedValue == null) return;
            cntrl.kodGrupyProduktu = cbGrupa.SelectedValue.ToString();
            ds = cntrl.GetData(ds, cntrl.kodGrupyProduktu);
            bds.DataSource = ds;
            bds.DataMember = "CRMProdukty";
            dgMain.DataSource = bds;
            dgJezyki.DataSource = bds;
            // Using the relation name as DataMember makes this grid follow the current row of bds
            // and show only its child rows.
            dgJezyki.DataMember = "CRMProdukty_CRMProduktyJez";
        }

        internal CRMProdukty Szukaj(string pKodGrupyProduktow, IWin32Window oknoRodzica)
        {
            kodGrupySzukaj = pKodGrupyProduktow;
            btnOk.Visible = true;
            ShowInTaskbar = false;
            ShowDialog(oknoRodzica);
            return crmProdukt;
        }

        private CRMProdukty Biezacy()
        {
            if (bds.Current == null) { OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!"); return null; }
            DSCRMProdukty.CRMProduktyRow r = (DSCRMProdukty.CRMProduktyRow)((DataRowView)bds.Current).Row;
            // The row only supplies the key; the object is fetched again through the controller.
            return cntrl.DajObiekt(r.KodGrupy, r.KodProduktu);
        }

        private void Usun()
        {
            CRMProdukty p = Biezacy();
            if (p == null) return;
            // Deletion asks for confirmation, and any answer other than Yes keeps the product.
            if (MessageBox.Show(this, "Usunąć produkt " + p.kodProduktu + "?", "Uwaga!", MessageBoxButtons.YesNo) != DialogResult.Yes) return;
            cntrl.Usun(p);
            SetData();
        }
    }
}
