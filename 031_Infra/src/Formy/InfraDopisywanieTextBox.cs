/*
 * Combines a text box with two buttons: "..." raises SzukajClick and "+" raises DodajClick, and
 * together they act as a single validated field. Text, ReadOnly and TextChanged are forwarded from
 * the inner box, and ReadOnly also disables both buttons. _IsOk fails on blank text when _Wymagane
 * is set. Otherwise it asks the _CustomValidation handler, passing the text in Wartosc.
 * Registration with the form's validation list, validation on leave and disposal follow the same
 * pattern as InfraDateEdit.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infra.Formy
{
    /// <summary>
    /// Pole tekstowe z podpowiadaniem (PoleTekstowe) i dwoma przyciskami: wyboru z listy
    /// (SzukajClick) i dopisania nowej pozycji (DodajClick). Walidacja INFRA: _Wymagane,
    /// _CustomValidation, lista walidacyjna formy.
    /// </summary>
    public class InfraDopisywanieTextBox : UserControl, IKontrolkaDoWalidacji
    {
        /// <summary>
        /// Width of each button. Both dock to the right, so at the initial size of 271 the text box
        /// gets 271 - 60 = 211 pixels.
        /// </summary>
        private const int SzerokoscPrzycisku = 30;

        private readonly TextBox poleTekstowe;
        private readonly Button btnSzukaj;
        private readonly Button btnDodaj;
        private readonly WskaznikBledow bledy;
        private bool wymagane = true;
        private string nazwaPola = "";

        [Category("INFRA")] public event EventHandler SzukajClick;
        [Category("INFRA")] public event EventHandler DodajClick;
        [Category("INFRA")] public event ValidateControl _CustomValidation;

        /// <summary>Zmieniono ReadOnly.</summary>
        public event EventHandler ReadOnlyChanged;

        public InfraDopisywanieTextBox()
        {
            bledy = new WskaznikBledow(this);
            poleTekstowe = new TextBox();
            poleTekstowe.Name = "txtTekst";
            poleTekstowe.Dock = DockStyle.Fill;
            // Re-raises the inner box's change as this control's own TextChanged, so handlers on
            // the composite see typing.
            poleTekstowe.TextChanged += delegate { OnTextChanged(EventArgs.Empty); };

            btnDodaj = new Button();
            btnDodaj.Text = "+";
            btnDodaj.Dock = DockStyle.Right;
            btnDodaj.Width = SzerokoscPrzycisku;
            // The buttons stay out of the tab order, so Tab moves between fields rather than onto
            // the buttons.
            btnDodaj.TabStop = false;
            // The sender passed on is the composite control, not the button.
            btnDodaj.Click += delegate { if (DodajClick != null) DodajClick(this, EventArgs.Empty); };

            btnSzukaj = new Button();
            btnSzukaj.Text = "...";
            btnSzukaj.Dock = DockStyle.Right;
            btnSzukaj.Width = SzerokoscPrzycisku;
            btnSzukaj.TabStop = false;
            btnSzukaj.Click += delegate { if (SzukajClick != null) SzukajClick(this, EventArgs.Empty); };

            // Docking is laid out from the last-added control backwards. So "+" takes the right
            // edge, "..." sits to its left, and the Fill text box takes the rest; adding the box
            // first is what gives this order.
            Controls.Add(poleTekstowe);
            Controls.Add(btnSzukaj);
            Controls.Add(btnDodaj);
            Size = new Size(271, 20);
        }

        /// <summary>Pole edycji (np. do ustawienia podpowiedzi AutoComplete).</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TextBox PoleTekstowe
        {
            get { return poleTekstowe; }
        }

        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public override string Text
        {
            // The text lives only in the inner box; the UserControl's own Text storage is not
            // used.
            get { return poleTekstowe.Text; }
            set { poleTekstowe.Text = value; }
        }

        [Category("INFRA")]
        [DefaultValue(false)]
        public bool ReadOnly
        {
            get { return poleTekstowe.ReadOnly; }
            set
            {
                // Setting the same value again changes nothing and raises no event.
                if (poleTekstowe.ReadOnly == value) return;
                poleTekstowe.ReadOnly = value;
                // A read-only field can neither search nor add.
                btnSzukaj.Enabled = btnDodaj.Enabled = !value;
                if (ReadOnlyChanged != null) ReadOnlyChanged(this, EventArgs.Empty);
            }
        }

        [Category("INFRA")]
        [DefaultValue(true)]
        public bool _Wymagane
        {
            get { return wymagane; }
            set { wymagane = value; }
        }

        [Category("INFRA")]
        [DefaultValue("")]
        public string _NazwaPola
        {
            get { return nazwaPola; }
            set { nazwaPola = value ?? ""; }
        }

        public bool _IsOk()
        {
            _ClearErrors();
            // Whitespace alone counts as empty for the required check, but the text itself is not
            // trimmed.
            if (wymagane && Text.Trim().Length == 0)
            {
                bledy.Pokaz("Pole " + nazwaPola + " jest wymagane!", WskaznikBledow.Rodzaj.Wymagane);
                return false;
            }
            if (_CustomValidation == null) return true;
            CustomValidationEventArgs e = new CustomValidationEventArgs();
            // Unlike InfraDateEdit, the handler here receives the current text in Wartosc.
            e.Wartosc = Text;
            _CustomValidation(this, e);
            if (e.ErrorMessage == "") return true;
            bledy.Pokaz(e.ErrorMessage, e.CriticalError ? WskaznikBledow.Rodzaj.Blad : WskaznikBledow.Rodzaj.Informacja);
            // A non-critical message is shown as information and the field still passes.
            return !e.CriticalError;
        }

        public void _ClearErrors()
        {
            bledy.Wyczysc();
        }

        public string _GetDialogBoxErrorMessage()
        {
            return nazwaPola + " : " + bledy.Tekst;
        }

        public Icon DajIkoneBledu()
        {
            return bledy.Ikona;
        }

        public void RejestrujKontrolke()
        {
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode) return;
            try { InfraFormExtender.DodajDoListy(this, FindForm()); }
            catch { }
        }

        public void WyrejestrujKontrolke()
        {
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode) return;
            try { InfraFormExtender.UsunZListy(this, FindForm()); }
            catch { }
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            RejestrujKontrolke();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // On each visibility change the control is removed and then added again, against the
            // form it is on now.
            WyrejestrujKontrolke();
            RejestrujKontrolke();
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            // Validates on every leave so error marks show up at once; the result is dropped.
            _IsOk();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                WyrejestrujKontrolke();
                bledy.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
