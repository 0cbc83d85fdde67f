/*
 * Holds a code and a name as a read-only pair, both set once by the constructor.
 */
namespace Infra.GarmeTor
{
    /// <summary>Informacje o elemencie.</summary>
    internal class ElementInfo
    {
        public readonly string Kod;
        public readonly string Nazwa;

        public ElementInfo(string kod, string nazwa)
        {
            Kod = kod;
            Nazwa = nazwa;
        }
    }
}
