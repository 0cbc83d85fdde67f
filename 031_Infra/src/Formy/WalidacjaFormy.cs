/*
 * Validates rules that span a whole form rather than one control. Once Forma is set, the component
 * adds itself through InfraFormExtender.DodajDoListy to that form's list. _IsOk runs the
 * _CustomValidation handler and keeps its message and icon for the form's error dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infra.Formy
{
    /// <summary>
    /// Walidacja całej formy (zależności między polami): po ustawieniu Forma komponent wchodzi na
    /// listę walidacyjną formy, a InfraFormExtender.Validate wywołuje jego _CustomValidation.
    /// Komunikat z CriticalError zatrzymuje zapis, komunikat bez niego jest tylko pokazywany.
    /// </summary>
    [ToolboxItem(true)]
    public class WalidacjaFormy : Component, IKontrolkaDoWalidacji
    {
        private Form forma;
        private string tekstBledu = "";
        private Icon ikona;

        /// <summary>Walidacja formy.</summary>
        [Category("INFRA")]
        public event ValidateControl _CustomValidation;

        public WalidacjaFormy()
        {
        }

        public WalidacjaFormy(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        /// <summary>Forma, której dotyczy walidacja.</summary>
        [Category("INFRA")]
        [DefaultValue(null)]
        public Form Forma
        {
            get { return forma; }
            set
            {
                // Setting the same form again does nothing. Otherwise the component leaves the old
                // form's list before joining the new one, and setting null only leaves.
                if (forma == value) return;
                WyrejestrujKontrolke();
                forma = value;
                RejestrujKontrolke();
            }
        }

        public bool _IsOk()
        {
            _ClearErrors();
            // Without a handler the form passes and no message is kept.
            if (_CustomValidation == null) return true;
            CustomValidationEventArgs e = new CustomValidationEventArgs();
            _CustomValidation(this, e);
            // An empty ErrorMessage means success and leaves the cleared state in place.
            if (e.ErrorMessage.Length == 0) return true;
            tekstBledu = e.ErrorMessage;
            // A critical message gets the error icon and makes _IsOk return false. A non-critical
            // one gets the information icon, is passed at once to OknaDialogowe.AsteriskSzablon
            // with the form, and still returns true.
            ikona = e.CriticalError ? SystemIcons.Error : SystemIcons.Information;
            if (!e.CriticalError)
                Infra.Standardy.OknaDialogowe.AsteriskSzablon(e.ErrorMessage, "Informacja", forma);
            return !e.CriticalError;
        }

        public void _ClearErrors()
        {
            tekstBledu = "";
            ikona = null;
        }

        public string _GetDialogBoxErrorMessage()
        {
            return tekstBledu;
        }

        public void RejestrujKontrolke()
        {
            if (forma != null) InfraFormExtender.DodajDoListy(this, forma);
        }

        public void WyrejestrujKontrolke()
        {
            if (forma != null) InfraFormExtender.UsunZListy(this, forma);
        }

        public Icon DajIkoneBledu()
        {
            return ikona;
        }

        protected override void Dispose(bool disposing)
        {
            // Leaving the form's list on dispose stops the form from validating a disposed
            // component.
            if (disposing) WyrejestrujKontrolke();
            base.Dispose(disposing);
        }
    }
}
