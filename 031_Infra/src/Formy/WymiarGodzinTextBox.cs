/*
 * Edits a time amount as "G:MM" text and exposes it as a decimal in hours.minutes form, where the
 * hundredths hold minutes. Keystrokes are filtered, and the text is parsed on every read of
 * _Wartosc and reformatted when the field is left. _IsOk checks format, requirement, zero, clock
 * range and upper bound, then runs the _CustomValidation handler. Results go to a WskaznikBledow,
 * which supplies the message and icon for the form's error list. The control registers with
 * InfraFormExtender when its parent or visibility changes and unregisters on dispose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Infra.Formy
{
    /// <summary>
    /// Pole liczby godzin w postaci "G:MM". Wartość (_Wartosc) jest w zapisie INFRA godziny.minuty
    /// (7,30 to 7 godzin 30 minut), null dla pustego pola. Jako wymiar czasu liczba godzin jest
    /// dowolna, jako godzina zegara (SposobPrezentacji.Godzina) - do 23:59. Walidacja INFRA:
    /// wymagalność, zero (_DopuszczajWartoscZero), górna granica (_MaxWymiarCzasu przy
    /// _WalidacjaMaxWymiarCzasu) i walidacja użytkownika. Przycisk czyszczenia opróżnia pole.
    /// </summary>
    public class WymiarGodzinTextBox : UserControl, IKontrolkaDoWalidacji
    {
        /// <summary>Sposób pokazania wartości.</summary>
        public enum SposobPrezentacji
        {
            /// <summary>Wymiar czasu: dowolna liczba godzin.</summary>
            Wymiar = 0,
            /// <summary>Godzina zegara: 0:00 - 23:59.</summary>
            Godzina = 1
        }

        private readonly TextBox txt;
        private readonly Button btnWyczysc;
        private readonly WskaznikBledow bledy;
        private SposobPrezentacji sposob = SposobPrezentacji.Wymiar;
        private bool wymagane = true;
        private string nazwaPola = "";
        private decimal? maxWymiar;
        private bool walidacjaMax = true;
        private bool dopuszczajZero = true;
        private bool walidacjaAuto = true;
        /// <summary>
        /// Last value reported through _WartoscChanged. Text edits that keep the value pass without
        /// an event, such as Leave turning "7:5" into "7:05" (both 7.05).
        /// </summary>
        private decimal? ostatniaWartosc;

        /// <summary>Walidacja użytkownika wywoływana w _IsOk().</summary>
        [Category("INFRA")]
        public event ValidateControl _CustomValidation;

        /// <summary>Zmieniła się wartość.</summary>
        [Category("INFRA")]
        public event EventHandler _WartoscChanged;

        public WymiarGodzinTextBox()
        {
            bledy = new WskaznikBledow(this);
            txt = new TextBox();
            txt.Dock = DockStyle.Fill;
            txt.TextAlign = HorizontalAlignment.Right;
            txt.TextChanged += Txt_TextChanged;
            // Keys are filtered first. Only accepted keys reach this control's own OnKeyPress, so
            // KeyPress subscribers of the control see just those keys.
            txt.KeyPress += delegate(object s, KeyPressEventArgs e) { PrzepuscZnak(e); if (!e.Handled) OnKeyPress(e); };
            txt.KeyDown += delegate(object s, KeyEventArgs e) { OnKeyDown(e); };
            // Leaving the inner box rewrites valid text in canonical form.
            txt.Leave += delegate { Formatuj(); };

            btnWyczysc = new Button();
            btnWyczysc.Text = "×";
            btnWyczysc.Dock = DockStyle.Right;
            btnWyczysc.Width = 20;
            btnWyczysc.TabStop = false;
            // Clearing goes through _Wartosc, so it raises _WartoscChanged only when the value was
            // not already null.
            btnWyczysc.Click += delegate { if (!txt.ReadOnly) _Wartosc = null; };

            Controls.Add(txt);
            Controls.Add(btnWyczysc);
            Size = new Size(80, 20);
        }

        // ----------------------------------------------------------------
        // ----------------------------- wartość --------------------------
        // ----------------------------------------------------------------

        /// <summary>Liczba godzin w zapisie godziny.minuty; null - pole puste.</summary>
        [Category("INFRA")]
        [Bindable(true)]
        [DefaultValue(null)]
        public decimal? _Wartosc
        {
            get
            {
                decimal? v;
                // Text that fails to parse reads as null, just like an empty field; only _IsOk
                // tells the two apart.
                return Parsuj(txt.Text, out v) ? v : null;
            }
            set { txt.Text = value == null ? "" : TekstWartosci(value.Value); }
        }

        /// <summary>Wartość, 0 dla pustego pola.</summary>
        [Browsable(false)]
        [Bindable(true)]
        public decimal _WartoscNotNull
        {
            get { return _Wartosc ?? 0m; }
            set { _Wartosc = value; }
        }

        /// <summary>Tekst "G:MM" wartości w zapisie godziny.minuty.</summary>
        public static string TekstWartosci(decimal godzMin)
        {
            bool minus = godzMin < 0;
            decimal a = Math.Abs(godzMin);
            decimal godziny = decimal.Truncate(a);
            // Minutes are the hundredths of the fraction, rounded half away from zero: 7.305 gives
            // 31 minutes, "7:31".
            int minuty = (int)Math.Round((a - godziny) * 100m, MidpointRounding.AwayFromZero);
            // Fractions of 0.60 or more carry into hours: 1.75 gives 1 hour and 75 minutes, then 2
            // hours 15 minutes, "2:15".
            if (minuty >= 60)
            {
                godziny += minuty / 60;
                minuty %= 60;
            }
            // The sign is written once in front, so -0.50 becomes "-0:50" even with zero hours.
            return (minus ? "-" : "") + godziny.ToString("0", CultureInfo.InvariantCulture) + ":" + minuty.ToString("00", CultureInfo.InvariantCulture);
        }

        /// <summary>Odczyt tekstu "G:MM" (albo samych godzin); false - tekst niepoprawny.</summary>
        public static bool Parsuj(string tekst, out decimal? wartosc)
        {
            wartosc = null;
            string t = (tekst ?? "").Trim();
            // Empty or blank text is valid and means no value.
            if (t.Length == 0) return true;
            bool minus = t.StartsWith("-");
            if (minus) t = t.Substring(1);
            string[] czesci = t.Split(':');
            int godziny, minuty = 0;
            // More than one colon fails, and an empty hour part counts as 0, so ":30" is 0.30.
            // NumberStyles.None rejects signs, spaces and separators, so "+1" and "1.5" fail, as
            // does an hour count too large for int.
            if (czesci.Length > 2 || !int.TryParse(czesci[0].Length == 0 ? "0" : czesci[0], NumberStyles.None, CultureInfo.InvariantCulture, out godziny)) return false;
            // Minutes must be one or two digits up to 59. "7:" and "7:60" fail, and "7:5" means 5
            // minutes, not 50.
            if (czesci.Length == 2 && (czesci[1].Length == 0 || czesci[1].Length > 2
                || !int.TryParse(czesci[1], NumberStyles.None, CultureInfo.InvariantCulture, out minuty) || minuty > 59)) return false;
            // Example: "-1:30" gives 1 + 30/100 = 1.30, then -1.30.
            decimal v = godziny + minuty / 100m;
            wartosc = minus ? -v : v;
            return true;
        }

        /// <summary>
        /// Changing the mode neither reformats nor revalidates the text. It only changes which keys
        /// are accepted and whether _IsOk checks the clock range.
        /// </summary>
        [Category("INFRA")]
        [DefaultValue(SposobPrezentacji.Wymiar)]
        public SposobPrezentacji _SposobPrezentaci
        {
            get { return sposob; }
            set { sposob = value; }
        }

        // ----------------------------------------------------------------
        // --------------------------- właściwości ------------------------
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

        /// <summary>Największa dopuszczalna wartość (godziny.minuty); null - bez granicy.</summary>
        [Category("INFRA")]
        [DefaultValue(null)]
        public decimal? _MaxWymiarCzasu
        {
            // Compared as a plain decimal. Because Parsuj caps minutes at 59, decimal order
            // matches time order, e.g. 8.30 > 8.00.
            get { return maxWymiar; }
            set { maxWymiar = value; }
        }

        [Category("INFRA")]
        [DefaultValue(true)]
        public bool _WalidacjaMaxWymiarCzasu
        {
            get { return walidacjaMax; }
            set { walidacjaMax = value; }
        }

        [Category("INFRA")]
        [DefaultValue(true)]
        public bool _DopuszczajWartoscZero
        {
            get { return dopuszczajZero; }
            set { dopuszczajZero = value; }
        }

        [Category("INFRA")]
        [DefaultValue(true)]
        public bool _PrzyciskWyczyscWidoczny
        {
            get { return btnWyczysc.Visible; }
            set { btnWyczysc.Visible = value; }
        }

        [Category("INFRA")]
        [DefaultValue(true)]
        public bool _PokazywacBledy
        {
            get { return bledy.Pokazuj; }
            set { bledy.Pokazuj = value; }
        }

        [Category("INFRA")]
        [DefaultValue(true)]
        public bool _WalidacjaAutomatyczna
        {
            get { return walidacjaAuto; }
            set
            {
                walidacjaAuto = value;
                // Turning it off removes the control from the form's list at once, and turning it
                // on adds it again.
                if (value) RejestrujKontrolke();
                else WyrejestrujKontrolke();
            }
        }

        [Category("INFRA")]
        [DefaultValue(false)]
        public bool ReadOnly
        {
            get { return txt.ReadOnly; }
            set
            {
                txt.ReadOnly = value;
                btnWyczysc.Enabled = !value;
            }
        }

        [Category("INFRA")]
        [DefaultValue(HorizontalAlignment.Right)]
        public HorizontalAlignment TextAlign
        {
            get { return txt.TextAlign; }
            set { txt.TextAlign = value; }
        }

        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public override string Text
        {
            get { return txt.Text; }
            set { txt.Text = value; }
        }

        // ----------------------------------------------------------------
        // ---------------------------- zdarzenia -------------------------
        // ----------------------------------------------------------------

        private void PrzepuscZnak(KeyPressEventArgs e)
        {
            // Control characters such as Backspace always pass, and nothing is filtered when
            // read-only. Pasted or assigned text bypasses this filter; _IsOk still checks its
            // format.
            if (txt.ReadOnly || char.IsControl(e.KeyChar)) return;
            // Digits and ':' are accepted in both modes; '-' is accepted only in Wymiar, matching
            // the clock-range check for Godzina.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != ':' && !(e.KeyChar == '-' && sposob == SposobPrezentacji.Wymiar)) e.Handled = true;
        }

        private void Txt_TextChanged(object sender, EventArgs e)
        {
            decimal? v = _Wartosc;
            // Only a change of the parsed value raises _WartoscChanged and the control's
            // TextChanged. Moving between two invalid texts, which both read as null, raises
            // nothing.
            if (v == ostatniaWartosc) return;
            ostatniaWartosc = v;
            if (_WartoscChanged != null) _WartoscChanged(this, EventArgs.Empty);
            OnTextChanged(EventArgs.Empty);
        }

        private void Formatuj()
        {
            decimal? v;
            // Invalid or empty text is left as typed. The comparison avoids a TextChanged when the
            // text is already canonical.
            if (Parsuj(txt.Text, out v) && v != null)
            {
                string t = TekstWartosci(v.Value);
                if (t != txt.Text) txt.Text = t;
            }
        }

        // ----------------------------------------------------------------
        // --------------------------- walidacja --------------------------
        // ----------------------------------------------------------------

        public bool _IsOk()
        {
            _ClearErrors();
            decimal? v;
            // Checks run in a fixed order and stop at the first failure: format, requirement,
            // zero, clock range, upper bound, then the user handler.
            if (!Parsuj(txt.Text, out v))
            {
                bledy.Pokaz("Niepoprawny czas: " + txt.Text + " (oczekiwano G:MM)", WskaznikBledow.Rodzaj.Blad);
                return false;
            }
            if (v == null)
            {
                // An empty optional field skips all value checks and goes straight to the user
                // handler.
                if (wymagane)
                {
                    bledy.Pokaz("Pole " + nazwaPola + " jest wymagane!", WskaznikBledow.Rodzaj.Wymagane);
                    return false;
                }
            }
            else
            {
                if (v.Value == 0m && !dopuszczajZero)
                {
                    bledy.Pokaz("Czas nie może być zerowy.", WskaznikBledow.Rodzaj.Blad);
                    return false;
                }
                // In Godzina mode, 24.00 and negative values fail. They can still arrive through
                // the _Wartosc setter, although the keyboard filter blocks '-'.
                if (sposob == SposobPrezentacji.Godzina && (v.Value < 0m || v.Value >= 24m))
                {
                    bledy.Pokaz("Godzina musi być z zakresu 0:00 - 23:59.", WskaznikBledow.Rodzaj.Blad);
                    return false;
                }
                // Example: with a maximum of 8.00, 8.30 fails with "Czas nie może przekroczyć
                // 8:00.". The check is skipped when _WalidacjaMaxWymiarCzasu is false or no
                // maximum is set.
                if (walidacjaMax && maxWymiar != null && v.Value > maxWymiar.Value)
                {
                    bledy.Pokaz("Czas nie może przekroczyć " + TekstWartosci(maxWymiar.Value) + ".", WskaznikBledow.Rodzaj.Blad);
                    return false;
                }
            }
            if (_CustomValidation == null) return true;
            CustomValidationEventArgs e = new CustomValidationEventArgs();
            // The handler gets the parsed value, which is null for an empty optional field.
            e.Wartosc = v;
            _CustomValidation(this, e);
            if (e.ErrorMessage == "") return true;
            // A non-critical message shows the information icon, and _IsOk still returns true.
            bledy.Pokaz(e.ErrorMessage, e.CriticalError ? WskaznikBledow.Rodzaj.Blad : WskaznikBledow.Rodzaj.Informacja);
            return !e.CriticalError;
        }

        public void _ClearErrors()
        {
            bledy.Wyczysc();
        }

        public string _GetDialogBoxErrorMessage()
        {
            // The field name prefixes the message for the form's error list. With no current
            // message, the result is just the name followed by " : ".
            return nazwaPola + " : " + bledy.Tekst;
        }

        public Icon DajIkoneBledu()
        {
            return bledy.Ikona;
        }

        public void RejestrujKontrolke()
        {
            // Nothing registers at design time or when automatic validation is off. FindForm is
            // null until the control sits on a form. Any exception from registering is ignored,
            // and the next parent or visibility change tries again.
            if (!walidacjaAuto || LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode) return;
            try { InfraFormExtender.DodajDoListy(this, FindForm()); }
            catch { }
        }

        public void WyrejestrujKontrolke()
        {
            // Unlike registering, this ignores _WalidacjaAutomatyczna, so switching that setting
            // off still takes the control off the list.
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
            // Every visibility change removes the control and adds it again, using the form
            // FindForm returns at that moment.
            WyrejestrujKontrolke();
            RejestrujKontrolke();
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            // Leaving the control validates it at once so the icon appears; the result is not used
            // here.
            _IsOk();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Leaves the form's list before the error providers are disposed.
                WyrejestrujKontrolke();
                bledy.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
