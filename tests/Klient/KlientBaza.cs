/*
 * Builds a shared fixture for the Klient function tests. Each test instance gets a new SQLite test
 * database from four schema scripts, a logged-in permissions object, prepared classes from the
 * Klient and GarmeTor assemblies, and company period 1. Message boxes never block a test: the
 * dialog hook is swapped for one that records "title|text" in komunikaty, and a timer closes any
 * real message box window and records it the same way. Dispose restores the timer, configuration
 * snapshot, dialog hook and static period before closing the database. Derived tests get menu
 * functions through Uchwyt and call their members through Wywolaj.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.GarmeTor;
using Infra.Standardy;
using Infra.Tests.Bazy;

namespace Infra.Tests.Klient
{
    /// <summary>
    /// Baza zastępcza z tabelami okresów, GarmeTor.dll i części Klient, logowanie z prawami funkcji
    /// Klient.dll, klasy Klient.dll i GarmeTor.dll przygotowane jak w SystemPrepare, okres firmy 1 (rok
    /// 2024). Komunikaty MessageBox, które pokazują funkcje, są zbierane (tytuł|tekst) i zamykane.
    /// </summary>
    public abstract class KlientBaza : IDisposable
    {
        protected readonly SqliteDostepBd baza = BazaTestowa.Nowa("012_Infra/schema.sql", "010_Wydruki/schema.sql", "014_InfraGarmeTor/schema.sql", "016_Klient/schema.sql");
        protected readonly Uprawnienia upr;
        protected readonly List<string> komunikaty = new List<string>();
        /// <summary>
        /// Field initializers run before the constructor body, so this captures the real hook
        /// before the constructor replaces it and lets Dispose put it back.
        /// </summary>
        private readonly Func<IWin32Window, string, string, MessageBoxButtons, MessageBoxIcon, DialogResult> oryginal = OknaDialogowe.PokazOkno;
        /// <summary>
        /// A Windows Forms timer ticks only while a message loop is pumping, such as inside a modal
        /// message box, which is exactly when it has work to do.
        /// </summary>
        private readonly Timer zegar = new Timer { Interval = 50 };
        // Klient SOAP na Mono przełącza konfigurację procesu na konfigurację aplikacji WWW (bez appSettings);
        // po teście wraca konfiguracja testów, którą czytają inne testy.
        private static readonly FieldInfo konfiguracja = typeof(System.Configuration.ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static);
        private readonly object konfiguracjaTestow;

        protected KlientBaza()
        {
            // Reads one setting so the configuration is loaded before its private field is
            // snapshotted; Get(0) throws if the test configuration has no appSettings entry.
            System.Configuration.ConfigurationManager.AppSettings.Get(0);
            konfiguracjaTestow = konfiguracja.GetValue(null);
            upr = BazaTestowa.Zaloguj(baza, "JAN", "INFRA-KLIENT-WIDOK", "INFRA-INFRA-INFRA");
            BazaTestowa.Przygotuj(typeof(global::Klient.CntrlKlient).Assembly, upr);
            BazaTestowa.Przygotuj(typeof(CntrlXSlMiast).Assembly, upr);
            BazaTestowa.Przygotuj(typeof(CntrlXOkresy).Assembly, upr);
            // The period is built as record 1 covering one calendar year and saved with Dodaj,
            // because functions under test read CntrlXOkresy.okresFirmy.
            CntrlXOkresy.okresFirmy = new Infra.GarmeTor.XOkresy(1, new DateTime(2024, 1, 1), new DateTime(2024, 12, 31), "Rok 2024", "JAN", DateTime.Now, "JAN", DateTime.Now);
            CntrlXOkresy.okresFirmy.Dodaj();
            // The lambda's second and third parameters are text and title, recorded in title|text
            // order; returning OK lets callers continue as if the user confirmed.
            OknaDialogowe.PokazOkno = (o, tekst, tytul, p, i) => { komunikaty.Add(tytul + "|" + tekst); return DialogResult.OK; };
            zegar.Tick += (s, e) =>
            {
                // This catches message boxes shown directly rather than through the hook. The type
                // is matched by name only. ToList copies the list first because Close removes
                // forms from OpenForms during the loop.
                foreach (Form okno in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name == "MessageBoxForm").ToList())
                {
                    // Reads the private text field by reflection; if a window of that name lacks
                    // the field, this throws inside the tick.
                    komunikaty.Add(okno.Text + "|" + okno.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(okno));
                    okno.Close();
                }
            };
            zegar.Start();
        }

        public virtual void Dispose()
        {
            // The timer is disposed first so no tick runs against state that is being torn down.
            zegar.Dispose();
            konfiguracja.SetValue(null, konfiguracjaTestow);
            OknaDialogowe.PokazOkno = oryginal;
            CntrlXOkresy.okresFirmy = null;
            baza.Dispose();
        }

        /// <summary>Uchwyt funkcji menu tak, jak bierze go Infra.exe (MethodInvoker): DajUchwyt(upr).</summary>
        protected object Uchwyt(Type klasa)
        {
            // DajUchwyt is static, hence the null target; the handle is built with this fixture's
            // permissions.
            return klasa.GetMethod("DajUchwyt").Invoke(null, new object[] { upr });
        }

        protected static object Wywolaj(object obiekt, string metoda, params object[] argumenty)
        {
            // GetMethod looks up by name only, so overloaded names throw AmbiguousMatchException
            // and a missing name gives a NullReferenceException. The catch rethrows the inner
            // exception with its original stack, so Assert.Throws sees the real exception type;
            // the trailing throw is never reached.
            try
            {
                return obiekt.GetType().GetMethod(metoda, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(obiekt, argumenty);
            }
            catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); throw; }
        }
    }
}
