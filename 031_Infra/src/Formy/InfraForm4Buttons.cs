/*
 * Builds a row of four buttons (OK, Dopisz, Zmień, Usuń) inside a right-to-left flow panel. It
 * raises each button's Click again as this control's own event, with the control as sender. The
 * constructor creates the image list first so that UtworzPrzycisk can assign it. It then calls the
 * virtual DodajPrzyciski, whose insertion order decides the order on screen. The control owns the
 * image list and disposes it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infra.Formy
{
    /// <summary>
    /// Standardowy pasek przycisków okna słownika: OK, Dopisz, Zmień, Usuń. Przyciski leżą od
    /// prawej krawędzi, więc ukrycie któregoś (np. OK poza trybem wyboru) nie zostawia dziury przy
    /// prawym brzegu. Kliknięcia przekazywane są zdarzeniami OkClick, DopiszClick, ZmienClick,
    /// UsunClick. OK pokazuje się w trybie wyboru pozycji (_PokazOK).
    /// </summary>
    public class InfraForm4Buttons : UserControl
    {
        /// <summary>Przycisk OK (wybór pozycji).</summary>
        public Button btnOk;
        /// <summary>Przycisk Dopisz.</summary>
        public Button btnDopisz;
        /// <summary>Przycisk Zmień.</summary>
        public Button btnZmien;
        /// <summary>Przycisk Usuń.</summary>
        public Button btnUsun;

        /// <summary>Panel układający przyciski od prawej.</summary>
        protected FlowLayoutPanel pnlPrzyciski;
        /// <summary>Obrazki przycisków (ImageIndex przycisków).</summary>
        protected ImageList imlIkony;

        /// <summary>
        /// Kept apart from btnOk.Visible, because that property reads false whenever a parent is
        /// not shown.
        /// </summary>
        private bool btnOkVisible = true;

        [Category("INFRA")] public event EventHandler OkClick;
        [Category("INFRA")] public event EventHandler DopiszClick;
        [Category("INFRA")] public event EventHandler ZmienClick;
        [Category("INFRA")] public event EventHandler UsunClick;

        public InfraForm4Buttons()
        {
            // Must run before the UtworzPrzycisk calls, because each one assigns imlIkony as the
            // button's ImageList.
            imlIkony = IkonyPrzyciskow.Utworz();

            pnlPrzyciski = new FlowLayoutPanel();
            pnlPrzyciski.Dock = DockStyle.Fill;
            // Right to left without wrapping: the first control added sits at the right edge, and
            // a hidden button takes no space, so the rest close up toward the right.
            pnlPrzyciski.FlowDirection = FlowDirection.RightToLeft;
            pnlPrzyciski.WrapContents = false;
            pnlPrzyciski.Margin = new Padding(0);
            pnlPrzyciski.Padding = new Padding(0);

            // The last two numbers are the image index and the tab index, so tabbing runs from OK
            // (1) to Usuń (4) whatever the insertion order.
            btnOk = UtworzPrzycisk("btnOk", "&OK", 0, 1);
            btnDopisz = UtworzPrzycisk("btnDopisz", "&Dopisz", 1, 2);
            btnZmien = UtworzPrzycisk("btnZmien", "&Zmień", 2, 3);
            btnUsun = UtworzPrzycisk("btnUsun", "&Usuń", 3, 4);
            btnOk.Margin = new Padding(0);

            // Each handler drops the Button sender; subscribers get this control as sender through
            // the On... methods.
            btnOk.Click += delegate(object s, EventArgs e) { OnOkClick(e); };
            btnDopisz.Click += delegate(object s, EventArgs e) { OnDopiszClick(e); };
            btnZmien.Click += delegate(object s, EventArgs e) { OnZmienClick(e); };
            btnUsun.Click += delegate(object s, EventArgs e) { OnUsunClick(e); };

            // A virtual call from the constructor: an override runs before the derived constructor
            // body, so it can use only what exists by now.
            DodajPrzyciski();
            Controls.Add(pnlPrzyciski);
            Margin = new Padding(0);
            // The width fits four 75-pixel buttons and three 6-pixel gaps: 4×75 + 3×6 = 318,
            // because OK's left margin is zeroed.
            Size = new Size(318, 24);
        }

        /// <summary>Dokłada przyciski do panelu; przy układzie od prawej ostatni przycisk idzie pierwszy.</summary>
        protected virtual void DodajPrzyciski()
        {
            // The first control added lands at the right, so the row reads OK, Dopisz, Zmień, Usuń
            // from left to right.
            pnlPrzyciski.Controls.Add(btnUsun);
            pnlPrzyciski.Controls.Add(btnZmien);
            pnlPrzyciski.Controls.Add(btnDopisz);
            pnlPrzyciski.Controls.Add(btnOk);
        }

        /// <summary>Przycisk w stylu INFRA: 75x23, obrazek po prawej.</summary>
        protected Button UtworzPrzycisk(string nazwa, string tekst, int obrazek, int tabIndex)
        {
            Button b = new Button();
            b.Name = nazwa;
            b.Text = tekst;
            b.Size = new Size(75, 23);
            b.Margin = new Padding(6, 0, 0, 0);
            b.ImageList = imlIkony;
            b.ImageIndex = obrazek;
            b.ImageAlign = ContentAlignment.MiddleRight;
            b.TabIndex = tabIndex;
            b.UseVisualStyleBackColor = true;
            return b;
        }

        /// <summary>
        /// Content serialization makes the designer save changes to the button's own properties in
        /// the using form.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Button BtnOk { get { return btnOk; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Button BtnDopisz { get { return btnDopisz; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Button BtnZmien { get { return btnZmien; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Button BtnUsun { get { return btnUsun; } }

        /// <summary>Czy przycisk OK jest pokazany.</summary>
        [Category("INFRA")]
        [DefaultValue(true)]
        public bool BtnOkVisible
        {
            get { return btnOkVisible; }
            set
            {
                // The flag keeps the set value even while btnOk.Visible reads false because the
                // control is not shown.
                btnOkVisible = value;
                btnOk.Visible = value;
            }
        }

        /// <summary>Pokazuje przycisk OK (tryb wyboru pozycji).</summary>
        public void _PokazOK()
        {
            BtnOkVisible = true;
        }

        /// <summary>Ukrywa przycisk OK.</summary>
        public void _UkryjOK()
        {
            BtnOkVisible = false;
        }

        /// <summary>
        /// Raised only when there are subscribers; subclasses can override these to act before
        /// raising or instead of it.
        /// </summary>
        protected virtual void OnOkClick(EventArgs e) { if (OkClick != null) OkClick(this, e); }
        protected virtual void OnDopiszClick(EventArgs e) { if (DopiszClick != null) DopiszClick(this, e); }
        protected virtual void OnZmienClick(EventArgs e) { if (ZmienClick != null) ZmienClick(this, e); }
        protected virtual void OnUsunClick(EventArgs e) { if (UsunClick != null) UsunClick(this, e); }

        protected override void Dispose(bool disposing)
        {
            // Setting the field to null stops a repeated Dispose from disposing the image list
            // twice.
            if (disposing && imlIkony != null)
            {
                imlIkony.Dispose();
                imlIkony = null;
            }
            base.Dispose(disposing);
        }
    }
}
