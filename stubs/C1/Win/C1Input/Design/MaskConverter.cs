// Stand-in for the ComponentOne C1Input: turns an edit mask of the C1 syntax into the syntax of the WinForms
// MaskedTextProvider (quoted text becomes escaped literal characters; the other mask characters mean the same).
using System.Text;

namespace C1.Win.C1Input.Design
{
    public static class MaskConverter
    {
        public static string ToNetMask(string mask)
        {
            var sb = new StringBuilder();
            bool quoted = false;
            for (int i = 0; i < mask.Length; i++)
            {
                char c = mask[i];
                if (c == '"') { quoted = !quoted; continue; }
                if (quoted) { sb.Append('\\').Append(c); continue; }
                if (c == '\\' && i + 1 < mask.Length) { sb.Append('\\').Append(mask[++i]); continue; }
                sb.Append(c);
            }
            return sb.ToString();
        }
    }
}
