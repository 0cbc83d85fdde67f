/*
 * Builds a four-field test dialog through Pole and keeps the controller given to the constructor.
 * The Zatwierdz override checks the list number, passes the register letter, year, month and
 * number to that controller, and then shows a completion message.
 */
using System;
using System.Windows.Forms;
using Infra.KP.Slowniki;
using Infra.Standardy;

namespace Infra.KP.Kadry.KP_FK_Obiekty_Dekretacji
{
    /// <summary>
    /// Próbna dekretacja listy płac: rejestr (P - umowy o pracę, C - cywilnoprawne), rok i miesiąc obrachunkowy,
    /// numer listy; OK tworzy z przekazanych nagłówków interfejsu dowody FK (KPFK_Dekretuj_Place).
    /// </summary>
    public class FrmTestDekretacji : OknoPolKP
    {
        private readonly CntrlKP_FK_Obiekty_Dekretacji cntrl;
        private readonly ComboBox cmbRejestr = new ComboBox { Name = "cmbRejestr", DropDownStyle = ComboBoxStyle.DropDownList };
        /// <summary>
        /// The year range is 2000-2100. Setting Value outside that range throws, so the
        /// constructor's default of today's year works only while the clock is inside it.
        /// </summary>
        private readonly NumericUpDown numRok = new NumericUpDown { Name = "numRok", Minimum = 2000, Maximum = 2100 };
        private readonly NumericUpDown numMies = new NumericUpDown { Name = "numMies", Minimum = 1, Maximum = 12 };
        private readonly TextBox txtNrListy = new TextBox { Name = "txtNrListy" };

        public FrmTestDekretacji(CntrlKP_FK_Obiekty_Dekretacji cntrl)
        {
            this.cntrl = cntrl;
            Text = "Generowanie dekretów z listy płac - test";
            cmbRejestr.Items.AddRange(new object[] { "P", "C" });
            // Selecting index 0 in a drop-down-list combo keeps Text at "P" or "C", so Text[0] in
            // Zatwierdz always has a character.
            cmbRejestr.SelectedIndex = 0;
            numRok.Value = DateTime.Today.Year;
            numMies.Value = DateTime.Today.Month;
            Pole("Rejestr listy", cmbRejestr);
            Pole("Rok", numRok);
            Pole("Miesiąc", numMies);
            Pole("Numer listy", txtNrListy);
        }

        protected override bool Zatwierdz()
        {
            int nr;
            // Surrounding spaces are trimmed. Empty or non-numeric text such as "7a" stops here
            // with Brak's result.
            if (!int.TryParse(txtNrListy.Text.Trim(), out nr))
                return Brak("Numer listy");
            // The list number is sent in its reformatted form, so "007" goes as "7".
            cntrl.KPFK_Dekretuj_Place(cmbRejestr.Text[0], (int)numRok.Value, (int)numMies.Value, nr.ToString());
            OknaDialogowe.AsteriskSzablon("Dekretacja listy " + nr + " zakończona", "Informacja", this);
            return true;
        }
    }
}
