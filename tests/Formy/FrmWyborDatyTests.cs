/*
 * Tests FrmWyborDaty.Zatwierdz: a date passes only if both the user's _CustomValidation handler
 * and the range set by UstawZakres allow it. The static OknaDialogowe.PokazOkno is swapped for a
 * stub that stores the message text and answers OK, so no dialog appears. Dispose restores the
 * saved delegate.
 */
using System;
using System.Windows.Forms;
using Infra.Formy;
using Infra.Standardy;
using Xunit;

namespace Infra.Tests.Formy
{
    /// <summary>FrmWyborDaty: data musi przejść walidację użytkownika, zanim okno ją zwróci.</summary>
    public class FrmWyborDatyTests : IDisposable
    {
        private readonly Func<IWin32Window, string, string, MessageBoxButtons, MessageBoxIcon, DialogResult> oryginal = OknaDialogowe.PokazOkno;
        private string komunikat;

        public FrmWyborDatyTests() { OknaDialogowe.PokazOkno = (o, t, ty, p, i) => { komunikat = t; return DialogResult.OK; }; }

        public void Dispose() { OknaDialogowe.PokazOkno = oryginal; }

        [Fact]
        public void DataIstniejaca_JestOdrzucana()
        {
            using (var frm = new FrmWyborDaty("Nowa data zmiany limitów", "Podaj datę zmiany limitów"))
            {
                DateTime zajeta = new DateTime(2024, 1, 1);
                frm._CustomValidation += (s, e) =>
                {
                    // Marking the error critical with a message makes Zatwierdz return false, and
                    // the stub captures that message.
                    if (((InfraDateEdit)s).Value == zajeta) { e.CriticalError = true; e.ErrorMessage = "Podana data już istnieje"; }
                };
                frm.PoleDaty.Value = zajeta;
                Assert.False(frm.Zatwierdz());
                Assert.Contains("Podana data już istnieje", komunikat);
                frm.PoleDaty.Value = new DateTime(2024, 2, 1);
                Assert.True(frm.Zatwierdz());
            }
        }
    
        [Fact]
        public void DataSpozaPrzedzialu_JestOdrzucana()
        {
            using (var frm = new FrmWyborDaty())
            {
                frm.UstawZakres(new DateTime(2024, 1, 1), new DateTime(2024, 12, 31));
                frm.PoleDaty.Value = new DateTime(2025, 1, 1);
                Assert.False(frm.Zatwierdz());
                // The rejection message gives the range as 2024-01-01 - 2024-12-31.
                Assert.Contains("2024-01-01 - 2024-12-31", komunikat);
                // 15:00 on the last day of the range still passes, so the upper bound covers the
                // whole of that day.
                frm.PoleDaty.Value = new DateTime(2024, 12, 31, 15, 0, 0);
                Assert.True(frm.Zatwierdz());
                // MinValue to MaxValue removes the limit, so 1990 passes.
                frm.UstawZakres(DateTime.MinValue, DateTime.MaxValue);
                frm.PoleDaty.Value = new DateTime(1990, 5, 5);
                Assert.True(frm.Zatwierdz());
            }
        }
    }
}
