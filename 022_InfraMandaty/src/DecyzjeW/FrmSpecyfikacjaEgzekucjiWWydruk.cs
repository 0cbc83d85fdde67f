using System;
using System.Windows.Forms;
using C1.Win.C1Report;
using Infra.Bezpieczenstwo;
using Infra.Formy;

namespace Infra.Mandaty.DecyzjeW
{
    /// <summary>
    /// Specyfikacja egzekucji  za miesiąc: tytuły wykonawcze wystawione w miesiącu (niewstrzymane), z kwotą
    /// decyzji po zmianach, wpłatami i uwagami (DebtDecisionRecord.DajWszystkoSpecyfikacjaEgzekucji), w podglądzie wydruku.
    /// </summary>
    public class FrmSpecyfikacjaEgzekucjiWWydruk : Form
    {
        private C1Report rptSpecyfikacja = new C1Report { ReportName = "Dane Report" };

        public FrmSpecyfikacjaEgzekucjiWWydruk()
        {
            // The print layout is read from the form's resources, as the other print forms read theirs.
            rptSpecyfikacja.ReportDefinition = new System.ComponentModel.ComponentResourceManager(typeof(FrmSpecyfikacjaEgzekucjiWWydruk)).GetString("rptSpecyfikacja.ReportDefinition");
        }

        /// <param name="data">pierwszy dzień miesiąca</param>
        public void PokazRaport(DateTime data, DSSpecyfikacjaEgzekucjiW ds, Uprawnienia upr, IWin32Window parent)
        {
            DebtDecisionRecord.DajWszystkoSpecyfikacjaEgzekucji(data, data.AddMonths(1).AddDays(-1), ds);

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
