/*
 * Checks that the person-selection windows of employment and of the electronic work record, opened
 * through their controllers, list the persons of the XKP register from the database. The
 * constructor adds the register header and two persons. The base helper WierszeOkna returns the
 * number, surname and first name columns of the window's grid.
 */
using Infra.GarmeTor.XKP;
using Infra.KP.Kadry.KPEKP;
using Infra.KP.Kadry.KPZATR;
using Xunit;

namespace Infra.Tests.KP
{
    /// <summary>
    /// Okna wyboru osób zatrudnienia (CtrlKPZATR.OknoWyboruOsobKPZATR) i elektronicznej karty pracy
    /// (CtrlKPEKP.OknoWyboruOsobKPEKP) z funkcji menu: osoby ewidencji XKP z bazy.
    /// </summary>
    public class KPZatrudnienieMenuTests : KPBaza
    {
        public KPZatrudnienieMenuTests() : base("KP-ZATR-UP", "KP-EKP-OKNO")
        {
            baza.PolBezW("insert into XNagObEw(SySlow, Kategoria, CechaKat, LpPrezentacji, NzSlow, KlasaDanych, NzKlasyDanych, TypSymb, DlSymbInst, DlSymbUzyt, CzySymbWgStrukt, KonstrukcjaWykazu, Opis, ZakresOd, ZakresDo, NrAuto, PodzOkresy, Tabela, SymbolModulu, Akceptacja, UdostepnioneFK, OperA, DataCzasA, Obraz, Oper, DataCzas)"
                + " values ('XKP', 'X', 'S', 1, 'Ewidencja osób', '', '', 'N', 7, 7, 0, 'T', '', '1', '9999', 0, 0, '', 'KP', 1, 0, 'JAN', '2024-01-01', '9999999', 'JAN', '2024-01-01')");
            // Both persons use SySlow 'XKP', the same register key as the header row above.
            baza.PolBezW("insert into XKOP(SySlow, NrEwid, Status, Nazwisko, Imie1, Imie2) values ('XKP', 1, 'P', 'Kowalski', 'Jan', '')");
            baza.PolBezW("insert into XKOP(SySlow, NrEwid, Status, Nazwisko, Imie1, Imie2) values ('XKP', 2, 'P', 'Nowak', 'Anna', '')");
        }

        [Fact]
        public void Zatrudnienie_OknoWyboru_PokazujeOsoby()
        {
            // Expected rows in number order, person 1 then person 2.
            Assert.Equal(new[] { "1|Kowalski|Jan", "2|Nowak|Anna" },
                WierszeOkna<OknoWyborOsobKPZATR>(typeof(CtrlKPZATR), "OknoWyboruOsobKPZATR", "gridOknoWyboruKP", "NrEwid", "Nazwisko", "Imie1"));
        }

        [Fact]
        public void KartaPracy_OknoWyboru_PokazujeOsoby()
        {
            Assert.Equal(new[] { "1|Kowalski|Jan", "2|Nowak|Anna" },
                WierszeOkna<OknoWyborOsobKPEKP>(typeof(CtrlKPEKP), "OknoWyboruOsobKPEKP", "gridOknoWyboruKP", "NrEwid", "Nazwisko", "Imie1"));
            // The work-record window must also open without any message being collected.
            Assert.Empty(komunikaty);
        }
    }
}
