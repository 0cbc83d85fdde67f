/*
 * Collects the amount and title of a cash-to-bank payment order and prints it. Drukuj shows this
 * window modally, and only after a valid amount is accepted does it open a print preview whose
 * page is the text built by Tresc. Tresc reads the register and current report from the shared
 * CntrlObslugaKas, and the operator's login from the permissions.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.Kasa
{
    /// <summary>
    /// Polecenie wpłaty gotówki z kasy do banku: kwota i tytuł wpisane w oknie, wydruk z rejestrem kasy,
    /// numerem raportu i datą.
    /// </summary>
    public class FrmPolecenieWpłaty : Form
    {
        Uprawnienia upr;
        CntrlObslugaKas cntrl;
        TextBox tbKwota = new TextBox { Dock = DockStyle.Top };
        TextBox tbTytul = new TextBox { Dock = DockStyle.Top };
        public decimal kwota;
        public string tytul;

        public FrmPolecenieWpłaty(Uprawnienia upr, CntrlObslugaKas cntrl)
        {
            this.upr = upr;
            this.cntrl = cntrl;
            Text = "Polecenie wpłaty";
            Width = 400;
            Height = 170;
            StartPosition = FormStartPosition.CenterParent;
            Button ok = new Button { Text = "Drukuj", Dock = DockStyle.Bottom };
            // Top-docked controls added later sit higher, so they are added in reverse. The amount
            // label and box end up above the title label and box.
            Controls.Add(tbTytul);
            Controls.Add(new Label { Text = "Tytuł", Dock = DockStyle.Top });
            Controls.Add(tbKwota);
            Controls.Add(new Label { Text = "Kwota", Dock = DockStyle.Top });
            Controls.Add(ok);
            ok.Click += (s, e) =>
            {
                // Text that does not parse, or an amount of zero or less, keeps the window open; a
                // failed parse leaves kwota at 0.
                if (!decimal.TryParse(tbKwota.Text, out kwota) || kwota <= 0)
                {
                    Infra.Standardy.OknaDialogowe.ErrorSzablon("Podaj kwotę wpłaty", "Błąd");
                    tbKwota.Focus();
                    return;
                }
                tytul = tbTytul.Text;
                DialogResult = DialogResult.OK;
            };
        }

        /// <summary>Pyta o kwotę i tytuł, potem pokazuje podgląd wydruku polecenia wpłaty.</summary>
        public void Drukuj(IWin32Window oknoRodzica)
        {
            if (ShowDialog(oknoRodzica) != DialogResult.OK)
                return;
            using (PrintDocument pd = new PrintDocument())
            using (PrintPreviewDialog pp = new PrintPreviewDialog { Document = pd })
            {
                // The text is built when the page is drawn, so it reflects the values just
                // accepted in the dialog.
                pd.PrintPage += (s, e) => e.Graphics.DrawString(Tresc(), new Font(FontFamily.GenericSansSerif, 11f), Brushes.Black, 60, 60);
                pp.ShowDialog(oknoRodzica);
            }
        }

        /// <summary>Treść wydruku.</summary>
        public string Tresc()
        {
            // With no current report (kasaRaportyObroty is null), the report number stays empty.
            // The amount uses the n2 format: two decimals with group separators.
            return "POLECENIE WPŁATY" + Environment.NewLine + Environment.NewLine
                + "Kasa: " + cntrl.SyRejestru + Environment.NewLine
                + "Raport kasowy nr: " + (cntrl.kasaRaportyObroty == null ? "" : cntrl.kasaRaportyObroty.nrKolejnyRK.ToString()) + Environment.NewLine
                + "Kwota: " + kwota.ToString("n2") + Environment.NewLine
                + "Tytułem: " + tytul + Environment.NewLine
                + "Data: " + DateTime.Today.ToString("dd.MM.yyyy") + "   Wystawił: " + upr.Login;
        }
    }
}
