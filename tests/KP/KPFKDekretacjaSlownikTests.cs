/*
 * Tests the payroll posting-object dictionary by driving its real WinForms windows. The
 * constructor seeds three register keys. Each test then opens the dictionary through PokazSlownik
 * inside KPKadryMenuOkna.Obsluz. Handlers for dialogs that open later are armed first as timers in
 * using blocks, so they are already polling when a click inside the main window opens them
 * modally. Handlers copy grid rows or field text into locals, and the assertions run only after
 * the whole modal chain has returned.
 */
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
        public KPFKDekretacjaSlownikTests() : base("KP-FK-SLOWNIKI", "KP-FK-SLOWNIKI-EDYCJA", "XX-SLOW-TABVAT")
        {
            // These three keys are the ones the first test sees in its grid after the first-period
            // default method is generated, so its expected array has exactly three rows.
            baza.PolBezW("insert into KPSlKlZal(KodKlucza, NazwaSkr) values ('0000002', 'Brutto')");
            baza.PolBezW("insert into KPSlKlZal(KodKlucza, NazwaSkr) values ('0000003', 'Potrącenia')");
            baza.PolBezW("insert into KPSlKlZal(KodKlucza, NazwaSkr) values ('0000004', 'Do wypłaty')");
        }

        [Fact]
        public void PokazSlownik_ZMenu_DomyslnySposobDekretacjiWOknie_ZmianaSumowania()
        {
            // "Zmień" sposobu klucza 0000002 (sumowany po osobach): bez sumowania składników.
            string[] wiersze = null;
            // Starts as true so that Assert.False below passes only if the window handler really
            // ran and found the column hidden.
            bool kontaFK = true;
            // Armed with no function, so the timer is already polling when Zmień opens the modal
            // edit dialog. Passing false leaves closing to the OK click.
            using (KPKadryMenuOkna.Obsluz<FrmKP_FK_Obiekty_DekretacjiKPDM>(dialog =>
            {
                ((CheckBox)dialog.Controls.Find("chkSumSkl", true).Single()).Checked = false;
                ((Button)dialog.Controls.Find("btnOK", true).Single()).PerformClick();
            }, null, false))
                KPKadryMenuOkna.Obsluz<FrmKP_FK_Obiekty_Dekretacji>(okno =>
                {
                    kontaFK = ((InfraFlexGrid)okno.Controls.Find("dgTab1", true).Single()).Cols["KontoFKWn"].Visible;
                    // PerformClick blocks inside the modal dialog until the dialog handler clicks
                    // OK, so the rows read on the next line already include the saved change. The
                    // expected rows show that the current row edited here is 0000002.
                    Wszystkie(okno).OfType<InfraForm4Buttons>().Single(p => p.Name == "infraForm4Buttons1").BtnZmien.PerformClick();
                    wiersze = KPKadryMenuOkna.Wiersze(okno, "dgTab1", "KodKlucza", "SumujSkladniki", "SumujOsoby");
                }, () => CntrlKP_FK_Obiekty_Dekretacji.DajUchwyt(upr).PokazSlownik());

            Assert.False(kontaFK);
            // Each string is "key - name|SumujSkladniki|SumujOsoby". Sorting makes the check
            // independent of grid order. Only 0000002 reflects the unchecked chkSumSkl.
            Assert.Equal(new[] { "0000002 - Brutto|False|True", "0000003 - Potrącenia|False|True", "0000004 - Do wypłaty|True|True" }, wiersze.OrderBy(w => w).ToArray());
            // The generated-default message shows that the run took the path for an empty first
            // period.
            Assert.Contains(komunikaty, k => k.StartsWith("Wygenerowano domyślny sposób dekretacji"));
        }

        [Fact]
        public void WyjatekSkladnika_ProgFK4_SumowanieOsob_SzukanieDajeStawkeVat()
        {
            // ProgFK '4' (SAP): "Czy sumować osoby" zamienia pole dodatkowe na stawkę VAT; "..." wybiera z tabeli VAT.
            baza.PolBezW("update KPParGlob set TekstParam = '4' where SyParam = 'ProgFK'");
            // A single VAT row gives the lookup list one entry, which the outer handler's OK click
            // selects.
            baza.PolBezW("insert into XTabVat(OkresO, PozVat, NzPozVat, ProcVat) values (1, '23', 'VAT 23%', 23)");
            string stawka = null;
            // Catches the lookup list opened by the "..." button. Because T is plain Form, the
            // filter excludes the dictionary window and the exception dialog, which would
            // otherwise match first.
            using (KPKadryMenuOkna.Obsluz<Form>(wykaz => Wszystkie(wykaz).OfType<InfraForm4Buttons>().Single().BtnOk.PerformClick(), null, true,
                f => !(f is FrmKP_FK_Obiekty_Dekretacji) && !(f is FrmKP_FK_Obiekty_DekretacjiKP2DM)))
            using (KPKadryMenuOkna.Obsluz<FrmKP_FK_Obiekty_DekretacjiKP2DM>(dialog =>
            {
                ((CheckBox)dialog.Controls.Find("chkSumOsoby", true).Single()).Checked = true;
                // The only Button inside pskExtra opens the lookup. Its click blocks until the
                // lookup is confirmed, after which Text holds the chosen code.
                ProstySlownikKontrolka extra = (ProstySlownikKontrolka)dialog.Controls.Find("pskExtra", true).Single();
                extra.Controls.OfType<Button>().Single().PerformClick();
                stawka = extra.Text;
            }, null))
                KPKadryMenuOkna.Obsluz<FrmKP_FK_Obiekty_Dekretacji>(okno =>
                {
                    ((TabControl)okno.Controls.Find("tabControl1", true).Single()).SelectedIndex = 1;
                    // Tab index 1 holds the second button strip. Dopisz opens the exception
                    // dialog, which its handler closes after reading, because zamknij defaults to
                    // true.
                    Wszystkie(okno).OfType<InfraForm4Buttons>().Single(p => p.Name == "infraForm4Buttons2").BtnDopisz.PerformClick();
                }, () => CntrlKP_FK_Obiekty_Dekretacji.DajUchwyt(upr).PokazSlownik());

            // The field receives the PozVat code "23", not the NzPozVat name.
            Assert.Equal("23", stawka);
        }

        [Fact]
        public void WyjatekSkladnika_ProgFK4_ZmianaSumowanegoPoOsobach_StawkaVatZostaje()
        {
            // "Zmień" wyjątku sumowanego po osobach i OK bez zmian: stawka VAT zapisana przy dopisaniu zostaje.
            baza.PolBezW("update KPParGlob set TekstParam = '4' where SyParam = 'ProgFK'");
            baza.PolBezW("insert into XTabVat(OkresO, PozVat, NzPozVat, ProcVat) values (1, '23', 'VAT 23%', 23)");
            baza.PolBezW("insert into XSlSkPl(KodSkl, SySlowSkPl, NazwaSkr, TypSkPl) values ('ZAS', 'XSP', 'Zasadnicze', 'ZAS')");
            // An existing exception for component ZAS with SumujOsoby 1, whose SyRejestru already
            // stores the VAT code '23'.
            baza.PolBezW("insert into XSlObiektyDekretacjiKP2(OkresO, RejestrLP, RodzajWykazu, NrKolejny, KodSkPl, SumujOsoby, RozdzielnikKosztow, SyRejestru)"
                + " values (1, 'P', '1', 1, 'ZAS', 1, 0, '23')");
            string pole = null;
            using (KPKadryMenuOkna.Obsluz<FrmKP_FK_Obiekty_DekretacjiKP2DM>(dialog =>
            {
                // Read before OK, so it shows what the dialog loaded from SyRejestru.
                pole = dialog.Controls.Find("pskExtra", true).Single().Text;
                ((Button)dialog.Controls.Find("btnOK", true).Single()).PerformClick();
            }, null))
                KPKadryMenuOkna.Obsluz<FrmKP_FK_Obiekty_Dekretacji>(okno =>
                {
                    ((TabControl)okno.Controls.Find("tabControl1", true).Single()).SelectedIndex = 1;
                    Wszystkie(okno).OfType<InfraForm4Buttons>().Single(p => p.Name == "infraForm4Buttons2").BtnZmien.PerformClick();
                }, () => CntrlKP_FK_Obiekty_Dekretacji.DajUchwyt(upr).PokazSlownik());

            Assert.Equal("23", pole);
            // The coalesce to '-' makes a null visible in the joined string. After OK, SyRejestru
            // is still '23' and Oper is filled, showing that the row was written back.
            Assert.Equal("23|JAN", baza.PolDajStr("select coalesce(SyRejestru, '-') || '|' || coalesce(Oper, '-') from XSlObiektyDekretacjiKP2 where KodSkPl = 'ZAS'"));
        }
    }
}
