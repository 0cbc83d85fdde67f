/*
 * Edits the directory schema of a category through the DokKategorieDMViewModel it receives, which
 * becomes its DataContext. On confirm, a path that starts with a drive letter mapped to a network
 * share gets that prefix replaced by the UNC path, and the window closes.
 */
using Infra.Automaty;
using Infra.Enums;
using Infra.Events;
using Infra.Helpers;
using Infra.Interfejsy;
using System;
using System.Text.RegularExpressions;
using System.Windows;
using GarmeTor.Obszary.Dokumenty;

namespace GarmeTor.Desktop.Obszary.Dokumenty
{
    /// <summary>
    /// Interaction logic for DokKategorieDMViewKatalogSchematEditor.xaml
    /// </summary>
    public partial class DokKategorieDMViewKatalogSchematEditor : Window
    {
        public DokKategorieDMViewKatalogSchematEditor(DokKategorieDMViewModel _DataContext)
        {
            InitializeComponent();
            this.DataContext = _DataContext;
        }
        
        private void InfraButton_Click(object sender, RoutedEventArgs e)
        {
            DokKategorieDMViewModel dc = this.DataContext as DokKategorieDMViewModel;
            //konwersja na ścieżkę sieciową, jeśli na liście dysków mapowanych                  
            if (Regex.IsMatch(dc.KatalogSchemat, @"^[A-Z]:\\", RegexOptions.IgnoreCase))
            {
                // The prefix is the letter, colon and backslash, for example "X:\". "X:/docs" is
                // not matched and stays unchanged. Replace swaps every occurrence of the prefix,
                // not only the leading one.
                string s1 = Regex.Match(dc.KatalogSchemat, @"^[A-Z]:\\", RegexOptions.IgnoreCase).Value;
                if (MappedDriveResolver.isNetworkDrive(s1))
                {
                    string s2 = MappedDriveResolver.ResolveToUNC(s1);
                    dc.KatalogSchemat = dc.KatalogSchemat.Replace(s1, s2);
                    Komunikaty.PokazKomunikat(DMFormResultEventArgs.GeneralInformationToast("Zamieniono literę dysku mapowanego na ścieżkę sieciową"), this);
                }
            }
            // The window closes whether or not a conversion happened. No DialogResult is set.
            this.Close();
        }

    }
}
