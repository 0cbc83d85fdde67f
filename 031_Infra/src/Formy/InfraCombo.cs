/*
 * Extends ComboBox with INFRA validation, a read-only mode, an optional search button inside the
 * field and handling of data-binding order. Read-only mode keeps the control enabled but cancels
 * dropdowns, keys, the wheel and user selection changes, and swaps in separate colors while
 * remembering the normal ones. The SelectedValue, SelectedIndex and Text overrides together with
 * OnBindingContextChanged hold a selection made before the list is bound and apply it once binding
 * happens, keeping the selection when the same list is bound again. _IsOk runs on leaving the
 * field and reports through two ErrorProviders.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infra.Formy
{
    /// <summary>
    /// Lista rozwijana standardu INFRA (ComboBox) z walidacją (_Wymagane, _CustomValidation,
    /// lista walidacyjna formy), trybem tylko do odczytu (ReadOnly: wybór nie daje się zmienić,
    /// kolory ReadOnlyBackColor/ReadOnlyForeColor), pozycją wybieraną po podpięciu danych
    /// (_PierwszaWartosc, -1 - brak wyboru) i przyciskiem szukania (BtnSzukajVisible,
    /// BtnSzukajClick; także klawisz F3). NullText daje tekst wyboru albo null, gdy nic nie wybrano.
    /// </summary>
    public class InfraCombo : ComboBox, IKontrolkaDoWalidacji
    {
        private readonly Button btnSzukaj;
        private readonly ErrorProvider erpBlad;
        private readonly ErrorProvider erpInfo;
        private bool wymagane = true;
        private string nazwaPola = "";
        private int pierwszaWartosc = -1;
        private bool readOnly;
        private Color readOnlyBackColor = SystemColors.Control;
        private Color readOnlyForeColor = SystemColors.WindowText;
        /// <summary>
        /// Normal colors restored when ReadOnly turns off; updated from BackColor and ForeColor
        /// changes made while not read-only.
        /// </summary>
        private Color zwyklyBackColor = SystemColors.Window;
        private Color zwyklyForeColor = SystemColors.WindowText;
        /// <summary>
        /// Set while UstawKolory writes colors, so those writes are not taken as new normal colors.
        /// </summary>
        private bool ustawianieKolorow;
        /// <summary>
        /// Last accepted index; in read-only mode a user change is reverted to it.
        /// </summary>
        private int indeksPrzedZmiana = -1;
        private bool bledy = true;
        /// <summary>
        /// Text and icon of the last reported problem, recorded even when _WyswietlajBledy hides
        /// the marker.
        /// </summary>
        private string errorProviderText = "";
        private Icon ikona;
        /// <summary>
        /// Product of every factor passed to ScaleControl; e.g. scalings by 1.25 and then 1.2 give
        /// 1.5.
        /// </summary>
        private SizeF wspolczynnikSkalowania = new SizeF(1f, 1f);
        /// <summary>
        /// CurrencyManager seen at the end of the previous OnBindingContextChanged, used to tell a
        /// rebind of the same list from a new one.
        /// </summary>
        private CurrencyManager ostatniaLista;
        /// <summary>
        /// Guards re-entry: PrzejdzDoTabeli sets DataSource, DisplayMember and ValueMember, whose
        /// change handlers call it again.
        /// </summary>
        private bool przechodzenieDoTabeli;
        /// <summary>
        /// Pending value and index requested before binding; the flags separate a pending null from
        /// nothing pending.
        /// </summary>
        private object wartoscPrzedPolaczeniem;
        private bool jestWartoscPrzedPolaczeniem;
        private int indeksPrzedPolaczeniem = -1;
        private bool jestIndeksPrzedPolaczeniem;
        /// <summary>
        /// True only during base binding-context handling of a same-list rebind, so
        /// OnSelectedIndexChanged ignores the passing index changes there.
        /// </summary>
        private bool ponowneLaczenie;

        /// <summary>Walidacja użytkownika wywoływana w _IsOk().</summary>
        [Category("INFRA")]
        public event ValidateControl _CustomValidation;

        /// <summary>Kliknięto przycisk szukania (lub naciśnięto F3).</summary>
        [Category("INFRA")]
        public event EventHandler BtnSzukajClick;

        /// <summary>Zmieniono ReadOnly.</summary>
        public event EventHandler ReadOnlyChanged;

        public InfraCombo()
        {
            erpBlad = new ErrorProvider();
            erpBlad.Icon = IkonyBledow.Blad;
            erpInfo = new ErrorProvider();
            erpInfo.Icon = IkonyBledow.Informacja;

            btnSzukaj = new Button();
            btnSzukaj.Text = "...";
            btnSzukaj.TabStop = false;
            btnSzukaj.Cursor = Cursors.Default;
            btnSzukaj.FlatStyle = FlatStyle.System;
            btnSzukaj.Visible = false;
            // Click and F3 both go through the virtual OnBtnSzukajClick, so a subclass can
            // intercept both.
            btnSzukaj.Click += delegate { OnBtnSzukajClick(EventArgs.Empty); };
            Controls.Add(btnSzukaj);
            UlozPrzycisk();
        }

        // ----------------------------------------------------------------
        // -------------------------- właściwości -------------------------
        // ----------------------------------------------------------------

        /// <summary>True - musi być coś wybrane (lub wpisane).</summary>
        [Category("INFRA")]
        [DefaultValue(true)]
        public bool _Wymagane
        {
            get { return wymagane; }
            set { wymagane = value; }
        }

        /// <summary>Nazwa pola w komunikatach błędu.</summary>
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
            set
            {
                pierwszaWartosc = value;
                // Applied at once when items exist; otherwise UstawPierwszaWartosc returns early
                // and the value is applied when data arrives.
                UstawPierwszaWartosc();
            }
        }

        /// <summary>True - _IsOk() pokazuje błędy ikoną przy polu.</summary>
        [Category("INFRA")]
        [DefaultValue(true)]
        public bool _WyswietlajBledy
        {
            get { return bledy; }
            set { bledy = value; }
        }

        /// <summary>Tekst wyboru do zapisu w bazie albo null, gdy nic nie wybrano.</summary>
        [Category("INFRA")]
        public string NullText
        {
            get
            {
                string t = Text;
                return string.IsNullOrEmpty(t) ? null : t;
            }
            set
            {
                // Null clears the selection; other values go through the Text override, which can
                // bind the list first.
                if (value == null) SelectedIndex = -1;
                else Text = value;
            }
        }

        /// <summary>True - wybór zmienia tylko program.</summary>
        [Category("INFRA")]
        [DefaultValue(false)]
        public bool ReadOnly
        {
            get { return readOnly; }
            set
            {
                if (readOnly == value) return;
                readOnly = value;
                if (value && DroppedDown) DroppedDown = false;
                // Disabled but left visible, so the layout does not change.
                btnSzukaj.Enabled = !value;
                UstawKolory();
                if (ReadOnlyChanged != null) ReadOnlyChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>Kolor tła w trybie tylko do odczytu.</summary>
        [Category("INFRA")]
        public Color ReadOnlyBackColor
        {
            get { return readOnlyBackColor; }
            set { readOnlyBackColor = value; UstawKolory(); }
        }

        /// <summary>Kolor tekstu w trybie tylko do odczytu.</summary>
        [Category("INFRA")]
        public Color ReadOnlyForeColor
        {
            get { return readOnlyForeColor; }
            set { readOnlyForeColor = value; UstawKolory(); }
        }

        /// <summary>Czy jest przycisk szukania.</summary>
        [Category("INFRA")]
        [DefaultValue(false)]
        public bool BtnSzukajVisible
        {
            get { return btnSzukaj.Visible; }
            set
            {
                btnSzukaj.Visible = value;
                UlozPrzycisk();
            }
        }

        /// <summary>Łączny współczynnik, o jaki kontrolka została przeskalowana (np. przez DPI formy).</summary>
        [Browsable(false)]
        public SizeF WspolczynnikSkalowania
        {
            get { return wspolczynnikSkalowania; }
        }

        // ----------------------------------------------------------------
        // ---------------------------- wybór -----------------------------
        // ----------------------------------------------------------------

        private void UstawPierwszaWartosc()
        {
            // Nothing to select until there are items or a data source.
            if (DataSource == null && Items.Count == 0) return;
            // Indexes outside -1 to Count - 1 are ignored; e.g. with 3 items, 5 leaves the
            // selection as it is.
            if (pierwszaWartosc < Items.Count && pierwszaWartosc >= -1)
            {
                try
                {
                    // Lista z DataSource wybiera pierwszą pozycję sama; -1 trzeba ustawić dwa razy.
                    SelectedIndex = pierwszaWartosc;
                    if (pierwszaWartosc == -1 && SelectedIndex != -1) SelectedIndex = -1;
                }
                catch (ArgumentException) { }
            }
        }

        protected override void OnDataSourceChanged(EventArgs e)
        {
            base.OnDataSourceChanged(e);
            // May replace DataSource, which re-enters this method; the guard stops nested table
            // resolution while the first value is still applied for the new source.
            PrzejdzDoTabeli();
            UstawPierwszaWartosc();
        }

        protected override void OnDisplayMemberChanged(EventArgs e)
        {
            base.OnDisplayMemberChanged(e);
            PrzejdzDoTabeli();
        }

        protected override void OnValueMemberChanged(EventArgs e)
        {
            base.OnValueMemberChanged(e);
            PrzejdzDoTabeli();
        }

        /// <summary>
        /// Źródło DataSet z polami "Tabela.Pole" (jak w designerze): lista wiąże się z tabelą Tabela, a pola
        /// tracą przedrostek tabeli, tak jak wiąże je lista w .NET (ComboBox Mono nie idzie ścieżką pola).
        /// </summary>
        private void PrzejdzDoTabeli()
        {
            if (przechodzenieDoTabeli) return;
            przechodzenieDoTabeli = true;
            try
            {
                DataSet ds = DataSource as DataSet;
                // E.g. a DataSet source with DisplayMember "Orders.Name" and a table Orders
                // switches to that table, then "Orders." is stripped to leave "Name"; kropka > 0
                // excludes a leading dot.
                int kropka = (DisplayMember ?? "").IndexOf('.');
                if (ds != null && kropka > 0 && ds.Tables.Contains(DisplayMember.Substring(0, kropka)))
                    DataSource = ds.Tables[DisplayMember.Substring(0, kropka)];
                DataTable tabela = DataSource as DataTable;
                if (tabela == null) return;
                string przedrostek = tabela.TableName + ".";
                // Ordinal comparison, so the prefix must match the table name's case exactly.
                if ((DisplayMember ?? "").StartsWith(przedrostek, StringComparison.Ordinal))
                    DisplayMember = DisplayMember.Substring(przedrostek.Length);
                if ((ValueMember ?? "").StartsWith(przedrostek, StringComparison.Ordinal))
                    ValueMember = ValueMember.Substring(przedrostek.Length);
            }
            finally { przechodzenieDoTabeli = false; }
        }

        /// <summary>
        /// Wartość wybrana przez program, zanim lista połączyła się ze źródłem danych (gdy kontrolka nie
        /// ma jeszcze kontekstu wiązania), jest wybierana, gdy lista się połączy.
        /// </summary>
        public new object SelectedValue
        {
            get { return base.SelectedValue; }
            set
            {
                // DataManager is null while a DataSource is set but not yet bound; the value is
                // kept and applied in OnBindingContextChanged.
                if (DataSource != null && DataManager == null)
                {
                    wartoscPrzedPolaczeniem = value;
                    jestWartoscPrzedPolaczeniem = true;
                }
                else base.SelectedValue = value;
            }
        }

        /// <summary>
        /// Pozycja wybrana przez program, zanim lista połączyła się ze źródłem danych (lista jest jeszcze pusta),
        /// jest wybierana, gdy lista się połączy.
        /// </summary>
        public override int SelectedIndex
        {
            get { return base.SelectedIndex; }
            set
            {
                // Only non-negative indexes are deferred; -1 goes straight to the base, so
                // clearing works before binding.
                if (DataSource != null && DataManager == null && value >= 0)
                {
                    indeksPrzedPolaczeniem = value;
                    jestIndeksPrzedPolaczeniem = true;
                }
                else base.SelectedIndex = value;
            }
        }

        /// <summary>
        /// Wybór tekstem łączy listę ze źródłem danych, gdy jest już na formie (jak w .NET, gdzie lista łączy się, zanim
        /// forma się pokaże; Mono łączy ją dopiero przy pokazaniu).
        /// </summary>
        public override string Text
        {
            get { return base.Text; }
            set
            {
                // Reading the form's BindingContext, with the result discarded, is what triggers
                // binding before base.Text looks for a matching item.
                if (DataSource != null && DataManager == null && FindForm() != null)
                    _ = FindForm().BindingContext;
                base.Text = value;
            }
        }

        /// <summary>
        /// Order matters: the rebind test needs the manager from the previous call, pending values
        /// are applied only once binding has produced items, and ostatniaLista is updated last.
        /// </summary>
        protected override void OnBindingContextChanged(EventArgs e)
        {
            // Ponowne połączenie tej samej listy (Mono łączy ją jeszcze raz przy pokazaniu formy) nie zmienia wyboru.
            int przed = SelectedIndex;
            ponowneLaczenie = DataManager != null && DataManager == ostatniaLista;
            try
            {
                base.OnBindingContextChanged(e);
                // Restores through base, so the deferred-index logic of the override is bypassed.
                if (ponowneLaczenie && SelectedIndex != przed) base.SelectedIndex = przed;
            }
            finally { ponowneLaczenie = false; }
            // With DataBindings present, selection is left to those bindings.
            if (DataBindings.Count != 0) return;
            // Pierwsza wartość tylko przy nowym połączeniu listy, nie przy każdej zmianie kontekstu.
            if (jestWartoscPrzedPolaczeniem)
            {
                // W trakcie łączenia listy (zagnieżdżone wywołanie) wyboru jeszcze nie da się ustawić.
                if (DataManager == null || Items.Count == 0) return;
                try
                {
                    // A value the base rejects keeps its pending flag, so a later binding-context
                    // change tries it again.
                    base.SelectedValue = wartoscPrzedPolaczeniem;
                    jestWartoscPrzedPolaczeniem = false;
                }
                catch (Exception) { return; }
            }
            else if (DataManager == null || DataManager != ostatniaLista) UstawPierwszaWartosc();
            // A pending index is applied only if it fits; e.g. index 4 with 3 items stays pending.
            if (jestIndeksPrzedPolaczeniem && DataManager != null && indeksPrzedPolaczeniem < Items.Count)
            {
                base.SelectedIndex = indeksPrzedPolaczeniem;
                jestIndeksPrzedPolaczeniem = false;
            }
            ostatniaLista = DataManager;
        }

        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
            // Closing is queued with BeginInvoke so it runs after the current dropdown handling
            // returns.
            if (readOnly) BeginInvoke((MethodInvoker)delegate { DroppedDown = false; });
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            // Index changes during a same-list rebind are not reported; OnBindingContextChanged
            // restores the saved index.
            if (ponowneLaczenie) return;
            // W trybie tylko do odczytu wybór użytkownika jest cofany (lista stylu Simple jest na Mono zawsze "rozwinięta").
            if (readOnly && (Focused || (DropDownStyle != ComboBoxStyle.Simple && DroppedDown)) && SelectedIndex != indeksPrzedZmiana)
            {
                // Only changes made while focused or with the list open count as user changes. The
                // revert is queued, and its own change event passes because SelectedIndex then
                // equals indeksPrzedZmiana; the rejected change raises no event.
                int poprzedni = indeksPrzedZmiana;
                BeginInvoke((MethodInvoker)delegate { SelectedIndex = poprzedni; });
                return;
            }
            // Stored before the event is raised, so handlers see the accepted index as the new
            // baseline.
            indeksPrzedZmiana = SelectedIndex;
            base.OnSelectedIndexChanged(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // F3 acts as the search button only when it is visible and editable, and is checked
            // before the read-only key block.
            if (e.KeyCode == Keys.F3 && btnSzukaj.Visible && !readOnly)
            {
                e.Handled = true;
                OnBtnSzukajClick(EventArgs.Empty);
                return;
            }
            // Tab, Enter and Escape still pass in read-only mode so focus and dialog keys work;
            // every other key is swallowed.
            if (readOnly && e.KeyCode != Keys.Tab && e.KeyCode != Keys.Enter && e.KeyCode != Keys.Escape)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
                return;
            }
            base.OnKeyDown(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Blocks typed characters, which would otherwise edit the text or jump to a matching
            // item.
            if (readOnly)
            {
                e.Handled = true;
                return;
            }
            base.OnKeyPress(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (readOnly)
            {
                // Only HandledMouseEventArgs can be marked handled; with other args the wheel is
                // just not passed to the base.
                HandledMouseEventArgs h = e as HandledMouseEventArgs;
                if (h != null) h.Handled = true;
                return;
            }
            base.OnMouseWheel(e);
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
            try
            {
                // Written through base under the ustawianieKolorow flag, so OnBackColorChanged
                // keeps the remembered normal colors.
                base.BackColor = readOnly ? readOnlyBackColor : zwyklyBackColor;
                base.ForeColor = readOnly ? readOnlyForeColor : zwyklyForeColor;
            }
            finally { ustawianieKolorow = false; }
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            // A color set while read-only is not remembered; ReadOnly turning off restores the
            // last normal color.
            if (!ustawianieKolorow && !readOnly) zwyklyBackColor = BackColor;
            base.OnBackColorChanged(e);
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            if (!ustawianieKolorow && !readOnly) zwyklyForeColor = ForeColor;
            base.OnForeColorChanged(e);
        }

        /// <summary>Przycisk szukania leży w polu, na lewo od strzałki listy.</summary>
        private void UlozPrzycisk()
        {
            // OnResize can call this before the constructor has created the button.
            if (btnSzukaj == null) return;
            // The dropdown arrow is taken to be as wide as a vertical scrollbar.
            int strzalka = SystemInformation.VerticalScrollBarWidth;
            int wysokosc = Math.Max(ClientSize.Height - 2, 10);
            int szerokosc = Math.Min(wysokosc + 2, 22);
            // E.g. client area 120 by 21 and arrow width 17 give height 19, width 21 and x = 120 -
            // 17 - 21 - 1 = 81; x never goes below 0.
            btnSzukaj.Bounds = new Rectangle(Math.Max(ClientSize.Width - strzalka - szerokosc - 1, 0), 1, szerokosc, wysokosc);
            btnSzukaj.BringToFront();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UlozPrzycisk();
        }

        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            base.ScaleControl(factor, specified);
            // Factors multiply, so repeated scaling accumulates.
            wspolczynnikSkalowania = new SizeF(wspolczynnikSkalowania.Width * factor.Width, wspolczynnikSkalowania.Height * factor.Height);
        }

        // ----------------------------------------------------------------
        // --------------------------- walidacja --------------------------
        // ----------------------------------------------------------------

        /// <summary>Sprawdza wybór: wymagalność, potem walidacja użytkownika.</summary>
        public bool _IsOk()
        {
            _ClearErrors();
            // An editable combo with typed text passes even with no item selected.
            if (wymagane && (SelectedIndex < 0 && string.IsNullOrEmpty(Text)))
            {
                PokazBlad("Pole " + nazwaPola + " jest wymagane!", true);
                return false;
            }
            // For DropDownList text alone is not enough; an item must be selected.
            if (wymagane && DropDownStyle == ComboBoxStyle.DropDownList && SelectedIndex < 0)
            {
                PokazBlad("Pole " + nazwaPola + " jest wymagane!", true);
                return false;
            }
            // The args carry no value; a non-critical message is shown as information and still
            // returns true.
            if (_CustomValidation != null)
            {
                CustomValidationEventArgs e = new CustomValidationEventArgs();
                _CustomValidation(this, e);
                if (e.ErrorMessage != "")
                {
                    PokazBlad(e.ErrorMessage, e.CriticalError);
                    if (e.CriticalError) return false;
                }
            }
            return true;
        }

        private void PokazBlad(string tekst, bool krytyczny)
        {
            // Recorded even when _WyswietlajBledy is off, so _GetDialogBoxErrorMessage and
            // DajIkoneBledu still report the problem.
            errorProviderText = tekst;
            ErrorProvider erp = krytyczny ? erpBlad : erpInfo;
            ikona = erp.Icon;
            if (bledy) erp.SetError(this, tekst);
        }

        public void _ClearErrors()
        {
            // Both providers are cleared because either may hold the last marker.
            erpBlad.SetError(this, "");
            erpInfo.SetError(this, "");
            errorProviderText = "";
        }

        public string _GetDialogBoxErrorMessage()
        {
            return nazwaPola + " : " + errorProviderText;
        }

        public Icon DajIkoneBledu()
        {
            return ikona;
        }

        public void RejestrujKontrolke()
        {
            // Skipped in the designer; any exception from registration is ignored.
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
            // Removes and re-adds so the registration follows the form the control currently
            // belongs to.
            WyrejestrujKontrolke();
            RejestrujKontrolke();
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            // Validation, with its markers, runs each time focus leaves the field; the result is
            // not used here.
            _IsOk();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Unregisters before the error providers are disposed.
                WyrejestrujKontrolke();
                erpBlad.Dispose();
                erpInfo.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
