/*
 * Adds road managers through their edit window and checks the saved records. ZarzadcaDrogi arms a
 * hook that types the name and clicks OK, then shows the window modally and returns its result.
 * The test expects two named managers to get ids 1 and 2 and a blank name not to be saved.
 */
using System.Windows.Forms;
using Infra.Mandaty;
using Xunit;

namespace Infra.Tests.Mandaty
{
    /// <summary>Zapisy słowników modułu Mandaty przez ich okna edycji.</summary>
    public class SlownikiTests : MandatyBaza
    {
        /// <summary>Okno zarządcy drogi: nazwa wpisana, OK; zwraca wynik okna.</summary>
        private DialogResult ZarzadcaDrogi(string nazwa)
        {
            var blad = GdyOkno<FrmMDTZarzDrogDM>(okno =>
            {
                okno.Controls.Find("txtNazwa", true)[0].Text = nazwa;
                ((Button)okno.Controls.Find("btnOK", true)[0]).PerformClick();
            });
            // The hook must be armed before ShowDialog, which blocks until the window closes. It
            // closes either through OK or through the hook's own Close after the action.
            using (FrmMDTZarzDrogDM frm = new FrmMDTZarzDrogDM(upr, new CntrlMDTZarzDrog(upr)))
            {
                DialogResult wynik = frm.ShowDialog();
                Assert.Null(blad());
                return wynik;
            }
        }

        [Fact]
        public void ZarzadcaDrog_NowyDostajeNastepnyIdentyfikator_BezNazwyNieZapisany()
        {
            Assert.Equal(DialogResult.OK, ZarzadcaDrogi("GDDKiA Oddział Kraków"));
            Assert.Equal(DialogResult.OK, ZarzadcaDrogi("Zarząd Dróg Wojewódzkich"));
            // A blank name must not end with OK; the hook then closes the window, and the count
            // below stays at 2.
            Assert.NotEqual(DialogResult.OK, ZarzadcaDrogi(""));
            Assert.Equal("GDDKiA Oddział Kraków", MDTZarzDrog.DajObiekt(1).podmZarz);
            Assert.Equal("Zarząd Dróg Wojewódzkich", MDTZarzDrog.DajObiekt(2).podmZarz);
            Assert.Equal(2, baza.PolDajInt("select count(*) from MDTZarzDrog"));
        }
    }
}
