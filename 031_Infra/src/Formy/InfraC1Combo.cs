/*
 * Extends C1Combo with INFRA validation, a search button and a description of the chosen row.
 * Binding data and loading items both go through UstawPierwszaWartosc to pick the starting row,
 * and each change of selection copies the KolumnaOpisu value into KontrolkaOpisu. _IsOk checks the
 * required rule and then _CustomValidation, and shows the outcome through the WskaznikBledow
 * instance. It runs on every Leave and also from the form's validation list, which the control
 * joins when its parent or visibility changes and leaves on Dispose. Read-only mode switches the
 * colours, remembers the normal ones, and disables the button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1List;

namespace Infra.Formy
{
    /// <summary>
    /// Lista wielokolumnowa standardu INFRA (C1Combo) z walidacją (_Wymagane, _CustomValidation,
    /// lista walidacyjna formy), pozycją wybieraną po podpięciu danych (_PierwszaWartosc),
    /// kolorami trybu tylko do odczytu, przyciskiem szukania (BtnSzukajVisible, BtnSzukajClick,
    /// F3) i opisem wyboru: wartość kolumny KolumnaOpisu wybranego wiersza trafia do
    /// KontrolkaOpisu. Przy _PozwalajNaPustyWybor Delete usuwa wybór.
    /// </summary>
    public class InfraC1Combo : C1Combo, IKontrolkaDoWalidacji
    {
        /// <summary>
        /// The button is hidden by default. It sits in the combo's own Controls, just left of the
        /// drop-down arrow.
        /// </summary>
        private readonly Button btnSzukaj;
        private readonly WskaznikBledow bledy;
        /// <summary>
        /// The field is required by default, so a new combo fails _IsOk with nothing chosen until
        /// _Wymagane is set to false.
        /// </summary>
        private bool wymagane = true;
        private string nazwaPola = "";
        private int pierwszaWartosc = -1;
        private bool pozwalajNaPusty;
        private Control kontrolkaOpisu;
        private string kolumnaOpisu;
        private bool kontrolkaOpisEdytowalna;
        /// <summary>
        /// Colours used while ReadOnly is set. The zwykly* fields keep the normal colours so that
        /// leaving read-only mode restores them.
        /// </summary>
        private Color readOnlyBackColor = SystemColors.Control;
        private Color readOnlyForeColor = SystemColors.WindowText;
        private Color zwyklyBackColor = SystemColors.Window;
        private Color zwyklyForeColor = SystemColors.WindowText;
        /// <summary>
        /// Set while UstawKolory writes the colours, so the change handlers do not store the
        /// read-only colours as the normal ones.
        /// </summary>
        private bool ustawianieKolorow;

        /// <summary>Walidacja użytkownika wywoływana w _IsOk().</summary>
        [Category("INFRA")]
        public event ValidateControl _CustomValidation;

        /// <summary>Kliknięto przycisk szukania (lub naciśnięto F3).</summary>
        [Category("INFRA")]
        public event EventHandler BtnSzukajClick;

        public InfraC1Combo()
        {
            bledy = new WskaznikBledow(this);
            btnSzukaj = new Button();
            btnSzukaj.Text = "...";
            btnSzukaj.TabStop = false;
            btnSzukaj.Cursor = Cursors.Default;
            btnSzukaj.Visible = false;
            // A click takes the same route through OnBtnSzukajClick as the F3 key.
            btnSzukaj.Click += delegate { OnBtnSzukajClick(EventArgs.Empty); };
            Controls.Add(btnSzukaj);
            UlozPrzycisk();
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

        /// <summary>Pozycja wybierana po podpięciu danych; -1 - nic nie jest wybrane.</summary>
        [Category("INFRA")]
        [DefaultValue(-1)]
        public int _PierwszaWartosc
        {
            get { return pierwszaWartosc; }
            // Applied at once when data is already present. Otherwise the data-source and
            // item-loading overrides apply it later.
            set { pierwszaWartosc = value; UstawPierwszaWartosc(); }
        }

        /// <summary>True - Delete usuwa wybór (pole bez wartości).</summary>
        [Category("INFRA")]
        [DefaultValue(false)]
        public bool _PozwalajNaPustyWybor
        {
            get { return pozwalajNaPusty; }
            set { pozwalajNaPusty = value; }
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

        /// <summary>Kontrolka, w której pokazuje się opis wybranej pozycji.</summary>
        [Category("INFRA")]
        [DefaultValue(null)]
        public Control KontrolkaOpisu
        {
            get { return kontrolkaOpisu; }
            set
            {
                kontrolkaOpisu = value;
                // The new control gets its read-only state and is filled at once with the current
                // description.
                UstawTylkoOdczytOpisu();
                PokazOpis();
            }
        }

        /// <summary>Kolumna danych z opisem pozycji.</summary>
        [Category("INFRA")]
        [DefaultValue(null)]
        public string KolumnaOpisu
        {
            get { return kolumnaOpisu; }
            set { kolumnaOpisu = value; PokazOpis(); }
        }

        /// <summary>True - kontrolka opisu pozwala na edycję (domyślnie jest tylko do odczytu).</summary>
        [Category("INFRA")]
        [DefaultValue(false)]
        public bool _KontrolkaOpisEdytowalna
        {
            get { return kontrolkaOpisEdytowalna; }
            set { kontrolkaOpisEdytowalna = value; UstawTylkoOdczytOpisu(); }
        }

        [Category("INFRA")]
        public Color ReadOnlyBackColor
        {
            get { return readOnlyBackColor; }
            set { readOnlyBackColor = value; UstawKolory(); }
        }

        [Category("INFRA")]
        public Color ReadOnlyForeColor
        {
            get { return readOnlyForeColor; }
            set { readOnlyForeColor = value; UstawKolory(); }
        }

        /// <summary>True - wybór zmienia tylko program.</summary>
        [Category("INFRA")]
        [DefaultValue(false)]
        public new bool ReadOnly
        {
            get { return base.ReadOnly; }
            set
            {
                // This hides the base ReadOnly. A write made through a C1Combo reference leaves
                // the button and the colours unchanged.
                base.ReadOnly = value;
                btnSzukaj.Enabled = !value;
                UstawKolory();
            }
        }

        [Category("INFRA")]
        [DefaultValue(false)]
        public bool BtnSzukajVisible
        {
            get { return btnSzukaj.Visible; }
            set { btnSzukaj.Visible = value; UlozPrzycisk(); }
        }

        // ----------------------------------------------------------------
        // ---------------------------- wybór -----------------------------
        // ----------------------------------------------------------------

        private void UstawPierwszaWartosc()
        {
            // Does nothing before any data or items exist. Values below -1 or past the end are
            // ignored: with 5 items, 2 selects the third row and 7 changes nothing.
            if (DataSource == null && Items.Count == 0) return;
            if (pierwszaWartosc < -1 || pierwszaWartosc >= Items.Count) return;
            // An ArgumentException from the index setter is swallowed, and the selection stays as
            // it was.
            try
            {
                SelectedIndex = pierwszaWartosc;
                // If an index is still selected after asking for -1, it is cleared again so the
                // combo really starts empty.
                if (pierwszaWartosc == -1 && SelectedIndex != -1) SelectedIndex = -1;
            }
            catch (ArgumentException) { }
        }

        protected override void OnDataSourceChanged(EventArgs e)
        {
            base.OnDataSourceChanged(e);
            UstawPierwszaWartosc();
        }

        /// <summary>Lista wypełniona po podpięciu (wiersze źródła danych): pozycja _PierwszaWartosc, gdy nic nie jest wybrane.</summary>
        protected override void SetItemsCore(System.Collections.IList value)
        {
            base.SetItemsCore(value);
            // Runs only when a starting row is wanted and nothing is selected yet, so reloading
            // the items does not override a choice already made.
            if (pierwszaWartosc >= 0 && SelectedIndex == -1) UstawPierwszaWartosc();
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            PokazOpis();
        }

        /// <summary>Opis wybranej pozycji z KolumnaOpisu; "" gdy nic nie wybrano.</summary>
        public string DajOpis()
        {
            // An index outside the item list counts as no selection.
            object pozycja = SelectedIndex >= 0 && SelectedIndex < Items.Count ? Items[SelectedIndex] : null;
            if (pozycja == null || string.IsNullOrEmpty(kolumnaOpisu)) return "";
            // The column is found by name, ignoring case, among the row's properties; for
            // DataRowView rows these are the table's columns. A missing column, null or DBNull
            // gives an empty string.
            PropertyDescriptor pd = TypeDescriptor.GetProperties(pozycja).Find(kolumnaOpisu, true);
            object v = pd == null ? null : pd.GetValue(pozycja);
            return v == null || v is DBNull ? "" : Convert.ToString(v);
        }

        private void PokazOpis()
        {
            // Both KontrolkaOpisu and KolumnaOpisu must be set; otherwise the description control
            // keeps its current text.
            if (kontrolkaOpisu == null || string.IsNullOrEmpty(kolumnaOpisu)) return;
            kontrolkaOpisu.Text = DajOpis();
        }

        private void UstawTylkoOdczytOpisu()
        {
            TextBoxBase t = kontrolkaOpisu as TextBoxBase;
            // Only text boxes can be made read-only. Other control types are left as they are.
            if (t != null) t.ReadOnly = !kontrolkaOpisEdytowalna;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // F3 acts as the button only while the button is visible and the combo is editable.
            // The key is then consumed.
            if (e.KeyCode == Keys.F3 && btnSzukaj.Visible && !ReadOnly)
            {
                e.Handled = true;
                OnBtnSzukajClick(EventArgs.Empty);
                return;
            }
            // Delete clears the choice only in DropDownList style, where there is no typed text
            // for the key to edit.
            if (pozwalajNaPusty && !ReadOnly && e.KeyCode == Keys.Delete && DropDownStyle == ComboBoxStyle.DropDownList)
            {
                e.Handled = true;
                SelectedIndex = -1;
                return;
            }
            base.OnKeyDown(e);
        }

        protected virtual void OnBtnSzukajClick(EventArgs e)
        {
            if (BtnSzukajClick != null) BtnSzukajClick(this, e);
        }

        // ----------------------------------------------------------------
        // ------------------------ wygląd i układ ------------------------
        // ----------------------------------------------------------------

        private void UstawKolory()
        {
            ustawianieKolorow = true;
            // The finally block resets the flag even if a colour setter throws.
            try
            {
                base.BackColor = ReadOnly ? readOnlyBackColor : zwyklyBackColor;
                base.ForeColor = ReadOnly ? readOnlyForeColor : zwyklyForeColor;
            }
            finally { ustawianieKolorow = false; }
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            // A colour set while the combo is editable becomes the normal colour. A colour set
            // while it is read-only is not remembered.
            if (!ustawianieKolorow && !ReadOnly) zwyklyBackColor = BackColor;
            base.OnBackColorChanged(e);
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            if (!ustawianieKolorow && !ReadOnly) zwyklyForeColor = ForeColor;
            base.OnForeColorChanged(e);
        }

        private void UlozPrzycisk()
        {
            // OnResize may run before the constructor has created the button.
            if (btnSzukaj == null) return;
            int strzalka = SystemInformation.VerticalScrollBarWidth;
            int wysokosc = Math.Max(ClientSize.Height - 2, 10);
            // The button is as tall as the client area minus 2 and at most 22 wide. For example, a
            // 120x21 client area and a 17-pixel scroll bar width give a height of 19, a width of
            // 21 and a left edge at 120 - 17 - 21 - 1 = 81.
            int szerokosc = Math.Min(wysokosc + 2, 22);
            btnSzukaj.Bounds = new Rectangle(Math.Max(ClientSize.Width - strzalka - szerokosc - 1, 0), 1, szerokosc, wysokosc);
            // Keeps the button above the combo's other child controls.
            btnSzukaj.BringToFront();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UlozPrzycisk();
        }

        // ----------------------------------------------------------------
        // --------------------------- walidacja --------------------------
        // ----------------------------------------------------------------

        public bool _IsOk()
        {
            _ClearErrors();
            // With nothing selected, the field counts as empty in DropDownList style. In editable
            // styles, typed text counts as a value even if it matches no row.
            bool pusty = SelectedIndex < 0 && (DropDownStyle == ComboBoxStyle.DropDownList || string.IsNullOrEmpty(Text));
            if (wymagane && pusty)
            {
                bledy.Pokaz("Pole " + nazwaPola + " jest wymagane!", WskaznikBledow.Rodzaj.Wymagane);
                return false;
            }
            // With no handler attached, a field that passed the required check is valid.
            if (_CustomValidation == null) return true;
            CustomValidationEventArgs e = new CustomValidationEventArgs();
            // The handler receives SelectedValue, not the typed text.
            e.Wartosc = SelectedValue;
            _CustomValidation(this, e);
            // An empty message means the handler accepted the value.
            if (e.ErrorMessage == "") return true;
            bledy.Pokaz(e.ErrorMessage, e.CriticalError ? WskaznikBledow.Rodzaj.Blad : WskaznikBledow.Rodzaj.Informacja);
            // A non-critical message is shown with the information icon, and the field still
            // counts as valid.
            return !e.CriticalError;
        }

        public void _ClearErrors()
        {
            bledy.Wyczysc();
        }

        public string _GetDialogBoxErrorMessage()
        {
            // For example, with _NazwaPola "Kontrahent" and an empty choice this gives "Kontrahent
            // : Pole Kontrahent jest wymagane!".
            return nazwaPola + " : " + bledy.Tekst;
        }

        public Icon DajIkoneBledu()
        {
            return bledy.Ikona;
        }

        public void RejestrujKontrolke()
        {
            // Skipped in the designer. Any exception from the list call is swallowed, so building
            // the form goes on.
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
            // The remove-then-add pair registers the control again with the form that FindForm
            // returns now, on every change of visibility.
            WyrejestrujKontrolke();
            RejestrujKontrolke();
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            // Validates on every exit, so error marks appear as soon as the user leaves the field.
            // The result is not used here.
            _IsOk();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The control leaves the form's list before the error indicator and the base
                // control are disposed.
                WyrejestrujKontrolke();
                bledy.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
