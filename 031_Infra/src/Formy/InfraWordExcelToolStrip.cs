using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infra.Formy
{
    /// <summary>
    /// Pasek przycisków siatki: eksport zawartości siatki (_Grid) do Worda i do Excela oraz
    /// odświeżenie danych (RefreshClick). Obsługa ExcelClick zastępuje standardowy eksport do
    /// Excela (np. gdy forma eksportuje siatkę po swojemu).
    /// </summary>
    public class InfraWordExcelToolStrip : ToolStrip
    {
        /// <summary>Kliknięcie przycisku paska (kolejność argumentów jak w formach INFRA).</summary>
        public delegate void ToolStripButtonClick(EventArgs args, object sender);

        private readonly ToolStripButton btnWord;
        private readonly ToolStripButton btnExcel;
        private readonly ToolStripSeparator sepExcel;
        private readonly ToolStripButton btnRefresh;
        private Control grid;
        private bool pokazWord = true;

        /// <summary>Kliknięto "Odśwież".</summary>
        [Category("INFRA")]
        public event ToolStripButtonClick RefreshClick;

        /// <summary>Kliknięto "Excel"; gdy jest obsługa, standardowy eksport nie jest wykonywany.</summary>
        [Category("INFRA")]
        public event ToolStripButtonClick ExcelClick;

        /// <summary>Kliknięto "Word"; gdy jest obsługa, standardowy eksport nie jest wykonywany.</summary>
        [Category("INFRA")]
        public event ToolStripButtonClick WordClick;

        public InfraWordExcelToolStrip()
        {
            GripStyle = ToolStripGripStyle.Hidden;
            btnWord = Przycisk("W", "Eksport do programu Word", Color.RoyalBlue);
            btnWord.Click += delegate { EksportWord(); };
            btnExcel = Przycisk("X", "Eksport do programu Excel", Color.ForestGreen);
            btnExcel.Click += delegate { EksportExcel(); };
            sepExcel = new ToolStripSeparator();
            btnRefresh = Przycisk("↻", "Odśwież dane", Color.DimGray);
            btnRefresh.Click += delegate { if (RefreshClick != null) RefreshClick(EventArgs.Empty, this); };
            Items.AddRange(new ToolStripItem[] { btnWord, btnExcel, sepExcel, btnRefresh });
        }

        private static ToolStripButton Przycisk(string znak, string podpowiedz, Color kolor)
        {
            ToolStripButton b = new ToolStripButton(znak);
            b.DisplayStyle = ToolStripItemDisplayStyle.Text;
            b.ToolTipText = podpowiedz;
            b.ForeColor = kolor;
            b.Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold);
            return b;
        }

        /// <summary>Siatka eksportowana przyciskami Word i Excel.</summary>
        [Category("INFRA")]
        [DefaultValue(null)]
        public Control _Grid
        {
            get { return grid; }
            set { grid = value; }
        }

        [Category("INFRA")]
        [DefaultValue(true)]
        public bool BtnRefreshWlaczony
        {
            get { return btnRefresh.Visible; }
            set { btnRefresh.Visible = value; sepExcel.Visible = value && btnExcel.Visible; }
        }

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

        /// <summary>Czy pokazywać przycisk eksportu do Worda.</summary>
        [Category("INFRA")]
        [DefaultValue(true)]
        public bool PokazWordJezeliDostepny
        {
            get { return pokazWord; }
            set { pokazWord = value; btnWord.Visible = value; }
        }

        /// <summary>Tytuł eksportu: tekst formy, na której leży pasek.</summary>
        private string Tytul
        {
            get
            {
                Form f = FindForm() ?? (grid != null ? grid.FindForm() : null);
                return f != null ? f.Text : "Eksport";
            }
        }

        /// <summary>Eksportuje siatkę do Excela (albo wywołuje ExcelClick); zwraca ścieżkę pliku.</summary>
        public string EksportExcel()
        {
            if (ExcelClick != null)
            {
                ExcelClick(EventArgs.Empty, this);
                return null;
            }
            if (grid == null) return null;
            string sciezka = EksportSiatki.NowyPlik(Tytul, ".xls");
            EksportSiatki.ZapiszExcel(EksportSiatki.DaneSiatki(grid, true, true), Tytul, sciezka);
            EksportSiatki.OtworzPlik(sciezka);
            return sciezka;
        }

        /// <summary>Eksportuje siatkę do Worda (albo wywołuje WordClick); zwraca ścieżkę pliku.</summary>
        public string EksportWord()
        {
            if (WordClick != null)
            {
                WordClick(EventArgs.Empty, this);
                return null;
            }
            if (grid == null) return null;
            string sciezka = EksportSiatki.NowyPlik(Tytul, ".doc");
            EksportSiatki.ZapiszWord(EksportSiatki.DaneSiatki(grid, true, true), Tytul, sciezka);
            EksportSiatki.OtworzPlik(sciezka);
            return sciezka;
        }
    }
}
