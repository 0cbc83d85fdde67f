/*
 * Test fixture for the dictionary tests. Each instance builds a fresh test database from three
 * schemas, logs in with dictionary rights, prepares the GarmeTor classes and stores company period
 * 1. It also replaces the message-box function so messages are recorded instead of shown, and
 * Dispose undoes the shared static changes. The helpers drive modal windows from a 50 ms WinForms
 * timer that polls Application.OpenForms for a visible window of the expected type, and find the
 * grid and fields by type or name.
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

namespace Infra.Tests.GarmeTor.Slowniki
{
    /// <summary>
    /// Baza zastępcza z tabelami okresów, GarmeTor.dll i języków (010_Wydruki), logowanie z prawami
    /// słowników, klasy GarmeTor.dll przygotowane jak w SystemPrepare i okres firmy 1 (rok 2024).
    /// </summary>
    public abstract class SlownikiBaza : IDisposable
    {
        /// <summary>
        /// A field initializer, so every test instance gets its own database before the constructor
        /// body runs.
        /// </summary>
        protected readonly SqliteDostepBd baza = BazaTestowa.Nowa("012_Infra/schema.sql", "010_Wydruki/schema.sql", "014_InfraGarmeTor/schema.sql");
        protected readonly Uprawnienia upr;
        protected readonly List<string> komunikaty = new List<string>();
        /// <summary>
        /// The static dialog function is shared by all code, so the original is kept and restored
        /// in Dispose.
        /// </summary>
        private readonly Func<IWin32Window, string, string, MessageBoxButtons, MessageBoxIcon, DialogResult> oryginal = OknaDialogowe.PokazOkno;

        protected SlownikiBaza()
        {
            upr = BazaTestowa.Zaloguj(baza, "JAN", "XX-SLOW-ZLEC", "XX-SLOW-TABKURSOWBANKI", "KP-SLOWNIKI-SLUMOWY", "XX-SLOW-DOK");
            BazaTestowa.Przygotuj(typeof(CntrlXSlWoj).Assembly, upr);
            BazaTestowa.Przygotuj(typeof(CntrlXOkresy).Assembly, upr);
            // okresFirmy is static, so Dispose sets it back to null.
            CntrlXOkresy.okresFirmy = new Infra.GarmeTor.XOkresy(1, new DateTime(2024, 1, 1), new DateTime(2024, 12, 31), "Rok 2024", "JAN", DateTime.Now, "JAN", DateTime.Now);
            CntrlXOkresy.okresFirmy.Dodaj();
            // Every dialog answers OK, so confirmations go ahead, and each text is added to
            // komunikaty for the assertions.
            OknaDialogowe.PokazOkno = (o, tekst, tytul, p, i) => { komunikaty.Add(tekst); return DialogResult.OK; };
        }

        public void Dispose()
        {
            OknaDialogowe.PokazOkno = oryginal;
            CntrlXOkresy.okresFirmy = null;
            baza.Dispose();
        }

        /// <summary>
        /// Funkcja menu tak, jak uruchamia ją Infra.exe (MethodInvoker: DajUchwyt(upr), potem metoda), gdy
        /// jej okno (typu T) się pokaże: liczba wierszy siatki i tekst jej pierwszego wiersza w podanych
        /// kolumnach ("|" między nimi); okno jest zamykane.
        /// </summary>
        protected Tuple<int, string> Uruchom<T>(object uchwyt, string metoda, params string[] kolumny) where T : Form
        {
            // Stays -1 if the window never appears before the method returns.
            int wierszy = -1;
            string tekst = null;
            Exception blad = null;
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                T okno = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (okno == null)
                    return;
                // Stopping and disposing on the first match makes the reading run once.
                zegar.Stop();
                zegar.Dispose();
                try
                {
                    InfraFlexGrid siatka = Siatka(okno);
                    // The text is read only when there are records; with none it stays null.
                    wierszy = siatka._LiczbaRekordow;
                    if (wierszy > 0)
                        tekst = string.Join("|", kolumny.Select(k => Convert.ToString(siatka[siatka.Rows.Fixed, k])));
                }
                catch (Exception ex) { blad = ex; }
                // Closing the window lets the blocking menu method below return.
                okno.Close();
            };
            zegar.Start();
            // Finds the parameterless public method by name and blocks while its window is open.
            uchwyt.GetType().GetMethod(metoda, new Type[0]).Invoke(uchwyt, new object[0]);
            // An error from the tick is rethrown here, on the test's own call path.
            if (blad != null)
                throw blad;
            return Tuple.Create(wierszy, tekst);
        }

        protected object Uchwyt(Type klasa)
        {
            // Calls the class's static DajUchwyt with the fixture's rights.
            return klasa.GetMethod("DajUchwyt").Invoke(null, new object[] { upr });
        }

        protected static InfraFlexGrid Siatka(Control okno)
        {
            // Searches depth first and returns the first InfraFlexGrid in control order, or null
            // if there is none.
            foreach (Control c in okno.Controls)
            {
                InfraFlexGrid s = c as InfraFlexGrid ?? Siatka(c);
                if (s != null)
                    return s;
            }
            return null;
        }

        /// <summary>Gdy pokaże się okno typu T, wykonuje na nim akcję (błąd akcji zamyka okno); zwraca dostęp do błędu.</summary>
        protected static Func<Exception> GdyOkno<T>(Action<T> akcja) where T : Form
        {
            // The closure keeps blad, so the returned function reads it after the blocking call
            // has ended.
            Exception blad = null;
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                T okno = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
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

        protected static TC Pole<TC>(Control okno, string nazwa) where TC : Control
        {
            // Find searches all nested controls, and Single requires exactly one control with that
            // name.
            return (TC)okno.Controls.Find(nazwa, true).Single();
        }

        protected object Skalar(string sql)
        {
            // First column of the first result row; the query must return at least one row.
            return baza.PolDajDT_DA(sql).Rows[0][0];
        }
    }
}
