/*
 * Shared setup for the Zentenor window tests. Each instance builds a fresh SQLite database from
 * five schema scripts, logs in, prepares three assemblies and adds the 2024 company period and a
 * March 2024 parameter row. It also replaces the message-box function with one that records the
 * texts. A test registers a GdyOkno action, then calls Uruchom, whose window the action reads and
 * closes. Dispose undoes the setup in this order: pending timers, open forms, the dialog function,
 * the static period and year/month, then the database.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.GarmeTor;
using Infra.Standardy;
using Infra.Tests.Bazy;
using Infra.Zentenor.WyborRoku;

namespace Infra.Tests.Zentenor
{
    /// <summary>
    /// Baza zastępcza z tabelami okresów, GarmeTora i modułu ZENTENOR, logowanie z prawami do funkcji
    /// modułu (NAM), klasy Zentenor.dll przygotowane jak w SystemPrepare, okres firmy 1 (rok 2024) i
    /// kartoteka za marzec 2024 (parametr AMParZentenor, z którego wybór roku bierze rok i miesiąc).
    /// </summary>
    public abstract class ZentenorBaza : IDisposable
    {
        protected readonly SqliteDostepBd baza = BazaTestowa.Nowa("012_Infra/schema.sql", "010_Wydruki/schema.sql", "014_InfraGarmeTor/schema.sql", "027_InfraZentenor/schema.sql", "NFK/schema.sql");
        protected readonly Uprawnienia upr;
        protected readonly List<string> komunikaty = new List<string>();
        /// <summary>
        /// Captured by the field initializer, which runs before the constructor swaps PokazOkno, so
        /// Dispose can put the real function back.
        /// </summary>
        private readonly Func<IWin32Window, string, string, MessageBoxButtons, MessageBoxIcon, DialogResult> oryginal = OknaDialogowe.PokazOkno;

        protected ZentenorBaza()
        {
            upr = BazaTestowa.Zaloguj(baza, "JAN", "NAM-*-*", "NAM-*-*-*");
            BazaTestowa.Przygotuj(typeof(Infra.Zentenor.AMNKaSTra).Assembly, upr);
            BazaTestowa.Przygotuj(typeof(CntrlXOkresy).Assembly, upr);
            BazaTestowa.Przygotuj(typeof(DictionaryHeader).Assembly, upr);
            CntrlXOkresy.okresFirmy = new Infra.GarmeTor.XOkresy(1, new DateTime(2024, 1, 1), new DateTime(2024, 12, 31), "Rok 2024", "JAN", DateTime.Now, "JAN", DateTime.Now);
            CntrlXOkresy.okresFirmy.Dodaj();
            // Its ROK 2024 and MIES 3 match the Rok and Miesiac that Srodek always writes.
            baza.PolBezW("insert into AMParZentenor([Okres_obrot.], ROK, MIES, Nazwa) values ('2024-03', 2024, 3, 'Firma')");
            // These statics outlive a test, so they are zeroed here and again in Dispose.
            // Otherwise a choice such as the 2023 picked in the year-choice test would carry into
            // the next test.
            CntrlWyborRoku.Rok = 0;
            CntrlWyborRoku.Mies = 0;
            // Every message box returns OK without being shown, and its text is kept so tests can
            // assert that nothing was reported.
            OknaDialogowe.PokazOkno = (o, tekst, tytul, p, i) => { komunikaty.Add(tekst); return DialogResult.OK; };
        }

        /// <summary>Zegary GdyOkno, które nie doczekały się okna: nie mogą złapać okna następnego testu.</summary>
        private static readonly List<Timer> zegary = new List<Timer>();

        public void Dispose()
        {
            foreach (Timer z in zegary)
                z.Dispose();
            zegary.Clear();
            // Copied with ToList because closing a form removes it from Application.OpenForms
            // while the loop runs.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Close();
            OknaDialogowe.PokazOkno = oryginal;
            CntrlXOkresy.okresFirmy = null;
            CntrlWyborRoku.Rok = 0;
            CntrlWyborRoku.Mies = 0;
            baza.Dispose();
        }

        /// <summary>Funkcja menu tak, jak uruchamia ją Infra.exe (MethodInvoker): DajUchwyt(upr), potem metoda.</summary>
        protected object Uruchom(Type klasa, string metoda)
        {
            // DajUchwyt is invoked with a null target, so it must be static; its result is the
            // instance the menu method runs on.
            object uchwyt = klasa.GetMethod("DajUchwyt").Invoke(null, new object[] { upr });
            return klasa.GetMethod(metoda, new Type[0]).Invoke(uchwyt, new object[0]);
        }

        /// <summary>Gdy pokaże się okno typu T, wykonuje na nim akcję (błąd akcji zamyka okno); zwraca dostęp do błędu.</summary>
        protected static Func<Exception> GdyOkno<T>(Action<T> akcja) where T : Form
        {
            // Set inside the tick and read through the returned delegate after Uruchom returns; it
            // stays null when the action succeeds or no window appears.
            Exception blad = null;
            Timer zegar = new Timer { Interval = 50 };
            zegary.Add(zegar);
            zegar.Tick += (s, e) =>
            {
                // The Visible filter skips forms that exist but are not shown yet; with T as Form,
                // any visible form matches.
                T okno = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (okno == null)
                    return;
                // Stopped before the action because the action may open a further window whose
                // message loop would fire this tick again on the same form.
                zegar.Stop();
                zegar.Dispose();
                try { akcja(okno); }
                catch (Exception ex) { blad = ex; }
                // Closed even after a failed action, so the window ends and Uruchom can return.
                okno.Close();
            };
            zegar.Start();
            return () => blad;
        }

        /// <summary>Wiersze pierwszej siatki okna (wartości kolumn przez '|', bez wiersza filtra).</summary>
        protected static string[] Wiersze(Control okno, params string[] kolumny)
        {
            // OrderBy is stable and sorts false before true, so a grid named dgPrzypisane comes
            // last. The first other grid in control-tree order wins, and dgPrzypisane is read only
            // when it is the sole grid.
            InfraFlexGrid siatka = Kontrolki<InfraFlexGrid>(okno).OrderBy(g => g.Name == "dgPrzypisane").First();
            List<string> w = new List<string>();
            // Starts at Rows.Fixed to skip header and filter rows. The invariant culture keeps a
            // dot in decimals on any machine, and Convert.ToString turns null or DBNull into an
            // empty string.
            for (int r = siatka.Rows.Fixed; r < siatka.Rows.Count; r++)
                w.Add(string.Join("|", kolumny.Select(k => Convert.ToString(siatka[r, k], System.Globalization.CultureInfo.InvariantCulture))));
            return w.ToArray();
        }

        protected static IEnumerable<TC> Kontrolki<TC>(Control c) where TC : Control
        {
            foreach (Control d in c.Controls)
            {
                if (d is TC)
                    yield return (TC)d;
                foreach (TC e in Kontrolki<TC>(d))
                    yield return e;
            }
        }

        /// <summary>Środek trwały w kartotece miesięcznej (ZENTENOR albo bez niego) za marzec 2024.</summary>
        protected void Srodek(string tabela, int krst, string nrInw, string nazwa, int syZak, decimal wpBrutto, decimal puste111, decimal amBil, bool blokadaBil)
        {
            // Always writes Rok 2024, Miesiac 3, DSP 'A', SyStan 1, SyMod 1 and BlokadaPod 1.
            // Because @4 is used twice, AmPodNarast gets the wpBrutto value. Parameters follow as
            // value, DbType and size triples, with decimals wrapped in Paczka with 18 and 2.
            baza.PolBezW("insert into " + tabela + "(Rok, Miesiac, KRST, DSP, NrInw, Nazwa, SyZak, SyStan, SyMod, WPBrutto, Puste111, AmBilNarast, AmPodNarast, BlokadaBil, BlokadaPod)"
                + " values (2024, 3, @0, 'A', @1, @2, @3, 1, 1, @4, @5, @6, @4, @7, 1)",
                krst, System.Data.DbType.Int32, 4, nrInw, System.Data.DbType.AnsiString, nrInw.Length, nazwa, System.Data.DbType.AnsiString, nazwa.Length,
                syZak, System.Data.DbType.Int32, 4, new Paczka(wpBrutto, 18, 2), System.Data.DbType.Decimal, 9, new Paczka(puste111, 18, 2), System.Data.DbType.Decimal, 9,
                new Paczka(amBil, 18, 2), System.Data.DbType.Decimal, 9, blokadaBil, System.Data.DbType.Boolean, 1);
        }
    }
}
