// Stand-in for the ComponentOne C1Report: the formats a rendered report is saved in.
namespace C1.Win.C1Report
{
    public enum FileFormatEnum
    {
        HTMLPaged = 0, HTMLDrillDown = 1, HTMLPlain = 2, PDF = 3, Text = 4, TextPaged = 5, RTF = 6, RTFLabels = 7, Excel = 8, XLS = Excel, Metafile = 9, PDFEmbedFonts = 10, OpenXml = 11
    }
}
