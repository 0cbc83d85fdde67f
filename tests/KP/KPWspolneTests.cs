using System.Linq;
using Infra.KP.Wspolne.Logika;
using Infra.KP.Wspolne.Model;
using Xunit;

namespace Infra.Tests.KP
{
    /// <summary>
    /// Lista osób do wyboru (CntrlKPWspolne.DajListeOsobDoWyboru, okno FrmWyborOsob): osoby ewidencji XKP z komórką
    /// z ostatniej zmiany umowy (typ U lub A) i znacznikiem, że wszystkie umowy o pracę są zakończone.
    /// </summary>
    public class KPWspolneTests : KPBaza
    {
        [Fact]
        public void ListaOsobDoWyboru_KomorkaZOstatniejZmianyIZakonczoneUmowy()
        {
            baza.PolBezW("insert into KPSlKOrg(SySlow, Kod, Nazwa, NazwaSkr) values ('XSK', 'K01', 'Dział kadr', 'Kadry')");
            baza.PolBezW("insert into KPSlKOrg(SySlow, Kod, Nazwa, NazwaSkr) values ('XSK', 'K02', 'Księgowość', 'Ksieg')");
            baza.PolBezW("insert into XKOP(SySlow, NrEwid, Status, Nazwisko, Imie1, Imie2) values ('XKP', 1, 'P', 'Nowak', 'Anna', '')");
            baza.PolBezW("insert into XKOP(SySlow, NrEwid, Status, Nazwisko, Imie1, Imie2) values ('XKP', 2, 'O', 'Kowalski', 'Jan', 'Piotr')");
            baza.PolBezW("insert into XKOP(SySlow, NrEwid, Status, Nazwisko, Imie1, Imie2) values ('XXX', 3, 'P', 'Obcy', 'Adam', '')");
            // Osoba 1: przyjęta do K01, potem aneksem przeniesiona do K02; jedyna umowa o pracę zakończona.
            baza.PolBezW("insert into KPKHP(NrEwid, TypUmowy, NrUmowy, DataZmiany, TypZmiany, Komorka) values (1, '1', '1', '2024-01-01', 'U', 'K01')");
            baza.PolBezW("insert into KPKHP(NrEwid, TypUmowy, NrUmowy, DataZmiany, TypZmiany, Komorka) values (1, '1', '1', '2024-06-01', 'A', 'K02')");
            baza.PolBezW("insert into KPKUPiC(TypUmowy, NrEwid, NrUmowy, DataUmowyOd, DataZakoncz) values ('1', 1, '1', '2024-01-01', '2024-09-30')");
            // Osoba 2: umowa o pracę trwa.
            baza.PolBezW("insert into KPKUPiC(TypUmowy, NrEwid, NrUmowy, DataUmowyOd) values ('1', 2, '1', '2024-03-01')");

            DSListaOsob osoby = new DSListaOsob();
            new CntrlKPWspolne(upr).DajListeOsobDoWyboru(osoby.XKOP);

            Assert.Equal(new[] { "1|Nowak|K02|Księgowość|1", "2|Kowalski|||0" },
                osoby.XKOP.Select(o => o.NrEwid + "|" + o.Nazwisko + "|" + (o.IsKPKHPKomorkaNull() ? "" : o.KPKHPKomorka)
                    + "|" + (o.IsKPSlKOrgNazwaNull() ? "" : o.KPSlKOrgNazwa) + "|" + o.KPKUPiCCzyZakonczona).ToArray());
        }
    }
}
