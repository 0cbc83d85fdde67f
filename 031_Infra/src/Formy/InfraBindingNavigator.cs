using System.ComponentModel;
using System.Windows.Forms;

namespace Infra.Formy
{
    /// <summary>
    /// BindingNavigator w wersji polskiej: licznik "z {0}" i polskie podpowiedzi standardowych
    /// pozycji, także tych podpiętych z designera.
    /// </summary>
    public class InfraBindingNavigator : BindingNavigator
    {
        public InfraBindingNavigator()
        {
            CountItemFormat = "z {0}";
        }

        public InfraBindingNavigator(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        protected override void RefreshItemsCore()
        {
            base.RefreshItemsCore();
            UstawPodpowiedz(MoveFirstItem, "Pierwszy rekord");
            UstawPodpowiedz(MovePreviousItem, "Poprzedni rekord");
            UstawPodpowiedz(MoveNextItem, "Następny rekord");
            UstawPodpowiedz(MoveLastItem, "Ostatni rekord");
            UstawPodpowiedz(AddNewItem, "Dodaj nowy");
            UstawPodpowiedz(DeleteItem, "Usuń");
            UstawPodpowiedz(PositionItem, "Bieżąca pozycja");
            UstawPodpowiedz(CountItem, "Liczba rekordów");
        }

        /// <summary>Podpowiedź ustawiana tylko pozycjom bez własnej, polskiej podpowiedzi.</summary>
        private static void UstawPodpowiedz(ToolStripItem pozycja, string tekst)
        {
            if (pozycja == null) return;
            string obecna = pozycja.ToolTipText;
            if (string.IsNullOrEmpty(obecna) || obecna.StartsWith("Move ") || obecna == "Position"
                || obecna == "Current position" || obecna == "Total number of items" || obecna == "Add new" || obecna == "Delete")
                pozycja.ToolTipText = tekst;
        }
    }
}
