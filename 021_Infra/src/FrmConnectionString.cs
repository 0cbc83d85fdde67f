/*
 * Shows the caller's connection string in a read-only multi-line box. The OK button closes the
 * dialog through its DialogResult.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Infra
{
    /// <summary>
    /// Podgląd parametrów połączenia z bazą danych bieżącej sesji (tylko do odczytu, do skopiowania).
    /// </summary>
    public class FrmConnectionString : Form
    {
        public FrmConnectionString(string connectionString)
        {
            Text = "Połączenie z bazą danych";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(460, 120);
            TextBox txtPolaczenie = new TextBox { Text = connectionString, ReadOnly = true, Multiline = true, Dock = DockStyle.Fill };
            Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            AcceptButton = btnOK;
            // The Fill box is added before the docked button, so it gets only the space the button
            // leaves.
            Controls.Add(txtPolaczenie);
            Controls.Add(btnOK);
        }
    }
}
