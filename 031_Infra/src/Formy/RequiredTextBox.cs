using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infra.Formy
{
    /// <summary>
    /// Proste pole tekstowe z walidacją INFRA: Required - pole musi być wypełnione,
    /// _CustomValidation - walidacja użytkownika. Błąd pokazuje ikona przy polu (ShowErrorIcon).
    /// FieldReference to oznaczenie pola (np. symbol pola formularza) dopisywane do komunikatu.
    /// Podstawa pól przyjmujących tylko wybrane znaki (NumbersTextBox, LettersTextBox,
    /// ValidCharactersTextBox).
    /// </summary>
    public class RequiredTextBox : TextBox, IKontrolkaDoWalidacji
    {
        private readonly WskaznikBledow bledy;
        private bool required;
        private string nazwaPola = "";
        private string fieldReference = "";

        /// <summary>Walidacja użytkownika wywoływana w _IsOk().</summary>
        [Category("INFRA")]
        public event ValidateControl _CustomValidation;

        public RequiredTextBox()
        {
            bledy = new WskaznikBledow(this);
        }

        /// <summary>True - pole musi być wypełnione.</summary>
        [Category("INFRA")]
        [DefaultValue(false)]
        public bool Required
        {
            get { return required; }
            set { required = value; }
        }

        [Category("INFRA")]
        [DefaultValue("")]
        public string _NazwaPola
        {
            get { return nazwaPola; }
            set { nazwaPola = value ?? ""; }
        }

        /// <summary>Oznaczenie pola dopisywane do komunikatów błędu.</summary>
        [Category("INFRA")]
        [DefaultValue("")]
        public string FieldReference
        {
            get { return fieldReference; }
            set { fieldReference = value ?? ""; }
        }

        /// <summary>Czy błąd jest pokazywany ikoną przy polu.</summary>
        [Category("INFRA")]
        [DefaultValue(true)]
        public bool ShowErrorIcon
        {
            get { return bledy.Pokazuj; }
            set { bledy.Pokazuj = value; }
        }

        /// <summary>Czy znak wolno wpisać (klasy pochodne zawężają).</summary>
        protected virtual bool ZnakDozwolony(char znak)
        {
            return true;
        }

        /// <summary>Dodatkowe sprawdzenie tekstu przez klasę pochodną; null - poprawny.</summary>
        protected virtual string SprawdzTekst(string tekst)
        {
            foreach (char c in tekst)
                if (!ZnakDozwolony(c)) return "Niedozwolony znak '" + c + "'.";
            return null;
        }

        /// <summary>Czy walidacja jest wyłączona (klasy pochodne).</summary>
        protected virtual bool WalidacjaWylaczona
        {
            get { return false; }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!ReadOnly && !char.IsControl(e.KeyChar) && !ZnakDozwolony(e.KeyChar))
            {
                e.Handled = true;
                return;
            }
            base.OnKeyPress(e);
        }

        /// <summary>
        /// Sprawdza pole: wymagalność, dozwolone znaki (tekstu wpisanego przez użytkownika, nie tekstu, który
        /// program kładzie w polu tylko do odczytu, np. "Automatycznie"), walidacja użytkownika.
        /// </summary>
        public bool _IsOk()
        {
            _ClearErrors();
            if (WalidacjaWylaczona) return true;
            if (Text.Trim().Length == 0)
            {
                if (required)
                {
                    bledy.Pokaz("Pole " + nazwaPola + " jest wymagane!", WskaznikBledow.Rodzaj.Wymagane);
                    return false;
                }
            }
            else if (!ReadOnly)
            {
                string blad = SprawdzTekst(Text);
                if (blad != null)
                {
                    bledy.Pokaz(blad, WskaznikBledow.Rodzaj.Blad);
                    return false;
                }
            }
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
            return nazwaPola + (fieldReference.Length > 0 ? " (" + fieldReference + ")" : "") + " : " + bledy.Tekst;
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
            WyrejestrujKontrolke();
            RejestrujKontrolke();
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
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
