/*
 * Print-options dialog for the tenant list: the shared place and type lists, one checkbox for rent
 * components, and a fresh DSCZLokatorzyWydruk01 for the caller to fill.
 */
using System.Windows.Forms;

namespace Infra.Czynsze
{
    /// <summary>Wybór do listy lokatorów (FrmCZLokatorzyWydruk01): z kwotami składników czynszu albo bez.</summary>
    public class FrmCZLokatorzyWydruk01Wybor : FrmCZWyborWydruku
    {
        private CheckBox chkSkladniki = new CheckBox { Text = "Składniki czynszu" };

        public FrmCZLokatorzyWydruk01Wybor()
        {
            DodajPole(chkSkladniki, null);
        }

        public DSCZLokatorzyWydruk01 DaneWprowadzoneDS { get; } = new DSCZLokatorzyWydruk01();
        public bool DaneWprowadzoneSkladniki { get { return chkSkladniki.Checked; } }
    }
}
