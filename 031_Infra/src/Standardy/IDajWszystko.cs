using System.Data;

namespace Infra.Standardy
{
    /// <summary>Klasa dziedzinowa wczytująca wszystkie swoje obiekty danego słownika do DataSetu.</summary>
    public interface IDajWszystko
    {
        DataSet DajWszystkoOkresO(DataSet ds, string sySlow);
    }
}
