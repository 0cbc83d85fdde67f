/*
 * Builds a multi-select drop-down from a read-only TextBox, a button and a CheckedListBox hosted
 * in a ToolStripDropDown. The selection is a sorted list of distinct indexes into the items taken
 * from DataSource, not the CheckedListBox's own state; Rozwin refills the popup from that list
 * each time it opens. Every selection change, whether from the setters or from a click in the
 * popup, goes through Zmieniono, which rebuilds the text via OpisWyboru and raises ValueChanged.
 * _IsOk validates against the index list, and the control adds itself to and removes itself from
 * InfraFormExtender's list as its parent, visibility and lifetime change.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infra.Formy
{
    /// <summary>
    /// Lista rozwijana z polami wyboru: pozycje źródła danych (DataSource) można zaznaczać
    /// wielokrotnie; pole pokazuje opis wyboru. Tekst pozycji ustala _FormatLista (ListItem -
    /// pozycja), opis wyboru _FormatWybor (ListItem - tablica zaznaczonych pozycji). Zaznaczenie
    /// to _CheckedIndices / _CheckedItems; każda zmiana wywołuje ValueChanged. Walidacja INFRA:
    /// _Wymagane - coś musi być zaznaczone.
    /// </summary>
    public class InfraCheckBoxComboBoxEx : UserControl, IKontrolkaDoWalidacji
    {
        private readonly TextBox txtWybor;
        private readonly Button btnRozwin;
        private readonly CheckedListBox lista;
        private readonly ToolStripDropDown rozwijane;
        private readonly WskaznikBledow bledy;
        private object dataSource;
        /// <summary>
        /// Items resolved from DataSource; an empty array when there is none, so Count and indexing
        /// never meet null.
        /// </summary>
        private IList pozycje = new object[0];
        /// <summary>
        /// Indexes into pozycje that are checked; every path that changes it keeps it sorted and
        /// free of duplicates, so _CheckedItems returns items in list order.
        /// </summary>
        private readonly List<int> zaznaczone = new List<int>();
        private bool wymagane = true;
        private string nazwaPola = "";
        private int maxDropDownItems = 8;
        private int dropDownWidth;
        /// <summary>
        /// Set while Rozwin refills the popup, so any ItemCheck raised during the refill is ignored
        /// and does not alter zaznaczone.
        /// </summary>
        private bool ustawianie;

        /// <summary>
        /// Used both by the CheckedListBox's Format event and by TekstPozycji, so the popup and the
        /// description show the same item texts.
        /// </summary>
        [Category("INFRA")] public event ListControlConvertEventHandler _FormatLista;
        /// <summary>
        /// Raised once per description, with e.Value prefilled as the comma-joined item texts and
        /// ListItem set to the array of checked items.
        /// </summary>
        [Category("INFRA")] public event ListControlConvertEventHandler _FormatWybor;
        [Category("INFRA")] public event ValidateControl _CustomValidation;

        /// <summary>Zmieniło się zaznaczenie.</summary>
        public event EventHandler ValueChanged;

        public InfraCheckBoxComboBoxEx()
        {
            bledy = new WskaznikBledow(this);
            txtWybor = new TextBox();
            txtWybor.ReadOnly = true;
            txtWybor.BackColor = SystemColors.Window;
            txtWybor.Dock = DockStyle.Fill;
            txtWybor.Click += delegate { Rozwin(); };
            // && binds tighter than ||, so the popup opens on Alt+Down or on F4 with or without
            // modifiers.
            txtWybor.KeyDown += delegate(object s, KeyEventArgs e) { if (e.KeyCode == Keys.Down && e.Alt || e.KeyCode == Keys.F4) Rozwin(); };
            btnRozwin = new Button();
            btnRozwin.Text = "▼";
            btnRozwin.Dock = DockStyle.Right;
            btnRozwin.Width = 18;
            btnRozwin.TabStop = false;
            btnRozwin.Click += delegate { Rozwin(); };
            Controls.Add(txtWybor);
            Controls.Add(btnRozwin);

            lista = new CheckedListBox();
            lista.CheckOnClick = true;
            lista.BorderStyle = BorderStyle.None;
            lista.ItemCheck += Lista_ItemCheck;
            lista.Format += delegate(object s, ListControlConvertEventArgs e) { if (_FormatLista != null) _FormatLista(this, e); };
            lista.FormattingEnabled = true;
            // The host is not auto-sized; Rozwin sets its size to the list's size before each
            // showing.
            ToolStripControlHost host = new ToolStripControlHost(lista);
            host.Margin = Padding.Empty;
            host.Padding = Padding.Empty;
            host.AutoSize = false;
            rozwijane = new ToolStripDropDown();
            rozwijane.Padding = Padding.Empty;
            rozwijane.Items.Add(host);
            Size = new Size(200, 20);
        }

        /// <summary>Pozycje do wyboru (lista, tabela, BindingSource).</summary>
        [Category("INFRA")]
        [DefaultValue(null)]
        [AttributeProvider(typeof(IListSource))]
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                // ListBindingHelper.GetList turns sources such as a DataTable into their list;
                // anything that yields no IList becomes an empty array.
                pozycje = value == null ? new object[0] : (ListBindingHelper.GetList(value) as IList ?? new object[0]);
                // Old indexes mean nothing for new items, so the selection is dropped; only the
                // text is refreshed, and ValueChanged is not raised.
                zaznaczone.Clear();
                OdswiezOpis();
            }
        }

        /// <summary>Numery zaznaczonych pozycji.</summary>
        [Browsable(false)]
        public int[] _CheckedIndices
        {
            get { return zaznaczone.ToArray(); }
            set
            {
                zaznaczone.Clear();
                // Out-of-range and repeated indexes are dropped; e.g. {3, 1, 3, 9} with five items
                // becomes [1, 3].
                if (value != null)
                    foreach (int i in value)
                        if (i >= 0 && i < pozycje.Count && !zaznaczone.Contains(i)) zaznaczone.Add(i);
                zaznaczone.Sort();
                // ValueChanged is raised even when the new set equals the old one.
                Zmieniono();
            }
        }

        /// <summary>Zaznaczone pozycje.</summary>
        [Browsable(false)]
        public object[] _CheckedItems
        {
            get
            {
                object[] w = new object[zaznaczone.Count];
                for (int i = 0; i < w.Length; i++) w[i] = pozycje[zaznaczone[i]];
                return w;
            }
            set
            {
                List<int> numery = new List<int>();
                if (value != null)
                    foreach (object o in value)
                    {
                        // IndexOf matches by the list's equality; objects not found are skipped,
                        // and for duplicate items the first occurrence wins.
                        int i = pozycje.IndexOf(o);
                        if (i >= 0) numery.Add(i);
                    }
                // Goes through the index setter so range checks, de-duplication, sorting and the
                // change notification happen in one place.
                _CheckedIndices = numery.ToArray();
            }
        }

        [Category("INFRA")]
        [DefaultValue(8)]
        public int _MaxDropDownItems
        {
            get { return maxDropDownItems; }
            // At least one, so the popup height in Rozwin always covers at least one row.
            set { maxDropDownItems = Math.Max(1, value); }
        }

        /// <summary>Szerokość listy rozwijanej (0 - jak pole).</summary>
        [Category("INFRA")]
        [DefaultValue(0)]
        public int DropDownWidth
        {
            get { return dropDownWidth; }
            // 0 or less makes Rozwin use the control's own width.
            set { dropDownWidth = value; }
        }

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

        /// <summary>Tekst pozycji na liście.</summary>
        internal string TekstPozycji(object pozycja)
        {
            // Starts from Convert.ToString of the item, so without a handler the item's ToString
            // is shown, and an empty text for null.
            ListControlConvertEventArgs e = new ListControlConvertEventArgs(Convert.ToString(pozycja), typeof(string), pozycja);
            if (_FormatLista != null) _FormatLista(this, e);
            return Convert.ToString(e.Value);
        }

        /// <summary>Opis zaznaczenia pokazywany w polu.</summary>
        internal string OpisWyboru()
        {
            object[] wybrane = _CheckedItems;
            List<string> teksty = new List<string>();
            foreach (object o in wybrane) teksty.Add(TekstPozycji(o));
            // E.g. checked items "A" and "C" give "A, C"; with nothing checked the text is empty
            // unless _FormatWybor replaces it.
            ListControlConvertEventArgs e = new ListControlConvertEventArgs(string.Join(", ", teksty.ToArray()), typeof(string), wybrane);
            if (_FormatWybor != null) _FormatWybor(this, e);
            return Convert.ToString(e.Value);
        }

        private void OdswiezOpis()
        {
            txtWybor.Text = OpisWyboru();
        }

        private void Zmieniono()
        {
            OdswiezOpis();
            if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
        }

        private void Rozwin()
        {
            if (!Enabled) return;
            ustawianie = true;
            try
            {
                lista.Items.Clear();
                for (int i = 0; i < pozycje.Count; i++) lista.Items.Add(pozycje[i], zaznaczone.Contains(i));
            }
            finally { ustawianie = false; }
            // Between one row and _MaxDropDownItems rows, plus 6 pixels; e.g. 20 items, limit 8
            // and row height 15 give 8 * 15 + 6 = 126, and an empty list still gets one row.
            int wysokosc = Math.Min(Math.Max(pozycje.Count, 1), maxDropDownItems) * lista.ItemHeight + 6;
            lista.Size = new Size(dropDownWidth > 0 ? dropDownWidth : Width, wysokosc);
            ((ToolStripControlHost)rozwijane.Items[0]).Size = lista.Size;
            rozwijane.Show(this, new Point(0, Height));
            lista.Focus();
        }

        /// <summary>
        /// e.Index is a popup position, equal to the index into pozycje because Rozwin adds every
        /// item in the same order.
        /// </summary>
        private void Lista_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (ustawianie) return;
            if (e.NewValue == CheckState.Checked) { if (!zaznaczone.Contains(e.Index)) zaznaczone.Add(e.Index); }
            else zaznaczone.Remove(e.Index);
            zaznaczone.Sort();
            Zmieniono();
        }

        /// <summary>
        /// A required field with nothing checked fails before custom validation runs; errors are
        /// cleared first so a pass leaves no old marker.
        /// </summary>
        public bool _IsOk()
        {
            _ClearErrors();
            if (wymagane && zaznaczone.Count == 0)
            {
                bledy.Pokaz("Pole " + nazwaPola + " jest wymagane!", WskaznikBledow.Rodzaj.Wymagane);
                return false;
            }
            if (_CustomValidation == null) return true;
            CustomValidationEventArgs e = new CustomValidationEventArgs();
            e.Wartosc = _CheckedItems;
            _CustomValidation(this, e);
            // An empty message means success; a non-critical message is shown as information and
            // still returns true.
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

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The popup is not in Controls, so it is not disposed with the children and is
                // disposed here explicitly.
                WyrejestrujKontrolke();
                bledy.Dispose();
                rozwijane.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
