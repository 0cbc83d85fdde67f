using System;

namespace Infra.Narzedzia
{
    /// <summary>
    /// Reads what a PESEL number carries: the date of birth (YYMMDD, the century coded in the month:
    /// +80 the 1800s, +0 the 1900s, +20 the 2000s, +40 the 2100s, +60 the 2200s) and the sex (tenth
    /// digit: odd 'M', even 'K'), as the new person window (KPEWOS_N) fills XKOP.dataUrodz and XKOP.plec.
    /// </summary>
    public static class TPesel
    {
        /// <summary>'M' or 'K'; ' ' when the number is too short or the digit is not a digit.</summary>
        public static char DajPlec(string pesel)
        {
            if (pesel == null || pesel.Length < 10 || !char.IsDigit(pesel[9]))
                return ' ';
            return (pesel[9] - '0') % 2 == 1 ? 'M' : 'K';
        }

        /// <summary>The date of birth; DateTime.MinValue when the first six digits are no date.</summary>
        public static DateTime DajDateUrodzenia(string pesel)
        {
            int rr, mm, dd;
            if (pesel == null || pesel.Length < 6
                || !int.TryParse(pesel.Substring(0, 2), out rr)
                || !int.TryParse(pesel.Substring(2, 2), out mm)
                || !int.TryParse(pesel.Substring(4, 2), out dd))
                return DateTime.MinValue;

            int wiek = 1900;
            if (mm > 80) { wiek = 1800; mm -= 80; }
            else if (mm > 60) { wiek = 2200; mm -= 60; }
            else if (mm > 40) { wiek = 2100; mm -= 40; }
            else if (mm > 20) { wiek = 2000; mm -= 20; }

            if (mm < 1 || mm > 12 || dd < 1 || dd > DateTime.DaysInMonth(wiek + rr, mm))
                return DateTime.MinValue;
            return new DateTime(wiek + rr, mm, dd);
        }
    }
}
