/*
 * Runs posting of MAGIC documents through the main window's Run. The documents waiting in
 * XIDokNagDoD and XIPozDoD must end up as an FK proof header and one entry per position, and every
 * position must be flagged as posted. It also checks that the amount definition in force on a
 * given date is the one started most recently.
 */
using System;
using System.Collections;
using System.Reflection;
using Infra.Formy;
using Infra.GarmeTor;
using Infra.Tests.Bazy;
using Infra.Tests.GarmeTor.Kontrahenci;
using Xunit;

namespace Infra.Tests.GarmeTor.NFK
{
    /// <summary>
    /// Księguj MAGIC przez interfejs zewnętrzny: ExternalInterfaceLocalObject.Ksieguj woła przez Run okna głównego
    /// CntrlObceSystemy.DekretacjaMagic z NFK.dll, który dokumenty czekające w XIDokNagDoD/XIPozDoD zapisuje jako
    /// dowody i dekrety okresu i oznacza pozycje jako zaksięgowane.
    /// </summary>
    public class DekretacjaMagicTests : KontrahenciBaza
    {
        [Fact]
        public void Ksieguj_PrzezRunFrmInfra_ZapisujeDowodIDekretyIOznaczaPozycje()
        {
            BazaTestowa.FolderProgramuJakInfraExe();
            // Document FV/1 in register RS, period 1, to be posted as proof M/1.
            baza.PolBezW("insert into XIDokNagDoD(OkresO, Rok, Mies, SyDokumentu, SyRejestru, DokNr, DowodNr, Tresc, SySlow, Analityka) values (1, 2024, 3, 'FV', 'RS', 'FV/1', 'M/1', 'Sprzedaż', 'K01', 'ABC')");
            // Two unposted positions, net 100 and VAT 23, each with a debit and credit account.
            baza.PolBezW("insert into XIPozDoD(Rok, NrDokumentu, LpPozDok, CzyZaksFK, Kwota1, Tresc1, KontoWN, KontoMA) values (2024, 'FV/1', 1, 0, 100, 'netto', '201-1', '700')");
            baza.PolBezW("insert into XIPozDoD(Rok, NrDokumentu, LpPozDok, CzyZaksFK, Kwota1, Tresc1, KontoWN, KontoMA) values (2024, 'FV/1', 2, 0, 23, 'VAT', '201-1', '221')");

            using (FrmInfra frm = new FrmInfra(true, false, "JAN", "x", null, null, null, null, null, null))
            {
                // The private licence and rights fields are set directly, so Run sees a logged-in
                // Infra licence and the test operator's rights.
                Licencja infra = new Licencja("Infra%1%2099-12-31") { zalogowany = true };
                typeof(FrmInfra).GetField("licencje", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(frm, new Hashtable { { "Infra", infra } });
                typeof(FrmInfra).GetField("upr", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(frm, upr);
                // Reading Handle creates the main window's handle before Run.
                System.IntPtr uchwyt = frm.Handle;
                // Jak ExternalInterfaceLocalObject.Ksieguj(okres, oper) (kanał interfejsu zewnętrznego otwiera już test
                // ExternalConnector, a w procesie może być jeden): Run okna głównego, potem wynik logiczny.
                frm.Run("NFK.dll", "Infra.NFK.ObceSystemy.CntrlObceSystemy", "DekretacjaMagic", "JAN", "1", null);
                bool wynik = frm.GetBoolResult();
                Assert.Empty(komunikaty);
                Assert.True(wynik);
            }

            // The proof header is stored with source MAGIC, register RS and operator JAN.
            Assert.Equal("MAGIC|RS|JAN", baza.PolDajStr("select SyDanych || '|' || SyRejestru || '|' || Oper from FKDowNag where OkresO=1 and DowodNr='M/1'"));
            // Entries are joined in entry-number order with amounts cast to int, so position 1
            // gives "201-1|700|100" and position 2 gives "201-1|221|23".
            Assert.Equal("201-1|700|100;201-1|221|23", baza.PolDajStr("select group_concat(KontoWN || '|' || KontoMA || '|' || cast(DekretKwotaWN as int), ';') from (select * from FKDekrety where DowodNr='M/1' order by NrDekretu)"));
            // No position is left unposted.
            Assert.Equal(0, baza.PolDajInt("select count(*) from XIPozDoD where CzyZaksFK=0"));
            Assert.Empty(komunikaty);
        }

        [Fact]
        public void KwotaDokumentuObcego_NaDzien_DefinicjaOstatnioRozpoczeta()
        {
            // The test creates the amounts table itself before writing definitions to it.
            baza.PolBezW("create table XIDokObceKwoty (OkresO smallint, GrupaDokRodzSystemu char(1), PodgrupaNrSystemu char(1), OdDnia datetime, NaglCzyPozycja char(1), NrKwoty smallint, OpisKwoty varchar(60), KwotaDoDekretacjiFK varchar(30), SyKlasyfikacjiKwotyFK varchar(10), PozEwVat varchar(10), Oper varchar(20), DataCzas datetime, "
                + "primary key (OkresO, GrupaDokRodzSystemu, PodgrupaNrSystemu, OdDnia, NaglCzyPozycja, NrKwoty))");
            new XIDokObceKwoty(1, 'F', '1', new DateTime(2023, 1, 1), 'N', 1, "Netto 2023", "K1", "", null, "JAN", DateTime.Now).Dopisz();
            new XIDokObceKwoty(1, 'F', '1', new DateTime(2024, 1, 1), 'N', 1, "Netto 2024", "K1", "", null, "JAN", DateTime.Now).Dopisz();

            // On 2024-06-30 both definitions have started; the one from 2024-01-01 is the latest,
            // so its description is returned.
            Assert.Equal("Netto 2024", XIDokObceKwoty.DajObiektMaxOdDnia(1, 'F', '1', new DateTime(2024, 6, 30), 'N', 1).opisKwoty);
        }
    }
}
