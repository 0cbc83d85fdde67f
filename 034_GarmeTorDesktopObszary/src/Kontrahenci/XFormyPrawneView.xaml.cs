/*
 * Lists XFormyPrawne for browsing or as a picker. ShowDialog(ent) and Szukaj(ent) both keep the
 * entry that Loaded hands to the view model's LoadData to preselect. Szukaj also makes OK visible
 * and the default button. DaneWprowadzoneXFormyPrawne then yields the selected row only when the
 * dialog was confirmed.
 */
using System;
using System.ComponentModel;
using System.Windows;
using Infra.Automaty;
using Infra.Events;
using Infra.Interfejsy;
using GarmeTor.Obszary.Kontrahenci;

namespace GarmeTor.Desktop.Obszary.Kontrahenci
{
    /// <summary>
    /// Lista XFormyPrawne: przeglądanie (ShowDialog(ent) zaznacza ent po wczytaniu) albo wybór pozycji (Szukaj(ent), OK lub dwuklik).
    /// </summary>
    public partial class XFormyPrawneView : Window
    {
        private XFormyPrawne _XFormyPrawne;

        public XFormyPrawneView() { InitializeComponent(); }

        private async void Window_Loaded(object sender, RoutedEventArgs e)
        {
            ((IKomunikatyWindow)DataContext).DMResultEvent += e2 => e2.Pokaz(this);
            // The message handler is attached first, so errors raised while loading are shown over
            // this window.
            await ((ILoadData)DataContext).LoadData(_XFormyPrawne);
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // When another handler cancelled the close, the window stays open and its view model
            // must not be disposed.
            if (e.Cancel) return;
            (DataContext as IDisposable)?.Dispose();
        }

        /// <summary>Pozycja zaznaczona w siatce, gdy okno zatwierdzono (OK); inaczej null.</summary>
        public XFormyPrawne DaneWprowadzoneXFormyPrawne => DialogResult == true ? dgGrid.SelectedItem as XFormyPrawne : null;

        public bool? Szukaj(XFormyPrawne ent)
        {
            btnOK.Visibility = Visibility.Visible;
            btnOK.IsDefault = true;
            // Stored before the dialog opens because Loaded reads it to choose the preselected
            // row.
            _XFormyPrawne = ent;
            return ShowDialog();
        }

        public bool? ShowDialog(XFormyPrawne ent)
        {
            _XFormyPrawne = ent;
            return base.ShowDialog();
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            Close();
        }

        private void dgGrid_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // A double-click confirms only in Szukaj mode, where OK is visible, and only when an
            // XFormyPrawne row is selected.
            if (btnOK.Visibility == Visibility.Visible && dgGrid.SelectedItem is XFormyPrawne) btnOK_Click(sender, e);
        }
    }
}
