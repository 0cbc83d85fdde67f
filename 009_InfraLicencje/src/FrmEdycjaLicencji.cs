using System;
using System.Drawing;
using System.Windows.Forms;
using Infra.Formy;

namespace Infra.Licencje
{
    /// <summary>
    /// Wspólny układ okien dopisania i zmiany pozycji słowników licencji: pola jedno pod drugim,
    /// przyciski Ok i Anuluj. Ok sprawdza pola (InfraFormExtender.Validate) i zapisuje (Zapisz);
    /// okno zamyka się tylko po udanym zapisie. Anuluj zamyka okno bez zapisu.
    /// </summary>
    internal abstract class FrmEdycjaLicencji : Form
    {
        private readonly InfraFormExtender infraFormExtender1 = new InfraFormExtender();
        private readonly Button btnOk = new Button { Text = "&OK" };
        private readonly Button btnAnuluj = new Button { Text = "&Anuluj" };
        private int y = 8;

        /// <summary>True - okno zmienia istniejącą pozycję, false - dopisuje nową.</summary>
        protected bool modyfikacja;

        protected FrmEdycjaLicencji(string tytul)
        {
            Text = tytul;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ControlBox = false;
            ShowInTaskbar = false;
            btnOk.Click += btnOk_Click;
            btnAnuluj.Click += btnAnuluj_Click;
            Controls.Add(infraFormExtender1);
            Controls.Add(btnOk);
            Controls.Add(btnAnuluj);
            infraFormExtender1.Visible = false;
            infraFormExtender1.ExtendForm();
        }

        /// <summary>Dokłada wiersz z etykietą i kontrolką pod poprzednimi.</summary>
        protected void Pole(string etykieta, Control kontrolka)
        {
            Controls.Add(new Label { Text = etykieta, Location = new Point(8, y + 3), AutoSize = true });
            kontrolka.Location = new Point(130, y);
            if (kontrolka.Width < 100)
                kontrolka.Width = 100;
            Controls.Add(kontrolka);
            y += Math.Max(kontrolka.Height, 20) + 8;
            btnOk.Location = new Point(ClientSize.Width - 166, y + 4);
            btnAnuluj.Location = new Point(ClientSize.Width - 84, y + 4);
            ClientSize = new Size(ClientSize.Width, y + 36);
        }

        /// <summary>Zapisuje pozycję; true, gdy się udało i okno ma się zamknąć.</summary>
        protected abstract bool Zapisz();

        /// <summary>Pokazuje okno w trybie dopisania albo zmiany (tytuł dostaje dopisek trybu).</summary>
        protected void Pokaz(bool modyfikacja)
        {
            this.modyfikacja = modyfikacja;
            Text += modyfikacja ? "modyfikacja" : "dodawanie";
            ShowDialog();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (!InfraFormExtender.Validate(this))
                return;
            if (Zapisz())
                Close();
        }

        private void btnAnuluj_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
