/*
 * Opens the WITD deposit dictionary form, its printout and a pick dialog, each built with the
 * Uprawnienia object passed at construction.
 */
using Infra.Bezpieczenstwo;
using Infra.Formy;
using MandatyDok;
using Infra.Standardy;
using System.Windows.Forms;

namespace Infra.Mandaty
{
    /// <summary>
    /// Kaucje WITD
    /// - słownik służący do deifniowania wartości kaucji dla poszczególnych kategorii prawa jazdy, do obsługi kaucji WITD
    /// </summary>
    [InfraExecutable("MDT", "Kaucje WITD")]
    public class DepositController
    {
        Uprawnienia upr;
        public DepositController(Uprawnienia upr)
        {
            this.upr = upr;
        }

        public static DepositController DajUchwyt(Uprawnienia upr)
        {
            return new DepositController(upr);
        }

        [InfraPerm("MDT", "SLOW", "KAUCJEWITD")]
        [InfraExecutable("MDT", "Kaucje WITD")]
        public void PokazSlownik()
        {
            PokazSlownik(null);
        }
        /// <summary>
        /// Checks the MDT/SLOW/KAUCJEWITD right itself before building the form; without that right
        /// it shows the no-permission message and opens nothing.
        /// </summary>
        public void PokazSlownik(IWin32Window parent)
        {
            if (!upr.CzyUprawniony("MDT", "SLOW", "KAUCJEWITD"))
            {
                Infra.Standardy.OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }

            using (FrmMDTKaucjeWITD frmKaucje = new FrmMDTKaucjeWITD(this, upr, null, null))
                frmKaucje.ShowDialog(parent); 
         }

        [InfraExecutable("MDT", "Wykaz kaucji WITD"), InfraPerm("MDT", "SLOW", "KAUCJEWITD")]
        public void Wydruk()
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            // Loads all deposits with debtor descriptions into a new DataSet, whose MDTKaucjeWITD
            // table the printout binds to.
            MDTKaucjeWITD.DajWszystkoDluznikOpis(ds, null);
            using (FrmKaucjeWITDWydruk frm = new FrmKaucjeWITDWydruk(upr, this))
                frm.PokazWydruk(new BindingSource(ds, "MDTKaucjeWITD"), null);
        }

        /// <summary>
        /// Calls PokazOK before ShowDialog and reads DaneWprowadzoneMDTKaucjeWITD after the dialog
        /// closes but before the using block disposes the form.
        /// </summary>
        public MDTKaucjeWITD Search(IWin32Window owner, MDTDluznicyWITD dluznik, MDTKaucjeWITD ent = null)
        {
            using (FrmMDTKaucjeWITD frmMDTKaucjeWITDKat = new FrmMDTKaucjeWITD(this, upr, ent, dluznik))
            {
                frmMDTKaucjeWITDKat.PokazOK();
                frmMDTKaucjeWITDKat.ShowDialog(owner);

                return frmMDTKaucjeWITDKat.DaneWprowadzoneMDTKaucjeWITD;
            } 
        }

    }
}
