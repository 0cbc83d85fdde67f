using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infra.Formy
{
    /// <summary>
    /// Pole wyboru standardu INFRA: ReadOnly blokuje zmianę stanu przez użytkownika (myszą i
    /// klawiaturą) bez wyszarzania kontrolki; _NazwaPola to nazwa pola w komunikatach.
    /// _WlaczOpisInfra(kontener) wiąże pole z kontrolką opisu (np. ramką grupy): gdy pole ma
    /// fokus, podpis opisu jest wytłuszczony.
    /// </summary>
    public class InfraCheckBox : CheckBox
    {
        private bool readOnly;
        private string nazwaPola = "";
        private Control opis;
        private Font czcionkaOpisu;

        /// <summary>Zmieniono ReadOnly.</summary>
        public event EventHandler ReadOnlyChanged;

        /// <summary>True - stan pola zmienia tylko program.</summary>
        [Category("INFRA")]
        [DefaultValue(false)]
        public bool ReadOnly
        {
            get { return readOnly; }
            set
            {
                if (readOnly == value) return;
                readOnly = value;
                AutoCheck = !value;
                if (ReadOnlyChanged != null) ReadOnlyChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>Nazwa pola w komunikatach.</summary>
        [Category("INFRA")]
        [DefaultValue("")]
        public string _NazwaPola
        {
            get { return nazwaPola; }
            set { nazwaPola = value ?? ""; }
        }

        /// <summary>Wiąże pole z kontrolką opisu, której podpis wyróżnia się, gdy pole ma fokus.</summary>
        public void _WlaczOpisInfra(Control kontrolkaOpisu)
        {
            opis = kontrolkaOpisu;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (readOnly && e.KeyCode == Keys.Space)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                return;
            }
            base.OnKeyDown(e);
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            if (opis == null) return;
            czcionkaOpisu = opis.Font;
            opis.Font = new Font(czcionkaOpisu, czcionkaOpisu.Style | FontStyle.Bold);
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            if (opis == null || czcionkaOpisu == null) return;
            Font pogrubiona = opis.Font;
            opis.Font = czcionkaOpisu;
            czcionkaOpisu = null;
            if (pogrubiona != null) pogrubiona.Dispose();
        }
    }
}
