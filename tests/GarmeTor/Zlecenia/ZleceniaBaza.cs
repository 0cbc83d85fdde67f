/*
 * Base for the order tests: each instance builds a fresh SQLite database from four schema scripts
 * and logs in JAN with four dictionary rights. It also prepares the classes of two assemblies and
 * stores a static company period for 2024. Dialogs are redirected into komunikaty so that no
 * window blocks a test. Dispose puts back the dialog delegate, clears the static period and closes
 * the database. Uruchom calls a menu function by reflection and reads the grid of the window it
 * opens. Wiersze, Waluta, Bank and Kurs read rows or insert data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.GarmeTor;
using Infra.Standardy;
using Infra.Tests.Bazy;

namespace Infra.Tests.GarmeTor.Zlecenia
{
    /// <summary>
    /// Baza zastępcza z tabelami okresów i GarmeTor.dll, logowanie z prawami słowników kursów, zleceń
    /// i urzędów skarbowych, klasy GarmeTor.dll przygotowane jak w SystemPrepare, okres firmy 1 (rok 2024).
    /// </summary>
    public abstract class ZleceniaBaza : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for every test, so every test starts from its own empty
        /// database.
        /// </summary>
        protected readonly SqliteDostepBd baza = BazaTestowa.Nowa("012_Infra/schema.sql", "010_Wydruki/schema.sql", "014_InfraGarmeTor/schema.sql", "002_InfraNEM/schema.sql");
        protected readonly Uprawnienia upr;
        protected readonly List<string> komunikaty = new List<string>();
        /// <summary>
        /// Keeps the real dialog delegate so Dispose can put it back; without that, later tests
        /// would still write into this list.
        /// </summary>
        private readonly Func<IWin32Window, string, string, MessageBoxButtons, MessageBoxIcon, DialogResult> oryginal = OknaDialogowe.PokazOkno;

        protected ZleceniaBaza()
        {
            // JAN gets only these four rights.
            upr = BazaTestowa.Zaloguj(baza, "JAN", "XX-SLOW-TABKURSOWWALUT", "XX-SLOW-TABKURSOWBANKI", "XX-SLOW-ZLEC", "XX-SLOW-US");
            BazaTestowa.Przygotuj(typeof(CntrlXTabKursowWalut).Assembly, upr);
            BazaTestowa.Przygotuj(typeof(CntrlXOkresy).Assembly, upr);
            // okresFirmy is static and shared with other test classes, so Dispose sets it back to
            // null.
            CntrlXOkresy.okresFirmy = new Infra.GarmeTor.XOkresy(1, new DateTime(2024, 1, 1), new DateTime(2024, 12, 31), "Rok 2024", "JAN", DateTime.Now, "JAN", DateTime.Now);
            CntrlXOkresy.okresFirmy.Dodaj();
            // The replacement returns OK without showing anything, so the code under test
            // continues as if the user had confirmed.
            OknaDialogowe.PokazOkno = (o, tekst, tytul, p, i) => { komunikaty.Add(tekst); return DialogResult.OK; };
        }

        public void Dispose()
        {
            OknaDialogowe.PokazOkno = oryginal;
            CntrlXOkresy.okresFirmy = null;
            baza.Dispose();
        }

        /// <summary>
        /// Calls the static DajUchwyt(upr) on the given type; if the type has no method of that
        /// name, GetMethod returns null and the call throws NullReferenceException.
        /// </summary>
        protected object Uchwyt(Type klasa)
        {
            return klasa.GetMethod("DajUchwyt").Invoke(null, new object[] { upr });
        }

        /// <summary>
        /// Funkcja menu tak, jak uruchamia ją Infra.exe (DajUchwyt(upr), potem metoda); gdy pokaże się okno
        /// typu T, zwraca liczbę wierszy jego siatki (pierwszej InfraFlexGrid) i tekst pierwszego wiersza
        /// w podanych kolumnach; okno jest zamykane.
        /// </summary>
        protected Tuple<int, string> Uruchom<T>(Type klasa, string metoda, params string[] kolumny) where T : Form
        {
            object uchwyt = Uchwyt(klasa);
            // -1 stays in place when no window of type T was read.
            int wierszy = -1;
            string tekst = null;
            // An exception thrown inside a Tick handler would not reach the test, so it is kept
            // here and rethrown once Invoke returns.
            Exception blad = null;
            // A WinForms timer ticks only while a message loop runs, so it fires while the invoked
            // method shows its window and keeps polling until one appears.
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                T okno = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (okno == null)
                    return;
                // Stopping before reading the grid keeps the handler from running a second time
                // for the same window.
                zegar.Stop();
                zegar.Dispose();
                try
                {
                    InfraFlexGrid siatka = Siatka(okno);
                    wierszy = siatka._LiczbaRekordow;
                    // Rows.Fixed is the index of the first data row below the header rows; for the
                    // columns SyZlec and NaZlec this gives, for example, "Z/1/2024|Obudowy".
                    if (wierszy > 0)
                        tekst = string.Join("|", kolumny.Select(k => Convert.ToString(siatka[siatka.Rows.Fixed, k])));
                }
                catch (Exception ex) { blad = ex; }
                // The window is closed even after an error, so the invoked method can return.
                okno.Close();
            };
            zegar.Start();
            // Only a public method with no parameters is found; an exception from inside it
            // arrives wrapped in TargetInvocationException.
            klasa.GetMethod(metoda, new Type[0]).Invoke(uchwyt, new object[0]);
            if (blad != null)
                throw blad;
            return Tuple.Create(wierszy, tekst);
        }

        /// <summary>
        /// Depth-first search through child controls that returns the first InfraFlexGrid in
        /// control order, or null when there is none.
        /// </summary>
        protected static InfraFlexGrid Siatka(Control okno)
        {
            foreach (Control c in okno.Controls)
            {
                InfraFlexGrid s = c as InfraFlexGrid ?? Siatka(c);
                if (s != null)
                    return s;
            }
            return null;
        }

        protected DataTable Wiersze(string sql, params object[] parametry)
        {
            return baza.PolDajDT_DA(sql, parametry);
        }

        protected void Waluta(string sy, string nazwa)
        {
            // Parameters go as triples of value, DbType and length; JePrzelicz and Aktywny are
            // fixed to 1.
            baza.PolBezW("insert into XWykazWalut(SyWaluty, NaWaluty, JePrzelicz, Aktywny) values (@0, @1, 1, 1)",
                sy, DbType.AnsiString, sy.Length, nazwa, DbType.AnsiString, nazwa.Length);
        }

        protected void Bank(string sy, char rodzTab)
        {
            new XTabKursowBanki(1, sy, rodzTab, "", "Bank " + sy, null, "", ' ', "", "JAN", DateTime.Now, "JAN", DateTime.Now).Dopisz();
        }

        protected void Kurs(string bank, string waluta, DateTime od, DateTime? @do, decimal sredni, decimal kupno = 0, decimal sprzedaz = 0)
        {
            // kupno and sprzedaz default to 0, so a call such as Kurs("B", "EUR", d, null, 4.3m)
            // stores only the mid rate.
            new XTabKursowWalut(1, bank, waluta, od, @do, "1", kupno, sprzedaz, sredni, 'U', "JAN", DateTime.Now, "JAN", DateTime.Now).Dopisz();
        }
    }
}
