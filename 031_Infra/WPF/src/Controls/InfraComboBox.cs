using System.Windows.Controls;

namespace Infra.Controls
{
    /// <summary>Lista rozwijana formularza WPF.</summary>
    public class InfraComboBox : ComboBox { }
}
