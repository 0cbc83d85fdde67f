/*
 * Shows a report preview: the constructor has the controller fill the designer-created dataset for
 * the given IDs, binds the subreport, hides fields whose tables are empty, then shows the
 * document. InitializeComponent must run first because it creates ds and repReport.
 */
using System.Windows.Forms;
using System.Web.Services.Protocols;
using Infra.Bezpieczenstwo;
using Infra.Narzedzia;
using C1.Win.C1Report;
using System.ServiceModel;

namespace Infra.GarmeTor
{
    public partial class FrmXSlKthCechyOgolneMetryczka : Form
    {


        /// <summary>
        /// Konstruktor standardowy
        /// </summary>
        /// <param name="cntrl">Kontroler odpowiedzialny za wyświetlenie wydruku</param>
        /// <param name="upr">Uprawnienia dla modułu Słowników</param>
        /// <param name="sySlow">ID słownika</param>
        /// <param name="syKth">ID kontrahenta</param>
        public FrmXSlKthCechyOgolneMetryczka(CntrlXSlKth cntrl, Uprawnienia upr, string sySlow, string syKth)
        {
            InitializeComponent();
            this.upr = upr;
            this.cntrl = cntrl;

            // The controller fills ds in place, and the designer already bound ds as the report's
            // data object, so no rebinding is needed.
            cntrl.GetDataMetryczka(ds, sySlow, syKth );
            // The subreport keeps its own data source, so it is pointed at the XSlKthKoresp table
            // explicitly.
            repReport.Fields["Subreport"].Subreport.DataSource.Recordset = ds.XSlKthKoresp;

            //ukrywanie danych, w przypadku braku danych do wyświetlenia

            if (ds.XKontaBankowe.Rows.Count == 0)          
            {
                repReport.Fields["XKontaBankowe"].Visible = false;
            }

            if (ds.XMedia.Rows.Count == 0)
            {
                repReport.Fields["XMedia"].Visible = false;
            }

            if (ds.XSlKthInfo.Rows.Count == 0)
            {
                repReport.Fields["XSlKthInfo"].Visible = false;
            }
            
            if (ds.XNotatnik.Rows.Count == 0)
            {
                repReport.Fields["XNotatnik"].Visible = false;
            }




            // Assigned last, so the preview reflects the hidden fields set above.
            prvPreview.Document = repReport.Document;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
