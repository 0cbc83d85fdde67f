using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1Input;
using Infra.Bezpieczenstwo;
using Infra.Formy;

namespace Infra.GarmeTor
{
    /// <summary>
    /// Pole wyboru gałęzi modelu struktury organizacyjnej: rozwija FrmDropDownXSOTree (drzewo modelu NrDef okresu
    /// OkresO), a po zamknięciu pokazuje opis wybranego węzła; WybraneLpPoz to jego pozycja (null - cała firma).
    /// Walidacja INFRA: _Wymagane (gałąź musi być wybrana), _NazwaPola.
    /// </summary>
    public class UcXSOTreeComboBox : C1DropDownControl, IKontrolkaDoWalidacji
    {
        private readonly ErrorProvider blad = new ErrorProvider();
        private bool wymagane = true;
        private string nazwaPola = "";

        [Category("INFRA")]
        public event ValidateControl _CustomValidation;

        public UcXSOTreeComboBox()
        {
            TextDetached = true;
            blad.BlinkStyle = ErrorBlinkStyle.NeverBlink;
        }

        /// <summary>Uprawnienia użytkownika.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Uprawnienia Uprawnienia { get; set; }

        /// <summary>Okres O modelu.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int OkresO { get; set; }

        /// <summary>Numer definicji modelu; zmiana modelu czyści wybór.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int NrDef
        {
            get { return nrDef; }
            set
            {
                if (nrDef != value) { WybraneLpPoz = null; Text = ""; }
                nrDef = value;
            }
        }
        private int nrDef;

        /// <summary>Pozycja wybranego węzła, null gdy wybrano firmę (lub nic).</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public short? WybraneLpPoz { get; set; }

        [Category("INFRA"), DefaultValue(true)]
        public bool _Wymagane { get { return wymagane; } set { wymagane = value; } }

        [Category("INFRA"), DefaultValue("")]
        public string _NazwaPola { get { return nazwaPola; } set { nazwaPola = value ?? ""; } }

        public override void OpenDropDown()
        {
            // Drzewo wczytuje forma, gdy staje się widoczna: model i wybór muszą być podane przed rozwinięciem.
            FrmDropDownXSOTree frm = DropDownForm as FrmDropDownXSOTree;
            if (frm != null)
            {
                frm.Uprawnienia = Uprawnienia;
                frm.OkresO = OkresO;
                frm.NrDef = NrDef;
                frm.WybraneLpPoz = WybraneLpPoz;
            }
            base.OpenDropDown();
        }

        protected override void OnDropDownClosed(DropDownClosedEventArgs e)
        {
            FrmDropDownXSOTree frm = DropDownForm as FrmDropDownXSOTree;
            if (frm != null)
            {
                WybraneLpPoz = frm.WybraneLpPoz;
                Text = frm.WybranyWezelOpis ?? "";
            }
            base.OnDropDownClosed(e);
        }

        public bool _IsOk()
        {
            _ClearErrors();
            if (wymagane && Enabled && Text.Trim().Length == 0)
            {
                blad.SetError(this, "Pole " + nazwaPola + " jest wymagane!");
                return false;
            }
            if (_CustomValidation == null) return true;
            CustomValidationEventArgs e = new CustomValidationEventArgs();
            e.Wartosc = WybraneLpPoz;
            _CustomValidation(this, e);
            if (string.IsNullOrEmpty(e.ErrorMessage)) return true;
            blad.SetError(this, e.ErrorMessage);
            return !e.CriticalError;
        }

        public void _ClearErrors()
        {
            blad.SetError(this, "");
        }

        public string _GetDialogBoxErrorMessage()
        {
            return nazwaPola + " : " + blad.GetError(this);
        }

        public Icon DajIkoneBledu()
        {
            return blad.Icon;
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

        protected override void Dispose(bool disposing)
        {
            if (disposing) { WyrejestrujKontrolke(); blad.Dispose(); }
            base.Dispose(disposing);
        }
    }
}
