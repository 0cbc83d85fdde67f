using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infra.Formy
{
    /// <summary>
    /// Pole tekstowe, do którego da się wpisać tylko znaki z ValidText (pusty ValidText - dowolne).
    /// Znaki spoza listy są odrzucane przy wpisywaniu i wycinane z wklejonego tekstu. Kontrolka
    /// rejestruje się na liście walidacyjnej formy: _IsOk() sprawdza wymagalność (Required) i
    /// walidację użytkownika (_CustomValidation) i pokazuje błąd ikoną (ShowErrorIcon).
    /// </summary>
    public class ValidCharactersTextBox : TextBox, IKontrolkaDoWalidacji
    {
        private readonly ErrorProvider erpBlad = new ErrorProvider();
        private string validText = "";
        private string nazwaPola = "";
        private string fieldReference = "";
        private string bladTekst = "";
        private Icon ikona;
        private bool filtrowanie;

        /// <summary>Walidacja użytkownika wywoływana w _IsOk().</summary>
        [Category("INFRA")]
        public event ValidateControl _CustomValidation;

        public ValidCharactersTextBox()
        {
            erpBlad.Icon = IkonyBledow.Blad;
            ShowErrorIcon = true;
        }

        /// <summary>Dozwolone znaki; pusty tekst dopuszcza każdy znak.</summary>
        [Category("INFRA")]
        [DefaultValue("")]
        public virtual string ValidText
        {
            get { return validText; }
            set { validText = value ?? ""; }
        }

        /// <summary>Nazwa pola w komunikatach błędu.</summary>
        [Category("INFRA")]
        [DefaultValue("")]
        public string _NazwaPola
        {
            get { return nazwaPola; }
            set { nazwaPola = value ?? ""; }
        }

        /// <summary>Nazwa pola danych, której komunikaty używają, gdy _NazwaPola jest pusta.</summary>
        [Category("INFRA")]
        [DefaultValue("")]
        public string FieldReference
        {
            get { return fieldReference; }
            set { fieldReference = value ?? ""; }
        }

        /// <summary>True - pole musi być wypełnione.</summary>
        [Category("INFRA")]
        [DefaultValue(false)]
        public bool Required { get; set; }

        /// <summary>True - błąd walidacji pokazuje się ikoną przy polu.</summary>
        [Category("INFRA")]
        [DefaultValue(true)]
        public bool ShowErrorIcon { get; set; }

        private string NazwaWKomunikacie
        {
            get { return nazwaPola != "" ? nazwaPola : fieldReference; }
        }

        /// <summary>True - znak można wpisać (ValidText pusty albo go zawiera).</summary>
        protected bool CzyDozwolony(char c)
        {
            return validText == "" || validText.IndexOf(c) >= 0;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !CzyDozwolony(e.KeyChar))
                e.Handled = true;
            base.OnKeyPress(e);
        }

        /// <summary>Tekst wklejony lub ustawiony traci znaki spoza ValidText.</summary>
        protected override void OnTextChanged(EventArgs e)
        {
            if (!filtrowanie && validText != "")
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                foreach (char c in Text)
                    if (CzyDozwolony(c)) sb.Append(c);
                if (sb.Length != Text.Length)
                {
                    int kursor = Math.Min(SelectionStart, sb.Length);
                    filtrowanie = true;
                    Text = sb.ToString();
                    SelectionStart = kursor;
                    filtrowanie = false;
                }
            }
            base.OnTextChanged(e);
        }

        public void _ClearErrors()
        {
            erpBlad.SetError(this, "");
            bladTekst = "";
        }

        public string _GetDialogBoxErrorMessage()
        {
            return NazwaWKomunikacie + " : " + bladTekst;
        }

        public Icon DajIkoneBledu()
        {
            return ikona;
        }

        /// <summary>Walidacja użytkownika (błąd krytyczny kończy sprawdzanie), potem wymagalność.</summary>
        public bool _IsOk()
        {
            _ClearErrors();
            if (_CustomValidation != null)
            {
                CustomValidationEventArgs e = new CustomValidationEventArgs();
                _CustomValidation(this, e);
                if (e.ErrorMessage != "" && e.CriticalError)
                    return Blad(e.ErrorMessage);
            }
            if (Required && Text == "")
                return Blad("Pole " + NazwaWKomunikacie + " jest wymagane!");
            return true;
        }

        private bool Blad(string tekst)
        {
            bladTekst = tekst;
            ikona = erpBlad.Icon;
            if (ShowErrorIcon)
                erpBlad.SetError(this, tekst);
            return false;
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

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                WyrejestrujKontrolke();
                erpBlad.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
