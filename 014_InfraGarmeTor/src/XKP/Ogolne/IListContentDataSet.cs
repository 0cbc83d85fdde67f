using System.Data;

namespace Infra.GarmeTor.XKP.Ogolne
{
    /// <summary>
    /// Dane listy zarządzanej w <see cref="ManageListContentForm"/>, przekazywane dostawcy przy zapisie.
    /// </summary>
    public interface IListContentDataSet
    {
        DataTable SourceTable { get; }
        DataTable TargetTable { get; }
        string TargetTableSymbolColumnName { get; }
    }
}
