// Stand-in for the ComponentOne C1Input: a form a drop-down control shows under itself as its drop-down; it closes
// with or without posting its changes to the control.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1Input
{
    public class DropDownForm : Form
    {
        private bool closing;

        public DropDownForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            KeyPreview = true;
        }

        /// <summary>The control the form drops down from.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public C1DropDownControl OwnerControl { get; internal set; }

        /// <summary>The control that gets the focus when the form opens.</summary>
        [DefaultValue(null)]
        public Control FocusControl { get; set; }

        /// <summary>Raised before the form opens.</summary>
        public event EventHandler Open;

        /// <summary>Raised when the form closes with its changes posted.</summary>
        public event EventHandler PostChanges;

        /// <summary>Raised when the form closes without posting.</summary>
        public event EventHandler CancelChanges;

        /// <summary>Whether the last closing posted the changes.</summary>
        [Browsable(false)]
        public bool Committed { get; private set; }

        internal void ShowUnder(C1DropDownControl owner)
        {
            OwnerControl = owner;
            Open?.Invoke(this, EventArgs.Empty);
            Rectangle screen = Screen.FromControl(owner).WorkingArea;
            Point p = owner.PointToScreen(new Point(0, owner.Height));
            if (p.Y + Height > screen.Bottom) p.Y = owner.PointToScreen(Point.Empty).Y - Height;
            if (p.X + Width > screen.Right) p.X = Math.Max(screen.Left, screen.Right - Width);
            Location = p;
            closing = false;
            Form parent = owner.FindForm();
            if (parent != null && !Visible) Show(parent);
            else Show();
            Activate();
            (FocusControl ?? (Control)this).Focus();
        }

        /// <summary>Closes the drop-down; with commit the changes are posted to the owner control.</summary>
        public void CloseDropDown(bool commit)
        {
            if (closing || !Visible) return;
            closing = true;
            Committed = commit;
            Hide();
            if (commit) PostChanges?.Invoke(this, EventArgs.Empty);
            else CancelChanges?.Invoke(this, EventArgs.Empty);
            OwnerControl?.OnDropDownFormClosed(this, commit);
        }

        public void CloseDropDown() => CloseDropDown(true);

        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);
            CloseDropDown(false);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled) return;
            if (e.KeyCode == Keys.Escape) { CloseDropDown(false); e.Handled = true; }
            else if (e.KeyCode == Keys.Enter) { CloseDropDown(true); e.Handled = true; }
        }
    }
}
