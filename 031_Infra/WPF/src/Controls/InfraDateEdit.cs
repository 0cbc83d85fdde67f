using System.Windows.Controls;

namespace Infra.Controls
{
    /// <summary>Pole daty formularza WPF.</summary>
    public class InfraDateEdit : DatePicker { }
}
