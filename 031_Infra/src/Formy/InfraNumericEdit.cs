/*
 * Extends a C1 numeric edit box with INFRA display formats, keystroke filtering and validation
 * that reports through a WskaznikBledow error indicator. Setting the format or digit count calls
 * UstawFormat, which takes its format strings from FormatWyswietlania and pins the fractional
 * digit count for the fixed formats. OnKeyPress uses DlugoscPoprawna to reject a minus sign or a
 * digit that would break the limits. _IsOk runs on leaving the field and checks, in order, text
 * validity, emptiness, zero, sign, range (clamped or reported), digit count and then the custom
 * handler. The control adds itself to its form's list through InfraFormExtender when its parent or
 * visibility changes, and removes itself on dispose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using C1.Win.C1Input;

namespace Infra.Formy
{
    /// <summary>
    /// Pole liczby standardu INFRA (C1NumericEdit). Dodaje: format INFRA (_InfraFormat: kwota,
    /// 2 lub 3 miejsca po przecinku, liczba cyfr z _CyfrPrzedPrzecinkiem/_CyfrPoPrzecinku, dni),
    /// kontrolę liczby cyfr przy wpisywaniu (_KontrolujDlugosc), zakaz minusa
    /// (ZezwalajNaZnakMinus), zakres wartości (MinimalnaWartosc..MaksymalnaWartosc; przy
    /// OgraniczWartoscDoMinimalnejIMaksymalnej wartość jest do niego przycinana) i walidację
    /// INFRA (_Wymagane, _PozwalajNaWartoscZerowa, _CustomValidation).
    /// </summary>
    public class InfraNumericEdit : C1NumericEdit, IKontrolkaDoWalidacji
    {
        /// <summary>Format INFRA wartości.</summary>
        public enum InfraNumericFormatEnum
        {
            /// <summary>Liczba cyfr po przecinku z _CyfrPoPrzecinku.</summary>
            XxYy = 0,
            /// <summary>Kwota: separator tysięcy, 2 miejsca po przecinku.</summary>
            Kwota = 2,
            /// <summary>2 miejsca po przecinku.</summary>
            x2 = 3,
            /// <summary>3 miejsca po przecinku.</summary>
            x3 = 4,
            /// <summary>Liczba dni: do 2 miejsc po przecinku, bez zbędnych zer.</summary>
            Dni_Dzienny_Liczba = 5
        }

        /// <summary>
        /// Created in the constructor for this control, it holds the shown message and icon, and is
        /// disposed together with the control.
        /// </summary>
        private readonly WskaznikBledow bledy;
        private bool wymagane = true;
        private string nazwaPola = "";
        /// <summary>
        /// Digit limits read by DlugoscPoprawna and quoted in the length error; UstawFormat
        /// overwrites cyfrPo for the Kwota, x2 and x3 formats.
        /// </summary>
        private int cyfrPrzed = 10;
        private int cyfrPo = 2;
        private bool kontrolujDlugosc;
        private bool pozwalajNaZero = true;
        private bool minus = true;
        /// <summary>
        /// The full decimal range means the range check cannot fail until a bound is set, and
        /// OpisGranicy prints these values as infinity.
        /// </summary>
        private decimal maksymalna = decimal.MaxValue;
        private decimal minimalna = decimal.MinValue;
        private bool ogranicz;
        private InfraNumericFormatEnum infraFormat = InfraNumericFormatEnum.XxYy;

        /// <summary>Walidacja użytkownika wywoływana w _IsOk().</summary>
        [Category("INFRA")]
        public event ValidateControl _CustomValidation;

        public InfraNumericEdit()
        {
            bledy = new WskaznikBledow(this);
        }

        // ----------------------------------------------------------------
        // -------------------------- właściwości -------------------------
        // ----------------------------------------------------------------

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

        /// <summary>Największa liczba cyfr części całkowitej.</summary>
        [Category("INFRA")]
        [DefaultValue(10)]
        public int _CyfrPrzedPrzecinkiem
        {
            get { return cyfrPrzed; }
            // Values below 1 are stored as 1, so the integer part always allows at least one
            // digit.
            set { cyfrPrzed = Math.Max(1, value); }
        }

        /// <summary>Największa liczba cyfr po przecinku (0 - liczby całkowite).</summary>
        [Category("INFRA")]
        [DefaultValue(2)]
        public int _CyfrPoPrzecinku
        {
            get { return cyfrPo; }
            set
            {
                cyfrPo = Math.Max(0, value);
                // Only XxYy builds its format from cyfrPo, so the other formats keep their fixed
                // strings.
                if (infraFormat == InfraNumericFormatEnum.XxYy) UstawFormat();
            }
        }

        /// <summary>True - nie da się wpisać więcej cyfr, niż pozwalają _CyfrPrzedPrzecinkiem i _CyfrPoPrzecinku.</summary>
        [Category("INFRA")]
        [DefaultValue(false)]
        public bool _KontrolujDlugosc
        {
            get { return kontrolujDlugosc; }
            set { kontrolujDlugosc = value; }
        }

        /// <summary>False - zero jest błędem walidacji.</summary>
        [Category("INFRA")]
        [DefaultValue(true)]
        public bool _PozwalajNaWartoscZerowa
        {
            get { return pozwalajNaZero; }
            set { pozwalajNaZero = value; }
        }

        /// <summary>False - nie można wpisać liczby ujemnej.</summary>
        [Category("INFRA")]
        [DefaultValue(true)]
        public bool ZezwalajNaZnakMinus
        {
            get { return minus; }
            set
            {
                minus = value;
                // Toggling the Minus flag also changes the base control's own key handling;
                // OnKeyPress and _IsOk still check the sign themselves.
                if (value) NumericInputKeys |= NumericInputKeyFlags.Minus;
                else NumericInputKeys &= ~NumericInputKeyFlags.Minus;
            }
        }

        [Category("INFRA")]
        public decimal MaksymalnaWartosc
        {
            get { return maksymalna; }
            set { maksymalna = value; }
        }

        [Category("INFRA")]
        public decimal MinimalnaWartosc
        {
            get { return minimalna; }
            set { minimalna = value; }
        }

        /// <summary>True - wartość spoza zakresu jest przycinana do granicy zamiast zgłaszać błąd.</summary>
        [Category("INFRA")]
        [DefaultValue(false)]
        public bool OgraniczWartoscDoMinimalnejIMaksymalnej
        {
            get { return ogranicz; }
            set { ogranicz = value; }
        }

        /// <summary>Format INFRA: ustawia format wyświetlania i edycji.</summary>
        [Category("INFRA")]
        [DefaultValue(InfraNumericFormatEnum.XxYy)]
        public InfraNumericFormatEnum _InfraFormat
        {
            get { return infraFormat; }
            set
            {
                infraFormat = value;
                UstawFormat();
            }
        }

        [Category("INFRA")]
        [DefaultValue(true)]
        public bool _WyswietlajBledy
        {
            get { return bledy.Pokazuj; }
            set { bledy.Pokazuj = value; }
        }

        [Category("INFRA")]
        [DefaultValue(false)]
        public bool _WyrozniajBledyKolorem
        {
            get { return bledy.WyrozniajKolorem; }
            set { bledy.WyrozniajKolorem = value; }
        }

        /// <summary>Format .NET wyświetlania dla formatu INFRA.</summary>
        internal static string FormatWyswietlania(InfraNumericFormatEnum format, int cyfrPo)
        {
            // For example, XxYy with cyfrPo 3 gives "0.000" and with cyfrPo 0 gives "0"; Dni's
            // "0.##" shows 1.50 as "1.5"; only Kwota groups thousands.
            switch (format)
            {
                case InfraNumericFormatEnum.Kwota: return "#,##0.00";
                case InfraNumericFormatEnum.x2: return "0.00";
                case InfraNumericFormatEnum.x3: return "0.000";
                case InfraNumericFormatEnum.Dni_Dzienny_Liczba: return "0.##";
                default: return cyfrPo <= 0 ? "0" : "0." + new string('0', cyfrPo);
            }
        }

        private void UstawFormat()
        {
            string wyswietlanie = FormatWyswietlania(infraFormat, cyfrPo);
            // Kwota is edited without group separators, while every other format edits in the same
            // pattern it displays.
            string edycja = infraFormat == InfraNumericFormatEnum.Kwota ? "0.00" : wyswietlanie;
            FormatType = FormatTypeEnum.CustomFormat;
            CustomFormat = wyswietlanie;
            DisplayFormat.FormatType = FormatTypeEnum.CustomFormat;
            DisplayFormat.CustomFormat = wyswietlanie;
            EditFormat.FormatType = FormatTypeEnum.CustomFormat;
            EditFormat.CustomFormat = edycja;
            // Keeps cyfrPo in step with the fixed formats, so the typing limit and the length
            // message match the shown decimals; XxYy and Dni keep the stored value.
            if (infraFormat == InfraNumericFormatEnum.Kwota || infraFormat == InfraNumericFormatEnum.x2) cyfrPo = 2;
            else if (infraFormat == InfraNumericFormatEnum.x3) cyfrPo = 3;
        }

        // ----------------------------------------------------------------
        // -------------------------- wpisywanie --------------------------
        // ----------------------------------------------------------------

        /// <summary>Czy tekst mieści się w liczbie cyfr przed i po przecinku.</summary>
        internal bool DlugoscPoprawna(string tekst)
        {
            // Leading sign and whitespace are dropped and group separators removed, so with a
            // space grouping "-1 234,5" counts four integer digits.
            string t = (tekst ?? "").Trim().TrimStart('-', '+');
            string sep = CultureInfo.NumberFormat.NumberDecimalSeparator;
            string grupa = CultureInfo.NumberFormat.NumberGroupSeparator;
            if (grupa.Length > 0) t = t.Replace(grupa, "");
            // Example with separator "," and limits 3 and 2: "0012,345" splits into "0012" and
            // "345"; the leading zeros are ignored (2 ≤ 3) but 3 fraction digits fail. Empty text
            // passes.
            int i = t.IndexOf(sep, StringComparison.Ordinal);
            string calkowita = i < 0 ? t : t.Substring(0, i);
            string ulamek = i < 0 ? "" : t.Substring(i + sep.Length);
            return calkowita.TrimStart('0').Length <= cyfrPrzed && ulamek.Length <= cyfrPo;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Control characters such as backspace, read-only state and keys already handled skip
            // both checks and go straight to the base handler.
            if (!ReadOnly && !e.Handled && !char.IsControl(e.KeyChar))
            {
                if (e.KeyChar == '-' && !minus)
                {
                    e.Handled = true;
                    return;
                }
                if (kontrolujDlugosc && char.IsDigit(e.KeyChar))
                {
                    // Builds the text as it would be after this keystroke: the selection is
                    // removed, then the digit goes in at the caret, capped at the new length.
                    // Example: "123" with limit 3 and the caret at the end becomes "1234" and is
                    // rejected.
                    string reszta = SelectionLength > 0 ? Text.Remove(SelectionStart, SelectionLength) : Text;
                    string nowy = reszta.Insert(Math.Min(SelectionStart, reszta.Length), e.KeyChar.ToString());
                    if (!DlugoscPoprawna(nowy))
                    {
                        e.Handled = true;
                        return;
                    }
                }
            }
            // Separators and other non-digit keys are left to the base control.
            base.OnKeyPress(e);
        }

        // ----------------------------------------------------------------
        // --------------------------- walidacja --------------------------
        // ----------------------------------------------------------------

        /// <summary>
        /// Sprawdza liczbę: poprawność tekstu, wymagalność, zero, zakres (lub przycięcie), liczbę
        /// cyfr, walidację użytkownika.
        /// </summary>
        public bool _IsOk()
        {
            // Clears the previous result so the indicator shows only what this run finds.
            _ClearErrors();
            // IsValid is false when the base control cannot read the current text as a number;
            // this is reported before anything is committed.
            if (!IsValid)
            {
                bledy.Pokaz("Niepoprawna liczba: " + Text, WskaznikBledow.Rodzaj.Blad);
                return false;
            }
            // Commits the typed text to Value so the remaining checks see what the user entered.
            UpdateValueWithCurrentText();
            // An empty field is an error only when required; otherwise zero, sign, range and
            // length checks are skipped and only the custom handler runs.
            if (ValueIsDbNull)
            {
                if (wymagane)
                {
                    bledy.Pokaz("Pole " + nazwaPola + " jest wymagane!", WskaznikBledow.Rodzaj.Wymagane);
                    return false;
                }
                return SprawdzUzytkownika();
            }

            decimal v;
            // Converts using the control's culture; conversion failures report the same message as
            // unreadable text.
            try { v = Convert.ToDecimal(base.Value, CultureInfo); }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException)
            {
                bledy.Pokaz("Niepoprawna liczba: " + Text, WskaznikBledow.Rodzaj.Blad);
                return false;
            }

            if (!pozwalajNaZero && v == 0m)
            {
                bledy.Pokaz("Wartość pola " + nazwaPola + " nie może być zerowa.", WskaznikBledow.Rodzaj.Blad);
                return false;
            }
            if (!minus && v < 0m)
            {
                bledy.Pokaz("Wartość pola " + nazwaPola + " nie może być ujemna.", WskaznikBledow.Rodzaj.Blad);
                return false;
            }
            if (v < minimalna || v > maksymalna)
            {
                if (ogranicz)
                {
                    // Writes the nearest bound back, e.g. range 0–100 and v 150 gives Value 100,
                    // then continues with the length and custom checks.
                    base.Value = v < minimalna ? minimalna : maksymalna;
                }
                else
                {
                    bledy.Pokaz("Wartość musi być z zakresu " + OpisGranicy(minimalna) + " - " + OpisGranicy(maksymalna) + ".", WskaznikBledow.Rodzaj.Blad);
                    return false;
                }
            }
            // The absolute value is formatted with no exponent and no trailing zeros (12.50
            // becomes "12.5"), so the length check ignores the sign and padding.
            if (kontrolujDlugosc && !DlugoscPoprawna(Math.Abs(v).ToString("0.############################", CultureInfo)))
            {
                bledy.Pokaz("Dopuszczalne jest " + cyfrPrzed + " cyfr przed i " + cyfrPo + " po przecinku.", WskaznikBledow.Rodzaj.Blad);
                return false;
            }
            return SprawdzUzytkownika();
        }

        /// <summary>
        /// Unset bounds (the decimal extremes) are shown as infinity instead of a 29-digit number.
        /// </summary>
        private static string OpisGranicy(decimal granica)
        {
            if (granica == decimal.MinValue) return "-∞";
            if (granica == decimal.MaxValue) return "∞";
            return granica.ToString(CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// An empty message passes. A critical message is shown as an error and fails validation;
        /// any other message is shown as information and still returns true.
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
            // Pairs the field name with the indicator text for the form's list of errors.
            return nazwaPola + " : " + bledy.Tekst;
        }

        public Icon DajIkoneBledu()
        {
            return bledy.Ikona;
        }

        public void RejestrujKontrolke()
        {
            // Does nothing in the designer, and any exception from registering is ignored.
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
            // Each new parent may belong to a different form, so registration is attempted again.
            RejestrujKontrolke();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Removes and re-adds the control so the entry refers to the form found at this
            // moment.
            WyrejestrujKontrolke();
            RejestrujKontrolke();
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            // The result is discarded; leaving the field only refreshes the error indicator.
            _IsOk();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Unregisters while the control can still reach its form, before the indicator and
                // the base control are released.
                WyrejestrujKontrolke();
                bledy.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
