/*
 * Opens the deposit dictionary window, a printout and a picker dialog, each built around the
 * Uprawnienia given to the constructor. The dictionary window opens only after a permission check,
 * and the picker returns what the user entered in the form.
 */
using System.Windows.Forms;

using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.Standardy;

namespace Infra.Mandaty
{
    [InfraExecutable("MDT", "Kaucje - Ważenie")]
    public class CntrlMDTKaucjeW
    {
        private Uprawnienia upr;

        public CntrlMDTKaucjeW(Uprawnienia upr)
        {
            this.upr = upr;
        }

        public static CntrlMDTKaucjeW DajUchwyt(Uprawnienia upr)
        {
            return new CntrlMDTKaucjeW(upr);
        }

        [InfraExecutable("MDT", "Kaucje - Ważenie")] [InfraPerm("MDT", "SLOW", "KAUCJEW")] public void PokazSlownik() { PokazSlownik(null); }

        public void PokazSlownik(IWin32Window parent)
        {
            if (!upr.CzyUprawniony("MDT", "SLOW", "KAUCJEW"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }

            // Passes null for both the record and the debtor, which Szukaj fills from its
            // arguments.
            using (FrmMDTKaucjeW f = new FrmMDTKaucjeW(this, upr, null,null ))
            {
                f.ShowDialog(parent);
            }
        }

        [InfraExecutable("MDT", "Wykaz kaucji - Ważenie"), InfraPerm("MDT", "SLOW", "KAUCJEW")]
        public void Wydruk()
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            // The printout binds to the MDTKaucjeW table filled here, loaded with a null second
            // argument.
            MDTKaucjeW.DajWszystkoDluznikOpis(ds, null);
            using (FrmKaucjeWWydruk frm = new FrmKaucjeWWydruk(upr, this))
                frm.PokazWydruk(new BindingSource(ds, "MDTKaucjeW"), null);
        }

   

        /// <summary>
        /// Shows the form modally after switching it into OK mode, and once it closes returns its
        /// DaneWprowadzoneMDTKaucjeW; ent and dluznik go straight to the form's constructor.
        /// </summary>
        public MDTKaucjeW Szukaj(IWin32Window owner, MDTDluznicy dluznik, MDTKaucjeW ent = null)
        {
            using (FrmMDTKaucjeW f=new FrmMDTKaucjeW(this,upr, ent, dluznik))
            {
                f.PokazOK();
                f.ShowDialog(owner);
                return f.DaneWprowadzoneMDTKaucjeW;
            }

        }


    }
}
