/*
 * Numeric text box driven by a picture string. CzytajObraz turns the picture into digit counts and
 * flags, OnKeyPress filters typing by those flags, and on leaving the field Sprawdz validates the
 * text and either shows its message through WskaznikBledow or reformats the value with Formatuj.
 * Wartosc parses the text under the current culture and assigning it formats the number, so the
 * text is the only stored value.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace Infra.Formy
{
    /// <summary>
    /// Pole liczby wg obrazu INFRA (Picture): "#" powtórzony albo "#n" - liczba cyfr części
    /// całkowitej, ",d" - liczba miejsc po przecinku, "N" na początku - dozwolone liczby ujemne,
    /// "C" na końcu - separator tysięcy. Wartosc to liczba pola; Min i Max ograniczają ją (gdy
    /// Max > Min), a wartość spoza zakresu lub niepoprawna pokazuje wykrzyknik (z lewej przy
    /// WykrzyknikZLewej).
    /// </summary>
    public class NumBox : TextBox
    {
        private readonly WskaznikBledow bledy;
        private string picture = "##########";
        /// <summary>
        /// Ten integer digits, matching the default picture of ten '#' signs.
        /// </summary>
        private int cyfrPrzed = 10;
        private int cyfrPo;
        private bool ujemne;
        private bool separatorTysiecy;
        private decimal min;
        private decimal max;
        private bool wykrzyknikZLewej;

        public NumBox()
        {
            bledy = new WskaznikBledow(this);
            TextAlign = HorizontalAlignment.Right;
        }

        /// <summary>Obraz liczby (np. "####", "#6,2", "N#4,3C").</summary>
        [Category("INFRA")]
        [DefaultValue("##########")]
        public string Picture
        {
            get { return picture; }
            set
            {
                picture = string.IsNullOrEmpty(value) ? "##########" : value;
                CzytajObraz(picture, out cyfrPrzed, out cyfrPo, out ujemne, out separatorTysiecy);
                // Existing text is rewritten to the new number of decimals; empty text stays
                // empty.
                if (Text.Length > 0) Text = Formatuj(Wartosc);
            }
        }

        /// <summary>Rozbiór obrazu liczby.</summary>
        internal static void CzytajObraz(string obraz, out int przed, out int po, out bool minus, out bool tysiace)
        {
            // Trace for "N#4,3C": the leading N allows negatives, the trailing C adds thousands
            // separators, ",3" gives three decimals, and "#4" leaves "4" after trimming '#', so
            // four integer digits.
            string o = obraz.Trim();
            minus = o.StartsWith("N", StringComparison.OrdinalIgnoreCase);
            if (minus) o = o.Substring(1);
            tysiace = o.EndsWith("C", StringComparison.OrdinalIgnoreCase);
            if (tysiace) o = o.Substring(0, o.Length - 1);
            po = 0;
            int przecinek = o.IndexOf(',');
            if (przecinek >= 0)
            {
                // An unparsable decimal part leaves po at 0.
                int.TryParse(o.Substring(przecinek + 1), out po);
                o = o.Substring(0, przecinek);
            }
            string liczba = o.TrimStart('#');
            // With no number after the '#' signs their count is used, e.g. "####" gives 4; an
            // empty pattern still gives 1.
            if (liczba.Length > 0 && int.TryParse(liczba, out przed)) { }
            else przed = Math.Max(1, o.Length);
        }

        [Category("INFRA")]
        public decimal Min
        {
            get { return min; }
            set { min = value; }
        }

        [Category("INFRA")]
        public decimal Max
        {
            get { return max; }
            set { max = value; }
        }

        /// <summary>True - wykrzyknik błędu stoi po lewej stronie pola.</summary>
        [Category("INFRA")]
        [DefaultValue(false)]
        public bool WykrzyknikZLewej
        {
            get { return wykrzyknikZLewej; }
            set
            {
                wykrzyknikZLewej = value;
                bledy.Wyrownanie = value ? ErrorIconAlignment.MiddleLeft : ErrorIconAlignment.MiddleRight;
            }
        }

        /// <summary>Liczba w polu (0 dla pustego lub niepoprawnego); przypisanie formatuje ją wg obrazu.</summary>
        [Category("INFRA")]
        public decimal Wartosc
        {
            get
            {
                decimal v;
                // Empty or unparsable text reads as 0.
                return Parsuj(Text, out v) ? v : 0m;
            }
            set { Text = Formatuj(value); }
        }

        /// <summary>Wartość jako liczba całkowita.</summary>
        public int WartToInt()
        {
            return (int)decimal.Truncate(Wartosc);
        }

        internal string Formatuj(decimal v)
        {
            // Rounds half away from zero first, e.g. 2.345 with two decimals becomes 2.35; the
            // format then pads to exactly cyfrPo decimals.
            decimal z = Math.Round(v, cyfrPo, MidpointRounding.AwayFromZero);
            string format = (separatorTysiecy ? "#,##0" : "0") + (cyfrPo > 0 ? "." + new string('0', cyfrPo) : "");
            return z.ToString(format, CultureInfo.CurrentCulture);
        }

        private static bool Parsuj(string tekst, out decimal v)
        {
            string t = (tekst ?? "").Trim();
            v = 0m;
            if (t.Length == 0) return false;
            NumberFormatInfo nf = CultureInfo.CurrentCulture.NumberFormat;
            // Under a comma decimal separator a single dot is taken as the decimal point, e.g.
            // "12.5" becomes "12,5"; text with a comma or several dots is left as typed.
            if (nf.NumberDecimalSeparator == "," && t.IndexOf(',') < 0 && t.Split('.').Length == 2) t = t.Replace('.', ',');
            return decimal.TryParse(t, NumberStyles.Number, CultureInfo.CurrentCulture, out v);
        }

        /// <summary>Komunikat o błędzie wartości albo null, gdy poprawna.</summary>
        internal string Sprawdz()
        {
            if (Text.Trim().Length == 0) return null;
            decimal v;
            if (!Parsuj(Text, out v)) return "Niepoprawna liczba.";
            if (!ujemne && v < 0) return "Liczba nie może być ujemna.";
            // Counts integer digits of the absolute value without leading zeros, e.g. 12345.6 has
            // 5 digits and fails a four-digit picture.
            if (decimal.Truncate(Math.Abs(v)).ToString(CultureInfo.InvariantCulture).TrimStart('0').Length > cyfrPrzed)
                return "Za dużo cyfr (dopuszczalne " + cyfrPrzed + ").";
            // The range applies only when Max exceeds Min; both default to 0, which leaves it off.
            if (max > min && (v < min || v > max)) return "Wartość musi być z zakresu " + min + " - " + max + ".";
            return null;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!ReadOnly && !char.IsControl(e.KeyChar))
            {
                char c = e.KeyChar;
                // Digits pass, plus a comma or dot when decimals are allowed and a minus when
                // negatives are; control keys such as Backspace skip the filter.
                bool dozwolony = char.IsDigit(c) || (cyfrPo > 0 && (c == ',' || c == '.')) || (ujemne && c == '-');
                if (!dozwolony)
                {
                    e.Handled = true;
                    return;
                }
            }
            base.OnKeyPress(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            // The previous message is cleared first so a corrected value loses its icon.
            bledy.Wyczysc();
            string blad = Sprawdz();
            if (blad != null) bledy.Pokaz(blad, WskaznikBledow.Rodzaj.Blad);
            else if (Text.Trim().Length > 0 && !ReadOnly) Text = Formatuj(Wartosc);
        }

        protected override void Dispose(bool disposing)
        {
            // The error indicator is owned here and released with the box.
            if (disposing) bledy.Dispose();
            base.Dispose(disposing);
        }
    }
}
