/*
 * Collects the texts a grid shows into rows of strings and writes them to a file, either an XML
 * Spreadsheet workbook or an HTML table that Word opens as a document. DaneSiatki handles a
 * C1FlexGrid or a DataGridView and returns a list whose rows all have the same number of cells.
 * ZapiszExcel and ZapiszWord take that list and write it to a path, which usually comes from
 * NowyPlik in the temp folder. The OtworzPlik delegate then opens the file, and it is the only
 * static state that callers can swap. Every text placed in markup goes through Xml for escaping.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Security;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace Infra.Formy
{
    /// <summary>
    /// Eksport zawartości siatki (C1FlexGrid lub DataGridView, np. C1TrueDBGrid) do pliku:
    /// arkusz Excela w formacie XML Spreadsheet albo dokument Worda jako tabela HTML. Teksty
    /// komórek są takie, jak pokazuje siatka. Gotowy plik otwiera OtworzPlik (program skojarzony
    /// z rozszerzeniem).
    /// </summary>
    internal static class EksportSiatki
    {
        /// <summary>Otwarcie gotowego pliku; testy podmieniają, żeby nie uruchamiać programów.</summary>
        internal static Action<string> OtworzPlik = OtworzWProgramie;

        /// <summary>Wiersze tekstów komórek siatki (pierwszy wiersz - nagłówki, gdy są).</summary>
        internal static List<string[]> DaneSiatki(Control siatka, bool naglowki, bool tylkoWidoczne)
        {
            List<string[]> wynik = new List<string[]>();
            C1FlexGrid flex = siatka as C1FlexGrid;
            // The C1FlexGrid branch runs first and returns early, so the DataGridView branch below
            // only sees controls that are not C1FlexGrid.
            if (flex != null)
            {
                List<int> kolumny = new List<int>();
                // Fixed columns are always skipped, so the row-header column never appears in the
                // export, even when headers are requested.
                for (int c = flex.Cols.Fixed; c < flex.Cols.Count; c++)
                    if (!tylkoWidoczne || flex.Cols[c].Visible) kolumny.Add(c);
                // With headers the loop starts at row 0; without them it starts at the first data
                // row.
                int od = naglowki ? 0 : flex.Rows.Fixed;
                InfraFlexGrid infra = flex as InfraFlexGrid;
                for (int r = od; r < flex.Rows.Count; r++)
                {
                    // The filter row is left out even when it lies inside the header range. When
                    // there is no filter row, NumerWierszaFiltra does not match any row.
                    if (infra != null && r == infra.NumerWierszaFiltra) continue;
                    // Visibility is checked only on data rows, so a hidden header row is still
                    // exported when headers are requested.
                    if (r >= flex.Rows.Fixed && tylkoWidoczne && !flex.Rows[r].Visible) continue;
                    // Only fixed row 0 serves as the header. For example, with Rows.Fixed = 2 and
                    // naglowki true, row 0 is kept, row 1 is skipped and data starts at row 2.
                    if (r > 0 && r < flex.Rows.Fixed) continue;
                    string[] w = new string[kolumny.Count];
                    // A null display text becomes "", so no cell is null. ZapiszExcel depends on
                    // this because it reads komorka.Length.
                    for (int i = 0; i < kolumny.Count; i++) w[i] = flex.GetDataDisplay(r, kolumny[i]) ?? "";
                    wynik.Add(w);
                }
                return wynik;
            }
            DataGridView dgv = siatka as DataGridView;
            // Any other control type gives an empty list, so the writers then produce a file with
            // no data rows.
            if (dgv == null) return wynik;
            List<DataGridViewColumn> kol = new List<DataGridViewColumn>();
            foreach (DataGridViewColumn c in dgv.Columns)
                if (!tylkoWidoczne || c.Visible) kol.Add(c);
            // The columns collection keeps creation order, so sorting by DisplayIndex puts the
            // export in on-screen order. A column created third but dragged to the front comes out
            // first.
            kol.Sort((a, b) => a.DisplayIndex.CompareTo(b.DisplayIndex));
            if (naglowki)
            {
                string[] n = new string[kol.Count];
                for (int i = 0; i < kol.Count; i++) n[i] = kol[i].HeaderText ?? "";
                wynik.Add(n);
            }
            foreach (DataGridViewRow row in dgv.Rows)
            {
                // The empty new-record row at the bottom of an editable DataGridView is never
                // exported.
                if (row.IsNewRow || (tylkoWidoczne && !row.Visible)) continue;
                string[] w = new string[kol.Count];
                for (int i = 0; i < kol.Count; i++)
                {
                    // The cell is looked up by the column's Index, not by its position in the
                    // sorted list, because that position changes after sorting.
                    object v = row.Cells[kol[i].Index].FormattedValue;
                    w[i] = v == null ? "" : Convert.ToString(v);
                }
                wynik.Add(w);
            }
            return wynik;
        }

        /// <summary>Zapis arkusza w formacie XML Spreadsheet (Excel).</summary>
        internal static void ZapiszExcel(List<string[]> dane, string arkusz, string sciezka)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
            sb.AppendLine("<?mso-application progid=\"Excel.Sheet\"?>");
            sb.AppendLine("<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\">");
            // An empty or null sheet name falls back to "Arkusz1".
            sb.Append(" <Worksheet ss:Name=\"").Append(Xml(string.IsNullOrEmpty(arkusz) ? "Arkusz1" : arkusz)).AppendLine("\">");
            sb.AppendLine("  <Table>");
            foreach (string[] wiersz in dane)
            {
                sb.Append("   <Row>");
                foreach (string komorka in wiersz)
                {
                    decimal liczba = 0m;
                    // Ordinary and non-breaking spaces, which are used as thousands separators,
                    // are removed before parsing in the current culture. In a Polish culture "1
                    // 234,50" becomes 1234.50, and "007" becomes the number 7.
                    bool czyLiczba = komorka.Length > 0 && decimal.TryParse(komorka.Replace("\u00a0", "").Replace(" ", ""),
                        System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.CurrentCulture, out liczba);
                    if (czyLiczba)
                        sb.Append("<Cell><Data ss:Type=\"Number\">").Append(liczba.ToString(System.Globalization.CultureInfo.InvariantCulture)).Append("</Data></Cell>");
                    else
                        sb.Append("<Cell><Data ss:Type=\"String\">").Append(Xml(komorka)).Append("</Data></Cell>");
                }
                sb.AppendLine("</Row>");
            }
            sb.AppendLine("  </Table>");
            sb.AppendLine(" </Worksheet>");
            sb.AppendLine("</Workbook>");
            // The file is UTF-8 without a byte order mark, which matches the encoding named in the
            // XML declaration.
            File.WriteAllText(sciezka, sb.ToString(), new UTF8Encoding(false));
        }

        /// <summary>Zapis dokumentu Worda z tabelą (HTML, który Word otwiera jako dokument).</summary>
        internal static void ZapiszWord(List<string[]> dane, string tytul, string sciezka)
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("<html xmlns:w=\"urn:schemas-microsoft-com:office:word\"><head><meta charset=\"utf-8\"><title>" + Xml(tytul) + "</title></head><body>");
            if (!string.IsNullOrEmpty(tytul)) sb.AppendLine("<h3>" + Xml(tytul) + "</h3>");
            sb.AppendLine("<table border=\"1\" cellspacing=\"0\" cellpadding=\"2\">");
            for (int i = 0; i < dane.Count; i++)
            {
                // The first row of dane always gets header cells (th), even if DaneSiatki was
                // called without headers.
                string znacznik = i == 0 ? "th" : "td";
                sb.Append("<tr>");
                foreach (string komorka in dane[i]) sb.Append('<').Append(znacznik).Append('>').Append(Xml(komorka)).Append("</").Append(znacznik).Append('>');
                sb.AppendLine("</tr>");
            }
            sb.AppendLine("</table></body></html>");
            // Unlike the Excel file, this HTML is written with a UTF-8 byte order mark.
            File.WriteAllText(sciezka, sb.ToString(), new UTF8Encoding(true));
        }

        /// <summary>Ścieżka nowego pliku w katalogu tymczasowym.</summary>
        internal static string NowyPlik(string nazwa, string rozszerzenie)
        {
            string bezpieczna = string.IsNullOrEmpty(nazwa) ? "Eksport" : nazwa;
            // Every character not allowed in a file name becomes '_', so "A/B" turns into "A_B".
            foreach (char c in Path.GetInvalidFileNameChars()) bezpieczna = bezpieczna.Replace(c, '_');
            // A timestamp down to milliseconds is appended, in the form name_yyyyMMdd_HHmmss_fff
            // plus the extension, so repeated exports of the same grid get different files.
            return Path.Combine(Path.GetTempPath(), bezpieczna + "_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + rozszerzenie);
        }

        private static string Xml(string s)
        {
            // SecurityElement.Escape replaces <, >, &, " and ' with entities. A null input gives
            // "".
            return SecurityElement.Escape(s ?? "") ?? "";
        }

        private static void OtworzWProgramie(string sciezka)
        {
            try
            {
                ProcessStartInfo psi = new ProcessStartInfo(sciezka);
                // Shell execute is used so the file opens in the program linked to its extension
                // instead of being started as an executable.
                psi.UseShellExecute = true;
                Process.Start(psi);
            }
            catch (Exception)
            {
                // If no program can be started, a message shows the path so the user can still
                // find the saved file.
                Infra.Standardy.OknaDialogowe.AsteriskSzablon("Zapisano plik:" + Environment.NewLine + sciezka, "Eksport");
            }
        }
    }
}
