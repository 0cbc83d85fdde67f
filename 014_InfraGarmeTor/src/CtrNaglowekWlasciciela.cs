using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Nagłówek okien edycji danych podmiotu (mediów, kont bankowych, informacji dodatkowych):
    /// kogo dotyczą dane - rodzaj, symbol, nazwa i miejscowość właściciela. Okna kładą go na panelu
    /// nad polami (Parent = pnlCntrl).
    /// </summary>
    public class CtrNaglowekWlasciciela : UserControl
    {
        private readonly Label lblRodzaj = new Label();
        private readonly Label lblOpis = new Label();

        protected CtrNaglowekWlasciciela(string rodzaj)
        {
            Dock = DockStyle.Top;
            Height = 40;
            lblRodzaj.Text = rodzaj;
            lblRodzaj.AutoSize = true;
            lblRodzaj.Location = new Point(6, 4);
            lblOpis.AutoSize = true;
            lblOpis.Location = new Point(6, 20);
            lblOpis.Font = new Font(Font, FontStyle.Bold);
            Controls.Add(lblRodzaj);
            Controls.Add(lblOpis);
        }

        /// <summary>Symbol, nazwa i (gdy znana) miejscowość właściciela.</summary>
        protected void Pokaz(string symbol, string nazwa, int nrMiasta)
        {
            string tekst = symbol + " - " + nazwa;
            if (nrMiasta > 0)
            {
                try
                {
                    XSlMiast miasto = XSlMiast.GetByNumber(nrMiasta);
                    if (miasto != null)
                        tekst += ", " + miasto.nMiasta;
                }
                catch (Exception)
                {
                }
            }
            lblOpis.Text = tekst;
        }

        public string Opis
        {
            get { return lblOpis.Text; }
        }
    }
}
