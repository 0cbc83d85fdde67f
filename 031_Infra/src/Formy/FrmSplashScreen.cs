using System.Drawing;
using System.Windows.Forms;

namespace Infra.Formy
{
    /// <summary>
    /// Proste okno powitalne: tytuł i tekst postępu, na środku ekranu, zawsze na wierzchu.
    /// </summary>
    public class FrmSplashScreen : Form, ISplashScreen
    {
        private readonly Label lblTekst = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };

        public FrmSplashScreen()
        {
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            ShowInTaskbar = false;
            ClientSize = new Size(380, 90);
            Controls.Add(lblTekst);
        }

        public string SplashText
        {
            get { return lblTekst.Text; }
            set
            {
                lblTekst.Text = value;
                lblTekst.Refresh();
            }
        }
    }
}
