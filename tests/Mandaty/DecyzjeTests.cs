/*
 * Tests of the GITD decisions module, built on MandatyBaza, which supplies the database, the
 * logged-in permissions, the collected messages and helpers for windows and menu functions. The
 * constructor adds global parameters, one debtor, two decisions dated relative to today and an
 * active reminder on the first decision, so lists opened from the menu have rows to show. Window
 * tests register GdyOkno handlers for each window type before Uruchom runs the menu function, fill
 * private fields of the form through Pole, and then check the database or the saved objects.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Infra.Mandaty;
using Infra.Mandaty.Decyzje;
using Xunit;

namespace Infra.Tests.Mandaty
{
    /// <summary>Decyzje i upomnienia GITD: okna z funkcji menu (DajUchwyt(upr), potem metoda) z wierszami z bazy; dopisanie decyzji.</summary>
    public class DecyzjeTests : MandatyBaza
    {
        public DecyzjeTests() : base("JAN", "MDT-SLOW-UPOMNIENIA-NOWY", "MDT-SLOW-DECYZJE-NOWY")
        {
            // Each parameter is written with its name as both SyParam and NaParam; PolBezW takes
            // each SQL parameter as value, DbType and size.
            foreach (string[] p in new[] { new[] { "900COVID19_", "False" }, new[] { "05NumDec", "False" }, new[] { "50Miasto", "KRAKÓW" } })
                baza.PolBezW("insert into MDTParGlob(SyParam, Typ, NaParam, TekstParam, Aktywna) values (@0, 'T', @0, @1, 1)",
                    p[0], System.Data.DbType.AnsiString, p[0].Length, p[1], System.Data.DbType.AnsiString, p[1].Length);
            // Debtor Symbol 1 is the one the decisions below and the add window refer to.
            baza.PolBezW("insert into MDTDluznicy(Symbol, NzSkr, RodzPlat, Nz1, Nz2, Nz3, Poczta, Oper) values (1, 'NOWAK', '0', 'Anna', 'Nowak', '', 'KRAKÓW', 'JAN')");
            // Okno decyzji pokazuje na starcie decyzje wystawione w ostatnim roku.
            foreach (int n in new[] { 1, 2 })
                new MDTDecyzje(1, "GITD/" + n + "/2024", n.ToString(), DateTime.Today.AddDays(-30 * n), DateTime.Today.AddDays(-30 * n), DateTime.Today.AddDays(-28 * n),
                    DateTime.Today.AddDays(-14 * n), 1000m * n, null, "12 3456", false, null, null, null, null, null, null, null, false, null, null, null, null, false, false,
                    null, null, null, null, false, null, null, null, null, true, null, null, "JAN", DateTime.Now).Dopisz();
            // U/1/2024 is an active reminder on GITD/1/2024 issued 2024-02-01 with cost 11.60,
            // which the payment correction test relies on.
            baza.PolBezW("insert into MDTUpomnienia(NrUpomnienia, DataWyst, DataOtrz, DataPlat, NrDec, Koszt, Aktywne) values ('U/1/2024', '2024-02-01', '2024-02-05', '2024-02-12', 'GITD/1/2024', 11.60, 1)");
        }

        /// <summary>"Słownik decyzji": przyciski i pola szczegółów decyzji leżą w oknie (jak w oknach ważenia i WITD).</summary>
        [Fact]
        public void SlownikDecyzji_PrzyciskiIPolaSzczegolowWOknie()
        {
            Assert.Empty(PozaOknaDecyzji<FrmDecyzje>(typeof(CntrlDecyzje)));
        }

        /// <summary>Stawka odsetek decyzji: stawka obowiązująca od dnia wystawienia decyzji.</summary>
        [Fact]
        public void StawkaOdsetek_OdDniaWystawienia_TaStawka()
        {
            // GITD/1/2024 was issued 30 days ago, the day the 12% rate starts, so that rate
            // applies rather than the 10% one from 2023.
            Stawka(new DateTime(2023, 1, 1), 10m);
            Stawka(DateTime.Today.AddDays(-30), 12m);
            Assert.Equal(12m, MDTDecyzje.DajStawkeOdsetekDlaDecyzji("GITD/1/2024"));
        }


        /// <summary>Raty decyzji GITD: wpłacone 150 zł rozkłada się na raty po 100 zł od pierwszej: 100, 50, 0.</summary>
        [Fact]
        public void RatyDecyzji_WplataRozlozonaNaRatyOdPierwszej()
        {
            // Three installments of 100 on GITD/2/2024 and one payment detail of 150 of kind R for
            // it.
            baza.PolBezW("insert into MDTRaty(NrDec, NrRaty, KwotaRaty, DataRaty, Oper) values ('GITD/2/2024', 1, 100, '2024-05-01', 'JAN'), ('GITD/2/2024', 2, 100, '2024-06-01', 'JAN'), ('GITD/2/2024', 3, 100, '2024-07-01', 'JAN')");
            baza.PolBezW("insert into MDTWplatySzczegoly(NrDec, NrWplaty, NrWplatyKol, RodzWplaty, Naleznosc) values ('GITD/2/2024', 1, 1, 'R', 150)");

            // Zaplacono is computed per installment: 150 fills the first (100), leaves 50 for the
            // second and nothing for the third.
            System.Data.DataSet ds = MDTRaty.GetAllForDecision(new System.Data.DataSet(), "GITD/2/2024");

            Assert.Equal(new[] { 100m, 50m, 0m }, ds.Tables["MDTRaty"].Rows.Cast<System.Data.DataRow>().Select(r => Convert.ToDecimal(r["Zaplacono"])).ToArray());
        }

        /// <summary>
        /// Reads a private instance field of the form's runtime type by name; a wrong name leaves
        /// GetField null and GetValue throws NullReferenceException.
        /// </summary>
        private static T Pole<T>(Form okno, string nazwa)
        {
            return (T)okno.GetType().GetField(nazwa, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(okno);
        }

        /// <summary>
        /// Filled by the list window handler in Dopisz; -1 and null remain if that handler never
        /// ran.
        /// </summary>
        private int wiersze = -1;
        private string wybrana;

        /// <summary>
        /// "Słownik decyzji", Dopisz: w oknie dopisywania (FrmDecyzjeDM) dłużnik, numer, daty, kwota i numer konta (parametry
        /// modułu nie dają rachunku decyzji GITD), OK; zwraca zapisaną decyzję (wiersze i numer wybranej decyzji wykazu po zapisie w polach).
        /// </summary>
        private MDTDecyzje Dopisz(string nrDec)
        {
            // Term parameters are written with the value 14 before the window opens; the expected
            // due date in NowaDecyzja_ZOkna_ZapisanaIWykazana comes from them.
            foreach (string p in new[] { "10TermPlatDec", "30TermPlatGITD", "40TermPlatSad" })
                baza.PolBezW("insert into MDTParGlob(SyParam, Typ, NaParam, TekstParam, Aktywna) values (@0, 'T', @0, '14', 1)", p, System.Data.DbType.AnsiString, p.Length);
            // The list window handler registers the add window handler, then clicks Dopisz; only
            // after the add window is done does it read the list rows and the selected decision
            // number.
            var blad = GdyOkno<FrmDecyzje>(okno =>
            {
                var bladDM = GdyOkno<FrmDecyzjeDM>(dm =>
                {
                    // Debtor 1 from the constructor; the dates are relative to today, with
                    // delivery 7 days ago.
                    Pole<Infra.Formy.ProstySlownikKontrolka>(dm, "pskDluznik").Text = "1";
                    Pole<Infra.Formy.InfraTextBox>(dm, "txtNrDec").Text = nrDec;
                    Pole<Infra.Formy.InfraTextBox>(dm, "txtNrPorz").Text = "7";
                    Pole<Infra.Formy.InfraDateEdit>(dm, "dtpDataDec").Value = DateTime.Today.AddDays(-10);
                    Pole<Infra.Formy.InfraDateEdit>(dm, "dtpDataOtrz").Value = DateTime.Today.AddDays(-7);
                    Pole<Infra.Formy.InfraNumericEdit>(dm, "nudKwotaDec").Value = 800m;
                    Pole<Infra.Formy.InfraTextBox>(dm, "txtNrKonta").Text = "12 1010 0000 0000 0000 0000 0007";
                    Pole<Button>(dm, "btnOK").PerformClick();
                });
                Pole<Infra.Formy.InfraForm5Buttons>(okno, "infraForm5Buttons1").BtnDopisz.PerformClick();
                Assert.Null(bladDM());
                wiersze = WierszeWykazu(okno);
                wybrana = Pole<Infra.Formy.InfraTextBox>(okno, "txtNrDec").Text;
            });
            // Runs the menu function; after it returns, any error from the list handler is
            // asserted.
            Uruchom(typeof(CntrlDecyzje), "PokazSlownik");
            Assert.Null(blad());
            // Null when no decision with that number was saved, as the test with an empty number
            // expects.
            return MDTDecyzje.DajObiekt(nrDec);
        }

        [Fact]
        public void NowaDecyzja_ZOkna_ZapisanaIWykazana()
        {
            // With delivery 7 days ago, the 14-day term ends at today + 7.
            MDTDecyzje dec = Dopisz("GITD/7/2024");
            // On failure, the collected messages show why the window did not save.
            Assert.True(dec != null, string.Join(" | ", komunikaty));
            Assert.Equal(800m, dec.kwotaDecyzji);
            Assert.Equal("12 1010 0000 0000 0000 0000 0007", dec.nrKonta);
            // Termin płatności: 14 dni (10TermPlatDec) od doręczenia.
            Assert.Equal(DateTime.Today.AddDays(7), dec.terminPlatnosci);
            // Wykaz po zapisie: dwie decyzje z bazy i nowa, na niej kursor.
            Assert.Equal(3, wiersze);
            Assert.Equal("GITD/7/2024", wybrana);
        }

        /// <summary>"Upomnienia GITD", Dopisz: upomnienie decyzji wpisane w oknie (FrmMDTUpomnieniaDM) zapisane z odsetkami do dnia wystawienia.</summary>
        [Fact]
        public void Upomnienia_ZMenu_DopisaneZOdsetkami()
        {
            // The 10% rate from 2023 is the only rate, so it covers the whole overdue period.
            Stawka(new DateTime(2023, 1, 1), 10m);
            baza.PolBezW("insert into MDTParGlob(SyParam, Typ, NaParam, TekstParam, Aktywna) values ('100KosztUpom', 'T', '100KosztUpom', '12', 1), ('50TermPlatUp', 'T', '50TermPlatUp', '7', 1)");
            // Both handlers are registered before the menu function runs; the list handler clicks
            // Dopisz, which opens the add window handled by the second.
            var blad = GdyOkno<FrmMDTUpomnienia>(okno => Pole<Infra.Formy.InfraForm5Buttons>(okno, "infraForm5Buttons1").BtnDopisz.PerformClick());
            var bladDM = GdyOkno<FrmMDTUpomnieniaDM>(okno =>
            {
                Pole<Infra.Formy.InfraTextBox>(okno, "txtNrUp").Text = "U/2/2024";
                // The reminder is for GITD/2/2024, 2000 with a due date 28 days ago, and is issued
                // today, so interest runs for 28 days: 2000 × 0.10 × 28 / 365 ≈ 15.34.
                Pole<Infra.Formy.ProstySlownikKontrolka>(okno, "pskDecyzja").Text = "GITD/2/2024";
                Pole<Infra.Formy.InfraDateEdit>(okno, "dtpDataWys").Value = DateTime.Today;
                Pole<Infra.Formy.InfraDateEdit>(okno, "dtpDataOtrz").Value = DateTime.Today;
                Pole<Button>(okno, "btnOK").PerformClick();
            });
            Uruchom(typeof(CntrlMDTUpomnienia), "PokazSlownik");
            Assert.Null(blad());
            Assert.Null(bladDM());
            // 2000 zł po terminie sprzed 28 dni: 28 dni po 10% = 15,34.
            Assert.Equal(15.34m, Convert.ToDecimal(baza.PolDajDT_DA("select sum(Odsetki) from MDTUpomnieniaOdsetki where NrUpomnienia = 'U/2/2024'").Rows[0][0]));
        }

        /// <summary>Odsetki upomnienia decyzji rozłożonej na raty: odsetki całej decyzji raz, nie przy każdej zaległej racie.</summary>
        [Fact]
        public void UpomnienieRatalne_OdsetkiDecyzjiRaz()
        {
            Stawka(new DateTime(2023, 1, 1), 10m);
            // Marks GITD/2/2024 as paid in installments.
            baza.PolBezW("update MDTDecyzje set WskRaty = 1, KwotaRaty = 2000 where NrDec = 'GITD/2/2024'");
            // Two installments of 1000: n = 1 due 40 days ago, n = 2 due 20 days ago, both overdue
            // when the reminder is issued today.
            foreach (int n in new[] { 1, 2 })
                baza.PolBezW("insert into MDTRaty(NrDec, NrRaty, KwotaRaty, DataRaty, Oper) values ('GITD/2/2024', @0, 1000, @1, 'JAN')",
                    n, System.Data.DbType.Int32, 4, DateTime.Today.AddDays(-60 + 20 * n), System.Data.DbType.DateTime, 8);
            baza.PolBezW("insert into MDTUpomnienia(NrUpomnienia, DataWyst, NrDec, Koszt, Aktywne) values ('U/2/2024', @0, 'GITD/2/2024', 11.60, 1)", DateTime.Today, System.Data.DbType.DateTime, 8);
            MDTDecyzje dec = MDTDecyzje.DajObiekt("GITD/2/2024");
            MDTUpomnienia upom = MDTUpomnienia.DajObiekt("U/2/2024");

            // The reminder's interest rows, built from the reminder and its decision.
            DSUpomnienia ds = new CntrlMDTUpomnienia(upr).DajUpomnieniaOdsetki(upom, dec);

            // Interest of the whole decision up to the reminder date, from the interest
            // controller; the reminder rows must add up to exactly this amount.
            decimal odsetki = new Infra.Mandaty.Odsetki.CntrlOdsetki(upr).DajNaliczoneOdsetki(dec, false, true, upom.dataWyst.Value, null, false, false);
            Assert.True(odsetki > 0);
            // One row per overdue installment carries an amount due, yet the interest is counted
            // once across them.
            Assert.Equal(2, ds.MDTUpomnieniaOdsetki.Count(r => r.Naleznosc > 0));
            Assert.Equal(odsetki, ds.MDTUpomnieniaOdsetki.Sum(r => r.Odsetki));
        }

        [Fact]
        public void NowaDecyzja_BezNumeruNieZapisana()
        {
            // With an empty number the add window shows a message containing "wymagane" and
            // nothing is saved, leaving the constructor's two decisions.
            Assert.Null(Dopisz(""));
            Assert.Contains(komunikaty, k => k.Contains("wymagane"));
            Assert.Equal(2, baza.PolDajInt("select count(*) from MDTDecyzje"));
        }

        /// <summary>Wpłata urzędu na decyzję z odsetkami: opłata komornicza wpłaty to opłaty od decyzji, odsetek i upomnienia, jak w jej rozbiciu.</summary>
        [Fact]
        public void WplataUrzedu_OplataKomorniczaZOplataOdOdsetek()
        {
            // Registered before Dopisz(null) opens the payment window directly, without the menu.
            var blad = GdyOkno<FrmWplatyDM>(okno =>
            {
                // Payment by the office with amount 100 and bailiff fees of 10 on the decision and
                // 3 on interest.
                Pole<RadioButton>(okno, "rdbUrzad").Checked = true;
                Pole<Infra.Formy.InfraNumericEdit>(okno, "nudKwotaDecyzji").Value = 100m;
                Pole<Infra.Formy.InfraNumericEdit>(okno, "nudOplKomDec").Value = 10m;
                Pole<Infra.Formy.InfraNumericEdit>(okno, "nudOplKomOdsetek").Value = 3m;
                Pole<Button>(okno, "btnOK").PerformClick();
            });
            new FrmWplatyDM(new CntrlMDTWplaty(upr), MDTDecyzje.DajObiekt("GITD/1/2024"), upr).Dopisz(null);
            Assert.Null(blad());
            // The payment's OplataKomornicza is the sum of the fee parts: 10 + 3 = 13.
            Assert.Equal(13m, Convert.ToDecimal(baza.PolDajDT_DA("select sum(OplataKomornicza) from MDTWplaty where NrDec = 'GITD/1/2024'").Rows[0][0]));
        }

        /// <summary>Wykaz decyzji do tytułów wykonawczych: decyzja z dwoma aktywnymi upomnieniami po terminie płatności jest w nim raz.</summary>
        [Fact]
        public void PrzeterminowaneDoTytulow_DwaAktywneUpomnienia_DecyzjaRaz()
        {
            baza.PolBezW("update MDTDecyzje set NrDecGITD = '' where NrDec = 'GITD/1/2024'");
            // A second active reminder on GITD/1/2024, with its payment date 2024-03-12 past, so
            // the decision matches the report through two reminders.
            baza.PolBezW("insert into MDTUpomnienia(NrUpomnienia, DataWyst, DataOtrz, DataPlat, NrDec, Koszt, Aktywne) values ('U/2/2024', '2024-03-01', '2024-03-05', '2024-03-12', 'GITD/1/2024', 11.60, 1)");
            // The range runs from a year ago to today; GITD/2/2024 has no reminder and is not
            // expected.
            System.Data.DataSet ds = MDTDecyzje.DajPrzeterminowaneTytWydruk(new System.Data.DataSet(), DateTime.Today.AddYears(-1), DateTime.Today, DateTime.Today);
            Assert.Equal(new[] { "GITD/1/2024" }, ds.Tables["MDTDecyzje"].Rows.Cast<System.Data.DataRow>().Select(r => r["NrDec"].ToString()).ToArray());
        }

        /// <summary>Poprawa wpłat: dwie wpłaty bez rozbicia po upomnieniu; koszt upomnienia rozliczony raz, reszta na należność.</summary>
        [Fact]
        public void PoprawWplaty_DwieWplatyPoUpomnieniu_KosztUpomnieniaRaz()
        {
            // Two payments of 100 of kind G on 2024-03-01 and 2024-04-01, both after reminder
            // U/1/2024 of 2024-02-01, with no detail rows yet.
            foreach (int n in new[] { 1, 2 })
                baza.PolBezW("insert into MDTWplaty(NrDec, NrKol, Kwota, Data, OplataKomornicza, ProwizjaBankowa, RodzWplaty, Oper, DataCzas) values ('GITD/1/2024', @0, 100, @1, 0, 0, 'G', 'JAN', @1)",
                    n, System.Data.DbType.Int32, 4, new DateTime(2024, 2, 1).AddMonths(n), System.Data.DbType.DateTime, 4);
            // PoprawWplaty writes the detail rows: the reminder cost 11.60 once as kind U and the
            // rest as kind G, 200 − 11.60 = 188.40.
            MDTDecyzje.PoprawWplaty(MDTDecyzje.DajObiekt("GITD/1/2024"));
            Assert.Equal(1, baza.PolDajInt("select count(*) from MDTWplatySzczegoly where NrDec = 'GITD/1/2024' and RodzWplaty = 'U'"));
            Assert.Equal(188.40m, Convert.ToDecimal(baza.PolDajDT_DA("select sum(Naleznosc) from MDTWplatySzczegoly where NrDec = 'GITD/1/2024' and RodzWplaty = 'G'").Rows[0][0]));
        }
    }
}
