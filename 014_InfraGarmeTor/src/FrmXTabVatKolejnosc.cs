/*
 * Reorders the VAT rates in a modal list. The constructor loads them from the controller into a
 * private dataset and wraps each row in a Pozycja for display. Przesun moves the selected item one
 * place. Zapisz writes the list order into the rows' LpPrezentacji and passes the whole dataset to
 * the controller. Until OK is pressed only the list holds the new order, so cancelling leaves the
 * rows' positions unchanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Standardy;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Ustalanie kolejności prezentacji stawek VAT: lista stawek w bieżącej kolejności, przyciski
    /// W górę / W dół; OK numeruje stawki od 1 w kolejności listy i zapisuje przez kontroler.
    /// </summary>
    public class FrmXTabVatKolejnosc : Form
    {
        private readonly CntrlXTabVat cntrl;
        private readonly DSXTabVat ds = new DSXTabVat();
        private readonly ListBox lista = new ListBox();

        public FrmXTabVatKolejnosc(Uprawnienia upr, CntrlXTabVat cntrl)
        {
            this.cntrl = cntrl;
            Text = "Kolejność stawek VAT";
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            ClientSize = new Size(360, 300);
            lista.Dock = DockStyle.Fill;
            // The list shows each item's Opis property, which is the symbol and the name joined by
            // ' - '.
            lista.DisplayMember = "Opis";

            FlowLayoutPanel przyciski = new FlowLayoutPanel();
            przyciski.Dock = DockStyle.Right;
            przyciski.FlowDirection = FlowDirection.TopDown;
            przyciski.Width = 100;
            przyciski.Controls.Add(Przycisk("W &górę", delegate { Przesun(-1); }));
            przyciski.Controls.Add(Przycisk("W &dół", delegate { Przesun(1); }));
            Button ok = Przycisk("&OK", delegate { Zapisz(); });
            Button anuluj = Przycisk("&Anuluj", delegate { Close(); });
            anuluj.DialogResult = DialogResult.Cancel;
            przyciski.Controls.Add(ok);
            przyciski.Controls.Add(anuluj);
            Controls.Add(lista);
            Controls.Add(przyciski);
            AcceptButton = ok;
            CancelButton = anuluj;

            // The initial list order is the row order GetData leaves in the dataset.
            cntrl.GetData(ds);
            foreach (DSXTabVat.XTabVatRow r in ds.XTabVat)
                lista.Items.Add(new Pozycja(r));
            if (lista.Items.Count > 0)
                lista.SelectedIndex = 0;
        }

        private static Button Przycisk(string tekst, EventHandler klik)
        {
            Button b = new Button();
            b.Text = tekst;
            b.Width = 90;
            b.Click += klik;
            return b;
        }

        /// <summary>Przesuwa zaznaczoną stawkę o jedno miejsce w górę (-1) albo w dół (1).</summary>
        internal void Przesun(int kierunek)
        {
            int i = lista.SelectedIndex;
            int j = i + kierunek;
            // A move is ignored when nothing is selected or when it would leave the list. For
            // example, moving the first item up gives j = -1 and returns.
            if (i < 0 || j < 0 || j >= lista.Items.Count)
                return;
            // Remove and insert keep the same Pozycja and its row. Reselecting the item lets
            // repeated clicks keep moving it.
            object p = lista.Items[i];
            lista.Items.RemoveAt(i);
            lista.Items.Insert(j, p);
            lista.SelectedIndex = j;
        }

        private void Zapisz()
        {
            // Positions are renumbered from 1 in list order, so three items get 1, 2 and 3
            // whatever their old values were.
            for (int i = 0; i < lista.Items.Count; i++)
                ((Pozycja)lista.Items[i]).Wiersz.LpPrezentacji = (short)(i + 1);
            try
            {
                cntrl.ZapiszKolejnosc(ds);
            }
            catch (Exception ex)
            {
                // On failure the error is shown and the form stays open. The rows already carry
                // the new numbers, so a second OK retries with them.
                OknaDialogowe.ModyfikacjaNiePowiodlaSie(this, ex);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Wraps one dataset row so the list can display it and Zapisz can reach the row again.
        /// </summary>
        private class Pozycja
        {
            public readonly DSXTabVat.XTabVatRow Wiersz;

            public Pozycja(DSXTabVat.XTabVatRow wiersz)
            {
                Wiersz = wiersz;
            }

            public string Opis
            {
                get { return Wiersz.PozVat + " - " + Wiersz.NzPozVat; }
            }

            public override string ToString()
            {
                return Opis;
            }
        }
    }
}
