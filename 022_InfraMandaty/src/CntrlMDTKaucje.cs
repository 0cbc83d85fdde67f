/*
 * Shows the deposits (kaucje) screens for one set of user permissions. The dictionary entry checks
 * the MDT/SLOW/KAUCJE permission and then opens FrmMDTKaucje modally. The printout entry loads all
 * deposits with debtor names into a DataSet and hands its "MDTKaucje" table to a print form.
 * Szukaj opens the same form in selection mode and returns the chosen record.
 */
using System.Windows.Forms;

namespace Infra.Mandaty
{
using Ent;
#region Controllers
    using Bazy;
    using Bezpieczenstwo;
    using Formy;
	using Standardy;
	using NFK.Standardy;
using System.Windows.Forms.VisualStyles;
using Infra.Defaultowe;

    [InfraExecutable("MDT", "Kaucje")]
    public class CntrlMDTKaucje
    {
        /// <summary>
        /// Permissions passed to every form this controller opens. The permission check in
        /// PokazSlownik also reads them.
        /// </summary>
        Uprawnienia upr;
        public CntrlMDTKaucje(Uprawnienia upr)
        {
            this.upr = upr;
        }
        public static CntrlMDTKaucje DajUchwyt(Uprawnienia upr)
        {
            return new CntrlMDTKaucje(upr);
        }
        
        [InfraExecutable("MDT", "Kaucje"), InfraPerm("MDT", "SLOW", "KAUCJE")]
        public void PokazSlownik()
        {
            PokazSlownik(null);
        }

        /// <summary>
        /// Returns at once, after the standard no-permission dialog, when the user lacks
        /// MDT/SLOW/KAUCJE. The form is disposed by the using block once ShowDialog returns.
        /// </summary>
        public void PokazSlownik(IWin32Window parent)
        {
            if (!upr.CzyUprawniony(
                                "MDT"
                                , "SLOW"
                                , "KAUCJE"
                             ))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji(); return;
            }
            using (FrmMDTKaucje fr = new FrmMDTKaucje(this, upr, null, null))
            {
                fr.ShowDialog(parent);
            }
        }

        [InfraExecutable("MDT", "Wykaz kaucji"), InfraPerm("MDT", "SLOW", "KAUCJE")]
        public void Wydruk()
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            // Passing null for the debtor loads every deposit, not only those for one debtor.
            MDTKaucje.DajWszystkoDluznikOpis(ds, null);
            using (FrmKaucjeWydruk frm = new FrmKaucjeWydruk(upr, this))
                frm.PokazWydruk(new BindingSource(ds, "MDTKaucje"), null);
        }


        public MDTKaucje Szukaj(IWin32Window owner, MDTDluznicy dluznik, MDTKaucje ent = null)
        {
            using (FrmMDTKaucje fr = new FrmMDTKaucje(this, upr, ent, dluznik))
            {
                // PokazOK is called before ShowDialog so the form opens in selection mode. After
                // the dialog closes, DaneWprowadzoneMDTKaucje holds whatever the form left there.
                fr.PokazOK();
                fr.ShowDialog(owner);
                return fr.DaneWprowadzoneMDTKaucje;
                
            }
        }
    }
#endregion
}
