using System.Windows.Controls;
using System.Windows.Input;

namespace Infra.Controls
{
    /// <summary>Pole liczby formularza WPF: przyjmuje tylko cyfry, znak i przecinek dziesiętny.</summary>
    public class InfraNumericUpDown : TextBox
    {
        protected override void OnPreviewTextInput(TextCompositionEventArgs e)
        {
            foreach (char z in e.Text)
                if (!char.IsDigit(z) && z != ',' && z != '.' && z != '-')
                    e.Handled = true;
            base.OnPreviewTextInput(e);
        }
    }
}
