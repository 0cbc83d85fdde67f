/*
 * Prints a detail report and a totals subreport through FrmWydruk. DrukujZPodgladem binds bds to
 * the detail report and bdsSumy to the subreport in field SumySkl. It then builds the preview and
 * keeps it in a field. repDetale_StartSection reads rptNaglowek and frmWydruk when the detail
 * footer starts, so DrukujZPodgladem has to run before rendering.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Wydruki.Prezentacja;
using C1.Win.C1Report;
using Wydruki;
namespace Infra.KP.ExportZUS
{
    public partial class FrmKPZUSDRA02 : Form
    {
        Uprawnienia upr;
        String zaklad;
        string txtOkresOdDO;
        MenedzerKolumnRaportu menDetale;
        C1Report rptDetale;
        C1Report rptNaglowek;
        C1Report rptTabelaNumerow;

        /// <summary>
        /// Kept as a field rather than a local so that repDetale_StartSection can change its
        /// settings while the report renders.
        /// </summary>
        FrmWydruk frmWydruk;

        public FrmKPZUSDRA02(Uprawnienia upr)
        {
            InitializeComponent();
            InitializeComponent();
            this.upr = upr;
        }

        public void DrukujZPodgladem(BindingSource bds,BindingSource bdsSumy, string zaklad,
           string txtOkres, IWin32Window oknoRodzica)
        {
            this.zaklad = zaklad;
            this.menDetale = new MenedzerKolumnRaportu(repDetale, SectionTypeEnum.Detail);
            this.txtOkresOdDO = txtOkres;


            rptNaglowek = repNagl;
            rptTabelaNumerow = repNumery;
            rptDetale = repDetale;
            var repRaportWyboru = this.repRaportWyboru;

            rptNaglowek.DataSource.RecordSource = null;
            rptTabelaNumerow.DataSource.RecordSource = null;
            rptDetale.DataSource.RecordSource = null;
            rptDetale.DataSource.Recordset = bds;

            // PolePodraportSumy reads rptDetale, so this line must come after rptDetale is
            // assigned.
            PolePodraportSumy.Subreport.DataSource.Recordset = bdsSumy;

            frmWydruk = new FrmWydruk(oknoRodzica, upr, "FENLANIX", "KP-ZUS-DRA-02", repRaportWyboru,
                 null, rptNaglowek, rptTabelaNumerow, rptDetale, null, bds,
                 new Dictionary<string, string>());

            if (frmWydruk.Anuluj) return;
            frmWydruk.PokazSlownik();
        }
        private Field PolePodraportSumy
        {
            get
            {
                return rptDetale.Fields["SumySkl"];
            }
        }

        private C1.Win.C1Report.Field PoleRaportWyboru
        {
            get
            {
                return this.repRaportWyboru.Fields["txtRaportWyboru"];
            }
        }

        private void repRaportWyboru_StartReport(object sender, EventArgs e)
        {
            this.PoleRaportWyboru.Text = txtOkresOdDO;
        }
        /// <summary>
        /// When the detail report reaches its footer, the header of rptNaglowek is hidden and
        /// frmWydruk.ParamDrukNumeryKolumnStrN is cleared. Both objects come from DrukujZPodgladem.
        /// </summary>
        private void repDetale_StartSection(object sender, ReportEventArgs e)
        {
            if (e.Section == SectionTypeEnum.Footer)
            {
                rptNaglowek.Sections[SectionTypeEnum.Header].Visible = false;
                frmWydruk.ParamDrukNumeryKolumnStrN = false;
            }
        }
    }
}
