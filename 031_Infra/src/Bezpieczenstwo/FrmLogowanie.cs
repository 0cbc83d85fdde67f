/*
 * Builds a fixed-size modal login dialog in code and exposes the typed login and password as
 * read-only text. Logowanie shows it with ShowDialog and reads Login and Haslo only when the
 * result is OK. It does this inside a using block, so both values are read before the form is
 * disposed.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Infra.Bezpieczenstwo
{
    /// <summary>
    /// Okno logowania: login i hasło użytkownika do systemu.
    /// </summary>
    public class FrmLogowanie : Form
    {
        private readonly TextBox txtLogin = new TextBox();
        private readonly TextBox txtHaslo = new TextBox();

        /// <summary>
        /// The system name is used only in the title bar. Each button carries its own DialogResult,
        /// so clicking either one closes the dialog with OK or Cancel without any click handler.
        /// </summary>
        public FrmLogowanie(string system)
        {
            Text = "Logowanie do systemu " + system;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MaximizeBox = false;
            MinimizeBox = false;
            ClientSize = new Size(300, 130);

            Label lblLogin = new Label { Text = "Login:", Location = new Point(12, 15), AutoSize = true };
            Label lblHaslo = new Label { Text = "Hasło:", Location = new Point(12, 48), AutoSize = true };
            txtLogin.Location = new Point(90, 12);
            txtLogin.Width = 195;
            txtHaslo.Location = new Point(90, 45);
            txtHaslo.Width = 195;
            txtHaslo.UseSystemPasswordChar = true;
            Button btnOK = new Button { Text = "Zaloguj", DialogResult = DialogResult.OK, Location = new Point(129, 90) };
            Button btnAnuluj = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel, Location = new Point(210, 90) };
            // Enter acts as Zaloguj (OK) and Escape as Anuluj (Cancel), giving keyboard users the
            // same two results that Logowanie checks for.
            AcceptButton = btnOK;
            CancelButton = btnAnuluj;
            Controls.AddRange(new Control[] { lblLogin, txtLogin, lblHaslo, txtHaslo, btnOK, btnAnuluj });
        }

        public string Login
        {
            // Returns the text exactly as typed, without trimming. An empty box gives an empty
            // string, not null, and Logowanie treats that as a login that was supplied.
            get { return txtLogin.Text; }
        }

        public string Haslo
        {
            get { return txtHaslo.Text; }
        }
    }
}
