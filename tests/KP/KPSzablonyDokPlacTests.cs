/*
 * Tests that document templates added through the controller appear in the dictionary window, keep
 * only their latest component set, and lose that set when deleted. The constructor passes the
 * template permission to the base and seeds two component codes, ZAS and PRM, which each test
 * later attaches to the PASEK template.
 */
using System;
using System.Linq;
using Infra.KP.Dziedzinowa;
using Infra.KP.Slowniki;
using Infra.Typy;
using Xunit;

namespace Infra.Tests.KP
{
    /// <summary>Szablony dokumentów płacowych (KPSzablonyDokPlac) i ich zestawy składników płacowych.</summary>
    public class KPSzablonyDokPlacTests : KPBaza
    {
        public KPSzablonyDokPlacTests() : base("KP-SZABLONYPLAC-DEF")
        {
            // Both codes share dictionary system XSL; ZmienSkladnikiSzablonu calls below refer to
            // them by KodSkl.
            baza.PolBezW("insert into XSlSkPl(KodSkl, SySlowSkPl, NazwaSkr) values ('ZAS', 'XSL', 'Zasadnicze')");
            baza.PolBezW("insert into XSlSkPl(KodSkl, SySlowSkPl, NazwaSkr) values ('PRM', 'XSL', 'Premia')");
        }

        [Fact]
        public void Szablony_PokazSlownik_DopisanyISkladnikiZestawu()
        {
            CntrlKPSzablonyDokPlac cntrl = CntrlKPSzablonyDokPlac.DajUchwyt(upr);
            cntrl.DopiszSzablon(new KPSzablonyDokPlac("PASEK", "Pasek wypłaty", true, null, null));
            cntrl.DopiszSzablon(new KPSzablonyDokPlac("ANGAZ", "Angaż", false, null, null));
            // Only PASEK gets components; ANGAZ stays without any.
            cntrl.ZmienSkladnikiSzablonu(KPSzablonyDokPlac.DajObiekt("PASEK"), new[] { new KodOpis("ZAS", ""), new KodOpis("PRM", "") });

            // Grid rows come back as "symbol|name" and are sorted, so the window's own row order
            // is not part of the check.
            Assert.Equal(new[] { "ANGAZ|Angaż", "PASEK|Pasek wypłaty" },
                WierszeOkna<FrmKPSzablonyDokPlac>(typeof(CntrlKPSzablonyDokPlac), "PokazSlownik", "dgSzablon", "SymbolSzablonu", "NazwaSzablonu").OrderBy(w => w));
            Assert.Equal(new[] { "PRM", "ZAS" }, cntrl.DajSkladnikiSzablonu("PASEK").Select(k => k.Kod).OrderBy(k => k));
            // ANGAZ never had components changed, yet its oper must still read JAN.
            Assert.Equal("JAN", KPSzablonyDokPlac.DajObiekt("ANGAZ").oper);
        }

        [Fact]
        public void Szablony_NowyZestawZastepujeStaryIUsuniecieZeSkladnikami()
        {
            CntrlKPSzablonyDokPlac cntrl = CntrlKPSzablonyDokPlac.DajUchwyt(upr);
            cntrl.DopiszSzablon(new KPSzablonyDokPlac("PASEK", "Pasek wypłaty", true, null, null));
            cntrl.ZmienSkladnikiSzablonu(KPSzablonyDokPlac.DajObiekt("PASEK"), new[] { new KodOpis("ZAS", ""), new KodOpis("PRM", "") });
            // The second set must replace the first: reading back yields just PRM, not ZAS and
            // PRM.
            cntrl.ZmienSkladnikiSzablonu(KPSzablonyDokPlac.DajObiekt("PASEK"), new[] { new KodOpis("PRM", "") });
            Assert.Equal(new[] { "PRM" }, cntrl.DajSkladnikiSzablonu("PASEK").Select(k => k.Kod));

            cntrl.UsunSzablon(KPSzablonyDokPlac.DajObiekt("PASEK"));
            Assert.False(KPSzablonyDokPlac.CzyIstnieje("PASEK"));
            // Zero rows in KPSzablonyDokPlacDef shows deletion also removed the template's
            // component rows.
            Assert.Equal(0, baza.PolDajInt("select count(*) from KPSzablonyDokPlacDef"));
        }
    }
}
