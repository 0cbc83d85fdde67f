/*
 * Edits the file-name schema of a category through the DokKategorieDMViewModel it receives as its
 * DataContext. Changes therefore land in the caller's view model, and the button only closes the
 * window.
 */
using Infra.Automaty;
using Infra.Enums;
using Infra.Events;
using Infra.Helpers;
using Infra.Interfejsy;
using System.Windows;
using GarmeTor.Obszary.Dokumenty;

namespace GarmeTor.Desktop.Obszary.Dokumenty
{
    /// <summary>
    /// Interaction logic for DokKategorieDMViewNazwaPlikuSchematEditor.xaml
    /// </summary>
    public partial class DokKategorieDMViewNazwaPlikuSchematEditor : Window
    {
        public DokKategorieDMViewNazwaPlikuSchematEditor(DokKategorieDMViewModel _DataContext)
        {
            InitializeComponent();
            this.DataContext = _DataContext;
        }
        
        private void InfraButton_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

    }
}
