using System;
using Infra.KP.Slowniki;
using System.Windows.Forms;

namespace Infra.KP.Kadry.KPPLA_ZASILKI
{
    /// <summary>
    /// Opcje wydruku okresów zasiłkowych (CntrlKPPla.WydrukZbiorowyKPPlaZasilki, FrmPlaZasilki): rok i wariant,
    /// jak go czyta KPZasChor.DajWszystkoWydruk: 'A' - zasiłki, których okres zaczyna się w roku, 'W' - zasiłki wypłacone w roku.
    /// </summary>
    public class FrmPlaZasilkiWydrukOpcje : OknoPolKP
    {
        private readonly NumericUpDown numRok = new NumericUpDown();
        private readonly RadioButton rbOkres = new RadioButton();
        private readonly RadioButton rbWyplata = new RadioButton();

        public FrmPlaZasilkiWydrukOpcje()
        {
            Text = "Wydruk okresów zasiłkowych";
            numRok.Minimum = 1900;
            numRok.Maximum = 2999;
            numRok.Value = DateTime.Today.Year;
            Pole("Rok:", numRok);

            rbOkres.Text = "wg roku okresu zasiłku";
            rbOkres.AutoSize = true;
            rbOkres.Checked = true;
            Pole("Wariant:", rbOkres);
            rbWyplata.Text = "wg roku wypłaty";
            rbWyplata.AutoSize = true;
            Pole("", rbWyplata);
            btnOK.Text = "Drukuj";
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
