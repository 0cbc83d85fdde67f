/*
 * Copies one payroll component from a source list onto the list passed in, both in the same
 * register and settlement month. The user first picks the source with Wybierz, which asks
 * CntrlListaPlac.WyszukajLPRejestr and keeps the result in listaZrodlowa. The user then types the
 * component code and presses Kopiuj, which passes the target, the source, the trimmed code and the
 * overwrite flag to KopiujSkladnikZListyDoListy. The window stays open after a copy, so further
 * components can be copied one after another.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.KP.Dziedzinowa;
using Infra.Standardy;
using Infra.Typy;

namespace Infra.KP.ListaPlac.Rejestr
{
    /// <summary>
    /// Kopiowanie składnika z innej listy płac tego rejestru na wybraną listę
    /// (CntrlListaPlac.KopiujSkladnikZListyDoListy): lista źródłowa z rejestru list, kod składnika,
    /// czy nadpisać składnik, który lista już ma.
    /// </summary>
    public class FrmKPLpRejestrKopiujSkladnik : Form
    {
        private readonly CntrlListaPlac cntrl;
        private readonly KPWyplatyRejestr listaPlac;
        /// <summary>
        /// Null until a source list is chosen; Kopiuj refuses to run while it stays null.
        /// </summary>
        private KPWyplatyRejestr listaZrodlowa;
        internal readonly TextBox txtListaZrodlowa = new TextBox();
        internal readonly Button btnWybierzListe = new Button();
        internal readonly TextBox txtKodSkladnika = new TextBox();
        internal readonly CheckBox chkNadpisac = new CheckBox();
        internal readonly Button btnKopiuj = new Button();
        private readonly Button btnZamknij = new Button();

        public FrmKPLpRejestrKopiujSkladnik(Uprawnienia upr, CntrlListaPlac cntrl, KPWyplatyRejestr listaPlac)
        {
            this.cntrl = cntrl;
            this.listaPlac = listaPlac;
            Text = "Kopiowanie składnika na listę " + listaPlac.rejestrLP + " " + listaPlac.mcObrach + "/" + listaPlac.rokObrach + " nr " + listaPlac.nrListy;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(460, 160);
            Controls.Add(new Label { Text = "Lista źródłowa:", Location = new Point(12, 15), AutoSize = true });
            txtListaZrodlowa.ReadOnly = true;
            txtListaZrodlowa.Location = new Point(130, 12);
            txtListaZrodlowa.Width = 240;
            btnWybierzListe.Text = "Wybierz";
            btnWybierzListe.Location = new Point(375, 11);
            Controls.Add(new Label { Text = "Kod składnika:", Location = new Point(12, 50), AutoSize = true });
            txtKodSkladnika.Location = new Point(130, 47);
            txtKodSkladnika.Width = 120;
            chkNadpisac.Text = "Nadpisz składnik istniejący na liście";
            chkNadpisac.Location = new Point(130, 80);
            chkNadpisac.AutoSize = true;
            btnKopiuj.Text = "Kopiuj";
            btnKopiuj.Location = new Point(280, 120);
            btnZamknij.Text = "Zamknij";
            btnZamknij.Location = new Point(370, 120);
            // Zamknij closes through DialogResult and is also the Esc button. Kopiuj has no
            // DialogResult and never closes the window.
            btnZamknij.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { txtListaZrodlowa, btnWybierzListe, txtKodSkladnika, chkNadpisac, btnKopiuj, btnZamknij });
            CancelButton = btnZamknij;
            btnWybierzListe.Click += btnWybierzListe_Click;
            btnKopiuj.Click += btnKopiuj_Click;
        }

        private void btnWybierzListe_Click(object sender, EventArgs e)
        {
            // The search is limited to the target list's register, year and month, and the current
            // choice is passed along with them.
            KPWyplatyRejestr wybrana = cntrl.WyszukajLPRejestr(listaPlac.rejestrLP.Value,
                new RokMiesiac(listaPlac.rokObrach.Value, listaPlac.mcObrach.Value), listaZrodlowa, this);
            // A null result from the search keeps the earlier choice and its text.
            if (wybrana == null)
                return;
            listaZrodlowa = wybrana;
            txtListaZrodlowa.Text = wybrana.mcObrach + "/" + wybrana.rokObrach + " nr " + wybrana.nrListy + " " + wybrana.tytulListy;
        }

        private void btnKopiuj_Click(object sender, EventArgs e)
        {
            // A code made only of spaces counts as empty, because it is checked after Trim.
            if (listaZrodlowa == null || txtKodSkladnika.Text.Trim().Length == 0)
            {
                OknaDialogowe.AsteriskSzablon("Wybierz listę źródłową i podaj kod składnika", "Kopiowanie składnika", this);
                return;
            }
            // Only ArgumentException becomes an error message; any other exception from the copy
            // leaves this handler.
            try
            {
                cntrl.KopiujSkladnikZListyDoListy(listaPlac, listaZrodlowa, txtKodSkladnika.Text.Trim(), chkNadpisac.Checked);
                // Reached only when the copy call returns without throwing.
                OknaDialogowe.AsteriskSzablon("Składnik skopiowano", "Kopiowanie składnika", this);
            }
            catch (ArgumentException ex)
            {
                OknaDialogowe.ErrorSzablon(ex.Message, "Kopiowanie składnika", this);
            }
        }
    }
}
