/*
 * Holds prebuilt report layouts and prints one of four report sets chosen by summation level and
 * variant. The constructor stores the permissions that DrukujZPodgladem later hands to FrmWydruk.
 * The conditions report is bound to ds.RobRapWyb. The header, number and detail reports picked for
 * the pair go to FrmWydruk. The detail report is bound and shown only if the window was not
 * cancelled.
 */
using System.Windows.Forms;
using Infra.Typy;
using Wydruki.Prezentacja;
using Infra.KP.Kadry.KPEKP_ABSENC.Model;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor.XKP;

namespace Infra.KP.Kadry.KPEKP_ABSENC
{
    public partial class RptWariantZbiorczy : Form
    {
        public RptWariantZbiorczy(Uprawnienia upr)
        {
            InitializeComponent();
            this.upr = upr;
        }

        #region DrukujZPodgladem

        public void DrukujZPodgladem(DSRobAbsencje ds, BindingSource bds, int wariant, int poziomSum, PrzedzialCzasu okres, IWin32Window oknoRodzica)
        {
            C1.Win.C1Report.C1Report rptTabelaNaglowkow = null;
            C1.Win.C1Report.C1Report rptTabelaNumerow = null;
            C1.Win.C1Report.C1Report rptDetale = null;
            // An empty DataMember gives a second binding source over bds; this same instance goes
            // to FrmWydruk and is later bound to the detail report.
            BindingSource bdsDetale = new BindingSource(bds, "");

            rptWarunkiRaportu.DataSource.Recordset = ds.RobRapWyb;
            // Only the values 1 and 2 are matched for each parameter; any other pair leaves all
            // three reports null.
            if (poziomSum == 1 && wariant == 1)    //SUM1 + wariant 1
            {
                rptTabelaNaglowkow = rptTabelaNaglowkowWariant11;
                rptTabelaNumerow = rptTabelaNumerowWariant11;
                rptDetale = rptDetaleWariant11;
            }
            else if (poziomSum == 2 && wariant == 1)    //SUM2 + wariant 1
            {
                rptTabelaNaglowkow = rptTabelaNaglowkowWariant21;
                rptTabelaNumerow = rptTabelaNumerowWariant21;
                rptDetale = rptDetaleWariant21;
            }
            else if (poziomSum == 1 && wariant == 2)    //SUM1 + wariant 2
            {
                rptTabelaNaglowkow = rptTabelaNaglowkowWariant12;
                rptTabelaNumerow = rptTabelaNumerowWariant12;
                rptDetale = rptDetaleWariant12;
            }
            else if (poziomSum == 2 && wariant == 2)    //SUM2 + wariant 2
            {
                rptTabelaNaglowkow = rptTabelaNaglowkowWariant22;
                rptTabelaNumerow = rptTabelaNumerowWariant22;
                rptDetale = rptDetaleWariant22;
            }

            var p = new FrmWydruk(oknoRodzica, upr, 
                XKPConst.SymbolModulu,
                "KP-RK-ABS",
                rptWarunkiRaportu,
                null, rptTabelaNaglowkow, rptTabelaNumerow, rptDetale, null,
                bdsDetale,
                new System.Collections.Generic.Dictionary<string, string>(),
                new string[0]);

            // When Anuluj is set, the method returns before any detail data is bound or anything
            // is shown.
            if (p.Anuluj) return;

            // The detail data is bound after the cancel check and before PokazSlownik runs.
            rptDetale.DataSource.Recordset = bdsDetale;

            p.PokazSlownik();

        }
        #endregion
    }
}
