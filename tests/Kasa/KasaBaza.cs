/*
 * Abstract base for the cash-register tests. Each instance builds a fresh SQLite database from
 * five schema scripts and logs in user JAN with the listed cash rights. It then prepares four
 * assemblies, sets the static company period 1 and inserts register K1 with document kinds KP
 * (receipt) and KW (payout), each using its own numbering that starts at 0. The static message-box
 * hook is replaced by one that records texts into komunikaty, and Dispose restores it and clears
 * the period so later tests start clean. The helpers add reports and documents, run menu functions
 * by reflection and drive modal windows with a polling timer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infra.Bazy;
using Infra.Bezpieczenstwo;
using Infra.GarmeTor;
using Infra.Kasa;
using Infra.Standardy;
using Infra.Tests.Bazy;

namespace Infra.Tests.Kasa
{
    /// <summary>
    /// Baza zastępcza z tabelami okresów, GarmeTor, NFK i kasy; logowanie z prawami do funkcji kasy, klasy
    /// Kasa.dll i NFK.dll przygotowane jak w SystemPrepare, okres firmy 1 (rok 2024) i kasa K1 (rejestr "KA").
    /// </summary>
    public abstract class KasaBaza : IDisposable
    {
        /// <summary>
        /// Each test class instance gets its own database built from these scripts in the given
        /// order.
        /// </summary>
        protected readonly SqliteDostepBd baza = BazaTestowa.Nowa("012_Infra/schema.sql", "010_Wydruki/schema.sql", "014_InfraGarmeTor/schema.sql", "NFK/schema.sql", "004_InfraKasa/schema.sql");
        protected readonly Uprawnienia upr;
        protected readonly List<string> komunikaty = new List<string>();
        /// <summary>
        /// Captured when the field is initialized, before the constructor replaces the hook, so
        /// Dispose can put the original delegate back.
        /// </summary>
        private readonly Func<IWin32Window, string, string, MessageBoxButtons, MessageBoxIcon, DialogResult> oryginal = OknaDialogowe.PokazOkno;

        protected KasaBaza()
        {
            upr = BazaTestowa.Zaloguj(baza, "JAN", "KA-KASA-RAPORT", "KA-KASA-RAPORT-EDYCJA", "KA-KONFIG-BO", "KA-KONFIG-PARAM", "KA-KONFIG-DOKUM", "KA-KONFIG-DOKUM-EDYCJA", "FK-OBS-OBSLUGADOWODOW");
            BazaTestowa.Przygotuj(typeof(CntrlObslugaKas).Assembly, upr);
            BazaTestowa.Przygotuj(typeof(CntrlXOkresy).Assembly, upr);
            BazaTestowa.Przygotuj(typeof(DictionaryHeader).Assembly, upr);
            BazaTestowa.Przygotuj(typeof(Infra.NFK.FKRejestry).Assembly, upr);
            // okresFirmy is static, so it is set for every test and cleared again in Dispose.
            CntrlXOkresy.okresFirmy = new Infra.GarmeTor.XOkresy(1, new DateTime(2024, 1, 1), new DateTime(2024, 12, 31), "Rok 2024", "JAN", DateTime.Now, "JAN", DateTime.Now);
            CntrlXOkresy.okresFirmy.Dodaj();
            // No real message box is shown: each text is recorded and OK is returned, so code
            // waiting on an answer goes on and tests can assert the texts.
            OknaDialogowe.PokazOkno = (o, tekst, tytul, p, i) => { komunikaty.Add(tekst); return DialogResult.OK; };
            // SySlow is empty here; one test sets it to null to get a register without
            // subregisters.
            baza.PolBezW("insert into FKRejestry(OkresO, SyRejestru, NzRejestru, RdRejestru, SySlow, SyWaluty, Konto) values (1, 'K1', 'Kasa główna', 'KA', '', 'PLN', '100')");
            baza.PolBezW("insert into KASASlowRodzajeDok(SyRodzDokumentu, NazwaDokumentu, Dzialanie, ZakresNalZob, WskaznikDrukowania, IleEgzemplarzy) values ('KP', 'Kasa przyjmie', 'P', ' ', 0, 1)");
            baza.PolBezW("insert into KASASlowRodzajeDok(SyRodzDokumentu, NazwaDokumentu, Dzialanie, ZakresNalZob, WskaznikDrukowania, IleEgzemplarzy) values ('KW', 'Kasa wypłaci', 'R', ' ', 0, 1)");
            // Own numbering with a last number of 0, so the first KP document gets number 1.
            baza.PolBezW("insert into KASARodzajeDok(OkresO, SyRejestru, SyRodzDokumentu, Dzialanie, NumeracjaWlasna, NrOstatniDokumentu, SySchematu) values (1, 'K1', 'KP', 'P', 1, 0, '')");
            baza.PolBezW("insert into KASARodzajeDok(OkresO, SyRejestru, SyRodzDokumentu, Dzialanie, NumeracjaWlasna, NrOstatniDokumentu, SySchematu) values (1, 'K1', 'KW', 'R', 1, 0, '')");
        }

        public void Dispose()
        {
            OknaDialogowe.PokazOkno = oryginal;
            CntrlXOkresy.okresFirmy = null;
            baza.Dispose();
        }

        /// <summary>Raport nr nr kasy K1 otwarty 1 marca ze stanem początkowym stanWn (nie zamknięty).</summary>
        protected KASARaportyObroty Raport(int nr, decimal stanWn)
        {
            // The report starts with stanWn as its opening Wn balance, zero turnover and the
            // closed flags false.
            KASARaportyObroty r = new KASARaportyObroty(1, "K1", nr, "", "", new DateTime(2024, 3, 1), null, "PLN", stanWn, 0, 0, 0, 0, 0, false, false, "", "JAN", "", "", null, "JAN", DateTime.Now);
            r.Dopisz();
            return r;
        }

        /// <summary>Dokument lp raportu nr z jedną pozycją: KP na kwotę Wn albo KW na kwotę Ma.</summary>
        protected void Dokument(int nr, int lp, string rodzaj, int nrDok, decimal kwota)
        {
            // Any kind other than "KP" is treated as a payout.
            bool kp = rodzaj == "KP";
            // A KP header takes action 'P' with the amount in Wn, any other kind takes 'R' with
            // the amount in Ma. The signed amount is +kwota for KP and -kwota otherwise, so for
            // example a KW of 100 is stored as -100.
            new KASADokumentyNaglowki(1, "K1", nr, lp, "", "", rodzaj, nrDok, new DateTime(2024, 3, 2), kp ? 'P' : 'R', "", null, null, "Jan Nowak", "", kp ? kwota : 0, kp ? 0 : kwota,
                false, false, null, 1, kp ? kwota : -kwota, null, "", "", "", "", "JAN", "", false, "JAN", DateTime.Now).Dopisz();
            // A single position numbered 1 repeats the header's Wn or Ma split; its text
            // "Wpłata/wypłata " plus lp is what the print tests search for.
            new KASADokumentyPozycje(1, "K1", nr, lp, 1, kp ? kwota : 0, kp ? 0 : kwota, "Wpłata/wypłata " + lp, "", "", "", "", "", "JAN", "", "JAN", DateTime.Now).Dopisz();
        }

        /// <summary>Klasa Kasa.dll po nazwie (jak w menu), także wewnętrzna.</summary>
        protected static Type Klasa(string nazwa)
        {
            // Assembly.GetType also finds non-public types, and true makes a wrong name throw
            // instead of returning null.
            return typeof(CntrlObslugaKas).Assembly.GetType("Infra.Kasa." + nazwa, true);
        }

        /// <summary>Funkcja menu tak, jak uruchamia ją Infra.exe (MethodInvoker): DajUchwyt(upr), potem metoda.</summary>
        protected void Uruchom(Type klasa, string metoda)
        {
            // DajUchwyt is static, so it is invoked with a null target; its result is the object
            // the menu method runs on.
            object uchwyt = klasa.GetMethod("DajUchwyt").Invoke(null, new object[] { upr });
            // Only the parameterless overload is looked up. If the method shows a modal window,
            // this call blocks until the window closes, so GdyOkno handlers must be armed
            // beforehand. Exceptions arrive wrapped in TargetInvocationException.
            klasa.GetMethod(metoda, new Type[0]).Invoke(uchwyt, new object[0]);
        }

        /// <summary>Gdy pokaże się okno typu T (spełniające warunek), wykonuje na nim akcję (błąd akcji zamyka okno); zwraca dostęp do błędu.</summary>
        protected static Func<Exception> GdyOkno<T>(Action<T> akcja, Func<T, bool> warunek = null) where T : Form
        {
            Exception blad = null;
            // This is a WinForms timer, so ticks run on the UI thread and only while a message
            // loop runs, such as the loop of a modal dialog opened by the tested code.
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                // Polls every 50 ms for the first visible open form of type T that also passes the
                // optional condition.
                T okno = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (warunek == null || warunek(f)));
                if (okno == null)
                    return;
                // The timer is stopped and disposed before the action runs, so windows the action
                // opens, and timers it arms for them, are not caught by this handler a second
                // time.
                zegar.Stop();
                zegar.Dispose();
                try { akcja(okno); }
                catch (Exception ex) { blad = ex; }
                // The window is closed even when the action threw, so the blocked call in the test
                // can return.
                okno.Close();
            };
            zegar.Start();
            // Read after the tested call returns: null if the action succeeded, but also if the
            // window never appeared, so tests also check a value the action captured.
            return () => blad;
        }

        protected static TC Kontrolka<TC>(Control okno, string nazwa) where TC : Control
        {
            // Searches all nested controls by name; Single throws if the name matches no control
            // or more than one.
            return (TC)okno.Controls.Find(nazwa, true).Single();
        }
    }
}
