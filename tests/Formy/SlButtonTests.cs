/*
 * Checks that setting RodzajKlawisza on an SlButton placed on a form gives the button a
 * DialogResult and makes it the form's cancel or accept button.
 */
using System.Windows.Forms;
using Infra.Formy;
using Xunit;

namespace Infra.Tests.Formy
{
    /// <summary>SlButton: rola przycisku w oknie wg RodzajKlawisza.</summary>
    public class SlButtonTests
    {
        [Fact]
        public void RodzajKlawisza_NadajeWynikOknaIPrzyciskiAkceptacjiAnulowania()
        {
            using (var okno = new Form())
            {
                var anuluj = new SlButton();
                var ok = new SlButton();
                okno.Controls.Add(anuluj);
                okno.Controls.Add(ok);
                // Both buttons are on the form before RodzajKlawisza is set, and the assertions
                // expect the form's CancelButton and AcceptButton to follow that setting.
                anuluj.RodzajKlawisza = Rodzaj.Anuluj;
                ok.RodzajKlawisza = Rodzaj.OK;

                Assert.Equal(DialogResult.Cancel, anuluj.DialogResult);
                Assert.Equal(DialogResult.OK, ok.DialogResult);
                Assert.Same(anuluj, okno.CancelButton);
                Assert.Same(ok, okno.AcceptButton);

                // A third button already has a DialogResult and is set to Zamknij. The test
                // expects it to keep Abort and leaves the first button as the form's CancelButton.
                var drugi = new SlButton { DialogResult = DialogResult.Abort };
                okno.Controls.Add(drugi);
                drugi.RodzajKlawisza = Rodzaj.Zamknij;
                Assert.Equal(DialogResult.Abort, drugi.DialogResult);
                Assert.Same(anuluj, okno.CancelButton);
            }
        }
    }
}
