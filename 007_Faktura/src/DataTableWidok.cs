using System.Data;

namespace Faktura
{
    /// <summary>
    /// Widok tabeli wydruku (AsDataView) jak w .NET: DataView całej tabeli. Mono's DataTableExtensions.AsDataView throws
    /// PlatformNotSupportedException; as an extension of this namespace this one is found first by the forms that sort
    /// their print's rows in a view (sales summaries).
    /// </summary>
    internal static class DataTableWidok
    {
        internal static DataView AsDataView(this DataTable tabela)
        {
            return new DataView(tabela);
        }
    }
}
