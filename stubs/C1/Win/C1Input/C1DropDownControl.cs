// Stand-in for the ComponentOne C1DropDownControl: a C1TextBox with buttons at its right edge: up/down (steps the
// value), drop-down (opens the drop-down: a DropDownForm, or what a derived editor shows) and modal (raises
// ModalButtonClick).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace C1.Win.C1Input
{
    /// <summary>
    /// The constructor makes the four buttons once, hidden. LayoutButtons shows the ones
    /// VisibleButtons asks for and lines them up from the right edge: modal outermost, then
    /// drop-down, then up over down sharing one column. It runs again on every resize, border
    /// change, and change of buttons or drop-down form, and then widens the text's right margin by
    /// the buttons' width. The form named by DropDownFormClassName is looked up among the loaded
    /// assemblies and created on first use. Closing it returns focus through OnDropDownFormClosed.
    /// </summary>
    public class C1DropDownControl : C1TextBox
    {
        private DropDownControlButtonFlags visibleButtons;
        private DropDownForm dropDownForm;
        private string dropDownFormClassName = "";
        private readonly Button btnUp, btnDown, btnDrop, btnModal;

        public C1DropDownControl() : this(DropDownControlButtonFlags.DropDown) { }

        protected C1DropDownControl(DropDownControlButtonFlags buttons)
        {
            ButtonImages = new DropDownButtonImages(this);
            btnUp = MakeButton("▲", (s, e) => OnUpDownButtonClick(1));
            btnDown = MakeButton("▼", (s, e) => OnUpDownButtonClick(-1));
            btnDrop = MakeButton("▾", (s, e) => { if (DroppedDown) CloseDropDown(); else OpenDropDown(); });
            btnModal = MakeButton("…", (s, e) => OnModalButtonClick(EventArgs.Empty));
            visibleButtons = buttons;
            LayoutButtons();
        }

        private Button MakeButton(string text, EventHandler click)
        {
            var b = new Button { Text = text, FlatStyle = FlatStyle.Flat, TabStop = false, Cursor = Cursors.Default, Visible = false };
            b.FlatAppearance.BorderSize = 0;
            b.BackColor = SystemColors.Control;
            b.Font = new Font(FontFamily.GenericSansSerif, 6f);
            b.Click += click;
            Controls.Add(b);
            return b;
        }

        #region events
        public event EventHandler ModalButtonClick;
        public event UpDownButtonClickEventHandler UpDownButtonClick;
        public event EventHandler DropDownOpened;
        public event DropDownClosedEventHandler DropDownClosed;

        protected virtual void OnModalButtonClick(EventArgs e) => ModalButtonClick?.Invoke(this, e);

        /// <summary>Steps the value by one in the given direction (the derived editors say what a step is).</summary>
        protected virtual void OnUpDownButtonClick(int delta)
        {
            var e = new UpDownButtonClickEventArgs(delta);
            UpDownButtonClick?.Invoke(this, e);
            if (!e.Done && !ReadOnly) StepValue(delta);
        }

        /// <summary>Moves the value one step (nothing for a plain drop-down control).</summary>
        protected virtual void StepValue(int delta) { }
        #endregion

        #region buttons
        /// <summary>The buttons shown at the right edge.</summary>
        public DropDownControlButtonFlags VisibleButtons
        {
            get { return visibleButtons; }
            set { visibleButtons = value; LayoutButtons(); }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public DropDownButtonImages ButtonImages { get; private set; }

        /// <summary>Whether the up and down arrow keys step the value.</summary>
        public bool InterceptArrowKeys { get; set; } = true;

        internal void LayoutButtons()
        {
            if (btnUp == null) return;
            int h = Math.Max(ClientSize.Height, 8), w = Math.Min(16, Math.Max(h, 12)), x = ClientSize.Width;
            bool modal = (visibleButtons & DropDownControlButtonFlags.Modal) != 0;
            bool drop = (visibleButtons & DropDownControlButtonFlags.DropDown) != 0 && HasDropDown;
            bool updown = (visibleButtons & DropDownControlButtonFlags.UpDown) != 0;
            Place(btnModal, modal, ButtonImages.ModalImage, ref x, w, 0, h);
            Place(btnDrop, drop, ButtonImages.DropImage, ref x, w, 0, h);
            if (updown)
            {
                int upX = x;
                Place(btnUp, true, ButtonImages.UpImage, ref upX, w, 0, h / 2);
                Place(btnDown, true, ButtonImages.DownImage, ref x, w, h / 2, h - h / 2);
            }
            else { btnUp.Visible = false; btnDown.Visible = false; }
            TextBeforeButtons(ClientSize.Width - x);
        }

        private static readonly FieldInfo textDocument = typeof(TextBoxBase).GetField("document", BindingFlags.NonPublic | BindingFlags.Instance);

        /// <summary>
        /// The text ends where the buttons begin, as in C1's editors: Mono's text box draws its text up to its own right
        /// edge (a right-aligned number under the spin buttons), so the right margin of its text (which Mono sets anew
        /// from the border style) grows by the buttons' width.
        /// </summary>
        private void TextBeforeButtons(int width)
        {
            object document = textDocument?.GetValue(this);
            FieldInfo margin = document?.GetType().GetField("right_margin", BindingFlags.NonPublic | BindingFlags.Instance);
            if (margin == null) return;
            document.GetType().GetMethod("UpdateMargins", BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(document, null);
            margin.SetValue(document, (int)margin.GetValue(document) + width);
            if (IsHandleCreated) typeof(TextBoxBase).GetMethod("CalculateDocument", BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(this, null);
        }

        protected override void OnBorderStyleChanged(EventArgs e)
        {
            base.OnBorderStyleChanged(e);
            LayoutButtons();
        }

        private static void Place(Button b, bool show, Image image, ref int x, int w, int y, int h)
        {
            b.Visible = show;
            if (!show) return;
            x -= w;
            b.Image = image;
            if (image != null) b.Text = "";
            b.SetBounds(x, y, w, h);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutButtons();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (!e.Handled)
            {
                if ((e.KeyCode == Keys.F4 || (e.Alt && e.KeyCode == Keys.Down)) && HasDropDown
                    && (visibleButtons & DropDownControlButtonFlags.DropDown) != 0)
                {
                    if (DroppedDown) CloseDropDown(); else OpenDropDown();
                    e.Handled = e.SuppressKeyPress = true;
                }
                else if (InterceptArrowKeys && !e.Alt && (visibleButtons & DropDownControlButtonFlags.UpDown) != 0
                    && (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down))
                {
                    OnUpDownButtonClick(e.KeyCode == Keys.Up ? 1 : -1);
                    e.Handled = e.SuppressKeyPress = true;
                }
            }
            base.OnKeyDown(e);
        }
        #endregion

        #region drop-down
        /// <summary>Full name of the DropDownForm class the control drops down (made on first opening).</summary>
        [DefaultValue("")]
        public string DropDownFormClassName
        {
            get { return dropDownFormClassName; }
            set
            {
                dropDownFormClassName = value ?? "";
                dropDownForm = null;
                LayoutButtons();
            }
        }

        /// <summary>The form the control drops down.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DropDownForm DropDownForm
        {
            get
            {
                if (dropDownForm == null && dropDownFormClassName.Length > 0 && !DesignMode)
                    dropDownForm = CreateForm(dropDownFormClassName);
                return dropDownForm;
            }
            set
            {
                dropDownForm = value;
                LayoutButtons();
            }
        }

        private static DropDownForm CreateForm(string className)
        {
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type t;
                try { t = a.GetType(className, false); }
                catch (Exception) { continue; }
                if (t != null && typeof(DropDownForm).IsAssignableFrom(t)) return (DropDownForm)Activator.CreateInstance(t);
            }
            return null;
        }

        /// <summary>Whether the control has something to drop down.</summary>
        protected virtual bool HasDropDown => dropDownForm != null || dropDownFormClassName.Length > 0;

        [Browsable(false)]
        public virtual bool DroppedDown => dropDownForm != null && dropDownForm.Visible;

        public virtual void OpenDropDown()
        {
            if (ReadOnly || !Enabled) return;
            DropDownForm f = DropDownForm;
            if (f == null) return;
            f.ShowUnder(this);
            OnDropDownOpened(EventArgs.Empty);
        }

        public virtual void CloseDropDown()
        {
            dropDownForm?.CloseDropDown(false);
        }

        protected virtual void OnDropDownOpened(EventArgs e) => DropDownOpened?.Invoke(this, e);

        protected virtual void OnDropDownClosed(DropDownClosedEventArgs e) => DropDownClosed?.Invoke(this, e);

        internal void OnDropDownFormClosed(DropDownForm form, bool commit)
        {
            if (!IsDisposed && CanFocus) Focus();
            OnDropDownClosed(new DropDownClosedEventArgs(commit));
        }
        #endregion
    }
}
