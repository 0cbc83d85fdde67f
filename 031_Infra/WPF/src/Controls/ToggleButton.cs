namespace Infra.Controls
{
    /// <summary>Przycisk dwustanowy formularzy WPF.</summary>
    public class ToggleButton : System.Windows.Controls.Primitives.ToggleButton { }
}
