/*
 * Options for the monthly charges print: year and month pickers, two checkboxes and a fresh
 * dataset for the caller, while the inherited lists supply place and premises type.
 */
using System;
using System.Windows.Forms;

namespace Infra.Czynsze
{
    /// <summary>Wybór do wydruku naliczeń miesiąca (FrmCZNaliczeniaMcWydruk01): rok, miesiąc, składniki, kolejność wg nr umowy.</summary>
    public class FrmCZNaliczeniaMcWydruk01Wybor : FrmCZWyborWydruku
    {
        /// <summary>
        /// Year runs from 2000 to 2100 and month from 1 to 12, both starting at today's date; the
        /// getters below cast the decimal values to int.
        /// </summary>
        private NumericUpDown nbxRok = new NumericUpDown { Minimum = 2000, Maximum = 2100, Value = DateTime.Today.Year };
        private NumericUpDown nbxMc = new NumericUpDown { Minimum = 1, Maximum = 12, Value = DateTime.Today.Month };
        private CheckBox chkSkladniki = new CheckBox { Text = "Składniki czynszu" };
        private CheckBox chkSort = new CheckBox { Text = "Kolejność wg numeru umowy" };

        public FrmCZNaliczeniaMcWydruk01Wybor()
        {
            // Labelled fields are 120 wide. Four fields move y from 106 to 226, so the window ends
            // 268 high once the buttons are added.
            DodajPole(nbxRok, "Rok");
            DodajPole(nbxMc, "Miesiąc");
            DodajPole(chkSkladniki, null);
            DodajPole(chkSort, null);
        }

        public DSCZNaliczeniaMcWydruk01 DaneWprowadzoneDS { get; } = new DSCZNaliczeniaMcWydruk01();
        public bool DaneWprowadzoneSkladniki { get { return chkSkladniki.Checked; } }
        public int DaneWprowadzoneRok { get { return (int)nbxRok.Value; } }
        public int DaneWprowadzoneMc { get { return (int)nbxMc.Value; } }
        public bool SortWgNrUmowy { get { return chkSort.Checked; } }
    }
}
