using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

namespace Infra.Formy
{
    /// <summary>
    /// Pole nazwy własnej (nazwisko, imię, nazwa): przy zatwierdzeniu usuwa zbędne spacje
    /// i zaczyna każdy człon (po spacji lub łączniku) wielką literą.
    /// </summary>
    public class NazwaTextBox : TextBox
    {
        /// <summary>Nazwa w postaci kanonicznej: pojedyncze spacje, człony od wielkiej litery.</summary>
        public static string Popraw(string nazwa)
        {
            if (string.IsNullOrEmpty(nazwa)) return nazwa ?? "";
            string[] slowa = nazwa.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            StringBuilder sb = new StringBuilder();
            foreach (string slowo in slowa)
            {
                if (sb.Length > 0) sb.Append(' ');
                bool poczatek = true;
                foreach (char c in slowo)
                {
                    sb.Append(poczatek ? char.ToUpper(c) : c);
                    poczatek = c == '-';
                }
            }
            return sb.ToString();
        }

        protected override void OnValidating(CancelEventArgs e)
        {
            if (!ReadOnly)
            {
                string poprawiona = Popraw(Text);
                if (poprawiona != Text) Text = poprawiona;
            }
            base.OnValidating(e);
        }
    }
}
