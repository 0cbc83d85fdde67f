/*
 * Writes plain text as a minimal PDF 1.4 file without any external library. Lines are split on
 * line breaks, grouped 66 to an A4 page, and drawn in the standard Helvetica font. Zapisz first
 * builds every object body as a string, with Kod escaping each line as a PDF string literal. It
 * then writes the objects in order through Latin-1, recording each byte offset, and finally writes
 * the cross-reference table and trailer from those offsets. Polish letters get codes 128–145,
 * which the font's Differences array maps to glyph names.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace SyvaTia
{
    /// <summary>
    /// Zapis tekstu jako PDF: strony A4, Helvetica 10 pt, kolejne wiersze od góry; polskie litery przez
    /// tablicę różnic kodowania, inne spoza Latin-1 jako '?'.
    /// </summary>
    public static class PdfTekstowy
    {
        private const string Polskie = "ąćęłńóśźżĄĆĘŁŃÓŚŹŻ";
        /// <summary>
        /// Must stay in the same order as Polskie, because a letter's index in Polskie, added to
        /// 128, is the code that this list maps to a glyph.
        /// </summary>
        private static readonly string[] NazwyPolskich =
        {
            "aogonek", "cacute", "eogonek", "lslash", "nacute", "oacute", "sacute", "zacute", "zdotaccent",
            "Aogonek", "Cacute", "Eogonek", "Lslash", "Nacute", "Oacute", "Sacute", "Zacute", "Zdotaccent"
        };
        /// <summary>
        /// At a 12 pt leading starting from y=800, 66 lines reach down to y=20 (800 − 65×12), which
        /// still lies inside the 842 pt page.
        /// </summary>
        private const int WierszyNaStronie = 66;

        private static string Kod(string wiersz)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in wiersz)
            {
                int p = Polskie.IndexOf(c);
                // Polish letters become 128 plus their index (ą → 128, Ż → 145), a tab becomes a
                // space, other Latin-1 characters keep their code, and anything above 255 becomes
                // '?'.
                int kod = p >= 0 ? 128 + p : c == '\t' ? ' ' : c < 256 ? c : '?';
                // Parentheses and backslash would end or break the PDF string literal, so they are
                // escaped with a backslash.
                if (kod == '(' || kod == ')' || kod == '\\')
                    sb.Append('\\').Append((char)kod);
                else if (kod < 32 || kod > 126)
                    sb.Append('\\').Append(Convert.ToString(kod, 8).PadLeft(3, '0'));
                else
                    sb.Append((char)kod);
            }
            return sb.ToString();
        }

        public static void Zapisz(string plik, string tekst)
        {
            string[] wiersze = tekst.Replace("\r\n", "\n").Split('\n');
            List<string> obiekty = new List<string>();
            // Rounds the page count up, e.g. 130 lines → (130+65)/66 = 2 pages; empty text still
            // splits into one empty line and gives one page.
            int stron = Math.Max(1, (wiersze.Length + WierszyNaStronie - 1) / WierszyNaStronie);
            // 1 catalog, 2 pages, 3 font, then page and content pairs.
            StringBuilder kids = new StringBuilder();
            for (int i = 0; i < stron; i++)
                kids.Append(4 + 2 * i).Append(" 0 R ");
            obiekty.Add("<< /Type /Catalog /Pages 2 0 R >>");
            obiekty.Add("<< /Type /Pages /Kids [" + kids + "] /Count " + stron + " >>");
            obiekty.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding << /Type /Encoding /BaseEncoding /WinAnsiEncoding /Differences [128 /"
                + string.Join(" /", NazwyPolskich) + "] >> >>");
            for (int s = 0; s < stron; s++)
            {
                StringBuilder tresc = new StringBuilder("BT /F1 10 Tf 12 TL 40 800 Td\n");
                for (int i = s * WierszyNaStronie; i < Math.Min(wiersze.Length, (s + 1) * WierszyNaStronie); i++)
                    tresc.Append('(').Append(Kod(wiersze[i])).Append(") Tj T*\n");
                tresc.Append("ET");
                obiekty.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (5 + 2 * s) + " 0 R >>");
                // Length counts characters, which matches bytes here because Kod leaves only ASCII
                // in the stream.
                obiekty.Add("<< /Length " + tresc.Length + " >>\nstream\n" + tresc + "\nendstream");
            }

            // Code page 28591 maps characters 0–255 one-to-one to bytes, so the recorded stream
            // positions are exact byte offsets.
            Encoding latin1 = Encoding.GetEncoding(28591);
            using (FileStream fs = File.Create(plik))
            {
                List<long> pozycje = new List<long>();
                Action<string> pisz = t => { byte[] b = latin1.GetBytes(t); fs.Write(b, 0, b.Length); };
                pisz("%PDF-1.4\n");
                for (int i = 0; i < obiekty.Count; i++)
                {
                    pozycje.Add(fs.Position);
                    // List index i is written as object i+1, which the "n 0 R" references above
                    // rely on.
                    pisz((i + 1) + " 0 obj\n" + obiekty[i] + "\nendobj\n");
                }
                long xref = fs.Position;
                // Entry 0 is the mandatory free head of the list, which is why the count and /Size
                // are one more than the number of objects.
                StringBuilder sb = new StringBuilder("xref\n0 " + (obiekty.Count + 1) + "\n0000000000 65535 f \n");
                foreach (long p in pozycje)
                    sb.Append(p.ToString("0000000000", CultureInfo.InvariantCulture)).Append(" 00000 n \n");
                sb.Append("trailer\n<< /Size " + (obiekty.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
                pisz(sb.ToString());
            }
        }
    }
}
