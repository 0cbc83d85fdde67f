// Namespace Syncfusion.Pdf.Tables, named in using directives of the project's files that take nothing from it.
namespace Syncfusion.Pdf.Tables
{
    internal static class ZnacznikPrzestrzeni
    {
    }
}
