using System.Windows.Forms;
using Infra;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Wydruki;
using Infra.Formy;

namespace Infra.Mandaty
{
    /// <summary>
    /// Kontroler formularza
    /// </summary>
    public class CntrlMDTKorespondencjaW
    {
        private Infra.Bezpieczenstwo.Uprawnienia upr;

        /// <summary>
        /// Konstruktor kontrolera
        /// </summary>
        /// <param name="upr">Uprawnienia użytkownika</param>
        public CntrlMDTKorespondencjaW(Infra.Bezpieczenstwo.Uprawnienia upr)
        {
            this.upr = upr;
        }
        
        /// <summary>
        /// Metoda uruchamiająca formularz wyświetlania listy obiektów klasy 
        ///   MDTKorespondencjaW.
        /// </summary>
        public void Pokaz(DebtDecisionRecord decyzja, IWin32Window owner)
        {
            // The dialog is modal and is disposed when closed. The controller passes itself and
            // its permissions so the form can call back into it.
            using (FrmMDTKorespondencjaW form = new FrmMDTKorespondencjaW(decyzja, this, this.upr))
                form.ShowDialog(owner);
        }
    }
}
