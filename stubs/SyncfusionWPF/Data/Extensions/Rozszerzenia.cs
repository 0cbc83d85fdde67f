// Stand-in for the namespace Syncfusion.Data.Extensions, which some windows import; none of its members is called.
namespace Syncfusion.Data.Extensions
{
    internal static class Rozszerzenia { }
}
