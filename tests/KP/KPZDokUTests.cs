/*
 * Opens the document-set window through its controller and checks that choosing a contract type, a
 * contract kind and a pay system filters the grid down to the matching template. The constructor
 * adds one contract kind, one pay system and two templates that differ only in contract type ('2'
 * and '3'). A timer drives the modal window, reads the grid and then closes the window.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infra.Formy;
using Infra.KP.Kadry.KPZDOKU;
using Xunit;

namespace Infra.Tests.KP
{
    /// <summary>Zestawy dokumentów do umowy (CntrlKPZDokU, FrmKPZDokU) na tabeli KPZDokU.</summary>
    public class KPZDokUTests : KPBaza
    {
        public KPZDokUTests() : base("KP-DOK-DEF-ZESTAWY")
        {
            baza.PolBezW("insert into KPSlUmowy(TypUmowy, Kod, Nazwa, Oper, DataCzas) values ('2', 'UZ', 'Umowa zlecenia', 'JAN', '2024-01-01')");
            baza.PolBezW("insert into KPSlSysPl(SySlow, Kod, NazwaSkr, TerminWyp, Oper, DataCzas) values ('KP', 'G', 'Godzinowy', 10, 'JAN', '2024-01-01')");
            baza.PolBezW("insert into KPZDokU(TypUmowy, KodUmowy, SysWynagr, SymbolDok, TypDok, OpisDok, Oper, DataCzas) values ('2', 'UZ', 'G', 'UZ01', 'UC', 'Umowa zlecenia - wzór', 'JAN', '2024-01-01')");
            baza.PolBezW("insert into KPZDokU(TypUmowy, KodUmowy, SysWynagr, SymbolDok, TypDok, OpisDok, Oper, DataCzas) values ('3', 'UZ', 'G', 'UD01', 'UC', 'Umowa o dzieło - wzór', 'JAN', '2024-01-01')");
        }

        [Fact]
        public void ZestawyDokumentow_OknoZMenu_TypRodzajISystemPokazujaWzorce()
        {
            List<string> wiersze = new List<string>();
            // Windows Forms timer ticks run on the UI thread while the window's message loop runs,
            // which lets the handler reach the open window.
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                // The handler returns and waits for a later tick until a visible FrmKPZDokU
                // exists.
                FrmKPZDokU okno = Application.OpenForms.OfType<FrmKPZDokU>().FirstOrDefault(f => f.Visible);
                if (okno == null)
                    return;
                // Stopped first, so the body runs only once.
                zegar.Stop();
                ((ComboBox)okno.Controls.Find("cmbTypUmowy", true).Single()).SelectedIndex = 1;
                ((ComboBox)okno.Controls.Find("cmbUmowy", true).Single()).SelectedValue = "UZ";
                ((ComboBox)okno.Controls.Find("cmbWynagrodzenia", true).Single()).SelectedValue = "G";
                InfraFlexGrid siatka = (InfraFlexGrid)okno.Controls.Find("dg", true).Single();
                // Rows before Rows.Fixed are header rows and are skipped.
                for (int r = siatka.Rows.Fixed; r < siatka.Rows.Count; r++)
                    wiersze.Add(siatka[r, "TypUmowy"] + "|" + siatka[r, "SymbolDok"]);
                okno.Close();
            };
            zegar.Start();
            // Both controller calls go through reflection: DajUchwyt is called statically with
            // upr, and PokazZestawyDokumentow is called on the object it returns.
            object cntrl = typeof(CntrlKPZDokU).GetMethod("DajUchwyt").Invoke(null, new object[] { upr });
            // wiersze is filled only by the tick handler, so the test relies on this call coming
            // back after the handler has closed the window.
            typeof(CntrlKPZDokU).GetMethod("PokazZestawyDokumentow").Invoke(cntrl, new object[0]);
            zegar.Dispose();
            // With combo index 1 and kind UZ, only the type-'2' template UZ01 may remain; the
            // type-'3' UD01 is filtered out.
            Assert.Equal(new[] { "2|UZ01" }, wiersze);
        }
    }
}
