// Stand-in for the ComponentOne preview: the export formats the preview offers (Content: the list; empty gives
// PDF and text).
namespace C1.Win.C1Preview
{
    public class ExportOptionsCollection
    {
        public ExporterOptions[] Content { get; set; } = new ExporterOptions[0];
    }
}
