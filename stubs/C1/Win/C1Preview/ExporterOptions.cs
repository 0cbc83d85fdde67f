// Stand-in for the ComponentOne preview: one export format offered by the preview's save button.
namespace C1.Win.C1Preview
{
    public class ExporterOptions
    {
        public string Description { get; set; } = "";
        public string DefaultExtension { get; set; } = "";
        public bool Enabled { get; set; } = true;
    }
}
