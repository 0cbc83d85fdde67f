using System.Windows.Controls;

namespace Infra.Controls
{
    /// <summary>Panel akcji okna listy WPF (zawartość z XAML panelu).</summary>
    public class InfraActionPane : UserControl { }
}
