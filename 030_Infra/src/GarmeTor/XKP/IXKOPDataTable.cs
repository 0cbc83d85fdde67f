using System.Data;

namespace Infra.GarmeTor.XKP
{
    /// <summary>
    /// Tablica osób do wyboru (XKOP) danych okna wyboru osób.
    /// </summary>
    public interface IXKOPDataTable
    {
        string TableName { get; }
        int Count { get; }
        void AktualizujRekord(XKOP xkop);
        DataRow DajPoIndeksie(int indeks);
        DataRow FindByNREWID(int nrEwid);
        DataColumn NazwiskoColumn { get; }
        DataColumn Imie1Column { get; }
        DataColumn Imie2Column { get; }
    }
}
