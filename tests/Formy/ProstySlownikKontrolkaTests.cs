/*
 * Defines a test domain class that knows two countries and records every key it is asked about.
 * Against it, the tests check that a typed code resolves to an object and description, and that
 * assigning an object writes back only its code. They also check validation of required input,
 * known entries and a custom handler.
 */
using System.Collections.Generic;
using Infra.Formy;
using Infra.Standardy;
using Xunit;

namespace Infra.Tests.Formy
{
    /// <summary>Słownik testowy: klucz "okres\nkod" albo sam kod.</summary>
    public class SlownikKrajowTestowy : IKlasaDziedzinowa
    {
        /// <summary>
        /// Static, so it collects keys from all instances and tests; a test clears it before
        /// relying on it.
        /// </summary>
        internal static readonly List<string> Klucze = new List<string>();
        private readonly string kod;

        public SlownikKrajowTestowy() { }
        private SlownikKrajowTestowy(string kod) { this.kod = kod; }

        /// <summary>
        /// Records the key and returns its part after the last newline; a key with no newline comes
        /// back whole.
        /// </summary>
        private static string Kod(string klucz)
        {
            Klucze.Add(klucz);
            string[] czesci = klucz.Split('\n');
            return czesci[czesci.Length - 1];
        }

        public IKlasaDziedzinowa I_PobierzObiekt(string klucz)
        {
            string k = Kod(klucz);
            // Only PL and DE resolve. Any other code gives null, which I_SprawdzPoprawnosc turns
            // into false.
            return k == "PL" || k == "DE" ? new SlownikKrajowTestowy(k) : null;
        }

        public bool I_SprawdzPoprawnosc(string klucz) { return I_PobierzObiekt(klucz) != null; }

        public string I_PobierzOpis(string klucz)
        {
            string k = Kod(klucz);
            return k == "PL" ? "Polska" : k == "DE" ? "Niemcy" : "";
        }

        /// <summary>
        /// The key puts period 2024 before the code, for example "2024\nDE".
        /// </summary>
        public string I_DajKlucz() { return "2024\n" + kod; }
    }

    /// <summary>ProstySlownikKontrolka: klucz z członami, wartość i opis z klasy dziedzinowej, walidacja.</summary>
    public class ProstySlownikKontrolkaTests
    {
        private static ProstySlownikKontrolka Kontrolka()
        {
            var psk = new ProstySlownikKontrolka { _NazwaPola = "Kraj" };
            // The class is found by full name in the test assembly. The third argument, 2024,
            // becomes the member placed before the typed code in lookup keys.
            psk.UstawKlaseDziedzinowa(typeof(SlownikKrajowTestowy).FullName, "Infra.Tests.dll", "2024", "");
            return psk;
        }

        [Fact]
        public void Kod_WskazujeObiektIOpis_KluczZCzlonemPrzed()
        {
            using (var psk = Kontrolka())
            {
                SlownikKrajowTestowy.Klucze.Clear();
                psk.Text = "PL";
                Assert.NotNull(psk.Wartosc);
                Assert.Equal("Polska", psk.Opis);
                // Typing PL made the control ask with the key "2024\nPL".
                Assert.Contains("2024\nPL", SlownikKrajowTestowy.Klucze);

                psk.Text = "XX";
                Assert.Null(psk.Wartosc);
                Assert.Equal("", psk.Opis);
            }
        }

        [Fact]
        public void UstawienieWartosci_WpisujeKodBezCzlonow()
        {
            using (var psk = Kontrolka())
            {
                psk.Text = "DE";
                IKlasaDziedzinowa niemcy = psk.Wartosc;
                // Clearing Wartosc empties the text. Assigning the DE object back writes "DE"
                // although its key is "2024\nDE", so only the last member reaches the text.
                psk.Wartosc = null;
                Assert.Equal("", psk.Text);
                psk.Wartosc = niemcy;
                Assert.Equal("DE", psk.Text);
                Assert.Equal("Niemcy", psk.Opis);
            }
        }

        [Fact]
        public void Walidacja_WymaganeIstniejacaPozycja_IWartoscWArgumentach()
        {
            using (var psk = Kontrolka())
            {
                // With nothing typed validation fails, and an unknown code XX fails too until
                // TylkoPoprawne is turned off.
                Assert.False(psk._IsOk());
                psk.Text = "XX";
                Assert.False(psk._IsOk());
                psk.TylkoPoprawne = false;
                Assert.True(psk._IsOk());

                object wWalidacji = null;
                // The handler receives the resolved object in e.Wartosc: null for XX, so it blocks
                // with its own message. Once PL is typed it receives the same object as Wartosc
                // and passes.
                psk._CustomValidation += (s, e) =>
                {
                    wWalidacji = e.Wartosc;
                    if (e.Wartosc == null) { e.CriticalError = true; e.ErrorMessage = "Typ nie jest dopuszczalny"; }
                };
                Assert.False(psk._IsOk());
                Assert.Equal("Kraj : Typ nie jest dopuszczalny", psk._GetDialogBoxErrorMessage());
                psk.Text = "PL";
                Assert.True(psk._IsOk());
                Assert.Same(psk.Wartosc, wWalidacji);
            }
        }
    }
}
