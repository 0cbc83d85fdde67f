using System;
using Infra.KP.Slowniki;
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
    public class FrmPlaZasilkiObliczNowe : OknoPolKP
    {
        private readonly NumericUpDown[] pola = new NumericUpDown[6];
        private TypUmowyEnum typUmowy;
        private readonly Label lblTypUmowy = new Label { AutoSize = true };

        public FrmPlaZasilkiObliczNowe()
        {
            Text = "Obliczanie nowych zasiłków";
            Pole("", lblTypUmowy);
            string[] opisy = { "Miesiąc absencji:", "Lista płac absencji:", "Lista płac zasiłku:" };
            for (int i = 0; i < 3; i++)
            {
                pola[2 * i] = new NumericUpDown { Minimum = 1900, Maximum = 2999, Width = 60, Value = DateTime.Today.Year };
                pola[2 * i + 1] = new NumericUpDown { Minimum = 1, Maximum = 12, Width = 45, Value = DateTime.Today.Month };
                var rokMc = new FlowLayoutPanel { AutoSize = true, WrapContents = false, Margin = Padding.Empty };
                rokMc.Controls.Add(pola[2 * i]);
                rokMc.Controls.Add(pola[2 * i + 1]);
                Pole(opisy[i], rokMc);
            }
            btnOK.Text = "Oblicz";
            TypUmowy = TypUmowyEnum.UmowaOPrace;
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
