using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace Infra.Formy
{
    /// <summary>
    /// Pasek nad siatką: Word i Excel zapisują widoczne komórki siatki _Grid do pliku (Word - tabela
    /// RTF, Excel - CSV), Odśwież zgłasza RefreshClick. Obsłużone zdarzenie ExcelClick zastępuje zapis
    /// do pliku. Przycisk Word pokazuje się tylko wtedy, gdy PokazWordJezeliDostepny i Word jest
    /// zainstalowany.
    /// </summary>
    public class InfraWordExcelToolStrip : ToolStrip
    {
        /// <summary>Kliknięcie przycisku paska.</summary>
        public delegate void ToolStripButtonClick(EventArgs args, object sender);

        private readonly ToolStripButton btnWord = new ToolStripButton("Word") { DisplayStyle = ToolStripItemDisplayStyle.Image, ToolTipText = "Zapisz do dokumentu Word" };
        private readonly ToolStripButton btnExcel = new ToolStripButton("Excel") { DisplayStyle = ToolStripItemDisplayStyle.Image, ToolTipText = "Zapisz do arkusza Excel" };
        private readonly ToolStripSeparator sepExcel = new ToolStripSeparator();
        private readonly ToolStripButton btnRefresh = new ToolStripButton("Odśwież") { DisplayStyle = ToolStripItemDisplayStyle.Image, ToolTipText = "Odśwież" };
        private bool pokazWord = true;

        /// <summary>Odśwież: dane siatki należy wczytać na nowo.</summary>
        [Category("INFRA")]
        public event ToolStripButtonClick RefreshClick;

        /// <summary>Excel: własna obsługa zamiast zapisu siatki do pliku.</summary>
        [Category("INFRA")]
        public event ToolStripButtonClick ExcelClick;

        public InfraWordExcelToolStrip()
        {
            btnWord.Image = Glif('W', System.Drawing.Color.RoyalBlue);
            btnExcel.Image = Glif('X', System.Drawing.Color.SeaGreen);
            btnRefresh.Image = Glif('↻', System.Drawing.Color.DimGray);
            Items.AddRange(new ToolStripItem[] { btnWord, btnExcel, sepExcel, btnRefresh });
            btnWord.Click += (s, e) => Zapisz(true);
            btnExcel.Click += (s, e) =>
            {
                if (ExcelClick != null) ExcelClick(e, this);
                else Zapisz(false);
            };
            btnRefresh.Click += (s, e) => { if (RefreshClick != null) RefreshClick(e, this); };
            UstawWord();
        }

        /// <summary>Siatka, której komórki zapisują Word i Excel.</summary>
        [Category("INFRA")]
        [DefaultValue(null)]
        public C1FlexGrid _Grid { get; set; }

        [Category("INFRA")]
        [DefaultValue(true)]
        public bool BtnExcelWidoczny
        {
            get { return btnExcel.Visible; }
            set { btnExcel.Visible = value; }
        }

        [Category("INFRA")]
        [DefaultValue(true)]
        public bool SeparatorExcelWidoczny
        {
            get { return sepExcel.Visible; }
            set { sepExcel.Visible = value; }
        }

        [Category("INFRA")]
        [DefaultValue(true)]
        public bool BtnRefreshWlaczony
        {
            get { return btnRefresh.Enabled; }
            set { btnRefresh.Enabled = value; }
        }

        /// <summary>True - przycisk Word widać, o ile Word jest zainstalowany.</summary>
        [Category("INFRA")]
        [DefaultValue(true)]
        public bool PokazWordJezeliDostepny
        {
            get { return pokazWord; }
            set { pokazWord = value; UstawWord(); }
        }

        private void UstawWord()
        {
            btnWord.Visible = pokazWord && CzyJestWord();
        }

        /// <summary>True - Word jest zarejestrowany w systemie (poza Windows go nie ma).</summary>
        private static bool CzyJestWord()
        {
            try { return Type.GetTypeFromProgID("Word.Application") != null; }
            catch (NotImplementedException) { return false; }
            catch (PlatformNotSupportedException) { return false; }
        }

        /// <summary>Obrazek przycisku: litera na kolorowym kwadracie.</summary>
        private static System.Drawing.Bitmap Glif(char znak, System.Drawing.Color kolor)
        {
            System.Drawing.Bitmap b = new System.Drawing.Bitmap(16, 16);
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(b))
            using (System.Drawing.SolidBrush tlo = new System.Drawing.SolidBrush(kolor))
            using (System.Drawing.Font f = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 8f, System.Drawing.FontStyle.Bold))
            {
                g.FillRectangle(tlo, 1, 1, 14, 14);
                System.Drawing.StringFormat sf = new System.Drawing.StringFormat { Alignment = System.Drawing.StringAlignment.Center, LineAlignment = System.Drawing.StringAlignment.Center };
                g.DrawString(znak.ToString(), f, System.Drawing.Brushes.White, new System.Drawing.RectangleF(0, 0, 16, 16), sf);
            }
            return b;
        }

        /// <summary>Tekst widocznych komórek siatki, wiersz po wierszu.</summary>
        private string[][] Komorki()
        {
            C1FlexGrid g = _Grid;
            var wiersze = new System.Collections.Generic.List<string[]>();
            for (int r = 0; r < g.Rows.Count; r++)
            {
                if (!g.Rows[r].Visible) continue;
                var w = new System.Collections.Generic.List<string>();
                for (int c = g.Cols.Fixed; c < g.Cols.Count; c++)
                    if (g.Cols[c].Visible) w.Add(g.GetDataDisplay(r, c) ?? "");
                wiersze.Add(w.ToArray());
            }
            return wiersze.ToArray();
        }

        private void Zapisz(bool word)
        {
            if (_Grid == null) return;
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = word ? "Dokument RTF (*.rtf)|*.rtf" : "Arkusz CSV (*.csv)|*.csv";
                if (dlg.ShowDialog(FindForm()) != DialogResult.OK) return;
                File.WriteAllText(dlg.FileName, word ? Rtf(Komorki()) : Csv(Komorki()), word ? Encoding.ASCII : Encoding.UTF8);
            }
        }

        /// <summary>Komórki jako CSV (średnik, pola w cudzysłowach).</summary>
        internal static string Csv(string[][] komorki)
        {
            StringBuilder sb = new StringBuilder();
            foreach (string[] w in komorki)
                sb.AppendLine(string.Join(";", Array.ConvertAll(w, k => "\"" + k.Replace("\"", "\"\"") + "\"")));
            return sb.ToString();
        }

        /// <summary>Komórki jako tabela RTF (znaki spoza ASCII jako \uN?).</summary>
        internal static string Rtf(string[][] komorki)
        {
            StringBuilder sb = new StringBuilder(@"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\fs18 ");
            foreach (string[] w in komorki)
            {
                sb.Append(@"\trowd");
                for (int i = 1; i <= w.Length; i++) sb.Append(@"\cellx").Append(i * 1800);
                foreach (string k in w)
                {
                    foreach (char ch in k)
                    {
                        if (ch == '\\' || ch == '{' || ch == '}') sb.Append('\\').Append(ch);
                        else if (ch > 127) sb.Append(@"\u").Append((int)(short)ch).Append('?');
                        else sb.Append(ch);
                    }
                    sb.Append(@"\cell ");
                }
                sb.Append(@"\row ");
            }
            return sb.Append('}').ToString();
        }
    }
}
