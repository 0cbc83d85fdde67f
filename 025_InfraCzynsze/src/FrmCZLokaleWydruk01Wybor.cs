/*
 * Print-options dialog that adds two checkboxes under the shared town, street and type lists of
 * FrmCZWyborWydruku, and exposes their states plus an empty dataset for the caller to fill after
 * the dialog closes.
 */
using System.Windows.Forms;

namespace Infra.Czynsze
{
    /// <summary>Wybór do listy lokali w ewidencji (FrmCZLokaleWydruk01): podsumowanie budynków, pominięcie pustostanów.</summary>
    public class FrmCZLokaleWydruk01Wybor : FrmCZWyborWydruku
    {
        private CheckBox chkPodsumowanie = new CheckBox { Text = "Podsumowanie budynków" };
        private CheckBox chkPomin = new CheckBox { Text = "Pomiń pustostany" };

        public FrmCZLokaleWydruk01Wybor()
        {
            // Unlabelled checkboxes span the full width; this one lands at y 106 and the next at
            // 136.
            DodajPole(chkPodsumowanie, null);
            DodajPole(chkPomin, null);
        }

        public DSCZLokaleWydruk01 DaneWprowadzoneDS { get; } = new DSCZLokaleWydruk01();
        public bool DaneWprowadzonePodsumowanie { get { return chkPodsumowanie.Checked; } }
        public bool DaneWprowadzonePominPustostany { get { return chkPomin.Checked; } }
    }
}
