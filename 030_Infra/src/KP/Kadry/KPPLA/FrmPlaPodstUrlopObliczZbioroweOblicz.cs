/*
 * Dialog collecting the leave pay component code, the year and the month for a collective
 * recalculation of leave bases. Zatwierdz accepts the input only when the code is non-empty and
 * XSlSkPl.CzyIstnieje confirms it. It then copies the values into the public ret fields, which the
 * caller reads after the dialog closes.
 */
using System;
using Infra.KP.Slowniki;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor;

namespace Infra.KP.Kadry.KPPLA
{
    /// <summary>
    /// Warunki zbiorowego przeliczenia podstaw urlopu (CntrlKPPla.KPPLA_PodstUrlop_AkcjeZbiorowe_Oblicz):
    /// składnik urlopu (algorytm 7) oraz rok i miesiąc podstawy; retOK po zatwierdzeniu istniejącego składnika.
    /// </summary>
    public class FrmPlaPodstUrlopObliczZbioroweOblicz : OknoPolKP
    {
        private readonly Uprawnienia upr;
        private readonly TextBox txtSkladnik = new TextBox { Width = 90 };
        private readonly NumericUpDown nudRok = new NumericUpDown { Minimum = 1990, Maximum = 2999, Width = 70, Value = DateTime.Today.Year };
        /// <summary>
        /// Defaults to the current year and month; the month is limited to 1–12.
        /// </summary>
        private readonly NumericUpDown nudMc = new NumericUpDown { Minimum = 1, Maximum = 12, Width = 45, Value = DateTime.Today.Month };

        /// <summary>
        /// Stays false unless Zatwierdz accepts, so the caller can distinguish an accept from a
        /// cancel.
        /// </summary>
        public bool retOK;
        public string retKodSklU;
        public int retRok;
        public int retMC;

        public FrmPlaPodstUrlopObliczZbioroweOblicz(Uprawnienia upr)
        {
            this.upr = upr;
            Text = "Zbiorowe przeliczenie podstaw urlopu";
            Pole("Składnik urlopu:", txtSkladnik);
            Pole("Rok:", nudRok);
            Pole("Miesiąc:", nudMc);
            btnOK.Text = "Oblicz";
        }

        protected override bool Zatwierdz()
        {
            // The code is trimmed; an empty or unknown code returns false and no ret field is set.
            string kod = txtSkladnik.Text.Trim();
            if (kod.Length == 0 || !XSlSkPl.CzyIstnieje(kod))
            {
                MessageBox.Show(this, "Nie wskazano składnika urlopu", "Uwaga", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            retOK = true;
            retKodSklU = kod;
            retRok = (int)nudRok.Value;
            retMC = (int)nudMc.Value;
            return true;
        }
    }
}
