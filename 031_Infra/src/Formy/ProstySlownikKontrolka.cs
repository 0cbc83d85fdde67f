/*
 * Combines a code text box, a "..." search button and a description label into one dictionary
 * picker. Each edit marks the cached object stale. A lookup then runs on reading Wartosc, on
 * leaving the box, on handle creation or after a search: it builds a key from CzlonPrzed, the code
 * and CzlonPo and asks the pattern object from LadowanieKlasDziedzinowych for the object and its
 * description. _IsOk runs when focus leaves the control and reports problems through
 * WskaznikBledow; a critical user error can also drop the cached object. The control adds itself
 * to the InfraFormExtender list when its parent or visibility changes and removes itself on
 * dispose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1Input;
using Infra.Standardy;

namespace Infra.Formy
{
    /// <summary>
    /// <para>Pole wyboru pozycji słownika (klasy dziedzinowej): pole kodu, przycisk szukania
    /// (OnSzukajClick) i opis wskazanej pozycji. Klasę podają KlasaDziedzinowa i PlikDLL; klucz
    /// pozycji to CzlonPrzed, kod i CzlonPo rozdzielone znakiem nowej linii (puste człony są
    /// pomijane). Wartosc to obiekt wskazany kodem (I_PobierzObiekt), opis pochodzi
    /// z I_PobierzOpis.</para>
    /// <para>Walidacja INFRA: _IsOk() sprawdza wymagalność (Wymagane), istnienie pozycji
    /// (TylkoPoprawne) i walidację użytkownika (_CustomValidation, z Wartosc w argumentach).
    /// StronaOpisu i StronaBledow mówią, gdzie stoi opis i ikona błędu; StosunekDlugosci to
    /// stosunek szerokości opisu do szerokości pola kodu.</para>
    /// </summary>
    public class ProstySlownikKontrolka : UserControl, IKontrolkaDoWalidacji
    {
        /// <summary>
        /// Pixel width of the search button and of the gap between parts, used by UlozKontrolki.
        /// </summary>
        private const int SzerokoscPrzycisku = 22;
        private const int Odstep = 3;

        private readonly InfraTextBox txtKod;
        private readonly Button btnSzukaj;
        private readonly Label lblOpis;
        private readonly ToolTip podpowiedz;
        private readonly WskaznikBledow bledy;

        private string klasaDziedzinowa;
        private string plikDll;
        private string czlonPrzed = "";
        private string czlonPo = "";
        /// <summary>
        /// wartosc is valid only while wartoscAktualna is true. A text change, Uniewaznij, or
        /// _ClearErrors after a user error resets the flag; Odswiez and the Wartosc setter set it
        /// again.
        /// </summary>
        private IKlasaDziedzinowa wartosc;
        private bool wartoscAktualna;
        private bool wymagane = true;
        private string nazwaPola = "";
        private bool tylkoPoprawne = true;
        private bool pokazujOpis = true;
        private bool czyscBladPrzyZmianieWidocznosci = true;
        private bool pobierajWartoscMimoBledu;
        private bool readOnly;
        private bool readOnlyText;
        /// <summary>
        /// Set when _IsOk has dropped wartosc because of a critical user error, so that
        /// _ClearErrors forces a fresh lookup.
        /// </summary>
        private bool bladUzytkownika;
        private decimal stosunekDlugosci = 2m;
        private StronaWyswietlania stronaOpisu = StronaWyswietlania.Prawa;
        private StronaWyswietlania stronaBledow = StronaWyswietlania.Prawa;
        /// <summary>
        /// Caret position saved on each text change and when the code box loses focus;
        /// ResumeEditingInLastPosiition restores it.
        /// </summary>
        private int ostatniaPozycjaKursora;

        /// <summary>Kliknięto przycisk szukania (lub F3 w polu kodu).</summary>
        [Category("INFRA")]
        public event Szukaj OnSzukajClick;

        /// <summary>Zmienił się kod w polu.</summary>
        [Category("INFRA")]
        public event TextChange OnTextChange;

        /// <summary>Walidacja użytkownika wywoływana w _IsOk(); e.Wartosc to wskazany obiekt.</summary>
        [Category("INFRA")]
        public event ValidateControl _CustomValidation;

        /// <summary>Zmieniono ReadOnly.</summary>
        public event EventHandler ReadOnlyChanged;

        public ProstySlownikKontrolka()
        {
            bledy = new WskaznikBledow(this);
            podpowiedz = new ToolTip();

            txtKod = new InfraTextBox();
            // The inner box's own requiredness, automatic validation and error display are turned
            // off; requiredness and errors are handled by _IsOk and bledy of this control.
            txtKod._PoleWymagane = false;
            txtKod._WalidacjaAutomatyczna = false;
            txtKod._WyswietlajBledy = false;
            txtKod.TextChanged += TxtKod_TextChanged;
            txtKod.KeyDown += TxtKod_KeyDown;
            txtKod.Leave += TxtKod_Leave;

            btnSzukaj = new Button();
            btnSzukaj.Text = "...";
            btnSzukaj.TabStop = false;
            btnSzukaj.UseVisualStyleBackColor = true;
            // Routed through WywolajSzukaj so that a click obeys ReadOnly and refreshes the value
            // exactly as F3 does.
            btnSzukaj.Click += delegate { WywolajSzukaj(); };

            lblOpis = new Label();
            lblOpis.AutoEllipsis = true;
            lblOpis.TextAlign = ContentAlignment.MiddleLeft;

            Controls.Add(txtKod);
            Controls.Add(btnSzukaj);
            Controls.Add(lblOpis);
            Size = new Size(300, 20);
        }

        // ----------------------------------------------------------------
        // ------------------------- słownik i klucz ----------------------
        // ----------------------------------------------------------------

        /// <summary>Pełna nazwa klasy dziedzinowej słownika.</summary>
        [Category("INFRA")]
        [DefaultValue(null)]
        public string KlasaDziedzinowa
        {
            get { return klasaDziedzinowa; }
            // Changing the dictionary invalidates the cache. The lookup runs at once only when a
            // handle exists outside the designer; otherwise it waits for the first read of Wartosc
            // or for OnHandleCreated.
            set { klasaDziedzinowa = value; Uniewaznij(); }
        }

        /// <summary>Plik DLL modułu z klasą dziedzinową.</summary>
        [Category("INFRA")]
        [DefaultValue(null)]
        public string PlikDLL
        {
            get { return plikDll; }
            set { plikDll = value; Uniewaznij(); }
        }

        /// <summary>Człon klucza przed kodem (np. okres).</summary>
        [Category("INFRA")]
        [DefaultValue("")]
        public string CzlonPrzed
        {
            get { return czlonPrzed; }
            // A null is stored as "", so DajKlucz and KodZKlucza can read Length without null
            // checks.
            set { czlonPrzed = value ?? ""; Uniewaznij(); }
        }

        /// <summary>Człon klucza po kodzie (np. symbol słownika).</summary>
        [Category("INFRA")]
        [DefaultValue("")]
        public string CzlonPo
        {
            get { return czlonPo; }
            set { czlonPo = value ?? ""; Uniewaznij(); }
        }

        /// <summary>Ustawia słownik jednym wywołaniem.</summary>
        public void UstawKlaseDziedzinowa(string klasa, string plik, string przed, string po)
        {
            // Fields are set directly, so only one Uniewaznij and lookup runs instead of four
            // through the property setters.
            klasaDziedzinowa = klasa;
            plikDll = plik;
            czlonPrzed = przed ?? "";
            czlonPo = po ?? "";
            Uniewaznij();
        }

        /// <summary>Klucz pozycji dla kodu: człony rozdzielone znakiem nowej linii.</summary>
        public string DajKlucz(string kod)
        {
            // Empty members are left out. For example, with CzlonPrzed "A", code "17" and CzlonPo
            // "B" the key is A, separator, 17, separator, B. With an empty CzlonPrzed it becomes
            // 17, separator, B.
            string klucz = kod ?? "";
            if (czlonPrzed.Length > 0) klucz = czlonPrzed + KlasaDziedzinowa_Separator + klucz;
            if (czlonPo.Length > 0) klucz = klucz + KlasaDziedzinowa_Separator + czlonPo;
            return klucz;
        }

        private const char KlasaDziedzinowa_Separator = Infra.Standardy.KlasaDziedzinowa.SeparatorKlucza;

        /// <summary>Kod z klucza obiektu: bez członów przed i po, gdy klucz je zawiera.</summary>
        private string KodZKlucza(string klucz)
        {
            // Reverses DajKlucz. The prefix and suffix are removed only when they are set and
            // actually present, compared ordinally; any other key comes back unchanged as the
            // code.
            string k = klucz ?? "";
            string przed = czlonPrzed + KlasaDziedzinowa_Separator;
            string po = KlasaDziedzinowa_Separator + czlonPo;
            if (czlonPrzed.Length > 0 && k.StartsWith(przed, StringComparison.Ordinal)) k = k.Substring(przed.Length);
            if (czlonPo.Length > 0 && k.EndsWith(po, StringComparison.Ordinal)) k = k.Substring(0, k.Length - po.Length);
            return k;
        }

        private IKlasaDziedzinowa Wzorzec
        {
            // Asked of LadowanieKlasDziedzinowych on every read; callers treat null as "no
            // dictionary" and show an empty description.
            get { return LadowanieKlasDziedzinowych.DajWzorzec(klasaDziedzinowa, plikDll); }
        }

        /// <summary>Obiekt słownika wskazany kodem; null, gdy kod jest pusty albo nie wskazuje pozycji.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IKlasaDziedzinowa Wartosc
        {
            get
            {
                if (!wartoscAktualna) Odswiez();
                return wartosc;
            }
            set
            {
                if (value == null)
                {
                    // Setting the text fires TxtKod_TextChanged, which clears wartoscAktualna, so
                    // the cache fields are written only after the text.
                    txtKod.Text = "";
                    wartosc = null;
                    wartoscAktualna = true;
                    PokazOpis("");
                    return;
                }
                // The given object is cached as it is, without a lookup; only its description is
                // fetched, through DajOpis.
                string kod = KodZKlucza(value.I_DajKlucz());
                txtKod.Text = kod;
                wartosc = value;
                wartoscAktualna = true;
                PokazOpis(DajOpis(kod));
            }
        }

        /// <summary>Kod w polu.</summary>
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get { return txtKod.Text; }
            set
            {
                // The text change marks the cache stale, and Odswiez then looks the code up
                // immediately, even before a handle exists.
                txtKod.Text = value;
                Odswiez();
            }
        }

        /// <summary>Opis wskazanej pozycji (jak pokazany).</summary>
        [Browsable(false)]
        public string Opis
        {
            get { return lblOpis.Text; }
        }

        /// <summary>
        /// Nazwa wskazanej pozycji (jej opis); przypisanie ustawia nazwę pola w komunikatach
        /// (_NazwaPola), jak w starszych designerach.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string _Nazwa
        {
            get
            {
                if (!wartoscAktualna) Odswiez();
                return lblOpis.Text;
            }
            set { _NazwaPola = value; }
        }

        private void Uniewaznij()
        {
            wartoscAktualna = false;
            // Without a handle, or in the designer, the lookup is left to Wartosc, TxtKod_Leave or
            // OnHandleCreated.
            if (IsHandleCreated && !DesignMode) Odswiez();
        }

        /// <summary>Odszukuje obiekt i opis dla bieżącego kodu.</summary>
        private void Odswiez()
        {
            // The flag is set and the cache emptied first, so every early return leaves a null
            // value with an empty description.
            wartoscAktualna = true;
            wartosc = null;
            string kod = txtKod.Text;
            if (DesignMode || string.IsNullOrEmpty(kod))
            {
                PokazOpis("");
                return;
            }
            IKlasaDziedzinowa wzorzec = Wzorzec;
            if (wzorzec == null)
            {
                PokazOpis("");
                return;
            }
            string klucz = DajKlucz(kod);
            // Any exception from the dictionary counts as "no such item".
            try { wartosc = wzorzec.I_PobierzObiekt(klucz); }
            catch (Exception) { wartosc = null; }
            // The description is fetched only when an object was found, with a second call using
            // the same key.
            PokazOpis(wartosc == null ? "" : DajOpis(kod));
        }

        private string DajOpis(string kod)
        {
            IKlasaDziedzinowa wzorzec = Wzorzec;
            if (wzorzec == null) return "";
            // A null result or an exception both give an empty description.
            try { return wzorzec.I_PobierzOpis(DajKlucz(kod)) ?? ""; }
            catch (Exception) { return ""; }
        }

        private void PokazOpis(string opis)
        {
            lblOpis.Text = opis ?? "";
            // The tooltip on the code box shows the description only for the Ikona side, where
            // UlozKontrolki hides the label; passing null removes the tooltip.
            podpowiedz.SetToolTip(txtKod, stronaOpisu == StronaWyswietlania.Ikona ? lblOpis.Text : null);
        }

        // ----------------------------------------------------------------
        // ------------------------ właściwości pola ----------------------
        // ----------------------------------------------------------------

        [Category("INFRA")]
        [DefaultValue(32767)]
        public int MaxLength
        {
            get { return txtKod.MaxLength; }
            set { txtKod.MaxLength = value; }
        }

        [Category("INFRA")]
        [DefaultValue("")]
        public string EditMask
        {
            get { return txtKod.EditMask; }
            set { txtKod.EditMask = value; }
        }

        /// <summary>True - EditMask podawana w formacie INFRA.</summary>
        [Category("INFRA")]
        [DefaultValue(false)]
        public bool _MaskaInfra
        {
            get { return txtKod._MaskaINFRA; }
            set { txtKod._MaskaINFRA = value; }
        }

        [Browsable(false)]
        public MaskInfo MaskInfo
        {
            get { return txtKod.MaskInfo; }
        }

        [Category("INFRA")]
        [DefaultValue(CharacterCasing.Normal)]
        public CharacterCasing CharacterCasing
        {
            get { return txtKod.CharacterCasing; }
            set { txtKod.CharacterCasing = value; }
        }

        /// <summary>Kod do zapisu w bazie albo null dla pustego pola.</summary>
        [Category("INFRA")]
        public string NullText
        {
            get { return txtKod.NullText; }
            // Assignment goes through Text, so the code is looked up at once; the getter reads the
            // inner box's NullText.
            set { Text = value; }
        }

        [Category("INFRA")]
        public Color EditorBackColor
        {
            get { return txtKod.BackColor; }
            set { txtKod.BackColor = value; }
        }

        /// <summary>True - ani kod, ani przycisk szukania nie zmieniają wartości.</summary>
        [Category("INFRA")]
        [DefaultValue(false)]
        public bool ReadOnly
        {
            get { return readOnly; }
            set
            {
                // Returning early on an unchanged value keeps ReadOnlyChanged from firing twice.
                if (readOnly == value) return;
                readOnly = value;
                // The code box becomes read-only if either flag is set. The button is disabled
                // only by ReadOnly, so ReadOnlyText still allows choosing by search.
                txtKod.ReadOnly = value || readOnlyText;
                btnSzukaj.Enabled = !value;
                if (ReadOnlyChanged != null) ReadOnlyChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>True - kodu nie da się wpisać, tylko wybrać przyciskiem szukania.</summary>
        [Category("INFRA")]
        [DefaultValue(false)]
        public bool ReadOnlyText
        {
            get { return readOnlyText; }
            set
            {
                readOnlyText = value;
                txtKod.ReadOnly = value || readOnly;
            }
        }

        [Category("INFRA")]
        [DefaultValue(true)]
        public bool Wymagane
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

        /// <summary>True - kod musi wskazywać istniejącą pozycję słownika.</summary>
        [Category("INFRA")]
        [DefaultValue(true)]
        public bool TylkoPoprawne
        {
            get { return tylkoPoprawne; }
            set { tylkoPoprawne = value; }
        }

        [Category("INFRA")]
        [DefaultValue(true)]
        public bool PokazujOpis
        {
            get { return pokazujOpis; }
            set { pokazujOpis = value; UlozKontrolki(); }
        }

        [Category("INFRA")]
        [DefaultValue(true)]
        public bool PokazujBledy
        {
            get { return bledy.Pokazuj; }
            set { bledy.Pokazuj = value; }
        }

        /// <summary>True - ukrycie lub pokazanie kontrolki usuwa pokazany błąd.</summary>
        [Category("INFRA")]
        [DefaultValue(true)]
        public bool CzyscBladPrzyZmianieWidocznosci
        {
            get { return czyscBladPrzyZmianieWidocznosci; }
            set { czyscBladPrzyZmianieWidocznosci = value; }
        }

        /// <summary>True - Wartosc zostaje także wtedy, gdy walidacja użytkownika zgłosiła błąd.</summary>
        [Category("INFRA")]
        [DefaultValue(false)]
        public bool PobierajWartoscMimoBleduCustomValidation
        {
            get { return pobierajWartoscMimoBledu; }
            set { pobierajWartoscMimoBledu = value; }
        }

        /// <summary>Szerokość opisu względem szerokości pola kodu.</summary>
        [Category("INFRA")]
        public decimal StosunekDlugosci
        {
            get { return stosunekDlugosci; }
            // Negative ratios are clamped to 0. In the side-by-side layout, 0 gives the code box
            // all the width left after the button and gaps, and the description gets 0.
            set { stosunekDlugosci = value < 0 ? 0 : value; UlozKontrolki(); }
        }

        [Category("INFRA")]
        public StronaWyswietlania StronaOpisu
        {
            get { return stronaOpisu; }
            // PokazOpis is called again so the tooltip follows a switch to or from Ikona.
            set { stronaOpisu = value; UlozKontrolki(); PokazOpis(lblOpis.Text); }
        }

        [Category("INFRA")]
        public StronaWyswietlania StronaBledow
        {
            get { return stronaBledow; }
            set { stronaBledow = value; bledy.Wyrownanie = WyrownanieIkony(value); }
        }

        /// <summary>
        /// Lewa and Przod put the error icon middle-left, Dol bottom-right, Gora and SkroconaGora
        /// top-right; every other side uses middle-right.
        /// </summary>
        private static ErrorIconAlignment WyrownanieIkony(StronaWyswietlania strona)
        {
            switch (strona)
            {
                case StronaWyswietlania.Lewa:
                case StronaWyswietlania.Przod: return ErrorIconAlignment.MiddleLeft;
                case StronaWyswietlania.Dol: return ErrorIconAlignment.BottomRight;
                case StronaWyswietlania.Gora:
                case StronaWyswietlania.SkroconaGora: return ErrorIconAlignment.TopRight;
                default: return ErrorIconAlignment.MiddleRight;
            }
        }

        // ----------------------------------------------------------------
        // ------------------------------ układ ---------------------------
        // ----------------------------------------------------------------

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            UlozKontrolki();
        }

        private void UlozKontrolki()
        {
            // Guards against calls that arrive before the constructor has created txtKod.
            if (txtKod == null) return;
            int w = ClientSize.Width, h = ClientSize.Height;
            // Preferred height, capped by the client height but at least 1. For example, a
            // preferred height of 23 gives 20 in a 20-pixel-high control, and 1 when the height is
            // 0.
            int hPola = Math.Min(txtKod.PreferredHeight, Math.Max(h, 1));
            bool opis = pokazujOpis && stronaOpisu != StronaWyswietlania.Ikona;
            lblOpis.Visible = opis;
            // PrawaCzyPoNab switches to two rows only when two field heights fit. With a field
            // height of 20, a height of 40 stacks the parts, while 39 keeps the description on the
            // right.
            bool pionowo = stronaOpisu == StronaWyswietlania.Dol || stronaOpisu == StronaWyswietlania.Gora
                || stronaOpisu == StronaWyswietlania.SkroconaGora || (stronaOpisu == StronaWyswietlania.PrawaCzyPoNab && h >= 2 * hPola);

            if (!opis || pionowo)
            {
                // The field goes to the bottom row when the description is above it (Gora,
                // SkroconaGora); otherwise it takes the top row.
                int yPola = opis && (stronaOpisu == StronaWyswietlania.Gora || stronaOpisu == StronaWyswietlania.SkroconaGora) ? h - hPola : 0;
                int wPola = opis || stosunekDlugosci == 0 ? w : (int)(w / (1 + stosunekDlugosci));
                if (!opis) wPola = w;
                // Without a description the code box fills the width minus the button and gap. For
                // example, w=300 gives 275 with the button at x=278. The width never drops below
                // 10.
                int wKodu = Math.Max(wPola - SzerokoscPrzycisku - Odstep, 10);
                // With a stacked description the code box uses the ratio split. For example, w=300
                // and ratio 2 give 300/3-25=75, with the button at x=78.
                if (opis && pionowo) wKodu = Math.Max((int)(w / (1 + stosunekDlugosci)) - SzerokoscPrzycisku - Odstep, 10);
                txtKod.SetBounds(0, yPola, wKodu, hPola);
                btnSzukaj.SetBounds(wKodu + Odstep, yPola, SzerokoscPrzycisku, hPola);
                if (opis)
                {
                    // The description takes the other row: below the field when the field is on
                    // top, at the top otherwise. Its height is at least one field height.
                    int yOpisu = yPola == 0 ? hPola : 0;
                    // SkroconaGora narrows the description to the width of the code box plus
                    // button; the other stacked sides use the full width.
                    int wOpisu = stronaOpisu == StronaWyswietlania.SkroconaGora ? wKodu + Odstep + SzerokoscPrzycisku : w;
                    lblOpis.SetBounds(0, yOpisu, wOpisu, Math.Max(h - hPola, hPola));
                }
                return;
            }

            // Side by side, the width left after the button and two gaps is split 1 :
            // StosunekDlugosci. For example, w=300 and ratio 2 give code (300-28)/3=90 and
            // description 300-90-28=182. On the right the label then starts at 118 and ends at
            // 300.
            int szerokoscKodu = Math.Max((int)((w - SzerokoscPrzycisku - 2 * Odstep) / (1 + stosunekDlugosci)), 10);
            int szerokoscOpisu = Math.Max(w - szerokoscKodu - SzerokoscPrzycisku - 2 * Odstep, 0);
            bool opisZLewej = stronaOpisu == StronaWyswietlania.Lewa || stronaOpisu == StronaWyswietlania.Przod;
            int x = 0;
            if (opisZLewej)
            {
                lblOpis.SetBounds(0, 0, szerokoscOpisu, hPola);
                x = szerokoscOpisu + Odstep;
            }
            txtKod.SetBounds(x, 0, szerokoscKodu, hPola);
            btnSzukaj.SetBounds(x + szerokoscKodu + Odstep, 0, SzerokoscPrzycisku, hPola);
            if (!opisZLewej)
                lblOpis.SetBounds(x + szerokoscKodu + SzerokoscPrzycisku + 2 * Odstep, 0, szerokoscOpisu, hPola);
        }

        // ----------------------------------------------------------------
        // ---------------------------- zdarzenia -------------------------
        // ----------------------------------------------------------------

        private void TxtKod_TextChanged(object sender, EventArgs e)
        {
            // Only marks the cache stale; the lookup is deferred. The user-error flag is reset
            // without clearing an error that is already shown, then OnTextChange and this
            // control's TextChanged are raised.
            wartoscAktualna = false;
            bladUzytkownika = false;
            ostatniaPozycjaKursora = txtKod.SelectionStart;
            if (OnTextChange != null) OnTextChange(this, EventArgs.Empty);
            base.OnTextChanged(EventArgs.Empty);
        }

        private void TxtKod_KeyDown(object sender, KeyEventArgs e)
        {
            // F3 starts a search unless ReadOnly is set; Handled keeps the text box from
            // processing the key.
            if (e.KeyCode == Keys.F3 && !readOnly)
            {
                e.Handled = true;
                WywolajSzukaj();
            }
        }

        private void TxtKod_Leave(object sender, EventArgs e)
        {
            ostatniaPozycjaKursora = txtKod.SelectionStart;
            // Leaving the code box after an edit refreshes the description right away.
            if (!wartoscAktualna) Odswiez();
        }

        private void WywolajSzukaj()
        {
            if (readOnly) return;
            // Handlers may set Wartosc or Text, which leaves the cache current; a lookup runs only
            // if it is still stale.
            if (OnSzukajClick != null) OnSzukajClick(this, EventArgs.Empty);
            if (!wartoscAktualna) Odswiez();
        }

        /// <summary>Ustawia kursor w polu kodu i zaznacza cały kod.</summary>
        public void SelectPoleTekstowe()
        {
            txtKod.Focus();
            txtKod.SelectAll();
        }

        /// <summary>Ustawia kursor w polu kodu i zaznacza podany fragment.</summary>
        public void SelectPoleTekstowe(int start, int dlugosc)
        {
            txtKod.Focus();
            txtKod.Select(start, dlugosc);
        }

        /// <summary>Wraca do edycji kodu w miejscu, w którym stał kursor.</summary>
        public void ResumeEditingInLastPosiition()
        {
            txtKod.Focus();
            // The saved caret is clamped to the current length, since the text may have become
            // shorter. For example, a saved position of 8 with 5 characters puts the caret at 5.
            txtKod.Select(Math.Min(ostatniaPozycjaKursora, txtKod.TextLength), 0);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // Disabling the control removes any error it shows.
            if (!Enabled) _ClearErrors();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (czyscBladPrzyZmianieWidocznosci) _ClearErrors();
            // The control is removed from and added back to the InfraFormExtender list of the form
            // it currently belongs to.
            WyrejestrujKontrolke();
            RejestrujKontrolke();
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            RejestrujKontrolke();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // Runs a lookup that Uniewaznij deferred because no handle existed yet.
            if (!wartoscAktualna && !DesignMode) Odswiez();
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            // Validation runs whenever focus leaves the whole control, so errors appear right
            // after editing.
            _IsOk();
        }

        // ----------------------------------------------------------------
        // --------------------------- walidacja --------------------------
        // ----------------------------------------------------------------

        /// <summary>Sprawdza kod: wymagalność, istnienie pozycji, walidacja użytkownika.</summary>
        public bool _IsOk()
        {
            _ClearErrors();
            // Read after _ClearErrors: clearing a previous user error marks the cache stale, so
            // this read looks the code up again instead of returning the dropped null.
            IKlasaDziedzinowa obiekt = Wartosc;
            // An empty code that is not required skips the existence check and goes on to user
            // validation with a null object. A non-empty code that is not found passes too when
            // TylkoPoprawne is false.
            if (string.IsNullOrEmpty(Text))
            {
                if (wymagane)
                {
                    bledy.Pokaz("Pole " + nazwaPola + " jest wymagane!", WskaznikBledow.Rodzaj.Wymagane);
                    return false;
                }
            }
            else if (tylkoPoprawne && obiekt == null)
            {
                bledy.Pokaz("Nie ma pozycji o kodzie " + Text + " w słowniku.", WskaznikBledow.Rodzaj.Blad);
                return false;
            }

            if (_CustomValidation == null) return true;
            CustomValidationEventArgs e = new CustomValidationEventArgs();
            e.Wartosc = obiekt;
            _CustomValidation(this, e);
            // A non-critical message is shown as information and still passes. A critical one
            // fails and, unless PobierajWartoscMimoBleduCustomValidation is set, empties the
            // cache, so Wartosc returns null until the next text change or _ClearErrors.
            if (e.ErrorMessage == "") return true;
            bledy.Pokaz(e.ErrorMessage, e.CriticalError ? WskaznikBledow.Rodzaj.Blad : WskaznikBledow.Rodzaj.Informacja);
            if (!e.CriticalError) return true;
            if (!pobierajWartoscMimoBledu)
            {
                wartosc = null;
                bladUzytkownika = true;
            }
            return false;
        }

        public void _ClearErrors()
        {
            bledy.Wyczysc();
            if (bladUzytkownika)
            {
                bladUzytkownika = false;
                // Clearing an error that dropped the value forces a new lookup on the next read of
                // Wartosc.
                wartoscAktualna = false;
            }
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
            // Skipped at design time, checked through both LicenseManager and DesignMode; any
            // exception from the extender is ignored.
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

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Removes the control from the form's list before disposing the error indicator
                // and tooltip it created; the child controls are disposed by the base class
                // through Controls.
                WyrejestrujKontrolke();
                bledy.Dispose();
                podpowiedz.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
