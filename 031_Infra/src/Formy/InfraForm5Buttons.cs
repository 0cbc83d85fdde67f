/*
 * Extends the four-button bar with a Drukuj button placed at the right edge, raised again as
 * DrukujClick. It is created inside the DodajPrzyciski override, which the base constructor calls
 * before this constructor widens the control to 398 pixels.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infra.Formy
{
    /// <summary>
    /// Pasek przycisków InfraForm4Buttons z piątym przyciskiem Drukuj (zdarzenie DrukujClick).
    /// </summary>
    public class InfraForm5Buttons : InfraForm4Buttons
    {
        /// <summary>Przycisk Drukuj.</summary>
        public Button btnDrukuj;

        [Category("INFRA")] public event EventHandler DrukujClick;

        public InfraForm5Buttons()
        {
            Size = new Size(398, 24);
        }

        protected override void DodajPrzyciski()
        {
            // Must be created here and not in this constructor, because the base constructor calls
            // this override first. It is added before the base buttons, so it sits rightmost.
            btnDrukuj = UtworzPrzycisk("btnDrukuj", "D&rukuj", 4, 5);
            btnDrukuj.Margin = new Padding(5, 0, 0, 0);
            btnDrukuj.Click += delegate(object s, EventArgs e) { OnDrukujClick(e); };
            pnlPrzyciski.Controls.Add(btnDrukuj);
            base.DodajPrzyciski();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Button BtnDrukuj { get { return btnDrukuj; } }

        protected virtual void OnDrukujClick(EventArgs e) { if (DrukujClick != null) DrukujClick(this, e); }
    }
}
