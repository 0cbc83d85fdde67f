/*
 * Prints all correspondence for one decision number. It loads the rows into a new dataset, and if
 * there are none it shows a warning and stops. Otherwise it adds one row describing the selection
 * and binds three reports to a shared BindingSource and the fourth to RapWyboru. It then hands all
 * four to FrmWydruk.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Automaty;
using Wydruki.Prezentacja;

using Wydruki.ProstyModelDanych;

namespace Infra.Mandaty
{
public partial class FrmMdtKorespondencjaWWydruk : Form
{
    Uprawnienia upr;
    CntrlMDTKorespondencjaW cntrl;
    
    public FrmMdtKorespondencjaWWydruk(Uprawnienia upr, CntrlMDTKorespondencjaW cntrl)
    {
        InitializeComponent();
        
        this.upr = upr;
        this.cntrl = cntrl;
    }
    
    public void PokazWydruk(IWin32Window oknoRodzica, string nrDec)
    {
        DSMDTKorespondencjaW ds = new DSMDTKorespondencjaW();


        MDTKorespondencjaW.DajWszystko(ds, nrDec);

        if (ds.MDTKorespondencjaW.Rows.Count == 0)
        {
            InfraToastNotifier.Ostrzezenie("Brak danych według zadanych parametrów", "");
            return;
        }

        // This text becomes the single RapWyboru row printed by rptRapWyboru.
        string RW = @"Korespondencja z urzędem dla decyzji " + nrDec;
         
        ds.RapWyboru.AddRapWyboruRow(RW);

        // One shared BindingSource keeps the detail, header and number reports on the same rows.
        BindingSource bindingSource = new BindingSource(ds, "MDTKorespondencjaW");

        this.rptDetale.DataSource.Recordset = bindingSource;
        this.rptTabelaNaglowkow.DataSource.Recordset = bindingSource;
        this.rptTabelaNumerow.DataSource.Recordset = bindingSource;
        this.rptRapWyboru.DataSource.Recordset = ds.RapWyboru;

        FrmWydruk frmWyd = new FrmWydruk(oknoRodzica, upr, "MDT", "MDT-WYDR-KORESPW", rptRapWyboru, null, rptTabelaNaglowkow,
                                     rptTabelaNumerow, rptDetale, null, bindingSource, new Dictionary<string, string>(), new string[0]);

        // The print window is shown only if FrmWydruk did not set Anuluj while it was being built.
        if (!frmWyd.Anuluj)
        {
            frmWyd.ShowDialog(this);
        }
        
    }
}
}
