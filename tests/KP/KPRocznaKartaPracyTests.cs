/*
 * Sets up a company record, the org unit K01, calendar 1, and two employees on contract U1 with
 * time-card and schedule rows for January 2024. It then opens the annual work card print from the
 * menu. That call blocks in modal windows, so the windows are driven by timers that GdyOkno starts
 * before the call. Each timer reads or clicks private controls and keeps any exception it hits.
 * After the call returns, the test checks the captured combo list, the card data set and the text
 * exported from the print preview.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infra.KP.Kadry.KPZATR.DostepDoDanych;
using Infra.KP.RocznaKartaPracy;
using Infra.Testy;
using Infra.Testy.ZrodlaObiektow;
using Infra.Tests.Bazy;
using Xunit;

namespace Infra.Tests.KP
{
    /// <summary>
    /// Roczna karta pracy z menu (CntrlRocznaKartaPracy.RocznaKartaPracyWydruk): Jan Kowalski (7) z umową o pracę U1
    /// w K01 od 2023 r. przepracował 2 i 3 stycznia 2024 po 8 godzin, Anna Nowak (8) z umową U1 4 i 5 stycznia po 6 godzin
    /// (karta czasu pracy i harmonogram).
    /// </summary>
    public class KPRocznaKartaPracyTests : KPBaza, IDisposable
    {
        public KPRocznaKartaPracyTests() : base("HR-PULPITM-WYDRUKI", "HR-PULPITM-WYDRUKI-POKAZ")
        {
            BazaTestowa.Przygotuj(typeof(global::Wydruki.Podstawy.XWydrukiWykJez).Assembly, upr);
            baza.PolBezW("insert into XFirmaCechy(OkresO, SySlow, SyPodm, SyKraj, NaSkrFirmy, NaFirmy1, NaFirmy2, NaFirmy3, NaFirmy4, IdPocztaMiejsc, KodPoczt, IdMiejscowosc, Ulica, NrDomu, NrLokalu, NIP, Aktywny) values (1, 'XFC', 'F1', 'PL', 'ALFA', 'Alfa sp. z o.o.', '', '', '', 0, '00-950', 0, 'Polna', '7', '', '5250000000', 1)");
            baza.PolBezW("insert into KPSlKOrg(SySlow, Kod, Nazwa) values (@0, 'K01', 'Księgowość')", Infra.GarmeTor.XKP.XKPConst.SymbolSlKOrg, System.Data.DbType.AnsiString, 3);
            baza.PolBezW("insert into KPSlKalen(NrKal, NazwaSkr, SystemCzasuPracy) values (1, 'Podstawowy', 'P')");
            // Each tuple gives the record number, name, hours per day and worked January days.
            // Kowalski (7) works 8 hours on days 2 and 3, and Nowak (8) works 6 hours on days 4
            // and 5.
            foreach (var (nrEwid, nazwisko, imie, godzin, dni) in new[] { (7, "Kowalski", "Jan", 8, new[] { 2, 3 }), (8, "Nowak", "Anna", 6, new[] { 4, 5 }) })
            {
                baza.PolBezW("insert into XKOP(SySlow, NrEwid, Nazwisko, Imie1, Imie2) values ('XKP', @0, @1, @2, '')", nrEwid, System.Data.DbType.Int32, 4, nazwisko, System.Data.DbType.String, 50, imie, System.Data.DbType.String, 50);
                baza.PolBezW("insert into KPKUPiC(TypUmowy, NrEwid, NrUmowy, PodstDodat, KodUmowy, DataUmowyOd, StatusZatrudn) values ('1', @0, 'U1', 'P', 'UP', '2023-01-01', 'P')", nrEwid, System.Data.DbType.Int32, 4);
                baza.PolBezW("insert into KPKHP(NrEwid, TypUmowy, NrUmowy, DataZmiany, TypZmiany, Komorka, Kalendarz, Etat) values (@0, '1', 'U1', '2023-01-01', 'U', 'K01', 1, '001/001')", nrEwid, System.Data.DbType.Int32, 4);
                foreach (int dzien in dni)
                {
                    // The day number doubles as LpZapisu, so each time-card row of one contract
                    // gets its own entry number.
                    baza.PolBezW("insert into KPCzPEwid(NrEwid, TypUmowy, NrUmowy, LpZapisu, RodzajGodzin, DataDD, NrKal, RodzajDnia, CzasPracy, GodzNocne, GodzSwiatNiedz) values (@0, '1', 'U1', @1, '0', @2, 1, 'P', @3, 0, 0)",
                        nrEwid, System.Data.DbType.Int32, 4, dzien, System.Data.DbType.Int32, 4, new DateTime(2024, 1, dzien), System.Data.DbType.DateTime, 4, godzin, System.Data.DbType.Int32, 4);
                    baza.PolBezW("insert into KPHarmCzP(TypUmowy, NrEwid, NrUmowy, DataDD, NrKal, GodzNomin) values ('1', @0, 'U1', @1, 1, @2)",
                        nrEwid, System.Data.DbType.Int32, 4, new DateTime(2024, 1, dzien), System.Data.DbType.DateTime, 4, godzin, System.Data.DbType.Int32, 4);
                }
            }
            TworzaceZrodloObiektow zo = new TworzaceZrodloObiektow();
            zo.RejestrujTyp<IDaneZatrudnienie>(() => new DaneZatrudnienie(baza));
            // The object source stays registered under this name until Dispose removes it, so
            // DaneZatrudnienie is built over this test's database for the whole test.
            IoC.DodajZrodloObiektow("FENLANIX", zo);
        }

        void IDisposable.Dispose()
        {
            IoC.UsunZrodloObiektow("FENLANIX");
            // Dispose here is the inherited cleanup. It runs after the source is removed.
            Dispose();
        }

        /// <summary>
        /// Polls every 50 ms for a visible open form whose runtime type name equals typOkna and, if
        /// given, for which gotowe returns true. On the first match the timer is stopped and
        /// disposed, so the action runs once. A WinForms Timer ticks on the UI thread, and the
        /// modal loop of the blocking call pumps those ticks. The returned function reads the
        /// captured exception after the call ends, and gives null if the action succeeded or the
        /// window never appeared.
        /// </summary>
        private static Func<Exception> GdyOkno(string typOkna, Action<Form> akcja, Func<Form, bool> gotowe = null)
        {
            Exception blad = null;
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                Form okno = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == typOkna && (gotowe == null || gotowe(f)));
                if (okno == null)
                    return;
                zegar.Stop();
                zegar.Dispose();
                try { akcja(okno); }
                catch (Exception ex) { blad = ex; okno.Close(); }
            };
            zegar.Start();
            return () => blad;
        }

        /// <summary>
        /// Reads a non-public instance field by exact name from the object's runtime type. Private
        /// fields of base classes are not found that way, and a wrong name makes GetField return
        /// null, so GetValue throws NullReferenceException.
        /// </summary>
        private static T Pole<T>(object obiekt, string nazwa)
        {
            return (T)obiekt.GetType().GetField(nazwa, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(obiekt);
        }

        [Fact]
        public void RocznaKarta_ZMenu_DrukujeDniPracyStycznia()
        {
            string komorki = null, tekst = null;
            DSRocznaKartaPracy karta = null;
            Func<Exception> warunki = GdyOkno("FrmRocznaKartaPracyWydruk", okno =>
            {
                ComboBox cmb = Pole<ComboBox>(okno, "cmbKomorkaOrg");
                // The combo's binding list is read before printing. With the one seeded unit it
                // yields "Wszystkie,Księgowość".
                komorki = string.Join(",", ((System.Collections.IList)((BindingSource)cmb.DataSource).List).Cast<Infra.KP.Slowniki.KPSlKOrg>().Select(k => k.Nazwa));
                Pole<Infra.Formy.Rok>(okno, "rokTB").numRok.Value = 2024;
                Pole<CheckBox>(okno, "drukujCBox").Checked = true;
                Pole<Button>(okno, "btnDrukuj").PerformClick();
                // robKOP is read after the print click, once the control has filled it.
                karta = Pole<CntrlRocznaKartaPracy>(okno, "cntrl").robKOP;
            });
            Func<Exception> ustawienia = GdyOkno("FrmWyborUstawien", okno => Pole<Button>(okno, "btnOK").PerformClick());
            Func<Exception> podglad = GdyOkno("FrmWydruk", okno =>
            {
                string plik = Path.GetTempFileName();
                ((C1.C1Preview.C1PrintDocument)Pole<C1.Win.C1Preview.C1PrintPreviewControl>(okno, "pprPreview").Document).ExportText(plik);
                tekst = File.ReadAllText(plik);
                File.Delete(plik);
                okno.Close();
            }, okno => Pole<C1.Win.C1Preview.C1PrintPreviewControl>(okno, "pprPreview").Document != null);

            // Returns only after every window opened along the way has closed.
            CntrlRocznaKartaPracy.DajUchwyt(upr).RocznaKartaPracyWydruk();

            Assert.Null(warunki());
            Assert.Null(ustawienia());
            Assert.Null(podglad());
            Assert.Equal("Wszystkie,Księgowość", komorki);
            // Karta umowy: 12 miesięcy; w styczniu Kowalski dni 2 i 3 po 8 godzin (16), Nowak 4 i 5 po 6 (12), w lutym nic.
            Assert.Equal(new[] { "Kowalski Jan", "Nowak Anna" }, karta.RobKOP.Select(r => r.NazwiskoImie));
            // Two employees times 12 months gives 24 rows.
            Assert.Equal(24, karta.CzPracy.Count);
            var styczen = karta.CzPracy.Where(r => r.Mies == 1).Select(r => r.T1Dz2 + "|" + r.T1Dz3 + "|" + r.T1Dz4 + "|" + r.T1Dz5 + "|" + r.CzasPracyMies);
            // Kowalski's January row has days 2 and 3 at 8.00 and days 4 and 5 empty, 16 in total.
            // Nowak's row is the reverse at 6.00, 12 in total.
            Assert.Equal(new[] { "8.00|8.00|||16", "||6.00|6.00|12" }, styczen);
            Assert.Equal(0m, karta.CzPracy.Where(r => r.Mies == 2).Sum(r => r.CzasPracyMies));
            // Wydruk idzie przez FrmWydruk (podgląd z nagłówkiem firmy) i niesie karty obu osób z ich dniami.
            Assert.Contains("KP-RK-RABS", tekst);
            Assert.DoesNotContain("BŁĄD", tekst);
            var karty = tekst.Split(new[] { "Roczna karta pracy" }, StringSplitOptions.None).Skip(1).Select(k => k.Split('\n')).Select(l =>
                l[1].Substring(0, l[1].IndexOf("  ")) + ": " + string.Join(" ", l.First(w => w.StartsWith("1 ")).Split(new char[0], StringSplitOptions.RemoveEmptyEntries)));
            Assert.Equal(new[] { "Kowalski Jan: 1 8.00 8.00 16", "Nowak Anna: 1 6.00 6.00 12" }, karty);
        }
    }
}
