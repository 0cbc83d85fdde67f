// Stand-in for Syncfusion's WPF grid: the XAML namespace the windows' markup uses (xmlns:sf).
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.syncfusion.com/wpf", "Syncfusion.UI.Xaml.Grid")]
