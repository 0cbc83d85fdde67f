/*
 * Verifies the OknaDialogowe helpers and Komunikaty.PokazKomunikat by replacing the static
 * PokazOkno delegate with a recorder. The recorder keeps the text, title, buttons and icon it
 * receives and returns a scripted answer. Dispose restores the original delegate after each test.
 */
using System;
using System.Windows.Forms;
using Infra.Standardy;
using Xunit;

namespace Infra.Tests.Framework
{
    /// <summary>Okna komunikatów: odpowiedź użytkownika, przyciski i ikona, bez otwierania okna.</summary>
    public class OknaDialogoweTests : IDisposable
    {
        private readonly Func<IWin32Window, string, string, MessageBoxButtons, MessageBoxIcon, DialogResult> oryginal = OknaDialogowe.PokazOkno;
        private string tekst, tytul;
        private MessageBoxButtons przyciski;
        private MessageBoxIcon ikona;

        /// <summary>
        /// Reinstalls the recorder with a new answer. Tests call it again mid-way to change what
        /// the next dialog returns.
        /// </summary>
        private void Odpowiedz(DialogResult odpowiedz)
        {
            OknaDialogowe.PokazOkno = (o, t, ty, p, i) => { tekst = t; tytul = ty; przyciski = p; ikona = i; return odpowiedz; };
        }

        public void Dispose() { OknaDialogowe.PokazOkno = oryginal; }

        [Fact]
        public void Usunac_PytaTakNie_IZwracaOdpowiedz()
        {
            Odpowiedz(DialogResult.No);
            // A null owner is accepted. Usunac asks with Yes/No buttons and a question icon, and
            // returns the user's choice unchanged.
            Assert.Equal(DialogResult.No, OknaDialogowe.Usunac(null));
            Assert.Equal(MessageBoxButtons.YesNo, przyciski);
            Assert.Equal(MessageBoxIcon.Question, ikona);

            Odpowiedz(DialogResult.Yes);
            Assert.Equal(DialogResult.Yes, OknaDialogowe.Usunac(null, "Uwaga", "Usunąć E-ZLA?"));
            Assert.Equal("Usunąć E-ZLA?", tekst);
            Assert.Equal("Uwaga", tytul);
        }

        [Fact]
        public void CzyZapisacZmiany_DajeTrzyOdpowiedzi()
        {
            Odpowiedz(DialogResult.Cancel);
            // CzyZapisacZmiany offers Yes/No/Cancel and takes the title from its second argument,
            // so callers must handle all three results.
            Assert.Equal(DialogResult.Cancel, OknaDialogowe.CzyZapisacZmiany(null, "Planowanie etatów"));
            Assert.Equal(MessageBoxButtons.YesNoCancel, przyciski);
            Assert.Equal("Planowanie etatów", tytul);
        }

        [Fact]
        public void Bledy_PokazujaIkoneBleduIOpisWyjatku()
        {
            Odpowiedz(DialogResult.OK);
            // The expected text contains both the outer and the inner exception message.
            OknaDialogowe.ModyfikacjaNiePowiodlaSie(null, new InvalidOperationException("zewn", new Exception("wewn")));
            Assert.Equal(MessageBoxIcon.Error, ikona);
            Assert.Equal(MessageBoxButtons.OK, przyciski);
            Assert.Contains("zewn", tekst);
            Assert.Contains("wewn", tekst);

            OknaDialogowe.ErrorSzablon("Błąd ładowania", "Menu", "Plik menu: a.xml", null);
            // The first and third arguments are joined by a newline, and the exact match shows the
            // second argument is not part of the text.
            Assert.Equal("Błąd ładowania" + Environment.NewLine + "Plik menu: a.xml", tekst);
        }

        [Fact]
        public void Informacja_Ostrzezenie_Pytanie_MajaSwojeIkony()
        {
            Odpowiedz(DialogResult.OK);
            OknaDialogowe.AsteriskSzablon("Nie zaznaczono pozycji", "Uwaga!");
            Assert.Equal(MessageBoxIcon.Asterisk, ikona);
            OknaDialogowe.WarningSzablon("Nie wybrano żadnej osoby");
            Assert.Equal(MessageBoxIcon.Warning, ikona);
            Odpowiedz(DialogResult.No);
            Assert.Equal(DialogResult.No, OknaDialogowe.TakNie("Czy akceptujesz?"));
            Assert.Equal(MessageBoxIcon.Question, ikona);
        }

        [Fact]
        public void KomunikatWynikuOkna_PytanieZwracaOdpowiedz_BrakKomunikatuNicNiePokazuje()
        {
            Odpowiedz(DialogResult.Yes);
            // A question returns the user's answer, and Cancel shows nothing and returns None. An
            // error toast still reaches PokazOkno with the error icon.
            Assert.Equal(DialogResult.Yes, Infra.Komunikaty.Komunikaty.PokazKomunikat(Infra.Events.DMFormResultEventArgs.Question("Usunąć?"), null));
            Assert.Equal(MessageBoxIcon.Question, ikona);
            tekst = null;
            Assert.Equal(DialogResult.None, Infra.Komunikaty.Komunikaty.PokazKomunikat(Infra.Events.DMFormResultEventArgs.Cancel(), null));
            Assert.Null(tekst);
            Infra.Komunikaty.Komunikaty.PokazKomunikat(Infra.Events.DMFormResultEventArgs.GeneralErrorToast("Brak parametru"), null);
            Assert.Equal(MessageBoxIcon.Error, ikona);
        }
    }
}
