/*
 * Popup content for a quick-help prompt: a fixed 320×120 panel with the text, a "Więcej..." link,
 * a "Nie pokazuj więcej" check box and a close button. The link and the button only raise events,
 * leaving the host to hide the popup. The check box state is written to the user's UtilParams
 * record when the control is closed through its button, or when ZapiszWybor is called directly
 * from inside the assembly.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infra.Automaty;
using Infra.Bezpieczenstwo;

namespace Infra.Formy.InteractiveToolTipContent
{
    /// <summary>
    /// Treść podpowiedzi-zaproszenia: tekst, odnośnik "Więcej..." (ShowMoreClicked), przycisk
    /// zamknięcia (CloseClicked) i pole "Nie pokazuj więcej"; jego stan jest zapisywany dla
    /// użytkownika w parametrze UtilParams o podanym kodzie ("True" - nie pokazywać).
    /// </summary>
    public class QuickHelpToolTip : UserControl
    {
        private readonly string kodParametru;
        private readonly Uprawnienia upr;
        private readonly CheckBox chkNiePokazuj;

        public event EventHandler CloseClicked;
        public event EventHandler ShowMoreClicked;

        /// <param name="kodParametru">Kod parametru UtilParams zapamiętującego rezygnację.</param>
        /// <param name="upr">Uprawnienia (login użytkownika).</param>
        /// <param name="tekst">Treść podpowiedzi.</param>
        /// <param name="niePokazujWiecej">Początkowy stan pola "Nie pokazuj więcej".</param>
        public QuickHelpToolTip(string kodParametru, Uprawnienia upr, string tekst, bool niePokazujWiecej)
        {
            this.kodParametru = kodParametru;
            this.upr = upr;
            BackColor = SystemColors.Info;
            BorderStyle = BorderStyle.FixedSingle;
            // Child controls are laid out at fixed pixel positions inside this size, so changing
            // it means moving them too.
            Size = new Size(320, 120);

            Label lbl = new Label();
            lbl.Text = tekst ?? "";
            lbl.SetBounds(8, 8, 302, 60);
            LinkLabel lnk = new LinkLabel();
            lnk.Text = "Więcej...";
            lnk.AutoSize = true;
            lnk.Location = new Point(8, 70);
            // The link raises ShowMoreClicked with this control as sender.
            lnk.LinkClicked += delegate { if (ShowMoreClicked != null) ShowMoreClicked(this, EventArgs.Empty); };
            chkNiePokazuj = new CheckBox();
            chkNiePokazuj.Text = "Nie pokazuj więcej";
            chkNiePokazuj.AutoSize = true;
            // Lets the caller restore the previously saved choice when the popup is shown again.
            chkNiePokazuj.Checked = niePokazujWiecej;
            chkNiePokazuj.Location = new Point(8, 92);
            Button btnZamknij = new Button();
            btnZamknij.Text = "Zamknij";
            btnZamknij.SetBounds(232, 88, 78, 24);
            btnZamknij.Click += delegate { Zamknij(); };
            Controls.AddRange(new Control[] { lbl, lnk, chkNiePokazuj, btnZamknij });
        }

        /// <summary>Czy zaznaczono "Nie pokazuj więcej".</summary>
        public bool NiePokazujWiecej
        {
            get { return chkNiePokazuj.Checked; }
        }

        private void Zamknij()
        {
            // The choice is stored before CloseClicked is raised, so handlers run after the
            // parameter has been written.
            ZapiszWybor();
            if (CloseClicked != null) CloseClicked(this, EventArgs.Empty);
        }

        /// <summary>Zapisuje "Nie pokazuj więcej" w parametrach użytkownika.</summary>
        internal void ZapiszWybor()
        {
            // Without permissions, a parameter code or a login there is no record to key the
            // choice on, so nothing is saved and no error is reported.
            if (upr == null || string.IsNullOrEmpty(kodParametru) || string.IsNullOrEmpty(upr.Login)) return;
            try
            {
                // The stored value is the text "True" or "False", matching what is read back as
                // "do not show".
                string wartosc = chkNiePokazuj.Checked ? Boolean.TrueString : Boolean.FalseString;
                UtilParams p = UtilParams.DajObiekt(upr.Login, kodParametru);
                // A missing record is inserted; an existing one is written only when its value
                // differs, so closing again with the same choice makes no database write.
                if (p == null) new UtilParams(upr.Login, kodParametru, wartosc, upr.Login, DateTime.Now).Dopisz();
                else if (p.wartosc != wartosc)
                {
                    p.wartosc = wartosc;
                    p.dataCzas = DateTime.Now;
                    p.Modyfikuj();
                }
            }
            catch (Exception ex)
            {
                // Storage failures are logged to trace and swallowed, so Zamknij still raises
                // CloseClicked and the popup can close.
                Infra.Standardy.KonsolaBledow.WypiszBladNaTrace("QuickHelpToolTip: zapis wyboru", ex);
            }
        }
    }
}
