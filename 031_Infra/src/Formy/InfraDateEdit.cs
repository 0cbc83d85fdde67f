/*
 * Wraps a C1 date input so that its value is read as a DateTime and, while ObcinajCzas is on,
 * holds only the date part. The Value setter, the ObcinajCzas setter and OnValueChanged each cut
 * off the time of day. _IsOk checks in a fixed order: the text parses, the field is filled when
 * required, the date lies in the calendar range, and the _CustomValidation handler passes. It
 * reports the first failure through the shared WskaznikBledow. The control adds itself to its
 * form's validation list when its parent or visibility changes, leaves that list on dispose, and
 * validates itself each time focus leaves it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1Input;

namespace Infra.Formy
{
    /// <summary>
    /// Pole daty standardu INFRA (C1DateEdit). Value jest typu DateTime (puste pole:
    /// ValueIsDbNull); ObcinajCzas (domyślnie) zostawia samą datę. _IsOk() sprawdza poprawność
    /// wpisanej daty, wymagalność (_Wymagane), zakres kalendarza
    /// (_WalidacjaDatWZakresieKalendarza) i walidację użytkownika; kontrolka jest na liście
    /// walidacyjnej formy i sprawdza się przy opuszczeniu.
    /// </summary>
    public class InfraDateEdit : C1DateEdit, IKontrolkaDoWalidacji
    {
        /// <summary>
        /// Error display helper bound to this control. Its Pokazuj and WyrozniajKolorem flags back
        /// _WyswietlajBledy and _WyrozniajBledyKolorem, and it is disposed together with the
        /// control.
        /// </summary>
        private readonly WskaznikBledow bledy;
        private bool wymagane = true;
        private string nazwaPola = "";
        private bool obcinajCzas = true;
        private bool walidacjaWZakresie;
        /// <summary>
        /// Re-entry guard for OnValueChanged. It is true only while that method writes the
        /// truncated date back into base.Value.
        /// </summary>
        private bool obcinanie;

        /// <summary>Walidacja użytkownika wywoływana w _IsOk().</summary>
        [Category("INFRA")]
        public event ValidateControl _CustomValidation;

        public InfraDateEdit()
        {
            bledy = new WskaznikBledow(this);
        }

        /// <summary>Data; przy pustym polu DateTime.MinValue (pustość mówi ValueIsDbNull).</summary>
        [Bindable(true)]
        [RefreshProperties(RefreshProperties.All)]
        public new DateTime Value
        {
            get
            {
                object v = base.Value;
                // An empty field comes back as DateTime.MinValue, so callers must use
                // ValueIsDbNull to tell an empty field from a real date.
                return v is DateTime ? (DateTime)v : DateTime.MinValue;
            }
            // With truncation on, setting a value at 14:30 stores that day at midnight.
            set { base.Value = obcinajCzas ? value.Date : value; }
        }

        /// <summary>True - wartość to sama data, bez godziny.</summary>
        [Category("INFRA")]
        [DefaultValue(true)]
        public bool ObcinajCzas
        {
            get { return obcinajCzas; }
            set
            {
                obcinajCzas = value;
                // Turning truncation on also cuts the time off a date already held. Turning it off
                // leaves the current value as it is.
                if (value && base.Value is DateTime) base.Value = ((DateTime)base.Value).Date;
            }
        }

        protected override void OnValueChanged(EventArgs e)
        {
            // A value carrying a time of day is written back as its date. That nested write raises
            // this method again with the guard set, so only the second call reaches
            // base.OnValueChanged. Listeners therefore see the date alone, never the value with
            // the time.
            if (obcinajCzas && !obcinanie && base.Value is DateTime && ((DateTime)base.Value).TimeOfDay != TimeSpan.Zero)
            {
                obcinanie = true;
                // The finally block resets the guard even if the write throws, so later changes
                // are not treated as nested ones.
                try { base.Value = ((DateTime)base.Value).Date; }
                finally { obcinanie = false; }
                return;
            }
            base.OnValueChanged(e);
        }

        /// <summary>True - data musi być podana.</summary>
        [Category("INFRA")]
        [DefaultValue(true)]
        public bool _Wymagane
        {
            get { return wymagane; }
            set { wymagane = value; }
        }

        /// <summary>Nazwa pola w komunikatach błędu.</summary>
        [Category("INFRA")]
        [DefaultValue("")]
        public string _NazwaPola
        {
            get { return nazwaPola; }
            set { nazwaPola = value ?? ""; }
        }

        /// <summary>True - data musi leżeć między Calendar.MinDate a Calendar.MaxDate.</summary>
        [Category("INFRA")]
        [DefaultValue(false)]
        public bool _WalidacjaDatWZakresieKalendarza
        {
            get { return walidacjaWZakresie; }
            set { walidacjaWZakresie = value; }
        }

        /// <summary>True - _IsOk() pokazuje błędy ikoną przy polu.</summary>
        [Category("INFRA")]
        [DefaultValue(true)]
        public bool _WyswietlajBledy
        {
            get { return bledy.Pokazuj; }
            set { bledy.Pokazuj = value; }
        }

        /// <summary>True - błędne pole dostaje tło w kolorze błędu.</summary>
        [Category("INFRA")]
        [DefaultValue(false)]
        public bool _WyrozniajBledyKolorem
        {
            get { return bledy.WyrozniajKolorem; }
            set { bledy.WyrozniajKolorem = value; }
        }

        /// <summary>Sprawdza datę: poprawność tekstu, wymagalność, zakres kalendarza, walidacja użytkownika.</summary>
        public bool _IsOk()
        {
            // Earlier error marks are removed first, so each call shows only the outcome of this
            // check.
            _ClearErrors();
            // IsValid false means the typed text is not a date. The check stops here and quotes
            // the raw Text, because Value would not reflect what was typed.
            if (!IsValid)
            {
                bledy.Pokaz("Niepoprawna data: " + Text, WskaznikBledow.Rodzaj.Blad);
                return false;
            }
            // Commits the typed text to the value, so the emptiness and range tests below see what
            // the user sees.
            UpdateValueWithCurrentText();
            if (ValueIsDbNull)
            {
                // An empty optional field still goes through the custom check. An empty required
                // field fails before it.
                if (!wymagane) return SprawdzUzytkownika();
                bledy.Pokaz("Pole " + nazwaPola + " jest wymagane!", WskaznikBledow.Rodzaj.Wymagane);
                return false;
            }
            // MinDate is compared by its date only, so a minimum carrying a time still admits that
            // whole day. MaxDate is compared as it stands.
            if (walidacjaWZakresie && (Value < Calendar.MinDate.Date || Value > Calendar.MaxDate))
            {
                bledy.Pokaz("Data musi być z zakresu od " + Calendar.MinDate.ToShortDateString() + " do " + Calendar.MaxDate.ToShortDateString(),
                    WskaznikBledow.Rodzaj.Blad);
                return false;
            }
            return SprawdzUzytkownika();
        }

        /// <summary>
        /// Raises _CustomValidation with fresh arguments, and an empty ErrorMessage passes. Any
        /// other message is shown, as an error when CriticalError is set and as information
        /// otherwise. Only a critical error makes the check fail.
        /// </summary>
        private bool SprawdzUzytkownika()
        {
            if (_CustomValidation == null) return true;
            CustomValidationEventArgs e = new CustomValidationEventArgs();
            _CustomValidation(this, e);
            if (e.ErrorMessage == "") return true;
            bledy.Pokaz(e.ErrorMessage, e.CriticalError ? WskaznikBledow.Rodzaj.Blad : WskaznikBledow.Rodzaj.Informacja);
            return !e.CriticalError;
        }

        public void _ClearErrors()
        {
            bledy.Wyczysc();
        }

        public string _GetDialogBoxErrorMessage()
        {
            // Combines the field name with the current error text for a summary dialog.
            return nazwaPola + " : " + bledy.Tekst;
        }

        public Icon DajIkoneBledu()
        {
            return bledy.Ikona;
        }

        public void RejestrujKontrolke()
        {
            // In the designer there is no running form to register with, so registration is
            // skipped.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode) return;
            // Any exception from registering is swallowed. The parent and visibility handlers call
            // this again later.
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
            // Registers again whenever the control gets a new parent, since the form it belongs to
            // may have changed.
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
            // Validation runs on every leave so error marks appear at once; the returned result is
            // not used here.
            _IsOk();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The control leaves the form's list before the error helper is released.
                WyrejestrujKontrolke();
                bledy.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
