/*
 * Dictionary window for ownership forms: a read-only grid filled through the controller's GetData.
 * The add, edit and delete buttons are created only when the operator has the matching permission.
 * Add and edit open the controller's dialogs and then reload the grid; delete asks for
 * confirmation, deletes the object read from the current row and reloads. Called through Szukaj,
 * the window is modal and shows an OK button that returns the current row's form.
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
    /// Słownik form własności (CZFormyWlasnosci): lista, dopisanie, zmiana, usunięcie przez
    /// CntrlCZFormyWlasnosci; w trybie szukania OK zwraca formę. Okno napisane z wywołań kontrolera:
    /// ten plik nie był w pierwszym commicie.
    /// </summary>
    public class FrmCZFormyWlasnosci : Form
    {
        private Uprawnienia upr;
        private CntrlCZFormyWlasnosci cntrl;
        private DSCZFormyWlasnosci ds = new DSCZFormyWlasnosci();
        internal DataGridView dgMain = new DataGridView();
        private FlowLayoutPanel pnl = new FlowLayoutPanel();
        private Button btnOK;
        private CZFormyWlasnosci wynik;

        internal FrmCZFormyWlasnosci(Uprawnienia pUpr, CntrlCZFormyWlasnosci pCntrl)
        {
            upr = pUpr;
            cntrl = pCntrl;
            Text = "Czynsze: Formy własności";
            ClientSize = new Size(520, 360);
            dgMain.Name = "dgMain";
            dgMain.SetBounds(8, 8, 504, 304);
            dgMain.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            dgMain.ReadOnly = true;
            dgMain.AllowUserToAddRows = false;
            dgMain.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            pnl.SetBounds(8, 320, 504, 34);
            pnl.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            if (upr.CzyUprawniony("CZYNSZE", "SLOWNIKI", "WIDOK", "NOWY")) Przycisk("Dopisz", () => { cntrl.Dodaj(this); DajDane(); });
            if (upr.CzyUprawniony("CZYNSZE", "SLOWNIKI", "WIDOK", "ZMIANA")) Przycisk("Zmień", () => { CZFormyWlasnosci f = Biezacy(); if (f != null) { cntrl.Modyfikuj(f, this); DajDane(); } });
            if (upr.CzyUprawniony("CZYNSZE", "SLOWNIKI", "WIDOK", "USUN")) Przycisk("Usuń", Usun);
            // The OK button always exists but stays hidden unless Szukaj shows it. It stores the
            // current row's form, or null when there is no current row, before closing.
            btnOK = Przycisk("OK", () => { wynik = Biezacy(); Close(); });
            btnOK.Visible = false;
            Przycisk("Zamknij", Close);
            Controls.AddRange(new Control[] { dgMain, pnl });
            Shown += (s, e) => DajDane();
        }

        /// <summary>
        /// Buttons go into the flow panel in call order, so the panel shows them in the order the
        /// constructor adds them. The button is returned so that OK can be hidden.
        /// </summary>
        private Button Przycisk(string tekst, Action akcja)
        {
            Button b = new Button();
            b.Text = tekst;
            b.Click += (s, e) => akcja();
            pnl.Controls.Add(b);
            return b;
        }

        internal CZFormyWlasnosci Szukaj(IWin32Window oknoRodzica)
        {
            btnOK.Visible = true;
            ShowDialog(oknoRodzica);
            // Null unless OK was pressed, because only the OK handler assigns wynik.
            return wynik;
        }

        private void DajDane()
        {
            cntrl.GetData(ds);
            dgMain.DataSource = ds.CZFormyWlasnosci;
        }

        private CZFormyWlasnosci Biezacy()
        {
            if (dgMain.CurrentRow == null)
                return null;
            // The object is read again by its KodFormyWlasnosci key rather than built from the
            // grid row's columns.
            return CZFormyWlasnosci.DajObiekt(((DataRowView)dgMain.CurrentRow.DataBoundItem).Row["KodFormyWlasnosci"].ToString());
        }

        private void Usun()
        {
            CZFormyWlasnosci f = Biezacy();
            if (f == null || OknaDialogowe.Usunac(this) != DialogResult.Yes)
                return;
            f.Usun();
            DajDane();
        }
    }
}
