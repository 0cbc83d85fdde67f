using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1Input;

namespace Infra.Formy
{
    /// <summary>
    /// <para>Pole tekstowe standardu INFRA (C1TextBox) z walidacją: _IsOk() sprawdza wymagalność
    /// (_PoleWymagane) i walidację użytkownika (_CustomValidation) i pokazuje wynik ikoną przy
    /// polu (błąd, pole wymagane, informacja). Kontrolka rejestruje się na liście walidacyjnej
    /// formy (_WalidacjaAutomatyczna), tak że InfraFormExtender.Validate(Form) sprawdza ją przed
    /// zapisem; przy opuszczeniu pola walidacja uruchamia się sama.</para>
    /// <para>Tekst jest wartością nadrzędną: Value idzie za tekstem (_AktualizujWartosc).
    /// NullText zwraca wpisany tekst albo null dla pustego pola (do zapisu w bazie).</para>
    /// </summary>
    public class InfraTextBox : C1TextBox, IKontrolkaDoWalidacji
    {
        private ErrorProvider erpShowRequired;
        private ErrorProvider erpShowError;
        private ErrorProvider erpShowInfo;
        private Icon ikona;
        private bool _req = true;
        private string errorText = "Proszę wypełnić poprawną wartością.";
        private string nazwaPola = "";
        private string errorProviderText = "";
        private bool walidacjaAuto = true;
        private bool bledy = true;
        private bool _powiekszaj;
        private bool maskaInfra;
        private bool aktualizujWartosc = true;

        /// <summary>Walidacja użytkownika wywoływana w _IsOk().</summary>
        [Category("INFRA")]
        public event ValidateControl _CustomValidation;

        public InfraTextBox()
        {
            erpShowRequired = new ErrorProvider();
            erpShowRequired.Icon = IkonyBledow.Wymagane;
            erpShowError = new ErrorProvider();
            erpShowError.Icon = IkonyBledow.Blad;
            erpShowInfo = new ErrorProvider();
            erpShowInfo.Icon = IkonyBledow.Informacja;
            ErrorInfo.ErrorMessage = "Wartość nie pasuje do maski";
            ErrorInfo.ErrorMessageCaption = "Błąd maski";
            ErrorInfo.ShowErrorMessage = false;
            // Tekst jest wartością nadrzędną, wartość idzie za nim.
            TextDetached = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Wyrejestrowanie przed zwolnieniem, póki FindForm jeszcze sięga formy.
                if (walidacjaAuto) WyrejestrujKontrolke();
                erpShowRequired.Dispose();
                erpShowError.Dispose();
                erpShowInfo.Dispose();
            }
            base.Dispose(disposing);
        }

        // ----------------------------------------------------------------
        // ----------------- Właściwości o znaczeniu "_" ------------------
        // ----------------------------------------------------------------

        /// <summary>True - pole musi być wypełnione.</summary>
        [Category("INFRA")]
        [DefaultValue(true)]
        public bool _PoleWymagane
        {
            get { return _req; }
            set { _req = value; }
        }

        /// <summary>
        /// Wartość do zapisu w bazie: wpisany tekst albo null dla pustego pola (także gdy wartość
        /// nie jest tekstem). Ustawienie zmienia tekst pola.
        /// </summary>
        [Category("INFRA")]
        public new string NullText
        {
            get
            {
                UpdateValueWithCurrentText();
                object v = Value;
                if (v == null || v is DBNull) return null;
                string s = v as string;
                return string.IsNullOrEmpty(s) ? null : s;
            }
            set { Text = value; }
        }

        /// <summary>True - po opuszczeniu pola pierwsza litera tekstu staje się wielka.</summary>
        [Category("INFRA")]
        [DefaultValue(false)]
        public bool _PowiekszajPierwszaLitere
        {
            get { return _powiekszaj; }
            set { _powiekszaj = value; }
        }

        /// <summary>Treść komunikatu o niepoprawnej wartości; "VALUE" zastępuje bieżąca wartość.</summary>
        [Category("INFRA")]
        public string _ErrorText
        {
            get { return errorText; }
            set { errorText = value ?? ""; }
        }

        /// <summary>Nazwa pola w komunikatach błędu.</summary>
        [Category("INFRA")]
        [DefaultValue("")]
        public string _NazwaPola
        {
            get { return nazwaPola; }
            set { nazwaPola = value ?? ""; }
        }

        /// <summary>True - kontrolka jest na liście walidacyjnej formy (InfraFormExtender.Validate).</summary>
        [Category("INFRA")]
        [DefaultValue(true)]
        public bool _WalidacjaAutomatyczna
        {
            get { return walidacjaAuto; }
            set
            {
                if (walidacjaAuto == value) return;
                walidacjaAuto = value;
                if (value) RejestrujKontrolke();
                else WyrejestrujKontrolke();
            }
        }

        /// <summary>True - maska EditMask jest podawana w formacie INFRA i zamieniana na format C1.</summary>
        [Category("INFRA")]
        [DefaultValue(false)]
        public bool _MaskaINFRA
        {
            get { return maskaInfra; }
            set { maskaInfra = value; }
        }

        /// <summary>True - każda zmiana tekstu od razu przelicza Value.</summary>
        [Category("INFRA")]
        [DefaultValue(true)]
        public bool _AktualizujWartosc
        {
            get { return aktualizujWartosc; }
            set { aktualizujWartosc = value; }
        }

        /// <summary>True - _IsOk() pokazuje błędy ikoną przy polu.</summary>
        [Category("INFRA")]
        [DefaultValue(true)]
        public bool _WyswietlajBledy
        {
            get { return bledy; }
            set { bledy = value; }
        }

        /// <summary>Maska edycji; przy _MaskaINFRA podawana w formacie INFRA (9 - cyfra, A - litera, X - dowolny znak).</summary>
        [Category("Format")]
        [DefaultValue("")]
        public new string EditMask
        {
            get { return base.EditMask; }
            set
            {
                if (maskaInfra)
                {
                    // Maska, której nie da się zamienić, zostawia poprzednią.
                    try { base.EditMask = Infra.Konwersje.Strings.InfraMask2C1Mask(value); }
                    catch { }
                }
                else base.EditMask = value;
            }
        }

        // ----------------------------------------------------------------
        // --------------------------- walidacja --------------------------
        // ----------------------------------------------------------------

        /// <summary>Usuwa wszystkie komunikaty błędów pola.</summary>
        public void _ClearErrors()
        {
            erpShowRequired.SetError(this, "");
            erpShowError.SetError(this, "");
            erpShowInfo.SetError(this, "");
            errorProviderText = "";
        }

        /// <summary>Komunikat błędu z "VALUE" zastąpionym bieżącą wartością.</summary>
        private string GetErrorMessage()
        {
            try { return errorText.Replace("VALUE", Value == null ? "" : Value.ToString()); }
            catch { return errorText; }
        }

        /// <summary>"nazwa pola : komunikat" ostatniego błędu, do okna z listą błędów formy.</summary>
        public string _GetDialogBoxErrorMessage()
        {
            return nazwaPola + " : " + errorProviderText;
        }

        /// <summary>Ikona ostatnio pokazanego błędu.</summary>
        public Icon DajIkoneBledu()
        {
            return ikona;
        }

        /// <summary>
        /// Sprawdza pole: najpierw walidacja użytkownika (błąd krytyczny kończy sprawdzanie,
        /// informacja tylko się pokazuje), potem wymagalność: pusty tekst lub pusta wartość.
        /// </summary>
        /// <returns>True - wartość jest poprawna.</returns>
        public bool _IsOk()
        {
            _ClearErrors();
            UpdateValueWithCurrentText();

            if (_CustomValidation != null)
            {
                CustomValidationEventArgs e = new CustomValidationEventArgs();
                _CustomValidation(this, e);
                if (e.ErrorMessage != "")
                {
                    if (e.CriticalError)
                    {
                        if (bledy)
                        {
                            erpShowError.SetError(this, e.ErrorMessage);
                            ikona = erpShowError.Icon;
                        }
                        errorProviderText = e.ErrorMessage;
                        return false;
                    }
                    if (bledy)
                    {
                        erpShowInfo.SetError(this, e.ErrorMessage);
                        ikona = erpShowInfo.Icon;
                    }
                    errorProviderText = e.ErrorMessage;
                }
            }

            if (!_req) return true;
            if (Text == "")
            {
                string komunikat = "Pole " + _NazwaPola + " jest wymagane!";
                erpShowError.SetError(this, "");
                erpShowInfo.SetError(this, "");
                if (bledy)
                {
                    erpShowRequired.SetError(this, komunikat);
                    ikona = erpShowRequired.Icon;
                }
                errorProviderText = komunikat;
                return false;
            }
            if (Value == null || Value is DBNull || Value.ToString() == "")
            {
                if (bledy)
                {
                    erpShowRequired.SetError(this, GetErrorMessage());
                    ikona = erpShowRequired.Icon;
                }
                errorProviderText = GetErrorMessage();
                return false;
            }
            return true;
        }

        /// <summary>Dopisuje pole do listy walidacyjnej jego formy.</summary>
        public void RejestrujKontrolke()
        {
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode) return;
            try { InfraFormExtender.DodajDoListy(this, FindForm()); }
            catch { }
        }

        /// <summary>Usuwa pole z listy walidacyjnej jego formy.</summary>
        public void WyrejestrujKontrolke()
        {
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode) return;
            try { InfraFormExtender.UsunZListy(this, FindForm()); }
            catch { }
        }

        // ----------------------------------------------------------------
        // ------------------------ zdarzenia pola ------------------------
        // ----------------------------------------------------------------

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (walidacjaAuto) RejestrujKontrolke();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Ponowna rejestracja przy pokazaniu okna: w chwili tworzenia kontrolki forma mogła
            // jeszcze nie istnieć.
            if (walidacjaAuto)
            {
                WyrejestrujKontrolke();
                RejestrujKontrolke();
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (ReadOnly) e.SuppressKeyPress = true;
            base.OnKeyDown(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (aktualizujWartosc) UpdateValueWithCurrentText();
        }

        protected override void OnLeave(EventArgs e)
        {
            if (_powiekszaj && Text.Length > 0 && !ReadOnly)
                Text = Text.Substring(0, 1).ToUpper() + (Text.Length < 2 ? "" : Text.Substring(1));
            base.OnLeave(e);
            // Każde opuszczenie pola sprawdza je na nowo i odświeża ikony błędów.
            _IsOk();
        }
    }
}
