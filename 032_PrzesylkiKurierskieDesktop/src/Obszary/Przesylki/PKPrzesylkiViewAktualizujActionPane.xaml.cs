/*
 * Code-behind for an InfraActionPane whose only behaviour here is loading its XAML-defined content
 * in the constructor.
 */
using Infra.Controls;
using System.Windows;

namespace PrzesylkiKurierskie.Desktop.Obszary.Przesylki
{
    public partial class PKPrzesylkiViewAktualizujActionPane : InfraActionPane
    {
        #region Konstruktor

        public PKPrzesylkiViewAktualizujActionPane()
        {
            InitializeComponent();
        }

        #endregion
    }

}
