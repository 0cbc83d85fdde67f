using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SyvaTia
{
    /// <summary>
    /// Okno edycji dokumentu wzorca: dokument (w katalogu roboczym) otwiera się w edytorze
    /// systemu, a "Zapisz wzorzec" oznacza, że po zamknięciu okna plik ma wrócić do bazy
    /// (Wzorce.zapamietajDokument). Przy blokadzie edycji możliwy jest tylko podgląd.
    /// </summary>
    public class Edycja : Form
    {
        private readonly string sciezka;

        public Edycja(string sciezkaDokumentu, string kategoria, string typ, string symbol, bool blokadaEdycji)
        {
            sciezka = sciezkaDokumentu;
            Text = "Wzorzec " + symbol + " (" + kategoria + "/" + typ + ")" + (blokadaEdycji ? " - tylko podgląd" : "");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(520, 120);

            Controls.Add(new Label { Text = "Dokument: " + sciezka, Bounds = new Rectangle(12, 12, 496, 40) });
            Button otworz = new Button { Text = "Otwórz w edytorze", Bounds = new Rectangle(12, 80, 150, 28) };
            otworz.Click += (s, e) => Otworz();
            Button zapisz = new Button { Text = "Zapisz wzorzec", Bounds = new Rectangle(272, 80, 120, 28), Enabled = !blokadaEdycji };
            zapisz.Click += (s, e) =>
            {
                if (File.Exists(sciezka))
                    Wzorce.zapamietajDokument = true;
                Close();
            };
            Button zamknij = new Button { Text = "Zamknij", Bounds = new Rectangle(398, 80, 110, 28), DialogResult = DialogResult.Cancel };
            CancelButton = zamknij;
            Controls.AddRange(new Control[] { otworz, zapisz, zamknij });
        }

        /// <summary>Otwiera dokument w edytorze systemu; wzorzec bez dokumentu dostaje pusty dokument.</summary>
        private void Otworz()
        {
            try
            {
                if (!File.Exists(sciezka))
                    DokumentWord.Pusty(sciezka);
                Process.Start(sciezka);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
