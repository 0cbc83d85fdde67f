using System.Data;

namespace Infra.GarmeTor.XKP
{
    /// <summary>
    /// Tablica osób wybranych do edycji (XKOPWybraneOsoby) danych okna wyboru osób.
    /// </summary>
    public interface IXKOPWybraneOsobyDataTable
    {
        string TableName { get; }
        int Count { get; }
        DataRowCollection Rows { get; }
        DataView DefaultView { get; }
        DataColumn SySlowColumn { get; }
        DataColumn NrEwidColumn { get; }
        DataColumn NazwiskoColumn { get; }
        DataColumn Imie1Column { get; }
        DataColumn Imie2Column { get; }
        void AktualizujRekord(XKOP xkop);
    }
}
