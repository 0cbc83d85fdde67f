/*
 * Creates status windows for use as splash screens. Each call builds a new FrmStanSystemu, gives
 * it the login service and user name kept from construction, switches it to splash mode, and sets
 * its caption and message.
 */
using System.Windows.Forms;
using Infra.Formy;
using Infra.Bezpieczenstwo;

namespace Infra
{
    class StanSystemuSplashScreenFactory : ISplashScreenFactory
    {
        private ILoginInterface2 loginManager;
        private string zalogowanyUzytkownik;
        public StanSystemuSplashScreenFactory(ILoginInterface2 loginManager, string zalogowanyUzytkownik)
        {
            this.loginManager = loginManager;
            this.zalogowanyUzytkownik = zalogowanyUzytkownik;
        }
        #region ISplashScreenFactory Members

        public ISplashScreen Create(string caption, string text)
        {
            var form = new FrmStanSystemu();
            form.LoginManagerSerwis = loginManager;
            form.ZalogowanyUzytkownik = zalogowanyUzytkownik; form.UstawTrybSplashScreen() ;
            form.Text = caption;
            form.SplashText = text;
            return form;
        }

        #endregion
    }
}
