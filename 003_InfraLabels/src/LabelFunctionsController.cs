/*
 * Holds a permissions object and opens a modal label-functions dialog, passing it both the
 * permissions and this controller so the form can call GetData to refill its dataset.
 */
using System.Windows.Forms;

using Infra.Bezpieczenstwo;
using Infra.Okresy;
using Infra.Formy;

namespace Infra.Labels
{
    [InfraExecutable("Infra", "FKEtykietyFunkcjeWyk")]
    public class LabelFunctionsController
    {
        private Uprawnienia upr;
        public LabelFunctionsController(Uprawnienia upr)
        {
            this.upr = upr;
        }
        public static LabelFunctionsController Create(Uprawnienia upr)
        {
            return new LabelFunctionsController(upr);
        }
        /// <summary>The handle Infra.exe asks for (MethodInvoker calls DajUchwyt); the same as Create.</summary>
        public static LabelFunctionsController DajUchwyt(Uprawnienia upr)
        {
            return Create(upr);
        }
        [InfraExecutable("NFK", "CAS - Funkcje etykiet")]
        public void PokazSlownik()
        {
            // The using block disposes the form once the modal ShowDialog call returns.
            using (LabelFunctionsForm d = new LabelFunctionsForm(upr, this))
            {
                d.ShowDialog();
            }
        }
        internal void GetData(LabelFunctionsDataSet ds)
        {
            // Empties the table before DajWszystko fills ds, so rows from an earlier load are not
            // kept.
            ds.FKEtykietyFunkcjeWyk.Clear();

            FKEtykietyFunkcjeWyk.DajWszystko(ds);
        }
    }

}
