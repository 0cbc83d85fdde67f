using System.Data;

namespace Infra.GarmeTor.XKP.Dziedzinowa
{
    /// <summary>
    /// Wiersz tabeli kadrowej (IKP...Row) widziany jako DataRow, którym jest: sam wiersz (RefDataRow),
    /// jego stan, tabela, pola po nazwie i zatwierdzenie zmian.
    /// </summary>
    public interface IInfraTableRow
    {
        DataRow RefDataRow { get; }
        DataRowState RowState { get; }
        DataTable Table { get; }
        object this[string columnName] { get; set; }
        void AcceptChanges();
    }
}
