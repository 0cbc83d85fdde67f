/*
 * A modal search dialog with one text box. Its OK and Cancel buttons set DialogResult, and that
 * closes the dialog when it is shown with ShowDialog. Enter and Escape trigger the same buttons.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace QuabeVo.UI
{
    /// <summary>
    /// Okno wpisania szukanego tekstu. Po OK SearchText ma wpisany tekst, po anulowaniu pusty.
    /// </summary>
    public class DBFieldLocate : Form
    {
        private readonly TextBox text = new TextBox();

        public DBFieldLocate()
        {
            Text = "Szukaj";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(340, 80);

            Label label = new Label { Text = "Szukany tekst:", Bounds = new Rectangle(10, 12, 100, 20) };
            text.SetBounds(110, 10, 220, 22);
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(170, 45, 75, 26) };
            Button cancel = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(255, 45, 75, 26) };
            AcceptButton = ok;
            CancelButton = cancel;
            Controls.AddRange(new Control[] { label, text, ok, cancel });
        }

        /// <summary>Wpisany tekst; pusty, gdy okno anulowano.</summary>
        public string SearchText
        {
            // The text is dropped only when the result is Cancel. Before the dialog is shown the
            // result is None, so the typed text is returned.
            get { return DialogResult == DialogResult.Cancel ? "" : text.Text; }
            // Lets a caller fill in the box in advance, for example with the previous search.
            set { text.Text = value; }
        }
    }
}
