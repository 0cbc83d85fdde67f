/*
 * Base for the module's database tests: each instance builds a test database from the listed
 * schema scripts, logs in JAN with the rights the subclass passes, prepares four assemblies and
 * writes company period 1 for 2024. Message box calls are redirected into komunikaty for the tests
 * to inspect. Dispose restores the dialog function, clears the static company period and disposes
 * the database. Window tests register a GdyOkno action first, then start a menu function with
 * Uruchom, whose window the action finds, and read the returned error afterwards.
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

namespace Infra.Tests.Melvonia
{
    /// <summary>
    /// Baza zastępcza z tabelami okresów i modułu MELVONIA, logowanie z prawami do funkcji modułu,
    /// klasy Melvonia.dll przygotowane jak w SystemPrepare i okres firmy 1 (rok 2024).
    /// </summary>
    public abstract class MelvoniaBaza : IDisposable
    {
        protected readonly SqliteDostepBd baza = BazaTestowa.Nowa("012_Infra/schema.sql", "010_Wydruki/schema.sql", "014_InfraGarmeTor/schema.sql", "002_InfraNEM/schema.sql", "NFK/schema.sql");
        protected readonly Uprawnienia upr;
        protected readonly List<string> komunikaty = new List<string>();
        /// <summary>
        /// Captured by the field initializer, before the constructor replaces the dialog function,
        /// so Dispose can put it back.
        /// </summary>
        private readonly Func<IWin32Window, string, string, MessageBoxButtons, MessageBoxIcon, DialogResult> oryginal = OknaDialogowe.PokazOkno;

        protected MelvoniaBaza(params string[] prawa)
        {
            // Login comes first, because the preparing calls take its rights object.
            upr = BazaTestowa.Zaloguj(baza, "JAN", prawa);
            BazaTestowa.Przygotuj(typeof(Infra.NEM.EMMagDok).Assembly, upr);
            BazaTestowa.Przygotuj(typeof(CntrlXOkresy).Assembly, upr);
            BazaTestowa.Przygotuj(typeof(DictionaryHeader).Assembly, upr);
            BazaTestowa.Przygotuj(typeof(Infra.NFK.FKParGlob).Assembly, upr);
            // A static field, so Dispose resets it to null after each test.
            CntrlXOkresy.okresFirmy = new Infra.GarmeTor.XOkresy(1, new DateTime(2024, 1, 1), new DateTime(2024, 12, 31), "Rok 2024", "JAN", DateTime.Now, "JAN", DateTime.Now);
            CntrlXOkresy.okresFirmy.Dodaj();
            // Every dialog answers OK without being shown, and its text is kept for assertions.
            OknaDialogowe.PokazOkno = (o, tekst, tytul, p, i) => { komunikaty.Add(tekst); return DialogResult.OK; };
        }

        public void Dispose()
        {
            OknaDialogowe.PokazOkno = oryginal;
            CntrlXOkresy.okresFirmy = null;
            baza.Dispose();
        }

        /// <summary>Funkcja menu tak, jak uruchamia ją Infra.exe (MethodInvoker): DajUchwyt(upr), potem metoda.</summary>
        protected void Uruchom(Type klasa, string metoda)
        {
            // Static DajUchwyt is invoked with no target; the named method is its parameterless
            // overload.
            object uchwyt = klasa.GetMethod("DajUchwyt").Invoke(null, new object[] { upr });
            klasa.GetMethod(metoda, new Type[0]).Invoke(uchwyt, new object[0]);
        }

        /// <summary>Gdy pokaże się okno typu T, wykonuje na nim akcję (błąd akcji zamyka okno); zwraca dostęp do błędu.</summary>
        protected static Func<Exception> GdyOkno<T>(Action<T> akcja) where T : Form
        {
            Exception blad = null;
            // A Windows Forms timer ticks only while a message loop runs, such as that of a window
            // opened by the call that follows registration; every 50 ms it looks for a visible T.
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                T okno = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (okno == null)
                    return;
                // Stopped and disposed before the action runs, so nested windows opened by the
                // action cannot run it a second time.
                zegar.Stop();
                zegar.Dispose();
                // An exception is kept and the window closed, so the call that opened the window
                // can return.
                try { akcja(okno); }
                catch (Exception ex) { blad = ex; okno.Close(); }
            };
            zegar.Start();
            // Read after the run; null means the action finished or the window never appeared.
            return () => blad;
        }

        /// <summary>Nagłówek słownika w XNagObEw (symbole alfanumeryczne do dl znaków, bez numeracji automatycznej).</summary>
        protected void Naglowek(string sySlow, string nzSlow, int dl)
        {
            // Each parameter is value, DbType and size; @2 fills both symbol lengths, and @3 is dl
            // letters A.
            baza.PolBezW("insert into XNagObEw(SySlow, Kategoria, CechaKat, LpPrezentacji, NzSlow, KlasaDanych, NzKlasyDanych, TypSymb, DlSymbInst, DlSymbUzyt, CzySymbWgStrukt, KonstrukcjaWykazu, Opis, ZakresOd, ZakresDo, NrAuto, PodzOkresy, Tabela, SymbolModulu, Akceptacja, UdostepnioneFK, OperA, DataCzasA, Obraz, Oper, DataCzas)"
                + " values (@0, 'X', 'S', 1, @1, '', '', 'A', @2, @2, 0, 'T', '', '', '', 0, 1, '', 'NEM', 0, 0, 'JAN', '2024-01-01', @3, 'JAN', '2024-01-01')",
                sySlow, System.Data.DbType.AnsiString, sySlow.Length, nzSlow, System.Data.DbType.AnsiString, nzSlow.Length,
                dl, System.Data.DbType.Int16, 2, new string('A', dl), System.Data.DbType.AnsiString, dl);
        }

        /// <summary>Funkcja menu klasy: okno typu T z wierszami siatki dgMain (wartości kolumn przez '|'), potem zamknięte.</summary>
        protected string[] WierszeOkna<T>(Type klasa, params string[] kolumny) where T : Form
        {
            List<string> wiersze = new List<string>();
            Func<Exception> blad = GdyOkno<T>(okno =>
            {
                InfraFlexGrid siatka = Kontrolka<InfraFlexGrid>(okno, "dgMain");
                // Siatka w zakładce (forma osadzona) ma działać w pokazanym oknie.
                Xunit.Assert.True(siatka.FindForm().Enabled);
                // Starts after the fixed header rows; InvariantCulture keeps numbers and booleans
                // in one format.
                for (int r = siatka.Rows.Fixed; r < siatka.Rows.Count; r++)
                    wiersze.Add(string.Join("|", kolumny.Select(k => Convert.ToString(siatka[r, k], System.Globalization.CultureInfo.InvariantCulture))));
                okno.Close();
            });
            Uruchom(klasa, "PokazSlownik");
            Xunit.Assert.Null(blad());
            return wiersze.ToArray();
        }

        protected static TC Kontrolka<TC>(Control okno, string nazwa) where TC : Control
        {
            // Searches all nested controls; Single throws unless exactly one control has the name.
            return (TC)okno.Controls.Find(nazwa, true).Single();
        }
    }
}
