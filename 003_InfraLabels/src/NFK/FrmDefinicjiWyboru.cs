using System;
using System.Drawing;
using System.Windows.Forms;
using Infra.Formy;

namespace Infra.NFK.ZarzadzanieRaportami
{
    /// <summary>
    /// Wspólny układ okien definicji wyborów: pola w wierszach (etykieta i kontrolka), OK i Anuluj. OK
    /// sprawdza pola INFRA (InfraFormExtender.Validate) i zatwierdzenie okna potomnego; wtedy okno zwraca OK.
    /// </summary>
    public abstract class FrmDefinicjiWyboru : Form
    {
        private readonly InfraFormExtender ifeExtend = new InfraFormExtender();
        private readonly Button btnOk = new Button { Text = "&OK", Size = new Size(75, 24) };
        private readonly Button btnAnuluj = new Button { Text = "&Anuluj", Size = new Size(75, 24), DialogResult = DialogResult.Cancel };
        private int y = 12;

        protected FrmDefinicjiWyboru(string tytul)
        {
            Text = tytul;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(460, 80);
            CancelButton = btnAnuluj;
            btnOk.Click += delegate
            {
                if (InfraFormExtender.Validate(this) && Zatwierdz())
                {
                    DialogResult = DialogResult.OK;
                    Close();
                }
            };
            Controls.Add(btnOk);
            Controls.Add(btnAnuluj);
            Controls.Add(ifeExtend);
            Load += delegate { ifeExtend.ExtendForm(); };
        }

        /// <summary>Dodaje wiersz: etykietę i kontrolkę (szerokość 0 - do prawej krawędzi).</summary>
        protected T Pole<T>(string etykieta, T kontrolka, int szerokosc = 0, int wysokosc = 20) where T : Control
        {
            Controls.Add(new Label { Text = etykieta, Location = new Point(10, y + 3), AutoSize = true });
            kontrolka.Location = new Point(140, y);
            kontrolka.Size = new Size(szerokosc > 0 ? szerokosc : ClientSize.Width - 150, wysokosc);
            Controls.Add(kontrolka);
            y += wysokosc + 8;
            ClientSize = new Size(ClientSize.Width, y + 40);
            btnOk.Location = new Point(ClientSize.Width - 164, y + 8);
            btnAnuluj.Location = new Point(ClientSize.Width - 84, y + 8);
            ifeExtend.Location = new Point(10, y + 12);
            ifeExtend.Size = new Size(200, 16);
            return kontrolka;
        }

        /// <summary>Lista wyboru kodu: pozycje "kod - nazwa", wartość to pierwszy znak pozycji.</summary>
        protected static ComboBox Lista(params string[] pozycje)
        {
            ComboBox c = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            c.Items.AddRange(pozycje);
            c.SelectedIndex = 0;
            return c;
        }

        protected static char Kod(ComboBox c)
        {
            return c.SelectedItem.ToString()[0];
        }

        protected static void UstawKod(ComboBox c, char? kod)
        {
            for (int i = 0; i < c.Items.Count; i++)
                if (kod.HasValue && c.Items[i].ToString()[0] == kod.Value)
                    c.SelectedIndex = i;
        }

        /// <summary>Sprawdza wprowadzone dane i przygotowuje wynik okna; false - okno zostaje otwarte.</summary>
        protected abstract bool Zatwierdz();

        /// <summary>Pole wymagane dla wskazanego rodzaju: komunikat i false, gdy puste.</summary>
        protected bool Wymagane(TextBox pole, string nazwa)
        {
            if (pole.Text.Trim().Length > 0)
                return true;
            Infra.Standardy.OknaDialogowe.AsteriskSzablon("Proszę podać: " + nazwa + ".", "Uwaga!", this);
            pole.Focus();
            return false;
        }
    }
}
