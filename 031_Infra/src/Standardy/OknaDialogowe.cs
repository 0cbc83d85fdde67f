/*
 * Shows the system's standard message boxes: information, warning, question, error, and fixed
 * texts for failed add, modify and delete operations. Every public overload ends in Pokaz, which
 * turns a null text or title into an empty string and calls the replaceable PokazOkno delegate. By
 * default that delegate is PokazMessageBox, which shows a WinForms MessageBox. Error overloads go
 * through Blad first, which appends exception messages via ZOpisemBledu and always uses the OK
 * button with the Error icon. Overloads without an owner pass null, which shows a box with no
 * owner window.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace Infra.Standardy
{
    /// <summary>
    /// Standardowe okna komunikatów systemu: informacja, ostrzeżenie, pytanie, błąd
    /// oraz gotowe komunikaty operacji na danych (dopisanie, modyfikacja, usunięcie).
    /// </summary>
    public static class OknaDialogowe
    {
        /// <summary>
        /// Jedyne miejsce, w którym pokazywane jest okno komunikatu (owner, tekst, tytuł, przyciski, ikona).
        /// Testy podmieniają je, aby sprawdzić odpowiedź bez otwierania okna.
        /// </summary>
        internal static Func<IWin32Window, string, string, MessageBoxButtons, MessageBoxIcon, DialogResult> PokazOkno = PokazMessageBox;

        /// <summary>
        /// Default body of PokazOkno: shows the box and returns the button the user chose; a
        /// replaced delegate skips all of this, including the character filter.
        /// </summary>
        private static DialogResult PokazMessageBox(IWin32Window owner, string tekst, string tytul, MessageBoxButtons przyciski, MessageBoxIcon ikona)
        {
            FiltrZnakuIgnoruj filtr = null;
            // Mono is detected by the presence of the Mono.Runtime type. The filter is installed
            // only for button sets other than the two three-button ones, so OK, OKCancel, YesNo
            // and RetryCancel get it, while YesNoCancel (CzyZapisacZmiany) does not.
            if (Type.GetType("Mono.Runtime") != null && przyciski != MessageBoxButtons.AbortRetryIgnore && przyciski != MessageBoxButtons.YesNoCancel)
                Application.AddMessageFilter(filtr = new FiltrZnakuIgnoruj());
            try
            {
                // A null owner must use the overload without an owner; this lets every public
                // method accept null.
                if (owner == null)
                    return MessageBox.Show(tekst, tytul, przyciski, ikona);
                return MessageBox.Show(owner, tekst, tytul, przyciski, ikona);
            }
            finally
            {
                // Removing the filter in finally ends the suppression of "i" when the box closes,
                // even if Show throws; left installed, it would block typing that letter anywhere
                // in the application.
                if (filtr != null)
                    Application.RemoveMessageFilter(filtr);
            }
        }

        /// <summary>
        /// Normalising nulls here means PokazOkno, including a test replacement, never receives a
        /// null text or title.
        /// </summary>
        private static DialogResult Pokaz(IWin32Window owner, string tekst, string tytul, MessageBoxButtons przyciski, MessageBoxIcon ikona)
        {
            return PokazOkno(owner, tekst ?? string.Empty, tytul ?? string.Empty, przyciski, ikona);
        }

        /// <summary>Tekst komunikatu uzupełniony o opis wyjątku (i wyjątków wewnętrznych).</summary>
        internal static string ZOpisemBledu(string tekst, Exception ex)
        {
            // With no exception the text is returned unchanged, even when it is null; Pokaz later
            // turns that null into an empty string.
            if (ex == null)
                return tekst;
            var sb = new StringBuilder(tekst ?? string.Empty);
            // Walks the whole InnerException chain from the outermost exception. The check runs
            // against the text built so far, so a message already present anywhere is skipped.
            // Example: text "Save failed", outer message "Timeout", inner message "Timeout" gives
            // "Save failed", a newline, then "Timeout" only once.
            for (var e = ex; e != null; e = e.InnerException)
            {
                // opis wyjątku powtarzający to, co już jest w tekście, nie jest dopisywany
                if (string.IsNullOrEmpty(e.Message) || sb.ToString().Contains(e.Message))
                    continue;
                // The newline is added only when something precedes it, so a null or empty text
                // gives the bare exception message with no leading blank line.
                if (sb.Length > 0)
                    sb.Append(Environment.NewLine);
                sb.Append(e.Message);
            }
            return sb.ToString();
        }

        #region Informacja (Asterisk)

        /// <summary>
        /// Each single-argument overload fills in a default title and a null owner, then delegates
        /// to the three-argument form that actually shows the box.
        /// </summary>
        public static DialogResult AsteriskSzablon(string tekst)
        {
            return AsteriskSzablon(tekst, "Informacja", null);
        }

        public static DialogResult AsteriskSzablon(string tekst, string tytul)
        {
            return AsteriskSzablon(tekst, tytul, null);
        }

        public static DialogResult AsteriskSzablon(string tekst, string tytul, IWin32Window owner)
        {
            return Pokaz(owner, tekst, tytul, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        #endregion

        #region Ostrzeżenie

        public static DialogResult WarningSzablon(string tekst)
        {
            return WarningSzablon(tekst, "Uwaga", null);
        }

        public static DialogResult WarningSzablon(string tekst, string tytul)
        {
            return WarningSzablon(tekst, tytul, null);
        }

        public static DialogResult WarningSzablon(string tekst, string tytul, IWin32Window owner)
        {
            return Pokaz(owner, tekst, tytul, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        #endregion

        #region Pytania

        public static DialogResult QuestionSzablon(string tekst)
        {
            return QuestionSzablon(tekst, "Pytanie", null);
        }

        public static DialogResult QuestionSzablon(string tekst, string tytul)
        {
            return QuestionSzablon(tekst, tytul, null);
        }

        public static DialogResult QuestionSzablon(string tekst, string tytul, IWin32Window owner)
        {
            return Pokaz(owner, tekst, tytul, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary>Pytanie z odpowiedzią Tak / Nie.</summary>
        public static DialogResult TakNie(string tekst)
        {
            return Pokaz(null, tekst, "Pytanie", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary>Potwierdzenie usunięcia zaznaczonej pozycji (Tak / Nie, domyślnie nic nie jest usuwane bez Tak).</summary>
        public static DialogResult Usunac(this IWin32Window owner)
        {
            // Extension form, so a call on a null window reference still works and shows an
            // unowned box. Callers must test for DialogResult.Yes; any other answer means nothing
            // is deleted.
            return Usunac(owner, "Usuwanie", "Czy usunąć zaznaczoną pozycję?");
        }

        public static DialogResult Usunac(this IWin32Window owner, string tytul, string tekst)
        {
            return Pokaz(owner, tekst, tytul, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        /// <summary>
        /// Pytanie przy zamykaniu okna z niezapisanymi zmianami: Tak - zapisać, Nie - porzucić zmiany, Anuluj - wrócić do edycji.
        /// </summary>
        public static DialogResult CzyZapisacZmiany(IWin32Window owner)
        {
            return CzyZapisacZmiany(owner, "Zapisywanie zmian");
        }

        public static DialogResult CzyZapisacZmiany(IWin32Window owner, string tytul)
        {
            // Three buttons: Yes means save, No means discard, Cancel means stay in the window.
            // Callers therefore need to handle all three results.
            return Pokaz(owner, "Wprowadzono zmiany. Czy zapisać zmiany?", tytul, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        }

        #endregion

        #region Błędy

        public static DialogResult ErrorSzablon(string tekst)
        {
            return Blad(null, tekst, "Błąd", null);
        }

        public static DialogResult ErrorSzablon(string tekst, string tytul)
        {
            return Blad(null, tekst, tytul, null);
        }

        public static DialogResult ErrorSzablon(string tekst, Exception ex)
        {
            return Blad(null, tekst, "Błąd", ex);
        }

        public static DialogResult ErrorSzablon(string tekst, string tytul, Exception ex)
        {
            return Blad(null, tekst, tytul, ex);
        }

        public static DialogResult ErrorSzablon(string tekst, string tytul, IWin32Window owner)
        {
            return Blad(owner, tekst, tytul, null);
        }

        public static DialogResult ErrorSzablon(string tekst, string tytul, IWin32Window owner, Exception ex)
        {
            return Blad(owner, tekst, tytul, ex);
        }

        /// <summary>
        /// Shared by every error overload: the exception text is merged into the message before
        /// showing, and the button set is always OK.
        /// </summary>
        private static DialogResult Blad(IWin32Window owner, string tekst, string tytul, Exception ex)
        {
            return Pokaz(owner, ZOpisemBledu(tekst, ex), tytul, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>Błąd z dodatkowym opisem szczegółów (np. nazwa pliku, zebrany tekst błędów).</summary>
        public static DialogResult ErrorSzablon(string tekst, string tytul, string szczegoly, Exception ex)
        {
            return ErrorSzablon(tekst, tytul, szczegoly, null, ex);
        }

        public static DialogResult ErrorSzablon(string tekst, string tytul, string szczegoly, IWin32Window owner, Exception ex)
        {
            // Details go on their own line under the text, and exception messages come after them.
            // Example: "Save failed", details "file.txt", exception "Access denied" gives three
            // lines. Empty details add no blank line.
            var pelny = string.IsNullOrEmpty(szczegoly) ? tekst : tekst + Environment.NewLine + szczegoly;
            return Blad(owner, pelny, tytul, ex);
        }

        public static DialogResult ErrorSzablon(IWin32Window owner, Exception ex)
        {
            // Generic fallback when the caller has only an exception; the exception messages
            // follow the fixed sentence.
            return Blad(owner, "Wystąpił błąd.", "Błąd", ex);
        }

        /// <summary>Błąd podczas wczytywania danych okna.</summary>
        public static DialogResult ErrorWLoad(Exception ex)
        {
            return ErrorWLoad(ex, null);
        }

        public static DialogResult ErrorWLoad(Exception ex, IWin32Window owner)
        {
            return Blad(owner, "Wystąpił błąd podczas wczytywania danych.", "Błąd", ex);
        }

        public static DialogResult BrakUprawnieniaDoFunkcji()
        {
            // Uses the Stop icon rather than Error and never has an owner or exception text.
            return Pokaz(null, "Brak uprawnień do funkcji.", "Brak uprawnień", MessageBoxButtons.OK, MessageBoxIcon.Stop);
        }

        public static DialogResult DodawanieNiePowiodloSie(IWin32Window owner)
        {
            return DodawanieNiePowiodloSie(owner, null);
        }

        public static DialogResult DodawanieNiePowiodloSie(IWin32Window owner, Exception ex)
        {
            // The three failure messages for add, modify and delete differ only in their fixed
            // sentence; the overloads without an exception pass null, so only that sentence is
            // shown.
            return Blad(owner, "Dodawanie nie powiodło się.", "Błąd", ex);
        }

        public static DialogResult ModyfikacjaNiePowiodlaSie(IWin32Window owner)
        {
            return ModyfikacjaNiePowiodlaSie(owner, null);
        }

        public static DialogResult ModyfikacjaNiePowiodlaSie(IWin32Window owner, Exception ex)
        {
            return Blad(owner, "Modyfikacja nie powiodła się.", "Błąd", ex);
        }

        public static DialogResult UsuniecieNiePowiodloSie(IWin32Window owner)
        {
            return UsuniecieNiePowiodloSie(owner, null);
        }

        public static DialogResult UsuniecieNiePowiodloSie(this IWin32Window owner, Exception ex)
        {
            return Blad(owner, "Usunięcie nie powiodło się.", "Błąd", ex);
        }

        #endregion
    }
}
