/*
 * Integration tests for the WITD decision module, run against a test database seeded by the
 * constructor. The seed holds global parameters, one debtor, two decisions and an active reminder
 * on the first decision. Window tests register a handler with GdyOkno before the call that opens
 * the form. The handler fills private controls, read through Pole by reflection, and presses OK.
 * The test then checks the returned error function, the collected messages and the database rows.
 * Other tests call the model classes directly and compare computed interest, allocations and
 * filtered lists with hand-worked amounts.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Infra.Mandaty;
using Infra.Mandaty.DecyzjeWITD;
using Xunit;

namespace Infra.Tests.Mandaty
{
    /// <summary>Decyzje i upomnienia WITD: okna z funkcji menu (DajUchwyt(upr), potem metoda) z wierszami z bazy.</summary>
    public class DecyzjeWITDTests : MandatyBaza
    {
        public DecyzjeWITDTests()
        {
            // Each MDTParGlob row uses @0 for both SyParam and NaParam. Every parameter is passed
            // as a value, DbType and length triple, so the length comes from the string being
            // inserted.
            foreach (string[] p in new[] { new[] { "900COVID19_", "False" }, new[] { "130ProgOds_", "False" }, new[] { "05NumDec_", "False" }, new[] { "10NumWITD_", "WITD" }, new[] { "50Miasto", "KRAKÓW" } })
                baza.PolBezW("insert into MDTParGlob(SyParam, Typ, NaParam, TekstParam, Aktywna) values (@0, 'T', @0, @1, 1)",
                    p[0], System.Data.DbType.AnsiString, p[0].Length, p[1], System.Data.DbType.AnsiString, p[1].Length);
            // Debtor symbol 1 is the one referenced by every decision in these tests and typed
            // into pskDluznik by the Dopisz helper.
            baza.PolBezW("insert into MDTDluznicyWITD(Symbol, NzSkr, RodzPlat, Nz1, Nz2, Nz3, Poczta, Oper) values (1, 'KOWALSKI', '0', 'Jan', 'Kowalski', '', 'KRAKÓW', 'JAN')");
            // Okno decyzji pokazuje na starcie decyzje wystawione w ostatnim roku.
            foreach (int n in new[] { 1, 2 })
                new MDTDecyzjeWITD(1, null, null, "WITD/" + n + "/2024", n.ToString(), DateTime.Today.AddDays(-30 * n), DateTime.Today.AddDays(-30 * n), DateTime.Today.AddDays(-28 * n),
                    DateTime.Today.AddDays(-14 * n), 1000m * n, null, "12 3456", false, null, null, null, null, null, null, null, false, null, null, null, null, false, false,
                    null, null, null, null, false, null, null, null, null, true, null, null, "JAN", DateTime.Now).Dopisz();
            // The active reminder with cost 11.60 on WITD/1 keeps WITD/1 out of the overdue list
            // in the reminder test. It also absorbs the 5 zł payment in the allocation test.
            baza.PolBezW("insert into MDTUpomnieniaWITD(NrUpomnienia, DataWyst, DataOtrz, DataPlat, NrDec, Koszt, Aktywne) values ('U/1/2024', '2024-02-01', '2024-02-05', '2024-02-12', 'WITD/1/2024', 11.60, 1)");
        }

        [Fact]
        public void SlownikDecyzji_ZMenu_PrzyciskiIPolaSzczegolowWOknie()
        {
            // The assertion expects PozaOknaDecyzji to report nothing for this form opened from
            // the controller.
            Assert.Empty(PozaOknaDecyzji<FrmDecyzjeWITD>(typeof(CntrlDecyzjeWITD)));
        }

        [Fact]
        public void OdsetkiDecyzjiWITD_KwotaIOdsetkiDoDzis()
        {
            Stawka(new DateTime(2023, 1, 1), 10m);
            // The -1 starting values make the assertions fail if the handler never runs or stops
            // before reading the fields.
            decimal kwota = -1, odsetki = -1;
            var blad = GdyOkno<FrmOdsetkiDecyzjiWITD>(okno =>
            {
                // The decision is chosen by setting the lookup's text, and the amount and interest
                // fields are read only after that selection.
                Pole<Infra.Formy.ProstySlownikKontrolka>(okno, "pskDecyzja").Text = "WITD/2/2024";
                kwota = Convert.ToDecimal(Pole<Infra.Formy.InfraNumericEdit>(okno, "nudKwotaDec").Value);
                odsetki = Convert.ToDecimal(Pole<Infra.Formy.InfraNumericEdit>(okno, "nudOdsetki").Value);
            });
            // The window is opened through the controller's PokazOdsetki method, by name. The
            // handler registered above runs inside it, so it must be registered first.
            Uruchom(typeof(CntrlDecyzjeWITD), "PokazOdsetki");
            Assert.Null(blad());
            // 2000 zł po terminie sprzed 28 dni, nic nie zapłacono: 28 dni po 10% = 15,34.
            Assert.Equal(2000m, kwota);
            // 2000 × 10% × 28 / 365 = 15.342, rounded to 15.34.
            Assert.Equal(15.34m, odsetki);
        }

        [Fact]
        public void StawkaOdsetekDecyzji_StawkaOdDniaWystawienia()
        {
            // Stawka obowiązuje od dnia wystawienia decyzji: to ona jest stawką decyzji.
            Stawka(DateTime.Today.AddDays(-40), 10m);
            // Decyzja issues the decision 40 days ago, the same day the 10% rate starts, so the
            // rate in force on the issue date is the one returned.
            Decyzja("WITD/3/2024", 300m, DateTime.Today.AddDays(-20));
            Assert.Equal(10m, MDTDecyzjeWITD.DajStawkeOdsetekDlaDecyzji("WITD/3/2024"));
        }


    

        /// <summary>Decyzja WITD, jak ją zapisuje okno decyzji: kwota, termin płatności.</summary>
        private static void Decyzja(string nrDec, decimal kwota, DateTime termin)
        {
            // The ordinal is the second slash-separated part of the number, so "WITD/3/2024" gives
            // "3". The issue, receipt and due dates are fixed at 40, 40 and 38 days back, and only
            // the due date and amount vary per call.
            new MDTDecyzjeWITD(1, null, null, nrDec, nrDec.Split('/')[1], DateTime.Today.AddDays(-40), DateTime.Today.AddDays(-40), DateTime.Today.AddDays(-38),
                termin, kwota, null, "12 3456", false, null, null, null, null, null, null, null, false, null, null, null, null, false, false,
                null, null, null, null, false, null, null, null, null, true, null, null, "JAN", DateTime.Now).Dopisz();
        }

        [Fact]
        public void CalkowitaKwotaOdsetek_KazdaWplataObnizaPodstaweOSiebie()
        {
            // 1000 zł po terminie 10.01.2024, wpłaty po 300 zł 17.01 i 24.01, odsetki do 31.01 po 10%:
            // 7 dni od 1000 (1,92), 7 dni od 700 (1,34), 7 dni od 400 (0,77).
            Stawka(new DateTime(2023, 1, 1), 10m);
            // The 2023 rate start lies before the whole interest period, so one 10% rate applies
            // throughout.
            Decyzja("WITD/3/2024", 1000m, new DateTime(2024, 1, 10));
            foreach (int n in new[] { 1, 2 })
            {
                // n = 1 and 2 give payments numbered 1 and 2, dated 17.01 and 24.01. Each one has
                // a matching detail row below that books all 300 as principal ('G') with zero
                // interest.
                baza.PolBezW("insert into MDTWplatyWITD(NrDec, NrKol, Kwota, Data, OplataKomornicza, ProwizjaBankowa) values ('WITD/3/2024', @0, 300, @1, 0, 0)",
                    n, System.Data.DbType.Int32, 4, new DateTime(2024, 1, 10).AddDays(7 * n), System.Data.DbType.DateTime, 4);
                baza.PolBezW("insert into MDTWplatySzczegolyWITD(NrDec, NrWplaty, NrWplatyKol, RodzWplaty, Naleznosc, Odsetki) values ('WITD/3/2024', @0, 1, 'G', 300, 0)", n, System.Data.DbType.Int32, 4);
            }
            // The period starts 1.01, but no interest is counted before the 10.01 due date. 1.92 +
            // 1.34 + 0.77 = 4.03.
            Assert.Equal(4.03m, MDTDecyzjeWITD.FindByDecisionNumber("WITD/3/2024").CalkowitaKwotaOdsetek(new DateTime(2024, 1, 1), new DateTime(2024, 1, 31)));
        }

        [Fact]
        public void Upomnienie_TylkoDlaPrzeterminowanejNiezaplaconejBezAktywnegoUpomnienia()
        {
            // WITD/1: po terminie, ale z aktywnym upomnieniem; WITD/2: po terminie, nic nie zapłacono.
            Decyzja("WITD/3/2024", 300m, DateTime.Today.AddDays(-20));   // po terminie, zapłacona w całości
            // This payment has only a principal detail row, 300 of 300, and no MDTWplatyWITD
            // header, so full payment is judged from the detail rows here.
            baza.PolBezW("insert into MDTWplatySzczegolyWITD(NrDec, NrWplaty, NrWplatyKol, RodzWplaty, Naleznosc) values ('WITD/3/2024', 1, 1, 'G', 300)");
            Decyzja("WITD/4/2024", 400m, DateTime.Today.AddDays(5));     // termin jeszcze nie minął
            Decyzja("WITD/5/2024", 500m, DateTime.Today.AddDays(-20));   // po terminie, zapłacona część
            baza.PolBezW("insert into MDTWplatySzczegolyWITD(NrDec, NrWplaty, NrWplatyKol, RodzWplaty, Naleznosc) values ('WITD/5/2024', 1, 1, 'G', 200)");

            DSDecyzjeWITD ds = new DSDecyzjeWITD();
            // The period covers one year back up to today.
            MDTDecyzjeWITD.DajPrzeterminowaneUpomFrmMDTDecyzje(ds, DateTime.Today.AddYears(-1), DateTime.Today, DateTime.Today, 0);

            // WITD/1 drops out for its active reminder, WITD/3 because it is fully paid, and
            // WITD/4 because it is not yet due. The numbers are sorted so the check does not
            // depend on row order.
            Assert.Equal(new[] { "WITD/2/2024", "WITD/5/2024" }, ds.MDTDecyzjeWITD.Select(w => w.NrDec).OrderBy(n => n).ToArray());
        }

        [Fact]
        public void PrzeterminowaneDoOdsetek_ZaplaconaOplataKomorniczaDecyzji()
        {
            // Wpłata 80 zł: 50 zł opłaty komorniczej (rodzaj '1') i 30 zł należności.
            Decyzja("WITD/3/2024", 300m, DateTime.Today.AddDays(-20));
            // The payment header splits the 80 into Kwota 30 and OplataKomornicza 50. The two
            // detail rows below repeat that split as type 'G' and type '1'.
            baza.PolBezW("insert into MDTWplatyWITD(NrDec, NrKol, Kwota, Data, OplataKomornicza, ProwizjaBankowa) values ('WITD/3/2024', 1, 30, @0, 50, 0)", DateTime.Today.AddDays(-10), System.Data.DbType.DateTime, 4);
            baza.PolBezW("insert into MDTWplatySzczegolyWITD(NrDec, NrWplaty, NrWplatyKol, RodzWplaty, Naleznosc, Odsetki) values ('WITD/3/2024', 1, 1, 'G', 30, 0)");
            baza.PolBezW("insert into MDTWplatySzczegolyWITD(NrDec, NrWplaty, NrWplatyKol, RodzWplaty, Naleznosc, Odsetki) values ('WITD/3/2024', 1, 2, '1', 50, 0)");

            var ds = new Infra.Mandaty.OdsetkiWITD.DSOdsetkiWITD();
            MDTDecyzjeWITD.DajPrzeterminowaneUpomFrmOdsetki(ds, DateTime.Today.AddYears(-1), DateTime.Today, DateTime.Today);

            // ZaplaconoOplKomDec is expected to equal the 50 booked as type '1', not the whole 80.
            Assert.Equal(50m, ds.MDTDecyzjeWITD.Single(w => w.NrDec == "WITD/3/2024").ZaplaconoOplKomDec);
        }
    
        /// <summary>Wpłata 5 zł na decyzję z niezapłaconym upomnieniem 11,60: na upomnienie idzie 5 zł, nie cały koszt.</summary>
        [Fact]
        public void Wplata_MniejszaNizKosztUpomnienia_RozdzielonaDoKwotyWplaty()
        {
            // WITD/1 carries the 11.60 reminder seeded in the constructor, which is passed in as
            // the active reminder.
            MDTDecyzjeWITD dec = MDTDecyzjeWITD.FindByDecisionNumber("WITD/1/2024");
            DSMDTWplatyWITD ds = new CntrlMDTWplatyWITD(upr).DajWplatySzczegoly(new MDTWplatyWITD("WITD/1/2024", 1, 5m, DateTime.Today, DateTime.Today, 0, 0, "D", "JAN", DateTime.Now),
                MDTUpomnieniaWITD.DajAktywneUpomnienie("WITD/1/2024"), dec);

            // The whole 5 zł goes to the reminder ('U'), and no principal or interest row is
            // produced because nothing is left over.
            Assert.Equal(new[] { "U" }, ds.MDTWplatySzczegolyWITD.Select(w => w.RodzWplaty).ToArray());
            Assert.Equal(5m, ds.MDTWplatySzczegolyWITD[0].Naleznosc);
        }

        /// <summary>Raty decyzji WITD: wpłacone 150 zł rozkłada się na raty po 100 zł od pierwszej: 100, 50, 0.</summary>
        [Fact]
        public void RatyDecyzji_WplataRozlozonaNaRatyOdPierwszej()
        {
            // Three installments of 100 are due on consecutive months. The single 'R' detail row
            // of 150 is the total paid toward them.
            baza.PolBezW("insert into MDTRatyWITD(NrDec, NrRaty, KwotaRaty, DataRaty, Oper) values ('WITD/2/2024', 1, 100, '2024-05-01', 'JAN'), ('WITD/2/2024', 2, 100, '2024-06-01', 'JAN'), ('WITD/2/2024', 3, 100, '2024-07-01', 'JAN')");
            baza.PolBezW("insert into MDTWplatySzczegolyWITD(NrDec, NrWplaty, NrWplatyKol, RodzWplaty, Naleznosc) values ('WITD/2/2024', 1, 1, 'R', 150)");

            System.Data.DataSet ds = MDTRatyWITD.DajWszystkoDlaDecyzji(new System.Data.DataSet(), "WITD/2/2024");

            // 150 is applied in installment order: the first takes 100, the second the remaining
            // 50, and the third gets nothing.
            Assert.Equal(new[] { 100m, 50m, 0m }, ds.Tables["MDTRatyWITD"].Rows.Cast<System.Data.DataRow>().Select(r => Convert.ToDecimal(r["Zaplacono"])).ToArray());
        }

        private static T Pole<T>(Form okno, string nazwa)
        {
            // The field is looked up as a private instance field of the concrete form type. A
            // wrong name makes GetField return null, and GetValue then throws a
            // NullReferenceException.
            return (T)okno.GetType().GetField(nazwa, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(okno);
        }

        /// <summary>Nowa decyzja w oknie dopisywania (FrmDecyzjeWITDDM): dłużnik, numer, daty, kwota, OK.</summary>
        private MDTDecyzjeWITD Dopisz(string nrDec)
        {
            // All three payment-term parameters are set to 14 days. The due-date assertion depends
            // on 10TermPlatDec_.
            foreach (string p in new[] { "10TermPlatDec_", "30TermPlatGITD_", "40TermPlatSad_" })
                baza.PolBezW("insert into MDTParGlob(SyParam, Typ, NaParam, TekstParam, Aktywna) values (@0, 'T', @0, '14', 1)", p, System.Data.DbType.AnsiString, p.Length);
            // Dłużnicy ze słownika modułu (nie z kartoteki kontrahentów FK).
            baza.PolBezW("insert into MDTParGlob(SyParam, Typ, NaParam, TekstParam, Aktywna) values ('100ProgFK_', 'T', '100ProgFK_', 'MDT', 1)");
            // Rachunek, który okno wpisuje do nowej decyzji.
            baza.PolBezW("insert into MDTParGlob(SyParam, Typ, NaParam, TekstParam, Aktywna) values ('110Konto_', 'T', '110Konto_', '12 3456 7890', 1)");
            // The handler fills the debtor, number, ordinal, dates and amount, then presses OK.
            // The window is opened only by the Dopisz call below.
            var blad = GdyOkno<FrmDecyzjeWITDDM>(okno =>
            {
                Pole<Infra.Formy.ProstySlownikKontrolka>(okno, "pskDluznik").Text = "1";
                Pole<Infra.Formy.InfraTextBox>(okno, "txtNrDec").Text = nrDec;
                Pole<Infra.Formy.InfraTextBox>(okno, "txtNrPorz").Text = "7";
                Pole<Infra.Formy.InfraDateEdit>(okno, "dtpDataDec").Value = new DateTime(2024, 3, 1);
                Pole<Infra.Formy.InfraDateEdit>(okno, "dtpDataOtrz").Value = new DateTime(2024, 3, 4);
                Pole<Infra.Formy.InfraNumericEdit>(okno, "nudKwotaDec").Value = 800m;
                Pole<Button>(okno, "btnOK").PerformClick();
            });
            // Dopisz(null) opens the add window, and the registered handler completes it.
            new FrmDecyzjeWITDDM(new CntrlDecyzjeWITD(upr), upr).Dopisz(null);
            Assert.Null(blad());
            // When the window refuses to save, no decision with this number exists, so the caller
            // receives null.
            return MDTDecyzjeWITD.FindByDecisionNumber(nrDec);
        }

        [Fact]
        public void NowaDecyzja_TerminPlatnosciOdDoreczeniaIOdsetkiPoTerminie()
        {
            Stawka(new DateTime(2023, 1, 1), 10m);
            MDTDecyzjeWITD dec = Dopisz("WITD/7/2024");
            // The collected messages are put into the failure text, so a refused save shows the
            // window's reason.
            Assert.True(dec != null, string.Join(" | ", komunikaty));
            Assert.Equal(800m, dec.DecisionAmount);
            // Termin płatności: 14 dni (10TermPlatDec_) od doręczenia 4.03.2024.
            Assert.Equal(new DateTime(2024, 3, 18), dec.terminPlatnosci);
            Assert.True(dec.InterestIndicator);
            // Odsetki od 800 zł za 30 dni po terminie po 10%: 6,58.
            Assert.Equal(6.58m, new Infra.Mandaty.OdsetkiWITD.CntrlOdsetkiWITD(upr).NaliczOdsetki(0, dec.DecisionAmount.Value, dec.terminPlatnosci, new DateTime(2024, 4, 17)));
        }

        [Fact]
        public void NowaDecyzja_BezNumeruNieZapisana()
        {
            Assert.Null(Dopisz(""));
            Assert.Contains(komunikaty, k => k.Contains("wymagane"));
            // Only the two decisions from the constructor remain, so the empty number added no
            // row.
            Assert.Equal(2, baza.PolDajInt("select count(*) from MDTDecyzjeWITD"));
        }

        [Fact]
        public void ZmianaNumeruDecyzjiZRatami_RatyPodNowymNumerem()
        {
            // Decyzja rozłożona na jedną ratę; w oknie zmiany dostaje nowy numer.
            Decyzja("WITD/3/2024", 300m, DateTime.Today.AddDays(-20));
            // This marks the decision as split into installments, with a matching installment
            // amount of 300, as the edit window expects for such a decision.
            baza.PolBezW("update MDTDecyzjeWITD set WskRaty=1, DataWplywuRaty=@0, DataRozstRaty=@0, WynikRaty='Dec. o rozłożeniu kary na raty', KwotaRaty=300 where NrDec='WITD/3/2024'",
                DateTime.Today.AddDays(-30), System.Data.DbType.DateTime, 4);
            // A single installment row, numbered 0, is due in 10 days and still under the old
            // number.
            baza.PolBezW("insert into MDTRatyWITD(NrDec, NrRaty, KwotaRaty, DataRaty) values ('WITD/3/2024', 0, 300, @0)", DateTime.Today.AddDays(10), System.Data.DbType.DateTime, 4);
            foreach (string p in new[] { "10TermPlatDec_", "30TermPlatGITD_", "40TermPlatSad_" })
                baza.PolBezW("insert into MDTParGlob(SyParam, Typ, NaParam, TekstParam, Aktywna) values (@0, 'T', @0, '14', 1)", p, System.Data.DbType.AnsiString, p.Length);
            baza.PolBezW("insert into MDTParGlob(SyParam, Typ, NaParam, TekstParam, Aktywna) values ('100ProgFK_', 'T', '100ProgFK_', 'MDT', 1)");
            // Only the number is changed before OK, so every other field keeps the loaded
            // decision's values.
            var blad = GdyOkno<FrmDecyzjeWITDDM>(okno =>
            {
                Pole<Infra.Formy.InfraTextBox>(okno, "txtNrDec").Text = "WITD/30/2024";
                Pole<Button>(okno, "btnOK").PerformClick();
            });
            // Modyfikuj opens the edit window on the stored WITD/3 record.
            new FrmDecyzjeWITDDM(new CntrlDecyzjeWITD(upr), upr).Modyfikuj(null, MDTDecyzjeWITD.FindByDecisionNumber("WITD/3/2024"));
            Assert.Null(blad());
            Assert.True(MDTDecyzjeWITD.FindByDecisionNumber("WITD/30/2024") != null, string.Join(" | ", komunikaty));
            // The installment follows the renamed decision: one row under the new number and none
            // left under the old one.
            Assert.Equal(1, baza.PolDajInt("select count(*) from MDTRatyWITD where NrDec='WITD/30/2024'"));
            Assert.Equal(0, baza.PolDajInt("select count(*) from MDTRatyWITD where NrDec='WITD/3/2024'"));
        }

}
}
