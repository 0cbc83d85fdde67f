using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Standardy;

namespace Infra.Czynsze
{
    /// <summary>
    /// Słownik lokali (CZLokale) z miastem, ulicą i budynkiem (CntrlCZLokale.DajDane); gdy kontroler
    /// ma budynek, lista pokazuje jego lokale. Dopisanie i zmiana przez FrmCZLokaleDM (cntrl.Dodaj,
    /// cntrl.Modyfikuj), usunięcie lokalu. Okno napisane z wywołań kontrolera: ten plik nie był w
    /// pierwszym commicie.
    /// </summary>
    public class FrmCZLokale : Form
    {
        private Uprawnienia upr;
        private CntrlCZLokale cntrl;
        private DSCZLokale ds = new DSCZLokale();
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
            Przycisk("Zamknij", Close);
            Controls.AddRange(new Control[] { dgMain, pnl });
            Shown += (s, e) => DajDane();
        }

        private void Przycisk(string tekst, Action akcja)
        {
            Button b = new Button();
            b.Text = tekst;
            b.Click += (s, e) => akcja();
            pnl.Controls.Add(b);
        }

        private void DajDane()
        {
            cntrl.DajDane(ds);
            ds.CZLokale.DefaultView.RowFilter = String.IsNullOrEmpty(cntrl.kodBudynku) ? "" : "KodBudynku = '" + cntrl.kodBudynku.Replace("'", "''") + "'";
            dgMain.DataSource = ds.CZLokale.DefaultView;
        }

        private CZLokale Biezacy()
        {
            if (dgMain.CurrentRow == null)
                return null;
            DataRow r = ((DataRowView)dgMain.CurrentRow.DataBoundItem).Row;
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
