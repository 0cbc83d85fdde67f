/*
 * Builds a simple modal record editor in which subclasses add fields one row at a time and read
 * them back by key. Each DodajPole* call places a label and a control at the current row, records
 * the control under its name in pola and moves y down. Pokaz must come after all fields, because
 * it places the buttons and sizes the window from the final y. After Pokaz returns true, Tekst,
 * Liczba and Logiczne read values by the same keys.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace SyvaTia
{
    /// <summary>
    /// Okno edycji rekordu słownika: pola w kolejnych wierszach (etykieta, pole) i przyciski OK /
    /// Anuluj. Pola klucza można zablokować przy modyfikacji.
    /// </summary>
    public class EdycjaPolFrm : Form
    {
        /// <summary>
        /// Field key to control; adding a key again replaces the entry, but the earlier control
        /// stays on the form.
        /// </summary>
        private readonly Dictionary<string, Control> pola = new Dictionary<string, Control>();
        /// <summary>
        /// Top of the next row in pixels; it grows by 30 for each field.
        /// </summary>
        private int y = 12;

        public EdycjaPolFrm()
        {
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ShowInTaskbar = false;
        }

        protected TextBox DodajPoleTekstowe(string nazwa, string etykieta, string wartosc, int maksDlugosc)
        {
            // MaxLength only limits typing; an initial value that is already longer is kept as it
            // is.
            TextBox t = new TextBox { Text = wartosc ?? "", MaxLength = maksDlugosc, Bounds = new Rectangle(140, y, 260, 22) };
            Dodaj(nazwa, etykieta, t);
            return t;
        }

        protected NumericUpDown DodajPoleLiczbowe(string nazwa, string etykieta, int wartosc)
        {
            // Clamped before assignment, because a Value outside Minimum..Maximum throws
            // ArgumentOutOfRangeException; 12000 becomes 9999, and -5 becomes 0.
            NumericUpDown n = new NumericUpDown { Minimum = 0, Maximum = 9999, Value = Math.Max(0, Math.Min(9999, wartosc)), Bounds = new Rectangle(140, y, 80, 22) };
            Dodaj(nazwa, etykieta, n);
            return n;
        }

        protected CheckBox DodajPoleLogiczne(string nazwa, string etykieta, bool wartosc)
        {
            CheckBox c = new CheckBox { Checked = wartosc, Bounds = new Rectangle(140, y, 22, 22) };
            Dodaj(nazwa, etykieta, c);
            return c;
        }

        private void Dodaj(string nazwa, string etykieta, Control pole)
        {
            Controls.Add(new Label { Text = etykieta, Bounds = new Rectangle(12, y + 3, 125, 20) });
            Controls.Add(pole);
            pola[nazwa] = pole;
            y += 30;
        }

        protected string Tekst(string nazwa)
        {
            // Trimmed text; an unknown key throws KeyNotFoundException, and a key that belongs to
            // another kind of control throws InvalidCastException.
            return ((TextBox)pola[nazwa]).Text.Trim();
        }

        protected int Liczba(string nazwa)
        {
            return (int)((NumericUpDown)pola[nazwa]).Value;
        }

        protected bool Logiczne(string nazwa)
        {
            return ((CheckBox)pola[nazwa]).Checked;
        }

        protected void Zablokuj(string nazwa)
        {
            pola[nazwa].Enabled = false;
        }

        /// <summary>
        /// Pokazuje okno z przyciskami OK i Anuluj; OK przechodzi tylko, gdy sprawdz nie zwraca
        /// komunikatu błędu.
        /// </summary>
        protected bool Pokaz(IWin32Window oknoRodzica, Func<string> sprawdz)
        {
            Button ok = new Button { Text = "OK", Bounds = new Rectangle(244, y + 8, 75, 26) };
            Button anuluj = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(325, y + 8, 75, 26) };
            ok.Click += (s, e) =>
            {
                // null means valid; any other text is shown as a warning and the dialog stays
                // open.
                string blad = sprawdz();
                if (blad != null)
                {
                    MessageBox.Show(this, blad, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                DialogResult = DialogResult.OK;
            };
            Controls.Add(ok);
            Controls.Add(anuluj);
            AcceptButton = ok;
            CancelButton = anuluj;
            // With three fields y is 102, so the buttons sit at 110 and the client area is 148
            // high.
            ClientSize = new Size(412, y + 46);
            // Anuluj, Escape or closing the window all return false.
            return ShowDialog(oknoRodzica) == DialogResult.OK;
        }
    }
}
