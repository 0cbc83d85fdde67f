using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infra.Formy
{
    /// <summary>
    /// Okienko "proszę czekać" pokazywane na czas długiej operacji wykonywanej w wątku okien.
    /// Tekst zmienia się przez ChangeText lub Napis i jest od razu odrysowywany, bo w trakcie
    /// operacji pętla komunikatów nie działa.
    /// </summary>
    public class SplashDialog : Form, ISplashScreen
    {
        private readonly Label lblNapis;

        public SplashDialog(string tytul, string napis)
        {
            Text = tytul ?? "";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ControlBox = false;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            TopMost = true;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(360, 80);

            lblNapis = new Label();
            lblNapis.Dock = DockStyle.Fill;
            lblNapis.TextAlign = ContentAlignment.MiddleCenter;
            lblNapis.Padding = new Padding(8);
            lblNapis.Text = napis ?? "";
            Controls.Add(lblNapis);
        }

        /// <summary>Treść komunikatu.</summary>
        public string Napis
        {
            get { return lblNapis.Text; }
            set { ChangeText(value); }
        }

        /// <summary>Treść komunikatu jako tekst okna powitalnego.</summary>
        public string SplashText
        {
            get { return Napis; }
            set { Napis = value; }
        }

        /// <summary>Zmienia treść komunikatu i od razu ją odrysowuje.</summary>
        public void ChangeText(string napis)
        {
            lblNapis.Text = napis ?? "";
            if (Visible) Refresh();
        }

        /// <summary>Pokazuje okienko ponownie po Hide (np. po zamknięciu komunikatu o błędzie).</summary>
        public void UnHide()
        {
            if (IsDisposed) return;
            Show();
            Refresh();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Odrysowanie od razu po pokazaniu: zaraz potem wątek okien zajmie się operacją.
            if (Visible) Refresh();
        }
    }
}
