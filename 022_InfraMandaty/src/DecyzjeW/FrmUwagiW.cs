/*
 * A modal dialog for editing a multi-line remark. The caller puts text into DaneWprowadzoneUwagi,
 * shows the form and reads the same property back.
 */
using System;
using System.Windows.Forms;

namespace Infra.Mandaty.DecyzjeW
{
    /// <summary>
    /// Uwagi do decyzji (ważenie): tekst wielowierszowy; OK oddaje go w DaneWprowadzoneUwagi.
    /// </summary>
    public class FrmUwagiW : Form
    {
        private readonly TextBox txtUwagi = new TextBox();

        /// <summary>
        /// Reads and writes the text box directly, so it always returns the current text, even
        /// after Cancel.
        /// </summary>
        public string DaneWprowadzoneUwagi
        {
            get { return txtUwagi.Text; }
            set { txtUwagi.Text = value; }
        }

        public FrmUwagiW()
        {
            Text = "Uwagi";
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            ClientSize = new System.Drawing.Size(420, 260);
            txtUwagi.Multiline = true;
            txtUwagi.ScrollBars = ScrollBars.Vertical;
            // Enter inserts a new line in the text. The form sets no AcceptButton, so confirming
            // needs the OK button.
            txtUwagi.AcceptsReturn = true;
            txtUwagi.SetBounds(8, 8, 404, 210);
            txtUwagi.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Left = 256, Top = 226, Width = 75, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            Button anuluj = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel, Left = 337, Top = 226, Width = 75, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            // Escape closes the dialog with Cancel.
            CancelButton = anuluj;
            Controls.AddRange(new Control[] { txtUwagi, ok, anuluj });
        }
    }
}
