using System.Windows.Forms;
using Infra.Mandaty.Odsetki;
using Xunit;

namespace Infra.Tests.Mandaty
{
    /// <summary>Funkcje menu modułu Mandaty uruchomione jak z Infra.exe (DajUchwyt(upr), potem metoda z menu).</summary>
    public class OknaTests : MandatyBaza
    {
        [Fact]
        public void KalkulatorOdsetek_OknoOtwarte()
        {
            bool pokazane = false;
            var blad = GdyOkno<Form>(okno => pokazane = okno.GetType().Name == "FrmOdsetki");
            Uruchom(typeof(CntrlOdsetki), "PokazSlownik");
            Assert.Null(blad());
            Assert.True(pokazane);
        }
    }
}
