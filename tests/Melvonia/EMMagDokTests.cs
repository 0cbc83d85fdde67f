/*
 * Tests the dictionary that links warehouses to document types. The constructor writes warehouses,
 * a plant, document definitions in XSDok and an operation name with SQL. Tests then add EMMagDok
 * rows through the controller and read the columns derived from those tables: warehouse, document,
 * plant and operation names. They also read an action text worked out from each document's
 * receipt, issue and special fields.
 */
using System;
using System.Linq;
using Infra.Formy;
using Infra.NEM;
using Xunit;

namespace Infra.Tests.Melvonia
{
    /// <summary>Słownik dokumentów w magazynach (CntrlEMMagDok) za logowaniem, na bazie zastępczej.</summary>
    public class EMMagDokTests : MelvoniaBaza
    {
        public EMMagDokTests() : base("EM-SLOW-DOKMAG", "EM-SLOW-DOKMAG-*")
        {
            // M01 points to plant Z1, and PZ to operation P1, so the list can show "Zakład 1" and
            // the dataset can show "Zakup".
            baza.PolBezW("insert into EMMagazyny(OkresO, SyMag, NaMag, SyZak, MetodaWyceny) values (1, 'M01', 'Magazyn główny', 'Z1', '2')");
            baza.PolBezW("insert into EMMagazyny(OkresO, SyMag, NaMag, MetodaWyceny) values (1, 'M02', 'Magazyn surowców', '4')");
            baza.PolBezW("insert into XZaklady(OkresO, SyZak, NaZak, Lokalizacja) values (1, 'Z1', 'Zakład 1', 'Poznań')");
            baza.PolBezW("insert into XSDok(OkresO, SyDok, SymbolModulu, NaDok, SyOperacji, PrzychFun, RozchFun, Specj) values (1, 'PZ', 'NEM', 'Przyjęcie zewnętrzne', 'P1', '+', ' ', 0)");
            baza.PolBezW("insert into XSDok(OkresO, SyDok, SymbolModulu, NaDok, PrzychFun, RozchFun, Specj) values (1, 'WZ', 'NEM', 'Wydanie zewnętrzne', ' ', '+', 0)");
            baza.PolBezW("insert into XParDok(OkresO, SyOperacji, NaOperacji) values (1, 'P1', 'Zakup')");
        }

        /// <summary>
        /// Active rows in period 1 for module NEM; only warehouse, document and description vary.
        /// </summary>
        private static EMMagDok Dok(string syMag, string syDok, string opis)
        {
            return new EMMagDok(1, syMag, syDok, "NEM", true, opis, "JAN", DateTime.Now);
        }

        [Fact]
        public void PokazSlownik_DopiszZmienZnajdzUsun()
        {
            CntrlEMMagDok cntrl = CntrlEMMagDok.DajUchwyt(upr);
            cntrl.DodajInt(Dok("M01", "PZ", "przyjęcia"));
            cntrl.DodajInt(Dok("M02", "WZ", "wydania"));
            int wierszy = -1;
            string nazwa = null;
            // The handler reads the record count and the first data row, then closes the form.
            Func<Exception> blad = GdyOkno<FrmEMMagDokZakladki>(okno =>
            {
                InfraFlexGrid siatka = Kontrolka<InfraFlexGrid>(okno, "dgMagazyny");
                wierszy = siatka._LiczbaRekordow;
                nazwa = siatka[siatka.Rows.Fixed, "NaMag"] + "|" + siatka[siatka.Rows.Fixed, "NaDok"] + "|" + siatka[siatka.Rows.Fixed, "Dzialanie"] + "|" + siatka[siatka.Rows.Fixed, "NaZak"];
                okno.Close();
            });

            Uruchom(typeof(CntrlEMMagDok), "PokazSlownik");

            Assert.Null(blad());
            Assert.Equal(2, wierszy);
            // "Zwiększa przychody" follows from PZ having '+' as its receipt function.
            Assert.Equal("Magazyn główny|Przyjęcie zewnętrzne|Zwiększa przychody|Zakład 1", nazwa);
            Assert.True(cntrl.CzySymbolDokumetuWystepuje(1, "PZ"));

            EMMagDok zmieniony = Dok("M01", "PZ", "przyjęcia z zakupu");
            // The key matches the stored row, and only the description and active flag differ, so
            // ModyfikujInt updates that row.
            zmieniony.aktywny = false;
            cntrl.ModyfikujInt(zmieniony);
            DSEMMagDokMod ds = cntrl.DajWszystko(new DSEMMagDokMod(), 1);
            DSEMMagDokMod.EMMagDokRow w = ds.EMMagDok.FindByOkresOSyMagSyDok(1, "M01", "PZ");
            Assert.Equal("przyjęcia z zakupu", w.Opis);
            Assert.False(w.Aktywny);
            // NaOperacji reaches the row through PZ's SyOperacji P1 and the XParDok entry for it.
            Assert.Equal("Zakup", w.NaOperacji);

            cntrl.Usun(EMMagDok.DajObiekt(1, "M01", "PZ"));
            // Only M01 had PZ, so after the delete the symbol is gone from period 1.
            Assert.False(cntrl.CzySymbolDokumetuWystepuje(1, "PZ"));
            // Reuses the earlier dataset; a single row, M02 with WZ, remains.
            Assert.Single(cntrl.DajWszystko(ds, 1).EMMagDok);
            Assert.Empty(komunikaty);
        }

        [Fact]
        public void SymbolDokumentu_WystepujeWOkresieWKtorymkolwiekMagazynie()
        {
            CntrlEMMagDok cntrl = CntrlEMMagDok.DajUchwyt(upr);
            // A null description is accepted.
            cntrl.DodajInt(Dok("M02", "WZ", null));

            Assert.True(cntrl.CzySymbolDokumetuWystepuje(1, "WZ"));
            // The check is per period, and the row exists only in period 1.
            Assert.False(cntrl.CzySymbolDokumetuWystepuje(2, "WZ"));
            Assert.True(EMMagDok.CzyIstnieje(1, "M02", "WZ"));
            // Existence is checked per warehouse and document pair.
            Assert.False(EMMagDok.CzyIstnieje(1, "M01", "WZ"));
            // Ta sama para magazyn-dokument w okresie po raz drugi: klucz tabeli jej nie przyjmie.
            Assert.ThrowsAny<Exception>(() => cntrl.DodajInt(Dok("M02", "WZ", "drugi raz")));
        }

        [Fact]
        public void Dzialanie_WgFunkcjiPrzychodowIRozchodowDokumentu()
        {
            // IN has Specj 1 with blank functions; KP has '-' for receipts and '+' for issues.
            baza.PolBezW("insert into XSDok(OkresO, SyDok, SymbolModulu, NaDok, PrzychFun, RozchFun, Specj) values (1, 'IN', 'NEM', 'Inwentaryzacja', ' ', ' ', 1)");
            baza.PolBezW("insert into XSDok(OkresO, SyDok, SymbolModulu, NaDok, PrzychFun, RozchFun, Specj) values (1, 'KP', 'NEM', 'Korekta', '-', '+', 0)");
            CntrlEMMagDok cntrl = CntrlEMMagDok.DajUchwyt(upr);
            // XX has no XSDok definition, yet it is still added.
            foreach (string dok in new[] { "PZ", "WZ", "IN", "KP", "XX" })
                cntrl.DodajInt(Dok("M01", dok, null));

            DSEMMagDokMod ds = cntrl.DajWszystko(new DSEMMagDokMod(), 1);

            // Specj 1 gives the special-operation text. Receipt '-' gives a decrease of receipts
            // even though the issue function is '+'. Receipt '+' gives an increase of receipts,
            // and a blank receipt with issue '+' gives an increase of issues. A missing definition
            // gives the error text.
            Assert.Equal(
                new[] { "IN:Operacja specjalna", "KP:Zmniejsza przychody", "PZ:Zwiększa przychody", "WZ:Zwiększa rozchody", "XX:Błędna definicja działania" },
                ds.EMMagDok.OrderBy(r => r.SyDok).Select(r => r.SyDok + ":" + r.Dzialanie).ToArray());
        }
    }
}
