using System.Linq;
using Infra.KP.Kadry.KP_FK_Obiekty_Dekretacji;
using Xunit;

namespace Infra.Tests.KP
{
    /// <summary>
    /// Obiekty dekretacji z listy płac (CntrlKP_FK_Obiekty_Dekretacji.PokazSlownik): sposoby dekretacji kluczy
    /// zaliczania rejestru; w pierwszym okresie bez wpisów powstaje domyślny sposób (klucze 0000002-0000004).
    /// </summary>
    public class KPFKDekretacjaSlownikTests : KPBaza
    {
        public KPFKDekretacjaSlownikTests() : base("KP-FK-SLOWNIKI")
        {
            baza.PolBezW("insert into KPParGlob(OkresO, SyParam, TekstParam) values (0, 'GFCzyFKSQL', 'T')");
            baza.PolBezW("insert into KPSlKlZal(KodKlucza, NazwaSkr) values ('0000002', 'Brutto')");
            baza.PolBezW("insert into KPSlKlZal(KodKlucza, NazwaSkr) values ('0000003', 'Potrącenia')");
            baza.PolBezW("insert into KPSlKlZal(KodKlucza, NazwaSkr) values ('0000004', 'Do wypłaty')");
        }

        [Fact]
        public void PokazSlownik_ZMenu_DomyslnySposobDekretacjiWOknie()
        {
            string[] wiersze = WierszeOkna<FrmKP_FK_Obiekty_Dekretacji>(typeof(CntrlKP_FK_Obiekty_Dekretacji), "PokazSlownik", "dgTab1",
                "KodKlucza", "SumujSkladniki");

            Assert.Equal(new[] { "0000002 - Brutto|True", "0000003 - Potrącenia|False", "0000004 - Do wypłaty|True" }, wiersze.OrderBy(w => w).ToArray());
            Assert.Contains(komunikaty, k => k.StartsWith("Wygenerowano domyślny sposób dekretacji"));
        }
    }
}
