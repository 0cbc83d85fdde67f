/*
 * Lets the user pick a counterparty by typing its symbol or by choosing it from a searchable
 * drop-down. Value holds the matched Kontrahent or DBNull, and Text holds the symbol. The catalog
 * is fetched lazily by reflection from a domain class loaded at runtime, or it is supplied
 * directly through UstawDane; changing _FiltrSySlow discards it, so the next read of Katalog
 * fetches it again. OnParsing, OnFormatting and OnValueChanged keep Text and Value in step, and
 * the ustawianieTekstu flag stops UstawTekst from feeding back into the value logic. _IsOk runs
 * the INFRA validation through WskaznikBledow, and the control re-registers with InfraFormExtender
 * whenever its parent or visibility changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1Input;
using Infra.Standardy.KatalogKth;

namespace Infra.Formy
{
    /// <summary>
    /// <para>Pole wyboru kontrahenta: wpisany symbol (SyKth) wskazuje kontrahenta z katalogu,
    /// a lista rozwijana (InfraKthComboForm) pozwala go wyszukać po symbolu, nazwie, NIP-ie
    /// i adresie. Value to wybrany Kontrahent (DBNull, gdy żaden), Text - jego symbol; symbol
    /// spoza katalogu zostaje w polu jako tekst.</para>
    /// <para>Katalog podaje klasa kontrahentów modułu GarmeTor (DajWszystkoJakoKontrahent dla
    /// _FiltrSySlow); PobierzDane wczytuje go na nowo, a przy _AutomatyczniePobierajDane dzieje się
    /// to samo przy pierwszym użyciu. Walidacja INFRA: _Wymagane, _NazwaPola.</para>
    /// </summary>
    public class InfraKthCombo : C1DropDownControl, IKontrolkaDoWalidacji
    {
        /// <summary>
        /// Error marker that _IsOk fills and _ClearErrors empties; its text and icon are what
        /// _GetDialogBoxErrorMessage and DajIkoneBledu report.
        /// </summary>
        private readonly WskaznikBledow bledy;
        private readonly Label znakWodny;
        /// <summary>
        /// Null means not loaded yet; the Katalog getter loads it on first read when automatic
        /// loading is on.
        /// </summary>
        private Kontrahent[] katalog;
        private string filtrSySlow = "";
        private bool wymagane = true;
        private string nazwaPola = "";
        private bool automatyczniePobieraj = true;
        private int dropDownWidth = 500;
        private bool pokazSySlow;
        private bool pokazEMail;
        /// <summary>
        /// True while UstawTekst assigns Text, so OnValueChanged does not rewrite the text that is
        /// already being set.
        /// </summary>
        private bool ustawianieTekstu;

        /// <summary>Walidacja użytkownika wywoływana w _IsOk().</summary>
        [Category("INFRA")]
        public event ValidateControl _CustomValidation;

        /// <summary>Kliknięto przycisk szukania (przycisk okna obok listy).</summary>
        [Category("INFRA")]
        public event EventHandler BtnSzukajClick;

        public InfraKthCombo() : base()
        {
            bledy = new WskaznikBledow(this);
            DataType = typeof(Kontrahent);
            // Text is detached from Value and all three format types use events, so OnFormatting
            // and OnParsing alone decide how a Kontrahent maps to and from its symbol.
            TextDetached = true;
            DisplayFormat.FormatType = FormatTypeEnum.UseEvent;
            EditFormat.FormatType = FormatTypeEnum.UseEvent;
            ParseInfo.FormatType = FormatTypeEnum.UseEvent;
            // The base modal button is relayed as BtnSzukajClick with this control as sender.
            ModalButtonClick += delegate { if (BtnSzukajClick != null) BtnSzukajClick(this, EventArgs.Empty); };

            // Grey hint label placed inside the control; it starts hidden, and PokazZnakWodny
            // shows it only when it is enabled, the control is unfocused and Text is empty.
            // Clicking it moves focus to the control underneath.
            znakWodny = new Label();
            znakWodny.Text = "(symbol kontrahenta)";
            znakWodny.ForeColor = SystemColors.GrayText;
            znakWodny.BackColor = Color.Transparent;
            znakWodny.AutoSize = true;
            znakWodny.Location = new Point(2, 1);
            znakWodny.Visible = false;
            znakWodny.Click += delegate { Focus(); };
            Controls.Add(znakWodny);
        }

        // ----------------------------------------------------------------
        // ----------------------------- katalog --------------------------
        // ----------------------------------------------------------------

        /// <summary>Katalog z klasy kontrahentów modułu GarmeTor.</summary>
        private static Kontrahent[] KatalogZModulu(string filtrSySlow)
        {
            // The type is resolved by name at runtime; if the type or its public static
            // DajWszystkoJakoKontrahent(string) cannot be found, the catalog is simply empty.
            Type t = LadowanieKlasDziedzinowych.DajTyp("Infra.GarmeTor.Counterparty", "GarmeTor.dll");
            MethodInfo m = t == null ? null : t.GetMethod("DajWszystkoJakoKontrahent", BindingFlags.Public | BindingFlags.Static, null, new[] { typeof(string) }, null);
            if (m == null) return new Kontrahent[0];
            // A null result becomes an empty array. An exception thrown inside the invoked method
            // is written to the trace with its inner exception and also yields an empty array, so
            // this method never returns null.
            try { return (Kontrahent[])m.Invoke(null, new object[] { filtrSySlow }) ?? new Kontrahent[0]; }
            catch (TargetInvocationException ex)
            {
                Infra.Standardy.KonsolaBledow.WypiszBladNaTrace("InfraKthCombo: katalog kontrahentów", ex.InnerException ?? ex);
                return new Kontrahent[0];
            }
        }

        /// <summary>Wczytuje katalog kontrahentów (dla _FiltrSySlow).</summary>
        public void PobierzDane()
        {
            // Replaces any catalog set earlier, including one given through UstawDane.
            katalog = KatalogZModulu(filtrSySlow);
        }

        /// <summary>Ustawia katalog podany przez formę (np. kontrahentów innego słownika).</summary>
        public void UstawDane(Kontrahent[] dane)
        {
            // Null becomes an empty array, which counts as loaded, so the Katalog getter will not
            // fetch on its own afterwards.
            katalog = dane ?? new Kontrahent[0];
        }

        /// <summary>Pozycje katalogu (wczytane, gdy trzeba i wolno).</summary>
        [Browsable(false)]
        public Kontrahent[] Katalog
        {
            get
            {
                // Fetches at most once per filter value: an empty result is stored and not
                // refetched. In the designer, or with automatic loading off and nothing set, an
                // empty array is returned without being stored, so a later read can still load.
                if (katalog == null && automatyczniePobieraj && !DesignMode) PobierzDane();
                return katalog ?? new Kontrahent[0];
            }
        }

        /// <summary>Symbol słownika kontrahentów, do którego zawęża się katalog.</summary>
        [Category("INFRA")]
        [DefaultValue("")]
        public string _FiltrSySlow
        {
            get { return filtrSySlow; }
            set
            {
                string nowy = value ?? "";
                // Setting the same value (null counts as empty) keeps the loaded catalog; a
                // different value drops it so the next Katalog read fetches for the new filter.
                if (nowy == filtrSySlow) return;
                filtrSySlow = nowy;
                katalog = null;
            }
        }

        [Category("INFRA")]
        [DefaultValue(true)]
        public bool _AutomatyczniePobierajDane
        {
            get { return automatyczniePobieraj; }
            set { automatyczniePobieraj = value; }
        }

        /// <summary>Kontrahent o podanym symbolu (i słowniku, gdy podany); null, gdy nie ma.</summary>
        public Kontrahent Znajdz(string sySlow, string syKth)
        {
            // Both sides are trimmed and compared ignoring case, so " ab1 " matches a catalog
            // symbol "AB1". An empty sySlow matches any dictionary, and the first match in catalog
            // order wins.
            if (string.IsNullOrEmpty(syKth)) return null;
            foreach (Kontrahent k in Katalog)
            {
                if (!string.Equals((k.SyKth ?? "").Trim(), syKth.Trim(), StringComparison.OrdinalIgnoreCase)) continue;
                if (!string.IsNullOrEmpty(sySlow) && !string.Equals((k.SySlow ?? "").Trim(), sySlow.Trim(), StringComparison.OrdinalIgnoreCase)) continue;
                return k;
            }
            return null;
        }

        /// <summary>Ustawia kontrahenta o podanym symbolu; nieznany symbol zostaje jako tekst.</summary>
        public void WybierzKth(string sySlow, string syKth)
        {
            Kontrahent k = Znajdz(sySlow, syKth);
            if (k != null) Value = k;
            else
            {
                // The text is restored after Value is cleared because OnValueChanged may blank
                // Text when Value becomes DBNull while the typed text is still a known symbol.
                Value = DBNull.Value;
                UstawTekst(syKth ?? "");
            }
        }

        // ----------------------------------------------------------------
        // --------------------------- wartość i tekst --------------------
        // ----------------------------------------------------------------

        protected override void OnFormatting(FormatEventArgs e)
        {
            // Any value that is not a Kontrahent, including DBNull, is shown as empty text.
            Kontrahent k = e.Value as Kontrahent;
            e.Text = k != null ? k.SyKth : "";
            base.OnFormatting(e);
        }

        protected override void OnParsing(ParseEventArgs e)
        {
            base.OnParsing(e);
            // Text is resolved only when the base parser left Value null. The lookup tries the
            // _FiltrSySlow dictionary first when the filter is set, then the whole catalog; blank
            // or unknown text becomes DBNull. For example, with filter "D" and text "X1" present
            // only in dictionary "O", the second lookup still returns it.
            if (e.Value != null) return;
            string t = (e.Text ?? "").Trim();
            Kontrahent k = t.Length == 0 ? null : Znajdz(filtrSySlow.Trim().Length > 0 ? filtrSySlow : null, t) ?? Znajdz(null, t);
            e.Value = k != null ? (object)k : DBNull.Value;
        }

        protected override void OnValueChanged(EventArgs e)
        {
            Kontrahent k = Value as Kontrahent;
            // A Kontrahent set from outside rewrites Text to its symbol. When Value becomes DBNull
            // while the control is unfocused and the text is still a known symbol, the stale text
            // is blanked. Text that matches nobody is kept, so the user's typing stays visible.
            if (k != null && !ustawianieTekstu && Text != k.SyKth) UstawTekst(k.SyKth);
            else if (Value is DBNull && Value != null && !ustawianieTekstu && !Focused && Znajdz(null, Text) != null) UstawTekst("");
            base.OnValueChanged(e);
        }

        private void UstawTekst(string tekst)
        {
            // The finally block resets the flag even if setting Text throws, so later value
            // changes still sync the text.
            ustawianieTekstu = true;
            try { Text = tekst; }
            finally { ustawianieTekstu = false; }
            PokazZnakWodny();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            PokazZnakWodny();
        }

        // ----------------------------------------------------------------
        // ---------------------------- wygląd ----------------------------
        // ----------------------------------------------------------------

        /// <summary>Szerokość listy rozwijanej.</summary>
        [Category("INFRA")]
        [DefaultValue(500)]
        public int _DropDownWidth
        {
            get { return dropDownWidth; }
            // Values below 100 are raised to 100; the width is applied in OpenDropDown.
            set { dropDownWidth = Math.Max(value, 100); }
        }

        [Category("INFRA")]
        [DefaultValue(false)]
        public bool _PokazKolumneSySlow
        {
            get { return pokazSySlow; }
            set { pokazSySlow = value; }
        }

        [Category("INFRA")]
        [DefaultValue(false)]
        public bool _PokazKolumneEMail
        {
            get { return pokazEMail; }
            set { pokazEMail = value; }
        }

        /// <summary>Czy pusty pole pokazuje szary napis-podpowiedź.</summary>
        [Category("INFRA")]
        [DefaultValue(false)]
        public bool CzyPokazacZnakWodnyPustyTekst
        {
            // The label's Tag doubles as the on/off switch: any non-null value means the hint is
            // enabled.
            get { return znakWodny.Tag != null; }
            set
            {
                znakWodny.Tag = value ? (object)true : null;
                PokazZnakWodny();
            }
        }

        private void PokazZnakWodny()
        {
            // Text or visibility changes may arrive before the constructor has created the label;
            // this check covers them.
            if (znakWodny == null) return;
            znakWodny.Visible = znakWodny.Tag != null && !Focused && string.IsNullOrEmpty(Text);
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            znakWodny.Visible = false;
        }

        public override void OpenDropDown()
        {
            InfraKthComboForm f = DropDownForm as InfraKthComboForm;
            // Width is reapplied on every opening, so a changed _DropDownWidth takes effect the
            // next time the list opens.
            if (f != null) f.Width = dropDownWidth;
            base.OpenDropDown();
        }

        // ----------------------------------------------------------------
        // --------------------------- walidacja --------------------------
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

        public bool _IsOk()
        {
            _ClearErrors();
            // Commits the typed text into Value first, so the checks below see the current symbol
            // rather than an old value.
            UpdateValueWithCurrentText();
            // Blank text fails as required, and non-blank text that resolved to no counterparty
            // fails as an error. When the field is not required, any text passes both checks,
            // including an unknown symbol.
            if (wymagane && Text.Trim().Length == 0)
            {
                bledy.Pokaz("Pole " + nazwaPola + " jest wymagane!", WskaznikBledow.Rodzaj.Wymagane);
                return false;
            }
            if (wymagane && !(Value is Kontrahent))
            {
                bledy.Pokaz("Nie ma kontrahenta o symbolu " + Text + ".", WskaznikBledow.Rodzaj.Blad);
                return false;
            }
            // The handler receives the selected Kontrahent or null. An empty message means
            // success; a critical message fails; a non-critical one is shown as information but
            // still passes.
            if (_CustomValidation == null) return true;
            CustomValidationEventArgs e = new CustomValidationEventArgs();
            e.Wartosc = Value as Kontrahent;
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
            return nazwaPola + " : " + bledy.Tekst;
        }

        public Icon DajIkoneBledu()
        {
            return bledy.Ikona;
        }

        public void RejestrujKontrolke()
        {
            // Skipped at design time; otherwise the control is added to the list kept for the form
            // it currently belongs to.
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
            // Re-registers because after a parent change FindForm may return a different form.
            RejestrujKontrolke();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Registration is refreshed on every visibility change: the entry is removed and then
            // added again for the form found now.
            WyrejestrujKontrolke();
            RejestrujKontrolke();
            PokazZnakWodny();
        }

        protected override void OnLeave(EventArgs e)
        {
            // Wpisany symbol wskazuje kontrahenta, zanim formy czytają Value w swoim Leave (a tekst bez
            // kontrahenta czyszczą); walidacja, która dotąd go ustalała, przychodzi dopiero po Leave.
            UpdateValueWithCurrentText();
            base.OnLeave(e);
            PokazZnakWodny();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Unregisters before the error marker and the base control are disposed.
                WyrejestrujKontrolke();
                bledy.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
