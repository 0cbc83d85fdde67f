/*
 * Shows a topmost warning with a message and, when an exception is given, its full text. Closing
 * the window can also end the application. The constructor's flag is stored and checked only after
 * the form has closed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infra
{
    /// <summary>
    /// Ostrzeżenie diagnostyczne: komunikat, szczegóły błędu (jeśli jest) i przycisk OK, który
    /// przy zamknijAplikacje kończy program.
    /// </summary>
    public class FrmDiagnosticsWarning : Form
    {
        private readonly bool zamknijAplikacje;

        public FrmDiagnosticsWarning(string komunikat, Exception blad, bool zamknijAplikacje)
        {
            this.zamknijAplikacje = zamknijAplikacje;
            Text = "INFRA ERP - ostrzeżenie";
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            // Without an exception only the label and the 30-pixel button need room. The taller
            // 320 also fits the 180-pixel details box.
            ClientSize = new Size(480, blad == null ? 140 : 320);
            Button btnOK = new Button { Text = "OK", Dock = DockStyle.Bottom, Height = 30 };
            btnOK.Click += (s, e) => Close();
            AcceptButton = btnOK;
            Controls.Add(new Label { Text = komunikat, Dock = DockStyle.Fill, Padding = new Padding(10) });
            // Exception.ToString includes the type, message, stack trace and inner exceptions.
            if (blad != null)
                Controls.Add(new TextBox { Text = blad.ToString(), Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Bottom, Height = 180 });
            // The button is added last, so it is docked first and sits below the details box.
            Controls.Add(btnOK);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            // This runs however the form closes, including the title-bar close button, not only
            // OK.
            if (zamknijAplikacje)
                Application.Exit();
        }
    }
}
