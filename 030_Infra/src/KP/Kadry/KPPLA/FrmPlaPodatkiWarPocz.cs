using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infra.KP.Kadry.KPPLA
{
    /// <summary>
    /// Warunki kartoteki podatkowej (FrmWyborOsobKPPLA): rok podatkowy i źródło przychodów, jak je czyta
    /// KPPodatki.DajWszystko: "W" wszystkie, "P" umowy o pracę (rejestr list płac P), "C" umowy cywilnoprawne.
    /// </summary>
    public class FrmPlaPodatkiWarPocz : Form
    {
        private static readonly string[] Zrodla = { "W", "P", "C" };
        private readonly NumericUpDown nudRok = new NumericUpDown { Minimum = 1990, Maximum = 2999, Width = 70, Value = DateTime.Today.Year };
        private readonly ComboBox cmbZrodlo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };

        public FrmPlaPodatkiWarPocz()
        {
            Text = "Kartoteka podatkowa - warunki";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(340, 120);

            cmbZrodlo.Items.AddRange(new object[] { "Wszystkie", "Umowy o pracę", "Umowy cywilnoprawne" });
            cmbZrodlo.SelectedIndex = 0;
            Dodaj(new Label { Text = "Rok podatkowy:", AutoSize = true }, 12, 15);
            Dodaj(nudRok, 125, 12);
            Dodaj(new Label { Text = "Źródło przychodów:", AutoSize = true }, 12, 45);
            Dodaj(cmbZrodlo, 125, 42);

            var btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK };
            var btnAnuluj = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel };
            Dodaj(btnOK, 170, 85);
            Dodaj(btnAnuluj, 255, 85);
            AcceptButton = btnOK;
            CancelButton = btnAnuluj;
        }

        private void Dodaj(Control kontrolka, int x, int y)
        {
            kontrolka.Location = new Point(x, y);
            Controls.Add(kontrolka);
        }

        public int RokPodatkowy
        {
            get { return (int)nudRok.Value; }
            set { nudRok.Value = value; }
        }

        public string ZrodloPrzychodow
        {
            get { return Zrodla[cmbZrodlo.SelectedIndex]; }
            set { cmbZrodlo.SelectedIndex = Math.Max(0, Array.IndexOf(Zrodla, value)); }
        }
    }
}
