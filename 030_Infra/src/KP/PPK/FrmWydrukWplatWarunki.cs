/*
 * Asks for a month and a payroll register, and Zatwierdz publishes them as a RokMiesiac and a
 * register letter, or null for all registers.
 */
using System;
using System.Windows.Forms;
using Infra.KP.Slowniki;
using Infra.Typy;

namespace Infra.KP.PPK
{
    /// <summary>
    /// Warunki wydruku wpłat do PPK (FrmUczestnicyPPK, RptWplaty): miesiąc i rejestr list płac - 'P' umowy o
    /// pracę, 'C' umowy cywilnoprawne, null wszystkie rejestry (CntrlPPK.DajKPKOP_PPK_Wplaty).
    /// </summary>
    public class FrmWydrukWplatWarunki : OknoPolKP
    {
        /// <summary>
        /// The custom format with up-down arrows shows only month and year, so the picker's day
        /// does not affect the chosen month.
        /// </summary>
        private readonly DateTimePicker dtpMiesiac = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "MM/yyyy", ShowUpDown = true };
        private readonly ComboBox cmbRejestr = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private static readonly string[] Rejestry = { "Wszystkie rejestry", "P - umowy o pracę", "C - umowy cywilnoprawne" };

        public FrmWydrukWplatWarunki()
        {
            Text = "Wydruk wpłat do PPK";
            Pole("Miesiąc:", dtpMiesiac);
            Pole("Rejestr list płac:", cmbRejestr);
            cmbRejestr.Items.AddRange(Rejestry);
            cmbRejestr.SelectedIndex = 0;
            dtpMiesiac.Value = new RokMiesiac(DateTime.Today).PoczatekMiesiaca;
        }

        public RokMiesiac DaneWprowadzoneRokMiesiac { get; private set; }

        public char? DaneWprowadzoneRejestrLP { get; private set; }

        protected override bool Zatwierdz()
        {
            DaneWprowadzoneRokMiesiac = new RokMiesiac(dtpMiesiac.Value);
            // Index 0 gives null; any other item gives its first character, 'P' or 'C', so every
            // entry of Rejestry after the first must start with its register letter.
            DaneWprowadzoneRejestrLP = cmbRejestr.SelectedIndex == 0 ? (char?)null : ((string)cmbRejestr.SelectedItem)[0];
            return true;
        }
    }
}
