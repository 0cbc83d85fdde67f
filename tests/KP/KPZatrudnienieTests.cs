/*
 * Adds a new person the way a user would: a person in the register window, a basic contract from
 * the employment window, and a leave absence in the work record, each read back after its window
 * is reopened. Further tests cover refusals in the new-contract window, a change of a contract's
 * start date and two seniority calculations. Prowadz runs a list of steps from a timer while the
 * opened window is modal, handing each tick's top window to the current step until that step
 * reports it acted. WOknieUmow and WOknieAbsencji wrap the caller's steps with the steps that open
 * and close the selection and list windows. The helpers find controls by name and post clicks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.GarmeTor.XKP;
using Infra.GarmeTor.XKP.XKOPEWOS;
using Infra.KP.Kadry.KPEKP;
using Infra.KP.Kadry.KPEWOS;
using Infra.KP.Kadry.KPZATR;
using Xunit;

namespace Infra.Tests.KP
{
    /// <summary>
    /// Nowy pracownik tak, jak dopisuje go użytkownik: osoba w ewidencji (KPEWOS), umowa o pracę w oknie
    /// zatrudnienia (KPZATR_UP, KPZATR_UP_NOWA), absencja w elektronicznej karcie pracy (KPEKP_ABSENC);
    /// po ponownym otwarciu okien umowa i absencja są na miejscu.
    /// </summary>
    public class KPZatrudnienieTests : KPBaza
    {
        public KPZatrudnienieTests() : base("KP-EWOSOB-OKNO", "KP-EWOSOB-NOWY", "KP-EWOSOB-PERSONAL", "KP-ZATR-UP", "KP-EKP-UPABS-EDYCJA", "KP-EKP-UPABS-NOWY")
        {
            baza.PolBezW("insert into XNagObEw(SySlow, Kategoria, CechaKat, LpPrezentacji, NzSlow, KlasaDanych, NzKlasyDanych, TypSymb, DlSymbInst, DlSymbUzyt, CzySymbWgStrukt, KonstrukcjaWykazu, Opis, ZakresOd, ZakresDo, NrAuto, PodzOkresy, Tabela, SymbolModulu, Akceptacja, UdostepnioneFK, OperA, DataCzasA, Obraz, Oper, DataCzas)"
                + " values ('XKP', 'X', 'S', 1, 'Ewidencja osób', '', '', 'N', 7, 7, 0, 'T', '', '1', '9999', 0, 0, '', 'KP', 1, 0, 'JAN', '2024-01-01', '9999999', 'JAN', '2024-01-01')");
            // Contract kind UP with StatusZatrud 'P'; the saved contract is expected to take
            // status 'P'.
            baza.PolBezW("insert into KPSlUmowy(TypUmowy, Kod, Nazwa, StatusZatrud) values ('1', 'UP', 'Na czas nieokreślony', 'P')");
            // The absence code UW that the absence window uses.
            baza.PolBezW("insert into XSlSkPl(KodSkl, SySlowSkPl, NazwaSkr, TypSkPl) values ('UW', 'XSP', 'Urlop wypoczynkowy', 'URL')");
        }

        /// <summary>Okna po kolei: krok dostaje okno na wierzchu i mówi, czy je obsłużył (wtedy następny krok).</summary>
        private void Prowadz(Action funkcja, params Func<Form, bool>[] kroki)
        {
            // Unlike the Prowadz of the other window tests, this one hands the top window to the
            // current step on every tick, with no settling wait.
            int krok = 0, tiki = 0;
            Exception blad = null;
            string stan = "";
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                Form okno = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                // About 30 seconds of 50 ms ticks. From then on, stan records each open form's
                // type, title and label texts, and all forms are closed.
                if (++tiki > 600)
                {
                    stan = string.Join("; ", Application.OpenForms.Cast<Form>().Select(f => f.GetType().Name + ":" + f.Text + ":" + string.Join(",", Wszystkie(f).OfType<Label>().Select(l => l.Text))));
                    Application.OpenForms.Cast<Form>().ToList().ForEach(f => f.Close());
                }
                if (okno == null || krok >= kroki.Length)
                    return;
                try
                {
                    // A step that returns false is tried again on the next tick.
                    if (kroki[krok](okno))
                        krok++;
                }
                catch (Exception ex)
                {
                    // Only the first exception is kept; the window is closed so the run can end.
                    blad = blad ?? ex;
                    okno.Close();
                }
            };
            zegar.Start();
            funkcja();
            zegar.Dispose();
            Assert.Null(blad);
            // The expected value is the step count plus a space. It matches only when every step
            // ran, no time-out fired and komunikaty is empty; otherwise the actual value shows
            // where the run stopped.
            Assert.Equal(kroki.Length + " ", krok + " " + stan + string.Join("/", komunikaty));
        }

        /// <summary>
        /// Hides the inherited Wszystkie: yields the control itself, then all of its descendants
        /// depth first.
        /// </summary>
        private static new IEnumerable<Control> Wszystkie(Control c)
        {
            yield return c;
            foreach (Control d in c.Controls)
                foreach (Control e in Wszystkie(d))
                    yield return e;
        }

        private static T Kontrolka<T>(Form okno, string nazwa) where T : Control
        {
            // Exactly one control of that type and name must exist in the window, or Single
            // throws.
            return Wszystkie(okno).OfType<T>().Single(c => c.Name == nazwa);
        }

        private static void Kliknij(Form okno, string przycisk)
        {
            Button b = Kontrolka<Button>(okno, przycisk);
            // Posted so the step returns before the click, which may open a modal window, is
            // handled.
            okno.BeginInvoke((Action)b.PerformClick);
        }

        private static void KliknijNaPasku<T>(Form okno) where T : ToolStripItem
        {
            // Takes the first item of type T across the window's tool strips, in control-tree
            // order.
            T p = Wszystkie(okno).OfType<ToolStrip>().SelectMany(t => t.Items.OfType<T>()).First();
            okno.BeginInvoke((Action)p.PerformClick);
        }

        private static void ZaznaczPierwszy(Form okno)
        {
            C1.Win.C1FlexGrid.C1FlexGrid siatka = Kontrolka<C1.Win.C1FlexGrid.C1FlexGrid>(okno, "gridOknoWyboruKP");
            // Selects the first row after the header rows.
            siatka.Rows[siatka.Rows.Fixed].Selected = true;
        }

        /// <summary>W drzewie statusów zaznaczona też "Osoba obca" (status nowej osoby przed umową).</summary>
        private static void OsobyObce(Form okno)
        {
            Kontrolka<TreeView>(okno, "treeStatus").Nodes[0].Nodes["ObcyNode"].Checked = true;
        }

        private static string[] Wiersze(Form okno, string siatka, params string[] kolumny)
        {
            C1.Win.C1FlexGrid.C1FlexGrid grid = Kontrolka<C1.Win.C1FlexGrid.C1FlexGrid>(okno, siatka);
            List<string> w = new List<string>();
            for (int r = grid.Rows.Fixed; r < grid.Rows.Count; r++)
                w.Add(string.Join("|", kolumny.Select(k => grid[r, k] is DateTime ? ((DateTime)grid[r, k]).ToString("yyyy-MM-dd") : Convert.ToString(grid[r, k]))));
            return w.ToArray();
        }

        /// <summary>Okno wyboru KPZATR z osobami obcymi, pierwsza zaznaczona, "Umowy o pracę"; dalej kroki w oknie umów.</summary>
        private void WOknieUmow(params Func<Form, bool>[] kroki)
        {
            // Counts ticks with the contracts window on top after the caller's steps; the close
            // step returns false until the fifth such tick.
            int czekaj = 0;
            Prowadz(() => CtrlKPZATR.DajUchwyt(upr).OknoWyboruOsobKPZATR(), new Func<Form, bool>[]
            {
                o => { if (!(o is OknoWyborOsobKPZATR)) return false; OsobyObce(o); return true; },
                o => { ZaznaczPierwszy(o); KliknijNaPasku<Infra.KP.Komponent.KPZATR.UmowyOPraceToolStripButton>(o); return true; },
            }.Concat(kroki).Concat(new Func<Form, bool>[]
            {
                o => { if (!(o is KPZATR_UP) || ++czekaj < 5) return false; o.Close(); return true; },
                o => { if (!(o is OknoWyborOsobKPZATR)) return false; o.Close(); return true; },
            }).ToArray());
        }

        /// <summary>
        /// Okno wyboru KPEKP, pierwsza osoba zaznaczona, "Absencje"; w oknie absencji rok 2024 i urlop wypoczynkowy (UW),
        /// dalej kroki w oknie absencji, które na koniec jest zamykane.
        /// </summary>
        private void WOknieAbsencji(params Func<Form, bool>[] kroki)
        {
            // At the end, the absence window is left open while any add-absence window is still
            // visible.
            Prowadz(() => CtrlKPEKP.DajUchwyt(upr).OknoWyboruOsobKPEKP(), new Func<Form, bool>[]
            {
                o => { if (!(o is OknoWyborOsobKPEKP)) return false; ZaznaczPierwszy(o); KliknijNaPasku<Infra.KP.Komponent.KPEKP.AbsencjeToolStripButton>(o); return true; },
                o =>
                {
                    if (!(o is KPEKP_ABSENC)) return false;
                    Kontrolka<NumericUpDown>(o, "rokNumeric").Value = 2024;
                    Kontrolka<Infra.Formy.ProstySlownikKontrolka>(o, "absencjaProstySlownik").Text = "UW";
                    o.ValidateChildren(); // jak przy wyjściu z pola symbolu absencji
                    return true;
                },
            }.Concat(kroki).Concat(new Func<Form, bool>[]
            {
                o => { if (!(o is KPEKP_ABSENC) || Application.OpenForms.OfType<KPEKP_ABSENC_DopiszA>().Any(f => f.Visible)) return false; o.Close(); return true; },
                o => { if (!(o is OknoWyborOsobKPEKP)) return false; o.Close(); return true; },
            }).ToArray());
        }

        /// <summary>Nowa umowa w KPZATR_UP_NOWA: typ (podstawowa), data od i wpisany kod rodzaju umowy, OK.</summary>
        private static bool NowaUmowa(Form o, DateTime od, string rodzaj)
        {
            // Returns false until the new-contract window is on top.
            if (!(o is KPZATR_UP_NOWA)) return false;
            Kontrolka<RadioButton>(o, "podstawowaRadioButton").Checked = true;
            Kontrolka<Infra.Formy.InfraDateEdit>(o, "dataodDateEdit").Value = od;
            Kontrolka<Infra.Formy.ProstySlownikKontrolka>(o, "rodzajumowyProstySlownik").Text = rodzaj;
            o.ValidateChildren(); // jak przy przejściu przez pola: rodzaj umowy daje status zatrudnienia
            // OK is posted, so the step ends before the save is handled.
            Kliknij(o, "buttonOK");
            return true;
        }

        [Fact]
        public void NowyPracownik_UmowaIAbsencja_ZapisaneIWidocznePoPonownymOtwarciu()
        {
            // Osoba w ewidencji: "Nowa osoba", nazwisko, imię i PESEL.
            Prowadz(() => CtrlKPEWOS.DajUchwyt(upr).OknoWyboruOsobKPEWOS(),
                o => { if (!(o is OknoWyborOsobXKOPEWOS)) return false; KliknijNaPasku<NowaOsobaToolStripButton>(o); return true; },
                o =>
                {
                    // The new-person window is filled in and saved with OK; the personal-data
                    // window that follows is closed unchanged.
                    if (!(o is KPEWOS_N)) return false;
                    Kontrolka<Control>(o, "nazwiskoTextBox").Text = "Kowalski";
                    Kontrolka<Control>(o, "imie1TextBox").Text = "Jan";
                    Kontrolka<Control>(o, "peselNumbers").Text = "02070803628";
                    Kliknij(o, "buttonOK");
                    return true;
                },
                o => { if (!(o is XKOPEWOS_PERSONAL)) return false; o.Close(); return true; },
                o => { if (!(o is OknoWyborOsobXKOPEWOS)) return false; o.Close(); return true; });

            // Umowa o pracę: w oknie zatrudnienia "Dopisz", umowa podstawowa od 1 marca na czas nieokreślony;
            // okno danych aneksu (stanowisko, płaca) zamknięte bez zmian.
            WOknieUmow(
                o => { if (!(o is KPZATR_UP)) return false; Kliknij(o, "buttonDopisz"); return true; },
                o => NowaUmowa(o, new DateTime(2024, 3, 1), "UP"),
                o => { if (!(o is KPZATR_ANEKS_DATA)) return false; o.Close(); return true; });
            // Only the first KPKUPiC row is read; DataZakoncz is null and prints as an empty
            // string, so the line ends with a bar.
            Assert.Equal("1|UP|2024-03-01|P|P|", string.Join("|", baza.PolDajDT_DA("select TypUmowy, KodUmowy, DataUmowyOd, PodstDodat, StatusZatrudn, DataZakoncz from KPKUPiC")
                .Rows[0].ItemArray.Select(v => v is DateTime ? ((DateTime)v).ToString("yyyy-MM-dd") : Convert.ToString(v))));

            // Po ponownym otwarciu okna umowa jest na liście.
            string[] umowy = null;
            // Reads the contracts grid after the window is reopened.
            WOknieUmow(o => { if (!(o is KPZATR_UP)) return false; umowy = Wiersze(o, "gridRachunki", "KodUmowy", "DataUmowyOd", "PodstDodat"); return true; });
            Assert.Equal(new[] { "UP|2024-03-01|P" }, umowy);

            // Absencja w elektronicznej karcie pracy: urlop wypoczynkowy 4-5 marca, "Dopisz", okres, OK.
            WOknieAbsencji(
                o => { if (!(o is KPEKP_ABSENC)) return false; Kliknij(o, "buttonDopisz"); return true; },
                o =>
                {
                    if (!(o is KPEKP_ABSENC_DopiszA)) return false;
                    Kontrolka<Infra.Formy.InfraDateEdit>(o, "datapoczInfraDate").Value = new DateTime(2024, 3, 4);
                    Kontrolka<Infra.Formy.InfraDateEdit>(o, "datakoncInfraDate").Value = new DateTime(2024, 3, 5);
                    Kliknij(o, "buttonOK");
                    return true;
                });
            // The absence is tied to contract number 1, the number the new contract received.
            Assert.Equal("UW|1|2024-03-04|2024-03-05", string.Join("|", baza.PolDajDT_DA("select KodAbsencji, NrUmowy, DataOd, DataDo from KPAbsenc")
                .Rows[0].ItemArray.Select(v => v is DateTime ? ((DateTime)v).ToString("yyyy-MM-dd") : Convert.ToString(v))));

            // Po ponownym otwarciu okna absencja jest na liście.
            string[] absencje = null;
            WOknieAbsencji(o => { if (!(o is KPEKP_ABSENC)) return false; absencje = Wiersze(o, "gridAbsencje", "KodAbsencji", "DataOd", "DataDo"); return true; });
            Assert.Equal(new[] { "UW|2024-03-04|2024-03-05" }, absencje);
            // None of the runs may have collected a message.
            Assert.Empty(komunikaty);
        }

        /// <summary>
        /// Zasady okna nowej umowy (KPZATR_UP_NOWA), każda odmową zapisu z komunikatem: bez typu umowy (pole wymagane), bez
        /// rodzaju umowy, koniec przed początkiem, wcześniejsza umowa niezakończona, okres pokrywający się z inną umową.
        /// Osoba 7: umowa U1 od 1 stycznia zakończona 31 marca, U2 od 1 czerwca niezakończona.
        /// </summary>
        [Fact]
        public void NowaUmowa_OdmowaZapisuZKomunikatem()
        {
            baza.PolBezW("insert into XKOP(SySlow, NrEwid, Nazwisko, Imie1, Imie2, Status) values ('XKP', 7, 'Nowak', 'Anna', '', 'P')");
            // Person 7 with U1 (from 1 January, terminated 31 March) and U2 (from 1 June, open);
            // the first insert binds two parameters, @0 and @1.
            baza.PolBezW("insert into KPKUPiC(TypUmowy, NrEwid, NrUmowy, PodstDodat, KodUmowy, DataUmowyOd, DataZakoncz, StatusZatrudn) values ('1', 7, 'U1', 'P', 'UP', @0, @1, 'P')",
                new DateTime(2024, 1, 1), System.Data.DbType.DateTime, 8, new DateTime(2024, 3, 31), System.Data.DbType.DateTime, 8);
            baza.PolBezW("insert into KPKUPiC(TypUmowy, NrEwid, NrUmowy, PodstDodat, KodUmowy, DataUmowyOd, StatusZatrudn) values ('1', 7, 'U2', 'P', 'UP', @0, 'P')",
                new DateTime(2024, 6, 1), System.Data.DbType.DateTime, 8);
            List<string> odmowy = new List<string>();
            // One save attempt: sets the type, kind, start and end (a null end empties the field),
            // clicks OK and records the messages joined with '/'.
            Action<Form, bool, string, DateTime, DateTime?> zapisz = (o, podstawowa, rodzaj, od, @do) =>
            {
                // Cleared first, so each entry holds only this attempt's messages.
                komunikaty.Clear();
                Kontrolka<RadioButton>(o, "podstawowaRadioButton").Checked = podstawowa;
                Kontrolka<Infra.Formy.ProstySlownikKontrolka>(o, "rodzajumowyProstySlownik").Text = rodzaj ?? "";
                Kontrolka<Infra.Formy.InfraDateEdit>(o, "dataodDateEdit").Value = od;
                if (@do.HasValue) Kontrolka<Infra.Formy.InfraDateEdit>(o, "datadoDateEdit").Value = @do.Value;
                else Kontrolka<Infra.Formy.InfraDateEdit>(o, "datadoDateEdit").ValueIsDbNull = true;
                // Clicked directly rather than posted, so the refusal's messages are already in
                // komunikaty when the next line reads them.
                Kontrolka<Button>(o, "buttonOK").PerformClick();
                odmowy.Add(string.Join("/", komunikaty));
            };
            WOknieUmow(
                o => { if (!(o is KPZATR_UP)) return false; Kliknij(o, "buttonDopisz"); return true; },
                o =>
                {
                    if (!(o is KPZATR_UP_NOWA)) return false;
                    // Not basic: refused for the missing contract type.
                    zapisz(o, false, "UP", new DateTime(2024, 4, 1), new DateTime(2024, 4, 30));
                    // No kind: refused as a required field.
                    zapisz(o, true, null, new DateTime(2024, 4, 1), new DateTime(2024, 4, 30));
                    // Start 30 April after end 1 April: an invalid period.
                    zapisz(o, true, "UP", new DateTime(2024, 4, 30), new DateTime(2024, 4, 1));
                    // Open-ended from 1 July while U2 from 1 June is not terminated: KP024.
                    zapisz(o, true, "UP", new DateTime(2024, 7, 1), null);
                    // February 2024 lies within U1 (1 January to 31 March): overlapping period,
                    // KP002.
                    zapisz(o, true, "UP", new DateTime(2024, 2, 1), new DateTime(2024, 2, 29));
                    // Cleared so that Prowadz's final check, which fails on any message, is not
                    // triggered by the last refusal.
                    komunikaty.Clear();
                    // The window is then cancelled through a posted click.
                    Kliknij(o, "buttonAnuluj");
                    return true;
                });
            Assert.Equal(new[]
            {
                "Typ umowy : Proszę wybrać typ umowy",
                "Rodzaj umowy : Pole Rodzaj umowy jest wymagane!",
                "Data końcowa w okresie ważności umowy : Nieprawidłowy okres umowy.",
                Infra.KP.KomunikatyKP.KPZATR.KP024,
                Infra.KP.KomunikatyKP.KPZATR.KP002,
            }, odmowy.Select(t => t.Trim()));
            // Still only the two seeded contracts, so none of the attempts saved a row.
            Assert.Equal(2, baza.PolDajInt("select count(*) from KPKUPiC"));
        }

        /// <summary>
        /// Zmiana daty początku umowy na czas nieokreślony w oknie zatrudnienia ("Zmień", nowa data od, OK): ewidencja
        /// czasu pracy umowy (KPCzPEwid) zostaje, bo umowa nie ma daty końca, po której wpisy byłyby usuwane.
        /// </summary>
        [Fact]
        public void ZmianaDatyUmowyBezKonca_EwidencjaCzasuPracyZostaje()
        {
            baza.PolBezW("insert into XKOP(SySlow, NrEwid, Nazwisko, Imie1, Imie2, Status) values ('XKP', 7, 'Nowak', 'Anna', '', 'P')");
            // U1 from 1 February with no end, its opening history record and one working-time
            // entry on 4 March.
            baza.PolBezW("insert into KPKUPiC(TypUmowy, NrEwid, NrUmowy, PodstDodat, KodUmowy, DataUmowyOd, StatusZatrudn) values ('1', 7, 'U1', 'P', 'UP', @0, 'P')",
                new DateTime(2024, 2, 1), System.Data.DbType.DateTime, 8);
            baza.PolBezW("insert into KPKHP(NrEwid, TypUmowy, NrUmowy, DataZmiany, TypZmiany, KodUmowy, DataUmowy) values (7, '1', 'U1', @0, 'U', 'UP', @0)",
                new DateTime(2024, 2, 1), System.Data.DbType.DateTime, 8);
            baza.PolBezW("insert into KPCzPEwid(NrEwid, TypUmowy, NrUmowy, LpZapisu, DataDD, CzasPracy) values (7, '1', 'U1', 1, @0, 8)",
                new DateTime(2024, 3, 4), System.Data.DbType.DateTime, 8);
            WOknieUmow(
                o =>
                {
                    if (!(o is KPZATR_UP)) return false;
                    C1.Win.C1FlexGrid.C1FlexGrid umowy = Kontrolka<C1.Win.C1FlexGrid.C1FlexGrid>(o, "gridRachunki");
                    // Returns false until the grid has a data row, so the step is retried on later
                    // ticks.
                    if (umowy.Rows.Count <= umowy.Rows.Fixed) return false;
                    // Makes the first data row current before Zmień is clicked.
                    umowy.Row = umowy.Rows.Fixed;
                    Kliknij(o, "buttonZmien");
                    return true;
                },
                o =>
                {
                    if (!(o is KPZATR_UP_NOWA)) return false;
                    // Start moved back from 1 February to 15 January.
                    Kontrolka<Infra.Formy.InfraDateEdit>(o, "dataodDateEdit").Value = new DateTime(2024, 1, 15);
                    Kliknij(o, "buttonOK");
                    return true;
                });
            Assert.Equal(new DateTime(2024, 1, 15), baza.PolDajDT_DA("select DataUmowyOd from KPKUPiC where NrEwid = 7").Rows[0][0]);
            // The single working-time entry of 4 March is still there.
            Assert.Equal(1, baza.PolDajInt("select count(*) from KPCzPEwid where NrEwid = 7"));
            Assert.Empty(komunikaty);
        }

        /// <summary>Staż zaliczany z umowy bez absencji (KPUPStaz.LICZSTAZ) biegnie od daty ciągłości do dnia uprawnienia: 2020-01-01 do 2023-12-31 to 4 lata.</summary>
        [Fact]
        public void StazUmowy_BezAbsencji_OdDatyCiaglosciDoDniaUprawnienia()
        {
            baza.PolBezW("insert into KPKUPiC(TypUmowy, NrEwid, NrUmowy, KodUmowy, PodstDodat, DataUmowyOd) values ('1', 1, 'U1', 'UP', 'P', '2020-01-01')");
            // The object initializer sets zalicz and dataCiagl after the constructor has run.
            var staz = new Infra.KP.Dziedzinowa.KPUPStaz(1, '1', "U1", 1) { zalicz = 'T', dataCiagl = new DateTime(2020, 1, 1) };
            Assert.Equal(4m, Infra.KP.Dziedzinowa.KPUPStaz.LICZSTAZ(staz, new DateTime(2023, 12, 31)));
        }

        /// <summary>
        /// Wymiar stażu do płacy w miesiącu rocznicy (nagłówek z dniem obliczania '3'): data ciągłości 29 lutego, luty roku
        /// nieprzestępnego; rocznica przypada wtedy na ostatni dzień lutego, wymiar z tablicy stażowej.
        /// </summary>
        [Fact]
        public void StazDoPlacy_Ciaglosc29Lutego_LutyRokuNieprzestepnego()
        {
            // Header for seniority kind 3 with calculation-day setting '3' and pay component DS,
            // the code passed to KPSkladniki_Daj_Staz.
            baza.PolBezW("insert into KPStazNaglowki(RodzStazu, NazwaSkr, DzienObliczWymiaruPlace, RodzStazPowiazany, KodSkl) values (3, 'Dodatek stażowy', '3', 0, 'DS')");
            // Table 1, from 2020, gives 5 for any seniority from 0 to 99, so any seniority found
            // here yields 5.
            baza.PolBezW("insert into KPStazTWymiary(RodzStazu, NrTablicySt, DataZmiany, StazMin, StazMax, Wymiar) values (3, 1, '2020-01-01', 0, 99, 5)");
            // Continuity date 29 February 2020; February 2023 has no 29th.
            baza.PolBezW("insert into KPUPStaz(NrEwid, TypUmowy, NrUmowy, RodzStazu, Zalicz, DataCiagl, NrTablicySt) values (1, '1', 'U1', 3, 'T', '2020-02-29', 1)");
            decimal wymiar;
            // 10 February 2023 falls in the anniversary month; the result comes back through
            // wymiar.
            CtrlKPZATR_STAZ.KPSkladniki_Daj_Staz(false, "DS", 1, '1', "U1", new DateTime(2023, 2, 10), out wymiar);
            Assert.Equal(5m, wymiar);
        }
    }
}
