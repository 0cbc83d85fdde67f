/*
 * Shows small borderless WinForms windows in the lower right of the primary screen's working area,
 * each coloured by its kind, that close after CzasWyswietlania milliseconds or on click. The four
 * public kinds all go through Pokaz, which places each new window above those in the shared
 * otwarte list; closing a window removes it from that list. The login set by either Init overload
 * is appended to every header shown afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infra.Bazy;

namespace Infra.Automaty
{
    /// <summary>
    /// Krótkie powiadomienia w rogu ekranu (informacja, ostrzeżenie, sukces, błąd), znikające same
    /// po kilku sekundach. Kolejne powiadomienia układają się jedno nad drugim.
    /// </summary>
    public static class InfraToastNotifier
    {
        /// <summary>Jak długo powiadomienie jest widoczne, w milisekundach.</summary>
        public static int CzasWyswietlania = 5000;

        /// <summary>
        /// Windows still on screen; their count at creation time sets the height at which the next
        /// window appears.
        /// </summary>
        private static readonly List<Form> otwarte = new List<Form>();
        private static string login;

        /// <summary>Powiadomienia sesji użytkownika (jego login w nagłówku).</summary>
        public static void InitInfraToastNotifier(DostepBd baza1, string login1)
        {
            login = login1;
        }

        /// <summary>
        /// Powiadomienia okna WPF (aplikacji PrzesylkiKurierskie.Desktop): login z uprawnień aplikacji, a gdy okno
        /// przestaje być widoczne (zamknięte), jego powiadomienia znikają.
        /// </summary>
        public static void InitInfraToastNotifier(System.Windows.UIElement okno)
        {
            login = Infra.KlasyBazowe.Aplikacja.App.Upr?.Login;
            okno.IsVisibleChanged += (s, e) => { if (!(bool)e.NewValue) Zamknij(); };
        }

        public static void Informacja(string tresc, string tytul = "")
        {
            Pokaz(tresc, tytul, "Informacja", Color.FromArgb(0, 99, 177));
        }

        public static void Ostrzezenie(string tresc, string tytul = "")
        {
            Pokaz(tresc, tytul, "Ostrzeżenie", Color.FromArgb(202, 80, 16));
        }

        public static void Sukces(string tresc, string tytul = "")
        {
            Pokaz(tresc, tytul, "Sukces", Color.FromArgb(16, 124, 16));
        }

        public static void Blad(string tresc, string tytul = "")
        {
            Pokaz(tresc, tytul, "Błąd", Color.FromArgb(196, 43, 28));
        }

        /// <summary>Zamyka wszystkie widoczne powiadomienia.</summary>
        public static void Zamknij()
        {
            // Iterates over a copy because each Close raises FormClosed, and that handler removes
            // the form from otwarte while the loop is still running.
            foreach (Form f in otwarte.ToArray())
                f.Close();
            otwarte.Clear();
        }

        private static void Pokaz(string tresc, string tytul, string rodzaj, Color kolor)
        {
            Form f = new Form
            {
                FormBorderStyle = FormBorderStyle.None,
                ShowInTaskbar = false,
                TopMost = true,
                StartPosition = FormStartPosition.Manual,
                BackColor = kolor,
                ForeColor = Color.White,
                Size = new Size(320, 80),
                Text = rodzaj
            };
            // The header falls back to the kind name when no title is given. For example,
            // Blad("x") with login "op1" gives the header "Błąd (op1)".
            string naglowek = string.IsNullOrEmpty(tytul) ? rodzaj : tytul;
            if (!string.IsNullOrEmpty(login))
                naglowek += " (" + login + ")";
            // The Fill label is added before the Top label so that the header docks first and the
            // body takes the remaining space.
            f.Controls.Add(new Label { Text = tresc, Dock = DockStyle.Fill, Padding = new Padding(8), Font = new Font(SystemFonts.DefaultFont.FontFamily, 9F) });
            f.Controls.Add(new Label { Text = naglowek, Dock = DockStyle.Top, Height = 20, Padding = new Padding(8, 4, 8, 0), Font = new Font(SystemFonts.DefaultFont.FontFamily, 9F, FontStyle.Bold) });
            Rectangle ekran = Screen.PrimaryScreen.WorkingArea;
            // Example: with a working-area bottom of 1040 and no open windows, y = 1040 - 90 =
            // 950; with one window open, y = 860. Positions are fixed at creation, so windows
            // already on screen never move.
            f.Location = new Point(ekran.Right - f.Width - 10, ekran.Bottom - (f.Height + 10) * (otwarte.Count + 1));
            Timer zegar = new Timer { Interval = CzasWyswietlania };
            // The timer is stopped first so that it cannot tick again before the form's close
            // handler disposes it.
            zegar.Tick += (s, e) => { zegar.Stop(); f.Close(); };
            f.FormClosed += (s, e) => { zegar.Dispose(); otwarte.Remove(f); };
            f.Click += (s, e) => f.Close();
            otwarte.Add(f);
            f.Show();
            zegar.Start();
        }
    }
}
