using System.Linq;
using System.Windows.Forms;
using Infra.Formy;
using Infra.KP.Kadry.KP_FK_Obiekty_Dekretacji;
using Xunit;

namespace Infra.Tests.KP
{
    /// <summary>
    /// Obiekty dekretacji z listy płac (CntrlKP_FK_Obiekty_Dekretacji.PokazSlownik): sposoby dekretacji kluczy
    /// zaliczania rejestru; w pierwszym okresie bez wpisów powstaje domyślny sposób (klucze 0000002-0000004).
    /// Parametry FK z instalacji (GFCzyFKSQL 'N': bez modułu FK, kolumny kont ukryte; ProgFK '0').
    /// </summary>
    public class KPFKDekretacjaSlownikTests : KPBaza
    {
        public KPFKDekretacjaSlownikTests() : base("KP-FK-SLOWNIKI", "KP-FK-SLOWNIKI-EDYCJA")
        {
            baza.PolBezW("insert into KPSlKlZal(KodKlucza, NazwaSkr) values ('0000002', 'Brutto')");
            baza.PolBezW("insert into KPSlKlZal(KodKlucza, NazwaSkr) values ('0000003', 'Potrącenia')");
            baza.PolBezW("insert into KPSlKlZal(KodKlucza, NazwaSkr) values ('0000004', 'Do wypłaty')");
        }

        [Fact]
        public void PokazSlownik_ZMenu_DomyslnySposobDekretacjiWOknie_ZmianaSumowania()
        {
            // "Zmień" sposobu klucza 0000002 (sumowany po osobach): bez sumowania składników.
            string[] wiersze = null;
            bool kontaFK = true;
            using (KPKadryMenuOkna.Obsluz<FrmKP_FK_Obiekty_DekretacjiKPDM>(dialog =>
            {
                ((CheckBox)dialog.Controls.Find("chkSumSkl", true).Single()).Checked = false;
                ((Button)dialog.Controls.Find("btnOK", true).Single()).PerformClick();
            }, null, false))
                KPKadryMenuOkna.Obsluz<FrmKP_FK_Obiekty_Dekretacji>(okno =>
                {
                    kontaFK = ((InfraFlexGrid)okno.Controls.Find("dgTab1", true).Single()).Cols["KontoFKWn"].Visible;
                    Wszystkie(okno).OfType<InfraForm4Buttons>().Single(p => p.Name == "infraForm4Buttons1").BtnZmien.PerformClick();
                    wiersze = KPKadryMenuOkna.Wiersze(okno, "dgTab1", "KodKlucza", "SumujSkladniki", "SumujOsoby");
                }, () => CntrlKP_FK_Obiekty_Dekretacji.DajUchwyt(upr).PokazSlownik());

            Assert.False(kontaFK);
            Assert.Equal(new[] { "0000002 - Brutto|False|True", "0000003 - Potrącenia|False|True", "0000004 - Do wypłaty|True|True" }, wiersze.OrderBy(w => w).ToArray());
            Assert.Contains(komunikaty, k => k.StartsWith("Wygenerowano domyślny sposób dekretacji"));
        }
    }
}
