/*
 * Makes BindingNavigator Polish. The record counter reads like "z 12", and each refresh of the
 * items gives the standard items Polish tooltips, unless an item already carries its own text.
 */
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
            // With 12 records, the counter item shows "z 12".
            CountItemFormat = "z {0}";
        }

        /// <summary>
        /// Adding the navigator to the container lets the form's components collection dispose it
        /// together with the form.
        /// </summary>
        public InfraBindingNavigator(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        private string moveNextItemToolTipText;
        private string movePreviousItemToolTipText;

        /// <summary>Podpowiedź pozycji "następny rekord" (np. z klawiszem skrótu).</summary>
        [Category("INFRA")]
        [DefaultValue(null)]
        public string MoveNextItemToolTipText
        {
            get { return moveNextItemToolTipText; }
            set
            {
                moveNextItemToolTipText = value;
                // The tooltip is applied at once if the item exists, and RefreshItemsCore applies
                // it again later. A null value leaves the current tooltip as it is.
                if (MoveNextItem != null && value != null) MoveNextItem.ToolTipText = value;
            }
        }

        /// <summary>Podpowiedź pozycji "poprzedni rekord".</summary>
        [Category("INFRA")]
        [DefaultValue(null)]
        public string MovePreviousItemToolTipText
        {
            get { return movePreviousItemToolTipText; }
            set
            {
                movePreviousItemToolTipText = value;
                if (MovePreviousItem != null && value != null) MovePreviousItem.ToolTipText = value;
            }
        }

        /// <summary>
        /// Runs after the base refresh, so items attached in the designer get the Polish texts too.
        /// </summary>
        protected override void RefreshItemsCore()
        {
            base.RefreshItemsCore();
            UstawPodpowiedz(MoveFirstItem, "Pierwszy rekord");
            UstawPodpowiedz(MovePreviousItem, movePreviousItemToolTipText ?? "Poprzedni rekord");
            UstawPodpowiedz(MoveNextItem, moveNextItemToolTipText ?? "Następny rekord");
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
            // The property is not written again when it already holds this text.
            if (obecna == tekst) return;
            // Only empty tooltips and the English defaults are replaced. For example, "Move next"
            // starts with "Move " and becomes "Następny rekord", while a designer text such as
            // "Dalej (Ctrl+N)" is kept.
            if (string.IsNullOrEmpty(obecna) || obecna.StartsWith("Move ") || obecna == "Position"
                || obecna == "Current position" || obecna == "Total number of items" || obecna == "Add new" || obecna == "Delete")
                pozycja.ToolTipText = tekst;
        }
    }
}
