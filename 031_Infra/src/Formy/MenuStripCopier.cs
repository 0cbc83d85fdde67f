using System.Windows.Forms;

namespace Infra.Formy
{
    /// <summary>
    /// Kopia menu okna dla okna podrzędnego: te same pozycje (tekst, obrazek, skrót, stan), których
    /// kliknięcie wywołuje kliknięcie pozycji oryginału, więc działa jak w oknie głównym.
    /// </summary>
    public static class MenuStripCopier
    {
        /// <summary>Kopia menu albo null, gdy menu nie podano.</summary>
        public static MenuStrip Copy(MenuStrip zrodlo)
        {
            if (zrodlo == null)
                return null;
            MenuStrip kopia = new MenuStrip();
            kopia.Name = zrodlo.Name;
            foreach (ToolStripItem item in zrodlo.Items)
                kopia.Items.Add(Kopiuj(item));
            return kopia;
        }

        private static ToolStripItem Kopiuj(ToolStripItem item)
        {
            if (item is ToolStripSeparator)
                return new ToolStripSeparator();
            ToolStripMenuItem oryginal = item as ToolStripMenuItem;
            ToolStripMenuItem nowa = new ToolStripMenuItem(item.Text, item.Image);
            nowa.Name = item.Name;
            nowa.Enabled = item.Enabled;
            nowa.Visible = item.Available;
            nowa.ToolTipText = item.ToolTipText;
            nowa.Click += delegate { item.PerformClick(); };
            if (oryginal != null)
            {
                nowa.ShortcutKeys = oryginal.ShortcutKeys;
                nowa.Checked = oryginal.Checked;
                foreach (ToolStripItem dziecko in oryginal.DropDownItems)
                    nowa.DropDownItems.Add(Kopiuj(dziecko));
            }
            return nowa;
        }
    }
}
