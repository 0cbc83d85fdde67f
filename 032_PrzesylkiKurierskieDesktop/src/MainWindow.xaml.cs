/*
 * A window whose button opens PKPrzesylkiView as a modal dialog owned by this window, blocking the
 * window until the dialog closes.
 */
using System.Windows;
using System.Windows.Controls;

namespace PrzesylkiKurierskie.Desktop
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        private void button_Click(object sender, RoutedEventArgs e)
        {
            Window view = new Obszary.Przesylki.PKPrzesylkiView() { Owner = this };
            view.ShowDialog();
        }
    }
}
