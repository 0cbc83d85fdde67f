/*
 * Wraps a NumericUpDown for a year between a settable minimum and a fixed maximum of 2999,
 * starting at the current year, with an error icon for out-of-range values. Wartosc clamps the
 * value into range and shows the error, and each change of the inner field clears the error and
 * raises Validated on the whole control.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infra.Formy
{
    /// <summary>
    /// Pole roku (numRok) od PoczatekWieku wzwyż; Wartosc to wybrany rok. Rok spoza zakresu
    /// pokazuje wykrzyknik (z lewej przy WykrzyknikZLewej).
    /// </summary>
    public class Rok : UserControl
    {
        /// <summary>Pole liczbowe roku.</summary>
        public NumericUpDown numRok;

        private readonly WskaznikBledow bledy;

        public Rok()
        {
            bledy = new WskaznikBledow(this);
            numRok = new NumericUpDown();
            numRok.Dock = DockStyle.Fill;
            numRok.Minimum = 1900;
            numRok.Maximum = 2999;
            numRok.Value = DateTime.Today.Year;
            // Forwards every edit of the inner field as Validated on this user control, so
            // listeners of the control see changes typed in the NumericUpDown.
            numRok.ValueChanged += delegate { bledy.Wyczysc(); OnValidated(EventArgs.Empty); };
            Controls.Add(numRok);
            Size = new Size(99, 24);
        }

        /// <summary>Najmniejszy rok do wyboru.</summary>
        [Category("INFRA")]
        [DefaultValue(1900)]
        public int PoczatekWieku
        {
            get { return (int)numRok.Minimum; }
            set
            {
                numRok.Minimum = value;
                // Keeps the current year at or above the new minimum.
                if (numRok.Value < value) numRok.Value = value;
            }
        }

        /// <summary>Wybrany rok.</summary>
        [Category("INFRA")]
        public int Wartosc
        {
            get { return (int)numRok.Value; }
            set
            {
                bledy.Wyczysc();
                // The range check uses the inner field's current Minimum, so it follows
                // PoczatekWieku.
                if (value < numRok.Minimum || value > numRok.Maximum)
                {
                    bledy.Pokaz("Rok spoza zakresu " + numRok.Minimum + " - " + numRok.Maximum, WskaznikBledow.Rodzaj.Blad);
                    // Clamp example: with minimum 2000, setting 1995 shows the error and stores
                    // 2000, and setting 3050 stores 2999.
                    value = (int)Math.Max(numRok.Minimum, Math.Min(numRok.Maximum, value));
                }
                numRok.Value = value;
            }
        }

        [Category("INFRA")]
        [DefaultValue(false)]
        public bool WykrzyknikZLewej
        {
            // Only MiddleLeft reads as true, and setting false always restores MiddleRight.
            get { return bledy.Wyrownanie == ErrorIconAlignment.MiddleLeft; }
            set { bledy.Wyrownanie = value ? ErrorIconAlignment.MiddleLeft : ErrorIconAlignment.MiddleRight; }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) bledy.Dispose();
            base.Dispose(disposing);
        }
    }
}
