using System;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace Infra.Formy
{
    /// <summary>
    /// Notatki komórek siatki: komórki kolumny docelowej, których wiersz ma niepusty tekst w kolumnie
    /// notatki, dostają czerwony trójkąt w prawym górnym rogu, a po najechaniu myszą tekst notatki
    /// w dymku. PokazPusteNotatki - znacznik także przy pustej notatce. Enabled = false albo Dispose
    /// odłącza menedżer od siatki.
    /// </summary>
    public class CellNoteManager : IDisposable
    {
        private readonly C1FlexGrid siatka;
        private readonly string kolumnaNotatki;
        private readonly string kolumnaDocelowa;
        private readonly ToolTip dymek = new ToolTip();
        private bool enabled;
        private int wierszDymka = -1, kolumnaDymka = -1;

        public CellNoteManager(C1FlexGrid siatka, string kolumnaNotatki, string kolumnaDocelowa)
        {
            this.siatka = siatka;
            this.kolumnaNotatki = kolumnaNotatki;
            this.kolumnaDocelowa = kolumnaDocelowa;
            if (siatka.DrawMode != DrawModeEnum.OwnerDraw)
                siatka.DrawMode = DrawModeEnum.OwnerDraw;
            Enabled = true;
        }

        /// <summary>True - znaczniki i dymki są pokazywane, także przy pustej notatce.</summary>
        public bool PokazPusteNotatki { get; set; }

        /// <summary>False - menedżer nie rysuje znaczników ani dymków.</summary>
        public bool Enabled
        {
            get { return enabled; }
            set
            {
                if (enabled == value) return;
                enabled = value;
                if (value)
                {
                    siatka.OwnerDrawCell += Siatka_OwnerDrawCell;
                    siatka.MouseMove += Siatka_MouseMove;
                }
                else
                {
                    siatka.OwnerDrawCell -= Siatka_OwnerDrawCell;
                    siatka.MouseMove -= Siatka_MouseMove;
                    dymek.Hide(siatka);
                }
                siatka.Invalidate();
            }
        }

        /// <summary>Tekst notatki komórki (wiersz, kolumna); null, gdy komórka nie ma notatki.</summary>
        public string DajNotatke(int wiersz, int kolumna)
        {
            if (wiersz < siatka.Rows.Fixed || wiersz >= siatka.Rows.Count || kolumna < 0 || kolumna >= siatka.Cols.Count)
                return null;
            if (!string.Equals(siatka.Cols[kolumna].Name, kolumnaDocelowa, StringComparison.OrdinalIgnoreCase))
                return null;
            object dane = siatka.Rows[wiersz].DataSource;
            if (dane == null)
                return null;
            System.ComponentModel.PropertyDescriptor pd = System.ComponentModel.TypeDescriptor.GetProperties(dane).Find(kolumnaNotatki, true);
            object v = pd == null ? null : pd.GetValue(dane);
            string tekst = v == null || v is DBNull ? "" : v.ToString().Trim();
            return tekst.Length > 0 || PokazPusteNotatki ? tekst : null;
        }

        private void Siatka_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            if (DajNotatke(e.Row, e.Col) == null)
                return;
            e.DrawCell();
            Rectangle b = e.Bounds;
            e.Graphics.FillPolygon(Brushes.Red, new[] { new Point(b.Right - 6, b.Top), new Point(b.Right, b.Top), new Point(b.Right, b.Top + 6) });
            e.Handled = true;
        }

        private void Siatka_MouseMove(object sender, MouseEventArgs e)
        {
            int w = siatka.MouseRow, k = siatka.MouseCol;
            if (w == wierszDymka && k == kolumnaDymka)
                return;
            wierszDymka = w;
            kolumnaDymka = k;
            string notatka = DajNotatke(w, k);
            if (string.IsNullOrEmpty(notatka))
                dymek.Hide(siatka);
            else
                dymek.Show(notatka, siatka, e.X + 12, e.Y + 12);
        }

        public void Dispose()
        {
            Enabled = false;
            dymek.Dispose();
        }
    }
}
