/*
 * UI and model tests for weighing decisions ("W") against a seeded test database. The constructor
 * passes a user and a permission string to the base class and inserts parameters, one debtor, two
 * decisions and an active reminder on W/1/2024. Window tests register GdyOkno handlers before the
 * window opens, sometimes nested when one form opens another, and read private controls through
 * Pole. The tests then compare shown or stored amounts with hand-worked interest at a 10% rate.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Infra.Mandaty;
using Infra.Mandaty.DecyzjeW;
using Xunit;

namespace Infra.Tests.Mandaty
{
    /// <summary>Decyzje i upomnienia ważenia: okna z funkcji menu (DajUchwyt(upr), potem metoda) z wierszami z bazy; dopisanie decyzji.</summary>
    public class DecyzjeWTests : MandatyBaza
    {
        public DecyzjeWTests() : base("JAN", "MDT-SLOW-WPLATYW-NOWY")
        {
            // These parameters are inserted the same way as in the WITD tests: one value, DbType
            // and length triple per parameter.
            foreach (string[] p in new[] { new[] { "900COVID19_", "False" }, new[] { "05NumDec", "False" }, new[] { "80WspDluz", "False" }, new[] { "50Miasto", "KRAKÓW" } })
                baza.PolBezW("insert into MDTParGlob(SyParam, Typ, NaParam, TekstParam, Aktywna) values (@0, 'T', @0, @1, 1)",
                    p[0], System.Data.DbType.AnsiString, p[0].Length, p[1], System.Data.DbType.AnsiString, p[1].Length);
            baza.PolBezW("insert into MDTDluznicyW(Symbol, NzSkr, RodzPlat, Nz1, Nz2, Nz3, Poczta, Oper) values (1, 'TRANS', '0', 'Trans', 'Sp. z o.o.', '', 'KRAKÓW', 'JAN')");
            // For n = 1 and 2 this gives W/1/2024 for 1000 and W/2/2024 for 2000, both due 14n
            // days ago. Dopisz is called with false.
            foreach (int n in new[] { 1, 2 })
                new DebtDecisionRecord(1, "W/" + n + "/2024", n.ToString(), DateTime.Today.AddDays(-30 * n), DateTime.Today.AddDays(-30 * n), DateTime.Today.AddDays(-28 * n),
                    DateTime.Today.AddDays(-14 * n), 1000m * n, null, "12 3456", false, null, null, null, null, null, null, null, false, null, null, null, null, null, false, false,
                    null, null, null, null, false, null, null, null, null, true, null, null, null, "JAN", DateTime.Now).Dopisz(false);
            // The 11.60 reminder on W/1 is the first thing the 100 payment in the payment test
            // pays off.
            baza.PolBezW("insert into MDTUpomnieniaW(NrUpomnienia, DataWyst, DataOtrz, DataPlat, NrDec, Koszt, Aktywne) values ('UW/1/2024', '2024-02-01', '2024-02-05', '2024-02-12', 'W/1/2024', 11.60, 1)");
        }

        [Fact]
        public void SlownikDecyzjiW_WykazZBazy_PrzyciskiIPolaSzczegolowWOknie()
        {
            int wiersze = -1;
            string[] poza = null;
            var blad = GdyOkno<FrmDecyzjeW>(okno =>
            {
                // The row count and the list of controls outside the window are captured inside
                // the handler, while the form is still open.
                wiersze = WierszeWykazu(okno);
                poza = Poza(okno, "btnDopisz", "btnZmien", "btnUsun", "btnDrukuj", "nudKwotaDec", "txtNrKonta", "chkWstrzymaj", "nudRatyKwotaDec", "linkTytuly");
            });
            // The list is expected to show both seeded decisions.
            Uruchom(typeof(CntrlDecyzjeW), "PokazSlownik");
            Assert.Null(blad());
            Assert.Equal(2, wiersze);
            Assert.Empty(poza);
        }

        /// <summary>Okres bez decyzji: szczegóły poprzednio wskazanej decyzji (numer, kwoty) znikają z okna.</summary>
        [Fact]
        public void SlownikDecyzjiW_OkresBezDecyzji_SzczegolyWyczyszczone()
        {
            object[] stan = null;
            var blad = GdyOkno<FrmDecyzjeW>(okno =>
            {
                // The precondition is that a decision is already shown, so clearing the fields is
                // an actual change.
                Assert.NotEqual("", Pole<Infra.Formy.InfraTextBox>(okno, "txtNrDec").Text);
                // Moving the end date five years back leaves the period with no decisions.
                Pole<DateTimePicker>(okno, "dtpDo").Value = DateTime.Today.AddYears(-5);
                stan = new object[] { Pole<Infra.Formy.InfraTextBox>(okno, "txtNrDec").Text, Pole<Infra.Formy.InfraNumericEdit>(okno, "nudPozostalo").ValueIsDbNull };
            });
            Uruchom(typeof(CntrlDecyzjeW), "PokazSlownik");
            Assert.Null(blad());
            // The number field becomes empty and Pozostało becomes DB null, not zero.
            Assert.Equal(new object[] { "", true }, stan);
        }

        /// <summary>
        /// Wpłaty z okna decyzji: menu "Akcje specjalne" i paski okna wpłat w oknie; dwie wpłaty dłużnika (pierwsza raz bez
        /// wymaganej daty wpłaty) zapisane, Zapłacono i Pozostało decyzji idą za nimi.
        /// </summary>
        [Fact]
        public void Wplaty_ZOknaDecyzji_DwieWplatyIPozostalo()
        {
            Stawka(new DateTime(2023, 1, 1), 10m);
            string[] poza = null, puste = null;
            object[] stan = null;
            var blad = GdyOkno<FrmDecyzjeW>(okno =>
            {
                // The payments window opens from a button of the decisions window. Its handler
                // must be registered inside the outer handler and before btnWplata is clicked.
                var bladW = GdyOkno<FrmWplatyW>(w =>
                {
                    // The first payment is made without a date first, which produces the
                    // "required" message before the date is filled in.
                    Wplata(w, "100", true);
                    Wplata(w, "300", false);
                    poza = Poza(w, "menuStrip1", "infraWordExcelToolStrip1", "infraBindingNavigator1");
                    // The empty grid columns are read while the payments window is open.
                    puste = Infra.Tests.Bazy.BazaTestowa.PusteKolumny(Pole<Infra.Formy.InfraFlexGrid>(w, "dg"));
                });
                Pole<Button>(okno, "btnWplata").PerformClick();
                Assert.Null(bladW());
                // These values are read after the payments window closes, so they show the
                // decision after both payments.
                stan = new object[] { Pole<Infra.Formy.InfraTextBox>(okno, "txtNrDec").Text, Convert.ToDecimal(Pole<Infra.Formy.InfraNumericEdit>(okno, "nudZaplacono").Value),
                    Convert.ToDecimal(Pole<Infra.Formy.InfraNumericEdit>(okno, "nudPozostalo").Value) };
            });
            Uruchom(typeof(CntrlDecyzjeW), "PokazSlownik");
            Assert.Null(blad());
            Assert.Empty(poza);
            // Widoczne kolumny siatki wpłat to kolumny, które zapytanie wypełnia; Nadpłata pusta, bo żadna wpłata nie przekracza długu.
            Assert.Equal(new[] { "Nadplata" }, puste);
            Assert.Contains(komunikaty, k => k.Contains("Data wpłaty jest wymagane"));
            // The first OK with no date saved nothing, so exactly the two payments are stored.
            Assert.Equal(2, baza.PolDajInt("select count(*) from MDTWplatyW"));
            // W/1: 1000 zł i upomnienie 11,60, 14 dni po terminie po 10%: ze 100 zł upomnienie i 88,06 należności (odsetki 0,34),
            // z 300 zł 298,85 należności (odsetki 1,15).
            Assert.Equal(new object[] { "W/1/2024", 398.51m, 613.09m }, stan);
        }

        /// <summary>Wpłata 1 zł na decyzję w ratach, gdy odsetki od zaległej raty (4,11) są wyższe: części wpłaty sumują się do 1 zł.</summary>
        [Fact]
        public void Wplata_MniejszaNizOdsetkiRaty_RozdzielonaDoKwotyWplaty()
        {
            Stawka(new DateTime(2023, 1, 1), 10m);
            // Both installment-related parameters are set to "False" before the decision is
            // created.
            foreach (string[] p in new[] { new[] { "120RatyProp", "False" }, new[] { "130PrzedRatami", "False" } })
                baza.PolBezW("insert into MDTParGlob(SyParam, Typ, NaParam, TekstParam, Aktywna) values (@0, 'T', @0, @1, 1)",
                    p[0], System.Data.DbType.AnsiString, p[0].Length, p[1], System.Data.DbType.AnsiString, p[1].Length);
            // W/3/2024 for 1000 is due 74 days ago, with the installment fields set 60 days back
            // and an installment amount of 1000.
            new DebtDecisionRecord(1, "W/3/2024", "3", DateTime.Today.AddDays(-90), DateTime.Today.AddDays(-90), DateTime.Today.AddDays(-88),
                DateTime.Today.AddDays(-74), 1000m, null, "12 3456", false, null, null, null, null, null, null, null, false, null, null, null, null, null, false, true,
                DateTime.Today.AddDays(-60), DateTime.Today.AddDays(-60), null, 1000m, false, null, null, null, null, true, null, null, null, "JAN", DateTime.Now).Dopisz(false);
            // Rata 500 zł zaległa od 30 dni (odsetki 500 zł * 10% * 30/365 = 4,11), druga jeszcze przed terminem.
            baza.PolBezW("insert into MDTRatyW(NrDec, NrRaty, KwotaRaty, DataRaty, Oper) values ('W/3/2024', 1, 500, @0, 'JAN'), ('W/3/2024', 2, 500, @1, 'JAN')",
                DateTime.Today.AddDays(-30), System.Data.DbType.DateTime, 8, DateTime.Today.AddDays(30), System.Data.DbType.DateTime, 8);

            // The reminder argument is null, so the whole 1 zł goes to the installment's principal
            // and interest.
            DSMDTWplatyW ds = new CntrlMDTWplatyW(upr).DajWplatySzczegoly(new MDTWplatyW("W/3/2024", 1, 1m, DateTime.Today, DateTime.Today, 0, 0, "D", "JAN", DateTime.Now),
                null, DebtDecisionRecord.GetByNumber("W/3/2024"));

            // The interest split is not checked, only that principal plus interest over all rows
            // is exactly 1 and not the 4.11 interest.
            Assert.Equal(1m, ds.MDTWplatySzczegolyW.Sum(w => w.Naleznosc + w.Odsetki));
        }

        /// <summary>Wpłata dłużnika zmieniona w oknie wpłaty (OK bez zmian): data księgowa zostaje ta zapisana, nie data wpłaty.</summary>
        [Fact]
        public void WplataDluznika_Modyfikacja_DataKsiegowaZachowana()
        {
            Stawka(new DateTime(2023, 1, 1), 10m);
            // The fourth date is the payment date, 5 days ago. The fifth is the value expected
            // back later as dataKsiegowa, 2 days ago.
            MDTWplatyW wplata = new MDTWplatyW("W/1/2024", 1, 100m, DateTime.Today.AddDays(-5), DateTime.Today.AddDays(-2), 0, 0, "D", "JAN", DateTime.Now);
            wplata.Dopisz();
            // OK is pressed with no edits, so any change in the stored booking date comes from the
            // window itself.
            var blad = GdyOkno<FrmWplatyWDM>(okno => Pole<Button>(okno, "btnOK").PerformClick());
            new FrmWplatyWDM(new CntrlMDTWplatyW(upr), DebtDecisionRecord.GetByNumber("W/1/2024"), upr).Modyfikuj(wplata, null);
            Assert.Null(blad());
            // The record is reloaded from the database by decision and payment number before the
            // booking date is checked.
            Assert.Equal(DateTime.Today.AddDays(-2), MDTWplatyW.DajObiekt("W/1/2024", 1).dataKsiegowa);
        }

        /// <summary>Dopisz w oknie wpłat: kwota wpisana, OK (gdy bezDaty, najpierw OK z pustą datą wpłaty, potem data dzisiejsza).</summary>
        private static void Wplata(FrmWplatyW wplaty, string kwota, bool bezDaty)
        {
            var blad = GdyOkno<FrmWplatyWDM>(okno =>
            {
                // Pressing OK with a DB-null date is expected to be rejected with a message. The
                // date is then set so the second OK can save.
                if (bezDaty)
                {
                    Pole<Infra.Formy.InfraDateEdit>(okno, "dtpDataWplaty").ValueIsDbNull = true;
                    Pole<Button>(okno, "btnOK").PerformClick();
                    Pole<Infra.Formy.InfraDateEdit>(okno, "dtpDataWplaty").Value = DateTime.Today;
                }
                // The amount is entered as text, as a user would type it.
                Pole<Infra.Formy.InfraNumericEdit>(okno, "nudKwota").Text = kwota;
                Pole<Button>(okno, "btnOK").PerformClick();
            });
            // The Dopisz button on the payments window's button bar opens FrmWplatyWDM, where the
            // handler above runs.
            Pole<Infra.Formy.InfraForm5Buttons>(wplaty, "infraForm5Buttons1").BtnDopisz.PerformClick();
            Assert.Null(blad());
        }

        /// <summary>"Odsetki decyzji Ważenie": data wpisana w "Odsetki na dzień" przelicza odsetki.</summary>
        [Fact]
        public void OdsetkiDecyzjiW_WpisanaDataPrzeliczaOdsetki()
        {
            Stawka(new DateTime(2023, 1, 1), 10m);
            decimal odsetki = -1;
            var blad = GdyOkno<FrmOdsetkiDecyzjiW>(okno =>
            {
                Pole<Infra.Formy.ProstySlownikKontrolka>(okno, "pskDecyzja").Text = "W/2/2024";
                Infra.Formy.InfraDateEdit naDzien = Pole<Infra.Formy.InfraDateEdit>(okno, "dtpNaDzien");
                // Focus, select-all and replacing the selected text imitate typing.
                // ValidateChildren then fires the validation that recalculates interest.
                naDzien.Focus();
                naDzien.SelectAll();
                naDzien.SelectedText = DateTime.Today.AddDays(10).ToShortDateString();
                okno.ValidateChildren();
                odsetki = Convert.ToDecimal(Pole<Infra.Formy.InfraNumericEdit>(okno, "nudOdsetki").Value);
            });
            Uruchom(typeof(CntrlDecyzjeW), "PokazOdsetki");
            Assert.Null(blad());
            // 2000 zł po terminie sprzed 28 dni, do dnia za 10 dni: 38 dni po 10% = 20,82.
            Assert.Equal(20.82m, odsetki);
        }


        /// <summary>Tytuł wykonawczy TW-1 (wzór od 2020) decyzji dłużnika bez NIP: formularz wypełniony i zapisany w MDTTytulyW.</summary>
        [Fact]
        public void TW1_DluznikBezNIP_TytulZapisany()
        {
            Stawka(new DateTime(2023, 1, 1), 10m);
            // The form template is copied from the module assembly's embedded resources and stored
            // in MDTFormularze.
            using (System.IO.Stream s = typeof(PdfExtensions).Assembly.GetManifestResourceStream("Infra.Mandaty.Resources.tw1(4).pdf"))
            using (System.IO.MemoryStream m = new System.IO.MemoryStream())
            {
                s.CopyTo(m);
                new MDTFormularze("TW-1", new DateTime(2020, 7, 3), "Tytuł wykonawczy", "tw1(4).pdf", m.ToArray(), "INFRA", DateTime.Now).Dopisz();
            }
            // This gives W/1 an enforcement title for 1000 dated today, numbered TW/1/2024.
            baza.PolBezW("update MDTDecyzjeW set WskTytul = 1, KwotaTytul = 1000, DataTytul = @0, NrTyt = 'TW/1/2024' where NrDec = 'W/1/2024'", DateTime.Today, System.Data.DbType.DateTime, 8);

            // FillTW1 receives a null third argument.
            new TW1Form().FillTW1(DebtDecisionRecord.GetByNumber("W/1/2024"), upr, null);

            // Success is checked by whether a title row exists for W/1, with the collected
            // messages as the failure text.
            Assert.True(MDTTytulyW.CzyIstnieje("W/1/2024"), string.Join(" | ", komunikaty));
        }

        private static T Pole<T>(Form okno, string nazwa)
        {
            return (T)okno.GetType().GetField(nazwa, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(okno);
        }

        /// <summary>Nowa decyzja w oknie dopisywania (FrmDecyzjeWDM): dłużnik, numer, daty, kwota, OK.</summary>
        private DebtDecisionRecord Dopisz(string nrDec)
        {
            // All three payment-term parameters are 21 days. The due-date assertion depends on
            // 10TermPlatDecW.
            foreach (string p in new[] { "10TermPlatDecW", "30TermPlatGITDW", "40TermPlatSadW" })
                baza.PolBezW("insert into MDTParGlob(SyParam, Typ, NaParam, TekstParam, Aktywna) values (@0, 'T', @0, '21', 1)", p, System.Data.DbType.AnsiString, p.Length);
            // Rachunek decyzji z ważenia, który okno wpisuje do nowej decyzji.
            baza.PolBezW("insert into MDTParGlob(SyParam, Typ, NaParam, TekstParam, Aktywna) values ('100KontoWaz', 'T', '100KontoWaz', '12 3456 7890', 1)");
            // The handler fills the debtor, number, ordinal, dates and amount, then presses OK.
            var blad = GdyOkno<FrmDecyzjeWDM>(okno =>
            {
                Pole<Infra.Formy.ProstySlownikKontrolka>(okno, "pskDluznik").Text = "1";
                Pole<Infra.Formy.InfraTextBox>(okno, "txtNrDec").Text = nrDec;
                Pole<Infra.Formy.InfraTextBox>(okno, "txtNrPorz").Text = "7";
                Pole<Infra.Formy.InfraDateEdit>(okno, "dtpDataDec").Value = new DateTime(2024, 3, 1);
                Pole<Infra.Formy.InfraDateEdit>(okno, "dtpDataOtrz").Value = new DateTime(2024, 3, 4);
                Pole<Infra.Formy.InfraNumericEdit>(okno, "nudKwotaDec").Value = 500m;
                Pole<Button>(okno, "btnOK").PerformClick();
            });
            new FrmDecyzjeWDM(new CntrlDecyzjeW(upr), upr).Dopisz(null);
            Assert.Null(blad());
            // A refused save leaves no decision with this number, so the caller gets null.
            return DebtDecisionRecord.GetByNumber(nrDec);
        }

        [Fact]
        public void NowaDecyzjaW_TerminPlatnosciOdDoreczenia()
        {
            DebtDecisionRecord dec = Dopisz("W/7/2024");
            Assert.True(dec != null, string.Join(" | ", komunikaty));
            Assert.Equal(500m, dec.DecisionAmount);
            // The account number comes from the 100KontoWaz parameter inserted above.
            Assert.Equal("12 3456 7890", dec.nrKonta);
            // Termin płatności: 21 dni (10TermPlatDecW) od doręczenia 4.03.2024.
            Assert.Equal(new DateTime(2024, 3, 25), dec.terminPlatnosci);
        }

        [Fact]
        public void NowaDecyzjaW_BezNumeruNieZapisana()
        {
            Assert.Null(Dopisz(""));
            Assert.Contains(komunikaty, k => k.Contains("wymagane"));
            // Only the two decisions from the constructor remain.
            Assert.Equal(2, baza.PolDajInt("select count(*) from MDTDecyzjeW"));
        }
    }
}
