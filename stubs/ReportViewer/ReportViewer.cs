// Stand-in for Microsoft.Reporting.WinForms.ReportViewer, which no registry serves: a control with a small
// tool bar and a read-only text view of the local report as LocalReport renders it.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>Shows a local report.</summary>
    public class ReportViewer : UserControl
    {
        private readonly LocalReport localReport = new LocalReport();
        private readonly TextBox view;
        private readonly ToolStripButton refreshButton;
        private readonly ToolStripButton layoutButton;
        private IReportViewerMessages messages;
        private DisplayMode displayMode = DisplayMode.Normal;

        public ReportViewer()
        {
            view = new TextBox();
            view.Multiline = true;
            view.ReadOnly = true;
            view.ScrollBars = ScrollBars.Both;
            view.WordWrap = false;
            view.Font = new Font(FontFamily.GenericMonospace, 9f);
            view.Dock = DockStyle.Fill;

            refreshButton = new ToolStripButton("Refresh");
            refreshButton.Click += (s, e) => RefreshReport();
            layoutButton = new ToolStripButton("Print layout");
            layoutButton.CheckOnClick = true;
            layoutButton.CheckedChanged += (s, e) => SetDisplayMode(layoutButton.Checked ? DisplayMode.PrintLayout : DisplayMode.Normal);
            ToolStrip bar = new ToolStrip(refreshButton, layoutButton);
            bar.Dock = DockStyle.Top;

            Controls.Add(view);
            Controls.Add(bar);
            ApplyMessages();
        }

        public LocalReport LocalReport
        {
            get { return localReport; }
        }

        /// <summary>Texts of the tool bar and messages; null gives the built-in English ones.</summary>
        public IReportViewerMessages Messages
        {
            get { return messages; }
            set { messages = value; ApplyMessages(); }
        }

        /// <summary>The current layout; print layout frames the text as a page.</summary>
        public DisplayMode DisplayMode
        {
            get { return displayMode; }
        }

        public void SetDisplayMode(DisplayMode mode)
        {
            displayMode = mode;
            layoutButton.Checked = mode == DisplayMode.PrintLayout;
            view.BackColor = mode == DisplayMode.PrintLayout ? Color.White : SystemColors.Window;
            view.BorderStyle = mode == DisplayMode.PrintLayout ? BorderStyle.FixedSingle : BorderStyle.Fixed3D;
        }

        /// <summary>Renders the local report again and shows it; a failure is shown in a message box.</summary>
        public void RefreshReport()
        {
            view.Text = messages != null ? messages.ProgressText : "Report is being generated.";
            try
            {
                view.Text = localReport.RenderText().Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
            }
            catch (Exception e)
            {
                view.Text = "";
                IReportViewerMessages2 m2 = messages as IReportViewerMessages2;
                MessageBox.Show(e.Message, m2 != null ? m2.MessageBoxTitle : "Report Viewer", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>The rendered text currently shown.</summary>
        public string RenderedText
        {
            get { return view.Text; }
        }

        private void ApplyMessages()
        {
            refreshButton.ToolTipText = messages != null ? messages.RefreshButtonToolTip : "Refresh";
            layoutButton.ToolTipText = messages != null ? messages.PrintLayoutButtonToolTip : "Print Layout";
        }
    }
}
