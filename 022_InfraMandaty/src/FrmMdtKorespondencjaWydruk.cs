/*
 * Loads every correspondence row stored for one decision number and passes it to the shared print
 * dialog. The rows go into a typed dataset and are bound through one BindingSource to the three
 * table reports. A caption row for the fourth report is also added. The form itself only hosts the
 * report components created in InitializeComponent.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using Infra.Automaty;
using Infra.Bezpieczenstwo;
using Wydruki.Prezentacja;

namespace Infra.Mandaty
{
   public partial class FrmMdtKorespondencjaWydruk : Form
   {
      private Uprawnienia upr;
      CntrlMDTKorespondencja cntrl;

      public FrmMdtKorespondencjaWydruk(Uprawnienia upr, CntrlMDTKorespondencja cntrl)
      {
         InitializeComponent();

         this.upr = upr;
         this.cntrl = cntrl;
      }

      public void PokazWydruk(IWin32Window oknoRodzica, string nrDec)
      {
         DSMDTKorespondencja ds = new DSMDTKorespondencja();

         MDTKorespondencja.DajWszystko(ds, nrDec);

         // When no row matches, a warning toast replaces the printout and no dialog is opened.
         if (ds.MDTKorespondencja.Rows.Count == 0)
         {
            InfraToastNotifier.Ostrzezenie("Brak danych według zadanych parametrów", "");
            return;
         }

         string rapWyboru = "Korespondencja z urzędem dla decyzji " + nrDec;

         ds.RapWyboru.AddRapWyboruRow(rapWyboru);

         // One BindingSource feeds all three table reports and the print form, so they all read
         // the same rows in the same order.
         BindingSource bsMdt = new BindingSource(ds, "MDTKorespondencja");
         rptDetale.DataSource.Recordset = bsMdt;
         rptTabelaNaglowkow.DataSource.Recordset = bsMdt;
         rptTabelaNumerow.DataSource.Recordset = bsMdt;
         rptRapWyboru.DataSource.Recordset = ds.RapWyboru;

         FrmWydruk frmWydr = new FrmWydruk(oknoRodzica, upr, "MDT", "MDT-WYDR-KORESP", rptRapWyboru, null, rptTabelaNaglowkow,
           rptTabelaNumerow, rptDetale, null, bsMdt, new Dictionary<string, string>(), new string[0]);

         // Anuluj is read straight after construction, so the dialog is skipped if the print form
         // already reports cancellation; otherwise it opens modally, owned by this form.
         if (!frmWydr.Anuluj)
         {
            frmWydr.ShowDialog(this);
         }
      }
   }
}
