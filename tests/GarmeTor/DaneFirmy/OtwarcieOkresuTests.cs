/*
 * Exercises the opening of a new accounting period: copying company tables from period 1 into
 * period 2 through GarmeTorTabelaDoKopiowania, the full open through CntrlOkresyObrachunkowe with
 * its progress window, and the menu window for export to the e-service. Modal windows are driven
 * by a WinForms Timer that is started before the blocking call. Its Tick handler finds the visible
 * form, reads its controls and closes it, which lets the call return so the test can assert.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Infra.GarmeTor;
using Infra.GarmeTor.DaneFirmy;
using Infra.GarmeTor.EInfra.Eksport;
using Infra.GarmeTor.EInfra.Eksport.Widok;
using Infra.GarmeTor.OkresyObrachunkowe;
using Infra.GarmeTor.OkresyObrachunkowe.KlasyUlotne;
using Xunit;

namespace Infra.Tests.GarmeTor.DaneFirmy
{
    /// <summary>Otwarcie okresu GarmeTor (kopiowanie danych firmy do nowego okresu) i okno eksportu do e-usługi.</summary>
    public class OtwarcieOkresuTests : DaneFirmyBaza
    {
        /// <summary>
        /// Adds period 2, covering the calendar year 2025. The full-open test needs this row before
        /// it calls OtworzOkres(2, ...).
        /// </summary>
        private void Okres2()
        {
            new Infra.GarmeTor.XOkresy(2, new DateTime(2025, 1, 1), new DateTime(2025, 12, 31), "Rok 2025", "JAN", DateTime.Now, "JAN", DateTime.Now).Dodaj();
        }

        /// <summary>Funkcja menu "Eksport danych do e-usługi" (DajUchwyt, PokazEkport): okno z wyborem danych, FENLANIX zaznaczony.</summary>
        [Fact]
        public void PokazEkport_OknoWyboruDanych()
        {
            // Both flags start opposite to the expected values, so the asserts fail if the Tick
            // handler never ran.
            bool fenlanix = false, deklaracje = true;
            // A System.Windows.Forms.Timer ticks on the UI thread's message loop, which keeps
            // running while PokazEkport shows its modal window.
            Timer zegar = new Timer { Interval = 50 };
            zegar.Tick += (s, e) =>
            {
                FrmEkportEInfra okno = Application.OpenForms.OfType<FrmEkportEInfra>().FirstOrDefault(f => f.Visible);
                // Ticks that come before the window is visible just return and wait for the next
                // tick.
                if (okno == null)
                    return;
                // The timer is stopped first so that a later tick cannot act on the window again
                // while it closes.
                zegar.Stop();
                // Controls.Find with true also searches nested containers. Single fails the test
                // if the name is missing or appears more than once.
                fenlanix = ((CheckBox)okno.Controls.Find("chkEksportFENLANIX", true).Single()).Checked;
                deklaracje = ((CheckBox)okno.Controls.Find("chkEkportEDeklaracje", true).Single()).Enabled;
                // Closing the form ends the modal call in PokazEkport.
                okno.Close();
            };
            zegar.Start();
            CntrlEInfraEksport.DajUchwyt(upr).PokazEkport();
            zegar.Dispose();
            Assert.True(fenlanix);
            Assert.False(deklaracje);
        }

        [Fact]
        public void KopiujTabele_PodmiotyDoNowegoOkresu_BledyZbiera()
        {
            CntrlDaneFirmy cntrl = new CntrlDaneFirmy(upr);
            cntrl.DopiszInt(Firma("F1", "Alfa", 1, true));
            cntrl.DopiszInt(Firma("F2", "Beta", 2, false));
            string wyjatek;

            // Copies the XFirmaCechy rows of period 1 into period 2. The return value is the
            // number of rows written, and errors are collected into the out string, which is empty
            // when there are none.
            int ile = new GarmeTorTabelaDoKopiowania("XFirmaCechy", upr).KopiujTabele(1, 2, out wyjatek);

            Assert.Equal(2, ile);
            Assert.Equal("", wyjatek);
            // F1 is the only firm added as active, so F1 is the active record in period 2.
            Assert.Equal("F1", XFirmaCechy.DajObiektAktywny(2, "XFC").syPodm);
            // Both copied rows carry the operator JAN.
            Assert.Equal(2, baza.PolDajInt("select count(*) from XFirmaCechy where OkresO=2 and Oper='JAN'"));

            // Drugie kopiowanie: każdy rekord już jest, błędy zebrane w jednym tekście, nic nie dopisane.
            ile = new GarmeTorTabelaDoKopiowania("XFirmaCechy", upr).KopiujTabele(1, 2, out wyjatek);
            Assert.Equal(0, ile);
            // The collected error text is expected to contain a dashed separator line.
            Assert.Contains("--------------------------------------------", wyjatek);

            // The name 'Dane instalacyjne' returns -999 and produces no error text.
            Assert.Equal(-999, new GarmeTorTabelaDoKopiowania("Dane instalacyjne", upr).KopiujTabele(1, 2, out wyjatek));
            Assert.Equal("", wyjatek);
            // A name that has no copy definition copies nothing and reports a message that names
            // the table.
            new GarmeTorTabelaDoKopiowania("XInna", upr).KopiujTabele(1, 2, out wyjatek);
            Assert.Equal("Brak tabeli XInna w definicjach kopiowania", wyjatek);
        }

        /// <summary>
        /// Otwarcie okresu 2 (jak CntrlXOkresyRefleksja.OtworzOkresGarmeTor): okres modułu XAD otwarty,
        /// parametry globalne i dane firmy z okresu 1 skopiowane, okno postępu kończy kopiowanie.
        /// </summary>
        [Fact]
        public void OtworzOkres_OkresXADIKopieDanychFirmy()
        {
            Okres2();
            new CntrlDaneFirmy(upr).DopiszInt(Firma("F1", "Alfa", 1, true));
            new CntrlDaneFirmy(upr).DopiszAdresInt(Adres("F1", "Leśna", true));
            // A global parameter in period 1 that the open is expected to copy into period 2.
            new XParGlob(1, "01Test", 'L', "Test", "01", "Grupa", "true", "", "", true, "JAN", DateTime.Now).Dopisz();

            string status = null;
            Timer zegar = new Timer { Interval = 100 };
            zegar.Tick += (s, e) =>
            {
                // The progress form is matched by its type name given as a string.
                Form okno = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.GetType().Name == "FrmGarmeTorOkresyModulyKopiowanieTabel");
                // The handler waits until the cancel button reads &Zamknij. This marks the end of
                // copying, so the status label is read only once copying has finished.
                if (okno == null || okno.Controls.Find("btnAnuluj", true).Single().Text != "&Zamknij")
                    return;
                zegar.Stop();
                status = okno.Controls.Find("lblStatus", true).Single().Text;
                okno.Close();
            };
            zegar.Start();
            // OtworzOkres blocks for as long as the progress window is shown modally.
            CntrlOkresyObrachunkowe.DajUchwyt(upr).OtworzOkres(2, null);
            zegar.Dispose();

            Assert.Equal("Kopiowanie zakończone", status);
            Assert.Equal("O", XOkresyModuly.DajOkres(2, "XAD").status);
            Assert.True(XParGlob.CzyIstnieje(2, "01Test"));
            Assert.NotNull(XFirmaCechy.DajObiekt(2, "XFC", "F1"));
            // The address added for F1 is copied as well, which gives one row in period 2.
            Assert.Equal(1, baza.PolDajInt("select count(*) from XFirmaCechyKoresp where OkresO=2"));
        }
    }
}
