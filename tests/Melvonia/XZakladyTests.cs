/*
 * Checks the plant dictionary through XZaklady rows and CntrlXZaklady. Each test adds rows with
 * the Zaklad helper and calls Dopisz, then reads them back through the dictionary window, the
 * object lookup, the suggested plant code or the next free number. The base class is built with
 * the permission code "XX-SLOW-ZAKLAD", and the constructor calls Naglowek before any test runs.
 * The inherited upr and komunikaty are used for the control handle and for the check that no
 * message box text was produced.
 */
using System;
using System.IO;
using Infra.GarmeTor;
using Xunit;

namespace Infra.Tests.Melvonia
{
    /// <summary>Słownik zakładów (CntrlXZaklady, GarmeTor.dll), z którego magazyny biorą zakład: okno z wierszami okresu i podpowiedź zakładu.</summary>
    public class XZakladyTests : MelvoniaBaza
    {
        public XZakladyTests() : base("XX-SLOW-ZAKLAD")
        {
            Naglowek("XSZ", "Słownik zakładów", 10);
        }

        /// <summary>
        /// Builds a row in which only the period, code, name and location vary: "XSZ", "G1", an
        /// empty string, the user "JAN" and the current time are fixed. It does not store the row,
        /// so callers chain Dopisz.
        /// </summary>
        private static XZaklady Zaklad(int okresO, string syZak, string naZak, string lokalizacja)
        {
            return new XZaklady(okresO, "XSZ", syZak, "G1", naZak, lokalizacja, "", "JAN", DateTime.Now);
        }

        [Fact]
        public void PokazSlownik_DopiszZnajdzZmien()
        {
            Zaklad(1, "Z1", "Zakład 1", "Poznań").Dopisz();
            Zaklad(1, "Z2", "Zakład 2", "Gniezno").Dopisz();
            Zaklad(2, "Z3", "Zakład 3", "Kalisz").Dopisz();

            // Z3 was added in period 2 and must be missing from the window. Only the two period 1
            // rows are expected, each joined from the three named columns.
            Assert.Equal(new[] { "Z1|Zakład 1|Poznań", "Z2|Zakład 2|Gniezno" }, WierszeOkna<FrmXZaklady>(typeof(CntrlXZaklady), "SyZak", "NaZak", "Lokalizacja"));
            XZaklady z2 = CntrlXZaklady.DajUchwyt(upr).DajObiekt(1, "Z2");
            // The full name is expected to be the name and the location joined by one space.
            Assert.Equal("Zakład 2 Gniezno", z2.DajNazwePelna());

            // Zmiana czyta parametr 05AktTPK z NFK.dll (nazwy analityk); tu go nie ma, więc zmienia się tylko wiersz.
            z2.naZak = "Zakład Gniezno";
            z2.Modyfikuj();
            // Reads the row again through the static lookup, so the check covers what Modyfikuj
            // stored and not just the changed object.
            Assert.Equal("Zakład Gniezno", XZaklady.DajObiekt(1, "Z2").naZak);
            Assert.Empty(komunikaty);
        }

        [Fact]
        public void PodpowiedzZakladu_TylkoGdyWOkresieJedenZaklad()
        {
            CntrlXZaklady cntrl = CntrlXZaklady.DajUchwyt(upr);
            // With no rows at all, the suggestion is an empty string.
            Assert.Equal("", cntrl.PodpowiedzSyZak(1));
            Zaklad(1, "Z1", "Zakład 1", "Poznań").Dopisz();
            Assert.Equal("Z1", cntrl.PodpowiedzSyZak(1));
            Zaklad(1, "Z2", "Zakład 2", "Gniezno").Dopisz();
            // A second plant in the same period makes the choice ambiguous, so the suggestion
            // becomes empty again.
            Assert.Equal("", cntrl.PodpowiedzSyZak(1));
            // The codes Z1 and Z2 are not numbers, and the next number expected for period 1 is 1.
            Assert.Equal(1, XZaklady.DajNumerKolejny(1));
            // Period and code act as a key: adding Z1 again in period 1 must throw, whatever the
            // other fields hold.
            Assert.ThrowsAny<Exception>(() => Zaklad(1, "Z1", "drugi raz", "").Dopisz());
        }

        [Fact]
        public void NumerKolejny_ZaNajwiekszymNumerem()
        {
            Zaklad(1, "9", "Zakład 9", "").Dopisz();
            Zaklad(1, "10", "Zakład 10", "").Dopisz();
            // The codes "9" and "10" give 11, so the largest is found by numeric value. Compared
            // as text, "9" would win and give 10.
            Assert.Equal(11, XZaklady.DajNumerKolejny(1));
        }

        [Fact]
        public void PodpowiedzZakladu_ZakladOkresuNieInnego()
        {
            Zaklad(2, "Z3", "Zakład 3", "Kalisz").Dopisz();
            Zaklad(1, "Z1", "Zakład 1", "Poznań").Dopisz();
            // A plant in period 2 does not count against period 1, so period 1 still has one plant
            // and its code is suggested.
            Assert.Equal("Z1", CntrlXZaklady.DajUchwyt(upr).PodpowiedzSyZak(1));
        }
    }
}
