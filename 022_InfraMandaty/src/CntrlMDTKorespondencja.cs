/*
 * Opens the correspondence form for one decision modally, passing it the permissions received at
 * construction.
 */
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Infra.Mandaty
{
    /// <summary>
    /// Kontroler dla korespondencji
    /// </summary>
    public class CntrlMDTKorespondencja
    {
        private Bezpieczenstwo.Uprawnienia upr;

        public CntrlMDTKorespondencja(Infra.Bezpieczenstwo.Uprawnienia upr)
        {
            this.upr = upr;
        }

        /// <summary>
        /// Pokazuje forme do interakcji z użytkownikiem
        /// </summary>
        public void Pokaz(MDTDecyzje decyzja, IWin32Window owner)
        {
            // Disposed by the using block after ShowDialog returns, since closing a modal form
            // does not dispose it.
            using (FrmMDTKorespondencja frmKorespondencja = new FrmMDTKorespondencja(decyzja, this, upr))
            {
                frmKorespondencja.ShowDialog(owner);
            }
        }
    }
}
