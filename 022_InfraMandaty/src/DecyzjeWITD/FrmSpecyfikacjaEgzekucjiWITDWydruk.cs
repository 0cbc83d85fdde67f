using System;
using System.Windows.Forms;
using C1.Win.C1Report;
using Infra.Bezpieczenstwo;
using Infra.Formy;

namespace Infra.Mandaty.DecyzjeWITD
{
    /// <summary>
    /// Specyfikacja egzekucji WITD za miesiąc: tytuły wykonawcze wystawione w miesiącu (niewstrzymane), z kwotą
    /// decyzji po zmianach, wpłatami i uwagami (MDTDecyzjeWITD.DajWszystkoSpecyfikacjaEgzekucji), w podglądzie wydruku.
    /// </summary>
    public class FrmSpecyfikacjaEgzekucjiWITDWydruk : Form
    {
        private C1Report rptSpecyfikacja = new C1Report { ReportName = "Dane Report" };

        public FrmSpecyfikacjaEgzekucjiWITDWydruk()
        {
            // The print layout is read from the form's resources, as the other print forms read theirs.
            rptSpecyfikacja.ReportDefinition = new System.ComponentModel.ComponentResourceManager(typeof(FrmSpecyfikacjaEgzekucjiWITDWydruk)).GetString("rptSpecyfikacja.ReportDefinition");
        }

        /// <param name="data">pierwszy dzień miesiąca</param>
        public void PokazRaport(DateTime data, DSSpecyfikacjaEgzekucjiWITD ds, Uprawnienia upr, IWin32Window parent)
        {
            MDTDecyzjeWITD.DajWszystkoSpecyfikacjaEgzekucji(data, data.AddMonths(1).AddDays(-1), ds);

            C1PrintPreviewForm frmRap = new C1PrintPreviewForm();
            rptSpecyfikacja.DataSource.Recordset = ds.Dane;
            frmRap.Raport = rptSpecyfikacja;
            frmRap.ShowDialog(parent);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                rptSpecyfikacja.Dispose();
            base.Dispose(disposing);
        }
    }
}
