/*
 * Lists dwellings together with their tenants, filtered by the controller's city, street and
 * building codes; a dwelling with several tenants fills several grid rows. Dwelling add and edit
 * go through the controller's dialogs, delete asks for confirmation first, and each action reloads
 * the grid. The two tenant buttons take the building, house and dwelling numbers from the current
 * row and open the tenant controller for that dwelling. Every button except Zamknij is created
 * only with the matching dictionary permission.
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
    /// Słownik lokali (CZLokale) z miastem, ulicą i ich lokatorami (CZLokale.DajWszystkoMiastoUlicaBudynek:
    /// lokal z kilkoma lokatorami to kilka wierszy); gdy kontroler ma miasto, ulicę lub budynek, lista
    /// pokazuje ich lokale. Dopisanie i zmiana lokalu przez FrmCZLokaleDM (cntrl.Dodaj, cntrl.Modyfikuj),
    /// usunięcie lokalu; dopisanie lokatora do lokalu wiersza i zmiana lokatora wiersza przez
    /// FrmCZLokatorzyDM (CntrlCZLokatorzy.Dodaj, Modyfikuj). Okno napisane z wywołań kontrolera: ten plik
    /// nie był w pierwszym commicie.
    /// </summary>
    public class FrmCZLokale : Form
    {
        private Uprawnienia upr;
        private CntrlCZLokale cntrl;
        private DataSet ds = new DataSet();
        internal DataGridView dgMain = new DataGridView();
        private FlowLayoutPanel pnl = new FlowLayoutPanel();

        internal FrmCZLokale(Uprawnienia pUpr, CntrlCZLokale pCntrl)
        {
            upr = pUpr;
            cntrl = pCntrl;
            Text = "Czynsze: Lokale";
            ClientSize = new Size(760, 420);
            dgMain.Name = "dgMain";
            dgMain.SetBounds(8, 8, 744, 366);
            dgMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgMain.ReadOnly = true;
            dgMain.AllowUserToAddRows = false;
            dgMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            pnl.SetBounds(8, 382, 744, 34);
            pnl.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            if (upr.CzyUprawniony("CZYNSZE", "SLOWNIKI", "WIDOK", "NOWY")) Przycisk("Dopisz", () => { cntrl.Dodaj(this); DajDane(); });
            if (upr.CzyUprawniony("CZYNSZE", "SLOWNIKI", "WIDOK", "ZMIANA")) Przycisk("Zmień", () => { CZLokale l = Biezacy(); if (l != null) { cntrl.Modyfikuj(l, this); DajDane(); } });
            if (upr.CzyUprawniony("CZYNSZE", "SLOWNIKI", "WIDOK", "USUN")) Przycisk("Usuń", Usun);
            // Adding a tenant needs the same NOWY permission as adding a dwelling, and changing
            // one needs the ZMIANA permission.
            if (upr.CzyUprawniony("CZYNSZE", "SLOWNIKI", "WIDOK", "NOWY")) Przycisk("Dopisz lokatora", () => Lokator(false));
            if (upr.CzyUprawniony("CZYNSZE", "SLOWNIKI", "WIDOK", "ZMIANA")) Przycisk("Zmień lokatora", () => Lokator(true));
            Przycisk("Zamknij", Close);
            Controls.AddRange(new Control[] { dgMain, pnl });
            Shown += (s, e) => DajDane();
        }

        private void Przycisk(string tekst, Action akcja)
        {
            Button b = new Button();
            b.Text = tekst;
            // AutoSize lets longer captions such as Dopisz lokatora fit on the button.
            b.AutoSize = true;
            b.Click += (s, e) => akcja();
            pnl.Controls.Add(b);
        }

        private void DajDane()
        {
            ds.Clear();
            // An empty or null building code is sent as "*"; the city and street codes are passed
            // as they are.
            CZLokale.DajWszystkoMiastoUlicaBudynek(cntrl.kodMiasta, cntrl.kodUlicy, String.IsNullOrEmpty(cntrl.kodBudynku) ? "*" : cntrl.kodBudynku, ds);
            dgMain.DataSource = ds.Tables["CZLokale"].DefaultView;
        }

        /// <summary>Dopisanie lokatora do lokalu bieżącego wiersza albo zmiana lokatora tego wiersza (wiersz lokalu bez lokatora: nic).</summary>
        private void Lokator(bool zmiana)
        {
            if (dgMain.CurrentRow == null)
                return;
            DataRow r = ((DataRowView)dgMain.CurrentRow.DataBoundItem).Row;
            // A row of a dwelling without a tenant can take a new tenant but has no tenant to
            // change.
            if (zmiana && r.IsNull("LpLokatora"))
                return;
            // The location columns are copied into the tenant controller so that Dodaj and
            // Modyfikuj work on this row's dwelling.
            CntrlCZLokatorzy lokatorzy = CntrlCZLokatorzy.DajUchwyt(upr);
            lokatorzy.kodMiasta = Convert.ToInt32(r["KodMiasta"]);
            lokatorzy.kodUlicy = Convert.ToInt32(r["KodUlicy"]);
            lokatorzy.kodBudynku = r["KodBudynku"].ToString();
            lokatorzy.nrDomu = r["NrDomu"].ToString();
            lokatorzy.nrLokalu = r["NrLokalu"].ToString();
            // Editing loads the tenant by building code, house number, dwelling number and the
            // row's LpLokatora.
            if (zmiana)
                lokatorzy.Modyfikuj(CZLokatorzy.DajObiekt(lokatorzy.kodBudynku, lokatorzy.nrDomu, lokatorzy.nrLokalu, Convert.ToInt32(r["LpLokatora"])), this);
            else
                lokatorzy.Dodaj(this);
            DajDane();
        }

        private CZLokale Biezacy()
        {
            if (dgMain.CurrentRow == null)
                return null;
            DataRow r = ((DataRowView)dgMain.CurrentRow.DataBoundItem).Row;
            // Every row of the same dwelling gives the same object here, since only the three
            // dwelling key columns are used and LpLokatora is ignored.
            return CZLokale.GetObject(r["KodBudynku"].ToString(), r["NrDomu"].ToString(), r["NrLokalu"].ToString());
        }

        private void Usun()
        {
            CZLokale l = Biezacy();
            if (l == null || OknaDialogowe.Usunac(this) != DialogResult.Yes)
                return;
            l.Usun();
            DajDane();
        }
    }
}
