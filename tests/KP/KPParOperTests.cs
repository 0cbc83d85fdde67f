/*
 * Tests operator parameters in CtrlKPParOper, which sit over the system values in KPParGlob. One
 * test opens the window by reflection and reads the expanded grid on the first visible tick; the
 * other calls GetData and Zapis directly to set an own value and then clear it.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infra.Formy;
using Infra.GarmeTor;
using Infra.KP.Kadry;
using Xunit;

namespace Infra.Tests.KP
{
    /// <summary>Parametry operatora modułu kadr i płac (CtrlKPParOper) na parametrach KPParGlob.</summary>
    public class KPParOperTests : KPBaza
    {
        public KPParOperTests() : base("KP-PAR-WYKAZ")
        {
            // A single system parameter, GFDNIURL = 26, for period 1.
            baza.PolBezW("insert into KPParGlob(OkresO, SyParam, Typ, NaParam, SyGrupy, NaGrupy, TekstParam, Status, Aktywna, Oper, DataCzas)"
                + " values (1, 'GFDNIURL', 'N', 'Dni urlopu', 'GFOBL', 'Parametry obliczeń', '26', 'usr', 1, 'ADM', '2024-01-01')");
        }

        [Fact]
        public void ParametryOperatora_OknoZMenuPokazujeParametrSystemu()
        {
            string[] wiersze = null;
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                FrmXParGlob okno = Application.OpenForms.OfType<FrmXParGlob>().FirstOrDefault(f => f.Visible);
                if (okno == null)
                    return;
                // Stopped at once so the grid is read only on one tick.
                zegar.Stop();
                InfraFlexGrid siatka = (InfraFlexGrid)okno.Controls.Find("dgMain", true).Single();
                // "Rozwiń wszystkie wiersze": pod grupą parametr z wartością.
                ((ToolStrip)okno.Controls.Find("tlsToolStrip", true).Single()).Items["tbtExpand"].PerformClick();
                DataGridView widok = siatka;
                // Drops only rows where both columns are empty; a group header still shows as
                // "GFOBL=".
                wiersze = widok.Rows.Cast<DataGridViewRow>().Where(w => w.Visible).Select(w => w.Cells[siatka.Cols["SyParam"].Index].FormattedValue
                    + "=" + w.Cells[siatka.Cols["TekstParam"].Index].FormattedValue).Where(t => t != "=").ToArray();
                okno.Close();
            };
            zegar.Start();
            object cntrl = typeof(CtrlKPParOper).GetMethod("DajUchwyt").Invoke(null, new object[] { upr });
            typeof(CtrlKPParOper).GetMethod("PokazSlownik", new System.Type[0]).Invoke(cntrl, new object[0]);
            zegar.Dispose();
            Assert.Equal(new[] { "GFOBL=", "GFDNIURL=26" }, wiersze);
        }

        [Fact]
        public void ParametryOperatora_WartoscWlasnaZastepujeSystemowa_PustaPrzywracaSystemowa()
        {
            CtrlKPParOper cntrl = CtrlKPParOper.DajUchwyt(upr);
            DSXParGlob ds = new DSXParGlob();
            cntrl.GetData(ds);
            // Row 0 is GFDNIURL, the row whose value 26 comes back after clearing.
            ds.XParGlob[0].TekstParam = "20";
            cntrl.Zapis(ds);
            cntrl.GetData(ds);
            Assert.Equal("20", ds.XParGlob[0].TekstParam);
            // Saving an own value for operator JAN sets the row's Status to "usr-JAN" and shows 20
            // instead of the system 26.
            Assert.Equal("usr-JAN", ds.XParGlob[0].Status);

            ds.XParGlob[0].TekstParam = "";
            cntrl.Zapis(ds);
            cntrl.GetData(ds);
            Assert.Equal("26", ds.XParGlob[0].TekstParam);
            // Clearing the own value removes the operator's row entirely and the system value 26
            // shows again.
            Assert.Equal(0, baza.PolDajInt("select count(*) from KPParOper"));
        }
    }
}
