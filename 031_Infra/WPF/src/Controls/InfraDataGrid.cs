using Syncfusion.UI.Xaml.Grid;

namespace Infra.Controls
{
    /// <summary>Siatka list okien WPF (SfDataGrid).</summary>
    public class InfraDataGrid : SfDataGrid { }
}
