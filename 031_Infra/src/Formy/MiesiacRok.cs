/*
 * Month-and-year picker built from a drop-down of Polish month names and a numeric year box. Both
 * start at today's month and year, and a change to either clears any error set through Blad before
 * raising WartoscChanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Infra.Formy
{
    /// <summary>
    /// Pole miesiąca i roku: lista miesięcy i pole roku. Blad pokazuje przy polu komunikat
    /// błędu (null - brak błędu).
    /// </summary>
    public class MiesiacRok : UserControl
    {
        private readonly ComboBox cmbMiesiac;
        private readonly NumericUpDown numRok;
        private readonly ErrorProvider erp = new ErrorProvider();
        private string blad;

        /// <summary>Zmienił się miesiąc lub rok.</summary>
        public event EventHandler WartoscChanged;

        public MiesiacRok()
        {
            erp.Icon = IkonyBledow.Blad;
            cmbMiesiac = new ComboBox();
            cmbMiesiac.DropDownStyle = ComboBoxStyle.DropDownList;
            string[] nazwy = CultureInfo.GetCultureInfo("pl-PL").DateTimeFormat.MonthNames;
            // Only 12 names are taken because the culture's MonthNames array has a 13th, empty
            // entry.
            for (int m = 0; m < 12; m++) cmbMiesiac.Items.Add(nazwy[m]);
            // SelectedIndex is zero-based, so January (month 1) is index 0.
            cmbMiesiac.SelectedIndex = DateTime.Today.Month - 1;
            cmbMiesiac.Dock = DockStyle.Fill;
            cmbMiesiac.SelectedIndexChanged += delegate { Zmieniono(); };
            numRok = new NumericUpDown();
            numRok.Minimum = 0;
            numRok.Maximum = 2999;
            numRok.Value = DateTime.Today.Year;
            numRok.Width = 60;
            numRok.Dock = DockStyle.Right;
            numRok.ValueChanged += delegate { Zmieniono(); };
            Controls.Add(cmbMiesiac);
            Controls.Add(numRok);
            Size = new Size(180, 21);
        }

        /// <summary>Miesiąc (1-12).</summary>
        [Category("INFRA")]
        public int Miesiac
        {
            get { return cmbMiesiac.SelectedIndex + 1; }
            // Out-of-range months are clamped, e.g. 15 becomes December and 0 becomes January.
            set { cmbMiesiac.SelectedIndex = Math.Max(1, Math.Min(12, value)) - 1; }
        }

        /// <summary>Rok.</summary>
        [Category("INFRA")]
        public int Rok
        {
            get { return (int)numRok.Value; }
            // Clamped to the box's 0-2999 range because NumericUpDown throws when Value falls
            // outside Minimum and Maximum.
            set { numRok.Value = Math.Max(numRok.Minimum, Math.Min(numRok.Maximum, value)); }
        }

        /// <summary>Komunikat błędu przy polu; null - brak błędu.</summary>
        [Category("INFRA")]
        [DefaultValue(null)]
        public string Blad
        {
            get { return blad; }
            set
            {
                blad = value;
                // ErrorProvider treats an empty string as no error, so null is mapped to it.
                erp.SetError(this, value ?? "");
            }
        }

        private void Zmieniono()
        {
            // Any edit removes a standing error before listeners hear of the change.
            if (blad != null) Blad = null;
            if (WartoscChanged != null) WartoscChanged(this, EventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) erp.Dispose();
            base.Dispose(disposing);
        }
    }
}
