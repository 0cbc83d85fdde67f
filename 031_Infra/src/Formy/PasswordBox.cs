using System.ComponentModel;
using System.Windows.Forms;

namespace Infra.Formy
{
    /// <summary>
    /// Pole hasła: znaki zastąpione kropkami systemowymi, bez kopiowania i wycinania treści
    /// (Ctrl+C, Ctrl+X, Ctrl+Insert, Shift+Delete i menu kontekstowe nie wynoszą hasła do schowka).
    /// </summary>
    public class PasswordBox : TextBox
    {
        public PasswordBox()
        {
            UseSystemPasswordChar = true;
            ShortcutsEnabled = true;
            ContextMenuStrip = new ContextMenuStrip();
        }

        [DefaultValue(true)]
        public new bool UseSystemPasswordChar
        {
            get { return base.UseSystemPasswordChar; }
            set { base.UseSystemPasswordChar = value; }
        }

        /// <summary>True, gdy klawisze wynosiłyby hasło do schowka.</summary>
        internal static bool CzyKopiowanie(Keys klawisze)
        {
            return klawisze == (Keys.Control | Keys.C) || klawisze == (Keys.Control | Keys.X)
                || klawisze == (Keys.Control | Keys.Insert) || klawisze == (Keys.Shift | Keys.Delete);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (CzyKopiowanie(keyData)) return true;
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void WndProc(ref Message m)
        {
            const int WM_CUT = 0x0300, WM_COPY = 0x0301;
            if (m.Msg == WM_CUT || m.Msg == WM_COPY) return;
            base.WndProc(ref m);
        }
    }
}
