// Przestrzenie nazw, które pliki modułu Faktura wskazują dyrektywą using, nie biorąc z nich żadnego typu;
// każda dostaje tu jedną klasę wewnętrzną, żeby istniała w Faktura.dll.
namespace faktura
{
    /// <summary>
    /// Namespace names are case-sensitive in C#, so this lowercase faktura is a namespace separate
    /// from Faktura. It needs its own marker class.
    /// </summary>
    internal static class ZnacznikPrzestrzeni
    {
    }
}

namespace NFK
{
    /// <summary>
    /// Every marker carries the same class name. This causes no clash, because each one sits in a
    /// different namespace.
    /// </summary>
    internal static class ZnacznikPrzestrzeni
    {
    }
}

namespace Kalendarz
{
    internal static class ZnacznikPrzestrzeni
    {
    }
}

namespace KISEksport
{
    internal static class ZnacznikPrzestrzeni
    {
    }
}

namespace CzynszHelper
{
    internal static class ZnacznikPrzestrzeni
    {
    }
}

namespace KodyKresk
{
    internal static class ZnacznikPrzestrzeni
    {
    }
}

namespace Kmp
{
    internal static class ZnacznikPrzestrzeni
    {
    }
}

namespace Pracownicy
{
    internal static class ZnacznikPrzestrzeni
    {
    }
}

namespace Okres
{
    internal static class ZnacznikPrzestrzeni
    {
    }
}

namespace MELVONIAFaktura.Eksport
{
    /// <summary>
    /// A dotted namespace name makes each segment exist as a namespace. A single class here is
    /// therefore enough for using directives that name MelvoniaFaktura or MelvoniaFaktura.Eksport.
    /// </summary>
    internal static class ZnacznikPrzestrzeni
    {
    }
}

namespace InfraEmail
{
    internal static class ZnacznikPrzestrzeni
    {
    }
}

namespace InfraC1
{
    internal static class ZnacznikPrzestrzeni
    {
    }
}

namespace Exceptions
{
    internal static class ZnacznikPrzestrzeni
    {
    }
}

namespace DaneAsix
{
    internal static class ZnacznikPrzestrzeni
    {
    }
}

namespace DSInfra
{
    internal static class ZnacznikPrzestrzeni
    {
    }
}


namespace QuabeVo.Document
{
    /// <summary>
    /// The class is static and empty, so it cannot be instantiated and has no members to call.
    /// </summary>
    internal static class ZnacznikPrzestrzeni
    {
    }
}

namespace QuabeVo.Windows
{
    internal static class ZnacznikPrzestrzeni
    {
    }
}

namespace Faktura.RoboczySQL
{
    /// <summary>
    /// This is nested under Faktura, so it sits beside the module's own types.
    /// </summary>
    internal static class ZnacznikPrzestrzeni
    {
    }
}

namespace Narzedzia
{
    internal static class ZnacznikPrzestrzeni
    {
    }
}

namespace NFK.Okresy
{
    internal static class ZnacznikPrzestrzeni
    {
    }
}

namespace Infra.NFK.Znaczniki.DataSets
{
    /// <summary>
    /// Being internal, none of these markers is visible to assemblies referencing Faktura.dll
    /// unless granted through InternalsVisibleTo.
    /// </summary>
    internal static class ZnacznikPrzestrzeni
    {
    }
}
