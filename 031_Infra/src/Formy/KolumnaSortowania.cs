using System.Windows.Forms;

namespace Infra.Formy
{
    /// <summary>Kolumna sortowania złożonego: nazwa pola i kierunek.</summary>
    public class KolumnaSortowania
    {
        public string Nazwa { get; set; }

        public SortOrder KierunekSortowania { get; set; } = SortOrder.Ascending;
    }
}
