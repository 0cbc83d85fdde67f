using System.Windows.Controls;

namespace Infra.Controls
{
    /// <summary>Lista rozwijana wyboru encji ze słownika (SelectedItem: encja, SelectedValue: jej klucz).</summary>
    public class InfraModelSelectorComboBox : ComboBox { }
}
