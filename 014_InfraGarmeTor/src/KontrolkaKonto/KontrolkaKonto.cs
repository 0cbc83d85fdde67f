/*
 * Edits a segmented ledger account number in a masked text box: the text is split into segments on
 * separator characters read from global parameters, and each segment becomes a Segment, stored in
 * segmenty under its position. Segment 0 is the synthetic account; each later one is checked
 * against its parent's definition and, where that names a dictionary, against that dictionary.
 * Every text edit defers WczytajKonto, UstawSegment and UstawBlad through BeginInvoke, in that
 * order: they rebuild the chain, move the mask and the name display to the segment under the
 * caret, and set the error icons. The field segment is the index of the segment being edited;
 * PrzygotujMaske, DajUzupelnioneKonto and the search button depend on it matching segmenty. _IsOk
 * checks the finished account against ksiegowalny, status and full-number rules. ZapiszKonta
 * inserts any account along the path that does not exist yet. The static upr is shared by all
 * instances and must be set before a runtime instance is constructed.
 */
using System;
using Infra.FrameworkExtensions.StringExtensions;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Infra.Standardy;
using Infra.Konwersje;
using Infra.Bazy;
using Infra.NFK;
using Infra.Bezpieczenstwo;
using Infra.Formy;
using Infra.GarmeTor.Refleksja;
using C1.Win.C1Input;
using System.Data;
using System.Runtime;

namespace Infra.GarmeTor.KontrolkaKonto
{
    [InitUpr]
    public partial class KontrolkaKonto : UserControl, IKontrolkaDoWalidacji, IDisposable
    {
        /// <summary>
        /// Icon of the error provider that UstawBlad last used; stays null until UstawBlad runs
        /// while the control is enabled.
        /// </summary>
        private System.Drawing.Icon ikona = null;

        #region IKontrolkaDoWalidacji

        /// <summary>
        /// Returns the icon chosen by the last UstawBlad call, so a form can show the same kind of
        /// marker (required, critical or info) as the control itself.
        /// </summary>
        public System.Drawing.Icon DajIkoneBledu()
        {
            return ikona;
        }

        #endregion

        #region publiczne zdarzenia (nie tylko dla Wtyczki)

        /// <summary>
        /// Declared without override, so it hides the inherited Control event. It is raised only
        /// from the deferred handler in txtKonto_TextChanged, after the segments and the error
        /// state are refreshed, and only while ZdarzenieTextChanged is true.
        /// </summary>
        [Browsable(true)]
        [EditorBrowsable]
        public event EventHandler TextChanged;

        /// <summary>
        /// Raised by UstawSegment with the parent segment's dictionary symbol and either the
        /// current segment's key or an empty key when the segment under the caret is not loaded.
        /// </summary>
        [Browsable(true)]
        [EditorBrowsable]
        public event AnalitykaEventHandler AnalitykaChanged;

        /// <summary>
        /// Called by UstawBlad only when blad is still empty; a non-empty ErrorMessage from the
        /// handler becomes blad, with CriticalError deciding which error provider shows it.
        /// </summary>
        public event ValidateControl _CustomValidation;

        /// <summary>
        /// Form that hosts the control. A freshly constructed control has no parent, so this is
        /// usually null after the constructor and is filled lazily in txtKonto_TextChanged.
        /// </summary>
        private Form f = null;

        #endregion

        #region prywatne pola

        //pole z aktualnym okresem
        private int okresO;

        /// <summary>
        /// Okres wczytywania pelnego konta. Zmiana okresu GC.Collect()
        /// </summary>
        private static DateTime CzasOstatniegoGCDateTime = DateTime.Now;

        /// <summary>
        /// Resolved segments keyed by position, 0 being the synthetic part. Definicja and
        /// AnalitykaKoncowaSySlow read keys Count-1 and Count-2, so they rely on the keys being
        /// contiguous from 0; UsunSegmenty keeps that by always dropping every key from a position
        /// upward.
        /// </summary>
        private Dictionary<int, Segment> segmenty = new Dictionary<int, Segment>();

        /// <summary>
        /// Backing field for segment, the index of the segment under edit.
        /// </summary>
        private int _segment = 0;

        /// <summary>
        /// Index of the segment being edited. PrzygotujMaske builds the mask for positions 0 to
        /// segment, and DajUzupelnioneKonto pads the segment at this index, so it must be changed
        /// together with the mask.
        /// </summary>
        private int segment
        {
            // Returns the stored index.
            get { return _segment; }
            // Only stores the value; it does not rebuild the mask.
            set
            {
                // Stores the index.
                _segment = value;
            }
        }

        /// <summary>
        /// True only when the last key seen by txtKonto_PreviewKeyDown was Tab.
        /// </summary>
        public bool tab = false;

        /// <summary>
        /// When true, _IsOk rejects a final account whose definitional row is not marked
        /// ksiegowalny.
        /// </summary>
        private bool _ksiegowalny = false;

        /// <summary>
        /// Status rule checked by _IsOk against statusDopisaniaInt; empty disables the check.
        /// </summary>
        private string _status = "";

        /// <summary>
        /// Backing field of WyswietlajNazwe; starts true, matching the designer layout that shows
        /// txtNazwa.
        /// </summary>
        private bool _nazwa = true;

        /// <summary>
        /// Required by default: an empty box gets the required error in UstawBlad.
        /// </summary>
        private bool _wymagane = true;

        /// <summary>
        /// Prefix for the message returned by _GetDialogBoxErrorMessage.
        /// </summary>
        private string _nazwaPola = "";

        /// <summary>
        /// The text is also used as a flag: UstawSegment compares it with the end-of-branch message
        /// to decide whether to strip a trailing separator.
        /// </summary>
        private string blad = ""; //komunikat bledu - obiektu niewymaganego

        /// <summary>
        /// Static, so assigning it through any instance or SetUprawnienia changes it for every
        /// KontrolkaKonto; the constructor and every Segment use it for the database connection.
        /// </summary>
        private static Uprawnienia upr = null;

        /// <summary>
        /// Cleared together with blad at the start of WczytajKonto and in _ClearErrors.
        /// </summary>
        private bool bladkrytyczny = false; //jezeli true - blad krytyczny - nie mozna zapisac formularza
        //komunikat sypie sie gdy bład na obiekcie występuje

        private string maska = "";

        /// <summary>
        /// Backing field of Syntetyka, the name of segment 0.
        /// </summary>
        private string _syntetyka = "";

        /// <summary>
        /// Backing field of AnalitykaKoncowa, the name of the last loaded segment.
        /// </summary>
        private string _analitykaKoncowa = "";

        /// <summary>
        /// Backing field of AnalitykaKoncowaSymbol; when empty, the getter falls back to
        /// SyntetykaSymbol.
        /// </summary>
        private string _analitykaKoncowaSymbol = "";

        /// <summary>
        /// One-shot skip: WczytajKonto sets it when a segment's parent has no definition, and the
        /// next WczytajKonto call returns at once and clears it.
        /// </summary>
        private bool pomin = false;

        /// <summary>
        /// Control whose Text mirrors Syntetyka; cleared when assigned.
        /// </summary>
        private Control _kontrolkaSyntetyka = null;

        /// <summary>
        /// Control whose Text mirrors AnalitykaKoncowa; cleared when assigned.
        /// </summary>
        private Control _kontrolkaAnalitykaKoncowa = null;

        /// <summary>
        /// Caret position captured on Backspace before the key is applied; UsunPrzedzielnik reads
        /// it after the deletion.
        /// </summary>
        private int sel;

        /// <summary>
        /// Parsed as an integer giving the digit count of the synthetic part, in the constructor
        /// and in PrzygotujMaske.
        /// </summary>
        private IParametr p02 = null;
        /// <summary>
        /// Its first character separates segments in XTPKOpis.Split, and it is inserted between
        /// segments when text is rebuilt.
        /// </summary>
        private IParametr p10 = null;
        /// <summary>
        /// Its first character opens a wrapped dictionary symbol; p30 closes it, as in
        /// WczytajPelneKonto's p20 + symbol + p30.
        /// </summary>
        private IParametr p20 = null;
        /// <summary>
        /// Closing character of a wrapped symbol; stripped from segment text before a dictionary
        /// lookup.
        /// </summary>
        private IParametr p30 = null;

        /// <summary>
        /// Conversion map from dictionary symbol to symbol; null until TablicaKonwersji is
        /// assigned, which AnalizujTabliceKonwersji handles by catching and returning empty.
        /// </summary>
        private Dictionary<string, string> _konw = null;
        /// <summary>
        /// Raw conversion text as last assigned.
        /// </summary>
        private string _tabKonw = "";

        /// <summary>
        /// Włączenia wyszukiwania po prefixie konta w dodaniu w złączeniu z segmentem TylkoKontaPelne
        /// </summary>
        private Zespol _zespolKont = Zespol.Brak;

        /// <summary>
        /// When true, _IsOk rejects an account whose last segment still has a definition, that is,
        /// one that still has branches below it.
        /// </summary>
        private bool _tylkoPelneNumeryKont = true;

        /// <summary>
        /// When true, a segment whose dictionary is SlownikZaslepka may hold the literal
        /// SlownikZaslepka text instead of a dictionary key, and ZapiszKonta refuses to run.
        /// </summary>
        private bool _kontoZZaslepka = false;

        /// <summary>
        /// Dictionary symbol treated as the placeholder, and also the literal text written into
        /// that segment.
        /// </summary>
        private string _slownikZaslepka = "";

        /// <summary>
        /// Backing field of ReadOnly.
        /// </summary>
        private bool _readOnly = false;

        #endregion

        #region publiczne pola

        /// <summary>
        /// Tablica konwersji. Pozwala zmienić f.e. KSIAZ|KG na KSIAZ|1. Jest to jednoznaczne wpisanie segmentu i danie wyniku WczytajPelneKonto
        /// </summary>
        [System.ComponentModel.Description("Tablica konwersji SYSLOW -> SYMBOL. Kazda linia to jedna konwersja. Postac: SySlow|Symbol. Przykład IDZ|K01. Wazne: Tylko jeden symbol na SySlow")]
        public string TablicaKonwersji
        {
            // Returns the raw text; the parsed map lives in _konw.
            get { return _tabKonw; }
            // Each assignment rebuilds the whole map, discarding earlier conversions.
            set
            {
                // Keeps the raw text for the getter.
                _tabKonw = value;
                // A new empty map replaces the old one.
                _konw = new Dictionary<string, string>();
                // Splitting on '\r' and '\n' separately turns a CRLF line end into an empty entry;
                // empty entries have no '|' and are skipped below.
                string[] konw = _tabKonw.Split(new[] { '\r', '\n' });
                // Each line is one conversion.
                foreach (string konwersja in konw)
                {
                    // A duplicate symbol makes Add throw; the catch swallows it, so the first line
                    // for a symbol wins.
                    try
                    {
                        // Only the first two parts are used: "IDZ|K01|x" maps IDZ to K01.
                        string[] k = konwersja.Split('|');
                        // Lines without a '|' are ignored.
                        if (k.Length > 1)
                            _konw.Add(k[0], k[1]);
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Primary Key slownika obiektu zaslepki
        /// </summary>
        [DefaultValue("")]
        public string SlownikZaslepka
        {
            // Returns the placeholder dictionary symbol.
            get { return _slownikZaslepka; }
            // Read at the time a segment is built, so existing segments keep their earlier lookup.
            set { _slownikZaslepka = value; }
        }

        /// <summary>
        /// Locks the text box and disables both buttons together, so neither search nor the
        /// full-name dialog can change or inspect a read-only value.
        /// </summary>
        [DefaultValue(false)]
        public bool ReadOnly
        {
            // Returns the stored flag.
            get { return _readOnly; }
            set
            {
                // The text box becomes read-only.
                txtKonto.ReadOnly = value;
                // The name button is disabled with the box.
                btnNazwa.Enabled = !value;
                // The search button is disabled with the box.
                btnSearch.Enabled = !value;
                // The flag is stored last.
                _readOnly = value;
            }
        }

        /// <summary>
        /// Enables the placeholder segment handling described at _kontoZZaslepka.
        /// </summary>
        [DefaultValue(false)]
        public bool KontoZZaslepka
        {
            // Returns the stored flag.
            get { return _kontoZZaslepka; }
            // Takes effect on the next segment load.
            set { _kontoZZaslepka = value; }
        }

        /// <summary>
        /// Used only in the multi-segment branch of _IsOk.
        /// </summary>
        [DefaultValue(true)]
        public bool TylkoPelneNumeryKont
        {
            // Returns the stored flag.
            get { return _tylkoPelneNumeryKont; }
            // Checked on the next _IsOk call.
            set { _tylkoPelneNumeryKont = value; }
        }

        /// <summary>
        /// Fixes the first digit of the synthetic part through PrzygotujMaske; changing it clears
        /// the entered account.
        /// </summary>
        [DefaultValue(Zespol.Brak)]
        public Zespol ZespolKont
        {
            // Returns the current group.
            get { return _zespolKont; }
            // The group is stored before clearing so the rebuilt mask uses it.
            set
            {
                // Stored before the clear below.
                _zespolKont = value;
                // In the designer p02 was never read, so PrzygotujMaske dereferences a null
                // parameter and throws; the catch keeps the property settable there.
                try
                {
                    // Drops segments and text and rebuilds the mask for the new group.
                    UsunKonto();
                }
                catch { }
            }
        }

        /// <summary>
        /// Set to true by the constructor; false suppresses only this control's TextChanged event,
        /// not the reload.
        /// </summary>
        [DefaultValue(true)]
        public bool ZdarzenieTextChanged { get; set; }

        /// <summary>
        /// When true, ZapiszKonta inserts nothing even for accounts that do not exist.
        /// </summary>
        [DefaultValue(false)]
        public bool BlokadaDopisywaniaKonta { get; set; }

        /// <summary>
        /// The assigned control is cleared immediately and afterwards receives every Syntetyka
        /// value.
        /// </summary>
        public Control KontrolkaSyntetyka
        {
            // Returns the mirror control.
            get { return _kontrolkaSyntetyka; }
            // The control is stored before its text is cleared.
            set
            {
                // Later Syntetyka assignments write to this control.
                _kontrolkaSyntetyka = value;
                if (value != null)
                    value.Text = "";
            }
        }

        /// <summary>
        /// Same mirroring as KontrolkaSyntetyka, for AnalitykaKoncowa.
        /// </summary>
        public Control KontrolkaAnalitykaKoncowa
        {
            // Returns the mirror control.
            get { return _kontrolkaAnalitykaKoncowa; }
            // The control is stored before its text is cleared.
            set
            {
                // Later AnalitykaKoncowa assignments write to this control.
                _kontrolkaAnalitykaKoncowa = value;
                if (value != null)
                    value.Text = "";
            }
        }

        /// <summary>
        /// Zwraca definicje konta. Taka jak w XKPOpis.
        /// </summary>
        public FKTPKDefinicjaKonta Definicja
        {
            // Definition held by the last loaded segment.
            get
            {
                // An empty dictionary gives key -1, which throws and yields null.
                try { return segmenty[segmenty.Count - 1].definicja; }
                catch { return null; }
            }
        }

        /// <summary>
        /// Name of segment 0, set by UstawSegment and pushed to KontrolkaSyntetyka.
        /// </summary>
        public string Syntetyka
        {
            // Returns the stored name.
            get { return _syntetyka; }
            // Every assignment is pushed to the mirror control.
            set
            {
                // Stored before the push.
                _syntetyka = value;
                if (KontrolkaSyntetyka != null)
                    KontrolkaSyntetyka.Text = value;
            }
        }

        /// <summary>
        /// Raw text of segment 0, set by UstawSegment; emptied when the caret is on an unloaded
        /// first segment.
        /// </summary>
        public string SyntetykaSymbol
        {
            // Plain auto-property.
            get;set;
        }

        /// <summary>
        /// Name of the last loaded segment, or the placeholder message; pushed to
        /// KontrolkaAnalitykaKoncowa.
        /// </summary>
        public string AnalitykaKoncowa
        {
            // Returns the stored name.
            get { return _analitykaKoncowa; }
            // Every assignment is pushed to the mirror control.
            set
            {
                // Stored before the push.
                _analitykaKoncowa = value;
                if (KontrolkaAnalitykaKoncowa != null)
                    KontrolkaAnalitykaKoncowa.Text = value;
            }
        }

        /// <summary>
        /// Raw text of the last segment; with only a synthetic account it reports the synthetic
        /// symbol instead.
        /// </summary>
        public string AnalitykaKoncowaSymbol
        {
            // Falls back when no analytic symbol is stored.
            get {
                // Null and empty both count as no analytic symbol.
                if (_analitykaKoncowaSymbol == null || _analitykaKoncowaSymbol == "")
                return SyntetykaSymbol;
                else
                    return _analitykaKoncowaSymbol;
            }
            // Accepts any value, including empty, which triggers the fallback.
            set
            {
                // Stored without checks.
                _analitykaKoncowaSymbol = value;
            }
        }

        /// <summary>
        /// Dictionary symbol of the segment before the last, which is the dictionary the last
        /// segment's key belongs to.
        /// </summary>
        public string AnalitykaKoncowaSySlow
        {
            // Empty when the lookup fails.
            get
            {
                // Guards the Count-2 lookup.
                try
                {
                    // With fewer than two segments the key is negative and the lookup throws.
                    return segmenty[segmenty.Count - 2].definicja.sySlow;
                }
                catch
                {
                    // No parent segment means no dictionary.
                    return "";
                }
            }
        }

        /// <summary>
        /// Zwraca rozszerzone konto opcjonalnei dodajac brakujace zera by spelnic wymagania OKresy dotyczace zapisu segmentow kont.
        /// </summary>
        public string Text
        {
            // Declared without override, so it hides Control.Text: code holding the control as a
            // Control reads the base property, not the account.
            get
            {
                // Same value as Konto.
                return Konto;
            }
            // Assigning goes through Konto, which loads or clears the account.
            set
            {
                // Routed through the Konto setter.
                Konto = value;
            }
        }

        /// <summary>
        /// Zwraca rozszerzone konto opcjonalnei dodajac brakujace zera by spelnic wymagania OKresy dotyczace zapisu segmentow kont.
        /// </summary>
        public string Konto
        {
            // The getter pads the text; it does not change the box.
            get
            {
                // Pads the segment under edit with zeros where the mask or a numeric dictionary
                // calls for it.
                return DajUzupelnioneKonto();
            }
            // Empty clears the control; anything else is loaded as a full account.
            set
            {
                // Null and empty both clear.
                if (string.IsNullOrEmpty(value))
                {
                    // UsunKonto can throw in the designer; the catch keeps assignment harmless
                    // there.
                    try
                    {
                        // Removes segments, text and extra mask parts.
                        UsunKonto();
                    }
                    catch { }
                }
                else
                {
                    // A failed load leaves the control empty instead of half filled.
                    try
                    {
                        // The string overload looks the account up and falls back to a temporary
                        // row when it is not found.
                        WczytajPelneKonto(value);
                    }
                    catch
                    {
                        // Clears after a failed load.
                        try
                        {
                            // Same clearing as the empty case.
                            UsunKonto();
                        }
                        catch { }
                    }
                }
            }
        }

        /// <summary>
        /// Backing for _ksiegowalny, used only by _IsOk.
        /// </summary>
        public bool Ksiegowalny
        {
            // Returns the stored flag.
            get { return _ksiegowalny; }
            // Only stores the value; no revalidation.
            set
            {
                // Stored for the next _IsOk call.
                _ksiegowalny = value;
            }
        }

        /// <summary>
        /// Wymagany status dopisania konta: liczba lub warunek z operatorem "<=", ">=", "=", "<", ">"
        /// 
        /// przykłady:
        /// "2" lub ">90" lub "<=50"
        /// </summary>
        public string Status
        {
            // Returns the raw rule text.
            get { return _status; }
            // Not parsed here; _IsOk parses it on every call.
            set { _status = value; }
        }

        /// <summary>
        /// Określa widzialność nazwy w kontrolce
        /// </summary>
        public bool WyswietlajNazwe
        {
            // Returns the current state.
            get { return _nazwa; }
            // Toggles the name column by resizing the percent columns: column 3 holds txtNazwa and
            // column 0 holds txtKonto.
            set
            {
                // No change means no relayout.
                if (value == _nazwa)
                    return;
                // Stored before the columns are resized.
                _nazwa = value;
                // Restores the designer split.
                if (value)
                {
                    // Name column back to 40 percent.
                    tlpTab.ColumnStyles[3].Width = 40f;
                    // Text column back to 60 percent.
                    tlpTab.ColumnStyles[0].Width = 60f;
                    // Name box shown again.
                    txtNazwa.Visible = true;
                }
                else
                {
                    // The name column collapses.
                    tlpTab.ColumnStyles[3].Width = 0f;
                    // The text box takes all the percent space.
                    tlpTab.ColumnStyles[0].Width = 100f;
                    // Hidden as well, so a zero-width box is not left in the tab layout.
                    txtNazwa.Visible = false;
                }
            }
        }

        /// <summary>
        /// Used by UstawBlad and _IsOk to decide whether empty text is an error.
        /// </summary>
        public bool Wymagane
        {
            // Returns the flag.
            get { return _wymagane; }
            // Stored without revalidating.
            set { _wymagane = value; }
        }

        /// <summary>
        /// Nazwa pola używana w komunikatach błędów
        /// </summary>
        public string NazwaPola
        {
            // Returns the field name.
            get { return _nazwaPola; }
            // Stored without checks.
            set { _nazwaPola = value; }
        }

        /// <summary>
        /// Instance view of the shared static permissions object.
        /// </summary>
        public Uprawnienia Uprawnienia
        {
            // Returns the shared value.
            get { return upr; }
            // Null is ignored so one control cannot clear the permissions for all others.
            set
            {
                // Only a non-null value replaces the shared object.
                if (value != null)
                    upr = value;
            }
        }

        /// <summary>
        /// BackColor otwierający dostęp do koloru edytora tekstu
        /// </summary>
        public Color EditorBackColor
        {
            // Reads the inner text box color, not the UserControl's.
            get { return txtKonto.BackColor; }
            // Writes the inner text box color.
            set { txtKonto.BackColor = value; }
        }

        /// <summary>
        /// Sets the shared permissions before any instance exists; unlike the property it also
        /// accepts null.
        /// </summary>
        public static void SetUprawnienia(Uprawnienia upr1)
        {
            // Static assignment seen by every instance.
            upr = upr1;
        }

        /// <summary>
        /// Dictionary symbol of the segment that failed its lookup in the last WczytajKonto; null
        /// if none failed with that data.
        /// </summary>
        public string OstatniBladBrakujacaAnalitykaSySlow { get; set; }

        /// <summary>
        /// Key that was not found in that dictionary.
        /// </summary>
        public string OstatniBladBrakujacaAnalitykaSyAnal { get; set; }

        /// <summary>
        /// Position of the failing segment in segmenty.
        /// </summary>
        public int? OstatniBladBrakujacaAnalitykaIndex { get; set; }

        #endregion

        #region delegate
        /// <summary>
        /// Signature of AnalitykaChanged.
        /// </summary>
        public delegate void AnalitykaEventHandler(object sender, AnalitykaEventArgs e);

        /// <summary>
        /// Carries the dictionary symbol of the parent segment and the key entered for the child,
        /// empty when the child is not loaded.
        /// </summary>
        public class AnalitykaEventArgs : EventArgs
        {
            /// <summary>
            /// Dictionary symbol of the parent segment.
            /// </summary>
            public string SySlow
            {
                // Returns the symbol.
                get { return _sySlow; }
                // Settable by handlers.
                set { _sySlow = value; }
            }

            /// <summary>
            /// Key of the current segment, or empty.
            /// </summary>
            public string Analityka
            {
                // Returns the key.
                get { return _analityka; }
                // Settable by handlers.
                set { _analityka = value; }
            }

            /// <summary>
            /// Defaults to empty.
            /// </summary>
            private string _sySlow = "";
            /// <summary>
            /// Defaults to empty.
            /// </summary>
            private string _analityka = "";

            /// <summary>
            /// Both values are stored as given; null is not replaced.
            /// </summary>
            public AnalitykaEventArgs(string sySlow, string analityka)
            {
                // Stored as given.
                _sySlow = sySlow;
                // Stored as given.
                _analityka = analityka;
            }
        }
        #endregion

        #region Segment
        /// <summary>
        /// One resolved position of the account. Construction queries the database; failure to find
        /// the entry raises ApplicationException with Data under the three keys below, or a
        /// different exception when a lookup returns null or the numeric retry cannot parse.
        /// </summary>
        internal class Segment
        {

            /// <summary>
            /// Data key for the dictionary symbol that was searched.
            /// </summary>
            public const string BladDaneSySlowKlucz = "SySlow";

            /// <summary>
            /// Data key for the key that was not found.
            /// </summary>
            public const string BladDaneSyAnalKlucz = "SyAnal";

            /// <summary>
            /// Data key for the segment's position.
            /// </summary>
            public const string BladDaneIndexAnalKlucz = "IndexAnal";

            #region pola

            /// <summary>
            /// Period used for every lookup.
            /// </summary>
            int okresO;
            /// <summary>
            /// Segment text as typed, possibly wrapped in p20 and p30.
            /// </summary>
            public string segment = "";
            /// <summary>
            /// Definition of what may follow this segment; null means the account has no further
            /// branches, which WczytajKonto and txtKonto_KeyPress report as an end-of-branch
            /// message.
            /// </summary>
            public FKTPKDefinicjaKonta definicja = null;
            /// <summary>
            /// Dictionary entry for the segment, or the definitional account when the segment is
            /// literal or a placeholder; NazwaSegmentu and ZapiszKonta read names from it.
            /// </summary>
            public IKlasaDziedzinowa obiekt = null;
            /// <summary>
            /// Account row whose attributes define this position; ZapiszKonta copies most of them
            /// into new accounts.
            /// </summary>
            public XTPKOpis kontoDefinicyjne = null;
            /// <summary>
            /// Position in segmenty, 0 for the synthetic part.
            /// </summary>
            public int index = 0;
            /// <summary>
            /// Segment at index - 1; null only for index 0.
            /// </summary>
            public Segment poprzedniSegment = null;

            #endregion

            #region konstruktor
            /// <summary>
            /// Opens the shared connection only if it was closed and closes it in finally only in
            /// that case, so an outer caller's open connection survives.
            /// </summary>
            public Segment(int okresO, int index, string segment, Segment poprzedniSegment, string p10, string p20, string p30, Uprawnienia upr, bool zaslepka, string slownikZaslepka)
            {

                // Stored before lookups so later segments can use it.
                this.okresO = okresO;

                // Assumes the connection must be closed unless it was already open.
                bool zamknij = true;
                // The finally below closes only a connection opened here.
                try
                {
                    // An open connection is left open afterwards.
                    if (upr.DajDostepBd().CzyOtwarta())
                        zamknij = false;
                    else
                        upr.DajDostepBd().OtworzPolaczenie();

                    // Text is stored even if a later lookup throws, though the caller discards the
                    // instance then.
                    this.segment = segment;

                    // Position recorded before the lookups.
                    this.index = index;
                    // Parent link used by the lookups below and by NazwaSegmentu.
                    this.poprzedniSegment = poprzedniSegment;
                    // The synthetic part is looked up directly by its text.
                    if (index == 0)
                    {
                        // Null when no such account exists; definicja and obiekt stay null then.
                        kontoDefinicyjne = XTPKOpis.DajObiekt(okresO, segment);
                        // Only a found row yields a definition.
                        if (kontoDefinicyjne != null)
                        {
                            // Definition keyed by the found row's own period and account.
                            definicja = FKTPKDefinicjaKonta.DajObiekt(kontoDefinicyjne.okresO, kontoDefinicyjne.konto);
                            // The account row itself serves as the object.
                            obiekt = kontoDefinicyjne;
                        }
                    }
                    else
                    {
                        // A parent without a dictionary makes the child a literal part: the
                        // definitional account is parent account + p10 + segment text.
                        if (poprzedniSegment.definicja.sySlow == "")
                        {
                            // Literal child looked up by its full account text.
                            kontoDefinicyjne = XTPKOpis.DajObiekt(okresO, poprzedniSegment.kontoDefinicyjne.konto + p10 + segment);
                            // The child's own definition, keyed by the found row.
                            definicja = FKTPKDefinicjaKonta.DajObiekt(kontoDefinicyjne.okresO, kontoDefinicyjne.konto);
                            // The account row serves as the object.
                            obiekt = kontoDefinicyjne;
                        }
                        else
                        {
                            // With a dictionary, every key shares one definitional account: parent
                            // account + p10 + dictionary symbol, tried bare first and then wrapped
                            // in p20 and p30.
                            try
                            {
                                // Bare symbol form.
                                kontoDefinicyjne = XTPKOpis.DajObiekt(okresO, poprzedniSegment.kontoDefinicyjne.konto + p10 + poprzedniSegment.definicja.sySlow);
                            }
                            catch
                            {
                            }
                            // The second form is tried only when the bare form found nothing.
                            if (kontoDefinicyjne == null)
                            {
                                // Wrapped symbol form.
                                try
                                {
                                    // Parent account + p10 + p20 + symbol + p30.
                                    kontoDefinicyjne = XTPKOpis.DajObiekt(okresO, poprzedniSegment.kontoDefinicyjne.konto + p10 + p20 + poprzedniSegment.definicja.sySlow + p30);
                                }
                                catch
                                {
                                }
                            }
                            // If neither form was found this dereference throws a
                            // non-ApplicationException, so WczytajKonto fails the segment without
                            // filling the OstatniBlad properties.
                            definicja = FKTPKDefinicjaKonta.DajObiekt(kontoDefinicyjne.okresO, kontoDefinicyjne.konto);
                            // Reflection helper used for the dictionary lookups below.
                            CntrlRefleksja c = new CntrlRefleksja(upr);
                            // A placeholder segment is not looked up in its dictionary.
                            if (zaslepka && poprzedniSegment.definicja.sySlow == slownikZaslepka)
                            {
                                // The definitional account stands in for the missing dictionary
                                // entry.
                                obiekt = kontoDefinicyjne;
                            }
                            else
                            {
                                // The key is the segment text with the p20 and p30 characters
                                // removed.
                                obiekt = c.DajObiekt(poprzedniSegment.definicja.sySlow, segment.Replace(p20, "").Replace(p30, ""), okresO);
                            }
                            // Retry or fail when the dictionary has no such key.
                            if (obiekt == null)
                            {
                                // For numeric symbols the key is normalised through an integer, so
                                // "007" is retried as "7"; non-digit text throws FormatException
                                // from Parse.
                                if (poprzedniSegment.definicja.typSymb == 'N')
                                {
                                    // Dictionary symbol for the retry and the error data.
                                    string sy = poprzedniSegment.definicja.sySlow;
                                    // Normalised numeric key.
                                    string s = Int32.Parse((segment.Replace(p20, "").Replace(p30, ""))).ToString();
                                    // Second lookup with that key.
                                    obiekt = c.DajObiekt(sy, s, okresO);
                                    // Still not found: the error carries the normalised key.
                                    if (obiekt == null)
                                    {
                                        // The Data entries let WczytajKonto report which
                                        // dictionary, key and position failed.
                                        var e = new ApplicationException("Nie odnaleziono obiektu: " + sy + " " + s);
                                        // Dictionary symbol.
                                        e.Data.Add(BladDaneSySlowKlucz, sy);
                                        // Normalised key.
                                        e.Data.Add(BladDaneSyAnalKlucz, s);
                                        // Position of the segment.
                                        e.Data.Add(BladDaneIndexAnalKlucz, index);
                                        // Raised to WczytajKonto.
                                        throw e;
                                    }
                                }
                                else
                                {
                                    // Non-numeric symbols get no retry; the raw stripped key is
                                    // reported.
                                    var e = new ApplicationException("Nie odnaleziono obiektu: " + poprzedniSegment.definicja.sySlow + " " + segment.Replace(p20, "").Replace(p30, ""));
                                    // Dictionary symbol.
                                    e.Data.Add(BladDaneSySlowKlucz, poprzedniSegment.definicja.sySlow);
                                    // Stripped key.
                                    e.Data.Add(BladDaneSyAnalKlucz, segment.Replace(p20, "").Replace(p30, ""));
                                    // Position of the segment.
                                    e.Data.Add(BladDaneIndexAnalKlucz, index);
                                    // Raised to WczytajKonto.
                                    throw e;
                                }
                            }
                        }
                    }
                }
                finally
                {
                    // Closes only a connection opened by this constructor.
                    if (zamknij)
                        upr.DajDostepBd().ZamknijPolaczenie();
                }
            }
            #endregion

            /// <summary>
            /// Name shown in txtNazwa and used for Syntetyka, AnalitykaKoncowa and the full-name
            /// rows.
            /// </summary>
            public string NazwaSegmentu
            {
                // Chooses between the account name and the dictionary short name.
                get
                {
                    // Synthetic and literal segments use the account row's name; dictionary
                    // segments use the entry's short name.
                    if (index == 0) //syntetyka
                        return kontoDefinicyjne.nzKonta;
                    else
                        if (poprzedniSegment.definicja.sySlow == "")
                            return kontoDefinicyjne.nzKonta;
                        else
                            return ((INazwaSkr)obiekt).DajNazweSkr();
                }
            }
        }
        #endregion

        /// <summary>
        /// -1 makes the other constructor take the company's current period.
        /// </summary>
        public KontrolkaKonto()
            : this(-1)
        {
        }

        /// <summary>
        /// Reads the separator and length parameters for the period and sets the initial mask.
        /// Outside design mode the static upr is used before the try, so permissions must be set
        /// first.
        /// </summary>
        public KontrolkaKonto(int _okresO)
        {

            // Builds the child controls before anything touches txtKonto.
            InitializeComponent();
            // Raises TextChanged by default.
            ZdarzenieTextChanged = true;

            // Usually null here, since the new control has no parent yet.
            f = this.FindForm();

            // A fresh dictionary for this instance.
            segmenty = new Dictionary<int, Segment>();
            // In the designer no parameters are read, so p02 to p30 stay null and mask-building
            // code throws; the other entry points guard on the same check or catch.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode)
                return;

            // A negative argument selects the company's current period.
            if (_okresO < 0)
                this.okresO = CntrlXOkresy.okresFirmy.okresO;
            else
                this.okresO = _okresO;
            // Reflection helper used to read global parameters.
            CntrlRefleksja r = new CntrlRefleksja();
            // Dereferences the static permissions before the try.
            DostepBd db = upr.DajDostepBd();
            // Remembers whether the connection was already open so it is left that way.
            bool zamknijPolaczenie = !db.CzyOtwarta();
            // Any failure below leaves the parameters partly null.
            try
            {
                // Opens the connection for the parameter reads.
                db.OtworzPolaczenie();
                // Digit count of the synthetic part.
                p02 = r.DajParametr("NFK.dll", "Infra.NFK.FKParGlob", "02DlSynt", okresO);
                // Segment separator.
                p10 = r.DajParametr("NFK.dll", "Infra.NFK.FKParGlob", "10ZnakR", okresO);
                // Opening character of wrapped symbols.
                p20 = r.DajParametr("NFK.dll", "Infra.NFK.FKParGlob", "20ZnakSOtw", okresO);
                // Closing character of wrapped symbols.
                p30 = r.DajParametr("NFK.dll", "Infra.NFK.FKParGlob", "30ZnakSZam", okresO);

                // '9' is an optional digit in MaskedTextBox, so a value of 3 gives "999";
                // PrzygotujMaske later switches to required '0' digits.
                maska = "".PadLeft(Int32.Parse(p02.DajWartosc()), '9');

                // Initial mask for the synthetic part.
                txtKonto.Mask = maska;
            }
            catch
            {
                // On any failure the constructor returns quietly with the mask not set.
                return;
            }
            finally
            {
                // Closes only a connection opened here.
                if (zamknijPolaczenie)
                    db.ZamknijPolaczenie();
            }
        }

        #region publiczne metody

        /// <summary>
        /// Backspace is handled after the key has been applied: the caret is saved now and
        /// UsunPrzedzielnik runs from the message queue once the box shows the deletion.
        /// </summary>
        private void txtKonto_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Exceptions here are swallowed.
            try
            {
                // Only Backspace triggers the separator handling.
                if (e.KeyCode == Keys.Back)
                {
                    // Caret before the deletion.
                    sel = txtKonto.SelectionStart;
                    // Queued so it runs after the key is processed.
                    this.BeginInvoke(new MethodInvoker(() =>
                    {
                        // Checks whether a separator was involved and cuts the account back.
                        UsunPrzedzielnik();
                    }));
                }
                // Records whether Tab was pressed.
                if (e.KeyCode == Keys.Tab)
                    tab = true;
                else
                    tab = false;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Metoda szukania konta
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Refreshes segment from the caret first, so the search is for the segment the user is
            // in.
            UstawSegment();
            // In the synthetic part the search covers whole accounts.
            if (segment == 0)
            {
                // Helper for the search dialogs.
                CntrlRefleksja r = new CntrlRefleksja(upr);
                // Stays null when the dialog is cancelled.
                XTPKOpis konto = null;
                // With a fixed group the search is limited to accounts starting with the first
                // typed character, by appending the "%" wildcard.
                if (_zespolKont == Zespol.Brak)
                    konto = r.WczytajKonto(_status, this.FindForm());
                else
                    konto = r.WczytajKonto(txtKonto.Text[0] + "%", _status, this.FindForm());
                // A null result from a cancelled dialog is ignored by this overload.
                WczytajPelneKonto(konto);
            }
            else
            {
                // Parent of the segment being searched.
                Segment prevKonto = segmenty[segment - 1];
                // Literal parent: searches accounts by the synthetic part as a prefix.
                if (prevKonto.definicja.sySlow == "")
                {
                    // First element of the split, the synthetic part.
                    string xx = XTPKOpis.Split(txtKonto.Text.ToString(), p10.DajWartosc()[0], p20.DajWartosc()[0], p30.DajWartosc()[0])[0];

                    // Helper for the search dialog.
                    CntrlRefleksja r = new CntrlRefleksja(upr);
                    // Prefix search with "%" and the status rule.
                    XTPKOpis konto = r.WczytajKonto(xx + "%", _status, this.FindForm());
                    // A null result is ignored.
                    WczytajPelneKonto(konto);
                }
                else
                {
                    // Helper for the dictionary search.
                    CntrlRefleksja r = new CntrlRefleksja(upr);

                    // Dictionary parent: opens that dictionary's search instead of the account
                    // search.
                    IKlasaDziedzinowa obiekt = r.DajObiektSzukanie(prevKonto.definicja.sySlow, this.FindForm());
                    // Null means no entry was chosen.
                    if (obiekt != null)
                    {
                        // Current segments as typed.
                        string[] krotariusz = XTPKOpis.Split(txtKonto.Text.ToString(), p10.DajWartosc()[0], p20.DajWartosc()[0], p30.DajWartosc()[0]);
                        // Rebuilt prefix for the new key.
                        string kontoNowe = "";
                        // For segment 2 this builds "s0" + p10 + "s1" + p10, then the chosen key
                        // is appended, replacing whatever the current segment held.
                        for (int i = 0; i < segment; i++)
                        {
                            // Segment text as typed.
                            kontoNowe += krotariusz[i];
                            // Separator after each kept segment.
                            if (i < segment)
                                kontoNowe += p10.DajWartosc();
                        }
                        // Key of the chosen entry.
                        kontoNowe += obiekt.I_DajKlucz();
                        // Triggers TextChanged, which also queues a deferred reload.
                        txtKonto.Text = kontoNowe;
                        // Caret at the end so WczytajKonto keeps the whole text.
                        txtKonto.SelectionStart = txtKonto.Text.Length;
                        // Synchronous reload of the segments.
                        WczytajKonto();
                        // Error icons for the new value.
                        UstawBlad();
                        // Name display for the new value.
                        UstawSegment();
                        // Focus back to the box.
                        txtKonto.Select();
                    }
                }
            }
            // Focus returns to the text box in every branch.
            txtKonto.Select();           
        }

        /// <summary>
        /// Re-registers on each visibility change; RejestrujKontrolke removes before adding, so
        /// repeats do not duplicate the entry.
        /// </summary>
        private void KontrolkaKonto_VisibleChanged(object sender, EventArgs e)
        {
            // Form validation list update.
            RejestrujKontrolke();
        }

        /// <summary>
        /// Deferred so the caret position after the click has been applied is the one used.
        /// </summary>
        private void txtKonto_Click(object sender, EventArgs e)
        {
            // Runs after the click message.
            this.BeginInvoke(new MethodInvoker(() =>
            {
                // Picks the segment under the new caret.
                UstawSegment();
            }));
        }

        /// <summary>
        /// Deferred like the click handler; both the queuing and the deferred call swallow
        /// exceptions.
        /// </summary>
        private void txtKonto_Enter(object sender, EventArgs e)
        {
            // BeginInvoke failures are ignored.
            try
            {
                // Runs after focus has settled.
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    // UstawSegment failures are ignored.
                    try
                    {
                        // Picks the segment under the caret.
                        UstawSegment();
                    }
                    catch { }
                }));
            }
            catch { }
        }

        /// <summary>
        /// Shows the dialog with the full compound name, one row per level up to the segment under
        /// edit.
        /// </summary>
        private void btnNazwa_Click(object sender, EventArgs e)
        {

            // Null when any level cannot be resolved.
            DataTable nadrzaedne = DajKontaNadrzedne();
            // Unresolved account: message instead of the dialog.
            if (nadrzaedne == null)
            {
                // Informs the user that the full name is unavailable.
                OknaDialogowe.AsteriskSzablon("Błędne konto. Nazwa pełna niedostępna");
                // No dialog for an unresolved account.
                return;
            }
            // Helper for the dialog.
            CntrlRefleksja r = new CntrlRefleksja(upr);
            // Shows the rows built above.
            r.NazwaPelnaKonta(this.FindForm(),nadrzaedne);
            // Focus back to the box.
            txtKonto.Select();
        }

        /// <summary>
        /// Builds rows for segments 0 to segment, each with the cumulative account text and that
        /// segment's name: for "201", "05" with segment 1 the rows are "201" and "201" + p10 +
        /// "05". Any missing segment or text part returns null.
        /// </summary>
        public DataTable DajKontaNadrzedne()
        {
            // Segment of the current row.
            Segment s = null;
            // Result table with columns N, Konto and Nazwa.
            DataTable kontaNadrzedne = new DataTable();
            // Parts as typed; indexed in parallel with segmenty.
            string[] krotarusz = XTPKOpis.Split(txtKonto.Text, p10.DajWartosc()[0], p20.DajWartosc()[0], p30.DajWartosc()[0]);
            // Cumulative account text.
            string kontoNow = "";
            // Column N is always filled with an empty string.
            kontaNadrzedne.Columns.Add("N", typeof(string));
            // Cumulative account text.
            kontaNadrzedne.Columns.Add("Konto", typeof(string));
            // Segment name.
            kontaNadrzedne.Columns.Add("Nazwa", typeof(string));

            // A missing key or part returns null.
            try
            {
                // Inclusive: the segment under edit is included.
                for (int i = 0; i <= segment; i++)
                {
                    // Throws when the segment is not loaded.
                    s = segmenty[i];
                    // Separator only between parts.
                    if (kontoNow != "")
                        kontoNow += p10.DajWartosc();
                    // Appends this segment's text.
                    kontoNow += krotarusz[i];
                    // One row per level.
                    kontaNadrzedne.Rows.Add(new object[3] { "", kontoNow, s.NazwaSegmentu });
                }
            }
            catch
            {
                // Signals an unresolved account to the caller.
                return null;
            }
            // One row per level.
            return kontaNadrzedne;


        }


        #endregion

        #region zdarzenia najistotniejsze txtKonto
        /// <summary>
        /// Typing the separator completes the current segment: the segment is padded, and if it is
        /// resolved the mask moves on to the next segment or the account is completed from the
        /// conversion table or placeholder.
        /// </summary>
        private void txtKonto_KeyPress(object sender, KeyPressEventArgs e)
        {

            // Parameters are null in the designer.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode)
                return;
            // All failures are swallowed.
            try
            {
                // Only the separator character moves on.
                if ((e.KeyChar == p10.DajWartosc()[0]))
                {
                    // Pads the current segment and reloads if the padding changed the text.
                    UzupelnijKonto();
                    // Nothing to advance from when the current segment is not loaded.
                    if (segment >= segmenty.Count)
                    {
                        // Nothing to advance from.
                        return;
                    }
                    // Segment being completed.
                    Segment s = segmenty[segment];
                    // No definition means no child segments may follow; shown as a non-critical
                    // message.
                    if (s.definicja == null)
                    {
                        // UstawSegment recognises this text and strips a trailing separator.
                        blad = "Nie ma dalszych rozgałęzień w drzewie tego konta";
                        // Shown as info, not as a blocking error.
                        bladkrytyczny = false;
                        // Shows the message at once.
                        UstawBlad();
                        // The mask is not extended.
                        return;
                    }
                    // Only a resolved segment lets the mask grow.
                    if (s.obiekt != null)
                    {
                        // Setting Mask moves the caret, so it is saved here and restored below.
                        int selectionStart = txtKonto.SelectionStart;
                        // Incremented before PrzygotujMaske so the new mask includes the next
                        // segment's picture.
                        segment++;
                        // Mask now covers the next segment.
                        txtKonto.Mask = PrzygotujMaske();
                        // Caret restored after the mask change.
                        txtKonto.SelectionStart = selectionStart;

                        // A conversion entry for this segment's dictionary fills the next segment
                        // automatically.
                        string konwersja = AnalizujTabliceKonwersji(s);
                        // Empty means no conversion for this dictionary.
                        if (konwersja != "")
                        {
                            // Prefix of every completed segment.
                            string k = "";
                            // Builds every completed segment followed by p10, for example "s0" +
                            // p10 + "s1" + p10 when segment is now 2.
                            for (int i = 0; i < segment; i++)
                            {
                                // Segment text as loaded.
                                k += segmenty[i].segment;
                                // Separator after each segment.
                                k += p10.DajWartosc();
                            }

                            // The symbol is wrapped in p20 and p30 when the definition picture
                            // contains p20.
                            if (s.definicja.obraz.Contains(p20.DajWartosc()))
                                WczytajPelneKonto(k + p20.DajWartosc() + konwersja + p30.DajWartosc());
                            else
                                WczytajPelneKonto(k + konwersja);
                        }
                        else
                            if (KontoZZaslepka && s.definicja.sySlow == SlownikZaslepka)
                            {
                                // Prefix of every completed segment.
                                string k = "";
                                // Same prefix building as for conversions.
                                for (int i = 0; i < segment; i++)
                                {
                                    // Segment text as loaded.
                                    k += segmenty[i].segment;
                                    // Separator after each segment.
                                    k += p10.DajWartosc();
                                }

                                // Wrapped form when the picture contains p20.
                                if (s.definicja.obraz.Contains(p20.DajWartosc()))
                                    WczytajPelneKonto(k + p20.DajWartosc() + SlownikZaslepka + p30.DajWartosc());
                                else
                                    WczytajPelneKonto(k + SlownikZaslepka);
                            }
                    }
                }
                // Queues an empty callback.
                this.BeginInvoke(new MethodInvoker(() =>
                {
                }));
            }

            catch
            {
            }
        }

        /// <summary>
        /// Every text change queues the reload through BeginInvoke, so it runs after the edit has
        /// finished and after other queued UI work.
        /// </summary>
        private void txtKonto_TextChanged(object sender, EventArgs e)
        {
            // Parameters are null in the designer.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode)
                return;
            // Exceptions from queuing are swallowed.
            try
            {
                // The form is looked up only once a parent exists.
                if (Parent != null)
                    //set znajdowania parenta dla usera
                    if (f == null)
                        //pozycja musi byc wlasnie tutaj
                        f = this.FindForm();

                // Nothing is queued until a form is found.
                if (f != null)
                {
                    // Reading Handle creates the form's window handle if it does not exist yet.
                    IntPtr ip2 = f.Handle;
                    // The two branches differ only in raising this control's TextChanged.
                    if (ZdarzenieTextChanged)
                        this.BeginInvoke(new MethodInvoker(() =>
                        {
                            // Segments first, since UstawSegment reads them for names.
                            WczytajKonto();
                            // Names and symbols after the reload.
                            UstawSegment();
                            // Error icons last, after blad has been set by the reload.
                            UstawBlad();
                            // Raised only after the state is consistent.
                            if (TextChanged != null)
                                TextChanged(this, new EventArgs());
                        }));
                    else
                        this.BeginInvoke(new MethodInvoker(() =>
                        {
                            // Same sequence without the event.
                            WczytajKonto();
                            // Names and symbols after the reload.
                            UstawSegment();
                            // Error icons last.
                            UstawBlad();
                        }));
                }
            }
            catch
            {
            }
        }
        #endregion

        #region Private
        /// <summary>
        /// Clears the account: segments, index, text and mask.
        /// </summary>
        private void UsunKonto()
        {
            // Forgets all resolved segments.
            segmenty.Clear();
            // Reset before PrzygotujMaske so the mask covers only the synthetic part.
            segment = 0;
            if (txtKonto != null)
                txtKonto.Text = "";
            // Mask for the synthetic part only.
            txtKonto.Mask = PrzygotujMaske();
        }

        /// <summary>
        /// Finds the segment under the caret, sets segment, shows that segment's name and refreshes
        /// Syntetyka, AnalitykaKoncowa and their symbols.
        /// </summary>
        private void UstawSegment()
        {
            // Working copy of the text.
            string t = txtKonto.Text.ToString();
            // After an end-of-branch message a typed trailing separator is removed from the box.
            if (blad == "Nie ma dalszych rozgałęzień w drzewie tego konta" && txtKonto.Text.EndsWith(p10.DajWartosc()))
            {
                // Drops the trailing separator.
                if (txtKonto.Text.Length > 0)
                    txtKonto.Text = txtKonto.Text.Substring(0, txtKonto.Text.Length - 1);
                // Split uses the shortened text.
                t = txtKonto.Text.ToString();
            }

            // Parts as typed.
            string[] krotariusz = XTPKOpis.Split(t, p10.DajWartosc()[0], p20.DajWartosc()[0], p30.DajWartosc()[0]);
            // Caret clamped to the text length.
            int p = Math.Min(txtKonto.SelectionStart, txtKonto.Text.Length);
            // Cumulative length including one separator per part.
            int dlugosc = 0;
            // Declared outside the loop because it is used afterwards.
            int i = 0;
            // Each part counts its length plus one for the following separator. For "201", "05",
            // "3" with the caret at 5 the totals are 4 then 7, so i is 1.
            for (i = 0; i < krotariusz.Length; i++)
            {
                // Adds the part and its separator.
                dlugosc += krotariusz[i].Length + 1;
                // Stops at the part that contains the caret.
                if (dlugosc > p) break;
            }

            // A caret past every part selects the last part; i itself keeps the loop value and is
            // what the lookups below use.
            segment = (krotariusz.Length == i) ? i - 1 : i;

            // Set when the segment at i is not loaded.
            bool segmentNieZnaleziony = false;
            // A failed lookup counts as not loaded.
            try
            {
                // Loaded segment: show its name and update the summary properties.
                if (segmenty.ContainsKey(i))
                {
                    // Segment whose name is shown.
                    Segment s;

                    // Segment at the caret.
                    s = segmenty[i];

                    // The placeholder segment gets a fixed message instead of a lookup.
                    if (KontoZZaslepka && SlownikZaslepka == s.segment)
                        txtNazwa.Text = "Segment wypełniany w późniejszym terminie";
                    else
                    {
                        // Name from the account row or the dictionary entry.
                        txtNazwa.Text = s.NazwaSegmentu;
                        // Only analytic segments report to AnalitykaChanged.
                        if (i > 0)
                        {
                            // Parent of the segment at the caret.
                            Segment pozniejszy = segmenty[i - 1];
                            // AnalitykaChanged is raised with the dictionary symbol of the parent
                            // segment first and the current segment's key second.
                            if (AnalitykaChanged != null && pozniejszy.definicja != null)
                                if (pozniejszy.definicja.sySlow != "")
                                    AnalitykaChanged(this, new AnalitykaEventArgs(pozniejszy.definicja.sySlow, s.obiekt.I_DajKlucz()));
                        }

                    }

                    // Summary properties are refreshed from the first and last loaded segments
                    // regardless of where the caret is.
                    if (segmenty.Count >= 1)
                    {
                        // First segment.
                        s = segmenty[0];
                        // Pushed to the mirror control as well.
                        Syntetyka = s.NazwaSegmentu;
                        // Raw synthetic text.
                        SyntetykaSymbol = s.segment;

                        // An analytic summary exists only with more than one segment.
                        if (segmenty.Count > 1)
                        {
                            // Last loaded segment.
                            s = segmenty[segmenty.Count - 1];
                            // The placeholder gets a fixed message and no symbol.
                            if (KontoZZaslepka && SlownikZaslepka == s.segment)
                            {
                                // Fixed message for the placeholder.
                                AnalitykaKoncowa = "Segment wypełniany w późniejszym terminie";
                                // Empty, so the getter falls back to the synthetic symbol.
                                AnalitykaKoncowaSymbol = "";

                            }
                            else
                            {
                                // Name of the last segment.
                                AnalitykaKoncowa = s.NazwaSegmentu;
                                // Raw text of the last segment.
                                AnalitykaKoncowaSymbol = s.segment;
                            }
                        }
                    }
                }
                else
                    segmentNieZnaleziony = true;

            }
            catch
            {
                // Any failure is treated as not loaded.
                segmentNieZnaleziony = true;
            }

            // Clears the name display and the summaries for an unloaded segment.
            if (segmentNieZnaleziony)
            {
                // No name for an unloaded segment.
                txtNazwa.Text = "";
                // When the caret is on a segment not yet loaded, listeners still get the parent's
                // dictionary with an empty key, so they can clear their display.
                if (i > 0 && segmenty.Count > 0)
                {
                    // Parent of the unloaded segment.
                    Segment pozniejszy = segmenty[i - 1];
                    // Listeners get the parent's dictionary with an empty key.
                    if (AnalitykaChanged != null)
                        if (pozniejszy.definicja != null && pozniejszy.definicja.sySlow != "")
                            AnalitykaChanged(this, new AnalitykaEventArgs(pozniejszy.definicja.sySlow, ""));
                }
                // Caret in the synthetic part: every summary is cleared.
                if (i == 0)
                {
                    // Synthetic symbol cleared.
                    SyntetykaSymbol = "";
                    // Synthetic name cleared.
                    Syntetyka = "";
                    // Analytic name cleared.
                    AnalitykaKoncowa = "";
                    // Analytic symbol cleared.
                    AnalitykaKoncowaSymbol = "";
                }
                else
                {
                    // Only the analytic summary is cleared.
                    AnalitykaKoncowa = "";
                    // Analytic symbol cleared.
                    AnalitykaKoncowaSymbol = "";
                }
            }
        }

        /// <summary>
        /// Builds the MaskedTextBox mask from the synthetic part up to the segment under edit. The
        /// synthetic part is p02 required digits, or with a group an escaped literal digit plus
        /// p02-1 digits: with p02 of 3 and Zespol.Jeden the mask is "\1" + "00". Each later segment
        /// adds p10 and the parent definition's picture.
        /// </summary>
        private string PrzygotujMaske()
        {
            // Mask under construction.
            string tmp = "";
            // Each group fixes its digit as an escaped literal.
            switch (_zespolKont)
            {
                // No group: every synthetic digit is typed.
                case Zespol.Brak:
                    // Required digits for the whole synthetic part.
                    tmp = "".PadLeft(Int32.Parse(p02.DajWartosc()), '0');
                    // No group.
                    break;
                // Literal 1 first.
                case Zespol.Jeden:
                    // Escaped 1 plus the remaining digits.
                    tmp = "\\1" + "".PadLeft(Int32.Parse(p02.DajWartosc()) - 1, '0');
                    // Group one.
                    break;
                // Literal 2 first.
                case Zespol.Dwa:
                    // Escaped 2 plus the remaining digits.
                    tmp = "\\2" + "".PadLeft(Int32.Parse(p02.DajWartosc()) - 1, '0');
                    // Group two.
                    break;
                // Literal 3 first.
                case Zespol.Trzy:
                    // Escaped 3 plus the remaining digits.
                    tmp = "\\3" + "".PadLeft(Int32.Parse(p02.DajWartosc()) - 1, '0');
                    // Group three.
                    break;
                // Literal 4 first.
                case Zespol.Cztery:
                    // Escaped 4 plus the remaining digits.
                    tmp = @"\4" + "".PadLeft(Int32.Parse(p02.DajWartosc()) - 1, '0');
                    // Group four.
                    break;
                // Literal 5 first.
                case Zespol.Piec:
                    // Escaped 5 plus the remaining digits.
                    tmp = @"\5" + "".PadLeft(Int32.Parse(p02.DajWartosc()) - 1, '0');
                    // Group five.
                    break;
                // Literal 6 first.
                case Zespol.Szesc:
                    // Escaped 6 plus the remaining digits.
                    tmp = @"\6" + "".PadLeft(Int32.Parse(p02.DajWartosc()) - 1, '0');
                    // Group six.
                    break;
                // Literal 7 first.
                case Zespol.Siedem:
                    // Escaped 7 plus the remaining digits.
                    tmp = @"\7" + "".PadLeft(Int32.Parse(p02.DajWartosc()) - 1, '0');
                    // Group seven.
                    break;
                // Literal 8 first.
                case Zespol.Osiem:
                    // Escaped 8 plus the remaining digits.
                    tmp = @"\8" + "".PadLeft(Int32.Parse(p02.DajWartosc()) - 1, '0');
                    // Group eight.
                    break;
                // Literal 9 first.
                case Zespol.Dziewiec:
                    // Escaped 9 plus the remaining digits.
                    tmp = @"\9" + "".PadLeft(Int32.Parse(p02.DajWartosc()) - 1, '0');
                    // Group nine.
                    break;
                // Zespol.Zero is the literal digit 0.
                case Zespol.Zero:
                    // Escaped 0 plus the remaining digits.
                    tmp = @"\0" + "".PadLeft(Int32.Parse(p02.DajWartosc()) - 1, '0');
                    // Group zero.
                    break;
            }

            // Analytic segments are added only past the synthetic part.
            if (segment > 0)
            {
                // Segment i's definition gives the picture for segment i + 1.
                for (int i = 0; i < segment; i++)
                {
                    // Separator before each analytic segment.
                    tmp += p10.DajWartosc();
                    // Parent whose definition gives the picture.
                    Segment s = segmenty[i];
                    // Set when the full picture must be used.
                    bool obrazNieIstnieje = false;
                    // A missing segment or picture falls back to the full picture.
                    try
                    {
                        // Segments already entered use the picture cut to their entered length, so
                        // a shorter value is not forced to full width.
                        if (i < segment - 1)
                        {
                            // Entered child of segment i.
                            Segment p = segmenty[i + 1];
                            // Placeholder dictionary: each placeholder character is escaped, so
                            // the segment is fixed literal text.
                            if (KontoZZaslepka && s.definicja.sySlow == SlownikZaslepka && SlownikZaslepka != "")
                            {
                                // One escaped character per placeholder character.
                                for (int j = 0; j < SlownikZaslepka.Length; j++)
                                    tmp += @"\" + SlownikZaslepka[j].ToString();
                            }
                            else
                                tmp += s.definicja.obraz.Substring(0, p.segment.Length).InfraMask2WinFormsMask();
                        }
                        else
                            obrazNieIstnieje = true;
                    }
                    catch
                    {
                        // Any failure uses the full picture.
                        obrazNieIstnieje = true;
                    }
                    // Full picture for the segment under edit or after a failure.
                    if (obrazNieIstnieje)
                    {
                        // Placeholder dictionary again gets escaped literal text.
                        if (KontoZZaslepka && s.definicja.sySlow == SlownikZaslepka && SlownikZaslepka != "")
                        {
                            // One escaped character per placeholder character.
                            for (int j = 0; j < SlownikZaslepka.Length; j++)
                                tmp += @"\" + SlownikZaslepka[j].ToString();
                        }
                        else
                            tmp += s.definicja.obraz.InfraMask2WinFormsMask();

                    }

                }
            }
            // Cached as the current mask.
            maska = tmp;
            // The caller assigns it to the box.
            return tmp;
        }

        /// <summary>
        /// Rebuilds segmenty from the text up to the caret: the synthetic part first, then each
        /// analytic part in order, stopping at the first failure and recording blad. UsunSegmenty
        /// then drops every position from where loading stopped.
        /// </summary>
        private void WczytajKonto()
        {
            // Parameters are null in the designer.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode)
                return;


            // A pending skip consumes this call only.
            if (pomin)
            {
                // Cleared so the next call runs.
                pomin = false;
                // This call is skipped.
                return;
            }

            // Cleared so they describe only this load.
            OstatniBladBrakujacaAnalitykaSySlow= null;
            // Cleared with the dictionary symbol.
            OstatniBladBrakujacaAnalitykaSyAnal= null;
            // Cleared with the key.
            OstatniBladBrakujacaAnalitykaIndex = null;

            // The mask is reset first because changing it can alter the text; the text is then cut
            // at the caret, so anything after the caret is dropped.
            int sell = txtKonto.SelectionStart;
            // Text before the mask change.
            string cur = txtKonto.Text;
            // Mask for the current segment index.
            txtKonto.Mask = PrzygotujMaske();
            // Only the part before the caret is kept.
            txtKonto.Text = cur.Substring(0, sell);
            // Caret back at the cut point.
            txtKonto.SelectionStart = sell;

            // Errors are rebuilt by this load.
            blad = "";
            // Critical flag rebuilt as well.
            bladkrytyczny = false;
            // False after the first failure.
            bool wczytajOK = true;
            //pozycja - -dzieki jej mozna ustawic na ktorym elemencie sie skonczylo wczytywanie
            int pozycja = 0;

            // Text starting with a separator has no synthetic part, so box and mask are emptied.
            if (txtKonto.Text.Trim().StartsWith(p10.DajWartosc()) == true)
            {
                // Mask removed.
                txtKonto.Mask = "";
                // Box emptied.
                txtKonto.Text = "";
                // Nothing to load.
                return;
            }
            // Parts of the kept text.
            string[] krotariusz = XTPKOpis.Split(txtKonto.Text.ToString(), p10.DajWartosc()[0], p20.DajWartosc()[0], p30.DajWartosc()[0]);
            // An empty split loads nothing.
            if (krotariusz.Length > 0)
            {
                // A one-character synthetic part is not looked up.
                if (krotariusz[0].Length > 1)
                {
                    // A failed synthetic lookup is handled below.
                    try
                    {
                        // Reuses segment 0 if its text is unchanged.
                        wczytajOK = WczytajSyntetyke(krotariusz[0]);
                    }
                    catch
                    {

                        // An empty optional box, or a single typed character in a group mode, is
                        // left without an error.
                        if ((txtKonto.Text == "" && !_wymagane) || (txtKonto.Text.Length == 1 && ZespolKont != Zespol.Brak))
                        {
                            //tak ma zostac dopuszcza wieloznacznosc
                            return;
                        }
                        // Analytic parts are skipped.
                        wczytajOK = false;
                        // Critical synthetic error.
                        blad = "Błędna syntetyka";
                        // Blocks validation.
                        bladkrytyczny = true;
                    }
                    // Analytic parts load only after a valid synthetic part.
                    if (wczytajOK)
                    {

                        // pozycja tracks where loading stopped and is passed to UsunSegmenty.
                        pozycja = 1;
                        // Parts are loaded in order, each needing its parent.
                        for (; pozycja < krotariusz.Length; pozycja++)
                        {
                            // Failures are split by exception type.
                            try
                            {
                                // Reuses a cached segment with the same text.
                                wczytajOK = WczytajAnalityke(krotariusz[pozycja], pozycja);
                            }
                            catch (ApplicationException e)
                            {
                                // A failed position is removed at once; the Data, when present,
                                // names the missing dictionary entry.
                                segmenty.Remove(pozycja);
                                // Marks the failure.
                                wczytajOK = false;
                                // Only exceptions raised by Segment carry these keys.
                                if (e.Data.Contains(Segment.BladDaneSySlowKlucz))
                                {
                                    // Dictionary symbol.
                                    OstatniBladBrakujacaAnalitykaSySlow = e.Data[Segment.BladDaneSySlowKlucz] as string;
                                    // Key not found.
                                    OstatniBladBrakujacaAnalitykaSyAnal = e.Data[Segment.BladDaneSyAnalKlucz] as string;
                                    // Position of the segment.
                                    OstatniBladBrakujacaAnalitykaIndex = (int)e.Data[Segment.BladDaneIndexAnalKlucz];
                                }
                            }
                            catch
                            {
                                // Other failures remove the position without details.
                                segmenty.Remove(pozycja);
                                // Marks the failure.
                                wczytajOK = false;
                            }

                            // Decides which error the failure means.
                            if (wczytajOK == false)
                            {
                                if (pozycja > 0)
                                {
                                    // A missing parent also ends the loop through the catch.
                                    try
                                    {
                                        // A parent without a definition ends the branch: the
                                        // message is shown, the next reload is skipped through
                                        // pomin and the loop stops.
                                        if (segmenty[pozycja - 1].definicja == null)
                                        {
                                            // UstawSegment recognises this text.
                                            blad = "Nie ma dalszych rozgałęzień w drzewie tego konta";
                                            // The next WczytajKonto call is skipped.
                                            pomin = true;
                                            // Blocks validation.
                                            bladkrytyczny = true;
                                            // Jumps to the catch so the loop breaks.
                                            throw new Exception();
                                        }
                                    }
                                    catch
                                    {
                                        // Loading stops at this position.
                                        break;
                                    }
                                    // A failure at a position that is not loaded means a wrong
                                    // analytic part.
                                    try
                                    {
                                        // The position is not loaded.
                                        if (segmenty.Count <= pozycja)
                                        {
                                            // Wrong analytic part.
                                            blad = "Błędna analityka";
                                            // Blocks validation.
                                            bladkrytyczny = true;
                                        }
                                    }
                                    catch
                                    {
                                        // Same error if the check itself fails.
                                        blad = "Błędna analityka";
                                        // Blocks validation.
                                        bladkrytyczny = true;
                                    }

                                }
                            }
                        }

                    }
                }

            }
            //usuwanie niepotrzebnych segmentow
            UsunSegmenty(pozycja, krotariusz);
        }

        /// <summary>
        /// Usuwa segmenty gdy po zmianie konta stają się zbędne
        /// </summary>
        /// <param name="pozycja"></param>
        /// <param name="segmentyKonta"></param>
        private void UsunSegmenty(int pozycja, string[] segmentyKonta)
        {
            // Removes every loaded position from pozycja upward, keeping positions below it.
            string test = "";
            // Joins the parts before pozycja.
            for (int q = 0; q < pozycja; q++)
            {
                // Separator between parts.
                if (q > 0)
                {
                    // Separator.
                    test += p10.DajWartosc();
                }
                // Part text.
                test += segmentyKonta[q];
            }
            // With pozycja 0 every position is removed.
            if (pozycja == 0)
            {
                // First part alone.
                test = segmentyKonta[0];
            }
            // Every key from pozycja upward is removed; the keys are copied first because the
            // dictionary shrinks as keys go.
            foreach (int q in new List<int>(segmenty.Keys))
            {
                // Removal failures are ignored.
                try
                {
                    // Only positions at or after pozycja.
                    if (q >= pozycja)
                        segmenty.Remove(q);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Shows blad on exactly one error provider after clearing all three: required when empty
        /// and required, otherwise critical or info. An empty blad on the info provider clears the
        /// marker.
        /// </summary>
        private void UstawBlad()
        {
            // Required and empty overrides any earlier message.
            if (_wymagane == true && txtKonto.Text.ToString() == "")
            {
                // Required message.
                blad = "To pole jest wymagane";
                // Blocks validation.
                bladkrytyczny = true;
            }

            //gdy nie ma bledu a jest event - wywolu go 
            if (blad == "" && _CustomValidation != null)
            {
                // Handler fills the message and criticality.
                CustomValidationEventArgs e = new CustomValidationEventArgs();
                // Called synchronously.
                _CustomValidation(this, e);
                // An empty message keeps the control valid.
                if (e.ErrorMessage != "")
                {
                    // Handler's message.
                    blad = e.ErrorMessage;
                    // Handler's criticality.
                    bladkrytyczny = e.CriticalError;
                }
            }

            // A disabled control keeps its markers as they were; EnabledChanged clears them.
            if (Enabled)
            {
                // All three are cleared before one is set.
                erpRequired.SetError(txtKonto, "");
                // Critical provider cleared.
                erpError.SetError(txtKonto, "");
                // Info provider cleared.
                erpInfo.SetError(txtKonto, "");
                // Required-and-empty wins over other errors.
                if (_wymagane && txtKonto.Text == "")
                {
                    // Required marker.
                    erpRequired.SetError(txtKonto, blad);
                    // Icon reported by DajIkoneBledu.
                    ikona = erpRequired.Icon;
                    // Required has priority.
                    return;
                }
                // Critical errors use the error provider.
                if (bladkrytyczny == true)
                {
                    // Critical marker.
                    erpError.SetError(txtKonto, blad);
                    // Icon reported by DajIkoneBledu.
                    ikona = erpError.Icon;
                    // No info marker when critical.
                    return;
                }
                else
                {
                    // Non-critical text, possibly empty.
                    erpInfo.SetError(txtKonto, blad);
                    // The info icon is reported even when blad is empty.
                    ikona = erpInfo.Icon;
                }
            }
        }

        /// <summary>
        /// Ensures position 0 holds the synthetic segment for this text; an unchanged text reuses
        /// the loaded segment without a database query.
        /// </summary>
        private bool WczytajSyntetyke(string segment)
        {
            // Lookup failures fall through to a fresh load.
            try
            {
                // An existing segment 0 is reused or dropped.
                if (segmenty.ContainsKey(0))
                {
                    // Same text means nothing to reload.
                    if (segmenty[0].segment == segment)
                        return true;
                    else
                        segmenty.Remove(0);
                }
            }
            catch { }
            // Throws when the account lookup fails; position 0 stays empty then.
            Segment s = new Segment(okresO, 0, segment, null, p10.DajWartosc(), p20.DajWartosc(), p30.DajWartosc(), upr, KontoZZaslepka, SlownikZaslepka);
            // Stored only after a successful build.
            segmenty.Add(0, s);
            // Failures are signalled by exceptions.
            return true;
        }

        /// <summary>
        /// After Backspace, if the character before the saved caret position is now p10 or p20, the
        /// account is cut back to the previous segment, the mask shrinks and the shorter account is
        /// reloaded. A placeholder segment is cut back to its last separator.
        /// </summary>
        private void UsunPrzedzielnik()
        {
            // All failures are ignored.
            try
            {
                // Nothing before the caret.
                if (sel == 0)
                    return;
                // The saved position is past the current text.
                if (txtKonto.Text.Length <= sel - 1)
                    return;

                // Separator or opening character before the caret.
                if (txtKonto.Text[sel - 1] == p10.DajWartosc()[0] || txtKonto.Text[sel - 1] == p20.DajWartosc()[0])
                {
                    // Rebuilt mask.
                    string tmp = "";
                    // Account text to keep.
                    string konto = "";
                    // A separator is cut off on its own.
                    if (txtKonto.Text[sel - 1] == p10.DajWartosc()[0])
                        konto = txtKonto.Text.Substring(0, sel - 1);
                    else if (txtKonto.Text[sel - 1] == p20.DajWartosc()[0])
                        konto = txtKonto.Text.Substring(0, sel - 2);
                    // Parts before cutting.
                    string[] krotariusz = XTPKOpis.Split(txtKonto.Text.ToString(), p10.DajWartosc()[0], p20.DajWartosc()[0], p30.DajWartosc()[0]);

                    // Positions from segment - 1 upward are dropped before the index moves back.
                    UsunSegmenty(segment - 1, krotariusz);
                    // Index moved back to match.
                    segment -= 1;
                    // Mask for the shorter account.
                    tmp = PrzygotujMaske();
                    // Cached mask.
                    maska = tmp;
                    // Cut text.
                    txtKonto.Text = konto;
                    // Mask applied after the text.
                    txtKonto.Mask = tmp;
                    // Reloads the shorter account.
                    WczytajPelneKonto(konto);
                    // Name display for the caret.
                    UstawSegment();
                    // Caret at the end.
                    txtKonto.SelectionStart = txtKonto.Text.Length;
                }
                else
                    if (KontoZZaslepka && segmenty[segment - 1].definicja.sySlow == SlownikZaslepka)
                    {
                        // Rebuilt mask.
                        string tmp = "";
                        // Account text to keep.
                        string konto = "";
                        // Parts before cutting.
                        string[] krotariusz = XTPKOpis.Split(txtKonto.Text.ToString(), p10.DajWartosc()[0], p20.DajWartosc()[0], p30.DajWartosc()[0]);

                        // Positions from segment - 1 upward are dropped.
                        UsunSegmenty(segment - 1, krotariusz);
                        // Index moved back.
                        segment -= 1;
                        // Mask for the shorter account.
                        tmp = PrzygotujMaske();
                        // Cached mask.
                        maska = tmp;

                        // Everything from the last separator on is removed.
                        int sep = txtKonto.Text.LastIndexOf(p10.DajWartosc()[0]);
                        // Text before the last separator.
                        konto = txtKonto.Text.Substring(0, sep);
                        // Cut text.
                        txtKonto.Text = konto;
                        // Mask applied after the text.
                        txtKonto.Mask = tmp;
                        // Reloads the shorter account.
                        WczytajPelneKonto(konto);
                        // Name display for the caret.
                        UstawSegment();
                        // Caret at the end.
                        txtKonto.SelectionStart = txtKonto.Text.Length;
                    }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Ensures position lokacja holds a segment for this text, built from the segment at
        /// lokacja - 1; a missing parent throws before any database work.
        /// </summary>
        private bool WczytajAnalityke(string segment, int lokacja)
        {
            // Same text at the same position is reused.
            if (segmenty.Count >= lokacja + 1
                && segmenty.TryGetValue(lokacja, out Segment s)
                && s != null
                && s.segment == segment)
                return true;

            // Parent segment; throws when it is not loaded.
            Segment poprzedniSegment = segmenty[lokacja - 1];
            // May throw ApplicationException carrying the missing key data.
            Segment nowySegment = new Segment(okresO, lokacja, segment, poprzedniSegment, p10.DajWartosc(), p20.DajWartosc(), p30.DajWartosc(), upr, KontoZZaslepka, SlownikZaslepka);
            // Added only after a successful build.
            segmenty.Add(lokacja, nowySegment);
            // Failures are signalled by exceptions.
            return true;
        }

        /// <summary>
        /// Writes the padded account into the box and reloads only when padding changed the text.
        /// </summary>
        private void UzupelnijKonto()
        {
            // Padded form of the current text.
            string uzupelnione = DajUzupelnioneKonto();
            // Unchanged text needs no reload.
            if (uzupelnione != txtKonto.Text)
            {
                // Padded text into the box.
                txtKonto.Text = uzupelnione;
                // Reloads with the padded text.
                WczytajKonto();
            }
        }

        /// <summary>
        /// Pads only the segment under edit. In the synthetic part without a group the text is
        /// left-padded to the mask length: mask "000" and "5" give "005". In an analytic segment
        /// whose dictionary is numeric the last part is padded to the picture length: picture "000"
        /// and "7" give "007".
        /// </summary>
        private string DajUzupelnioneKonto()
        {
            // Synthetic part.
            if (segment == 0)
            {
                // Empty text stays empty.
                if (txtKonto.Text != "")
                {

                    // Without a group the mask is one character per digit.
                    if (_zespolKont == Zespol.Brak)
                        return txtKonto.Text.PadLeft(txtKonto.Mask.Length, '0');
                    else
                    {
                        // With a group the mask has an extra escape character, so padding goes to
                        // Mask.Length - 1; text shorter than p02 yields empty.
                        if (txtKonto.Text.Length < Int32.Parse(p02.DajWartosc()))
                            return "";
                        else
                            return txtKonto.Text.PadLeft(txtKonto.Mask.Length - 1, '0');
                    }
                }
                else
                {
                    // Empty text stays empty.
                    return txtKonto.Text;
                }
            }
            else
            {
                // Parent of the segment under edit.
                Segment s = segmenty[segment - 1];
                // Only numeric dictionaries are padded.
                if (s.definicja.typSymb != 'N')
                    return txtKonto.Text;
                else
                {
                    // Parts as typed.
                    string[] krotariusz = XTPKOpis.Split(txtKonto.Text.ToString(), p10.DajWartosc()[0], p20.DajWartosc()[0], p30.DajWartosc()[0]);
                    // Rebuilt account.
                    string t = "";
                    // Each part before the segment under edit, followed by p10.
                    for (int i = 0; i < segment; i++)
                    {
                        // Part text.
                        t += krotariusz[i];
                        // Separator after each part.
                        if (i < segment)
                            t += p10.DajWartosc();
                    }
                    // Placeholder text is kept as is.
                    if (KontoZZaslepka && s.definicja.sySlow == SlownikZaslepka)
                        t += krotariusz[krotariusz.Length - 1];
                    else
                        t += krotariusz[krotariusz.Length - 1].PadLeft(s.definicja.obraz.Length, '0');
                    // Rebuilt account.
                    return t;
                }
            }
        }

        /// <summary>
        /// Loads an account by its text. A found row is loaded with errors swallowed; an unknown
        /// text gets a temporary row holding only the account text, so the same segment-by-segment
        /// path runs and its errors reach the caller. Blank text throws.
        /// </summary>
        private void WczytajPelneKonto(string konto)
        {
            // Blank input is an error for the caller.
            if (konto.Trim() == "")
                throw new Exception();
            // Looks up the account in the period.
            XTPKOpis konto1 = XTPKOpis.DajObiekt(okresO, konto);
            // Known account.
            if (konto1 != null)
            {
                // Errors for a known account are swallowed.
                try
                {
                    // Segment-by-segment load.
                    WczytajPelneKonto(konto1);
                    // Name display for the caret.
                    UstawSegment();
                }
                catch
                {
                }
                // Known account handled.
                return;
            }
            else
            {
                // Unknown account: temporary row.
                try
                {
                    // Only the period and the account text matter; the other fields are
                    // placeholders for the constructor.
                    konto1 = new XTPKOpis(okresO, 0, konto, "", "", "", "", "", 0, false, "", "", "", '\0', '\0', false, '\0', false, '\0', false, "", "", DateTime.Now, "", DateTime.Now);
                    // Same segment-by-segment load.
                    WczytajPelneKonto(konto1);
                    // Name display for the caret.
                    UstawSegment();
                }
                catch (Exception e)
                {
                    // Passes the failure on to the caller.
                    throw e;
                }
            }
        }

        /// <summary>
        /// Loads an account row by feeding its parts one at a time: each pass puts parts 0 to i
        /// into the box, reloads and extends the mask. It stops early when a part equals the
        /// parent's dictionary symbol, bare or wrapped, leaving that segment open for input.
        /// </summary>
        private void WczytajPelneKonto(XTPKOpis konto)
        {
            // The static timestamp limits garbage collection to once per 5 seconds across all
            // instances.
            if (DateTime.Now.Subtract(CzasOstatniegoGCDateTime).TotalSeconds > 5)
            {
                // Forced collection.
                System.GC.Collect();
                // Also runs pending messages, including callbacks queued by earlier BeginInvoke
                // calls.
                Application.DoEvents();
                // Timestamp for the next check.
                CzasOstatniegoGCDateTime = DateTime.Now;
            }
            // A cancelled search passes null.
            if (konto == null)
                return;

            // Parts of the stored account.
            string[] krotariusz = XTPKOpis.Split(konto.konto, p10.DajWartosc()[0], p20.DajWartosc()[0], p30.DajWartosc()[0]);
            // Starts again from the synthetic part.
            segment = 0;
            // Triggers TextChanged and its deferred reload.
            txtKonto.Text = "";
            // Mask for the synthetic part.
            txtKonto.Mask = PrzygotujMaske();
            // Clears every loaded segment.
            WczytajKonto();

            // Parts are loaded in order, each needing its parent.
            for (int i = 0; i < krotariusz.Length; i++)
            {
                // Only analytic parts can be symbols.
                if (i > 0)
                {
                    // Parent of part i.
                    Segment przedostatni = segmenty[i - 1];
                    // A parent with a dictionary may be followed by its symbol.
                    if (przedostatni.definicja.sySlow != "")
                    {
                        // A part equal to the symbol marks a definitional account, not a real
                        // entry: loading stops with the caret at the end.
                        if (przedostatni.definicja.sySlow == krotariusz[i]
                            || p20.DajWartosc() + przedostatni.definicja.sySlow + p30.DajWartosc() == krotariusz[i])
                        {
                            // Caret at the end.
                            txtKonto.SelectionStart = txtKonto.Text.Length;
                            // Stops before the symbol part.
                            return;
                        }
                    }
                }
                // Parts 0 to i joined with p10.
                txtKonto.Text = PrzygotujTekst(krotariusz, i);
                // Caret at the end so WczytajKonto keeps the whole text.
                txtKonto.SelectionStart = txtKonto.Text.Length;
                // Loads the new part.
                WczytajKonto();
                // Every part but the last extends the mask for the next part.
                if (i < krotariusz.Length - 1)
                {
                    // Separator appended to the mask.
                    txtKonto.Mask += p10.DajWartosc();
                    // Index moved before rebuilding the mask.
                    segment++;
                    // Mask for the next part.
                    txtKonto.Mask = PrzygotujMaske();
                    // Caret at the end.
                    txtKonto.SelectionStart = txtKonto.Text.Length;
                }
            }
        }

        /// <summary>
        /// Joins parts 0 to i with p10; the parameter hides the segmenty field. For "201", "05",
        /// "7" and i of 1 the result is "201" + p10 + "05".
        /// </summary>
        private string PrzygotujTekst(string[] segmenty, int i)
        {
            // Result.
            string konto = "";
            // Inclusive of i.
            for (int j = 0; j <= i; j++)
            {
                // Separator between parts.
                if (j > 0)
                    konto += p10.DajWartosc();
                // Part text.
                konto += segmenty[j];
            }
            // Joined account.
            return konto;
        }
        #endregion

        #region Walidacja

        /// <summary>
        /// Returns false when there is a critical error. A single part passes when segment 0 is
        /// loaded and is bookable or booking is not required. Several parts check the last loaded
        /// segment for branches, booking and status. Failed checks set blad and refresh the
        /// markers.
        /// </summary>
        public bool _IsOk()
        {
            // The designer always passes.
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime || DesignMode)
                return true;

            // A critical error from loading fails at once.
            if (blad != "" && bladkrytyczny == true)
                return false;

            // An empty optional box passes.
            if (txtKonto.Text == "" && !_wymagane)
                return true;

            // Null when the split fails.
            string[] krotariusz = null;
            // A failed split is treated as a wrong account.
            try
            {
                // Parts as typed.
                krotariusz = XTPKOpis.Split(txtKonto.Text.ToString(), p10.DajWartosc()[0], p20.DajWartosc()[0], p30.DajWartosc()[0]);
            }
            catch
            {
            }
            // A single part: only the synthetic part is checked, and TylkoPelneNumeryKont does not
            // apply.
            if (krotariusz != null && krotariusz.Length == 1)
            {
                // Set when segment 0 is missing.
                bool segmentNieZnaleziony = false;
                // Lookup failures count as missing.
                try
                {
                    // Segment 0 must be loaded.
                    if (segmenty.ContainsKey(krotariusz.Length - 1))
                    {
                        // Bookable, or booking not required.
                        if (segmenty[krotariusz.Length - 1].kontoDefinicyjne.ksiegowalny || !_ksiegowalny)
                            return true;
                        else
                        {
                            // Not bookable.
                            blad = "Błędne konto";
                            // Blocks validation.
                            bladkrytyczny = true;
                        }
                    }
                    else
                        segmentNieZnaleziony = true;

                }
                catch
                {
                    // Failure counts as missing.
                    segmentNieZnaleziony = true;
                }
                // Missing segment 0 fails except for one character in a group mode.
                if (segmentNieZnaleziony)
                {

                    // One typed character in a group mode is accepted.
                    if (txtKonto.Text.Length == 1 && ZespolKont != Zespol.Brak)
                    {
                        // Accepted.
                        return true;
                    }
                    else
                    {
                        // Wrong account.
                        blad = "Błędne konto";
                        // Blocks validation.
                        bladkrytyczny = true;
                    }
                }
                // Markers refreshed for the new error.
                UstawBlad();
            }
            else
            {
                // A null split also lands in the catch below as a wrong account.
                try
                {
                    // The last part's segment must be loaded.
                    Segment s = segmenty[krotariusz.Length - 1];
                    // A segment with a definition still has branches below it.
                    if (s.definicja != null)
                    {
                        // Only full numbers are accepted.
                        if (TylkoPelneNumeryKont)
                        {
                            // Not a full account.
                            blad = "To nie jest pełny adres konta";
                            // Blocks validation.
                            bladkrytyczny = true;
                        }
                    }
                    else
                        if (!s.kontoDefinicyjne.ksiegowalny && _ksiegowalny)
                        {
                            // Missing booking attribute.
                            blad = "Wczytane konto nie posiada atrybutu dekretacji";
                            // Blocks validation.
                            bladkrytyczny = true;
                        }
                        else
                        {
                            // Empty status skips the status check.
                            if (_status != "")
                            {
                                // A plain number means equality; anything else is parsed by the
                                // operator chain in the catch.
                                try
                                {
                                    // Exact status required.
                                    if (s.kontoDefinicyjne.statusDopisaniaInt != Int32.Parse(_status))
                                    {
                                        // Wrong status.
                                        blad = "Wczytane konto posiada błędny status";
                                        // Blocks validation.
                                        bladkrytyczny = true;
                                    }
                                }
                                catch
                                {
                                    // Limit parsed after the operator.
                                    int x;
                                    // Two-character operators are tested before "<", ">" and "=":
                                    // ">=5" would otherwise match ">" and fail to parse "=5". For
                                    // ">90" the limit is 90 and any status up to 90 fails. A parse
                                    // failure here is caught by the outer catch as a wrong
                                    // account.
                                    if (_status.StartsWith("<="))
                                    {
                                        // Limit after "<=".
                                        x = Int32.Parse(_status.Substring(2, _status.Length - 2));
                                        // Status above the limit fails.
                                        if (s.kontoDefinicyjne.statusDopisaniaInt > x)
                                        {
                                            // Wrong status.
                                            blad = "Wczytane konto posiada błędny status";
                                            // Blocks validation.
                                            bladkrytyczny = true;
                                        }
                                    }
                                    else
                                        if (_status.StartsWith(">="))
                                        {
                                            // Limit after ">=".
                                            x = Int32.Parse(_status.Substring(2, _status.Length - 2));
                                            // Status below the limit fails.
                                            if (s.kontoDefinicyjne.statusDopisaniaInt < x)
                                            {
                                                // Wrong status.
                                                blad = "Wczytane konto posiada błędny status";
                                                // Blocks validation.
                                                bladkrytyczny = true;
                                            }
                                        }
                                        else
                                            if (_status.StartsWith("="))
                                            {
                                                // Limit after "=".
                                                x = Int32.Parse(_status.Substring(1, _status.Length - 1));
                                                // Any other status fails.
                                                if (s.kontoDefinicyjne.statusDopisaniaInt != x)
                                                {
                                                    // Wrong status.
                                                    blad = "Wczytane konto posiada błędny status";
                                                    // Blocks validation.
                                                    bladkrytyczny = true;
                                                }
                                            }
                                            else
                                                if (_status.StartsWith("<"))
                                                {
                                                    // Limit after "<".
                                                    x = Int32.Parse(_status.Substring(1, _status.Length - 1));
                                                    // Status at or above the limit fails.
                                                    if (s.kontoDefinicyjne.statusDopisaniaInt >= x)
                                                    {
                                                        // Wrong status.
                                                        blad = "Wczytane konto posiada błędny status";
                                                        // Blocks validation.
                                                        bladkrytyczny = true;
                                                    }
                                                }
                                                else
                                                    if (_status.StartsWith(">"))
                                                    {
                                                        // Limit after ">".
                                                        x = Int32.Parse(_status.Substring(1, _status.Length - 1));
                                                        // Status at or below the limit fails.
                                                        if (s.kontoDefinicyjne.statusDopisaniaInt <= x)
                                                        {
                                                            // Wrong status.
                                                            blad = "Wczytane konto posiada błędny status";
                                                            // Blocks validation.
                                                            bladkrytyczny = true;
                                                        }
                                                    }
                                }
                            }
                        }

                }
                catch
                {
                    // Any failure in the checks counts as a wrong account.
                    blad = "Bledne konto";
                    // Blocks validation.
                    bladkrytyczny = true;
                }
                // Markers refreshed for the new error.
                UstawBlad();
            }
            // The outcome depends on the critical flag set above.
            if (blad != "" && bladkrytyczny == true)
                return false;

            // Passed, possibly with a non-critical message.
            return true;
        }

        /// <summary>
        /// Clears the message, the critical flag and all three markers without reloading; the next
        /// UstawBlad or _IsOk may set them again.
        /// </summary>
        public void _ClearErrors()
        {
            // Message cleared.
            blad = "";
            // Critical flag cleared.
            bladkrytyczny = false;
            // Required marker cleared.
            erpRequired.SetError(this.txtKonto, "");
            // Critical marker cleared.
            erpError.SetError(this.txtKonto, "");
            // Info marker cleared.
            erpInfo.SetError(this.txtKonto, "");
        }

        /// <summary>
        /// Field name and current message for a dialog, even when blad is empty.
        /// </summary>
        public string _GetDialogBoxErrorMessage()
        {
            // Prefix plus message.
            return _nazwaPola + ": " + blad;
        }

        /// <summary>
        /// Zwraca symbol z tablicy konwersji dla słownika segmentu
        /// </summary>
        /// <returns>
        /// symbol lub pusty tekst gdy brak konwersji
        /// </returns>
        private string AnalizujTabliceKonwersji(Segment s)
        {
            // A null map or a null definition is caught and yields empty.
            try
            {
                // Looks up the segment's dictionary symbol.
                if (_konw.ContainsKey(s.definicja.sySlow))
                {
                    // Mapped symbol.
                    return _konw[s.definicja.sySlow];
                }
                // No mapping.
                return "";
            }
            catch
            {
                // No map or no definition.
                return "";
            }
        }

        /// <summary>
        /// Removes and re-adds the control in the form's validation list, so repeated calls leave
        /// one entry; failures are ignored.
        /// </summary>
        public void RejestrujKontrolke()
        {
            // Failures are ignored.
            try
            {
                // Removed first to avoid a duplicate.
                InfraFormExtender.UsunZListy(this, this.FindForm());
                // Added to the form's list.
                InfraFormExtender.DodajDoListy(this, this.FindForm());
            }
            catch { }
        }

        /// <summary>
        /// Removes the control from its form's validation list; failures are ignored.
        /// </summary>
        public void WyrejestrujKontrolke()
        {
            // Failures are ignored.
            try
            {
                // Removed from the form's list.
                InfraFormExtender.UsunZListy(this, this.FindForm());
            }
            catch { }
        }

        /// <summary>
        /// Explicit IDisposable unregisters from the form list and then calls the component
        /// Dispose.
        /// </summary>
        void IDisposable.Dispose()
        {
            // Only reached through an IDisposable reference; a direct Dispose() call on the
            // control skips the unregistering.
            WyrejestrujKontrolke();
            // Binds to the inherited public Dispose, not to this interface method, so there is no
            // recursion.
            Dispose();
        }
        #endregion

        /// <summary>
        /// Wygodne i zalecane tutaj zapisywanie kont formularzowych
        /// Działa na danych utworzonych w funkcji WczytajPelneKonto i WczytajKonto
        /// </summary>
        /// <returns>czy natrafiono na jakieś problemy podczas zapisu</returns>
        public bool ZapiszKonta()
        {
            // Validates before saving.
            return ZapiszKonta(true);
        }

        /// <summary>
        /// Inserts every account on the path that does not exist yet, using names from each
        /// segment's object and attributes from its definitional account. Returns false only when
        /// validation fails; true does not mean anything was inserted.
        /// </summary>
        public bool ZapiszKonta(bool sprawdzajPoprawnosc)
        {
            // Placeholder accounts cannot be saved.
            if (KontoZZaslepka)
                throw new Exception("Konta z segmentem wyliczanym w późniejszym terminie nie mogą być zapisane");
            // Saves when checking is off or _IsOk passes.
            if (!sprawdzajPoprawnosc || (sprawdzajPoprawnosc && _IsOk()))
            {
                // Segment of the current path level.
                Segment segment = null;
                // Full name source of the segment's object.
                INazwaPelna nazwaPelna = null;
                // Short name source of the segment's object.
                INazwaSkr nazwaSkr = null;

                // Parts as typed; each needs its loaded segment at the same index.
                string[] krotariuszPos = XTPKOpis.Split(txtKonto.Text, p10.DajWartosc()[0], p20.DajWartosc()[0], p30.DajWartosc()[0]);
                // Parent account of the current level.
                string kontoPrzodek = "";
                // Cumulative account text.
                string kontoObecne = "";

                // Walks from the synthetic part down, so a parent is inserted before its child.
                for (int i = 0; i < krotariuszPos.Length; i++)
                {
                    // Throws when the position is not loaded.
                    segment = segmenty[i];
                    // From the second level on the previous account becomes the parent.
                    if (kontoObecne != "")
                    {
                        // Previous level is the parent.
                        kontoPrzodek = kontoObecne;
                        // Separator before the next part.
                        kontoObecne += p10.DajWartosc();
                    }
                    // Account text at this level.
                    kontoObecne += krotariuszPos[i];


                    // Existing accounts are left as they are; the blocking flag stops every
                    // insert.
                    if (XTPKOpis.CzyIstnieje(okresO, kontoObecne) == false && !BlokadaDopisywaniaKonta)
                    {
                        // Object's full name source.
                        nazwaPelna = (segment.obiekt as INazwaPelna);
                        // Object's short name source.
                        nazwaSkr = (segment.obiekt as INazwaSkr);

                        // Header of the dictionary, when the level has one.
                        DictionaryHeader req = null;
                        // Only levels with a dictionary have a header.
                        if (segment.kontoDefinicyjne.sySlow != null && segment.kontoDefinicyjne.sySlow != "")
                            req = DictionaryHeader.DajXNagObEw(segment.kontoDefinicyjne.sySlow);


                        // Symbol stored for the level.
                        string obrazKonta = krotariuszPos[i];

                        // Wrapping is checked only with a dictionary header.
                        if (req != null)
                        {
                            // A wrapped value longer than the user symbol length loses its first
                            // and last characters, the p20 and p30 wrappers.
                            if (obrazKonta.StartsWith(p20.DajWartosc()))
                            {
                                // Longer than the symbol length.
                                if (obrazKonta.Length > req.dlSymbUzyt)
                                {
                                    // Strips one character from each end.
                                    obrazKonta = obrazKonta.Substring(1, obrazKonta.Length - 2);
                                }
                            }
                        }

                        // Level number i, full name cut to 120 characters, parent account, and the
                        // definitional account's attributes; the symbol field stays empty for
                        // levels without a dictionary.
                        XTPKOpis xkp = new XTPKOpis(
                            okresO,
                            i,
                            kontoObecne,
                            nazwaSkr.DajNazweSkr(),
                            nazwaPelna.DajNazwePelna().Substr(0, 120, false),
                            kontoPrzodek,
                            segment.kontoDefinicyjne.sySlow,
                            segment.kontoDefinicyjne.sySlow != "" ? obrazKonta : "",
                            2,
                            segment.kontoDefinicyjne.ksiegowalny,
                            segment.kontoDefinicyjne.tpKonta,
                            segment.kontoDefinicyjne.rdKonta,
                            segment.kontoDefinicyjne.stronaSalda,
                            segment.kontoDefinicyjne.typsalda,
                            segment.kontoDefinicyjne.jakieSaldo,
                            segment.kontoDefinicyjne.walutowe,
                            segment.kontoDefinicyjne.kartotekaRozr,
                            segment.kontoDefinicyjne.rozrachunkowe,
                            segment.kontoDefinicyjne.rodzRozrach,
                            segment.kontoDefinicyjne.blokada,
                            "", upr.Login, DateTime.Now,
                            upr.Login, DateTime.Now);
                        // Inserts the new account.
                        xkp.Dopisz();
                    }
                }
                // Saved.
                return true;
            }
            // Validation failed.
            return false;
        }

        private void txtNazwa_MouseHover(object sender, EventArgs e)
        {
            // The tooltip shows the whole name, which may not fit in the box.
            tltTip.SetToolTip(txtNazwa, txtNazwa.Text);
        }

        private void txtKonto_KeyDown(object sender, KeyEventArgs e)
        {
            // F5 runs the same search as the button.
            if (e.KeyCode == Keys.F5)
            {
                // The handler does not use its arguments.
                btnSearch_Click(null, null);
            }
        }

        private void txtKonto_Leave(object sender, EventArgs e)
        {
            // Leaving toward the search button keeps the segment unpadded and not reloaded, so the
            // search sees the text as typed.
            if (this.ActiveControl != btnSearch)
            {
                // Caret to the end so the whole text is kept.
                txtKonto.SelectionStart = txtKonto.Text.Length;
                // Segment under the caret.
                UstawSegment();
                // Pads the last segment and reloads if it changed.
                UzupelnijKonto();
            }
        }

        private void KontrolkaKonto_EnabledChanged(object sender, EventArgs e)
        {
            // Markers from the previous state are removed, since UstawBlad does not update them
            // while disabled.
            _ClearErrors();
        }

        // On Mono, selecting the text box from the control's own Enter raises Enter again before
        // the focus moves; the flag stops that recursion.
        private bool wejscie = false;

        /// <summary>
        /// Moves focus into the text box and puts the caret either at the start or at the beginning
        /// of the last unfilled segment.
        /// </summary>
        private void KontrolkaKonto_Enter(object sender, EventArgs e)
        {
            // Re-entry guard.
            if (wejscie)
                return;
            // Set before selecting the box.
            wejscie = true;
            // Cleared even if selection throws.
            try { GetFocus(); }
            finally { wejscie = false; }
            // Empty box: caret at the start.
            if (txtKonto.Text == "")
            {
                // Queuing failures are ignored.
                try
                {
                // Runs after focus has settled.
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    // Caret at the start.
                    txtKonto.SelectionStart = 0;
                    // Nothing selected.
                    txtKonto.SelectionLength = 0;
                }));
                }
                catch { }
            }
            else
            {
                // Runs after focus has settled.
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    // Scan starts at the end of the text.
                    int s = txtKonto.Text.Length;
                    // Cleared when the start of the last segment is found.
                    bool f = true;
                    // True while inside a p20...p30 wrapped symbol.
                    bool z = false;
                    // The accessible value shows unfilled positions with the default prompt
                    // character '_', so this runs only while part of the mask is still empty.
                    if (txtKonto.AccessibilityObject.Value.Contains("_"))
                    {
                        // Walks back over the last segment: a p30 starts a wrapped symbol, skipped
                        // back to its p20; otherwise it stops after a p10. The caret then lands
                        // just after that p10 or p20.
                        while (s > 0 & f == true)
                        {
                            // Outside a wrapped symbol.
                            if (z == false)
                            {
                                // End of a wrapped symbol.
                                if (txtKonto.Text[s - 1] == p30.DajWartosc()[0])
                                {
                                    // Steps over the p30.
                                    s--;
                                    // Inside the wrapped symbol.
                                    z = true;
                                }
                                else
                                    if (txtKonto.Text[s - 1] == p10.DajWartosc()[0])
                                        f = false;
                                    else
                                        s--;
                            }
                            else
                            {
                                // Start of the wrapped symbol.
                                if (txtKonto.Text[s - 1] == p20.DajWartosc()[0])
                                {
                                    // Wrapped symbol ended.
                                    z = false;
                                    // Stops just after the p20.
                                    f = false;
                                }
                                else
                                    s--;
                            }
                        }
                        // Caret at the start of the last segment.
                        txtKonto.SelectionStart = s;
                        // Nothing selected.
                        txtKonto.SelectionLength = 0;
                    }
                }));
            }
        }

        public void GetFocus()
        {
            // Focuses the inner box; KontrolkaKonto_Enter calls this under its re-entry guard.
            txtKonto.Select();
        }

        /// <summary>
        /// Selects the fixed first digit of the synthetic part: Brak leaves every digit typed,
        /// while Zero to Dziewiec make PrzygotujMaske prepend the escaped digits 0 to 9.
        /// </summary>
        public enum Zespol
        {
            /// <summary>
            /// No fixed digit.
            /// </summary>
            Brak = 0,
            /// <summary>
            /// Fixed digit 0.
            /// </summary>
            Zero,
            /// <summary>
            /// Fixed digit 1.
            /// </summary>
            Jeden,
            /// <summary>
            /// Fixed digit 2.
            /// </summary>
            Dwa,
            /// <summary>
            /// Fixed digit 3.
            /// </summary>
            Trzy,
            /// <summary>
            /// Fixed digit 4.
            /// </summary>
            Cztery,
            /// <summary>
            /// Fixed digit 5.
            /// </summary>
            Piec,
            /// <summary>
            /// Fixed digit 6.
            /// </summary>
            Szesc,
            /// <summary>
            /// Fixed digit 7.
            /// </summary>
            Siedem,
            /// <summary>
            /// Fixed digit 8.
            /// </summary>
            Osiem,
            /// <summary>
            /// Fixed digit 9.
            /// </summary>
            Dziewiec,
            // Zespoły kont 0-9 pod nazwami, którymi woła je kadrowy wybór konta (GrbWczytajKontoZlecenie).
            Zespol1 = Zero, Zespol2 = Jeden, Zespol3 = Dwa, Zespol4 = Trzy, Zespol5 = Cztery,
            /// <summary>
            /// These are aliases with the same values, so PrzygotujMaske treats each exactly like
            /// the member it equals.
            /// </summary>
            Zespol6 = Piec, Zespol7 = Szesc, Zespol8 = Siedem, Zespol9 = Osiem, Zespol10 = Dziewiec
        }


    }
}
