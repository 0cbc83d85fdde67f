/*
 * Lists XSlWoj for browsing or as a picker. ShowDialog(ent) and Szukaj(ent) both store the entry
 * that Loaded passes to the view model's LoadData for preselection. Szukaj also shows OK and makes
 * it the default button. DaneWprowadzoneXSlWoj then returns the selected row only after the dialog
 * was confirmed.
 */
using System;
using System.ComponentModel;
using System.Windows;
using Infra.Automaty;
using Infra.Events;
using Infra.Interfejsy;
using GarmeTor.Obszary.Geografia;

namespace GarmeTor.Desktop.Obszary.Geografia
{
    /// <summary>
    /// Lista XSlWoj: przeglądanie (ShowDialog(ent) zaznacza ent po wczytaniu) albo wybór pozycji (Szukaj(ent), OK lub dwuklik).
    /// </summary>
    public partial class XSlWojView : Window
    {
        private XSlWoj _XSlWoj;

        public XSlWojView() { InitializeComponent(); }

        private async void Window_Loaded(object sender, RoutedEventArgs e)
        {
            ((IKomunikatyWindow)DataContext).DMResultEvent += e2 => e2.Pokaz(this);
            // The message handler is attached just before loading, so errors reported during
            // LoadData appear over this window.
            await ((ILoadData)DataContext).LoadData(_XSlWoj);
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // A cancelled close keeps the window open, so the view model is not disposed.
            if (e.Cancel) return;
            (DataContext as IDisposable)?.Dispose();
        }

        /// <summary>Pozycja zaznaczona w siatce, gdy okno zatwierdzono (OK); inaczej null.</summary>
        public XSlWoj DaneWprowadzoneXSlWoj => DialogResult == true ? dgGrid.SelectedItem as XSlWoj : null;

        public bool? Szukaj(XSlWoj ent)
        {
            btnOK.Visibility = Visibility.Visible;
            btnOK.IsDefault = true;
            // Set before ShowDialog because Loaded reads it when the window opens.
            _XSlWoj = ent;
            return ShowDialog();
        }

        public bool? ShowDialog(XSlWoj ent)
        {
            _XSlWoj = ent;
            return base.ShowDialog();
        }

        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            Close();
        }

        private void dgGrid_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // A double-click picks a row only in Szukaj mode, where OK is visible, and only when
            // an XSlWoj row is selected.
            if (btnOK.Visibility == Visibility.Visible && dgGrid.SelectedItem is XSlWoj) btnOK_Click(sender, e);
        }
    }
}
