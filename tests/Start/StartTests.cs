using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Infra.Standardy;
using Xunit;

namespace Infra.Tests.Start
{
    /// <summary>
    /// Start Infra.exe: logowanie przez zarządcę licencji (stand-in na porcie z App.config testów),
    /// który odmawia licencji; start kończy się komunikatem o braku licencji.
    /// </summary>
    public class StartTests
    {
        private static readonly object zarzadca = global::LoginManager.Program.Uruchom(18085);

        [Fact]
        public void Start_KonczySieOdmowaLicencji()
        {
            List<string> komunikaty = new List<string>();
            var oryginal = OknaDialogowe.PokazOkno;
            OknaDialogowe.PokazOkno = (o, t, ty, p, i) => { komunikaty.Add(ty + ": " + t); return DialogResult.OK; };
            try
            {
                using (FrmInfra frm = new FrmInfra(false, false, "JAN", "x", null, null, null, null, null, null))
                {
                    bool zalogowany = (bool)typeof(FrmInfra).GetMethod("LogowanieIInicjalizacjaModulow", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, null);

                    Assert.False(zalogowany);
                }
                Assert.Equal(new[] { "Brak licencji: Nie posiadasz licencji na ten system" }, komunikaty);
            }
            finally
            {
                OknaDialogowe.PokazOkno = oryginal;
                // The refused start ends the program's thread (Application.ExitThread); the quit it
                // leaves on this thread is taken here, so it does not close the next test's window.
                Application.DoEvents();
            }
        }

        [Fact]
        public void LogowanieBezWyjatkow_OddajeKodOdmowyWUprawnieniach()
        {
            Infra.Bezpieczenstwo.Logowanie logowanie = new Infra.Bezpieczenstwo.Logowanie("IWS", true, "JAN", "x");
            logowanie.dontShowWindows = true;

            Infra.Bezpieczenstwo.Uprawnienia up = logowanie.Loguj();

            Assert.Equal(Infra.Bezpieczenstwo.Logowanie.BladBrakLicencji, up.error);
            Assert.Equal("Brak licencji na system", Infra.Bezpieczenstwo.Logowanie.BladOpis(up.error));
            Assert.Equal(0, logowanie.Wyloguj());
        }
    }
}
