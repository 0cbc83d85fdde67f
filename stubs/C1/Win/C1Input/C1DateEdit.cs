// Stand-in for the ComponentOne C1DateEdit: a date editor (Value of type DateTime, short-date format by default)
// whose drop-down is a MonthCalendar with Today and Clear buttons, and whose up/down buttons step a day.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1Input
{
    /// <summary>
    /// Each opening builds a fresh MonthCalendar, limited to the range that both Calendar and
    /// MonthCalendar allow, inside a ToolStripDropDown placed under the editor. Picking a date,
    /// Today or Clear goes through Pick, which sets Value and closes the popup. On closing, the
    /// popup is disposed, and DropDownClosed reports whether anything was picked.
    /// </summary>
    public class C1DateEdit : C1DropDownControl
    {
        private ToolStripDropDown popup;

        public C1DateEdit() : base(DropDownControlButtonFlags.DropDown)
        {
            Calendar = new DropDownCalendar();
            DataType = typeof(DateTime);
            FormatType = FormatTypeEnum.ShortDate;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public DropDownCalendar Calendar { get; private set; }

        protected override bool HasDropDown => true;

        public override bool DroppedDown => popup != null && popup.Visible;

        protected override void StepValue(int delta)
        {
            DateTime d = ValueIsDbNull || !(Value is DateTime) ? DateTime.Today : ((DateTime)Value).AddDays(delta);
            if (d >= Calendar.MinDate && d <= Calendar.MaxDate) Value = d;
        }

        /// <summary>Drops the calendar down under the editor.</summary>
        public override void OpenDropDown()
        {
            if (ReadOnly || !Enabled || DroppedDown) return;
            UpdateValueWithCurrentText();
            var cal = new MonthCalendar { MaxSelectionCount = 1, ShowToday = Calendar.ShowToday };
            try
            {
                cal.MinDate = Calendar.MinDate < cal.MinDate ? cal.MinDate : Calendar.MinDate;
                cal.MaxDate = Calendar.MaxDate > cal.MaxDate ? cal.MaxDate : Calendar.MaxDate;
            }
            catch (ArgumentException) { }
            if (Value is DateTime && (DateTime)Value >= cal.MinDate && (DateTime)Value <= cal.MaxDate)
                cal.SetDate((DateTime)Value);
            var panel = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, AutoSize = true, Dock = DockStyle.Bottom };
            var box = new Panel { Size = new Size(cal.Width, cal.Height) };
            box.Controls.Add(cal);
            if (Calendar.ShowClearButton)
            {
                var clear = new Button { Text = Calendar.UIStrings["&Clear"], AutoSize = true };
                clear.Click += (s, e) => Pick(null);
                panel.Controls.Add(clear);
            }
            if (Calendar.ShowToday)
            {
                var today = new Button { Text = Calendar.UIStrings["&Today"], AutoSize = true };
                today.Click += (s, e) => Pick(DateTime.Today);
                panel.Controls.Add(today);
            }
            if (panel.Controls.Count > 0)
            {
                box.Controls.Add(panel);
                box.Height = cal.Height + panel.PreferredSize.Height;
            }
            cal.DateSelected += (s, e) => Pick(e.Start);
            popup = new ToolStripDropDown { Padding = Padding.Empty };
            popup.Items.Add(new ToolStripControlHost(box) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false, Size = box.Size });
            popup.Closed += (s, e) => { popup.Dispose(); popup = null; OnDropDownClosed(new DropDownClosedEventArgs(picked)); };
            picked = false;
            popup.Show(this, new Point(0, Height));
            OnDropDownOpened(EventArgs.Empty);
        }

        private bool picked;

        private void Pick(DateTime? date)
        {
            picked = true;
            DateTime? keep = Value is DateTime ? (DateTime?)Value : null;
            // The time of day of the old value stays with the new date.
            if (date.HasValue && keep.HasValue) date = date.Value.Date + keep.Value.TimeOfDay;
            Value = date.HasValue ? (object)date.Value : DBNull.Value;
            popup?.Close();
            Focus();
        }

        public override void CloseDropDown()
        {
            popup?.Close();
        }
    }
}
