using System.Drawing;
using System.Windows.Forms;
using Infra.Bezpieczenstwo;

namespace Infra.Integracje
{
    /// <summary>
    /// Okno integracji RSAqua z menu Integracje. Sama integracja nie należy do tej części
    /// programu: okno pokazuje tylko, dla kogo zostało otwarte.
    /// </summary>
    public class RSAqua : Form
    {
        public RSAqua(Uprawnienia upr)
        {
            Text = "Integracja RSAqua";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 100);
            Controls.Add(new Label { Text = "Użytkownik: " + upr.Login, Dock = DockStyle.Fill, Padding = new Padding(10) });
        }
    }
}
