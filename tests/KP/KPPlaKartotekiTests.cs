using System;
using System.Linq;
using Infra.KP.Kadry.KPPLA;
using Xunit;

namespace Infra.Tests.KP
{
    /// <summary>
    /// Kartoteki płacowe (CntrlKPPla.PokazPlacoweKartoteki): okno wyboru osób z ewidencji XKP.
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
        public void KartotekiPlacowe_OknoZMenu_PokazujeOsoby()
        {
            string[] wiersze = WierszeOkna<FrmWyborOsobKPPLA>(typeof(CntrlKPPla), "PokazPlacoweKartoteki", "gridOknoWyboruKP", "NrEwid", "Nazwisko");
            Assert.Equal(new[] { "1|Nowak", "2|Kowalski" }, wiersze.OrderBy(w => w).ToArray());
        }
    }
}
