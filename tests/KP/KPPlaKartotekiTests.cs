using System;
using System.Linq;
using System.Windows.Forms;
using Infra.GarmeTor.XKP;
using Infra.KP.Kadry.KPPLA;
using Infra.KP.Kadry.KPPLA_STALE;
using Xunit;

namespace Infra.Tests.KP
{
    /// <summary>
    /// Kartoteki płacowe (CntrlKPPla.PokazPlacoweKartoteki): okno wyboru osób z ewidencji XKP; wykaz składników stałych
    /// (KPPLA_STALE_DRUK) umów o pracę podstawowych, trwających w dniu wykazu.
    /// </summary>
    public class KPPlaKartotekiTests : KPBaza
    {
        public KPPlaKartotekiTests() : base("KP-PLA-OKNO")
        {
            baza.PolBezW("insert into XFirmaCechy(OkresO, SySlow, SyPodm, NaSkrFirmy, NIP, Regon, Aktywny) values (1, 'XFC', 'F1', 'Firma', '525-000-00-00', '010000000', 1)");
            baza.PolBezW("insert into XKOP(SySlow, NrEwid, Status, Nazwisko, Imie1, Imie2) values ('XKP', 1, 'P', 'Nowak', 'Anna', '')");
            baza.PolBezW("insert into XKOP(SySlow, NrEwid, Status, Nazwisko, Imie1, Imie2) values ('XKP', 2, 'P', 'Kowalski', 'Jan', '')");
            baza.PolBezW("insert into KPKOP(SySlow, NrEwid) values ('XKP', 1)");
            baza.PolBezW("insert into KPKOP(SySlow, NrEwid) values ('XKP', 2)");
        }

        [Fact]
        public void WykazSkladnikowStalych_ZMenu_PodgladZeSkladnikamiUmowTrwajacych()
        {
            baza.PolBezW("insert into XOkresyModuly(SymbolModulu, OkresO, Rok, Mies, Status, OperOtw, DataOtw, Oper, DataCzas) values (@0, 1, 2024, 3, 'O', 'JAN', '2024-01-01', 'JAN', '2024-01-01')", XKPConst.SymbolModulu, System.Data.DbType.AnsiString, XKPConst.SymbolModulu.Length);
            baza.PolBezW("insert into KPOkresySprawozdawcze(OkresO, Rok, Mies, Status) values (1, 2024, 3, 'O')");
            baza.PolBezW("insert into XZaklady(OkresO, SySlow, SyZak, NaZak) values (1, 'XSZ', 'Z1', 'Zakład 1')");
            baza.PolBezW("insert into XSlSkPl(KodSkl, SySlowSkPl, NazwaSkr, TypSkPl) values ('DS', 'XSP', 'Dodatek stażowy', 'DOD')");
            foreach (int nrEwid in new[] { 1, 2 })
            {
                baza.PolBezW("insert into KPKUPiC(TypUmowy, NrEwid, NrUmowy, PodstDodat, DataUmowyOd, DataZakoncz) values ('1', @0, 'U1', 'P', '2020-01-01', @1)",
                    nrEwid, System.Data.DbType.Int32, 4, nrEwid == 2 ? (object)new DateTime(2023, 12, 31) : DBNull.Value, System.Data.DbType.DateTime, 8);
                baza.PolBezW("insert into KPKHP(NrEwid, TypUmowy, NrUmowy, DataZmiany, TypZmiany, Zaklad) values (@0, '1', 'U1', '2020-01-01', 'U', 'Z1')", nrEwid, System.Data.DbType.Int32, 4);
                baza.PolBezW("insert into KPStaleSkladniki(TypUmowy, NrEwid, NrUmowy, KodSkladnika, OdDnia, Wartosc, SyWaluty, IndeksK, Kategor, CzyWartoscWgTabeli) values ('1', @0, 'U1', 'DS', '2020-01-01', 250, 'PLN', 0, '', 0)",
                    nrEwid, System.Data.DbType.Int32, 4);
            }
            string[] wiersze = null;
            int widoczne = 0;
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                // OK, gdy okno jest już chwilę pokazane.
                FrmPlaStaleDruk okno = Application.OpenForms.OfType<FrmPlaStaleDruk>().FirstOrDefault(f => f.Visible);
                if (okno != null && ++widoczne == 4)
                    ((Button)okno.Controls.Find("btnOK", true).Single()).PerformClick();
            };
            zegar.Start();
            CntrlKPPla.DajUchwyt(upr).KPPLA_STALE_DRUK();
            zegar.Dispose();
            RptPlaStaleDruk podglad = Application.OpenForms.OfType<RptPlaStaleDruk>().Single();
            wiersze = podglad.Controls.OfType<DataGridView>().Single().Rows.Cast<DataGridViewRow>()
                .Select(r => string.Join("|", r.Cells["NrEwidStr"].Value, r.Cells["KodNazwaSkl"].Value, Convert.ToDecimal(r.Cells["Wartosc"].Value).ToString(System.Globalization.CultureInfo.InvariantCulture))).ToArray();
            podglad.Close();
            Assert.Empty(komunikaty);
            // Umowa Kowalskiego (2) zakończona w 2023 r. nie wchodzi do wykazu.
            Assert.Equal(new[] { "1|DS       Dodatek stażowy|250" }, wiersze);
        }

        [Fact]
        public void KartotekiPlacowe_OknoZMenu_PokazujeOsoby()
        {
            string[] wiersze = WierszeOkna<FrmWyborOsobKPPLA>(typeof(CntrlKPPla), "PokazPlacoweKartoteki", "gridOknoWyboruKP", "NrEwid", "Nazwisko");
            Assert.Equal(new[] { "1|Nowak", "2|Kowalski" }, wiersze.OrderBy(w => w).ToArray());
        }
    }
}
