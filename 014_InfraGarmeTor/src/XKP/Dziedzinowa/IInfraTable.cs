using System.Data;

namespace Infra.GarmeTor.XKP.Dziedzinowa
{
    /// <summary>
    /// Tabela typowanego DataSetu widziana przez interfejs tabeli kadrowej (IKP...InfraTable): wiersze,
    /// wybór filtrem i zatwierdzenie zmian, jak w DataTable, którą tabela jest.
    /// </summary>
    public interface IInfraTable
    {
        DataRowCollection Rows { get; }
        DataRow[] Select(string filterExpression);
        DataRow[] Select(string filterExpression, string sort);
        void AcceptChanges();
    }
}
