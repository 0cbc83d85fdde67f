namespace Infra.Formy
{
    /// <summary>
    /// Jak upuszczany węzeł trafia do węzła docelowego.
    /// </summary>
    public enum NodeAddingMode
    {
        /// <summary>Jako ostatnie dziecko węzła docelowego.</summary>
        AddChild,
        /// <summary>W miejsce węzła docelowego, który jest usuwany.</summary>
        Replace
    }
}
