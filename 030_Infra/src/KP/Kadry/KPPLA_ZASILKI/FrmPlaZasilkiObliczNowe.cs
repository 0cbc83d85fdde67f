using System;
using System.Drawing;
using System.Windows.Forms;
using Infra.Typy;
using Infra.GarmeTor.XKP.StrukturyDanychKP;

namespace Infra.KP.Kadry.KPPLA_ZASILKI
{
    /// <summary>
    /// Warunki obliczenia nowych zasiłków (FrmPlaZasilki dla osoby, CntrlKPPla.PokazZbioroweObliczanieKPPlaZasilki
    /// zbiorowo): miesiąc absencji, z którego liczone są zasiłki, oraz miesiące list płac, na których rozliczone
    /// zostaną absencja i zasiłek (KPZasilki_Oblicz). Typ umowy ustawia wywołujący.
    /// </summary>
    public class FrmPlaZasilkiObliczNowe : Form
    {
        private readonly NumericUpDown[] pola = new NumericUpDown[6];
        private TypUmowyEnum typUmowy;
        private readonly Label lblTypUmowy = new Label { AutoSize = true };

        public FrmPlaZasilkiObliczNowe()
        {
            Text = "Obliczanie nowych zasiłków";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(360, 170);

            Dodaj(lblTypUmowy, 12, 12);
            string[] opisy = { "Miesiąc absencji:", "Lista płac absencji:", "Lista płac zasiłku:" };
            for (int i = 0; i < 3; i++)
            {
                Dodaj(new Label { Text = opisy[i], AutoSize = true }, 12, 42 + i * 28);
                pola[2 * i] = new NumericUpDown { Minimum = 1900, Maximum = 2999, Width = 60, Value = DateTime.Today.Year };
                pola[2 * i + 1] = new NumericUpDown { Minimum = 1, Maximum = 12, Width = 45, Value = DateTime.Today.Month };
                Dodaj(pola[2 * i], 160, 40 + i * 28);
                Dodaj(pola[2 * i + 1], 225, 40 + i * 28);
            }

            var btnOK = new Button { Text = "Oblicz", DialogResult = DialogResult.OK };
            var btnAnuluj = new Button { Text = "Zamknij", DialogResult = DialogResult.Cancel };
            Dodaj(btnOK, 190, 135);
            Dodaj(btnAnuluj, 275, 135);
            AcceptButton = btnOK;
            CancelButton = btnAnuluj;
            TypUmowy = TypUmowyEnum.UmowaOPrace;
        }

        private void Dodaj(Control kontrolka, int x, int y)
        {
            kontrolka.Location = new Point(x, y);
            Controls.Add(kontrolka);
        }

        private RokMiesiac Daj(int i)
        {
            return new RokMiesiac((int)pola[2 * i].Value, (int)pola[2 * i + 1].Value);
        }

        private void Ustaw(int i, RokMiesiac wartosc)
        {
            pola[2 * i].Value = wartosc.Rok;
            pola[2 * i + 1].Value = wartosc.Miesiac;
        }

        public TypUmowyEnum TypUmowy
        {
            get { return typUmowy; }
            set { typUmowy = value; lblTypUmowy.Text = "Typ umowy: " + KPEnumRozszerzenia.DajOpis(value); }
        }

        /// <summary>Miesiąc absencji; ustawienie go podpowiada ten sam miesiąc list płac absencji i zasiłku.</summary>
        public RokMiesiac RokMiesiacAbsencji
        {
            get { return Daj(0); }
            set { Ustaw(0, value); Ustaw(1, value); Ustaw(2, value); }
        }

        public RokMiesiac RokMiesiacRozlizceniaAbsencji
        {
            get { return Daj(1); }
            set { Ustaw(1, value); }
        }

        public RokMiesiac RokMiesiacRozliczeniaZasilku
        {
            get { return Daj(2); }
            set { Ustaw(2, value); }
        }
    }
}
