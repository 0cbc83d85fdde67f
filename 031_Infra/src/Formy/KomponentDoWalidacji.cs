/*
 * Adds required-value and custom validation to a control or to form-level state, shows the outcome
 * as an error-provider icon beside the control and keeps itself listed with the form that
 * currently hosts the control. Setting _Kontrolka clears old icons, moves that listing and
 * subscribes to ParentChanged, so moving the control to another form re-registers it. _IsOk runs
 * the two handlers in order and keeps the last message for _GetDialogBoxErrorMessage and its icon
 * for DajIkoneBledu.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infra.Formy
{
    /// <summary>
    /// Komponent dokładający walidację standardu INFRA do dowolnej kontrolki (_Kontrolka) lub do
    /// stanu formy, którego nie da się przypisać jednej kontrolce. _IsOk wywołuje najpierw
    /// _WymaganeValidation (CriticalError oznacza brak wymaganej wartości; komunikat z obsługi
    /// albo _WiadomoscPoleWymagane), potem _CustomValidation (komunikat z CriticalError - błąd,
    /// bez - informacja). Błąd pokazuje się ikoną przy _Kontrolka. Komponent jest sprawdzany przez
    /// InfraFormExtender.Validate formy, na której leży _Kontrolka, albo w której kontenerze
    /// komponentów się znajduje.
    /// </summary>
    [ToolboxItem(true)]
    public class KomponentDoWalidacji : Component, IKontrolkaDoWalidacji
    {
        private Control kontrolka;
        private string nazwaKontrolki = "";
        private string wiadomoscPoleWymagane = "Pole jest wymagane";
        private string tekstBledu = "";
        /// <summary>
        /// Icon of the provider that showed the last message; _ClearErrors does not reset it.
        /// </summary>
        private Icon ikona;
        /// <summary>
        /// Created on first use: erpBlad keeps the default error icon for critical messages,
        /// erpInfo uses the system information icon for non-critical ones.
        /// </summary>
        private ErrorProvider erpBlad;
        private ErrorProvider erpInfo;
        /// <summary>
        /// Form under which the component is currently listed in InfraFormExtender; null when not
        /// listed, compared in RejestrujKontrolke to skip repeat registration.
        /// </summary>
        private Form zarejestrowanaForma;

        /// <summary>Sprawdzenie, czy wymagana wartość jest podana (CriticalError - nie jest).</summary>
        [Category("INFRA")]
        public event ValidateControl _WymaganeValidation;

        /// <summary>Walidacja użytkownika.</summary>
        [Category("INFRA")]
        public event ValidateControl _CustomValidation;

        public KomponentDoWalidacji()
        {
        }

        public KomponentDoWalidacji(IContainer container) : this()
        {
            // Adding itself to the container makes the container's disposal dispose this component
            // too.
            if (container != null) container.Add(this);
        }

        /// <summary>Kontrolka, przy której pokazuje się błąd i przez którą komponent znajduje formę.</summary>
        [Category("INFRA")]
        [DefaultValue(null)]
        public Control _Kontrolka
        {
            get { return kontrolka; }
            set
            {
                // Assigning the same control returns early; otherwise icons and the form listing
                // are removed while the old control is still in the field, since both act on the
                // current control.
                if (kontrolka == value) return;
                _ClearErrors();
                WyrejestrujKontrolke();
                if (kontrolka != null) kontrolka.ParentChanged -= Kontrolka_ParentChanged;
                kontrolka = value;
                // If the new control is not on a form yet, FindForm finds nothing and registration
                // waits for ParentChanged.
                if (kontrolka != null) kontrolka.ParentChanged += Kontrolka_ParentChanged;
                RejestrujKontrolke();
            }
        }

        /// <summary>Nazwa sprawdzanej wartości w komunikatach.</summary>
        [Category("INFRA")]
        [DefaultValue("")]
        public string _NazwaKontrolki
        {
            get { return nazwaKontrolki; }
            set { nazwaKontrolki = value ?? ""; }
        }

        /// <summary>Komunikat o braku wymaganej wartości.</summary>
        [Category("INFRA")]
        public string _WiadomoscPoleWymagane
        {
            get { return wiadomoscPoleWymagane; }
            set { wiadomoscPoleWymagane = value ?? ""; }
        }

        private void Kontrolka_ParentChanged(object sender, EventArgs e)
        {
            // Re-runs registration whenever the control is re-parented, for example when it is
            // added to a form after _Kontrolka was set.
            RejestrujKontrolke();
        }

        public bool _IsOk()
        {
            // Icons and the message from the previous run are cleared first, so a passing run
            // leaves nothing shown.
            _ClearErrors();

            if (_WymaganeValidation != null)
            {
                CustomValidationEventArgs w = new CustomValidationEventArgs();
                _WymaganeValidation(this, w);
                // A missing required value ends validation without calling _CustomValidation.
                // Example: the handler sets CriticalError with an empty message, so the icon shows
                // _WiadomoscPoleWymagane, by default "Pole jest wymagane".
                if (w.CriticalError)
                {
                    PokazBlad(w.ErrorMessage.Length > 0 ? w.ErrorMessage : wiadomoscPoleWymagane, true);
                    return false;
                }
            }

            if (_CustomValidation != null)
            {
                CustomValidationEventArgs e = new CustomValidationEventArgs();
                _CustomValidation(this, e);
                // Only a non-empty message is shown; a non-critical one gets the information icon
                // and _IsOk still returns true, and CriticalError with an empty message also
                // returns true with nothing shown.
                if (e.ErrorMessage.Length > 0)
                {
                    PokazBlad(e.ErrorMessage, e.CriticalError);
                    if (e.CriticalError) return false;
                }
            }
            return true;
        }

        private void PokazBlad(string tekst, bool krytyczny)
        {
            tekstBledu = tekst;
            // The text is stored even with no control, so _GetDialogBoxErrorMessage can still
            // report form-level errors that have no icon.
            if (kontrolka == null) return;
            ErrorProvider erp;
            if (krytyczny)
            {
                if (erpBlad == null) erpBlad = new ErrorProvider();
                erp = erpBlad;
            }
            else
            {
                if (erpInfo == null)
                {
                    erpInfo = new ErrorProvider();
                    erpInfo.Icon = SystemIcons.Information;
                }
                erp = erpInfo;
            }
            erp.SetError(kontrolka, tekst);
            ikona = erp.Icon;
        }

        public void _ClearErrors()
        {
            tekstBledu = "";
            if (kontrolka == null) return;
            if (erpBlad != null) erpBlad.SetError(kontrolka, "");
            if (erpInfo != null) erpInfo.SetError(kontrolka, "");
        }

        public string _GetDialogBoxErrorMessage()
        {
            // Example: _NazwaKontrolki "Kwota" and message "Za duża" give "Kwota : Za duża"; after
            // a passing _IsOk the part after the colon is empty.
            return nazwaKontrolki + " : " + tekstBledu;
        }

        public void RejestrujKontrolke()
        {
            if (kontrolka == null) return;
            Form f = kontrolka.FindForm();
            // No form yet, or already listed under this form, means nothing to do; on a new form
            // the old entry is removed first, so the component is listed under one form at a time.
            if (f == null || f == zarejestrowanaForma) return;
            WyrejestrujKontrolke();
            InfraFormExtender.DodajDoListy(this, f);
            zarejestrowanaForma = f;
        }

        public void WyrejestrujKontrolke()
        {
            if (zarejestrowanaForma == null) return;
            InfraFormExtender.UsunZListy(this, zarejestrowanaForma);
            zarejestrowanaForma = null;
        }

        public Icon DajIkoneBledu()
        {
            return ikona;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Removes the form listing and the ParentChanged subscription, so the form no
                // longer validates it and the control no longer calls it, then releases both
                // providers.
                WyrejestrujKontrolke();
                if (kontrolka != null) kontrolka.ParentChanged -= Kontrolka_ParentChanged;
                if (erpBlad != null) erpBlad.Dispose();
                if (erpInfo != null) erpInfo.Dispose();
                erpBlad = erpInfo = null;
            }
            base.Dispose(disposing);
        }
    }
}
