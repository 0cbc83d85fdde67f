/*
 * Groups technical menu actions marked with InfraExecutable attributes, all using the permissions
 * object given at construction. The report action checks the HR/ADMIN/LOG permission before it
 * opens its dialog. The GC action forces full garbage collection, and the test action opens a grid
 * dialog with no check in its body.
 */
using System;

using Infra.Bezpieczenstwo;
using Infra.Standardy;
using Infra.Formy;
using System.Windows.Forms;

namespace Infra.KP.Techniczne
{
    [InfraExecutable("Infra", "Techniczne")]
    public class CntrlTechniczne
    {
        private Uprawnienia upr;

        public CntrlTechniczne(Uprawnienia upr)
        {
            this.upr = upr;
        }

        public Uprawnienia Upr
        {
            get
            {
                return upr;
            }
        }

        public static CntrlTechniczne DajUchwyt(Uprawnienia upr)
        {
            return new CntrlTechniczne(upr);
        }

        [InfraExecutable("FENLANIX", "Raport operacji wykonanych dla wybranych osób")]
        [InfraPerm("HR", "ADMIN", "LOG")]
        public void KPRaportOperacjiWykonanychDlaOsob()
        {
            // Repeats at run time the permission triple named in InfraPerm. If it is refused, the
            // user sees the standard no-permission dialog and no form is created.
            if (!upr.CzyUprawniony("HR", "ADMIN", "LOG"))
            {
                OknaDialogowe.BrakUprawnieniaDoFunkcji();
                return;
            }
            // The form receives this controller as well as the permissions. The using block
            // disposes it after the modal dialog closes.
            using (var frm = new FrmRaportOperacjiDlaOsob(upr, this))
                frm.ShowDialog();
        }

        [InfraExecutable("Infra", "TECHNICZNE - GC")]
        [InfraPerm("XX", "ADMIN", "GC")]
        public void GCCollect()
        {
            // Objects kept alive only until their finalizers run are reclaimed only by the second
            // collection, which is why the pair is repeated.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        [InfraExecutable("Infra", "TECHNICZNE - TEST")]
        public void TestGrid()
        {
            using (var frm = new FrmTestGrid(upr))
                frm.ShowDialog();
        }
    }
}
