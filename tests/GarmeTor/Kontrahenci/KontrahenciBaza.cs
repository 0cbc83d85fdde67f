/*
 * Gives each test class a fresh database built from schema scripts, a logged-in operator with
 * dictionary rights, a 2024 company period and dictionary header K01. Message boxes are redirected
 * into a list, so no test blocks on a dialog. Helpers build a counterparty, run a menu function or
 * another call while a timer waits for a given form, and walk a form's controls. Dispose puts back
 * the dialog delegate and the period and closes the database.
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

namespace Infra.Tests.GarmeTor.Kontrahenci
{
    /// <summary>
    /// Baza zastępcza z tabelami okresów, GarmeTor.dll i języków, logowanie z prawami słowników
    /// kontrahentów, banków, grup i tablic konwersji, klasy GarmeTor.dll przygotowane jak w
    /// SystemPrepare, okres firmy 1 (rok 2024) i słownik kontrahentów "K01".
    /// </summary>
    public abstract class KontrahenciBaza : IDisposable
    {
        /// <summary>
        /// Each test instance gets its own database, built from the four schema scripts.
        /// </summary>
        protected readonly SqliteDostepBd baza = BazaTestowa.Nowa("012_Infra/schema.sql", "010_Wydruki/schema.sql", "014_InfraGarmeTor/schema.sql", "NFK/schema.sql");
        protected readonly Uprawnienia upr;
        protected readonly List<string> komunikaty = new List<string>();
        /// <summary>
        /// Keeps the real dialog delegate so Dispose can restore it after the constructor replaces
        /// it.
        /// </summary>
        private readonly Func<IWin32Window, string, string, MessageBoxButtons, MessageBoxIcon, DialogResult> oryginal = OknaDialogowe.PokazOkno;

        protected KontrahenciBaza()
        {
            // Operator JAN gets rights to the counterparty, bank, group and conversion-table
            // dictionaries.
            upr = BazaTestowa.Zaloguj(baza, "JAN", "XX-SLOW-KONTRAH", "XX-SLOW-BANKI", "XX-SLOW-GRKTH", "XX-SLOW-TABKONW");
            BazaTestowa.Przygotuj(typeof(CntrlXSlKth).Assembly, upr);
            BazaTestowa.Przygotuj(typeof(CntrlXOkresy).Assembly, upr);
            BazaTestowa.Przygotuj(typeof(Infra.NFK.FKParGlob).Assembly, upr);
            // Period 1 covers the whole of 2024, and the dates used in the tests fall inside it.
            CntrlXOkresy.okresFirmy = new Infra.GarmeTor.XOkresy(1, new DateTime(2024, 1, 1), new DateTime(2024, 12, 31), "Rok 2024", "JAN", DateTime.Now, "JAN", DateTime.Now);
            CntrlXOkresy.okresFirmy.Dodaj();
            // Header of dictionary K01 with 20-character symbols, which the counterparty helper
            // and the conversion tables refer to.
            baza.PolBezW("insert into XNagObEw (SySlow, Kategoria, CechaKat, LpPrezentacji, NzSlow, KlasaDanych, NzKlasyDanych, TypSymb, DlSymbInst, DlSymbUzyt, CzySymbWgStrukt, Opis, ZakresOd, ZakresDo, NrAuto, PodzOkresy, Tabela, SymbolModulu, Akceptacja, OperA, DataCzasA, Obraz, Oper, DataCzas, KonstrukcjaWykazu, UdostepnioneFK) " +
                "values ('K01', 'K', 'O', 1, 'Odbiorcy', 'XSlKth', 'Kontrahenci', 'A', 20, 20, 0, '', '', '', 0, 0, 'XSlKth', 'XX', 0, 'JAN', '2024-01-01', '', 'JAN', '2024-01-01', 'N', 0)");
            // Each message is stored and answered with OK, so tests can assert on it and the
            // failure text of Uruchom can list it.
            OknaDialogowe.PokazOkno = (o, tekst, tytul, p, i) => { komunikaty.Add(tekst); return DialogResult.OK; };
        }

        public void Dispose()
        {
            // Restores the shared static state before closing the database, so the next test class
            // starts clean.
            OknaDialogowe.PokazOkno = oryginal;
            CntrlXOkresy.okresFirmy = null;
            baza.Dispose();
        }

        /// <summary>
        /// The NIP key drops dashes, so "526-000-12-46" is stored with key "5260001246".
        /// </summary>
        protected Counterparty Kontrahent(string syKth, string nazwa, string nip)
        {
            return new Counterparty("K01", syKth, 'F', "PL", nazwa, nazwa, "", "", "", "", "", "00-001", 0, 0, "Polna", "1", "", "", true, nip, nip.Replace("-", ""), "", "", "", "JAN", DateTime.Now, "JAN", DateTime.Now);
        }

        /// <summary>
        /// Funkcja menu tak, jak uruchamia ją Infra.exe (DajUchwyt(upr), potem metoda bez argumentów);
        /// gdy pokaże się okno typu T, akcja dostaje je do sprawdzenia, po czym okno jest zamykane.
        /// </summary>
        protected void Uruchom<T>(Type klasa, string metoda, Action<T> akcja) where T : Form
        {
            Uruchom(akcja, () =>
            {
                // Calls the static DajUchwyt(Uprawnienia) and then the named parameterless
                // instance method on the returned handle.
                object uchwyt = klasa.GetMethod("DajUchwyt", new[] { typeof(Uprawnienia) }).Invoke(null, new object[] { upr });
                klasa.GetMethod(metoda, new Type[0]).Invoke(uchwyt, new object[0]);
            });
        }

        /// <summary>Wywołanie, które pokazuje okno typu T; akcja dostaje je do sprawdzenia, po czym okno jest zamykane.</summary>
        protected void Uruchom<T>(Action<T> akcja, Action wywolanie) where T : Form
        {
            Exception blad = null;
            bool bylo = false;
            // Every 50 ms, while the call runs its window, the timer looks for the first visible
            // form of type T. It stops as soon as it finds one.
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                T okno = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (okno == null)
                    return;
                zegar.Stop();
                zegar.Dispose();
                bylo = true;
                // An assertion failure in the tick handler is kept and rethrown on the test's own
                // path after the call returns.
                try { akcja(okno); }
                catch (Exception ex) { blad = ex; }
                // Closing the form lets a call waiting on the window return.
                okno.Close();
            };
            zegar.Start();
            wywolanie();
            if (blad != null)
                throw blad;
            // If the form never showed, any messages collected so far explain why.
            if (!bylo)
                throw new InvalidOperationException("Okno " + typeof(T).Name + " się nie pokazało: " + string.Join("; ", komunikaty));
        }

        /// <summary>
        /// Walks the control tree depth first, yielding each control of type TC before the controls
        /// nested inside it.
        /// </summary>
        protected static IEnumerable<TC> Kontrolki<TC>(Control okno) where TC : Control
        {
            foreach (Control c in okno.Controls)
            {
                if (c is TC)
                    yield return (TC)c;
                foreach (TC d in Kontrolki<TC>(c))
                    yield return d;
            }
        }
    }
}
