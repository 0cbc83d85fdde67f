// Namespace Syncfusion.Pdf.Graphics, named in using directives of the project's files that take nothing from it.
namespace Syncfusion.Pdf.Graphics
{
    internal static class ZnacznikPrzestrzeni
    {
    }
}
