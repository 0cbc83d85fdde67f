/*
 * Print-options dialog for the vacant-premises list: the shared place and type lists, one checkbox
 * for building summaries, and an empty dataset that FrmCZLokaleWydruk02.PokazWydruk fills after
 * OK.
 */
using System.Windows.Forms;

namespace Infra.Czynsze
{
    /// <summary>Wybór do listy pustostanów w ewidencji (FrmCZLokaleWydruk02): podsumowanie budynków.</summary>
    public class FrmCZLokaleWydruk02Wybor : FrmCZWyborWydruku
    {
        private CheckBox chkPodsumowanie = new CheckBox { Text = "Podsumowanie budynków" };

        public FrmCZLokaleWydruk02Wybor()
        {
            DodajPole(chkPodsumowanie, null);
        }

        public DSCZLokaleWydruk01 DaneWprowadzoneDS { get; } = new DSCZLokaleWydruk01();
        public bool DaneWprowadzonePodsumowanie { get { return chkPodsumowanie.Checked; } }
    }
}
