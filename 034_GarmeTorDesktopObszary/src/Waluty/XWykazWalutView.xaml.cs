/*
 * Lists XWykazWalut for browsing or as a picker. ShowDialog(ent) and Szukaj(ent) each store the
 * entry that Loaded passes to the view model's LoadData for preselection. Szukaj also shows OK as
 * the default button. DaneWprowadzoneXWykazWalut gives the selected row only after the dialog was
 * confirmed with OK.
 */
using System;
using System.ComponentModel;
using System.Windows;
using Infra.Automaty;
using Infra.Events;
using Infra.Interfejsy;
using GarmeTor.Obszary.Waluty;

namespace GarmeTor.Desktop.Obszary.Waluty
{
    /// <summary>
    /// Lista XWykazWalut: przeglądanie (ShowDialog(ent) zaznacza ent po wczytaniu) albo wybór pozycji (Szukaj(ent), OK lub dwuklik).
    /// </summary>
    public partial class XWykazWalutView : Window
    {
        private XWykazWalut _XWykazWalut;

        public XWykazWalutView() { InitializeComponent(); }

        private async void Window_Loaded(object sender, RoutedEventArgs e)
        {
            ((IKomunikatyWindow)DataContext).DMResultEvent += e2 => e2.Pokaz(this);
            // The message handler is attached before this call, so messages raised during loading
            // are shown over this window.
            await ((ILoadData)DataContext).LoadData(_XWykazWalut);
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // A cancelled close leaves the window open, so its view model stays undisposed.
            if (e.Cancel) return;
            (DataContext as IDisposable)?.Dispose();
        }

        /// <summary>Pozycja zaznaczona w siatce, gdy okno zatwierdzono (OK); inaczej null.</summary>
        public XWykazWalut DaneWprowadzoneXWykazWalut => DialogResult == true ? dgGrid.SelectedItem as XWykazWalut : null;

        public bool? Szukaj(XWykazWalut ent)
        {
            btnOK.Visibility = Visibility.Visible;
            btnOK.IsDefault = true;
            // Set before the dialog opens, since Loaded reads it to preselect the row.
            _XWykazWalut = ent;
            return ShowDialog();
        }

        public bool? ShowDialog(XWykazWalut ent)
        {
            _XWykazWalut = ent;
            return base.ShowDialog();
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            Close();
        }

        private void dgGrid_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Double-click acts as OK only in Szukaj mode, where OK is visible, and only when an
            // XWykazWalut row is selected.
            if (btnOK.Visibility == Visibility.Visible && dgGrid.SelectedItem is XWykazWalut) btnOK_Click(sender, e);
        }
    }
}
