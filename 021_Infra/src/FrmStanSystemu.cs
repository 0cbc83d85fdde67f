/*
 * Shows the logged-in user, the licence manager's program version and a progress line. The same
 * form serves as a splash screen through ISplashScreen. The caller sets LoginManagerSerwis and
 * ZalogowanyUzytkownik, then calls UstawTrybSplashScreen, which reads them once to fill the status
 * label. Later SplashText updates replace only the progress label.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;
using Infra.Formy;

namespace Infra
{
    /// <summary>
    /// Stan systemu: zalogowany użytkownik i wersja programu u zarządcy licencji. W trybie ekranu
    /// powitalnego (UstawTrybSplashScreen) jest oknem bez ramki z tekstem postępu inicjalizacji.
    /// </summary>
    public class FrmStanSystemu : Form, ISplashScreen
    {
        private readonly Label lblStan = new Label { Dock = DockStyle.Top, Height = 50, Padding = new Padding(10) };
        private readonly Label lblPostep = new Label { Dock = DockStyle.Fill, Padding = new Padding(10) };

        public FrmStanSystemu()
        {
            Text = "Stan systemu";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(420, 130);
            // The Fill label is added before the Top label, so it takes only the space below it.
            Controls.Add(lblPostep);
            Controls.Add(lblStan);
        }

        public ILoginInterface2 LoginManagerSerwis { get; set; }

        public string ZalogowanyUzytkownik { get; set; }

        public string SplashText
        {
            get { return lblPostep.Text; }
            set
            {
                lblPostep.Text = value;
                // Refresh repaints at once, so progress shows even while the calling thread keeps
                // working without processing paint messages.
                lblPostep.Refresh();
            }
        }

        public void UstawTrybSplashScreen()
        {
            // The title-bar buttons are removed, so the user cannot close the window from its
            // title bar.
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            TopMost = true;
            string wersja;
            try
            {
                // A missing service and any exception from the call both show the same text.
                wersja = LoginManagerSerwis == null ? "brak połączenia" : LoginManagerSerwis.ProgramDajNumerWersji().ToString();
            }
            catch (Exception)
            {
                wersja = "brak połączenia";
            }
            lblStan.Text = "Użytkownik: " + ZalogowanyUzytkownik + Environment.NewLine + "Wersja programu u zarządcy licencji: " + wersja;
        }
    }
}
