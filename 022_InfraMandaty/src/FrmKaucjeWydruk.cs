/*
 * Prints rows from a BindingSource by binding that same source to all three C1 reports of this
 * form. The reports, the permissions and the MDT and MDT-KAU-WYKAZ identifiers are then passed to
 * the shared Wydruki preview form.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Infra.Mandaty
{
    using Wydruki = global::Wydruki;
    public partial class FrmKaucjeWydruk : Form
    {
        Infra.Bezpieczenstwo.Uprawnienia upr;
        CntrlMDTKaucje cntrl;
        MDTDecyzje decyzja;
        public FrmKaucjeWydruk(Infra.Bezpieczenstwo.Uprawnienia upr, CntrlMDTKaucje cntrl)
        {
            InitializeComponent();
            this.upr = upr;
            this.cntrl = cntrl;
        }
        public void PokazWydruk(BindingSource bds, IWin32Window oknoRodzica)
        {
            rptDetale.DataSource.Recordset = bds;
            rptTabelaNaglowkow.DataSource.Recordset = bds;
            rptTabelaNumerow.DataSource.Recordset = bds;
            Wydruki.Prezentacja.FrmWydruk swydruk = new Wydruki.Prezentacja.FrmWydruk(oknoRodzica, upr, "MDT", "MDT-KAU-WYKAZ", null, null, rptTabelaNaglowkow, rptTabelaNumerow, rptDetale, null, bds, new Dictionary<String, String>());
            // The preview is shown only if its constructor did not set Anuluj, and it is disposed
            // either way.
            if (!swydruk.Anuluj)
                swydruk.ShowDialog(this);
            swydruk.Dispose();
        }
    }

}
