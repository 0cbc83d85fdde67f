using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infra.Formy
{
    /// <summary>
    /// Pole wyboru pozycji słownika (ProstySlownikKontrolka) z dodatkowym przyciskiem wyboru ze
    /// struktury (drzewa) słownika - OnStrukturaClick. BlokujSlownik wyłącza zwykły przycisk
    /// szukania (pozycję można wtedy wskazać tylko w strukturze).
    /// </summary>
    public class ProstySlownikStruktKontrolka : ProstySlownikKontrolka
    {
        /// <summary>Kliknięto przycisk struktury.</summary>
        public delegate void Struktura(object sender, EventArgs args);

        private readonly Button btnStruktura;
        private bool blokujSlownik;

        /// <summary>Kliknięto przycisk wyboru ze struktury.</summary>
        [Category("INFRA")]
        public event Struktura OnStrukturaClick;

        public ProstySlownikStruktKontrolka()
        {
            btnStruktura = new Button();
            btnStruktura.Text = "▤";
            btnStruktura.TabStop = false;
            btnStruktura.Width = 22;
            btnStruktura.Click += delegate { if (!ReadOnly && OnStrukturaClick != null) OnStrukturaClick(this, EventArgs.Empty); };
            Controls.Add(btnStruktura);
            ReadOnlyChanged += delegate { btnStruktura.Enabled = !ReadOnly; };
        }

        /// <summary>True - zwykły przycisk szukania w słowniku jest wyłączony.</summary>
        [Category("INFRA")]
        [DefaultValue(false)]
        public bool BlokujSlownik
        {
            get { return blokujSlownik; }
            set
            {
                blokujSlownik = value;
                foreach (Control c in Controls)
                    if (c is Button && c != btnStruktura) c.Enabled = !value && !ReadOnly;
            }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            // Przycisk struktury zajmuje prawy brzeg; reszta kontrolki układa się na pozostałym miejscu.
            base.OnLayout(e);
            if (btnStruktura == null) return;
            int w = ClientSize.Width;
            btnStruktura.SetBounds(w - btnStruktura.Width, 0, btnStruktura.Width, Math.Min(ClientSize.Height, 22));
            foreach (Control c in Controls)
            {
                if (c == btnStruktura || c.Right <= w - btnStruktura.Width - 2) continue;
                c.Width = Math.Max(c.Width - (c.Right - (w - btnStruktura.Width - 2)), 0);
            }
        }
    }
}
