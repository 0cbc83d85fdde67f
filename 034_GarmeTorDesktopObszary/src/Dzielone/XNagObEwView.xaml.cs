/*
 * Shows dictionary headers for browsing only. ShowDialog(ent) stores the entry, and Loaded fills
 * the grid and selects the row whose SySlow matches it.
 */
using System.Linq;
using System.Windows;
using Infra.Automaty;
using Infra.Events;
using GarmeTor.Obszary.Dzielone;

namespace GarmeTor.Desktop.Obszary.Dzielone
{
    /// <summary>
    /// Lista nagłówków słowników (XNagObEw) do przeglądania; ShowDialog(ent) zaznacza ent po wczytaniu.
    /// </summary>
    public partial class XNagObEwView : Window
    {
        private XNagObEw _XNagObEw;

        public XNagObEwView() { InitializeComponent(); }

        private async void Window_Loaded(object sender, RoutedEventArgs e)
        {
            var wynik = await XNagObEw.DajWszystko();
            if (wynik.HasErrors)
            {
                Komunikaty.PokazKomunikat(DMFormResultEventArgs.GeneralErrorToast(wynik.ErrorText), this);
                // On a load error the grid stays empty and nothing is selected.
                return;
            }
            var lista = wynik.Value.ToList();
            dgGrid.ItemsSource = lista;
            // Matching is by SySlow because the list holds freshly loaded objects; with no match
            // the selection is null.
            if (_XNagObEw != null) dgGrid.SelectedItem = lista.FirstOrDefault(x => x.SySlow == _XNagObEw.SySlow);
        }

        public bool? ShowDialog(XNagObEw ent)
        {
            _XNagObEw = ent;
            return base.ShowDialog();
        }
    }
}
