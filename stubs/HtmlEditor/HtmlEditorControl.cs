// Stand-in for MSDN.Html.Editor.HtmlEditorControl (the MSDN sample HTML editor control), which no
// registry serves. It edits the document as HTML source in a text box: BodyHtml is the content of
// <body>, DocumentHtml the whole document, InnerText the body without tags.
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace MSDN.Html.Editor
{
    public class HtmlEditorControl : UserControl
    {
        private const string Szablon = "<html><head></head><body>{0}</body></html>";
        private readonly TextBox zrodlo = new TextBox();

        public HtmlEditorControl()
        {
            zrodlo.Multiline = true;
            zrodlo.ScrollBars = ScrollBars.Both;
            zrodlo.AcceptsReturn = true;
            zrodlo.AcceptsTab = true;
            zrodlo.WordWrap = false;
            zrodlo.Dock = DockStyle.Fill;
            Controls.Add(zrodlo);
        }

        /// <summary>Zawartość elementu body.</summary>
        public string BodyHtml
        {
            get
            {
                Match m = Regex.Match(zrodlo.Text, "<body[^>]*>(.*)</body>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
                return m.Success ? m.Groups[1].Value : zrodlo.Text;
            }
            set { zrodlo.Text = string.Format(Szablon, value ?? ""); }
        }

        /// <summary>Cały dokument HTML.</summary>
        public string DocumentHtml
        {
            get { return zrodlo.Text; }
            set { zrodlo.Text = value ?? ""; }
        }

        /// <summary>Treść body bez znaczników; ustawienie zastępuje body tym tekstem.</summary>
        public string InnerText
        {
            get { return System.Net.WebUtility.HtmlDecode(Regex.Replace(BodyHtml, "<[^>]+>", "")); }
            set
            {
                if (value != null)
                    BodyHtml = System.Net.WebUtility.HtmlEncode(value);
            }
        }
    }
}
