using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infra.KP.Kadry.KPPLA_ZASILKI
{
    /// <summary>
    /// Opcje wydruku okresów zasiłkowych (CntrlKPPla.WydrukZbiorowyKPPlaZasilki, FrmPlaZasilki): rok i wariant,
    /// jak go czyta KPZasChor.DajWszystkoWydruk: 'A' - zasiłki, których okres zaczyna się w roku, 'W' - zasiłki wypłacone w roku.
    /// </summary>
    public class FrmPlaZasilkiWydrukOpcje : Form
    {
        private readonly NumericUpDown numRok = new NumericUpDown();
        private readonly RadioButton rbOkres = new RadioButton();
        private readonly RadioButton rbWyplata = new RadioButton();

        public FrmPlaZasilkiWydrukOpcje()
        {
            Text = "Wydruk okresów zasiłkowych";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(330, 140);

            Dodaj(new Label { Text = "Rok:", AutoSize = true }, 12, 15);
            numRok.Minimum = 1900;
            numRok.Maximum = 2999;
            numRok.Value = DateTime.Today.Year;
            numRok.Width = 70;
            Dodaj(numRok, 120, 12);

            rbOkres.Text = "wg roku okresu zasiłku";
            rbOkres.AutoSize = true;
            rbOkres.Checked = true;
            Dodaj(rbOkres, 120, 45);
            rbWyplata.Text = "wg roku wypłaty";
            rbWyplata.AutoSize = true;
            Dodaj(rbWyplata, 120, 70);

            var btnOK = new Button { Text = "Drukuj", DialogResult = DialogResult.OK };
            var btnAnuluj = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel };
            Dodaj(btnOK, 160, 105);
            Dodaj(btnAnuluj, 245, 105);
            AcceptButton = btnOK;
            CancelButton = btnAnuluj;
        }

        private void Dodaj(Control kontrolka, int x, int y)
        {
            kontrolka.Location = new Point(x, y);
            Controls.Add(kontrolka);
        }

        /// <summary>Rok wydruku.</summary>
        public int Rok
        {
            get { return (int)numRok.Value; }
            set { numRok.Value = Math.Max(numRok.Minimum, Math.Min(numRok.Maximum, value)); }
        }

        /// <summary>'A' - wg roku początku okresu zasiłku, 'W' - wg roku wypłaty.</summary>
        public char Wariant
        {
            get { return rbWyplata.Checked ? 'W' : 'A'; }
        }
    }
}
