using System.Windows;
using System.Windows.Controls;

namespace GarmeTor.Desktop.Interops
{
    /// <summary>
    /// Interaction logic for HelperWindow.xaml
    /// </summary>
    public partial class HelperWindow : Window
    {
        /// <summary>
        /// Holds no logic beyond loading its XAML.
        /// </summary>
        public HelperWindow()
        {
            InitializeComponent();
        }
	}
}
