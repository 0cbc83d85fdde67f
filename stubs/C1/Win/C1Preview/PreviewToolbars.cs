// Stand-in for the ComponentOne preview: the tool bars of the preview control.
namespace C1.Win.C1Preview
{
    public class PreviewToolbars
    {
        internal PreviewToolbars()
        {
            File = new FileToolbar();
            Navigation = new NavigationToolbar();
            Page = new PageToolbar();
            Text = new TextToolbar();
            Zoom = new ZoomToolbar();
        }

        public FileToolbar File { get; private set; }
        public NavigationToolbar Navigation { get; private set; }
        public PageToolbar Page { get; private set; }
        public TextToolbar Text { get; private set; }
        public ZoomToolbar Zoom { get; private set; }
    }
}
