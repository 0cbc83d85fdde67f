using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infra.Formy
{
    /// <summary>
    /// Przycisk z rozwijanym menu poleceń. Pozycje menu to Commands; wybranie pozycji wywołuje
    /// CommandClick z numerem pozycji (Akcja). Kliknięcie strzałki po prawej rozwija menu;
    /// kliknięcie reszty przycisku rozwija menu gdy ZawszeRozwijajMenu, wykonuje AkcjaDomyslna gdy
    /// jest ustawiona (>= 0), a w pozostałych przypadkach działa jak zwykły przycisk (Click).
    /// Zamiast menu z Commands można podać gotowe menu w SplitMenuStrip.
    /// </summary>
    public class DropDownButton : Button
    {
        /// <summary>Obsługa wyboru pozycji menu.</summary>
        public delegate void DropDownClick(object sender, DropDownClickEventArgs args);

        /// <summary>Wybrano pozycję menu (lub akcję domyślną).</summary>
        [Category("INFRA")]
        public event DropDownClick CommandClick;

        /// <summary>Szerokość pola strzałki po prawej stronie przycisku.</summary>
        private const int SzerokoscStrzalki = 16;

        private string[] commands = new string[0];
        private readonly List<bool> dostepnosc = new List<bool>();
        private string buttonText = "";
        private int akcjaDomyslna = -1;
        private bool zawszeRozwijajMenu;
        private ContextMenuStrip splitMenuStrip;
        private ContextMenuStrip menuPolecen;
        private bool kliknietoStrzalke;

        /// <summary>Teksty pozycji menu; numer pozycji to Akcja w CommandClick.</summary>
        [Category("INFRA")]
        public string[] Commands
        {
            get { return commands; }
            set
            {
                commands = value ?? new string[0];
                // Dostępność pozycji idzie za listą; nowe pozycje są dostępne.
                while (dostepnosc.Count < commands.Length) dostepnosc.Add(true);
                if (dostepnosc.Count > commands.Length) dostepnosc.RemoveRange(commands.Length, dostepnosc.Count - commands.Length);
                Invalidate();
            }
        }

        /// <summary>Napis przycisku.</summary>
        [Category("INFRA")]
        [DefaultValue("")]
        public string ButtonText
        {
            get { return buttonText; }
            set
            {
                buttonText = value ?? "";
                Text = buttonText;
            }
        }

        /// <summary>Numer polecenia wykonywanego kliknięciem przycisku (poza strzałką); -1 - brak.</summary>
        [Category("INFRA")]
        [DefaultValue(-1)]
        public int AkcjaDomyslna
        {
            get { return akcjaDomyslna; }
            set { akcjaDomyslna = value; }
        }

        /// <summary>True - każde kliknięcie przycisku rozwija menu.</summary>
        [Category("INFRA")]
        [DefaultValue(false)]
        public bool ZawszeRozwijajMenu
        {
            get { return zawszeRozwijajMenu; }
            set { zawszeRozwijajMenu = value; }
        }

        /// <summary>Gotowe menu rozwijane zamiast menu zbudowanego z Commands.</summary>
        [Category("INFRA")]
        [DefaultValue(null)]
        public ContextMenuStrip SplitMenuStrip
        {
            get { return splitMenuStrip; }
            set
            {
                splitMenuStrip = value;
                Invalidate();
            }
        }

        /// <summary>Włącza lub wyłącza pozycję menu o podanym numerze.</summary>
        public void SetMenuItemEnabled(int indeks, bool wlaczona)
        {
            if (indeks < 0) throw new ArgumentOutOfRangeException("indeks");
            while (dostepnosc.Count <= indeks) dostepnosc.Add(true);
            dostepnosc[indeks] = wlaczona;
            if (splitMenuStrip != null && indeks < splitMenuStrip.Items.Count)
                splitMenuStrip.Items[indeks].Enabled = wlaczona;
            if (menuPolecen != null && indeks < menuPolecen.Items.Count)
                menuPolecen.Items[indeks].Enabled = wlaczona;
        }

        /// <summary>Czy pozycja menu jest dostępna.</summary>
        public bool CzyPozycjaDostepna(int indeks)
        {
            return indeks >= 0 && (indeks >= dostepnosc.Count || dostepnosc[indeks]);
        }

        /// <summary>Czy przycisk ma co rozwinąć.</summary>
        private bool MaMenu
        {
            get { return splitMenuStrip != null || commands.Length > 0; }
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            kliknietoStrzalke = MaMenu && mevent.X >= Width - SzerokoscStrzalki;
            base.OnMouseDown(mevent);
        }

        protected override void OnKeyDown(KeyEventArgs kevent)
        {
            // Alt+strzałka w dół rozwija menu jak kliknięcie strzałki.
            if (kevent.KeyCode == Keys.Down && kevent.Alt && MaMenu)
            {
                kevent.Handled = true;
                PokazMenu();
                return;
            }
            base.OnKeyDown(kevent);
        }

        protected override void OnClick(EventArgs e)
        {
            bool strzalka = kliknietoStrzalke;
            kliknietoStrzalke = false;

            if (MaMenu && (strzalka || zawszeRozwijajMenu))
            {
                PokazMenu();
                return;
            }
            if (akcjaDomyslna >= 0 && akcjaDomyslna < commands.Length)
            {
                if (CzyPozycjaDostepna(akcjaDomyslna))
                    OnCommandClick(new DropDownClickEventArgs(akcjaDomyslna));
                return;
            }
            base.OnClick(e);
        }

        /// <summary>Wywołuje CommandClick.</summary>
        protected virtual void OnCommandClick(DropDownClickEventArgs args)
        {
            if (CommandClick != null) CommandClick(this, args);
        }

        /// <summary>Rozwija menu pod przyciskiem.</summary>
        public void PokazMenu()
        {
            ContextMenuStrip menu = splitMenuStrip ?? ZbudujMenu();
            if (menu == null || menu.Items.Count == 0) return;
            menu.Show(this, new Point(0, Height));
        }

        /// <summary>Menu z Commands; buduje je od nowa, bo Commands mogą się zmienić w trakcie pracy.</summary>
        private ContextMenuStrip ZbudujMenu()
        {
            if (commands.Length == 0) return null;
            if (menuPolecen == null) menuPolecen = new ContextMenuStrip();
            menuPolecen.Items.Clear();
            for (int i = 0; i < commands.Length; i++)
            {
                int akcja = i;
                ToolStripMenuItem pozycja = new ToolStripMenuItem(commands[i]);
                pozycja.Enabled = CzyPozycjaDostepna(i);
                pozycja.Click += delegate { OnCommandClick(new DropDownClickEventArgs(akcja)); };
                menuPolecen.Items.Add(pozycja);
            }
            return menuPolecen;
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            if (!MaMenu) return;

            // Strzałka w dół i kreska oddzielająca ją od reszty przycisku.
            int x = Width - SzerokoscStrzalki;
            Color kolor = Enabled ? SystemColors.ControlText : SystemColors.GrayText;
            using (Pen pioro = new Pen(SystemColors.ControlDark))
                pevent.Graphics.DrawLine(pioro, x, 4, x, Height - 5);
            int srodekX = x + SzerokoscStrzalki / 2;
            int srodekY = Height / 2;
            Point[] trojkat = {
                new Point(srodekX - 4, srodekY - 2),
                new Point(srodekX + 4, srodekY - 2),
                new Point(srodekX, srodekY + 2)
            };
            using (Brush pedzel = new SolidBrush(kolor))
                pevent.Graphics.FillPolygon(pedzel, trojkat);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && menuPolecen != null)
            {
                menuPolecen.Dispose();
                menuPolecen = null;
            }
            base.Dispose(disposing);
        }
    }
}
