/*
 * Runs InfraFormExtender.Validate on a small form that carries validation components. Message
 * boxes are captured by replacing the static OknaDialogowe.PokazOkno hook in the constructor and
 * restoring it in Dispose. Because that hook is shared, the assembly attribute runs tests one at a
 * time. FormaTypu wires a required-field check to a radio button and adds a form-level check whose
 * text and severity the tests change.
 */
using System;
using System.Windows.Forms;
using Infra.Formy;
using Infra.Standardy;
using Xunit;

// Kontrolki WinForms i wspólny punkt zaczepienia okien komunikatów: testy po kolei.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Infra.Tests.Formy
{
    /// <summary>InfraFormExtender.Validate z komponentami walidacji: zbieranie błędów formy.</summary>
    public class WalidacjaFormyTests : IDisposable
    {
        /// <summary>
        /// Saved per test instance so that Dispose can put the real dialog hook back.
        /// </summary>
        private readonly Func<IWin32Window, string, string, MessageBoxButtons, MessageBoxIcon, DialogResult> oryginal = OknaDialogowe.PokazOkno;
        private string komunikat;
        private int liczbaOkien;

        public WalidacjaFormyTests()
        {
            // Each dialog request is answered with OK without opening a window. The last text and
            // a running count are kept for the assertions.
            OknaDialogowe.PokazOkno = (o, t, ty, p, i) => { komunikat = t; liczbaOkien++; return DialogResult.OK; };
        }

        public void Dispose() { OknaDialogowe.PokazOkno = oryginal; }

        private sealed class FormaTypu : Form
        {
            internal readonly System.ComponentModel.IContainer components = new System.ComponentModel.Container();
            internal readonly RadioButton podstawowa = new RadioButton();
            internal readonly KomponentDoWalidacji walTyp;
            internal readonly WalidacjaFormy walForma;
            internal string bladFormy = "";
            internal bool bladKrytyczny = true;

            internal FormaTypu()
            {
                Controls.Add(podstawowa);
                // The components live in the form's container, and the third test shows that
                // Validate finds components through it.
                walTyp = new KomponentDoWalidacji(components);
                walTyp._NazwaKontrolki = "Typ umowy";
                walTyp._WiadomoscPoleWymagane = "Proszę wybrać typ umowy";
                walTyp._Kontrolka = podstawowa;
                // The required check fails while the radio button is unchecked. The expected
                // message is the control name and the required-field text joined by " : ".
                walTyp._WymaganeValidation += (s, e) => { if (!podstawowa.Checked) e.CriticalError = true; };
                walForma = new WalidacjaFormy(components);
                walForma.Forma = this;
                // The first test expects an empty bladFormy to pass even though CriticalError
                // stays true, so an empty message does not block.
                walForma._CustomValidation += (s, e) => { e.ErrorMessage = bladFormy; e.CriticalError = bladKrytyczny; };
            }
        }

        [Fact]
        public void BrakWymaganejWartosci_ZatrzymujeZapisIPodajeKomunikat()
        {
            using (var f = new FormaTypu())
            {
                Assert.False(InfraFormExtender.Validate(f));
                Assert.Contains("Typ umowy : Proszę wybrać typ umowy", komunikat);

                f.podstawowa.Checked = true;
                // Cleared so that the null check below proves the passing run showed no dialog.
                komunikat = null;
                Assert.True(InfraFormExtender.Validate(f));
                Assert.Null(komunikat);
            }
        }

        [Fact]
        public void BladFormy_KrytycznyBlokuje_InformacjaPrzepuszcza()
        {
            using (var f = new FormaTypu())
            {
                f.podstawowa.Checked = true;
                f.bladFormy = "Proszę wybrać przynajmniej jedną listę";
                Assert.False(InfraFormExtender.Validate(f));
                Assert.Contains("Proszę wybrać przynajmniej jedną listę", komunikat);

                // Resetting the count isolates the second run, which must produce exactly one
                // dialog.
                f.bladKrytyczny = false;
                liczbaOkien = 0;
                Assert.True(InfraFormExtender.Validate(f));
                // Informacja jest pokazana, ale zapis idzie dalej.
                Assert.Equal(1, liczbaOkien);
            }
        }

        [Fact]
        public void KomponentBezKontrolki_SprawdzanyZKonteneraFormy()
        {
            using (var f = new FormaTypu())
            {
                // This component has no _Kontrolka. Being in f.components is enough for Validate
                // to run its check and put its name before the message.
                var walSkladniki = new KomponentDoWalidacji(f.components);
                walSkladniki._NazwaKontrolki = "Składniki roczne i kwartalne";
                walSkladniki._WymaganeValidation += (s, e) => { e.CriticalError = true; e.ErrorMessage = "Składnik kwartalny K1 musi mieć wypełniony rok i kwartał"; };
                f.podstawowa.Checked = true;

                Assert.False(InfraFormExtender.Validate(f));
                Assert.Contains("Składniki roczne i kwartalne : Składnik kwartalny K1", komunikat);
            }
        }
    }
}
