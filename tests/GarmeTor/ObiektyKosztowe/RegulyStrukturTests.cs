/*
 * Checks the rules around organisational structures. These cover valid symbol members, member
 * tables and columns that follow the symbol's table, uniqueness of segment elements, and header
 * ranges. They also cover saving and reloading the structure-model tree, and deleting or copying
 * models shared between modules. Each test seeds its data through the entity classes or SQL, on
 * top of the two headers the base class adds.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using Infra.GarmeTor;
using Xunit;

namespace Infra.Tests.GarmeTor.ObiektyKosztowe
{
    /// <summary>Reguły: człony struktury symbolu, unikalność elementów, drzewo modelu struktury organizacyjnej.</summary>
    public class RegulyStrukturTests : ObiektyKosztoweBaza
    {
        /// <summary>
        /// The parent is given by segment number, dictionary and code, which are 0 and empty for a
        /// top node; lp is passed twice, before and after the two null dates.
        /// </summary>
        private static XSODef Wezel(int lp, int nrSegmPop, string sySlowPop, string kodPop, string sySlow, string kod, string adresPop)
        {
            return new XSODef(1, 1, lp, nrSegmPop, sySlowPop, kodPop, sySlow, kod, adresPop, XSODef.NullData, XSODef.NullData, lp, 0m, "JAN", DateTime.Now);
        }

        [Theory]
        [InlineData(CntrlXStruSymbCzl.FunkcjaRok, 2, 3, "", 'N', true)]
        [InlineData(CntrlXStruSymbCzl.FunkcjaRok, 2, 4, "", 'N', false)]
        [InlineData(CntrlXStruSymbCzl.FunkcjaRok, 4, 1, "", 'A', false)]
        [InlineData(CntrlXStruSymbCzl.FunkcjaSlownik, 3, 2, "XStanKosz", 'A', true)]
        [InlineData(CntrlXStruSymbCzl.FunkcjaSlownik, 3, 1, "", 'A', false)]
        [InlineData(CntrlXStruSymbCzl.FunkcjaManualnie, 5, 1, "", 'A', true)]
        [InlineData(CntrlXStruSymbCzl.FunkcjaManualnie, 5, 2, "", 'A', false)]
        [InlineData(CntrlXStruSymbCzl.FunkcjaManualnie, 9, 1, "", 'A', false)]
        public void CzlonStruktury_Reguly(string funkcja, int dl, int odZnaku, string tablica, char typ, bool poprawny)
        {
            // SprawdzCzlon returns null when it accepts a member, so comparing with null gives the
            // expected flag; the symbol length is 8 in every case. From the data: a year of length
            // 2 passes from position 3 but not 4; a dictionary member needs a table name; a manual
            // member of length 5 passes from position 1 but not 2, and length 9 fails.
            Assert.Equal(poprawny, FrmXStruSymbCzlDM.SprawdzCzlon(funkcja, dl, 8, odZnaku, tablica, typ) == null);
        }

        [Fact]
        public void CzlonStruktury_TabliceIKolumnyWgTablicySymbolu()
        {
            CntrlXStruSymbCzl c = CntrlXStruSymbCzl.DajUchwyt(uprSO);
            // EMKAIM offers the warehouse table while XSZlec does not, and XSlKth is rejected with
            // ArgumentException.
            Assert.Contains(CntrlXStruSymbCzl.TablicaEMMagazyny, c.DajNazwyTabelDlaTabeliSymbolu("EMKAIM"));
            Assert.DoesNotContain(CntrlXStruSymbCzl.TablicaEMMagazyny, c.DajNazwyTabelDlaTabeliSymbolu("XSZlec"));
            Assert.Equal("SyStan", c.DajKodKolumnyCzlonu(CntrlXStruSymbCzl.TablicaXStanKosz));
            Assert.Throws<ArgumentException>(() => c.DajNazwyTabelDlaTabeliSymbolu("XSlKth"));
            Assert.Equal("Stanowiska kosztów", c.DajNagObEwDlaTabeli(CntrlXStruSymbCzl.TablicaXStanKosz).nzSlow);
        }

        [Fact]
        public void ElementSegmentu_KodUnikalnyWSegmencieIOkresie()
        {
            new XSlowSO("SDZ", 1, "01", "Zarząd", "", false, "JAN", DateTime.Now).Dopisz();
            Assert.ThrowsAny<Exception>(() => new XSlowSO("SDZ", 1, "01", "Inny", "", false, "JAN", DateTime.Now).Dopisz());
            // The same code 01 is accepted in another dictionary (SPI) and in another period (2),
            // so uniqueness covers dictionary, period and code together, and the first row keeps
            // its name.
            Naglowek("SPI", 'S', "Piony", 'A', 3);
            new XSlowSO("SPI", 1, "01", "Pion", "", false, "JAN", DateTime.Now).Dopisz();
            new XSlowSO("SDZ", 2, "01", "Zarząd 2025", "", false, "JAN", DateTime.Now).Dopisz();
            Assert.Equal("Zarząd", XSlowSO.DajObiekt("SDZ", 1, "01").nazwaSkr);
        }

        [Fact]
        public void NaglowekModulow_TeSameDaneCoDictionaryHeader()
        {
            Naglowek("SNR", 'S', "Numerowane", 'N', 4);
            // Leading zeros and an empty upper bound are written directly. The expected reading
            // trims "007" to "7" and fills the empty bound with ten nines, so "010" is in range
            // and "005" lies below 7.
            baza.PolBezW("update XNagObEw set ZakresOd='007', ZakresDo='' where SySlow='SNR'");
            XNagObEw n = XNagObEw.DajXNagObEw("SNR");
            Assert.Equal("Numerowane", n.nzSlow);
            Assert.Equal("7", n.ZakresOd);
            Assert.Equal("9999999999", n.ZakresDo);
            Assert.True(n.CzySymbolWZakresie("010"));
            Assert.False(n.CzySymbolWZakresie("005"));
            Assert.Null(XNagObEw.DajXNagObEw("ZZZ"));
        }

        /// <summary>
        /// Zapis drzewa: węzły spoza listy zapisanych znikają, nowe dochodzą; odczyt daje rodziców
        /// przed dziećmi; elementy segmentu i ich nazwy ze słownika segmentu.
        /// </summary>
        [Fact]
        public void DrzewoModelu_ZapisOdczytIElementy()
        {
            new XSlowSO("SDZ", 1, "01", "Zarząd", "", false, "JAN", DateTime.Now).Dopisz();
            new XSlowSO("SDZ", 1, "02", "Produkcja", "", false, "JAN", DateTime.Now).Dopisz();
            new XStanKosz(1, "XST", "Z1", "ST01", "Tokarnia", "", false, "", true, "A", "JAN", DateTime.Now).Dopisz();
            // The list entry is model 1 of period 1; the XSOUser link of module NEM starts with
            // type '0', and the save below is expected to change it to '1'.
            XSOWykaz wykaz = new XSOWykaz(1, 1, "NEM", "Model", "R", "JAN", DateTime.Now);
            wykaz.Dopisz();
            new XSOUser(1, 1, '0', "NEM", "JAN", DateTime.Now).Dopisz();
            CntrlXSODef c = CntrlXSODef.DajUchwyt(uprSO);
            List<XSOModel> segmenty = new List<XSOModel>
            {
                new XSOModel(1, 1, 1, 'X', "SDZ", 200, 10, 100, "JAN", DateTime.Now),
                new XSOModel(1, 1, 2, 'X', "XST", 10, 200, 100, "JAN", DateTime.Now),
            };
            List<XSODef> nowe = new List<XSODef>
            {
                Wezel(1, 0, "", "", "SDZ", "01", ""),
                Wezel(2, 1, "SDZ", "01", "XST", "ST01", "XSO01"),
                Wezel(3, 0, "", "", "SDZ", "02", ""),
            };
            // The fourth list holds changed nodes and the fifth holds new ones; node 2 hangs under
            // root 01 of SDZ, and node 3 is a second root.
            Assert.True(c.ZapiszDrzewo(wykaz, '1', segmenty, new List<XSODef>(), nowe));

            DSXSODef ds = new DSXSODef();
            c.DajModelStruktury(1, 1, ds);
            Assert.Equal(new[] { "01", "02", "ST01" }, ds.XSODef.Select(r => r.KodElem).ToArray());
            Assert.Equal('1', XSOUser.DajObiekt(1, 1, "NEM").typModulUser);

            // Drugi zapis: zostaje węzeł 1 (zmieniony), węzeł 2 i 3 spoza listy - usunięte.
            Assert.True(c.ZapiszDrzewo(wykaz, '1', segmenty.Take(1).ToList(), new List<XSODef> { Wezel(1, 0, "", "", "SDZ", "02", "") }, new List<XSODef>()));
            // The same dataset is refilled, so only reloaded rows remain: node 1 now carries code
            // 02, and only the first segment was passed, which leaves a count of 1.
            c.DajModelStruktury(1, 1, ds);
            Assert.Equal(new[] { "02" }, ds.XSODef.Select(r => r.KodElem).ToArray());
            Assert.Equal(1, XSOModel.DajLiczbeSegmentow(1, 1));

            Assert.Equal(new[] { "01|Zarząd", "02|Produkcja" }, c.DajElementyZeSlownika("SDZ").Select(e => e.Kod + "|" + e.Nazwa).ToArray());
            Assert.Equal("Tokarnia", c.DajElement("XST", "ST01").Nazwa);
            Assert.Null(c.DajElement("SDZ", "99"));
            Assert.True(c.CzyElementSkopiowac("XSS"));
            Assert.False(c.CzyElementSkopiowac("SDZ"));
        }

        /// <summary>Usunięcie modelu z wykazu modułu: model jedynego modułu znika całkiem, model wspólny zostaje innym.</summary>
        [Fact]
        public void UsuniecieModeluModulu_WspolnyZostaje()
        {
            // Models 1 and 2 of period 1 both belong to NEM; below, model 2 also gets an NFK link,
            // which makes it shared.
            foreach (int nr in new[] { 1, 2 })
            {
                new XSOWykaz(nr, 1, "NEM", "Model " + nr, "S", "JAN", DateTime.Now).Dopisz();
                new XSOUser(1, nr, '0', "NEM", "JAN", DateTime.Now).Dopisz();
            }
            new XSOUser(1, 2, '1', "NFK", "JAN", DateTime.Now).Dopisz();
            FrmXSOUserWykaz frm = new FrmXSOUserWykaz(uprSO, CntrlXSOUser.DajUchwyt(uprSO), CntrlXOkresy.okresFirmy, "NEM");
            MethodInfo usun = typeof(FrmXSOUserWykaz).GetMethod("Usun", BindingFlags.Instance | BindingFlags.NonPublic);
            usun.Invoke(frm, new object[] { XSOUser.DajObiekt(1, 1, "NEM") });
            usun.Invoke(frm, new object[] { XSOUser.DajObiekt(1, 2, "NEM") });
            frm.Dispose();
            // Model 1 had only the NEM link, so its list entry goes too; model 2 keeps its entry
            // and the NFK link and loses only the NEM link.
            Assert.Null(XSOWykaz.DajObiekt(1, 1));
            Assert.NotNull(XSOWykaz.DajObiekt(2, 1));
            Assert.NotNull(XSOUser.DajObiekt(1, 2, "NFK"));
            Assert.Null(XSOUser.DajObiekt(1, 2, "NEM"));
        }

        /// <summary>Kopia z nadpisaniem, gdy model o tym numerze w okresie docelowym nie jest modelem tego modułu.</summary>
        [Fact]
        public void KopiaModeluZNadpisaniem_ModelOkresuInnegoModulu()
        {
            new XSOWykaz(1, 1, "NEM", "Model 2024", "S", "JAN", DateTime.Now).Dopisz();
            new XSOUser(1, 1, '0', "NEM", "JAN", DateTime.Now).Dopisz();
            new XSOWykaz(1, 2, "NFK", "Model NFK", "S", "JAN", DateTime.Now).Dopisz();
            // Period 2 already holds model number 1 for NFK, so the name check reads the target
            // through the returned nrDef rather than assuming number 1.
            XSOUser kopia = CntrlXSOUser.DajUchwyt(uprSO).KopiujModelZPoprzedniegoOkresu("NEM", XSOUser.DajObiekt(1, 1, "NEM"), 2, true);
            Assert.Equal("Model 2024", XSOWykaz.DajObiekt(kopia.nrDef, 2).nzDefSO);
        }
    }
}
